/*
 * Tests the tween components and BigNumberMgr by stepping the shared Player and checking
 * transforms, label text, active image children, material values and logged calls at chosen
 * frames. Frame counts are picked to land mid-tween or just past a duration. For example, 30
 * frames is 0.5 s: halfway through a 1 s tween, or the end of a 0.5 s one.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The tween components (DotweenControl, SimpleTweenA2B, SimpleArtFontImage, CircleGuide) over the DOTween stand-in, and the
// tween rules they rest on; frames are driven by the player at 1/60 s each.
[Collection("Player")]
public class TweenTests : IDisposable
{
    public TweenTests() => Player.Reset();

    public void Dispose() => Player.Reset();

    /// <summary>
    /// A tolerance of 0.05 by default allows for float drift at frame boundaries.
    /// </summary>
    static void Near(float expected, float actual, float tolerance = 0.05f) => Assert.InRange(actual, expected - tolerance, expected + tolerance);

    static Text NewLabel(Transform parent, string text = "")
    {
        var go = new GameObject("label", typeof(RectTransform));
        go.transform.SetParent(parent, false);
        var label = go.AddComponent<Text>();
        label.text = text;
        return label;
    }

    [Fact]
    public void DotweenControl_MoveAndScale_EndOnTheirTargets()
    {
        var parent = new GameObject("parent");
        // The parent is offset by 100 in x, so after LocalMoveTo the world position is the local
        // one plus (100, 0, 0).
        parent.transform.position = new Vector3(100, 0, 0);
        var go = new GameObject("mover");
        go.transform.SetParent(parent.transform, false);
        var ctl = go.AddComponent<DotweenControl>();

        // A 1 s linear move from (100, 0) to (110, 20) is halfway after 30 frames, at (105, 10).
        ctl.Moveto(new Vector3(100, 0, 0), new Vector3(110, 20, 0), 1f, (int)Ease.Linear);
        ctl.ScaleTo(new Vector3(2, 3, 1), 0.5f, (int)Ease.OutBack);
        Player.Step(30);
        Near(105f, go.transform.position.x);
        Near(10f, go.transform.position.y);
        // 61 frames in all pass both the 1 s move and the 0.5 s scale, so both sit exactly on
        // their targets.
        Player.Step(31);
        Assert.Equal(new Vector3(110, 20, 0), go.transform.position);
        Assert.Equal(new Vector3(2, 3, 1), go.transform.localScale);

        ctl.LocalMoveTo(new Vector3(0, 0, 0), new Vector3(0, 50, 0), 0.25f, (int)Ease.InOutSine);
        // 16 frames (about 0.267 s) pass the 0.25 s duration, and world y is the local 50 plus the
        // parent's 0.
        Player.Step(16);
        Assert.Equal(new Vector3(0, 50, 0), go.transform.localPosition);
        Assert.Equal(new Vector3(100, 50, 0), go.transform.position);
    }

    [Fact]
    public void DotweenControl_NumberTweens_CountToTheTargetAndANewCountKillsTheOld()
    {
        var go = new GameObject("counter");
        var ctl = go.AddComponent<DotweenControl>();
        var label = NewLabel(go.transform);

        // A 0.5 s count from 0 to 100 is partway at frame 15 and finished by frame 31, when the
        // child label reads 100.
        ctl.SetNGUITweenNumber(0, 100, 0.5f);
        Player.Step(15);
        int mid = int.Parse(ctl.GetCurText());
        Assert.InRange(mid, 1, 99);
        Player.Step(16);
        Assert.Equal("100", label.text);

        // The count starts from the current 100, so after 10 of 60 frames the value lies strictly
        // between 100 and 1000.
        ctl.TweenToNumber(1000, 1f);
        Player.Step(10);
        Assert.InRange(int.Parse(label.text), 101, 999);
        // The new count replaces the running one: after 70 frames, past the old 1 s count, the
        // label shows 8, not 1000.
        ctl.SetNGUITestNumber(label, 5, 8, 0.25f);
        Player.Step(70);
        Assert.Equal("8", label.text);
    }

    [Fact]
    public void SimpleTweenA2B_GoesBackAndForthWhileEnabled_StopsWhenDisabled()
    {
        var go = new GameObject("a2b", typeof(RectTransform));
        // The object is inactive while from, to and duration are set, so activation starts the
        // tween with these values.
        go.SetActive(false);
        var a2b = go.AddComponent<SimpleTweenA2B>();
        a2b.from = new Vector2(0, 0);
        a2b.to = new Vector2(100, 40);
        a2b.duration = 0.5f;
        go.SetActive(true);

        // 30 frames (0.5 s) reach to, 30 more return to from, and 15 more leave x partway.
        Player.Step(30);
        Near(100f, go.transform.localPosition.x, 0.5f);
        Player.Step(30);
        Near(0f, go.transform.localPosition.x, 0.5f);
        Player.Step(15);
        float x = go.transform.localPosition.x;
        Assert.InRange(x, 1f, 99f);

        // While disabled, the object stays where the tween stopped.
        go.SetActive(false);
        Player.Step(20);
        Assert.Equal(x, go.transform.localPosition.x);

        // Re-enabling restarts from from (0, 0), and 0.5 s later y is at to.y = 40.
        go.SetActive(true);
        Assert.Equal(Vector3.zero, go.transform.localPosition);
        Player.Step(30);
        Near(40f, go.transform.localPosition.y, 0.5f);
    }

    [Fact]
    public void SimpleArtFontImage_ShowsOneChildPerCharacter_AndScrollNumEndsOnTheTarget()
    {
        var go = new GameObject("art", typeof(RectTransform));
        for (int d = 0; d < 10; d++)
        {
            var digit = new GameObject(d + "_1", typeof(RectTransform));
            digit.transform.SetParent(go.transform, false);
            var sprite = Sprite.Create(null, new Rect(0, 0, 20, 30), Vector2.zero);
            sprite.name = "num_" + d;
            digit.AddComponent<Image>().sprite = sprite;
        }
        var art = go.AddComponent<SimpleArtFontImage>();
        Func<string> shown = () => string.Join(",", go.transform.Cast<Transform>().Where(t => t.gameObject.activeSelf)
            .Select(t => t.name + ":" + t.GetComponent<Image>().sprite.name));

        // Each repeated digit gets a child numbered by its occurrence, in text order: 1121 shows
        // 1_1, 1_2, 2_1, 1_3.
        art.SetText("1121");
        Assert.Equal("1_1:num_1,1_2:num_1,2_1:num_2,1_3:num_1", shown());

        // Ten frames into a 0.3 s scroll from 5 to 12, the first shown child is a single digit
        // from 5 to 9, or the leading 1 of a two-digit value.
        art.ScrollNum(5, 12, 0.3f);
        Player.Step(10);
        Assert.Matches("^(5_1:num_5|6_1:num_6|7_1:num_7|8_1:num_8|9_1:num_9|1_1:num_1,.*)$", shown());
        // Forty frames pass 0.3 s, so the scroll ends on 102, shown by children 1_1, 0_1 and 2_1.
        art.ScrollNum(95, 102, 0.3f);
        Player.Step(40);
        Assert.Equal("1_1:num_1,0_1:num_0,2_1:num_2", shown());
    }

    [Fact]
    public void CircleGuide_RadiusFromTheTargetRect_ShrinksInTweenGuide()
    {
        var canvasGo = new GameObject("Canvas", typeof(RectTransform));
        var canvas = canvasGo.AddComponent<Canvas>();
        ((RectTransform)canvasGo.transform).sizeDelta = new Vector2(800, 600);
        var target = (RectTransform)new GameObject("target", typeof(RectTransform)).transform;
        target.SetParent(canvasGo.transform, false);
        // The 60 by 80 target has a diagonal of 100, and the expected radius of 50 is half of it.
        // The center is the target's anchored position (100, -50).
        target.sizeDelta = new Vector2(60, 80);
        target.anchoredPosition = new Vector2(100, -50);
        var guideGo = new GameObject("guide", typeof(RectTransform));
        guideGo.transform.SetParent(canvasGo.transform, false);
        var material = new Material(Shader.Find("UI/Guide"));
        guideGo.AddComponent<Image>().material = material;
        var guide = guideGo.AddComponent<CircleGuide>();

        guide.Guide(canvas, target);
        Assert.Equal(50f, material.GetFloat("_Slider"), 3);
        Assert.Equal(new Vector4(100, -50, 0, 0), material.GetVector("_Center"));

        // With 2 and 0.5, the radius starts at 2 * 50 = 100 and shrinks to 50 over 0.5 s. Frame 15
        // is midway, and frame 35 is past the end.
        guide.Guide(canvas, target, 2f, 0.5f);
        Assert.Equal(100f, material.GetFloat("_Slider"), 3);
        Player.Step(15);
        Assert.InRange(material.GetFloat("_Slider"), 51f, 99f);
        Player.Step(20);
        Assert.Equal(50f, material.GetFloat("_Slider"), 3);

        // TweenGuide starts at 1200 and shrinks to the given 30 over 0.5 s.
        guide.TweenGuide(canvas, target, 30f, 0.5f);
        Assert.Equal(1200f, material.GetFloat("_Slider"));
        Player.Step(15);
        Assert.InRange(material.GetFloat("_Slider"), 31f, 1199f);
        Player.Step(20);
        Assert.Equal(30f, material.GetFloat("_Slider"));
    }

    // BigNumberMgr (its file names DG.Tweening): its Java bridge calls on Android only.
    [Fact]
    public void BigNumberMgr_ReachesTheJavaBridgeWithTheStoredChannel_OnlyOnAndroid()
    {
        var logs = new List<string>();
        Application.LogCallback onLog = (text, stack, type) => logs.Add(text);
        Application.logMessageReceived += onLog;
        try
        {
            // Off Android, the calls store the channel and log nothing.
            BigNumberMgr.Init("linux-channel");
            BigNumberMgr.RegisterSucc();
            BigNumberMgr.PurchaseCall("gem", "60 gems", "p1", 6);
            Assert.Equal("linux-channel", BigNumberMgr.InitChannel);
            Assert.Empty(logs);

            // With UNITY_PLATFORM set, the player reports Android after Reset, so the same calls
            // log bridge calls carrying the stored channel.
            Environment.SetEnvironmentVariable("UNITY_PLATFORM", "Android");
            Player.Reset();
            BigNumberMgr.Init("official");
            BigNumberMgr.RegisterSucc();
            BigNumberMgr.PurchaseCall("gem", "60 gems", "p1", 6);
            Assert.Contains(logs, l => l.EndsWith(".Call InitBigNumber(\"YOUR_APP_ID\", \"official\", \"1\")"));
            Assert.Contains(logs, l => l.EndsWith(".Call RegisterWechat()"));
            Assert.Contains(logs, l => l.EndsWith(".Call RegisterPurchase(\"gem\", \"60 gems\", \"p1\", \"official\", True, 6)"));
        }
        finally
        {
            // Unhooks the handler and clears the platform override even when an assertion fails,
            // so later tests run on the default platform.
            Application.logMessageReceived -= onLog;
            Environment.SetEnvironmentVariable("UNITY_PLATFORM", null);
        }
    }
}
