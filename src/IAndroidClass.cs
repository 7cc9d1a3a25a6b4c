/// <summary>
/// Android调用类的标记接口，AndroidClass 及其子类实现它
/// </summary>
public interface IAndroidClass
{
}
