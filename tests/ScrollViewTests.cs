/*
 * Drives ScrollViewWrapper through the shared Player in list and grid mode. Each test builds an
 * inactive view with one item template and activates it so the wrapper initializes. It then calls
 * Init, SetScrollViewCount and ScrollToIndex, and checks which indices reach the render callback,
 * where items sit and how the entry tween fades them in. Player is reset before and after each
 * test, so frames, timers and objects from one test do not leak into the next.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SuperScrollView;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// ScrollViewWrapper in List and Grid mode over the SuperScrollView stand-in, with SVTweenObj's entry tween.
[Collection("Player")]
public class ScrollViewTests : IDisposable
{
    public ScrollViewTests() => Player.Reset();

    public void Dispose() => Player.Reset();

    // An inactive view of viewSize with one item template of itemSize; activating it runs the wrapper's Awake.
    static (ScrollViewWrapper wrapper, GameObject go) NewScrollView(ScrollViewWrapperType type, Vector2 viewSize, Vector2 itemSize, int columns = 1)
    {
        var go = new GameObject("SV", typeof(RectTransform));
        // The object stays inactive while components are added, so every component is attached
        // before activation at the end runs the wrapper's Awake.
        go.SetActive(false);
        ((RectTransform)go.transform).sizeDelta = viewSize;
        var scroll = go.AddComponent<ScrollRect>();
        scroll.horizontal = false;
        var content = (RectTransform)new GameObject("Content", typeof(RectTransform)).transform;
        content.SetParent(go.transform, false);
        scroll.content = content;
        var item = new GameObject("Item", typeof(RectTransform));
        item.transform.SetParent(content, false);
        ((RectTransform)item.transform).sizeDelta = itemSize;
        // List mode attaches LoopListView2 with the item as its only prefab. Grid mode attaches
        // LoopGridView with a fixed column count, so each row holds that many items.
        if (type == ScrollViewWrapperType.List)
        {
            item.AddComponent<LoopListViewItem2>();
            go.AddComponent<LoopListView2>().ItemPrefabDataList.Add(new ItemPrefabConfData { mItemPrefab = item });
        }
        else
        {
            item.AddComponent<LoopGridViewItem>();
            var grid = go.AddComponent<LoopGridView>();
            grid.mGridFixedType = GridFixedType.ColumnCountFixed;
            grid.mFixedRowOrColumnCount = columns;
            grid.ItemPrefabDataList.Add(new ItemPrefabConfData { mItemPrefab = item });
        }
        go.AddComponent<SVTweenObj>();
        // The wrapper type is set before SetActive(true), so it is already in place when Awake
        // runs.
        go.AddComponent<ScrollViewWrapper>().scrollViewWrapperType = type;
        go.SetActive(true);
        return (go.GetComponent<ScrollViewWrapper>(), go);
    }

    [Fact]
    public void ListMode_ShowsItemsInView_PlaysTheEntryTween_ScrollsAndChangesCount()
    {
        // A 300-high view with 50-high items fits 300 / 50 = 6 rows, which is why only six of the
        // 20 indices are rendered.
        var (wrapper, go) = NewScrollView(ScrollViewWrapperType.List, new Vector2(100, 300), new Vector2(100, 50));
        var view = go.GetComponent<LoopListView2>();
        var shown = new List<int>();
        int finished = 0;
        // The callback records each index the wrapper asks to render, in call order.
        wrapper.Init(false, (i, rt) => shown.Add(i));
        wrapper.tweenFinishCallback = () => finished++;

        wrapper.SetScrollViewCount(20);
        Assert.Equal(new[] { 0, 1, 2, 3, 4, 5 }, shown);
        Assert.Equal(6, view.ShownItemCount);
        // Ten frames in, the entry tween is still running and has not yet fired the finish
        // callback.
        Player.Step(10);
        Assert.True(wrapper.IsTweening);
        Assert.Equal(0, finished);
        // Waits up to 5 s of player time for the finish callback.
        Assert.True(Player.RunUntil(() => finished == 1, 5f));
        Assert.False(wrapper.IsTweening);
        for (int i = 0; i < 6; i++)
        {
            var item = view.GetShownItemByItemIndex(i);
            Assert.True(item.gameObject.activeSelf);
            // Item i sits at y = -50 * i (item 3 at -150), and the finished tween leaves every
            // item fully opaque.
            Assert.Equal(-50f * i, item.transform.localPosition.y, 3);
            Assert.Equal(1f, item.GetComponent<CanvasGroup>().alpha);
        }

        shown.Clear();
        // Scrolling to 10 fills the six rows with items 10 to 15 and recycles item 0. Item 10 lies
        // at 10 * -50 = -500 in content space.
        wrapper.ScrollToIndex(10);
        Assert.Equal(new[] { 10, 11, 12, 13, 14, 15 }, shown);
        Assert.Null(view.GetShownItemByItemIndex(0));
        Assert.Equal(-500f, view.GetShownItemByItemIndex(10).CachedRectTransform.anchoredPosition.y, 3);
        // The entry tween of a scrolled list shows the items in view, past the child count.
        wrapper.SetScrollViewCount(20);
        Assert.True(Player.RunUntil(() => finished == 2, 5f));
        // Item 15 is the sixth item in view, and it must still be active after the tween ends.
        Assert.True(view.GetShownItemByItemIndex(15).gameObject.activeSelf);

        shown.Clear();
        // With these flags the shrink to 3 renders indices 0 to 2 twice in order, and afterwards
        // only three items remain shown.
        wrapper.SetScrollViewCount(3, true, true, false);
        Assert.Equal(new[] { 0, 1, 2, 0, 1, 2 }, shown);
        Assert.Equal(3, view.ShownItemCount);
    }

    [Fact]
    public void GridMode_ShowsRowsInView_PlaysTheEntryTweenRowByRow_ScrollsAndChangesCount()
    {
        // A 300 by 200 view with 100-square cells in 3 columns fits two rows of three. So the
        // first six of ten items are rendered, and ten items need ceil(10 / 3) = 4 rows.
        var (wrapper, go) = NewScrollView(ScrollViewWrapperType.Grid, new Vector2(300, 200), new Vector2(100, 100), 3);
        var grid = go.GetComponent<LoopGridView>();
        var shown = new List<int>();
        int finished = 0;
        wrapper.Init(false, (i, rt) => shown.Add(i));
        wrapper.tweenFinishCallback = () => finished++;

        wrapper.SetScrollViewCount(10);
        Assert.Equal(new[] { 0, 1, 2, 3, 4, 5 }, shown);
        Assert.Equal(4, grid.RowCount);
        // Item 4 is column 1 of row 1, so it sits at (1 * 100, -1 * 100).
        Assert.Equal(new Vector2(100, -100), grid.GetShownItemByItemIndex(4).CachedRectTransform.anchoredPosition);
        // Eight frames in, the tween runs row by row. Items in one row share an alpha, and row 1
        // has started but trails row 0.
        Player.Step(8);
        Assert.Equal(0, finished);
        float firstRow = grid.GetShownItemByItemIndex(0).GetComponent<CanvasGroup>().alpha;
        float secondRow = grid.GetShownItemByItemIndex(3).GetComponent<CanvasGroup>().alpha;
        Assert.Equal(firstRow, grid.GetShownItemByItemIndex(2).GetComponent<CanvasGroup>().alpha);
        Assert.True(firstRow > secondRow && secondRow > 0f);
        Assert.True(Player.RunUntil(() => finished == 1, 5f));
        Assert.Equal(-100f, grid.GetShownItemByItemIndex(4).transform.localPosition.y, 3);

        shown.Clear();
        // Scrolling to 9 shows row 2 (items 6 to 8) and row 3, which holds only item 9 because ten
        // items leave one in the last row.
        wrapper.ScrollToIndex(9);
        Assert.Equal(new[] { 6, 7, 8, 9 }, shown);
        Assert.Null(grid.GetShownItemByItemIndex(0));
        // The entry tween of a grid scrolled past its child count shows its rows; a count change without tween in the
        // tween's first frame keeps them shown.
        wrapper.SetScrollViewCount(30, false, false, false);
        wrapper.ScrollToIndex(27);
        wrapper.SetScrollViewCount(30);
        Assert.True(Player.RunUntil(() => finished == 2, 5f));
        Assert.True(grid.GetShownItemByItemIndex(27).gameObject.activeSelf);
        wrapper.SetScrollViewCount(30);
        wrapper.SetScrollViewCount(30, false, false, false);
        Assert.True(grid.GetShownItemByItemIndex(27).gameObject.activeSelf);

        // Shrinking to 4 leaves one full row plus item 3, and brings item 0 back into view.
        wrapper.SetScrollViewCount(4, true, false, false);
        Assert.Equal(4, grid.ShownItemCount);
        Assert.NotNull(grid.GetShownItemByItemIndex(0));
    }
}
