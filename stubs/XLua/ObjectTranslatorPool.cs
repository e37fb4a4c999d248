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
        IntPtr lastL;
        ObjectTranslator lastTranslator;

        public void Add(IntPtr L, ObjectTranslator translator)
        {
            translators[L] = translator;
            lastL = IntPtr.Zero;
        }

        public void Remove(IntPtr L)
        {
            translators.Remove(L);
            lastL = IntPtr.Zero;
            lastTranslator = null;
        }

        public ObjectTranslator Find(IntPtr L)
        {
            if (L == lastL && L != IntPtr.Zero) return lastTranslator;
            ObjectTranslator t;
            if (translators.TryGetValue(L, out t))
            {
                lastL = L;
                lastTranslator = t;
                return t;
            }
            if (L == IntPtr.Zero) return null;
            // a coroutine's state: the translator of its main state
            KLua s = KLua.FromIntPtr(L);
            s.RawGetInteger(KeraLua.LuaRegistry.Index, LuaDLL.Lua.LUA_RIDX_MAINTHREAD);
            IntPtr main = s.ToPointer(-1);
            s.Pop(1);
            return translators.TryGetValue(main, out t) ? t : null;
        }
    }
}
