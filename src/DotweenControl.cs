/*
 * Lets Lua drive DOTween animations on this GameObject's transform and on number counters shown in
 * UI Text. The easetype integers are cast straight to DG.Tweening.Ease values. The counter methods
 * tween a captured local int and write it to the label on each update. Each counter tween is
 * targeted at the label's transform, so DOKill on that transform cancels an earlier counter before
 * a new one starts.
 */
using UnityEngine;
using DG.Tweening;
using UnityEngine.UI;
using XLua;
[LuaCallCSharp]
public class DotweenControl : MonoBehaviour
{
    public void Moveto(Vector3 pos1, Vector3 pos2, float time, int easetype)
    {
        // Jumps to the start point first, so the move always begins at pos1 whatever the current
        // position is.
        transform.position = pos1;
        transform.DOMove(pos2, time).SetEase((DG.Tweening.Ease)easetype);
    }
    public void LocalMoveTo(Vector3 pos1, Vector3 pos2, float time, int easetype)
    {
        transform.localPosition = pos1;
        transform.DOLocalMove(pos2, time).SetEase((DG.Tweening.Ease)easetype);
    }
    /// <summary>
    /// These overloads start from wherever the transform is now.
    /// </summary>
    public void MoveTo(Vector3 pos, float time, int easetype)
    {
        transform.DOMove(pos, time).SetEase((DG.Tweening.Ease)easetype);
    }
    public void LocalMoveTo(Vector3 pos2, float time, int easetype)
    {
        transform.DOLocalMove(pos2, time).SetEase((DG.Tweening.Ease)easetype);
    }
    public void ScaleTo(Vector3 pos, float time, int easetype)
    {
        transform.DOScale(pos, time).SetEase((DG.Tweening.Ease)easetype);
    }
    public void SetScale(Vector3 value)
    {
        transform.localScale = value;
    }
    /*
     * 参数都不能使用ref
     * *
     * **/
    public void SetNGUITestNumber(Text mUILabel, int from, int to, float durtime)
    {
        // Kills earlier tweens on the label so two counters never write the same Text at once.
        mUILabel.transform.DOKill();
        // The getter and setter close over the parameter from, so the tween changes that copy and
        // the label shows its integer value each frame.
        DOTween.To(() => { return from; }, x => from = x, to, durtime).OnUpdate(() =>
        {
            mUILabel.text = from.ToString();
        }).OnComplete(() =>
        {
            // Writes the exact target at the end, so the label always ends on to.
            mUILabel.text = to.ToString();
        }).SetTarget(mUILabel.transform);
    }
    public void SetNGUITweenNumber(int from, int to, float durtime)
    {
        // Uses the first Text found on this object or its children.
        Text mUILabel = this.GetComponentInChildren<Text>();
        mUILabel.transform.DOKill();
        DOTween.To(() => { return from; }, x => from = x, to, durtime).OnUpdate(() =>
        {
            mUILabel.text = from.ToString();
        }).OnComplete(() =>
        {
            mUILabel.text = to.ToString();
        }).SetTarget(mUILabel.transform);
    }
    public void TweenToNumber(int to, float durtime)
    {
        var mUILabel = this.GetComponentInChildren<Text>();
        // An empty label counts from 0. For example, text "120" and TweenToNumber(200, 1) count
        // 120 up to 200 over one second.
        var value = "0";
        if (!string.IsNullOrEmpty(mUILabel.text))
        {
            value = mUILabel.text;
        }
        // int.Parse throws FormatException if the label holds text that is not an integer.
        int from = int.Parse(value);
        mUILabel.transform.DOKill();
        DOTween.To(() => { return from; }, x => from = x, to, durtime).OnUpdate(() =>
        {
            mUILabel.text = from.ToString();
        }).OnComplete(() =>
        {
            mUILabel.text = to.ToString();
        }).SetTarget(mUILabel.transform);
    }
    public string GetCurText()
    {
        return this.GetComponentInChildren<Text>().text;
    }

}
