// Unity stand-in: UnityEngine.UI (Graphic, Image, Text with a simple text measure, Button, Selectable, Slider, ScrollRect, layout
// components, Outline). Nothing is drawn; the player's `dump` shows texts and sprite names, `click PATH` presses buttons.
using System;
using System.Text.RegularExpressions;
using UnityEngine.Events;
using UnityEngine.EventSystems;

namespace UnityEngine
{
    /// <summary>
    /// Only Wrap is defined, while Unity also has Overflow, so here preferredHeight wraps whenever
    /// the rect has a width.
    /// </summary>
    public enum HorizontalWrapMode { Wrap = 0 }

    public sealed partial class Font : Object
    {
        public Font() { name = ""; }
    }

    [Serializable]
    public partial class RectOffset
    {
        public int left, right, top, bottom;
        public RectOffset() { }
    }
}

namespace UnityEngine.UI
{
    [DisallowMultipleComponent]
    [RequireComponent(typeof(RectTransform))]
    public abstract partial class Graphic : UIBehaviour
    {
        [SerializeField] Color m_Color = Color.white;
        [SerializeField] Material m_Material;
        static Material s_DefaultMaterial;

        public virtual Color color { get => m_Color; set => m_Color = value; }
        public static Material defaultGraphicMaterial => s_DefaultMaterial ?? (s_DefaultMaterial = new Material(Shader.Find("UI/Default")) { name = "Default UI Material" });
        public virtual Material defaultMaterial => defaultGraphicMaterial;
        public virtual Material material { get => m_Material != null ? m_Material : defaultMaterial; set => m_Material = value; }
        public RectTransform rectTransform => transform as RectTransform;
        /// <summary>
        /// These three methods are empty here; in Unity they register the graphic for a layout,
        /// mesh or material rebuild.
        /// </summary>
        public virtual void SetLayoutDirty() { }
        public virtual void SetVerticesDirty() { }
        public virtual void SetMaterialDirty() { }
    }

    public abstract partial class MaskableGraphic : Graphic
    {
    }

    public partial class Image : MaskableGraphic
    {
        /// <summary>
        /// Only Radial360 is defined; Unity also has Horizontal, Vertical, Radial90 and Radial180.
        /// </summary>
        public enum FillMethod { Radial360 = 4 }

        [SerializeField] Sprite m_Sprite;
        [SerializeField] float m_FillAmount = 1f;

        public Sprite sprite { get => m_Sprite; set => m_Sprite = value; }
        public float alphaHitTestMinimumThreshold { get; set; }
        public float fillAmount { get => m_FillAmount; set => m_FillAmount = Mathf.Clamp01(value); }
        internal override string DumpInfo() => "[Image " + (m_Sprite != null ? m_Sprite.name : "none") + "]";
    }

    public partial class Text : MaskableGraphic
    {
        [SerializeField] string m_Text = "";
        [SerializeField] int m_FontSize = 14;

        public virtual string text { get => m_Text; set => m_Text = value ?? ""; }
        public int fontSize { get => m_FontSize; set => m_FontSize = value; }
        public bool supportRichText { get; set; } = true;
        public float lineSpacing { get; set; } = 1f;
        public HorizontalWrapMode horizontalOverflow { get; set; }

        // The stand-in text measure: every character advances fontSize * CharAdvance, a line is fontSize * lineSpacing high.
        public const float CharAdvance = 1f;
        float Advance => m_FontSize * CharAdvance;
        float LineHeight => m_FontSize * lineSpacing;

        string[] Lines()
        {
            // Removes every <...> span, while Unity's rich text drops only the tags it knows and
            // shows any other tag as typed.
            var t = supportRichText ? Regex.Replace(m_Text, "<[^<>]+>", "") : m_Text;
            return t.Replace("\r\n", "\n").Split('\n');
        }

        public virtual float preferredWidth
        {
            get
            {
                int max = 0;
                foreach (var l in Lines()) max = Math.Max(max, l.Length);
                return max * Advance;
            }
        }

        public virtual float preferredHeight
        {
            get
            {
                if (m_Text.Length == 0) return 0f;
                float width = rectTransform != null ? rectTransform.rect.width : 0f;
                bool wrap = horizontalOverflow == HorizontalWrapMode.Wrap && width > 0f;
                // Breaks by character count, not at word breaks as Unity does. For example, a rect
                // 100 wide at fontSize 14 gives floor(100/14) = 7 characters per line, so a
                // 15-character line counts as 3 lines, 3 * 14 = 42 high.
                int perLine = wrap ? Math.Max(1, (int)Math.Floor(width / Advance + 1e-4f)) : int.MaxValue;
                int lines = 0;
                foreach (var l in Lines()) lines += l.Length == 0 ? 1 : (l.Length + perLine - 1) / perLine;
                return lines * LineHeight;
            }
        }

        internal override string DumpInfo() => "[Text \"" + m_Text.Replace("\n", "\\n") + "\"]";
    }

    [Serializable]
    public partial struct ColorBlock
    {
        public Color normalColor, highlightedColor, pressedColor, selectedColor, disabledColor;
        public float colorMultiplier, fadeDuration;
        public static ColorBlock defaultColorBlock => new ColorBlock
        {
            normalColor = new Color32(255, 255, 255, 255), highlightedColor = new Color32(245, 245, 245, 255),
            pressedColor = new Color32(200, 200, 200, 255), selectedColor = new Color32(245, 245, 245, 255),
            disabledColor = new Color32(200, 200, 200, 128), colorMultiplier = 1f, fadeDuration = 0.1f
        };
    }

    public partial class Selectable : UIBehaviour
    {
        public enum Transition { ColorTint = 1 }

        [SerializeField] bool m_Interactable = true;
        [SerializeField] ColorBlock m_Colors = ColorBlock.defaultColorBlock;
        public ColorBlock colors { get => m_Colors; set => m_Colors = value; }
        public Graphic targetGraphic { get; set; }
        public bool IsActive() => isActiveAndEnabled;
        public virtual bool IsInteractable() => m_Interactable && CanvasGroups.Interactable(this);
    }

    public partial class Button : Selectable, IPointerClickHandler
    {
        [Serializable] public partial class ButtonClickedEvent : UnityEvent { }

        [SerializeField] ButtonClickedEvent m_OnClick = new ButtonClickedEvent();
        public ButtonClickedEvent onClick { get => m_OnClick; set => m_OnClick = value; }

        public virtual void OnPointerClick(PointerEventData eventData)
        {
            if (eventData.button != PointerEventData.InputButton.Left || !IsActive() || !IsInteractable()) return;
            m_OnClick.Invoke();
        }
    }

    public partial class Slider : Selectable
    {
        [Serializable] public partial class SliderEvent : UnityEvent<float> { }

        [SerializeField] float m_Value;
        [SerializeField] SliderEvent m_OnValueChanged = new SliderEvent();
        public virtual float value { get => m_Value; set => Set(value, true); }

        protected virtual void Set(float input, bool sendCallback)
        {
            // The range is Unity's default 0..1: nothing sets another.
            float v = Mathf.Clamp01(input);
            if (m_Value == v) return;
            m_Value = v;
            if (sendCallback) m_OnValueChanged.Invoke(v);
        }
    }

    public partial class ScrollRect : UIBehaviour
    {
        public enum MovementType { Elastic = 1 }
        [Serializable] public partial class ScrollRectEvent : UnityEvent<Vector2> { }

        [SerializeField] ScrollRectEvent m_OnValueChanged = new ScrollRectEvent();
        public RectTransform content { get; set; }
        public RectTransform viewport { get; set; }
        public bool horizontal { get; set; } = true;
        public bool vertical { get; set; } = true;
        public Vector2 velocity { get; set; }

        RectTransform View => viewport != null ? viewport : transform as RectTransform;

        // 0 shows the content's left/bottom edge, 1 its right/top edge (as in Unity).
        public float horizontalNormalizedPosition { get => GetNormalized(0); set => SetNormalized(value, 0); }
        public float verticalNormalizedPosition { get => GetNormalized(1); set => SetNormalized(value, 1); }
        public Vector2 normalizedPosition
        {
            get => new Vector2(horizontalNormalizedPosition, verticalNormalizedPosition);
            set { SetNormalized(value.x, 0); SetNormalized(value.y, 1); }
        }

        (float offset, float hidden) Extent(int axis)
        {
            var cr = content.rect;
            var lp = content.localPosition;
            float contentMin = lp[axis] + cr.min[axis];
            float viewMin = View.rect.min[axis];
            return (contentMin - viewMin, cr.size[axis] - View.rect.size[axis]);
        }

        float GetNormalized(int axis)
        {
            if (content == null) return 0f;
            var (offset, hidden) = Extent(axis);
            if (hidden <= 0f) return offset > 0f ? 1f : 0f;
            return -offset / hidden;
        }

        /// <summary>
        /// Unity moves the content, zeroes the velocity on this axis and reports the change from
        /// LateUpdate. This stub keeps the velocity and fires onValueChanged at once on every call,
        /// even when nothing moved.
        /// </summary>
        void SetNormalized(float value, int axis)
        {
            if (content == null) return;
            var (offset, hidden) = Extent(axis);
            float want = -value * Mathf.Max(0f, hidden);
            var ap = content.anchoredPosition;
            ap[axis] += want - offset;
            content.anchoredPosition = ap;
            m_OnValueChanged.Invoke(normalizedPosition);
        }
    }

    public abstract partial class LayoutGroup : UIBehaviour
    {
        [SerializeField] protected RectOffset m_Padding = new RectOffset();
    }

    public abstract partial class HorizontalOrVerticalLayoutGroup : LayoutGroup
    {
    }

    public partial class HorizontalLayoutGroup : HorizontalOrVerticalLayoutGroup { }

    public partial class LayoutElement : UIBehaviour
    {
        public float minWidth { get; set; } = -1f;
        public float minHeight { get; set; } = -1f;
        public float preferredWidth { get; set; } = -1f;
        public float preferredHeight { get; set; } = -1f;
        public float flexibleWidth { get; set; } = -1f;
        public float flexibleHeight { get; set; } = -1f;
    }

    public abstract partial class BaseMeshEffect : UIBehaviour { }

    public partial class Shadow : BaseMeshEffect
    {
        public Color effectColor { get; set; } = new Color(0f, 0f, 0f, 0.5f);
        public Vector2 effectDistance { get; set; } = new Vector2(1f, -1f);
    }

    public partial class Outline : Shadow { }
}
