// xLua stand-in (own code, written from this project's callers): the Lua environment on KeraLua's Lua 5.4. On creation it opens
// the standard libraries, routes print to Debug.Log, sets the global CS (C# types by namespace path), puts the custom loaders into
// require, and runs the registered initers (the generated wrap registration among them).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text;
using KeraLua;
using LuaAPI = XLua.LuaDLL.Lua;

namespace XLua
{
    public class LuaException : Exception
    {
        public LuaException(string message) : base(message)
        {
        }
    }

    public class LuaEnv : IDisposable
    {
        private const string HelperChunk = @"
local MARK, print_log = ...
local select, error, rawset, setmetatable, tostring = select, error, rawset, setmetatable, tostring
local function check(...)
    if (...) == MARK then error((select(2, ...)), 0) end
    return ...
end
local H = {}
function H.wrap(f) return function(...) return check(f(...)) end end
function H.objmeta(meta, methods, getters, setters, rindex, rnewindex)
    meta.__index = function(o, k)
        local v = methods[k]
        if v ~= nil then return v end
        v = getters[k]
        if v ~= nil then return v(o) end
        local cache
        v, cache = rindex(o, k)
        if cache then methods[k] = v end
        return v
    end
    meta.__newindex = function(o, k, v)
        local s = setters[k]
        if s ~= nil then s(o, v) else rnewindex(o, k, v) end
    end
end
function H.clsmeta(cls, meta, getters, setters, rindex, rnewindex, creator)
    meta.__index = function(t, k)
        local g = getters[k]
        if g ~= nil then return g() end
        local v, cache = rindex(t, k)
        if cache then rawset(t, k, v) end
        return v
    end
    meta.__newindex = function(t, k, v)
        local s = setters[k]
        if s ~= nil then s(v) else rnewindex(t, k, v) end
    end
    meta.__call = creator
    setmetatable(cls, meta)
end
function H.get(t, k) return t[k] end
function H.set(t, k, v) t[k] = v end
function H.ns(import)
    local function make(path)
        return setmetatable({}, { __index = function(t, k)
            local full = path == '' and k or path .. '.' .. k
            local v = import(full)
            if v == true then v = make(full) end
            if v ~= nil then rawset(t, k, v) end
            return v
        end })
    end
    return make('')
end
function H.msgh(e) return debug.traceback(tostring(e), 2) end
H.cache = setmetatable({}, { __mode = 'v' })
print = function(...)
    local n, t = select('#', ...), {}
    for i = 1, n do t[i] = tostring((select(i, ...))) end
    print_log(table.concat(t, '\t'))
end
return H";

        private static readonly List<Action<LuaEnv, ObjectTranslator>> initers = new List<Action<LuaEnv, ObjectTranslator>>();
        internal static Dictionary<Type, IEnumerable<MethodInfo>> extensionMethodMap;
        internal static Func<Type, IntPtr, ObjectTranslator, object, int, bool> tryArrayGet;
        internal static Func<Type, IntPtr, ObjectTranslator, object, int, int, bool> tryArraySet;

        internal readonly KeraLua.Lua State;
        internal readonly ObjectTranslator translator;
        private readonly List<CustomLoader> customLoaders = new List<CustomLoader>();
        private readonly Dictionary<string, Type> types = new Dictionary<string, Type>();
        private HashSet<string> namespaces;

        public LuaTable Global { get; private set; }

        internal bool Disposed { get; private set; }

        // The generated part runs once: it registers its initers and hands over the extension method map and array hooks.
        static LuaEnv()
        {
            InternalGlobals_Gen.TryArrayGet get;
            InternalGlobals_Gen.TryArraySet set;
            InternalGlobals_Gen.Init(out extensionMethodMap, out get, out set);
            tryArrayGet = get.Invoke;
            tryArraySet = set.Invoke;
        }

        public LuaEnv()
        {
            State = new KeraLua.Lua();
            State.OpenLibs();
            IntPtr L = State.Handle;
            translator = new ObjectTranslator(this);
            ObjectTranslatorPool.Instance.Add(L, translator);

            // The helper chunk gets the error mark and the print sink before any C# function can be wrapped.
            State.LoadBuffer(Encoding.UTF8.GetBytes(HelperChunk), "xlua_helper");
            State.PushLightUserData(LuaAPI.ErrorMark);
            State.PushCFunction(PrintToLog);
            State.PCall(2, 1, 0);
            LuaHelper h = translator.helper;
            h.wrap = FieldRef("wrap");
            h.objmeta = FieldRef("objmeta");
            h.clsmeta = FieldRef("clsmeta");
            h.get = FieldRef("get");
            h.set = FieldRef("set");
            h.cache = FieldRef("cache");
            h.msgh = FieldRef("msgh");
            State.PushString("ns");
            State.RawGet(-2);
            Utils.PushCSFunction(L, Import);
            State.PCall(1, 1, 0);
            State.SetGlobal("CS");
            State.Pop(1);

            // Custom loaders come second in package.searchers, after package.preload.
            State.GetGlobal("table");
            State.GetField(-1, "insert");
            State.GetGlobal("package");
            State.GetField(-1, "searchers");
            State.Remove(-2);
            State.PushInteger(2);
            Utils.PushCSFunction(L, SearchCustomLoaders);
            State.PCall(3, 0, 0);
            State.Pop(1);

            State.PushGlobalTable();
            Global = new LuaTable(State.Ref(LuaRegistry.Index), this);

            foreach (Action<LuaEnv, ObjectTranslator> initer in initers.ToArray())
            {
                initer(this, translator);
            }
        }

        // Lua's print writes through Debug.Log.
        private static readonly KeraLua.LuaFunction PrintToLog = L =>
        {
            // xLua's own print prefixes the message with "LUA: ", but here the text goes to
            // Debug.Log unchanged and any exception from logging is swallowed.
            try
            {
                UnityEngine.Debug.Log(LuaAPI.lua_tostring(L, 1));
            }
            catch (Exception)
            {
            }
            return 0;
        };

        private int FieldRef(string name)
        {
            State.PushString(name);
            State.RawGet(-2);
            return State.Ref(LuaRegistry.Index);
        }

        public static void AddIniter(Action<LuaEnv, ObjectTranslator> initer)
        {
            initers.Add(initer);
        }

        public delegate byte[] CustomLoader(ref string filepath);

        public void AddLoader(CustomLoader loader)
        {
            customLoaders.Add(loader);
        }

        private int SearchCustomLoaders(IntPtr L)
        {
            string name = LuaAPI.lua_tostring(L, 1);
            foreach (CustomLoader loader in customLoaders)
            {
                string path = name;
                byte[] bytes = loader(ref path);
                if (bytes == null) continue;
                if (LuaAPI.S(L).LoadBuffer(bytes, "@" + path) != LuaStatus.OK)
                {
                    return LuaAPI.luaL_error(L, "error loading module " + name + " from " + path + ":\n\t" + LuaAPI.lua_tostring(L, -1));
                }
                LuaAPI.lua_pushstring(L, path);
                return 2;
            }
            LuaAPI.lua_pushstring(L, "\n\tno file '" + name + "' in custom loaders");
            return 1;
        }

        // CS.<path>: a type's class table, true for a namespace, nil for neither.
        private int Import(IntPtr L)
        {
            string path = LuaAPI.lua_tostring(L, 1);
            Type type;
            if (!types.TryGetValue(path, out type))
            {
                type = AppDomain.CurrentDomain.GetAssemblies().Select(a => a.GetType(path)).FirstOrDefault(t => t != null);
                types[path] = type;
            }
            if (type != null)
            {
                translator.PushClass(L, type);
                return 1;
            }
            if (namespaces == null || !namespaces.Contains(path))
            {
                namespaces = new HashSet<string>();
                foreach (Assembly a in AppDomain.CurrentDomain.GetAssemblies())
                {
                    Type[] all;
                    try
                    {
                        all = a.GetTypes();
                    }
                    catch (ReflectionTypeLoadException e)
                    {
                        all = e.Types.Where(t => t != null).ToArray();
                    }
                    foreach (string ns in all.Select(t => t.Namespace).Where(n => n != null).Distinct())
                    {
                        for (int i = ns.IndexOf('.'); i >= 0; i = ns.IndexOf('.', i + 1)) namespaces.Add(ns.Substring(0, i));
                        namespaces.Add(ns);
                    }
                }
            }
            if (namespaces.Contains(path)) LuaAPI.lua_pushboolean(L, true);
            else State.PushNil();
            return 1;
        }

        public object[] DoString(string chunk, string chunkName = "chunk", LuaTable env = null)
        {
            int oldTop = State.GetTop();
            State.RawGetInteger(LuaRegistry.Index, translator.helper.msgh);
            if (State.LoadBuffer(Encoding.UTF8.GetBytes(chunk), chunkName) != LuaStatus.OK)
            {
                string message = LuaAPI.lua_tostring(State.Handle, -1);
                State.SetTop(oldTop);
                throw new LuaException(message);
            }
            if (env != null)
            {
                env.Push(State.Handle);
                State.SetUpValue(-2, 1);
            }
            return PCall(oldTop, 0, null);
        }

        internal object[] CallFunction(LuaFunction f, object[] args, Type ret)
        {
            int oldTop = State.GetTop();
            State.RawGetInteger(LuaRegistry.Index, translator.helper.msgh);
            f.Push(State.Handle);
            if (args != null) foreach (object a in args) translator.Push(State.Handle, a);
            return PCall(oldTop, args == null ? 0 : args.Length, ret);
        }

        internal object CallHelper(int helper, Type ret, params object[] args)
        {
            int oldTop = State.GetTop();
            State.RawGetInteger(LuaRegistry.Index, translator.helper.msgh);
            State.RawGetInteger(LuaRegistry.Index, helper);
            foreach (object a in args) translator.Push(State.Handle, a);
            object[] results = PCall(oldTop, args.Length, ret);
            return ret == null ? null : results[0];
        }

        // Stack: oldTop, message handler, function, nargs arguments. Returns the results (only the first, as ret, if ret is set).
        private object[] PCall(int oldTop, int nargs, Type ret)
        {
            try
            {
                if (State.PCall(nargs, -1, oldTop + 1) != LuaStatus.OK)
                {
                    throw new LuaException(LuaAPI.lua_tostring(State.Handle, -1));
                }
                if (ret != null) return new[] { translator.GetObject(State.Handle, oldTop + 2, ret) };
                object[] results = new object[State.GetTop() - oldTop - 1];
                for (int i = 0; i < results.Length; i++) results[i] = translator.GetObject(State.Handle, oldTop + 2 + i, typeof(object));
                return results;
            }
            finally
            {
                State.SetTop(oldTop);
            }
        }

        /// <summary>
        /// xLua's Dispose throws while delegates made from Lua functions are still alive; this one
        /// only unregisters the translator and closes the state.
        /// </summary>
        public void Dispose()
        {
            if (Disposed) return;
            Disposed = true;
            ObjectTranslatorPool.Instance.Remove(State.Handle);
            State.Close();
        }
    }
}
