/// <summary>
/// 渠道
/// </summary>
public enum QuDaoType
{
    Official,
    DouYin,
    KuaiShou,
}
