// Stand-in for xLua's XLua.LuaBase, LuaTable and LuaFunction (xLua is not here): C# handles on Lua values held in the registry.
using System;
using System.Collections.Generic;
using KeraLua;
using KLua = KeraLua.Lua;
using LuaAPI = XLua.LuaDLL.Lua;

namespace XLua
{
    public abstract class LuaBase : IDisposable
    {
        protected internal int luaReference;
        protected internal LuaEnv luaEnv;

        protected LuaBase(int reference, LuaEnv luaenv)
        {
            luaReference = reference;
            luaEnv = luaenv;
        }

        public virtual void Dispose()
        {
            if (luaEnv != null && luaEnv.rawL != IntPtr.Zero) LuaAPI.luaL_unref(luaEnv.rawL, luaReference);
            luaEnv = null;
        }

        internal IntPtr State
        {
            get
            {
                if (luaEnv == null || luaEnv.rawL == IntPtr.Zero) throw new InvalidOperationException("the LuaEnv has been disposed");
                return luaEnv.rawL;
            }
        }
    }

    public class LuaTable : LuaBase
    {
        public LuaTable(int reference, LuaEnv luaenv) : base(reference, luaenv) { }

        // t[key] as T (metamethods run inside a protected call).
        public T Get<T>(string key)
        {
            return (T)GetValue(key, typeof(T));
        }

        public void Get<TKey, TValue>(TKey key, out TValue value)
        {
            value = (TValue)GetValue(key, typeof(TValue));
        }

        object GetValue(object key, Type type)
        {
            IntPtr L = State;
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
                return tr.GetObject(L, -1, type);
            }
            finally
            {
                s.SetTop(oldTop);
            }
        }

        public void Set<TKey, TValue>(TKey key, TValue value)
        {
            IntPtr L = State;
            KLua s = LuaAPI.S(L);
            ObjectTranslator tr = luaEnv.translator;
            int oldTop = s.GetTop();
            s.CheckStack(8);
            try
            {
                s.RawGetInteger(LuaRegistry.Index, tr.setRef);
                s.RawGetInteger(LuaRegistry.Index, luaReference);
                tr.Push(L, key);
                tr.Push(L, value);
                tr.ProtectedCall(L, 3, 0);
            }
            finally
            {
                s.SetTop(oldTop);
            }
        }

        public int Length
        {
            get
            {
                KLua s = LuaAPI.S(State);
                s.RawGetInteger(LuaRegistry.Index, luaReference);
                int n = s.RawLen(-1);
                s.Pop(1);
                return n;
            }
        }

        public override string ToString()
        {
            return "table :" + luaReference;
        }
    }

    public class LuaFunction : LuaBase
    {
        public LuaFunction(int reference, LuaEnv luaenv) : base(reference, luaenv) { }

        public object[] Call(params object[] args)
        {
            IntPtr L = State;
            KLua s = LuaAPI.S(L);
            ObjectTranslator tr = luaEnv.translator;
            int oldTop = s.GetTop();
            try
            {
                int errFunc = LuaAPI.pcall_prepare(L, luaEnv.errorFuncRef, luaReference);
                if (args != null) foreach (object a in args) tr.Push(L, a);
                if (s.PCall(args == null ? 0 : args.Length, -1, errFunc) != LuaStatus.OK)
                    throw new LuaException(tr.ErrorText(L, -1));
                List<object> ret = new List<object>();
                for (int i = errFunc + 1; i <= s.GetTop(); i++) ret.Add(tr.GetObject(L, i, typeof(object)));
                return ret.ToArray();
            }
            finally
            {
                s.SetTop(oldTop);
            }
        }

        public override string ToString()
        {
            return "function :" + luaReference;
        }
    }
}
