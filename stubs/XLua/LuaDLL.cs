// Stand-in for xLua's XLua.LuaDLL (xLua is not here): the Lua C API calls the generated glue makes, on KeraLua's Lua 5.4.
using System;
using System.Text;
using KLua = KeraLua.Lua;

namespace XLua
{
    /// <summary>
    /// Only five type tags are named: xLua's LuaTypes also names none (-1), nil (0), light userdata
    /// (2), function (6) and thread (8), so lua_type here can return values with no named member,
    /// such as 0 for nil.
    /// </summary>
    public enum LuaTypes
    {
        LUA_TBOOLEAN = 1,
        LUA_TNUMBER = 3,
        LUA_TSTRING = 4,
        LUA_TTABLE = 5,
        LUA_TUSERDATA = 7,
    }
}

namespace XLua.LuaDLL
{
    public delegate int lua_CSFunction(IntPtr L);

    public static partial class Lua
    {
        public const int LUA_RIDX_MAINTHREAD = 1;

        // luaL_error never raises from C#: it leaves this marker and the message for the Lua-side wrapper to raise.
        internal static readonly IntPtr ErrorMarker = new IntPtr(0x58E40);

        internal static KLua S(IntPtr L)
        {
            if (L == IntPtr.Zero) throw new InvalidOperationException("the LuaEnv has been disposed");
            return KLua.FromIntPtr(L);
        }

        public static int lua_gettop(IntPtr L) { return S(L).GetTop(); }
        public static void lua_settop(IntPtr L, int newTop) { S(L).SetTop(newTop); }
        public static int lua_absindex(IntPtr L, int idx) { return S(L).AbsIndex(idx); }

        public static LuaTypes lua_type(IntPtr L, int idx) { return (LuaTypes)S(L).Type(idx); }
        public static bool lua_isnil(IntPtr L, int idx) { return S(L).Type(idx) == KeraLua.LuaType.Nil; }
        public static double lua_tonumber(IntPtr L, int idx) { return S(L).ToNumber(idx); }
        public static bool lua_toboolean(IntPtr L, int idx) { return S(L).ToBoolean(idx); }
        public static byte[] lua_tobytes(IntPtr L, int idx) { return S(L).ToBuffer(idx, false); }

        public static string lua_tostring(IntPtr L, int idx)
        {
            byte[] b = S(L).ToBuffer(idx, false);
            return b == null ? null : Encoding.UTF8.GetString(b);
        }

        public static int xlua_tointeger(IntPtr L, int idx)
        {
            KLua s = S(L);
            return s.IsInteger(idx) ? (int)s.ToInteger(idx) : (int)s.ToNumber(idx);
        }

        public static void xlua_pushinteger(IntPtr L, int n) { S(L).PushInteger(n); }
        public static void lua_pushnumber(IntPtr L, double n) { S(L).PushNumber(n); }
        public static void lua_pushboolean(IntPtr L, bool b) { S(L).PushBoolean(b); }

        public static void lua_pushstring(IntPtr L, string str)
        {
            if (str == null) S(L).PushNil();
            else S(L).PushBuffer(Encoding.UTF8.GetBytes(str));
        }

        public static void lua_rawset(IntPtr L, int idx) { S(L).RawSet(idx); }

        // Pushes the error function and the function of reference; returns the error function's stack position.
        public static int pcall_prepare(IntPtr L, int error_func_ref, int func_ref)
        {
            KLua s = S(L);
            s.CheckStack(24);
            s.RawGetInteger(KeraLua.LuaRegistry.Index, error_func_ref);
            s.RawGetInteger(KeraLua.LuaRegistry.Index, func_ref);
            return s.GetTop() - 1;
        }

        public static int luaL_error(IntPtr L, string message)
        {
            KLua s = S(L);
            s.CheckStack(4);
            s.PushLightUserData(ErrorMarker);
            s.PushBuffer(Encoding.UTF8.GetBytes(message ?? "error"));
            return 2;
        }
    }
}
