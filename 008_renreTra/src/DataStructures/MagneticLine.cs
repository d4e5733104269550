/*
 * Keeps a magnetic line as one ordered list in which vertices and segments alternate (vertex,
 * segment, vertex, ...), grows and trims it only at the end, and draws it. AddNextLineSegment
 * appends a segment plus its end vertex, adding a start vertex first when the list is empty, and
 * RemoveLastLineSegment undoes that. drawObject first re-links every segment to its neighbouring
 * vertices, then gathers each segment's selected and error points and draws them on top of the
 * entries. Serialization writes only a version number, not the entries.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using caldero;
using lorlaZa;
using System.Drawing;

namespace renreTra.DataStructures
{
    public class MagneticLine : SerializationInterface, garvotor_interface_drawable
    {
        /// <summary>
        /// Even indices hold vertices and odd indices hold segments, so the list starts and ends
        /// with a vertex; SetSegmentVertexConnection and GetLastVertex throw when this layout is
        /// broken.
        /// </summary>
        private List<MagneticLineEntryBase> m_magneticLine = new List<MagneticLineEntryBase>();

        public MagneticLine()
        {
            ;
        }

        /// <summary>
        /// Defines Data Elements to be serialized
        /// </summary>
        public void DefineSerializationData(SerializationCallback cb)
        {
            cb.HandleVersion(1);
        }

        public bool drawObject(localDisplayList GL)
        {
            // Runs before anything is drawn, so a malformed list throws here and nothing from this
            // call reaches GL.
            SetSegmentVertexConnection();

            List<LocalCloudPointNamed> FilterPoints = new List<LocalCloudPointNamed>();
            List<LocalCloudPointNamed> selectedErrorPoints = new List<LocalCloudPointNamed>();
            foreach (var obj in m_magneticLine)
            {
                if (obj is MagneticLineEntrySegmentBase)
                {
                    var localSeg = obj as MagneticLineEntrySegmentBase;
                    // Called before the segment's point lists are read, the same order
                    // GetLocalVertexList uses.
                    localSeg.SideOffsetChanged();

                    FilterPoints.AddRange(localSeg.SelectedPoints);
                    selectedErrorPoints.AddRange(localSeg.ErrorPoints);
                }
                // Vertices are drawn too, although MagneticLineEntryVertex.drawObject draws
                // nothing and only returns true.
                bool drawOk = obj.drawObject(GL);
            }

            GL.AddLineWidth(2.0);
            GL.AddColorDef(Color.Magenta);
            // One polyline runs through all segments' selected points in list order, so the last
            // point of one segment joins the first point of the next; with fewer than two points
            // no line is added.
            for (int i = 1; i < FilterPoints.Count; ++i)
            {
                GL.AddLine2D(FilterPoints[i - 1].XCoord2D, FilterPoints[i - 1].YCoord2D, FilterPoints[i].XCoord2D, FilterPoints[i].YCoord2D);
            }

            GL.AddBorderFillModes(true, true);
            GL.AddColorDef(Color.Red, Color.YellowGreen);
            foreach (var point in selectedErrorPoints)
            {
                GL.AddPoint2D(point.XCoord2D, point.YCoord2D, 15, 2);
            }

            return true;
        }

        public void SetSegmentVertexConnection()
        {
            // A segment at index 0 or at the last index makes the neighbour lookup throw
            // ArgumentOutOfRangeException.
            for (int i = 0; i < m_magneticLine.Count; ++i)
            {
                var obj = m_magneticLine[i] as MagneticLineEntrySegmentBase;
                if (obj != null)
                {
                    var prevVertex = m_magneticLine[i - 1] as MagneticLineEntryVertex;
                    if (prevVertex != null)
                    {
                        var nextVertex = m_magneticLine[i + 1] as MagneticLineEntryVertex;
                        if (nextVertex != null)
                        {
                            obj.StartVertex = prevVertex;
                            obj.EndVertex = nextVertex;
                            continue;
                        }
                    }
                    throw new Exception("Consecutive vertex - segment - vertex structure not provided!");
                }
            }
        }

        /// <summary>
        /// Last() throws InvalidOperationException on an empty list; a trailing segment throws the
        /// exception below.
        /// </summary>
        public MagneticLineEntryVertex GetLastVertex()
        {
            var obj = m_magneticLine.Last() as MagneticLineEntryVertex;
            if (obj != null)
            {
                return obj;
            }
            throw new Exception("Last entry in Magnetic Line not a vertex type!");
        }

        /// <summary>
        /// Scans from the end, so a list holding only a start vertex, as left by
        /// StartNewLineWithVertex, returns null.
        /// </summary>
        public MagneticLineEntrySegmentBase GetLastSegment()
        {
            for (int i = m_magneticLine.Count - 1; i >= 0; i--)
            {
                var obj = m_magneticLine[i] as MagneticLineEntrySegmentBase;
                if (obj != null)
                {
                    return obj;
                }
            }
            return null;
        }
        /// <summary>
        /// Gathers the same points that drawObject connects, but without re-linking vertices or
        /// drawing anything.
        /// </summary>
        public List<LocalCloudPointNamed> GetLocalVertexList()
        {
            List<LocalCloudPointNamed> FilterPoints = new List<LocalCloudPointNamed>();
            foreach (var obj in m_magneticLine)
            {
                var localSeg = obj as MagneticLineEntrySegmentBase;
                if (localSeg != null)
                {
                    localSeg.SideOffsetChanged();
                    FilterPoints.AddRange(localSeg.SelectedPoints);
                }
            }
            return FilterPoints;
        }

        public bool HasData()
        {
            // Three entries are vertex, segment, vertex, which is one complete segment; a lone
            // start vertex does not count as data.
            return m_magneticLine.Count > 2;
        }


        /// <summary>
        /// Example: empty list -&gt; [V0, S1, V1], returning S1; calling again gives [V0, S1, V1,
        /// S2, V2] with S2 taking S1's width. If the list ends with a segment, GetLastVertex throws
        /// before anything is added.
        /// </summary>
        public MagneticLineEntryBase AddNextLineSegment()
        {
            MagneticLineEntrySegmentBase lastSegmentBase = null;
            MagneticLineEntryVertex lastVertex = null;
            MagneticLineEntryVertex nextVertex = null;

            if (m_magneticLine.Count == 0)
            {
                lastVertex = new MagneticLineEntryVertex();
                m_magneticLine.Add(lastVertex);
            }
            else
            {
                lastVertex = GetLastVertex();
                lastSegmentBase = GetLastSegment();
            }

            var segment = new MagneticLineEntrySegmentLine();
            // Null for the first segment, so that segment keeps the default width of a new
            // MagneticLineEntrySegmentLine.
            if (lastSegmentBase != null)
            {
                segment.SegmentWidth = lastSegmentBase.SegmentWidth;
            }
            m_magneticLine.Add(segment);
            nextVertex = new MagneticLineEntryVertex();
            m_magneticLine.Add(nextVertex);
            segment.StartVertex = lastVertex;
            segment.EndVertex = nextVertex;

            return segment;
        }

        /// <summary>
        /// Pops a trailing vertex, then a trailing segment, each only when the entry has that type.
        /// Example: [V0, S1, V1] -&gt; [V0], and a lone [V0] -&gt; [].
        /// </summary>
        public void RemoveLastLineSegment()
        {
            if (m_magneticLine.Count == 0)
                return;

            var lastvertex = m_magneticLine.Last() as MagneticLineEntryVertex;
            if (lastvertex != null)
            {
                bool ok = m_magneticLine.Remove(lastvertex);
            }
            // Guards the second Last(), which would throw on a list the first removal emptied.
            if (m_magneticLine.Count == 0)
                return;


            var lastLocalSeg = m_magneticLine.Last() as MagneticLineEntrySegmentBase;
            if (lastLocalSeg != null)
            {
                bool ok = m_magneticLine.Remove(lastLocalSeg);
            }
        }

        /// <summary>
        /// Drops the whole line; HasData stays false until AddNextLineSegment adds a segment after
        /// this vertex.
        /// </summary>
        public MagneticLineEntryVertex StartNewLineWithVertex()
        {
            m_magneticLine.Clear();
            var startVertex = new MagneticLineEntryVertex();
            m_magneticLine.Add(startVertex);
            return startVertex;
        }

        /// <summary>
        /// Stops at the first segment that reports the point; vertices are never asked.
        /// </summary>
        public bool ContainsSelectedPoint(LocalCloudPointNamed point)
        {
            foreach (var obj in m_magneticLine)
            {
                var localSeg = obj as MagneticLineEntrySegmentBase;
                if (localSeg != null)
                {
                    if (localSeg.ContainsSelectedPoint(point))
                        return true;
                }
            }
            return false;
        }
    }
}
