// Stand-in for MonoGame's Android layer: Microsoft.Xna.Framework.AndroidGameActivity, the activity a game runs in.
using Android.OS;

namespace Microsoft.Xna.Framework
{
    public partial class AndroidGameActivity : Android.App.Activity
    {
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            Game.Activity = this;
        }
    }
}
