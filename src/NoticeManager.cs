/*
 * Keeps a static table that maps each NoticeDefine to an ordered list of callbacks, for publish
 * and subscribe between components. Registering puts a callback at the end of its notice's list.
 * Sending calls a snapshot of that list in order with the given arguments. Removing takes out one
 * matching entry, and ClearAll drops every list at once.
 */
using System.Collections.Generic;

public static class NoticeManager
{
    /// <summary>
    /// 注册通知
    /// </summary>
    /// <param name="delegateObj">回调函数</param>
    /// <param name="notice">通知名</param>
    public static void RegisterNotice(NoticeDefine notice, NoticeDelegate delegateObj)
    {
        // A null callback is ignored, so lists never hold null.
        if (delegateObj == null)
            return;

        // The first registration for a notice creates its list, which stays in the dictionary even
        // after it becomes empty.
        if(!noticeDict.TryGetValue(notice, out var delegateList))
        {
            delegateList = new List<NoticeDelegate>();
            noticeDict.Add(notice, delegateList);
        }

        //移除重复的通知委托
        CheckRepeatRegister(delegateList, delegateObj);

        //将通知委托加入通知列表的尾部
        delegateList.Add(delegateObj);
    }

    /// <summary>
    /// 删除通知
    /// </summary>
    /// <param name="delegateObj">回调函数</param>
    /// <param name="notice">通知名</param>
    public static void RemoveNotice(NoticeDefine notice, NoticeDelegate delegateObj)
    {
        if (delegateObj == null)
            return;

        noticeDict.TryGetValue(notice, out var delegateList);

        //通知列表不存在
        if (delegateList == null)
        {
            // An unknown notice, or a callback that is not registered, leaves everything
            // unchanged.
            return;
        }

        //遍历事件列表
        for (int i = 0; i < delegateList.Count; i++)
        {
            //找到
            if (delegateList[i] == delegateObj)
            {
                //移除
                delegateList.RemoveAt(i);
                return;
            }
        }
    }

    /// <summary>
    /// 发送通知
    /// </summary>
    /// <param name="args">通知参数</param>
    /// <param name="notice">通知名</param>
    public static void SendNotice(NoticeDefine notice, params object[] args)
    {
        noticeDict.TryGetValue(notice, out var delegateList);

        //当前没有被任何对象接收，直接返回
        if (delegateList == null || delegateList.Count == 0)
        {
            return;
        }

        //遍历事件列表的副本，回调中注册或删除通知不影响本次发送
        var sendList = delegateList.ToArray();
        for (int i = 0; i < sendList.Length; i++)
        {
            // Calls are made in registration order. If one callback throws, the callbacks after it
            // in the snapshot are not called.
            sendList[i](args);
        }
    }

    public static void ClearAll()
    {
        // Drops every notice and its callbacks at once.
        noticeDict.Clear();
    }
    /// <summary>
    /// 通知类型定义
    /// </summary>
    /// <param name="args"></param>
    public delegate void NoticeDelegate(params object[] args);

    /// <summary>
    /// 通知Dictionary
    /// </summary>
    public static Dictionary<NoticeDefine, List<NoticeDelegate>> noticeDict = new Dictionary<NoticeDefine, List<NoticeDelegate>>();

    /// <summary>
    /// 重复添加检测。如果已经存在于事件列表中，则先移除，确保添加到列表尾部
    /// </summary>
    /// <param name="list">列表</param>
    /// <param name="delegateObj">通知对象</param>
    public static void CheckRepeatRegister(List<NoticeDelegate> list, NoticeDelegate delegateObj)
    {
        //通知列表中存在
        if (list.Find(deleObj => deleObj == delegateObj) != null)
        {
            list.Remove(delegateObj);
        }
    }
}
