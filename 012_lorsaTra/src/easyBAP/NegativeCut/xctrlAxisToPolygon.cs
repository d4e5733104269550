/*
 * Lets the user choose either an axis or a line in one lookup editor, plus a station range and
 * left and right offsets, and turns that source into outline polylines that reach subscribers
 * through Accepted. A toggle sets _axisMode, and ReInitialize then swaps the lookup's data source,
 * its visible columns, its label, the interval and station-pick controls, and the extra pick-line
 * button. On accept, the five text editors are read as doubles and passed to OffsetAxis or
 * OffsetPolyline. Equal offsets go through ClipperInterop.Offset with round joins and butt ends,
 * and unequal offsets build the outline from a cut line or from parallel lines. Lines have their
 * arcs replaced using ARC_THRESHOLD and are cut to the range by GetPartition.
 */
using AchsManager;
using static AchsManager.Data;

using a = GeometrieManager;

using valtenia.VectorGeometry;

using Clipper2Lib;

using DevExpress.Utils.Extensions;
using DevExpress.XtraEditors.Controls;

using GeometrieManager;

using lorsaTra.Basis.Filter.Util;
using static lorsaTra.Basis.garvotor_orderMaterial;

using ixderen;
using ixderen.LineDataFunctions;

using torvaRel;

using solvino.drareTra;

using garvotor_icons;

using zendaZa.ixderen.Koerper3DFunctions.LineCut;

using static System.Math;

using System;
using System.Collections.Generic;
using System.Linq;
using fennoNor.Extensions.Generic;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace lorsaTra.easyBAP.NegativeCut
{
    public partial class xctrlAxisToPolygon : DevExpress.XtraEditors.XtraUserControl
    {
        //Radius bis zu dem Bögen aufgelöst werden, wenn eine Linie ausgewählt wurde
        private const double ARC_THRESHOLD = 2.5;

        /// <summary>
        /// Created once, so that ReInitialize can add this same instance to the lookup's buttons in
        /// line mode and remove it again in axis mode.
        /// </summary>
        private readonly EditorButton _pickLineButton;

        /// <summary>
        /// True means the lookup lists axes and false means it lists lines. It decides which of
        /// CurrentAxis or CurrentLine is valid.
        /// </summary>
        private bool _axisMode;

        public xctrlAxisToPolygon()
        {
            InitializeComponent();
            // Axis mode is the default, and the Load handler builds the lookup from this value.
            _axisMode = true;

            _pickLineButton = new(ButtonPredefines.Glyph)
            {
                ImageOptions =
                {
                    SvgImage = svgImageCollection[Images.LineType],
                    SvgImageSize = new(12,12)
                }
            };
            // The button starts an interactive pick in the drawing instead of a pick from the
            // lookup list.
            _pickLineButton.Click += (_,_) => PickLine();
        }

        //Die ausgewählte Achse in der Collection
        AxisObject CurrentAxis => searchLookUpEditCurrentSource.EditValue as AxisObject;
        
        //Die ausgewählte Leitung in der Collection
        private CommonDataNamedLine CurrentLine => searchLookUpEditCurrentSource.EditValue as CommonDataNamedLine;


        //Event das gefeuert wird, wenn eine Creater-Operation akzeptiert wird
        public event Action<IReadOnlyList<a.GeoObjectPolyline>> Accepted;
        /// <summary>
        /// Exposes the accept button so that a hosting form can use it as its own accept button.
        /// </summary>
        public IButtonControl AcceptButton => simpleButtonAccept;


        void PickLine()
        {
            // If the pick is cancelled or fails, the current selection stays as it is.
            if(VolumeObjectFilterUIUtilities.TryPickLine(out CommonDataNamedLine line)==false)
                return;

            // Assigning the picked line as the lookup value makes it the CurrentLine used by the
            // set-end button and by OffsetPolyline.
            searchLookUpEditCurrentSource.EditValue = line;
            
        }


        /// <summary>
        /// Columns are cleared first, then rebuilt from the new data source by PopulateViewColumns.
        /// All of them are hidden, and only the columns named in properties are shown again, looked
        /// up by field name.
        /// </summary>
        void ReInitialize(bool axisMode)
        {
            var cols = searchLookUpEditCurrentSource.Properties.View.Columns;
            cols.Clear();

            string[] properties;
            if(axisMode)
            {
                properties = 
                [
                    nameof(AxisObject.AxisID),
                    nameof(AxisObject.AxisName),
                    nameof(AxisObject.IntAxisID)
                ];

                // ToList takes a snapshot, so axes added later only appear after the next
                // ReInitialize.
                searchLookUpEditCurrentSource.Properties.DataSource = Data._Instance.listOfAxes.ToList();

                layoutControlItemAxis.Text = "Achse";
                layoutControlItemIntervall.Enabled = true;
                simpleButtonPickStartInteractive.Enabled = true;
                simpleButtonPickEndInteractive.Enabled = true;

                searchLookUpEditCurrentSource.Properties.Buttons.Remove(_pickLineButton);
            }
            else
            {
                properties =
                [
                    nameof(CommonDataNamedLine.Id),
                    nameof(CommonDataNamedLine.Name)
                ];

                // Flattens every line of every line group in the master project into one
                // selectable list.
                searchLookUpEditCurrentSource.Properties.DataSource = 
                    baseModuleInterface._Instance
                        .GetMasterProject()
                        .LineSource
                        .LineGroupList
                        .SelectMany(g => g.GetAllLines())
                        .ToList();

                layoutControlItemAxis.Text = "Leitung";
                // In line mode the range is a length along the line, measured from its start by
                // GetPartition. For that reason there is no interval and no station picking on an
                // axis.
                layoutControlItemIntervall.Enabled = false;
                simpleButtonPickStartInteractive.Enabled = false;
                simpleButtonPickEndInteractive.Enabled = false;

           
                searchLookUpEditCurrentSource.Properties.Buttons.Add(_pickLineButton);
            }

            searchLookUpEditCurrentSource.Properties.PopulateViewColumns();
            var cols2 = searchLookUpEditCurrentSource.Properties.View.Columns;
            cols2.ForEach(c =>c.Visible = false);

            properties
                .AsEnumerable().Reverse()
                .ForEach(p =>
                {
                    cols2[p].Visible = true;
                });
        }


        /// <summary>
        /// The parameter group can only be edited while something is selected.
        /// </summary>
        private void searchLookUpEdit1_EditValueChanged(object sender, EventArgs e)
        {
            if(searchLookUpEditCurrentSource.EditValue == null)
            {
                layoutControlGroup1.Enabled = false;
                return;
            }

            layoutControlGroup1.Enabled = true;
        }


        private void xctrlAxisToPolygon_Load(object sender, EventArgs e)
        {
            ReInitialize(_axisMode);
        }

        private void simpleButtonPickStartInteractive_Click(object sender, EventArgs e)
        {
            // SelectStationFree returns NaN when the pick is cancelled, and in that case the
            // editor keeps its value.
            double stat = Fachkonzept._Instance.SelectStationFree(CurrentAxis, "");
            if (double.IsNaN(stat))
                return;

            textEditStart.EditValue = stat;
        }

        private void simpleButtonPickEndInteractive_Click(object sender, EventArgs e)
        {
            double stat = Fachkonzept._Instance.SelectStationFree(CurrentAxis, "");
            if (double.IsNaN(stat))
                return;

            textEditEnd.EditValue = stat;
        }

        /// <summary>
        /// With no selection the start falls back to 0.0. In axis mode the start is the first
        /// station of the axis, and for a line it is 0, because lengths are counted from the line's
        /// first vertex.
        /// </summary>
        private void simpleButtonSetStart_Click(object sender, EventArgs e)
        {
            if(searchLookUpEditCurrentSource.EditValue == null)
            {
                textEditStart.EditValue = 0.0;
                return;
            }

            if(_axisMode)
                textEditStart.EditValue = CurrentAxis.AxisStations.First().StationValue;
            else
                textEditStart.EditValue = 0.0;
        }

        private void simpleButtonSetEnd_Click(object sender, EventArgs e)
        {
            if (searchLookUpEditCurrentSource.EditValue == null)
            {
                textEditEnd.EditValue = 0.0;
                return;
            }

            // A line's end is its length after arc removal with the same ARC_THRESHOLD that
            // OffsetPolyline uses, so the full range covers exactly the line that GetPartition
            // cuts.
            if (_axisMode)
                textEditEnd.EditValue = CurrentAxis.AxisStations.Last().StationValue;
            else
                textEditEnd.EditValue = CurrentLine.CreateCopyWithoutArcs(ARC_THRESHOLD).CalculateLength();
        }

        private void simpleButtonAccept_Click(object sender, EventArgs e)
        {
            // Each editor must hold a boxed double, because a null or differently typed EditValue
            // makes these casts throw.
            double distLeft = (double)textEditOffsetLeft.EditValue;
            double distRight = (double)textEditOffsetRight.EditValue;
            double intervall = (double)textEditIntervall.EditValue;
            double fromStat = (double)textEditStart.EditValue;
            double toStat = (double)textEditEnd.EditValue;

            if (_axisMode)
            {
                OffsetAxis(distLeft, distRight, intervall, fromStat, toStat);
                return;
            }

            // Line mode has no interval. OffsetPolyline raises Accepted itself.
            var result = OffsetPolyline(distLeft, distRight, fromStat, toStat);
        }


        /// <summary>
        /// With unequal offsets, a single cut line is built along the axis with the left distance
        /// negated and cleaned of self-intersections. With equal offsets, the centreline points are
        /// offset symmetrically by Clipper.
        /// </summary>
        IReadOnlyList<a.GeoObjectPolyline> OffsetAxis(double distLeft, double distRight, double intervall, double fromStat, double toStat)
        {
            var axis = CurrentAxis;

            // This is an exact double comparison, so offsets of 2.0 and 2.0 take the symmetric
            // Clipper path, while 2.0 and 2.0001 take the cut-line path.
            if(distLeft != distRight)
            {
                var line = CreateCutLineAlongAxis(CurrentAxis, -distLeft, distRight, intervall, fromStat, toStat);

                line.RemoveSelfIntersections();
                var result1 =
                new List<a.GeoObjectPolyline>()
                {
                    line
                }
                .AsReadOnly();

                Accepted?.Invoke(result1);

                return result1;
            }

            // The range counts as starting at the axis start within 0.05. For example, with a
            // first station of 0.0, a fromStat of 0.03 sets breakAtKinks and a fromStat of 0.1
            // does not. The end is checked against the last station in the same way.
            bool breakAtKinks = Abs(fromStat - (double)axis.AxisStations[0].StationValue) < 0.05;
            bool shouldClose = Abs(toStat - (double)axis.AxisStations.Last().StationValue) < 0.05;

            // The offset passed here is 0, so CalcPoints yields the centreline itself, and Clipper
            // then widens it by distRight on each side.
            var list = CalcPoints(axis, 0, intervall, fromStat, toStat, breakAtKinks, shouldClose);

            a.GeoObjectPolyline pl = new a.GeoObjectPolyline();
            pl.PL.AddRange(list);

            var result =
                ClipperInterop.Offset(
                    pl, distRight, JoinType.Round, EndType.Butt, true, 2.0);

            Accepted?.Invoke(result);

            return result;
            }


        /// <summary>
        /// Walks the edges while accumulating their length. The first loop skips the edges before
        /// start and trims the edge that crosses start; the second loop keeps whole edges and trims
        /// the one that crosses end. Example with edge lengths 4, 6, 5, a start of 5 and an end of
        /// 12: edge 1 gives curLen 4, and edge 2 reaches 10, so its start moves to 5 before its
        /// end. curLen then becomes 10, and edge 3 reaches 15, so its end moves back by 3. If start
        /// lies beyond the total length, the result has no vertices.
        /// </summary>
        static CommonDataNamedLine GetPartition(CommonDataNamedLine source, double start, double end)
        {
            double curLen = 0;

            //Zuerst mal eine Klonliste machen
            var vertices = source
                .VertexList
                .ToEdges()
                .ToList();

            List<valtenia.VectorGeometry.Edge> partitionedEdges = new();

            while(curLen < start && vertices.Count > 0)
            {
                var edge = vertices[0];
                vertices.RemoveAt(0);
                var dist = curLen + edge.Length;
                if(dist < start)
                    curLen = dist;
                else
                {
                    var overLen = dist - start;

                    //Parameter finden
                    edge.StartPoint = edge.EndPoint - edge.ToVector3d().Normalize() * overLen ;
                    // The crossing edge may also pass end. It is then cut at both ends, and curLen
                    // lands exactly on end, so the second loop adds nothing.
                    if(dist > end && end >= start)
                        edge.EndPoint = edge.EndPoint - edge.ToVector3d().Normalize() * (dist - end);
                    partitionedEdges.Add(edge);

                    // curLen uses the trimmed edge length, which puts it at the station of the
                    // edge's end point.
                    curLen = start + edge.Length;
                    break;
                }
            }

            while(curLen < end && vertices.Count > 0)
            {
                var edge = vertices[0];
                vertices.RemoveAt(0);

                var dist = curLen + edge.Length;
                if(dist < end)
                {
                    curLen = dist;
                    partitionedEdges.Add(edge); // Edge hinzufügen
                }
                else
                {
                    var overLen = dist - end;

                    //Parameter finden
                    edge.EndPoint = edge.EndPoint - edge.ToVector3d().Normalize() * overLen ;
                    partitionedEdges.Add(edge); //jetzt noch den letzten Vertex hinzufügen

                    curLen = start;
                    break;
                }
            }
            var result = new CommonDataNamedLine();
            // The kept edges are turned back into a point sequence and wrapped as vertices of a
            // new line.
            result.VertexList.AddRange(partitionedEdges.ToPointSequence().Select(p => new CommonDataLineVertex(p)));

            return result;
        }

        

        private IReadOnlyList<a.GeoObjectPolyline> OffsetPolyline(double distLeft, double distRight, double fromStat, double toStat)
        {
            // Arcs are replaced first so that the lengths in GetPartition match the length shown
            // by the set-end button.
            var line = CurrentLine.CreateCopyWithoutArcs(ARC_THRESHOLD);
            line = GetPartition(line, fromStat, toStat);

            if(distLeft != distRight)
            {

                //Ist die Linie geschlossen, ist die Parallele einfacher zu berechnen, da man beide Seiten abfahren kann
                if(line.IsClosed())
                {

                    // For a closed line, the two parallels are returned as separate polylines
                    // instead of being joined into one ring.
                    var result = baseModuleLineEdit._Instance
                        .GetParallelLines3D(line, null, false, distLeft)
                        .Concat(baseModuleLineEdit._Instance.GetParallelLines3D(line, null, false, distRight))
                        .Select(l => l.ToGeoLine())
                        .ToList()
                        .AsReadOnly();

                    Accepted?.Invoke(result);
                    return result;
                }
                else
                {
                    // For an open line, each offset must yield exactly one parallel, because
                    // Single throws otherwise. The left vertices followed by the right vertices
                    // form a single point list.
                    var leftLine =
                        baseModuleLineEdit._Instance
                        .GetParallelLines3D(line, null, false, distLeft)
                        .Single()
                        .VertexList
                        .Concat(baseModuleLineEdit._Instance
                        .GetParallelLines3D(line, null, false, distRight).Single()
                        .VertexList)
                        .Select(v => new GeoPoint(v))
                        .ToList();

                    var result = new GeoObjectPolyline();
                    // The first point is appended again so that the outline ends where it began.
                    result.PL.AddRange(leftLine.Append(leftLine.First()));

                    var final = new List<a.GeoObjectPolyline>() { result }.AsReadOnly();
                    Accepted?.Invoke(final);
                    return final;
                }
            }

            // With equal offsets, the cut line is offset symmetrically by distRight, just as in
            // axis mode.
            var result2 = ClipperInterop.Offset(line.ToGeoLine(), distRight, JoinType.Round, EndType.Butt, true, 2.0);

            Accepted?.Invoke(result2);

            return result2;
        }

        /// <summary>
        /// Negative doubles are clamped to 0.0. Values that are not doubles are left untouched.
        /// </summary>
        private void textEdit_EditValueChanged_NoNegative(object sender, EventArgs e)
        {
            if (sender is TextEdit te)
            {
                if (te.EditValue is double d)
                {
                    if(d < 0)
                        te.EditValue = 0.0;
                }
            }
        }

        private void toggleSwitch1_Toggled(object sender, EventArgs e)
        {
            _axisMode = toggleSwitchAxis_Polygon.IsOn;
            // The selection is cleared before the rebuild, because the old value has the other
            // mode's type, and CurrentAxis or CurrentLine would then yield null through the as
            // cast.
            searchLookUpEditCurrentSource.EditValue = null;
            ReInitialize(_axisMode);
        }
    }
}
