namespace valtenia
{
    /// <summary>
    /// Range of values of the geometry library. The callers only name the type (to keep it apart from
    /// other Range types); none of its members is called.
    /// </summary>
    public class Range
    {
    }
}
