/*
 * Describes one stretch of a track as a range along a side shape's line, from a start vertex to an
 * end vertex, optionally walked in reverse. The vertex range is recomputed on every call by
 * scanning the side shape's line, and the point, geometry and drawing methods all build on that
 * scan. Only the side shape's GUID is persisted; after loading, RefreshAfterLoad looks the shape
 * up on the pavement and swaps the loaded start and end copies for the matching vertex objects of
 * its line.
 */
using GeometrieManager;
using ixderen;
using torvaRel;
using lorlaZa;
using caldero;
using fennoNor;
using fennoNor.garvotor_customComparer;
using zalroRia;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;

namespace priteRia
{
    public class TrackSegment : TrackSegmentBase, SerializationInterface, garvotor_interface_drawable
    {
        private PavementSideShape connectedSideShape;
        public CommonDataLineVertex endPoint;
        /// <summary>
        /// Stored form of the side-shape link: on write it is taken from connectedSideShape, on
        /// read it is what RefreshAfterLoad resolves.
        /// </summary>
        private Guid sideShapeID = Guid.Empty;
        public CommonDataLineVertex startPoint;
        public bool isRightTrack;
        public bool isAgainstDirection;

        #region ctor

        public TrackSegment(PavementSideShape internalBorder, CommonDataLineVertex startPoint, CommonDataLineVertex endPoint, bool isRight)
        {
            this.connectedSideShape = internalBorder;
            this.startPoint = startPoint;
            this.endPoint = endPoint;
            this.isRightTrack = isRight;
        }

        public TrackSegment() { }


        #endregion
        #region Properties

        public PavementSideShape ConnectedSideShape
        {
            get { return connectedSideShape; }
            set { connectedSideShape = value; }
        }

        #endregion
        #region Funktionen

        public override void DefineSerializationData(SerializationCallback cb)
        {
            cb.HandleVersion(1);
            cb.AddBool(ref isAgainstDirection);
            cb.AddBool(ref isRightTrack);
            if (cb.IsWriteMode())
            {
                // Write mode needs connectedSideShape set, since its ID is read here.
                sideShapeID = connectedSideShape.sideShapeID;
            }
            sideShapeID = cb.AddGUID(sideShapeID);
            startPoint = cb.AddObjectNullable<CommonDataLineVertex>(startPoint);
            endPoint = cb.AddObjectNullable<CommonDataLineVertex>(endPoint);
        }

        public void RefreshAfterLoad(Pavement3D parent) // refresh this trackSegment with data from the current sideShape, vertices needs sync
        {
            // Leaves connectedSideShape null when no shape with this ID exists; start and end then
            // keep their loaded copies.
            connectedSideShape = parent.GetSideShapeByID(sideShapeID);
            if (connectedSideShape != null)
            {
                // Vertices are keyed by their exact X, Y and Z, so a loaded copy with identical
                // coordinates finds the line's own instance; if two line vertices share
                // coordinates, the set keeps the first.
                var comparer =
                    ProxyEqualityComparer.Create<CommonDataLineVertex, (double X, double Y, double Z)>(v =>
                        (v.X, v.Y, v.Z));

                // HashSet aufbauen (ignoriert doppelte, die nach obiger Projektion entstehen würden)
                var set = connectedSideShape.OriginalLine.VertexList.ToHashSet(comparer);
                // A point with no exact match keeps its loaded instance.
                if (set.TryGetValue(startPoint, out var v1))
                {
                    startPoint = v1;
                }
                if (set.TryGetValue(endPoint, out var v2))
                {
                    endPoint = v2;
                }
            }
        }

        public override bool drawObject(localDisplayList graphiclist)
        {
            List<constrainedTriangulationVertex> tVertex = GetPointList();

            graphiclist.AddColorDef(Color.Magenta);
            graphiclist.AddAdaptiveModesOff();

            // Starting at 1 pairs each point with its predecessor, so with fewer than two points
            // only the colour and mode settings are added.
            for (int i = 1; i < tVertex.Count; i++)
            {
                graphiclist.AddLine2D(tVertex[i - 1], tVertex[i], 0.8);
            }

            return true;
        }

        public void drawPoints()
        {
            localDisplayList graphiclist = (localDisplayList)baseModuleInterface._Instance.graphicConnection.GL;

            graphiclist.AddColorDef(Color.Magenta);

            // Marks every vertex of the whole side-shape line with a 0.3 circle, not just the
            // selected range, and links each circle to its vertex object.
            foreach (CommonDataLineVertex vertex in this.connectedSideShape.OriginalLine.VertexList)
            {
                {
                    graphiclist.AddCircle2D(vertex.X, vertex.Y, 0.3);
                    graphiclist.SetConnectedObject(vertex);
                }
            }

            baseModuleInterface._Instance.graphicConnection.RedrawTemp();
        }

        public bool isReady(bool isTotal, out string msgg)
        {
            if (this.connectedSideShape == null)
            {
                msgg = @"A select side shape is needed";
                return false;
            }

            // A total segment spans the whole line: start and end are overwritten with its first
            // and last vertex before the null checks.
            if (isTotal)
            {
                this.startPoint = this.connectedSideShape.OriginalLine.VertexList[0];
                this.endPoint = this.connectedSideShape.OriginalLine.VertexList.Last();
            }

            if (this.startPoint == null)
            {
                msgg = @"A start point is needed";
                return false;
            }
            if (this.endPoint == null)
            {
                msgg = @"A end point is needed";
                return false;
            }

            msgg = @"";
            return true;
        }

        public override string ToString()
        {
            string ret = "";
            if (this.connectedSideShape != null)
            {
                ret = "Side: " + connectedSideShape.OriginalLine.Name;
            }

            if (this.startPoint != null)
            {
                ret += @" - Start";
            }

            if (this.endPoint != null)
            {
                ret += @" - Ende";
            }

            return ret;
        }

        public override List<constrainedTriangulationVertex> GetPointList()
        {
            List<CommonDataLineVertex> ori = GetOriVertexList();

            List<constrainedTriangulationVertex> ret = new List<constrainedTriangulationVertex>();

            foreach (CommonDataLineVertex vertex in ori)
            {
                ret.Add(new constrainedTriangulationVertex(vertex.X, vertex.Y, vertex.Z));
            }

            return ret;
        }

        public override List<CommonDataLineVertex> GetOriVertexList()
        {
            List<CommonDataLineVertex> ret = new List<CommonDataLineVertex>();

            CommonDataLineVertex start = startPoint;
            CommonDataLineVertex end = endPoint;
            var srcLine = this.connectedSideShape.OriginalLine;
            // Against direction, start and end swap roles and the scan runs over a reversed copy
            // of the vertex list; the side shape's line itself is left unchanged.
            if (isAgainstDirection)
            {
                start = endPoint;
                end = startPoint;
                srcLine = new CommonDataNamedLine();
                for (int i = this.connectedSideShape.OriginalLine.VertexList.Count - 1; i > -1; i--)
                {
                    srcLine.VertexList.Add(this.connectedSideShape.OriginalLine.VertexList[i]);
                }
            }

            // Collects from the first vertex equal in X and Y to start through the first one equal
            // to end. With line A, B, C, D, startPoint B and endPoint D this gives B, C, D;
            // against direction it scans D, C, B, A from D to B and gives D, C, B.
            bool startFound = false;
            foreach (CommonDataLineVertex vertex in srcLine.VertexList)
            {
                if (valtenia.VectorGeometry.Point.ExactPointEquality2D.Equals(vertex, start))
                {
                    startFound = true;
                }

                if (startFound)
                {
                    ret.Add(vertex);
                }

                // The end test runs even before start is found, so an end vertex met first stops
                // the scan with an empty list; an end never met lets the scan run to the line's
                // last vertex.
                if (valtenia.VectorGeometry.Point.ExactPointEquality2D.Equals(vertex, end))
                {
                    break;
                }
            }

            return ret;
        }

        public override List<GeoPoint3D> GetGeoPoints3D()
        {
            List<GeoPoint3D> ret = new List<GeoPoint3D>();

            foreach (constrainedTriangulationVertex ctVertex in GetPointList())
            {
                ret.Add(new GeoPoint3D(ctVertex));
            }

            return ret;
        }

        #endregion
    }
}
