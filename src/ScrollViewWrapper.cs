/*
 * Puts a SuperScrollView list or grid, chosen by scrollViewWrapperType, behind one component, so
 * callers only set an item count, fill items through one index callback and scroll to an index.
 * Awake builds the matching view and an IScrollViewWrapper adapter for it, and hooks up the
 * SVTweenObj on the same object. Init then supplies the fill callback and the dynamic-size flag.
 * SetScrollViewCount stores the count that both item callbacks check, forwards it to the adapter
 * and can replay the tween.
 */
using DG.Tweening;
using SuperScrollView;
using UnityEngine;

public class ScrollViewWrapper : MonoBehaviour
{
    public ScrollViewWrapperType scrollViewWrapperType;

    public System.Action<int, RectTransform> onItemShow;

    public bool IsTweening
    {
        get
        {
            if (_tweenObj == null)
            {
                return false;
            }

            return _tweenObj.IsTweening;
        }
    }

    private SVTweenObj _tweenObj;

    /// <summary>
    /// Upper bound for the item callbacks. It stays 0 until SetScrollViewCount runs, so every index
    /// requested before then returns null.
    /// </summary>
    private int _count;

    private IScrollViewWrapper _scrollViewWrapper;

    private bool _dynamicSize;

    //动画播放完成
    public System.Action tweenFinishCallback;


    void Awake()
    {
        switch (scrollViewWrapperType)
        {
            case ScrollViewWrapperType.List:
                var listView = transform.AddMissingComponent<LoopListView2>();
                _scrollViewWrapper = new ListViewWrapper(listView);
                listView.InitListView(20, OnItemShowList);
                break;
            case ScrollViewWrapperType.Grid:
                var gridView = transform.AddMissingComponent<LoopGridView>();
                _scrollViewWrapper = new GridViewWrapper(gridView);
                gridView.InitGridView(20, OnItemShowGrid);
                break;
        }

        _tweenObj = GetComponent<SVTweenObj>();
        _tweenObj.scrollViewWrapperType = scrollViewWrapperType;
        // The lambda reads the field only when the tween ends, so callers can still assign
        // tweenFinishCallback after Awake.
        _tweenObj.tweenFinishCallback = () => { tweenFinishCallback?.Invoke(); };
    }

    public void Init(bool dynamicSize, System.Action<int, RectTransform> onItemShowCallback)
    {
        _dynamicSize = dynamicSize;
        onItemShow = onItemShowCallback;
    }

    private LoopListViewItem2 OnItemShowList(LoopListView2 view, int index)
    {
        if (index < 0 || index >= _count)
        {
            return null;
        }

        // Every item is built from the first registered prefab, and its GameObject is renamed to
        // its index, so item 7 is named "7".
        var item = view.NewListViewItem(view.ItemPrefabDataList[0].mItemPrefab.name);
        item.gameObject.name = index.ToString();
        onItemShow?.Invoke(index, item.CachedRectTransform);
        // Fitting runs after onItemShow so the rect is sized to the content the callback just
        // filled. The grid callback never does this.
        if (_dynamicSize)
        {
            item.CachedRectTransform.MakeRectFitChildren();
        }

        return item;
    }

    private LoopGridViewItem OnItemShowGrid(LoopGridView view, int index, int row, int column)
    {
        if (index < 0 || index >= _count)
        {
            return null;
        }

        var item = view.NewListViewItem(view.ItemPrefabDataList[0].mItemPrefab.name);
        item.gameObject.name = index.ToString();
        onItemShow?.Invoke(index, item.CachedRectTransform);
        return item;
    }

    public void SetScrollViewCount(int count, bool resetPos = false, bool refresh = false, bool tween = true)
    {
        // A running tween is stopped before the count changes and is started again afterwards only
        // when tween is true.
        if (_tweenObj.IsTweening)
        {
            _tweenObj.StopTween();
        }

        // _count is set before forwarding, so any item the view requests while it updates is
        // checked against the new count.
        _count = count;
        _scrollViewWrapper.SetScrollViewCount(count, resetPos, refresh);
        if (tween)
        {
            _tweenObj.StartTween();
        }
    }

    public void ScrollToIndex(int index)
    {
        _scrollViewWrapper.ScrollToIndex(index);
    }
}

public class GridViewWrapper : IScrollViewWrapper
{
    private LoopGridView _gridView;

    public GridViewWrapper(LoopGridView gridView)
    {
        _gridView = gridView;
    }

    public void ScrollToIndex(int index)
    {
        _gridView.MovePanelToItemByIndex(index);
    }

    public void SetScrollViewCount(int count, bool resetPos = false, bool refresh = false)
    {
        _gridView.SetListItemCount(count, resetPos);
        if (refresh)
        {
            _gridView.RefreshAllShownItem();
        }
    }
}

public class ListViewWrapper : IScrollViewWrapper
{
    private LoopListView2 _listView;

    public ListViewWrapper(LoopListView2 listView)
    {
        _listView = listView;
    }

    public void ScrollToIndex(int index)
    {
        _listView.MovePanelToItemIndex(index);
    }

    public void SetScrollViewCount(int count, bool resetPos = false, bool refresh = false)
    {
        _listView.SetListItemCount(count, resetPos);
        if (refresh)
        {
            _listView.RefreshAllShownItem();
        }
    }
}
