/// <summary>
/// 发布版本：正式地址或测试地址
/// </summary>
public enum SDKManagerUrlMode
{
    Release,
    Debug,
}
