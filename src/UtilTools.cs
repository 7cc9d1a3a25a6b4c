/*
 * Sets Unity's target frame rate from an enum whose values are the frames per second themselves.
 */
using UnityEngine;

namespace uGUILogic
{
    public enum FPSLevel
    {
        Normal = 60,
    }

    public static class UtilTools
    {
        /// <summary>
        /// 设置目标帧率
        /// </summary>
        public static void SetFPS(FPSLevel level)
        {
            Application.targetFrameRate = (int)level;
        }
    }
}
