namespace solsaBex
{
    /// <summary>
    /// A graphic view of the common data; callers cast it to the view class they handle.
    /// </summary>
    public interface ICommonDataGraphicView
    {
    }
}
