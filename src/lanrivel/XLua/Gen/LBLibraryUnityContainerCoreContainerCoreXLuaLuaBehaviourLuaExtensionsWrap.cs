/*
 * Exposes a C# type to an xLua state: its object and class tables are each opened and closed with
 * nothing registered between, so Lua sees no members. The class constructor slot points to a
 * callback that only raises a Lua error. Each Begin call must come before its matching End.
 */
using System;
using UnityEngine;
using XLua;
using LuaAPI = XLua.LuaDLL.Lua;
using RealStatePtr = System.IntPtr;

namespace XLua.CSObjectWrap
{
    public class LBLibraryUnityContainerCoreContainerCoreXLuaLuaBehaviourLuaExtensionsWrap
    {
        public static void __Register(RealStatePtr L)
        {
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            System.Type type = typeof(LBLibraryUnityContainerCore.ContainerCoreXLua.LuaBehaviour.LuaExtensions);
            Utils.BeginObjectRegister(type, L, translator, 0, 0, 0, 0);
			
			
			
			
			
			
			Utils.EndObjectRegister(type, L, translator, null, null,
			    null, null, null);

            // __CreateInstance becomes the constructor Lua calls when the type is invoked.
            Utils.BeginClassRegister(type, L, __CreateInstance, 1, 0, 0);
			
			
            
			
			
			
			Utils.EndClassRegister(type, L, translator);
        }
		
		
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int __CreateInstance(RealStatePtr L)
        {
			
            // Calling the type from Lua raises this Lua error instead of creating an object.
            return LuaAPI.luaL_error(L, "LBLibraryUnityContainerCore.ContainerCoreXLua.LuaBehaviour.LuaExtensions does not have a constructor!");
        }
		
		
        
		
        
		
        
        
        
        
        
        
        
        
		
		
		
    }
}
