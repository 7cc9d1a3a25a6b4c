// The start scene, built in code as Unity would load it: its objects, their components and the serialized references
// between them. Objects are built inactive and then activated, so every Awake sees a complete scene.
using System.Reflection;
using Hypertext;
using UnityEngine;
using UnityEngine.UI;

public static class StartScene
{
    public static GameObject Build()
    {
        var gameStartGo = new GameObject("GameStart");
        var canvas = new GameObject("Canvas", typeof(RectTransform), typeof(Canvas));
        gameStartGo.SetActive(false);
        canvas.SetActive(false);

        gameStartGo.AddComponent<HotUpdate>();
        var gameStart = gameStartGo.AddComponent<GameStart>();

        var versionGo = Child(canvas, "Version");
        var version = versionGo.AddComponent<VersionUpdateMono>();
        // Set writes serialized private fields by their exact declared names, so these strings
        // must track the field names in VersionUpdateMono and PreLuaLogic.
        Set(version, "_verionLabel", Label(versionGo, "VersionLabel", ""));
        var download = Child(versionGo, "Download");
        Set(version, "_downloadSlider", Child(download, "DownloadSlider").AddComponent<Slider>());
        Set(version, "_downloadText", Label(download, "DownloadText", ""));
        gameStart.VersionUpdateMono = version;

        // loading is a public field and is assigned directly; its only content is one text label.
        gameStart.loading = Child(canvas, "Loading");
        Label(gameStart.loading, "Text", "加载中...");

        var preLuaGo = Child(canvas, "PreLua");
        var preLua = preLuaGo.AddComponent<PreLuaLogic>();
        gameStart.preLuaLogic = preLua;
        var agreement = Child(preLuaGo, "Agreement");
        Label(agreement, "Text", "请阅读并同意隐私协议和用户协议");
        Set(preLua, "_tipForAgreement", agreement);
        Set(preLua, "_tipCloseBtn", Label(agreement, "Agree", "同意").gameObject);
        Set(preLua, "_tipQuitBtn", Label(agreement, "Quit", "退出").gameObject);
        Set(preLua, "_privacyBtnGo", Label(agreement, "PrivacyEntry", "《隐私协议》").gameObject);
        Set(preLua, "_userBtnGo", Label(agreement, "UserEntry", "《用户协议》").gameObject);
        // Each agreement panel comes back inactive, root and inner Panel alike, so both objects
        // must be active for it to show.
        Set(preLua, "_privacyGo", AgreementPanel(preLuaGo, "Privacy", false));
        Set(preLua, "_userGo", AgreementPanel(preLuaGo, "User", true));
        var tip = Child(preLuaGo, "Tip");
        // The tip starts hidden, and its Content label and Button are its children, so they stay
        // hidden until the tip is activated.
        tip.SetActive(false);
        Set(preLua, "_tipGo", tip);
        Set(preLua, "_contentLabel", Label(tip, "Content", ""));
        var button = Child(tip, "Button").AddComponent<Button>();
        Label(button.gameObject, "Text", "");
        Set(preLua, "_btn", button);

        var productInfoGo = Child(canvas, "ProductInfo");
        productInfoGo.AddComponent<ProductInfoMono>().label = Label(productInfoGo, "Text", "");

        // GameStart's object is activated first, so its components wake while the canvas is still
        // inactive; the canvas components wake on the next line.
        gameStartGo.SetActive(true);
        canvas.SetActive(true);
        return gameStartGo;
    }

    /// <summary>
    /// runMode is set while the object is inactive, so UGUIStartGame's Awake already sees the
    /// chosen mode.
    /// </summary>
    public static GameObject BuildStandalone(UGUIStartGame.RUN_MODE mode)
    {
        var go = new GameObject("UGUIStartGame");
        go.SetActive(false);
        go.AddComponent<UGUIStartGame>().runMode = mode;
        go.SetActive(true);
        return go;
    }

    // A privacy or user agreement panel: its first child holds PrivacyMono with the two texts and a close button.
    static GameObject AgreementPanel(GameObject parent, string name, bool isUserAgreement)
    {
        var panelRoot = Child(parent, name);
        var panel = Child(panelRoot, "Panel");
        var privacy = panel.AddComponent<PrivacyMono>();
        privacy.isUserAgreement = isUserAgreement;
        var content = Child(panel, "Content");
        // Child gave Content a RectTransform, so this lookup finds one.
        privacy.content = content.GetComponent<RectTransform>();
        privacy.label1 = Label<RegexHypertext>(content, "Label1", "");
        privacy.label2 = Label<RegexHypertext>(content, "Label2", "");
        privacy.btn = Label(panel, "Close", "关闭").gameObject;
        panel.SetActive(false);
        panelRoot.SetActive(false);
        return panelRoot;
    }

    static GameObject Child(GameObject parent, string name)
    {
        var go = new GameObject(name, typeof(RectTransform));
        // Passing false keeps the child's local position, rotation and scale as created instead of
        // recalculating them to hold its world placement.
        go.transform.SetParent(parent.transform, false);
        return go;
    }

    static Text Label(GameObject parent, string name, string text) => Label<Text>(parent, name, text);

    static T Label<T>(GameObject parent, string name, string text) where T : Text
    {
        // Every label is 600 by 40 and wraps horizontally; the type parameter lets the agreement
        // panels use RegexHypertext in place of Text.
        var label = Child(parent, name).AddComponent<T>();
        label.rectTransform.sizeDelta = new Vector2(600, 40);
        label.horizontalOverflow = HorizontalWrapMode.Wrap;
        label.text = text;
        return label;
    }

    // A serialized private field, as the scene file sets it.
    static void Set(object target, string field, object value)
    {
        // Public and non-public instance fields are both searched; a name with no such field makes
        // GetField return null, and SetValue then throws NullReferenceException.
        target.GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).SetValue(target, value);
    }
}
