// xLua stand-in (own code, written from this project's callers): moves values between C# and Lua. C# objects are full userdata
// holding an id into this translator's object pool, with one metatable per type: the generated wrap's tables when the type has
// one, else reflection (methods with overloads, properties, fields, constructors, enums, extension methods).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using KeraLua;
using LuaAPI = XLua.LuaDLL.Lua;
using LuaCSFunction = XLua.LuaDLL.lua_CSFunction;

namespace XLua
{
    public class ObjectTranslatorPool
    {
        public static ObjectTranslatorPool Instance { get; } = new ObjectTranslatorPool();

        private readonly Dictionary<IntPtr, ObjectTranslator> translators = new Dictionary<IntPtr, ObjectTranslator>();

        internal void Add(IntPtr L, ObjectTranslator translator)
        {
            lock (translators) translators[L] = translator;
        }

        internal void Remove(IntPtr L)
        {
            lock (translators) translators.Remove(L);
        }

        public ObjectTranslator Find(IntPtr L)
        {
            lock (translators)
            {
                ObjectTranslator translator;
                if (translators.TryGetValue(L, out translator)) return translator;
                // A coroutine's thread: find the translator of its main state.
                return translators.TryGetValue(LuaAPI.S(L).MainThread.Handle, out translator) ? translator : null;
            }
        }
    }

    internal class LuaHelper
    {
        public int wrap, objmeta, clsmeta, get, set, cache, msgh;
    }

    public class ObjectTranslator
    {
        private const BindingFlags PublicAny = BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static | BindingFlags.FlattenHierarchy;

        internal readonly LuaEnv luaEnv;
        internal readonly LuaHelper helper = new LuaHelper();
        internal LuaCSFunction pendingCreator;
        private readonly Dictionary<int, object> objects = new Dictionary<int, object>();
        private readonly Dictionary<object, int> reverseMap = new Dictionary<object, int>(ReferenceEqualityComparer.Instance);
        private int nextId = 1;
        private readonly Dictionary<Type, Action<IntPtr>> delayWrap = new Dictionary<Type, Action<IntPtr>>();
        private readonly Dictionary<Type, int> metaRefs = new Dictionary<Type, int>();
        private readonly Dictionary<Type, int> classRefs = new Dictionary<Type, int>();
        private readonly Dictionary<string, int> methodRefs = new Dictionary<string, int>();

        internal ObjectTranslator(LuaEnv env)
        {
            luaEnv = env;
        }

        public void DelayWrapLoader(Type type, Action<IntPtr> loader)
        {
            delayWrap[type] = loader;
        }

        #region push

        public void Push(IntPtr L, object o)
        {
            KeraLua.Lua s = LuaAPI.S(L);
            switch (o)
            {
                case null: s.PushNil(); return;
                case string str: LuaAPI.lua_pushstring(L, str); return;
                case bool b: s.PushBoolean(b); return;
                case LuaBase lb: lb.Push(L); return;
                case byte[] bytes: s.PushBuffer(bytes); return;
                case sbyte or byte or short or ushort or int or uint or long or char: s.PushInteger(Convert.ToInt64(o)); return;
                case ulong u: s.PushInteger((long)u); return;
                // A decimal reaches Lua as a plain double in this stub, whereas xLua pushes a
                // decimal as userdata that holds the decimal value.
                case float or double or decimal: s.PushNumber(Convert.ToDouble(o)); return;
            }
            PushObject(L, o);
        }

        private void PushObject(IntPtr L, object o)
        {
            KeraLua.Lua s = LuaAPI.S(L);
            Type type = o.GetType();
            bool byRef = !type.IsValueType;
            int id;
            if (byRef && reverseMap.TryGetValue(o, out id))
            {
                s.RawGetInteger(LuaRegistry.Index, helper.cache);
                if (s.RawGetInteger(-1, id) != LuaType.Nil)
                {
                    s.Remove(-2);
                    return;
                }
                s.Pop(2);
            }
            id = nextId++;
            objects[id] = o;
            if (byRef) reverseMap[o] = id;
            Marshal.WriteInt32(s.NewUserData(4), id);
            PushMeta(L, type);
            s.SetMetaTable(-2);
            if (byRef)
            {
                s.RawGetInteger(LuaRegistry.Index, helper.cache);
                s.PushCopy(-2);
                s.RawSetInteger(-2, id);
                s.Pop(1);
            }
        }

        private void PushMeta(IntPtr L, Type type)
        {
            if (!metaRefs.ContainsKey(type)) LoadType(L, type);
            LuaAPI.S(L).RawGetInteger(LuaRegistry.Index, metaRefs[type]);
        }

        // Pushes the class table Lua sees as CS.<type's full name>.
        internal void PushClass(IntPtr L, Type type)
        {
            if (!classRefs.ContainsKey(type)) LoadType(L, type);
            LuaAPI.S(L).RawGetInteger(LuaRegistry.Index, classRefs[type]);
        }

        private void LoadType(IntPtr L, Type type)
        {
            Action<IntPtr> loader;
            if (delayWrap.TryGetValue(type, out loader))
            {
                delayWrap.Remove(type);
                loader(L);
                return;
            }
            Utils.BeginObjectRegister(type, L, this, 0, 0, 0, 0);
            Utils.EndObjectRegister(type, L, this, null, null, null, null, null);
            Utils.BeginClassRegister(type, L, null, 0, 0, 0);
            Utils.EndClassRegister(type, L, this);
        }

        internal void EndObjectRegister(Type type, IntPtr L)
        {
            KeraLua.Lua s = LuaAPI.S(L);
            RawSetFunc(L, "__gc", Gc);
            RawSetFunc(L, "__eq", Eq);
            RawSetFunc(L, "__tostring", ToStringMeta);
            if (typeof(Delegate).IsAssignableFrom(type) && type != typeof(Delegate) && type != typeof(MulticastDelegate))
            {
                MethodBase[] invoke = { type.GetMethod("Invoke") };
                RawSetFunc(L, "__call", l => CallMethods(l, invoke, "Invoke"));
            }
            s.RawGetInteger(LuaRegistry.Index, helper.objmeta);
            for (int i = 0; i < 4; i++) s.PushCopy(-5);
            Utils.PushCSFunction(L, l => Index(l, type, true));
            Utils.PushCSFunction(L, l => NewIndex(l, type, true));
            s.PCall(6, 0, 0);
            s.PushCopy(-4);
            metaRefs[type] = s.Ref(LuaRegistry.Index);
            s.Pop(4);
        }

        internal void EndClassRegister(Type type, IntPtr L)
        {
            KeraLua.Lua s = LuaAPI.S(L);
            LuaCSFunction creator = pendingCreator ?? (l => Construct(l, type));
            pendingCreator = null;
            s.RawGetInteger(LuaRegistry.Index, helper.clsmeta);
            for (int i = 0; i < 4; i++) s.PushCopy(-5);
            Utils.PushCSFunction(L, l => Index(l, type, false));
            Utils.PushCSFunction(L, l => NewIndex(l, type, false));
            Utils.PushCSFunction(L, creator);
            s.PCall(7, 0, 0);
            s.PushCopy(Utils.CLS_IDX);
            classRefs[type] = s.Ref(LuaRegistry.Index);
            s.Pop(4);
        }

        // Sets name = f in the table at -4 (the object metatable while registering).
        private void RawSetFunc(IntPtr L, string name, LuaCSFunction f)
        {
            LuaAPI.lua_pushstring(L, name);
            Utils.PushCSFunction(L, f);
            LuaAPI.S(L).RawSet(-6);
        }

        #endregion

        #region metamethods

        private int Gc(IntPtr L)
        {
            int id = UserDataId(L, 1);
            object o;
            if (id != 0 && objects.TryGetValue(id, out o))
            {
                objects.Remove(id);
                int current;
                if (o != null && reverseMap.TryGetValue(o, out current) && current == id) reverseMap.Remove(o);
            }
            return 0;
        }

        private int Eq(IntPtr L)
        {
            object a = FastGetCSObj(L, 1), b = FastGetCSObj(L, 2);
            LuaAPI.lua_pushboolean(L, a == null ? b == null : a.Equals(b));
            return 1;
        }

        private int ToStringMeta(IntPtr L)
        {
            object o = FastGetCSObj(L, 1);
            // Only ToString() or "null" is returned here, whereas xLua's __tostring appends ": "
            // and the object's hash code.
            LuaAPI.lua_pushstring(L, o == null ? "null" : o.ToString());
            return 1;
        }

        // obj[key] / CS.T[key] for what the wrap does not register; returns the value and whether Lua may cache it.
        private int Index(IntPtr L, Type type, bool onObject)
        {
            KeraLua.Lua s = LuaAPI.S(L);
            object self = onObject ? FastGetCSObj(L, 1) : null;
            if (onObject && self is Array && s.IsInteger(2))
            {
                if (!LuaEnv.tryArrayGet(type, L, this, self, (int)s.ToInteger(2))) s.PushNil();
                return 1;
            }
            string name = LuaAPI.lua_tostring(L, 2);
            if (name == null)
            {
                s.PushNil();
                return 1;
            }
            BindingFlags flags = BindingFlags.Public | BindingFlags.FlattenHierarchy | (onObject ? BindingFlags.Instance : BindingFlags.Static);
            PropertyInfo prop = type.GetProperties(flags).FirstOrDefault(p => p.Name == name && p.GetIndexParameters().Length == 0 && p.CanRead);
            if (prop != null)
            {
                Push(L, Unwrap(() => prop.GetValue(self)));
                return 1;
            }
            FieldInfo field = type.GetField(name, flags);
            if (field != null)
            {
                Push(L, field.GetValue(self));
                s.PushBoolean(field.IsLiteral);
                return 2;
            }
            if (PushMethods(L, type, name, onObject))
            {
                s.PushBoolean(true);
                return 2;
            }
            Type nested = onObject ? null : type.GetNestedType(name);
            if (nested != null)
            {
                PushClass(L, nested);
                s.PushBoolean(true);
                return 2;
            }
            s.PushNil();
            return 1;
        }

        private int NewIndex(IntPtr L, Type type, bool onObject)
        {
            KeraLua.Lua s = LuaAPI.S(L);
            object self = onObject ? FastGetCSObj(L, 1) : null;
            if (onObject && self is Array && s.IsInteger(2))
            {
                if (!LuaEnv.tryArraySet(type, L, this, self, (int)s.ToInteger(2), 3))
                    return LuaAPI.luaL_error(L, "invalid value for " + type.Name + " element");
                return 0;
            }
            string name = LuaAPI.lua_tostring(L, 2);
            BindingFlags flags = BindingFlags.Public | BindingFlags.FlattenHierarchy | (onObject ? BindingFlags.Instance : BindingFlags.Static);
            PropertyInfo prop = type.GetProperties(flags).FirstOrDefault(p => p.Name == name && p.GetIndexParameters().Length == 0 && p.CanWrite);
            if (prop != null)
            {
                object value = GetObject(L, 3, prop.PropertyType);
                Unwrap(() => { prop.SetValue(self, value); return null; });
                return 0;
            }
            FieldInfo field = type.GetField(name ?? "", flags);
            if (field != null && !field.IsLiteral && !field.IsInitOnly)
            {
                field.SetValue(self, GetObject(L, 3, field.FieldType));
                return 0;
            }
            return LuaAPI.luaL_error(L, "cannot set " + name + " of " + type.FullName);
        }

        // Pushes one Lua function for all public overloads named name (on objects also the mapped extension methods).
        private bool PushMethods(IntPtr L, Type type, string name, bool onObject)
        {
            string key = type.AssemblyQualifiedName + (onObject ? ":" : ".") + name;
            int reference;
            if (!methodRefs.TryGetValue(key, out reference))
            {
                List<MethodBase> methods = type.GetMethods(onObject ? BindingFlags.Public | BindingFlags.Instance : PublicAny)
                    .Where(m => m.Name == name && !m.ContainsGenericParameters).Cast<MethodBase>().ToList();
                for (Type t = type; onObject && t != null; t = t.BaseType)
                {
                    IEnumerable<MethodInfo> extensions;
                    if (LuaEnv.extensionMethodMap.TryGetValue(t, out extensions)) methods.AddRange(extensions.Where(m => m.Name == name));
                }
                if (methods.Count == 0) return false;
                MethodBase[] candidates = methods.ToArray();
                Utils.PushCSFunction(L, l => CallMethods(l, candidates, name));
                reference = LuaAPI.S(L).Ref(LuaRegistry.Index);
                methodRefs[key] = reference;
            }
            LuaAPI.S(L).RawGetInteger(LuaRegistry.Index, reference);
            return true;
        }

        private int Construct(IntPtr L, Type type)
        {
            if (type.IsValueType && LuaAPI.lua_gettop(L) == 1)
            {
                Push(L, Activator.CreateInstance(type));
                return 1;
            }
            return CallMethods(L, type.GetConstructors(), type.FullName + " constructor");
        }

        // Overload resolution: the first candidate whose parameters take the Lua arguments, first without, then with defaults,
        // params arrays and table conversions. A static method takes its arguments from 1, an instance method its self at 1 and arguments from 2,
        // a constructor (called as CS.T(...)) its arguments from 2.
        private int CallMethods(IntPtr L, MethodBase[] candidates, string name)
        {
            int top = LuaAPI.lua_gettop(L);
            for (int pass = 0; pass < 2; pass++)
            {
                foreach (MethodBase m in candidates)
                {
                    object self = null;
                    int start = 1;
                    if (m is ConstructorInfo)
                    {
                        start = 2;
                    }
                    else if (!m.IsStatic)
                    {
                        self = FastGetCSObj(L, 1);
                        if (self == null || !m.DeclaringType.IsInstanceOfType(self)) continue;
                        start = 2;
                    }
                    ParameterInfo[] ps = m.GetParameters();
                    object[] args = Arguments(L, ps, start, top, pass == 1, false);
                    if (args == null) continue;
                    args = Arguments(L, ps, start, top, pass == 1, true);
                    object ret = Unwrap(() => m is ConstructorInfo c ? c.Invoke(args) : m.Invoke(self, args));
                    int n = 0;
                    if (m is ConstructorInfo || ((MethodInfo)m).ReturnType != typeof(void))
                    {
                        Push(L, ret);
                        n++;
                    }
                    for (int i = 0; i < ps.Length; i++)
                    {
                        if (ps[i].ParameterType.IsByRef)
                        {
                            Push(L, args[i]);
                            n++;
                        }
                    }
                    return n;
                }
            }
            return LuaAPI.luaL_error(L, "invalid arguments to " + name);
        }

        // Checks (convert false) or converts the Lua arguments start..top for ps; null when they do not fit.
        private object[] Arguments(IntPtr L, ParameterInfo[] ps, int start, int top, bool lenient, bool convert)
        {
            object[] args = new object[ps.Length];
            int li = start;
            for (int i = 0; i < ps.Length; i++)
            {
                ParameterInfo p = ps[i];
                Type pt = p.ParameterType.IsByRef ? p.ParameterType.GetElementType() : p.ParameterType;
                if (p.IsOut && p.ParameterType.IsByRef)
                {
                    continue;
                }
                if (lenient && i == ps.Length - 1 && pt.IsArray && p.IsDefined(typeof(ParamArrayAttribute)))
                {
                    Type et = pt.GetElementType();
                    Array rest = Array.CreateInstance(et, Math.Max(0, top - li + 1));
                    for (int k = 0; li <= top; li++, k++)
                    {
                        if (!Assignable(L, li, et)) return null;
                        if (convert) rest.SetValue(GetObject(L, li, et), k);
                    }
                    args[i] = rest;
                    return args;
                }
                if (li > top)
                {
                    if (lenient && p.HasDefaultValue)
                    {
                        args[i] = p.DefaultValue;
                        continue;
                    }
                    return null;
                }
                // A table goes to a LuaTable parameter before any conversion (array, dictionary, list, struct) is tried.
                if (!Assignable(L, li, pt) || (!lenient && !FitsStrictly(L, li, pt))) return null;
                if (convert) args[i] = GetObject(L, li, pt);
                li++;
            }
            return li > top ? args : null;
        }

        // The first pass takes a table only as LuaTable, an integer only as int, long, float or double, another number as double or float.
        private static bool FitsStrictly(IntPtr L, int idx, Type t)
        {
            KeraLua.Lua s = LuaAPI.S(L);
            switch (s.Type(idx))
            {
                case LuaType.Table:
                    return t.IsAssignableFrom(typeof(LuaTable));
                case LuaType.Number:
                    if (t.IsEnum || t == typeof(object) || t == typeof(double) || t == typeof(float)) return true;
                    return s.IsInteger(idx) && (t == typeof(int) || t == typeof(long));
            }
            return true;
        }

        private static object Unwrap(Func<object> call)
        {
            try
            {
                return call();
            }
            catch (TargetInvocationException e) when (e.InnerException != null)
            {
                ExceptionDispatchInfo.Capture(e.InnerException).Throw();
                return null;
            }
        }

        #endregion

        #region get

        private int UserDataId(IntPtr L, int idx)
        {
            KeraLua.Lua s = LuaAPI.S(L);
            if (s.Type(idx) != LuaType.UserData || s.RawLen(idx) != 4) return 0;
            return Marshal.ReadInt32(s.ToUserData(idx));
        }

        public object FastGetCSObj(IntPtr L, int index)
        {
            object o;
            int id = UserDataId(L, index);
            return id != 0 && objects.TryGetValue(id, out o) ? o : null;
        }

        public bool Assignable<T>(IntPtr L, int index)
        {
            return Assignable(L, index, typeof(T));
        }

        public void Get<T>(IntPtr L, int index, out T v)
        {
            v = (T)GetObject(L, index, typeof(T));
        }

        public T GetDelegate<T>(IntPtr L, int index) where T : class
        {
            return (T)GetObject(L, index, typeof(T));
        }

        public T[] GetParams<T>(IntPtr L, int index)
        {
            int top = LuaAPI.lua_gettop(L);
            T[] result = new T[Math.Max(0, top - index + 1)];
            for (int i = 0; i < result.Length; i++) result[i] = (T)GetObject(L, index + i, typeof(T));
            return result;
        }

        private static bool IsNumeric(Type t)
        {
            switch (Type.GetTypeCode(t))
            {
                case TypeCode.SByte: case TypeCode.Byte: case TypeCode.Int16: case TypeCode.UInt16: case TypeCode.Int32:
                case TypeCode.UInt32: case TypeCode.Int64: case TypeCode.UInt64: case TypeCode.Single: case TypeCode.Double:
                case TypeCode.Decimal: case TypeCode.Char:
                    return !t.IsEnum;
            }
            return false;
        }

        private static bool IsStruct(Type t)
        {
            return t.IsValueType && !t.IsPrimitive && !t.IsEnum && t != typeof(decimal);
        }

        // A Lua table fits an array when its first element fits the element type (an empty table fits any array), so
        // overloads on Vector3[] and Transform[] tell their tables apart.
        private bool ArrayFits(IntPtr L, int idx, Type elementType)
        {
            KeraLua.Lua s = LuaAPI.S(L);
            int abs = s.AbsIndex(idx);
            bool fits = s.RawGetInteger(abs, 1) == LuaType.Nil || Assignable(L, -1, elementType);
            s.Pop(1);
            return fits;
        }

        public bool Assignable(IntPtr L, int idx, Type t)
        {
            if (t == typeof(object)) return true;
            Type under = Nullable.GetUnderlyingType(t);
            KeraLua.Lua s = LuaAPI.S(L);
            LuaType lt = s.Type(idx);
            if (under != null)
            {
                if (lt == LuaType.Nil || lt == LuaType.None) return true;
                t = under;
            }
            switch (lt)
            {
                case LuaType.None:
                case LuaType.Nil: return !t.IsValueType;
                case LuaType.Boolean: return t == typeof(bool);
                case LuaType.Number: return IsNumeric(t) || t.IsEnum;
                case LuaType.String: return t == typeof(string) || t == typeof(byte[]) || t.IsEnum;
                case LuaType.Table:
                    if (t.IsArray) return ArrayFits(L, idx, t.GetElementType());
                    return t.IsAssignableFrom(typeof(LuaTable)) || IsStruct(t) ||
                           (!t.IsAbstract && !t.IsInterface && (typeof(IDictionary).IsAssignableFrom(t) || typeof(IList).IsAssignableFrom(t)));
                case LuaType.Function:
                    return t.IsAssignableFrom(typeof(LuaFunction)) || (typeof(Delegate).IsAssignableFrom(t) && t != typeof(Delegate) && t != typeof(MulticastDelegate));
                case LuaType.UserData:
                    object o = FastGetCSObj(L, idx);
                    return o != null && t.IsInstanceOfType(o);
            }
            return false;
        }

        public object GetObject(IntPtr L, int index, Type type)
        {
            KeraLua.Lua s = LuaAPI.S(L);
            if (index < 0 && index > (int)LuaRegistry.Index) index = s.GetTop() + index + 1;
            Type t = Nullable.GetUnderlyingType(type) ?? type;
            switch (s.Type(index))
            {
                case LuaType.None:
                case LuaType.Nil:
                    return type.IsValueType && t == type ? Activator.CreateInstance(type) : null;
                case LuaType.Boolean:
                    return s.ToBoolean(index);
                case LuaType.Number:
                    if (t.IsEnum) return Enum.ToObject(t, s.ToInteger(index));
                    object n = s.IsInteger(index) ? (object)s.ToInteger(index) : s.ToNumber(index);
                    return t == typeof(object) ? n : Convert.ChangeType(n, t);
                case LuaType.String:
                    if (t == typeof(byte[])) return s.ToBuffer(index, false);
                    string str = LuaAPI.lua_tostring(L, index);
                    return t.IsEnum ? Enum.Parse(t, str) : str;
                case LuaType.Table:
                    return TableTo(L, index, t);
                case LuaType.Function:
                    // Each conversion takes a new registry reference and builds a new LuaFunction,
                    // so the same Lua function gives a different delegate on every call, whereas
                    // xLua reuses one delegate bridge for each Lua function.
                    s.PushCopy(index);
                    LuaFunction f = new LuaFunction(s.Ref(LuaRegistry.Index), luaEnv);
                    return t.IsAssignableFrom(typeof(LuaFunction)) ? f : f.CreateDelegate(t);
                case LuaType.UserData:
                    return FastGetCSObj(L, index);
            }
            return null;
        }

        private object TableTo(IntPtr L, int index, Type t)
        {
            KeraLua.Lua s = LuaAPI.S(L);
            if (t.IsAssignableFrom(typeof(LuaTable)))
            {
                s.PushCopy(index);
                return new LuaTable(s.Ref(LuaRegistry.Index), luaEnv);
            }
            if (t.IsArray)
            {
                Type et = t.GetElementType();
                Array array = Array.CreateInstance(et, (int)s.RawLen(index));
                for (int i = 0; i < array.Length; i++)
                {
                    s.RawGetInteger(index, i + 1);
                    array.SetValue(GetObject(L, -1, et), i);
                    s.Pop(1);
                }
                return array;
            }
            object result = Activator.CreateInstance(t);
            Type[] generic = t.IsGenericType ? t.GetGenericArguments() : null;
            s.PushNil();
            while (s.Next(index))
            {
                if (result is IDictionary dict)
                {
                    dict[GetObject(L, -2, generic != null ? generic[0] : typeof(object))] = GetObject(L, -1, generic != null ? generic[1] : typeof(object));
                }
                else if (result is IList list)
                {
                    if (s.IsInteger(-2)) list.Add(GetObject(L, -1, generic != null ? generic[0] : typeof(object)));
                }
                else
                {
                    string name = LuaAPI.lua_tostring(L, -2);
                    FieldInfo field = name == null ? null : t.GetField(name);
                    PropertyInfo prop = name == null || field != null ? null : t.GetProperty(name);
                    if (field != null) field.SetValue(result, GetObject(L, -1, field.FieldType));
                    else if (prop != null && prop.CanWrite) prop.SetValue(result, GetObject(L, -1, prop.PropertyType));
                }
                s.Pop(1);
            }
            return result;
        }

        #endregion
    }
}
