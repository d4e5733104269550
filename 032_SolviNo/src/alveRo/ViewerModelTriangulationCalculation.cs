using zalroRia;
using System;
using System.Windows.Media.Media3D;

namespace alveRo
{
    /// <summary>
    /// The viewer model triangulation combines the information packet on how the triangles look
    /// in x-, y- and z-coordinates with the proper functionality of this viewer model.
    /// It's kind of a combination of viewer model and viewer information pocket in one single class.
    /// </summary>
    public class ViewerModelTriangulationCalculation : ViewerModelBase
    {
        #region Private Fields

        /// <summary>
        /// Backing field for Triangulation. It must be set before CalculateExtents is called,
        /// because that method reads it without a null check.
        /// </summary>
        private TriangulationNeighbourTool triangulation;

        #endregion Private Fields

        #region Public Constructors

        /// <summary>
        /// A short standard constructor, since everything happens after the object exists and
        /// only has to be filled.
        /// </summary>
        public ViewerModelTriangulationCalculation()
        { }
        #endregion Public Constructors

        #region Public Properties
        public TriangulationNeighbourTool Triangulation
        {
            get
            {
                return triangulation;
            }
            set
            {
                triangulation = value;
            }
        }
        #endregion Public Properties

        #region Public Methods

        /// <summary>
        /// The extends of a ViewerModel representing a calculated triangulation is determnded by
        /// going through the collection of triangles and dynamically calculating the minimal and
        /// maximal extends.
        /// </summary>
        /// <param name="scaleZ"></param>
        /// <param name="min"></param>
        /// <param name="max"></param>
        public override void CalculateExtents(double scaleZ, ref Point3D min, ref Point3D max)
        {
            // Only triangles flagged IsCurrentlyUsedTriangle count, so unused entries left in
            // NeighbourTriangleList do not affect the bounds.
            for (int i = 0; i < Triangulation.NeighbourTriangleList.Count; i++)
            {
                TriangulationNeighbourTool.NeighbourTriangle triangle = Triangulation.NeighbourTriangleList[i];
                if (triangle.IsCurrentlyUsedTriangle)
                {
                    double p1X = triangle.GetP1().X;
                    double p1Y = triangle.GetP1().Y;
                    double p1Z = triangle.GetP1().Z;
                    double p2X = triangle.GetP2().X;
                    double p2Y = triangle.GetP2().Y;
                    double p2Z = triangle.GetP2().Z;
                    double p3X = triangle.GetP3().X;
                    double p3Y = triangle.GetP3().Y;
                    double p3Z = triangle.GetP3().Z;

                    // Points are first moved into the output coordinate system, and only then is Z
                    // scaled. Scaling first would distort any transform that mixes Z with X or Y.
                    if (CoordSys != null)
                    {
                        CoordSys.TransformOut(ref p1X, ref p1Y, ref p1Z);
                        CoordSys.TransformOut(ref p2X, ref p2Y, ref p2Z);
                        CoordSys.TransformOut(ref p3X, ref p3Y, ref p3Z);
                    }

                    // Z is exaggerated for display. For example, with scaleZ 2, a vertex at Z 10
                    // widens the bounds to Z 20. X and Y are never scaled.
                    p1Z *= scaleZ;
                    p2Z *= scaleZ;
                    p3Z *= scaleZ;

                    // Each axis is folded separately over all three vertices, so min and max stay
                    // the running bounds across every model passed the same references.
                    min.X = Math.Min(min.X, p1X);
                    min.X = Math.Min(min.X, p2X);
                    min.X = Math.Min(min.X, p3X);
                    max.X = Math.Max(max.X, p1X);
                    max.X = Math.Max(max.X, p2X);
                    max.X = Math.Max(max.X, p3X);
                    min.Y = Math.Min(min.Y, p1Y);
                    min.Y = Math.Min(min.Y, p2Y);
                    min.Y = Math.Min(min.Y, p3Y);
                    max.Y = Math.Max(max.Y, p1Y);
                    max.Y = Math.Max(max.Y, p2Y);
                    max.Y = Math.Max(max.Y, p3Y);
                    min.Z = Math.Min(min.Z, p1Z);
                    min.Z = Math.Min(min.Z, p2Z);
                    min.Z = Math.Min(min.Z, p3Z);
                    max.Z = Math.Max(max.Z, p1Z);
                    max.Z = Math.Max(max.Z, p2Z);
                    max.Z = Math.Max(max.Z, p3Z);
                }
            }
        }

        #endregion Public Methods
    }
}
