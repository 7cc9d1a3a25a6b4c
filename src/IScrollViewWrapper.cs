/// <summary>
/// Which SuperScrollView view a ScrollViewWrapper drives.
/// </summary>
public enum ScrollViewWrapperType
{
    List,
    Grid,
}

/// <summary>
/// What ScrollViewWrapper asks of the list or grid it wraps.
/// </summary>
public interface IScrollViewWrapper
{
    void ScrollToIndex(int index);

    void SetScrollViewCount(int count, bool resetPos = false, bool refresh = false);
}
