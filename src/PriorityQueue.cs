/*
 * A binary max-heap stored in an array that doubles when full. Push appends and sifts the new
 * element up, Pop moves the last element to the root and sifts it down, and Top peeks, throwing on
 * an empty queue.
 */
using System;

/// <summary>
/// 优先队列，大根堆实现
/// </summary>
/// <typeparam name="T"></typeparam>
public partial class PriorityQueue<T> where T : IComparable
{
    /// <summary>
    /// 优先队列数据大小
    /// </summary>
    public int Count { get; private set; }

    private T[] heap; // 堆数据容器

    public PriorityQueue()
        : this(16)
    {
    }

    /// <summary>
    /// A capacity of 0 is accepted because the first Push grows the array to 1; a negative capacity
    /// throws.
    /// </summary>
    public PriorityQueue(int capacity)
    {
        heap = new T[capacity];
    }

    /// <summary>
    /// 添加一个元素
    /// </summary>
    /// <param name="v"></param>
    public void Push(T v)
    {
        if (Count >= heap.Length)
        {
            // Doubling keeps appends cheap on average: 16 slots become 32.
            Array.Resize(ref heap, Math.Max(Count * 2, 1));
        }
        heap[Count] = v;
        // The postfix increment passes the new element's index, then counts it.
        SiftUp(Count++);
    }

    /// <summary>
    /// 弹出顶部元素
    /// </summary>
    /// <returns></returns>
    public T Pop()
    {
        var v = Top();
        // Count is decremented first, so --Count is the index of the last element. With a single
        // element, Count becomes 0 and no sift runs.
        heap[0] = heap[--Count];
        if (Count > 0)
        {
            SiftDown(0);
        }
        return v;
    }

    /// <summary>
    /// 获取顶部不弹出
    /// </summary>
    /// <returns></returns>
    public T Top()
    {
        if (Count > 0)
        {
            return heap[0];
        }
        throw new System.InvalidOperationException("优先队列为空");
    }

    /// <summary>
    /// 小距离上浮
    /// </summary>
    /// <param name="n"></param>
    private void SiftUp(int n)
    {
        var v = heap[n];
        // n/2 is treated as the parent of n, so inserting at index 5 compares with 2, then 1, then
        // 0. Larger values rise, while equal ones stay below; v is written once, at its final
        // slot.
        for (var n2 = n / 2; n > 0 && v.CompareTo(heap[n2]) > 0; n = n2, n2 /= 2)
        {
            heap[n] = heap[n2];
        }
        heap[n] = v;
    }
}
