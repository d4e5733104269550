/*
 * Projects the graphics module's active objects onto a chosen axis and records the lowest and
 * highest axis station each one reaches. Once an axis is set, SetStationsToObjects wraps every
 * active object and samples its geometry: a point symbol's insert point, or each segment vertex of
 * its line, with arcs refined near the current extreme. Each station is fed to the object's
 * wrapper, which keeps the running minimum and maximum. The wrappers are then drawn with red and
 * blue perpendiculars at their extremes, and the rounded range is stored on each object. The
 * selected axis and its definition are shared by all these steps.
 */
using static dalnoRix.EQPAxisTool;
using torvaRel;
using solsaBex;
using galvoTo;
using solvino.drareTra;
using calvaTec;
using calvaTec.DataStructures;
using lorlaZa;
using caldero;
using fennoNor;
using fennoNor.Extensions.Generic;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using GeometrieManager;

namespace briraVik.calvaTec.FunctionsAxis
{
    public class AxisStationConnectionTool
    {
        /// <summary>
        /// Station range of one object relative to a named axis; it is stored on the object and
        /// written through the serialization callback.
        /// </summary>
        public class AxisStationData : SerializationInterface
        {
            public string AxisName { get; set; } = string.Empty;
            [Browsable(false)]
            public Guid AxisID { get; set; } = Guid.Empty;

            /// <summary>
            /// Start defaults to MaxValue and end to MinValue, the same empty-range values the
            /// wrapper starts from.
            /// </summary>
            public double StartStation { get; set; } = double.MaxValue;
            public string CenterStationUser { get; set; } = string.Empty;
            public double EndStation { get; set; } = double.MinValue;
            public int TextDigits { get; set; } = 3;

            public AxisStationData() { }

            public StationMode AxisStationMode { get; set; }

            public enum StationMode
            {
                Undefined,
                Complete,
                StartAndEnd,
                OnlyCenter
            }


            public double CenterStation { get; set; }

            /// <summary>
            /// Version 1 handles the fields in one fixed order, and each Add call's result is
            /// assigned back, so the same code serves loading and saving; the order must stay as it
            /// is for version 1.
            /// </summary>
            public void DefineSerializationData(SerializationCallback cb)
            {
                cb.HandleVersion(1);
                if (cb.SerializationVersion == 1)
                {
                    this.AxisName = cb.AddString(this.AxisName);
                    this.AxisID = cb.AddGUID(this.AxisID);
                    this.AxisStationMode = (StationMode)cb.AddEnum((int)this.AxisStationMode);
                    this.StartStation = cb.AddDouble(this.StartStation);
                    this.CenterStation = cb.AddDouble(this.CenterStation);
                    this.CenterStationUser = cb.AddString(this.CenterStationUser);
                    this.EndStation = cb.AddDouble(this.EndStation);
                    this.TextDigits = cb.AddInt(this.TextDigits);
                }



            }

            /// <summary>
            /// &amp;&amp; binds tighter than ||, so this is true whenever EndStation is nonzero, or
            /// when AxisName is non-empty and StartStation is nonzero.
            /// </summary>
            public bool IsValid()
            {
                return this.AxisName.Length > 0 &&
                    this.StartStation != 0 ||
                    this.EndStation != 0;
            }

            /// <summary>
            /// Rounds to TextDigits decimals; with 3 digits a start of 12.34567 gives 12.346.
            /// </summary>
            public double AxisStartStationRounded
            {
                get
                {
                    return Math.Round(StartStation, TextDigits);
                }
            }

            public string AxisStartStationText
            {
                get
                {
                    return garvotorFormat.GetFormattedStationString(StartStation, TextDigits);
                }
            }

            public double AxisEndStationRounded
            {
                get
                {
                    return Math.Round(EndStation, TextDigits);
                }
            }

            public string AxisEndStationText
            {
                get
                {
                    return garvotorFormat.GetFormattedStationString(EndStation, TextDigits);
                }
            }
        }

        #region ObjectWrapper

        /// <summary>
        /// Accumulates the station extremes of one module object while its geometry is sampled, and
        /// keeps the perpendicular lines at those extremes for drawing.
        /// </summary>
        private class GMObjectWrapper
        {
            public double StartStation { get; set; } = double.MaxValue;
            public double EndStation { get; set; } = double.MinValue;

            private GeoLine _startLine = new GeoLine();
            private GeoLine _endLine = new GeoLine();

            public int TextDigits { get; set; } = 3;

            public GMObjectWrapper(gmObjectBase gmObject, int digits)
            {
                this.GMObject = gmObject;

                this.TextDigits = digits;
            }

            public gmObjectBase GMObject { get; set; }

            public InterfacePointBase LastVertex { get; set; }

            /// <summary>
            /// Called once per sampled point; the MaxValue/MinValue defaults make the first call
            /// set both ends. LastVertex moves whenever either extreme moves, and
            /// FindStationRangeOnArc uses it to find where to refine. Example: stations 5, 3, 8
            /// give start 3 and end 8, and LastVertex ends at the point of station 8.
            /// </summary>
            public void SetStationStartEnd(double station, InterfacePointBase vertex, InterfacePointBase lotpoint)
            {
                if (station < StartStation)
                {
                    this.StartStation = station;
                    this._startLine.SetPoints(vertex, lotpoint);
                    this.LastVertex = vertex;
                }

                if (station > EndStation)
                {
                    this.EndStation = station;
                    this._endLine.SetPoints(vertex, lotpoint);
                    this.LastVertex = vertex;
                }
            }

            /// <summary>
            /// Draws the object in highlight mode, then the start line in red and the end line in
            /// blue, each running from the extreme vertex to its foot point on the axis.
            /// </summary>
            public void DrawObject(localDisplayList GL)
            {
                GL.StartHighlightMode(false);
                var drawResult = this.GMObject.drawObject(GL);
                GL.StopHighlightMode();

                GL.AddColorDef(System.Drawing.Color.Red);
                GL.AddLine2D(this._startLine);
                GL.AddColorDef(System.Drawing.Color.Blue);
                GL.AddLine2D(this._endLine);
            }
        }

        #endregion

        EQPTAxisDef _axisDefinition;

        /// <summary>
        /// Rebuilt by each LoadAndSetModuleObjects; only objects whose geometry could be sampled
        /// are kept.
        /// </summary>
        List<GMObjectWrapper> _gmObjectWrappers = new List<GMObjectWrapper>();

        /// <summary>
        /// Run after an interactive axis selection in SelectAxis.
        /// </summary>
        private Action<IAxisObject> _axisSelected;

        public AxisStationConnectionTool()
        { }

        public AxisStationConnectionTool(Action<IAxisObject> action)
        {
            this._axisSelected = action;
        }

        #region Axis

        private IAxisObject _selectedAxis;

        /// <summary>
        /// True only after SetAxis has stored both the axis and its internal definition.
        /// </summary>
        public bool HasAxis()
        {
            return (_selectedAxis != null && _axisDefinition != null); 
        }

        /// <summary>
        /// Every station lookup uses the definition taken here, so wrappers computed before an axis
        /// change no longer match it.
        /// </summary>
        public void SetAxis(IAxisObject axis)
        {
            this._selectedAxis = axis;

            this._axisDefinition = axis.InternalAxis;

            HighlightAxis();
        }

        /// <summary>
        /// Clears the temporary display list and draws only the selected axis; the cast requires
        /// the axis object to be drawable.
        /// </summary>
        private void HighlightAxis()
        {
            localDisplayList GL = gmModuleInterface._Instance.GC.TGL;

            GL.Clear();
            GL.StartHighlightModeWithBlur(false);
            var drawResult = ((garvotor_interface_drawable)_selectedAxis).drawObject(GL);
            GL.StopHighlightMode();
            GL.ModuleGraphic.RedrawTemp();
        }

        public IReadOnlyCollection<IAxisObject> LoadAxisData()
        {
            var axisList = InterfaceModuleAM._Instance.GetAxisList();

            return axisList;
        }

        #endregion

        /// <summary>
        /// Returns false only when a non-point object has no internal line, which keeps it out of
        /// the wrapper list. A point symbol yields one station, so its start and end coincide.
        /// </summary>
        private bool FindStationRangeOnCurve(AxisStationConnectionTool.GMObjectWrapper wrapper)
        {
            if (wrapper.GMObject is gmObjectPointsymbol gmPoint)
            {
                this.FindStationRangeOnPoint(gmPoint.InsertPoint, wrapper);
                return true;
            }

            var gmLine = wrapper.GMObject.GetInternalLine();

            if (gmLine == null)
            {
                return false;
            }

            var curveTool = new IFToolClassComplexCurve(gmLine.CommonLineObject);
            var curveSegments = curveTool.GetSegments();

            curveSegments.ForEach(s => this.FindStationRangeOnSegment(s, wrapper, curveTool));

            return true;
        }

        private void FindStationRangeOnPoint(InterfacePointBase point, GMObjectWrapper wrapper)
        {
            GeoPoint3D lotpoint;
            double station = this.GetPointStationOnAxis(point, out lotpoint);
            wrapper.SetStationStartEnd(station, point, lotpoint);
        }

        private void FindStationRangeOnSegment(IFGeometricSegment segment, GMObjectWrapper wrapper, IFToolClassComplexCurve curveTool)
        {
            IFGeometricCurveVertex vertexStart = segment.IFGeometricSegmentGetStartVertex();

            GeoPoint3D lotpoint;
            double station = this.GetPointStationOnAxis(vertexStart, out lotpoint);
            wrapper.SetStationStartEnd(station, vertexStart, lotpoint);

            // Only the last segment adds its end vertex; every other end vertex is the next
            // segment's start and is already projected there.
            if (curveTool.IsLastSegment(segment))
            {
                var vertextEnd = segment.IFGeometricSegmentGetEndVertex();
                double stationEnd = this.GetPointStationOnAxis(vertextEnd, out lotpoint);
                wrapper.SetStationStartEnd(stationEnd, vertextEnd, lotpoint);
            }

            if (segment.IFGeometricSegmentIsArc())
            {
                // Arcs are first sampled in 10 pieces because the extreme station of a curved
                // piece can lie between its vertices.
                this.FindStationRangeOnArc(segment.IFGeometricSegmentCreateArc(), wrapper, curveTool, 10);
            }
        }

        /// <summary>
        /// Berechnet die Stationen einer Arc mit Segmenten. Je nach Grad wird die Anzahl Segmente erhöht.
        /// </summary>
        private void FindStationRangeOnArc(GeoArc arc, GMObjectWrapper wrapper, IFToolClassComplexCurve curveTool, int segments)
        {
            // If the arc is longer than 0.01 and the current extreme is one of the samples, this
            // recurses on the sub-arc between that sample's neighbours, with the same radius.
            // Example: with 10 pieces and the extreme at index 4, the sub-arc runs from index 3 to
            // 5 and is resampled in 20 pieces. At index 0 it spans one piece and uses 10. Each
            // step shortens the arc, so recursion ends at 0.01 or below.
            var polyline = arc.CreatePolyline2DKm(segments);
            polyline.PL.ForEach(v =>
            {
                GeoPoint3D lotpoint;
                double station = this.GetPointStationOnAxis(v, out lotpoint);
                wrapper.SetStationStartEnd(station, v, lotpoint);
            });

            //Falls Radius vorhanden
            if (arc.GetArcLength() > 0.01)
            {
                // LastVertex may come from an earlier segment or be another point type; in that
                // case it is no sample of this polyline and refinement stops.
                var lastVertex = wrapper.LastVertex as GeoPoint;

                if (lastVertex == null)
                {
                    return;
                }

                int indexLastSegmentPoint = polyline.PL.IndexOf(lastVertex);

                //Falls letztes Vertex nicht in der Polyline gefunden wird, abbrechen
                if (indexLastSegmentPoint < 0)
                {
                    return;
                }

                //Die Erhöhung erfolgt aber nicht unendlich da dies nur bei einer "kleinen" Differenz passieren soll.
                int start = indexLastSegmentPoint > 0 ? indexLastSegmentPoint - 1 : 0;
                int end = indexLastSegmentPoint < polyline.PL.Count - 1 ? indexLastSegmentPoint + 1 : polyline.PL.Count - 1;

                //Falls kein Zuwachs des Bereich mehr passiert, die Genauigkeit erhöhen
                segments = (end - start) == 1 ? 10 : 20;

                GeoArc subArc = new GeoArc();
                bool acceptArc = subArc.Create(polyline.PL[start], polyline.PL[end], arc.RADIUS);

                FindStationRangeOnArc(subArc, wrapper, curveTool, segments);
            }
        }

        /// <summary>
        /// Returns the station of the point's perpendicular foot and sets lotpoint to that foot on
        /// the axis; lotpoint is created first so it is assigned on every path.
        /// </summary>
        private double GetPointStationOnAxis(InterfacePointBase point, out GeoPoint3D lotpoint)
        {
            double station = 0;
            lotpoint = new GeoPoint3D();

            if (_axisDefinition.GetStationByPoint(point, out station, false) == true)
            {
                _axisDefinition.GetPoint3D(station, 0, 0, ref lotpoint);
            }
            //Falls mit dem AsDef nicht die Station gefunden werden kann, wird entweder das Start- oder Endstation genommen
            else if(GeoTool.Get().PointDistance(point, _axisDefinition.GetStartpoint()) < GeoTool.Get().PointDistance(point, _axisDefinition.GetEndpoint()))
            {
                station = _axisDefinition.GetStartStation();
                lotpoint.SetCoord3D(_axisDefinition.GetStartPoint());
            }
            else
            {
                station = _axisDefinition.GetEndStation();
                lotpoint.SetCoord3D(_axisDefinition.GetEndPoint());
            }

            return station;
        }

        /// <summary>
        /// Drawing and saving both read the wrappers that loading fills, and saving reads the
        /// selected axis, so an axis must be set before this runs.
        /// </summary>
        public void SetStationsToObjects(int digits)
        {
            //Prozess läuft in mehreren Schritten
            LoadAndSetModuleObjects(digits);
            DrawModuleObjects();
            SaveDataToModule();
        }

        /// <summary>
        /// Discards the previous wrappers and projects every active object again with the current
        /// axis.
        /// </summary>
        public void LoadAndSetModuleObjects(int digits)
        {
            this._gmObjectWrappers.Clear();

            foreach (var gmObject in gmModuleInterface._Instance.GetActiveObjectList())
            {
                GMObjectWrapper w = new GMObjectWrapper(gmObject, digits);

                if (FindStationRangeOnCurve(w))
                {
                    _gmObjectWrappers.Add(w);
                }
            }
        }

        /// <summary>
        /// Clears stored station data on every active object, independent of the wrappers.
        /// </summary>
        public void RemoveAxisData()
        {
            gmModuleInterface._Instance.GetActiveObjectList().ForEach(gmObject => gmObject.AxisStations = null);
        }

        public void DrawModuleObjects()
        {
            localDisplayList GL = gmModuleInterface._Instance.GC.TGL;

            GL.Clear();

            _gmObjectWrappers.ForEach(w => w.DrawObject(GL));
            GL.ModuleGraphic.RedrawTemp();
        }

        /// <summary>
        /// Stations are rounded to 3 decimals here, whatever TextDigits is; TextDigits is kept for
        /// display. Each object receives a new data instance, which replaces any earlier one.
        /// </summary>
        public void SaveDataToModule()
        {
            foreach (var w in _gmObjectWrappers)
            {
                AxisStationData data = new AxisStationData();
                data.AxisName = this._selectedAxis.AxisName;
                data.AxisID = this._selectedAxis.ID;
                data.StartStation = Math.Round(w.StartStation, 3);
                data.EndStation = Math.Round(w.EndStation, 3);
                data.TextDigits = w.TextDigits;

                w.GMObject.AxisStations = data;
            }
        }


        /// <summary>
        /// Offers only axis objects for selection. On a selection it sets and highlights the axis,
        /// then passes it to the constructor's callback. The context is closed whether or not
        /// anything was chosen.
        /// </summary>
        public void SelectAxis()
        {
            graphicInteractiveContext GIC = gmModuleInterface._Instance.GC.CreateInteractiveContext();

            GIC.AddSelectionByType(typeof(IAxisObject));
            GIC.DisplayText(A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(92988));
            if (GIC.SelectObject() == InputKind.InputSelect)
            {
                this.SetAxis(GIC.SelectedObject as IAxisObject);
                this._axisSelected.Invoke(this._selectedAxis);
            }

            GIC.CloseContextOnly();
        }
    }
}
