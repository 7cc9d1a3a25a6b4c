/*
 * Shows _text as a row of child objects, one per character, laid out by the required
 * HorizontalLayoutGroup. ScrollNum animates an integer through SetText.
 */
using System.Collections.Generic;
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;
using XLua;

// 简单图片艺术字
[LuaCallCSharp]
[ExecuteAlways]
[RequireComponent(typeof(HorizontalLayoutGroup))]
public class SimpleArtFontImage : MonoBehaviour
{
    [SerializeField]
    private string _text;

    public void Refresh()
    {
        var chars = _text.ToCharArray();
        
        transform.SetChildrenActive(false);

        //0.相同的字符需要区别开来
        Dictionary<string, int> keyDict = new Dictionary<string, int>();
        
        foreach (var c in chars)
        {
            //1.查找子物体中 _1结尾的
            var key = c.ToString();
            
            if (!keyDict.ContainsKey(key))
            {
                keyDict.Add(key,0);
            }

            keyDict[key]++;
            // The nth copy of a character uses the child named "<char>_<n>", so "110" uses "1_1",
            // "1_2" and "0_1".
            var index = keyDict[key];
                
            //加个索引
            key = key + $"_{index}";
            
            //找到结尾的那个对象
            var target = transform.Find(key);

            //1.若没找到，则复制一个 _1 结尾的
            if (target == null)
            {
                // A missing copy is cloned from the "<char>_1" child, so each character that is
                // used needs that template child.
                var main = Instantiate(transform.Find(c + "_1"),transform);
                main.name = key;
                target = main;
            }

            // Moving each matched child to the end leaves the children in the same order as the
            // text.
            target.SetSiblingIndex(9999);
            target.gameObject.SetActive(true);
        }
    }

    public void SetText(string text)
    {
        _text = text;
        Refresh();
    }

    public void ScrollNum(int from,int to,float duration)
    {
        // 取消transform上以前的动作，以免多个动作同时影响同一个目标，出现异常
        transform.DOKill();
        int temp = from;
        // An int temp is tweened so the text shows whole numbers, and OnComplete writes the exact
        // target. SetTarget lets the DOKill above cancel an earlier count.
        DOTween.To(() => temp, x => temp = x, to, duration).
            OnUpdate(() => { SetText(temp.ToString()); })
            .OnComplete(() => { SetText(to.ToString()); })
            .SetTarget(transform);
    }

}
