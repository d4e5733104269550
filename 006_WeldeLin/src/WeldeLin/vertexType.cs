namespace WeldeLin
{
    /// <summary>
    /// Kind of a vertex height. elevation is 0.
    /// </summary>
    public enum vertexType
    {
        elevation,
        slope,
        interpol,
        depth,
        onlyElevation,
        // where the vertex came from
        connection, pointVertex, tube, onLine, afterDependent, tubeSearch
    }
}
