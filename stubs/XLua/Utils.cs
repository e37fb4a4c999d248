// Stand-in for xLua's XLua.Utils (xLua is not here): the registration calls of the generated wrappers.
using System;
using KeraLua;
using KLua = KeraLua.Lua;
using LuaAPI = XLua.LuaDLL.Lua;

namespace XLua
{
    public static partial class Utils
    {
        // Stack positions of the four tables that BeginObjectRegister / BeginClassRegister push.
        public const int OBJ_META_IDX = -4;
        public const int METHOD_IDX = -3;
        public const int GETTER_IDX = -2;
        public const int SETTER_IDX = -1;

        public const int CLS_IDX = -4;
        public const int CLS_GETTER_IDX = -2;
        public const int CLS_SETTER_IDX = -1;

        /// <summary>
        /// This stub only pushes four empty tables and ignores type, translator and type_id. xLua's
        /// version uses the type to build its metatable.
        /// </summary>
        public static void BeginObjectRegister(Type type, IntPtr L, ObjectTranslator translator, int meta_count, int method_count,
            int getter_count, int setter_count, int type_id = -1)
        {
            KLua s = LuaAPI.S(L);
            s.CheckStack(20);
            s.CreateTable(0, meta_count + 4);
            s.CreateTable(0, method_count);
            s.CreateTable(0, getter_count);
            s.CreateTable(0, setter_count);
        }

        /// <summary>
        /// This stub ignores base_type, arrayIndexer and arrayNewIndexer. xLua uses them for member
        /// lookup through the base type and for indexing arrays.
        /// </summary>
        public static void EndObjectRegister(Type type, IntPtr L, ObjectTranslator translator, LuaDLL.lua_CSFunction csIndexer,
            LuaDLL.lua_CSFunction csNewIndexer, Type base_type, LuaDLL.lua_CSFunction arrayIndexer, LuaDLL.lua_CSFunction arrayNewIndexer)
        {
            KLua s = LuaAPI.S(L);
            int meta = s.GetTop() - 3;
            s.RawGetInteger(LuaRegistry.Index, translator.objMetaRef);
            for (int i = 0; i < 4; i++) s.PushCopy(meta + i);
            translator.PushCSFunction(L, csIndexer);
            translator.PushCSFunction(L, csNewIndexer);
            translator.ProtectedCall(L, 6, 0);
            s.PushCopy(meta);
            translator.metaRefs[type] = s.Ref(LuaRegistry.Index);
            s.SetTop(meta - 1);
        }

        public static void BeginClassRegister(Type type, IntPtr L, LuaDLL.lua_CSFunction creator, int class_field_count,
            int static_getter_count, int static_setter_count)
        {
            KLua s = LuaAPI.S(L);
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            s.CheckStack(20);
            s.CreateTable(0, class_field_count + 1);
            int cls = s.GetTop();
            LuaAPI.lua_pushstring(L, "UnderlyingSystemType");
            translator.PushAny(L, type);
            s.RawSet(cls);
            s.CreateTable(0, 3);
            LuaAPI.lua_pushstring(L, "__call");
            if (creator != null) translator.PushCSFunction(L, creator);
            else translator.PushCallable(L, "new:" + type.AssemblyQualifiedName, () => Reflect.Constructor(type));
            s.RawSet(-3);
            s.CreateTable(0, static_getter_count);
            s.CreateTable(0, static_setter_count);
        }

        public static void EndClassRegister(Type type, IntPtr L, ObjectTranslator translator)
        {
            KLua s = LuaAPI.S(L);
            int cls = s.GetTop() - 3;
            s.RawGetInteger(LuaRegistry.Index, translator.clsMetaRef);
            for (int i = 0; i < 4; i++) s.PushCopy(cls + i);
            translator.PushAny(L, type);
            translator.ProtectedCall(L, 5, 0);
            s.PushCopy(cls);
            translator.clsRefs[type] = s.Ref(LuaRegistry.Index);
            s.SetTop(cls - 1);
        }

        public static void RegisterFunc(IntPtr L, int idx, string name, LuaDLL.lua_CSFunction func)
        {
            idx = LuaAPI.lua_absindex(L, idx);
            LuaAPI.lua_pushstring(L, name);
            ObjectTranslatorPool.Instance.Find(L).PushCSFunction(L, func);
            LuaAPI.lua_rawset(L, idx);
        }

        public static void RegisterObject(IntPtr L, ObjectTranslator translator, int idx, string name, object obj)
        {
            idx = LuaAPI.lua_absindex(L, idx);
            LuaAPI.lua_pushstring(L, name);
            translator.PushAny(L, obj);
            LuaAPI.lua_rawset(L, idx);
        }
    }
}
