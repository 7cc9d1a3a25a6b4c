using System;
using Cysharp.Threading.Tasks;
using UnityEngine;
using UnityEngine.UI;

public class ProductInfoMono : MonoBehaviour
{
    public Text label; //文本：版权信息

    void Awake()
    {
        gameObject.SetActive(false);
        ShowSelfAfter1Sec().Forget();
    }

    async UniTask ShowSelfAfter1Sec()
    {
        float sec = 0;
        // Polls every 0.1 seconds, so a config that arrives late is still picked up within that
        // second.
        while (sec<1.0f)
        {
            sec += 0.1f;
            await UniTask.Delay(TimeSpan.FromSeconds(0.1));
            if (PrivacyMono.config != null && !string.IsNullOrEmpty(PrivacyMono.config.productInfo))
            {
                label.text = PrivacyMono.config.productInfo;
            }
        }

        gameObject.SetActive(true);
    }
}
