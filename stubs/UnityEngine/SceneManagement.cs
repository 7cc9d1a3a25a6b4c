// Unity stand-in: UnityEngine.SceneManagement. One scene (the player's hierarchy); no scene files are loaded.
using System;
using System.Linq;

namespace UnityEngine.SceneManagement
{
    public enum LoadSceneMode { Single = 0, Additive = 1 }

    public partial struct Scene
    {
    }
}
