// Stand-in for MonoGame's Android layer: the static Game.Activity property of MonoGame for Android.
namespace Microsoft.Xna.Framework
{
    public static partial class AndroidGameExtensions
    {
        static AndroidGameActivity _activity;

        extension(Game)
        {
            /// <summary>The activity the game runs in (MonoGame for Android: Game.Activity). A desktop start
            /// (the Steam start's Program: new StickmanGame(), no Android) gets a plain activity of the stand-in.</summary>
            public static AndroidGameActivity Activity
            {
                get => _activity ??= new AndroidGameActivity();
                set => _activity = value;
            }
        }
    }
}
