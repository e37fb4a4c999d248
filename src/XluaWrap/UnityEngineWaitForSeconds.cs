/*
 * Exposes UnityEngine.WaitForSeconds to Lua with a constructor and no instance members. __Register
 * runs once per Lua state to build the type's tables. __CreateInstance is the native callback that
 * Lua code calls to build a wait object from a number.
 */
namespace XLua.CSObjectWrap
{
    using System;
    using XLua.LuaDLL;
    using LuaAPI = XLua.LuaDLL.Lua;

    public class UnityEngineWaitForSecondsWrap
    {
        public static void __Register(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            Type t = typeof(UnityEngine.WaitForSeconds);
            Utils.BeginObjectRegister(t, L, translator, 0, 0, 0, 0);
            Utils.EndObjectRegister(t, L, translator, null, null, null, null, null);

            Utils.BeginClassRegister(t, L, __CreateInstance, 1, 0, 0);
            Utils.EndClassRegister(t, L, translator);
        }

        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        private static int __CreateInstance(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                // Slot 1 holds the class table the call came through, so the seconds value sits at
                // slot 2. For example, CS.UnityEngine.WaitForSeconds(0.5) gives a top of 2 and
                // pushes a wait of 0.5f. lua_type is checked rather than converting, so a string
                // such as "1" is rejected.
                if (LuaAPI.lua_gettop(L) == 2 && LuaTypes.LUA_TNUMBER == LuaAPI.lua_type(L, 2))
                {
                    UnityEngine.WaitForSeconds gen_ret = new UnityEngine.WaitForSeconds((float)LuaAPI.lua_tonumber(L, 2));
                    translator.Push(L, gen_ret);
                    return 1;
                }
            }
            catch (System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return LuaAPI.luaL_error(L, "invalid arguments to UnityEngine.WaitForSeconds constructor!");
        }
    }
}
