// Unity stand-in: UnityEngine.Events (UnityEvent, UnityAction) and UnityEngine.EventSystems (pointer events and handlers).
using System;
using System.Collections.Generic;

namespace UnityEngine.Events
{
    public delegate void UnityAction();
    public delegate void UnityAction<T0>(T0 arg0);
    public delegate void UnityAction<T0, T1>(T0 arg0, T1 arg1);

    [Serializable]
    public abstract partial class UnityEventBase
    {
        [NonSerialized] internal readonly List<Delegate> m_Calls = new List<Delegate>();
        protected void AddCall(Delegate d) { if (d != null) m_Calls.Add(d); }
        protected void RemoveCall(Delegate d) => m_Calls.Remove(d);
        protected void InvokeCalls(params object[] args)
        {
            foreach (var d in m_Calls.ToArray())
            {
                try { d.DynamicInvoke(args); }
                catch (System.Reflection.TargetInvocationException e) { Debug.LogException(e.InnerException); }
            }
        }
    }

    [Serializable]
    public partial class UnityEvent : UnityEventBase
    {
        public void AddListener(UnityAction call) => AddCall(call);
        public void Invoke() => InvokeCalls();
    }

    [Serializable]
    public partial class UnityEvent<T0> : UnityEventBase
    {
        public void Invoke(T0 arg0) => InvokeCalls(arg0);
    }
}

namespace UnityEngine.EventSystems
{
    public interface IEventSystemHandler { }
    public interface IPointerClickHandler : IEventSystemHandler { void OnPointerClick(PointerEventData eventData); }
    public interface IPointerDownHandler : IEventSystemHandler { void OnPointerDown(PointerEventData eventData); }
    public interface IPointerUpHandler : IEventSystemHandler { void OnPointerUp(PointerEventData eventData); }
    public interface IPointerEnterHandler : IEventSystemHandler { void OnPointerEnter(PointerEventData eventData); }
    public interface IPointerExitHandler : IEventSystemHandler { void OnPointerExit(PointerEventData eventData); }

    public partial class UIBehaviour : MonoBehaviour { }

    public partial class EventSystem : UIBehaviour
    {
        public static EventSystem current { get; set; }
        /// <summary>
        /// Only the first enabled system becomes current, and disabling it leaves current null;
        /// Unity keeps a list and falls back to another enabled EventSystem.
        /// </summary>
        protected virtual void OnEnable() { if (current == null) current = this; }
        protected virtual void OnDisable() { if (current == this) current = null; }
    }

    public partial class BaseEventData
    {
        /// <summary>
        /// currentInputModule holds the EventSystem passed in, whereas Unity gives that system's
        /// current input module.
        /// </summary>
        public BaseEventData(EventSystem eventSystem) { currentInputModule = eventSystem; }
        public EventSystem currentInputModule { get; }
        public bool used { get; private set; }
    }

    public partial class PointerEventData : BaseEventData
    {
        public enum InputButton { Left = 0 }
        public PointerEventData(EventSystem eventSystem) : base(eventSystem) { }
        public GameObject pointerPress { get; set; }
        public GameObject rawPointerPress { get; set; }
        public GameObject pointerClick { get; set; }
        public InputButton button { get; set; }
    }
}
