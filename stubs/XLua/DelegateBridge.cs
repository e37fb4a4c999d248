// Stand-in for xLua's XLua.DelegateBridge (xLua is not here): a Lua function behind C# delegates; the generated subclass makes them.
using System;
using System.Collections.Generic;
using KeraLua;
using LuaAPI = XLua.LuaDLL.Lua;

namespace XLua
{
    public class DelegateBridge : LuaBase
    {
        public static bool Gen_Flag = false;

        protected int errorFuncRef;
        readonly Dictionary<Type, Delegate> delegates = new Dictionary<Type, Delegate>();

        public DelegateBridge(int reference, LuaEnv luaenv) : base(reference, luaenv)
        {
            errorFuncRef = luaenv.errorFuncRef;
        }

        // Calls the function that pcall_prepare pushed; a Lua error comes back as a LuaException.
        public void PCall(IntPtr L, int nArgs, int nResults, int errFunc)
        {
            if (LuaAPI.S(L).PCall(nArgs, nResults, errFunc) != LuaStatus.OK) throw luaEnv.translator.Error(L, errFunc - 1);
        }

        public virtual Delegate GetDelegateByType(Type type)
        {
            return null;
        }

        // One delegate per type, so that removing a handler removes what adding it added.
        internal Delegate GetDelegate(Type type)
        {
            Delegate d;
            if (!delegates.TryGetValue(type, out d))
            {
                d = GetDelegateByType(type);
                if (d != null) delegates[type] = d;
            }
            return d;
        }
    }
}
