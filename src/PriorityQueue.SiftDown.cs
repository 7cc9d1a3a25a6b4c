using System;

/// <summary>
/// 优先队列，大根堆实现（下沉部分）
/// </summary>
/// <typeparam name="T"></typeparam>
public partial class PriorityQueue<T> where T : IComparable
{
    /// <summary>
    /// 大距离下沉
    /// </summary>
    /// <param name="n"></param>
    private void SiftDown(int n)
    {
        // Same layout as SiftUp: the parent of n is n / 2, so the root's only child is 1 and the
        // children of n > 0 are 2n and 2n + 1. Equal items never sink.
        var v = heap[n];
        for (var n2 = n == 0 ? 1 : n * 2; n2 < Count; n = n2, n2 *= 2)
        {
            if (n > 0 && n2 + 1 < Count && heap[n2 + 1].CompareTo(heap[n2]) > 0)
            {
                n2++;
            }
            if (v.CompareTo(heap[n2]) >= 0)
            {
                break;
            }
            heap[n] = heap[n2];
        }
        heap[n] = v;
    }
}
