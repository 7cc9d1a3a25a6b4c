/// <summary>
/// 游戏特殊版本
/// </summary>
public enum SpecialVersion
{
    Normal,
}
