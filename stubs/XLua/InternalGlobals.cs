// Stand-in for xLua's XLua.InternalGlobals (xLua is not here): what the generated InternalGlobalsExtensions fills in.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace XLua
{
    internal delegate bool TryArrayGet(Type type, IntPtr L, ObjectTranslator translator, object obj, int index);
    internal delegate bool TryArraySet(Type type, IntPtr L, ObjectTranslator translator, object obj, int array_idx, int obj_idx);

    internal class InternalGlobals
    {
        internal static Dictionary<Type, IEnumerable<MethodInfo>> extensionMethodMap;
        internal static TryArrayGet genTryArrayGetPtr;
        internal static TryArraySet genTryArraySetPtr;
    }
}
