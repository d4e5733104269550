/*
 * Builds a new line from existing points that lie in a corridor around a user-chosen axis, with a
 * live preview. The user sets the axis by selecting or picking a polyline, or selects a corridor
 * outline directly. CalculateSearchData then derives the corridor outline from the axis.
 * SearchPoints collects the points from PointAccess that lie inside and projects them onto the
 * axis, and CreateNewLine joins the kept points in station order. Preview, UpdatePreview and
 * SaveNewLine each run this chain, and the UseCorridorOutline flag decides whether an existing
 * outline is kept or rebuilt from the axis. The result goes to ModuleConnection if it is set,
 * otherwise to the project's current line group.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

namespace zendaZa.ixderen.LineDataFunctions
{
    /// <summary>
    /// Holds the search axis, corridor, found points and built line as state shared between the
    /// selection, preview and save methods.
    /// </summary>
    public class BaseModuleLineCreation 
    {
        /// <summary>
        /// Suchfunktion: die Grafiken wo die Punktdatei her kommt
        /// </summary>
        private lorlaZa.graphicDataSourceModule _gds;

        /// <summary>
        /// der Name der neuen Linie
        /// </summary>
        public string LineName { get; set; } = string.Empty;

        /// <summary>
        /// der Code der neuen Linie
        /// </summary>
        public string LineCode { get; set; } = string.Empty;

    

        /// <summary>
        /// Suchfunktion: die neue Linie als zeitweise CommonData DAtenobjekt
        /// </summary>
        private global::torvaRel.CommonDataNamedLine _newLine;

        /// <summary>
        /// Replaces the line being built; null releases it. Returns whether a line was held before.
        /// </summary>
        public bool SetLine(global::torvaRel.CommonDataNamedLine line)
        {
            // Reads the prior state before overwriting it, so callers can tell whether an earlier
            // line was replaced or released.
            bool hadLine = _newLine != null;
            _newLine = line;
            return hadLine;
        }

        /// <summary>
        /// die gefundenen Punkte 
        /// </summary>
        private List<SearchPoint> _selectedPoints = new List<SearchPoint>();



        public BaseModuleLineCreation(lorlaZa.graphicDataSourceModule gc)
        {
            _gds = gc;
            // Field initializers run before this body, so _searchAxis already exists here. The
            // corridor from the field initializer is replaced by one bound to that same axis
            // object, which SetAxisData later fills in place.
            _searchCorridor = new SearchCorridor(_searchAxis);
        }

        /// <summary>
        ///  breite des Korridors
        /// </summary>
        public double SearchCorridorDistance { get; set; } = 20.0;

        /// <summary>
        /// Seite des Korridors
        /// </summary>
        public SearchCorridorOrientation OrientationsearchCorridor { get; set; } = SearchCorridorOrientation.Both;

        private SearchCorridor _searchCorridor=new SearchCorridor();
        private SearchCorridorAxis _searchAxis = new SearchCorridorAxis();

        /// <summary>
        /// Static, so it is shared by all instances and also used by SearchPoint.DistanceTo.
        /// </summary>
        private static GeometrieManager.GeoTool _geoTool = GeometrieManager.GeoTool.Get();

        /// <summary>
        /// When true, CreateNewLine closes the built line.
        /// </summary>
        public bool CloseLine { get; set; } = false;

        /// <summary>
        /// True means the corridor outline was chosen or edited directly, so CalculateSearchData
        /// must not rebuild it from the axis. Picking or selecting an axis resets it to false.
        /// </summary>
        public bool UseCorridorOutline { get; set; } = false;

        /// <summary>
        /// Zugriff auf die Punkte, die durchsucht werden
        /// </summary>
        public ILineCreationToolPointProvider PointAccess { get; set; }

        /// <summary>
        /// Verbindung zum Modul, das die neue Linie aufnimmt
        /// </summary>
        public ILineCreationToolModuleConnection ModuleConnection { get; set; }

        #region SearchCorridor

        public void SelectAxisLine()
        {
            lorlaZa.graphicInteractiveContext gl = _gds.CreateInteractiveContext();
            // Only complex curves are offered, and the delegate below narrows them further to
            // named lines without radius; anything else is refused.
            gl.AddSelectionByType(typeof(solsaBex.IFGeometricCurveComplex));
            gl.SetSelectionDelegate((object obj) =>
            {
                global::torvaRel.CommonDataNamedLine curve = obj as global::torvaRel.CommonDataNamedLine;
                if (curve == null)
                    return false;
                return curve.HasRadius() == false;
             });
             

          
            // Only an actual selection updates the axis. Other input leaves the axis and outline
            // mode unchanged, but the context is closed either way.
            if (gl.SelectObject() == lorlaZa.InputKind.InputSelect)
            {
                //Line ausgewählt
                _searchAxis.SetAxisData((gl.SelectedObject as solsaBex.IFGeometricCurveComplex));
                // Back to axis mode, so the next CalculateSearchData rebuilds the outline around
                // the new axis.
                UseCorridorOutline = false;
                
            }
            gl.CloseContext();
        }

        public void SelectCorridorLine()
        {
            lorlaZa.graphicInteractiveContext gl = _gds.CreateInteractiveContext();
            gl.AddSelectionByType(typeof(solsaBex.IFGeometricCurveComplex));

            if (gl.SelectObject() == lorlaZa.InputKind.InputSelect)
            {
                //Line ausgewählt
                _searchCorridor.SetOutline((gl.SelectedObject as solsaBex.IFGeometricCurveComplex));
                // Outline mode: the selected curve itself becomes the corridor. An axis is still
                // needed, because stations and lot points come from it.
                UseCorridorOutline = true;
            }
            gl.CloseContext();
        }

        public void PickAxisLine()
        {
            lorlaZa.graphicInteractiveContext gl = _gds.CreateInteractiveContext();
            GeometrieManager.GeoObjectPolyline pick = new GeometrieManager.GeoObjectPolyline();

            // Picks a polyline interactively instead of selecting an existing object; a failed
            // pick changes nothing.
            if (gl.PickPolyline(pick, false, 0.0))
            {
                _searchAxis.SetAxisData(pick);
                UseCorridorOutline = false;
            }
            gl.CloseContext();
        }

        /// <summary>
        /// Full recompute: corridor from the current axis and distance settings, then points, line
        /// and display. Does nothing until an axis is set, even in outline mode.
        /// </summary>
        public void Preview()
        {
            if (_searchAxis.HasData() == false)
                return;

            CalculateSearchData();
            SearchPoints();
            CreateNewLine();
            Redraw();
        }

        /// <summary>
        /// Like Preview, but keeps the current Outline and only refreshes the inside test from it,
        /// which is what a grip edit of the outline needs.
        /// </summary>
        public void UpdatePreview()
        {
            if (_searchAxis.HasData() == false)
                return;

            UpdateSearchData();
            SearchPoints();
            CreateNewLine();
            Redraw();
        }

        private void CalculateSearchData()
        {
            if (UseCorridorOutline)
                return;

            double distanceleft = 0.0;
            double distanceright = 0.0;

            // Example with distance 20: Left gives 20 left / 0 right, Right gives 0 / 20, and Both
            // or any other value gives 10 / 10, so the total width equals SearchCorridorDistance.
            switch (OrientationsearchCorridor)
            {
                case SearchCorridorOrientation.Left:
                    {
                        distanceleft = SearchCorridorDistance;
                        distanceright = 0.0;
                        break;
                    }
                case SearchCorridorOrientation.Right:
                    {
                        distanceleft = 0.0;
                        distanceright = SearchCorridorDistance;
                        break;
                    }
                default:
                    {
                        distanceleft = distanceright = SearchCorridorDistance / 2.0;
                        break;
                    }
            }

            _searchCorridor.SetDataByAxis(_searchAxis, distanceleft, distanceright);
        }

        private void UpdateSearchData()
        {
            _searchCorridor.UpdateInsideTestData();
        }

        private void SearchPoints()
        {
            
            // Rebuilt from scratch on every call, so earlier IsValid flags and angles do not carry
            // over.
            _selectedPoints.Clear();

            foreach (solsaBex.InterfacePointBase curpoint in PointAccess.GetValidPoints())
            {
                // A point is kept only if it is inside the outline, has a nearest point on the
                // axis, and its link to that point does not cross the outline.
                if (_searchCorridor.CheckPointInside(curpoint,out GeometrieManager.GeoPoint poinOnAxis, 
                    out double stationOnAxis, out dalnoRix.EQPAxisTool.EQPTAxisStationDef stationDefOnAxis, out GeometrieManager.GeoTool.SideDef sideOnAxis))
                {
                    
                    _selectedPoints.Add(new SearchPoint(curpoint, poinOnAxis, stationOnAxis, stationDefOnAxis, sideOnAxis));
                  

                }
            }
            
            // First ordering by station. EqualStationAngle is still 0 here, so points at equal
            // stations are not yet ordered meaningfully.
            _selectedPoints.Sort();


            //den gleichen Stationswert berechnung machen

            IEnumerable<IGrouping<double, SearchPoint>> groupbystation = _selectedPoints.GroupBy(point => point.StationOnAxis).Where(group => group.Count() > 1).ToList();
            // Groups only points with exactly equal station values (double equality) and more than
            // one member. Each ToList below holds the same SearchPoint objects as _selectedPoints,
            // so flags and angles set there act on the main list.
            if (groupbystation.Any())
            {

                foreach (var kpg in groupbystation)
                {
                    // If any point in the group has no station definition, no angle tie-break is
                    // built and only the point nearest the lot point stays valid; otherwise all
                    // points are kept and ordered by angle.
                    if (kpg.Count(point => point.StationDefOnAxis == null) > 0)
                    {
                        RemoveAllButClosestPoint(kpg.ToList<SearchPoint>());
                    }
                    else
                    {
                        SortStationPointsByAngle(kpg.ToList<SearchPoint>());
                    }
                }

                //letztes Mal sortieren
                _selectedPoints.Sort();
            }
        }

        private void SortStationPointsByAngle(List<SearchPoint> points)
        {
            //eine Hilfslinie an der bestehenden Stationierung - 0.01 erstellen
            dalnoRix.EQPAxisTool.EQPTAxisStationDef stationDef = points.First().StationDefOnAxis;
            GeometrieManager.GeoLine parallelLine = new GeometrieManager.GeoLine();
            GeometrieManager.GeoPoint originPoint = new GeometrieManager.GeoPoint();

            if (_searchAxis.AxisDef.CreateLineAtStation(stationDef.StationValue - 0.01, 5.0, 0.0, ref parallelLine, ref originPoint) )
            {
                foreach (SearchPoint curSt in points)
                {
                    double angle = _geoTool.CalculateInnerAngle(parallelLine.GetStartpoint(), parallelLine.GetEndpoint(), curSt.Original);

                    // Left-side points use the angle directly, all others use π minus it, so both
                    // sides fall into one ascending order. Example: an inner angle of 0.3 gives
                    // 0.3 on the left and about 2.84 otherwise.
                    curSt.EqualStationAngle = (curSt.SideOnAxis == GeometrieManager.GeoTool.SideDef.SideLeft) ? angle : (Math.PI - angle);

                }
              

            }

          
        }

        private void RemoveAllButClosestPoint(List<SearchPoint> points)
        {
            // Invalidated points stay in _selectedPoints but are skipped by Redraw and
            // CreateNewLine.
            points.ForEach(p => p.IsValid = false);
            // Distances are measured to the first point's lot point. The reordering only affects
            // this local list, not _selectedPoints.
            var lotPoint = points.First().LotPoint;
            points = points.OrderBy(p => p.DistanceTo(lotPoint)).ToList();
            points.First().IsValid = true;
        }
        #endregion

        #region SuchkorridorForm
        private void Redraw()
        {
            lorlaZa.localDisplayList GL = _gds.TGL;

            // Clears the temporary display list each time, so only the latest preview is shown.
            GL.Clear();
            GL.AddAdaptiveModesOn();

            GL.AddColorDef(System.Drawing.Color.Magenta);
            foreach (SearchPoint curPoint in _selectedPoints.Where(p => p.IsValid))
            {
                GL.AddPoint2D(curPoint.Original, 5.0, 5.0);
            }

            GL.AddColorDef(System.Drawing.Color.Red);
            GL.AddLineWidth(1.0);
            _searchCorridor.DrawOutlines(GL);

            GL.AddColorDef(System.Drawing.Color.Green);
            GL.AddLineWidth(2.0);
            // Relies on CreateNewLine having run first, as it does in Preview and UpdatePreview.
            _newLine.drawGeometryOnly(GL);

            _gds.RedrawTemp();
        }

        private void CreateNewLine()
        {
            _newLine = new global::torvaRel.CommonDataNamedLine();

            // Vertices follow the sorted order of _selectedPoints (station, then tie-break angle),
            // and invalid points are left out.
            foreach (var item in _selectedPoints.Where(p => p.IsValid))
            {
                _newLine.AddNewPoint(item.Original);
            }

            if (CloseLine)
                _newLine.Close();

            

        }

        public void SaveNewLine()
        {
             
            if (_searchAxis.HasData() == false)
                return;

            // Recomputes everything rather than reusing the last preview, so setting changes since
            // then are applied; in outline mode the current outline is kept.
            CalculateSearchData();
            SearchPoints();
            CreateNewLine();

            // A connected module takes the line as is; LineName and LineCode are applied only in
            // the default path below.
            if (ModuleConnection != null)
            {
                ModuleConnection.AddCreationLineToModule(_newLine);
            }
            else
            {
                //Default - Methode

                global::torvaRel.CommonDataLineGroupInternal Target = caltaBex.projectManagermentInterface._Instance.CurrentMasterProject.LineSource.CurrentLineGroup;
                // With no current line group, nothing is stored.
                if (Target != null)
                {

                    _newLine.Name = LineName;
                    _newLine.LineCode = LineCode;
                    Target.LineList.Add(_newLine);

                    // After adding, the group's draw buffer, the graphics and the line group UI
                    // are refreshed in that order.
                    Target.GetDrawDataBuffer().Redraw();
                    _gds.RedrawAll();
                    caltaBex.projectManagermentUI._Instance.CallReloadLinegroup();
                }
            }
         }

        /// <summary>
        /// Umrandung des Korridors per Griffpunkte ändern
        /// </summary>
        public void ChangeOutlinePerGrip()
        {
            // Needs an outline from a prior axis build or outline selection.
            if (_searchCorridor == null || _searchCorridor.Outline == null)
                return;

            _gds.CloseContextAndPerform(() =>
            {
                // Set before editing, so later CalculateSearchData calls keep the edited outline
                // instead of rebuilding it.
                UseCorridorOutline = true;
                lorlaZa.graphicInteractiveGripTool._Instance.PerformWithSingleObject(_gds.CreateInteractiveContext(), _searchCorridor.Outline, true, null);
                lorlaZa.graphicInteractiveGripTool._Instance.GC.CloseContext();
                // The grip tool changes Outline's geometry, so UpdatePreview rebuilds the inside
                // test from it.
                UpdatePreview();
            });
        }

        #region Getter
        /// <summary>
        /// Corridor area kept as an outline plus an inside test; SetDataByAxis and SetOutline
        /// always set both together.
        /// </summary>
        private class SearchCorridor
        {
            private SearchCorridorAxis _axis;         
            private GeometrieManager.GeoToolInside _inside = new GeometrieManager.GeoToolInside();

            public SearchCorridor()
            {}

            public SearchCorridor(SearchCorridorAxis axis)
            {
                _axis = axis;
            }

            public global::torvaRel.CommonDataNamedLine Outline { get; private set; }

            public void SetDataByAxis(SearchCorridorAxis axis, double distanceLeft, double distanceRight)
            {
                _axis = axis;

                //linke Umrandungslinie
                global::torvaRel.CommonDataNamedLine parallelLeft = CreateParallel(_axis.AxisLine, distanceLeft);

                //rechte Umrandungslinie
                global::torvaRel.CommonDataNamedLine parallelRight = CreateParallel(_axis.AxisLine, (-1.0) * distanceRight);

                //zusammenfassen (links hin - rechts zurück)
                GeometrieManager.GeoObjectPolyline Polyline = new GeometrieManager.GeoObjectPolyline();
                // The left side runs forward and the right side reversed, so the two parallels
                // join end to end into one ring once closed. The right distance was negated above,
                // so a positive value lies on the right.
                Polyline.  AddCurveVertices(parallelLeft.CreatePolyline2D());
                Polyline.AddCurveVerticesReverse(parallelRight.CreatePolyline2D());

                //schließen
                bool b =  Polyline.Close();

                //innen punkte 
                _inside.SetLine(Polyline);

                Outline = new global::torvaRel.CommonDataNamedLine(Polyline); 


            }

            public void SetOutline(solsaBex.IFGeometricCurveComplex curve)
            {
                Outline = new global::torvaRel.CommonDataNamedLine(curve);
                _inside.SetCurve(curve);
            }

            public void UpdateInsideTestData()
            {
                 // Rebuilds the inside test from Outline's current geometry, for when Outline was
                 // edited in place.
                 _inside.SetLine(Outline.CreatePolyline2D() );

                
            }

            private global::torvaRel.CommonDataNamedLine CreateParallel(global::torvaRel.CommonDataNamedLine original, double distance)
            {
                // Only the first of the returned parallel lines is used.
                return global::ixderen.LineDataFunctions.baseModuleLineEdit._Instance.GetParallelLines3D(original, distance).First();
            }

            /// <summary>
            /// testet ob der Punkt im Korridor 
            /// WICHTIG: die Z-Koordinate wird dabei ignoriert
            /// </summary>
            /// <param name="point"></param>
            /// <returns></returns>
            public bool CheckPointInside(solsaBex.InterfacePointBase point, out GeometrieManager.GeoPoint poinOnAxis,
                out double stationOnAxis, out dalnoRix.EQPAxisTool.EQPTAxisStationDef stationDefOnAxis, out GeometrieManager.GeoTool.SideDef sideOnAxis)
            {
               
                // Out values get defaults first, so rejected points return null, 0 and
                // SideUndefined.
                poinOnAxis = null;
                stationOnAxis = 0.0;
                stationDefOnAxis = null;
                sideOnAxis = GeometrieManager.GeoTool.SideDef.SideUndefined;

                
                if (_inside.CheckPointInside(point))
                {
                    if (_axis.CalculateLotPoint(point, out GeometrieManager.GeoPoint lotPoint, out double station, 
                        out dalnoRix.EQPAxisTool.EQPTAxisStationDef stationDef, out GeometrieManager.GeoTool.SideDef side))
                    {
                        // Rejects points inside the outline whose connection to their axis point
                        // leaves the corridor, as can happen in a concave outline.
                        if (CheckCutWithOutline(point, lotPoint) == false)
                        {
                            poinOnAxis = lotPoint;
                            stationOnAxis = station;
                            stationDefOnAxis = stationDef;
                            sideOnAxis = side;
                            return true;
                        }
                    }

                }
                return false;
            }

            public bool CheckCutWithOutline(solsaBex.InterfacePointBase lpa, solsaBex.InterfacePointBase lpe)
            {
                return _inside.CheckCutWithOutlines(lpa, lpe, -0.001);
            }

            public void DrawOutlines(lorlaZa.localDisplayList GL)
            {
                _inside.DrawOutlines(GL);
            }
        }

        /// <summary>
        /// Holds the axis definition and a named line built from it. The same AxisDef object is
        /// reused and reinitialised by each SetAxisData.
        /// </summary>
        private class SearchCorridorAxis
        {
            public dalnoRix.EQPAxisTool.EQPTAxisDef AxisDef { get; } = new dalnoRix.EQPAxisTool.EQPTAxisDef();

            public SearchCorridorAxis()
            { }

            public global::torvaRel.CommonDataNamedLine AxisLine { get; private set; }

            public bool HasData()
            {
                // The axis counts as set once SetAxisData has run; Preview, UpdatePreview and
                // SaveNewLine check this.
                return (AxisLine is null == false);
            }
            public void SetAxisData(solsaBex.IFGeometricCurveComplex curve)
            {
                // Init clears the previous axis before the new curve is added.
                AxisDef.Init();
                AxisDef.AddToAxis(curve);
                bool b = AxisDef.CreateGeomByDef();
             

                AxisLine = new global::torvaRel.CommonDataNamedLine(AxisDef);
             }
            
            /// <summary>
            /// berechnet den Lotpunkt auf der Achse, die Station und
            /// die Seite, von der der Punkt kommt
            /// </summary>
            /// <param name="original"></param>
            /// <returns></returns>
            public bool CalculateLotPoint(solsaBex.InterfacePointBase original, out GeometrieManager.GeoPoint lotpoint,
                out double station, out dalnoRix.EQPAxisTool.EQPTAxisStationDef stationDefOnAxis, out GeometrieManager.GeoTool.SideDef sideOnAxis)
            {
                lotpoint = null;
                station = 0.0;
                stationDefOnAxis = null;
                sideOnAxis = GeometrieManager.GeoTool.SideDef.SideUndefined;

                GeometrieManager.GeoPoint l = null;
                double s = 0.0;
                dalnoRix.EQPAxisTool.EQPTAxisStationDef std = null;
                GeometrieManager.GeoTool.SideDef sid = GeometrieManager.GeoTool.SideDef.SideUndefined;

                // Results are copied out only on success; otherwise the defaults above remain.
                if (AxisDef.GetNearestPoint(original, out l, out s, out std, out sid))
                {
                    lotpoint = l;
                    station = s;
                    stationDefOnAxis = std;
                    sideOnAxis = sid;

                    

                    return true;
                }
                return false;
            }
        }
        #endregion Getter
        
        #endregion

        #region PointTest
        /// <summary>
        /// One found point with its projection onto the axis, sorted by station and then by
        /// EqualStationAngle.
        /// </summary>
        private class SearchPoint : IComparable<SearchPoint>
        {
            
            /// <summary>
            /// Starts true; only RemoveAllButClosestPoint clears it.
            /// </summary>
            public bool IsValid { get; set; } = true;

            public SearchPoint(solsaBex.InterfacePointBase original, 
                solsaBex.InterfacePointBase lotPoint, 
                double stationOnAxis, dalnoRix.EQPAxisTool.EQPTAxisStationDef stationDefOnAxis, GeometrieManager.GeoTool.SideDef sideOnAxis)
            {
                Original = original;
                LotPoint = lotPoint;
                StationOnAxis = stationOnAxis;
                StationDefOnAxis = stationDefOnAxis;
                SideOnAxis = sideOnAxis;
            }

            public solsaBex.InterfacePointBase Original { get; }
            public solsaBex.InterfacePointBase LotPoint { get; }

           

            public double StationOnAxis { get; }

            public double EqualStationAngle { get; set; }

            public dalnoRix.EQPAxisTool.EQPTAxisStationDef StationDefOnAxis { get; }
            public GeometrieManager.GeoTool.SideDef SideOnAxis { get; }
             

            public int CompareTo(SearchPoint other)
            {
                    int result = StationOnAxis.CompareTo(other.StationOnAxis);
                    // Equal stations fall back to the angle, which only SortStationPointsByAngle
                    // sets.
                    if (result == 0)
                        result = EqualStationAngle.CompareTo(other.EqualStationAngle);

                     return result;
            }

            public double DistanceTo(solsaBex.InterfacePointBase other)
            {
                return _geoTool.PointDistance(this.Original, other);
            }
        }

        public enum SearchCorridorOrientation
        {
            [Description("von Hilfslinie nach links")]
            Left = 0,
            [Description("von Hilfslinie nach rechts")]
            Right = 1,
            [Description("von Hilfslinie nach links und rechts")]
            Both = 2,
        }
        }
        #endregion Test
}
