using System.Collections.Generic;


namespace GeometrieManager
{
    /// <summary>
    /// Collects manhole pit edge sets. startManholePit stores the first left/right point pair, and
    /// closeManholePit finishes that pending pit with a second pair and appends it to
    /// manHolePitList.
    /// </summary>
    public class pitBreakLineContainer
    {
        public GeoObjectPolyline3D leftLine = new GeoObjectPolyline3D();
        public GeoObjectPolyline3D rightLine = new GeoObjectPolyline3D();

        /// <summary>
        /// Stays null until the first closeManholePit call creates it.
        /// </summary>
        public List<manHolePitEdges> manHolePitList;

        /// <summary>
        /// Pit opened by startManholePit that is still waiting for its second point pair.
        /// </summary>
        private manHolePitEdges actEdgeContainer;

        public pitBreakLineContainer()
        { }


        public void startManholePit(GeoPoint3D leftPoint, GeoPoint3D rightPoint)
        {
            actEdgeContainer = new manHolePitEdges(leftPoint, rightPoint);
        }

        /// <summary>
        /// Returns false and adds nothing when no pit has been started, though the list is still
        /// created in that case.
        /// </summary>
        public bool closeManholePit(GeoPoint3D leftPoint, GeoPoint3D rightPoint, double zPit, bool createMiniPit)
        {
            if (manHolePitList == null)
            {
                manHolePitList = new List<manHolePitEdges>();
            }

            if (actEdgeContainer != null)
            {
                actEdgeContainer.createBySecondPair(leftPoint, rightPoint, zPit, createMiniPit);
                manHolePitList.Add(actEdgeContainer);
                return true;
            }
            return false;
        }
    }

    /// <summary>
    /// Holds one pit. The first point pair from the constructor and the second pair from
    /// createBySecondPair form a head outline and, optionally, a bottom outline joined to it by
    /// edge lines.
    /// </summary>
    public class manHolePitEdges
    {
        GeoPoint3D leftPointOne;
        GeoPoint3D rightPointOne;

        public GeoObjectPolyline3D bottomLine;
        public List<GeoObjectPolyline3D> edgeList = new List<GeoObjectPolyline3D>();

        public manHolePitEdges(GeoPoint3D leftPoint, GeoPoint3D rightPoint)
        {
            leftPointOne = leftPoint;
            rightPointOne = rightPoint;
        }

        public void createBySecondPair(GeoPoint3D leftPoint, GeoPoint3D rightPoint, double zAbs, bool createMiniPit)
        {
            // Vertices are added in ring order (first left, first right, second right, second
            // left), so the four corners are visited around the outline.
            GeoObjectPolyline3D headLine = new GeoObjectPolyline3D();

            headLine.PL.Add(leftPointOne);
            headLine.PL.Add(rightPointOne);
            headLine.PL.Add(rightPoint);
            headLine.PL.Add(leftPoint);

            bool closeOk = headLine.Close();

            // Without createMiniPit, bottomLine stays null and edgeList stays empty.
            if (createMiniPit)
            {
                bottomLine = headLine.CreateParallel(0.01, true);
                // zAbs sets one height for the whole bottom outline.
                bottomLine.setHorizontalZ(zAbs);

                GeoObjectPolyline3D edgeLine;

                // Pairs each head vertex with the bottom vertex at the same index, so bottomLine
                // must have at least as many vertices as headLine.
                for (int i = 0; i < headLine.PL.Count; i++)
                {
                    edgeLine = new GeoObjectPolyline3D();
                    edgeLine.PL.Add(headLine.PL[i].createCopy());
                    edgeLine.PL.Add(bottomLine.PL[i]);

                    this.edgeList.Add(edgeLine);
                }

            }

        }
    }
    /// <summary>
    /// Container-Class for the positions of the polyline-Vertices along the line, horizontal perpendicular offset to the station line and absolute height
    /// </summary>
    public class VertexStation
    {
        /// <summary>
        /// position at the line, meter
        /// </summary>
        public double stationVal;
        /// <summary>
        /// offset of the related vertex, to the station line
        /// </summary>
        public double midDirection;
        /// <summary>
        /// Related vertex of the polyline
        /// </summary>
        public GeoPoint3D vertex;

    /// <summary>
    /// Stores station, offset and vertex exactly as given.
    /// </summary>
    public VertexStation(double stat, double dir, GeoPoint3D v)
    {
        stationVal = stat;
        midDirection = dir;
        vertex = v;
    }
}

}
