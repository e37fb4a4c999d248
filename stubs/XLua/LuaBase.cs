// Stand-in for xLua's XLua.LuaBase, LuaTable and LuaFunction (xLua is not here): C# handles on Lua values held in the registry.
using System;
using KeraLua;
using KLua = KeraLua.Lua;
using LuaAPI = XLua.LuaDLL.Lua;

namespace XLua
{
    public abstract class LuaBase
    {
        protected internal int luaReference;
        protected internal LuaEnv luaEnv;

        protected LuaBase(int reference, LuaEnv luaenv)
        {
            luaReference = reference;
            luaEnv = luaenv;
        }
    }

    public class LuaTable : LuaBase
    {
        public LuaTable(int reference, LuaEnv luaenv) : base(reference, luaenv) { }

        // t[key] as T (metamethods run inside a protected call).
        public T Get<T>(string key)
        {
            IntPtr L = luaEnv.rawL;
            KLua s = LuaAPI.S(L);
            ObjectTranslator tr = luaEnv.translator;
            int oldTop = s.GetTop();
            s.CheckStack(8);
            try
            {
                s.RawGetInteger(LuaRegistry.Index, tr.getRef);
                s.RawGetInteger(LuaRegistry.Index, luaReference);
                tr.Push(L, key);
                tr.ProtectedCall(L, 2, 1);
                return (T)tr.GetObject(L, -1, typeof(T));
            }
            finally
            {
                s.SetTop(oldTop);
            }
        }
    }

    public class LuaFunction : LuaBase
    {
        public LuaFunction(int reference, LuaEnv luaenv) : base(reference, luaenv) { }
    }
}
