// Stand-in for spaar's ModLoader: the base class of a mod.
using System;

namespace spaar.ModLoader
{
    public abstract class Mod
    {
        public abstract string Name { get; }
        public abstract string DisplayName { get; }
        public abstract string BesiegeVersion { get; }
        public abstract string Author { get; }
        public abstract Version Version { get; }
        public abstract bool CanBeUnloaded { get; }
        public abstract void OnLoad();
        public abstract void OnUnload();
    }
}
