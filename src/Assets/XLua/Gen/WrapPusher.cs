/*
 * Extends the xLua object translator so that Vector2, Vector3 and Color values can be pushed to
 * Lua, written back into a Lua userdata or a {x=, y=, z=} table, and read or stored as elements of
 * their C# arrays. The StaticLuaCallbacks helpers handle array access by checking the translator's
 * subtype and then the array type. They return false when the translator is not this subclass or
 * the array type is not one of the three.
 */
using System;
using UnityEngine;
using XLua;
using LuaAPI = XLua.LuaDLL.Lua;
using RealStatePtr = System.IntPtr;

namespace XLua
{
    // The generated pusher side: value types kept in place in their Lua userdata (or read from {x=, y=, ...} tables).
    public class ObjectTranslatorExtensions : ObjectTranslator
    {
        public ObjectTranslatorExtensions(LuaEnv luaenv, RealStatePtr L) : base(luaenv, L)
        {
        }

        /// <summary>
        /// Every delegate bridge made for a Lua function reference is the generated subclass, bound
        /// to this translator's LuaEnv.
        /// </summary>
        public override DelegateBridge CreateDelegateBridge(int reference)
        {
            return new DelegateBridgeExtensions(reference, luaEnv);
        }

        void UpdateTable(RealStatePtr L, int index, string[] names, float[] values)
        {
            // The index is made absolute first because each pushed key and value shifts the stack
            // top, so a negative index would then point at the wrong slot.
            index = LuaAPI.lua_absindex(L, index);
            for (int i = 0; i < names.Length; i++)
            {
                LuaAPI.lua_pushstring(L, names[i]);
                LuaAPI.lua_pushnumber(L, values[i]);
                // rawset pops the key and value and skips any __newindex metamethod. Names and
                // values are paired by position, so values needs at least names.Length entries.
                LuaAPI.lua_rawset(L, index);
            }
        }

        static readonly string[] xyz = { "x", "y", "z" };

        public void PushUnityEngineVector3(RealStatePtr L, UnityEngine.Vector3 val)
        {
            Push(L, val);
        }

        public void UpdateUnityEngineVector3(RealStatePtr L, int index, UnityEngine.Vector3 val)
        {
            LuaTypes type = LuaAPI.lua_type(L, index);
            // A userdata is overwritten in place, and a table gets its x, y and z fields set. Any
            // other Lua type at index is left unchanged.
            if (type == LuaTypes.LUA_TUSERDATA) ReplaceValue(L, index, val);
            else if (type == LuaTypes.LUA_TTABLE) UpdateTable(L, index, xyz, new[] { val.x, val.y, val.z });
        }

        public void PushUnityEngineVector2(RealStatePtr L, UnityEngine.Vector2 val)
        {
            Push(L, val);
        }

        public void PushUnityEngineColor(RealStatePtr L, UnityEngine.Color val)
        {
            Push(L, val);
        }
    }

    public partial class StaticLuaCallbacks
    {
        /// <summary>
        /// The index is not range-checked here, so an index outside the array throws
        /// IndexOutOfRangeException from the element access.
        /// </summary>
        internal static bool __tryArrayGet(Type type, RealStatePtr L, ObjectTranslator translator, object obj, int index)
        {
            ObjectTranslatorExtensions tr = translator as ObjectTranslatorExtensions;
            if (tr == null) return false;
            if (type == typeof(UnityEngine.Vector2[]))
            {
                UnityEngine.Vector2[] array = obj as UnityEngine.Vector2[];
                tr.PushUnityEngineVector2(L, array[index]);
                return true;
            }
            if (type == typeof(UnityEngine.Vector3[]))
            {
                UnityEngine.Vector3[] array = obj as UnityEngine.Vector3[];
                tr.PushUnityEngineVector3(L, array[index]);
                return true;
            }
            if (type == typeof(UnityEngine.Color[]))
            {
                UnityEngine.Color[] array = obj as UnityEngine.Color[];
                tr.PushUnityEngineColor(L, array[index]);
                return true;
            }
            return false;
        }

        internal static bool __tryArraySet(Type type, RealStatePtr L, ObjectTranslator translator, object obj, int array_idx, int obj_idx)
        {
            ObjectTranslatorExtensions tr = translator as ObjectTranslatorExtensions;
            if (tr == null) return false;
            if (type == typeof(UnityEngine.Vector2[]))
            {
                UnityEngine.Vector2[] array = obj as UnityEngine.Vector2[];
                // The out argument writes straight into the array slot. For example, with
                // array_idx 2 on a Vector2[3], the Lua value at obj_idx lands in array[2].
                tr.Get(L, obj_idx, out array[array_idx]);
                return true;
            }
            if (type == typeof(UnityEngine.Vector3[]))
            {
                UnityEngine.Vector3[] array = obj as UnityEngine.Vector3[];
                tr.Get(L, obj_idx, out array[array_idx]);
                return true;
            }
            if (type == typeof(UnityEngine.Color[]))
            {
                UnityEngine.Color[] array = obj as UnityEngine.Color[];
                tr.Get(L, obj_idx, out array[array_idx]);
                return true;
            }
            return false;
        }
    }
}
