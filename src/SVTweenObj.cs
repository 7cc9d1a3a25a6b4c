/*
 * Plays an entrance animation on the items a SuperScrollView list or grid is showing. Each item is
 * hidden, then slid in from offset away and faded in, with a delay that grows per item in a list
 * or per row or column in a grid. StartTween stops any earlier run first. The coroutine it starts
 * keeps _isTweening true until the last tween should be done, then calls tweenFinishCallback.
 * StopTween completes the running tweens and reactivates the shown items.
 */
using System;
using System.Collections;
using SuperScrollView;
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

public class SVTweenObj : MonoBehaviour
{
    [SerializeField]
    private LoopGridView _gridView;
    [SerializeField]
    private LoopListView2 _listView;
    
    public ScrollViewWrapperType scrollViewWrapperType;
    

    public float delayInterval = 0.04f;
    public float duration = 0.2f;
    public float offset = 20;

    private Coroutine _coroutine;
    
    public bool IsTweening
    {
        get { return _isTweening; }
    }
    
    public Action tweenFinishCallback;
    private bool _isTweening;
    
    public void Awake()
    {
        // Serialized views take priority; otherwise the views on this same GameObject are used.
        if (_gridView == null)
            _gridView = GetComponent<LoopGridView>();
        if (_listView == null)
            _listView = GetComponent<LoopListView2>();
    }

    /// <summary>
    /// Does nothing unless a run is in progress.
    /// </summary>
    public void StopTween()
    {
        if (_coroutine != null)
        {
            StopCoroutine(_coroutine);
            var gridItems = GetComponentsInChildren<LoopGridViewItem>(true);
            foreach (var t in gridItems)
            {
                // Passing true completes the tweens rather than only killing them, so items jump
                // to their final position and full alpha.
                t.CachedRectTransform.DOKill(true);
                // Shown items that the coroutine has hidden come back, also when it stops in its first frame.
                if (_gridView.GetShownItemByItemIndex(t.ItemIndex) == t)
                    t.gameObject.SetActive(true);
            }
            var listItems = GetComponentsInChildren<LoopListViewItem2>(true);
            foreach (var t in listItems)
            {
                t.CachedRectTransform.DOKill(true);
                if (_listView.GetShownItemByItemIndex(t.ItemIndex) == t)
                    t.gameObject.SetActive(true);
            }

            _coroutine = null;
            _isTweening = false;
        }
    }

    public void StartTween()
    {
        StopTween();
        if (scrollViewWrapperType == ScrollViewWrapperType.List)
        {
            _coroutine = StartCoroutine(StartListTweenCor(_listView));
            return;
        }
        _coroutine = StartCoroutine(StartTweenCor(_gridView));
    }

    IEnumerator StartListTweenCor( LoopListView2 listView)
    {
        LoopListViewItem2[] children = GetComponentsInChildren<LoopListViewItem2>(true);
        // Every child item, shown or pooled, is hidden and its tweens are killed, so the reveal
        // starts from a blank view.
        foreach (var t in children)
        {
            t.gameObject.SetActive(false);
            t.CachedRectTransform.DOKill();
        }
        yield return null;
        _isTweening = true;
        float delay = 0;
        for (int i = 0; i < listView.ItemTotalCount; i++)
        {
            // Indices run over all items, as a scrolled view shows indices past the child count. An
            // index with no shown item is skipped and adds no delay.
            LoopListViewItem2 item = listView.GetShownItemByItemIndex(i);
            if(item  == null)
                continue;
            
            item.gameObject.SetActive(true);
            // The delay is added before the tween, so even the first shown item waits
            // delayInterval: with 0.04, items get 0.04, 0.08, 0.12 and so on.
            delay += delayInterval;
            Tween(listView.GetComponent<ScrollRect>().horizontal, item.GetComponent<RectTransform>(), delay);
        }
        
        // Waits until the last delayed tween should end: with the default values, five shown items
        // give 0.2 + 0.2 = 0.4 seconds.
        yield  return new WaitForSeconds(delay+duration);
        
        _isTweening = false;
        _coroutine = null;
        tweenFinishCallback?.Invoke();
    }


    IEnumerator StartTweenCor(LoopGridView gridView)
    { 
        LoopGridViewItem[] children = GetComponentsInChildren<LoopGridViewItem>(true);
        foreach (var t in children)
        {
            t.gameObject.SetActive(false);
            t.CachedRectTransform.DOKill();
        }

        // Unlike the list coroutine, this one sets _isTweening before the one-frame wait.
        _isTweening = true;
        yield  return null;
        float delay = 0;
        GridFixedType type = gridView.GridFixedType;
        // curIndex counts items within the current row (ColumnCountFixed) or column
        // (RowCountFixed). When it passes the fixed count, the delay steps up and counting
        // restarts. With ColumnCount 3, shown items 1 to 3 get delay 0 and items 4 to 6 get
        // delayInterval.
        int curIndex = 1;
        for (int i = 0; i < gridView.ItemTotalCount; i++)
        {
            LoopGridViewItem item = gridView.GetShownItemByItemIndex(i);
            if(item  == null)
                continue;
            
            item.gameObject.SetActive(true);
            if (type == GridFixedType.ColumnCountFixed)
            {
                if (curIndex > gridView.ColumnCount)
                {
                    delay += delayInterval;
                    curIndex = 1;
                }
            }
            else if (type == GridFixedType.RowCountFixed)
            {
                if (curIndex > gridView.RowCount)
                {
                    delay += delayInterval;
                    curIndex = 1;
                }
            }
            curIndex++;
            Tween(gridView.GetComponent<ScrollRect>().horizontal, item.CachedRectTransform, delay);
        }

        yield return new WaitForSeconds(delay + duration);

        _isTweening = false;
        _coroutine = null;
        tweenFinishCallback?.Invoke();
    }


    private void Tween(bool isHorizontal, RectTransform rectTrans, float delayTime)
    {
        // The current position is the rest position; the item is pushed away by offset and then
        // tweened back to it.
        var targetPos = rectTrans.anchoredPosition3D;
        var cg = rectTrans.AddMissingComponent<CanvasGroup>();
        cg.alpha = 0;
        if (isHorizontal)
        {
            // Horizontal views start the item offset to the right, and vertical ones start it
            // offset below.
            rectTrans.anchoredPosition3D = new Vector3(targetPos.x + offset, targetPos.y, targetPos.z);
            rectTrans.DOLocalMoveX(targetPos.x, duration).SetDelay(delayTime).SetTarget(rectTrans);
        }
        else
        {
            rectTrans.anchoredPosition3D = new Vector3(targetPos.x, targetPos.y - offset, targetPos.z);
            rectTrans.DOLocalMoveY(targetPos.y, duration).SetDelay(delayTime).SetTarget(rectTrans);
        }
        
        // Both tweens target rectTrans, so a DOKill on that RectTransform stops the move and the
        // fade together.
        cg.DOFade(1, duration).SetDelay(delayTime).SetTarget(rectTrans);
    }
}
