/*
 * Lets Lua functions stand in for typed C# delegates. GetDelegateByType matches the requested
 * delegate type exactly, picks one of the __Gen_Delegate_Imp methods and wraps it in a new
 * delegate bound to this bridge instance. Each such method runs the same sequence on luaEnv.rawL.
 * pcall_prepare places the error handler and the target function on the stack, the C# arguments
 * are pushed in declaration order, and PCall runs the function with a fixed argument and result
 * count. Any results are then read just above the handler, and lua_settop drops everything from
 * the handler up. The Lua state, translator, handler reference and function reference all come
 * from the DelegateBridge base, so one instance serves every delegate type it hands out.
 */
using System;
using System.Collections.Generic;
using XLua;
using System.Collections;
using XLua.LuaDLL;
using LuaAPI = XLua.LuaDLL.Lua;
using RealStatePtr = System.IntPtr;


namespace XLua
{
    /// <summary>
    /// Declares no fields of its own. It adds only typed entry points, which translate between C#
    /// arguments or return values and Lua stack slots, plus the type dispatch that chooses among
    /// them.
    /// </summary>
    public class DelegateBridgeExtensions : DelegateBridge
    {
       /// <summary>
       /// Adds nothing to construction. Every bridge method below reads luaEnv, errorFuncRef and
       /// luaReference as set up by the base class.
       /// </summary>
       public DelegateBridgeExtensions(int reference, LuaEnv luaenv) : base(reference, luaenv)
        {
        }

        
        /// <summary>
        /// Forwards a string and an IapManager.IapResult to the Lua function and discards any
        /// return values. It is the entry point bound to IapManager.PurchaseFinishDelegate.
        /// </summary>
        public void __Gen_Delegate_Imp0(System.String p0,IapManager.IapResult p1)
        {
            RealStatePtr L = luaEnv.rawL;
            // pcall_prepare returns the stack index of the error handler it pushes, and the Lua
            // function sits directly above it at errFunc + 1. Example: with 3 values already on
            // the stack, errFunc is 4, the function is at 5, and p0 and p1 are then pushed to 6
            // and 7.
            int errFunc = Lua.pcall_prepare(L, errorFuncRef, luaReference);
            
            ObjectTranslator translator = luaEnv.translator;
            // Strings go straight through the Lua API and need no translator. Lua keeps its own
            // copy of the pushed string.
            Lua.lua_pushstring(L, p0);
            // The cast lets overload resolution bind to Push members declared on
            // ObjectTranslatorExtensions. When the translator is a plain ObjectTranslator, the
            // base Push overload is used instead.
            if(translator is ObjectTranslatorExtensions)(translator as ObjectTranslatorExtensions).Push(L, p1);
            else translator.Push(L, p1);
                
            // Two arguments and zero results. Lua's pcall removes the function and both arguments,
            // so in the example only the handler at index 4 remains above the caller's values.
            PCall(L, 2, 0, errFunc);
            // Truncating to errFunc - 1 also removes the error handler, which restores the stack
            // height the method found on entry (3 in the example). This step is skipped if PCall
            // throws.
            Lua.lua_settop(L, errFunc - 1);
        }
        
        /// <summary>
        /// Bound to PaintVat.HitCastDelegate. The int is pushed first and the RaycastHit second, so
        /// the Lua function must take them in that order.
        /// </summary>
        public void __Gen_Delegate_Imp1(System.Int32 p0,UnityEngine.RaycastHit p1)
        {
            RealStatePtr L = luaEnv.rawL;
            int errFunc = Lua.pcall_prepare(L, errorFuncRef, luaReference);
            
            ObjectTranslator translator = luaEnv.translator;
            // xlua_pushinteger pushes the int directly as a Lua integer, without going through the
            // translator.
            Lua.xlua_pushinteger(L, p0);
            // RaycastHit is a struct, so it goes through the translator like the other
            // non-primitive arguments.
            if(translator is ObjectTranslatorExtensions)(translator as ObjectTranslatorExtensions).Push(L, p1);
            else translator.Push(L, p1);
                
            PCall(L, 2, 0, errFunc);
            Lua.lua_settop(L, errFunc - 1);
        }
        
        /// <summary>
        /// Serves ScrollItemTemplate.Tem. Two untyped arguments go in, and one Lua return value
        /// comes back converted to ScrollItemInfo.
        /// </summary>
        public ScrollItemInfo __Gen_Delegate_Imp2(System.Object p0,System.Object p1)
        {
            RealStatePtr L = luaEnv.rawL;
            int errFunc = Lua.pcall_prepare(L, errorFuncRef, luaReference);
            ObjectTranslator translator = luaEnv.translator;
            // The declared type is only object, so PushAny chooses how to represent each argument
            // from its runtime type.
            translator.PushAny(L, p0);
            translator.PushAny(L, p1);
                
            // One result is requested. Lua pads with nil if the function returns nothing and drops
            // any return values past the first, so exactly one slot is left above the handler.
            PCall(L, 2, 1, errFunc);
                
            // The result replaces the function at errFunc + 1. GetObject converts it toward
            // ScrollItemInfo, and the explicit cast requires the object returned to be of that
            // type.
            ScrollItemInfo __gen_ret = (ScrollItemInfo)translator.GetObject(L, errFunc + 1, typeof(ScrollItemInfo));
            // The result must be read before this truncation, because afterwards its slot is no
            // longer part of the stack.
            Lua.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
        /// <summary>
        /// No arguments and no results. GetDelegateByType shares this one method among every
        /// parameterless void delegate it supports.
        /// </summary>
        public void __Gen_Delegate_Imp3()
        {
            RealStatePtr L = luaEnv.rawL;
            // Even with nothing to pass, the handler and function must be pushed. PCall relies on
            // the function sitting right above errFunc.
            int errFunc = Lua.pcall_prepare(L, errorFuncRef, luaReference);
                
            
            // Zero arguments means PCall calls the function already sitting at errFunc + 1.
            PCall(L, 0, 0, errFunc);
            Lua.lua_settop(L, errFunc - 1);
        }
        
        /// <summary>
        /// Bound to System.Action&lt;double&gt;.
        /// </summary>
        public void __Gen_Delegate_Imp4(System.Double p0)
        {
            RealStatePtr L = luaEnv.rawL;
            int errFunc = Lua.pcall_prepare(L, errorFuncRef, luaReference);
            // A double maps directly onto a Lua number, so no translator is fetched in this
            // method.
            Lua.lua_pushnumber(L, p0);
                
            PCall(L, 1, 0, errFunc);
            Lua.lua_settop(L, errFunc - 1);
        }
        
        /// <summary>
        /// Shared by three single-float delegate types, including the DOTween setter for float
        /// values.
        /// </summary>
        public void __Gen_Delegate_Imp5(System.Single p0)
        {
            RealStatePtr L = luaEnv.rawL;
            int errFunc = Lua.pcall_prepare(L, errorFuncRef, luaReference);
            // The float widens implicitly to double for lua_pushnumber. Every float is exactly
            // representable as a double, so the value reaches Lua unchanged.
            Lua.lua_pushnumber(L, p0);
                
            PCall(L, 1, 0, errFunc);
            Lua.lua_settop(L, errFunc - 1);
        }
        
        /// <summary>
        /// Shared by four delegate types that take one int and return nothing.
        /// </summary>
        public void __Gen_Delegate_Imp6(System.Int32 p0)
        {
            RealStatePtr L = luaEnv.rawL;
            int errFunc = Lua.pcall_prepare(L, errorFuncRef, luaReference);
            // Pushed as a Lua integer rather than a number, so the Lua side sees an integer value.
            Lua.xlua_pushinteger(L, p0);
                
            PCall(L, 1, 0, errFunc);
            Lua.lua_settop(L, errFunc - 1);
        }
        
        /// <summary>
        /// Bound to UnityAction&lt;string&gt;.
        /// </summary>
        public void __Gen_Delegate_Imp7(System.String p0)
        {
            RealStatePtr L = luaEnv.rawL;
            int errFunc = Lua.pcall_prepare(L, errorFuncRef, luaReference);
            // The single string argument is pushed as a Lua string with no translator involved.
            Lua.lua_pushstring(L, p0);
                
            PCall(L, 1, 0, errFunc);
            Lua.lua_settop(L, errFunc - 1);
        }
        
        /// <summary>
        /// Shared by UnityAction&lt;bool&gt; and WJSound2D.OnMuteDelegate.
        /// </summary>
        public void __Gen_Delegate_Imp8(System.Boolean p0)
        {
            RealStatePtr L = luaEnv.rawL;
            int errFunc = Lua.pcall_prepare(L, errorFuncRef, luaReference);
            // A C# bool becomes a Lua boolean. Lua then treats false as falsy, just like nil.
            Lua.lua_pushboolean(L, p0);
                
            PCall(L, 1, 0, errFunc);
            Lua.lua_settop(L, errFunc - 1);
        }
        
        /// <summary>
        /// Bound to Action&lt;float, float&gt;.
        /// </summary>
        public void __Gen_Delegate_Imp9(System.Single p0,System.Single p1)
        {
            RealStatePtr L = luaEnv.rawL;
            int errFunc = Lua.pcall_prepare(L, errorFuncRef, luaReference);
            // p0 is pushed before p1, so it arrives as the first Lua parameter. Both widen to
            // double on the way in.
            Lua.lua_pushnumber(L, p0);
            Lua.lua_pushnumber(L, p1);
                
            PCall(L, 2, 0, errFunc);
            Lua.lua_settop(L, errFunc - 1);
        }
        
        /// <summary>
        /// Takes a string and returns the Lua result as a UnityEngine.Event. It is bound to
        /// MainApp.GameStateInfo.OnGameStateChange.
        /// </summary>
        public UnityEngine.Event __Gen_Delegate_Imp10(System.String p0)
        {
            RealStatePtr L = luaEnv.rawL;
            int errFunc = Lua.pcall_prepare(L, errorFuncRef, luaReference);
            // The translator is not needed for the string argument. It is fetched only to convert
            // the return value.
            ObjectTranslator translator = luaEnv.translator;
            Lua.lua_pushstring(L, p0);
                
            // One argument and one result, so the return value ends up at errFunc + 1.
            PCall(L, 1, 1, errFunc);
                
            // The cast requires the converted object to be a UnityEngine.Event.
            UnityEngine.Event __gen_ret = (UnityEngine.Event)translator.GetObject(L, errFunc + 1, typeof(UnityEngine.Event));
            Lua.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
        /// <summary>
        /// Bound to MainApp.GameStateInfo.DownloadAdPicCallback. The info object is pushed first
        /// and the int second.
        /// </summary>
        public UnityEngine.Event __Gen_Delegate_Imp11(MainApp.AdPicInfo p0,System.Int32 p1)
        {
            RealStatePtr L = luaEnv.rawL;
            int errFunc = Lua.pcall_prepare(L, errorFuncRef, luaReference);
            ObjectTranslator translator = luaEnv.translator;
            if(translator is ObjectTranslatorExtensions)(translator as ObjectTranslatorExtensions).Push(L, p0);
            else translator.Push(L, p0);
            // The int follows the translated object, making it the second Lua parameter.
            Lua.xlua_pushinteger(L, p1);
                
            PCall(L, 2, 1, errFunc);
                
            UnityEngine.Event __gen_ret = (UnityEngine.Event)translator.GetObject(L, errFunc + 1, typeof(UnityEngine.Event));
            Lua.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
        /// <summary>
        /// Same shape as the previous method with a single MainApp.IconInfo argument. It is bound
        /// to DownloadIconCallback.
        /// </summary>
        public UnityEngine.Event __Gen_Delegate_Imp12(MainApp.IconInfo p0)
        {
            RealStatePtr L = luaEnv.rawL;
            int errFunc = Lua.pcall_prepare(L, errorFuncRef, luaReference);
            ObjectTranslator translator = luaEnv.translator;
            if(translator is ObjectTranslatorExtensions)(translator as ObjectTranslatorExtensions).Push(L, p0);
            else translator.Push(L, p0);
                
            // One argument, one result, and the result is read back at errFunc + 1.
            PCall(L, 1, 1, errFunc);
                
            UnityEngine.Event __gen_ret = (UnityEngine.Event)translator.GetObject(L, errFunc + 1, typeof(UnityEngine.Event));
            Lua.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
        /// <summary>
        /// Bound to MainApp.LocalGameStateInfo.DownloadBannerCallback with one MainApp.BannerInfo
        /// argument.
        /// </summary>
        public UnityEngine.Event __Gen_Delegate_Imp13(MainApp.BannerInfo p0)
        {
            RealStatePtr L = luaEnv.rawL;
            int errFunc = Lua.pcall_prepare(L, errorFuncRef, luaReference);
            ObjectTranslator translator = luaEnv.translator;
            if(translator is ObjectTranslatorExtensions)(translator as ObjectTranslatorExtensions).Push(L, p0);
            else translator.Push(L, p0);
                
            // Same call shape as the icon callback above, differing only in the argument type
            // pushed.
            PCall(L, 1, 1, errFunc);
                
            UnityEngine.Event __gen_ret = (UnityEngine.Event)translator.GetObject(L, errFunc + 1, typeof(UnityEngine.Event));
            Lua.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
        /// <summary>
        /// Backs Func&lt;bool&gt;.
        /// </summary>
        public System.Boolean __Gen_Delegate_Imp14()
        {
            RealStatePtr L = luaEnv.rawL;
            int errFunc = Lua.pcall_prepare(L, errorFuncRef, luaReference);
            
                
            PCall(L, 0, 1, errFunc);
                
            // lua_toboolean follows Lua truthiness: nil and false give false, and every other
            // value gives true, including 0 and the empty string.
            bool __gen_ret = LuaAPI.lua_toboolean(L, errFunc + 1);
            Lua.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
        /// <summary>
        /// Bound to Action&lt;int, int&gt;. Both ints are pushed as Lua integers, p0 first.
        /// </summary>
        public void __Gen_Delegate_Imp15(System.Int32 p0,System.Int32 p1)
        {
            RealStatePtr L = luaEnv.rawL;
            int errFunc = Lua.pcall_prepare(L, errorFuncRef, luaReference);
            // p0 goes first, becoming the first Lua parameter.
            Lua.xlua_pushinteger(L, p0);
            Lua.xlua_pushinteger(L, p1);
                
            PCall(L, 2, 0, errFunc);
            Lua.lua_settop(L, errFunc - 1);
        }
        
        /// <summary>
        /// Shared by ED_1Param&lt;Vector3&gt; and the DOTween Vector3 setter.
        /// </summary>
        public void __Gen_Delegate_Imp16(UnityEngine.Vector3 p0)
        {
            RealStatePtr L = luaEnv.rawL;
            int errFunc = Lua.pcall_prepare(L, errorFuncRef, luaReference);
            ObjectTranslator translator = luaEnv.translator;
            // Vector3 has a dedicated push method on the extended translator, and it is reached
            // only through this type check.
            if(translator is ObjectTranslatorExtensions)(translator as ObjectTranslatorExtensions).PushUnityEngineVector3(L, p0);
                
            // The argument count of 1 is fixed regardless of which branch above ran.
            PCall(L, 1, 0, errFunc);
            Lua.lua_settop(L, errFunc - 1);
        }
        
        /// <summary>
        /// Bound to Action&lt;LuaTable, bool&gt;. The table is pushed through the translator and
        /// the flag as a Lua boolean.
        /// </summary>
        public void __Gen_Delegate_Imp17(XLua.LuaTable p0,System.Boolean p1)
        {
            RealStatePtr L = luaEnv.rawL;
            int errFunc = Lua.pcall_prepare(L, errorFuncRef, luaReference);
            ObjectTranslator translator = luaEnv.translator;
            if(translator is ObjectTranslatorExtensions)(translator as ObjectTranslatorExtensions).Push(L, p0);
            else translator.Push(L, p0);
            // The boolean follows the table, becoming the second Lua parameter.
            Lua.lua_pushboolean(L, p1);
                
            PCall(L, 2, 0, errFunc);
            Lua.lua_settop(L, errFunc - 1);
        }
        
        /// <summary>
        /// Bound to Action&lt;UnityEngine.WWW&gt;.
        /// </summary>
        public void __Gen_Delegate_Imp18(UnityEngine.WWW p0)
        {
            RealStatePtr L = luaEnv.rawL;
            int errFunc = Lua.pcall_prepare(L, errorFuncRef, luaReference);
            ObjectTranslator translator = luaEnv.translator;
            // The WWW object is handed to Lua through the translator.
            if(translator is ObjectTranslatorExtensions)(translator as ObjectTranslatorExtensions).Push(L, p0);
            else translator.Push(L, p0);
                
            PCall(L, 1, 0, errFunc);
            Lua.lua_settop(L, errFunc - 1);
        }
        
        /// <summary>
        /// Shared by UnityAction&lt;Vector2&gt; and the DOTween Vector2 setter.
        /// </summary>
        public void __Gen_Delegate_Imp19(UnityEngine.Vector2 p0)
        {
            RealStatePtr L = luaEnv.rawL;
            int errFunc = Lua.pcall_prepare(L, errorFuncRef, luaReference);
            ObjectTranslator translator = luaEnv.translator;
            // Vector2 also has a dedicated push method, reached only through this type check.
            if(translator is ObjectTranslatorExtensions)(translator as ObjectTranslatorExtensions).PushUnityEngineVector2(L, p0);
                
            PCall(L, 1, 0, errFunc);
            Lua.lua_settop(L, errFunc - 1);
        }
        
        /// <summary>
        /// Backs the DOTween float getter. The Lua function takes no arguments and its first return
        /// value is read as a float.
        /// </summary>
        public System.Single __Gen_Delegate_Imp20()
        {
            RealStatePtr L = luaEnv.rawL;
            int errFunc = Lua.pcall_prepare(L, errorFuncRef, luaReference);
            
                
            PCall(L, 0, 1, errFunc);
                
            // lua_tonumber yields a double, and 0 when the value cannot be converted to a number.
            // The cast then narrows it: a Lua 0.1 becomes the nearest float, about 0.100000001.
            float __gen_ret = (float)LuaAPI.lua_tonumber(L, errFunc + 1);
            Lua.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
        /// <summary>
        /// Backs the DOTween int getter.
        /// </summary>
        public System.Int32 __Gen_Delegate_Imp21()
        {
            RealStatePtr L = luaEnv.rawL;
            int errFunc = Lua.pcall_prepare(L, errorFuncRef, luaReference);
            
                
            PCall(L, 0, 1, errFunc);
                
            // The first Lua return value is read at errFunc + 1 as a 32-bit int.
            int __gen_ret = LuaAPI.xlua_tointeger(L, errFunc + 1);
            Lua.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
        /// <summary>
        /// Backs the DOTween Color getter.
        /// </summary>
        public UnityEngine.Color __Gen_Delegate_Imp22()
        {
            RealStatePtr L = luaEnv.rawL;
            int errFunc = Lua.pcall_prepare(L, errorFuncRef, luaReference);
            ObjectTranslator translator = luaEnv.translator;
            
                
            PCall(L, 0, 1, errFunc);
                
            // Value-type results are filled through an out parameter rather than through GetObject
            // plus a cast.
            UnityEngine.Color __gen_ret;
            // The translator's Get overload for Color reads the slot at errFunc + 1 into
            // __gen_ret.
            translator.Get(L, errFunc + 1, out __gen_ret);
            Lua.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
        /// <summary>
        /// Backs the DOTween Vector2 getter, using the same out-parameter read as the Color getter.
        /// </summary>
        public UnityEngine.Vector2 __Gen_Delegate_Imp23()
        {
            RealStatePtr L = luaEnv.rawL;
            int errFunc = Lua.pcall_prepare(L, errorFuncRef, luaReference);
            ObjectTranslator translator = luaEnv.translator;
            
                
            PCall(L, 0, 1, errFunc);
                
            UnityEngine.Vector2 __gen_ret;
            // The Vector2 result is read from the single slot above the handler.
            translator.Get(L, errFunc + 1, out __gen_ret);
            Lua.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
        /// <summary>
        /// Backs the DOTween Vector3 getter.
        /// </summary>
        public UnityEngine.Vector3 __Gen_Delegate_Imp24()
        {
            RealStatePtr L = luaEnv.rawL;
            int errFunc = Lua.pcall_prepare(L, errorFuncRef, luaReference);
            ObjectTranslator translator = luaEnv.translator;
            
                
            PCall(L, 0, 1, errFunc);
                
            UnityEngine.Vector3 __gen_ret;
            // The Vector3 result is read from errFunc + 1 before the stack is truncated.
            translator.Get(L, errFunc + 1, out __gen_ret);
            Lua.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
        /// <summary>
        /// Bound to the DOTween Color setter.
        /// </summary>
        public void __Gen_Delegate_Imp25(UnityEngine.Color p0)
        {
            RealStatePtr L = luaEnv.rawL;
            int errFunc = Lua.pcall_prepare(L, errorFuncRef, luaReference);
            ObjectTranslator translator = luaEnv.translator;
            // Color uses its own dedicated push method, reached only through this type check.
            if(translator is ObjectTranslatorExtensions)(translator as ObjectTranslatorExtensions).PushUnityEngineColor(L, p0);
                
            PCall(L, 1, 0, errFunc);
            Lua.lua_settop(L, errFunc - 1);
        }
        
        /// <summary>
        /// Bound to WJUtils.EventAppendWatermarkOver with a single Texture2D argument.
        /// </summary>
        public void __Gen_Delegate_Imp26(UnityEngine.Texture2D p0)
        {
            RealStatePtr L = luaEnv.rawL;
            int errFunc = Lua.pcall_prepare(L, errorFuncRef, luaReference);
            ObjectTranslator translator = luaEnv.translator;
            // The Texture2D goes through the translator like other Unity objects in this file.
            if(translator is ObjectTranslatorExtensions)(translator as ObjectTranslatorExtensions).Push(L, p0);
            else translator.Push(L, p0);
                
            PCall(L, 1, 0, errFunc);
            Lua.lua_settop(L, errFunc - 1);
        }
        
        /// <summary>
        /// Bound to WJUtils.RewardVideoCallbackDelegate. The string comes first and the int second.
        /// </summary>
        public void __Gen_Delegate_Imp27(System.String p0,System.Int32 p1)
        {
            RealStatePtr L = luaEnv.rawL;
            int errFunc = Lua.pcall_prepare(L, errorFuncRef, luaReference);
            // Pushing the string first makes it the first Lua parameter.
            Lua.lua_pushstring(L, p0);
            Lua.xlua_pushinteger(L, p1);
                
            PCall(L, 2, 0, errFunc);
            Lua.lua_settop(L, errFunc - 1);
        }
        
        /// <summary>
        /// Bound to WJUtils.OnActionCallbackDelegate. It takes the same two types as the previous
        /// method in the opposite order, so the two methods cannot be swapped.
        /// </summary>
        public void __Gen_Delegate_Imp28(System.Int32 p0,System.String p1)
        {
            RealStatePtr L = luaEnv.rawL;
            int errFunc = Lua.pcall_prepare(L, errorFuncRef, luaReference);
            // Pushing the int first makes it the first Lua parameter.
            Lua.xlua_pushinteger(L, p0);
            Lua.lua_pushstring(L, p1);
                
            PCall(L, 2, 0, errFunc);
            Lua.lua_settop(L, errFunc - 1);
        }
        
        /// <summary>
        /// Bound to Action&lt;LuaTable&gt;.
        /// </summary>
        public void __Gen_Delegate_Imp29(XLua.LuaTable p0)
        {
            RealStatePtr L = luaEnv.rawL;
            int errFunc = Lua.pcall_prepare(L, errorFuncRef, luaReference);
            ObjectTranslator translator = luaEnv.translator;
            // The table is pushed through the translator like any other object argument.
            if(translator is ObjectTranslatorExtensions)(translator as ObjectTranslatorExtensions).Push(L, p0);
            else translator.Push(L, p0);
                
            // One argument and no results.
            PCall(L, 1, 0, errFunc);
            Lua.lua_settop(L, errFunc - 1);
        }
        
        /// <summary>
        /// Bound to Action&lt;LuaTable, Collider2D&gt;. This and the next three methods differ only
        /// in the second argument's type.
        /// </summary>
        public void __Gen_Delegate_Imp30(XLua.LuaTable p0,UnityEngine.Collider2D p1)
        {
            RealStatePtr L = luaEnv.rawL;
            int errFunc = Lua.pcall_prepare(L, errorFuncRef, luaReference);
            ObjectTranslator translator = luaEnv.translator;
            if(translator is ObjectTranslatorExtensions)(translator as ObjectTranslatorExtensions).Push(L, p0);
            else translator.Push(L, p0);
            // The Collider2D follows the table, becoming the second Lua parameter.
            if(translator is ObjectTranslatorExtensions)(translator as ObjectTranslatorExtensions).Push(L, p1);
            else translator.Push(L, p1);
                
            PCall(L, 2, 0, errFunc);
            Lua.lua_settop(L, errFunc - 1);
        }
        
        /// <summary>
        /// Bound to Action&lt;LuaTable, Collider&gt;.
        /// </summary>
        public void __Gen_Delegate_Imp31(XLua.LuaTable p0,UnityEngine.Collider p1)
        {
            RealStatePtr L = luaEnv.rawL;
            int errFunc = Lua.pcall_prepare(L, errorFuncRef, luaReference);
            ObjectTranslator translator = luaEnv.translator;
            if(translator is ObjectTranslatorExtensions)(translator as ObjectTranslatorExtensions).Push(L, p0);
            else translator.Push(L, p0);
            // The 3D Collider follows the table, becoming the second Lua parameter.
            if(translator is ObjectTranslatorExtensions)(translator as ObjectTranslatorExtensions).Push(L, p1);
            else translator.Push(L, p1);
                
            PCall(L, 2, 0, errFunc);
            Lua.lua_settop(L, errFunc - 1);
        }
        
        /// <summary>
        /// Bound to Action&lt;LuaTable, Collision2D&gt;.
        /// </summary>
        public void __Gen_Delegate_Imp32(XLua.LuaTable p0,UnityEngine.Collision2D p1)
        {
            RealStatePtr L = luaEnv.rawL;
            int errFunc = Lua.pcall_prepare(L, errorFuncRef, luaReference);
            ObjectTranslator translator = luaEnv.translator;
            if(translator is ObjectTranslatorExtensions)(translator as ObjectTranslatorExtensions).Push(L, p0);
            else translator.Push(L, p0);
            // The Collision2D follows the table, becoming the second Lua parameter.
            if(translator is ObjectTranslatorExtensions)(translator as ObjectTranslatorExtensions).Push(L, p1);
            else translator.Push(L, p1);
                
            PCall(L, 2, 0, errFunc);
            Lua.lua_settop(L, errFunc - 1);
        }
        
        /// <summary>
        /// Bound to Action&lt;LuaTable, Collision&gt;.
        /// </summary>
        public void __Gen_Delegate_Imp33(XLua.LuaTable p0,UnityEngine.Collision p1)
        {
            RealStatePtr L = luaEnv.rawL;
            int errFunc = Lua.pcall_prepare(L, errorFuncRef, luaReference);
            ObjectTranslator translator = luaEnv.translator;
            if(translator is ObjectTranslatorExtensions)(translator as ObjectTranslatorExtensions).Push(L, p0);
            else translator.Push(L, p0);
            // The 3D Collision follows the table, becoming the second Lua parameter.
            if(translator is ObjectTranslatorExtensions)(translator as ObjectTranslatorExtensions).Push(L, p1);
            else translator.Push(L, p1);
                
            PCall(L, 2, 0, errFunc);
            Lua.lua_settop(L, errFunc - 1);
        }
        
        /// <summary>
        /// Bound to Action&lt;GameDownloader&gt;.
        /// </summary>
        public void __Gen_Delegate_Imp34(AssetBundleBrowser.AssetBundlePacker.GameDownloader p0)
        {
            RealStatePtr L = luaEnv.rawL;
            int errFunc = Lua.pcall_prepare(L, errorFuncRef, luaReference);
            ObjectTranslator translator = luaEnv.translator;
            // The downloader object is handed to Lua through the translator.
            if(translator is ObjectTranslatorExtensions)(translator as ObjectTranslatorExtensions).Push(L, p0);
            else translator.Push(L, p0);
                
            PCall(L, 1, 0, errFunc);
            Lua.lua_settop(L, errFunc - 1);
        }
        
        /// <summary>
        /// Bound to WJApplication.OnMoreGameEventCallback. It takes one WJApplication.MoreGameEvent
        /// argument and returns the Lua result as a UnityEngine.Event.
        /// </summary>
        public UnityEngine.Event __Gen_Delegate_Imp35(WJApplication.MoreGameEvent p0)
        {
            RealStatePtr L = luaEnv.rawL;
            int errFunc = Lua.pcall_prepare(L, errorFuncRef, luaReference);
            ObjectTranslator translator = luaEnv.translator;
            if(translator is ObjectTranslatorExtensions)(translator as ObjectTranslatorExtensions).Push(L, p0);
            else translator.Push(L, p0);
                
            // One argument, with one result read back at errFunc + 1.
            PCall(L, 1, 1, errFunc);
                
            UnityEngine.Event __gen_ret = (UnityEngine.Event)translator.GetObject(L, errFunc + 1, typeof(UnityEngine.Event));
            Lua.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
        /// <summary>
        /// Takes no arguments and returns a UnityEngine.Event. It is shared by the background and
        /// foreground callbacks of WJApplication.
        /// </summary>
        public UnityEngine.Event __Gen_Delegate_Imp36()
        {
            RealStatePtr L = luaEnv.rawL;
            int errFunc = Lua.pcall_prepare(L, errorFuncRef, luaReference);
            ObjectTranslator translator = luaEnv.translator;
            
                
            PCall(L, 0, 1, errFunc);
                
            // The cast requires the converted object to be a UnityEngine.Event.
            UnityEngine.Event __gen_ret = (UnityEngine.Event)translator.GetObject(L, errFunc + 1, typeof(UnityEngine.Event));
            Lua.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
        /// <summary>
        /// Two untyped arguments and no result.
        /// </summary>
        public void __Gen_Delegate_Imp37(System.Object p0,System.Object p1)
        {
            RealStatePtr L = luaEnv.rawL;
            int errFunc = Lua.pcall_prepare(L, errorFuncRef, luaReference);
            ObjectTranslator translator = luaEnv.translator;
            // PushAny chooses how to push each value from its runtime type.
            translator.PushAny(L, p0);
            translator.PushAny(L, p1);
                
            PCall(L, 2, 0, errFunc);
            Lua.lua_settop(L, errFunc - 1);
        }
        
        /// <summary>
        /// One untyped argument and no result.
        /// </summary>
        public void __Gen_Delegate_Imp38(System.Object p0)
        {
            RealStatePtr L = luaEnv.rawL;
            int errFunc = Lua.pcall_prepare(L, errorFuncRef, luaReference);
            // The translator is used once here, so it is read straight from luaEnv without a local
            // variable.
            luaEnv.translator.PushAny(L, p0);
                
            PCall(L, 1, 0, errFunc);
            Lua.lua_settop(L, errFunc - 1);
        }
        
        /// <summary>
        /// Takes no arguments and returns the first Lua return value as a string.
        /// </summary>
        public System.String __Gen_Delegate_Imp39()
        {
            RealStatePtr L = luaEnv.rawL;
            int errFunc = Lua.pcall_prepare(L, errorFuncRef, luaReference);
            
                
            PCall(L, 0, 1, errFunc);
                
            // Under Lua's standard conversion, a number result is turned into its string form.
            string __gen_ret = LuaAPI.lua_tostring(L, errFunc + 1);
            Lua.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
        /// <summary>
        /// Takes one untyped argument and returns the Lua result as an IEnumerator.
        /// </summary>
        public System.Collections.IEnumerator __Gen_Delegate_Imp40(System.Object p0)
        {
            RealStatePtr L = luaEnv.rawL;
            int errFunc = Lua.pcall_prepare(L, errorFuncRef, luaReference);
            ObjectTranslator translator = luaEnv.translator;
            translator.PushAny(L, p0);
                
            PCall(L, 1, 1, errFunc);
                
            // The converted object must implement System.Collections.IEnumerator for the cast to
            // succeed.
            System.Collections.IEnumerator __gen_ret = (System.Collections.IEnumerator)translator.GetObject(L, errFunc + 1, typeof(System.Collections.IEnumerator));
            Lua.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
        /// <summary>
        /// Takes one untyped argument and returns a XLua.LuaEnv.CustomLoader.
        /// </summary>
        public XLua.LuaEnv.CustomLoader __Gen_Delegate_Imp41(System.Object p0)
        {
            RealStatePtr L = luaEnv.rawL;
            int errFunc = Lua.pcall_prepare(L, errorFuncRef, luaReference);
            ObjectTranslator translator = luaEnv.translator;
            translator.PushAny(L, p0);
                
            PCall(L, 1, 1, errFunc);
                
            // GetDelegate turns the Lua value at errFunc + 1 into a CustomLoader delegate, instead
            // of using GetObject and a cast.
            XLua.LuaEnv.CustomLoader __gen_ret = translator.GetDelegate<XLua.LuaEnv.CustomLoader>(L, errFunc + 1);
            Lua.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
        /// <summary>
        /// The only method with a ref parameter. The string goes in as an argument, and the Lua
        /// function's second return value is written back into it.
        /// </summary>
        public System.Byte[] __Gen_Delegate_Imp42(ref System.String p0)
        {
            RealStatePtr L = luaEnv.rawL;
            int errFunc = Lua.pcall_prepare(L, errorFuncRef, luaReference);
            Lua.lua_pushstring(L, p0);
                
            // Two results are requested. The first lands at errFunc + 1 and the second at errFunc
            // + 2, with nil filling any the function does not return.
            PCall(L, 1, 2, errFunc);
                
            // The second return value replaces the caller's string. The Lua function must
            // therefore return the bytes first and the string second.
            p0 = LuaAPI.lua_tostring(L, errFunc + 2);
            // The first return value is read as a byte array. Both reads happen before lua_settop
            // removes the slots.
            byte[] __gen_ret = LuaAPI.lua_tobytes(L, errFunc + 1);
            Lua.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
        /// <summary>
        /// Serves ScrollItemTemplate.Dic. It takes two untyped arguments and returns a
        /// Dictionary&lt;string, ScrollItemInfo&gt;.
        /// </summary>
        public System.Collections.Generic.Dictionary<string, ScrollItemInfo> __Gen_Delegate_Imp43(System.Object p0,System.Object p1)
        {
            RealStatePtr L = luaEnv.rawL;
            int errFunc = Lua.pcall_prepare(L, errorFuncRef, luaReference);
            ObjectTranslator translator = luaEnv.translator;
            translator.PushAny(L, p0);
            translator.PushAny(L, p1);
                
            PCall(L, 2, 1, errFunc);
                
            // The cast requires the converted object to be exactly this dictionary type.
            System.Collections.Generic.Dictionary<string, ScrollItemInfo> __gen_ret = (System.Collections.Generic.Dictionary<string, ScrollItemInfo>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.Dictionary<string, ScrollItemInfo>));
            Lua.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
        /// <summary>
        /// Bound to UnityAction&lt;PaintVat&gt;.
        /// </summary>
        public void __Gen_Delegate_Imp44(PaintVat p0)
        {
            RealStatePtr L = luaEnv.rawL;
            int errFunc = Lua.pcall_prepare(L, errorFuncRef, luaReference);
            ObjectTranslator translator = luaEnv.translator;
            // Unlike the other typed pushes, this one calls the base translator's Push directly,
            // without checking for the extended translator.
            translator.Push(L, p0);
                
            PCall(L, 1, 0, errFunc);
            Lua.lua_settop(L, errFunc - 1);
        }
        
        /// <summary>
        /// Runs once, before the first instance of this type is created or any static member is
        /// accessed.
        /// </summary>
        static DelegateBridgeExtensions()
        {
            // Gen_Flag is a static member inherited from the base class, so setting it here
            // affects all bridges.
            Gen_Flag = true;
        }

        /// <summary>
        /// Compares the requested type exactly, without assignability, so a type derived from or
        /// compatible with a listed delegate still falls through to null. No type is listed twice,
        /// so the order of checks does not change the result. Any new entry needs an Imp method
        /// whose parameters and return type match that delegate's signature exactly, or the new
        /// expression will not compile.
        /// </summary>
        public override System.Delegate GetDelegateByType(System.Type type)
        {
            // Each match builds a fresh delegate bound to this instance, so repeated calls give
            // distinct delegate objects over the same Lua function.
            if (type == typeof(IapManager.PurchaseFinishDelegate))
            {
                return new IapManager.PurchaseFinishDelegate(__Gen_Delegate_Imp0);
            }
            
            
            if (type == typeof(PaintVat.HitCastDelegate))
            {
                return new PaintVat.HitCastDelegate(__Gen_Delegate_Imp1);
            }
            
            if (type == typeof(UnityEngine.Events.UnityAction<PaintVat>))
            {
                return new UnityEngine.Events.UnityAction<PaintVat>(__Gen_Delegate_Imp44);
            }
            
            
            if (type == typeof(ScrollItemTemplate.Tem))
            {
                return new ScrollItemTemplate.Tem(__Gen_Delegate_Imp2);
            }
            
            if (type == typeof(ScrollItemTemplate.Dic))
            {
                return new ScrollItemTemplate.Dic(__Gen_Delegate_Imp43);
            }
            
            
            if (type == typeof(ShapeMaskController.ActionMoveFinish))
            {
                return new ShapeMaskController.ActionMoveFinish(__Gen_Delegate_Imp3);
            }
            
            // Four different void, parameterless delegate types all map to __Gen_Delegate_Imp3,
            // because only the signature matters.
            if (type == typeof(System.Action))
            {
                return new System.Action(__Gen_Delegate_Imp3);
            }
            
            if (type == typeof(GameManager.OnStartGameCallback))
            {
                return new GameManager.OnStartGameCallback(__Gen_Delegate_Imp3);
            }
            
            if (type == typeof(UnityEngine.Events.UnityAction))
            {
                return new UnityEngine.Events.UnityAction(__Gen_Delegate_Imp3);
            }
            
            
            if (type == typeof(System.Action<System.Double>))
            {
                return new System.Action<System.Double>(__Gen_Delegate_Imp4);
            }
            
            
            if (type == typeof(UnityEngine.Events.UnityAction<System.Single>))
            {
                return new UnityEngine.Events.UnityAction<System.Single>(__Gen_Delegate_Imp5);
            }
            
            if (type == typeof(System.Action<System.Single>))
            {
                return new System.Action<System.Single>(__Gen_Delegate_Imp5);
            }
            
            // The DOTween setter shares the float implementation with the UnityAction and Action
            // variants above.
            if (type == typeof(DG.Tweening.Core.DOSetter<System.Single>))
            {
                return new DG.Tweening.Core.DOSetter<System.Single>(__Gen_Delegate_Imp5);
            }
            
            
            if (type == typeof(UnityEngine.Events.UnityAction<System.Int32>))
            {
                return new UnityEngine.Events.UnityAction<System.Int32>(__Gen_Delegate_Imp6);
            }
            
            // ED_Void_I is mapped to the single-int method, so its signature must be void with one
            // int.
            if (type == typeof(ED_Void_I))
            {
                return new ED_Void_I(__Gen_Delegate_Imp6);
            }
            
            if (type == typeof(System.Action<System.Int32>))
            {
                return new System.Action<System.Int32>(__Gen_Delegate_Imp6);
            }
            
            if (type == typeof(DG.Tweening.Core.DOSetter<System.Int32>))
            {
                return new DG.Tweening.Core.DOSetter<System.Int32>(__Gen_Delegate_Imp6);
            }
            
            
            if (type == typeof(UnityEngine.Events.UnityAction<System.String>))
            {
                return new UnityEngine.Events.UnityAction<System.String>(__Gen_Delegate_Imp7);
            }
            
            
            if (type == typeof(UnityEngine.Events.UnityAction<System.Boolean>))
            {
                return new UnityEngine.Events.UnityAction<System.Boolean>(__Gen_Delegate_Imp8);
            }
            
            if (type == typeof(WJSound2D.OnMuteDelegate))
            {
                return new WJSound2D.OnMuteDelegate(__Gen_Delegate_Imp8);
            }
            
            
            if (type == typeof(System.Action<System.Single,System.Single>))
            {
                return new System.Action<System.Single,System.Single>(__Gen_Delegate_Imp9);
            }
            
            
            if (type == typeof(MainApp.GameStateInfo.OnGameStateChange))
            {
                return new MainApp.GameStateInfo.OnGameStateChange(__Gen_Delegate_Imp10);
            }
            
            
            if (type == typeof(MainApp.GameStateInfo.DownloadAdPicCallback))
            {
                return new MainApp.GameStateInfo.DownloadAdPicCallback(__Gen_Delegate_Imp11);
            }
            
            
            if (type == typeof(MainApp.GameStateInfo.DownloadIconCallback))
            {
                return new MainApp.GameStateInfo.DownloadIconCallback(__Gen_Delegate_Imp12);
            }
            
            
            if (type == typeof(MainApp.LocalGameStateInfo.DownloadBannerCallback))
            {
                return new MainApp.LocalGameStateInfo.DownloadBannerCallback(__Gen_Delegate_Imp13);
            }
            
            
            // The only Func-style entry. Its Lua result is interpreted with Lua truthiness.
            if (type == typeof(Func<System.Boolean>))
            {
                return new Func<System.Boolean>(__Gen_Delegate_Imp14);
            }
            
            
            if (type == typeof(System.Action<System.Int32,System.Int32>))
            {
                return new System.Action<System.Int32,System.Int32>(__Gen_Delegate_Imp15);
            }
            
            
            // ED_1Param<Vector3> and the DOTween Vector3 setter share one implementation.
            if (type == typeof(ED_1Param<UnityEngine.Vector3>))
            {
                return new ED_1Param<UnityEngine.Vector3>(__Gen_Delegate_Imp16);
            }
            
            if (type == typeof(DG.Tweening.Core.DOSetter<UnityEngine.Vector3>))
            {
                return new DG.Tweening.Core.DOSetter<UnityEngine.Vector3>(__Gen_Delegate_Imp16);
            }
            
            
            if (type == typeof(System.Action<XLua.LuaTable, System.Boolean>))
            {
                return new System.Action<XLua.LuaTable, System.Boolean>(__Gen_Delegate_Imp17);
            }
            
            
            if (type == typeof(System.Action<UnityEngine.WWW>))
            {
                return new System.Action<UnityEngine.WWW>(__Gen_Delegate_Imp18);
            }
            
            
            if (type == typeof(UnityEngine.Events.UnityAction<UnityEngine.Vector2>))
            {
                return new UnityEngine.Events.UnityAction<UnityEngine.Vector2>(__Gen_Delegate_Imp19);
            }
            
            if (type == typeof(DG.Tweening.Core.DOSetter<UnityEngine.Vector2>))
            {
                return new DG.Tweening.Core.DOSetter<UnityEngine.Vector2>(__Gen_Delegate_Imp19);
            }
            
            
            // The DOTween getters in this block each have their own method, because their return
            // types differ.
            if (type == typeof(DG.Tweening.Core.DOGetter<System.Single>))
            {
                return new DG.Tweening.Core.DOGetter<System.Single>(__Gen_Delegate_Imp20);
            }
            
            
            if (type == typeof(DG.Tweening.Core.DOGetter<System.Int32>))
            {
                return new DG.Tweening.Core.DOGetter<System.Int32>(__Gen_Delegate_Imp21);
            }
            
            
            if (type == typeof(DG.Tweening.Core.DOGetter<UnityEngine.Color>))
            {
                return new DG.Tweening.Core.DOGetter<UnityEngine.Color>(__Gen_Delegate_Imp22);
            }
            
            
            if (type == typeof(DG.Tweening.Core.DOGetter<UnityEngine.Vector2>))
            {
                return new DG.Tweening.Core.DOGetter<UnityEngine.Vector2>(__Gen_Delegate_Imp23);
            }
            
            
            if (type == typeof(DG.Tweening.Core.DOGetter<UnityEngine.Vector3>))
            {
                return new DG.Tweening.Core.DOGetter<UnityEngine.Vector3>(__Gen_Delegate_Imp24);
            }
            
            
            if (type == typeof(DG.Tweening.Core.DOSetter<UnityEngine.Color>))
            {
                return new DG.Tweening.Core.DOSetter<UnityEngine.Color>(__Gen_Delegate_Imp25);
            }
            
            
            // Each WJUtils delegate below has a distinct signature, so each has its own method.
            if (type == typeof(WJUtils.EventAppendWatermarkOver))
            {
                return new WJUtils.EventAppendWatermarkOver(__Gen_Delegate_Imp26);
            }
            
            
            if (type == typeof(WJUtils.RewardVideoCallbackDelegate))
            {
                return new WJUtils.RewardVideoCallbackDelegate(__Gen_Delegate_Imp27);
            }
            
            
            if (type == typeof(WJUtils.OnActionCallbackDelegate))
            {
                return new WJUtils.OnActionCallbackDelegate(__Gen_Delegate_Imp28);
            }
            
            
            if (type == typeof(System.Action<XLua.LuaTable>))
            {
                return new System.Action<XLua.LuaTable>(__Gen_Delegate_Imp29);
            }
            
            
            if (type == typeof(System.Action<XLua.LuaTable, UnityEngine.Collider2D>))
            {
                return new System.Action<XLua.LuaTable, UnityEngine.Collider2D>(__Gen_Delegate_Imp30);
            }
            
            
            if (type == typeof(System.Action<XLua.LuaTable, UnityEngine.Collider>))
            {
                return new System.Action<XLua.LuaTable, UnityEngine.Collider>(__Gen_Delegate_Imp31);
            }
            
            
            if (type == typeof(System.Action<XLua.LuaTable, UnityEngine.Collision2D>))
            {
                return new System.Action<XLua.LuaTable, UnityEngine.Collision2D>(__Gen_Delegate_Imp32);
            }
            
            
            if (type == typeof(System.Action<XLua.LuaTable, UnityEngine.Collision>))
            {
                return new System.Action<XLua.LuaTable, UnityEngine.Collision>(__Gen_Delegate_Imp33);
            }
            
            
            if (type == typeof(System.Action<AssetBundleBrowser.AssetBundlePacker.GameDownloader>))
            {
                return new System.Action<AssetBundleBrowser.AssetBundlePacker.GameDownloader>(__Gen_Delegate_Imp34);
            }
            
            
            if (type == typeof(WJApplication.OnMoreGameEventCallback))
            {
                return new WJApplication.OnMoreGameEventCallback(__Gen_Delegate_Imp35);
            }
            
            
            // The background and foreground callbacks share one no-argument method that returns an
            // Event.
            if (type == typeof(WJApplication.OnApplicationDidEnterBackground))
            {
                return new WJApplication.OnApplicationDidEnterBackground(__Gen_Delegate_Imp36);
            }
            
            
            if (type == typeof(WJApplication.OnApplicationWillEnterForeground))
            {
                return new WJApplication.OnApplicationWillEnterForeground(__Gen_Delegate_Imp36);
            }

            // Reached for any delegate type not listed above.
            return null;
        }
    }
}
