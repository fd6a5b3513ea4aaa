// Stand-in for MelonLoader, the mod loader that hosts the mod: only the hooks that main overrides.
namespace MelonLoader
{
    public abstract class MelonMod
    {
        public virtual void OnLateInitializeMelon() { }

        public virtual void OnSceneWasLoaded(int buildIndex, string sceneName) { }
    }
}
