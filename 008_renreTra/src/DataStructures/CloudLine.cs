/*
 * Wraps geometry for drawing, hit-testing and serialization in four classes. CloudLine forwards
 * edits to an internal CommonDataNamedLine and draws and hit-tests it pair by pair over
 * consecutive vertices. Cloud_Triangulation holds a triangle container and, once per instance,
 * builds 3D hull outlines, extents and height-color data from it. Cloud_MeasureViewContainer
 * raises UpdateGraphicEvent after measures change. Cloud_ControlCut keeps a name, two points and
 * an optional view container, and can turn its points into a CloudLine. Each class serializes
 * through a SerializationCallback that handles both reading and writing, so the order of its calls
 * is the stream layout.
 */
using valtenia;
using valtenia.VectorGeometry;
using GeometrieManager;
using zendaZa;
using zendaZa.torvaRel;
using torvaRel;
using solsaBex;
using solvino;
using solvino.drareTra;
using lorlaZa;
using caldero;
using zalroRia;
using ObreDex;
using System;
using System.Collections.Generic;
using System.Drawing;

namespace renreTra.DataStructures
{
    /// <summary>
    /// Kapselt eine Polyline und ihr Zeichnen
    /// </summary>
    public class CloudLine : ICloudLine, garvotor_drawableObject, garvotor_selectableObject, SerializationInterface, IGeoExtentable
    {
        /// <summary>
        /// Die interne CommonData-Repräsentation der Polyline
        /// </summary>
        CommonDataNamedLine _internalLine = new CommonDataNamedLine();
        /// <summary>
        /// Style-Reference
        /// </summary>
        GARVOTORStyleLine _styleLine = new GARVOTORStyleLine();

        //Farbkodierung
        Color _lineColor = Color.Red;
        /// <summary>
        /// Default width of one unit; drawObject casts it to float before passing it to the canvas.
        /// </summary>
        double _lineWidth = 1d;

        #region contructors

        public CloudLine()
        {
        }

        /// <summary>
        /// Color and width keep their field defaults of red and 1.
        /// </summary>
        public CloudLine(CommonDataNamedLine line)
            : this()
        {
            _internalLine = line;
        }

        public CloudLine(CommonDataNamedLine line, Color color)
            : this()
        {
            _internalLine = line;
            _lineColor = color;
        }

        /// <summary>
        /// Goes through SetInternalLine and the property setters, which only store values, so the
        /// result matches a direct field assignment.
        /// </summary>
        public CloudLine(CommonDataNamedLine line, Color color, double width)
            : this()
        {
            SetInternalLine(line);
            LineColor = color;
            LineWidth = width;
        }

        /// <summary>
        /// Does not chain to this(), but the field initializers still run, so color, width and
        /// style get their defaults here too.
        /// </summary>
        public CloudLine(InterfacePointBase pa, InterfacePointBase pe)
        {
            SetInternalLine(new CommonDataNamedLine(pa, pe));
        }

        #endregion contructors

        #region properties

        /// <summary>
        /// Get-Wrapper auf die interne Datenhaltung
        /// </summary>
        public CommonDataNamedLine InternalLine
        {
            get { return _internalLine; }
            // After a replacement, every forwarding member of this class acts on the new line.
            set { _internalLine = value; }
        }

        /// <summary>
        /// Get-Wrapper auf die interne Datenhaltung
        /// </summary>
        public String LineCode
        {
            get { return _internalLine.LineCode; }
            set { _internalLine.LineCode = value; }
        }

        /// <summary>
        /// Get-Wrapper auf die interne Datenhaltung
        /// </summary>
        public GARVOTORStyleLine StyleLine
        {
            get { return _styleLine; }
            set { _styleLine = value; }
        }

        /// <summary>
        /// Die Farbe der Polyline
        /// </summary>
        public Color LineColor
        {
            get { return _lineColor; }
            set
            {
                _lineColor = value;
            }
        }

        /// <summary>
        /// Breite der Polyline
        /// </summary>
        public double LineWidth
        {
            get { return _lineWidth; }
            set
            {
                _lineWidth = value;
            }
        }

        #endregion properties

        /// <summary>
        /// Private befüllen der internen Klasse
        /// </summary>
        void SetInternalLine(CommonDataNamedLine line)
        {
            _internalLine = line;
        }

        /// <summary>
        /// Zeichenfunktion
        /// </summary>
        /// <param name="canvas"></param>
        public void drawObject(garvotor_drawingCanvas canvas)
        {
            // Returns early on an empty list. A single vertex passes this check, but the loop
            // below then draws nothing.
            if (_internalLine.VertexList.Count <= 0)
            {
                return;
            }

            // Draws one segment per pair of consecutive vertices, so four vertices give three
            // DrawLineWCS calls: 0-1, 1-2 and 2-3. No segment is added from the last vertex back
            // to the first.
            for (int i = 1; i < _internalLine.VertexList.Count; i++)
            {
                var pi = _internalLine.VertexList[i - 1];
                var pj = _internalLine.VertexList[i];
                canvas.DrawLineWCS(pi, pj, _lineColor, (float)LineWidth);
            }
        }

        /// <summary>
        /// Prüft, ob die Linie Radien enthält
        /// </summary>
        /// <returns></returns>
        public bool HasRadius()
        {
            return _internalLine.HasRadius();
        }

        /// <summary>
        /// Gibt die Liste der Verticies
        /// </summary>
        /// <returns></returns>
        public IList<CommonDataLineVertex> GetVertexList()
        {
            return _internalLine.VertexList;
        }

        #region editmethods

        /// <summary>
        /// Inhalt löschen
        /// </summary>
        public void ClearVertices()
        {
            _internalLine.VertexList.Clear();
        }

        /// <summary>
        /// fügt einen Punkt ein
        /// </summary>
        /// <param name="prePoint"></param>
        /// <param name="xc"></param>
        /// <param name="yc"></param>
        /// <param name="zc"></param>
        public CommonDataLineVertex InsertVertex(CommonDataLineVertex prePoint, double xc, double yc, double zc)
        {
            // Delegates placement relative to prePoint entirely to the internal line.
            return _internalLine.InsertVertex(prePoint, xc, yc, zc);
        }

        public CommonDataLineVertex InsertVertex(int index, double xc, double yc, double zc)
        {
            return _internalLine.InsertVertex(index, xc, yc, zc);
        }

        /// <summary>
        /// Sucht den nähsten Segment des Polylinesobjekts und fügt einen Punkt ein
        /// </summary>
        /// <param name="xc"></param>
        /// <param name="yc"></param>
        /// <param name="zc"></param>
        /// <returns></returns>
        public CommonDataLineVertex InsertVertexAtNearesSegment(double xc, double yc, double zc)
        {
            var point = new GeoPoint3D(xc, yc, zc);
            // The internal method expects a point object, so the three coordinates are wrapped in
            // a GeoPoint3D first.
            return _internalLine.InsertVertexAtNearestSegment(point);
        }

        /// <summary>
        /// löscht einen Punkt von der Linie
        /// </summary>
        /// <param name="delPoint"></param>
        public void DeletePoint(CommonDataLineVertex delPoint)
        {
            _internalLine.RemoveExistingVertex(delPoint);
        }

        /// <summary>
        /// löscht einen Punkt vom Index
        /// </summary>
        /// <param name="deletionIndex"></param>
        public void DeletePoint(int deletionIndex)
        {
            _internalLine.RemoveExistingVertex(deletionIndex);
        }

        public CommonDataLineVertex AddVertexWithVertex(CommonDataLineVertex oldVertex, float x, float y, float z)
        {
            return _internalLine.AddVertexWithVertex(oldVertex, x, y, z);
        }

        #endregion editmethods

        public void SetSelectionData(garvotor_selectionCallback cb)
        {
            // Starts at Double.MaxValue so the first segment distance always wins. With fewer than
            // two vertices the loop never runs, and SetSelectedObject receives Double.MaxValue.
            double minDist = Double.MaxValue;
            //der Mindestabstand vorher berechnen
            for (int i = 1; i < _internalLine.VertexList.Count; i++)
            {
                var pi = _internalLine.VertexList[i - 1];
                var pj = _internalLine.VertexList[i];
                // Keeps only the smallest segment distance. For segment distances 5, 2 and 7 the
                // object is reported once, with distance 2.
                var distance = cb.MinimalDistanceToLineWCS(pi, pj);
                minDist = Math.Min(minDist, distance);
            }
            //immer dann einmalig mit dem Mindestabstand belegen
            cb.SetSelectedObject(minDist, this);
        }

        #region interface delegation

        public void AddPoint(double xc, double yc, double zc)
        {
            // Both AddPoint overloads pass 0.0 as the fourth argument of the internal AddPoint.
            CommonDataLineVertex newNode = _internalLine.AddPoint(xc, yc, zc, 0.0);
        }

        public void AddPoint(InterfacePointBase point)
        {
            // Reads point.X directly, so a null point throws a NullReferenceException here.
            // MovePoint, by contrast, checks for null.
            _internalLine.AddPoint(point.X, point.Y, point.Z, 0.0);
        }

        public void MovePoint(CommonDataLineVertex vertex, double xc, double yc, double zc)
        {
            // A null vertex is silently ignored instead of raising an error.
            if (vertex == null)
                return;
            vertex.SetCoord(xc, yc, zc);
        }

        public void MovePoint(CommonDataLineVertex vertex, InterfacePointBase newCoord)
        {
            // Does nothing if either argument is null.
            if ((vertex == null) || (newCoord == null))
                return;
            vertex.SetCoord(newCoord);
        }

        public int GetVertexCount()
        {
            return _internalLine.GetVertexCount();
        }

        public CommonDataLineVertex GetVertexAt(int index)
        {
            // Returns null for an index at or past the count. A negative index passes this check
            // and reaches the list indexer.
            if (_internalLine.VertexList.Count > index)
                return _internalLine.VertexList[index];
            return null;
        }

        public void RemoveLastVertex()
        {
            _internalLine.RemoveLastVertex();
        }

        public InterfacePointBase GetLastVertex()
        {
            return _internalLine.GetLastVertex();
        }

        public InterfacePointBase GetFirstVertex()
        {
            return _internalLine.GetFirstVertex();
        }

        public void SetName(string name)
        {
            _internalLine.Name = name;
        }

        public String GetName()
        {
            return _internalLine.Name;
        }

        #endregion interface delegation

        #region serialization

        /// <summary>
        /// Serialisierung: Versionsverwaltung zur Abwärtskompatibilität
        /// </summary>
        /// <param name="cb"></param>
        public virtual void DefineSerializationData(SerializationCallback cb)
        {
            // Declares 2 as the current version. The branch below then follows
            // cb.SerializationVersion, which can be 1 when older data is read.
            cb.HandleVersion(2);

            if (cb.SerializationVersion == 2)
            {
                // Version 2 stores only the line object, with no separate style string.
                cb.AddObject(_internalLine);
                return;
            }
            else if (cb.SerializationVersion == 1)
            {
                // Version 1 data holds a separate string after the line. When reading, that string
                // is moved into LineCode, so after loading, version 1 and version 2 objects look
                // the same.
                string ministyle = String.Empty;
                cb.AddObject(_internalLine);
                cb.AddString(ref ministyle);
                if (cb.IsReadMode())
                    _internalLine.LineCode = ministyle;
            }
        }

        public void Close()
        {
            // Closing and the closed check are both delegated, so IsClosed reflects whatever
            // CloseByCoordCopy does to the internal line.
            _internalLine.CloseByCoordCopy();
        }

        public bool IsClosed()
        {
            return _internalLine.IsClosed();
        }

        public void SetImportStatus(ImportState status)
        {
            _internalLine.SetImportStatus(status);
        }

        public ImportState GetImportStatus()
        {
            return _internalLine.ImportStatus;
        }

        #endregion serialization

        #region IGeoExtentable Members

        /// <summary>
        /// Gibt die Ausdehnung des Objekts zurück
        /// </summary>
        /// <returns></returns>
        public GeoExtents GetExtents()
        {
            return _internalLine.GetExtents();
        }

        #endregion IGeoExtentable Members

        /// <summary>
        /// Erzeugt eine 2D-Geo-Polylinie
        /// </summary>
        public GeoObjectPolyline CreatePolyline2D()
        {
            return _internalLine.CreatePolyline2D();
        }
    }

    /// <summary>
    /// Triangulation als Kapsel für die Zeichnung
    /// </summary>
    public class Cloud_Triangulation : ICloudTriangulation, garvotor_drawableObject, SerializationInterface
    {
        /// <summary>
        /// Triangulation für die Höhenprüfung verwenden
        /// </summary>
        public bool UseForHeightCheck { get; set; }

        /// <summary>
        /// interne Datenobjekte
        /// </summary>
        private constrainedTriangulationContainer _triangleContainer = new constrainedTriangulationContainer();

        /// <summary>
        /// Einfache Hüllkurven für 3D-Darstellung
        /// </summary>
        public List<GeoObjectPolyline3D> Hulls3D
        {
            get { return _hulls3D; }
            set { _hulls3D = value; }
        }

        private List<GeoObjectPolyline3D> _hulls3D = new List<GeoObjectPolyline3D>();

        public constrainedTriangulationContainer TriangulationContainer
        {
            get { return _triangleContainer; }
            set { _triangleContainer = value; }
        }

        /// <summary>
        /// Alle Dreiecke der Triangulation
        /// </summary>
        public IReadOnlyList<Triangle> TriangleList
        {
            // Asks the container for the list on every access, so repeated reads call
            // GetCompleteTriangleList again.
            get { return _triangleContainer.GetCompleteTriangleList(); }
        }

        /// <summary>
        /// Die Triangulation zum Zeichnen, mit aufgebauten Farbdaten
        /// </summary>
        public IEnumerable<Cloud_Triangulation> GenerateDisplayTiangles()
        {
            // Because this is an iterator, SetData runs only when enumeration starts, not when the
            // method is called. The sequence holds exactly one element, this instance.
            SetData();
            yield return this;
        }

        /// <summary>
        /// Baut einmalig Hüllen, Ausdehnung und Farbdaten der Dreiecke auf
        /// </summary>
        public void SetData()
        {
            //darf nur einmalig durchgeführt werden
            if (_dataIsValid)
                return;

            // Calculation and hull data must be prepared before the hull list of NeighbourTool is
            // read below.
            _triangleContainer.SetCalculationData();
            _triangleContainer.PerformCalculateHullData();

            // Resets the extents before they are grown again from hull points or, as a fallback,
            // from triangle vertices.
            OutlineExtents.Init();

            // Stays true only if no hull with at least three points exists. In that case the
            // triangle loop below grows the extents from every triangle vertex instead. One valid
            // hull is enough to switch that fallback off.
            bool parseFirstPoints = true;
            foreach (var hull in _triangleContainer.InternalCalculationData.NeighbourTool.OwnHullData.ListOfHulls)
            {
                // Hulls with fewer than three points are skipped entirely: they get no 3D outline
                // and add nothing to the extents.
                if (hull.HullPoints.Count < 3)
                    continue; //zwei sind zu wenig für eine geschlossene

                //für die 3D-Anzeige eine Hülle erstellen
                var hull3D = new GeoObjectPolyline3D();
                Hulls3D.Add(hull3D);

                foreach (var interfacePointBase in hull.HullPoints)
                {
                    hull3D.AddPoint3D(interfacePointBase);
                    OutlineExtents.ExtendByPoint(interfacePointBase);
                    parseFirstPoints = false;
                }
            }

            //Einfache lineare Logik HeightShading
            foreach (var grp in _triangleContainer.Groups.Groups)
            {
                foreach (var coordTri in grp.Triangles)
                {
                    //Ausgabe schnell einschalten
                    coordTri.HasColor = true;
                    // Each triangle is colored by shading _baseColor, which defaults to red or
                    // comes from serialized data. This is separate from the green base color used
                    // for the height color data below.
                    coordTri.Color = localDisplayListImplementation.GetShadedTriangleColor(coordTri, _baseColor);
                    if (parseFirstPoints)
                    {
                        OutlineExtents.ExtendByPoint(coordTri.Vertex1);
                        OutlineExtents.ExtendByPoint(coordTri.Vertex2);
                        OutlineExtents.ExtendByPoint(coordTri.Vertex3);
                    }
                }
            }

            //Einfärbelogik
            double zmin = 0d;
            double zmax = 0d;
            // The used Z range of the triangles sets the bounds of the height color scale. Both
            // values start at 0 in case the call leaves them unchanged.
            _triangleContainer.GetUsedTriangleZRange(out zmin, out zmax);
            _minRangeZ = zmin;
            _maxRangeZ = zmax;
            _colorData = new displayListTriangleModeHeight();
            _colorData.RangeMinZ = _minRangeZ;
            _colorData.RangeMaxZ = _maxRangeZ;
            // The height color data always uses green as its base, whatever BaseColor is set to.
            _colorData.TriangleBaseColor = Color.Green;
            _colorData.CalculateColorValues();
            // Set only at the end, so if any step above throws, the next call runs the whole build
            // again. Nothing in this class sets it back to false, so triangles added later do not
            // change hulls, extents or colors.
            _dataIsValid = true;
        }

        /// <summary>
        /// Guards SetData so that its build runs at most once per instance.
        /// </summary>
        bool _dataIsValid = false;
        /// <summary>
        /// Farbdaten der Dreiecke
        /// </summary>
        public displayListTriangleModeHeight ColorData
        {
            get { return _colorData; }
            set { _colorData = value; }
        }

        ///farbbasierte Rangedaten
        double _minRangeZ = 0d;
        public double MinRangeZ
        {
            get { return _minRangeZ; }
            set { _minRangeZ = value; }
        }

        double _maxRangeZ = 0d;
        public double MaxRangeZ
        {
            get { return _maxRangeZ; }
            set { _maxRangeZ = value; }
        }

        /// <summary>
        /// The extents object itself never changes; SetData only resets and grows its contents
        /// through Init and ExtendByPoint.
        /// </summary>
        readonly GeoExtents3D _outlineExtent = new GeoExtents3D();
        public GeoExtents3D OutlineExtents
        {
            get { return _outlineExtent; }
        }
        

        /// <summary>
        /// ShadingData, um die Dreiecke einzufärben
        /// </summary>
        displayListTriangleModeHeight _colorData;

        /// <summary>
        /// Hinzufügen eines Dreiecks, dabei wird der globale Punktwolken-Offset abgezogen
        /// </summary>
        /// <param name="tri"></param>
        public void AddTriangleWithPointcloudOffset(Triangle tri)
        {
            // The return value of the offset lookup is ignored, and the out values are subtracted
            // as delivered. Example: a vertex at X 1000.5 with dx 1000 is stored at X 0.5.
            PointCloudApplication.Instance.Project.TryGetGlobalPointcloudOffset(out double dx, out double dy, out double dz);
            valtenia.VectorGeometry.Point offctPt1 = new valtenia.VectorGeometry.Point(tri.Vertex1.X - dx, tri.Vertex1.Y - dy, tri.Vertex1.Z - dz);
            valtenia.VectorGeometry.Point offctPt2 = new valtenia.VectorGeometry.Point(tri.Vertex2.X - dx, tri.Vertex2.Y - dy, tri.Vertex2.Z - dz);
            valtenia.VectorGeometry.Point offctPt3 = new valtenia.VectorGeometry.Point(tri.Vertex3.X - dx, tri.Vertex3.Y - dy, tri.Vertex3.Z - dz);
            // The triangle is built from new points, so the passed Triangle itself is not changed.
            bool b_Success = _triangleContainer.AddTriangleByPointsFast(offctPt1, offctPt2, offctPt3);
        }
        /// <summary>
        /// Hinzufügen eines Dreiecks ohne Offset
        /// </summary>
        /// <param name="tri"></param>
        public void AddTriangleToList(Triangle tri)
        {
            valtenia.VectorGeometry.Point offctPt1 = new valtenia.VectorGeometry.Point(tri.Vertex1.X, tri.Vertex1.Y, tri.Vertex1.Z);
            valtenia.VectorGeometry.Point offctPt2 = new valtenia.VectorGeometry.Point(tri.Vertex2.X, tri.Vertex2.Y, tri.Vertex2.Z);
            valtenia.VectorGeometry.Point offctPt3 = new valtenia.VectorGeometry.Point(tri.Vertex3.X, tri.Vertex3.Y, tri.Vertex3.Z);
            bool b_Success = _triangleContainer.AddTriangleByPointsFast(offctPt1, offctPt2, offctPt3);
        }
        /// <summary>
        /// Verschiebt die Vertexpunkte aller Dreiecke um den globalen Punktwolken-Offset
        /// </summary>
        public void MoveTrianglesByPointcloudOffset()
        {
            // Changes the stored vertices in place. Calling it twice subtracts the offset twice: X
            // 1000.5 with dx 1000 becomes 0.5, then -999.5.
            bool b_success = PointCloudApplication.Instance.Project.TryGetGlobalPointcloudOffset(out double dx, out double dy, out double dz);
            
            //alle Dreiecke aktualisieren
            var dreiecke = _triangleContainer.GetCompleteTriangleList();
            foreach (var tri in dreiecke)
            {
                tri.Vertex1.X -= dx;
                tri.Vertex2.X -= dx;
                tri.Vertex3.X -= dx;

                tri.Vertex1.Y -= dy;
                tri.Vertex2.Y -= dy;
                tri.Vertex3.Y -= dy;

                tri.Vertex1.Z -= dz;
                tri.Vertex2.Z -= dz;
                tri.Vertex3.Z -= dz;
            }
        }

        /// <summary>
        /// Möglichst wirksame schnelle Z-Berechnung mit HÖhe, sofern vorhanden - ansonsten false
        /// </summary>
        /// <param name="point"></param>
        /// <param name="zvalue"></param>
        /// <returns></returns>
        public bool GetValueZ(InterfacePointBase point, out double zvalue)
        {
            // Returns false when the cut tool finds no height at the point. zvalue is then
            // whatever PerformCutAtPoint assigned.
            return _triangleContainer.InternalCalculationData.CutAtPointTool.PerformCutAtPoint(point, out zvalue);
        }

        /// <summary>
        /// Serialisierung
        /// </summary>
        /// <param name="cb"></param>
        public void DefineSerializationData(SerializationCallback cb)
        {
            // The container is handled before the color, and this order must stay the same for
            // reading and writing. AddColor returns the value read from the stream, or the value
            // passed in when writing.
            cb.HandleVersion(1);
            cb.AddObject(_triangleContainer);
            _baseColor = cb.AddColor(_baseColor);
        }

        private Color _baseColor = Color.Red;

        public Color BaseColor
        {
            get
            {
                return _baseColor;
            }
            set
            {
                _baseColor = value;
            }
        }

        #region IGraphicElement Members

        /// <summary>
        /// Draws nothing itself. Triangle and color data are exposed through the properties
        /// instead.
        /// </summary>
        public void drawObject(garvotor_drawingCanvas canvas)
        {
        } 
        #endregion
    }


    /// <summary>
    /// Messungsansicht - mittels Events Update an die Hauptverarbeitung
    /// </summary>
    public class Cloud_MeasureViewContainer : CommonDataGraphicViewBase
    {
        public Cloud_MeasureViewContainer()
        {
        }

        #region redrawhandling

        /// <summary>
        /// Das Ereignis eines Redraw-Vorgangs der Punkte wird dieses angestossen.
        /// </summary>
        public event EventHandler UpdateGraphicEvent;

        #endregion redrawhandling
        public override void DefineSerializationData(SerializationCallback cb)
        {
            //Versionierung beibehalten
            cb.HandleVersion(1);

            // The version is declared before the base class handles its own data.
            base.DefineSerializationData(cb);
        }

        /// <summary>
        /// damit die Liste neu aufgebaut und den Handlern ein Update geschickt wird, die Events anstoßen
        /// </summary>
        /// <param name="measure"></param>
        /// <param name="gruppenName"></param>
        /// <param name="redraw"></param>
        public override void AddNewMeasure(MeasureBaseClass measure, string gruppenName = "", bool redraw = true)
        {
            // The caller's redraw flag is not forwarded: the base always gets false, and the
            // update event is raised in every case.
            base.AddNewMeasure(measure, gruppenName, false);
            PerformUpdateGraphicEvent();
        }

        /// <summary>
        /// Event anstoßen
        /// </summary>
        public override void PerformRemoveDimension()
        {
            base.PerformRemoveDimension();
            PerformUpdateGraphicEvent();
        }


        /// <summary>
        /// Event anstoßen
        /// </summary>
        public override void RedrawMeasure()
        {
            // Raises only the event, without calling the base implementation.
            PerformUpdateGraphicEvent();
        }
        /// <summary>
        /// wird nach jeder Änderung aufgerufen und stösst den externen Update an
        /// </summary>
        void PerformUpdateGraphicEvent()
        {
            // The null check skips raising the event when no handler is subscribed.
            if (UpdateGraphicEvent != null)
                UpdateGraphicEvent(this, new EventArgs());
        }
    }

    /// <summary>
    /// Kontrollschnitt mit Name, Start- und Endpunkt
    /// </summary>
    public class Cloud_ControlCut : ICloudControlCut, SerializationInterface
    {
        #region attributes

        /// <summary>
        /// Namensfeld Controlcut
        /// </summary>
        string _name = "";
        /// <summary>
        /// Both points start as default GeoPoint3D instances, so a cut made with the parameterless
        /// constructor has valid, non-null points.
        /// </summary>
        GeoPoint3D _start = new GeoPoint3D();
        GeoPoint3D _end = new GeoPoint3D();

        /// <summary>
        /// Verweis auf die Measure-Ansicht
        /// </summary>
        Cloud_MeasureViewContainer _viewContainer;

        #endregion attributes

        #region ctors

        public Cloud_ControlCut()
        {
        }

        public Cloud_ControlCut(String name, InterfacePointBase startPoint, InterfacePointBase endPoint, Cloud_MeasureViewContainer measureViewContainer)
        {
            _name = name;
            // The coordinates are set into this object's own point instances rather than replacing
            // them with the passed references.
            _start.SetCoord3D(startPoint);
            _end.SetCoord3D(endPoint);
            _viewContainer = measureViewContainer;
        }

        public String Name
        {
            get { return _name; }
        }

        public InterfacePointBase StartPoint
        {
            get { return _start; }
        }

        public InterfacePointBase EndPoint
        {
            get { return _end; }
        }

        public Cloud_MeasureViewContainer MeasureViewContainer
        {
            get { return _viewContainer; }
        }

        #endregion ctors

        public void DefineSerializationData(SerializationCallback cb)
        {
            // Version 1 data has no view container, so after reading it _viewContainer stays at
            // whatever it was, null for a default-constructed cut.
            cb.HandleVersion(2);

            switch (cb.SerializationVersion)
            {
                case 1:
                    cb.AddString(ref _name);
                    cb.AddObject(_start);
                    cb.AddObject(_end);
                    break;
                case 2:
                    cb.AddString(ref _name);
                    cb.AddObject(_start);
                    cb.AddObject(_end);
                    // The nullable variant allows a cut without a view container to be written and
                    // read back as null.
                    _viewContainer = cb.AddObjectNullable(_viewContainer);
                    break;
            }
        }

        public ICloudLine GetCutLine()
        {
            // Builds a new two-vertex line on every call, with the default red color and width 1;
            // changes to it do not reach this cut.
            var cutLine = new CloudLine();
            cutLine.AddPoint(_start);
            cutLine.AddPoint(_end);
            return cutLine;
        }

        public override string ToString()
        {
            // Returns the name alone, so lists show cuts by name.
            return _name;
        }
    }
}
