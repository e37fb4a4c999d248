// Stand-in for xLua's XLua.ObjectTranslator (xLua is not here): C# objects as Lua userdata, conversions both ways, type metatables and class tables.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using KeraLua;
using KLua = KeraLua.Lua;
using LuaAPI = XLua.LuaDLL.Lua;

namespace XLua
{
    public class ObjectTranslator
    {
        internal const int UdMagic = 0x584C5541;
        const int Registry = (int)LuaRegistry.Index;

        public readonly LuaEnv luaEnv;
        readonly List<object> objects = new List<object>();
        readonly Stack<int> freeSlots = new Stack<int>();
        readonly Dictionary<object, int> reverseMap = new Dictionary<object, int>(new CacheKeyComparer());
        readonly Dictionary<Type, Action<IntPtr>> delayWrap = new Dictionary<Type, Action<IntPtr>>();
        internal readonly Dictionary<Type, int> metaRefs = new Dictionary<Type, int>();
        internal readonly Dictionary<Type, int> clsRefs = new Dictionary<Type, int>();
        internal readonly List<LuaCallable> callables = new List<LuaCallable>();
        readonly Dictionary<string, int> callableIds = new Dictionary<string, int>();
        readonly Dictionary<IntPtr, DelegateBridge> bridges = new Dictionary<IntPtr, DelegateBridge>();

        // registry references of the Lua helpers made by LuaEnv's init chunk
        internal int cacheRef, wrapRef, mkRef, objMetaRef, clsMetaRef, getRef;

        /// <summary>
        /// The state L goes unused in this stub's constructor, while xLua's constructor also uses L
        /// to set itself up.
        /// </summary>
        public ObjectTranslator(LuaEnv luaenv, IntPtr L)
        {
            luaEnv = luaenv;
        }

        public void DelayWrapLoader(Type type, Action<IntPtr> loader)
        {
            delayWrap[type] = loader;
        }

        public virtual DelegateBridge CreateDelegateBridge(int reference)
        {
            return new DelegateBridge(reference, luaEnv);
        }

        int AddObject(object o)
        {
            if (freeSlots.Count > 0)
            {
                int i = freeSlots.Pop();
                objects[i] = o;
                return i;
            }
            objects.Add(o);
            return objects.Count - 1;
        }

        internal void ReleaseObject(int idx)
        {
            if (idx < 0 || idx >= objects.Count || objects[idx] == null) return;
            object o = objects[idx];
            objects[idx] = null;
            freeSlots.Push(idx);
            int cur;
            if (reverseMap.TryGetValue(o, out cur) && cur == idx) reverseMap.Remove(o);
        }

        internal static int UserDataIndex(KLua s, int idx)
        {
            if (s.Type(idx) != LuaType.UserData || s.RawLen(idx) != 8) return -1;
            IntPtr p = s.ToUserData(idx);
            if (p == IntPtr.Zero || Marshal.ReadInt32(p, 4) != UdMagic) return -1;
            return Marshal.ReadInt32(p);
        }

        public object FastGetCSObj(IntPtr L, int idx)
        {
            int i = UserDataIndex(LuaAPI.S(L), idx);
            return (i >= 0 && i < objects.Count) ? objects[i] : null;
        }

        internal void ReplaceValue(IntPtr L, int idx, object value)
        {
            int i = UserDataIndex(LuaAPI.S(L), idx);
            if (i >= 0 && i < objects.Count && objects[i] != null) objects[i] = value;
        }

        public void PushAny(IntPtr L, object o)
        {
            Push(L, o);
        }

        public void Push(IntPtr L, object o)
        {
            KLua s = LuaAPI.S(L);
            s.CheckStack(8);
            if (o == null) { s.PushNil(); return; }
            // A decimal reaches Lua as a plain number, a double, in this stub. xLua instead pushes
            // a decimal as userdata that keeps its exact value.
            if (IsIntegral(o.GetType())) { s.PushInteger(o is ulong u ? (long)u : Convert.ToInt64(o)); return; }
            if (IsFloat(o.GetType())) { s.PushNumber(Convert.ToDouble(o)); return; }
            switch (o)
            {
                case string str: LuaAPI.lua_pushstring(L, str); return;
                case bool b: s.PushBoolean(b); return;
                case byte[] bytes: s.PushBuffer(bytes); return;
                case IntPtr p: s.PushLightUserData(p); return;
                case LuaBase lb:
                    if (lb.luaEnv != luaEnv) throw new InvalidOperationException("a Lua value of another LuaEnv");
                    s.RawGetInteger(Registry, lb.luaReference);
                    return;
                case Delegate dl:
                    DelegateBridge bridge = dl.Target as DelegateBridge;
                    if (bridge != null && bridge.luaEnv == luaEnv && dl.GetInvocationList().Length == 1)
                    {
                        s.RawGetInteger(Registry, bridge.luaReference);
                        return;
                    }
                    break;
            }
            PushObject(L, s, o);
        }

        void PushObject(IntPtr L, KLua s, object o)
        {
            Type t = o.GetType();
            bool cacheable = !t.IsValueType || t.IsEnum;
            int idx;
            if (cacheable && reverseMap.TryGetValue(o, out idx))
            {
                s.RawGetInteger(Registry, cacheRef);
                if (s.RawGetInteger(-1, idx) == LuaType.UserData)
                {
                    s.Remove(-2);
                    return;
                }
                s.Pop(2);
            }
            int metaRef = GetTypeMetaRef(L, t);
            idx = AddObject(o);
            IntPtr p = s.NewUserData(8);
            Marshal.WriteInt32(p, idx);
            Marshal.WriteInt32(p, 4, UdMagic);
            s.RawGetInteger(Registry, metaRef);
            s.SetMetaTable(-2);
            if (cacheable)
            {
                s.RawGetInteger(Registry, cacheRef);
                s.PushCopy(-2);
                s.RawSetInteger(-2, idx);
                s.Pop(1);
                reverseMap[o] = idx;
            }
        }

        void RunLoader(IntPtr L, Type t)
        {
            Action<IntPtr> loader;
            if (delayWrap.Remove(t, out loader)) loader(L);
        }

        internal int GetTypeMetaRef(IntPtr L, Type t)
        {
            int r;
            if (metaRefs.TryGetValue(t, out r)) return r;
            RunLoader(L, t);
            if (metaRefs.TryGetValue(t, out r)) return r;
            Utils.BeginObjectRegister(t, L, this, 0, 0, 0, 0);
            if (IsDelegate(t))
            {
                MethodInfo invoke = t.GetMethod("Invoke");
                KLua s = LuaAPI.S(L);
                LuaAPI.lua_pushstring(L, "__call");
                PushCallable(L, "call:" + t.AssemblyQualifiedName, () => Reflect.Methods(t, "Invoke", new MethodBase[] { invoke }, false));
                s.RawSet(-6);
            }
            Utils.EndObjectRegister(t, L, this, null, null, null, null, null);
            return metaRefs[t];
        }

        // Pushes the class table of t (the value of CS.Full.Name).
        public void PushClassTable(IntPtr L, Type t)
        {
            int r;
            if (!clsRefs.TryGetValue(t, out r))
            {
                RunLoader(L, t);
                if (!clsRefs.TryGetValue(t, out r))
                {
                    Utils.BeginClassRegister(t, L, null, 0, 0, 0);
                    Utils.EndClassRegister(t, L, this);
                    r = clsRefs[t];
                }
            }
            LuaAPI.S(L).RawGetInteger(Registry, r);
        }

        static readonly Dictionary<LuaDLL.lua_CSFunction, KeraLua.LuaFunction> s_functions = new Dictionary<LuaDLL.lua_CSFunction, KeraLua.LuaFunction>();

        internal static KeraLua.LuaFunction Native(LuaDLL.lua_CSFunction func)
        {
            KeraLua.LuaFunction lf;
            lock (s_functions)
            {
                if (!s_functions.TryGetValue(func, out lf))
                {
                    lf = L =>
                    {
                        try { return func(L); }
                        catch (Exception e) { return LuaAPI.luaL_error(L, "c# exception:" + e); }
                    };
                    s_functions[func] = lf;
                }
            }
            return lf;
        }

        // Pushes a Lua function that calls func and raises in Lua what func reports through luaL_error.
        public void PushCSFunction(IntPtr L, LuaDLL.lua_CSFunction func)
        {
            KLua s = LuaAPI.S(L);
            s.CheckStack(8);
            if (func == null) { s.PushNil(); return; }
            s.RawGetInteger(Registry, wrapRef);
            s.PushCFunction(Native(func));
            ProtectedCall(L, 1, 1);
        }

        internal void PushCallable(IntPtr L, string key, Func<LuaCallable> make)
        {
            KLua s = LuaAPI.S(L);
            s.CheckStack(8);
            int id;
            if (!callableIds.TryGetValue(key, out id))
            {
                id = callables.Count;
                callables.Add(make());
                callableIds[key] = id;
            }
            s.RawGetInteger(Registry, mkRef);
            s.PushInteger(id);
            ProtectedCall(L, 1, 1);
        }

        internal void ProtectedCall(IntPtr L, int nArgs, int nResults)
        {
            KLua s = LuaAPI.S(L);
            int baseTop = s.GetTop() - nArgs - 1;
            if (s.PCall(nArgs, nResults, 0) != LuaStatus.OK) throw Error(L, baseTop);
        }

        // The Lua error on top of the stack as an exception; the stack is cut back to top.
        internal LuaException Error(IntPtr L, int top)
        {
            KLua s = LuaAPI.S(L);
            LuaType t = s.Type(-1);
            object o = FastGetCSObj(L, -1);
            string msg = t == LuaType.String || t == LuaType.Number ? LuaAPI.lua_tostring(L, -1) : o != null ? o.ToString() : s.TypeName(t) + " error";
            s.SetTop(top);
            return new LuaException(msg);
        }

        internal DelegateBridge GetBridge(IntPtr L, int idx)
        {
            // one bridge per Lua function (its reference keeps the function, and so its address, alive)
            KLua s = LuaAPI.S(L);
            IntPtr fn = s.ToPointer(idx);
            DelegateBridge bridge;
            if (!bridges.TryGetValue(fn, out bridge))
            {
                s.PushCopy(idx);
                bridge = CreateDelegateBridge(s.Ref(LuaRegistry.Index));
                bridges[fn] = bridge;
            }
            return bridge;
        }

        public Delegate CreateDelegate(Type type, IntPtr L, int idx)
        {
            KLua s = LuaAPI.S(L);
            switch (s.Type(idx))
            {
                case LuaType.None:
                case LuaType.Nil:
                    return null;
                case LuaType.UserData:
                    object o = FastGetCSObj(L, idx);
                    if (o != null && type.IsInstanceOfType(o)) return (Delegate)o;
                    break;
                case LuaType.Function:
                    Delegate d = GetBridge(L, idx).GetDelegate(type);
                    if (d == null) throw new InvalidCastException("This type must add to CSharpCallLua: " + type.FullName);
                    return d;
            }
            throw new InvalidCastException("can not convert " + s.TypeName(s.Type(idx)) + " to " + type.FullName);
        }

        public T GetDelegate<T>(IntPtr L, int idx) where T : class
        {
            return (T)(object)CreateDelegate(typeof(T), L, idx);
        }

        public void Get<T>(IntPtr L, int idx, out T v)
        {
            v = (T)GetObject(L, idx, typeof(T));
        }

        public T[] GetParams<T>(IntPtr L, int idx)
        {
            T[] ret = new T[Math.Max(0, LuaAPI.S(L).GetTop() - idx + 1)];
            for (int i = 0; i < ret.Length; i++) ret[i] = (T)GetObject(L, idx + i, typeof(T));
            return ret;
        }

        public bool Assignable<T>(IntPtr L, int idx)
        {
            return Score(L, idx, typeof(T)) > 0;
        }

        static bool IsIntegral(Type t)
        {
            switch (Type.GetTypeCode(t))
            {
                case TypeCode.SByte: case TypeCode.Byte: case TypeCode.Int16: case TypeCode.UInt16:
                case TypeCode.Int32: case TypeCode.UInt32: case TypeCode.Int64: case TypeCode.UInt64: case TypeCode.Char:
                    return !t.IsEnum;
            }
            return false;
        }

        static bool IsFloat(Type t)
        {
            return t == typeof(float) || t == typeof(double) || t == typeof(decimal);
        }

        static bool IsDelegate(Type t)
        {
            return typeof(Delegate).IsAssignableFrom(t) && t != typeof(Delegate) && t != typeof(MulticastDelegate);
        }

        static bool TableConvertible(Type t)
        {
            if (t.IsArray) return true;
            if (t.IsInterface)
            {
                if (!t.IsGenericType) return false;
                Type g = t.GetGenericTypeDefinition();
                return g == typeof(IList<>) || g == typeof(IEnumerable<>) || g == typeof(ICollection<>) || g == typeof(IDictionary<,>);
            }
            if (t.IsAbstract || t.IsPointer || t.IsByRefLike || typeof(Delegate).IsAssignableFrom(t) || typeof(UnityEngine.Object).IsAssignableFrom(t)) return false;
            if (t.IsPrimitive || t.IsEnum || t == typeof(string)) return false;
            return t.IsValueType || t.GetConstructor(Type.EmptyTypes) != null;
        }

        // How well the Lua value at idx fits type: 0 not at all, higher is better.
        internal int Score(IntPtr L, int idx, Type type)
        {
            KLua s = LuaAPI.S(L);
            if (type.IsByRef) type = type.GetElementType();
            Type under = Nullable.GetUnderlyingType(type);
            LuaType lt = s.Type(idx);
            if (under != null && (lt == LuaType.Nil || lt == LuaType.None)) return 2;
            type = under ?? type;
            if (type == typeof(object) && lt != LuaType.UserData) return 1;
            switch (lt)
            {
                case LuaType.None:
                case LuaType.Nil:
                    return type.IsValueType ? 0 : 1;
                case LuaType.Number:
                    if (IsIntegral(type)) return s.IsInteger(idx) ? 3 : 1;
                    if (IsFloat(type)) return s.IsInteger(idx) ? 2 : 3;
                    return type.IsEnum ? 2 : 0;
                case LuaType.String:
                    if (type == typeof(string)) return 3;
                    return type == typeof(byte[]) ? 1 : 0;
                case LuaType.Boolean:
                    return type == typeof(bool) ? 3 : 0;
                case LuaType.UserData:
                    object o = FastGetCSObj(L, idx);
                    if (o == null) return 0;
                    if (o.GetType() == type) return 4;
                    if (type == typeof(object)) return 1;
                    if (type.IsInstanceOfType(o)) return 3;
                    if (o is Enum && IsIntegral(type)) return 1;
                    return 0;
                case LuaType.LightUserData:
                    return type == typeof(IntPtr) ? 3 : 0;
                case LuaType.Table:
                    if (type == typeof(LuaTable)) return 3;
                    if (type == typeof(Type)) return TableType(L, idx) != null ? 2 : 0;
                    return TableConvertible(type) ? 1 : 0;
                case LuaType.Function:
                    if (type == typeof(LuaFunction)) return 3;
                    return IsDelegate(type) ? 2 : 0;
            }
            return 0;
        }

        Type TableType(IntPtr L, int idx)
        {
            KLua s = LuaAPI.S(L);
            idx = s.AbsIndex(idx);
            LuaAPI.lua_pushstring(L, "UnderlyingSystemType");
            s.RawGet(idx);
            Type t = FastGetCSObj(L, -1) as Type;
            s.Pop(1);
            return t;
        }

        static object NumberTo(Type type, long l, double d, bool isInt)
        {
            object v = isInt ? l : IsFloat(type) ? d : (object)(long)d;
            return type.IsEnum ? Enum.ToObject(type, v) : Convert.ChangeType(v, type);
        }

        public object GetObject(IntPtr L, int idx, Type type)
        {
            KLua s = LuaAPI.S(L);
            s.CheckStack(8);
            idx = s.AbsIndex(idx);
            if (type.IsByRef) type = type.GetElementType();
            LuaType lt = s.Type(idx);
            Type under = Nullable.GetUnderlyingType(type);
            if (under != null && (lt == LuaType.Nil || lt == LuaType.None)) return null;
            type = under ?? type;
            switch (lt)
            {
                case LuaType.None:
                case LuaType.Nil:
                    return type.IsValueType && type != typeof(void) ? Activator.CreateInstance(type) : null;
                case LuaType.Number:
                    {
                        bool isInt = s.IsInteger(idx);
                        long l = isInt ? s.ToInteger(idx) : 0;
                        double d = isInt ? l : s.ToNumber(idx);
                        if (type == typeof(object)) return isInt ? (object)l : d;
                        if (type.IsEnum || IsIntegral(type) || IsFloat(type)) return NumberTo(type, l, d, isInt);
                        if (type == typeof(string)) return isInt ? l.ToString() : d.ToString("R", System.Globalization.CultureInfo.InvariantCulture);
                        break;
                    }
                case LuaType.String:
                    {
                        if (type == typeof(byte[])) return s.ToBuffer(idx, false);
                        string str = LuaAPI.lua_tostring(L, idx);
                        if (type == typeof(string) || type == typeof(object)) return str;
                        if (type.IsEnum) return Enum.Parse(type, str);
                        if (IsIntegral(type) || IsFloat(type))
                        {
                            double d;
                            if (double.TryParse(str, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out d))
                                return NumberTo(type, (long)d, d, d == Math.Floor(d) && Math.Abs(d) < 9e15);
                        }
                        if (type == typeof(bool)) return str == "true";
                        break;
                    }
                case LuaType.Boolean:
                    if (type == typeof(bool) || type == typeof(object)) return s.ToBoolean(idx);
                    if (type == typeof(string)) return s.ToBoolean(idx) ? "true" : "false";
                    break;
                case LuaType.UserData:
                    {
                        object o = FastGetCSObj(L, idx);
                        if (o == null) return null;
                        if (type.IsInstanceOfType(o)) return o;
                        if (o is Enum && (IsIntegral(type) || IsFloat(type))) return Convert.ChangeType(o, type);
                        break;
                    }
                case LuaType.LightUserData:
                    if (type == typeof(IntPtr) || type == typeof(object)) return s.ToUserData(idx);
                    break;
                case LuaType.Table:
                    if (type == typeof(LuaTable) || type == typeof(object))
                    {
                        s.PushCopy(idx);
                        return new LuaTable(s.Ref(LuaRegistry.Index), luaEnv);
                    }
                    if (type == typeof(Type))
                    {
                        Type t = TableType(L, idx);
                        if (t != null) return t;
                        break;
                    }
                    if (TableConvertible(type)) return TableTo(L, idx, type);
                    break;
                case LuaType.Function:
                    if (type == typeof(LuaFunction) || type == typeof(object))
                    {
                        s.PushCopy(idx);
                        return new LuaFunction(s.Ref(LuaRegistry.Index), luaEnv);
                    }
                    if (typeof(Delegate).IsAssignableFrom(type)) return CreateDelegate(type, L, idx);
                    break;
            }
            throw new InvalidCastException("can not convert a Lua " + s.TypeName(lt) + " to " + type.FullName);
        }

        static Type GenericArg(Type t, Type def, int i)
        {
            if (t.IsGenericType && t.GetGenericTypeDefinition() == def) return t.GetGenericArguments()[i];
            foreach (Type it in t.GetInterfaces())
                if (it.IsGenericType && it.GetGenericTypeDefinition() == def) return it.GetGenericArguments()[i];
            return null;
        }

        static bool Skipped(Exception e)
        {
            return e is InvalidCastException || e is FormatException || e is OverflowException || e is ArgumentException;
        }

        // A Lua table as an array, list, dictionary or an object filled by field name.
        object TableTo(IntPtr L, int idx, Type type)
        {
            KLua s = LuaAPI.S(L);
            if (type.IsInterface)
            {
                Type g = type.GetGenericTypeDefinition();
                Type[] args = type.GetGenericArguments();
                type = g == typeof(IDictionary<,>) ? typeof(Dictionary<,>).MakeGenericType(args) : typeof(List<>).MakeGenericType(args);
            }
            Type le = type.IsArray ? type.GetElementType() : GenericArg(type, typeof(IList<>), 0);
            if (le != null)
            {
                int n = s.RawLen(idx);
                IList list = type.IsArray ? Array.CreateInstance(le, n) : (IList)Activator.CreateInstance(type);
                for (int i = 0; i < n; i++)
                {
                    s.RawGetInteger(idx, i + 1);
                    try
                    {
                        object v = GetObject(L, -1, le);
                        if (type.IsArray) list[i] = v;
                        else list.Add(v);
                    }
                    finally { s.Pop(1); }
                }
                return list;
            }
            Type dk = GenericArg(type, typeof(IDictionary<,>), 0), dv = GenericArg(type, typeof(IDictionary<,>), 1);
            object obj = Activator.CreateInstance(type);
            s.PushNil();
            while (s.Next(idx))
            {
                try
                {
                    if (dk != null)
                    {
                        if (Score(L, -2, dk) > 0) ((IDictionary)obj)[GetObject(L, -2, dk)] = GetObject(L, -1, dv);
                        continue;
                    }
                    if (s.Type(-2) != LuaType.String) continue;
                    string name = LuaAPI.lua_tostring(L, -2);
                    FieldInfo f = type.GetField(name, BindingFlags.Public | BindingFlags.Instance);
                    if (f != null && !f.IsInitOnly)
                    {
                        f.SetValue(obj, GetObject(L, -1, f.FieldType));
                        continue;
                    }
                    PropertyInfo p = type.GetProperty(name, BindingFlags.Public | BindingFlags.Instance);
                    if (p != null && p.CanWrite && p.GetIndexParameters().Length == 0)
                        p.SetValue(obj, GetObject(L, -1, p.PropertyType));
                }
                catch (Exception e) when (Skipped(e)) { }
                finally { s.Pop(1); }
            }
            return obj;
        }

        class CacheKeyComparer : IEqualityComparer<object>
        {
            public new bool Equals(object a, object b)
            {
                return a is Enum ? a.Equals(b) : ReferenceEquals(a, b);
            }

            public int GetHashCode(object o)
            {
                return o is Enum ? o.GetHashCode() : RuntimeHelpers.GetHashCode(o);
            }
        }
    }
}
