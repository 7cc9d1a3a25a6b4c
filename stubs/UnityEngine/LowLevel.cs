// Unity stand-in: the PlayerLoop API (UniTask inserts its runners here) and the phase marker types. The player runs the current
// loop each frame; the MonoBehaviour Update/LateUpdate/FixedUpdate systems sit in their Unity places.
using System;

namespace UnityEngine.LowLevel
{
    public partial struct PlayerLoopSystem
    {
        public delegate void UpdateFunction();
        public Type type;
        public PlayerLoopSystem[] subSystemList;
        public UpdateFunction updateDelegate;
        public override string ToString() => type?.Name;
    }

    public static partial class PlayerLoop
    {
        static PlayerLoopSystem s_Current;
        static bool s_Set;

        /// <summary>
        /// Each phase holds one to three of Unity's systems, and only the FixedUpdate, Update and
        /// LateUpdate script entries carry a delegate, calling into the player; Unity's default
        /// loop has many more systems per phase.
        /// </summary>
        public static PlayerLoopSystem GetDefaultPlayerLoop()
        {
            PlayerLoopSystem S(Type t, PlayerLoopSystem.UpdateFunction f = null) => new PlayerLoopSystem { type = t, updateDelegate = f };
            PlayerLoopSystem Phase(Type t, params PlayerLoopSystem[] subs) => new PlayerLoopSystem { type = t, subSystemList = subs };
            return new PlayerLoopSystem
            {
                subSystemList = new[]
                {
                    Phase(typeof(UnityEngine.PlayerLoop.TimeUpdate), S(typeof(UnityEngine.PlayerLoop.TimeUpdate.WaitForLastPresentationAndUpdateTime))),
                    Phase(typeof(UnityEngine.PlayerLoop.Initialization), S(typeof(UnityEngine.PlayerLoop.Initialization.PlayerUpdateTime))),
                    Phase(typeof(UnityEngine.PlayerLoop.EarlyUpdate), S(typeof(UnityEngine.PlayerLoop.EarlyUpdate.UpdatePreloading))),
                    Phase(typeof(UnityEngine.PlayerLoop.FixedUpdate), S(typeof(UnityEngine.PlayerLoop.FixedUpdate.ScriptRunBehaviourFixedUpdate), Player.RunBehaviourFixedUpdate)),
                    Phase(typeof(UnityEngine.PlayerLoop.PreUpdate), S(typeof(UnityEngine.PlayerLoop.PreUpdate.SendMouseEvents))),
                    Phase(typeof(UnityEngine.PlayerLoop.Update),
                        S(typeof(UnityEngine.PlayerLoop.Update.ScriptRunBehaviourUpdate), Player.RunBehaviourUpdate),
                        S(typeof(UnityEngine.PlayerLoop.Update.ScriptRunDelayedDynamicFrameRate)),
                        S(typeof(UnityEngine.PlayerLoop.Update.ScriptRunDelayedTasks))),
                    Phase(typeof(UnityEngine.PlayerLoop.PreLateUpdate), S(typeof(UnityEngine.PlayerLoop.PreLateUpdate.ScriptRunBehaviourLateUpdate), Player.RunBehaviourLateUpdate)),
                    Phase(typeof(UnityEngine.PlayerLoop.PostLateUpdate), S(typeof(UnityEngine.PlayerLoop.PostLateUpdate.FinishFrameRendering))),
                }
            };
        }

        public static PlayerLoopSystem GetCurrentPlayerLoop()
        {
            if (!s_Set) { s_Current = GetDefaultPlayerLoop(); s_Set = true; }
            return s_Current;
        }

        public static void SetPlayerLoop(PlayerLoopSystem loop)
        {
            s_Current = loop;
            s_Set = true;
        }
    }
}

namespace UnityEngine.PlayerLoop
{
    public partial struct TimeUpdate { public partial struct WaitForLastPresentationAndUpdateTime { } }
    public partial struct Initialization { public partial struct PlayerUpdateTime { } }
    public partial struct EarlyUpdate { public partial struct UpdatePreloading { } }
    public partial struct FixedUpdate { public partial struct ScriptRunBehaviourFixedUpdate { } }
    public partial struct PreUpdate { public partial struct SendMouseEvents { } }
    public partial struct Update
    {
        public partial struct ScriptRunBehaviourUpdate { }
        public partial struct ScriptRunDelayedDynamicFrameRate { }
        public partial struct ScriptRunDelayedTasks { }
    }
    public partial struct PreLateUpdate { public partial struct ScriptRunBehaviourLateUpdate { } }
    public partial struct PostLateUpdate { public partial struct FinishFrameRendering { } }
}
