/*
 * Exposes a set of static WJUtils calls to Lua scripts, each through a small callback that takes
 * the Lua state pointer, reads its arguments from stack positions 1 upward, calls the matching
 * WJUtils method and pushes back any result. The calls cover a "more game" dialog, rating prompts,
 * AR camera display, device and platform queries, local notifications and a keyed dictionary read.
 * Every callback returns how many values it left on the Lua stack: 0 for void calls and 1 for
 * calls with a result. Any C# exception is caught and returned to Lua as an error whose text
 * starts with "c# exception:". ShowARCamera and AddLocalNotification choose an overload by
 * argument count and Lua types; the other callbacks read fixed positions without checking types.
 */
using System;
using XLua;
using LuaAPI = XLua.LuaDLL.Lua;
using RealStatePtr = System.IntPtr;


namespace XLua.CSObjectWrap
{
    using Utils = XLua.Utils;
    public partial class WJUtilsWrap 
    {
        /// <summary>
        /// The attribute lets this static method be handed to native Lua as a lua_CSFunction under
        /// ahead-of-time compilation; the callback must stay static and keep the (RealStatePtr)
        /// -&gt; int signature.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_HideMoreGameButton_xlua_st_(RealStatePtr L)
        {
            // Nothing is read from the stack, so any arguments Lua passes are ignored; the try
            // block only turns exceptions from WJUtils into a Lua error instead of letting them
            // cross the native boundary.
            try
            {
                
                
                    // No value is pushed, so the Lua caller gets no results.
                    WJUtils.HideMoreGameButton(  );
                    
                    
                    // Returning 0 tells Lua that no results sit on top of the stack.
                    return 0;
                
            }
            catch(System.Exception gen_e) 
            {
                // The exception's full text, including its stack trace from ToString, is appended
                // to the prefix so Lua-side error handlers can see where the C# call failed.
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_UpdateMoreGameData_xlua_st_(RealStatePtr L)
        {
            try
            {
                
                
                    
                    // The argument at position 1 is passed through lua_tostring with no type
                    // check, so a missing or non-string value is not rejected here and whatever
                    // lua_tostring yields goes straight to WJUtils.
                    WJUtils.UpdateMoreGameData( LuaAPI.lua_tostring(L, 1) );
                    
                    
                    return 0;
                
            }
            catch(System.Exception gen_e) 
            {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_ShowMoreGameDialog_xlua_st_(RealStatePtr L)
        {
            try
            {
                
                    // Arguments are positional: the first Lua argument becomes the data string and
                    // the second the language JSON, so swapping them in a Lua call swaps them here
                    // too.
                    string _data = LuaAPI.lua_tostring(L, 1);
                    string _lanJsonData = LuaAPI.lua_tostring(L, 2);
                    
                    // Both strings are forwarded unvalidated; a call with only one argument still
                    // reaches WJUtils, with the second value taken from an empty stack slot.
                    WJUtils.ShowMoreGameDialog( _data, _lanJsonData );
                    
                    
                    return 0;
                
            }
            catch(System.Exception gen_e) 
            {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_IsMoreGameEnabled_xlua_st_(RealStatePtr L)
        {
            try
            {
                
                    // The bool result is pushed as a Lua boolean, giving Lua true or false rather
                    // than 1 or 0.
                    bool gen_ret = WJUtils.IsMoreGameEnabled(  );
                    LuaAPI.lua_pushboolean(L, gen_ret);
                    
                    
                    
                    // Returning 1 makes the pushed boolean the single value of the Lua call.
                    return 1;
                
            }
            catch(System.Exception gen_e) 
            {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_RequestMoreGameData_xlua_st_(RealStatePtr L)
        {
            try
            {
                
                
                    // Takes no arguments and returns nothing to Lua; any result of the request is
                    // not seen by this callback.
                    WJUtils.RequestMoreGameData(  );
                    
                    
                    return 0;
                
            }
            catch(System.Exception gen_e) 
            {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_SetMoreGameDialogClickCallbackEnabled_xlua_st_(RealStatePtr L)
        {
            try
            {
                
                
                    
                    // lua_toboolean follows Lua truthiness: only nil and false give false, so 0,
                    // an empty string or any table enables the callback, and a missing argument
                    // disables it.
                    WJUtils.SetMoreGameDialogClickCallbackEnabled( LuaAPI.lua_toboolean(L, 1) );
                    
                    
                    return 0;
                
            }
            catch(System.Exception gen_e) 
            {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_MoreGameDialogClickContinue_xlua_st_(RealStatePtr L)
        {
            try
            {
                
                
                    // Same shape as the other no-argument void callbacks: nothing read, nothing
                    // pushed, zero results.
                    WJUtils.MoreGameDialogClickContinue(  );
                    
                    
                    return 0;
                
            }
            catch(System.Exception gen_e) 
            {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_ReportMoreGameShow_xlua_st_(RealStatePtr L)
        {
            try
            {
                
                
                    
                    // Position 1 is read as a string with no count or type check before reporting.
                    WJUtils.ReportMoreGameShow( LuaAPI.lua_tostring(L, 1) );
                    
                    
                    return 0;
                
            }
            catch(System.Exception gen_e) 
            {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_ReportMoreGameClick_xlua_st_(RealStatePtr L)
        {
            try
            {
                
                
                    
                    // Mirrors the show report above, reading a single string from position 1.
                    WJUtils.ReportMoreGameClick( LuaAPI.lua_tostring(L, 1) );
                    
                    
                    return 0;
                
            }
            catch(System.Exception gen_e) 
            {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_CheckRatingOnStartup_xlua_st_(RealStatePtr L)
        {
            try
            {
                
                    // Positions 1 to 3 are strings and position 4 is a flag, read in the same
                    // order as WJUtils.CheckRatingOnStartup's parameters.
                    string _title = LuaAPI.lua_tostring(L, 1);
                    string _tip = LuaAPI.lua_tostring(L, 2);
                    string _data = LuaAPI.lua_tostring(L, 3);
                    // Lua truthiness applies here as well: omitting the fourth argument or passing
                    // nil makes _isKorea false.
                    bool _isKorea = LuaAPI.lua_toboolean(L, 4);
                    
                    // Arguments are not validated, so calling from Lua with fewer than four values
                    // still reaches WJUtils, with the missing strings taken from empty slots.
                    WJUtils.CheckRatingOnStartup( _title, _tip, _data, _isKorea );
                    
                    
                    return 0;
                
            }
            catch(System.Exception gen_e) 
            {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_PromptForRating_xlua_st_(RealStatePtr L)
        {
            try
            {
                
                    // PromptForRating reads the same four positions in the same order as
                    // CheckRatingOnStartup, so one Lua argument list fits both calls.
                    string _title = LuaAPI.lua_tostring(L, 1);
                    string _tip = LuaAPI.lua_tostring(L, 2);
                    string _data = LuaAPI.lua_tostring(L, 3);
                    bool _isKorea = LuaAPI.lua_toboolean(L, 4);
                    
                    // Result-free call; the Lua caller gets nothing back.
                    WJUtils.PromptForRating( _title, _tip, _data, _isKorea );
                    
                    
                    return 0;
                
            }
            catch(System.Exception gen_e) 
            {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_FirstTimeRating_xlua_st_(RealStatePtr L)
        {
            try
            {
                
                    // Uses only the first three positions of the rating argument list; a fourth
                    // Lua argument is ignored.
                    string _title = LuaAPI.lua_tostring(L, 1);
                    string _tip = LuaAPI.lua_tostring(L, 2);
                    string _data = LuaAPI.lua_tostring(L, 3);
                    
                    // Forwards title, tip and data in that order with no checks.
                    WJUtils.FirstTimeRating( _title, _tip, _data );
                    
                    
                    return 0;
                
            }
            catch(System.Exception gen_e) 
            {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_SetRateClickCallbackEnabled_xlua_st_(RealStatePtr L)
        {
            try
            {
                
                
                    
                    // Same truthiness rule as the more-game click flag: any value other than nil
                    // or false turns it on.
                    WJUtils.SetRateClickCallbackEnabled( LuaAPI.lua_toboolean(L, 1) );
                    
                    
                    return 0;
                
            }
            catch(System.Exception gen_e) 
            {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_RateDoRating_xlua_st_(RealStatePtr L)
        {
            try
            {
                
                
                    
                    // A single string from position 1 is passed on; nothing is returned to Lua.
                    WJUtils.RateDoRating( LuaAPI.lua_tostring(L, 1) );
                    
                    
                    return 0;
                
            }
            catch(System.Exception gen_e) 
            {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_ShowARCamera_xlua_st_(RealStatePtr L)
        {
            try {
                // The translator for this Lua state is needed to test and convert a Lua function
                // into the callback delegate at position 7.
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
                // lua_gettop gives the number of arguments the Lua caller passed, which selects
                // the overload below.
                int gen_param_count = LuaAPI.lua_gettop(L);
            
                // Nine arguments: number, string or nil, four booleans, a value convertible to
                // OnActionCallbackDelegate, a boolean, then string or nil. Booleans must be real
                // Lua booleans, so passing nil for a flag fails this test and, with no other
                // branch for nine arguments, ends in the invalid-arguments error.
                if(gen_param_count == 9&& (LuaTypes.LUA_TNUMBER == LuaAPI.lua_type(L, 1)) && (LuaAPI.lua_isnil(L, 2) || LuaTypes.LUA_TSTRING == LuaAPI.lua_type(L, 2)) && (LuaTypes.LUA_TBOOLEAN == LuaAPI.lua_type(L, 3)) && (LuaTypes.LUA_TBOOLEAN == LuaAPI.lua_type(L, 4)) && (LuaTypes.LUA_TBOOLEAN == LuaAPI.lua_type(L, 5)) && (LuaTypes.LUA_TBOOLEAN == LuaAPI.lua_type(L, 6)) && translator.Assignable<WJUtils.OnActionCallbackDelegate>(L, 7) && (LuaTypes.LUA_TBOOLEAN == LuaAPI.lua_type(L, 8)) && (LuaAPI.lua_isnil(L, 9) || LuaTypes.LUA_TSTRING == LuaAPI.lua_type(L, 9))) 
                {
                    // xlua_tointeger converts the Lua number to an int; the test above only
                    // requires LUA_TNUMBER, so a numeric string such as "3" does not match any
                    // branch.
                    int _type = LuaAPI.xlua_tointeger(L, 1);
                    string _jsonData = LuaAPI.lua_tostring(L, 2);
                    bool _isPicLeft = LuaAPI.lua_toboolean(L, 3);
                    bool _isSingle = LuaAPI.lua_toboolean(L, 4);
                    bool _isNewStyle = LuaAPI.lua_toboolean(L, 5);
                    bool _hasGuid = LuaAPI.lua_toboolean(L, 6);
                    // GetDelegate wraps the Lua function at position 7 so WJUtils can call back
                    // into Lua through it.
                    WJUtils.OnActionCallbackDelegate _callback = translator.GetDelegate<WJUtils.OnActionCallbackDelegate>(L, 7);
                    bool _isAllChinese = LuaAPI.lua_toboolean(L, 8);
                    // Position 9 may be nil, since the test accepts nil or string there, and is
                    // passed as read.
                    string _picUrl = LuaAPI.lua_tostring(L, 9);
                    
                    // For example, ShowARCamera(1, "{}", true, false, true, false, fn, true, "u")
                    // from Lua lands here with _type 1 and _picUrl "u".
                    WJUtils.ShowARCamera( _type, _jsonData, _isPicLeft, _isSingle, _isNewStyle, _hasGuid, _callback, _isAllChinese, _picUrl );
                    
                    
                    return 0;
                }
                // Eight arguments: the same checks as above without the picture URL; WJUtils's own
                // overload handles the missing last parameter.
                if(gen_param_count == 8&& (LuaTypes.LUA_TNUMBER == LuaAPI.lua_type(L, 1)) && (LuaAPI.lua_isnil(L, 2) || LuaTypes.LUA_TSTRING == LuaAPI.lua_type(L, 2)) && (LuaTypes.LUA_TBOOLEAN == LuaAPI.lua_type(L, 3)) && (LuaTypes.LUA_TBOOLEAN == LuaAPI.lua_type(L, 4)) && (LuaTypes.LUA_TBOOLEAN == LuaAPI.lua_type(L, 5)) && (LuaTypes.LUA_TBOOLEAN == LuaAPI.lua_type(L, 6)) && translator.Assignable<WJUtils.OnActionCallbackDelegate>(L, 7) && (LuaTypes.LUA_TBOOLEAN == LuaAPI.lua_type(L, 8))) 
                {
                    int _type = LuaAPI.xlua_tointeger(L, 1);
                    string _jsonData = LuaAPI.lua_tostring(L, 2);
                    bool _isPicLeft = LuaAPI.lua_toboolean(L, 3);
                    bool _isSingle = LuaAPI.lua_toboolean(L, 4);
                    bool _isNewStyle = LuaAPI.lua_toboolean(L, 5);
                    bool _hasGuid = LuaAPI.lua_toboolean(L, 6);
                    WJUtils.OnActionCallbackDelegate _callback = translator.GetDelegate<WJUtils.OnActionCallbackDelegate>(L, 7);
                    bool _isAllChinese = LuaAPI.lua_toboolean(L, 8);
                    
                    WJUtils.ShowARCamera( _type, _jsonData, _isPicLeft, _isSingle, _isNewStyle, _hasGuid, _callback, _isAllChinese );
                    
                    
                    return 0;
                }
                // Seven arguments end with the callback at position 7, still checked with
                // Assignable before conversion.
                if(gen_param_count == 7&& (LuaTypes.LUA_TNUMBER == LuaAPI.lua_type(L, 1)) && (LuaAPI.lua_isnil(L, 2) || LuaTypes.LUA_TSTRING == LuaAPI.lua_type(L, 2)) && (LuaTypes.LUA_TBOOLEAN == LuaAPI.lua_type(L, 3)) && (LuaTypes.LUA_TBOOLEAN == LuaAPI.lua_type(L, 4)) && (LuaTypes.LUA_TBOOLEAN == LuaAPI.lua_type(L, 5)) && (LuaTypes.LUA_TBOOLEAN == LuaAPI.lua_type(L, 6)) && translator.Assignable<WJUtils.OnActionCallbackDelegate>(L, 7)) 
                {
                    int _type = LuaAPI.xlua_tointeger(L, 1);
                    string _jsonData = LuaAPI.lua_tostring(L, 2);
                    bool _isPicLeft = LuaAPI.lua_toboolean(L, 3);
                    bool _isSingle = LuaAPI.lua_toboolean(L, 4);
                    bool _isNewStyle = LuaAPI.lua_toboolean(L, 5);
                    bool _hasGuid = LuaAPI.lua_toboolean(L, 6);
                    WJUtils.OnActionCallbackDelegate _callback = translator.GetDelegate<WJUtils.OnActionCallbackDelegate>(L, 7);
                    
                    WJUtils.ShowARCamera( _type, _jsonData, _isPicLeft, _isSingle, _isNewStyle, _hasGuid, _callback );
                    
                    
                    return 0;
                }
                // Six arguments stop at the guide flag, so no translator conversion is needed in
                // this branch or the shorter ones.
                if(gen_param_count == 6&& (LuaTypes.LUA_TNUMBER == LuaAPI.lua_type(L, 1)) && (LuaAPI.lua_isnil(L, 2) || LuaTypes.LUA_TSTRING == LuaAPI.lua_type(L, 2)) && (LuaTypes.LUA_TBOOLEAN == LuaAPI.lua_type(L, 3)) && (LuaTypes.LUA_TBOOLEAN == LuaAPI.lua_type(L, 4)) && (LuaTypes.LUA_TBOOLEAN == LuaAPI.lua_type(L, 5)) && (LuaTypes.LUA_TBOOLEAN == LuaAPI.lua_type(L, 6))) 
                {
                    int _type = LuaAPI.xlua_tointeger(L, 1);
                    string _jsonData = LuaAPI.lua_tostring(L, 2);
                    bool _isPicLeft = LuaAPI.lua_toboolean(L, 3);
                    bool _isSingle = LuaAPI.lua_toboolean(L, 4);
                    bool _isNewStyle = LuaAPI.lua_toboolean(L, 5);
                    bool _hasGuid = LuaAPI.lua_toboolean(L, 6);
                    
                    WJUtils.ShowARCamera( _type, _jsonData, _isPicLeft, _isSingle, _isNewStyle, _hasGuid );
                    
                    
                    return 0;
                }
                // Five arguments: type, JSON and three flags.
                if(gen_param_count == 5&& (LuaTypes.LUA_TNUMBER == LuaAPI.lua_type(L, 1)) && (LuaAPI.lua_isnil(L, 2) || LuaTypes.LUA_TSTRING == LuaAPI.lua_type(L, 2)) && (LuaTypes.LUA_TBOOLEAN == LuaAPI.lua_type(L, 3)) && (LuaTypes.LUA_TBOOLEAN == LuaAPI.lua_type(L, 4)) && (LuaTypes.LUA_TBOOLEAN == LuaAPI.lua_type(L, 5))) 
                {
                    int _type = LuaAPI.xlua_tointeger(L, 1);
                    string _jsonData = LuaAPI.lua_tostring(L, 2);
                    bool _isPicLeft = LuaAPI.lua_toboolean(L, 3);
                    bool _isSingle = LuaAPI.lua_toboolean(L, 4);
                    bool _isNewStyle = LuaAPI.lua_toboolean(L, 5);
                    
                    WJUtils.ShowARCamera( _type, _jsonData, _isPicLeft, _isSingle, _isNewStyle );
                    
                    
                    return 0;
                }
                // Four arguments: for example ShowARCamera(3, nil, true, false) matches here, with
                // _jsonData read from a nil slot.
                if(gen_param_count == 4&& (LuaTypes.LUA_TNUMBER == LuaAPI.lua_type(L, 1)) && (LuaAPI.lua_isnil(L, 2) || LuaTypes.LUA_TSTRING == LuaAPI.lua_type(L, 2)) && (LuaTypes.LUA_TBOOLEAN == LuaAPI.lua_type(L, 3)) && (LuaTypes.LUA_TBOOLEAN == LuaAPI.lua_type(L, 4))) 
                {
                    int _type = LuaAPI.xlua_tointeger(L, 1);
                    string _jsonData = LuaAPI.lua_tostring(L, 2);
                    bool _isPicLeft = LuaAPI.lua_toboolean(L, 3);
                    bool _isSingle = LuaAPI.lua_toboolean(L, 4);
                    
                    WJUtils.ShowARCamera( _type, _jsonData, _isPicLeft, _isSingle );
                    
                    
                    return 0;
                }
                // Three arguments: type, JSON and the picture-side flag.
                if(gen_param_count == 3&& (LuaTypes.LUA_TNUMBER == LuaAPI.lua_type(L, 1)) && (LuaAPI.lua_isnil(L, 2) || LuaTypes.LUA_TSTRING == LuaAPI.lua_type(L, 2)) && (LuaTypes.LUA_TBOOLEAN == LuaAPI.lua_type(L, 3))) 
                {
                    int _type = LuaAPI.xlua_tointeger(L, 1);
                    string _jsonData = LuaAPI.lua_tostring(L, 2);
                    bool _isPicLeft = LuaAPI.lua_toboolean(L, 3);
                    
                    WJUtils.ShowARCamera( _type, _jsonData, _isPicLeft );
                    
                    
                    return 0;
                }
                // Two arguments is the shortest accepted form; one or zero arguments match no
                // branch.
                if(gen_param_count == 2&& (LuaTypes.LUA_TNUMBER == LuaAPI.lua_type(L, 1)) && (LuaAPI.lua_isnil(L, 2) || LuaTypes.LUA_TSTRING == LuaAPI.lua_type(L, 2))) 
                {
                    int _type = LuaAPI.xlua_tointeger(L, 1);
                    string _jsonData = LuaAPI.lua_tostring(L, 2);
                    
                    WJUtils.ShowARCamera( _type, _jsonData );
                    
                    
                    return 0;
                }
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            // Reached when no branch matched, for example more than nine arguments, a non-number
            // first argument or a non-boolean flag, and reports the mismatch as a Lua error.
            return LuaDLL.Lua.luaL_error(L, "invalid arguments to WJUtils.ShowARCamera!");
        }
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_GetDeviceType_xlua_st_(RealStatePtr L)
        {
            try
            {
                
                
                    // The returned string is pushed as a Lua string, so Lua receives the device
                    // type as one value.
                    string gen_ret = WJUtils.GetDeviceType(  );
                    LuaAPI.lua_pushstring(L, gen_ret);
                    
                    
                    
                    return 1;
                
            }
            catch(System.Exception gen_e) 
            {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_IsIPhone_xlua_st_(RealStatePtr L)
        {
            try
            {
                
                
                    // Boolean query; the result is pushed with lua_pushboolean and returned as one
                    // value.
                    bool gen_ret = WJUtils.IsIPhone(  );
                    LuaAPI.lua_pushboolean(L, gen_ret);
                    
                    
                    
                    return 1;
                
            }
            catch(System.Exception gen_e) 
            {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_IsIPad_xlua_st_(RealStatePtr L)
        {
            try
            {
                
                
                    // Same pattern as the iPhone check: one boolean result, no arguments read.
                    bool gen_ret = WJUtils.IsIPad(  );
                    LuaAPI.lua_pushboolean(L, gen_ret);
                    
                    
                    
                    return 1;
                
            }
            catch(System.Exception gen_e) 
            {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_IsIPhone5_xlua_st_(RealStatePtr L)
        {
            try
            {
                
                
                    // No arguments are read; the check depends only on WJUtils.
                    bool gen_ret = WJUtils.IsIPhone5(  );
                    LuaAPI.lua_pushboolean(L, gen_ret);
                    
                    
                    
                    return 1;
                
            }
            catch(System.Exception gen_e) 
            {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_IsIosLowPerformanceDevice_xlua_st_(RealStatePtr L)
        {
            try
            {
                
                
                    // One boolean result returned to Lua.
                    bool gen_ret = WJUtils.IsIosLowPerformanceDevice(  );
                    LuaAPI.lua_pushboolean(L, gen_ret);
                    
                    
                    
                    return 1;
                
            }
            catch(System.Exception gen_e) 
            {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_IsIosLowPerformanceDeviceIPad2_xlua_st_(RealStatePtr L)
        {
            try
            {
                
                
                    // One boolean result returned to Lua.
                    bool gen_ret = WJUtils.IsIosLowPerformanceDeviceIPad2(  );
                    LuaAPI.lua_pushboolean(L, gen_ret);
                    
                    
                    
                    return 1;
                
            }
            catch(System.Exception gen_e) 
            {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_IsIosLowPerformanceDeviceIPad2Mini1_xlua_st_(RealStatePtr L)
        {
            try
            {
                
                
                    // One boolean result returned to Lua.
                    bool gen_ret = WJUtils.IsIosLowPerformanceDeviceIPad2Mini1(  );
                    LuaAPI.lua_pushboolean(L, gen_ret);
                    
                    
                    
                    return 1;
                
            }
            catch(System.Exception gen_e) 
            {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_getIOSDisplayScaleTimes_xlua_st_(RealStatePtr L)
        {
            try
            {
                
                
                    // The float result is widened to a double by lua_pushnumber, so Lua sees it as
                    // an ordinary number such as 2 or 3.
                    float gen_ret = WJUtils.getIOSDisplayScaleTimes(  );
                    LuaAPI.lua_pushnumber(L, gen_ret);
                    
                    
                    
                    return 1;
                
            }
            catch(System.Exception gen_e) 
            {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_IsIosRetina_xlua_st_(RealStatePtr L)
        {
            try
            {
                
                
                    // One boolean result returned to Lua.
                    bool gen_ret = WJUtils.IsIosRetina(  );
                    LuaAPI.lua_pushboolean(L, gen_ret);
                    
                    
                    
                    return 1;
                
            }
            catch(System.Exception gen_e) 
            {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_GetDeviceOSVersion_xlua_st_(RealStatePtr L)
        {
            try
            {
                
                
                    // Also a float widened to a Lua number, e.g. 12.5 stays 12.5.
                    float gen_ret = WJUtils.GetDeviceOSVersion(  );
                    LuaAPI.lua_pushnumber(L, gen_ret);
                    
                    
                    
                    return 1;
                
            }
            catch(System.Exception gen_e) 
            {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_GetPlatformStoreName_xlua_st_(RealStatePtr L)
        {
            try
            {
                
                
                    // One string result returned to Lua.
                    string gen_ret = WJUtils.GetPlatformStoreName(  );
                    LuaAPI.lua_pushstring(L, gen_ret);
                    
                    
                    
                    return 1;
                
            }
            catch(System.Exception gen_e) 
            {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_GetChannelName_xlua_st_(RealStatePtr L)
        {
            try
            {
                
                
                    // One string result returned to Lua.
                    string gen_ret = WJUtils.GetChannelName(  );
                    LuaAPI.lua_pushstring(L, gen_ret);
                    
                    
                    
                    return 1;
                
            }
            catch(System.Exception gen_e) 
            {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_GetCompassBIStyleDeviceType_xlua_st_(RealStatePtr L)
        {
            try
            {
                
                
                    // One string result returned to Lua.
                    string gen_ret = WJUtils.GetCompassBIStyleDeviceType(  );
                    LuaAPI.lua_pushstring(L, gen_ret);
                    
                    
                    
                    return 1;
                
            }
            catch(System.Exception gen_e) 
            {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_GetDeviceOSFullname_xlua_st_(RealStatePtr L)
        {
            try
            {
                
                
                    // One string result returned to Lua.
                    string gen_ret = WJUtils.GetDeviceOSFullname(  );
                    LuaAPI.lua_pushstring(L, gen_ret);
                    
                    
                    
                    return 1;
                
            }
            catch(System.Exception gen_e) 
            {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_GetDeviceUID_xlua_st_(RealStatePtr L)
        {
            try
            {
                
                
                    // The device identifier is pushed as a string and returned as the call's one
                    // value.
                    string gen_ret = WJUtils.GetDeviceUID(  );
                    LuaAPI.lua_pushstring(L, gen_ret);
                    
                    
                    
                    return 1;
                
            }
            catch(System.Exception gen_e) 
            {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_HasIDFA_xlua_st_(RealStatePtr L)
        {
            try
            {
                
                
                    // Pushed as a Lua boolean.
                    bool gen_ret = WJUtils.HasIDFA(  );
                    LuaAPI.lua_pushboolean(L, gen_ret);
                    
                    
                    
                    return 1;
                
            }
            catch(System.Exception gen_e) 
            {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_RegisterNotification_xlua_st_(RealStatePtr L)
        {
            try
            {
                
                
                    // No arguments and no results; Lua gets nothing back.
                    WJUtils.RegisterNotification(  );
                    
                    
                    return 0;
                
            }
            catch(System.Exception gen_e) 
            {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_ClearAllLocalNotifications_xlua_st_(RealStatePtr L)
        {
            try
            {
                
                
                    // Same void shape: nothing read, nothing pushed.
                    WJUtils.ClearAllLocalNotifications(  );
                    
                    
                    return 0;
                
            }
            catch(System.Exception gen_e) 
            {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_AddCommonLocalNotifications_xlua_st_(RealStatePtr L)
        {
            try
            {
                
                    // Title, message and sound are read from positions 1 to 3 in that order with
                    // no type or count checks.
                    string _title = LuaAPI.lua_tostring(L, 1);
                    string _msg = LuaAPI.lua_tostring(L, 2);
                    string _sound = LuaAPI.lua_tostring(L, 3);
                    
                    // Forwards the three strings as read and returns zero results.
                    WJUtils.AddCommonLocalNotifications( _title, _msg, _sound );
                    
                    
                    return 0;
                
            }
            catch(System.Exception gen_e) 
            {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_AddLocalNotification_xlua_st_(RealStatePtr L)
        {
            try {
            
                // The argument count picks one of three AddLocalNotification overloads, longest
                // first.
                int gen_param_count = LuaAPI.lua_gettop(L);
            
                // Four arguments: message as string or nil, delay as a Lua number, repeat as a
                // real boolean, sound as string or nil.
                if(gen_param_count == 4&& (LuaAPI.lua_isnil(L, 1) || LuaTypes.LUA_TSTRING == LuaAPI.lua_type(L, 1)) && (LuaTypes.LUA_TNUMBER == LuaAPI.lua_type(L, 2)) && (LuaTypes.LUA_TBOOLEAN == LuaAPI.lua_type(L, 3)) && (LuaAPI.lua_isnil(L, 4) || LuaTypes.LUA_TSTRING == LuaAPI.lua_type(L, 4))) 
                {
                    string _msg = LuaAPI.lua_tostring(L, 1);
                    // The Lua double is cast to float, so a delay of 3600 becomes 3600f; very
                    // large or very precise values lose precision in this cast.
                    float _delayTime = (float)LuaAPI.lua_tonumber(L, 2);
                    bool _toRepeat = LuaAPI.lua_toboolean(L, 3);
                    string _sound = LuaAPI.lua_tostring(L, 4);
                    
                    WJUtils.AddLocalNotification( _msg, _delayTime, _toRepeat, _sound );
                    
                    
                    return 0;
                }
                // Three arguments: message, delay and repeat flag, with the sound left to
                // WJUtils's overload.
                if(gen_param_count == 3&& (LuaAPI.lua_isnil(L, 1) || LuaTypes.LUA_TSTRING == LuaAPI.lua_type(L, 1)) && (LuaTypes.LUA_TNUMBER == LuaAPI.lua_type(L, 2)) && (LuaTypes.LUA_TBOOLEAN == LuaAPI.lua_type(L, 3))) 
                {
                    string _msg = LuaAPI.lua_tostring(L, 1);
                    float _delayTime = (float)LuaAPI.lua_tonumber(L, 2);
                    bool _toRepeat = LuaAPI.lua_toboolean(L, 3);
                    
                    WJUtils.AddLocalNotification( _msg, _delayTime, _toRepeat );
                    
                    
                    return 0;
                }
                // Two arguments: for example AddLocalNotification("hi", 60) matches here, with a
                // 60f delay.
                if(gen_param_count == 2&& (LuaAPI.lua_isnil(L, 1) || LuaTypes.LUA_TSTRING == LuaAPI.lua_type(L, 1)) && (LuaTypes.LUA_TNUMBER == LuaAPI.lua_type(L, 2))) 
                {
                    string _msg = LuaAPI.lua_tostring(L, 1);
                    float _delayTime = (float)LuaAPI.lua_tonumber(L, 2);
                    
                    WJUtils.AddLocalNotification( _msg, _delayTime );
                    
                    
                    return 0;
                }
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            // Reached when the count is not 2 to 4 or a type check failed, such as a string delay
            // "60" or nil for the repeat flag.
            return LuaDLL.Lua.luaL_error(L, "invalid arguments to WJUtils.AddLocalNotification!");
        }
        
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_ReadDictObjectByKeys_xlua_st_(RealStatePtr L)
        {
            try {
                // The translator turns the first Lua argument into a C# object and pushes the
                // result back by its runtime type.
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
                    // Position 1 is read as a plain object, so any Lua value the translator can
                    // map is accepted without checking it is a dictionary.
                    object dict = translator.GetObject(L, 1, typeof(object));
                    // GetParams collects every argument from position 2 to the top into the array,
                    // so ReadDictObjectByKeys(d, "a", "b") gives keys {"a", "b"}.
                    String[] keys = translator.GetParams<String>(L, 2);
                    
                    // There is no argument-count branch here; a call with only the dictionary
                    // passes on whatever array GetParams builds for position 2 onward.
                    object gen_ret = WJUtils.ReadDictObjectByKeys( dict, keys );
                    // PushAny chooses how to push from the result's runtime type, so Lua may get a
                    // string, number, boolean or wrapped C# object.
                    translator.PushAny(L, gen_ret);
                        
                    
                    
                    // The pushed result is the call's single return value.
                    return 1;
                
            } catch(System.Exception gen_e) {
                // Conversion failures from GetObject or GetParams land here too, since they sit
                // inside the same try block.
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
        }
    }
}
