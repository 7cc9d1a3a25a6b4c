#if USE_UNI_LUA
using LuaAPI = UniLua.Lua;
using RealStatePtr = UniLua.ILuaState;
using LuaCSFunction = UniLua.CSharpFunctionDelegate;
#else
using LuaAPI = XLua.LuaDLL.Lua;
using RealStatePtr = System.IntPtr;
using LuaCSFunction = XLua.LuaDLL.lua_CSFunction;
#endif

using XLua;
using System.Collections.Generic;


namespace XLua.CSObjectWrap
{
    using Utils = XLua.Utils;
    public class iTweenWrap
    {
        public static void __Register(RealStatePtr L)
        {
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			System.Type type = typeof(global::iTween);
			Utils.BeginObjectRegister(type, L, translator, 0, 0, 10, 10);
			
			Utils.RegisterFunc(L, Utils.GETTER_IDX, "id", _g_get_id);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "type", _g_get_type);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "method", _g_get_method);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "easeType", _g_get_easeType);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "time", _g_get_time);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "delay", _g_get_delay);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "loopType", _g_get_loopType);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "isRunning", _g_get_isRunning);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "isPaused", _g_get_isPaused);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "_name", _g_get__name);
            
			Utils.RegisterFunc(L, Utils.SETTER_IDX, "id", _s_set_id);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "type", _s_set_type);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "method", _s_set_method);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "easeType", _s_set_easeType);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "time", _s_set_time);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "delay", _s_set_delay);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "loopType", _s_set_loopType);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "isRunning", _s_set_isRunning);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "isPaused", _s_set_isPaused);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "_name", _s_set__name);
            
			
            Utils.EndObjectRegister(type, L, translator, null, null,
                null, null, null);

            Utils.BeginClassRegister(type, L, __CreateInstance, 63, 1, 1);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "Init", _m_Init_xlua_st_);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "CameraFadeFrom", _m_CameraFadeFrom_xlua_st_);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "CameraFadeTo", _m_CameraFadeTo_xlua_st_);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "ValueTo", _m_ValueTo_xlua_st_);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "FadeFrom", _m_FadeFrom_xlua_st_);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "FadeTo", _m_FadeTo_xlua_st_);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "ColorFrom", _m_ColorFrom_xlua_st_);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "ColorTo", _m_ColorTo_xlua_st_);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "AudioFrom", _m_AudioFrom_xlua_st_);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "AudioTo", _m_AudioTo_xlua_st_);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "Stab", _m_Stab_xlua_st_);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "LookFrom", _m_LookFrom_xlua_st_);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "LookTo", _m_LookTo_xlua_st_);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "MoveTo", _m_MoveTo_xlua_st_);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "MoveFrom", _m_MoveFrom_xlua_st_);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "MoveAdd", _m_MoveAdd_xlua_st_);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "MoveBy", _m_MoveBy_xlua_st_);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "ScaleTo", _m_ScaleTo_xlua_st_);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "ScaleFrom", _m_ScaleFrom_xlua_st_);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "ScaleAdd", _m_ScaleAdd_xlua_st_);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "ScaleBy", _m_ScaleBy_xlua_st_);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "RotateTo", _m_RotateTo_xlua_st_);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "RotateFrom", _m_RotateFrom_xlua_st_);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "RotateAdd", _m_RotateAdd_xlua_st_);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "RotateBy", _m_RotateBy_xlua_st_);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "ShakePosition", _m_ShakePosition_xlua_st_);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "ShakeScale", _m_ShakeScale_xlua_st_);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "ShakeRotation", _m_ShakeRotation_xlua_st_);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "PunchPosition", _m_PunchPosition_xlua_st_);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "PunchRotation", _m_PunchRotation_xlua_st_);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "PunchScale", _m_PunchScale_xlua_st_);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "RectUpdate", _m_RectUpdate_xlua_st_);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "Vector3Update", _m_Vector3Update_xlua_st_);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "Vector2Update", _m_Vector2Update_xlua_st_);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "FloatUpdate", _m_FloatUpdate_xlua_st_);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "FadeUpdate", _m_FadeUpdate_xlua_st_);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "ColorUpdate", _m_ColorUpdate_xlua_st_);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "AudioUpdate", _m_AudioUpdate_xlua_st_);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "RotateUpdate", _m_RotateUpdate_xlua_st_);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "ScaleUpdate", _m_ScaleUpdate_xlua_st_);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "MoveUpdate", _m_MoveUpdate_xlua_st_);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "LookUpdate", _m_LookUpdate_xlua_st_);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "PathLength", _m_PathLength_xlua_st_);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "CameraTexture", _m_CameraTexture_xlua_st_);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "PutOnPath", _m_PutOnPath_xlua_st_);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "PointOnPath", _m_PointOnPath_xlua_st_);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "DrawLine", _m_DrawLine_xlua_st_);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "DrawLineGizmos", _m_DrawLineGizmos_xlua_st_);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "DrawLineHandles", _m_DrawLineHandles_xlua_st_);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "DrawPath", _m_DrawPath_xlua_st_);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "DrawPathGizmos", _m_DrawPathGizmos_xlua_st_);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "DrawPathHandles", _m_DrawPathHandles_xlua_st_);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "CameraFadeDepth", _m_CameraFadeDepth_xlua_st_);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "CameraFadeDestroy", _m_CameraFadeDestroy_xlua_st_);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "CameraFadeSwap", _m_CameraFadeSwap_xlua_st_);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "CameraFadeAdd", _m_CameraFadeAdd_xlua_st_);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "Resume", _m_Resume_xlua_st_);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "Pause", _m_Pause_xlua_st_);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "Count", _m_Count_xlua_st_);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "Stop", _m_Stop_xlua_st_);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "StopByName", _m_StopByName_xlua_st_);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "Hash", _m_Hash_xlua_st_);

            Utils.RegisterFunc(L, Utils.CLS_GETTER_IDX, "tweens", _g_get_tweens);
            
            Utils.RegisterFunc(L, Utils.CLS_SETTER_IDX, "tweens", _s_set_tweens);
            
			Utils.EndClassRegister(type, L, translator);
        }
        
		
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int __CreateInstance(RealStatePtr L)
        {
            
			try {
                return LuaAPI.luaL_error(L, "iTween does not have a constructor!");
            }
            catch(System.Exception e) {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
        }
        
        
        
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_Init_xlua_st_(RealStatePtr L)
        {
            try {
            
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
            
                {
                    UnityEngine.GameObject _target = (UnityEngine.GameObject)translator.GetObject(L, 1, typeof(UnityEngine.GameObject));
                    
                    global::iTween.Init( _target );
                    
                    
                    
                    return 0;
                }
                
            }
            catch(System.Exception e) {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_CameraFadeFrom_xlua_st_(RealStatePtr L)
        {
            try {
            
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
            
            
                int gen_param_count = LuaAPI.lua_gettop(L);
            
                if(gen_param_count == 2&& (LuaAPI.lua_type(L, 1) == LuaTypes.LUA_TNUMBER) && (LuaAPI.lua_type(L, 2) == LuaTypes.LUA_TNUMBER))
                {
                    float _a = (float)LuaAPI.lua_tonumber(L, 1);
                    float _time = (float)LuaAPI.lua_tonumber(L, 2);
                    
                    global::iTween.CameraFadeFrom( _a, _time );
                    
                    
                    
                    return 0;
                }
                if(gen_param_count == 1&& translator.Assignable<System.Collections.Hashtable>(L, 1))
                {
                    System.Collections.Hashtable _args = (System.Collections.Hashtable)translator.GetObject(L, 1, typeof(System.Collections.Hashtable));
                    
                    global::iTween.CameraFadeFrom( _args );
                    
                    
                    
                    return 0;
                }
                
            }
            catch(System.Exception e) {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
            
            return LuaAPI.luaL_error(L, "invalid arguments to iTween.CameraFadeFrom!");
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_CameraFadeTo_xlua_st_(RealStatePtr L)
        {
            try {
            
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
            
            
                int gen_param_count = LuaAPI.lua_gettop(L);
            
                if(gen_param_count == 2&& (LuaAPI.lua_type(L, 1) == LuaTypes.LUA_TNUMBER) && (LuaAPI.lua_type(L, 2) == LuaTypes.LUA_TNUMBER))
                {
                    float _a = (float)LuaAPI.lua_tonumber(L, 1);
                    float _time = (float)LuaAPI.lua_tonumber(L, 2);
                    
                    global::iTween.CameraFadeTo( _a, _time );
                    
                    
                    
                    return 0;
                }
                if(gen_param_count == 1&& translator.Assignable<System.Collections.Hashtable>(L, 1))
                {
                    System.Collections.Hashtable _args = (System.Collections.Hashtable)translator.GetObject(L, 1, typeof(System.Collections.Hashtable));
                    
                    global::iTween.CameraFadeTo( _args );
                    
                    
                    
                    return 0;
                }
                
            }
            catch(System.Exception e) {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
            
            return LuaAPI.luaL_error(L, "invalid arguments to iTween.CameraFadeTo!");
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_ValueTo_xlua_st_(RealStatePtr L)
        {
            try {
            
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
            
                {
                    UnityEngine.GameObject _gameObject = (UnityEngine.GameObject)translator.GetObject(L, 1, typeof(UnityEngine.GameObject));
                    System.Collections.Hashtable _args = (System.Collections.Hashtable)translator.GetObject(L, 2, typeof(System.Collections.Hashtable));
                    
                    global::iTween.ValueTo( _gameObject, _args );
                    
                    
                    
                    return 0;
                }
                
            }
            catch(System.Exception e) {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_FadeFrom_xlua_st_(RealStatePtr L)
        {
            try {
            
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
            
            
                int gen_param_count = LuaAPI.lua_gettop(L);
            
                if(gen_param_count == 3&& translator.Assignable<UnityEngine.GameObject>(L, 1)&& (LuaAPI.lua_type(L, 2) == LuaTypes.LUA_TNUMBER) && (LuaAPI.lua_type(L, 3) == LuaTypes.LUA_TNUMBER))
                {
                    UnityEngine.GameObject _target = (UnityEngine.GameObject)translator.GetObject(L, 1, typeof(UnityEngine.GameObject));
                    float _a = (float)LuaAPI.lua_tonumber(L, 2);
                    float _time = (float)LuaAPI.lua_tonumber(L, 3);
                    
                    global::iTween.FadeFrom( _target, _a, _time );
                    
                    
                    
                    return 0;
                }
                if(gen_param_count == 2&& translator.Assignable<UnityEngine.GameObject>(L, 1)&& translator.Assignable<System.Collections.Hashtable>(L, 2))
                {
                    UnityEngine.GameObject _target = (UnityEngine.GameObject)translator.GetObject(L, 1, typeof(UnityEngine.GameObject));
                    System.Collections.Hashtable _args = (System.Collections.Hashtable)translator.GetObject(L, 2, typeof(System.Collections.Hashtable));
                    
                    global::iTween.FadeFrom( _target, _args );
                    
                    
                    
                    return 0;
                }
                
            }
            catch(System.Exception e) {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
            
            return LuaAPI.luaL_error(L, "invalid arguments to iTween.FadeFrom!");
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_FadeTo_xlua_st_(RealStatePtr L)
        {
            try {
            
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
            
            
                int gen_param_count = LuaAPI.lua_gettop(L);
            
                if(gen_param_count == 3&& translator.Assignable<UnityEngine.GameObject>(L, 1)&& (LuaAPI.lua_type(L, 2) == LuaTypes.LUA_TNUMBER) && (LuaAPI.lua_type(L, 3) == LuaTypes.LUA_TNUMBER))
                {
                    UnityEngine.GameObject _target = (UnityEngine.GameObject)translator.GetObject(L, 1, typeof(UnityEngine.GameObject));
                    float _a = (float)LuaAPI.lua_tonumber(L, 2);
                    float _time = (float)LuaAPI.lua_tonumber(L, 3);
                    
                    global::iTween.FadeTo( _target, _a, _time );
                    
                    
                    
                    return 0;
                }
                if(gen_param_count == 2&& translator.Assignable<UnityEngine.GameObject>(L, 1)&& translator.Assignable<System.Collections.Hashtable>(L, 2))
                {
                    UnityEngine.GameObject _target = (UnityEngine.GameObject)translator.GetObject(L, 1, typeof(UnityEngine.GameObject));
                    System.Collections.Hashtable _args = (System.Collections.Hashtable)translator.GetObject(L, 2, typeof(System.Collections.Hashtable));
                    
                    global::iTween.FadeTo( _target, _args );
                    
                    
                    
                    return 0;
                }
                
            }
            catch(System.Exception e) {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
            
            return LuaAPI.luaL_error(L, "invalid arguments to iTween.FadeTo!");
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_ColorFrom_xlua_st_(RealStatePtr L)
        {
            try {
            
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
            
            
                int gen_param_count = LuaAPI.lua_gettop(L);
            
                if(gen_param_count == 2&& translator.Assignable<UnityEngine.GameObject>(L, 1)&& translator.Assignable<System.Collections.Hashtable>(L, 2))
                {
                    UnityEngine.GameObject _target = (UnityEngine.GameObject)translator.GetObject(L, 1, typeof(UnityEngine.GameObject));
                    System.Collections.Hashtable _args = (System.Collections.Hashtable)translator.GetObject(L, 2, typeof(System.Collections.Hashtable));
                    
                    global::iTween.ColorFrom( _target, _args );
                    
                    
                    
                    return 0;
                }
                if(gen_param_count == 3&& translator.Assignable<UnityEngine.GameObject>(L, 1)&& (translator.Assignable<UnityEngine.Color>(L, 2))&& (LuaAPI.lua_type(L, 3) == LuaTypes.LUA_TNUMBER))
                {
                    UnityEngine.GameObject _target = (UnityEngine.GameObject)translator.GetObject(L, 1, typeof(UnityEngine.GameObject));
                    UnityEngine.Color _color;translator.Get(L, 2, out _color);
                    float _time = (float)LuaAPI.lua_tonumber(L, 3);
                    
                    global::iTween.ColorFrom( _target, _color, _time );
                    
                    
                    
                    return 0;
                }
                
            }
            catch(System.Exception e) {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
            
            return LuaAPI.luaL_error(L, "invalid arguments to iTween.ColorFrom!");
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_ColorTo_xlua_st_(RealStatePtr L)
        {
            try {
            
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
            
            
                int gen_param_count = LuaAPI.lua_gettop(L);
            
                if(gen_param_count == 2&& translator.Assignable<UnityEngine.GameObject>(L, 1)&& translator.Assignable<System.Collections.Hashtable>(L, 2))
                {
                    UnityEngine.GameObject _target = (UnityEngine.GameObject)translator.GetObject(L, 1, typeof(UnityEngine.GameObject));
                    System.Collections.Hashtable _args = (System.Collections.Hashtable)translator.GetObject(L, 2, typeof(System.Collections.Hashtable));
                    
                    global::iTween.ColorTo( _target, _args );
                    
                    
                    
                    return 0;
                }
                if(gen_param_count == 3&& translator.Assignable<UnityEngine.GameObject>(L, 1)&& (translator.Assignable<UnityEngine.Color>(L, 2))&& (LuaAPI.lua_type(L, 3) == LuaTypes.LUA_TNUMBER))
                {
                    UnityEngine.GameObject _target = (UnityEngine.GameObject)translator.GetObject(L, 1, typeof(UnityEngine.GameObject));
                    UnityEngine.Color _color;translator.Get(L, 2, out _color);
                    float _time = (float)LuaAPI.lua_tonumber(L, 3);
                    
                    global::iTween.ColorTo( _target, _color, _time );
                    
                    
                    
                    return 0;
                }
                
            }
            catch(System.Exception e) {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
            
            return LuaAPI.luaL_error(L, "invalid arguments to iTween.ColorTo!");
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_AudioFrom_xlua_st_(RealStatePtr L)
        {
            try {
            
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
            
            
                int gen_param_count = LuaAPI.lua_gettop(L);
            
                if(gen_param_count == 4&& translator.Assignable<UnityEngine.GameObject>(L, 1)&& (LuaAPI.lua_type(L, 2) == LuaTypes.LUA_TNUMBER) && (LuaAPI.lua_type(L, 3) == LuaTypes.LUA_TNUMBER) && (LuaAPI.lua_type(L, 4) == LuaTypes.LUA_TNUMBER))
                {
                    UnityEngine.GameObject _target = (UnityEngine.GameObject)translator.GetObject(L, 1, typeof(UnityEngine.GameObject));
                    float _volume = (float)LuaAPI.lua_tonumber(L, 2);
                    float _pitch = (float)LuaAPI.lua_tonumber(L, 3);
                    float _time = (float)LuaAPI.lua_tonumber(L, 4);
                    
                    global::iTween.AudioFrom( _target, _volume, _pitch, _time );
                    
                    
                    
                    return 0;
                }
                if(gen_param_count == 2&& translator.Assignable<UnityEngine.GameObject>(L, 1)&& translator.Assignable<System.Collections.Hashtable>(L, 2))
                {
                    UnityEngine.GameObject _target = (UnityEngine.GameObject)translator.GetObject(L, 1, typeof(UnityEngine.GameObject));
                    System.Collections.Hashtable _args = (System.Collections.Hashtable)translator.GetObject(L, 2, typeof(System.Collections.Hashtable));
                    
                    global::iTween.AudioFrom( _target, _args );
                    
                    
                    
                    return 0;
                }
                
            }
            catch(System.Exception e) {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
            
            return LuaAPI.luaL_error(L, "invalid arguments to iTween.AudioFrom!");
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_AudioTo_xlua_st_(RealStatePtr L)
        {
            try {
            
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
            
            
                int gen_param_count = LuaAPI.lua_gettop(L);
            
                if(gen_param_count == 4&& translator.Assignable<UnityEngine.GameObject>(L, 1)&& (LuaAPI.lua_type(L, 2) == LuaTypes.LUA_TNUMBER) && (LuaAPI.lua_type(L, 3) == LuaTypes.LUA_TNUMBER) && (LuaAPI.lua_type(L, 4) == LuaTypes.LUA_TNUMBER))
                {
                    UnityEngine.GameObject _target = (UnityEngine.GameObject)translator.GetObject(L, 1, typeof(UnityEngine.GameObject));
                    float _volume = (float)LuaAPI.lua_tonumber(L, 2);
                    float _pitch = (float)LuaAPI.lua_tonumber(L, 3);
                    float _time = (float)LuaAPI.lua_tonumber(L, 4);
                    
                    global::iTween.AudioTo( _target, _volume, _pitch, _time );
                    
                    
                    
                    return 0;
                }
                if(gen_param_count == 2&& translator.Assignable<UnityEngine.GameObject>(L, 1)&& translator.Assignable<System.Collections.Hashtable>(L, 2))
                {
                    UnityEngine.GameObject _target = (UnityEngine.GameObject)translator.GetObject(L, 1, typeof(UnityEngine.GameObject));
                    System.Collections.Hashtable _args = (System.Collections.Hashtable)translator.GetObject(L, 2, typeof(System.Collections.Hashtable));
                    
                    global::iTween.AudioTo( _target, _args );
                    
                    
                    
                    return 0;
                }
                
            }
            catch(System.Exception e) {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
            
            return LuaAPI.luaL_error(L, "invalid arguments to iTween.AudioTo!");
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_Stab_xlua_st_(RealStatePtr L)
        {
            try {
            
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
            
            
                int gen_param_count = LuaAPI.lua_gettop(L);
            
                if(gen_param_count == 2&& translator.Assignable<UnityEngine.GameObject>(L, 1)&& translator.Assignable<System.Collections.Hashtable>(L, 2))
                {
                    UnityEngine.GameObject _target = (UnityEngine.GameObject)translator.GetObject(L, 1, typeof(UnityEngine.GameObject));
                    System.Collections.Hashtable _args = (System.Collections.Hashtable)translator.GetObject(L, 2, typeof(System.Collections.Hashtable));
                    
                    global::iTween.Stab( _target, _args );
                    
                    
                    
                    return 0;
                }
                if(gen_param_count == 3&& translator.Assignable<UnityEngine.GameObject>(L, 1)&& translator.Assignable<UnityEngine.AudioClip>(L, 2)&& (LuaAPI.lua_type(L, 3) == LuaTypes.LUA_TNUMBER))
                {
                    UnityEngine.GameObject _target = (UnityEngine.GameObject)translator.GetObject(L, 1, typeof(UnityEngine.GameObject));
                    UnityEngine.AudioClip _audioclip = (UnityEngine.AudioClip)translator.GetObject(L, 2, typeof(UnityEngine.AudioClip));
                    float _delay = (float)LuaAPI.lua_tonumber(L, 3);
                    
                    global::iTween.Stab( _target, _audioclip, _delay );
                    
                    
                    
                    return 0;
                }
                
            }
            catch(System.Exception e) {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
            
            return LuaAPI.luaL_error(L, "invalid arguments to iTween.Stab!");
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_LookFrom_xlua_st_(RealStatePtr L)
        {
            try {
            
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
            
            
                int gen_param_count = LuaAPI.lua_gettop(L);
            
                if(gen_param_count == 2&& translator.Assignable<UnityEngine.GameObject>(L, 1)&& translator.Assignable<System.Collections.Hashtable>(L, 2))
                {
                    UnityEngine.GameObject _target = (UnityEngine.GameObject)translator.GetObject(L, 1, typeof(UnityEngine.GameObject));
                    System.Collections.Hashtable _args = (System.Collections.Hashtable)translator.GetObject(L, 2, typeof(System.Collections.Hashtable));
                    
                    global::iTween.LookFrom( _target, _args );
                    
                    
                    
                    return 0;
                }
                if(gen_param_count == 3&& translator.Assignable<UnityEngine.GameObject>(L, 1)&& (translator.Assignable<UnityEngine.Vector3>(L, 2))&& (LuaAPI.lua_type(L, 3) == LuaTypes.LUA_TNUMBER))
                {
                    UnityEngine.GameObject _target = (UnityEngine.GameObject)translator.GetObject(L, 1, typeof(UnityEngine.GameObject));
                    UnityEngine.Vector3 _looktarget;translator.Get(L, 2, out _looktarget);
                    float _time = (float)LuaAPI.lua_tonumber(L, 3);
                    
                    global::iTween.LookFrom( _target, _looktarget, _time );
                    
                    
                    
                    return 0;
                }
                
            }
            catch(System.Exception e) {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
            
            return LuaAPI.luaL_error(L, "invalid arguments to iTween.LookFrom!");
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_LookTo_xlua_st_(RealStatePtr L)
        {
            try {
            
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
            
            
                int gen_param_count = LuaAPI.lua_gettop(L);
            
                if(gen_param_count == 2&& translator.Assignable<UnityEngine.GameObject>(L, 1)&& translator.Assignable<System.Collections.Hashtable>(L, 2))
                {
                    UnityEngine.GameObject _target = (UnityEngine.GameObject)translator.GetObject(L, 1, typeof(UnityEngine.GameObject));
                    System.Collections.Hashtable _args = (System.Collections.Hashtable)translator.GetObject(L, 2, typeof(System.Collections.Hashtable));
                    
                    global::iTween.LookTo( _target, _args );
                    
                    
                    
                    return 0;
                }
                if(gen_param_count == 3&& translator.Assignable<UnityEngine.GameObject>(L, 1)&& (translator.Assignable<UnityEngine.Vector3>(L, 2))&& (LuaAPI.lua_type(L, 3) == LuaTypes.LUA_TNUMBER))
                {
                    UnityEngine.GameObject _target = (UnityEngine.GameObject)translator.GetObject(L, 1, typeof(UnityEngine.GameObject));
                    UnityEngine.Vector3 _looktarget;translator.Get(L, 2, out _looktarget);
                    float _time = (float)LuaAPI.lua_tonumber(L, 3);
                    
                    global::iTween.LookTo( _target, _looktarget, _time );
                    
                    
                    
                    return 0;
                }
                
            }
            catch(System.Exception e) {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
            
            return LuaAPI.luaL_error(L, "invalid arguments to iTween.LookTo!");
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_MoveTo_xlua_st_(RealStatePtr L)
        {
            try {
            
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
            
            
                int gen_param_count = LuaAPI.lua_gettop(L);
            
                if(gen_param_count == 2&& translator.Assignable<UnityEngine.GameObject>(L, 1)&& translator.Assignable<System.Collections.Hashtable>(L, 2))
                {
                    UnityEngine.GameObject _target = (UnityEngine.GameObject)translator.GetObject(L, 1, typeof(UnityEngine.GameObject));
                    System.Collections.Hashtable _args = (System.Collections.Hashtable)translator.GetObject(L, 2, typeof(System.Collections.Hashtable));
                    
                    global::iTween.MoveTo( _target, _args );
                    
                    
                    
                    return 0;
                }
                if(gen_param_count == 3&& translator.Assignable<UnityEngine.GameObject>(L, 1)&& (translator.Assignable<UnityEngine.Vector3>(L, 2))&& (LuaAPI.lua_type(L, 3) == LuaTypes.LUA_TNUMBER))
                {
                    UnityEngine.GameObject _target = (UnityEngine.GameObject)translator.GetObject(L, 1, typeof(UnityEngine.GameObject));
                    UnityEngine.Vector3 _position;translator.Get(L, 2, out _position);
                    float _time = (float)LuaAPI.lua_tonumber(L, 3);
                    
                    global::iTween.MoveTo( _target, _position, _time );
                    
                    
                    
                    return 0;
                }
                
            }
            catch(System.Exception e) {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
            
            return LuaAPI.luaL_error(L, "invalid arguments to iTween.MoveTo!");
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_MoveFrom_xlua_st_(RealStatePtr L)
        {
            try {
            
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
            
            
                int gen_param_count = LuaAPI.lua_gettop(L);
            
                if(gen_param_count == 2&& translator.Assignable<UnityEngine.GameObject>(L, 1)&& translator.Assignable<System.Collections.Hashtable>(L, 2))
                {
                    UnityEngine.GameObject _target = (UnityEngine.GameObject)translator.GetObject(L, 1, typeof(UnityEngine.GameObject));
                    System.Collections.Hashtable _args = (System.Collections.Hashtable)translator.GetObject(L, 2, typeof(System.Collections.Hashtable));
                    
                    global::iTween.MoveFrom( _target, _args );
                    
                    
                    
                    return 0;
                }
                if(gen_param_count == 3&& translator.Assignable<UnityEngine.GameObject>(L, 1)&& (translator.Assignable<UnityEngine.Vector3>(L, 2))&& (LuaAPI.lua_type(L, 3) == LuaTypes.LUA_TNUMBER))
                {
                    UnityEngine.GameObject _target = (UnityEngine.GameObject)translator.GetObject(L, 1, typeof(UnityEngine.GameObject));
                    UnityEngine.Vector3 _position;translator.Get(L, 2, out _position);
                    float _time = (float)LuaAPI.lua_tonumber(L, 3);
                    
                    global::iTween.MoveFrom( _target, _position, _time );
                    
                    
                    
                    return 0;
                }
                
            }
            catch(System.Exception e) {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
            
            return LuaAPI.luaL_error(L, "invalid arguments to iTween.MoveFrom!");
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_MoveAdd_xlua_st_(RealStatePtr L)
        {
            try {
            
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
            
            
                int gen_param_count = LuaAPI.lua_gettop(L);
            
                if(gen_param_count == 2&& translator.Assignable<UnityEngine.GameObject>(L, 1)&& translator.Assignable<System.Collections.Hashtable>(L, 2))
                {
                    UnityEngine.GameObject _target = (UnityEngine.GameObject)translator.GetObject(L, 1, typeof(UnityEngine.GameObject));
                    System.Collections.Hashtable _args = (System.Collections.Hashtable)translator.GetObject(L, 2, typeof(System.Collections.Hashtable));
                    
                    global::iTween.MoveAdd( _target, _args );
                    
                    
                    
                    return 0;
                }
                if(gen_param_count == 3&& translator.Assignable<UnityEngine.GameObject>(L, 1)&& (translator.Assignable<UnityEngine.Vector3>(L, 2))&& (LuaAPI.lua_type(L, 3) == LuaTypes.LUA_TNUMBER))
                {
                    UnityEngine.GameObject _target = (UnityEngine.GameObject)translator.GetObject(L, 1, typeof(UnityEngine.GameObject));
                    UnityEngine.Vector3 _amount;translator.Get(L, 2, out _amount);
                    float _time = (float)LuaAPI.lua_tonumber(L, 3);
                    
                    global::iTween.MoveAdd( _target, _amount, _time );
                    
                    
                    
                    return 0;
                }
                
            }
            catch(System.Exception e) {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
            
            return LuaAPI.luaL_error(L, "invalid arguments to iTween.MoveAdd!");
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_MoveBy_xlua_st_(RealStatePtr L)
        {
            try {
            
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
            
            
                int gen_param_count = LuaAPI.lua_gettop(L);
            
                if(gen_param_count == 2&& translator.Assignable<UnityEngine.GameObject>(L, 1)&& translator.Assignable<System.Collections.Hashtable>(L, 2))
                {
                    UnityEngine.GameObject _target = (UnityEngine.GameObject)translator.GetObject(L, 1, typeof(UnityEngine.GameObject));
                    System.Collections.Hashtable _args = (System.Collections.Hashtable)translator.GetObject(L, 2, typeof(System.Collections.Hashtable));
                    
                    global::iTween.MoveBy( _target, _args );
                    
                    
                    
                    return 0;
                }
                if(gen_param_count == 3&& translator.Assignable<UnityEngine.GameObject>(L, 1)&& (translator.Assignable<UnityEngine.Vector3>(L, 2))&& (LuaAPI.lua_type(L, 3) == LuaTypes.LUA_TNUMBER))
                {
                    UnityEngine.GameObject _target = (UnityEngine.GameObject)translator.GetObject(L, 1, typeof(UnityEngine.GameObject));
                    UnityEngine.Vector3 _amount;translator.Get(L, 2, out _amount);
                    float _time = (float)LuaAPI.lua_tonumber(L, 3);
                    
                    global::iTween.MoveBy( _target, _amount, _time );
                    
                    
                    
                    return 0;
                }
                
            }
            catch(System.Exception e) {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
            
            return LuaAPI.luaL_error(L, "invalid arguments to iTween.MoveBy!");
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_ScaleTo_xlua_st_(RealStatePtr L)
        {
            try {
            
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
            
            
                int gen_param_count = LuaAPI.lua_gettop(L);
            
                if(gen_param_count == 2&& translator.Assignable<UnityEngine.GameObject>(L, 1)&& translator.Assignable<System.Collections.Hashtable>(L, 2))
                {
                    UnityEngine.GameObject _target = (UnityEngine.GameObject)translator.GetObject(L, 1, typeof(UnityEngine.GameObject));
                    System.Collections.Hashtable _args = (System.Collections.Hashtable)translator.GetObject(L, 2, typeof(System.Collections.Hashtable));
                    
                    global::iTween.ScaleTo( _target, _args );
                    
                    
                    
                    return 0;
                }
                if(gen_param_count == 3&& translator.Assignable<UnityEngine.GameObject>(L, 1)&& (translator.Assignable<UnityEngine.Vector3>(L, 2))&& (LuaAPI.lua_type(L, 3) == LuaTypes.LUA_TNUMBER))
                {
                    UnityEngine.GameObject _target = (UnityEngine.GameObject)translator.GetObject(L, 1, typeof(UnityEngine.GameObject));
                    UnityEngine.Vector3 _scale;translator.Get(L, 2, out _scale);
                    float _time = (float)LuaAPI.lua_tonumber(L, 3);
                    
                    global::iTween.ScaleTo( _target, _scale, _time );
                    
                    
                    
                    return 0;
                }
                
            }
            catch(System.Exception e) {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
            
            return LuaAPI.luaL_error(L, "invalid arguments to iTween.ScaleTo!");
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_ScaleFrom_xlua_st_(RealStatePtr L)
        {
            try {
            
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
            
            
                int gen_param_count = LuaAPI.lua_gettop(L);
            
                if(gen_param_count == 2&& translator.Assignable<UnityEngine.GameObject>(L, 1)&& translator.Assignable<System.Collections.Hashtable>(L, 2))
                {
                    UnityEngine.GameObject _target = (UnityEngine.GameObject)translator.GetObject(L, 1, typeof(UnityEngine.GameObject));
                    System.Collections.Hashtable _args = (System.Collections.Hashtable)translator.GetObject(L, 2, typeof(System.Collections.Hashtable));
                    
                    global::iTween.ScaleFrom( _target, _args );
                    
                    
                    
                    return 0;
                }
                if(gen_param_count == 3&& translator.Assignable<UnityEngine.GameObject>(L, 1)&& (translator.Assignable<UnityEngine.Vector3>(L, 2))&& (LuaAPI.lua_type(L, 3) == LuaTypes.LUA_TNUMBER))
                {
                    UnityEngine.GameObject _target = (UnityEngine.GameObject)translator.GetObject(L, 1, typeof(UnityEngine.GameObject));
                    UnityEngine.Vector3 _scale;translator.Get(L, 2, out _scale);
                    float _time = (float)LuaAPI.lua_tonumber(L, 3);
                    
                    global::iTween.ScaleFrom( _target, _scale, _time );
                    
                    
                    
                    return 0;
                }
                
            }
            catch(System.Exception e) {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
            
            return LuaAPI.luaL_error(L, "invalid arguments to iTween.ScaleFrom!");
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_ScaleAdd_xlua_st_(RealStatePtr L)
        {
            try {
            
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
            
            
                int gen_param_count = LuaAPI.lua_gettop(L);
            
                if(gen_param_count == 2&& translator.Assignable<UnityEngine.GameObject>(L, 1)&& translator.Assignable<System.Collections.Hashtable>(L, 2))
                {
                    UnityEngine.GameObject _target = (UnityEngine.GameObject)translator.GetObject(L, 1, typeof(UnityEngine.GameObject));
                    System.Collections.Hashtable _args = (System.Collections.Hashtable)translator.GetObject(L, 2, typeof(System.Collections.Hashtable));
                    
                    global::iTween.ScaleAdd( _target, _args );
                    
                    
                    
                    return 0;
                }
                if(gen_param_count == 3&& translator.Assignable<UnityEngine.GameObject>(L, 1)&& (translator.Assignable<UnityEngine.Vector3>(L, 2))&& (LuaAPI.lua_type(L, 3) == LuaTypes.LUA_TNUMBER))
                {
                    UnityEngine.GameObject _target = (UnityEngine.GameObject)translator.GetObject(L, 1, typeof(UnityEngine.GameObject));
                    UnityEngine.Vector3 _amount;translator.Get(L, 2, out _amount);
                    float _time = (float)LuaAPI.lua_tonumber(L, 3);
                    
                    global::iTween.ScaleAdd( _target, _amount, _time );
                    
                    
                    
                    return 0;
                }
                
            }
            catch(System.Exception e) {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
            
            return LuaAPI.luaL_error(L, "invalid arguments to iTween.ScaleAdd!");
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_ScaleBy_xlua_st_(RealStatePtr L)
        {
            try {
            
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
            
            
                int gen_param_count = LuaAPI.lua_gettop(L);
            
                if(gen_param_count == 2&& translator.Assignable<UnityEngine.GameObject>(L, 1)&& translator.Assignable<System.Collections.Hashtable>(L, 2))
                {
                    UnityEngine.GameObject _target = (UnityEngine.GameObject)translator.GetObject(L, 1, typeof(UnityEngine.GameObject));
                    System.Collections.Hashtable _args = (System.Collections.Hashtable)translator.GetObject(L, 2, typeof(System.Collections.Hashtable));
                    
                    global::iTween.ScaleBy( _target, _args );
                    
                    
                    
                    return 0;
                }
                if(gen_param_count == 3&& translator.Assignable<UnityEngine.GameObject>(L, 1)&& (translator.Assignable<UnityEngine.Vector3>(L, 2))&& (LuaAPI.lua_type(L, 3) == LuaTypes.LUA_TNUMBER))
                {
                    UnityEngine.GameObject _target = (UnityEngine.GameObject)translator.GetObject(L, 1, typeof(UnityEngine.GameObject));
                    UnityEngine.Vector3 _amount;translator.Get(L, 2, out _amount);
                    float _time = (float)LuaAPI.lua_tonumber(L, 3);
                    
                    global::iTween.ScaleBy( _target, _amount, _time );
                    
                    
                    
                    return 0;
                }
                
            }
            catch(System.Exception e) {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
            
            return LuaAPI.luaL_error(L, "invalid arguments to iTween.ScaleBy!");
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_RotateTo_xlua_st_(RealStatePtr L)
        {
            try {
            
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
            
            
                int gen_param_count = LuaAPI.lua_gettop(L);
            
                if(gen_param_count == 2&& translator.Assignable<UnityEngine.GameObject>(L, 1)&& translator.Assignable<System.Collections.Hashtable>(L, 2))
                {
                    UnityEngine.GameObject _target = (UnityEngine.GameObject)translator.GetObject(L, 1, typeof(UnityEngine.GameObject));
                    System.Collections.Hashtable _args = (System.Collections.Hashtable)translator.GetObject(L, 2, typeof(System.Collections.Hashtable));
                    
                    global::iTween.RotateTo( _target, _args );
                    
                    
                    
                    return 0;
                }
                if(gen_param_count == 3&& translator.Assignable<UnityEngine.GameObject>(L, 1)&& (translator.Assignable<UnityEngine.Vector3>(L, 2))&& (LuaAPI.lua_type(L, 3) == LuaTypes.LUA_TNUMBER))
                {
                    UnityEngine.GameObject _target = (UnityEngine.GameObject)translator.GetObject(L, 1, typeof(UnityEngine.GameObject));
                    UnityEngine.Vector3 _rotation;translator.Get(L, 2, out _rotation);
                    float _time = (float)LuaAPI.lua_tonumber(L, 3);
                    
                    global::iTween.RotateTo( _target, _rotation, _time );
                    
                    
                    
                    return 0;
                }
                
            }
            catch(System.Exception e) {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
            
            return LuaAPI.luaL_error(L, "invalid arguments to iTween.RotateTo!");
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_RotateFrom_xlua_st_(RealStatePtr L)
        {
            try {
            
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
            
            
                int gen_param_count = LuaAPI.lua_gettop(L);
            
                if(gen_param_count == 2&& translator.Assignable<UnityEngine.GameObject>(L, 1)&& translator.Assignable<System.Collections.Hashtable>(L, 2))
                {
                    UnityEngine.GameObject _target = (UnityEngine.GameObject)translator.GetObject(L, 1, typeof(UnityEngine.GameObject));
                    System.Collections.Hashtable _args = (System.Collections.Hashtable)translator.GetObject(L, 2, typeof(System.Collections.Hashtable));
                    
                    global::iTween.RotateFrom( _target, _args );
                    
                    
                    
                    return 0;
                }
                if(gen_param_count == 3&& translator.Assignable<UnityEngine.GameObject>(L, 1)&& (translator.Assignable<UnityEngine.Vector3>(L, 2))&& (LuaAPI.lua_type(L, 3) == LuaTypes.LUA_TNUMBER))
                {
                    UnityEngine.GameObject _target = (UnityEngine.GameObject)translator.GetObject(L, 1, typeof(UnityEngine.GameObject));
                    UnityEngine.Vector3 _rotation;translator.Get(L, 2, out _rotation);
                    float _time = (float)LuaAPI.lua_tonumber(L, 3);
                    
                    global::iTween.RotateFrom( _target, _rotation, _time );
                    
                    
                    
                    return 0;
                }
                
            }
            catch(System.Exception e) {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
            
            return LuaAPI.luaL_error(L, "invalid arguments to iTween.RotateFrom!");
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_RotateAdd_xlua_st_(RealStatePtr L)
        {
            try {
            
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
            
            
                int gen_param_count = LuaAPI.lua_gettop(L);
            
                if(gen_param_count == 2&& translator.Assignable<UnityEngine.GameObject>(L, 1)&& translator.Assignable<System.Collections.Hashtable>(L, 2))
                {
                    UnityEngine.GameObject _target = (UnityEngine.GameObject)translator.GetObject(L, 1, typeof(UnityEngine.GameObject));
                    System.Collections.Hashtable _args = (System.Collections.Hashtable)translator.GetObject(L, 2, typeof(System.Collections.Hashtable));
                    
                    global::iTween.RotateAdd( _target, _args );
                    
                    
                    
                    return 0;
                }
                if(gen_param_count == 3&& translator.Assignable<UnityEngine.GameObject>(L, 1)&& (translator.Assignable<UnityEngine.Vector3>(L, 2))&& (LuaAPI.lua_type(L, 3) == LuaTypes.LUA_TNUMBER))
                {
                    UnityEngine.GameObject _target = (UnityEngine.GameObject)translator.GetObject(L, 1, typeof(UnityEngine.GameObject));
                    UnityEngine.Vector3 _amount;translator.Get(L, 2, out _amount);
                    float _time = (float)LuaAPI.lua_tonumber(L, 3);
                    
                    global::iTween.RotateAdd( _target, _amount, _time );
                    
                    
                    
                    return 0;
                }
                
            }
            catch(System.Exception e) {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
            
            return LuaAPI.luaL_error(L, "invalid arguments to iTween.RotateAdd!");
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_RotateBy_xlua_st_(RealStatePtr L)
        {
            try {
            
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
            
            
                int gen_param_count = LuaAPI.lua_gettop(L);
            
                if(gen_param_count == 2&& translator.Assignable<UnityEngine.GameObject>(L, 1)&& translator.Assignable<System.Collections.Hashtable>(L, 2))
                {
                    UnityEngine.GameObject _target = (UnityEngine.GameObject)translator.GetObject(L, 1, typeof(UnityEngine.GameObject));
                    System.Collections.Hashtable _args = (System.Collections.Hashtable)translator.GetObject(L, 2, typeof(System.Collections.Hashtable));
                    
                    global::iTween.RotateBy( _target, _args );
                    
                    
                    
                    return 0;
                }
                if(gen_param_count == 3&& translator.Assignable<UnityEngine.GameObject>(L, 1)&& (translator.Assignable<UnityEngine.Vector3>(L, 2))&& (LuaAPI.lua_type(L, 3) == LuaTypes.LUA_TNUMBER))
                {
                    UnityEngine.GameObject _target = (UnityEngine.GameObject)translator.GetObject(L, 1, typeof(UnityEngine.GameObject));
                    UnityEngine.Vector3 _amount;translator.Get(L, 2, out _amount);
                    float _time = (float)LuaAPI.lua_tonumber(L, 3);
                    
                    global::iTween.RotateBy( _target, _amount, _time );
                    
                    
                    
                    return 0;
                }
                
            }
            catch(System.Exception e) {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
            
            return LuaAPI.luaL_error(L, "invalid arguments to iTween.RotateBy!");
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_ShakePosition_xlua_st_(RealStatePtr L)
        {
            try {
            
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
            
            
                int gen_param_count = LuaAPI.lua_gettop(L);
            
                if(gen_param_count == 2&& translator.Assignable<UnityEngine.GameObject>(L, 1)&& translator.Assignable<System.Collections.Hashtable>(L, 2))
                {
                    UnityEngine.GameObject _target = (UnityEngine.GameObject)translator.GetObject(L, 1, typeof(UnityEngine.GameObject));
                    System.Collections.Hashtable _args = (System.Collections.Hashtable)translator.GetObject(L, 2, typeof(System.Collections.Hashtable));
                    
                    global::iTween.ShakePosition( _target, _args );
                    
                    
                    
                    return 0;
                }
                if(gen_param_count == 3&& translator.Assignable<UnityEngine.GameObject>(L, 1)&& (translator.Assignable<UnityEngine.Vector3>(L, 2))&& (LuaAPI.lua_type(L, 3) == LuaTypes.LUA_TNUMBER))
                {
                    UnityEngine.GameObject _target = (UnityEngine.GameObject)translator.GetObject(L, 1, typeof(UnityEngine.GameObject));
                    UnityEngine.Vector3 _amount;translator.Get(L, 2, out _amount);
                    float _time = (float)LuaAPI.lua_tonumber(L, 3);
                    
                    global::iTween.ShakePosition( _target, _amount, _time );
                    
                    
                    
                    return 0;
                }
                
            }
            catch(System.Exception e) {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
            
            return LuaAPI.luaL_error(L, "invalid arguments to iTween.ShakePosition!");
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_ShakeScale_xlua_st_(RealStatePtr L)
        {
            try {
            
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
            
            
                int gen_param_count = LuaAPI.lua_gettop(L);
            
                if(gen_param_count == 2&& translator.Assignable<UnityEngine.GameObject>(L, 1)&& translator.Assignable<System.Collections.Hashtable>(L, 2))
                {
                    UnityEngine.GameObject _target = (UnityEngine.GameObject)translator.GetObject(L, 1, typeof(UnityEngine.GameObject));
                    System.Collections.Hashtable _args = (System.Collections.Hashtable)translator.GetObject(L, 2, typeof(System.Collections.Hashtable));
                    
                    global::iTween.ShakeScale( _target, _args );
                    
                    
                    
                    return 0;
                }
                if(gen_param_count == 3&& translator.Assignable<UnityEngine.GameObject>(L, 1)&& (translator.Assignable<UnityEngine.Vector3>(L, 2))&& (LuaAPI.lua_type(L, 3) == LuaTypes.LUA_TNUMBER))
                {
                    UnityEngine.GameObject _target = (UnityEngine.GameObject)translator.GetObject(L, 1, typeof(UnityEngine.GameObject));
                    UnityEngine.Vector3 _amount;translator.Get(L, 2, out _amount);
                    float _time = (float)LuaAPI.lua_tonumber(L, 3);
                    
                    global::iTween.ShakeScale( _target, _amount, _time );
                    
                    
                    
                    return 0;
                }
                
            }
            catch(System.Exception e) {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
            
            return LuaAPI.luaL_error(L, "invalid arguments to iTween.ShakeScale!");
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_ShakeRotation_xlua_st_(RealStatePtr L)
        {
            try {
            
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
            
            
                int gen_param_count = LuaAPI.lua_gettop(L);
            
                if(gen_param_count == 2&& translator.Assignable<UnityEngine.GameObject>(L, 1)&& translator.Assignable<System.Collections.Hashtable>(L, 2))
                {
                    UnityEngine.GameObject _target = (UnityEngine.GameObject)translator.GetObject(L, 1, typeof(UnityEngine.GameObject));
                    System.Collections.Hashtable _args = (System.Collections.Hashtable)translator.GetObject(L, 2, typeof(System.Collections.Hashtable));
                    
                    global::iTween.ShakeRotation( _target, _args );
                    
                    
                    
                    return 0;
                }
                if(gen_param_count == 3&& translator.Assignable<UnityEngine.GameObject>(L, 1)&& (translator.Assignable<UnityEngine.Vector3>(L, 2))&& (LuaAPI.lua_type(L, 3) == LuaTypes.LUA_TNUMBER))
                {
                    UnityEngine.GameObject _target = (UnityEngine.GameObject)translator.GetObject(L, 1, typeof(UnityEngine.GameObject));
                    UnityEngine.Vector3 _amount;translator.Get(L, 2, out _amount);
                    float _time = (float)LuaAPI.lua_tonumber(L, 3);
                    
                    global::iTween.ShakeRotation( _target, _amount, _time );
                    
                    
                    
                    return 0;
                }
                
            }
            catch(System.Exception e) {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
            
            return LuaAPI.luaL_error(L, "invalid arguments to iTween.ShakeRotation!");
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_PunchPosition_xlua_st_(RealStatePtr L)
        {
            try {
            
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
            
            
                int gen_param_count = LuaAPI.lua_gettop(L);
            
                if(gen_param_count == 2&& translator.Assignable<UnityEngine.GameObject>(L, 1)&& translator.Assignable<System.Collections.Hashtable>(L, 2))
                {
                    UnityEngine.GameObject _target = (UnityEngine.GameObject)translator.GetObject(L, 1, typeof(UnityEngine.GameObject));
                    System.Collections.Hashtable _args = (System.Collections.Hashtable)translator.GetObject(L, 2, typeof(System.Collections.Hashtable));
                    
                    global::iTween.PunchPosition( _target, _args );
                    
                    
                    
                    return 0;
                }
                if(gen_param_count == 3&& translator.Assignable<UnityEngine.GameObject>(L, 1)&& (translator.Assignable<UnityEngine.Vector3>(L, 2))&& (LuaAPI.lua_type(L, 3) == LuaTypes.LUA_TNUMBER))
                {
                    UnityEngine.GameObject _target = (UnityEngine.GameObject)translator.GetObject(L, 1, typeof(UnityEngine.GameObject));
                    UnityEngine.Vector3 _amount;translator.Get(L, 2, out _amount);
                    float _time = (float)LuaAPI.lua_tonumber(L, 3);
                    
                    global::iTween.PunchPosition( _target, _amount, _time );
                    
                    
                    
                    return 0;
                }
                
            }
            catch(System.Exception e) {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
            
            return LuaAPI.luaL_error(L, "invalid arguments to iTween.PunchPosition!");
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_PunchRotation_xlua_st_(RealStatePtr L)
        {
            try {
            
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
            
            
                int gen_param_count = LuaAPI.lua_gettop(L);
            
                if(gen_param_count == 2&& translator.Assignable<UnityEngine.GameObject>(L, 1)&& translator.Assignable<System.Collections.Hashtable>(L, 2))
                {
                    UnityEngine.GameObject _target = (UnityEngine.GameObject)translator.GetObject(L, 1, typeof(UnityEngine.GameObject));
                    System.Collections.Hashtable _args = (System.Collections.Hashtable)translator.GetObject(L, 2, typeof(System.Collections.Hashtable));
                    
                    global::iTween.PunchRotation( _target, _args );
                    
                    
                    
                    return 0;
                }
                if(gen_param_count == 3&& translator.Assignable<UnityEngine.GameObject>(L, 1)&& (translator.Assignable<UnityEngine.Vector3>(L, 2))&& (LuaAPI.lua_type(L, 3) == LuaTypes.LUA_TNUMBER))
                {
                    UnityEngine.GameObject _target = (UnityEngine.GameObject)translator.GetObject(L, 1, typeof(UnityEngine.GameObject));
                    UnityEngine.Vector3 _amount;translator.Get(L, 2, out _amount);
                    float _time = (float)LuaAPI.lua_tonumber(L, 3);
                    
                    global::iTween.PunchRotation( _target, _amount, _time );
                    
                    
                    
                    return 0;
                }
                
            }
            catch(System.Exception e) {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
            
            return LuaAPI.luaL_error(L, "invalid arguments to iTween.PunchRotation!");
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_PunchScale_xlua_st_(RealStatePtr L)
        {
            try {
            
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
            
            
                int gen_param_count = LuaAPI.lua_gettop(L);
            
                if(gen_param_count == 2&& translator.Assignable<UnityEngine.GameObject>(L, 1)&& translator.Assignable<System.Collections.Hashtable>(L, 2))
                {
                    UnityEngine.GameObject _target = (UnityEngine.GameObject)translator.GetObject(L, 1, typeof(UnityEngine.GameObject));
                    System.Collections.Hashtable _args = (System.Collections.Hashtable)translator.GetObject(L, 2, typeof(System.Collections.Hashtable));
                    
                    global::iTween.PunchScale( _target, _args );
                    
                    
                    
                    return 0;
                }
                if(gen_param_count == 3&& translator.Assignable<UnityEngine.GameObject>(L, 1)&& (translator.Assignable<UnityEngine.Vector3>(L, 2))&& (LuaAPI.lua_type(L, 3) == LuaTypes.LUA_TNUMBER))
                {
                    UnityEngine.GameObject _target = (UnityEngine.GameObject)translator.GetObject(L, 1, typeof(UnityEngine.GameObject));
                    UnityEngine.Vector3 _amount;translator.Get(L, 2, out _amount);
                    float _time = (float)LuaAPI.lua_tonumber(L, 3);
                    
                    global::iTween.PunchScale( _target, _amount, _time );
                    
                    
                    
                    return 0;
                }
                
            }
            catch(System.Exception e) {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
            
            return LuaAPI.luaL_error(L, "invalid arguments to iTween.PunchScale!");
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_RectUpdate_xlua_st_(RealStatePtr L)
        {
            try {
            
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
                UnityEngine.Rect _currentValue;translator.Get(L, 1, out _currentValue);
            
                UnityEngine.Rect _targetValue;translator.Get(L, 2, out _targetValue);
            
                float _speed = (float)LuaAPI.lua_tonumber(L, 3);
                
                    
                    UnityEngine.Rect gen_ret = global::iTween.RectUpdate( _currentValue, _targetValue, _speed );
                    translator.Push(L, gen_ret);
                    
                
                
                
                
                return 1;
            }
            catch(System.Exception e) {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_Vector3Update_xlua_st_(RealStatePtr L)
        {
            try {
            
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
                UnityEngine.Vector3 _currentValue;translator.Get(L, 1, out _currentValue);
            
                UnityEngine.Vector3 _targetValue;translator.Get(L, 2, out _targetValue);
            
                float _speed = (float)LuaAPI.lua_tonumber(L, 3);
                
                    
                    UnityEngine.Vector3 gen_ret = global::iTween.Vector3Update( _currentValue, _targetValue, _speed );
                    ObjectTranslator_Gen.PushUnityEngineVector3(translator, L, gen_ret);
                    
                
                
                
                
                return 1;
            }
            catch(System.Exception e) {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_Vector2Update_xlua_st_(RealStatePtr L)
        {
            try {
            
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
                UnityEngine.Vector2 _currentValue;translator.Get(L, 1, out _currentValue);
            
                UnityEngine.Vector2 _targetValue;translator.Get(L, 2, out _targetValue);
            
                float _speed = (float)LuaAPI.lua_tonumber(L, 3);
                
                    
                    UnityEngine.Vector2 gen_ret = global::iTween.Vector2Update( _currentValue, _targetValue, _speed );
                    ObjectTranslator_Gen.PushUnityEngineVector2(translator, L, gen_ret);
                    
                
                
                
                
                return 1;
            }
            catch(System.Exception e) {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_FloatUpdate_xlua_st_(RealStatePtr L)
        {
            try {
            
            
                float _currentValue = (float)LuaAPI.lua_tonumber(L, 1);
            
                float _targetValue = (float)LuaAPI.lua_tonumber(L, 2);
            
                float _speed = (float)LuaAPI.lua_tonumber(L, 3);
                
                    
                    float gen_ret = global::iTween.FloatUpdate( _currentValue, _targetValue, _speed );
                    LuaAPI.lua_pushnumber(L, gen_ret);
                    
                
                
                
                
                return 1;
            }
            catch(System.Exception e) {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_FadeUpdate_xlua_st_(RealStatePtr L)
        {
            try {
            
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
            
            
                int gen_param_count = LuaAPI.lua_gettop(L);
            
                if(gen_param_count == 3&& translator.Assignable<UnityEngine.GameObject>(L, 1)&& (LuaAPI.lua_type(L, 2) == LuaTypes.LUA_TNUMBER) && (LuaAPI.lua_type(L, 3) == LuaTypes.LUA_TNUMBER))
                {
                    UnityEngine.GameObject _target = (UnityEngine.GameObject)translator.GetObject(L, 1, typeof(UnityEngine.GameObject));
                    float _a = (float)LuaAPI.lua_tonumber(L, 2);
                    float _time = (float)LuaAPI.lua_tonumber(L, 3);
                    
                    global::iTween.FadeUpdate( _target, _a, _time );
                    
                    
                    
                    return 0;
                }
                if(gen_param_count == 2&& translator.Assignable<UnityEngine.GameObject>(L, 1)&& translator.Assignable<System.Collections.Hashtable>(L, 2))
                {
                    UnityEngine.GameObject _target = (UnityEngine.GameObject)translator.GetObject(L, 1, typeof(UnityEngine.GameObject));
                    System.Collections.Hashtable _args = (System.Collections.Hashtable)translator.GetObject(L, 2, typeof(System.Collections.Hashtable));
                    
                    global::iTween.FadeUpdate( _target, _args );
                    
                    
                    
                    return 0;
                }
                
            }
            catch(System.Exception e) {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
            
            return LuaAPI.luaL_error(L, "invalid arguments to iTween.FadeUpdate!");
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_ColorUpdate_xlua_st_(RealStatePtr L)
        {
            try {
            
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
            
            
                int gen_param_count = LuaAPI.lua_gettop(L);
            
                if(gen_param_count == 2&& translator.Assignable<UnityEngine.GameObject>(L, 1)&& translator.Assignable<System.Collections.Hashtable>(L, 2))
                {
                    UnityEngine.GameObject _target = (UnityEngine.GameObject)translator.GetObject(L, 1, typeof(UnityEngine.GameObject));
                    System.Collections.Hashtable _args = (System.Collections.Hashtable)translator.GetObject(L, 2, typeof(System.Collections.Hashtable));
                    
                    global::iTween.ColorUpdate( _target, _args );
                    
                    
                    
                    return 0;
                }
                if(gen_param_count == 3&& translator.Assignable<UnityEngine.GameObject>(L, 1)&& (translator.Assignable<UnityEngine.Color>(L, 2))&& (LuaAPI.lua_type(L, 3) == LuaTypes.LUA_TNUMBER))
                {
                    UnityEngine.GameObject _target = (UnityEngine.GameObject)translator.GetObject(L, 1, typeof(UnityEngine.GameObject));
                    UnityEngine.Color _color;translator.Get(L, 2, out _color);
                    float _time = (float)LuaAPI.lua_tonumber(L, 3);
                    
                    global::iTween.ColorUpdate( _target, _color, _time );
                    
                    
                    
                    return 0;
                }
                
            }
            catch(System.Exception e) {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
            
            return LuaAPI.luaL_error(L, "invalid arguments to iTween.ColorUpdate!");
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_AudioUpdate_xlua_st_(RealStatePtr L)
        {
            try {
            
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
            
            
                int gen_param_count = LuaAPI.lua_gettop(L);
            
                if(gen_param_count == 4&& translator.Assignable<UnityEngine.GameObject>(L, 1)&& (LuaAPI.lua_type(L, 2) == LuaTypes.LUA_TNUMBER) && (LuaAPI.lua_type(L, 3) == LuaTypes.LUA_TNUMBER) && (LuaAPI.lua_type(L, 4) == LuaTypes.LUA_TNUMBER))
                {
                    UnityEngine.GameObject _target = (UnityEngine.GameObject)translator.GetObject(L, 1, typeof(UnityEngine.GameObject));
                    float _volume = (float)LuaAPI.lua_tonumber(L, 2);
                    float _pitch = (float)LuaAPI.lua_tonumber(L, 3);
                    float _time = (float)LuaAPI.lua_tonumber(L, 4);
                    
                    global::iTween.AudioUpdate( _target, _volume, _pitch, _time );
                    
                    
                    
                    return 0;
                }
                if(gen_param_count == 2&& translator.Assignable<UnityEngine.GameObject>(L, 1)&& translator.Assignable<System.Collections.Hashtable>(L, 2))
                {
                    UnityEngine.GameObject _target = (UnityEngine.GameObject)translator.GetObject(L, 1, typeof(UnityEngine.GameObject));
                    System.Collections.Hashtable _args = (System.Collections.Hashtable)translator.GetObject(L, 2, typeof(System.Collections.Hashtable));
                    
                    global::iTween.AudioUpdate( _target, _args );
                    
                    
                    
                    return 0;
                }
                
            }
            catch(System.Exception e) {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
            
            return LuaAPI.luaL_error(L, "invalid arguments to iTween.AudioUpdate!");
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_RotateUpdate_xlua_st_(RealStatePtr L)
        {
            try {
            
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
            
            
                int gen_param_count = LuaAPI.lua_gettop(L);
            
                if(gen_param_count == 2&& translator.Assignable<UnityEngine.GameObject>(L, 1)&& translator.Assignable<System.Collections.Hashtable>(L, 2))
                {
                    UnityEngine.GameObject _target = (UnityEngine.GameObject)translator.GetObject(L, 1, typeof(UnityEngine.GameObject));
                    System.Collections.Hashtable _args = (System.Collections.Hashtable)translator.GetObject(L, 2, typeof(System.Collections.Hashtable));
                    
                    global::iTween.RotateUpdate( _target, _args );
                    
                    
                    
                    return 0;
                }
                if(gen_param_count == 3&& translator.Assignable<UnityEngine.GameObject>(L, 1)&& (translator.Assignable<UnityEngine.Vector3>(L, 2))&& (LuaAPI.lua_type(L, 3) == LuaTypes.LUA_TNUMBER))
                {
                    UnityEngine.GameObject _target = (UnityEngine.GameObject)translator.GetObject(L, 1, typeof(UnityEngine.GameObject));
                    UnityEngine.Vector3 _amount;translator.Get(L, 2, out _amount);
                    float _time = (float)LuaAPI.lua_tonumber(L, 3);
                    
                    global::iTween.RotateUpdate( _target, _amount, _time );
                    
                    
                    
                    return 0;
                }
                
            }
            catch(System.Exception e) {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
            
            return LuaAPI.luaL_error(L, "invalid arguments to iTween.RotateUpdate!");
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_ScaleUpdate_xlua_st_(RealStatePtr L)
        {
            try {
            
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
            
            
                int gen_param_count = LuaAPI.lua_gettop(L);
            
                if(gen_param_count == 2&& translator.Assignable<UnityEngine.GameObject>(L, 1)&& translator.Assignable<System.Collections.Hashtable>(L, 2))
                {
                    UnityEngine.GameObject _target = (UnityEngine.GameObject)translator.GetObject(L, 1, typeof(UnityEngine.GameObject));
                    System.Collections.Hashtable _args = (System.Collections.Hashtable)translator.GetObject(L, 2, typeof(System.Collections.Hashtable));
                    
                    global::iTween.ScaleUpdate( _target, _args );
                    
                    
                    
                    return 0;
                }
                if(gen_param_count == 3&& translator.Assignable<UnityEngine.GameObject>(L, 1)&& (translator.Assignable<UnityEngine.Vector3>(L, 2))&& (LuaAPI.lua_type(L, 3) == LuaTypes.LUA_TNUMBER))
                {
                    UnityEngine.GameObject _target = (UnityEngine.GameObject)translator.GetObject(L, 1, typeof(UnityEngine.GameObject));
                    UnityEngine.Vector3 _amount;translator.Get(L, 2, out _amount);
                    float _time = (float)LuaAPI.lua_tonumber(L, 3);
                    
                    global::iTween.ScaleUpdate( _target, _amount, _time );
                    
                    
                    
                    return 0;
                }
                
            }
            catch(System.Exception e) {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
            
            return LuaAPI.luaL_error(L, "invalid arguments to iTween.ScaleUpdate!");
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_MoveUpdate_xlua_st_(RealStatePtr L)
        {
            try {
            
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
            
            
                int gen_param_count = LuaAPI.lua_gettop(L);
            
                if(gen_param_count == 2&& translator.Assignable<UnityEngine.GameObject>(L, 1)&& translator.Assignable<System.Collections.Hashtable>(L, 2))
                {
                    UnityEngine.GameObject _target = (UnityEngine.GameObject)translator.GetObject(L, 1, typeof(UnityEngine.GameObject));
                    System.Collections.Hashtable _args = (System.Collections.Hashtable)translator.GetObject(L, 2, typeof(System.Collections.Hashtable));
                    
                    global::iTween.MoveUpdate( _target, _args );
                    
                    
                    
                    return 0;
                }
                if(gen_param_count == 3&& translator.Assignable<UnityEngine.GameObject>(L, 1)&& (translator.Assignable<UnityEngine.Vector3>(L, 2))&& (LuaAPI.lua_type(L, 3) == LuaTypes.LUA_TNUMBER))
                {
                    UnityEngine.GameObject _target = (UnityEngine.GameObject)translator.GetObject(L, 1, typeof(UnityEngine.GameObject));
                    UnityEngine.Vector3 _amount;translator.Get(L, 2, out _amount);
                    float _time = (float)LuaAPI.lua_tonumber(L, 3);
                    
                    global::iTween.MoveUpdate( _target, _amount, _time );
                    
                    
                    
                    return 0;
                }
                
            }
            catch(System.Exception e) {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
            
            return LuaAPI.luaL_error(L, "invalid arguments to iTween.MoveUpdate!");
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_LookUpdate_xlua_st_(RealStatePtr L)
        {
            try {
            
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
            
            
                int gen_param_count = LuaAPI.lua_gettop(L);
            
                if(gen_param_count == 2&& translator.Assignable<UnityEngine.GameObject>(L, 1)&& translator.Assignable<System.Collections.Hashtable>(L, 2))
                {
                    UnityEngine.GameObject _target = (UnityEngine.GameObject)translator.GetObject(L, 1, typeof(UnityEngine.GameObject));
                    System.Collections.Hashtable _args = (System.Collections.Hashtable)translator.GetObject(L, 2, typeof(System.Collections.Hashtable));
                    
                    global::iTween.LookUpdate( _target, _args );
                    
                    
                    
                    return 0;
                }
                if(gen_param_count == 3&& translator.Assignable<UnityEngine.GameObject>(L, 1)&& (translator.Assignable<UnityEngine.Vector3>(L, 2))&& (LuaAPI.lua_type(L, 3) == LuaTypes.LUA_TNUMBER))
                {
                    UnityEngine.GameObject _target = (UnityEngine.GameObject)translator.GetObject(L, 1, typeof(UnityEngine.GameObject));
                    UnityEngine.Vector3 _looktarget;translator.Get(L, 2, out _looktarget);
                    float _time = (float)LuaAPI.lua_tonumber(L, 3);
                    
                    global::iTween.LookUpdate( _target, _looktarget, _time );
                    
                    
                    
                    return 0;
                }
                
            }
            catch(System.Exception e) {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
            
            return LuaAPI.luaL_error(L, "invalid arguments to iTween.LookUpdate!");
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_PathLength_xlua_st_(RealStatePtr L)
        {
            try {
            
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
                int gen_param_count = LuaAPI.lua_gettop(L);
            
                if(gen_param_count == 1&& translator.Assignable<UnityEngine.Transform[]>(L, 1))
                {
                    UnityEngine.Transform[] _path = (UnityEngine.Transform[])translator.GetObject(L, 1, typeof(UnityEngine.Transform[]));
                    
                        
                        float gen_ret = global::iTween.PathLength( _path );
                        LuaAPI.lua_pushnumber(L, gen_ret);
                    
                    
                    
                    return 1;
                }
                if(gen_param_count == 1&& translator.Assignable<UnityEngine.Vector3[]>(L, 1))
                {
                    UnityEngine.Vector3[] _path = (UnityEngine.Vector3[])translator.GetObject(L, 1, typeof(UnityEngine.Vector3[]));
                    
                        
                        float gen_ret = global::iTween.PathLength( _path );
                        LuaAPI.lua_pushnumber(L, gen_ret);
                    
                    
                    
                    return 1;
                }
                
            }
            catch(System.Exception e) {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
            
            return LuaAPI.luaL_error(L, "invalid arguments to iTween.PathLength!");
        }
        
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_CameraTexture_xlua_st_(RealStatePtr L)
        {
            try {
            
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
                UnityEngine.Color _color;translator.Get(L, 1, out _color);
            
                    
                    UnityEngine.Texture2D gen_ret = global::iTween.CameraTexture( _color );
                    translator.Push(L, gen_ret);
                    
                
                
                
                
                return 1;
            }
            catch(System.Exception e) {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_PutOnPath_xlua_st_(RealStatePtr L)
        {
            try {
            
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
            
            
                int gen_param_count = LuaAPI.lua_gettop(L);
            
                if(gen_param_count == 3&& translator.Assignable<UnityEngine.GameObject>(L, 1)&& translator.Assignable<UnityEngine.Vector3[]>(L, 2)&& (LuaAPI.lua_type(L, 3) == LuaTypes.LUA_TNUMBER))
                {
                    UnityEngine.GameObject _target = (UnityEngine.GameObject)translator.GetObject(L, 1, typeof(UnityEngine.GameObject));
                    UnityEngine.Vector3[] _path = (UnityEngine.Vector3[])translator.GetObject(L, 2, typeof(UnityEngine.Vector3[]));
                    float _percent = (float)LuaAPI.lua_tonumber(L, 3);
                    
                    global::iTween.PutOnPath( _target, _path, _percent );
                    
                    
                    
                    return 0;
                }
                if(gen_param_count == 3&& translator.Assignable<UnityEngine.Transform>(L, 1)&& translator.Assignable<UnityEngine.Vector3[]>(L, 2)&& (LuaAPI.lua_type(L, 3) == LuaTypes.LUA_TNUMBER))
                {
                    UnityEngine.Transform _target = (UnityEngine.Transform)translator.GetObject(L, 1, typeof(UnityEngine.Transform));
                    UnityEngine.Vector3[] _path = (UnityEngine.Vector3[])translator.GetObject(L, 2, typeof(UnityEngine.Vector3[]));
                    float _percent = (float)LuaAPI.lua_tonumber(L, 3);
                    
                    global::iTween.PutOnPath( _target, _path, _percent );
                    
                    
                    
                    return 0;
                }
                if(gen_param_count == 3&& translator.Assignable<UnityEngine.GameObject>(L, 1)&& translator.Assignable<UnityEngine.Transform[]>(L, 2)&& (LuaAPI.lua_type(L, 3) == LuaTypes.LUA_TNUMBER))
                {
                    UnityEngine.GameObject _target = (UnityEngine.GameObject)translator.GetObject(L, 1, typeof(UnityEngine.GameObject));
                    UnityEngine.Transform[] _path = (UnityEngine.Transform[])translator.GetObject(L, 2, typeof(UnityEngine.Transform[]));
                    float _percent = (float)LuaAPI.lua_tonumber(L, 3);
                    
                    global::iTween.PutOnPath( _target, _path, _percent );
                    
                    
                    
                    return 0;
                }
                if(gen_param_count == 3&& translator.Assignable<UnityEngine.Transform>(L, 1)&& translator.Assignable<UnityEngine.Transform[]>(L, 2)&& (LuaAPI.lua_type(L, 3) == LuaTypes.LUA_TNUMBER))
                {
                    UnityEngine.Transform _target = (UnityEngine.Transform)translator.GetObject(L, 1, typeof(UnityEngine.Transform));
                    UnityEngine.Transform[] _path = (UnityEngine.Transform[])translator.GetObject(L, 2, typeof(UnityEngine.Transform[]));
                    float _percent = (float)LuaAPI.lua_tonumber(L, 3);
                    
                    global::iTween.PutOnPath( _target, _path, _percent );
                    
                    
                    
                    return 0;
                }
                
            }
            catch(System.Exception e) {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
            
            return LuaAPI.luaL_error(L, "invalid arguments to iTween.PutOnPath!");
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_PointOnPath_xlua_st_(RealStatePtr L)
        {
            try {
            
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
                int gen_param_count = LuaAPI.lua_gettop(L);
            
                if(gen_param_count == 2&& translator.Assignable<UnityEngine.Transform[]>(L, 1)&& (LuaAPI.lua_type(L, 2) == LuaTypes.LUA_TNUMBER))
                {
                    UnityEngine.Transform[] _path = (UnityEngine.Transform[])translator.GetObject(L, 1, typeof(UnityEngine.Transform[]));
                    float _percent = (float)LuaAPI.lua_tonumber(L, 2);
                    
                        
                        UnityEngine.Vector3 gen_ret = global::iTween.PointOnPath( _path, _percent );
                        ObjectTranslator_Gen.PushUnityEngineVector3(translator, L, gen_ret);
                    
                    
                    
                    return 1;
                }
                if(gen_param_count == 2&& translator.Assignable<UnityEngine.Vector3[]>(L, 1)&& (LuaAPI.lua_type(L, 2) == LuaTypes.LUA_TNUMBER))
                {
                    UnityEngine.Vector3[] _path = (UnityEngine.Vector3[])translator.GetObject(L, 1, typeof(UnityEngine.Vector3[]));
                    float _percent = (float)LuaAPI.lua_tonumber(L, 2);
                    
                        
                        UnityEngine.Vector3 gen_ret = global::iTween.PointOnPath( _path, _percent );
                        ObjectTranslator_Gen.PushUnityEngineVector3(translator, L, gen_ret);
                    
                    
                    
                    return 1;
                }
                
            }
            catch(System.Exception e) {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
            
            return LuaAPI.luaL_error(L, "invalid arguments to iTween.PointOnPath!");
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_DrawLine_xlua_st_(RealStatePtr L)
        {
            try {
            
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
            
            
                int gen_param_count = LuaAPI.lua_gettop(L);
            
                if(gen_param_count == 1&& translator.Assignable<UnityEngine.Vector3[]>(L, 1))
                {
                    UnityEngine.Vector3[] _line = (UnityEngine.Vector3[])translator.GetObject(L, 1, typeof(UnityEngine.Vector3[]));
                    
                    global::iTween.DrawLine( _line );
                    
                    
                    
                    return 0;
                }
                if(gen_param_count == 1&& translator.Assignable<UnityEngine.Transform[]>(L, 1))
                {
                    UnityEngine.Transform[] _line = (UnityEngine.Transform[])translator.GetObject(L, 1, typeof(UnityEngine.Transform[]));
                    
                    global::iTween.DrawLine( _line );
                    
                    
                    
                    return 0;
                }
                if(gen_param_count == 2&& translator.Assignable<UnityEngine.Vector3[]>(L, 1)&& (translator.Assignable<UnityEngine.Color>(L, 2)))
                {
                    UnityEngine.Vector3[] _line = (UnityEngine.Vector3[])translator.GetObject(L, 1, typeof(UnityEngine.Vector3[]));
                    UnityEngine.Color _color;translator.Get(L, 2, out _color);
                    
                    global::iTween.DrawLine( _line, _color );
                    
                    
                    
                    return 0;
                }
                if(gen_param_count == 2&& translator.Assignable<UnityEngine.Transform[]>(L, 1)&& (translator.Assignable<UnityEngine.Color>(L, 2)))
                {
                    UnityEngine.Transform[] _line = (UnityEngine.Transform[])translator.GetObject(L, 1, typeof(UnityEngine.Transform[]));
                    UnityEngine.Color _color;translator.Get(L, 2, out _color);
                    
                    global::iTween.DrawLine( _line, _color );
                    
                    
                    
                    return 0;
                }
                
            }
            catch(System.Exception e) {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
            
            return LuaAPI.luaL_error(L, "invalid arguments to iTween.DrawLine!");
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_DrawLineGizmos_xlua_st_(RealStatePtr L)
        {
            try {
            
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
            
            
                int gen_param_count = LuaAPI.lua_gettop(L);
            
                if(gen_param_count == 1&& translator.Assignable<UnityEngine.Vector3[]>(L, 1))
                {
                    UnityEngine.Vector3[] _line = (UnityEngine.Vector3[])translator.GetObject(L, 1, typeof(UnityEngine.Vector3[]));
                    
                    global::iTween.DrawLineGizmos( _line );
                    
                    
                    
                    return 0;
                }
                if(gen_param_count == 1&& translator.Assignable<UnityEngine.Transform[]>(L, 1))
                {
                    UnityEngine.Transform[] _line = (UnityEngine.Transform[])translator.GetObject(L, 1, typeof(UnityEngine.Transform[]));
                    
                    global::iTween.DrawLineGizmos( _line );
                    
                    
                    
                    return 0;
                }
                if(gen_param_count == 2&& translator.Assignable<UnityEngine.Vector3[]>(L, 1)&& (translator.Assignable<UnityEngine.Color>(L, 2)))
                {
                    UnityEngine.Vector3[] _line = (UnityEngine.Vector3[])translator.GetObject(L, 1, typeof(UnityEngine.Vector3[]));
                    UnityEngine.Color _color;translator.Get(L, 2, out _color);
                    
                    global::iTween.DrawLineGizmos( _line, _color );
                    
                    
                    
                    return 0;
                }
                if(gen_param_count == 2&& translator.Assignable<UnityEngine.Transform[]>(L, 1)&& (translator.Assignable<UnityEngine.Color>(L, 2)))
                {
                    UnityEngine.Transform[] _line = (UnityEngine.Transform[])translator.GetObject(L, 1, typeof(UnityEngine.Transform[]));
                    UnityEngine.Color _color;translator.Get(L, 2, out _color);
                    
                    global::iTween.DrawLineGizmos( _line, _color );
                    
                    
                    
                    return 0;
                }
                
            }
            catch(System.Exception e) {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
            
            return LuaAPI.luaL_error(L, "invalid arguments to iTween.DrawLineGizmos!");
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_DrawLineHandles_xlua_st_(RealStatePtr L)
        {
            try {
            
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
            
            
                int gen_param_count = LuaAPI.lua_gettop(L);
            
                if(gen_param_count == 1&& translator.Assignable<UnityEngine.Vector3[]>(L, 1))
                {
                    UnityEngine.Vector3[] _line = (UnityEngine.Vector3[])translator.GetObject(L, 1, typeof(UnityEngine.Vector3[]));
                    
                    global::iTween.DrawLineHandles( _line );
                    
                    
                    
                    return 0;
                }
                if(gen_param_count == 1&& translator.Assignable<UnityEngine.Transform[]>(L, 1))
                {
                    UnityEngine.Transform[] _line = (UnityEngine.Transform[])translator.GetObject(L, 1, typeof(UnityEngine.Transform[]));
                    
                    global::iTween.DrawLineHandles( _line );
                    
                    
                    
                    return 0;
                }
                if(gen_param_count == 2&& translator.Assignable<UnityEngine.Vector3[]>(L, 1)&& (translator.Assignable<UnityEngine.Color>(L, 2)))
                {
                    UnityEngine.Vector3[] _line = (UnityEngine.Vector3[])translator.GetObject(L, 1, typeof(UnityEngine.Vector3[]));
                    UnityEngine.Color _color;translator.Get(L, 2, out _color);
                    
                    global::iTween.DrawLineHandles( _line, _color );
                    
                    
                    
                    return 0;
                }
                if(gen_param_count == 2&& translator.Assignable<UnityEngine.Transform[]>(L, 1)&& (translator.Assignable<UnityEngine.Color>(L, 2)))
                {
                    UnityEngine.Transform[] _line = (UnityEngine.Transform[])translator.GetObject(L, 1, typeof(UnityEngine.Transform[]));
                    UnityEngine.Color _color;translator.Get(L, 2, out _color);
                    
                    global::iTween.DrawLineHandles( _line, _color );
                    
                    
                    
                    return 0;
                }
                
            }
            catch(System.Exception e) {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
            
            return LuaAPI.luaL_error(L, "invalid arguments to iTween.DrawLineHandles!");
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_DrawPath_xlua_st_(RealStatePtr L)
        {
            try {
            
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
            
            
                int gen_param_count = LuaAPI.lua_gettop(L);
            
                if(gen_param_count == 1&& translator.Assignable<UnityEngine.Vector3[]>(L, 1))
                {
                    UnityEngine.Vector3[] _path = (UnityEngine.Vector3[])translator.GetObject(L, 1, typeof(UnityEngine.Vector3[]));
                    
                    global::iTween.DrawPath( _path );
                    
                    
                    
                    return 0;
                }
                if(gen_param_count == 1&& translator.Assignable<UnityEngine.Transform[]>(L, 1))
                {
                    UnityEngine.Transform[] _path = (UnityEngine.Transform[])translator.GetObject(L, 1, typeof(UnityEngine.Transform[]));
                    
                    global::iTween.DrawPath( _path );
                    
                    
                    
                    return 0;
                }
                if(gen_param_count == 2&& translator.Assignable<UnityEngine.Vector3[]>(L, 1)&& (translator.Assignable<UnityEngine.Color>(L, 2)))
                {
                    UnityEngine.Vector3[] _path = (UnityEngine.Vector3[])translator.GetObject(L, 1, typeof(UnityEngine.Vector3[]));
                    UnityEngine.Color _color;translator.Get(L, 2, out _color);
                    
                    global::iTween.DrawPath( _path, _color );
                    
                    
                    
                    return 0;
                }
                if(gen_param_count == 2&& translator.Assignable<UnityEngine.Transform[]>(L, 1)&& (translator.Assignable<UnityEngine.Color>(L, 2)))
                {
                    UnityEngine.Transform[] _path = (UnityEngine.Transform[])translator.GetObject(L, 1, typeof(UnityEngine.Transform[]));
                    UnityEngine.Color _color;translator.Get(L, 2, out _color);
                    
                    global::iTween.DrawPath( _path, _color );
                    
                    
                    
                    return 0;
                }
                
            }
            catch(System.Exception e) {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
            
            return LuaAPI.luaL_error(L, "invalid arguments to iTween.DrawPath!");
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_DrawPathGizmos_xlua_st_(RealStatePtr L)
        {
            try {
            
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
            
            
                int gen_param_count = LuaAPI.lua_gettop(L);
            
                if(gen_param_count == 1&& translator.Assignable<UnityEngine.Vector3[]>(L, 1))
                {
                    UnityEngine.Vector3[] _path = (UnityEngine.Vector3[])translator.GetObject(L, 1, typeof(UnityEngine.Vector3[]));
                    
                    global::iTween.DrawPathGizmos( _path );
                    
                    
                    
                    return 0;
                }
                if(gen_param_count == 1&& translator.Assignable<UnityEngine.Transform[]>(L, 1))
                {
                    UnityEngine.Transform[] _path = (UnityEngine.Transform[])translator.GetObject(L, 1, typeof(UnityEngine.Transform[]));
                    
                    global::iTween.DrawPathGizmos( _path );
                    
                    
                    
                    return 0;
                }
                if(gen_param_count == 2&& translator.Assignable<UnityEngine.Vector3[]>(L, 1)&& (translator.Assignable<UnityEngine.Color>(L, 2)))
                {
                    UnityEngine.Vector3[] _path = (UnityEngine.Vector3[])translator.GetObject(L, 1, typeof(UnityEngine.Vector3[]));
                    UnityEngine.Color _color;translator.Get(L, 2, out _color);
                    
                    global::iTween.DrawPathGizmos( _path, _color );
                    
                    
                    
                    return 0;
                }
                if(gen_param_count == 2&& translator.Assignable<UnityEngine.Transform[]>(L, 1)&& (translator.Assignable<UnityEngine.Color>(L, 2)))
                {
                    UnityEngine.Transform[] _path = (UnityEngine.Transform[])translator.GetObject(L, 1, typeof(UnityEngine.Transform[]));
                    UnityEngine.Color _color;translator.Get(L, 2, out _color);
                    
                    global::iTween.DrawPathGizmos( _path, _color );
                    
                    
                    
                    return 0;
                }
                
            }
            catch(System.Exception e) {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
            
            return LuaAPI.luaL_error(L, "invalid arguments to iTween.DrawPathGizmos!");
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_DrawPathHandles_xlua_st_(RealStatePtr L)
        {
            try {
            
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
            
            
                int gen_param_count = LuaAPI.lua_gettop(L);
            
                if(gen_param_count == 1&& translator.Assignable<UnityEngine.Vector3[]>(L, 1))
                {
                    UnityEngine.Vector3[] _path = (UnityEngine.Vector3[])translator.GetObject(L, 1, typeof(UnityEngine.Vector3[]));
                    
                    global::iTween.DrawPathHandles( _path );
                    
                    
                    
                    return 0;
                }
                if(gen_param_count == 1&& translator.Assignable<UnityEngine.Transform[]>(L, 1))
                {
                    UnityEngine.Transform[] _path = (UnityEngine.Transform[])translator.GetObject(L, 1, typeof(UnityEngine.Transform[]));
                    
                    global::iTween.DrawPathHandles( _path );
                    
                    
                    
                    return 0;
                }
                if(gen_param_count == 2&& translator.Assignable<UnityEngine.Vector3[]>(L, 1)&& (translator.Assignable<UnityEngine.Color>(L, 2)))
                {
                    UnityEngine.Vector3[] _path = (UnityEngine.Vector3[])translator.GetObject(L, 1, typeof(UnityEngine.Vector3[]));
                    UnityEngine.Color _color;translator.Get(L, 2, out _color);
                    
                    global::iTween.DrawPathHandles( _path, _color );
                    
                    
                    
                    return 0;
                }
                if(gen_param_count == 2&& translator.Assignable<UnityEngine.Transform[]>(L, 1)&& (translator.Assignable<UnityEngine.Color>(L, 2)))
                {
                    UnityEngine.Transform[] _path = (UnityEngine.Transform[])translator.GetObject(L, 1, typeof(UnityEngine.Transform[]));
                    UnityEngine.Color _color;translator.Get(L, 2, out _color);
                    
                    global::iTween.DrawPathHandles( _path, _color );
                    
                    
                    
                    return 0;
                }
                
            }
            catch(System.Exception e) {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
            
            return LuaAPI.luaL_error(L, "invalid arguments to iTween.DrawPathHandles!");
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_CameraFadeDepth_xlua_st_(RealStatePtr L)
        {
            try {
            
            
            
                
                {
                    int _depth = LuaAPI.xlua_tointeger(L, 1);
                    
                    global::iTween.CameraFadeDepth( _depth );
                    
                    
                    
                    return 0;
                }
                
            }
            catch(System.Exception e) {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_CameraFadeDestroy_xlua_st_(RealStatePtr L)
        {
            try {
            
            
            
                
                {
                    
                    global::iTween.CameraFadeDestroy(  );
                    
                    
                    
                    return 0;
                }
                
            }
            catch(System.Exception e) {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_CameraFadeSwap_xlua_st_(RealStatePtr L)
        {
            try {
            
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
                
                {
                    UnityEngine.Texture2D _cameraFadeTexture = (UnityEngine.Texture2D)translator.GetObject(L, 1, typeof(UnityEngine.Texture2D));
                    
                    global::iTween.CameraFadeSwap( _cameraFadeTexture );
                    
                    
                    
                    return 0;
                }
                
            }
            catch(System.Exception e) {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_CameraFadeAdd_xlua_st_(RealStatePtr L)
        {
            try {
            
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
                int gen_param_count = LuaAPI.lua_gettop(L);
            
                if(gen_param_count == 0)
                {
                    
                    
                        
                        UnityEngine.GameObject gen_ret = global::iTween.CameraFadeAdd( );
                        translator.Push(L, gen_ret);
                    
                    
                    
                    
                    return 1;
                }
                if(gen_param_count == 1&& translator.Assignable<UnityEngine.Texture2D>(L, 1))
                {
                    UnityEngine.Texture2D _cameraFadeTexture = (UnityEngine.Texture2D)translator.GetObject(L, 1, typeof(UnityEngine.Texture2D));
                    
                        
                        UnityEngine.GameObject gen_ret = global::iTween.CameraFadeAdd( _cameraFadeTexture );
                        translator.Push(L, gen_ret);
                    
                    
                    
                    return 1;
                }
                if(gen_param_count == 2&& translator.Assignable<UnityEngine.Texture2D>(L, 1)&& (LuaAPI.lua_type(L, 2) == LuaTypes.LUA_TNUMBER))
                {
                    UnityEngine.Texture2D _cameraFadeTexture = (UnityEngine.Texture2D)translator.GetObject(L, 1, typeof(UnityEngine.Texture2D));
                    int _depth = LuaAPI.xlua_tointeger(L, 2);
                    
                        
                        UnityEngine.GameObject gen_ret = global::iTween.CameraFadeAdd( _cameraFadeTexture, _depth );
                        translator.Push(L, gen_ret);
                    
                    
                    
                    return 1;
                }
                
            }
            catch(System.Exception e) {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
            
            return LuaAPI.luaL_error(L, "invalid arguments to iTween.CameraFadeAdd!");
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_Resume_xlua_st_(RealStatePtr L)
        {
            try {
            
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
                int gen_param_count = LuaAPI.lua_gettop(L);
            
                if(gen_param_count == 0)
                {
                    
                    
                    global::iTween.Resume(  );
                    
                    
                    
                    return 0;
                }
                if(gen_param_count == 1&& translator.Assignable<UnityEngine.GameObject>(L, 1))
                {
                    UnityEngine.GameObject _target = (UnityEngine.GameObject)translator.GetObject(L, 1, typeof(UnityEngine.GameObject));
                    
                    global::iTween.Resume( _target );
                    
                    
                    
                    return 0;
                }
                if(gen_param_count == 1&& (LuaAPI.lua_isnil(L, 1) || LuaAPI.lua_type(L, 1) == LuaTypes.LUA_TSTRING))
                {
                    string _id = LuaAPI.lua_tostring(L, 1);
                    
                    global::iTween.Resume( _id );
                    
                    
                    
                    return 0;
                }
                if(gen_param_count == 2&& translator.Assignable<UnityEngine.GameObject>(L, 1)&& (LuaAPI.lua_type(L, 2) == LuaTypes.LUA_TBOOLEAN))
                {
                    UnityEngine.GameObject _target = (UnityEngine.GameObject)translator.GetObject(L, 1, typeof(UnityEngine.GameObject));
                    bool _includechildren = LuaAPI.lua_toboolean(L, 2);
                    
                    global::iTween.Resume( _target, _includechildren );
                    
                    
                    
                    return 0;
                }
                if(gen_param_count == 2&& translator.Assignable<UnityEngine.GameObject>(L, 1)&& (LuaAPI.lua_isnil(L, 2) || LuaAPI.lua_type(L, 2) == LuaTypes.LUA_TSTRING))
                {
                    UnityEngine.GameObject _target = (UnityEngine.GameObject)translator.GetObject(L, 1, typeof(UnityEngine.GameObject));
                    string _id = LuaAPI.lua_tostring(L, 2);
                    
                    global::iTween.Resume( _target, _id );
                    
                    
                    
                    return 0;
                }
                if(gen_param_count == 3&& translator.Assignable<UnityEngine.GameObject>(L, 1)&& (LuaAPI.lua_isnil(L, 2) || LuaAPI.lua_type(L, 2) == LuaTypes.LUA_TSTRING))
                {
                    if(LuaTypes.LUA_TBOOLEAN == LuaAPI.lua_type(L, 3))
                    {
                    UnityEngine.GameObject _target = (UnityEngine.GameObject)translator.GetObject(L, 1, typeof(UnityEngine.GameObject));
                    string _id = LuaAPI.lua_tostring(L, 2);
                    bool _includechildren = LuaAPI.lua_toboolean(L, 3);
                    
                    global::iTween.Resume( _target, _id, _includechildren );
                    
                    
                    
                    return 0;
                    }
                }
                
            }
            catch(System.Exception e) {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
            
            return LuaAPI.luaL_error(L, "invalid arguments to iTween.Resume!");
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_Pause_xlua_st_(RealStatePtr L)
        {
            try {
            
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
                int gen_param_count = LuaAPI.lua_gettop(L);
            
                if(gen_param_count == 0)
                {
                    
                    
                    global::iTween.Pause(  );
                    
                    
                    
                    return 0;
                }
                if(gen_param_count == 1&& translator.Assignable<UnityEngine.GameObject>(L, 1))
                {
                    UnityEngine.GameObject _target = (UnityEngine.GameObject)translator.GetObject(L, 1, typeof(UnityEngine.GameObject));
                    
                    global::iTween.Pause( _target );
                    
                    
                    
                    return 0;
                }
                if(gen_param_count == 1&& (LuaAPI.lua_isnil(L, 1) || LuaAPI.lua_type(L, 1) == LuaTypes.LUA_TSTRING))
                {
                    string _id = LuaAPI.lua_tostring(L, 1);
                    
                    global::iTween.Pause( _id );
                    
                    
                    
                    return 0;
                }
                if(gen_param_count == 2&& translator.Assignable<UnityEngine.GameObject>(L, 1)&& (LuaAPI.lua_type(L, 2) == LuaTypes.LUA_TBOOLEAN))
                {
                    UnityEngine.GameObject _target = (UnityEngine.GameObject)translator.GetObject(L, 1, typeof(UnityEngine.GameObject));
                    bool _includechildren = LuaAPI.lua_toboolean(L, 2);
                    
                    global::iTween.Pause( _target, _includechildren );
                    
                    
                    
                    return 0;
                }
                if(gen_param_count == 2&& translator.Assignable<UnityEngine.GameObject>(L, 1)&& (LuaAPI.lua_isnil(L, 2) || LuaAPI.lua_type(L, 2) == LuaTypes.LUA_TSTRING))
                {
                    UnityEngine.GameObject _target = (UnityEngine.GameObject)translator.GetObject(L, 1, typeof(UnityEngine.GameObject));
                    string _id = LuaAPI.lua_tostring(L, 2);
                    
                    global::iTween.Pause( _target, _id );
                    
                    
                    
                    return 0;
                }
                if(gen_param_count == 3&& translator.Assignable<UnityEngine.GameObject>(L, 1)&& (LuaAPI.lua_isnil(L, 2) || LuaAPI.lua_type(L, 2) == LuaTypes.LUA_TSTRING))
                {
                    if(LuaTypes.LUA_TBOOLEAN == LuaAPI.lua_type(L, 3))
                    {
                    UnityEngine.GameObject _target = (UnityEngine.GameObject)translator.GetObject(L, 1, typeof(UnityEngine.GameObject));
                    string _id = LuaAPI.lua_tostring(L, 2);
                    bool _includechildren = LuaAPI.lua_toboolean(L, 3);
                    
                    global::iTween.Pause( _target, _id, _includechildren );
                    
                    
                    
                    return 0;
                    }
                }
                
            }
            catch(System.Exception e) {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
            
            return LuaAPI.luaL_error(L, "invalid arguments to iTween.Pause!");
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_Count_xlua_st_(RealStatePtr L)
        {
            try {
            
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
                int gen_param_count = LuaAPI.lua_gettop(L);
            
                if(gen_param_count == 0)
                {
                    
                    
                        
                        int gen_ret = global::iTween.Count(  );
                        LuaAPI.xlua_pushinteger(L, gen_ret);
                    
                    
                    
                    
                    return 1;
                }
                if(gen_param_count == 1&& (LuaAPI.lua_isnil(L, 1) || LuaAPI.lua_type(L, 1) == LuaTypes.LUA_TSTRING))
                {
                    string _type = LuaAPI.lua_tostring(L, 1);
                    
                        
                        int gen_ret = global::iTween.Count( _type );
                        LuaAPI.xlua_pushinteger(L, gen_ret);
                    
                    
                    
                    return 1;
                }
                if(gen_param_count == 1&& translator.Assignable<UnityEngine.GameObject>(L, 1))
                {
                    UnityEngine.GameObject _target = (UnityEngine.GameObject)translator.GetObject(L, 1, typeof(UnityEngine.GameObject));
                    
                        
                        int gen_ret = global::iTween.Count( _target );
                        LuaAPI.xlua_pushinteger(L, gen_ret);
                    
                    
                    
                    return 1;
                }
                if(gen_param_count == 2&& translator.Assignable<UnityEngine.GameObject>(L, 1)&& (LuaAPI.lua_isnil(L, 2) || LuaAPI.lua_type(L, 2) == LuaTypes.LUA_TSTRING))
                {
                    UnityEngine.GameObject _target = (UnityEngine.GameObject)translator.GetObject(L, 1, typeof(UnityEngine.GameObject));
                    string _type = LuaAPI.lua_tostring(L, 2);
                    
                        
                        int gen_ret = global::iTween.Count( _target, _type );
                        LuaAPI.xlua_pushinteger(L, gen_ret);
                    
                    
                    
                    return 1;
                }
                
            }
            catch(System.Exception e) {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
            
            return LuaAPI.luaL_error(L, "invalid arguments to iTween.Count!");
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_Stop_xlua_st_(RealStatePtr L)
        {
            try {
            
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
                int gen_param_count = LuaAPI.lua_gettop(L);
            
                if(gen_param_count == 0)
                {
                    
                    
                    global::iTween.Stop(  );
                    
                    
                    
                    return 0;
                }
                if(gen_param_count == 1&& (LuaAPI.lua_isnil(L, 1) || LuaAPI.lua_type(L, 1) == LuaTypes.LUA_TSTRING))
                {
                    string _type = LuaAPI.lua_tostring(L, 1);
                    
                    global::iTween.Stop( _type );
                    
                    
                    
                    return 0;
                }
                if(gen_param_count == 1&& translator.Assignable<UnityEngine.GameObject>(L, 1))
                {
                    UnityEngine.GameObject _target = (UnityEngine.GameObject)translator.GetObject(L, 1, typeof(UnityEngine.GameObject));
                    
                    global::iTween.Stop( _target );
                    
                    
                    
                    return 0;
                }
                if(gen_param_count == 2&& translator.Assignable<UnityEngine.GameObject>(L, 1)&& (LuaAPI.lua_type(L, 2) == LuaTypes.LUA_TBOOLEAN))
                {
                    UnityEngine.GameObject _target = (UnityEngine.GameObject)translator.GetObject(L, 1, typeof(UnityEngine.GameObject));
                    bool _includechildren = LuaAPI.lua_toboolean(L, 2);
                    
                    global::iTween.Stop( _target, _includechildren );
                    
                    
                    
                    return 0;
                }
                if(gen_param_count == 2&& translator.Assignable<UnityEngine.GameObject>(L, 1)&& (LuaAPI.lua_isnil(L, 2) || LuaAPI.lua_type(L, 2) == LuaTypes.LUA_TSTRING))
                {
                    UnityEngine.GameObject _target = (UnityEngine.GameObject)translator.GetObject(L, 1, typeof(UnityEngine.GameObject));
                    string _type = LuaAPI.lua_tostring(L, 2);
                    
                    global::iTween.Stop( _target, _type );
                    
                    
                    
                    return 0;
                }
                if(gen_param_count == 3&& translator.Assignable<UnityEngine.GameObject>(L, 1)&& (LuaAPI.lua_isnil(L, 2) || LuaAPI.lua_type(L, 2) == LuaTypes.LUA_TSTRING))
                {
                    if(LuaTypes.LUA_TBOOLEAN == LuaAPI.lua_type(L, 3))
                    {
                    UnityEngine.GameObject _target = (UnityEngine.GameObject)translator.GetObject(L, 1, typeof(UnityEngine.GameObject));
                    string _type = LuaAPI.lua_tostring(L, 2);
                    bool _includechildren = LuaAPI.lua_toboolean(L, 3);
                    
                    global::iTween.Stop( _target, _type, _includechildren );
                    
                    
                    
                    return 0;
                    }
                }
                
            }
            catch(System.Exception e) {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
            
            return LuaAPI.luaL_error(L, "invalid arguments to iTween.Stop!");
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_StopByName_xlua_st_(RealStatePtr L)
        {
            try {
            
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
                int gen_param_count = LuaAPI.lua_gettop(L);
            
                if(gen_param_count == 1&& (LuaAPI.lua_isnil(L, 1) || LuaAPI.lua_type(L, 1) == LuaTypes.LUA_TSTRING))
                {
                    string _name = LuaAPI.lua_tostring(L, 1);
                    
                    global::iTween.StopByName( _name );
                    
                    
                    
                    return 0;
                }
                if(gen_param_count == 2&& translator.Assignable<UnityEngine.GameObject>(L, 1)&& (LuaAPI.lua_isnil(L, 2) || LuaAPI.lua_type(L, 2) == LuaTypes.LUA_TSTRING))
                {
                    UnityEngine.GameObject _target = (UnityEngine.GameObject)translator.GetObject(L, 1, typeof(UnityEngine.GameObject));
                    string _name = LuaAPI.lua_tostring(L, 2);
                    
                    global::iTween.StopByName( _target, _name );
                    
                    
                    
                    return 0;
                }
                if(gen_param_count == 3&& translator.Assignable<UnityEngine.GameObject>(L, 1)&& (LuaAPI.lua_isnil(L, 2) || LuaAPI.lua_type(L, 2) == LuaTypes.LUA_TSTRING))
                {
                    if(LuaTypes.LUA_TBOOLEAN == LuaAPI.lua_type(L, 3))
                    {
                    UnityEngine.GameObject _target = (UnityEngine.GameObject)translator.GetObject(L, 1, typeof(UnityEngine.GameObject));
                    string _name = LuaAPI.lua_tostring(L, 2);
                    bool _includechildren = LuaAPI.lua_toboolean(L, 3);
                    
                    global::iTween.StopByName( _target, _name, _includechildren );
                    
                    
                    
                    return 0;
                    }
                }
                
            }
            catch(System.Exception e) {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
            
            return LuaAPI.luaL_error(L, "invalid arguments to iTween.StopByName!");
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_Hash_xlua_st_(RealStatePtr L)
        {
            try {
            
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
                object[] _args = translator.GetParams<object>(L, 1);
            
                    
                    System.Collections.Hashtable gen_ret = global::iTween.Hash( _args );
                    translator.Push(L, gen_ret);
                    
                
                
                
                
                return 1;
            }
            catch(System.Exception e) {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
        }
        
        
        
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _g_get_tweens(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    translator.Push(L, global::iTween.tweens);
			
            } catch(System.Exception e) {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
            return 1;
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _g_get_id(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    global::iTween gen_to_be_invoked = (global::iTween)translator.FastGetCSObj(L, 1);
                LuaAPI.lua_pushstring(L, gen_to_be_invoked.id);
            } catch(System.Exception e) {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
            return 1;
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _g_get_type(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    global::iTween gen_to_be_invoked = (global::iTween)translator.FastGetCSObj(L, 1);
                LuaAPI.lua_pushstring(L, gen_to_be_invoked.type);
            } catch(System.Exception e) {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
            return 1;
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _g_get_method(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    global::iTween gen_to_be_invoked = (global::iTween)translator.FastGetCSObj(L, 1);
                LuaAPI.lua_pushstring(L, gen_to_be_invoked.method);
            } catch(System.Exception e) {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
            return 1;
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _g_get_easeType(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    global::iTween gen_to_be_invoked = (global::iTween)translator.FastGetCSObj(L, 1);
                ObjectTranslator_Gen.PushiTweenEaseType(translator, L, gen_to_be_invoked.easeType);
            } catch(System.Exception e) {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
            return 1;
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _g_get_time(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    global::iTween gen_to_be_invoked = (global::iTween)translator.FastGetCSObj(L, 1);
                LuaAPI.lua_pushnumber(L, gen_to_be_invoked.time);
            } catch(System.Exception e) {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
            return 1;
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _g_get_delay(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    global::iTween gen_to_be_invoked = (global::iTween)translator.FastGetCSObj(L, 1);
                LuaAPI.lua_pushnumber(L, gen_to_be_invoked.delay);
            } catch(System.Exception e) {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
            return 1;
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _g_get_loopType(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    global::iTween gen_to_be_invoked = (global::iTween)translator.FastGetCSObj(L, 1);
                ObjectTranslator_Gen.PushiTweenLoopType(translator, L, gen_to_be_invoked.loopType);
            } catch(System.Exception e) {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
            return 1;
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _g_get_isRunning(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    global::iTween gen_to_be_invoked = (global::iTween)translator.FastGetCSObj(L, 1);
                LuaAPI.lua_pushboolean(L, gen_to_be_invoked.isRunning);
            } catch(System.Exception e) {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
            return 1;
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _g_get_isPaused(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    global::iTween gen_to_be_invoked = (global::iTween)translator.FastGetCSObj(L, 1);
                LuaAPI.lua_pushboolean(L, gen_to_be_invoked.isPaused);
            } catch(System.Exception e) {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
            return 1;
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _g_get__name(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    global::iTween gen_to_be_invoked = (global::iTween)translator.FastGetCSObj(L, 1);
                LuaAPI.lua_pushstring(L, gen_to_be_invoked._name);
            } catch(System.Exception e) {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
            return 1;
        }
        
        
        
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _s_set_tweens(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    global::iTween.tweens = (System.Collections.Generic.List<System.Collections.Hashtable>)translator.GetObject(L, 1, typeof(System.Collections.Generic.List<System.Collections.Hashtable>));
			
            } catch(System.Exception e) {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
            return 0;
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _s_set_id(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    global::iTween gen_to_be_invoked = (global::iTween)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.id = LuaAPI.lua_tostring(L, 2);
            } catch(System.Exception e) {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
            return 0;
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _s_set_type(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    global::iTween gen_to_be_invoked = (global::iTween)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.type = LuaAPI.lua_tostring(L, 2);
            } catch(System.Exception e) {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
            return 0;
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _s_set_method(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    global::iTween gen_to_be_invoked = (global::iTween)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.method = LuaAPI.lua_tostring(L, 2);
            } catch(System.Exception e) {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
            return 0;
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _s_set_easeType(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    global::iTween gen_to_be_invoked = (global::iTween)translator.FastGetCSObj(L, 1);
                global::iTween.EaseType gen_value;translator.Get(L, 2, out gen_value);
				gen_to_be_invoked.easeType = gen_value;
            } catch(System.Exception e) {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
            return 0;
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _s_set_time(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    global::iTween gen_to_be_invoked = (global::iTween)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.time = (float)LuaAPI.lua_tonumber(L, 2);
            } catch(System.Exception e) {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
            return 0;
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _s_set_delay(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    global::iTween gen_to_be_invoked = (global::iTween)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.delay = (float)LuaAPI.lua_tonumber(L, 2);
            } catch(System.Exception e) {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
            return 0;
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _s_set_loopType(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    global::iTween gen_to_be_invoked = (global::iTween)translator.FastGetCSObj(L, 1);
                global::iTween.LoopType gen_value;translator.Get(L, 2, out gen_value);
				gen_to_be_invoked.loopType = gen_value;
            } catch(System.Exception e) {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
            return 0;
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _s_set_isRunning(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    global::iTween gen_to_be_invoked = (global::iTween)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.isRunning = LuaAPI.lua_toboolean(L, 2);
            } catch(System.Exception e) {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
            return 0;
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _s_set_isPaused(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    global::iTween gen_to_be_invoked = (global::iTween)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.isPaused = LuaAPI.lua_toboolean(L, 2);
            } catch(System.Exception e) {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
            return 0;
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _s_set__name(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    global::iTween gen_to_be_invoked = (global::iTween)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked._name = LuaAPI.lua_tostring(L, 2);
            } catch(System.Exception e) {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
            return 0;
        }
        
		
		
		
		
    }
}
