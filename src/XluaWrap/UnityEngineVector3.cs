/*
 * Exposes UnityEngine.Vector3 to Lua through xLua. __Register fills the instance metatable with
 * operators, methods, indexers, getters and setters. It fills the class table with the
 * constructor, static methods, two constants and static getters. Every other method is a callback
 * that Lua invokes with its state L: it finds the translator for L, copies any vector arguments
 * off the Lua stack by position, calls the matching Unity member, pushes the results and returns
 * how many it left. Because Vector3 is a struct, a callback that changes a vector edits a copy and
 * writes it back to its stack slot. C# exceptions become Lua errors through luaL_error.
 */
using System;
using UnityEngine;
using XLua;

namespace XLua.CSObjectWrap
{
    /// <summary>
    /// 针对 Vector3 的 Lua 包装类
    /// </summary>
    public class UnityEngineVector3Wrap
    {
        /// <summary>
        /// 注册 Vector3 到 Lua 环境
        /// </summary>
        public static void __Register(IntPtr L)
        {
            // 获取对象翻译器
            ObjectTranslatorExtensions translator = (ObjectTranslatorPool.Instance.Find(L) as ObjectTranslatorExtensions);
            // One translator and one type object serve both halves of registration. The instance
            // half sets how existing vector values behave; the class half sets what the Vector3
            // class table offers.
            System.Type type = typeof(UnityEngine.Vector3);

            // 开始对象注册
            Utils.BeginObjectRegister(type, L, translator, 6, 6, 6, 3, -1);

            // 元表方法
            Utils.RegisterFunc(L, Utils.OBJ_META_IDX, "__add", __AddMeta);
            // Together with __add just above, these map Lua's +, -, unary minus, *, / and == onto
            // Vector3 operators. Lua may put the vector on either side of a binary operator, so
            // each callback checks its own operand types.
            Utils.RegisterFunc(L, Utils.OBJ_META_IDX, "__sub", __SubMeta);
            Utils.RegisterFunc(L, Utils.OBJ_META_IDX, "__unm", __UnmMeta);
            Utils.RegisterFunc(L, Utils.OBJ_META_IDX, "__mul", __MulMeta);
            Utils.RegisterFunc(L, Utils.OBJ_META_IDX, "__div", __DivMeta);
            Utils.RegisterFunc(L, Utils.OBJ_META_IDX, "__eq", __EqMeta);

            // 对象方法
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "Set", _m_Set);
            // Of the instance methods, Set, Scale and Normalize change the receiver, so their
            // callbacks write the changed copy back to slot 1 and return no values. GetHashCode,
            // Equals and ToString each return one value.
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "Scale", _m_Scale);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "GetHashCode", _m_GetHashCode);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "Equals", _m_Equals);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "Normalize", _m_Normalize);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "ToString", _m_ToString);

            // 对象属性
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "normalized", _g_get_normalized);
            // Each getter receives the vector in slot 1 and pushes one derived value. Only x, y
            // and z also get setters below; normalized, magnitude and sqrMagnitude have no setter
            // registered.
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "magnitude", _g_get_magnitude);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "sqrMagnitude", _g_get_sqrMagnitude);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "x", _g_get_x);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "y", _g_get_y);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "z", _g_get_z);

            // 属性设置器
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "x", _s_set_x);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "y", _s_set_y);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "z", _s_set_z);

            // __CSIndexer and __NewIndexer serve numeric keys, so Lua can use v[0], v[1] and v[2]
            // alongside the named x, y and z.
            Utils.EndObjectRegister(type, L, translator, __CSIndexer, __NewIndexer, null, null, null);

            // 开始类注册
            Utils.BeginClassRegister(type, L, __CreateInstance, 26, 10, 0);

            // 静态方法
            Utils.RegisterFunc(L, Utils.CLS_IDX, "Slerp", _m_Slerp_xlua_st_);
            // Static methods have no receiver and take every operand as an argument starting at
            // slot 1. Several share a name with an instance member but are separate callbacks.
            Utils.RegisterFunc(L, Utils.CLS_IDX, "SlerpUnclamped", _m_SlerpUnclamped_xlua_st_);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "OrthoNormalize", _m_OrthoNormalize_xlua_st_);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "RotateTowards", _m_RotateTowards_xlua_st_);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "Lerp", _m_Lerp_xlua_st_);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "LerpUnclamped", _m_LerpUnclamped_xlua_st_);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "MoveTowards", _m_MoveTowards_xlua_st_);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "SmoothDamp", _m_SmoothDamp_xlua_st_);
            // Static Scale returns a new component-wise product of two vectors, while the instance
            // Scale registered above changes its receiver in place. The same split applies to
            // Normalize below.
            Utils.RegisterFunc(L, Utils.CLS_IDX, "Scale", _m_Scale_xlua_st_);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "Cross", _m_Cross_xlua_st_);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "Reflect", _m_Reflect_xlua_st_);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "Normalize", _m_Normalize_xlua_st_);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "Dot", _m_Dot_xlua_st_);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "Project", _m_Project_xlua_st_);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "ProjectOnPlane", _m_ProjectOnPlane_xlua_st_);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "Angle", _m_Angle_xlua_st_);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "SignedAngle", _m_SignedAngle_xlua_st_);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "Distance", _m_Distance_xlua_st_);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "ClampMagnitude", _m_ClampMagnitude_xlua_st_);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "Magnitude", _m_Magnitude_xlua_st_);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "SqrMagnitude", _m_SqrMagnitude_xlua_st_);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "Min", _m_Min_xlua_st_);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "Max", _m_Max_xlua_st_);

            // 静态属性
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "kEpsilon", 0.00001F);
            // kEpsilon, registered just above, and kEpsilonNormalSqrt are stored once as plain
            // float values in the class table rather than read through getter callbacks.
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "kEpsilonNormalSqrt", 1E-15F);
            // Each static getter pushes a fresh vector value on every read, so changing a result
            // in Lua cannot alter what later reads of zero, one or the direction vectors return.
            Utils.RegisterFunc(L, Utils.CLS_GETTER_IDX, "zero", _g_get_zero);
            Utils.RegisterFunc(L, Utils.CLS_GETTER_IDX, "one", _g_get_one);
            Utils.RegisterFunc(L, Utils.CLS_GETTER_IDX, "forward", _g_get_forward);
            Utils.RegisterFunc(L, Utils.CLS_GETTER_IDX, "back", _g_get_back);
            Utils.RegisterFunc(L, Utils.CLS_GETTER_IDX, "up", _g_get_up);
            Utils.RegisterFunc(L, Utils.CLS_GETTER_IDX, "down", _g_get_down);
            Utils.RegisterFunc(L, Utils.CLS_GETTER_IDX, "left", _g_get_left);
            Utils.RegisterFunc(L, Utils.CLS_GETTER_IDX, "right", _g_get_right);
            Utils.RegisterFunc(L, Utils.CLS_GETTER_IDX, "positiveInfinity", _g_get_positiveInfinity);
            Utils.RegisterFunc(L, Utils.CLS_GETTER_IDX, "negativeInfinity", _g_get_negativeInfinity);

            // Each Begin call in this method is matched by its End call before the next half
            // starts: the object half closes before the class half opens.
            Utils.EndClassRegister(type, L, translator);
        }

        /// <summary>
        /// 创建 Vector3 实例
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int __CreateInstance(IntPtr L)
        {
            // The overload is chosen by stack height and argument types. Slot 1 is never read, so
            // the Lua arguments start at slot 2 and a call with no arguments leaves a height of 1.
            // For example, three numbers give a height of 4 and select the x, y, z branch.
            try
            {
                ObjectTranslatorExtensions translator = ObjectTranslatorPool.Instance.Find(L) as ObjectTranslatorExtensions;

                // 处理带 X, Y, Z 参数的构造函数
                if (LuaDLL.Lua.lua_gettop(L) == 4 &&
                    LuaTypes.LUA_TNUMBER == LuaDLL.Lua.lua_type(L, 2) &&
                    LuaTypes.LUA_TNUMBER == LuaDLL.Lua.lua_type(L, 3) &&
                    LuaTypes.LUA_TNUMBER == LuaDLL.Lua.lua_type(L, 4)
                )
                {
                    // lua_tonumber yields a double that is narrowed to float, so a Lua value of
                    // 0.1 is stored as the nearest float, about 0.1000000015.
                    float x = (float)LuaDLL.Lua.lua_tonumber(L, 2);
                    float y = (float)LuaDLL.Lua.lua_tonumber(L, 3);
                    float z = (float)LuaDLL.Lua.lua_tonumber(L, 4);
                    UnityEngine.Vector3 result1 = new UnityEngine.Vector3(x, y, z);
                    if (translator != null)
                    {
                        translator.PushUnityEngineVector3(L, result1);
                    }
                    // Each matched branch reports one result, the new vector.
                    return 1;
                }

                // 处理带 X, Y 参数的构造函数
                if (LuaDLL.Lua.lua_gettop(L) == 3 &&
                    LuaTypes.LUA_TNUMBER == LuaDLL.Lua.lua_type(L, 2) &&
                    LuaTypes.LUA_TNUMBER == LuaDLL.Lua.lua_type(L, 3)
                )
                {
                    float x = (float)LuaDLL.Lua.lua_tonumber(L, 2);
                    float y = (float)LuaDLL.Lua.lua_tonumber(L, 3);
                    // The two-number form leaves z at 0, so the arguments (1, 2) produce (1, 2,
                    // 0).
                    UnityEngine.Vector3 result2 = new UnityEngine.Vector3(x, y);
                    if (translator != null)
                    {
                        translator.PushUnityEngineVector3(L, result2);
                    }
                    return 1;
                }

                // 处理无参数的默认构造函数
                if (LuaDLL.Lua.lua_gettop(L) == 1)
                {
                    if (translator != null)
                    {
                        // The parameterless struct constructor gives (0, 0, 0).
                        translator.PushUnityEngineVector3(L, new UnityEngine.Vector3());
                    }
                    return 1;
                }
            }
            catch (System.Exception e)
            {
                // Concatenating the exception calls its ToString, so the Lua error text carries
                // the exception type, message and stack trace.
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + e);
            }
            // Reached when no branch matched: for example a single argument (height 2), four
            // arguments, or a string where a number is expected.
            return LuaDLL.Lua.luaL_error(L, "invalid arguments to UnityEngine.Vector3 constructor!");
        }

        /// <summary>
        /// 使用下标进行取值
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        public static int __CSIndexer(IntPtr L)
        {
            // Returns a success flag followed by the value. It pushes true plus the component when
            // the receiver is a vector and the key is a number, and just false otherwise.
            try
            {
                ObjectTranslatorExtensions translator = ObjectTranslatorPool.Instance.Find(L) as ObjectTranslatorExtensions;
                if (translator.Assignable<UnityEngine.Vector3>(L, 1) && LuaTypes.LUA_TNUMBER == LuaDLL.Lua.lua_type(L, 2))
                {
                    UnityEngine.Vector3 obj = default(UnityEngine.Vector3);
                    translator.Get(L, 1, out obj);

                    // The key is taken as an integer and passed to Vector3's indexer, where 0, 1
                    // and 2 select x, y and z. Unity's indexer throws for any other index, and the
                    // catch below turns that into a Lua error.
                    int index = LuaDLL.Lua.xlua_tointeger(L, 2);

                    // 标识操作成功
                    LuaDLL.Lua.lua_pushboolean(L, true);
                    // The flag is pushed before the value. For v[2] on (4, 5, 6) the stack ends
                    // with true, 6, and the method reports 2 results.
                    LuaDLL.Lua.lua_pushnumber(L, obj[index]);

                    return 2;
                }
            }
            catch (System.Exception e)
            {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + e);
            }

            // 标识操作失败
            LuaDLL.Lua.lua_pushboolean(L, false);

            // Only the false flag is pushed here, so the caller receives a single result and no
            // value.
            return 1;
        }

        /// <summary>
        /// 使用下标进行赋值
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        public static int __NewIndexer(IntPtr L)
        {
            ObjectTranslatorExtensions translator = ObjectTranslatorPool.Instance.Find(L) as ObjectTranslatorExtensions;
            try
            {
                // Needs a vector receiver, a numeric key and a numeric value. Writing v[1] = 5 on
                // (1, 2, 3) takes the index branch and yields (1, 5, 3).
                if (translator.Assignable<UnityEngine.Vector3>(L, 1) &&
                    LuaTypes.LUA_TNUMBER == LuaDLL.Lua.lua_type(L, 2) &&
                    LuaTypes.LUA_TNUMBER == LuaDLL.Lua.lua_type(L, 3)
                )
                {
                    UnityEngine.Vector3 obj = default(UnityEngine.Vector3);
                    translator.Get(L, 1, out obj);

                    int index = LuaDLL.Lua.xlua_tointeger(L, 2);
                    // The new component lands on a local copy of the struct, so the update that
                    // follows is what makes it visible to Lua. Without it the assignment would be
                    // silently lost.
                    obj[index] = (float)LuaDLL.Lua.lua_tonumber(L, 3);
                    translator.UpdateUnityEngineVector3(L, 1, obj);

                    // 标识赋值成功
                    LuaDLL.Lua.lua_pushboolean(L, true);

                    // A boolean is the single result either way: true after a write, false when
                    // the arguments did not match.
                    return 1;
                }
            }
            catch (System.Exception e)
            {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + e);
            }

            // 标识赋值失败
            LuaDLL.Lua.lua_pushboolean(L, false);

            return 1;
        }

        #region 元方法

        /// <summary>
        /// 加法运算符重载 (+)
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        private static int __AddMeta(IntPtr L)
        {
            try
            {
                ObjectTranslatorExtensions translator = ObjectTranslatorPool.Instance.Find(L) as ObjectTranslatorExtensions;
                // Both operands must be assignable to Vector3. Lua can call this for 1 + v with
                // the number in slot 1, and that case falls through to the error below.
                if (translator.Assignable<UnityEngine.Vector3>(L, 1) && translator.Assignable<UnityEngine.Vector3>(L, 2))
                {
                    UnityEngine.Vector3 a;
                    translator.Get(L, 1, out a);
                    UnityEngine.Vector3 b;
                    translator.Get(L, 2, out b);
                    // The sum is a new vector and neither operand slot is updated, so a + b leaves
                    // a and b unchanged. For example, (1, 2, 3) + (4, 5, 6) gives (5, 7, 9).
                    translator.PushUnityEngineVector3(L, a + b);
                    return 1;
                }
            }
            catch (System.Exception e)
            {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + e);
            }
            return LuaDLL.Lua.luaL_error(L, "invalid arguments to right hand of + operator, need UnityEngine.Vector3!");
        }

        /// <summary>
        /// 减法运算符重载 (-)
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        private static int __SubMeta(IntPtr L)
        {
            try
            {
                ObjectTranslatorExtensions translator = ObjectTranslatorPool.Instance.Find(L) as ObjectTranslatorExtensions;
                // Same operand rule as addition. Order matters: (4, 5, 6) - (1, 2, 3) gives (3, 3,
                // 3), while the reverse gives (-3, -3, -3).
                if (translator.Assignable<UnityEngine.Vector3>(L, 1) && translator.Assignable<UnityEngine.Vector3>(L, 2))
                {
                    UnityEngine.Vector3 a;
                    translator.Get(L, 1, out a);
                    UnityEngine.Vector3 b;
                    translator.Get(L, 2, out b);
                    translator.PushUnityEngineVector3(L, a - b);
                    return 1;
                }
            }
            catch (System.Exception e)
            {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + e);
            }
            return LuaDLL.Lua.luaL_error(L, "invalid arguments to right hand of - operator, need UnityEngine.Vector3!");
        }

        /// <summary>
        /// 取反运算符重载 (-)
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        private static int __UnmMeta(IntPtr L)
        {
            ObjectTranslatorExtensions translator = ObjectTranslatorPool.Instance.Find(L) as ObjectTranslatorExtensions;
            try
            {
                // Unary minus has a single operand, read from slot 1. For example, -(1, -2, 3)
                // gives (-1, 2, -3).
                UnityEngine.Vector3 a;
                translator.Get(L, 1, out a);
                translator.PushUnityEngineVector3(L, -a);
            }
            catch (System.Exception e)
            {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + e);
            }

            return 1;
        }

        /// <summary>
        /// 乘法运算符重载 (*)
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        private static int __MulMeta(IntPtr L)
        {
            try
            {
                ObjectTranslatorExtensions translator = ObjectTranslatorPool.Instance.Find(L) as ObjectTranslatorExtensions;
                // Scaling works with the number on either side: v * 2 matches this branch and 2 *
                // v the next. For v = (1, 2, 3) each gives (2, 4, 6). Two vectors match neither
                // branch and reach the error below.
                if (translator.Assignable<UnityEngine.Vector3>(L, 1) && LuaTypes.LUA_TNUMBER == LuaDLL.Lua.lua_type(L, 2))
                {
                    UnityEngine.Vector3 a;
                    translator.Get(L, 1, out a);
                    float b = (float)LuaDLL.Lua.lua_tonumber(L, 2);
                    translator.PushUnityEngineVector3(L, a * b);
                    return 1;
                }
                if (LuaTypes.LUA_TNUMBER == LuaDLL.Lua.lua_type(L, 1) && translator.Assignable<UnityEngine.Vector3>(L, 2))
                {
                    float a = (float)LuaDLL.Lua.lua_tonumber(L, 1);
                    UnityEngine.Vector3 b;
                    translator.Get(L, 2, out b);
                    translator.PushUnityEngineVector3(L, a * b);
                    return 1;
                }
            }
            catch (System.Exception e)
            {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + e);
            }
            return LuaDLL.Lua.luaL_error(L, "invalid arguments to right hand of * operator, need UnityEngine.Vector3!");
        }

        /// <summary>
        /// 除法运算符重载 (/)
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        private static int __DivMeta(IntPtr L)
        {
            try
            {
                ObjectTranslatorExtensions translator = ObjectTranslatorPool.Instance.Find(L) as ObjectTranslatorExtensions;
                // Only vector / number is accepted. The number is narrowed to float and each
                // component is divided by it, so (2, 4, 6) / 2 gives (1, 2, 3). A number on the
                // left reaches the error below.
                if (translator.Assignable<UnityEngine.Vector3>(L, 1) && LuaTypes.LUA_TNUMBER == LuaDLL.Lua.lua_type(L, 2))
                {
                    UnityEngine.Vector3 a;
                    translator.Get(L, 1, out a);
                    float b = (float)LuaDLL.Lua.lua_tonumber(L, 2);
                    // This is float division, so dividing by 0 gives infinite or NaN components
                    // instead of throwing.
                    translator.PushUnityEngineVector3(L, a / b);
                    return 1;
                }
            }
            catch (System.Exception e)
            {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + e);
            }
            return LuaDLL.Lua.luaL_error(L, "invalid arguments to right hand of / operator, need UnityEngine.Vector3!");
        }

        /// <summary>
        /// 等于运算符重载 (==)
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        private static int __EqMeta(IntPtr L)
        {
            try
            {
                ObjectTranslatorExtensions translator = ObjectTranslatorPool.Instance.Find(L) as ObjectTranslatorExtensions;
                // Vector3's == result is pushed as a Lua boolean. Operands that are not both
                // vectors reach the error below instead of producing false.
                if (translator.Assignable<UnityEngine.Vector3>(L, 1) && translator.Assignable<UnityEngine.Vector3>(L, 2))
                {
                    UnityEngine.Vector3 a;
                    translator.Get(L, 1, out a);
                    UnityEngine.Vector3 b;
                    translator.Get(L, 2, out b);
                    LuaDLL.Lua.lua_pushboolean(L, a == b);
                    return 1;
                }
            }
            catch (System.Exception e)
            {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + e);
            }
            return LuaDLL.Lua.luaL_error(L, "invalid arguments to right hand of == operator, need UnityEngine.Vector3!");
        }

        #endregion 元方法

        #region 静态方法

        /// <summary>
        /// 静态插值方法：Slerp
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        private static int _m_Slerp_xlua_st_(IntPtr L)
        {
            try
            {
                ObjectTranslatorExtensions translator = ObjectTranslatorPool.Instance.Find(L) as ObjectTranslatorExtensions;
                UnityEngine.Vector3 a;
                translator.Get(L, 1, out a);
                UnityEngine.Vector3 b;
                translator.Get(L, 2, out b);
                // A single signature: the arguments are read from fixed positions, two vectors
                // then the blend factor t, which is narrowed to float.
                float t = (float)LuaDLL.Lua.lua_tonumber(L, 3);
                // Slerp clamps t to the range 0 to 1 before interpolating, unlike SlerpUnclamped
                // below.
                UnityEngine.Vector3 result = UnityEngine.Vector3.Slerp(a, b, t);
                translator.PushUnityEngineVector3(L, result);
                return 1;
            }
            catch (System.Exception e)
            {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + e);
            }
        }

        /// <summary>
        /// 静态插值方法：SlerpUnclamped
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        private static int _m_SlerpUnclamped_xlua_st_(IntPtr L)
        {
            try
            {
                ObjectTranslatorExtensions translator = ObjectTranslatorPool.Instance.Find(L) as ObjectTranslatorExtensions;
                UnityEngine.Vector3 a;
                translator.Get(L, 1, out a);
                UnityEngine.Vector3 b;
                translator.Get(L, 2, out b);
                float t = (float)LuaDLL.Lua.lua_tonumber(L, 3);
                // SlerpUnclamped uses t as given, so t = 1.5 continues past b rather than stopping
                // at it.
                UnityEngine.Vector3 result = UnityEngine.Vector3.SlerpUnclamped(a, b, t);
                translator.PushUnityEngineVector3(L, result);
                return 1;
            }
            catch (System.Exception e)
            {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + e);
            }
        }

        /// <summary>
        /// 静态方法：OrthoNormalize
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        private static int _m_OrthoNormalize_xlua_st_(IntPtr L)
        {
            try
            {
                ObjectTranslatorExtensions translator = ObjectTranslatorPool.Instance.Find(L) as ObjectTranslatorExtensions;

                // Two overloads, chosen by argument count: two vectors or three. Any other count,
                // or an argument that is not a vector, reaches the error at the end.
                int gen_param_count = LuaDLL.Lua.lua_gettop(L);

                if (gen_param_count == 2 && translator.Assignable<Vector3>(L, 1) && translator.Assignable<Vector3>(L, 2))
                {
                    Vector3 _normal;
                    translator.Get(L, 1, out _normal);
                    Vector3 _tangent;
                    translator.Get(L, 2, out _tangent);

                    // The Unity call changes its ref arguments, normalizing the first and making
                    // the second perpendicular to it. Only the local copies change at this point,
                    // not the Lua values.
                    UnityEngine.Vector3.OrthoNormalize(ref _normal, ref _tangent);

                    // Each result is pushed as a return value and is also written back into its
                    // original argument slot.
                    translator.PushUnityEngineVector3(L, _normal);
                    translator.UpdateUnityEngineVector3(L, 1, _normal);
                    translator.PushUnityEngineVector3(L, _tangent);
                    translator.UpdateUnityEngineVector3(L, 2, _tangent);

                    // Two results, normal then tangent, in argument order.
                    return 2;
                }

                // The three-vector form also makes the binormal perpendicular to the other two. It
                // returns three results in argument order, each also written back to its slot.
                if (gen_param_count == 3 && translator.Assignable<Vector3>(L, 1) && translator.Assignable<Vector3>(L, 2) && translator.Assignable<Vector3>(L, 3))
                {
                    Vector3 _normal;
                    translator.Get(L, 1, out _normal);
                    Vector3 _tangent;
                    translator.Get(L, 2, out _tangent);
                    Vector3 _binormal;
                    translator.Get(L, 3, out _binormal);

                    UnityEngine.Vector3.OrthoNormalize(ref _normal, ref _tangent, ref _binormal);

                    translator.PushUnityEngineVector3(L, _normal);
                    translator.UpdateUnityEngineVector3(L, 1, _normal);
                    translator.PushUnityEngineVector3(L, _tangent);
                    translator.UpdateUnityEngineVector3(L, 2, _tangent);
                    translator.PushUnityEngineVector3(L, _binormal);
                    translator.UpdateUnityEngineVector3(L, 3, _binormal);

                    return 3;
                }
            }
            catch (System.Exception e)
            {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + e);
            }

            // Reached for argument counts other than 2 or 3, or when a slot does not hold a
            // vector.
            return LuaDLL.Lua.luaL_error(L, "invalid arguments to UnityEngine.Vector3.OrthoNormalize!");
        }

        /// <summary>
        /// 静态方法：RotateTowards
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        private static int _m_RotateTowards_xlua_st_(IntPtr L)
        {
            try
            {
                ObjectTranslatorExtensions translator = ObjectTranslatorPool.Instance.Find(L) as ObjectTranslatorExtensions;

                Vector3 current;
                translator.Get(L, 1, out current);
                Vector3 target;
                translator.Get(L, 2, out target);
                float maxRadiansDelta;
                // maxRadiansDelta bounds how far the direction turns, in radians, and
                // maxMagnitudeDelta bounds the change in length. Both are narrowed to float from
                // slots 3 and 4.
                maxRadiansDelta = (float)LuaDLL.Lua.lua_tonumber(L, 3);
                float maxMagnitudeDelta;
                maxMagnitudeDelta = (float)LuaDLL.Lua.lua_tonumber(L, 4);

                UnityEngine.Vector3 gen_ret = UnityEngine.Vector3.RotateTowards(current, target, maxRadiansDelta, maxMagnitudeDelta);
                translator.PushUnityEngineVector3(L, gen_ret);
                return 1;
            }
            catch (System.Exception gen_e)
            {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
        }

        /// <summary>
        /// 静态插值方法：Lerp
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        private static int _m_Lerp_xlua_st_(IntPtr L)
        {
            try
            {
                ObjectTranslatorExtensions translator = ObjectTranslatorPool.Instance.Find(L) as ObjectTranslatorExtensions;

                Vector3 a;
                translator.Get(L, 1, out a);
                Vector3 b;
                translator.Get(L, 2, out b);
                float t = (float)LuaDLL.Lua.lua_tonumber(L, 3);

                // Lerp clamps t to 0..1. From (0, 0, 0) to (10, 0, 0), t = 0.25 gives (2.5, 0, 0)
                // and t = 1.5 gives (10, 0, 0).
                UnityEngine.Vector3 gen_ret = UnityEngine.Vector3.Lerp(a, b, t);
                translator.PushUnityEngineVector3(L, gen_ret);
                return 1;
            }
            catch (System.Exception gen_e)
            {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
        }

        /// <summary>
        /// 静态插值方法：LerpUnclamped
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        private static int _m_LerpUnclamped_xlua_st_(IntPtr L)
        {
            try
            {
                ObjectTranslatorExtensions translator = ObjectTranslatorPool.Instance.Find(L) as ObjectTranslatorExtensions;

                Vector3 a;
                translator.Get(L, 1, out a);
                Vector3 b;
                translator.Get(L, 2, out b);
                float t = (float)LuaDLL.Lua.lua_tonumber(L, 3);

                // Without clamping, the same endpoints with t = 1.5 give (15, 0, 0), and t = -0.5
                // gives (-5, 0, 0).
                UnityEngine.Vector3 gen_ret = UnityEngine.Vector3.LerpUnclamped(a, b, t);
                translator.PushUnityEngineVector3(L, gen_ret);
                return 1;
            }
            catch (System.Exception gen_e)
            {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
        }

        /// <summary>
        /// 静态方法：MoveTowards
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        private static int _m_MoveTowards_xlua_st_(IntPtr L)
        {
            try
            {
                ObjectTranslatorExtensions translator = ObjectTranslatorPool.Instance.Find(L) as ObjectTranslatorExtensions;

                Vector3 current;
                translator.Get(L, 1, out current);
                Vector3 target;
                translator.Get(L, 2, out target);
                float maxDistanceDelta;
                maxDistanceDelta = (float)LuaDLL.Lua.lua_tonumber(L, 3);

                // Moves at most maxDistanceDelta along the line toward target. From (0, 0, 0)
                // toward (10, 0, 0), a delta of 3 gives (3, 0, 0), and a delta of 20 stops at (10,
                // 0, 0).
                UnityEngine.Vector3 gen_ret = UnityEngine.Vector3.MoveTowards(current, target, maxDistanceDelta);
                translator.PushUnityEngineVector3(L, gen_ret);
                return 1;
            }
            catch (System.Exception gen_e)
            {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
        }

        /// <summary>
        /// 静态插值方法：SmoothDamp
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        private static int _m_SmoothDamp_xlua_st_(IntPtr L)
        {
            try
            {
                ObjectTranslatorExtensions translator = ObjectTranslatorPool.Instance.Find(L) as ObjectTranslatorExtensions;

                // Three overloads, told apart by count (4, 5 or 6). Each needs three vectors
                // followed by numbers. currentVelocity in slot 3 is a ref argument that Unity
                // changes.
                int gen_param_count = LuaDLL.Lua.lua_gettop(L);

                if (gen_param_count == 4 && translator.Assignable<Vector3>(L, 1) && translator.Assignable<Vector3>(L, 2) && translator.Assignable<Vector3>(L, 3) && LuaTypes.LUA_TNUMBER == LuaDLL.Lua.lua_type(L, 4))
                {
                    Vector3 current;
                    translator.Get(L, 1, out current);
                    Vector3 target;
                    translator.Get(L, 2, out target);
                    Vector3 currentVelocity;
                    translator.Get(L, 3, out currentVelocity);
                    float smoothTime;
                    smoothTime = (float)LuaDLL.Lua.lua_tonumber(L, 4);

                    // The velocity local is passed by ref, so after the call it holds the updated
                    // velocity that the next SmoothDamp call needs.
                    UnityEngine.Vector3 gen_ret = UnityEngine.Vector3.SmoothDamp(current, target, ref currentVelocity, smoothTime);
                    translator.PushUnityEngineVector3(L, gen_ret);
                    // Returns two values, the new position and then the updated velocity, and also
                    // writes the velocity back into slot 3. A Lua call can therefore read pos, vel
                    // = Vector3.SmoothDamp(pos, target, vel, 0.3).
                    translator.PushUnityEngineVector3(L, currentVelocity);
                    translator.UpdateUnityEngineVector3(L, 3, currentVelocity);

                    return 2;
                }

                // The five-argument form adds maxSpeed, a cap on speed. It returns and writes back
                // in the same way.
                if (gen_param_count == 5 && translator.Assignable<Vector3>(L, 1) && translator.Assignable<Vector3>(L, 2) && translator.Assignable<Vector3>(L, 3) && LuaTypes.LUA_TNUMBER == LuaDLL.Lua.lua_type(L, 4) && LuaTypes.LUA_TNUMBER == LuaDLL.Lua.lua_type(L, 5))
                {
                    Vector3 current;
                    translator.Get(L, 1, out current);
                    Vector3 target;
                    translator.Get(L, 2, out target);
                    Vector3 currentVelocity;
                    translator.Get(L, 3, out currentVelocity);
                    float smoothTime;
                    smoothTime = (float)LuaDLL.Lua.lua_tonumber(L, 4);
                    float maxSpeed;
                    maxSpeed = (float)LuaDLL.Lua.lua_tonumber(L, 5);

                    UnityEngine.Vector3 gen_ret = UnityEngine.Vector3.SmoothDamp(current, target, ref currentVelocity, smoothTime, maxSpeed);
                    translator.PushUnityEngineVector3(L, gen_ret);
                    translator.PushUnityEngineVector3(L, currentVelocity);
                    translator.UpdateUnityEngineVector3(L, 3, currentVelocity);

                    return 2;
                }

                // The six-argument form also takes deltaTime explicitly from slot 6; results are
                // handled as in the shorter forms.
                if (gen_param_count == 6 && translator.Assignable<Vector3>(L, 1) && translator.Assignable<Vector3>(L, 2) && translator.Assignable<Vector3>(L, 3) && LuaTypes.LUA_TNUMBER == LuaDLL.Lua.lua_type(L, 4) && LuaTypes.LUA_TNUMBER == LuaDLL.Lua.lua_type(L, 5) && LuaTypes.LUA_TNUMBER == LuaDLL.Lua.lua_type(L, 6))
                {
                    Vector3 current;
                    translator.Get(L, 1, out current);
                    Vector3 target;
                    translator.Get(L, 2, out target);
                    Vector3 currentVelocity;
                    translator.Get(L, 3, out currentVelocity);
                    float smoothTime;
                    smoothTime = (float)LuaDLL.Lua.lua_tonumber(L, 4);
                    float maxSpeed;
                    maxSpeed = (float)LuaDLL.Lua.lua_tonumber(L, 5);
                    float deltaTime;
                    deltaTime = (float)LuaDLL.Lua.lua_tonumber(L, 6);

                    UnityEngine.Vector3 gen_ret = UnityEngine.Vector3.SmoothDamp(current, target, ref currentVelocity, smoothTime, maxSpeed, deltaTime);
                    translator.PushUnityEngineVector3(L, gen_ret);
                    translator.PushUnityEngineVector3(L, currentVelocity);
                    translator.UpdateUnityEngineVector3(L, 3, currentVelocity);

                    return 2;
                }
            }
            catch (System.Exception gen_e)
            {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }

            // Reached for counts outside 4 to 6, or when a slot has the wrong type, for example a
            // number where the velocity vector is expected.
            return LuaDLL.Lua.luaL_error(L, "invalid arguments to UnityEngine.Vector3.SmoothDamp!");
        }

        #endregion 静态方法


        #region 对象方法

        /// <summary>
        /// 对象方法：Set
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        private static int _m_Set(IntPtr L)
        {
            try
            {
                ObjectTranslatorExtensions translator = ObjectTranslatorPool.Instance.Find(L) as ObjectTranslatorExtensions;
                Vector3 gen_to_be_invoked;
                // The receiver arrives from slot 1 as a struct copy, and the three new components
                // come from slots 2 to 4 as floats.
                translator.Get(L, 1, out gen_to_be_invoked);
                float new_x;
                new_x = (float)LuaDLL.Lua.lua_tonumber(L, 2);
                float new_y;
                new_y = (float)LuaDLL.Lua.lua_tonumber(L, 3);
                float new_z;
                new_z = (float)LuaDLL.Lua.lua_tonumber(L, 4);

                gen_to_be_invoked.Set(new_x, new_y, new_z);

                // Without this write-back the new components would exist only in the local copy.
                // v:Set(1, 2, 3) therefore changes v through its slot and returns nothing.
                translator.UpdateUnityEngineVector3(L, 1, gen_to_be_invoked);

                return 0;
            }
            catch (System.Exception gen_e)
            {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
        }

        /// <summary>
        /// 静态方法：Scale
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        private static int _m_Scale_xlua_st_(IntPtr L)
        {
            try
            {
                ObjectTranslatorExtensions translator = ObjectTranslatorPool.Instance.Find(L) as ObjectTranslatorExtensions;
                UnityEngine.Vector3 a;
                translator.Get(L, 1, out a);
                UnityEngine.Vector3 b;
                translator.Get(L, 2, out b);

                // Component-wise product: Scale((1, 2, 3), (2, 2, 2)) gives (2, 4, 6), returned as
                // a new vector.
                UnityEngine.Vector3 gen_ret = UnityEngine.Vector3.Scale(a, b);
                translator.PushUnityEngineVector3(L, gen_ret);
                return 1;
            }
            catch (System.Exception gen_e)
            {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
        }

        /// <summary>
        /// 对象方法：Scale
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        private static int _m_Scale(IntPtr L)
        {
            try
            {
                ObjectTranslatorExtensions translator = ObjectTranslatorPool.Instance.Find(L) as ObjectTranslatorExtensions;
                Vector3 gen_to_be_invoked;
                translator.Get(L, 1, out gen_to_be_invoked);
                UnityEngine.Vector3 scale;
                translator.Get(L, 2, out scale);

                // The instance form multiplies the receiver's components by scale in place. With v
                // = (1, 2, 3) and s = (2, 2, 2), v:Scale(s) leaves v = (2, 4, 6) once the update
                // below carries it back.
                gen_to_be_invoked.Scale(scale);

                translator.UpdateUnityEngineVector3(L, 1, gen_to_be_invoked);

                return 0;
            }
            catch (System.Exception gen_e)
            {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
        }

        /// <summary>
        /// 静态方法：Cross
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        private static int _m_Cross_xlua_st_(IntPtr L)
        {
            try
            {
                ObjectTranslatorExtensions translator = ObjectTranslatorPool.Instance.Find(L) as ObjectTranslatorExtensions;
                UnityEngine.Vector3 lhs;
                translator.Get(L, 1, out lhs);
                UnityEngine.Vector3 rhs;
                translator.Get(L, 2, out rhs);

                // Cross product, lhs then rhs: Cross((1, 0, 0), (0, 1, 0)) gives (0, 0, 1), and
                // swapping the operands gives (0, 0, -1).
                UnityEngine.Vector3 gen_ret = UnityEngine.Vector3.Cross(lhs, rhs);
                translator.PushUnityEngineVector3(L, gen_ret);
                return 1;
            }
            catch (System.Exception gen_e)
            {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
        }

        /// <summary>
        /// 对象方法：GetHashCode
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        private static int _m_GetHashCode(IntPtr L)
        {
            try
            {
                ObjectTranslatorExtensions translator = ObjectTranslatorPool.Instance.Find(L) as ObjectTranslatorExtensions;
                Vector3 gen_to_be_invoked;
                translator.Get(L, 1, out gen_to_be_invoked);

                // The hash is computed from the receiver copy and pushed as a Lua integer. The
                // receiver is then written back to slot 1, as in the mutating methods.
                int gen_ret = gen_to_be_invoked.GetHashCode();
                LuaDLL.Lua.xlua_pushinteger(L, gen_ret);
                translator.UpdateUnityEngineVector3(L, 1, gen_to_be_invoked);

                return 1;
            }
            catch (System.Exception gen_e)
            {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
        }

        /// <summary>
        /// 对象方法：Equals
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        private static int _m_Equals(IntPtr L)
        {
            try
            {
                ObjectTranslatorExtensions translator = ObjectTranslatorPool.Instance.Find(L) as ObjectTranslatorExtensions;
                Vector3 gen_to_be_invoked;
                translator.Get(L, 1, out gen_to_be_invoked);

                int gen_param_count = LuaDLL.Lua.lua_gettop(L);

                // Two overloads with one argument each, and the object overload is tested first.
                // GetObject fetches the argument as object, so a Vector3 argument reaches Equals
                // boxed.
                if (gen_param_count == 2 && translator.Assignable<object>(L, 2))
                {
                    object other;
                    other = translator.GetObject(L, 2, typeof(object));

                    bool gen_ret = gen_to_be_invoked.Equals(other);
                    LuaDLL.Lua.lua_pushboolean(L, gen_ret);

                    translator.UpdateUnityEngineVector3(L, 1, gen_to_be_invoked);

                    return 1;
                }

                // The Vector3 overload handles a Vector3-assignable argument that the object test
                // above did not accept.
                if (gen_param_count == 2 && translator.Assignable<Vector3>(L, 2))
                {
                    Vector3 other;
                    translator.Get(L, 2, out other);

                    bool gen_ret = gen_to_be_invoked.Equals(other);
                    LuaDLL.Lua.lua_pushboolean(L, gen_ret);

                    translator.UpdateUnityEngineVector3(L, 1, gen_to_be_invoked);

                    return 1;
                }
            }
            catch (System.Exception gen_e)
            {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }

            // Reached when the count is not 2 or the argument passes neither test.
            return LuaDLL.Lua.luaL_error(L, "invalid arguments to UnityEngine.Vector3.Equals!");
        }

        /// <summary>
        /// 静态方法：Reflect
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        private static int _m_Reflect_xlua_st_(IntPtr L)
        {
            try
            {
                ObjectTranslatorExtensions translator = ObjectTranslatorPool.Instance.Find(L) as ObjectTranslatorExtensions;
                UnityEngine.Vector3 inDirection;
                translator.Get(L, 1, out inDirection);
                UnityEngine.Vector3 inNormal;
                translator.Get(L, 2, out inNormal);

                // Mirrors inDirection about the plane whose normal is inNormal: (1, -1, 0) against
                // (0, 1, 0) gives (1, 1, 0).
                UnityEngine.Vector3 gen_ret = UnityEngine.Vector3.Reflect(inDirection, inNormal);
                translator.PushUnityEngineVector3(L, gen_ret);
                return 1;
            }
            catch (System.Exception gen_e)
            {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
        }

        /// <summary>
        /// 静态方法：Normalize
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        private static int _m_Normalize_xlua_st_(IntPtr L)
        {
            try
            {
                ObjectTranslatorExtensions translator = ObjectTranslatorPool.Instance.Find(L) as ObjectTranslatorExtensions;
                UnityEngine.Vector3 value;
                translator.Get(L, 1, out value);

                // Returns a unit-length copy and leaves the argument slot untouched: (3, 4, 0)
                // gives (0.6, 0.8, 0).
                UnityEngine.Vector3 gen_ret = UnityEngine.Vector3.Normalize(value);
                translator.PushUnityEngineVector3(L, gen_ret);
                return 1;
            }
            catch (System.Exception gen_e)
            {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
        }

        /// <summary>
        /// 对象方法：Normalize
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        private static int _m_Normalize(IntPtr L)
        {
            try
            {
                ObjectTranslatorExtensions translator = ObjectTranslatorPool.Instance.Find(L) as ObjectTranslatorExtensions;
                Vector3 gen_to_be_invoked;
                translator.Get(L, 1, out gen_to_be_invoked);

                // The instance form changes the receiver itself. It therefore needs the update
                // below and returns no value, unlike the static Normalize and the normalized
                // getter.
                gen_to_be_invoked.Normalize();

                translator.UpdateUnityEngineVector3(L, 1, gen_to_be_invoked);

                return 0;
            }
            catch (System.Exception gen_e)
            {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
        }

        /// <summary>
        /// 静态方法：Dot
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        private static int _m_Dot_xlua_st_(IntPtr L)
        {
            try
            {
                ObjectTranslatorExtensions translator = ObjectTranslatorPool.Instance.Find(L) as ObjectTranslatorExtensions;
                UnityEngine.Vector3 lhs;
                translator.Get(L, 1, out lhs);
                UnityEngine.Vector3 rhs;
                translator.Get(L, 2, out rhs);

                // The dot product is a float, pushed as a Lua number: (1, 2, 3) and (4, 5, 6) give
                // 4 + 10 + 18 = 32.
                float gen_ret = UnityEngine.Vector3.Dot(lhs, rhs);
                LuaDLL.Lua.lua_pushnumber(L, gen_ret);
                return 1;
            }
            catch (System.Exception gen_e)
            {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
        }

        /// <summary>
        /// 静态方法：Project
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        private static int _m_Project_xlua_st_(IntPtr L)
        {
            try
            {
                ObjectTranslatorExtensions translator = ObjectTranslatorPool.Instance.Find(L) as ObjectTranslatorExtensions;

                UnityEngine.Vector3 a;
                translator.Get(L, 1, out a);
                UnityEngine.Vector3 onNormal;
                translator.Get(L, 2, out onNormal);

                // Keeps the part of a that lies along onNormal: (3, 4, 0) projected onto (1, 0, 0)
                // gives (3, 0, 0).
                UnityEngine.Vector3 gen_ret = UnityEngine.Vector3.Project(a, onNormal);
                translator.PushUnityEngineVector3(L, gen_ret);
                return 1;
            }
            catch (System.Exception gen_e)
            {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
        }

        /// <summary>
        /// 静态方法：ProjectOnPlane
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        private static int _m_ProjectOnPlane_xlua_st_(IntPtr L)
        {
            try
            {
                ObjectTranslatorExtensions translator = ObjectTranslatorPool.Instance.Find(L) as ObjectTranslatorExtensions;
                UnityEngine.Vector3 a;
                translator.Get(L, 1, out a);
                UnityEngine.Vector3 planeNormal;
                translator.Get(L, 2, out planeNormal);

                // Removes the part of a that lies along planeNormal: (3, 4, 0) with normal (0, 1,
                // 0) gives (3, 0, 0).
                UnityEngine.Vector3 gen_ret = UnityEngine.Vector3.ProjectOnPlane(a, planeNormal);
                translator.PushUnityEngineVector3(L, gen_ret);
                return 1;
            }
            catch (System.Exception gen_e)
            {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
        }

        /// <summary>
        /// 静态方法：Angle
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        private static int _m_Angle_xlua_st_(IntPtr L)
        {
            try
            {
                ObjectTranslatorExtensions translator = ObjectTranslatorPool.Instance.Find(L) as ObjectTranslatorExtensions;
                UnityEngine.Vector3 a;
                translator.Get(L, 1, out a);
                UnityEngine.Vector3 b;
                translator.Get(L, 2, out b);

                // Returns an unsigned angle in degrees: (1, 0, 0) and (0, 1, 0) give 90.
                float gen_ret = UnityEngine.Vector3.Angle(a, b);
                LuaDLL.Lua.lua_pushnumber(L, gen_ret);
                return 1;
            }
            catch (System.Exception gen_e)
            {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
        }

        /// <summary>
        /// 静态方法：SignedAngle
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        private static int _m_SignedAngle_xlua_st_(IntPtr L)
        {
            try
            {
                ObjectTranslatorExtensions translator = ObjectTranslatorPool.Instance.Find(L) as ObjectTranslatorExtensions;
                UnityEngine.Vector3 a;
                translator.Get(L, 1, out a);
                UnityEngine.Vector3 b;
                translator.Get(L, 2, out b);
                UnityEngine.Vector3 axis;
                translator.Get(L, 3, out axis);

                // The sign comes from the axis in slot 3. Going from (1, 0, 0) to (0, 1, 0) gives
                // 90 about (0, 0, 1) and -90 about (0, 0, -1).
                float gen_ret = UnityEngine.Vector3.SignedAngle(a, b, axis);
                LuaDLL.Lua.lua_pushnumber(L, gen_ret);
                return 1;
            }
            catch (System.Exception gen_e)
            {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
        }

        /// <summary>
        /// 静态方法：Distance
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        private static int _m_Distance_xlua_st_(IntPtr L)
        {
            try
            {
                ObjectTranslatorExtensions translator = ObjectTranslatorPool.Instance.Find(L) as ObjectTranslatorExtensions;
                UnityEngine.Vector3 a;
                translator.Get(L, 1, out a);
                UnityEngine.Vector3 b;
                translator.Get(L, 2, out b);

                // Distance is the length of a - b: from (0, 0, 0) to (3, 4, 0) it is 5.
                float gen_ret = UnityEngine.Vector3.Distance(a, b);
                LuaDLL.Lua.lua_pushnumber(L, gen_ret);
                return 1;
            }
            catch (System.Exception gen_e)
            {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
        }

        /// <summary>
        /// 静态方法：ClampMagnitude
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        private static int _m_ClampMagnitude_xlua_st_(IntPtr L)
        {
            try
            {
                ObjectTranslatorExtensions translator = ObjectTranslatorPool.Instance.Find(L) as ObjectTranslatorExtensions;
                UnityEngine.Vector3 vector;
                translator.Get(L, 1, out vector);
                float maxLength;
                maxLength = (float)LuaDLL.Lua.lua_tonumber(L, 2);

                // A vector longer than maxLength is shortened to that length along its own
                // direction; (3, 4, 0) with 2 gives (1.2, 1.6, 0). Shorter vectors come back
                // unchanged.
                UnityEngine.Vector3 gen_ret = UnityEngine.Vector3.ClampMagnitude(vector, maxLength);
                translator.PushUnityEngineVector3(L, gen_ret);
                return 1;
            }
            catch (System.Exception gen_e)
            {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
        }

        /// <summary>
        /// 静态方法：Magnitude
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        private static int _m_Magnitude_xlua_st_(IntPtr L)
        {
            try
            {
                ObjectTranslatorExtensions translator = ObjectTranslatorPool.Instance.Find(L) as ObjectTranslatorExtensions;
                UnityEngine.Vector3 a;
                translator.Get(L, 1, out a);

                // The length of (3, 4, 0) is 5, pushed as a Lua number.
                float gen_ret = UnityEngine.Vector3.Magnitude(a);
                LuaDLL.Lua.lua_pushnumber(L, gen_ret);
                return 1;
            }
            catch (System.Exception gen_e)
            {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
        }

        /// <summary>
        /// 静态方法：SqrMagnitude
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        private static int _m_SqrMagnitude_xlua_st_(IntPtr L)
        {
            try
            {
                ObjectTranslatorExtensions translator = ObjectTranslatorPool.Instance.Find(L) as ObjectTranslatorExtensions;
                UnityEngine.Vector3 vector;
                translator.Get(L, 1, out vector);

                // The squared length skips the square root: (3, 4, 0) gives 25.
                float gen_ret = UnityEngine.Vector3.SqrMagnitude(vector);
                LuaDLL.Lua.lua_pushnumber(L, gen_ret);
                return 1;
            }
            catch (System.Exception gen_e)
            {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
        }

        /// <summary>
        /// 静态方法：Min
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        private static int _m_Min_xlua_st_(IntPtr L)
        {
            try
            {
                ObjectTranslatorExtensions translator = ObjectTranslatorPool.Instance.Find(L) as ObjectTranslatorExtensions;
                UnityEngine.Vector3 lhs;
                translator.Get(L, 1, out lhs);
                UnityEngine.Vector3 rhs;
                translator.Get(L, 2, out rhs);

                // Component-wise minimum: Min((1, 5, 3), (4, 2, 6)) gives (1, 2, 3).
                UnityEngine.Vector3 gen_ret = UnityEngine.Vector3.Min(lhs, rhs);
                translator.PushUnityEngineVector3(L, gen_ret);
                return 1;
            }
            catch (System.Exception gen_e)
            {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
        }

        /// <summary>
        /// 静态方法：Max
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        private static int _m_Max_xlua_st_(IntPtr L)
        {
            try
            {
                ObjectTranslatorExtensions translator = ObjectTranslatorPool.Instance.Find(L) as ObjectTranslatorExtensions;
                UnityEngine.Vector3 lhs;
                translator.Get(L, 1, out lhs);
                UnityEngine.Vector3 rhs;
                translator.Get(L, 2, out rhs);

                // Component-wise maximum: the same inputs give (4, 5, 6).
                UnityEngine.Vector3 gen_ret = UnityEngine.Vector3.Max(lhs, rhs);
                translator.PushUnityEngineVector3(L, gen_ret);
                return 1;
            }
            catch (System.Exception gen_e)
            {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
        }

        /// <summary>
        /// 对象方法：ToString
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        private static int _m_ToString(IntPtr L)
        {
            try
            {
                ObjectTranslatorExtensions translator = ObjectTranslatorPool.Instance.Find(L) as ObjectTranslatorExtensions;
                Vector3 gen_to_be_invoked;
                translator.Get(L, 1, out gen_to_be_invoked);

                // Two forms, told apart by stack height: 1 for the receiver alone, 2 when a format
                // argument follows.
                int gen_param_count = LuaDLL.Lua.lua_gettop(L);

                if (gen_param_count == 1)
                {
                    string gen_ret = gen_to_be_invoked.ToString();
                    LuaDLL.Lua.lua_pushstring(L, gen_ret);
                    translator.UpdateUnityEngineVector3(L, 1, gen_to_be_invoked);

                    return 1;
                }
                if (gen_param_count == 2)
                {
                    // The second slot may hold a string format or nil. Any other type falls
                    // through to the error at the end.
                    if (LuaDLL.Lua.lua_isnil(L, 2) || LuaTypes.LUA_TSTRING == LuaDLL.Lua.lua_type(L, 2))
                    {
                        // The format read here goes to Vector3's ToString(string) overload, which
                        // applies it to each component; "F1", for example, gives one decimal
                        // place.
                        string format = LuaDLL.Lua.lua_tostring(L, 2);

                        string gen_ret = gen_to_be_invoked.ToString(format);
                        LuaDLL.Lua.lua_pushstring(L, gen_ret);
                        translator.UpdateUnityEngineVector3(L, 1, gen_to_be_invoked);

                        return 1;
                    }
                }
            }
            catch (System.Exception gen_e)
            {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }

            return LuaDLL.Lua.luaL_error(L, "invalid arguments to UnityEngine.Vector3.ToString!");
        }

        #endregion 对象方法

        #region 属性获取器

        /// <summary>
        /// 属性获取器：normalized（单位向量）
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        private static int _g_get_normalized(IntPtr L)
        {
            try
            {
                ObjectTranslatorExtensions translator = ObjectTranslatorPool.Instance.Find(L) as ObjectTranslatorExtensions;
                Vector3 gen_to_be_invoked;
                translator.Get(L, 1, out gen_to_be_invoked);
                // Pushes a unit-length copy and leaves the receiver as it was, so no write-back is
                // made.
                translator.PushUnityEngineVector3(L, gen_to_be_invoked.normalized);
            }
            catch (System.Exception gen_e)
            {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }

        /// <summary>
        /// 属性获取器：magnitude（模长）
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        private static int _g_get_magnitude(IntPtr L)
        {
            try
            {
                Vector3 gen_to_be_invoked;
                (ObjectTranslatorPool.Instance.Find(L) as ObjectTranslatorExtensions).Get(L, 1, out gen_to_be_invoked);
                // The translator is used inline because it is needed only for the single Get call.
                // The float length is pushed as a Lua number.
                LuaDLL.Lua.lua_pushnumber(L, gen_to_be_invoked.magnitude);
            }
            catch (System.Exception gen_e)
            {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }

        /// <summary>
        /// 属性获取器：sqrMagnitude（模长的平方）
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        private static int _g_get_sqrMagnitude(IntPtr L)
        {
            try
            {
                Vector3 gen_to_be_invoked;
                (ObjectTranslatorPool.Instance.Find(L) as ObjectTranslatorExtensions).Get(L, 1, out gen_to_be_invoked);
                // Squared length, for example 25 for (3, 4, 0), pushed as a Lua number.
                LuaDLL.Lua.lua_pushnumber(L, gen_to_be_invoked.sqrMagnitude);
            }
            catch (System.Exception gen_e)
            {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }

        /// <summary>
        /// 属性获取器：zero（零向量）
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        private static int _g_get_zero(IntPtr L)
        {
            try
            {
                ObjectTranslatorExtensions translator = ObjectTranslatorPool.Instance.Find(L) as ObjectTranslatorExtensions;
                if (translator != null)
                {
                    // Static getters take no receiver. The vector is read from Unity on each call
                    // and pushed as a new value.
                    translator.PushUnityEngineVector3(L, UnityEngine.Vector3.zero);
                }
            }
            catch (System.Exception gen_e)
            {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }

        /// <summary>
        /// 属性获取器：one（分量全为 1 的向量 (1,1,1)）
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        private static int _g_get_one(IntPtr L)
        {
            try
            {
                ObjectTranslatorExtensions translator = ObjectTranslatorPool.Instance.Find(L) as ObjectTranslatorExtensions;
                if (translator != null)
                {
                    translator.PushUnityEngineVector3(L, UnityEngine.Vector3.one);
                }
            }
            catch (System.Exception gen_e)
            {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }

        /// <summary>
        /// 属性获取器：forward（前方向 (0,0,1)）
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        private static int _g_get_forward(IntPtr L)
        {
            try
            {
                ObjectTranslatorExtensions translator = ObjectTranslatorPool.Instance.Find(L) as ObjectTranslatorExtensions;
                if (translator != null)
                {
                    translator.PushUnityEngineVector3(L, UnityEngine.Vector3.forward);
                }
            }
            catch (System.Exception gen_e)
            {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }

        /// <summary>
        /// 属性获取器：back（后方向 (0,0,-1)）
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        private static int _g_get_back(IntPtr L)
        {
            try
            {
                ObjectTranslatorExtensions translator = ObjectTranslatorPool.Instance.Find(L) as ObjectTranslatorExtensions;
                if (translator != null)
                {
                    translator.PushUnityEngineVector3(L, UnityEngine.Vector3.back);
                }
            }
            catch (System.Exception gen_e)
            {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }

        /// <summary>
        /// 属性获取器：up（上方向 (0,1,0)）
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        private static int _g_get_up(IntPtr L)
        {
            try
            {
                ObjectTranslatorExtensions translator = ObjectTranslatorPool.Instance.Find(L) as ObjectTranslatorExtensions;
                if (translator != null)
                {
                    translator.PushUnityEngineVector3(L, UnityEngine.Vector3.up);
                }
            }
            catch (System.Exception gen_e)
            {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }

        /// <summary>
        /// 属性获取器：down（下方向 (0,-1,0)）
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        private static int _g_get_down(IntPtr L)
        {
            try
            {
                ObjectTranslatorExtensions translator = ObjectTranslatorPool.Instance.Find(L) as ObjectTranslatorExtensions;
                if (translator != null)
                {
                    translator.PushUnityEngineVector3(L, UnityEngine.Vector3.down);
                }
            }
            catch (System.Exception gen_e)
            {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }

        /// <summary>
        /// 属性获取器：left（左方向 (-1,0,0)）
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        private static int _g_get_left(IntPtr L)
        {
            try
            {
                ObjectTranslatorExtensions translator = ObjectTranslatorPool.Instance.Find(L) as ObjectTranslatorExtensions;
                if (translator != null)
                {
                    translator.PushUnityEngineVector3(L, UnityEngine.Vector3.left);
                }
            }
            catch (System.Exception gen_e)
            {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }

        /// <summary>
        /// 属性获取器：right（右方向 (1,0,0)）
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        private static int _g_get_right(IntPtr L)
        {
            try
            {
                ObjectTranslatorExtensions translator = ObjectTranslatorPool.Instance.Find(L) as ObjectTranslatorExtensions;
                if (translator != null)
                {
                    translator.PushUnityEngineVector3(L, UnityEngine.Vector3.right);
                }
            }
            catch (System.Exception gen_e)
            {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }

        /// <summary>
        /// 属性获取器：positiveInfinity（正无穷大向量）
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        private static int _g_get_positiveInfinity(IntPtr L)
        {
            try
            {
                ObjectTranslatorExtensions translator = ObjectTranslatorPool.Instance.Find(L) as ObjectTranslatorExtensions;
                if (translator != null)
                {
                    // Every component here is float positive infinity, so adding any finite vector
                    // to it leaves it unchanged under IEEE arithmetic.
                    translator.PushUnityEngineVector3(L, UnityEngine.Vector3.positiveInfinity);
                }
            }
            catch (System.Exception gen_e)
            {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }

        /// <summary>
        /// 属性获取器：negativeInfinity（负无穷大向量）
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        private static int _g_get_negativeInfinity(IntPtr L)
        {
            try
            {
                ObjectTranslatorExtensions translator = ObjectTranslatorPool.Instance.Find(L) as ObjectTranslatorExtensions;
                if (translator != null)
                {
                    // Every component here is float negative infinity. Max of this vector and any
                    // finite vector returns the finite vector, because each finite component
                    // compares greater.
                    translator.PushUnityEngineVector3(L, UnityEngine.Vector3.negativeInfinity);
                }
            }
            catch (System.Exception gen_e)
            {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }

        /// <summary>
        /// 属性获取器：x（X分量）
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        private static int _g_get_x(IntPtr L)
        {
            try
            {
                Vector3 v;
                (ObjectTranslatorPool.Instance.Find(L) as ObjectTranslatorExtensions).Get(L, 1, out v);
                // The float component is widened to a double when pushed as a Lua number.
                LuaDLL.Lua.lua_pushnumber(L, v.x);
            }
            catch (System.Exception gen_e)
            {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }

        /// <summary>
        /// 属性获取器：y（Y分量）
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        private static int _g_get_y(IntPtr L)
        {
            try
            {
                Vector3 v;
                (ObjectTranslatorPool.Instance.Find(L) as ObjectTranslatorExtensions).Get(L, 1, out v);
                LuaDLL.Lua.lua_pushnumber(L, v.y);
            }
            catch (System.Exception gen_e)
            {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }

        /// <summary>
        /// 属性获取器：z（Z分量）
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        private static int _g_get_z(IntPtr L)
        {
            try
            {
                Vector3 v;
                (ObjectTranslatorPool.Instance.Find(L) as ObjectTranslatorExtensions).Get(L, 1, out v);
                LuaDLL.Lua.lua_pushnumber(L, v.z);
            }
            catch (System.Exception gen_e)
            {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }

        #endregion

        #region 属性设置器

        /// <summary>
        /// 属性设置器：x（X分量）
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        private static int _s_set_x(IntPtr L)
        {
            try
            {
                ObjectTranslatorExtensions translator = ObjectTranslatorPool.Instance.Find(L) as ObjectTranslatorExtensions;
                Vector3 v;
                translator.Get(L, 1, out v);
                // Takes the new value from slot 2 and edits a copy of the receiver. v.x = 3 on (1,
                // 2, 3) yields (3, 2, 3) only once the update below writes the copy back.
                v.x = (float)LuaDLL.Lua.lua_tonumber(L, 2);
                // 更新C#对象
                translator.UpdateUnityEngineVector3(L, 1, v);
            }
            catch (System.Exception gen_e)
            {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            // Setters return 0 because an assignment produces no Lua values.
            return 0;
        }

        /// <summary>
        /// 属性设置器：y（Y分量）
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        private static int _s_set_y(IntPtr L)
        {
            try
            {
                ObjectTranslatorExtensions translator = ObjectTranslatorPool.Instance.Find(L) as ObjectTranslatorExtensions;
                Vector3 v;
                translator.Get(L, 1, out v);
                // Same copy, edit and write-back steps as the x setter, applied to y.
                v.y = (float)LuaDLL.Lua.lua_tonumber(L, 2);
                translator.UpdateUnityEngineVector3(L, 1, v);
            }
            catch (System.Exception gen_e)
            {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }

        /// <summary>
        /// 属性设置器：z（Z分量）
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        private static int _s_set_z(IntPtr L)
        {
            try
            {
                ObjectTranslatorExtensions translator = ObjectTranslatorPool.Instance.Find(L) as ObjectTranslatorExtensions;
                Vector3 v;
                translator.Get(L, 1, out v);
                // Same steps for z. Without the update the assignment would have no effect on the
                // Lua value.
                v.z = (float)LuaDLL.Lua.lua_tonumber(L, 2);
                translator.UpdateUnityEngineVector3(L, 1, v);
            }
            catch (System.Exception gen_e)
            {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }

        #endregion
    }
}
