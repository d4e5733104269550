/*
 * Holds the data for a 2D cut tool and its export, and links settings to files. Segment classes
 * keep points tested against a strip around a line. Points inside the strip are accepted; points
 * just outside it are recorded as errors. Accepted points are ordered by their distance from the
 * start vertex. Export wrappers copy cloud points and lines and shift them by a base offset, while
 * status writes go back to the source objects. FileLink stores a file choice that a DevExpress
 * combo box edits.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using valtenia.VectorGeometry;
using DevExpress.XtraLayout;
using torvaRel;
using solsaBex;
using fennoNor.garvotor_fileManager;
using lorlaZa;
using renreTra.Functions;
using telsaLor;
using caldero;
using fennoNor;
using zalroRia;

namespace renreTra.DataStructures
{
    /// <summary>
    /// Base segment between two vertices. It holds the accepted, sorted and rejected point lists
    /// that subclasses fill through CheckPointInSegment and AddErrorPoint.
    /// </summary>
    public class MagneticLineEntrySegmentBase : MagneticLineEntryBase
    {
        private double m_SegmentSideOffset;
        private MagneticLineEntryVertex m_StartVertex;
        private MagneticLineEntryVertex m_EndVertex;
        private bool m_IsDraggingSegment;
        /// <summary>
        /// Full width of the accepted strip. The line subclass accepts up to half of it on either
        /// side of the base line.
        /// </summary>
        private double m_SegmentWidth = 1.0;

        private List<LocalCloudPointNamed> m_AcceptedPoints = new List<LocalCloudPointNamed>();
        /// <summary>
        /// Only ever cleared here. Accepted points are sorted in place in m_AcceptedPoints.
        /// </summary>
        private List<LocalCloudPointNamed> m_SortPoints = new List<LocalCloudPointNamed>();
        private List<LocalCloudPointNamed> m_RejectedPoints = new List<LocalCloudPointNamed>();

        public MagneticLineEntrySegmentBase(MagneticLineEntryVertex endVertex = null)
        {
            m_EndVertex = endVertex;
        }

        public double SegmentWidth
        {
            get { return m_SegmentWidth; }
            set { m_SegmentWidth = value; }
        }

        public double SegmentSideOffset
        {
            get { return m_SegmentSideOffset; }
            // Setting the offset calls SideOffsetChanged, which lets subclasses drop geometry
            // cached for the old offset.
            set { m_SegmentSideOffset = value; SideOffsetChanged(); }
        }

        public IReadOnlyList<LocalCloudPointNamed> SelectedPoints
        {
            get { return m_AcceptedPoints.AsReadOnly(); }
        }

        public IReadOnlyList<LocalCloudPointNamed> ErrorPoints
        {
            get { return m_RejectedPoints.AsReadOnly(); }
        }

        public MagneticLineEntryVertex StartVertex
        {
            get { return m_StartVertex; }
            set { m_StartVertex = value; }
        }

        public MagneticLineEntryVertex EndVertex
        {
            get { return m_EndVertex; }
            set { m_EndVertex = value; }
        }

        public bool IsDraggingSegment
        {
            get { return m_IsDraggingSegment; }
            set { m_IsDraggingSegment = value; }
        }

        public virtual void SideOffsetChanged()
        {
        }

        public void ClearAllPointlists()
        {
            m_AcceptedPoints.Clear();
            m_RejectedPoints.Clear();
            m_SortPoints.Clear();
        }

        public void AddSelectedPoints(List<LocalCloudPointNamed> selpoints)
        {
            m_AcceptedPoints.AddRange(selpoints);
        }

        public override void DefineSerializationData(SerializationCallback cb)
        {
            cb.HandleVersion(1);
            base.DefineSerializationData(cb);
        }

        public bool ContainsSelectedPoint(LocalCloudPointNamed point)
        {
            return m_AcceptedPoints.Contains(point);
        }

        /// <summary>
        /// The base version rejects every point with a sort distance of 0. Subclasses define the
        /// real test.
        /// </summary>
        public virtual bool CheckPointInSegment(InterfacePointBase point2D, Cut_CloudPoint point3D, out double sortdist)
        {
            sortdist = 0.0;
            return false;
        }

        /// <summary>
        /// A point is added only when CheckPointInSegment accepts it, and it takes that call's sort
        /// distance. It is also skipped when checkline already reports an equal selected point. A
        /// side effect of CheckPointInSegment may add an error point even when nothing is accepted.
        /// </summary>
        public void AddSelectedPointWithCheck(MagneticLine checkline, InterfacePointBase point2D, Cut_CloudPoint point3D)
        {
            if (!CheckPointInSegment(point2D, point3D, out double sortdist)) return;
            var newpoint = new LocalCloudPointNamed();
            newpoint.XCoord2D = point2D.X;
            newpoint.YCoord2D = point2D.Y;
            newpoint.SortDistance = sortdist;
            newpoint.X = point3D.X;
            newpoint.Y = point3D.Y;
            newpoint.Z = point3D.Z;
            if (!checkline.ContainsSelectedPoint(newpoint))
            {
                m_AcceptedPoints.Add(newpoint);
            }
        }

        /// <summary>
        /// Error points get no sort distance and are never checked for duplicates, so repeated
        /// calls store repeated entries.
        /// </summary>
        public void AddErrorPoint(InterfacePointBase point2D, InterfacePointBase point3D)
        {
            var newpoint = new LocalCloudPointNamed();
            newpoint.XCoord2D = point2D.X;
            newpoint.YCoord2D = point2D.Y;
            newpoint.X = point3D.X;
            newpoint.Y = point3D.Y;
            newpoint.Z = point3D.Z;
            m_RejectedPoints.Add(newpoint);
        }

        public void SortSelectedPoints()
        {
            // Uses LocalCloudPointNamed.CompareTo, so the list ends up in ascending SortDistance
            // order, measured from the start vertex along the segment.
            m_AcceptedPoints.Sort();
        }

        public LocalCloudPointNamed GetFirstSelectedPoint()
        {
            // Returns null on an empty list instead of throwing. After SortSelectedPoints this is
            // the point nearest the start vertex.
            if (m_AcceptedPoints.Count > 0) return m_AcceptedPoints.First();
            return null;
        }

        public LocalCloudPointNamed GetLastSelectedPoint()
        {
            if (m_AcceptedPoints.Count > 0) return m_AcceptedPoints.Last();
            return null;
        }
    }

    /// <summary>
    /// Straight segment from StartVertex to EndVertex. Its base line is shifted sideways by
    /// SegmentSideOffset and cached until the offset changes.
    /// </summary>
    public class MagneticLineEntrySegmentLine : MagneticLineEntrySegmentBase
    {
        /// <summary>
        /// Cache filled lazily by GetBaseLineWithOffset. It is set back to null only in
        /// SideOffsetChanged.
        /// </summary>
        private GeometrieManager.GeoLine m_BaselineWithOffset;

        public MagneticLineEntrySegmentLine() : base(null)
        {

        }

        public override void DefineSerializationData(SerializationCallback cb)
        {
            cb.HandleVersion(1);
            base.DefineSerializationData(cb);
        }

        /// <summary>
        /// Draws the base line, thicker and yellow-green while dragged, then the two gray strip
        /// borders and the accepted points in magenta. The function always returns true.
        /// </summary>
        public override bool drawObject(localDisplayList GL)
        {
            GL.AddAdaptiveModesOn();
            if (IsDraggingSegment)
            {
                GL.AddColorDef(Color.YellowGreen);
                GL.AddLineWidth(3f);
            }
            else
            {
                GL.AddColorDef(Color.Green);
                GL.AddLineWidth(1f);
            }
            GeometrieManager.GeoLine baseline = GetBaseLineWithOffset();
            // The borders sit at plus and minus half the width, which matches the acceptance limit
            // in CheckPointInSegment.
            GeometrieManager.GeoLine parallel1 = baseline.CreateParallel(SegmentWidth / 2);
            GeometrieManager.GeoLine parallel2 = baseline.CreateParallel(SegmentWidth / -2);
            GL.AddLine2D(baseline);

            GL.AddColorDef(Color.LightGray);
            GL.AddLine2D(parallel1);
            GL.AddLine2D(parallel2);

            GL.AddBorderFillModes(true, true);
            GL.AddColorDef(Color.Magenta);
            foreach (LocalCloudPointNamed point2d in SelectedPoints)
            {
                GL.AddPoint2D(point2d.XCoord2D, point2d.YCoord2D, 3.0, 3.0);
            }

            return true;
        }

        /// <summary>
        /// Projects point2D onto the offset base line and acts only when the tool reports
        /// MeetAbsolute. A perpendicular distance up to width/2 accepts the point. A distance up to
        /// width/1.8 adds an error point. For example, with width 1.0, 0.4 is accepted, 0.53
        /// becomes an error and 0.6 is ignored.
        /// </summary>
        public override bool CheckPointInSegment(InterfacePointBase point2D, Cut_CloudPoint point3D, out double sortdist)
        {
            var pointOnSegment = new GeometrieManager.GeoPoint();
            sortdist = 0.0;
            GeometrieManager.GeoLine baseline = GetBaseLineWithOffset();
            double seppointdist = 0.0;
            if (GeometrieManager.GeoTool.Get().CheckPointOnLineDistance(baseline.GetStartpoint(), baseline.GetEndpoint(), point2D, ref pointOnSegment, out seppointdist)
                == GeometrieManager.GeoTool.MeetPointDef.MeetAbsolute)
            {
                if (seppointdist <= SegmentWidth / 2)
                {
                    // Sort distance is measured from StartVertex.Point to the projected point on
                    // the offset line, not from the offset line's own start.
                    sortdist = GeometrieManager.GeoTool.Get().PointDistance(StartVertex.Point, pointOnSegment);
                    return true;
                }
                else if (seppointdist <= SegmentWidth / 1.8)
                {
                    // The error entry takes its 2D coordinates from point3D.Point2DView, not from
                    // the point2D argument.
                    AddErrorPoint(point3D.Point2DView, point3D);
                }
            }
            return false;
        }

        public GeometrieManager.GeoLine GetBaseLineWithOffset()
        {
            if (m_BaselineWithOffset == null)    // == null, es muss neu angelegt werden
            {
                // Offsets of magnitude 0.001 or less count as zero, so no parallel is built for
                // them.
                if (Math.Abs(SegmentSideOffset) > 0.001)
                {
                    // mit offset,
                    m_BaselineWithOffset = new GeometrieManager.GeoLine(StartVertex.Point, EndVertex.Point);
                    m_BaselineWithOffset = m_BaselineWithOffset.CreateParallel(SegmentSideOffset);
                }
                else
                {
                    // ohne offset, direkt das Original verwenden
                    m_BaselineWithOffset = new GeometrieManager.GeoLine(StartVertex.Point, EndVertex.Point);
                }
            }
            return m_BaselineWithOffset;
        }

        /// <summary>
        /// Dropping the cache makes the next GetBaseLineWithOffset rebuild the line from the
        /// current vertices and offset.
        /// </summary>
        public override void SideOffsetChanged()
        {
            m_BaselineWithOffset = null;
        }
    }

    /// <summary>
    /// erweiterte 3D-Punktklasse für das 2D-Schnitt-Tool, mit temporärem Punktspeicher in 2D
    /// wird verwendet um die Sortierung anzupassen
    /// </summary>
    public class LocalCloudPointNamed : CloudPointNamed, IComparable<LocalCloudPointNamed>
    {
        /// <summary>
        /// 2D view coordinates are stored next to the inherited 3D X/Y/Z, so drawing and export
        /// each use their own space.
        /// </summary>
        private double m_XCoord2D;
        private double m_YCoord2D;
        private double m_SortDistance;

        public LocalCloudPointNamed()
        {

        }

        public double XCoord2D
        {
            get { return m_XCoord2D; }
            set { m_XCoord2D = value; }
        }

        public double YCoord2D
        {
            get { return m_YCoord2D; }
            set { m_YCoord2D = value; }
        }

        public double SortDistance
        {
            get { return m_SortDistance; }
            set { m_SortDistance = value; }
        }

        /// <summary>
        /// Orders points by SortDistance only, so two different points with equal distance compare
        /// as equal.
        /// </summary>
        public int CompareTo(LocalCloudPointNamed other)
        {
            return m_SortDistance.CompareTo(other.m_SortDistance);
        }
    }

    #region "exporttagesplan"
    /// <summary>
    /// Collects exported points and lines along with error texts. HasErrors is set separately and
    /// is not derived from ErrorList.
    /// </summary>
    public class ExportContainer
    {
        private bool m_HasErrors;
        private List<ExportPointCloudPoint> m_PointList;
        private List<ExportPointCloudLine> m_LineList;
        private List<string> m_ErrorList;

        public ExportContainer()
        {
            m_PointList = new List<ExportPointCloudPoint>();
            m_LineList = new List<ExportPointCloudLine>();
            m_ErrorList = new List<string>();
        }

        public bool HasErrors
        {
            get { return m_HasErrors; }
            set { m_HasErrors = value; }
        }

        public IReadOnlyList<ExportPointCloudPoint> Points
        {
            get { return m_PointList.AsReadOnly(); }
        }

        public IReadOnlyList<ExportPointCloudLine> Lines
        {
            get { return m_LineList.AsReadOnly(); }
        }

        public IReadOnlyList<string> ErrorList
        {
            get { return m_ErrorList.AsReadOnly(); }
        }

        public void AddPoint(ExportPointCloudPoint point)
        {
            m_PointList.Add(point);
        }

        public void AddLine(ExportPointCloudLine line)
        {
            m_LineList.Add(line);
        }

        public void AddError(string errortext)
        {
            m_ErrorList.Add(errortext);
        }
    }

    public class ExportPointCloudPoint
    {
        private CommonDataNamedPoint m_DataPoint;
        private CloudPointNamed m_SourcePoint;

        /// <summary>
        /// Keeps the source point so that status reads and writes reach the original, while
        /// m_DataPoint is a shifted copy.
        /// </summary>
        internal ExportPointCloudPoint(CloudPointNamed point, double baseOffsetX, double baseOffsetY, double baseOffsetZ)
        {
            m_DataPoint = CreateDataPoint(point, baseOffsetX, baseOffsetY, baseOffsetZ);
            m_SourcePoint = point;
        }

        /// <summary>
        /// The copy reuses the source PointID as its GUID and carries over name and code. Its
        /// coordinates are then moved by the base offsets, for example X 10 with offset 100 becomes
        /// 110.
        /// </summary>
        private CommonDataNamedPoint CreateDataPoint(CloudPointNamed orgpoint, double baseOffsetX, double baseOffsetY, double baseOffsetZ)
        {
            var result = new CommonDataNamedPoint();
            result.GetID().SetGUID(orgpoint.PointID);
            result.ImportName = orgpoint.Name;
            result.Code = orgpoint.Code;
            result.X = orgpoint.X;
            result.Y = orgpoint.Y;
            result.Z = orgpoint.Z;
            MoveDataPoint(result, baseOffsetX, baseOffsetY, baseOffsetZ);
            return result;
        }

        private void MoveDataPoint(CommonDataNamedPoint cpoint, double baseOffsetX, double baseOffsetY, double baseOffsetZ)
        {
            cpoint.X = cpoint.X + baseOffsetX;
            cpoint.Y = cpoint.Y + baseOffsetY;
            cpoint.Z = cpoint.Z + baseOffsetZ;
        }

        public ImportState ImportStatus
        {
            get { return m_SourcePoint.ImportStatus; }
        }

        /// <summary>
        /// Only ImportState.Exist is accepted and written to the source point. Any other value
        /// throws InvalidOperationException.
        /// </summary>
        public void SetImportStatus(ImportState status)
        {
            if (status == ImportState.Exist)
            {
                m_SourcePoint.SetImportStatus(status);
                return;
            }
            throw new InvalidOperationException();
        }

        public CommonDataNamedPoint Point
        {
            get { return m_DataPoint; }
        }
    }

    public class ExportPointCloudLine
    {
        private CommonDataNamedLine m_DataLine;
        private CloudLine m_SourceLine;

        /// <summary>
        /// The line code is written onto the source's internal line before copying so that the copy
        /// carries it. The copy gets a new ID, but its InternalReferenceID is set back to the
        /// source's value, and the source line itself is not shifted.
        /// </summary>
        public ExportPointCloudLine(CloudLine cloudline, double baseOffsetX, double baseOffsetY, double baseOffsetZ)
        {
            bool createnewid = true;
            cloudline.InternalLine.LineCode = cloudline.LineCode;
            m_DataLine = cloudline.InternalLine.CreateCopy(createnewid);
            m_DataLine.GetID().InternalReferenceID = cloudline.InternalLine.GetID().InternalReferenceID;
            m_SourceLine = cloudline;
            MoveLinepoints(m_DataLine, baseOffsetX, baseOffsetY, baseOffsetZ);
        }

        public CommonDataNamedLine Line
        {
            get { return m_DataLine; }
        }

        /// <summary>
        /// Shifts every vertex of the copied line by the same offsets, treating each vertex as a
        /// valtenia.VectorGeometry.Point.
        /// </summary>
        private void MoveLinepoints(CommonDataNamedLine line, double baseOffsetX, double baseOffsetY, double baseOffsetZ)
        {
            foreach (CommonDataLineVertex v in line.VertexList)
            {
                valtenia.VectorGeometry.Point cpoint = v as valtenia.VectorGeometry.Point;
                cpoint.X = cpoint.X + baseOffsetX;
                cpoint.Y = cpoint.Y + baseOffsetY;
                cpoint.Z = cpoint.Z + baseOffsetZ;
            }
        }

        public ImportState ImportStatus
        {
            get { return m_SourceLine.InternalLine.ImportStatus; }
        }

        /// <summary>
        /// Same rule as for points: only Exist is written to the source's internal line, and other
        /// states throw.
        /// </summary>
        public void SetImportStatus(ImportState status)
        {
            if (status == ImportState.Exist)
            {
                m_SourceLine.InternalLine.SetImportStatus(status);
                return;
            }
            throw new InvalidOperationException();
        }
    }
    #endregion

    #region "dateiverwaltung"
    public partial class FileManagement
    {
        /// <summary>
        /// Describes an optional linked file: a base folder, a file name and an extension used to
        /// list candidates.
        /// </summary>
        public class FileLink : SerializationInterface
        {
            private string m_BasePath = string.Empty;
            private string m_FileName = string.Empty;
            private string m_FileExtension = string.Empty;
            private bool m_HasLinkedFile;
            /// <summary>
            /// Set by the combo box on every selection. It is not serialized, so it only marks
            /// changes made during the current session.
            /// </summary>
            private bool m_LinkHasChanged;

            public FileLink()
            {
            }

            public FileLink(string ext)
            {
                FileExtension = ext;
            }

            public string BasePath
            {
                get { return m_BasePath; }
                set { m_BasePath = value; }
            }

            public string FileName
            {
                get { return m_FileName; }
                set { m_FileName = value; }
            }

            public string FileExtension
            {
                get { return m_FileExtension; }
                set { m_FileExtension = value; }
            }

            public bool HasLinkedFile
            {
                get { return m_HasLinkedFile; }
                set { m_HasLinkedFile = value; }
            }

            public bool LinkHasChanged
            {
                get { return m_LinkHasChanged; }
                set { m_LinkHasChanged = value; }
            }

            /// <summary>
            /// Fields are written in a fixed order after version 1, and reading depends on that
            /// order. LinkHasChanged is left out.
            /// </summary>
            public void DefineSerializationData(SerializationCallback cb)
            {
                cb.HandleVersion(1);
                cb.AddString(ref m_BasePath);
                cb.AddString(ref m_FileName);
                cb.AddString(ref m_FileExtension);
                cb.AddBool(ref m_HasLinkedFile);
            }

            /// <summary>
            /// filepath stays empty when no file is linked. When a file is linked, filepath holds
            /// the combined path even if the file does not exist and the method returns false.
            /// </summary>
            public bool GetCompleteFilePathIfExists(out string filepath)
            {
                filepath = string.Empty;
                if (HasLinkedFile)
                {
                    filepath = Path.Combine(BasePath, FileName);
                    if (File.Exists(filepath))
                    {
                        return true;
                    }
                }
                return false;
            }

            /// <summary>
            /// Compares names case-insensitively through ToUpper and always returns false when no
            /// file is linked.
            /// </summary>
            public bool IsLinkedFileName(string name)
            {
                if (HasLinkedFile)
                {
                    if (FileName.ToUpper().CompareTo(name.ToUpper()) == 0) return true;
                }
                return false;
            }
        }

        public partial class FileLinkComboBox
        {
            private FileLink m_FileLink;
            private DevExpress.XtraEditors.ComboBoxEdit m_CB;

            public FileLinkComboBox(FileLink filelink, DevExpress.XtraEditors.ComboBoxEdit combobox)
            {
                m_FileLink = filelink;
                m_CB = combobox;
                UpdateListbox();
            }

            /// <summary>
            /// Attaches the selection handler, then rebuilds the items. Entry 0 comes from string
            /// table 14380, and the linked file, if it is listed, is selected.
            /// </summary>
            private void UpdateListbox()
            {
                m_CB.SelectedIndexChanged += new EventHandler(CB_SelectedIndexChanged);
                m_CB.Properties.Items.Clear();
                int index = m_CB.Properties.Items.Add(global::StringTable.Get(14380));
                // helpindex follows each file's combo position, starting at 1 after the fixed
                // entry. If several files match, the last match wins, and with no match entry 0
                // stays selected.
                int selindex = 0, helpindex = 1;
                foreach (string item in FileSystemTool.GetFilelistByExtension(m_FileLink.BasePath, m_FileLink.FileExtension, false))
                {
                    string filename = System.IO.Path.GetFileName(item);
                    index = m_CB.Properties.Items.Add(filename);
                    if (m_FileLink.IsLinkedFileName(filename))
                    {
                        selindex = helpindex;
                    }
                    helpindex++;
                }
                m_CB.SelectedIndex = selindex;
            }

            /// <summary>
            /// Identifies the fixed entry by its text: choosing it clears the link, and any other
            /// entry becomes the linked file name. Either way LinkHasChanged is set.
            /// </summary>
            private void CB_SelectedIndexChanged(object sender, EventArgs e)
            {
                DevExpress.XtraEditors.ComboBoxEdit combobox = sender as DevExpress.XtraEditors.ComboBoxEdit;
                string selitem = combobox.Properties.Items[combobox.SelectedIndex].ToString();
                if (selitem == global::StringTable.Get(14380))
                {
                    m_FileLink.HasLinkedFile = false;
                    m_FileLink.FileName = string.Empty;
                }
                else
                {
                    m_FileLink.HasLinkedFile = true;
                    m_FileLink.FileName = selitem;
                }
                m_FileLink.LinkHasChanged = true;
            }
        }
    }
    #endregion
}
