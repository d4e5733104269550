namespace renreTra.DataStructures
{
    /// <summary>
    /// A triangle vertex that comes from a point cloud; its height colours the triangle.
    /// </summary>
    public class PointCloudPoint : valtenia.VectorGeometry.Point
    {
        public double GetHeight()
        {
            return Z;
        }
    }
}
