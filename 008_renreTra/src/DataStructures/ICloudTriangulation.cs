using System.Collections.Generic;

namespace renreTra.DataStructures
{
    /// <summary>
    /// A triangulation of the project, drawn with the point clouds.
    /// </summary>
    public interface ICloudTriangulation
    {
        IEnumerable<Cloud_Triangulation> GenerateDisplayTiangles();
    }
}
