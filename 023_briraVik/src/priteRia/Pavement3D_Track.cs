/*
 * Holds an ordered list of track segments for one Pavement3D and derives combined geometry from
 * them: a lazily cached 3D polyline, the joined original vertices, drawing, and a tolerance test
 * for whether a vertex matches any segment point. Segments come in as side-shape ranges
 * (TrackSegment) or whole lines (TrackSegmentByLine) and are appended in call order, which is also
 * the order their points are joined. After loading, each side-shape segment is relinked to the
 * parent pavement's current side shape by its stored ID.
 */
using GeometrieManager;
using torvaRel;
using solsaBex;
using lorlaZa;
using caldero;
using zalroRia;
using System;
using System.Collections.Generic;

namespace priteRia
{
    public class Pavement3D_Track : garvotor_interface_drawable, SerializationInterface
    {
        public List<TrackSegmentBase> trackparts = new List<TrackSegmentBase>();
        private GeoObjectPolyline3D trackLine3D;

        /// <summary>
        /// Passed to TrackSegment.RefreshAfterLoad so loaded segments can find their side shape by
        /// ID.
        /// </summary>
        private readonly Pavement3D parentPavement;

        public Pavement3D_Track(Pavement3D parent)
        {
            parentPavement = parent;
        }


        #region Properties

        public GeoObjectPolyline3D TrackLine3D
        {
            get
            {
                // Built on first read and then reused; Clear drops it so the next read rebuilds
                // from the current trackparts.
                if (trackLine3D == null)
                {
                    trackLine3D = GetTrackLine3D();
                }

                return trackLine3D;
            }
        }

        #endregion
        #region Funktionen

        public void Clear()
        {
            trackLine3D = null;
        }

        public void AddTrackSegment(TrackSegment newSeg)
        {
            // The cached TrackLine3D is not reset here, so a polyline read before this call lacks
            // the new segment until Clear runs.
            trackparts.Add(newSeg);
        }

        public void AddLineSegment(CommonDataNamedLine sourceLine)
        {
            TrackSegmentByLine trackSeg = new TrackSegmentByLine(sourceLine);
            trackparts.Add(trackSeg);
        }

        public void DefineSerializationData(SerializationCallback cb)
        {
            cb.HandleVersion(1);
            cb.AddGenericObjectList(trackparts);
            if (cb.IsReadMode())
            {
                // Only TrackSegment entries hold a side-shape reference that must be restored;
                // line-based segments carry their line themselves.
                foreach (TrackSegmentBase tbase in trackparts)
                {
                    if (tbase is TrackSegment seg)
                    {
                        seg.RefreshAfterLoad(parentPavement);
                    }
                }
            }
        }

        public bool IsOnTrack(CommonDataLineVertex vertex)
        {
            foreach (TrackSegmentBase trackSeg in trackparts)
            {
                foreach (constrainedTriangulationVertex cTVertex in trackSeg.GetPointList())
                {
                    if (EqualsManhatten(vertex, cTVertex))
                    {
                        return true;
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Each axis is compared separately against a 0.001 tolerance: (1.0, 2.0, 3.0) matches
        /// (1.0008, 2.0, 3.0) but not (1.002, 2.0, 3.0).
        /// </summary>
        private bool EqualsManhatten(CommonDataLineVertex vertex, constrainedTriangulationVertex cTvertex)
        {
            if (Math.Abs(vertex.X - cTvertex.X) > 0.001) { return false; }
            if (Math.Abs(vertex.Y - cTvertex.Y) > 0.001) { return false; }
            if (Math.Abs(vertex.Z - cTvertex.Z) > 0.001) { return false; }
            
            return true;
        }

        public bool drawObject(localDisplayList graphiclist)
        {
            foreach (TrackSegmentBase trackSeg in trackparts)
            {
                trackSeg.drawObject(graphiclist);
            }

            return true;
        }

        public GeoObjectPolyline3D GetTrackLine3D()
        {
            GeoObjectPolyline3D polyline = new GeoObjectPolyline3D();

            foreach (TrackSegmentBase segment in trackparts)
            {
                var tsegPoints = segment.GetGeoPoints3D();
                // Points are appended exactly as each segment returns them, so a point shared by
                // the end of one segment and the start of the next appears twice.
                polyline.PL.AddRange(tsegPoints);
            }

            return polyline;
        }

        public List<CommonDataLineVertex> GetOriVertexList()
        {
            var ret = new List<CommonDataLineVertex>();

            foreach (TrackSegmentBase segment in trackparts)
            {
                var t = segment.GetOriVertexList();
                ret.AddRange(t);
            }

            return ret;
        }

        #endregion
    }
}
