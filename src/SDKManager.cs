/*
 * Init does its work synchronously: it takes the channel type from the config asset and the
 * channel id from its Current entry, pre-initialises UMeng, then starts at most one more SDK
 * chosen by the type, while Official or any other value starts none.
 */
using Cysharp.Threading.Tasks;
using UnityEngine;

namespace sdk
{
    /// <summary>
    /// 渠道SDK初始化：友盟每个渠道都初始化，巨量只在抖音渠道，快手只在快手渠道。
    /// 挂在GameStart创建的Singleton物体上。
    /// </summary>
    public class SDKManager : Singleton<SDKManager>
    {
        public UniTask Init()
        {
            var so = SDKConfigSO.GetSO();
            // 渠道ID作为渠道名传给SDK
            string channel = so.Current.quDaoID.ToString();
            LLog.LogGreen("初始化SDK，渠道：" + so.quDaoType + " " + channel);
            UMengmgr.PreInit();
            switch (so.quDaoType)
            {
                case QuDaoType.DouYin:
                    BigNumberMgr.Init(channel);
                    break;
                case QuDaoType.KuaiShou:
                    // SDK_Kuaishou.Init不检查平台
                    if (Application.platform == RuntimePlatform.Android)
                    {
                        SDK_Kuaishou.Init(channel);
                    }
                    break;
            }
            // Nothing here awaits, so callers get a task that has already completed.
            return UniTask.CompletedTask;
        }
    }
}
