/*
 * Hands XLua's setup code three pieces of data through one static call. Init first passes two
 * initializer methods to LuaEnv.AddIniter. It then builds a dictionary that maps Unity and DOTween
 * types to reflection handles of chosen static DOTween extension methods, and last it returns two
 * delegates bound to static array-access methods on StaticLuaCallbacks_Wrap. All three results
 * leave through out parameters, so the class stores nothing itself and every call builds a fresh
 * dictionary and fresh lists. Each method handle is fixed at compile time by a delegate signature
 * rather than looked up by name at run time.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
namespace XLua
{
    /// <summary>
    /// Has no fields and no instance members: it only declares the two delegate types and the
    /// static Init. That is why callers never construct it, and why all its output must be returned
    /// through Init's out parameters. The internal modifier keeps both the class and its delegate
    /// types inside this assembly.
    /// </summary>
    internal class InternalGlobals_Gen
    {
        /// <summary>
        /// Shape of the array read hook. It takes the Type, an IntPtr handle L, the
        /// ObjectTranslator, the target object and a single int index, and returns a bool. Any
        /// method assigned to a variable of this type, such as
        /// StaticLuaCallbacks_Wrap.__tryArrayGet in Init, must match these parameter types, their
        /// order and the bool return exactly, or the assignment will not compile. Changing this
        /// signature therefore means changing the bound static method at the same time.
        /// </summary>
        internal delegate bool TryArrayGet(Type type, IntPtr L, ObjectTranslator translator, object obj, int index);
        /// <summary>
        /// Write counterpart of TryArrayGet. It keeps the same four leading parameters, but where
        /// the read form takes one index it takes two ints, array_idx and obj_idx. Because both are
        /// int, the compiler cannot tell them apart, so a bound method that reads them in the other
        /// order still compiles. Their order must be kept by hand in every method assigned to this
        /// type.
        /// </summary>
        internal delegate bool TryArraySet(Type type, IntPtr L, ObjectTranslator translator, object obj, int array_idx, int obj_idx);

        /// <summary>
        /// C# requires every out parameter to be definitely assigned before a normal return, which
        /// is why the map and both delegates are set on a single path with no branches. If a step
        /// throws, for instance on a duplicate dictionary key, the caller gets the exception and
        /// none of the outputs. Keys are closed generic types compared by Type equality, so the
        /// entry for TweenerCore&lt;Vector2, Vector2, VectorOptions&gt; does not match
        /// TweenerCore&lt;Vector4, Vector4, VectorOptions&gt;, and each closed form needs its own
        /// key. The lists do not filter by return type: Material's list mixes tween creators with
        /// methods returning int, such as DOKill and DOPlay.
        /// </summary>
        internal static void Init(out Dictionary<Type, IEnumerable<System.Reflection.MethodInfo>> extensionMethodMap, out InternalGlobals_Gen.TryArrayGet genTryArrayGetPtr, out InternalGlobals_Gen.TryArraySet genTryArraySetPtr)
        {
            // The method group XLua_Gen_Initer_Register__.Init is converted to the delegate type
            // that AddIniter's parameter declares, so its signature must fit that type or this
            // line fails to compile. This registration runs on every call to Init, before any out
            // parameter is assigned.
            LuaEnv.AddIniter(XLua.CSObjectWrap.XLua_Gen_Initer_Register__.Init);
            // Registers ObjectTranslator_Gen.Init through the same method-group conversion, right
            // after the register initializer above. Like the first call, it happens again each
            // time Init runs. Because it comes before the dictionary is built, it is already done
            // even when a later step throws.
            LuaEnv.AddIniter(ObjectTranslator_Gen.Init);
            // Each list holds the MethodInfo handles whose first parameter type equals the entry's
            // key. For example, LayoutElement maps to DOFlexibleSize, DOMinSize and
            // DOPreferredSize, each typed (LayoutElement, Vector2, float, bool). A handle comes
            // from building a Func over a method group and reading .Method, and the Func's type
            // arguments pick one overload at compile time. That is how the two SetOptions forms
            // for Vector2 tweeners, (bool) and (AxisConstraint, bool), get separate entries. The
            // Func must list every parameter, including ones with defaults, with the return type
            // last. The initializer calls Add, so a second block for an existing key throws
            // ArgumentException; append to that key's list instead.
            extensionMethodMap = new Dictionary<Type, IEnumerable<System.Reflection.MethodInfo>>()
            {
                {
                    typeof(UnityEngine.UI.LayoutElement),
                    new List<System.Reflection.MethodInfo>()
                    {
                        new Func<UnityEngine.UI.LayoutElement, UnityEngine.Vector2,float,bool,DG.Tweening.Core.TweenerCore<UnityEngine.Vector2, UnityEngine.Vector2, DG.Tweening.Plugins.Options.VectorOptions>>(DG.Tweening.DOTweenModuleUI.DOFlexibleSize).Method,
                        new Func<UnityEngine.UI.LayoutElement, UnityEngine.Vector2,float,bool,DG.Tweening.Core.TweenerCore<UnityEngine.Vector2, UnityEngine.Vector2, DG.Tweening.Plugins.Options.VectorOptions>>(DG.Tweening.DOTweenModuleUI.DOMinSize).Method,
                        new Func<UnityEngine.UI.LayoutElement, UnityEngine.Vector2,float,bool,DG.Tweening.Core.TweenerCore<UnityEngine.Vector2, UnityEngine.Vector2, DG.Tweening.Plugins.Options.VectorOptions>>(DG.Tweening.DOTweenModuleUI.DOPreferredSize).Method,
                    }
                },
                {
                    typeof(UnityEngine.UI.Outline),
                    new List<System.Reflection.MethodInfo>()
                    {
                        new Func<UnityEngine.UI.Outline, UnityEngine.Color,float,DG.Tweening.Core.TweenerCore<UnityEngine.Color, UnityEngine.Color, DG.Tweening.Plugins.Options.ColorOptions>>(DG.Tweening.DOTweenModuleUI.DOColor).Method,
                        new Func<UnityEngine.UI.Outline, float,float,DG.Tweening.Core.TweenerCore<UnityEngine.Color, UnityEngine.Color, DG.Tweening.Plugins.Options.ColorOptions>>(DG.Tweening.DOTweenModuleUI.DOFade).Method,
                        new Func<UnityEngine.UI.Outline, UnityEngine.Vector2,float,DG.Tweening.Core.TweenerCore<UnityEngine.Vector2, UnityEngine.Vector2, DG.Tweening.Plugins.Options.VectorOptions>>(DG.Tweening.DOTweenModuleUI.DOScale).Method,
                    }
                },
                {
                    typeof(UnityEngine.UI.ScrollRect),
                    new List<System.Reflection.MethodInfo>()
                    {
                        new Func<UnityEngine.UI.ScrollRect, UnityEngine.Vector2,float,bool,DG.Tweening.Tweener>(DG.Tweening.DOTweenModuleUI.DONormalizedPos).Method,
                        new Func<UnityEngine.UI.ScrollRect, float,float,bool,DG.Tweening.Tweener>(DG.Tweening.DOTweenModuleUI.DOHorizontalNormalizedPos).Method,
                        new Func<UnityEngine.UI.ScrollRect, float,float,bool,DG.Tweening.Tweener>(DG.Tweening.DOTweenModuleUI.DOVerticalNormalizedPos).Method,
                    }
                },
                {
                    typeof(DG.Tweening.Core.TweenerCore<UnityEngine.Vector2, UnityEngine.Vector2, DG.Tweening.Plugins.Options.VectorOptions>),
                    new List<System.Reflection.MethodInfo>()
                    {
                        new Func<DG.Tweening.Core.TweenerCore<UnityEngine.Vector2, UnityEngine.Vector2, DG.Tweening.Plugins.Options.VectorOptions>,bool,DG.Tweening.Tweener>(DG.Tweening.TweenSettingsExtensions.SetOptions).Method,
                        new Func<DG.Tweening.Core.TweenerCore<UnityEngine.Vector2, UnityEngine.Vector2, DG.Tweening.Plugins.Options.VectorOptions>,DG.Tweening.AxisConstraint,bool,DG.Tweening.Tweener>(DG.Tweening.TweenSettingsExtensions.SetOptions).Method,
                    }
                },
                {
                    typeof(DG.Tweening.Core.TweenerCore<UnityEngine.Vector4, UnityEngine.Vector4, DG.Tweening.Plugins.Options.VectorOptions>),
                    new List<System.Reflection.MethodInfo>()
                    {
                        new Func<DG.Tweening.Core.TweenerCore<UnityEngine.Vector4, UnityEngine.Vector4, DG.Tweening.Plugins.Options.VectorOptions>,bool,DG.Tweening.Tweener>(DG.Tweening.TweenSettingsExtensions.SetOptions).Method,
                        new Func<DG.Tweening.Core.TweenerCore<UnityEngine.Vector4, UnityEngine.Vector4, DG.Tweening.Plugins.Options.VectorOptions>,DG.Tweening.AxisConstraint,bool,DG.Tweening.Tweener>(DG.Tweening.TweenSettingsExtensions.SetOptions).Method,
                    }
                },
                {
                    typeof(DG.Tweening.Core.TweenerCore<UnityEngine.Rect, UnityEngine.Rect, DG.Tweening.Plugins.Options.RectOptions>),
                    new List<System.Reflection.MethodInfo>()
                    {
                        new Func<DG.Tweening.Core.TweenerCore<UnityEngine.Rect, UnityEngine.Rect, DG.Tweening.Plugins.Options.RectOptions>,bool,DG.Tweening.Tweener>(DG.Tweening.TweenSettingsExtensions.SetOptions).Method,
                    }
                },
                {
                    typeof(DG.Tweening.Core.TweenerCore<string, string, DG.Tweening.Plugins.Options.StringOptions>),
                    new List<System.Reflection.MethodInfo>()
                    {
                        new Func<DG.Tweening.Core.TweenerCore<string, string, DG.Tweening.Plugins.Options.StringOptions>,bool,DG.Tweening.ScrambleMode,string,DG.Tweening.Tweener>(DG.Tweening.TweenSettingsExtensions.SetOptions).Method,
                    }
                },
                {
                    typeof(DG.Tweening.Core.TweenerCore<UnityEngine.Vector3, UnityEngine.Vector3[], DG.Tweening.Plugins.Options.Vector3ArrayOptions>),
                    new List<System.Reflection.MethodInfo>()
                    {
                        new Func<DG.Tweening.Core.TweenerCore<UnityEngine.Vector3, UnityEngine.Vector3[], DG.Tweening.Plugins.Options.Vector3ArrayOptions>,bool,DG.Tweening.Tweener>(DG.Tweening.TweenSettingsExtensions.SetOptions).Method,
                        new Func<DG.Tweening.Core.TweenerCore<UnityEngine.Vector3, UnityEngine.Vector3[], DG.Tweening.Plugins.Options.Vector3ArrayOptions>,DG.Tweening.AxisConstraint,bool,DG.Tweening.Tweener>(DG.Tweening.TweenSettingsExtensions.SetOptions).Method,
                    }
                },
                {
                    typeof(DG.Tweening.Core.TweenerCore<UnityEngine.Vector3, DG.Tweening.Plugins.Core.PathCore.Path, DG.Tweening.Plugins.Options.PathOptions>),
                    new List<System.Reflection.MethodInfo>()
                    {
                        new Func<DG.Tweening.Core.TweenerCore<UnityEngine.Vector3, DG.Tweening.Plugins.Core.PathCore.Path, DG.Tweening.Plugins.Options.PathOptions>,DG.Tweening.AxisConstraint,DG.Tweening.AxisConstraint,DG.Tweening.Core.TweenerCore<UnityEngine.Vector3, DG.Tweening.Plugins.Core.PathCore.Path, DG.Tweening.Plugins.Options.PathOptions>>(DG.Tweening.TweenSettingsExtensions.SetOptions).Method,
                        new Func<DG.Tweening.Core.TweenerCore<UnityEngine.Vector3, DG.Tweening.Plugins.Core.PathCore.Path, DG.Tweening.Plugins.Options.PathOptions>,bool,DG.Tweening.AxisConstraint,DG.Tweening.AxisConstraint,DG.Tweening.Core.TweenerCore<UnityEngine.Vector3, DG.Tweening.Plugins.Core.PathCore.Path, DG.Tweening.Plugins.Options.PathOptions>>(DG.Tweening.TweenSettingsExtensions.SetOptions).Method,
                        new Func<DG.Tweening.Core.TweenerCore<UnityEngine.Vector3, DG.Tweening.Plugins.Core.PathCore.Path, DG.Tweening.Plugins.Options.PathOptions>,UnityEngine.Vector3,System.Nullable<UnityEngine.Vector3>,System.Nullable<UnityEngine.Vector3>,DG.Tweening.Core.TweenerCore<UnityEngine.Vector3, DG.Tweening.Plugins.Core.PathCore.Path, DG.Tweening.Plugins.Options.PathOptions>>(DG.Tweening.TweenSettingsExtensions.SetLookAt).Method,
                        new Func<DG.Tweening.Core.TweenerCore<UnityEngine.Vector3, DG.Tweening.Plugins.Core.PathCore.Path, DG.Tweening.Plugins.Options.PathOptions>,UnityEngine.Vector3,bool,DG.Tweening.Core.TweenerCore<UnityEngine.Vector3, DG.Tweening.Plugins.Core.PathCore.Path, DG.Tweening.Plugins.Options.PathOptions>>(DG.Tweening.TweenSettingsExtensions.SetLookAt).Method,
                        new Func<DG.Tweening.Core.TweenerCore<UnityEngine.Vector3, DG.Tweening.Plugins.Core.PathCore.Path, DG.Tweening.Plugins.Options.PathOptions>,UnityEngine.Transform,System.Nullable<UnityEngine.Vector3>,System.Nullable<UnityEngine.Vector3>,DG.Tweening.Core.TweenerCore<UnityEngine.Vector3, DG.Tweening.Plugins.Core.PathCore.Path, DG.Tweening.Plugins.Options.PathOptions>>(DG.Tweening.TweenSettingsExtensions.SetLookAt).Method,
                        new Func<DG.Tweening.Core.TweenerCore<UnityEngine.Vector3, DG.Tweening.Plugins.Core.PathCore.Path, DG.Tweening.Plugins.Options.PathOptions>,UnityEngine.Transform,bool,DG.Tweening.Core.TweenerCore<UnityEngine.Vector3, DG.Tweening.Plugins.Core.PathCore.Path, DG.Tweening.Plugins.Options.PathOptions>>(DG.Tweening.TweenSettingsExtensions.SetLookAt).Method,
                        new Func<DG.Tweening.Core.TweenerCore<UnityEngine.Vector3, DG.Tweening.Plugins.Core.PathCore.Path, DG.Tweening.Plugins.Options.PathOptions>,float,System.Nullable<UnityEngine.Vector3>,System.Nullable<UnityEngine.Vector3>,DG.Tweening.Core.TweenerCore<UnityEngine.Vector3, DG.Tweening.Plugins.Core.PathCore.Path, DG.Tweening.Plugins.Options.PathOptions>>(DG.Tweening.TweenSettingsExtensions.SetLookAt).Method,
                        new Func<DG.Tweening.Core.TweenerCore<UnityEngine.Vector3, DG.Tweening.Plugins.Core.PathCore.Path, DG.Tweening.Plugins.Options.PathOptions>,float,bool,DG.Tweening.Core.TweenerCore<UnityEngine.Vector3, DG.Tweening.Plugins.Core.PathCore.Path, DG.Tweening.Plugins.Options.PathOptions>>(DG.Tweening.TweenSettingsExtensions.SetLookAt).Method,
                    }
                },
                {
                    typeof(UnityEngine.Camera),
                    new List<System.Reflection.MethodInfo>()
                    {
                        new Func<UnityEngine.Camera, float,float,DG.Tweening.Core.TweenerCore<float, float, DG.Tweening.Plugins.Options.FloatOptions>>(DG.Tweening.ShortcutExtensions.DOAspect).Method,
                        new Func<UnityEngine.Camera, UnityEngine.Color,float,DG.Tweening.Core.TweenerCore<UnityEngine.Color, UnityEngine.Color, DG.Tweening.Plugins.Options.ColorOptions>>(DG.Tweening.ShortcutExtensions.DOColor).Method,
                        new Func<UnityEngine.Camera, float,float,DG.Tweening.Core.TweenerCore<float, float, DG.Tweening.Plugins.Options.FloatOptions>>(DG.Tweening.ShortcutExtensions.DOFarClipPlane).Method,
                        new Func<UnityEngine.Camera, float,float,DG.Tweening.Core.TweenerCore<float, float, DG.Tweening.Plugins.Options.FloatOptions>>(DG.Tweening.ShortcutExtensions.DOFieldOfView).Method,
                        new Func<UnityEngine.Camera, float,float,DG.Tweening.Core.TweenerCore<float, float, DG.Tweening.Plugins.Options.FloatOptions>>(DG.Tweening.ShortcutExtensions.DONearClipPlane).Method,
                        new Func<UnityEngine.Camera, float,float,DG.Tweening.Core.TweenerCore<float, float, DG.Tweening.Plugins.Options.FloatOptions>>(DG.Tweening.ShortcutExtensions.DOOrthoSize).Method,
                        new Func<UnityEngine.Camera, UnityEngine.Rect,float,DG.Tweening.Core.TweenerCore<UnityEngine.Rect, UnityEngine.Rect, DG.Tweening.Plugins.Options.RectOptions>>(DG.Tweening.ShortcutExtensions.DOPixelRect).Method,
                        new Func<UnityEngine.Camera, UnityEngine.Rect,float,DG.Tweening.Core.TweenerCore<UnityEngine.Rect, UnityEngine.Rect, DG.Tweening.Plugins.Options.RectOptions>>(DG.Tweening.ShortcutExtensions.DORect).Method,
                        new Func<UnityEngine.Camera, float,float,int,float,bool,DG.Tweening.Tweener>(DG.Tweening.ShortcutExtensions.DOShakePosition).Method,
                        new Func<UnityEngine.Camera, float,UnityEngine.Vector3,int,float,bool,DG.Tweening.Tweener>(DG.Tweening.ShortcutExtensions.DOShakePosition).Method,
                        new Func<UnityEngine.Camera, float,float,int,float,bool,DG.Tweening.Tweener>(DG.Tweening.ShortcutExtensions.DOShakeRotation).Method,
                        new Func<UnityEngine.Camera, float,UnityEngine.Vector3,int,float,bool,DG.Tweening.Tweener>(DG.Tweening.ShortcutExtensions.DOShakeRotation).Method,
                    }
                },
                {
                    typeof(UnityEngine.Light),
                    new List<System.Reflection.MethodInfo>()
                    {
                        new Func<UnityEngine.Light, UnityEngine.Color,float,DG.Tweening.Core.TweenerCore<UnityEngine.Color, UnityEngine.Color, DG.Tweening.Plugins.Options.ColorOptions>>(DG.Tweening.ShortcutExtensions.DOColor).Method,
                        new Func<UnityEngine.Light, float,float,DG.Tweening.Core.TweenerCore<float, float, DG.Tweening.Plugins.Options.FloatOptions>>(DG.Tweening.ShortcutExtensions.DOIntensity).Method,
                        new Func<UnityEngine.Light, float,float,DG.Tweening.Core.TweenerCore<float, float, DG.Tweening.Plugins.Options.FloatOptions>>(DG.Tweening.ShortcutExtensions.DOShadowStrength).Method,
                        new Func<UnityEngine.Light, UnityEngine.Color,float,DG.Tweening.Tweener>(DG.Tweening.ShortcutExtensions.DOBlendableColor).Method,
                    }
                },
                {
                    typeof(UnityEngine.LineRenderer),
                    new List<System.Reflection.MethodInfo>()
                    {
                        new Func<UnityEngine.LineRenderer, DG.Tweening.Color2,DG.Tweening.Color2,float,DG.Tweening.Tweener>(DG.Tweening.ShortcutExtensions.DOColor).Method,
                    }
                },
                {
                    typeof(UnityEngine.Material),
                    new List<System.Reflection.MethodInfo>()
                    {
                        new Func<UnityEngine.Material, UnityEngine.Color,float,DG.Tweening.Core.TweenerCore<UnityEngine.Color, UnityEngine.Color, DG.Tweening.Plugins.Options.ColorOptions>>(DG.Tweening.ShortcutExtensions.DOColor).Method,
                        new Func<UnityEngine.Material, UnityEngine.Color,string,float,DG.Tweening.Core.TweenerCore<UnityEngine.Color, UnityEngine.Color, DG.Tweening.Plugins.Options.ColorOptions>>(DG.Tweening.ShortcutExtensions.DOColor).Method,
                        new Func<UnityEngine.Material, UnityEngine.Color,int,float,DG.Tweening.Core.TweenerCore<UnityEngine.Color, UnityEngine.Color, DG.Tweening.Plugins.Options.ColorOptions>>(DG.Tweening.ShortcutExtensions.DOColor).Method,
                        new Func<UnityEngine.Material, float,float,DG.Tweening.Core.TweenerCore<UnityEngine.Color, UnityEngine.Color, DG.Tweening.Plugins.Options.ColorOptions>>(DG.Tweening.ShortcutExtensions.DOFade).Method,
                        new Func<UnityEngine.Material, float,string,float,DG.Tweening.Core.TweenerCore<UnityEngine.Color, UnityEngine.Color, DG.Tweening.Plugins.Options.ColorOptions>>(DG.Tweening.ShortcutExtensions.DOFade).Method,
                        new Func<UnityEngine.Material, float,int,float,DG.Tweening.Core.TweenerCore<UnityEngine.Color, UnityEngine.Color, DG.Tweening.Plugins.Options.ColorOptions>>(DG.Tweening.ShortcutExtensions.DOFade).Method,
                        new Func<UnityEngine.Material, float,string,float,DG.Tweening.Core.TweenerCore<float, float, DG.Tweening.Plugins.Options.FloatOptions>>(DG.Tweening.ShortcutExtensions.DOFloat).Method,
                        new Func<UnityEngine.Material, float,int,float,DG.Tweening.Core.TweenerCore<float, float, DG.Tweening.Plugins.Options.FloatOptions>>(DG.Tweening.ShortcutExtensions.DOFloat).Method,
                        new Func<UnityEngine.Material, UnityEngine.Vector2,float,DG.Tweening.Core.TweenerCore<UnityEngine.Vector2, UnityEngine.Vector2, DG.Tweening.Plugins.Options.VectorOptions>>(DG.Tweening.ShortcutExtensions.DOOffset).Method,
                        new Func<UnityEngine.Material, UnityEngine.Vector2,string,float,DG.Tweening.Core.TweenerCore<UnityEngine.Vector2, UnityEngine.Vector2, DG.Tweening.Plugins.Options.VectorOptions>>(DG.Tweening.ShortcutExtensions.DOOffset).Method,
                        new Func<UnityEngine.Material, UnityEngine.Vector2,float,DG.Tweening.Core.TweenerCore<UnityEngine.Vector2, UnityEngine.Vector2, DG.Tweening.Plugins.Options.VectorOptions>>(DG.Tweening.ShortcutExtensions.DOTiling).Method,
                        new Func<UnityEngine.Material, UnityEngine.Vector2,string,float,DG.Tweening.Core.TweenerCore<UnityEngine.Vector2, UnityEngine.Vector2, DG.Tweening.Plugins.Options.VectorOptions>>(DG.Tweening.ShortcutExtensions.DOTiling).Method,
                        new Func<UnityEngine.Material, UnityEngine.Vector4,string,float,DG.Tweening.Core.TweenerCore<UnityEngine.Vector4, UnityEngine.Vector4, DG.Tweening.Plugins.Options.VectorOptions>>(DG.Tweening.ShortcutExtensions.DOVector).Method,
                        new Func<UnityEngine.Material, UnityEngine.Vector4,int,float,DG.Tweening.Core.TweenerCore<UnityEngine.Vector4, UnityEngine.Vector4, DG.Tweening.Plugins.Options.VectorOptions>>(DG.Tweening.ShortcutExtensions.DOVector).Method,
                        new Func<UnityEngine.Material, UnityEngine.Color,float,DG.Tweening.Tweener>(DG.Tweening.ShortcutExtensions.DOBlendableColor).Method,
                        new Func<UnityEngine.Material, UnityEngine.Color,string,float,DG.Tweening.Tweener>(DG.Tweening.ShortcutExtensions.DOBlendableColor).Method,
                        new Func<UnityEngine.Material, UnityEngine.Color,int,float,DG.Tweening.Tweener>(DG.Tweening.ShortcutExtensions.DOBlendableColor).Method,
                        new Func<UnityEngine.Material, bool,int>(DG.Tweening.ShortcutExtensions.DOComplete).Method,
                        new Func<UnityEngine.Material, bool,int>(DG.Tweening.ShortcutExtensions.DOKill).Method,
                        new Func<UnityEngine.Material, int>(DG.Tweening.ShortcutExtensions.DOFlip).Method,
                        new Func<UnityEngine.Material, float,bool,int>(DG.Tweening.ShortcutExtensions.DOGoto).Method,
                        new Func<UnityEngine.Material, int>(DG.Tweening.ShortcutExtensions.DOPause).Method,
                        new Func<UnityEngine.Material, int>(DG.Tweening.ShortcutExtensions.DOPlay).Method,
                        new Func<UnityEngine.Material, int>(DG.Tweening.ShortcutExtensions.DOPlayBackwards).Method,
                        new Func<UnityEngine.Material, int>(DG.Tweening.ShortcutExtensions.DOPlayForward).Method,
                        new Func<UnityEngine.Material, bool,int>(DG.Tweening.ShortcutExtensions.DORestart).Method,
                        new Func<UnityEngine.Material, bool,int>(DG.Tweening.ShortcutExtensions.DORewind).Method,
                        new Func<UnityEngine.Material, int>(DG.Tweening.ShortcutExtensions.DOSmoothRewind).Method,
                        new Func<UnityEngine.Material, int>(DG.Tweening.ShortcutExtensions.DOTogglePause).Method,
                    }
                },
                {
                    typeof(UnityEngine.TrailRenderer),
                    new List<System.Reflection.MethodInfo>()
                    {
                        new Func<UnityEngine.TrailRenderer, float,float,float,DG.Tweening.Tweener>(DG.Tweening.ShortcutExtensions.DOResize).Method,
                        new Func<UnityEngine.TrailRenderer, float,float,DG.Tweening.Core.TweenerCore<float, float, DG.Tweening.Plugins.Options.FloatOptions>>(DG.Tweening.ShortcutExtensions.DOTime).Method,
                    }
                },
            };
            // The method group StaticLuaCallbacks_Wrap.__tryArrayGet is converted to a TryArrayGet
            // delegate, which compiles only if that static method has exactly the delegate's
            // parameter list and bool return. The out parameter receives a new delegate on each
            // call. Because this assignment follows the dictionary, it happens only if the map was
            // built without throwing.
            genTryArrayGetPtr = StaticLuaCallbacks_Wrap.__tryArrayGet;
            // Binds StaticLuaCallbacks_Wrap.__tryArraySet to TryArraySet in the same way,
            // including the two int indices in array_idx, obj_idx order. This is the last out
            // parameter to be assigned, so once this line runs all three outputs are set and Init
            // returns normally.
            genTryArraySetPtr = StaticLuaCallbacks_Wrap.__tryArraySet;
        }
    }
}
