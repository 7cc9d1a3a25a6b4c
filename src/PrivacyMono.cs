/*
 * Shows privacy and user-agreement texts fetched from a remote config and makes links inside them
 * clickable. DownloadText is a static fire-and-forget call: it first reads a JSON ServerConfig,
 * then loads four text files into static fields. Any PrivacyMono whose Start runs afterwards fills
 * its two labels from those fields. The static config is also read by OpenServer for the service
 * contact and by ProductInfoMono for the footer text.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Cysharp.Threading.Tasks;
using Hypertext;
using UnityEngine;
using UnityEngine.Networking;
using UnityEngine.UI;

public class PrivacyMono : MonoBehaviour
{
    public Hypertext.RegexHypertext label1;
    public Hypertext.RegexHypertext label2;
    
    public GameObject btn;
    public Color color = new Color(0,83f/255,106f/255);

    public RectTransform content;
    
    public class ServerConfig
    {
        public bool useWebAsService;//是否使用网页作为客服，false则打开群
        public string serviceUrl; //客服地址
        public string QQ; //qq群
        public string privacy1;//隐私文本文件
        public string privacy2;//隐私文本文件
        public string userUrl1;//用户协议文本文件
        public string userUrl2;//用户协议文本文件
        public string productInfo;//底部标识
    }

    /// <summary>
    /// Keys are the text matched in label2, written with [?] where a regex needs a literal question
    /// mark; values are the URLs opened on click.
    /// </summary>
    static Dictionary<string, string> _urlDict = new Dictionary<string, string>()
    {
        
        {"https://privacy.qq.com/policy/tencent-privacypolicy" , "https://privacy.qq.com/policy/tencent-privacypolicy"},
        {"https://opendocs.alipay.com/open/54/01g6qm", "https://opendocs.alipay.com/open/54/01g6qm"},
        {"http://www.msa-alliance.cn/col.jsp[?]id=120", "http://www.msa-alliance.cn/col.jsp?id=120"},
        {"https://www.kuaishou.com/about/policy[?]tab=privacy","https://www.kuaishou.com/about/policy?tab=privacy"},
        {"https://www.oceanengine.com/extra/legal", "https://www.oceanengine.com/extra/legal"},
        {"https://www.umeng.com/page/policy", "https://www.umeng.com/page/policy"}, 
        {"https://dun.163.com/clause/privacy", "https://dun.163.com/clause/privacy"},
     
    };
    private void Start()
    {
            if (label2 != null)
            {
                foreach (var urlInfo in _urlDict)
                {
                    // Each link gets its own captured urlInfo, so each click opens its own URL.
                    label2.OnClick(urlInfo.Key, color, _ => { Application.OpenURL(urlInfo.Value); });
                }

                // The phrase 点击直达 becomes a link that opens the service contact from config
                // through OpenServer.
                label2.OnClick("点击直达", color, _ => StartCoroutine(OpenServer()));
            }

            if (btn != null)
            {
                // The button only deactivates this panel; it does not destroy it.
                UIEventListener.Get(btn.gameObject).onClick += () =>
                {
                    gameObject.SetActive(false);
                };
            }
            // The texts are applied once, and only if DownloadText has already stored both privacy
            // texts; otherwise the labels keep their current text. After that, both heights are
            // refit and content is resized to fit the new text.
            if (privacyStr1 != null && privacyStr2 != null)
            {
                label1.text = isUserAgreement ? userAgreementStr1 : privacyStr1;
                label2.text = isUserAgreement ? userAgreementStr2 : privacyStr2;
                CustomUITools.FixTextHeight(label1);
                CustomUITools.FixTextHeight(label2);
                label2.transform.localPosition = Vector3.zero;
                CustomUITools.MakeRectFitChildren(content);
            }
    }

    IEnumerator OpenServer()
    {
        // Returns without doing anything when the remote config has not arrived yet.
        if (config == null)
        {
            yield break;
        }

        if (config.useWebAsService)
        {
            Application.OpenURL(config.serviceUrl);
        }
        else
        {
            AndroidClass.OpenQQ(config.QQ);
        }
        yield return null;
    }
    /// <summary>
    /// 显示个人信息保护规则，以及用户协议
    /// </summary>
    public bool isUserAgreement;

    private static string privacyStr1;
    private static string privacyStr2;

    private static string userAgreementStr1;
    private static string userAgreementStr2;

    public static ServerConfig config;

    /// <summary>
    /// The requests run one after another, and config is assigned before the text files load, so
    /// other code can see its fields while the later requests are still pending.
    /// </summary>
    public static void DownloadText()
    {
        //先拉取服务器的配置文件
        UniTask.Create(async () =>
        {
            var so = SDKConfigSO.GetSO();
            Debug.Log("下载..." + so.generalConfigUrl);
            var request = UnityWebRequest.Get(so.generalConfigUrl);
            var d = request.downloadHandler;
            await request.SendWebRequest();
            // JsonUtility fills the public fields whose names match the JSON keys, and the URLs
            // for the following requests come from those fields.
            config = JsonUtility.FromJson<ServerConfig>(d.text);
            request.Dispose();
            request = UnityWebRequest.Get(config.privacy1);
            d = request.downloadHandler;
            await request.SendWebRequest();
            privacyStr1 = d.text;
            request.Dispose();
            request = UnityWebRequest.Get(config.privacy2);
            d = request.downloadHandler;
            await request.SendWebRequest();
            privacyStr2 = d.text;
            request.Dispose();
            request = UnityWebRequest.Get(config.userUrl1);
            d = request.downloadHandler;
            await request.SendWebRequest();
            userAgreementStr1 = d.text;
            request.Dispose();
            request = UnityWebRequest.Get(config.userUrl2);
            d = request.downloadHandler;
            await request.SendWebRequest();
            userAgreementStr2 = d.text;
            request.Dispose();
        });
    }
}
