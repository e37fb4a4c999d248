/*
 * Exposes the static members of WJUtils, and a parameterless constructor, to Lua scripts. Each
 * method is a lua_CSFunction that reads its arguments from the stack of state L by position,
 * converts them to C# types, calls the matching WJUtils member and pushes any result back. Raw
 * LuaAPI calls handle primitives and strings, while the ObjectTranslator found for L handles Unity
 * structs, engine objects, delegates and collections. Every body runs inside a try block, so an
 * exception from WJUtils or from a conversion becomes a Lua error whose text begins with "c#
 * exception:" instead of escaping into native code. The returned int is the number of values left
 * on the stack for Lua.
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
        /// Builds a WJUtils object for Lua. A constructor call from Lua arrives with one value
        /// already on the stack, so a top of exactly 1 means no extra arguments were passed. Any
        /// other count skips the branch and ends in the invalid-arguments error at the bottom.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int __CreateInstance(RealStatePtr L)
        {
            try {
                // The translator bound to this Lua state is needed to push a C# object reference,
                // which the raw LuaAPI push functions cannot do.
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                if (LuaAPI.lua_gettop(L) == 1)
                {
                    WJUtils gen_ret = new WJUtils();
                    // Push gives Lua a reference to the new object, and the return of 1 tells Lua
                    // that one result is on the stack.
                    translator.Push(L, gen_ret);
                    return 1;
                }
            } catch(System.Exception gen_e) {
                // luaL_error turns the failure into a Lua error in the calling script; its int
                // result is returned only to fit the lua_CSFunction signature. Concatenating the
                // exception calls its ToString, so the message carries the exception type, message
                // and stack trace.
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            // Reached only when the stack top is not 1, for example when Lua passes an argument
            // that the parameterless constructor has no slot for.
            return LuaDLL.Lua.luaL_error(L, "invalid arguments to WJUtils constructor!");
        }

        /// <summary>
        /// Nothing is read from the stack, so any arguments Lua passes are ignored. Returning 0
        /// gives Lua no results, and a failure inside Start still surfaces as a Lua error through
        /// the catch.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_Start_xlua_st_(RealStatePtr L)
        {
            try {
                WJUtils.Start(  );
                return 0;
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
        }

        /// <summary>
        /// Slot 1 is read as an integer and forwarded unchanged; no range or sign check happens in
        /// this wrapper.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_SetTorvilorNativeAndroidVersion_xlua_st_(RealStatePtr L)
        {
            try {
                WJUtils.SetTorvilorNativeAndroidVersion( LuaAPI.xlua_tointeger(L, 1) );
                return 0;
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
        }

        /// <summary>
        /// The C# bool becomes a Lua boolean, and the single pushed value is why the method returns
        /// 1.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_IsUseNewAndroidAdRule_xlua_st_(RealStatePtr L)
        {
            try {
                bool gen_ret = WJUtils.IsUseNewAndroidAdRule(  );
                LuaAPI.lua_pushboolean(L, gen_ret);
                return 1;
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
        }

        /// <summary>
        /// Takes no arguments and pushes nothing, so from Lua it is a plain call whose only effects
        /// happen inside WJUtils.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_CheckIapPurchaseFinish_xlua_st_(RealStatePtr L)
        {
            try {
                WJUtils.CheckIapPurchaseFinish(  );
                return 0;
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
        }

        /// <summary>
        /// The bool from WJUtils is pushed as one Lua boolean result; no caching happens in the
        /// wrapper, so each Lua call asks WJUtils again.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_IsFirstRunAfterInstall_xlua_st_(RealStatePtr L)
        {
            try {
                bool gen_ret = WJUtils.IsFirstRunAfterInstall(  );
                LuaAPI.lua_pushboolean(L, gen_ret);
                return 1;
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
        }

        /// <summary>
        /// The string from WJUtils is pushed as it is; this wrapper adds no formatting of its own.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_GetSystemYMDHMS_xlua_st_(RealStatePtr L)
        {
            try {
                string gen_ret = WJUtils.GetSystemYMDHMS(  );
                LuaAPI.lua_pushstring(L, gen_ret);
                return 1;
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
        }

        /// <summary>
        /// Same shape as GetSystemYMDHMS: no arguments in, one string out.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_GetSystemYMD_xlua_st_(RealStatePtr L)
        {
            try {
                string gen_ret = WJUtils.GetSystemYMD(  );
                LuaAPI.lua_pushstring(L, gen_ret);
                return 1;
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
        }

        /// <summary>
        /// Slot 1 is min and slot 2 is max, read in that order. The wrapper neither swaps nor
        /// checks them, so a min larger than max reaches WJUtils exactly as Lua passed it.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_RandomInt_xlua_st_(RealStatePtr L)
        {
            try {
                int _min = LuaAPI.xlua_tointeger(L, 1);
                int _max = LuaAPI.xlua_tointeger(L, 2);
                int gen_ret = WJUtils.RandomInt( _min, _max );
                LuaAPI.xlua_pushinteger(L, gen_ret);
                return 1;
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
        }

        /// <summary>
        /// Slot 1 is the key and slot 2 the interval. lua_tonumber gives a double that is narrowed
        /// to float, so 0.3 arrives as about 0.30000001; standard Lua yields 0 for a value that is
        /// neither a number nor a numeric string, so a missing interval becomes 0.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_CanClick_xlua_st_(RealStatePtr L)
        {
            try {
                string _key = LuaAPI.lua_tostring(L, 1);
                float _interval = (float)LuaAPI.lua_tonumber(L, 2);
                bool gen_ret = WJUtils.CanClick( _key, _interval );
                LuaAPI.lua_pushboolean(L, gen_ret);
                return 1;
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
        }

        /// <summary>
        /// The string in slot 1 is forwarded without any check of its form.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_OpenURL_xlua_st_(RealStatePtr L)
        {
            try {
                WJUtils.OpenURL( LuaAPI.lua_tostring(L, 1) );
                return 0;
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
        }

        /// <summary>
        /// Three strings are read purely by position: address in slot 1, subject in slot 2, body in
        /// slot 3. Lua must keep that order, because nothing matches them by name.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_SendEMail_xlua_st_(RealStatePtr L)
        {
            try {
                string _address = LuaAPI.lua_tostring(L, 1);
                string _subject = LuaAPI.lua_tostring(L, 2);
                string _body = LuaAPI.lua_tostring(L, 3);
                WJUtils.SendEMail( _address, _subject, _body );
                return 0;
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
        }

        /// <summary>
        /// File path in slot 1 and message in slot 2 are passed straight through; this wrapper does
        /// not open or check the file.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_FacebookUploadPhoto_xlua_st_(RealStatePtr L)
        {
            try {
                string _filePath = LuaAPI.lua_tostring(L, 1);
                string _message = LuaAPI.lua_tostring(L, 2);
                WJUtils.FacebookUploadPhoto( _filePath, _message );
                return 0;
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
        }

        /// <summary>
        /// Same two-string layout as FacebookUploadPhoto, file path first and message second, with
        /// no result for Lua.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_SharePhoto_xlua_st_(RealStatePtr L)
        {
            try {
                string _filePath = LuaAPI.lua_tostring(L, 1);
                string _message = LuaAPI.lua_tostring(L, 2);
                WJUtils.SharePhoto( _filePath, _message );
                return 0;
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
        }

        /// <summary>
        /// Four strings by position: file path, title, message, URL. Leaving out a middle argument
        /// shifts every later string one slot left, so the URL would be read as the message.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_RichSharePhoto_xlua_st_(RealStatePtr L)
        {
            try {
                string _filePath = LuaAPI.lua_tostring(L, 1);
                string _title = LuaAPI.lua_tostring(L, 2);
                string _message = LuaAPI.lua_tostring(L, 3);
                string _url = LuaAPI.lua_tostring(L, 4);
                WJUtils.RichSharePhoto( _filePath, _title, _message, _url );
                return 0;
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
        }

        /// <summary>
        /// The text in slot 1 is parsed on the C# side; the Vector3 result is a Unity struct, so it
        /// needs translator.PushAny rather than a raw LuaAPI push to reach Lua.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_ParsePositionString_xlua_st_(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                string _text = LuaAPI.lua_tostring(L, 1);
                UnityEngine.Vector3 gen_ret = WJUtils.ParsePositionString( _text );
                translator.PushAny(L, gen_ret);
                return 1;
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
        }

        /// <summary>
        /// Same flow as ParsePositionString: string in from slot 1, Vector3 out through PushAny.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_ParseVector3String_xlua_st_(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                string _text = LuaAPI.lua_tostring(L, 1);
                UnityEngine.Vector3 gen_ret = WJUtils.ParseVector3String( _text );
                translator.PushAny(L, gen_ret);
                return 1;
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
        }

        /// <summary>
        /// Two-component version of the parser wrappers; the Vector2 result also goes through
        /// PushAny.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_ParseVector2String_xlua_st_(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                string _text = LuaAPI.lua_tostring(L, 1);
                UnityEngine.Vector2 gen_ret = WJUtils.ParseVector2String( _text );
                translator.PushAny(L, gen_ret);
                return 1;
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
        }

        /// <summary>
        /// No arguments; the returned string is pushed as the single result.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_GetThisAppVerName_xlua_st_(RealStatePtr L)
        {
            try {
                string gen_ret = WJUtils.GetThisAppVerName(  );
                LuaAPI.lua_pushstring(L, gen_ret);
                return 1;
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
        }

        /// <summary>
        /// Slot 1 is narrowed from double to float before the call and the float result is widened
        /// back to a Lua number, so precision is that of a float in both directions.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_Dp2Pixel_xlua_st_(RealStatePtr L)
        {
            try {
                float gen_ret = WJUtils.Dp2Pixel( (float)LuaAPI.lua_tonumber(L, 1) );
                LuaAPI.lua_pushnumber(L, gen_ret);
                return 1;
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
        }

        /// <summary>
        /// Same double-to-float narrowing on the way in and float widening on the way out as
        /// Dp2Pixel.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_Pixel2Dp_xlua_st_(RealStatePtr L)
        {
            try {
                float gen_ret = WJUtils.Pixel2Dp( (float)LuaAPI.lua_tonumber(L, 1) );
                LuaAPI.lua_pushnumber(L, gen_ret);
                return 1;
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
        }

        /// <summary>
        /// Slot 1 must convert to a Vector3 through translator.Get and slot 2 to a Camera. If
        /// GetObject yields some other type, the cast to Camera throws and the catch reports it as
        /// a Lua error.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_QueryPositionInScreen_xlua_st_(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                UnityEngine.Vector3 _worldPosition;translator.Get(L, 1, out _worldPosition);
                UnityEngine.Camera _camera = (UnityEngine.Camera)translator.GetObject(L, 2, typeof(UnityEngine.Camera));
                UnityEngine.Vector2 gen_ret = WJUtils.QueryPositionInScreen( _worldPosition, _camera );
                translator.PushAny(L, gen_ret);
                return 1;
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
        }

        /// <summary>
        /// Two world points in slots 1 and 2, then the camera in slot 3; the float distance is
        /// pushed as a Lua number.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_QueryDistanceInScreen_xlua_st_(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                UnityEngine.Vector3 _worldA;translator.Get(L, 1, out _worldA);
                UnityEngine.Vector3 _worldB;translator.Get(L, 2, out _worldB);
                UnityEngine.Camera _camera = (UnityEngine.Camera)translator.GetObject(L, 3, typeof(UnityEngine.Camera));
                float gen_ret = WJUtils.QueryDistanceInScreen( _worldA, _worldB, _camera );
                LuaAPI.lua_pushnumber(L, gen_ret);
                return 1;
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
        }

        /// <summary>
        /// Slot 1 is a Vector2 screen point, slot 2 a Camera, and slot 3 an integer passed on as
        /// the layer mask without change. Lua receives two results: the bool first, then the out
        /// point.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_ScreenPointRaycastClosestPoint_xlua_st_(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                UnityEngine.Vector2 _screenPoint;translator.Get(L, 1, out _screenPoint);
                UnityEngine.Camera _camera = (UnityEngine.Camera)translator.GetObject(L, 2, typeof(UnityEngine.Camera));
                int _layerMask = LuaAPI.xlua_tointeger(L, 3);
                // Left unassigned here; C# requires WJUtils to assign an out parameter before it
                // returns normally, so the point pushed below always holds the value WJUtils set.
                UnityEngine.Vector3 _point;
                bool gen_ret = WJUtils.ScreenPointRaycastClosestPoint( _screenPoint, _camera, _layerMask, out _point );
                LuaAPI.lua_pushboolean(L, gen_ret);
                // The point is pushed whatever the bool says, so a Lua caller receives a point
                // even when the first result is false.
                translator.PushAny(L, _point);
                return 2;
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
        }

        /// <summary>
        /// Screen point in slot 1, target GameObject in slot 2, Camera in slot 3; each object slot
        /// is cast, so a wrong type there ends in the Lua error path.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_IsScreenPointHitGameObject_xlua_st_(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                UnityEngine.Vector2 _screenPoint;translator.Get(L, 1, out _screenPoint);
                UnityEngine.GameObject _target = (UnityEngine.GameObject)translator.GetObject(L, 2, typeof(UnityEngine.GameObject));
                UnityEngine.Camera _camera = (UnityEngine.Camera)translator.GetObject(L, 3, typeof(UnityEngine.Camera));
                bool gen_ret = WJUtils.IsScreenPointHitGameObject( _screenPoint, _target, _camera );
                LuaAPI.lua_pushboolean(L, gen_ret);
                return 1;
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
        }

        /// <summary>
        /// World-space version of IsScreenPointHitGameObject: a Vector3 in slot 1, then the same
        /// target and camera slots.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_IsWorldPointHitGameObject_xlua_st_(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                UnityEngine.Vector3 _worldPoint;translator.Get(L, 1, out _worldPoint);
                UnityEngine.GameObject _target = (UnityEngine.GameObject)translator.GetObject(L, 2, typeof(UnityEngine.GameObject));
                UnityEngine.Camera _camera = (UnityEngine.Camera)translator.GetObject(L, 3, typeof(UnityEngine.Camera));
                bool gen_ret = WJUtils.IsWorldPointHitGameObject( _worldPoint, _target, _camera );
                LuaAPI.lua_pushboolean(L, gen_ret);
                return 1;
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
        }

        /// <summary>
        /// Parent object in slot 1 and name in slot 2. The returned reference is handed to PushAny
        /// as it is, whether or not WJUtils found anything.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_FindGameObjectByName_xlua_st_(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                UnityEngine.GameObject _parent = (UnityEngine.GameObject)translator.GetObject(L, 1, typeof(UnityEngine.GameObject));
                string _name = LuaAPI.lua_tostring(L, 2);
                UnityEngine.GameObject gen_ret = WJUtils.FindGameObjectByName( _parent, _name );
                translator.PushAny(L, gen_ret);
                return 1;
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
        }

        /// <summary>
        /// Same argument layout as FindGameObjectByName; only the WJUtils method that runs differs.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_FindGameObjectByNameInAllChildren_xlua_st_(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                UnityEngine.GameObject _parent = (UnityEngine.GameObject)translator.GetObject(L, 1, typeof(UnityEngine.GameObject));
                string _name = LuaAPI.lua_tostring(L, 2);
                UnityEngine.GameObject gen_ret = WJUtils.FindGameObjectByNameInAllChildren( _parent, _name );
                translator.PushAny(L, gen_ret);
                return 1;
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
        }

        /// <summary>
        /// Prefab in slot 1 and parent in slot 2, both cast to GameObject; the object returned by
        /// WJUtils goes back through PushAny.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_InstantiatePrefab_xlua_st_(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                UnityEngine.GameObject _prefab = (UnityEngine.GameObject)translator.GetObject(L, 1, typeof(UnityEngine.GameObject));
                UnityEngine.GameObject _parent = (UnityEngine.GameObject)translator.GetObject(L, 2, typeof(UnityEngine.GameObject));
                UnityEngine.GameObject gen_ret = WJUtils.InstantiatePrefab( _prefab, _parent );
                translator.PushAny(L, gen_ret);
                return 1;
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
        }

        /// <summary>
        /// Parent comes first and child second. Swapping them in Lua still type-checks, because
        /// both slots are GameObject, so the order matters to the caller.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_AddChild_xlua_st_(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                UnityEngine.GameObject _parent = (UnityEngine.GameObject)translator.GetObject(L, 1, typeof(UnityEngine.GameObject));
                UnityEngine.GameObject _child = (UnityEngine.GameObject)translator.GetObject(L, 2, typeof(UnityEngine.GameObject));
                UnityEngine.GameObject gen_ret = WJUtils.AddChild( _parent, _child );
                translator.PushAny(L, gen_ret);
                return 1;
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
        }

        /// <summary>
        /// Returns an IntPtr to Lua through PushAny. Nothing in this wrapper frees the memory
        /// behind the pointer; the ReleaseAnsi wrapper below is the route that hands it back to
        /// WJUtils.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_CreateAnsi_xlua_st_(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                string _text = LuaAPI.lua_tostring(L, 1);
                System.IntPtr gen_ret = WJUtils.CreateAnsi( _text );
                translator.PushAny(L, gen_ret);
                return 1;
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
        }

        /// <summary>
        /// The pointer is read back from slot 1 with translator.Get, the counterpart of the PushAny
        /// in CreateAnsi. No record of released pointers is kept here, so passing the same pointer
        /// twice reaches WJUtils twice.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_ReleaseAnsi_xlua_st_(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                System.IntPtr _ptr;translator.Get(L, 1, out _ptr);
                WJUtils.ReleaseAnsi( _ptr );
                return 0;
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
        }

        /// <summary>
        /// Turns a pointer from slot 1 into a string via WJUtils. This wrapper does not call
        /// ReleaseAnsi, so reading the text and releasing the pointer are separate calls.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_AnsiToStr_xlua_st_(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                System.IntPtr _ptr;translator.Get(L, 1, out _ptr);
                string gen_ret = WJUtils.AnsiToStr( _ptr );
                LuaAPI.lua_pushstring(L, gen_ret);
                return 1;
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
        }

        /// <summary>
        /// Slot 1 is an action number and slot 2 a string parameter; which behaviour a number
        /// selects is decided inside WJUtils, not here.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_CallAction_Void_xlua_st_(RealStatePtr L)
        {
            try {
                int _action = LuaAPI.xlua_tointeger(L, 1);
                string _param = LuaAPI.lua_tostring(L, 2);
                WJUtils.CallAction_Void( _action, _param );
                return 0;
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
        }

        /// <summary>
        /// Same first two slots as CallAction_Void, plus a Lua function in slot 3 that the
        /// translator turns into an OnActionCallbackDelegate. GetDelegate can return null, as the
        /// event wrappers below test, and this wrapper passes the value on without a check.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_CallAction_Void_Callback_xlua_st_(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                int _action = LuaAPI.xlua_tointeger(L, 1);
                string _param = LuaAPI.lua_tostring(L, 2);
                WJUtils.OnActionCallbackDelegate _callback = translator.GetDelegate<WJUtils.OnActionCallbackDelegate>(L, 3);
                WJUtils.CallAction_Void_Callback( _action, _param, _callback );
                return 0;
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
        }

        /// <summary>
        /// Same action and parameter slots as CallAction_Void, but the string returned by WJUtils
        /// is pushed as one result.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_CallAction_Retstr_xlua_st_(RealStatePtr L)
        {
            try {
                int _action = LuaAPI.xlua_tointeger(L, 1);
                string _param = LuaAPI.lua_tostring(L, 2);
                string gen_ret = WJUtils.CallAction_Retstr( _action, _param );
                LuaAPI.lua_pushstring(L, gen_ret);
                return 1;
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
        }

        /// <summary>
        /// Action number in slot 1 and string parameter in slot 2; nothing is returned to Lua.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_InvokeMoreGameEvent_xlua_st_(RealStatePtr L)
        {
            try {
                int _action = LuaAPI.xlua_tointeger(L, 1);
                string _param = LuaAPI.lua_tostring(L, 2);
                WJUtils.InvokeMoreGameEvent( _action, _param );
                return 0;
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
        }

        /// <summary>
        /// One string from slot 1 is forwarded and nothing comes back.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_Native_Callback_xlua_st_(RealStatePtr L)
        {
            try {
                WJUtils.Native_Callback( LuaAPI.lua_tostring(L, 1) );
                return 0;
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
        }

        /// <summary>
        /// Slots are action, result, param in that order. The result string sits before the
        /// parameter, unlike the two-argument action wrappers above, so the argument order differs
        /// between these calls.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_Broadcast_xlua_st_(RealStatePtr L)
        {
            try {
                int _action = LuaAPI.xlua_tointeger(L, 1);
                string _result = LuaAPI.lua_tostring(L, 2);
                string _param = LuaAPI.lua_tostring(L, 3);
                WJUtils.Broadcast( _action, _result, _param );
                return 0;
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
        }

        /// <summary>
        /// String in slot 1, Lua boolean out.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_CheckSubscriptionActive_xlua_st_(RealStatePtr L)
        {
            try {
                bool gen_ret = WJUtils.CheckSubscriptionActive( LuaAPI.lua_tostring(L, 1) );
                LuaAPI.lua_pushboolean(L, gen_ret);
                return 1;
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
        }

        /// <summary>
        /// Purchase id in slot 1 and Lua callback in slot 2. No value is returned right away, so
        /// any outcome reaches Lua only if WJUtils later invokes the callback.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_InAppPurchase_xlua_st_(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                string _iapId = LuaAPI.lua_tostring(L, 1);
                WJUtils.OnActionCallbackDelegate _callback = translator.GetDelegate<WJUtils.OnActionCallbackDelegate>(L, 2);
                WJUtils.InAppPurchase( _iapId, _callback );
                return 0;
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
        }

        /// <summary>
        /// Takes only a callback, in slot 1; nothing is pushed, so results can only arrive through
        /// that delegate.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_InAppRestore_xlua_st_(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                WJUtils.OnActionCallbackDelegate _callback = translator.GetDelegate<WJUtils.OnActionCallbackDelegate>(L, 1);
                WJUtils.InAppRestore( _callback );
                return 0;
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
        }

        /// <summary>
        /// Slot 2 goes through lua_toboolean, where only nil and false give false. A Lua 0
        /// therefore counts as true, so passing 0 to mean "not purchased" stores true.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_SetInAppPurchased_xlua_st_(RealStatePtr L)
        {
            try {
                string _iapId = LuaAPI.lua_tostring(L, 1);
                bool _purchased = LuaAPI.lua_toboolean(L, 2);
                WJUtils.SetInAppPurchased( _iapId, _purchased );
                return 0;
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
        }

        /// <summary>
        /// Id string in slot 1; the bool from WJUtils is pushed as one result.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_IsInAppPurchased_xlua_st_(RealStatePtr L)
        {
            try {
                bool gen_ret = WJUtils.IsInAppPurchased( LuaAPI.lua_tostring(L, 1) );
                LuaAPI.lua_pushboolean(L, gen_ret);
                return 1;
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
        }

        /// <summary>
        /// Slot 1 uses the same Lua truthiness: nil and false disable nothing, every other value
        /// including 0 passes true.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_SetIapDisabled_xlua_st_(RealStatePtr L)
        {
            try {
                WJUtils.SetIapDisabled( LuaAPI.lua_toboolean(L, 1) );
                return 0;
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
        }

        /// <summary>
        /// No arguments; pushes the current flag as a Lua boolean.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_IsIapDisabled_xlua_st_(RealStatePtr L)
        {
            try {
                bool gen_ret = WJUtils.IsIapDisabled(  );
                LuaAPI.lua_pushboolean(L, gen_ret);
                return 1;
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
        }

        /// <summary>
        /// One id string in and one price string out, with no caching in the wrapper.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_GetProductPriceByIapId_xlua_st_(RealStatePtr L)
        {
            try {
                string gen_ret = WJUtils.GetProductPriceByIapId( LuaAPI.lua_tostring(L, 1) );
                LuaAPI.lua_pushstring(L, gen_ret);
                return 1;
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
        }

        /// <summary>
        /// Slot 1 is a single string of ids, not a Lua list. The Dictionary&lt;string, string&gt;
        /// result is a C# collection, so it needs PushAny to reach Lua.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_GetProductInfoList_xlua_st_(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                string _iapIds = LuaAPI.lua_tostring(L, 1);
                System.Collections.Generic.Dictionary<string, string> gen_ret = WJUtils.GetProductInfoList( _iapIds );
                translator.PushAny(L, gen_ret);
                return 1;
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
        }

        /// <summary>
        /// Title in slot 1, message in slot 2, callback in slot 3. The call returns before any
        /// button choice is known, so the callback is the only way Lua hears about it.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_ShowMessageBox_xlua_st_(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                string _title = LuaAPI.lua_tostring(L, 1);
                string _message = LuaAPI.lua_tostring(L, 2);
                WJUtils.OnActionCallbackDelegate _callback = translator.GetDelegate<WJUtils.OnActionCallbackDelegate>(L, 3);
                WJUtils.ShowMessageBox( _title, _message, _callback );
                return 0;
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
        }

        /// <summary>
        /// Five slots: title, message, yes label, no label, callback. The callback has to be at
        /// slot 5; if a label is left out, the function lands in a string slot and slot 5 is read
        /// as empty.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_ShowMessageBoxYesNo_xlua_st_(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                string _title = LuaAPI.lua_tostring(L, 1);
                string _message = LuaAPI.lua_tostring(L, 2);
                string _yes = LuaAPI.lua_tostring(L, 3);
                string _no = LuaAPI.lua_tostring(L, 4);
                WJUtils.OnActionCallbackDelegate _callback = translator.GetDelegate<WJUtils.OnActionCallbackDelegate>(L, 5);
                WJUtils.ShowMessageBoxYesNo( _title, _message, _yes, _no, _callback );
                return 0;
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
        }

        /// <summary>
        /// Folder in slot 1 and extension in slot 2; the List&lt;string&gt; result travels to Lua
        /// through PushAny.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_CreateFileList_xlua_st_(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                string _folder = LuaAPI.lua_tostring(L, 1);
                string _extension = LuaAPI.lua_tostring(L, 2);
                System.Collections.Generic.List<string> gen_ret = WJUtils.CreateFileList( _folder, _extension );
                translator.PushAny(L, gen_ret);
                return 1;
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
        }

        /// <summary>
        /// One string in, one string out, passed through without change in the wrapper.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_CreateFileName_xlua_st_(RealStatePtr L)
        {
            try {
                string gen_ret = WJUtils.CreateFileName( LuaAPI.lua_tostring(L, 1) );
                LuaAPI.lua_pushstring(L, gen_ret);
                return 1;
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
        }

        /// <summary>
        /// No arguments; the path string from WJUtils is pushed as it is.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_GetWritableFolderPath_xlua_st_(RealStatePtr L)
        {
            try {
                string gen_ret = WJUtils.GetWritableFolderPath(  );
                LuaAPI.lua_pushstring(L, gen_ret);
                return 1;
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
        }

        /// <summary>
        /// Same shape as GetWritableFolderPath: no input and one string result.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_GetTemporaryFolderPath_xlua_st_(RealStatePtr L)
        {
            try {
                string gen_ret = WJUtils.GetTemporaryFolderPath(  );
                LuaAPI.lua_pushstring(L, gen_ret);
                return 1;
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
        }

        /// <summary>
        /// Same shape again: a folder path string with no arguments.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_GetCachesFolderPath_xlua_st_(RealStatePtr L)
        {
            try {
                string gen_ret = WJUtils.GetCachesFolderPath(  );
                LuaAPI.lua_pushstring(L, gen_ret);
                return 1;
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
        }

        /// <summary>
        /// The path in slot 1 is handed to WJUtils, which does the reading; the text it returns
        /// becomes the single Lua result.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_ReadFileAllText_xlua_st_(RealStatePtr L)
        {
            try {
                string gen_ret = WJUtils.ReadFileAllText( LuaAPI.lua_tostring(L, 1) );
                LuaAPI.lua_pushstring(L, gen_ret);
                return 1;
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
        }

        /// <summary>
        /// Same path-in, text-out shape as ReadFileAllText; only the WJUtils method differs.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_ReadStreamingAssetsFileAllText_xlua_st_(RealStatePtr L)
        {
            try {
                string gen_ret = WJUtils.ReadStreamingAssetsFileAllText( LuaAPI.lua_tostring(L, 1) );
                LuaAPI.lua_pushstring(L, gen_ret);
                return 1;
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
        }

        /// <summary>
        /// Relative path in slot 1; the Dictionary&lt;string, object&gt; result goes back through
        /// PushAny.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_ReadStreamingAssetsPlist_xlua_st_(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                string _relativePath = LuaAPI.lua_tostring(L, 1);
                System.Collections.Generic.Dictionary<string, object> gen_ret = WJUtils.ReadStreamingAssetsPlist( _relativePath );
                translator.PushAny(L, gen_ret);
                return 1;
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
        }

        /// <summary>
        /// Same as ReadStreamingAssetsPlist, but the result is a List&lt;object&gt;, also pushed
        /// through PushAny.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_ReadStreamingAssetsPlistArray_xlua_st_(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                string _relativePath = LuaAPI.lua_tostring(L, 1);
                System.Collections.Generic.List<object> gen_ret = WJUtils.ReadStreamingAssetsPlistArray( _relativePath );
                translator.PushAny(L, gen_ret);
                return 1;
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
        }

        /// <summary>
        /// Source texture, watermark texture and an EventAppendWatermarkOver delegate come from
        /// slots 1 to 3. A Texture2D is returned immediately while the delegate is handed on, so
        /// Lua gets both a direct result and whatever later notice WJUtils sends.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_AppendWatermarkTemplate_xlua_st_(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                UnityEngine.Texture2D _source = (UnityEngine.Texture2D)translator.GetObject(L, 1, typeof(UnityEngine.Texture2D));
                UnityEngine.Texture2D _watermark = (UnityEngine.Texture2D)translator.GetObject(L, 2, typeof(UnityEngine.Texture2D));
                WJUtils.EventAppendWatermarkOver _onOver = translator.GetDelegate<WJUtils.EventAppendWatermarkOver>(L, 3);
                UnityEngine.Texture2D gen_ret = WJUtils.AppendWatermarkTemplate( _source, _watermark, _onOver );
                translator.PushAny(L, gen_ret);
                return 1;
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
        }

        /// <summary>
        /// Camera in slot 1; the RenderTexture returned by WJUtils goes back through PushAny.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_CaptureScreen_xlua_st_(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                UnityEngine.Camera _camera = (UnityEngine.Camera)translator.GetObject(L, 1, typeof(UnityEngine.Camera));
                UnityEngine.RenderTexture gen_ret = WJUtils.CaptureScreen( _camera );
                translator.PushAny(L, gen_ret);
                return 1;
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
        }

        /// <summary>
        /// File name in slot 1; a Texture2D is returned to Lua.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_CaptureScreenFromFile_xlua_st_(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                string _fileName = LuaAPI.lua_tostring(L, 1);
                UnityEngine.Texture2D gen_ret = WJUtils.CaptureScreenFromFile( _fileName );
                translator.PushAny(L, gen_ret);
                return 1;
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
        }

        /// <summary>
        /// x, y, width and height are read as integers from slots 1 to 4; no clamping to any
        /// texture size happens in the wrapper.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_ClipCaptureScreenTexture_xlua_st_(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                int _x = LuaAPI.xlua_tointeger(L, 1);
                int _y = LuaAPI.xlua_tointeger(L, 2);
                int _width = LuaAPI.xlua_tointeger(L, 3);
                int _height = LuaAPI.xlua_tointeger(L, 4);
                UnityEngine.Texture2D gen_ret = WJUtils.ClipCaptureScreenTexture( _x, _y, _width, _height );
                translator.PushAny(L, gen_ret);
                return 1;
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
        }

        /// <summary>
        /// No arguments; the Texture2D from WJUtils is pushed through PushAny.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_GetLastScreenshotTexture2D_xlua_st_(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                UnityEngine.Texture2D gen_ret = WJUtils.GetLastScreenshotTexture2D(  );
                translator.PushAny(L, gen_ret);
                return 1;
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
        }

        /// <summary>
        /// Path string in slot 1; the bool from WJUtils is the single result.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_SaveLastScreenshot_xlua_st_(RealStatePtr L)
        {
            try {
                bool gen_ret = WJUtils.SaveLastScreenshot( LuaAPI.lua_tostring(L, 1) );
                LuaAPI.lua_pushboolean(L, gen_ret);
                return 1;
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
        }

        /// <summary>
        /// Texture in slot 1 and file name in slot 2; the string WJUtils returns is pushed as the
        /// result.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_SaveTextureToTemporaryFolderPath_xlua_st_(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                UnityEngine.Texture2D _texture = (UnityEngine.Texture2D)translator.GetObject(L, 1, typeof(UnityEngine.Texture2D));
                string _fileName = LuaAPI.lua_tostring(L, 2);
                string gen_ret = WJUtils.SaveTextureToTemporaryFolderPath( _texture, _fileName );
                LuaAPI.lua_pushstring(L, gen_ret);
                return 1;
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
        }

        /// <summary>
        /// lua_tobytes reads the Lua string in slot 1 as a byte array, so binary data can be passed
        /// as a Lua string. The file name is in slot 2.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_SaveGifToTemporaryFolderPath_xlua_st_(RealStatePtr L)
        {
            try {
                byte[] _gif = LuaAPI.lua_tobytes(L, 1);
                string _fileName = LuaAPI.lua_tostring(L, 2);
                string gen_ret = WJUtils.SaveGifToTemporaryFolderPath( _gif, _fileName );
                LuaAPI.lua_pushstring(L, gen_ret);
                return 1;
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
        }

        /// <summary>
        /// Texture in slot 1 and destination path in slot 2; the bool result is pushed for Lua to
        /// test.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_SaveTextureToDisk_xlua_st_(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                UnityEngine.Texture2D _texture = (UnityEngine.Texture2D)translator.GetObject(L, 1, typeof(UnityEngine.Texture2D));
                string _path = LuaAPI.lua_tostring(L, 2);
                bool gen_ret = WJUtils.SaveTextureToDisk( _texture, _path );
                LuaAPI.lua_pushboolean(L, gen_ret);
                return 1;
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
        }

        /// <summary>
        /// Byte version of SaveTextureToDisk: GIF bytes from the Lua string in slot 1, then the
        /// path in slot 2, with a bool result.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_SaveGifToDisk_xlua_st_(RealStatePtr L)
        {
            try {
                byte[] _gif = LuaAPI.lua_tobytes(L, 1);
                string _path = LuaAPI.lua_tostring(L, 2);
                bool gen_ret = WJUtils.SaveGifToDisk( _gif, _path );
                LuaAPI.lua_pushboolean(L, gen_ret);
                return 1;
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
        }

        /// <summary>
        /// Texture in slot 1 and callback in slot 2; no immediate result is pushed.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_SaveTextureToSystemAlbum_xlua_st_(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                UnityEngine.Texture2D _texture = (UnityEngine.Texture2D)translator.GetObject(L, 1, typeof(UnityEngine.Texture2D));
                WJUtils.OnActionCallbackDelegate _callback = translator.GetDelegate<WJUtils.OnActionCallbackDelegate>(L, 2);
                WJUtils.SaveTextureToSystemAlbum( _texture, _callback );
                return 0;
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
        }

        /// <summary>
        /// GIF bytes from slot 1 and callback from slot 2; like the texture version it pushes
        /// nothing.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_SaveGifToSystemAlbum_xlua_st_(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                byte[] _gif = LuaAPI.lua_tobytes(L, 1);
                WJUtils.OnActionCallbackDelegate _callback = translator.GetDelegate<WJUtils.OnActionCallbackDelegate>(L, 2);
                WJUtils.SaveGifToSystemAlbum( _gif, _callback );
                return 0;
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
        }

        /// <summary>
        /// Only a callback, in slot 1; no texture is passed here, so WJUtils works from its own
        /// stored state.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_SaveLastScreenshotToSystemAlbum_xlua_st_(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                WJUtils.OnActionCallbackDelegate _callback = translator.GetDelegate<WJUtils.OnActionCallbackDelegate>(L, 1);
                WJUtils.SaveLastScreenshotToSystemAlbum( _callback );
                return 0;
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
        }

        /// <summary>
        /// No arguments and no results.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_ReleaseLastScreenshot_xlua_st_(RealStatePtr L)
        {
            try {
                WJUtils.ReleaseLastScreenshot(  );
                return 0;
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
        }

        /// <summary>
        /// Slot 1 is cast from an integer to char, which keeps the low 16 bits: Lua 65 arrives as
        /// 'A' and 66 as 'B'. Positions x and y follow in slots 2 and 3.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_ShowAds_xlua_st_(RealStatePtr L)
        {
            try {
                char _adSize = (char)LuaAPI.xlua_tointeger(L, 1);
                int _posX = LuaAPI.xlua_tointeger(L, 2);
                int _posY = LuaAPI.xlua_tointeger(L, 3);
                WJUtils.ShowAds( _adSize, _posX, _posY );
                return 0;
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
        }

        /// <summary>
        /// No arguments and no result.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_HideAds_xlua_st_(RealStatePtr L)
        {
            try {
                WJUtils.HideAds(  );
                return 0;
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
        }

        /// <summary>
        /// Takes nothing and returns nothing to Lua.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_RemoveAds_xlua_st_(RealStatePtr L)
        {
            try {
                WJUtils.RemoveAds(  );
                return 0;
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
        }

        /// <summary>
        /// Pushes the bool from WJUtils as one result.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_IsAdsVisible_xlua_st_(RealStatePtr L)
        {
            try {
                bool gen_ret = WJUtils.IsAdsVisible(  );
                LuaAPI.lua_pushboolean(L, gen_ret);
                return 1;
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
        }

        /// <summary>
        /// Same shape as IsAdsVisible, but calls a separate WJUtils method, so the two can report
        /// different values.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_IsAdsReallyVisible_xlua_st_(RealStatePtr L)
        {
            try {
                bool gen_ret = WJUtils.IsAdsReallyVisible(  );
                LuaAPI.lua_pushboolean(L, gen_ret);
                return 1;
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
        }

        /// <summary>
        /// No arguments; one boolean result.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_IsAdsRemoved_xlua_st_(RealStatePtr L)
        {
            try {
                bool gen_ret = WJUtils.IsAdsRemoved(  );
                LuaAPI.lua_pushboolean(L, gen_ret);
                return 1;
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
        }

        /// <summary>
        /// Slot 1 follows Lua truthiness: only nil and false pass false, so 0 passes true.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_SetAdsRemoved_xlua_st_(RealStatePtr L)
        {
            try {
                WJUtils.SetAdsRemoved( LuaAPI.lua_toboolean(L, 1) );
                return 0;
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
        }

        /// <summary>
        /// The Vector2 result is a Unity struct and needs PushAny.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_GetAdsRealSize_xlua_st_(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                UnityEngine.Vector2 gen_ret = WJUtils.GetAdsRealSize(  );
                translator.PushAny(L, gen_ret);
                return 1;
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
        }

        /// <summary>
        /// No arguments and no results.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_PrepareAdsFullScreen_xlua_st_(RealStatePtr L)
        {
            try {
                WJUtils.PrepareAdsFullScreen(  );
                return 0;
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
        }

        /// <summary>
        /// Unlike PrepareAdsFullScreen, this one pushes the bool returned by WJUtils.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_ShowAdsFullScreen_xlua_st_(RealStatePtr L)
        {
            try {
                bool gen_ret = WJUtils.ShowAdsFullScreen(  );
                LuaAPI.lua_pushboolean(L, gen_ret);
                return 1;
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
        }

        /// <summary>
        /// One boolean result and no arguments.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_IsInterstitialReady_xlua_st_(RealStatePtr L)
        {
            try {
                bool gen_ret = WJUtils.IsInterstitialReady(  );
                LuaAPI.lua_pushboolean(L, gen_ret);
                return 1;
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
        }

        /// <summary>
        /// The string in slot 1 is forwarded as is.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_ShowChartboost_xlua_st_(RealStatePtr L)
        {
            try {
                WJUtils.ShowChartboost( LuaAPI.lua_tostring(L, 1) );
                return 0;
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
        }

        /// <summary>
        /// No arguments and nothing pushed.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_ShowChartboostOnPlayButton_xlua_st_(RealStatePtr L)
        {
            try {
                WJUtils.ShowChartboostOnPlayButton(  );
                return 0;
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
        }

        /// <summary>
        /// The boolean in slot 1 follows Lua truthiness, so any value other than nil or false
        /// passes true.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_ChartboostParentControlPass_xlua_st_(RealStatePtr L)
        {
            try {
                WJUtils.ChartboostParentControlPass( LuaAPI.lua_toboolean(L, 1) );
                return 0;
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
        }

        /// <summary>
        /// x, y, width and height from slots 1 to 4 as integers, in that fixed order.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_ShowFeedList_xlua_st_(RealStatePtr L)
        {
            try {
                int _x = LuaAPI.xlua_tointeger(L, 1);
                int _y = LuaAPI.xlua_tointeger(L, 2);
                int _width = LuaAPI.xlua_tointeger(L, 3);
                int _height = LuaAPI.xlua_tointeger(L, 4);
                WJUtils.ShowFeedList( _x, _y, _width, _height );
                return 0;
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
        }

        /// <summary>
        /// No arguments and no results.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_HideFeedList_xlua_st_(RealStatePtr L)
        {
            try {
                WJUtils.HideFeedList(  );
                return 0;
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
        }

        /// <summary>
        /// No arguments and no results.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_ShowMoreGame_xlua_st_(RealStatePtr L)
        {
            try {
                WJUtils.ShowMoreGame(  );
                return 0;
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
        }

        /// <summary>
        /// No arguments and no results.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_HideMoreGame_xlua_st_(RealStatePtr L)
        {
            try {
                WJUtils.HideMoreGame(  );
                return 0;
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
        }

        /// <summary>
        /// Forwards the string in slot 1 and pushes nothing.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_InitPromote_xlua_st_(RealStatePtr L)
        {
            try {
                WJUtils.InitPromote( LuaAPI.lua_tostring(L, 1) );
                return 0;
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
        }

        /// <summary>
        /// No arguments and no results.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_ShowPromoteInter_xlua_st_(RealStatePtr L)
        {
            try {
                WJUtils.ShowPromoteInter(  );
                return 0;
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
        }

        /// <summary>
        /// Positions in slots 1 and 2, then slot 3 goes through the same int-to-char cast as
        /// ShowAds, so Lua 49 arrives as the character '1'.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_ShowMoreGameButton_xlua_st_(RealStatePtr L)
        {
            try {
                int _posX = LuaAPI.xlua_tointeger(L, 1);
                int _posY = LuaAPI.xlua_tointeger(L, 2);
                char _textColor = (char)LuaAPI.xlua_tointeger(L, 3);
                WJUtils.ShowMoreGameButton( _posX, _posY, _textColor );
                return 0;
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
        }

        /// <summary>
        /// Slot 1 is taken as a plain object, so any C# object Lua holds can be passed.
        /// GetParams&lt;string&gt; then gathers slot 2 and every later argument into the key array,
        /// so a call with a dict and then 'a' and 'b' passes keys {"a", "b"}.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_ReadDictStringByKeys_xlua_st_(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                object _dict = translator.GetObject(L, 1, typeof(object));
                string[] _keys = translator.GetParams<string>(L, 2);
                string gen_ret = WJUtils.ReadDictStringByKeys( _dict, _keys );
                LuaAPI.lua_pushstring(L, gen_ret);
                return 1;
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
        }

        /// <summary>
        /// Same dict-plus-keys layout as ReadDictStringByKeys; the float result is widened to a Lua
        /// number.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_ReadDictFloatByKeys_xlua_st_(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                object _dict = translator.GetObject(L, 1, typeof(object));
                string[] _keys = translator.GetParams<string>(L, 2);
                float gen_ret = WJUtils.ReadDictFloatByKeys( _dict, _keys );
                LuaAPI.lua_pushnumber(L, gen_ret);
                return 1;
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
        }

        /// <summary>
        /// Same layout again, with an integer result pushed through xlua_pushinteger.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_ReadDictIntByKeys_xlua_st_(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                object _dict = translator.GetObject(L, 1, typeof(object));
                string[] _keys = translator.GetParams<string>(L, 2);
                int gen_ret = WJUtils.ReadDictIntByKeys( _dict, _keys );
                LuaAPI.xlua_pushinteger(L, gen_ret);
                return 1;
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
        }

        /// <summary>
        /// Callback in slot 1 is the only input; nothing is pushed, so any result has to come
        /// through that delegate.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_GameCenterLogin_xlua_st_(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                WJUtils.OnActionCallbackDelegate _callback = translator.GetDelegate<WJUtils.OnActionCallbackDelegate>(L, 1);
                WJUtils.GameCenterLogin( _callback );
                return 0;
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
        }

        /// <summary>
        /// Board id string in slot 1; no result.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_GameCenterShowLeaderBoard_xlua_st_(RealStatePtr L)
        {
            try {
                WJUtils.GameCenterShowLeaderBoard( LuaAPI.lua_tostring(L, 1) );
                return 0;
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
        }

        /// <summary>
        /// No arguments and no results.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_GameCenterShowAchievement_xlua_st_(RealStatePtr L)
        {
            try {
                WJUtils.GameCenterShowAchievement(  );
                return 0;
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
        }

        /// <summary>
        /// Board id in slot 1 and score in slot 2, read as an integer; no result comes back.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_GameCenterSubmitScore_xlua_st_(RealStatePtr L)
        {
            try {
                string _leaderboardId = LuaAPI.lua_tostring(L, 1);
                int _score = LuaAPI.xlua_tointeger(L, 2);
                WJUtils.GameCenterSubmitScore( _leaderboardId, _score );
                return 0;
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
        }

        /// <summary>
        /// Id in slot 1 and percentage in slot 2, narrowed to float; 50.5 survives exactly, while
        /// 33.3 becomes the nearest float.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_GameCenterSubmitAchievement_xlua_st_(RealStatePtr L)
        {
            try {
                string _achievementId = LuaAPI.lua_tostring(L, 1);
                float _percent = (float)LuaAPI.lua_tonumber(L, 2);
                WJUtils.GameCenterSubmitAchievement( _achievementId, _percent );
                return 0;
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
        }

        /// <summary>
        /// Key string in slot 1; pushes a bool.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_IsGetFreeUnlocked_xlua_st_(RealStatePtr L)
        {
            try {
                bool gen_ret = WJUtils.IsGetFreeUnlocked( LuaAPI.lua_tostring(L, 1) );
                LuaAPI.lua_pushboolean(L, gen_ret);
                return 1;
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
        }

        /// <summary>
        /// Forwards the key in slot 1 and returns nothing.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_SetGetFreeUnlocked_xlua_st_(RealStatePtr L)
        {
            try {
                WJUtils.SetGetFreeUnlocked( LuaAPI.lua_tostring(L, 1) );
                return 0;
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
        }

        /// <summary>
        /// No arguments; nothing is pushed.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_ClearGetFreeUnlocked_xlua_st_(RealStatePtr L)
        {
            try {
                WJUtils.ClearGetFreeUnlocked(  );
                return 0;
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
        }

        /// <summary>
        /// No arguments; one boolean result.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_IsGetFreeRewardVideoReady_xlua_st_(RealStatePtr L)
        {
            try {
                bool gen_ret = WJUtils.IsGetFreeRewardVideoReady(  );
                LuaAPI.lua_pushboolean(L, gen_ret);
                return 1;
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
        }

        /// <summary>
        /// Key string in slot 1 goes to WJUtils; any outcome comes back through events such as
        /// OnGetFreeRewardVideoCallback below, not through a return value.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_PlayGetFreeRewardVideo_xlua_st_(RealStatePtr L)
        {
            try {
                WJUtils.PlayGetFreeRewardVideo( LuaAPI.lua_tostring(L, 1) );
                return 0;
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
        }

        /// <summary>
        /// No arguments; returns the key string WJUtils reports.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_GetLastRewardVideoLockKey_xlua_st_(RealStatePtr L)
        {
            try {
                string gen_ret = WJUtils.GetLastRewardVideoLockKey(  );
                LuaAPI.lua_pushstring(L, gen_ret);
                return 1;
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
        }

        /// <summary>
        /// Slot 1 uses Lua truthiness, so 0 counts as true.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_SetUseReplacementInterstitial_xlua_st_(RealStatePtr L)
        {
            try {
                WJUtils.SetUseReplacementInterstitial( LuaAPI.lua_toboolean(L, 1) );
                return 0;
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
        }

        /// <summary>
        /// Folder string in slot 1; the string[] result goes back through PushAny.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_QueryAllFilePaths_xlua_st_(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                string _folder = LuaAPI.lua_tostring(L, 1);
                string[] gen_ret = WJUtils.QueryAllFilePaths( _folder );
                translator.PushAny(L, gen_ret);
                return 1;
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
        }

        /// <summary>
        /// Slot 1 is narrowed to float before WJUtils sees it; the bool result is pushed.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_CheckAvailableSpace_xlua_st_(RealStatePtr L)
        {
            try {
                bool gen_ret = WJUtils.CheckAvailableSpace( (float)LuaAPI.lua_tonumber(L, 1) );
                LuaAPI.lua_pushboolean(L, gen_ret);
                return 1;
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
        }

        /// <summary>
        /// Three Vector3 values by position: line start, line end, then the point to test. Passing
        /// the point first would silently treat it as the line start.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_ClosestPointOnLine_xlua_st_(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                UnityEngine.Vector3 _lineStart;translator.Get(L, 1, out _lineStart);
                UnityEngine.Vector3 _lineEnd;translator.Get(L, 2, out _lineEnd);
                UnityEngine.Vector3 _point;translator.Get(L, 3, out _point);
                UnityEngine.Vector3 gen_ret = WJUtils.ClosestPointOnLine( _lineStart, _lineEnd, _point );
                translator.PushAny(L, gen_ret);
                return 1;
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
        }

        /// <summary>
        /// Vector2 point in slot 1 and Vector2[] polygon in slot 2. If slot 2 yields any other
        /// type, the cast throws and the catch reports a Lua error.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_IsPointInPoly_xlua_st_(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                UnityEngine.Vector2 _point;translator.Get(L, 1, out _point);
                UnityEngine.Vector2[] _polygon = (UnityEngine.Vector2[])translator.GetObject(L, 2, typeof(UnityEngine.Vector2[]));
                bool gen_ret = WJUtils.IsPointInPoly( _point, _polygon );
                LuaAPI.lua_pushboolean(L, gen_ret);
                return 1;
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
        }

        /// <summary>
        /// Point, then segment ends a and b, then a float tolerance in slot 4; a missing tolerance
        /// is read through lua_tonumber and so becomes 0.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_IsPointOnLine_xlua_st_(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                UnityEngine.Vector2 _point;translator.Get(L, 1, out _point);
                UnityEngine.Vector2 _a;translator.Get(L, 2, out _a);
                UnityEngine.Vector2 _b;translator.Get(L, 3, out _b);
                float _tolerance = (float)LuaAPI.lua_tonumber(L, 4);
                bool gen_ret = WJUtils.IsPointOnLine( _point, _a, _b, _tolerance );
                LuaAPI.lua_pushboolean(L, gen_ret);
                return 1;
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
        }

        /// <summary>
        /// Four Vector2 endpoints, a1 and a2 for the first line and b1 and b2 for the second. Lua
        /// receives two values: the bool, then the intersection.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_CalcLineIntersection_xlua_st_(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                UnityEngine.Vector2 _a1;translator.Get(L, 1, out _a1);
                UnityEngine.Vector2 _a2;translator.Get(L, 2, out _a2);
                UnityEngine.Vector2 _b1;translator.Get(L, 3, out _b1);
                UnityEngine.Vector2 _b2;translator.Get(L, 4, out _b2);
                // An out variable that WJUtils must assign before returning normally, so the value
                // pushed after the bool is always the one WJUtils set.
                UnityEngine.Vector2 _intersection;
                bool gen_ret = WJUtils.CalcLineIntersection( _a1, _a2, _b1, _b2, out _intersection );
                LuaAPI.lua_pushboolean(L, gen_ret);
                translator.PushAny(L, _intersection);
                return 2;
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
        }

        /// <summary>
        /// Polygon array in slot 1 with the same cast rule as IsPointInPoly, tolerance in slot 2
        /// narrowed to float; the new Vector2[] goes back through PushAny.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_OptimizePolygon_xlua_st_(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                UnityEngine.Vector2[] _polygon = (UnityEngine.Vector2[])translator.GetObject(L, 1, typeof(UnityEngine.Vector2[]));
                float _tolerance = (float)LuaAPI.lua_tonumber(L, 2);
                UnityEngine.Vector2[] gen_ret = WJUtils.OptimizePolygon( _polygon, _tolerance );
                translator.PushAny(L, gen_ret);
                return 1;
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
        }

        /// <summary>
        /// Two Vector3 values, from then to; the float angle is pushed as a Lua number.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_CalcIncludedAngle_xlua_st_(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                UnityEngine.Vector3 _from;translator.Get(L, 1, out _from);
                UnityEngine.Vector3 _to;translator.Get(L, 2, out _to);
                float gen_ret = WJUtils.CalcIncludedAngle( _from, _to );
                LuaAPI.lua_pushnumber(L, gen_ret);
                return 1;
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
        }

        /// <summary>
        /// GameObject in slot 1; the Bounds struct result needs PushAny.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_CalcGamaObjectBoundsInWorld_xlua_st_(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                UnityEngine.GameObject _go = (UnityEngine.GameObject)translator.GetObject(L, 1, typeof(UnityEngine.GameObject));
                UnityEngine.Bounds gen_ret = WJUtils.CalcGamaObjectBoundsInWorld( _go );
                translator.PushAny(L, gen_ret);
                return 1;
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
        }

        /// <summary>
        /// Value, min and max in slots 1 to 3, each narrowed from double to float before the call,
        /// so the clamp works at float precision.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_Clamp_xlua_st_(RealStatePtr L)
        {
            try {
                float _value = (float)LuaAPI.lua_tonumber(L, 1);
                float _min = (float)LuaAPI.lua_tonumber(L, 2);
                float _max = (float)LuaAPI.lua_tonumber(L, 3);
                float gen_ret = WJUtils.Clamp( _value, _min, _max );
                LuaAPI.lua_pushnumber(L, gen_ret);
                return 1;
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
        }

        /// <summary>
        /// Float in, float out, with the same narrowing and widening as the other numeric wrappers.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_HighPerformanceSin_xlua_st_(RealStatePtr L)
        {
            try {
                float gen_ret = WJUtils.HighPerformanceSin( (float)LuaAPI.lua_tonumber(L, 1) );
                LuaAPI.lua_pushnumber(L, gen_ret);
                return 1;
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
        }

        /// <summary>
        /// Same numeric handling as HighPerformanceSin.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_HighPerformanceCos_xlua_st_(RealStatePtr L)
        {
            try {
                float gen_ret = WJUtils.HighPerformanceCos( (float)LuaAPI.lua_tonumber(L, 1) );
                LuaAPI.lua_pushnumber(L, gen_ret);
                return 1;
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
        }

        /// <summary>
        /// One float in and one float out; the input is passed on without any check of its sign.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_Sqrt_xlua_st_(RealStatePtr L)
        {
            try {
                float gen_ret = WJUtils.Sqrt( (float)LuaAPI.lua_tonumber(L, 1) );
                LuaAPI.lua_pushnumber(L, gen_ret);
                return 1;
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
        }

        /// <summary>
        /// Hue in slot 1 narrowed to float; the Color result is a Unity struct and is pushed
        /// through PushAny.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_Hue2RGB_xlua_st_(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                float _hue = (float)LuaAPI.lua_tonumber(L, 1);
                UnityEngine.Color gen_ret = WJUtils.Hue2RGB( _hue );
                translator.PushAny(L, gen_ret);
                return 1;
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
        }

        /// <summary>
        /// Color from slot 1 through translator.Get; the float hue is pushed back.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_RGB2Hue_xlua_st_(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                UnityEngine.Color _c;translator.Get(L, 1, out _c);
                float gen_ret = WJUtils.RGB2Hue( _c );
                LuaAPI.lua_pushnumber(L, gen_ret);
                return 1;
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
        }

        /// <summary>
        /// Every argument from slot 1 onward is gathered into the names array, so a call with 'A'
        /// and 'B' passes two layer names. The int result is pushed through xlua_pushinteger.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_CalcLayer_xlua_st_(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                string[] _layerNames = translator.GetParams<string>(L, 1);
                int gen_ret = WJUtils.CalcLayer( _layerNames );
                LuaAPI.xlua_pushinteger(L, gen_ret);
                return 1;
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
        }

        /// <summary>
        /// GameObject in slot 1 and layer name in slot 2; nothing is returned.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_SetAllRenderersLayer_xlua_st_(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                UnityEngine.GameObject _go = (UnityEngine.GameObject)translator.GetObject(L, 1, typeof(UnityEngine.GameObject));
                string _layerName = LuaAPI.lua_tostring(L, 2);
                WJUtils.SetAllRenderersLayer( _go, _layerName );
                return 0;
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
        }

        /// <summary>
        /// GameObject in slot 1 and shader name in slot 2; nothing is returned.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_SetShader_xlua_st_(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                UnityEngine.GameObject _go = (UnityEngine.GameObject)translator.GetObject(L, 1, typeof(UnityEngine.GameObject));
                string _shaderName = LuaAPI.lua_tostring(L, 2);
                WJUtils.SetShader( _go, _shaderName );
                return 0;
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
        }

        /// <summary>
        /// Source first and target second, both cast to GameObject; the MeshCollider WJUtils
        /// returns is pushed through PushAny.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_CombineMeshCollidersToTarget_xlua_st_(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                UnityEngine.GameObject _source = (UnityEngine.GameObject)translator.GetObject(L, 1, typeof(UnityEngine.GameObject));
                UnityEngine.GameObject _target = (UnityEngine.GameObject)translator.GetObject(L, 2, typeof(UnityEngine.GameObject));
                UnityEngine.MeshCollider gen_ret = WJUtils.CombineMeshCollidersToTarget( _source, _target );
                translator.PushAny(L, gen_ret);
                return 1;
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
        }

        /// <summary>
        /// Title, message and callback in slots 1 to 3, the same layout as ShowMessageBox.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_ShowAwardDialog_xlua_st_(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                string _title = LuaAPI.lua_tostring(L, 1);
                string _message = LuaAPI.lua_tostring(L, 2);
                WJUtils.OnActionCallbackDelegate _callback = translator.GetDelegate<WJUtils.OnActionCallbackDelegate>(L, 3);
                WJUtils.ShowAwardDialog( _title, _message, _callback );
                return 0;
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
        }

        /// <summary>
        /// Only a callback, in slot 1; nothing is pushed.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_ShowForParentDialog_xlua_st_(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                WJUtils.OnActionCallbackDelegate _callback = translator.GetDelegate<WJUtils.OnActionCallbackDelegate>(L, 1);
                WJUtils.ShowForParentDialog( _callback );
                return 0;
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
        }

        /// <summary>
        /// No arguments; one boolean result.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_IsNetworkAvailable_xlua_st_(RealStatePtr L)
        {
            try {
                bool gen_ret = WJUtils.IsNetworkAvailable(  );
                LuaAPI.lua_pushboolean(L, gen_ret);
                return 1;
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
        }

        /// <summary>
        /// Same shape as IsNetworkAvailable, but calls a different WJUtils check.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_IsWifiNetworkAvailable_xlua_st_(RealStatePtr L)
        {
            try {
                bool gen_ret = WJUtils.IsWifiNetworkAvailable(  );
                LuaAPI.lua_pushboolean(L, gen_ret);
                return 1;
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
        }

        /// <summary>
        /// Event id in slot 1 and value in slot 2, both strings; no result.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_UmengEvent_xlua_st_(RealStatePtr L)
        {
            try {
                string _eventId = LuaAPI.lua_tostring(L, 1);
                string _value = LuaAPI.lua_tostring(L, 2);
                WJUtils.UmengEvent( _eventId, _value );
                return 0;
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
        }

        /// <summary>
        /// No arguments and no results.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_LateUpdate_xlua_st_(RealStatePtr L)
        {
            try {
                WJUtils.LateUpdate(  );
                return 0;
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
        }

        /// <summary>
        /// Input string in slot 1; the hash string from WJUtils is pushed.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_Md5_xlua_st_(RealStatePtr L)
        {
            try {
                string gen_ret = WJUtils.Md5( LuaAPI.lua_tostring(L, 1) );
                LuaAPI.lua_pushstring(L, gen_ret);
                return 1;
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
        }

        /// <summary>
        /// Code string in slot 1; no result.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_OpenHuaWeiGiftCode_xlua_st_(RealStatePtr L)
        {
            try {
                WJUtils.OpenHuaWeiGiftCode( LuaAPI.lua_tostring(L, 1) );
                return 0;
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
        }

        /// <summary>
        /// No arguments and no results.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_ShowHuaweiSignInButton_xlua_st_(RealStatePtr L)
        {
            try {
                WJUtils.ShowHuaweiSignInButton(  );
                return 0;
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
        }

        /// <summary>
        /// Counterpart of ShowHuaweiSignInButton, also with no arguments or results.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_HideHuaweiSignInButton_xlua_st_(RealStatePtr L)
        {
            try {
                WJUtils.HideHuaweiSignInButton(  );
                return 0;
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
        }

        /// <summary>
        /// No arguments; the count is pushed as a Lua integer.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_GetOnOfferwallCallbackInvokeListCount_xlua_st_(RealStatePtr L)
        {
            try {
                int gen_ret = WJUtils.GetOnOfferwallCallbackInvokeListCount(  );
                LuaAPI.xlua_pushinteger(L, gen_ret);
                return 1;
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
        }

        /// <summary>
        /// No arguments; one boolean result.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_IsOfferwallReady_xlua_st_(RealStatePtr L)
        {
            try {
                bool gen_ret = WJUtils.IsOfferwallReady(  );
                LuaAPI.lua_pushboolean(L, gen_ret);
                return 1;
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
        }

        /// <summary>
        /// No arguments and no results.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_ShowOfferwall_xlua_st_(RealStatePtr L)
        {
            try {
                WJUtils.ShowOfferwall(  );
                return 0;
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
        }

        /// <summary>
        /// No arguments and no results.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_CheckOfferwallRewardOnStartup_xlua_st_(RealStatePtr L)
        {
            try {
                WJUtils.CheckOfferwallRewardOnStartup(  );
                return 0;
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
        }

        /// <summary>
        /// Slot 1 follows Lua truthiness: only nil and false pass false.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_setGDPRAdsConsent_xlua_st_(RealStatePtr L)
        {
            try {
                WJUtils.setGDPRAdsConsent( LuaAPI.lua_toboolean(L, 1) );
                return 0;
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
        }

        /// <summary>
        /// No arguments; the stored consent flag is pushed as a boolean.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_GetGDPRAdsConsent_xlua_st_(RealStatePtr L)
        {
            try {
                bool gen_ret = WJUtils.GetGDPRAdsConsent(  );
                LuaAPI.lua_pushboolean(L, gen_ret);
                return 1;
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
        }

        /// <summary>
        /// Integer in slot 1 forwarded unchanged.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_PlayUIImpactFeedback_xlua_st_(RealStatePtr L)
        {
            try {
                WJUtils.PlayUIImpactFeedback( LuaAPI.xlua_tointeger(L, 1) );
                return 0;
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
        }

        /// <summary>
        /// Permission name string in slot 1; one boolean result.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_CheckPermission_xlua_st_(RealStatePtr L)
        {
            try {
                bool gen_ret = WJUtils.CheckPermission( LuaAPI.lua_tostring(L, 1) );
                LuaAPI.lua_pushboolean(L, gen_ret);
                return 1;
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
        }

        /// <summary>
        /// No arguments; the outcome is reported through the OnRequestCameraPermissionCallback
        /// event below, not as a return value.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_RequestCameraPermission_xlua_st_(RealStatePtr L)
        {
            try {
                WJUtils.RequestCameraPermission(  );
                return 0;
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
        }

        /// <summary>
        /// No arguments; one string result.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_GetLocaleCountryCode_xlua_st_(RealStatePtr L)
        {
            try {
                string gen_ret = WJUtils.GetLocaleCountryCode(  );
                LuaAPI.lua_pushstring(L, gen_ret);
                return 1;
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
        }

        /// <summary>
        /// String in slot 1; nothing is returned.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_setMaxUserID_xlua_st_(RealStatePtr L)
        {
            try {
                WJUtils.setMaxUserID( LuaAPI.lua_tostring(L, 1) );
                return 0;
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
        }

        /// <summary>
        /// No arguments; one string result.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_GetAppBundleID_xlua_st_(RealStatePtr L)
        {
            try {
                string gen_ret = WJUtils.GetAppBundleID(  );
                LuaAPI.lua_pushstring(L, gen_ret);
                return 1;
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
        }

        /// <summary>
        /// No arguments; one boolean result.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_IsAuditPackage_xlua_st_(RealStatePtr L)
        {
            try {
                bool gen_ret = WJUtils.IsAuditPackage(  );
                LuaAPI.lua_pushboolean(L, gen_ret);
                return 1;
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
        }

        /// <summary>
        /// Same shape as IsAuditPackage, but calls a separate WJUtils query.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_IsInReviewStatus_xlua_st_(RealStatePtr L)
        {
            try {
                bool gen_ret = WJUtils.IsInReviewStatus(  );
                LuaAPI.lua_pushboolean(L, gen_ret);
                return 1;
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
        }

        /// <summary>
        /// Adds or removes a Lua handler on OnInAppPurchaseRetrySuccess. Lua passes an operator
        /// string in slot 1 and a function in slot 2, and both the slot count and the operator must
        /// match: '+' subscribes, '-' unsubscribes, and anything else falls through to the
        /// invalid-arguments error.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _e_OnInAppPurchaseRetrySuccess(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                int gen_param_count = LuaAPI.lua_gettop(L);
                // The delegate is fetched and tested before the operator is read, so a missing or
                // non-function slot 2 is reported as "#2 need ..." even when the operator is also
                // wrong.
                UnityEngine.Events.UnityAction<string> gen_delegate = translator.GetDelegate<UnityEngine.Events.UnityAction<string>>(L, 2);
                if (gen_delegate == null) return LuaDLL.Lua.luaL_error(L, "#2 need UnityEngine.Events.UnityAction<string>!");
                string gen_op = LuaAPI.lua_tostring(L, 1);
                // The count must be exactly 2, so a third argument makes both branches fail even
                // with a valid '+'.
                if (gen_param_count == 2 && gen_op == "+")
                {
                    WJUtils.OnInAppPurchaseRetrySuccess += gen_delegate;
                    return 0;
                }
                // Removal goes through C# delegate equality, so it takes effect only if this
                // delegate compares equal to one added earlier; otherwise the event is left
                // unchanged and no error is raised.
                if (gen_param_count == 2 && gen_op == "-")
                {
                    WJUtils.OnInAppPurchaseRetrySuccess -= gen_delegate;
                    return 0;
                }
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            // Reached when the count is not 2 or the operator is neither '+' nor '-'.
            return LuaDLL.Lua.luaL_error(L, "invalid arguments to WJUtils.OnInAppPurchaseRetrySuccess!");
        }

        /// <summary>
        /// Same '+'/'-' protocol as OnInAppPurchaseRetrySuccess; the Lua function must convert to
        /// UnityAction&lt;bool&gt;, so it will be called with one bool.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _e_OnChartboostParentControlCallback(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                int gen_param_count = LuaAPI.lua_gettop(L);
                UnityEngine.Events.UnityAction<bool> gen_delegate = translator.GetDelegate<UnityEngine.Events.UnityAction<bool>>(L, 2);
                if (gen_delegate == null) return LuaDLL.Lua.luaL_error(L, "#2 need UnityEngine.Events.UnityAction<bool>!");
                string gen_op = LuaAPI.lua_tostring(L, 1);
                if (gen_param_count == 2 && gen_op == "+")
                {
                    WJUtils.OnChartboostParentControlCallback += gen_delegate;
                    return 0;
                }
                if (gen_param_count == 2 && gen_op == "-")
                {
                    WJUtils.OnChartboostParentControlCallback -= gen_delegate;
                    return 0;
                }
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return LuaDLL.Lua.luaL_error(L, "invalid arguments to WJUtils.OnChartboostParentControlCallback!");
        }

        /// <summary>
        /// Same add/remove protocol, with a no-argument System.Action handler.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _e_OnInterstitialStart(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                int gen_param_count = LuaAPI.lua_gettop(L);
                // A nil or non-convertible slot 2 yields null here and is rejected before the
                // operator is looked at.
                System.Action gen_delegate = translator.GetDelegate<System.Action>(L, 2);
                if (gen_delegate == null) return LuaDLL.Lua.luaL_error(L, "#2 need System.Action!");
                string gen_op = LuaAPI.lua_tostring(L, 1);
                if (gen_param_count == 2 && gen_op == "+")
                {
                    WJUtils.OnInterstitialStart += gen_delegate;
                    return 0;
                }
                if (gen_param_count == 2 && gen_op == "-")
                {
                    WJUtils.OnInterstitialStart -= gen_delegate;
                    return 0;
                }
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return LuaDLL.Lua.luaL_error(L, "invalid arguments to WJUtils.OnInterstitialStart!");
        }

        /// <summary>
        /// Same add/remove protocol and the same System.Action handler type as OnInterstitialStart.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _e_OnInterstitialStop(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                int gen_param_count = LuaAPI.lua_gettop(L);
                System.Action gen_delegate = translator.GetDelegate<System.Action>(L, 2);
                if (gen_delegate == null) return LuaDLL.Lua.luaL_error(L, "#2 need System.Action!");
                string gen_op = LuaAPI.lua_tostring(L, 1);
                if (gen_param_count == 2 && gen_op == "+")
                {
                    WJUtils.OnInterstitialStop += gen_delegate;
                    return 0;
                }
                if (gen_param_count == 2 && gen_op == "-")
                {
                    WJUtils.OnInterstitialStop -= gen_delegate;
                    return 0;
                }
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return LuaDLL.Lua.luaL_error(L, "invalid arguments to WJUtils.OnInterstitialStop!");
        }

        /// <summary>
        /// Same '+'/'-' handling, subscribing a System.Action to OnInterstitialFail.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _e_OnInterstitialFail(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                int gen_param_count = LuaAPI.lua_gettop(L);
                System.Action gen_delegate = translator.GetDelegate<System.Action>(L, 2);
                if (gen_delegate == null) return LuaDLL.Lua.luaL_error(L, "#2 need System.Action!");
                string gen_op = LuaAPI.lua_tostring(L, 1);
                if (gen_param_count == 2 && gen_op == "+")
                {
                    WJUtils.OnInterstitialFail += gen_delegate;
                    return 0;
                }
                if (gen_param_count == 2 && gen_op == "-")
                {
                    WJUtils.OnInterstitialFail -= gen_delegate;
                    return 0;
                }
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return LuaDLL.Lua.luaL_error(L, "invalid arguments to WJUtils.OnInterstitialFail!");
        }

        /// <summary>
        /// Same protocol for OnAdsClick, with a System.Action handler.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _e_OnAdsClick(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                int gen_param_count = LuaAPI.lua_gettop(L);
                System.Action gen_delegate = translator.GetDelegate<System.Action>(L, 2);
                if (gen_delegate == null) return LuaDLL.Lua.luaL_error(L, "#2 need System.Action!");
                string gen_op = LuaAPI.lua_tostring(L, 1);
                if (gen_param_count == 2 && gen_op == "+")
                {
                    WJUtils.OnAdsClick += gen_delegate;
                    return 0;
                }
                if (gen_param_count == 2 && gen_op == "-")
                {
                    WJUtils.OnAdsClick -= gen_delegate;
                    return 0;
                }
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return LuaDLL.Lua.luaL_error(L, "invalid arguments to WJUtils.OnAdsClick!");
        }

        /// <summary>
        /// Same protocol for OnFeedListShow, with a no-argument handler.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _e_OnFeedListShow(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                int gen_param_count = LuaAPI.lua_gettop(L);
                System.Action gen_delegate = translator.GetDelegate<System.Action>(L, 2);
                if (gen_delegate == null) return LuaDLL.Lua.luaL_error(L, "#2 need System.Action!");
                string gen_op = LuaAPI.lua_tostring(L, 1);
                if (gen_param_count == 2 && gen_op == "+")
                {
                    WJUtils.OnFeedListShow += gen_delegate;
                    return 0;
                }
                if (gen_param_count == 2 && gen_op == "-")
                {
                    WJUtils.OnFeedListShow -= gen_delegate;
                    return 0;
                }
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return LuaDLL.Lua.luaL_error(L, "invalid arguments to WJUtils.OnFeedListShow!");
        }

        /// <summary>
        /// Counterpart of OnFeedListShow with the same add/remove rules.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _e_OnFeedListHide(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                int gen_param_count = LuaAPI.lua_gettop(L);
                System.Action gen_delegate = translator.GetDelegate<System.Action>(L, 2);
                if (gen_delegate == null) return LuaDLL.Lua.luaL_error(L, "#2 need System.Action!");
                string gen_op = LuaAPI.lua_tostring(L, 1);
                if (gen_param_count == 2 && gen_op == "+")
                {
                    WJUtils.OnFeedListHide += gen_delegate;
                    return 0;
                }
                if (gen_param_count == 2 && gen_op == "-")
                {
                    WJUtils.OnFeedListHide -= gen_delegate;
                    return 0;
                }
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return LuaDLL.Lua.luaL_error(L, "invalid arguments to WJUtils.OnFeedListHide!");
        }

        /// <summary>
        /// Same add/remove protocol for OnBannerShow with a System.Action.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _e_OnBannerShow(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                int gen_param_count = LuaAPI.lua_gettop(L);
                System.Action gen_delegate = translator.GetDelegate<System.Action>(L, 2);
                if (gen_delegate == null) return LuaDLL.Lua.luaL_error(L, "#2 need System.Action!");
                string gen_op = LuaAPI.lua_tostring(L, 1);
                if (gen_param_count == 2 && gen_op == "+")
                {
                    WJUtils.OnBannerShow += gen_delegate;
                    return 0;
                }
                if (gen_param_count == 2 && gen_op == "-")
                {
                    WJUtils.OnBannerShow -= gen_delegate;
                    return 0;
                }
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return LuaDLL.Lua.luaL_error(L, "invalid arguments to WJUtils.OnBannerShow!");
        }

        /// <summary>
        /// Same protocol for OnBannerHide; adding the same function twice, then removing it once,
        /// still leaves one subscription, following C# multicast rules.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _e_OnBannerHide(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                int gen_param_count = LuaAPI.lua_gettop(L);
                System.Action gen_delegate = translator.GetDelegate<System.Action>(L, 2);
                if (gen_delegate == null) return LuaDLL.Lua.luaL_error(L, "#2 need System.Action!");
                string gen_op = LuaAPI.lua_tostring(L, 1);
                if (gen_param_count == 2 && gen_op == "+")
                {
                    WJUtils.OnBannerHide += gen_delegate;
                    return 0;
                }
                if (gen_param_count == 2 && gen_op == "-")
                {
                    WJUtils.OnBannerHide -= gen_delegate;
                    return 0;
                }
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return LuaDLL.Lua.luaL_error(L, "invalid arguments to WJUtils.OnBannerHide!");
        }

        /// <summary>
        /// Same protocol for OnMoreGameShow with a System.Action.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _e_OnMoreGameShow(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                int gen_param_count = LuaAPI.lua_gettop(L);
                System.Action gen_delegate = translator.GetDelegate<System.Action>(L, 2);
                if (gen_delegate == null) return LuaDLL.Lua.luaL_error(L, "#2 need System.Action!");
                string gen_op = LuaAPI.lua_tostring(L, 1);
                if (gen_param_count == 2 && gen_op == "+")
                {
                    WJUtils.OnMoreGameShow += gen_delegate;
                    return 0;
                }
                if (gen_param_count == 2 && gen_op == "-")
                {
                    WJUtils.OnMoreGameShow -= gen_delegate;
                    return 0;
                }
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return LuaDLL.Lua.luaL_error(L, "invalid arguments to WJUtils.OnMoreGameShow!");
        }

        /// <summary>
        /// Same protocol for OnMoreGameHide with a System.Action.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _e_OnMoreGameHide(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                int gen_param_count = LuaAPI.lua_gettop(L);
                System.Action gen_delegate = translator.GetDelegate<System.Action>(L, 2);
                if (gen_delegate == null) return LuaDLL.Lua.luaL_error(L, "#2 need System.Action!");
                string gen_op = LuaAPI.lua_tostring(L, 1);
                if (gen_param_count == 2 && gen_op == "+")
                {
                    WJUtils.OnMoreGameHide += gen_delegate;
                    return 0;
                }
                if (gen_param_count == 2 && gen_op == "-")
                {
                    WJUtils.OnMoreGameHide -= gen_delegate;
                    return 0;
                }
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return LuaDLL.Lua.luaL_error(L, "invalid arguments to WJUtils.OnMoreGameHide!");
        }

        /// <summary>
        /// Same protocol for OnMoreGameButtonClickedCallback, whose handler takes no arguments.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _e_OnMoreGameButtonClickedCallback(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                int gen_param_count = LuaAPI.lua_gettop(L);
                System.Action gen_delegate = translator.GetDelegate<System.Action>(L, 2);
                if (gen_delegate == null) return LuaDLL.Lua.luaL_error(L, "#2 need System.Action!");
                string gen_op = LuaAPI.lua_tostring(L, 1);
                if (gen_param_count == 2 && gen_op == "+")
                {
                    WJUtils.OnMoreGameButtonClickedCallback += gen_delegate;
                    return 0;
                }
                if (gen_param_count == 2 && gen_op == "-")
                {
                    WJUtils.OnMoreGameButtonClickedCallback -= gen_delegate;
                    return 0;
                }
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return LuaDLL.Lua.luaL_error(L, "invalid arguments to WJUtils.OnMoreGameButtonClickedCallback!");
        }

        /// <summary>
        /// Same protocol, but the Lua function must fit UnityAction&lt;string&gt;, so it is called
        /// with one string.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _e_OnMoreGameDialogClickedCallback(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                int gen_param_count = LuaAPI.lua_gettop(L);
                UnityEngine.Events.UnityAction<string> gen_delegate = translator.GetDelegate<UnityEngine.Events.UnityAction<string>>(L, 2);
                if (gen_delegate == null) return LuaDLL.Lua.luaL_error(L, "#2 need UnityEngine.Events.UnityAction<string>!");
                string gen_op = LuaAPI.lua_tostring(L, 1);
                if (gen_param_count == 2 && gen_op == "+")
                {
                    WJUtils.OnMoreGameDialogClickedCallback += gen_delegate;
                    return 0;
                }
                if (gen_param_count == 2 && gen_op == "-")
                {
                    WJUtils.OnMoreGameDialogClickedCallback -= gen_delegate;
                    return 0;
                }
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return LuaDLL.Lua.luaL_error(L, "invalid arguments to WJUtils.OnMoreGameDialogClickedCallback!");
        }

        /// <summary>
        /// Same UnityAction&lt;string&gt; handler type and the same '+'/'-' rules as
        /// OnMoreGameDialogClickedCallback.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _e_OnRateClickedCallback(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                int gen_param_count = LuaAPI.lua_gettop(L);
                UnityEngine.Events.UnityAction<string> gen_delegate = translator.GetDelegate<UnityEngine.Events.UnityAction<string>>(L, 2);
                if (gen_delegate == null) return LuaDLL.Lua.luaL_error(L, "#2 need UnityEngine.Events.UnityAction<string>!");
                string gen_op = LuaAPI.lua_tostring(L, 1);
                if (gen_param_count == 2 && gen_op == "+")
                {
                    WJUtils.OnRateClickedCallback += gen_delegate;
                    return 0;
                }
                if (gen_param_count == 2 && gen_op == "-")
                {
                    WJUtils.OnRateClickedCallback -= gen_delegate;
                    return 0;
                }
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return LuaDLL.Lua.luaL_error(L, "invalid arguments to WJUtils.OnRateClickedCallback!");
        }

        /// <summary>
        /// Same protocol; the Lua function is converted to WJUtils.RewardVideoCallbackDelegate, so
        /// its parameters follow that delegate's signature.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _e_OnGetFreeRewardVideoCallback(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                int gen_param_count = LuaAPI.lua_gettop(L);
                WJUtils.RewardVideoCallbackDelegate gen_delegate = translator.GetDelegate<WJUtils.RewardVideoCallbackDelegate>(L, 2);
                if (gen_delegate == null) return LuaDLL.Lua.luaL_error(L, "#2 need WJUtils.RewardVideoCallbackDelegate!");
                string gen_op = LuaAPI.lua_tostring(L, 1);
                if (gen_param_count == 2 && gen_op == "+")
                {
                    WJUtils.OnGetFreeRewardVideoCallback += gen_delegate;
                    return 0;
                }
                if (gen_param_count == 2 && gen_op == "-")
                {
                    WJUtils.OnGetFreeRewardVideoCallback -= gen_delegate;
                    return 0;
                }
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return LuaDLL.Lua.luaL_error(L, "invalid arguments to WJUtils.OnGetFreeRewardVideoCallback!");
        }

        /// <summary>
        /// Same protocol for OnGetFreeRewardVideoClose with a System.Action.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _e_OnGetFreeRewardVideoClose(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                int gen_param_count = LuaAPI.lua_gettop(L);
                System.Action gen_delegate = translator.GetDelegate<System.Action>(L, 2);
                if (gen_delegate == null) return LuaDLL.Lua.luaL_error(L, "#2 need System.Action!");
                string gen_op = LuaAPI.lua_tostring(L, 1);
                if (gen_param_count == 2 && gen_op == "+")
                {
                    WJUtils.OnGetFreeRewardVideoClose += gen_delegate;
                    return 0;
                }
                if (gen_param_count == 2 && gen_op == "-")
                {
                    WJUtils.OnGetFreeRewardVideoClose -= gen_delegate;
                    return 0;
                }
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return LuaDLL.Lua.luaL_error(L, "invalid arguments to WJUtils.OnGetFreeRewardVideoClose!");
        }

        /// <summary>
        /// Same protocol for OnGetFreeRewardVideoStart with a System.Action.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _e_OnGetFreeRewardVideoStart(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                int gen_param_count = LuaAPI.lua_gettop(L);
                System.Action gen_delegate = translator.GetDelegate<System.Action>(L, 2);
                if (gen_delegate == null) return LuaDLL.Lua.luaL_error(L, "#2 need System.Action!");
                string gen_op = LuaAPI.lua_tostring(L, 1);
                if (gen_param_count == 2 && gen_op == "+")
                {
                    WJUtils.OnGetFreeRewardVideoStart += gen_delegate;
                    return 0;
                }
                if (gen_param_count == 2 && gen_op == "-")
                {
                    WJUtils.OnGetFreeRewardVideoStart -= gen_delegate;
                    return 0;
                }
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return LuaDLL.Lua.luaL_error(L, "invalid arguments to WJUtils.OnGetFreeRewardVideoStart!");
        }

        /// <summary>
        /// Same protocol, with a System.Action&lt;int&gt; handler that will be called with one
        /// integer.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _e_OnOfferwallCallback(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                int gen_param_count = LuaAPI.lua_gettop(L);
                System.Action<int> gen_delegate = translator.GetDelegate<System.Action<int>>(L, 2);
                if (gen_delegate == null) return LuaDLL.Lua.luaL_error(L, "#2 need System.Action<int>!");
                string gen_op = LuaAPI.lua_tostring(L, 1);
                if (gen_param_count == 2 && gen_op == "+")
                {
                    WJUtils.OnOfferwallCallback += gen_delegate;
                    return 0;
                }
                if (gen_param_count == 2 && gen_op == "-")
                {
                    WJUtils.OnOfferwallCallback -= gen_delegate;
                    return 0;
                }
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return LuaDLL.Lua.luaL_error(L, "invalid arguments to WJUtils.OnOfferwallCallback!");
        }

        /// <summary>
        /// Same protocol for OnShowGDPRDialog with a no-argument handler.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _e_OnShowGDPRDialog(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                int gen_param_count = LuaAPI.lua_gettop(L);
                System.Action gen_delegate = translator.GetDelegate<System.Action>(L, 2);
                if (gen_delegate == null) return LuaDLL.Lua.luaL_error(L, "#2 need System.Action!");
                string gen_op = LuaAPI.lua_tostring(L, 1);
                if (gen_param_count == 2 && gen_op == "+")
                {
                    WJUtils.OnShowGDPRDialog += gen_delegate;
                    return 0;
                }
                if (gen_param_count == 2 && gen_op == "-")
                {
                    WJUtils.OnShowGDPRDialog -= gen_delegate;
                    return 0;
                }
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return LuaDLL.Lua.luaL_error(L, "invalid arguments to WJUtils.OnShowGDPRDialog!");
        }

        /// <summary>
        /// Same protocol with a UnityAction&lt;bool&gt; handler that receives one bool.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _e_OnShareResultCallback(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                int gen_param_count = LuaAPI.lua_gettop(L);
                UnityEngine.Events.UnityAction<bool> gen_delegate = translator.GetDelegate<UnityEngine.Events.UnityAction<bool>>(L, 2);
                if (gen_delegate == null) return LuaDLL.Lua.luaL_error(L, "#2 need UnityEngine.Events.UnityAction<bool>!");
                string gen_op = LuaAPI.lua_tostring(L, 1);
                if (gen_param_count == 2 && gen_op == "+")
                {
                    WJUtils.OnShareResultCallback += gen_delegate;
                    return 0;
                }
                if (gen_param_count == 2 && gen_op == "-")
                {
                    WJUtils.OnShareResultCallback -= gen_delegate;
                    return 0;
                }
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return LuaDLL.Lua.luaL_error(L, "invalid arguments to WJUtils.OnShareResultCallback!");
        }

        /// <summary>
        /// Same protocol, UnityAction&lt;bool&gt; again; it pairs with the RequestCameraPermission
        /// wrapper, which itself returns nothing.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _e_OnRequestCameraPermissionCallback(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                int gen_param_count = LuaAPI.lua_gettop(L);
                UnityEngine.Events.UnityAction<bool> gen_delegate = translator.GetDelegate<UnityEngine.Events.UnityAction<bool>>(L, 2);
                if (gen_delegate == null) return LuaDLL.Lua.luaL_error(L, "#2 need UnityEngine.Events.UnityAction<bool>!");
                string gen_op = LuaAPI.lua_tostring(L, 1);
                if (gen_param_count == 2 && gen_op == "+")
                {
                    WJUtils.OnRequestCameraPermissionCallback += gen_delegate;
                    return 0;
                }
                if (gen_param_count == 2 && gen_op == "-")
                {
                    WJUtils.OnRequestCameraPermissionCallback -= gen_delegate;
                    return 0;
                }
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return LuaDLL.Lua.luaL_error(L, "invalid arguments to WJUtils.OnRequestCameraPermissionCallback!");
        }

        /// <summary>
        /// Reads SharedInstance on every Lua access, so Lua sees the value at the moment of
        /// reading. The return of 1 sits after the try, so a push that completes always reports one
        /// result.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_SharedInstance(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                translator.PushAny(L, WJUtils.SharedInstance);
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }

        /// <summary>
        /// Pushes the current static bool as a Lua boolean.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_s_started(RealStatePtr L)
        {
            try {
                LuaAPI.lua_pushboolean(L, WJUtils.s_started);
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }

        /// <summary>
        /// Same bool getter pattern as s_started.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_s_removeAdsByPurchaseAnything(RealStatePtr L)
        {
            try {
                LuaAPI.lua_pushboolean(L, WJUtils.s_removeAdsByPurchaseAnything);
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }

        /// <summary>
        /// Pushes the current string value as it is.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_adClickSource(RealStatePtr L)
        {
            try {
                LuaAPI.lua_pushstring(L, WJUtils.adClickSource);
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }

        /// <summary>
        /// String getter with the same pattern as adClickSource.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_interstitialSource(RealStatePtr L)
        {
            try {
                LuaAPI.lua_pushstring(L, WJUtils.interstitialSource);
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }

        /// <summary>
        /// String getter with the same pattern as adClickSource.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_rewardedVideoSource(RealStatePtr L)
        {
            try {
                LuaAPI.lua_pushstring(L, WJUtils.rewardedVideoSource);
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }

        /// <summary>
        /// Pushes whatever delegate is stored in OnSubscription through PushAny, so Lua can read
        /// back what was assigned.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_OnSubscription(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                translator.PushAny(L, WJUtils.OnSubscription);
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }

        /// <summary>
        /// Same delegate getter pattern as OnSubscription.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_OnIapFail(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                translator.PushAny(L, WJUtils.OnIapFail);
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }

        /// <summary>
        /// Pushes the cache dictionary object through PushAny.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_sProductInfoListCache(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                translator.PushAny(L, WJUtils.sProductInfoListCache);
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }

        /// <summary>
        /// Pushes the stored RenderTexture reference.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_s_lastCSRender(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                translator.PushAny(L, WJUtils.s_lastCSRender);
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }

        /// <summary>
        /// Pushes the stored Texture2D reference.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_s_lastCSTexture(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                translator.PushAny(L, WJUtils.s_lastCSTexture);
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }

        /// <summary>
        /// Pushes the stored file name string.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_s_lastCSFromFileName(RealStatePtr L)
        {
            try {
                LuaAPI.lua_pushstring(L, WJUtils.s_lastCSFromFileName);
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }

        /// <summary>
        /// Pushes the stored watermark info through PushAny.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_s_watermarkInfo(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                translator.PushAny(L, WJUtils.s_watermarkInfo);
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }

        /// <summary>
        /// Pushes the stored UnityAction&lt;string&gt; delegate through PushAny.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_OnHuaWeiGiftCodeSuccessed(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                translator.PushAny(L, WJUtils.OnHuaWeiGiftCodeSuccessed);
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }

        /// <summary>
        /// A Lua assignment passes the new value in slot 1. lua_toboolean makes nil and false false
        /// and every other value true, so assigning 0 sets s_started to true.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _s_set_s_started(RealStatePtr L)
        {
            try {
                WJUtils.s_started = LuaAPI.lua_toboolean(L, 1);
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }

        /// <summary>
        /// Same truthiness rule as s_started, so only nil or false clears the flag.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _s_set_s_removeAdsByPurchaseAnything(RealStatePtr L)
        {
            try {
                WJUtils.s_removeAdsByPurchaseAnything = LuaAPI.lua_toboolean(L, 1);
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }

        /// <summary>
        /// The string in slot 1 replaces the stored value.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _s_set_adClickSource(RealStatePtr L)
        {
            try {
                WJUtils.adClickSource = LuaAPI.lua_tostring(L, 1);
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }

        /// <summary>
        /// Same string setter pattern as adClickSource.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _s_set_interstitialSource(RealStatePtr L)
        {
            try {
                WJUtils.interstitialSource = LuaAPI.lua_tostring(L, 1);
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }

        /// <summary>
        /// Same string setter pattern as adClickSource.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _s_set_rewardedVideoSource(RealStatePtr L)
        {
            try {
                WJUtils.rewardedVideoSource = LuaAPI.lua_tostring(L, 1);
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }

        /// <summary>
        /// Assigns rather than combines, so the Lua function, converted to UnityAction&lt;bool&gt;,
        /// replaces any handler stored before.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _s_set_OnSubscription(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                WJUtils.OnSubscription = translator.GetDelegate<UnityEngine.Events.UnityAction<bool>>(L, 1);
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }

        /// <summary>
        /// Same replace-not-combine assignment, with a UnityAction&lt;string&gt; handler.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _s_set_OnIapFail(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                WJUtils.OnIapFail = translator.GetDelegate<UnityEngine.Events.UnityAction<string>>(L, 1);
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }

        /// <summary>
        /// The object from slot 1 is cast to Dictionary&lt;string, string&gt;; any other type makes
        /// the cast throw, and the catch reports it as a Lua error.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _s_set_sProductInfoListCache(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                WJUtils.sProductInfoListCache = (System.Collections.Generic.Dictionary<string, string>)translator.GetObject(L, 1, typeof(System.Collections.Generic.Dictionary<string, string>));
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }

        /// <summary>
        /// Cast to RenderTexture with the same rule: the wrong type throws and ends in the Lua
        /// error path.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _s_set_s_lastCSRender(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                WJUtils.s_lastCSRender = (UnityEngine.RenderTexture)translator.GetObject(L, 1, typeof(UnityEngine.RenderTexture));
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }

        /// <summary>
        /// Cast to Texture2D under the same rule as s_lastCSRender.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _s_set_s_lastCSTexture(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                WJUtils.s_lastCSTexture = (UnityEngine.Texture2D)translator.GetObject(L, 1, typeof(UnityEngine.Texture2D));
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }

        /// <summary>
        /// The string in slot 1 replaces the stored file name.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _s_set_s_lastCSFromFileName(RealStatePtr L)
        {
            try {
                WJUtils.s_lastCSFromFileName = LuaAPI.lua_tostring(L, 1);
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }

        /// <summary>
        /// translator.Get writes straight into the static field through its out parameter, with no
        /// local copy in between.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _s_set_s_watermarkInfo(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                translator.Get(L, 1, out WJUtils.s_watermarkInfo);
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }

        /// <summary>
        /// Replaces the stored UnityAction&lt;string&gt; with the delegate made from slot 1,
        /// dropping any earlier handler.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _s_set_OnHuaWeiGiftCodeSuccessed(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                WJUtils.OnHuaWeiGiftCodeSuccessed = translator.GetDelegate<UnityEngine.Events.UnityAction<string>>(L, 1);
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
    }
}
