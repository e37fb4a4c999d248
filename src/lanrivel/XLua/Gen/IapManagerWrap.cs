using System;
using System.Collections.Generic;
using UnityEngine;
using XLua;
using LuaAPI = XLua.LuaDLL.Lua;
using RealStatePtr = System.IntPtr;

namespace XLua.CSObjectWrap
{
    public class IapManagerWrap
    {
        public static void __Register(RealStatePtr L)
        {
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            System.Type type = typeof(IapManager);
            Utils.BeginObjectRegister(type, L, translator, 0, 2, 0, 0);
			
			
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "Awake", _m_Awake);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "Iap_Native_Callback", _m_Iap_Native_Callback);
			
            
			
			
			
			
			Utils.EndObjectRegister(type, L, translator, null, null,
			    null, null, null);

            Utils.BeginClassRegister(type, L, __CreateInstance, 10, 8, 8);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "Init", _m_Init_xlua_st_);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "SyncIapInfo", _m_SyncIapInfo_xlua_st_);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "GetSkuInfo", _m_GetSkuInfo_xlua_st_);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "InAppPurchase", _m_InAppPurchase_xlua_st_);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "InAppRestore", _m_InAppRestore_xlua_st_);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "OnAppsFlyerReceiptValidataionResult", _m_OnAppsFlyerReceiptValidataionResult_xlua_st_);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "OnAdjustReceiptVerificationResult", _m_OnAdjustReceiptVerificationResult_xlua_st_);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "FinishTransaction", _m_FinishTransaction_xlua_st_);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "IsSkuPuchased", _m_IsSkuPuchased_xlua_st_);
            
			
            
			
			
			
			Utils.RegisterFunc(L, Utils.CLS_GETTER_IDX, "purchaseFinishDelegate", _g_get_purchaseFinishDelegate);
            Utils.RegisterFunc(L, Utils.CLS_GETTER_IDX, "restoreFinishDelegate", _g_get_restoreFinishDelegate);
            Utils.RegisterFunc(L, Utils.CLS_GETTER_IDX, "instance", _g_get_instance);
            Utils.RegisterFunc(L, Utils.CLS_GETTER_IDX, "employedSdkType", _g_get_employedSdkType);
            Utils.RegisterFunc(L, Utils.CLS_GETTER_IDX, "skuInfoDict", _g_get_skuInfoDict);
            Utils.RegisterFunc(L, Utils.CLS_GETTER_IDX, "curSkuId", _g_get_curSkuId);
            Utils.RegisterFunc(L, Utils.CLS_GETTER_IDX, "curTransactionId", _g_get_curTransactionId);
            Utils.RegisterFunc(L, Utils.CLS_GETTER_IDX, "restoreAction", _g_get_restoreAction);
            
			Utils.RegisterFunc(L, Utils.CLS_SETTER_IDX, "purchaseFinishDelegate", _s_set_purchaseFinishDelegate);
            Utils.RegisterFunc(L, Utils.CLS_SETTER_IDX, "restoreFinishDelegate", _s_set_restoreFinishDelegate);
            Utils.RegisterFunc(L, Utils.CLS_SETTER_IDX, "instance", _s_set_instance);
            Utils.RegisterFunc(L, Utils.CLS_SETTER_IDX, "employedSdkType", _s_set_employedSdkType);
            Utils.RegisterFunc(L, Utils.CLS_SETTER_IDX, "skuInfoDict", _s_set_skuInfoDict);
            Utils.RegisterFunc(L, Utils.CLS_SETTER_IDX, "curSkuId", _s_set_curSkuId);
            Utils.RegisterFunc(L, Utils.CLS_SETTER_IDX, "curTransactionId", _s_set_curTransactionId);
            Utils.RegisterFunc(L, Utils.CLS_SETTER_IDX, "restoreAction", _s_set_restoreAction);
            
			Utils.EndClassRegister(type, L, translator);
        }
		
		
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int __CreateInstance(RealStatePtr L)
        {
			
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                if(LuaAPI.lua_gettop(L) == 1)
                {
                    
                    IapManager gen_ret = new IapManager();
                    translator.PushAny(L, gen_ret);
                    
                    return 1;
                }
                
            }
            catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return LuaAPI.luaL_error(L, "invalid arguments to IapManager constructor!");
            
        }
        
		
		
        
#if UNITY_5_3_OR_GREATER && !UNITY_5_6_OR_GREATER
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
#else
        [XLua.BlackList]
        [XLua.MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
#endif
        static int _m_Awake(RealStatePtr L)
		{
		    try {
            
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
                IapManager gen_to_be_invoked = (IapManager)translator.FastGetCSObj(L, 1);
            
            
                
                {
                    
                    gen_to_be_invoked.Awake(  );
                    
                    
                    
                    return 0;
                }
                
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
        static int _m_Init_xlua_st_(RealStatePtr L)
		{
		    try {
            
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                int gen_param_count = LuaAPI.lua_gettop(L);
            
                
                
                if (gen_param_count == 1&& translator.Assignable<IapManager.SDKType>(L, 1))
                {
                    IapManager.SDKType type;translator.Get(L, 1, out type);
                    
                    IapManager.Init( type );
                    
                    
                    
                    return 0;
                }
                if (gen_param_count == 0)
                {
                    
                    IapManager.Init(  );
                    
                    
                    
                    return 0;
                }
                
            }
            catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return LuaAPI.luaL_error(L, "invalid arguments to IapManager.Init!");
        }
        
        
#if UNITY_5_3_OR_GREATER && !UNITY_5_6_OR_GREATER
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
#else
        [XLua.BlackList]
        [XLua.MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
#endif
        static int _m_Iap_Native_Callback(RealStatePtr L)
		{
		    try {
            
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
                IapManager gen_to_be_invoked = (IapManager)translator.FastGetCSObj(L, 1);
            
            
                string _info = LuaAPI.lua_tostring(L, 2);
                
                gen_to_be_invoked.Iap_Native_Callback( _info );
                
                
                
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
        static int _m_SyncIapInfo_xlua_st_(RealStatePtr L)
		{
		    try {
            
            
                
                
                
                {
                    
                    IapManager.SyncIapInfo(  );
                    
                    
                    
                    return 0;
                }
                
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
        static int _m_GetSkuInfo_xlua_st_(RealStatePtr L)
		{
		    try {
            
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                
            
                
            
                string _skuId = LuaAPI.lua_tostring(L, 1);
                
                    IapManager.SkuInfo gen_ret = IapManager.GetSkuInfo( _skuId );
                    translator.PushAny(L, gen_ret);
                
                
                
                
                return 1;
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
        static int _m_InAppPurchase_xlua_st_(RealStatePtr L)
		{
		    try {
            
            
                
                string _skuid = LuaAPI.lua_tostring(L, 1);
                
                IapManager.InAppPurchase( _skuid );
                
                
                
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
        static int _m_InAppRestore_xlua_st_(RealStatePtr L)
		{
		    try {
            
            
                
                
                
                {
                    
                    IapManager.InAppRestore(  );
                    
                    
                    
                    return 0;
                }
                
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
        static int _m_OnAppsFlyerReceiptValidataionResult_xlua_st_(RealStatePtr L)
		{
		    try {
            
            
                
                bool _result = LuaAPI.lua_toboolean(L, 1);
                string _error = LuaAPI.lua_tostring(L, 2);
                
                IapManager.OnAppsFlyerReceiptValidataionResult( _result, _error );
                
                
                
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
        static int _m_OnAdjustReceiptVerificationResult_xlua_st_(RealStatePtr L)
		{
		    try {
            
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
                
                com.adjust.sdk.purchase.ADJPVerificationInfo _verificationInfo = (com.adjust.sdk.purchase.ADJPVerificationInfo)translator.GetObject(L, 1, typeof(com.adjust.sdk.purchase.ADJPVerificationInfo));
                
                IapManager.OnAdjustReceiptVerificationResult( _verificationInfo );
                
                
                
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
        static int _m_FinishTransaction_xlua_st_(RealStatePtr L)
		{
		    try {
            
            
                
                
                
                {
                    
                    IapManager.FinishTransaction(  );
                    
                    
                    
                    return 0;
                }
                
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
        static int _m_IsSkuPuchased_xlua_st_(RealStatePtr L)
		{
		    try {
            
            
                
                string _skuId = LuaAPI.lua_tostring(L, 1);
                
                    bool gen_ret = IapManager.IsSkuPuchased( _skuId );
                    LuaAPI.lua_pushboolean(L, gen_ret);
                
                
                
                
                return 1;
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
        static int _g_get_purchaseFinishDelegate(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                translator.PushAny(L, IapManager.purchaseFinishDelegate);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
#if UNITY_5_3_OR_GREATER && !UNITY_5_6_OR_GREATER
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
#else
        [XLua.BlackList]
        [XLua.MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
#endif
        static int _g_get_restoreFinishDelegate(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                translator.PushAny(L, IapManager.restoreFinishDelegate);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
#if UNITY_5_3_OR_GREATER && !UNITY_5_6_OR_GREATER
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
#else
        [XLua.BlackList]
        [XLua.MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
#endif
        static int _g_get_instance(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                translator.PushAny(L, IapManager.instance);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
#if UNITY_5_3_OR_GREATER && !UNITY_5_6_OR_GREATER
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
#else
        [XLua.BlackList]
        [XLua.MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
#endif
        static int _g_get_employedSdkType(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                translator.PushAny(L, IapManager.employedSdkType);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
#if UNITY_5_3_OR_GREATER && !UNITY_5_6_OR_GREATER
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
#else
        [XLua.BlackList]
        [XLua.MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
#endif
        static int _g_get_skuInfoDict(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                translator.PushAny(L, IapManager.skuInfoDict);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
#if UNITY_5_3_OR_GREATER && !UNITY_5_6_OR_GREATER
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
#else
        [XLua.BlackList]
        [XLua.MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
#endif
        static int _g_get_curSkuId(RealStatePtr L)
        {
            try {
                LuaAPI.lua_pushstring(L, IapManager.curSkuId);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
#if UNITY_5_3_OR_GREATER && !UNITY_5_6_OR_GREATER
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
#else
        [XLua.BlackList]
        [XLua.MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
#endif
        static int _g_get_curTransactionId(RealStatePtr L)
        {
            try {
                LuaAPI.lua_pushstring(L, IapManager.curTransactionId);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
#if UNITY_5_3_OR_GREATER && !UNITY_5_6_OR_GREATER
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
#else
        [XLua.BlackList]
        [XLua.MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
#endif
        static int _g_get_restoreAction(RealStatePtr L)
        {
            try {
                LuaAPI.lua_pushboolean(L, IapManager.restoreAction);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        
        
        
        
        
#if UNITY_5_3_OR_GREATER && !UNITY_5_6_OR_GREATER
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
#else
        [XLua.BlackList]
        [XLua.MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
#endif
        static int _s_set_purchaseFinishDelegate(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
				
                IapManager.purchaseFinishDelegate = translator.GetDelegate<IapManager.PurchaseFinishDelegate>(L, 1);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
#if UNITY_5_3_OR_GREATER && !UNITY_5_6_OR_GREATER
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
#else
        [XLua.BlackList]
        [XLua.MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
#endif
        static int _s_set_restoreFinishDelegate(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
				
                IapManager.restoreFinishDelegate = translator.GetDelegate<IapManager.PurchaseFinishDelegate>(L, 1);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
#if UNITY_5_3_OR_GREATER && !UNITY_5_6_OR_GREATER
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
#else
        [XLua.BlackList]
        [XLua.MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
#endif
        static int _s_set_instance(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
				
                IapManager.instance = (IapManager)translator.GetObject(L, 1, typeof(IapManager));
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
#if UNITY_5_3_OR_GREATER && !UNITY_5_6_OR_GREATER
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
#else
        [XLua.BlackList]
        [XLua.MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
#endif
        static int _s_set_employedSdkType(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
				
                translator.Get(L, 1, out IapManager.employedSdkType);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
#if UNITY_5_3_OR_GREATER && !UNITY_5_6_OR_GREATER
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
#else
        [XLua.BlackList]
        [XLua.MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
#endif
        static int _s_set_skuInfoDict(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
				
                IapManager.skuInfoDict = (System.Collections.Generic.Dictionary<string, IapManager.SkuInfo>)translator.GetObject(L, 1, typeof(System.Collections.Generic.Dictionary<string, IapManager.SkuInfo>));
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
#if UNITY_5_3_OR_GREATER && !UNITY_5_6_OR_GREATER
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
#else
        [XLua.BlackList]
        [XLua.MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
#endif
        static int _s_set_curSkuId(RealStatePtr L)
        {
		    try {
                
                
                
                IapManager.curSkuId = LuaAPI.lua_tostring(L, 1);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
#if UNITY_5_3_OR_GREATER && !UNITY_5_6_OR_GREATER
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
#else
        [XLua.BlackList]
        [XLua.MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
#endif
        static int _s_set_curTransactionId(RealStatePtr L)
        {
		    try {
                
                
                
                IapManager.curTransactionId = LuaAPI.lua_tostring(L, 1);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
#if UNITY_5_3_OR_GREATER && !UNITY_5_6_OR_GREATER
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
#else
        [XLua.BlackList]
        [XLua.MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
#endif
        static int _s_set_restoreAction(RealStatePtr L)
        {
		    try {
                
                
                
                IapManager.restoreAction = LuaAPI.lua_toboolean(L, 1);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        
	}
}
