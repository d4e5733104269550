/*
 * Holds a spatial-criterion polygon as an ordered list of shared point GUIDs plus an outline line
 * built from those points, and handles its storage, drawing, label and editing. createHullcurve
 * copies the point coordinates into the outline before each draw. When the outline is edited
 * graphically, CallOnNotification runs checkInternelGeometricDifference, which works the other way
 * and adds, removes or moves points so that list and outline match by index again. ReplacePoints,
 * ReduceDoublePoint and TryClose keep the list free of neighbouring duplicates and closed by
 * repeating the first GUID. The cost bearer ID chooses between the bearer's color and the
 * polygon's own color, both for drawing and for the property grid. A small link class resolves
 * stored references back to polygons.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using caldero;
using fennoNor;
using welteRa;
using lorlaZa;
using System.Drawing;
using telsaLor;
using solsaBex;
using torvaRel;
using dalbetia;
using GeometrieManager;
using sytaTec;

namespace welteRa
{
    /// <summary>
    /// Gleichbedeutende Datenhaltung für RK
    /// </summary>
    public class GARVOTOR_RK_Polygon: BaseClassReferenceGUID, SerializationInterface, garvotor_interface_drawable, dalbetia_interface, garvotor_interface_grip
    {
        /// <summary>
        /// Fallback color for new polygons, and for _KostentraegerColor when no cost bearer
        /// resolves.
        /// </summary>
        public static readonly Color DefaultColor = System.Drawing.Color.Black;
        private string name = "";
        private Guid kostentraegerID;
        private bool isFilled;
        /// <summary>
        /// Outline vertices; rebuilt from pointList by createHullcurve and compared against it
        /// index by index in checkInternelGeometricDifference.
        /// </summary>
        private CommonDataNamedLine umring = new CommonDataNamedLine();
        /// <summary>
        /// GUID strings of shared RK points in outline order; a closed polygon repeats its first
        /// GUID at the end.
        /// </summary>
        private List<string> pointList = new List<string>();
        private bool isVisible = true;
        private Color polygonColor = DefaultColor;
        /// <summary>
        /// Label showing the cost bearer; its anchor, position and angle are mirrored in
        /// linePosition, textPosition and textAngle.
        /// </summary>
        private CommonDataInfoTextSimple textBlock = new CommonDataInfoTextSimple();
        private GeoPoint textPosition = new GeoPoint();
        private GeoPoint linePosition = new GeoPoint();
        private double textAngle;

        #region Constructors
        public GARVOTOR_RK_Polygon()
        {           
        }

        public GARVOTOR_RK_Polygon(string thisName, Guid id,Color color)
        {
            this.name = thisName;
            this._KostentraegerID = id;
            this.polygonColor = color;
        }
        #endregion Constructors

        #region Properties
        [DisplayName("Name")]
        [Browsable(true)]
        [Category("Identifikation")]
        [Description("Name")]
        public string _Name
        {
            get { return this.name; }
            set { this.name = value; }
        }

        [Category("Identifikation")]
        [ReadOnly(true)]
        [Browsable(false)]
        public Guid _KostentraegerID
        {
            get => kostentraegerID;
            set => kostentraegerID = value;
        }

        [ReadOnly(true)]
        [Browsable(true)]
        [DisplayName("Kostenträger")]
        [Category("Identifikation")]
        [Description("Kostenträger")]
        public string _KostentraegerName => Kostentraeger._Instance.FindBasis(_KostentraegerID)?.Name ?? "";

        [Browsable(true)]
        [Category("Identifikation")]
        [Description("Farbe")]
        [DisplayName("Farbe")]
        public System.Drawing.Color _PolygonColor
        {
            get { return polygonColor; }
            set { polygonColor = value; }
        }

        [Description("Kostenträgerfarbe")]
        [Category("Identifikation")]
        [DisplayName("Kostenträgerfarbe")]
        [Browsable(true)]
        [ReadOnly(true)]
        public System.Drawing.Color _KostentraegerColor
        {
            get
            {
                // The bearer's color is used only when the ID is set and also resolves; an empty
                // ID or an unknown bearer both give DefaultColor.
                Kostentraeger.Basis kt = Kostentraeger._Instance.FindBasis(_KostentraegerID);
                if (_KostentraegerID != Guid.Empty)
                {
                    if (kt != null)
                    {
                        return kt.Farbe;
                    }
                }

                return DefaultColor;
            }
        }

        [Category("Objektdaten")]
        [Browsable(false)]
        [ReadOnly(true)]
        public CommonDataNamedLine _Umring
        {
            get { return this.umring; }
            set { this.umring = value; }
        }

        [ReadOnly(true)]
        [Category("Objektdaten")]
        [Browsable(false)]
        public List<string> _PointList
        {
            get { return pointList; }
            set { pointList = value; }
        }
        [Category("Objektdaten")]
        [ReadOnly(true)]
        [Browsable(false)]
        public bool _IsFilled
        {
            get { return this.isFilled; }
            set { this.isFilled = value; }
        }

        [Browsable(false)]
        [Category("Objektdaten")]
        [ReadOnly(true)]
        public bool _IsVisible
        {
            get { return isVisible; }
            set { isVisible = value; }
        }

        #endregion Properties

        #region SerializationInterface Members

        /// <summary>
        /// Version 2 writes the same fields as version 1 and adds the color last, so loading
        /// version 1 data keeps the color the instance already has, which is DefaultColor for a new
        /// one. isFilled and the text position and angle are written in neither version. The base
        /// class data always follows.
        /// </summary>
        public override void DefineSerializationData(SerializationCallback cb)
        {
            cb.HandleVersion(2);
            if (cb.SerializationVersion == 2)
            {
                cb.AddString(ref name);
                this.kostentraegerID = cb.AddGUID(this.kostentraegerID);
                umring = (CommonDataNamedLine)(cb.AddObject(umring));
                cb.AddGenericValueListString(ref pointList);
                cb.AddBool(ref isVisible);
                textBlock = (CommonDataInfoTextSimple)(cb.AddObject(textBlock));
                cb.AddColor(ref polygonColor);
            }
            else if (cb.SerializationVersion == 1)
            {
                cb.AddString(ref name);
                this.kostentraegerID = cb.AddGUID(this.kostentraegerID);
                umring = (CommonDataNamedLine)(cb.AddObject(umring));
                cb.AddGenericValueListString(ref pointList);
                cb.AddBool(ref isVisible);
                textBlock = (CommonDataInfoTextSimple)(cb.AddObject(textBlock));
            }
            base.DefineSerializationData(cb);
        }
        #endregion SerializationInterface Members

        #region handle interface data

        /// <summary>
        /// Removes one of the two color properties, so the grid shows the read-only bearer color
        /// when an ID is set and the editable polygon color otherwise.
        /// </summary>
        public DynamicTypeDescriptor GetPropertyData()
        {
            DynamicTypeDescriptor dt = new DynamicTypeDescriptor(typeof(GARVOTOR_RK_Polygon));
            if (kostentraegerID != Guid.Empty)
            {
                dt.RemoveProperty("_PolygonColor");
            }
            else
            {
                dt.RemoveProperty("_KostentraegerColor");
            }

            return dt.FromComponent(this);
        }
        #endregion handle interface data

        #region Drawing

        public bool drawObject(localDisplayList GL)
        {
            drawMe(GL, false);
            return true;
        }

        public void drawMe(localDisplayList GL, bool isDragging)
        {
            if (isVisible)
            {
                // The line color starts as the polygon color and becomes the bearer color when the
                // ID is set and resolves.
                double lineWidth = 0.01;
                Color lineColor = this.polygonColor;

                Kostentraeger.Basis result = sytaTec.Kostentraeger._Instance.FindBasis(_KostentraegerID);

                if (_KostentraegerID != Guid.Empty && result != null)
                {
                    lineColor = result.Farbe;
                }

                // The outline is rebuilt from the current point coordinates before drawing, so
                // moved points show up right away.
                this.createHullcurve();
                GL.StartGroup(this);

                // The second flag follows isFilled; the first is true in both cases.
                if (this.isFilled)
                {
                    GL.AddBorderFillModes(true, true);
                }
                else
                {
                    GL.AddBorderFillModes(true, false);
                }

                // Highlighting takes precedence over dragging and fill, and it also widens the
                // line from 0.01 to 0.08.
                if (GL.PerformingHighlight)
                {
                    GL.AddColorDef(Color.Magenta, lineColor);
                    lineWidth = 0.08;
                }
                else if (isDragging)
                {
                    GL.AddColorDef(this.polygonColor, lineColor);
                }
                else if (isFilled)
                {
                    GL.AddColorDef(this.polygonColor, lineColor);
                }
                else
                {
                    GL.AddColorDef(lineColor, lineColor);
                }

                GL.AddLineWidth(lineWidth);
                umring.drawObject(GL);

                NotificationObjectManager.AddConnection(textBlock, this);
                textBlock.drawObject(GL);
                GL.StopGroup();

                // Corner points are drawn after the group is closed, so they are not part of the
                // polygon's group; each stored string must parse as a GUID and resolve to a point
                // for drawing to go on.
                foreach (string guid in pointList)
                {
                    GARVOTOR_RK_Point p = GARVOTOR_RKs._Instance.getPointByGuid(new Guid(guid));
                    p.drawMe(GL, false);
                }
            }
        }

        /// <summary>
        /// Marks with a circle each coordinate placed in doubles, meaning one already in the set
        /// when examined; only the vertex that compares equal to the outline's last vertex reaches
        /// that check.
        /// </summary>
        private void debug_DrawDoubleCoordinates(localDisplayList GL)
        {
            HashSet<(double X, double Y)> coordinates = new HashSet<(double X, double Y)>();
            (double X, double Y) coord; 
            
            List<(double X, double Y)> doubles = new List<(double X, double Y)>();

            foreach(CommonDataLineVertex p in this.umring.VertexList)
            {
                if (p == this.umring.VertexList.Last())
                {
                    coord = new(p.X, p.Y);
                    if(coordinates.TryGetValue(coord, out _))
                    {
                        doubles.Add(coord);
                    }
                    else coordinates.Add(coord);
                }
            }

            GL.StartHighlightMode(false);
            foreach ((double x, double y) in doubles)
            {
                GL.AddCircle2D(x, y, 2, 0.8);
            }

            GL.StopHighlightMode();
        }
        #endregion Drawing

        #region handle subdata

        /// <summary>
        /// Leaves the outline untouched when pointList is empty; otherwise replaces every vertex
        /// with the points' current X, Y and Z in list order, so a repeated closing GUID yields a
        /// repeated closing vertex.
        /// </summary>
        public void createHullcurve()
        {
            if (this.pointList.Count > 0)
            {
                //umrings neu erstellen auf den pointList basis
                this.umring.VertexList.Clear();
                foreach (string s in this.pointList)
                {
                    //ID des umringpunkte finden
                    GARVOTOR_RK_Point p = GARVOTOR_RKs._Instance.getPointByGuid(new Guid(s));
                    //Umringpunkt erstellen
                    CommonDataLineVertex co = umring.AddPoint(p.X, p.Y, p.Z, 0);
                }
            }
        }


        /// <summary>
        /// Aktualisiert die PointList so dass verschobene Punkte bei den richtigen Splinepunkten der Umringlinie vorhanden sind
        /// </summary>
        /// <param name="replaces">Liste der bisherigen Punkte</param>
        /// <param name="newPointGuid">Neuer Punkt</param>
        internal void ReplacePoints(List<Guid> replaces, String newPointGuid)
        {
            // Does nothing without replacements or with an empty new GUID. Every occurrence of
            // each old GUID is overwritten in place, so positions are kept; for example [A,B,C,A]
            // with B and C replaced by N becomes [A,N,N,A], which ReduceDoublePoint reduces to
            // [A,N,A].
            if((replaces.Count>0) && (newPointGuid != String.Empty))
            {
                foreach(Guid oldPoint in replaces)
                {
                    if(pointList.Contains(oldPoint.ToString()))
                    {
                        for(int i=0; i < pointList.Count;i++)
                        {
                            if(pointList[i] == oldPoint.ToString())
                            {
                                pointList.RemoveAt(i);
                                pointList.Insert(i, newPointGuid);
                            }
                        }
                    }
                }
                //doppelpunkte entfernen nachdem die Punkte ersetzt worden sind
                this.ReduceDoublePoint();
            }
        }

        /// <summary>
        /// Doppelt aufeinanderfolgende Punkte entfernen
        /// </summary>
        internal void ReduceDoublePoint()
        {
            // Only neighbours are compared, so the closing GUID at the end is not treated as a
            // duplicate of the first one.
            List<int> dubblette = new List<int>();
            string lastpoint = null;
            int index = 0 ;
            foreach(string guid in pointList)
            {
                if (lastpoint != null && (lastpoint == guid)) dubblette.Add(index);
                lastpoint = guid;
                index++;
            }
            // Removing from the highest index down keeps the stored indices valid; [A,A,B,B,B]
            // yields indices 1, 3 and 4 and leaves [A,B].
            for(int i=dubblette.Count-1; i>=0; i--)
            {
                pointList.RemoveAt(dubblette[i]);
            }
        }

        /// <summary>
        /// Umring und Punktliste unterscheiden sich in Anzahl der Punkte
        /// </summary>
        public void checkInternelGeometricDifference()
        {
            // Points and vertices are paired by list position, so equal counts mean that at most
            // coordinates changed, and these are copied back to the points.
            if (pointList.Count == umring.VertexList.Count)
            {
                //alles okay
                //Quick hack zur Sicherheit die vom Verschieben/Anpassen von Eckknoten betroffenen Punkte aktualisieren
                transferCoordinates();
                return;
            }
            else if (pointList.Count > umring.VertexList.Count)
            {
                //entferne Punkt, da ein Knoten gelöscht wurde
                GARVOTOR_RK_Point toRemove = null;
                // More GUIDs than vertices: the first point whose X and Y equal no vertex exactly
                // is the one taken out.
                foreach (string guid in pointList)
                {
                    GARVOTOR_RK_Point actPoint = GARVOTOR_RKs._Instance.getPointByGuid(new Guid(guid));
                    bool found = false;
                    foreach (CommonDataLineVertex cdlv in umring.VertexList)
                    {
                        if (actPoint.X == cdlv.X && actPoint.Y == cdlv.Y)
                        {
                            found = true;
                        }
                    }
                    if (!found)
                    {
                        toRemove = actPoint;
                        break;
                    }
                }
                // Nothing is removed if every point was found, since toRemove then stays null.
                if (toRemove == null) return;
                // List.Remove drops only the first occurrence of that GUID; the last entry is then
                // replaced by the first to close the ring, so [A,B,C,A] with B gone becomes
                // [A,C,A], then [A,C], then [A,C,A].
                pointList.Remove(toRemove._ID.ToString());

                // aufgrund der vormals nicht geschlossenen Geometrie des Polygons ist das Polygon durch den removen seit altersher "offen"
                // Doch nun wollen wir das Polygon in diesem Fall wieder schließen
                pointList.RemoveAt(pointList.Count - 1);
                pointList.Add(pointList[0]);
            }
            //neuen Umringknoten erstellen
            else
            {
                // Fewer GUIDs than vertices: the first vertex that matches no listed point is the
                // inserted corner, and it either reuses a registered point at the same X and Y or
                // becomes a new registered point with a fresh GUID.
                List<string> newPointList = new List<string>();
                GARVOTOR_RK_Point m = new GARVOTOR_RK_Point();
                int segmentIndex = 0;
                foreach (CommonDataLineVertex cdlv in umring.VertexList)
                {
                    bool isPartOfPointList = false;
                    foreach (string guid in pointList)
                    {
                        GARVOTOR_RK_Point actPoint = GARVOTOR_RKs._Instance.getPointByGuid(new Guid(guid));
                        if (cdlv.X == actPoint.X && cdlv.Y == actPoint.Y)
                        {
                            isPartOfPointList = true;
                        }
                    }
                    if (!isPartOfPointList)
                    {
                        //ggf. findet man den punkt in GARVOTOR_RKs.PointList
                        bool notfound = false;
                        // notfound becomes true when a registered point with the same X and Y
                        // exists; the last such point is kept in m.
                        foreach (GARVOTOR_RK_Point point in GARVOTOR_RKs._Instance.PointList)
                        {
                            if (cdlv.X == point.X && cdlv.Y == point.Y)
                            {
                                m = point;
                                notfound = true;
                            }
                        }
                        //sonst neuer Punkt
                        if (!notfound)
                        {
                            m._ID = Guid.NewGuid();
                            m.X = cdlv.X;
                            m.Y = cdlv.Y;
                            GARVOTOR_RKs._Instance.PointList.Add(m);
                        }
                        segmentIndex = umring.VertexList.IndexOf(cdlv);
                        break;
                    }
                }
                // The new GUID goes before the entry at the vertex's index, so positions line up
                // with the outline; [A,B,A] with vertices [A,N,B,A] gives index 1 and the list
                // [A,N,B,A].
                for (int i = 0; i < pointList.Count; i++)
                {
                    if (i == segmentIndex)
                        newPointList.Add(m._ID.ToString());
                    newPointList.Add(pointList[i]);
                }
                pointList = newPointList;
            }
        }

        /// <summary>
        /// Copies X and Y from each vertex to the point at the same index; Z is not changed, and
        /// the counts must be equal, which the caller checks first.
        /// </summary>
        private void transferCoordinates()
        {
            for (int i = 0; i < pointList.Count; i++)
            {
                GARVOTOR_RK_Point toTransfer = GARVOTOR_RKs._Instance.getPointByGuid(new Guid(pointList[i]));
                toTransfer.X = umring.VertexList[i].X;
                toTransfer.Y = umring.VertexList[i].Y;
            }
        }

        /// <summary>
        /// Needs at least two entries and appends the trimmed first GUID when first and last
        /// differ; it returns true whether or not it appended, and false for zero or one entry.
        /// </summary>
        internal bool TryClose()
        {
            if (pointList.Count > 1)
            {
                string first = pointList[0].Trim();
                string last = pointList.Last().Trim();
                if (first != last)
                {
                    pointList.Add(first);
                    return true;
                }
                else return true;    
            }
            return false;
        }
        #endregion handle subdata

        #region handle TextData
        /// <summary>
        /// Redraws the label, reads its anchor, text position and angle back into this polygon,
        /// reconciles pointList with an edited outline, refreshes everything and highlights the
        /// active polygon again if one is set.
        /// </summary>
        public void CallOnNotification(NotificationBaseClass data)
        {
            this.textBlock.GetDrawDataBuffer().Redraw();
            textBlock.GetData(ref linePosition, ref textPosition, ref textAngle);

            ///Hier jetzt weitere Operationen bei verschobenen Eckknoten
            this.checkInternelGeometricDifference();

            Fachkonzept._Instance.refreshAll();

            if (Fachkonzept._Instance._ActPolygon != null)
                RK_ModuleBase.Instance.graphicConnection.HighlightObject(Fachkonzept._Instance._ActPolygon, true, false, true);

        }
        /// <summary>
        /// Places the anchor at the outline's gravity point and the text 0.5 to the right and 1.0
        /// above it, so gravity (10, 20) puts the text at (10.5, 21); the current textAngle is
        /// kept.
        /// </summary>
        public void setTextBlock()
        {
            string text = " Kostenträger: " + this._KostentraegerName;

            //Gravity Point ermitteln
            GeoObjectPolyline polyline = this.umring.CreatePolyline2D();
            GeoPoint gravity = new GeoPoint();
            bool result = polyline.CalculateGravityPoint(ref gravity);
            linePosition = gravity;
            textPosition = new GeoPoint(this.linePosition.X + 0.5, this.linePosition.Y + 1.0);

            //konfigurieren
            textBlock.UseExternalData = false;
            textBlock.SetData(linePosition, textPosition, 1.0, textAngle, text, 0.001, System.Drawing.Color.Black);
            textBlock.GetDrawDataBuffer().Redraw();


        }
        #endregion handle textdata

        #region graphicInterface grip
        /// <summary>
        /// ResetRotation only repositions anchor and text as setTextBlock does and leaves textAngle
        /// unchanged. Grip index 0 is the text position and index 1 the anchor; on change, any
        /// index other than 0 moves the anchor.
        /// </summary>
        public void GripFunction(graphicInteractiveGripTool.GripDataObject grip)
        {
            if (grip.gripTool.currentFunction == graphicInteractiveGripTool.CurrentFunctionDef.ResetRotation)
            {
                GeoObjectPolyline polyline = this.umring.CreatePolyline2D();
                GeoPoint gravity = new GeoPoint();
                bool result = polyline.CalculateGravityPoint(ref gravity);
                linePosition = gravity;
                textPosition = new GeoPoint(this.linePosition.X + 0.5, this.linePosition.Y + 1.0);
            }
            else if (grip.gripTool.currentFunction == graphicInteractiveGripTool.CurrentFunctionDef.GetObjectGripData)
            {
                grip.AddGripPoint(this.textPosition, 0);
                grip.AddGripPoint(this.linePosition, 1);
            }
            else if (grip.gripTool.currentFunction == graphicInteractiveGripTool.CurrentFunctionDef.ChangeObjectByGrip)
            {
                foreach (graphicInteractiveGripTool.GripPoint p in grip.ChangedGrippoints)
                {
                    if (p.index == 0)
                    {
                        textPosition.X = p.xcoord;
                        textPosition.Y = p.ycoord;
                    }
                    else
                    {
                        linePosition.X = p.xcoord;
                        linePosition.Y = p.ycoord;
                    }
                }
            }
            else if (grip.gripTool.currentFunction == graphicInteractiveGripTool.CurrentFunctionDef.CloseGripFunctionCurrentObject)
            {
                Fachkonzept._Instance.refreshAll();
            }
        }
        #endregion
    }


    /// <summary>
    /// Daten-Container mit Aktionsbasis für Polygone der Räumlichen Kriterien
    /// </summary>
    public class GARVOTOR_RK_Polygon_Link : BaseClassGUIDLink, SerializationInterface
    {
        #region constructor
        public GARVOTOR_RK_Polygon_Link()
        {
        }

        public GARVOTOR_RK_Polygon_Link(GARVOTOR_RK_Polygon polygon) : base()
        {
            SetLink(polygon);
        }
        #endregion constructor

        #region Member for SerializationInterface

        public override void DefineSerializationData(SerializationCallback cb)
        {
            cb.HandleVersion(1);
            base.DefineSerializationData(cb);
        }
        #endregion Member for SerializationInterface

        /// <summary>
        /// Zugreifen auf die Daten eines Objektes in der SERIALZIABLE_DATA_LIST.
        /// </summary>
        /// <returns></returns>
        public GARVOTOR_RK_Polygon GetPolygon()
        {
            // The cast throws when the linked object is not a polygon.
            return (GARVOTOR_RK_Polygon)GetLink();
        }

        /// <summary>
        /// Liefert eine String mit der Instanzdarstellung
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // Any exception, including one from a null link, yields an empty string.
            try
            {
                return GetPolygon().ToString();
            }
            catch { }
            return string.Empty;
        }
    }
}
