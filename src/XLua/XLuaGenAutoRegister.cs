using System;
using XLua.CSObjectWrap;

namespace XLua.CSObjectWrap
{
    /// <summary>
    /// Registers each generated wrap with the translator of a new LuaEnv; a wrap loads when Lua first touches its type.
    /// </summary>
    public static class XLua_Gen_Initer_Register__
    {
        public static void Init(LuaEnv luaenv, ObjectTranslator translator)
        {
            translator.DelayWrapLoader(typeof(global::luaSvrManagerNew), luaSvrManagerNewWrap.__Register);
            translator.DelayWrapLoader(typeof(global::luaMonoBehaviour), luaMonoBehaviourWrap.__Register);
            translator.DelayWrapLoader(typeof(object_c.ObjectCCallback), object_cObjectCCallbackWrap.__Register);
            translator.DelayWrapLoader(typeof(global::iTween), iTweenWrap.__Register);
            translator.DelayWrapLoader(typeof(network.protobuf.ClientNetwork), networkprotobufClientNetworkWrap.__Register);
        }
    }
}

namespace XLua
{
    /// <summary>
    /// Generated translator setup: nothing to add to the translator; the value pushers the iTween wrap calls push the value as it is.
    /// </summary>
    public static class ObjectTranslator_Gen
    {
        public static void Init(LuaEnv luaenv, ObjectTranslator translator)
        {
        }

        public static void PushUnityEngineVector2(ObjectTranslator translator, IntPtr L, UnityEngine.Vector2 val) => translator.Push(L, val);
        public static void PushUnityEngineVector3(ObjectTranslator translator, IntPtr L, UnityEngine.Vector3 val) => translator.Push(L, val);
        public static void PushiTweenEaseType(ObjectTranslator translator, IntPtr L, iTween.EaseType val) => translator.Push(L, val);
        public static void PushiTweenLoopType(ObjectTranslator translator, IntPtr L, iTween.LoopType val) => translator.Push(L, val);
    }

    /// <summary>
    /// Array element access from Lua (arr[i], 0-based as in C#): pushes or sets the element and reports whether the index was in range
    /// and, for a set, whether the value converts to the element type.
    /// </summary>
    public static class StaticLuaCallbacks_Wrap
    {
        public static bool __tryArrayGet(Type type, IntPtr L, ObjectTranslator translator, object obj, int index)
        {
            Array array = obj as Array;
            if (array == null || index < 0 || index >= array.Length) return false;
            translator.Push(L, array.GetValue(index));
            return true;
        }

        public static bool __tryArraySet(Type type, IntPtr L, ObjectTranslator translator, object obj, int array_idx, int obj_idx)
        {
            Array array = obj as Array;
            if (array == null || array_idx < 0 || array_idx >= array.Length) return false;
            Type elementType = array.GetType().GetElementType();
            if (!translator.Assignable(L, obj_idx, elementType)) return false;
            array.SetValue(translator.GetObject(L, obj_idx, elementType), array_idx);
            return true;
        }
    }
}
