// xLua stand-in (own code, written from this project's callers): C# handles on Lua values, kept as references in the registry.
using System;
using System.Linq;
using System.Linq.Expressions;
using KeraLua;
using LuaAPI = XLua.LuaDLL.Lua;

namespace XLua
{
    public abstract class LuaBase : IDisposable
    {
        protected int luaReference;
        protected LuaEnv luaEnv;
        private bool disposed;

        protected LuaBase(int reference, LuaEnv env)
        {
            luaReference = reference;
            luaEnv = env;
        }

        internal void Push(IntPtr L)
        {
            LuaAPI.S(L).RawGetInteger(LuaRegistry.Index, luaReference);
        }

        /// <summary>
        /// Releases the registry reference at once. xLua's LuaBase also has a finalizer that queues
        /// this release, but here a handle that is never disposed keeps its Lua value referenced
        /// until the LuaEnv is disposed.
        /// </summary>
        public virtual void Dispose()
        {
            if (disposed) return;
            disposed = true;
            if (!luaEnv.Disposed) luaEnv.State.Unref(LuaRegistry.Index, luaReference);
        }
    }

    public class LuaTable : LuaBase
    {
        public LuaTable(int reference, LuaEnv env) : base(reference, env)
        {
        }

        // Reads through metatables (a class table's __index), in protected mode.
        public T Get<T>(string key)
        {
            return (T)luaEnv.CallHelper(luaEnv.translator.helper.get, typeof(T), this, key);
        }

        public void Set<TKey, TValue>(TKey key, TValue value)
        {
            luaEnv.CallHelper(luaEnv.translator.helper.set, null, this, key, value);
        }

        // Calls action for each raw entry whose key and value convert to TKey and TValue.
        public void ForEach<TKey, TValue>(Action<TKey, TValue> action)
        {
            KeraLua.Lua s = luaEnv.State;
            IntPtr L = s.Handle;
            ObjectTranslator translator = luaEnv.translator;
            int oldTop = s.GetTop();
            try
            {
                Push(L);
                s.PushNil();
                while (s.Next(-2))
                {
                    if (translator.Assignable(L, -2, typeof(TKey)) && translator.Assignable(L, -1, typeof(TValue)))
                    {
                        TKey k = (TKey)translator.GetObject(L, -2, typeof(TKey));
                        TValue v = (TValue)translator.GetObject(L, -1, typeof(TValue));
                        action(k, v);
                    }
                    s.Pop(1);
                }
            }
            finally
            {
                s.SetTop(oldTop);
            }
        }
    }

    public class LuaFunction : LuaBase
    {
        public LuaFunction(int reference, LuaEnv env) : base(reference, env)
        {
        }

        public object[] Call(params object[] args)
        {
            return luaEnv.CallFunction(this, args, null);
        }

        // Builds a delegate of type delegateType whose calls go to this function; its result is converted to the return type.
        internal Delegate CreateDelegate(Type delegateType)
        {
            System.Reflection.MethodInfo invoke = delegateType.GetMethod("Invoke");
            ParameterExpression[] ps = invoke.GetParameters().Select(p => Expression.Parameter(p.ParameterType, p.Name)).ToArray();
            Type ret = invoke.ReturnType == typeof(void) ? null : invoke.ReturnType;
            Expression call = Expression.Call(Expression.Constant(this), typeof(LuaFunction).GetMethod(nameof(Invoke), System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance),
                Expression.NewArrayInit(typeof(object), ps.Select(p => Expression.Convert(p, typeof(object)))), Expression.Constant(ret, typeof(Type)));
            Expression body = ret == null ? call : Expression.Convert(call, ret);
            return Expression.Lambda(delegateType, body, ps).Compile();
        }

        private object Invoke(object[] args, Type ret)
        {
            object[] results = luaEnv.CallFunction(this, args, ret);
            return ret == null ? null : results[0];
        }
    }
}
