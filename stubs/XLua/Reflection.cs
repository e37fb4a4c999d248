// Stand-in for xLua's reflection wrapping (xLua is not here): members of types without a generated wrapper, overloads chosen by the Lua arguments.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using KLua = KeraLua.Lua;
using LuaAPI = XLua.LuaDLL.Lua;
using static XLua.Reflect;

namespace XLua
{
    // A function Lua reaches through its id (ObjectTranslator.PushCallable).
    internal delegate int LuaCallable(IntPtr L, ObjectTranslator translator);

    // A Lua-facing argument error (raised in Lua with its own message).
    internal class LuaArgException : Exception
    {
        public LuaArgException(string msg) : base(msg) { }
    }

    internal static class Reflect
    {
        internal static string TypeName(Type t)
        {
            if (!t.IsGenericType) return (t.FullName ?? t.Name).Replace('+', '.');
            string name = t.GetGenericTypeDefinition().FullName.Replace('+', '.');
            int tick = name.IndexOf('`');
            if (tick > 0) name = name.Substring(0, tick);
            return t.IsGenericTypeDefinition ? name : name + "<" + string.Join(", ", t.GetGenericArguments().Select(TypeName)) + ">";
        }

        internal static object Self(IntPtr L, ObjectTranslator translator, Type type, string what)
        {
            object o = translator.FastGetCSObj(L, 1);
            if (o == null || !type.IsInstanceOfType(o)) throw new LuaArgException("invalid arguments to " + what + "! (call it with ':')");
            return o;
        }

        // A class table's __call: a value type's default value without arguments, else the constructor the arguments fit.
        internal static LuaCallable Constructor(Type type)
        {
            ConstructorInfo[] cs = type.GetConstructors(BindingFlags.Public | BindingFlags.Instance);
            LuaCallable ctors = cs.Length > 0 ? Methods(type, ".ctor", cs, false, true) : null;
            return (L, tr) =>
            {
                if (type.IsValueType && LuaAPI.lua_gettop(L) == 1)
                {
                    tr.PushAny(L, Activator.CreateInstance(type));
                    return 1;
                }
                if (ctors == null || type.IsAbstract) throw new LuaArgException(TypeName(type) + " does not have a constructor!");
                return ctors(L, tr);
            };
        }

        // Score of the overload for the Lua arguments first..top, or -1; fills args when given.
        static int Bind(IntPtr L, ObjectTranslator tr, ParameterInfo[] ps, int first, int top, object[] args)
        {
            int arg = first, score = 1;
            for (int i = 0; i < ps.Length; i++)
            {
                ParameterInfo p = ps[i];
                Type pt = p.ParameterType.IsByRef ? p.ParameterType.GetElementType() : p.ParameterType;
                if (p.IsOut && !p.IsIn && p.ParameterType.IsByRef)
                {
                    if (args != null) args[i] = pt.IsValueType ? Activator.CreateInstance(pt) : null;
                    continue;
                }
                if (i == ps.Length - 1 && pt.IsArray && p.IsDefined(typeof(ParamArrayAttribute), false))
                {
                    if (arg == top && tr.Score(L, arg, pt) > 1)
                    {
                        if (args != null) args[i] = tr.GetObject(L, arg, pt);
                        return score + 2;
                    }
                    Type elem = pt.GetElementType();
                    Array rest = Array.CreateInstance(elem, Math.Max(0, top - arg + 1));
                    for (int k = 0; arg <= top; arg++, k++)
                    {
                        int sc = tr.Score(L, arg, elem);
                        if (sc == 0) return -1;
                        score += sc;
                        if (args != null) rest.SetValue(tr.GetObject(L, arg, elem), k);
                    }
                    if (args != null) args[i] = rest;
                    return score;
                }
                if (arg > top)
                {
                    if (!p.IsOptional && !p.HasDefaultValue) return -1;
                    if (args != null) args[i] = p.HasDefaultValue ? p.DefaultValue : Type.Missing;
                    score -= 1;
                    continue;
                }
                int a = tr.Score(L, arg, pt);
                if (a == 0) return -1;
                score += a;
                if (args != null) args[i] = tr.GetObject(L, arg, pt);
                arg++;
            }
            return arg > top ? score + 1 : -1;
        }

        // The overload of methods that fits the Lua arguments best; isStatic: no self; skipFirst: Lua's first argument
        // (a constructor call's class table) is not passed.
        internal static LuaCallable Methods(Type type, string name, MethodBase[] methods, bool isStatic, bool skipFirst = false)
        {
            string what = skipFirst ? TypeName(type) + " constructor" : TypeName(type) + "." + name;
            ParameterInfo[][] pars = methods.Select(m => m.GetParameters()).ToArray();
            return (L, tr) =>
            {
                KLua s = LuaAPI.S(L);
                int top = s.GetTop();
                object self = isStatic || skipFirst ? null : Self(L, tr, type, what);
                int first = isStatic ? 1 : 2;
                int best = -1, bestScore = -1;
                for (int i = 0; i < methods.Length; i++)
                {
                    int sc = Bind(L, tr, pars[i], first, top, null);
                    if (sc > bestScore) { best = i; bestScore = sc; }
                }
                if (best < 0) throw new LuaArgException("invalid arguments to " + what + "!");
                MethodBase m = methods[best];
                ParameterInfo[] ps = pars[best];
                object[] args = new object[ps.Length];
                Bind(L, tr, ps, first, top, args);
                object ret = m is ConstructorInfo ci ? ci.Invoke(args) : m.Invoke(self, args);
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
            };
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
            catch (Exception e)
            {
                if (e is TargetInvocationException && e.InnerException != null) e = e.InnerException;
                return LuaAPI.luaL_error(L, e is LuaArgException || e is LuaException ? e.Message : "c# exception:" + e);
            }
        }

        internal static readonly KeraLua.LuaFunction InvokeFn = L => Guard(L, tr =>
        {
            int id = LuaAPI.xlua_tointeger(L, 1);
            LuaAPI.S(L).Remove(1);
            return tr.callables[id](L, tr);
        });

        internal static readonly KeraLua.LuaFunction LogFn = L => Guard(L, tr =>
        {
            UnityEngine.Debug.Log(LuaAPI.lua_tostring(L, 1));
            return 0;
        });

        internal static readonly KeraLua.LuaFunction GcFn = L => Guard(L, tr =>
        {
            tr.ReleaseObject(ObjectTranslator.UserDataIndex(LuaAPI.S(L), 1));
            return 0;
        });

        internal static readonly KeraLua.LuaFunction ToStringFn = L => Guard(L, tr =>
        {
            object o = tr.FastGetCSObj(L, 1);
            // A C# object is shown as its ToString() alone, and a missing one as "null", whereas
            // xLua's ToString appends ": " and the hash code and gives "<invalid c# object>" for a
            // missing object.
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
            for (int n = 1; n <= 4; n++)
            {
                Type def = FindType(name + "`" + n);
                if (def == null) continue;
                tr.PushCallable(L, "generic:" + def.AssemblyQualifiedName, () => Generic(def));
                return 1;
            }
            LuaAPI.S(L).PushNil();
            return 1;
        });

        // CS.System.Collections.Generic.List(CS.System.Int32): a generic definition closed over class tables.
        static LuaCallable Generic(Type def)
        {
            return (L, tr) =>
            {
                int n = LuaAPI.lua_gettop(L);
                Type[] args = new Type[n];
                for (int i = 0; i < n; i++)
                {
                    args[i] = tr.Score(L, i + 1, typeof(Type)) > 0 ? tr.GetObject(L, i + 1, typeof(Type)) as Type : null;
                    if (args[i] == null) throw new LuaArgException("invalid arguments to " + TypeName(def) + ": class tables expected");
                }
                if (n != def.GetGenericArguments().Length) throw new LuaArgException(TypeName(def) + " takes " + def.GetGenericArguments().Length + " type arguments");
                tr.PushClassTable(L, def.MakeGenericType(args));
                return 1;
            };
        }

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

        static MethodBase[] ExtensionMethods(Type t, string name)
        {
            Dictionary<Type, IEnumerable<MethodInfo>> map = InternalGlobals.extensionMethodMap;
            if (map == null) return new MethodBase[0];
            return map.Where(kv => kv.Key.IsAssignableFrom(t)).SelectMany(kv => kv.Value).Where(m => m.Name == name).Distinct().ToArray();
        }

        // Caches value at key in the table at tableIdx and leaves it on the stack.
        static void CacheIn(IntPtr L, int tableIdx, int keyIdx)
        {
            KLua s = LuaAPI.S(L);
            s.PushCopy(keyIdx);
            s.PushCopy(-2);
            s.RawSet(tableIdx);
        }

        // The public property or field name of t that can be read (or set).
        static MemberInfo Member(Type t, string name, BindingFlags flags, bool set)
        {
            PropertyInfo p = t.GetProperties(flags).FirstOrDefault(x => x.Name == name && x.GetIndexParameters().Length == 0 && (set ? x.CanWrite : x.CanRead));
            FieldInfo f = p == null ? t.GetField(name, flags) : null;
            if (set && f != null && (f.IsInitOnly || f.IsLiteral)) f = null;
            return (MemberInfo)p ?? f;
        }

        static object Value(MemberInfo m, object self)
        {
            FieldInfo f = m as FieldInfo;
            return f != null ? f.GetValue(self) : ((PropertyInfo)m).GetValue(self);
        }

        // Sets member m of self from the Lua value at valueIdx.
        static void SetValue(IntPtr L, ObjectTranslator tr, Type t, MemberInfo m, object self, int valueIdx)
        {
            FieldInfo f = m as FieldInfo;
            Type mt = f != null ? f.FieldType : ((PropertyInfo)m).PropertyType;
            if (tr.Score(L, valueIdx, mt) == 0)
                throw new LuaArgException("invalid value for " + TypeName(t) + "." + m.Name + ": " + TypeName(mt) + " expected");
            object v = tr.GetObject(L, valueIdx, mt);
            if (f != null) f.SetValue(self, v);
            else ((PropertyInfo)m).SetValue(self, v);
        }

        // The getter or setter of member m, kept in the getters or setters table; self is Lua's first argument unless static.
        static LuaCallable Accessor(Type t, MemberInfo m, bool isStatic, bool set)
        {
            string what = TypeName(t) + "." + m.Name;
            return (L, tr) =>
            {
                object self = isStatic ? null : Self(L, tr, t, what);
                if (set) SetValue(L, tr, t, m, self, isStatic ? 1 : 2);
                else tr.PushAny(L, Value(m, self));
                return set ? 0 : 1;
            };
        }

        // obj:Event('+', f) / obj:Event('-', f), CS.T.Event('+', f) for static events.
        static LuaCallable Event(Type t, EventInfo ev, bool isStatic)
        {
            string what = TypeName(t) + "." + ev.Name;
            return (L, tr) =>
            {
                object self = isStatic ? null : Self(L, tr, t, what);
                int op = isStatic ? 1 : 2;
                string sop = LuaAPI.lua_type(L, op) == LuaTypes.LUA_TSTRING ? LuaAPI.lua_tostring(L, op) : null;
                if ((sop != "+" && sop != "-") || LuaAPI.lua_gettop(L) != op + 1 || tr.Score(L, op + 1, ev.EventHandlerType) == 0)
                    throw new LuaArgException("invalid arguments to " + what + "!");
                Delegate d = tr.CreateDelegate(ev.EventHandlerType, L, op + 1);
                if (sop == "+") ev.AddEventHandler(self, d);
                else ev.RemoveEventHandler(self, d);
                return 0;
            };
        }

        // (obj or type, key, methods or class table, getters): a member not in the tables yet, cached there once found.
        static int Index(IntPtr L, ObjectTranslator tr, Type t, object obj, bool isStatic)
        {
            if (LuaAPI.lua_type(L, 2) != LuaTypes.LUA_TSTRING) throw new LuaArgException("invalid key to index " + (isStatic ? "" : "a ") + TypeName(t));
            string name = LuaAPI.lua_tostring(L, 2);
            string tk = (isStatic ? "s:" : ":") + t.AssemblyQualifiedName + "|" + name;
            BindingFlags flags = isStatic ? StaticFlags : InstanceFlags;
            Type nested = isStatic ? t.GetNestedType(name, BindingFlags.Public) : null;
            MethodBase[] ms = t.GetMethods(flags).Where(m => m.Name == name && !m.ContainsGenericParameters).ToArray();
            MemberInfo pf = Member(t, name, flags, false);
            FieldInfo f = pf as FieldInfo;
            EventInfo ev = t.GetEvent(name, flags);
            MethodBase[] ext = isStatic ? new MethodBase[0] : ExtensionMethods(t, name);
            if (nested != null) tr.PushClassTable(L, nested);
            else if (ms.Length > 0) tr.PushCallable(L, "m" + tk, () => Methods(t, name, ms, isStatic));
            else if (f != null && f.IsLiteral) tr.PushAny(L, f.GetValue(null));
            else if (pf != null)
            {
                tr.PushCallable(L, "g" + tk, () => Accessor(t, pf, isStatic, false));
                CacheIn(L, 4, 2);
                tr.PushAny(L, Value(pf, obj));
                return 1;
            }
            else if (ev != null) tr.PushCallable(L, "e" + tk, () => Event(t, ev, isStatic));
            else if (ext.Length > 0) tr.PushCallable(L, "x" + tk, () => Methods(t, name, ext, true));
            else throw new LuaArgException(TypeName(t) + (isStatic ? " has no static member '" : " has no member '") + name + "'");
            CacheIn(L, 3, 2);
            return 1;
        }

        // (obj or type, key, value, setters): sets a member not in the setters table yet and caches its setter there.
        static int NewIndex(IntPtr L, ObjectTranslator tr, Type t, object obj, bool isStatic)
        {
            string name = LuaAPI.lua_type(L, 2) == LuaTypes.LUA_TSTRING ? LuaAPI.lua_tostring(L, 2) : null;
            MemberInfo m = name == null ? null : Member(t, name, isStatic ? StaticFlags : InstanceFlags, true);
            if (m == null) throw new LuaArgException("cannot set " + name + ", no such " + (isStatic ? "static " : "") + "field in " + TypeName(t));
            SetValue(L, tr, t, m, obj, 3);
            tr.PushCallable(L, "s" + (isStatic ? "s:" : ":") + t.AssemblyQualifiedName + "|" + name, () => Accessor(t, m, isStatic, true));
            CacheIn(L, 4, 2);
            return 0;
        }

        static object Target(IntPtr L, ObjectTranslator tr)
        {
            object obj = tr.FastGetCSObj(L, 1);
            if (obj == null) throw new LuaArgException("attempt to index an invalid C# object");
            return obj;
        }

        static void CheckIndex(IList list, int i)
        {
            if (i < 0 || i >= list.Count) throw new LuaArgException("index out of range: " + i + " (" + (list is Array ? "Length " : "Count ") + list.Count + ")");
        }

        // (obj, key, methods, getters): an instance member not in the wrapper's tables.
        internal static readonly KeraLua.LuaFunction ObjGetFn = L => Guard(L, tr =>
        {
            object obj = Target(L, tr);
            Type t = obj.GetType();
            if (LuaAPI.lua_type(L, 2) != LuaTypes.LUA_TNUMBER) return Index(L, tr, t, obj, false);
            int i = LuaAPI.xlua_tointeger(L, 2);
            IList list = obj as IList;
            if (list == null) throw new LuaArgException(TypeName(t) + " can not be indexed by a number");
            CheckIndex(list, i);
            if (obj is Array && InternalGlobals.genTryArrayGetPtr != null && InternalGlobals.genTryArrayGetPtr(t, L, tr, obj, i)) return 1;
            tr.PushAny(L, list[i]);
            return 1;
        });

        // (obj, key, value, setters)
        internal static readonly KeraLua.LuaFunction ObjSetFn = L => Guard(L, tr =>
        {
            object obj = Target(L, tr);
            Type t = obj.GetType();
            LuaTypes kt = LuaAPI.lua_type(L, 2);
            if (kt == LuaTypes.LUA_TNUMBER)
            {
                int i = LuaAPI.xlua_tointeger(L, 2);
                IList list = obj as IList;
                if (list != null)
                {
                    CheckIndex(list, i);
                    if (obj is Array && InternalGlobals.genTryArraySetPtr != null && InternalGlobals.genTryArraySetPtr(t, L, tr, obj, i, 3)) return 0;
                    Type et = t.IsArray ? t.GetElementType() : t.IsGenericType ? t.GetGenericArguments()[0] : typeof(object);
                    list[i] = tr.GetObject(L, 3, et);
                    return 0;
                }
                PropertyInfo item = t.IsValueType ? t.GetProperty("Item", new[] { typeof(int) }) : null;
                if (item != null && item.CanWrite)
                {
                    item.SetValue(obj, tr.GetObject(L, 3, item.PropertyType), new object[] { i });
                    return 0;
                }
            }
            return NewIndex(L, tr, t, obj, false);
        });

        // (type, key, class table, getters): a static member not in the class table.
        internal static readonly KeraLua.LuaFunction ClsGetFn = L => Guard(L, tr => Index(L, tr, (Type)tr.FastGetCSObj(L, 1), null, true));

        // (type, key, value, setters)
        internal static readonly KeraLua.LuaFunction ClsSetFn = L => Guard(L, tr => NewIndex(L, tr, (Type)tr.FastGetCSObj(L, 1), null, true));
    }
}
