using System;
using System.Collections.Generic;
using UnityEngine;
using XLua;
using LuaAPI = XLua.LuaDLL.Lua;
using RealStatePtr = System.IntPtr;

namespace XLua.CSObjectWrap
{
    public class TORVILORCoroutineManagerWrap
    {
        public static void __Register(RealStatePtr L)
        {
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            System.Type type = typeof(TORVILOR.CoroutineManager);
            Utils.BeginObjectRegister(type, L, translator, 0, 6, 0, 0);
			
			
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "DoAction", _m_DoAction);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "DoActionWithDelay", _m_DoActionWithDelay);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "QueueAction", _m_QueueAction);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "ImmediateAction", _m_ImmediateAction);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "ClearQueue", _m_ClearQueue);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "Dispose", _m_Dispose);
            
			
			
            
			
			
			
			Utils.EndObjectRegister(type, L, translator, null, null,
			    null, null, null);

            Utils.BeginClassRegister(type, L, __CreateInstance, 2, 0, 0);
            
            
            
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "MaxRunningCoroutinesCount", TORVILOR.CoroutineManager.MaxRunningCoroutinesCount);
            
            
            
			Utils.EndClassRegister(type, L, translator);
        }
		
		
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int __CreateInstance(RealStatePtr L)
        {
			
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                if(LuaAPI.lua_gettop(L) == 1)
                {
                    
                    TORVILOR.CoroutineManager gen_ret = new TORVILOR.CoroutineManager();
                    translator.PushAny(L, gen_ret);
                    
                    return 1;
                }
                
            }
            catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return LuaAPI.luaL_error(L, "invalid arguments to TORVILOR.CoroutineManager constructor!");
            
        }
        
		
		
        
#if UNITY_5_3_OR_GREATER && !UNITY_5_6_OR_GREATER
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
#else
        [XLua.BlackList]
        [XLua.MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
#endif
        static int _m_DoAction(RealStatePtr L)
		{
		    try {
            
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
                TORVILOR.CoroutineManager gen_to_be_invoked = (TORVILOR.CoroutineManager)translator.FastGetCSObj(L, 1);
                int gen_param_count = LuaAPI.lua_gettop(L);
            
                
                
                if(gen_param_count == 2&& translator.Assignable<System.Collections.Generic.List<System.Action>>(L, 2)) 
                {
                    System.Collections.Generic.List<System.Action> _queue = (System.Collections.Generic.List<System.Action>)translator.GetObject(L, 2, typeof(System.Collections.Generic.List<System.Action>));
                    
                    gen_to_be_invoked.DoAction( _queue );
                    
                    
                    
                    return 0;
                }
                if(gen_param_count == 2&& translator.Assignable<System.Collections.IEnumerator>(L, 2)) 
                {
                    System.Collections.IEnumerator _action = (System.Collections.IEnumerator)translator.GetObject(L, 2, typeof(System.Collections.IEnumerator));
                    
                    gen_to_be_invoked.DoAction( _action );
                    
                    
                    
                    return 0;
                }
                
            }
            catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return LuaAPI.luaL_error(L, "invalid arguments to TORVILOR.CoroutineManager.DoAction!");
        }
        
        
#if UNITY_5_3_OR_GREATER && !UNITY_5_6_OR_GREATER
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
#else
        [XLua.BlackList]
        [XLua.MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
#endif
        static int _m_DoActionWithDelay(RealStatePtr L)
		{
		    try {
            
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
                TORVILOR.CoroutineManager gen_to_be_invoked = (TORVILOR.CoroutineManager)translator.FastGetCSObj(L, 1);
            
            
                System.Collections.Generic.List<System.Action> _queue = (System.Collections.Generic.List<System.Action>)translator.GetObject(L, 2, typeof(System.Collections.Generic.List<System.Action>));
                float _delay = (float)LuaAPI.lua_tonumber(L, 3);
                
                gen_to_be_invoked.DoActionWithDelay( _queue, _delay );
                
                
                
                return 0;
            }
            catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        
#if UNITY_5_3_OR_GREATER && !UNITY_5_6_OR_GREATER
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
#else
        [XLua.BlackList]
        [XLua.MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
#endif
        static int _m_QueueAction(RealStatePtr L)
		{
		    try {
            
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
                TORVILOR.CoroutineManager gen_to_be_invoked = (TORVILOR.CoroutineManager)translator.FastGetCSObj(L, 1);
            
            
                string _Key = LuaAPI.lua_tostring(L, 2);
                System.Action _action = translator.GetDelegate<System.Action>(L, 3);
                
                gen_to_be_invoked.QueueAction( _Key, _action );
                
                
                
                return 0;
            }
            catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        
#if UNITY_5_3_OR_GREATER && !UNITY_5_6_OR_GREATER
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
#else
        [XLua.BlackList]
        [XLua.MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
#endif
        static int _m_ImmediateAction(RealStatePtr L)
		{
		    try {
            
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
                TORVILOR.CoroutineManager gen_to_be_invoked = (TORVILOR.CoroutineManager)translator.FastGetCSObj(L, 1);
            
            
                System.Action _action = translator.GetDelegate<System.Action>(L, 2);
                
                gen_to_be_invoked.ImmediateAction( _action );
                
                
                
                return 0;
            }
            catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        
#if UNITY_5_3_OR_GREATER && !UNITY_5_6_OR_GREATER
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
#else
        [XLua.BlackList]
        [XLua.MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
#endif
        static int _m_ClearQueue(RealStatePtr L)
		{
		    try {
            
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
                TORVILOR.CoroutineManager gen_to_be_invoked = (TORVILOR.CoroutineManager)translator.FastGetCSObj(L, 1);
            
            
                string _Key = LuaAPI.lua_tostring(L, 2);
                
                gen_to_be_invoked.ClearQueue( _Key );
                
                
                
                return 0;
            }
            catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        
#if UNITY_5_3_OR_GREATER && !UNITY_5_6_OR_GREATER
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
#else
        [XLua.BlackList]
        [XLua.MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
#endif
        static int _m_Dispose(RealStatePtr L)
		{
		    try {
            
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
                TORVILOR.CoroutineManager gen_to_be_invoked = (TORVILOR.CoroutineManager)translator.FastGetCSObj(L, 1);
            
            
                
                {
                    
                    gen_to_be_invoked.Dispose(  );
                    
                    
                    
                    return 0;
                }
                
            }
            catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        
        
        
        
		
		
		
		
    }
}
