/*
 * Exposes the UnityEngine.WebCamDevice struct to Lua as a read-only object. __Register runs once
 * per Lua state: it wires six getters into the object's getter table and installs __CreateInstance
 * as the constructor. It registers no methods or setters, so assigning a property from Lua has no
 * handler here. Each getter reads the device from stack slot 1 through the state's translator,
 * pushes one property value and returns 1. A C# exception is turned into a Lua error carrying the
 * exception text.
 */
namespace XLua.CSObjectWrap
{
    using System;
    using XLua.LuaDLL;
    using LuaAPI = XLua.LuaDLL.Lua;

    public class UnityEngineWebCamDeviceWrap
    {
        public static void __Register(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            // The 6 is the getter count and lines up with the six RegisterFunc calls below, so
            // keep the two in step when adding or removing a property.
            Utils.BeginObjectRegister(typeof(UnityEngine.WebCamDevice), L, translator, 0, 0, 6, 0);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "name", _g_get_name);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "isFrontFacing", _g_get_isFrontFacing);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "kind", _g_get_kind);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "depthCameraName", _g_get_depthCameraName);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "isAutoFocusPointSupported", _g_get_isAutoFocusPointSupported);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "availableResolutions", _g_get_availableResolutions);

            Utils.EndObjectRegister(typeof(UnityEngine.WebCamDevice), L, translator, null, null,
                null, null, null);

            // Installs __CreateInstance as the constructor that Lua reaches by calling the class
            // table.
            Utils.BeginClassRegister(typeof(UnityEngine.WebCamDevice), L, __CreateInstance, 1, 0, 0);

            Utils.EndClassRegister(typeof(UnityEngine.WebCamDevice), L, translator);
        }

        /// <summary>
        /// MonoPInvokeCallback lets native Lua call this static method on AOT platforms such as
        /// IL2CPP; every callback in this class carries it for that reason.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        private static int __CreateInstance(IntPtr L)
        {
            try
            {
                int gen_param_count = LuaAPI.lua_gettop(L);

                // A count of 1 means only the class table was passed, as in
                // CS.UnityEngine.WebCamDevice(). No argument is read, so the result is the
                // struct's default value. Any extra argument falls through to the
                // invalid-arguments error.
                if (gen_param_count == 1)
                {
                    UnityEngine.WebCamDevice gen_ret = new UnityEngine.WebCamDevice();
                    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                    translator.Push(L, gen_ret);
                    return 1;
                }
            }
            catch (System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return LuaAPI.luaL_error(L, "invalid arguments to UnityEngine.WebCamDevice constructor!");
        }

        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        private static int _g_get_name(IntPtr L)
        {
            try
            {
                // The same static callback can be reached from any Lua state, so the translator is
                // looked up from L on each call.
                ObjectTranslatorExtensions translator = ObjectTranslatorPool.Instance.Find(L) as ObjectTranslatorExtensions;

                UnityEngine.WebCamDevice gen_to_be_invoked;
                // Slot 1 is the WebCamDevice being indexed; as a struct it is read out as a copy,
                // so these getters only observe it.
                translator.Get(L, 1, out gen_to_be_invoked);

                LuaAPI.lua_pushstring(L, gen_to_be_invoked.name);
            }
            catch (System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        private static int _g_get_isFrontFacing(IntPtr L)
        {
            try
            {
                ObjectTranslatorExtensions translator = ObjectTranslatorPool.Instance.Find(L) as ObjectTranslatorExtensions;

                UnityEngine.WebCamDevice gen_to_be_invoked;
                translator.Get(L, 1, out gen_to_be_invoked);

                LuaAPI.lua_pushboolean(L, gen_to_be_invoked.isFrontFacing);
            }
            catch (System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        private static int _g_get_kind(IntPtr L)
        {
            try
            {
                ObjectTranslatorExtensions translator = ObjectTranslatorPool.Instance.Find(L) as ObjectTranslatorExtensions;

                UnityEngine.WebCamDevice gen_to_be_invoked;
                translator.Get(L, 1, out gen_to_be_invoked);
                // kind is an enum, so it goes through translator.Push, which picks the Lua
                // representation, instead of a raw lua_push call.
                translator.Push(L, gen_to_be_invoked.kind);
            }
            catch (System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        private static int _g_get_depthCameraName(IntPtr L)
        {
            try
            {
                ObjectTranslatorExtensions translator = ObjectTranslatorPool.Instance.Find(L) as ObjectTranslatorExtensions;

                UnityEngine.WebCamDevice gen_to_be_invoked;
                translator.Get(L, 1, out gen_to_be_invoked);

                LuaAPI.lua_pushstring(L, gen_to_be_invoked.depthCameraName);
            }
            catch (System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        private static int _g_get_isAutoFocusPointSupported(IntPtr L)
        {
            try
            {
                ObjectTranslatorExtensions translator = ObjectTranslatorPool.Instance.Find(L) as ObjectTranslatorExtensions;

                UnityEngine.WebCamDevice gen_to_be_invoked;
                translator.Get(L, 1, out gen_to_be_invoked);

                LuaAPI.lua_pushboolean(L, gen_to_be_invoked.isAutoFocusPointSupported);
            }
            catch (System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        private static int _g_get_availableResolutions(IntPtr L)
        {
            try
            {
                ObjectTranslatorExtensions translator = ObjectTranslatorPool.Instance.Find(L) as ObjectTranslatorExtensions;

                UnityEngine.WebCamDevice gen_to_be_invoked;
                translator.Get(L, 1, out gen_to_be_invoked);

                // availableResolutions is not a primitive Lua value, so it is also pushed through
                // the translator, and Lua receives whatever the translator makes of it.
                translator.Push(L, gen_to_be_invoked.availableResolutions);
            }
            catch (System.Exception gen_e)
            {
                // luaL_error raises a Lua error, so the return is only formal; a failure in Get or
                // in the property read reaches Lua as an error whose text includes the C#
                // exception.
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
    }
}
