/*
 * Holds the link between two navigation points. It stores the starting point and the connected
 * point, an arc and a distance value for each end, and three point-to-point distances: total, 2D
 * and height. It is a plain data holder with no logic. The constructors fill only some fields, and
 * the rest are set through the properties. Serialization reports only a version number and no
 * field.
 */
using System;
using GeometrieManager;
using caldero;

namespace privanex
{
    public class NamedPointEdge : SerializationInterface
    {

        #region Attribute
        private NavigationPoint currentPoint;

        private double currentPointArc;
        private double currentPointDistance;

        private NavigationPoint connectedPoint;
        private double connectedPointArc;
        private double connectedPointDistance;
        private double pointToPointDistance;
        private double pointToPointDistance2D;
        private double pointToPointDistanceheight;
        #endregion Attribute
        #region Interfaces

        #region SerializationInterface
        /// <summary>
        /// Only version 1 is handed to the callback, and no field is added to it, so none of the
        /// points, arcs or distances pass through this method.
        /// </summary>
        public virtual void DefineSerializationData(SerializationCallback cb)
        {
            cb.HandleVersion(1);
        }
        #endregion SerializationInterface

        #endregion Interfaces
        #region Eigenschaften

        public double CurrentPointArc
        {
            get { return currentPointArc; }
            set { currentPointArc = value; }
        }

        public double CurrentPointDistance
        {
            get { return currentPointDistance; }
            set { currentPointDistance = value; }
        }

        public double ConnectedPointArc
        {
            get { return connectedPointArc; }
            set { connectedPointArc = value; }
        }

        public double ConnectedPointDistance
        {
            get { return connectedPointDistance; }
            set { connectedPointDistance = value; }
        }

        /// <summary>
        /// pointToPointDistance is the only distance that both constructors set; the 2D and height
        /// distances are filled only through their own setters.
        /// </summary>
        public double _PointToPointDistance
        {
            get { return pointToPointDistance; }
            set { pointToPointDistance = value; }
        }
        public double _PointToPointDistanceHeight
        {
            get { return pointToPointDistanceheight; }
            set { pointToPointDistanceheight = value; }
        }

        public double _PointToPointDistance2D
        {
            get { return pointToPointDistance2D; }
            set { pointToPointDistance2D = value; }
        }

        public NavigationPoint _CurrentPoint
        {
            get { return currentPoint; }
            set { currentPoint = value; }
        }

        public NavigationPoint _ConnectedPoint
        {
            get { return connectedPoint; }
            set { connectedPoint = value; }
        }
        #endregion Eigenschaften
        #region Constructors
        public NamedPointEdge() { }

        /// <summary>
        /// This short form leaves both arc/distance pairs and the 2D and height distances at their
        /// default of 0.
        /// </summary>
        public NamedPointEdge(NavigationPoint currentPoint, NavigationPoint edgePoint, double distance)
        {
            this.currentPoint = currentPoint;
            this.connectedPoint = edgePoint;
            this.pointToPointDistance = distance;
        }


        /// <summary>
        /// Fills every field except the 2D and height distances, which stay 0 until
        /// _PointToPointDistance2D or _PointToPointDistanceHeight is assigned.
        /// </summary>
        public NamedPointEdge(NavigationPoint currentPoint, double currentArc, double currentDistance, NavigationPoint edgePoint, double connectArc, double connectDistance, double distance)
        {
            this.currentPoint = currentPoint;

            this.currentPointArc = currentArc;
            this.currentPointDistance = currentDistance;

            this.connectedPoint = edgePoint;

            this.connectedPointArc = connectArc;
            this.connectedPointDistance = connectDistance;

            this.pointToPointDistance = distance;

        }

        #endregion Constructors
    }
}
