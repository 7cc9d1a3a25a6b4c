/*
 * Lets code attach parameterless callbacks to pointer enter, exit, down, up and click on a UI
 * object. Get returns the object's listener, adding one when absent. On objects with a Graphic it
 * also sets up a Selectable with a gray pressed color. Each pointer handler stores the event data
 * and then calls its delegate. Clicks can also play one clip shared by all listeners, set through
 * SetPlaySound.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using UnityEngine.Serialization;

/// <summary>
/// Class for attaching delegates to events associated with UI.
/// </summary>
public class UIEventListener : MonoBehaviour, IPointerEnterHandler, IPointerExitHandler, IPointerDownHandler, IPointerUpHandler, IPointerClickHandler
{
    public delegate void VoidDelegate();

    /// <summary>
    /// Main get function.
    /// </summary>

    static public UIEventListener Get(Transform trans)
    {
        return Get(trans.gameObject);
    }
    
    static public UIEventListener Get(GameObject go)
    {
        UIEventListener listener = go.GetComponent<UIEventListener>();
        if (listener == null) listener = go.AddComponent<UIEventListener>();
        // The Selectable is configured on every Get call, not only when the listener is first
        // added.
        if (go.GetComponent<UnityEngine.UI.Graphic>() != null)
        {
            var button = go.AddMissingComponent<Selectable>();

            var defaultColors = button.colors;
            
            defaultColors.pressedColor = Color.gray;
            
            button.colors = defaultColors;
        }
        return listener;
    }

    static private AudioClip _audioClip;
    
    public bool playSound;
    
    public VoidDelegate onClick;
    public VoidDelegate onDown;
    public VoidDelegate onEnter;
    public VoidDelegate onExit;
    public VoidDelegate onUp;

    
    [SerializeField]
    private float _alphaHitThreshold = 1.0f;
    
    
    /// <summary>
    /// The serialized value reaches the Image only through this setter. At 1, only fully opaque
    /// pixels receive pointer events.
    /// </summary>
    public float AlphaHitThreshold
    {
        get
        {
            return _alphaHitThreshold;
        }

        set
        {
            _alphaHitThreshold = value; 
            var image = GetComponent<Image>();
            if (image != null)
            {
                image.alphaHitTestMinimumThreshold = _alphaHitThreshold;
            }
        }
    }
    
    
    /// <summary>
    /// Each SetOn method replaces any handlers already on the delegate, so only obj remains. To
    /// keep several handlers, add to the public field directly.
    /// </summary>
    public virtual void SetOnDown(VoidDelegate obj)
    {
        onDown = null;
        onDown += obj;
    }
    
    public virtual void SetOnClick(VoidDelegate obj)
    {
        onClick = null;
        onClick += obj;
    }
    

    public virtual void SetOnEnter(VoidDelegate obj)
    {
        onEnter = null;
        onEnter += obj;
    }
    
    public virtual void SetOnExit(VoidDelegate obj)
    {
        onExit = null;
        onExit += obj;
    }

    public virtual void SetOnUp(VoidDelegate obj)
    {
        onUp = null;
        onUp += obj;
    }

    public virtual void ClearAll()
    {
        onClick = null;
        onDown = null;
        onEnter = null;
        onExit = null;
        onUp = null;
    }

    /// <summary>
    /// Click event, sent by EventSystem.
    /// </summary>
    
    public UnityEngine.EventSystems.PointerEventData eventData;
    
    public virtual void OnPointerClick(PointerEventData eventData)
    {
        // The data is stored before the callback runs because the delegates take no arguments, so
        // handlers read the current event from this field.
        this.eventData = eventData;
        // Sound needs both this listener's playSound and a clip set through SetPlaySound. The clip
        // plays at the world origin.
        if (playSound && _audioClip != null)
        {
            AudioSource.PlayClipAtPoint(_audioClip, Vector3.zero);
        }
        onClick?.Invoke();
    }

    /// <summary>
    /// Mouse down event, sent by EventSystem.
    /// </summary>
    
    
    public virtual void OnPointerDown(PointerEventData eventData)
    {
        this.eventData = eventData;
        onDown?.Invoke();
    }

    /// <summary>
    /// Mouse up event, sent by EventSystem.
    /// </summary>
    
    
    public virtual void OnPointerUp(PointerEventData eventData)
    {
        this.eventData = eventData;
        onUp?.Invoke();
    }

    /// <summary>
    /// Mouse enter event, sent by EventSystem.
    /// </summary>
    
    public virtual void OnPointerEnter(PointerEventData eventData)
    {
        this.eventData = eventData;
        onEnter?.Invoke();
    }

    /// <summary>
    /// Mouse exit event, sent by EventSystem.
    /// </summary>
    
    public virtual void OnPointerExit(PointerEventData eventData)
    {
        this.eventData = eventData;
        onExit?.Invoke();
    }

    /// <summary>
    /// Drops all delegates so the destroyed listener holds no references to its handlers.
    /// </summary>
    private void OnDestroy()
    {
        ClearAll();
    }
    
    public static void SetPlaySound(AudioClip audioClip)
    {
        _audioClip = audioClip;
    }
}
