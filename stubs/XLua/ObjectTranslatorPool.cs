// Stand-in for xLua's XLua.ObjectTranslatorPool (xLua is not here): the translator of a Lua state, also for a coroutine's state.
using System;
using System.Collections.Generic;
using KLua = KeraLua.Lua;

namespace XLua
{
    public class ObjectTranslatorPool
    {
        public static readonly ObjectTranslatorPool Instance = new ObjectTranslatorPool();

        readonly Dictionary<IntPtr, ObjectTranslator> translators = new Dictionary<IntPtr, ObjectTranslator>();

        public void Add(IntPtr L, ObjectTranslator translator)
        {
            translators[L] = translator;
        }

        public void Remove(IntPtr L)
        {
            translators.Remove(L);
        }

        public ObjectTranslator Find(IntPtr L)
        {
            ObjectTranslator t;
            if (translators.TryGetValue(L, out t) || L == IntPtr.Zero) return t;
            // a coroutine's state: the translator of its main state
            KLua s = KLua.FromIntPtr(L);
            s.RawGetInteger(KeraLua.LuaRegistry.Index, LuaDLL.Lua.LUA_RIDX_MAINTHREAD);
            IntPtr main = s.ToPointer(-1);
            s.Pop(1);
            return translators.TryGetValue(main, out t) ? t : null;
        }
    }
}
