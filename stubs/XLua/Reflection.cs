// Stand-in for xLua's reflection wrapping (xLua is not here): members of types without a generated wrapper, overloads chosen by the Lua arguments.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using KeraLua;
using KLua = KeraLua.Lua;
using LuaAPI = XLua.LuaDLL.Lua;

namespace XLua
{
    internal abstract class LuaCallable
    {
        internal abstract int Call(IntPtr L, ObjectTranslator translator);

        protected static object Self(IntPtr L, ObjectTranslator translator, Type type, string what)
        {
            object o = translator.FastGetCSObj(L, 1);
            if (o == null || !type.IsInstanceOfType(o)) throw new LuaArgException("invalid arguments to " + what + "! (call it with ':')");
            return o;
        }
    }

    // A Lua-facing argument error (raised in Lua with its own message).
    internal class LuaArgException : Exception
    {
        public LuaArgException(string msg) : base(msg) { }
    }

    internal class MethodCallable : LuaCallable
    {
        readonly string what;
        readonly Type type;
        readonly MethodBase[] methods;
        readonly ParameterInfo[][] pars;
        readonly bool isStatic;
        readonly bool skipFirst;

        // isStatic: no self; skipFirst: Lua's first argument is not passed (the class table of a constructor call).
        public MethodCallable(Type type, string name, MethodBase[] methods, bool isStatic, bool skipFirst)
        {
            this.type = type;
            this.what = skipFirst ? TypeName(type) + " constructor" : TypeName(type) + "." + name;
            this.methods = methods;
            this.pars = methods.Select(m => m.GetParameters()).ToArray();
            this.isStatic = isStatic;
            this.skipFirst = skipFirst;
        }

        internal static string TypeName(Type t)
        {
            if (!t.IsGenericType) return (t.FullName ?? t.Name).Replace('+', '.');
            string name = t.GetGenericTypeDefinition().FullName.Replace('+', '.');
            int tick = name.IndexOf('`');
            if (tick > 0) name = name.Substring(0, tick);
            return t.IsGenericTypeDefinition ? name : name + "<" + string.Join(", ", t.GetGenericArguments().Select(TypeName)) + ">";
        }

        static bool IsOut(ParameterInfo p)
        {
            return p.IsOut && !p.IsIn && p.ParameterType.IsByRef;
        }

        static bool IsParams(ParameterInfo[] ps, int i)
        {
            return i == ps.Length - 1 && ps[i].ParameterType.IsArray && ps[i].IsDefined(typeof(ParamArrayAttribute), false);
        }

        // Score of the overload for the Lua arguments first..top, or -1.
        int Match(IntPtr L, ObjectTranslator tr, ParameterInfo[] ps, int first, int top)
        {
            int arg = first, score = 1;
            for (int i = 0; i < ps.Length; i++)
            {
                ParameterInfo p = ps[i];
                if (IsOut(p)) continue;
                if (IsParams(ps, i))
                {
                    Type elem = p.ParameterType.GetElementType();
                    if (arg == top && tr.Score(L, arg, p.ParameterType) > 1) return score + 2;
                    for (; arg <= top; arg++)
                    {
                        int sc = tr.Score(L, arg, elem);
                        if (sc == 0) return -1;
                        score += sc;
                    }
                    return score;
                }
                if (arg > top)
                {
                    if (p.IsOptional || p.HasDefaultValue) { score -= 1; continue; }
                    return -1;
                }
                int a = tr.Score(L, arg, p.ParameterType);
                if (a == 0) return -1;
                score += a;
                arg++;
            }
            return arg > top ? score + 1 : -1;
        }

        object[] Args(IntPtr L, ObjectTranslator tr, ParameterInfo[] ps, int first, int top)
        {
            object[] args = new object[ps.Length];
            int arg = first;
            for (int i = 0; i < ps.Length; i++)
            {
                ParameterInfo p = ps[i];
                Type pt = p.ParameterType.IsByRef ? p.ParameterType.GetElementType() : p.ParameterType;
                if (IsOut(p))
                {
                    args[i] = pt.IsValueType ? Activator.CreateInstance(pt) : null;
                    continue;
                }
                if (IsParams(ps, i))
                {
                    if (arg == top && tr.Score(L, arg, pt) > 1)
                    {
                        args[i] = tr.GetObject(L, arg, pt);
                        break;
                    }
                    Type elem = pt.GetElementType();
                    Array rest = Array.CreateInstance(elem, Math.Max(0, top - arg + 1));
                    for (int k = 0; arg <= top; arg++, k++) rest.SetValue(tr.GetObject(L, arg, elem), k);
                    args[i] = rest;
                    break;
                }
                if (arg > top)
                {
                    args[i] = p.HasDefaultValue ? p.DefaultValue : Type.Missing;
                    continue;
                }
                args[i] = tr.GetObject(L, arg++, pt);
            }
            return args;
        }

        internal override int Call(IntPtr L, ObjectTranslator tr)
        {
            KLua s = LuaAPI.S(L);
            int top = s.GetTop();
            object self = null;
            int first = 1;
            if (skipFirst) first = 2;
            else if (!isStatic)
            {
                self = Self(L, tr, type, what);
                first = 2;
            }
            int best = -1, bestScore = -1;
            for (int i = 0; i < methods.Length; i++)
            {
                int sc = Match(L, tr, pars[i], first, top);
                if (sc > bestScore) { best = i; bestScore = sc; }
            }
            if (best < 0) throw new LuaArgException("invalid arguments to " + what + "!");
            MethodBase m = methods[best];
            ParameterInfo[] ps = pars[best];
            object[] args = Args(L, tr, ps, first, top);
            object ret;
            try
            {
                ret = m is ConstructorInfo ci ? ci.Invoke(args) : m.Invoke(self, args);
            }
            catch (TargetInvocationException e)
            {
                throw e.InnerException ?? e;
            }
            s.SetTop(top);
            int n = 0;
            if (m is ConstructorInfo || ((MethodInfo)m).ReturnType != typeof(void))
            {
                tr.PushAny(L, ret);
                n++;
            }
            for (int i = 0; i < ps.Length; i++)
            {
                if (!ps[i].ParameterType.IsByRef) continue;
                tr.PushAny(L, args[i]);
                n++;
            }
            return n;
        }
    }

    internal class ConstructorCallable : LuaCallable
    {
        readonly Type type;
        readonly MethodCallable ctors;

        public ConstructorCallable(Type type)
        {
            this.type = type;
            ConstructorInfo[] cs = type.GetConstructors(BindingFlags.Public | BindingFlags.Instance);
            if (cs.Length > 0) ctors = new MethodCallable(type, ".ctor", cs, false, true);
        }

        internal override int Call(IntPtr L, ObjectTranslator tr)
        {
            if (type.IsValueType && LuaAPI.lua_gettop(L) == 1)
            {
                tr.PushAny(L, Activator.CreateInstance(type));
                return 1;
            }
            if (ctors == null || type.IsAbstract)
                throw new LuaArgException(MethodCallable.TypeName(type) + " does not have a constructor!");
            return ctors.Call(L, tr);
        }
    }

    internal class MemberGetter : LuaCallable
    {
        readonly Type type;
        readonly MemberInfo member;
        readonly bool isStatic;

        public MemberGetter(Type type, MemberInfo member, bool isStatic)
        {
            this.type = type;
            this.member = member;
            this.isStatic = isStatic;
        }

        internal object Value(object self)
        {
            FieldInfo f = member as FieldInfo;
            return f != null ? f.GetValue(self) : ((PropertyInfo)member).GetValue(self);
        }

        internal override int Call(IntPtr L, ObjectTranslator tr)
        {
            object self = isStatic ? null : Self(L, tr, type, MethodCallable.TypeName(type) + "." + member.Name);
            object v;
            try { v = Value(self); }
            catch (TargetInvocationException e) { throw e.InnerException ?? e; }
            tr.PushAny(L, v);
            return 1;
        }
    }

    internal class MemberSetter : LuaCallable
    {
        readonly Type type;
        readonly MemberInfo member;
        readonly bool isStatic;

        public MemberSetter(Type type, MemberInfo member, bool isStatic)
        {
            this.type = type;
            this.member = member;
            this.isStatic = isStatic;
        }

        // Sets from the Lua value at valueIdx.
        internal void Set(IntPtr L, ObjectTranslator tr, object self, int valueIdx)
        {
            FieldInfo f = member as FieldInfo;
            Type mt = f != null ? f.FieldType : ((PropertyInfo)member).PropertyType;
            if (tr.Score(L, valueIdx, mt) == 0)
                throw new LuaArgException("invalid value for " + MethodCallable.TypeName(type) + "." + member.Name + ": " + MethodCallable.TypeName(mt) + " expected");
            object v = tr.GetObject(L, valueIdx, mt);
            try
            {
                if (f != null) f.SetValue(self, v);
                else ((PropertyInfo)member).SetValue(self, v);
            }
            catch (TargetInvocationException e) { throw e.InnerException ?? e; }
        }

        internal override int Call(IntPtr L, ObjectTranslator tr)
        {
            if (isStatic) Set(L, tr, null, 1);
            else Set(L, tr, Self(L, tr, type, MethodCallable.TypeName(type) + "." + member.Name), 2);
            return 0;
        }
    }

    // obj:Event('+', f) / obj:Event('-', f), CS.T.Event('+', f) for static events.
    internal class EventCallable : LuaCallable
    {
        readonly Type type;
        readonly EventInfo ev;
        readonly bool isStatic;

        public EventCallable(Type type, EventInfo ev, bool isStatic)
        {
            this.type = type;
            this.ev = ev;
            this.isStatic = isStatic;
        }

        internal override int Call(IntPtr L, ObjectTranslator tr)
        {
            string what = MethodCallable.TypeName(type) + "." + ev.Name;
            object self = isStatic ? null : Self(L, tr, type, what);
            int op = isStatic ? 1 : 2;
            string sop = LuaAPI.lua_type(L, op) == LuaTypes.LUA_TSTRING ? LuaAPI.lua_tostring(L, op) : null;
            if ((sop != "+" && sop != "-") || LuaAPI.lua_gettop(L) != op + 1 || tr.Score(L, op + 1, ev.EventHandlerType) == 0)
                throw new LuaArgException("invalid arguments to " + what + "!");
            Delegate d = tr.CreateDelegate(ev.EventHandlerType, L, op + 1);
            try
            {
                if (sop == "+") ev.AddEventHandler(self, d);
                else ev.RemoveEventHandler(self, d);
            }
            catch (TargetInvocationException e) { throw e.InnerException ?? e; }
            return 0;
        }
    }

    internal class GenericTypeCallable : LuaCallable
    {
        readonly Type def;

        public GenericTypeCallable(Type def)
        {
            this.def = def;
        }

        internal override int Call(IntPtr L, ObjectTranslator tr)
        {
            int n = LuaAPI.lua_gettop(L);
            Type[] args = new Type[n];
            for (int i = 0; i < n; i++)
            {
                args[i] = tr.Score(L, i + 1, typeof(Type)) > 0 ? tr.GetObject(L, i + 1, typeof(Type)) as Type : null;
                if (args[i] == null) throw new LuaArgException("invalid arguments to " + MethodCallable.TypeName(def) + ": class tables expected");
            }
            if (n != def.GetGenericArguments().Length) throw new LuaArgException(MethodCallable.TypeName(def) + " takes " + def.GetGenericArguments().Length + " type arguments");
            tr.PushClassTable(L, def.MakeGenericType(args));
            return 1;
        }
    }

    public partial class StaticLuaCallbacks
    {
        const BindingFlags InstanceFlags = BindingFlags.Public | BindingFlags.Instance;
        const BindingFlags StaticFlags = BindingFlags.Public | BindingFlags.Static | BindingFlags.FlattenHierarchy;

        static int Guard(IntPtr L, Func<ObjectTranslator, int> body)
        {
            try
            {
                return body(ObjectTranslatorPool.Instance.Find(L));
            }
            catch (LuaArgException e) { return LuaAPI.luaL_error(L, e.Message); }
            catch (LuaException e) { return LuaAPI.luaL_error(L, e.Message); }
            catch (TargetInvocationException e) { return LuaAPI.luaL_error(L, "c# exception:" + (e.InnerException ?? e)); }
            catch (Exception e) { return LuaAPI.luaL_error(L, "c# exception:" + e); }
        }

        internal static readonly KeraLua.LuaFunction InvokeFn = L => Guard(L, tr =>
        {
            int id = (int)LuaAPI.lua_tointeger(L, 1);
            LuaAPI.lua_remove(L, 1);
            return tr.callables[id].Call(L, tr);
        });

        internal static readonly KeraLua.LuaFunction LogFn = L => Guard(L, tr =>
        {
            UnityEngine.Debug.Log(LuaAPI.lua_tostring(L, 1));
            return 0;
        });

        internal static readonly KeraLua.LuaFunction GcFn = L =>
        {
            try
            {
                ObjectTranslator tr = ObjectTranslatorPool.Instance.Find(L);
                if (tr != null) tr.ReleaseObject(ObjectTranslator.UserDataIndex(LuaAPI.S(L), 1));
            }
            catch (Exception) { }
            return 0;
        };

        internal static readonly KeraLua.LuaFunction ToStringFn = L => Guard(L, tr =>
        {
            object o = tr.FastGetCSObj(L, 1);
            LuaAPI.lua_pushstring(L, o == null ? "null" : o.ToString());
            return 1;
        });

        internal static readonly KeraLua.LuaFunction EqFn = L => Guard(L, tr =>
        {
            object a = tr.FastGetCSObj(L, 1), b = tr.FastGetCSObj(L, 2);
            LuaAPI.lua_pushboolean(L, a != null && (ReferenceEquals(a, b) || a.Equals(b)));
            return 1;
        });

        // (fullName) -> the class table of that type, or nil.
        internal static readonly KeraLua.LuaFunction FindTypeFn = L => Guard(L, tr =>
        {
            string name = LuaAPI.lua_tostring(L, 1);
            Type t = FindType(name);
            if (t != null)
            {
                tr.PushClassTable(L, t);
                return 1;
            }
            // CS.System.Collections.Generic.List(CS.System.Int32): a generic definition closed over class tables
            for (int n = 1; n <= 4; n++)
            {
                Type def = FindType(name + "`" + n);
                if (def == null) continue;
                tr.PushCallable(L, "generic:" + def.AssemblyQualifiedName, () => new GenericTypeCallable(def));
                return 1;
            }
            LuaAPI.lua_pushnil(L);
            return 1;
        });

        static readonly Dictionary<string, Type> s_types = new Dictionary<string, Type>();
        static bool s_referencesLoaded;

        internal static Type FindType(string name)
        {
            Type t;
            lock (s_types)
            {
                if (s_types.TryGetValue(name, out t)) return t;
                if (!s_referencesLoaded)
                {
                    s_referencesLoaded = true;
                    foreach (AssemblyName an in typeof(StaticLuaCallbacks).Assembly.GetReferencedAssemblies())
                    {
                        try { Assembly.Load(an); } catch (Exception) { }
                    }
                }
                foreach (Assembly asm in AppDomain.CurrentDomain.GetAssemblies())
                {
                    t = asm.GetType(name, false);
                    if (t != null && (t.IsPublic || t.IsNestedPublic)) break;
                    t = null;
                }
                s_types[name] = t;
                return t;
            }
        }

        static IEnumerable<MethodInfo> ExtensionMethods(Type t, string name)
        {
            Dictionary<Type, IEnumerable<MethodInfo>> map = InternalGlobals.extensionMethodMap;
            if (map == null) return Enumerable.Empty<MethodInfo>();
            return map.Where(kv => kv.Key.IsAssignableFrom(t)).SelectMany(kv => kv.Value).Where(m => m.Name == name).Distinct();
        }

        // Caches value at key in the table at tableIdx and leaves it on the stack.
        static void CacheIn(IntPtr L, int tableIdx, int keyIdx)
        {
            LuaAPI.lua_pushvalue(L, keyIdx);
            LuaAPI.lua_pushvalue(L, -2);
            LuaAPI.lua_rawset(L, tableIdx);
        }

        // (obj, key, methods, getters): an instance member not in the wrapper's tables.
        internal static readonly KeraLua.LuaFunction ObjGetFn = L => Guard(L, tr =>
        {
            object obj = tr.FastGetCSObj(L, 1);
            if (obj == null) throw new LuaArgException("attempt to index an invalid C# object");
            Type t = obj.GetType();
            LuaTypes kt = LuaAPI.lua_type(L, 2);
            if (kt == LuaTypes.LUA_TNUMBER)
            {
                int i = LuaAPI.xlua_tointeger(L, 2);
                Array arr = obj as Array;
                if (arr != null)
                {
                    if (i < 0 || i >= arr.Length) throw new LuaArgException("index out of range: " + i + " (Length " + arr.Length + ")");
                    if (InternalGlobals.genTryArrayGetPtr != null && InternalGlobals.genTryArrayGetPtr(t, L, tr, obj, i)) return 1;
                    tr.PushAny(L, arr.GetValue(i));
                    return 1;
                }
                IList list = obj as IList;
                if (list != null)
                {
                    if (i < 0 || i >= list.Count) throw new LuaArgException("index out of range: " + i + " (Count " + list.Count + ")");
                    tr.PushAny(L, list[i]);
                    return 1;
                }
                throw new LuaArgException(MethodCallable.TypeName(t) + " can not be indexed by a number");
            }
            if (kt != LuaTypes.LUA_TSTRING) throw new LuaArgException("invalid key to index a " + MethodCallable.TypeName(t));
            string name = LuaAPI.lua_tostring(L, 2);
            string tk = t.AssemblyQualifiedName + "|" + name;
            MethodBase[] ms = t.GetMethods(InstanceFlags).Where(m => m.Name == name && !m.ContainsGenericParameters).ToArray();
            if (ms.Length > 0)
            {
                tr.PushCallable(L, "m:" + tk, () => new MethodCallable(t, name, ms, false, false));
                CacheIn(L, 3, 2);
                return 1;
            }
            PropertyInfo p = t.GetProperties(InstanceFlags).FirstOrDefault(x => x.Name == name && x.GetIndexParameters().Length == 0 && x.CanRead);
            FieldInfo f = p == null ? t.GetField(name, InstanceFlags) : null;
            if (p != null || f != null)
            {
                MemberGetter g = new MemberGetter(t, (MemberInfo)p ?? f, false);
                tr.PushCallable(L, "g:" + tk, () => g);
                LuaAPI.lua_pushvalue(L, 2);
                LuaAPI.lua_insert(L, -2);
                LuaAPI.lua_rawset(L, 4);
                object v;
                try { v = g.Value(obj); }
                catch (TargetInvocationException e) { throw e.InnerException ?? e; }
                tr.PushAny(L, v);
                return 1;
            }
            EventInfo ev = t.GetEvent(name, InstanceFlags);
            if (ev != null)
            {
                tr.PushCallable(L, "e:" + tk, () => new EventCallable(t, ev, false));
                CacheIn(L, 3, 2);
                return 1;
            }
            MethodBase[] ext = ExtensionMethods(t, name).Cast<MethodBase>().ToArray();
            if (ext.Length > 0)
            {
                tr.PushCallable(L, "x:" + tk, () => new MethodCallable(t, name, ext, true, false));
                CacheIn(L, 3, 2);
                return 1;
            }
            throw new LuaArgException(MethodCallable.TypeName(t) + " has no member '" + name + "'");
        });

        // (obj, key, value, setters)
        internal static readonly KeraLua.LuaFunction ObjSetFn = L => Guard(L, tr =>
        {
            object obj = tr.FastGetCSObj(L, 1);
            if (obj == null) throw new LuaArgException("attempt to index an invalid C# object");
            Type t = obj.GetType();
            LuaTypes kt = LuaAPI.lua_type(L, 2);
            if (kt == LuaTypes.LUA_TNUMBER)
            {
                int i = LuaAPI.xlua_tointeger(L, 2);
                Array arr = obj as Array;
                if (arr != null)
                {
                    if (i < 0 || i >= arr.Length) throw new LuaArgException("index out of range: " + i + " (Length " + arr.Length + ")");
                    if (InternalGlobals.genTryArraySetPtr != null && InternalGlobals.genTryArraySetPtr(t, L, tr, obj, i, 3)) return 0;
                    arr.SetValue(tr.GetObject(L, 3, t.GetElementType()), i);
                    return 0;
                }
                PropertyInfo item = t.IsValueType ? t.GetProperty("Item", new[] { typeof(int) }) : null;
                if (item != null && item.CanWrite)
                {
                    item.SetValue(obj, tr.GetObject(L, 3, item.PropertyType), new object[] { i });
                    return 0;
                }
                IList list = obj as IList;
                if (list != null)
                {
                    if (i < 0 || i >= list.Count) throw new LuaArgException("index out of range: " + i + " (Count " + list.Count + ")");
                    Type et = t.IsGenericType ? t.GetGenericArguments()[0] : typeof(object);
                    list[i] = tr.GetObject(L, 3, et);
                    return 0;
                }
            }
            string name = kt == LuaTypes.LUA_TSTRING ? LuaAPI.lua_tostring(L, 2) : null;
            PropertyInfo p = name == null ? null : t.GetProperties(InstanceFlags).FirstOrDefault(x => x.Name == name && x.GetIndexParameters().Length == 0 && x.CanWrite);
            FieldInfo f = p == null && name != null ? t.GetField(name, InstanceFlags) : null;
            if (f != null && (f.IsInitOnly || f.IsLiteral)) f = null;
            if (p == null && f == null) throw new LuaArgException("cannot set " + name + ", no such field in " + MethodCallable.TypeName(t));
            MemberSetter st = new MemberSetter(t, (MemberInfo)p ?? f, false);
            st.Set(L, tr, obj, 3);
            tr.PushCallable(L, "s:" + t.AssemblyQualifiedName + "|" + name, () => st);
            LuaAPI.lua_pushvalue(L, 2);
            LuaAPI.lua_insert(L, -2);
            LuaAPI.lua_rawset(L, 4);
            return 0;
        });

        // (typeId, key, cls, getters): a static member not in the class table.
        internal static readonly KeraLua.LuaFunction ClsGetFn = L => Guard(L, tr =>
        {
            Type t = tr.typeList[(int)LuaAPI.lua_tointeger(L, 1)];
            if (LuaAPI.lua_type(L, 2) != LuaTypes.LUA_TSTRING) throw new LuaArgException("invalid key to index " + MethodCallable.TypeName(t));
            string name = LuaAPI.lua_tostring(L, 2);
            string tk = t.AssemblyQualifiedName + "|" + name;
            Type nested = t.GetNestedType(name, BindingFlags.Public);
            if (nested != null)
            {
                tr.PushClassTable(L, nested);
                CacheIn(L, 3, 2);
                return 1;
            }
            MethodBase[] ms = t.GetMethods(StaticFlags).Where(m => m.Name == name && !m.ContainsGenericParameters).ToArray();
            if (ms.Length > 0)
            {
                tr.PushCallable(L, "sm:" + tk, () => new MethodCallable(t, name, ms, true, false));
                CacheIn(L, 3, 2);
                return 1;
            }
            FieldInfo f = t.GetField(name, StaticFlags);
            if (f != null && f.IsLiteral)
            {
                tr.PushAny(L, f.GetValue(null));
                CacheIn(L, 3, 2);
                return 1;
            }
            PropertyInfo p = f == null ? t.GetProperties(StaticFlags).FirstOrDefault(x => x.Name == name && x.GetIndexParameters().Length == 0 && x.CanRead) : null;
            if (p != null || f != null)
            {
                MemberGetter g = new MemberGetter(t, (MemberInfo)p ?? f, true);
                tr.PushCallable(L, "sg:" + tk, () => g);
                LuaAPI.lua_pushvalue(L, 2);
                LuaAPI.lua_insert(L, -2);
                LuaAPI.lua_rawset(L, 4);
                object v;
                try { v = g.Value(null); }
                catch (TargetInvocationException e) { throw e.InnerException ?? e; }
                tr.PushAny(L, v);
                return 1;
            }
            EventInfo ev = t.GetEvent(name, StaticFlags);
            if (ev != null)
            {
                tr.PushCallable(L, "se:" + tk, () => new EventCallable(t, ev, true));
                CacheIn(L, 3, 2);
                return 1;
            }
            throw new LuaArgException(MethodCallable.TypeName(t) + " has no static member '" + name + "'");
        });

        // (typeId, key, value, setters)
        internal static readonly KeraLua.LuaFunction ClsSetFn = L => Guard(L, tr =>
        {
            Type t = tr.typeList[(int)LuaAPI.lua_tointeger(L, 1)];
            string name = LuaAPI.lua_type(L, 2) == LuaTypes.LUA_TSTRING ? LuaAPI.lua_tostring(L, 2) : null;
            PropertyInfo p = name == null ? null : t.GetProperties(StaticFlags).FirstOrDefault(x => x.Name == name && x.GetIndexParameters().Length == 0 && x.CanWrite);
            FieldInfo f = p == null && name != null ? t.GetField(name, StaticFlags) : null;
            if (f != null && (f.IsInitOnly || f.IsLiteral)) f = null;
            if (p == null && f == null) throw new LuaArgException("cannot set " + name + ", no such static field in " + MethodCallable.TypeName(t));
            MemberSetter st = new MemberSetter(t, (MemberInfo)p ?? f, true);
            st.Set(L, tr, null, 3);
            tr.PushCallable(L, "ss:" + t.AssemblyQualifiedName + "|" + name, () => st);
            LuaAPI.lua_pushvalue(L, 2);
            LuaAPI.lua_insert(L, -2);
            LuaAPI.lua_rawset(L, 4);
            return 0;
        });
    }
}
