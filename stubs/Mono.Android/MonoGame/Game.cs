// Stand-in for MonoGame's Android layer: the static Game.Activity property of MonoGame for Android.
namespace Microsoft.Xna.Framework
{
    public static partial class AndroidGameExtensions
    {
        static AndroidGameActivity _activity;

        extension(Game)
        {
            /// <summary>The activity the game runs in (MonoGame for Android: Game.Activity).</summary>
            public static AndroidGameActivity Activity
            {
                get => _activity;
                set => _activity = value;
            }
        }
    }
}
