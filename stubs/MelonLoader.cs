// Stand-in for MelonLoader, the mod loader that hosts the mod: the hooks that main overrides, and the
// assembly attribute by which the host finds the melon type.
using System;

namespace MelonLoader
{
    [AttributeUsage(AttributeTargets.Assembly)]
    public class MelonInfoAttribute : Attribute
    {
        public MelonInfoAttribute(Type type, string name, string version, string author)
        {
            Type = type;
        }

        public Type Type { get; }
    }

    public abstract class MelonMod
    {
        public virtual void OnLateInitializeMelon() { }

        public virtual void OnSceneWasLoaded(int buildIndex, string sceneName) { }
    }
}
