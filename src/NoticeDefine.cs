/// <summary>
/// 通知名定义，NoticeManager 以它为键；发送通知的代码在此加入自己的通知名
/// </summary>
public enum NoticeDefine
{
}
