namespace renreTra.DataStructures
{
    /// <summary>
    /// Kinds of objects that the cut and volume tools group alike.
    /// </summary>
    public enum PointCloudColorFilter
    {
        Mesh
    }
}
