// Stand-in for UnhollowerBaseLib: the managed wrapper around a native engine object's pointer.
using System;
using System.Threading;

namespace UnhollowerBaseLib
{
    public class Il2CppObjectBase
    {
        private static long lastPointer;

        /// <summary>A new engine object, with a pointer of its own.</summary>
        public Il2CppObjectBase() : this((IntPtr)Interlocked.Increment(ref lastPointer)) { }

        /// <summary>Wraps an existing engine object: the same pointer is the same object.</summary>
        public Il2CppObjectBase(IntPtr pointer)
        {
            Pointer = pointer;
        }

        public IntPtr Pointer { get; }
    }
}
