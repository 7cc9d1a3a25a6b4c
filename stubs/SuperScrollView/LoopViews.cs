// SuperScrollView stand-in (own code, written from the game's calls): a list and a grid on a ScrollRect that ask the owner's
// callback for the items of the indices in view, lay them out from the content's top-left corner and recycle the rest.
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace SuperScrollView
{
    public enum GridFixedType { ColumnCountFixed, RowCountFixed }

    [Serializable]
    public class ItemPrefabConfData
    {
        public GameObject mItemPrefab;
    }

    public abstract class LoopItemBase : MonoBehaviour
    {
        public int ItemIndex { get; set; } = -1;
        public string ItemPrefabName { get; set; }
        public RectTransform CachedRectTransform => transform as RectTransform;
    }

    public class LoopListViewItem2 : LoopItemBase { }

    public class LoopGridViewItem : LoopItemBase
    {
        public int Row { get; set; }
        public int Column { get; set; }
    }

    public abstract class LoopViewBase<TItem> : MonoBehaviour where TItem : LoopItemBase
    {
        [SerializeField] List<ItemPrefabConfData> mItemPrefabDataList = new List<ItemPrefabConfData>();
        readonly Dictionary<string, Stack<TItem>> mPool = new Dictionary<string, Stack<TItem>>();
        protected Dictionary<int, TItem> mShown = new Dictionary<int, TItem>();
        protected int mItemTotalCount;
        protected ScrollRect mScrollRect;
        Vector2 mLastContentPos;
        bool mInited;

        public List<ItemPrefabConfData> ItemPrefabDataList => mItemPrefabDataList;
        public int ShownItemCount => mShown.Count;
        public int ItemTotalCount => mItemTotalCount;
        protected RectTransform Content => mScrollRect.content;
        protected Rect Viewport => (mScrollRect.viewport != null ? mScrollRect.viewport : (RectTransform)transform).rect;

        protected void InitView(int itemTotalCount)
        {
            mScrollRect = GetComponent<ScrollRect>();
            if (mScrollRect.content == null)
            {
                var go = new GameObject("Content", typeof(RectTransform));
                go.transform.SetParent(mScrollRect.viewport != null ? mScrollRect.viewport : transform, false);
                mScrollRect.content = (RectTransform)go.transform;
            }
            Content.anchorMin = Content.anchorMax = Content.pivot = new Vector2(0f, 1f);
            Content.anchoredPosition = Vector2.zero;
            foreach (var d in mItemPrefabDataList) d.mItemPrefab.SetActive(false);
            mItemTotalCount = itemTotalCount;
            mInited = true;
            Refresh(false);
        }

        public TItem NewListViewItem(string itemPrefabName)
        {
            TItem item;
            if (mPool.TryGetValue(itemPrefabName, out var stack) && stack.Count > 0)
            {
                item = stack.Pop();
            }
            else
            {
                var conf = mItemPrefabDataList.Find(d => d.mItemPrefab.name == itemPrefabName);
                if (conf == null)
                {
                    Debug.LogError("SuperScrollView: no item prefab named " + itemPrefabName);
                    return null;
                }
                var go = Instantiate(conf.mItemPrefab, Content, false);
                item = go.GetComponent<TItem>() ?? go.AddComponent<TItem>();
                item.ItemPrefabName = itemPrefabName;
            }
            var rt = item.CachedRectTransform;
            rt.anchorMin = rt.anchorMax = rt.pivot = new Vector2(0f, 1f);
            item.gameObject.SetActive(true);
            return item;
        }

        void Recycle(TItem item)
        {
            item.gameObject.SetActive(false);
            item.ItemIndex = -1;
            if (!mPool.TryGetValue(item.ItemPrefabName, out var stack)) mPool[item.ItemPrefabName] = stack = new Stack<TItem>();
            stack.Push(item);
        }

        public TItem GetShownItemByItemIndex(int itemIndex) => mShown.TryGetValue(itemIndex, out var item) ? item : null;

        public void SetListItemCount(int itemCount, bool resetPos = true)
        {
            mItemTotalCount = itemCount;
            if (resetPos) Content.anchoredPosition = Vector2.zero;
            Refresh(false);
        }

        public void RefreshAllShownItem() => Refresh(true);

        // Lays out the items in view: a shown item keeps its place unless refreshAll asks the callback again; items that left
        // the view go back to the pool. The content is sized to all items and kept inside its scroll range.
        protected void Refresh(bool refreshAll)
        {
            var old = mShown;
            mShown = new Dictionary<int, TItem>();
            Layout(index =>
            {
                if (old.Remove(index, out var item))
                {
                    if (!refreshAll) return item;
                    Recycle(item);
                }
                return Create(index);
            });
            foreach (var item in old.Values) Recycle(item);
            mLastContentPos = Content.anchoredPosition;
        }

        // Places the content so that the line at 'pos' is at the top (or left) of the view, within the scroll range.
        protected void ScrollTo(float pos, bool horizontal)
        {
            float max = horizontal ? Content.sizeDelta.x - Viewport.width : Content.sizeDelta.y - Viewport.height;
            pos = Mathf.Clamp(pos, 0f, Mathf.Max(0f, max));
            Content.anchoredPosition = horizontal ? new Vector2(-pos, Content.anchoredPosition.y) : new Vector2(Content.anchoredPosition.x, pos);
            Refresh(false);
        }

        protected abstract void Layout(Func<int, TItem> itemAt);
        protected abstract TItem Create(int index);

        protected Vector2 PrefabSize
        {
            get
            {
                var size = ((RectTransform)mItemPrefabDataList[0].mItemPrefab.transform).rect.size;
                return new Vector2(size.x > 0f ? size.x : 100f, size.y > 0f ? size.y : 100f);
            }
        }

        // A drag or a scroll position set from outside moves the content: the items in view follow.
        protected virtual void Update()
        {
            if (mInited && Content.anchoredPosition != mLastContentPos) Refresh(false);
        }
    }

    [RequireComponent(typeof(ScrollRect))]
    public class LoopListView2 : LoopViewBase<LoopListViewItem2>
    {
        Func<LoopListView2, int, LoopListViewItem2> mOnGetItemByIndex;
        readonly Dictionary<int, float> mItemSizes = new Dictionary<int, float>();

        bool IsHorizontal => mScrollRect.horizontal && !mScrollRect.vertical;

        public void InitListView(int itemTotalCount, Func<LoopListView2, int, LoopListViewItem2> onGetItemByIndex)
        {
            mOnGetItemByIndex = onGetItemByIndex;
            InitView(itemTotalCount);
        }

        float SizeAt(int index) => mItemSizes.TryGetValue(index, out var s) ? s : (IsHorizontal ? PrefabSize.x : PrefabSize.y);

        protected override LoopListViewItem2 Create(int index)
        {
            var item = mOnGetItemByIndex(this, index);
            if (item != null) item.ItemIndex = index;
            return item;
        }

        /// <summary>
        /// Items follow one another from the top, or from the left when only horizontal scrolling
        /// is on, with no gap between them; the real SuperScrollView can also arrange them bottom
        /// to top or right to left, and adds the padding set on each prefab entry.
        /// </summary>
        protected override void Layout(Func<int, LoopListViewItem2> itemAt)
        {
            bool h = IsHorizontal;
            float view = h ? Viewport.width : Viewport.height;
            float offset = h ? -Content.anchoredPosition.x : Content.anchoredPosition.y;
            float pos = 0f;
            for (int i = 0; i < mItemTotalCount; i++)
            {
                float size = SizeAt(i);
                if (pos + size <= offset || pos >= offset + view) { pos += size; continue; }
                var item = itemAt(i);
                if (item == null) break;
                var r = item.CachedRectTransform.rect;
                mItemSizes[i] = size = h ? r.width : r.height;
                item.CachedRectTransform.anchoredPosition3D = h ? new Vector3(pos, 0f, 0f) : new Vector3(0f, -pos, 0f);
                mShown[i] = item;
                pos += size;
            }
            Content.sizeDelta = h ? new Vector2(pos, Viewport.height) : new Vector2(Viewport.width, pos);
        }

        public void MovePanelToItemIndex(int itemIndex, float offset = 0f)
        {
            float pos = 0f;
            for (int i = 0; i < itemIndex && i < mItemTotalCount; i++) pos += SizeAt(i);
            ScrollTo(pos - offset, IsHorizontal);
        }
    }

    [RequireComponent(typeof(ScrollRect))]
    public class LoopGridView : LoopViewBase<LoopGridViewItem>
    {
        public GridFixedType mGridFixedType;
        public int mFixedRowOrColumnCount = 1;
        Func<LoopGridView, int, int, int, LoopGridViewItem> mOnGetItemByRowColumn;

        public GridFixedType GridFixedType => mGridFixedType;
        int Lines => (mItemTotalCount + mFixedRowOrColumnCount - 1) / mFixedRowOrColumnCount;
        public int ColumnCount => mGridFixedType == GridFixedType.ColumnCountFixed ? mFixedRowOrColumnCount : Lines;
        public int RowCount => mGridFixedType == GridFixedType.RowCountFixed ? mFixedRowOrColumnCount : Lines;

        public void InitGridView(int itemTotalCount, Func<LoopGridView, int, int, int, LoopGridViewItem> onGetItemByRowColumn)
        {
            mOnGetItemByRowColumn = onGetItemByRowColumn;
            InitView(itemTotalCount);
        }

        // Column-fixed grids fill rows and scroll vertically; row-fixed grids fill columns and scroll horizontally.
        (int row, int column) Cell(int index) => mGridFixedType == GridFixedType.ColumnCountFixed
            ? (index / mFixedRowOrColumnCount, index % mFixedRowOrColumnCount)
            : (index % mFixedRowOrColumnCount, index / mFixedRowOrColumnCount);

        protected override LoopGridViewItem Create(int index)
        {
            var (row, column) = Cell(index);
            var item = mOnGetItemByRowColumn(this, index, row, column);
            if (item != null) { item.ItemIndex = index; item.Row = row; item.Column = column; }
            return item;
        }

        /// <summary>
        /// Every cell takes the first prefab's size, a zero side counting as 100, and cells touch
        /// with no padding, unlike the real grid with its padding settings.
        /// </summary>
        protected override void Layout(Func<int, LoopGridViewItem> itemAt)
        {
            bool byRow = mGridFixedType == GridFixedType.ColumnCountFixed;
            var cell = PrefabSize;
            float lineSize = byRow ? cell.y : cell.x;
            float view = byRow ? Viewport.height : Viewport.width;
            float offset = byRow ? Content.anchoredPosition.y : -Content.anchoredPosition.x;
            int first = Mathf.Max(0, Mathf.FloorToInt(offset / lineSize));
            int last = Mathf.Min(Lines - 1, Mathf.CeilToInt((offset + view) / lineSize) - 1);
            for (int line = first; line <= last; line++)
            {
                for (int k = 0; k < mFixedRowOrColumnCount; k++)
                {
                    int index = line * mFixedRowOrColumnCount + k;
                    if (index >= mItemTotalCount) break;
                    var item = itemAt(index);
                    if (item == null) continue;
                    var (row, column) = Cell(index);
                    item.CachedRectTransform.anchoredPosition3D = new Vector3(column * cell.x, -row * cell.y, 0f);
                    mShown[index] = item;
                }
            }
            Content.sizeDelta = new Vector2(ColumnCount * cell.x, RowCount * cell.y);
        }

        public void MovePanelToItemByIndex(int itemIndex, float offsetX = 0f, float offsetY = 0f)
        {
            var (row, column) = Cell(itemIndex);
            var cell = PrefabSize;
            if (mGridFixedType == GridFixedType.ColumnCountFixed) ScrollTo(row * cell.y - offsetY, false);
            else ScrollTo(column * cell.x - offsetX, true);
        }
    }
}
