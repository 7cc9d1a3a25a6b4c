/*
 * Runs the consent panel shown before the Lua game starts. Awake wires the agree, quit, privacy
 * and user-agreement buttons, and shows the panel only when no agreement is stored. Agreement is a
 * PlayerPrefs int under a key chosen by the isJSPPL flag; agreeing stores 1 and calls
 * GameStart.StartGame. The same object also shows tip text with an optional button on behalf of
 * the version update.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

public class PreLuaLogic : MonoBehaviour
{
    [Header("默认弹出的协议面板")]
    [SerializeField]
    GameObject _tipForAgreement;

    [Header("同意按钮")]
    [SerializeField]
    GameObject _tipCloseBtn;

    [Header("退出按钮")]
    [SerializeField]
    GameObject _tipQuitBtn;

    [Header("隐私协议")]
    [SerializeField]
    GameObject _privacyGo;

    [Header("隐私协议入口")]
    [SerializeField]
    GameObject _privacyBtnGo;

    [Header("用户协议")]
    [SerializeField]
    GameObject _userGo;

    [Header("用户协议入口")]
    [SerializeField]
    GameObject _userBtnGo;

    [SerializeField][Header("游戏物体")]
    private GameObject _tipGo;

    [SerializeField][Header("文本")]
    private Text _contentLabel;

    [SerializeField][Header("按钮")]
    private Button _btn;

    /// <summary>
    /// The key depends on SDKConfigSO's isJSPPL, so each variant keeps its own agreement record.
    /// </summary>
    private string AgreeCheck
    {
        get
        {
            if (!SDKConfigSO.GetSO().isJSPPL)
            {
                return "BaoWeiJiangSi_AgreeCheck";
            }
            else
            {
                return "JiangSiPaoPaoLong_AgreeCheck";
            }
        }
    }
    void Awake()
    {
        UIEventListener.Get(_tipCloseBtn).SetOnClick(() =>
        {
            Debug.Log("同意协议，直接删除自己这些东西了..");
            PlayerPrefs.SetInt(AgreeCheck, 1);
            // StartGame runs the async boot, which later destroys this panel's GameObject.
            GameStart.Instance.StartGame();
            _tipForAgreement.SetActive(false);
        });

        UIEventListener.Get(_tipQuitBtn).SetOnClick(() =>
        {
            Application.Quit();
        });

        UIEventListener.Get(_privacyBtnGo).SetOnClick(() =>
        {
            _privacyGo.SetActive(true);
            // Shows the panel and its first child; the panel needs at least one child or GetChild
            // throws.
            _privacyGo.transform.GetChild(0).gameObject.SetActive(true);
        });

        UIEventListener.Get(_userBtnGo).SetOnClick(() =>
        {
            _userGo.SetActive(true);
            _userGo.transform.GetChild(0).gameObject.SetActive(true);
        });

        //未同意协议的 弹出面板
        var isAgree = IsAgree();
        _tipForAgreement.SetActive(!isAgree);
    }

    public bool IsAgree()
    {
        // A missing key, or any stored value other than 1, counts as not agreed.
        return (PlayerPrefs.HasKey(AgreeCheck) && PlayerPrefs.GetInt(AgreeCheck) == 1);
    }

    public void ShowPanelTipWithBtn(string content, string btn, System.Action callback)
    {
        _tipGo.SetActive(!string.IsNullOrEmpty(content));
        _contentLabel.text = content;
        _btn.gameObject.SetActive(!string.IsNullOrEmpty(btn));
        // The label is looked up among inactive children too, since the line above may have just
        // hidden the button.
        _btn.GetComponentInChildren<Text>(true).text = btn;
        UIEventListener.Get(_btn.gameObject).SetOnClick(() =>
        {
            callback?.Invoke();
        });
    }
}
