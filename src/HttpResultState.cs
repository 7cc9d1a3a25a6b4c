/// <summary>
/// HttpResult的结果状态
/// </summary>
public enum HttpResultState
{
    Finished,
    Error,
}
