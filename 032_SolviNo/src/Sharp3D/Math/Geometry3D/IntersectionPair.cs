using System;

using Sharp3D.Math.Core;

namespace Sharp3D.Math.Geometry3D
{
    #region IntersectionPair struct
    /// <summary>
    /// Represents the outcome of an intersection test.
    /// </summary>
    public struct IntersectionPair
    {
        /// <summary>
        /// The default value of this struct reports that no intersection occurred.
        /// </summary>
        private bool _occurred;
        private Vector3F _point;

        /// <summary>
        /// Constructs an IntersectionPair.
        /// </summary>
        /// <param name="intersectionOccurred">True indicates the intersection occurred.</param>
        /// <param name="intersectionPoint">The intersection point if it occurred.</param>
        public IntersectionPair(bool intersectionOccurred, Vector3F intersectionPoint)
        {
            _occurred = intersectionOccurred;
            // The point is stored as given even when no intersection occurred. Read it only when
            // IntersectionOccurred is true.
            _point = intersectionPoint;
        }

        /// <summary>
        /// True if intersection occurred; false otherwise.
        /// </summary>
        public bool IntersectionOccurred
        {
            get { return _occurred; }
        }

        /// <summary>
        /// Point where intersection occurred; undefined if intersection did
        /// not occur.
        /// </summary>
        public Vector3F IntersectionPoint
        {
            get { return _point; }
        }
    }
    #endregion
}
