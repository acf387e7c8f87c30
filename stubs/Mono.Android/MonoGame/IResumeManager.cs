// Stand-in for MonoGame's Android layer: Microsoft.Xna.Framework.IResumeManager, what the game shows while it resumes.
namespace Microsoft.Xna.Framework
{
    public partial interface IResumeManager
    {
        void LoadContent();

        void Draw();
    }
}
