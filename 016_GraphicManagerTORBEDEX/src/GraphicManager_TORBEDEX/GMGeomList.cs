using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;


namespace GraphicManager_TORBEDEX
{
    /// <summary>
    /// Stellt einen Satz von geometrischen Objekten mit relativem Koordinatensystem dar
    /// </summary>
    public class GMGeomList : GMGeomBase
    {
        /// <summary>
        /// Liste aller geometrischen Objekte, die von dieser geometrischen Liste umfasst werden
        /// </summary>
        List<GMGeomBase> list;

        /// <summary>
        /// Das Zeichenfenster zu dieser geometrischen Liste (wird an alle untergeordneten Listen weitergegeben).
        /// </summary>
        public GraphicCanvas GC;

        /// <summary>
        /// Gibt an, ob die Y-Werte mit dem Faktor MasstabValueYFactor multipliziert werden
        /// </summary>
        public bool UseMYFactor;

        /// <summary>
        /// Lokales Koordinatensystem dieser geometrischen Liste
        /// </summary>
        public CoordSystem LocalCoordSystem;

        /// <summary>
        /// BoundingBox dieser geometrischen Liste
        /// </summary>
        public double geomminx;
        public double geomminy;
        public double geommaxx;
        public double geommaxy;

        /// <summary>
        /// Übergeordnete BoundingBox dieser geometrischen Liste
        /// </summary>
        public double maingeomminx;
        public double maingeomminy;
        public double maingeommaxx;
        public double maingeommaxy;

        /// <summary>
        /// Gibt an, ob in der Liste Daten zum Zeichnen vorhanden sind
        /// </summary>
        public bool DrawData;

        /// <summary>
        /// Liste, deren Einsetzpunkt zuletzt verschoben wurde
        /// </summary>
        public static GMGeomList LastMoveBasePointList;

        /// <summary>
        /// Distanzoffset für die BoundingBox an der Seite
        /// </summary>
        private double sideOffset;

        /// <summary>
        /// Gibt an, ob der Distanzoffset verwendet wird
        /// </summary>
        private bool useSideOffset;

        /// <summary>
        /// Gibt an, ob bei der Min/Max-Ermittlung Layerinformationen beachtet werden
        /// </summary>
        private static bool calculateByLayer;

        private Pen highlightPenBlue;
        private Pen highlightPenMagenta;
        private Pen highlightPenGray;
        private Brush highlightBrush;


        /// <summary>
        /// Gibt die Liste mit allen in dieser Liste vorhandenen geometrischen Objekten an.
        /// Die Liste kann zur Auswertung genutzt werden, verändern sollte man sie jedoch nicht.
        /// </summary>
        public List<GMGeomBase> GL
        {
            get { return list; }
        }

        public GMGeomList()
        {
            list = new List<GMGeomBase>();
            LocalCoordSystem = new CoordSystem();
            DrawData = true;
        }

        /// <summary>
        /// Faktor der auf die Y-Werte bei der Koordinatebenenanpassung multipliziert wird
        /// </summary>
        double MYYF = 1;
        /// <summary>
        /// Faktor der auf die Y-Werte bei der Koordinatebenenanpassung multipliziert wird
        /// </summary>
        public double MasstabValueYFactor
        {
            get { return MYYF; }
            set { MYYF = value; }
        }
        /// <summary>
        /// Gibt den unten links liegenden X-Wert der BoundingBox dieser geometrischen Liste an.
        /// </summary>
        public double GetMinX() { return geomminx; }
        /// <summary>
        /// Gibt den unten links liegenden Y-Wert der BoundingBox dieser geometrischen Liste an.
        /// </summary>
        public double GetMinY() { return geomminy; }
        /// <summary>
        /// Gibt den oben rechts liegenden X-Wert der BoundingBox dieser geometrischen Liste an.
        /// </summary>
        public double GetMaxX() { return geommaxx; }
        /// <summary>
        /// Gibt den oben rechts liegenden Y-Wert der BoundingBox dieser geometrischen Liste an.
        /// </summary>
        public double GetMaxY() { return geommaxy; }
        /// <summary>
        /// Gibt den Abstand der BoundingBox in der X-Richtung an.
        /// </summary>
        public double GetDistX() { return geommaxx - geomminx; }
        /// <summary>
        /// Gibt den Abstand der BoundingBox in der Y-Richtung an.
        /// </summary>
        public double GetDistY() { return geommaxy - geomminy; }

        /// <summary>
        /// Gibt den Abstand der BoundingBox in der X-Richtung zurück, der für die Masstabskalkulation verwendet wird.
        /// </summary>
        public double GetPaperCalculationX() { return geommaxx - geomminx; }
        /// <summary>
        /// Gibt die X-Position der des geometrischen Kalkulationsrechtecks zurück.
        /// </summary>
        public double GetPaperCalculationBorderX() { return (geommaxx - geomminx) / 2 + geomminx; }
        /// <summary>
        /// Gibt den Abstand der BoundingBox in der Y-Richtung zurück, der für die Masstabskalkulation verwendet wird.
        /// </summary>
        public double GetPaperCalculationY() { return geommaxy - geomminy; }
        /// <summary>
        /// Gibt die Y-Position der des geometrischen Kalkulationsrechtecks zurück.
        /// </summary>
        public double GetPaperCalculationBorderY() { return (geommaxy - geomminy) / 2 + geomminy; }

        /// <summary>
        /// Gibt den unten links liegenden X-Wert der übergeordneten BoundingBox dieser geometrischen Liste an.
        /// </summary>
        public double GetBaseMinX() { return maingeomminx; }
        /// <summary>
        /// Gibt den unten links liegenden Y-Wert der übergeordneten BoundingBox dieser geometrischen Liste an.
        /// </summary>
        public double GetBaseMinY() { return maingeomminy; }
        /// <summary>
        /// Gibt den oben rechts liegenden X-Wert der übergeordneten BoundingBox dieser geometrischen Liste an.
        /// </summary>
        public double GetBaseMaxX() { return maingeommaxx; }
        /// <summary>
        /// Gibt den oben rechts liegenden Y-Wert der übergeordneten BoundingBox dieser geometrischen Liste an.
        /// </summary>
        public double GetBaseMaxY() { return maingeommaxy; }
        /// <summary>
        /// Gibt den Abstand der übergeordneten BoundingBox in der X-Richtung an.
        /// </summary>
        public double GetBaseDistX() { return maingeommaxx - maingeomminx; }
        /// <summary>
        /// Gibt den Abstand der übergeordneten BoundingBox in der Y-Richtung an.
        /// </summary>
        public double GetBaseDistY() { return maingeommaxy - maingeomminy; }

        /// <summary>
        /// Berechnet sowohl das geometrische Rechteck als auch den Einsetzpunkt für die Geometrie neu.
        /// </summary>
        public void CalculateAndSetInsertPoint()
        {
            // Echte Geometriewerte ermitteln und merken
            CalculateGeomBorder();

            // Geometrie-Box im Raum verschieben damit sich die Zeichnung im Canvas auf den Einsetzpunkt (LocalCoordSystem) bezieht
            LocalCoordSystem.ZeroCoordX = GetMinX();
            // When UseHeightNegation is false, this value is replaced just below by max plus min.
            // Any change to the Y origin must be made in both places.
            LocalCoordSystem.ZeroCoordY = GetMinY();
            // in Listencoordinaten, Draufsicht anpassen
            if (GC.UseHeightNegation == false)
            {
                // Koordinate bezieht sich auf die linke obere Ecke
                LocalCoordSystem.ZeroCoordY = GetMaxY() + GetMinY();
            }
            // Übergeordnete BoundingBox berechnen und merken Koordinaten soll sich immer auf die linke untere Ecke bezieht
            maingeomminx = (GetMinX() - LocalCoordSystem.ZeroCoordX) / LocalCoordSystem.DrawScaleX * LocalCoordSystem.ScaleFactor + LocalCoordSystem.BaseCoordX;
            // The parent box maps each local corner into the parent system: subtract the local
            // zero point, divide by the draw scale, multiply by the scale factor, then add the
            // base point. Example: minX 5, ZeroCoordX 5, DrawScaleX 2, ScaleFactor 1 and
            // BaseCoordX 100 give 100.
            maingeomminy = (GetMinY() - LocalCoordSystem.ZeroCoordY) / LocalCoordSystem.DrawScaleY * LocalCoordSystem.ScaleFactor + LocalCoordSystem.BaseCoordY;
            // A DrawScaleX of zero gives infinite or NaN parent coordinates here; nothing in this
            // method guards against it.
            maingeommaxx = (GetMaxX() - LocalCoordSystem.ZeroCoordX) / LocalCoordSystem.DrawScaleX * LocalCoordSystem.ScaleFactor + LocalCoordSystem.BaseCoordX;
            // This method moves ZeroCoord; the BasePoint variants move MainOffset. With ZeroCoord
            // equal to the local minimum, maingeomminx always equals BaseCoordX.
            maingeommaxy = (GetMaxY() - LocalCoordSystem.ZeroCoordY) / LocalCoordSystem.DrawScaleY * LocalCoordSystem.ScaleFactor + LocalCoordSystem.BaseCoordY;
        }

        /// <summary>
        /// Berechnet sowohl das geometrische Rechteck als auch den Einsetzpunkt für die Geometrie neu.
        /// </summary>
        public void CalculateAndSetBasePoint()
        {
            // Geometrie-Box im Raum verschieben damit sich die Zeichnung im Canvas auf den Einsetzpunkt (LocalCoordSystem) bezieht
            CalculateGeomBorder();

            // Einsetzpunkt an den linken unteren Punkt der Außenbegrenzung schieben
            LocalCoordSystem.MainOffsetX = GetMinX();
            // This variant shifts MainOffset and leaves ZeroCoord alone, so the parent box below
            // uses whatever ZeroCoord was set before.
            LocalCoordSystem.MainOffsetY = GetMinY();
            if (GC.UseHeightNegation == false)
            {
                // Koordinate bezieht sich auf die linke obere Ecke
                LocalCoordSystem.MainOffsetY = GetMaxY() + GetMinY();
            }

            // Übergeordnete BoundingBox berechnen und merken
            maingeomminx = (GetMinX() - LocalCoordSystem.ZeroCoordX) / LocalCoordSystem.DrawScaleX * LocalCoordSystem.ScaleFactor + LocalCoordSystem.BaseCoordX;
            maingeomminy = (GetMinY() - LocalCoordSystem.ZeroCoordY) / LocalCoordSystem.DrawScaleY * LocalCoordSystem.ScaleFactor + LocalCoordSystem.BaseCoordY;
            maingeommaxx = (GetMaxX() - LocalCoordSystem.ZeroCoordX) / LocalCoordSystem.DrawScaleX * LocalCoordSystem.ScaleFactor + LocalCoordSystem.BaseCoordX;
            maingeommaxy = (GetMaxY() - LocalCoordSystem.ZeroCoordY) / LocalCoordSystem.DrawScaleY * LocalCoordSystem.ScaleFactor + LocalCoordSystem.BaseCoordY;
        }

        /// <summary>
        /// Berechnet sowohl das geometrische Rechteck als auch den Einsetzpunkt für die Geometrie neu und beachtet dabei gesetzte Layerinformationen.
        /// </summary>
        public void CalculateAndSetBasePointByLayer()
        {
            // Geometrie-Box im Raum verschieben damit sich die Zeichnung im Canvas auf den Einsetzpunkt (LocalCoordSystem) bezieht
            calculateByLayer = true;
            // calculateByLayer is static and read by CallSetMinMax on every list. Setting it here
            // also filters nested lists, and any other list's border calculation that runs
            // meanwhile.
            CalculateGeomBorder();
            // The flag must be reset right after. An exception inside CalculateGeomBorder would
            // leave it set, and every later border calculation would then filter by layer.
            calculateByLayer = false;

            // Einsetzpunkt an den linken unteren Punkt der Außenbegrenzung schieben
            LocalCoordSystem.MainOffsetX = GetMinX();
            LocalCoordSystem.MainOffsetY = GetMinY();
            if (GC.UseHeightNegation == false)
            {
                // Koordinate bezieht sich auf die linke obere Ecke
                LocalCoordSystem.MainOffsetY = GetMaxY() + GetMinY();
            }

            // Übergeordnete BoundingBox berechnen und merken
            maingeomminx = (GetMinX() - LocalCoordSystem.ZeroCoordX) / LocalCoordSystem.DrawScaleX * LocalCoordSystem.ScaleFactor + LocalCoordSystem.BaseCoordX;
            maingeomminy = (GetMinY() - LocalCoordSystem.ZeroCoordY) / LocalCoordSystem.DrawScaleY * LocalCoordSystem.ScaleFactor + LocalCoordSystem.BaseCoordY;
            maingeommaxx = (GetMaxX() - LocalCoordSystem.ZeroCoordX) / LocalCoordSystem.DrawScaleX * LocalCoordSystem.ScaleFactor + LocalCoordSystem.BaseCoordX;
            maingeommaxy = (GetMaxY() - LocalCoordSystem.ZeroCoordY) / LocalCoordSystem.DrawScaleY * LocalCoordSystem.ScaleFactor + LocalCoordSystem.BaseCoordY;
        }

        /// <summary>
        /// Berechnet sowohl das geometrische Rechteck weiter als auch den Einsetzpunkt auf Basis eines gesetzten Ausschnitts im GraphicCanvas neu.
        /// </summary>
        public void CalculateAndSetBasePointByUser(GraphicCanvas gc)
        {
            // Einsetzpunkt auf die Zeichnungskoordinaten verschieben
            geomminx = gc.ClipMinX;
            // The box comes straight from the canvas clip rectangle, so the geometry is not
            // measured. Side offset and the placeholder ±1 box are not applied here.
            geommaxx = gc.ClipMaxX;
            geomminy = gc.ClipMinY;
            geommaxy = gc.ClipMaxY;

            // Einsetzpunkt an den linken unteren Punkt der Außenbegrenzung schieben
            LocalCoordSystem.MainOffsetX = GetMinX();
            LocalCoordSystem.MainOffsetY = GetMinY();
            if (GC.UseHeightNegation == false)
            {
                // Koordinate bezieht sich auf die linke obere Ecke
                LocalCoordSystem.MainOffsetY = GetMaxY() + GetMinY();
            }

            // Übergeordnete BoundingBox per Formel berechnen und merken
            maingeomminx = (GetMinX() - LocalCoordSystem.ZeroCoordX) / LocalCoordSystem.DrawScaleX * LocalCoordSystem.ScaleFactor + LocalCoordSystem.BaseCoordX;
            maingeomminy = (GetMinY() - LocalCoordSystem.ZeroCoordY) / LocalCoordSystem.DrawScaleY * LocalCoordSystem.ScaleFactor + LocalCoordSystem.BaseCoordY;
            maingeommaxx = (GetMaxX() - LocalCoordSystem.ZeroCoordX) / LocalCoordSystem.DrawScaleX * LocalCoordSystem.ScaleFactor + LocalCoordSystem.BaseCoordX;
            maingeommaxy = (GetMaxY() - LocalCoordSystem.ZeroCoordY) / LocalCoordSystem.DrawScaleY * LocalCoordSystem.ScaleFactor + LocalCoordSystem.BaseCoordY;
        }

        /// <summary>
        /// Verschiebt sowohl das geometrische Rechteck als auch den Einsetzpunkt für die Geometrie.
        /// </summary>
        public void MoveBasePoint(double xoffset, double yoffset)
        {
            // BoundingBox im Raum verschieben um die Versatz vom Einsetzpunkt zur Geomtrie auszugleichen
            LocalCoordSystem.MainOffsetX += xoffset;
            // Only the offset moves. The geom box stays in local coordinates, so the parent box
            // below changes only if ZeroCoord, scale or base differ from before; MainOffset is not
            // part of that formula.
            LocalCoordSystem.MainOffsetY += yoffset;
            // Online-Verschiebung beim nächsten Zeichnen aktivieren
            LastMoveBasePointList = this;
            // Übergeordnete BoundingBox verschieben
            maingeomminx = (GetMinX() - LocalCoordSystem.ZeroCoordX) / LocalCoordSystem.DrawScaleX * LocalCoordSystem.ScaleFactor + LocalCoordSystem.BaseCoordX;
            maingeomminy = (GetMinY() - LocalCoordSystem.ZeroCoordY) / LocalCoordSystem.DrawScaleY * LocalCoordSystem.ScaleFactor + LocalCoordSystem.BaseCoordY;
            maingeommaxx = (GetMaxX() - LocalCoordSystem.ZeroCoordX) / LocalCoordSystem.DrawScaleX * LocalCoordSystem.ScaleFactor + LocalCoordSystem.BaseCoordX;
            maingeommaxy = (GetMaxY() - LocalCoordSystem.ZeroCoordY) / LocalCoordSystem.DrawScaleY * LocalCoordSystem.ScaleFactor + LocalCoordSystem.BaseCoordY;
        }

        /// <summary>
        /// Verschiebt sowohl das geometrische Rechteck als auch den Einsetzpunkt für die Geometrie.
        /// </summary>
        public void MoveBasePoint(double xoffset, double yoffset, double rotation)
        {
            // BoundingBox im Raum verschieben um die Versatz vom Einsetzpunkt zur Geomtrie auszugleichen
            LocalCoordSystem.MainOffsetX += xoffset;
            // The rotation argument is accepted but never read. This overload behaves exactly like
            // the two-argument one.
            LocalCoordSystem.MainOffsetY += yoffset;
            // Online-Verschiebung beim nächsten Zeichnen aktivieren
            LastMoveBasePointList = this;
            // Übergeordnete BoundingBox verschieben
            maingeomminx = (GetMinX() - LocalCoordSystem.ZeroCoordX) / LocalCoordSystem.DrawScaleX * LocalCoordSystem.ScaleFactor + LocalCoordSystem.BaseCoordX;
            maingeomminy = (GetMinY() - LocalCoordSystem.ZeroCoordY) / LocalCoordSystem.DrawScaleY * LocalCoordSystem.ScaleFactor + LocalCoordSystem.BaseCoordY;
            maingeommaxx = (GetMaxX() - LocalCoordSystem.ZeroCoordX) / LocalCoordSystem.DrawScaleX * LocalCoordSystem.ScaleFactor + LocalCoordSystem.BaseCoordX;
            maingeommaxy = (GetMaxY() - LocalCoordSystem.ZeroCoordY) / LocalCoordSystem.DrawScaleY * LocalCoordSystem.ScaleFactor + LocalCoordSystem.BaseCoordY;
        }

        /// <summary>
        /// Fügt ein geometrisches Objekt (GMGeomBase) in die Liste als weitere Ausgabe ein.
        /// </summary>
        public void Add(GMGeomBase obj)
        {
            list.Add(obj);
        }

        /// <summary>
        /// Setzt einen Distanzoffset für die BoundingBook der geometrischen Liste an der Seite um IMMER einen gleichen Abstand einzuhalten
        /// </summary>
        public void SetSideOffset(double val) { sideOffset = val; useSideOffset = true; }

        /// <summary>
        /// Berechnet die Ausmaße des Geometrierechtecks (die in den geom-Variablen festgehalten werden)
        /// und gibt zurück, ob Daten zum Zeichnen vorhanden sind.
        /// </summary>
        public bool CalculateGeomBorder()
        {
            GMMinMaxTool mm;

            // zunächst davon ausgehen, dass Daten vorhanden sind
            DrawData = true;

            if (list.Count > 0)
            {
                // Datenklasse für die Min/Max Werte holen
                mm = new GMMinMaxTool();
                // Init is expected to start min at double.MaxValue and max at double.MinValue. The
                // sentinel checks below depend on that.
                mm.Init();

                // durch alle Geometrieobjekte durchlaufen
                CallSetMinMax(ref mm);

                // Min/Max-Wert Ermittlung ggf. im Korrekturmodus wiederholen
                if (mm.CheckDataOk() == false)
                {
                    mm.InitForCorrection();
                    CallSetMinMax(ref mm);
                }

                // BoundingBox übertragen
                geomminx = mm.geomminx;
                geommaxx = mm.geommaxx;
                geomminy = mm.geomminy;
                geommaxy = mm.geommaxy;

                // nur linkes x-datum ist fehlerhaft
                if (geomminx == double.MaxValue)
                {
                    // The placeholder values of -1 and 1 match the empty-list box, so a list
                    // without usable bounds always spans 2 by 2 around the origin.
                    geomminx = -1.0;
                }
                // nur unteres y-datum ist fehlerhaft
                if (geomminy == double.MaxValue)
                {
                    geomminy = -1.0;
                }
                // nur rechtes x-datum ist fehlerhaft
                if (geommaxx == double.MinValue)
                {
                    geommaxx = 1.0;
                }
                // nur oberes y-datum ist fehlerhaft
                if (geommaxy == double.MinValue)
                {
                    geommaxy = 1.0;
                }

                // BoundingBox um die SideOffsetEinstellung erweitern
                if (useSideOffset == true)
                {
                    double offset = sideOffset;
                    geomminx -= offset;
                    geomminy -= offset;
                    geommaxx += offset;
                    geommaxy += offset;
                }
            }
            else
            {
                // Keine Daten im Geometriebereich digitalisiert: Ersatzdaten einsetzen
                geomminx = -1.0;
                geomminy = -1.0;
                geommaxx = 1.0;
                geommaxy = 1.0;
                DrawData = false;
            }

            return DrawData;
        }

        /// <summary>
        /// Ermittelt die Min/Max-Werte aller Objekte der geometrischen Liste für CalculateGeomBorder()
        /// </summary>
        public bool CallSetMinMax(ref GMMinMaxTool minmax)
        {
            bool minmaxobjfound;

            // This reads the static flag set only inside CalculateAndSetBasePointByLayer.
            // Otherwise every object contributes.
            if (calculateByLayer == false)
            {
                // durch alle geometriedaten durchlaufen
                foreach (GMGeomBase geomobj in list)
                {
                    // aktuelle minmax-Werte ermitteln
                    geomobj.SetMinMax(ref minmax);
                }
            }
            else
            {
                // nur Listen und Objekte in den aktuellen Layern beachten
                foreach (GMGeomBase geomobj in list)
                {
                    minmaxobjfound = false;
                    // Nested lists always take part in layer mode, because the layer test applies
                    // to leaf objects. Their own CallSetMinMax filters their children through the
                    // same static flag.
                    if (geomobj is GMGeomList)
                    {
                        minmaxobjfound = true;
                    }
                    else
                    if (GC.IsObjectInCurrentLayersAndTypes(geomobj, false) == true)
                    {
                        minmaxobjfound = true;
                    }

                    if (minmaxobjfound == true)
                    {
                        // aktuelle minmax-Werte ermitteln
                        geomobj.SetMinMax(ref minmax);
                    }
                }
            }
            // Always returns true. Callers cannot use the result to detect an empty list.
            return true;
        }

        /// <summary>
        /// Verschiebt alle geometrischen Objekte
        /// </summary>
        public override void Move(double xoffset, double yoffset)
        {
            // durch alle Geometrieobjekte durchlaufen
            foreach (GMGeomBase geomobj in list)
            {
                geomobj.Move(xoffset, yoffset);
            }
        }

        /// <summary>
        /// Gibt das nächstgelegene geometrische Elemt, dass einen kleineren Abstand als maxdist zum Punkt (xp,yp) hat zurück.
        /// </summary>
        public GMGeomBase GetNearesObjectToPoint(double xp, double yp, double maxdist)
        {
            double d;
            GMGeomBase found;
            GMGeomBase nearestobj = null;

            // durch alle geometrischen Objekte durchlaufen
            foreach (GMGeomBase geomobj in GL)
            {
                // weder sichtbar noch selektierbar
                if (geomobj.IsVisible == false && geomobj.IsSelectable == false) continue;

                // Um was für ein Objekttyp handelt es sich?
                if ((geomobj is GMGeomList) == true)
                {
                    // alle Kindelemente durchlaufen
                    var baseiglobj = (GMGeomList)geomobj;
                    // The current maxdist goes into the child list. A hit there is closer than
                    // any earlier sibling, and maxdist is lowered to the child's distance.
                    found = baseiglobj.GetNearesObjectToPoint(xp, yp, maxdist);
                    if (found != null)
                    {
                        maxdist = found.GetDistanceToPoint(xp, yp);
                        nearestobj = found;
                    }
                }
                else
                {
                    // nur Objekte mit Verbindungsobjekt
                    if (geomobj.GetConnectedObject() == null) continue;

                    // nicht verwendete Layer
                    if (GC.IsObjectInCurrentLayersAndTypes(geomobj, true) == false) continue;

                    // Werte sind Konstruktionsobjekt im Raum aufruf kann direkt erfolgen
                    // da sie immer zum Geometrieverband gehören und somat bereits im Zeichenraum liegen
                    d = geomobj.GetDistanceToPoint(xp, yp);

                    // bisher gefundenes Objekt näher ist
                    if (d < maxdist)
                    {
                        // maxdist shrinks, so later objects must be strictly closer. On equal
                        // distance the earlier object wins.
                        maxdist = d;
                        nearestobj = geomobj;
                    }
                }
            }

            // gefundenes Objekt zurückliefern
            return (nearestobj);
        }

        /// <summary>
        /// Gibt die Liste aller geometrischer Elemente, dass einen kleineren Abstand als maxdist zum Punkt (xp,yp) hat zurück.
        /// </summary>
        public void GetNearesObjectsToPoint(double xp, double yp, double maxdist, ref List<GMGeomBase> objectlist)
        {
            double d;

            // Gruppe des Objekts im Canvas
            GraphicCanvas.DrawingGroup o;

            // durch alle geometrischen Objekte durchlaufen
            foreach (GMGeomBase geomobj in GL)
            {
                // weder sichtbar noch selektierbar
                if (geomobj.IsVisible == false && geomobj.IsSelectable == false) continue;

                // Um was für ein Objekttyp handelt es sich?
                if ((geomobj is GMGeomList igl) == true)
                {
                    // alle Kindelemente durchlaufen
                    igl.GetNearesObjectsToPoint(xp, yp, maxdist, ref objectlist);
                }
                else
                {
                    // nur Objekte mit Verbindungsobjekt
                    if (geomobj.GetConnectedObject() == null) continue;

                    // nicht verwendete Layer
                    if (GC.IsObjectInCurrentLayersAndTypes(geomobj, true) == false) continue;

                    // Werte sind Konstruktionsobjekt im Raum aufruf kann direkt erfolgen
                    // da sie immer zum Geometrieverband gehören und somat bereits im Zeichenraum liegen
                    d = geomobj.GetDistanceToPoint(xp, yp);

                    // Objekt liegt innerhalb des Suchabstands
                    if (d < maxdist)
                    {
                        // aktuelle gruppeninformation für das Objekt aus dem Canvas rausziehen
                        o = GraphicCanvas.GetObjectDrawingGroup(geomobj);

                        // An object without a drawing group goes into the list itself and may
                        // appear twice if it is reached twice. A grouped object is replaced by its
                        // group, and the group is added only once.
                        if (o == null)
                        {
                            objectlist.Add(geomobj);
                            geomobj.SelectionDistance = d;
                        }
                        else
                        if (objectlist.Contains(o) == false)
                        {
                            // Gruppe statt des Einzelobjekts in die Liste aufnehmen
                            objectlist.Add(o);
                            // SelectionDistance is stored on both the member and the group, so
                            // sorting the mixed result list can read it from either type.
                            geomobj.SelectionDistance = d;
                            o.SelectionDistance = d;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Rekursive Funktion unter Objekt handelt es sich um eine Gruppe von Objekten
        /// </summary>
        public override void Draw(GraphicCanvas canvas)
        {
            bool drawobj;

            // Umschaltung auf die Koordinate der GeometrieObject
            canvas.CoordSystemStack.Add(LocalCoordSystem);
            canvas.ResetTransform();
            canvas.LoadClipRegion();
            // The pixel width depends on the current transform, so it is recomputed after the push
            // and again after the pop.
            canvas.CalculateOnePixelWidth();
            // The adaptive size modes are reset to their standard values at each list, so mode
            // switches added by GLSetAdaptive*Sizemode* hold only until the next list starts
            // drawing.
            canvas.UseAdaptiveSize = canvas.UseAdaptiveSizeSTANDARD;
            canvas.UseAdaptiveTextSize = canvas.UseAdaptiveTextSizeSTANDARD;

            // Drawing stops at the first object that sets HasDrawError. Later objects and nested
            // lists are skipped, but the highlight and the stack pop below still run.
            for (int i = 0; i < list.Count && canvas.OwnGM.HasDrawError == false; i++)
            {
                drawobj = true;

                // Objekte auf den aktuellen Anzeigelayern werden nicht gezeichnet
                if (canvas.CurrentDisplayLayers.Count > 0)
                {
                    if (canvas.IsObjectOnCurrentDisplayLayers(list[i]) == true)
                    {
                        drawobj = false;
                    }
                }

                if (drawobj == true)
                {
                    list[i].Draw(canvas);
                }
            }

            if (canvas.HighlightPointUse == true)
            {
                // The highlight is drawn inside this list's coordinate system. A nested list
                // therefore draws it again under its own transform.
                DrawHighlightPoint(canvas, this);
            }

            // GeometrieObject Koordinatensystem entfernen
            canvas.CoordSystemStack.Remove(LocalCoordSystem);
            canvas.ResetTransform();
            canvas.CalculateOnePixelWidth();
        }

        /// <summary>
        /// Zeichnet die Objekte der Liste im Koordinatensystem der übergebenen Hauptliste und ggf. den Highlightpunkt
        /// </summary>
        public override void DrawTemp(GraphicCanvas canvas, GMGeomList mainlist)
        {
            // Umschaltung auf die Koordinate der Hauptliste
            canvas.CoordSystemStack.Add(mainlist.LocalCoordSystem);
            canvas.ResetTransform();

            // sind überhaupt Daten vorhanden
            if (list.Count > 0)
            {
                // Unlike Draw, this skips the pixel width calculation, the adaptive mode reset and
                // the display layer filter.
                canvas.LoadClipRegion();
                for (int i = 0; i < list.Count && canvas.OwnGM.HasDrawError == false; i++)
                {
                    list[i].Draw(canvas);
                }
            }

            if (canvas.HighlightPointUse == true)
            {
                DrawHighlightPoint(canvas, mainlist);
            }

            // Koordinatensystem der Hauptliste entfernen
            canvas.CoordSystemStack.Remove(mainlist.LocalCoordSystem);
            canvas.ResetTransform();
        }

        /// <summary>
        /// Zeichnet einen Punkt zur Identifikation eines Punkts der Geometrie (Testroutine)
        /// </summary>
        public void DrawHighlightPoint(GraphicCanvas canvas, GMGeomList mainlist)
        {
            float size;
            float sizetwo;
            double linewidth;
            bool drawstring;
            double textsize;
            double xs;
            double ys;
            SizeF dimension;
            double boxheight;

            // Stifte und Pinsel einmalig anlegen
            if (highlightPenBlue == null)
            {
                highlightPenBlue = new Pen(System.Drawing.Color.DarkBlue);
                // The width is close to zero, which GDI+ draws as a one-pixel line whatever the
                // transform. The visible line width comes from the linewidth argument.
                highlightPenBlue.Width = 0.001f;
                highlightPenMagenta = new Pen(System.Drawing.Color.DarkMagenta);
                highlightPenMagenta.Width = 0.001f;
                highlightPenGray = new Pen(System.Drawing.Color.LightGray);
                highlightPenGray.Width = 0.001f;
                highlightBrush = new SolidBrush(System.Drawing.Color.LightYellow);
            }

            // size is twice the canvas length of ten pixels and sizetwo a quarter of that.
            // Example: FactorTenPixels 0.5 gives arms running from 1.0 to 0.25 away from the
            // point.
            size = (float)canvas.FactorTenPixels * 2;
            sizetwo = size / 4;

            // Punkt einzeichnen
            canvas.SetCurrentPenType(GraphicCanvas.PenTypes.PenUser);
            canvas.UserPen = highlightPenBlue;
            linewidth = canvas.OnePixelWidth * 2;
            // A circle of radius size/2 with four diagonal strokes from size to size/4, so the
            // strokes leave a gap around the circle.
            canvas.DrawCircle(canvas.HighlightPointX, canvas.HighlightPointY, size * 0.5, linewidth);
            canvas.SetCurrentPenType(GraphicCanvas.PenTypes.PenUser);
            canvas.UserPen = highlightPenMagenta;
            canvas.DrawLine(canvas.HighlightPointX - size, canvas.HighlightPointY - size,
                        canvas.HighlightPointX - sizetwo, canvas.HighlightPointY - sizetwo, linewidth);
            canvas.DrawLine(canvas.HighlightPointX + size, canvas.HighlightPointY + size,
                        canvas.HighlightPointX + sizetwo, canvas.HighlightPointY + sizetwo, linewidth);
            canvas.DrawLine(canvas.HighlightPointX - size, canvas.HighlightPointY + size,
                        canvas.HighlightPointX - sizetwo, canvas.HighlightPointY + sizetwo, linewidth);
            canvas.DrawLine(canvas.HighlightPointX + size, canvas.HighlightPointY - size,
                        canvas.HighlightPointX + sizetwo, canvas.HighlightPointY - sizetwo, linewidth);

            // stringdaten darstellen mit rahmen
            drawstring = canvas.HighlightString.Length > 0;
            if (drawstring == true)
            {
                // The text height is five pixels in canvas units, so the label keeps its screen
                // size at any zoom.
                textsize = canvas.OnePixelWidth * 5;
                xs = canvas.HighlightPointX + size;
                ys = canvas.HighlightPointY;
                dimension = canvas.MeasureText(textsize, canvas.HighlightString);
                // A seventh of the text height is used as the padding around the label box.
                boxheight = dimension.Height / 7;

                // texthintergrund
                canvas.SetCurrentPenType(GraphicCanvas.PenTypes.PenUser);
                canvas.UserPen = highlightPenGray;
                canvas.UserBrush = highlightBrush;
                canvas.SetCurrentPenType(GraphicCanvas.PenTypes.PenUser);
                canvas.SetCurrentBrushTypeOne(GraphicCanvas.BrushTypes.BrushUser);
                canvas.SetFillMode(true);
                canvas.SetBorderlineMode(false);
                // The box reaches upward from ys by the text height. This assumes the text is
                // drawn upward from its baseline at ys.
                canvas.DrawRectangle(xs - boxheight, ys - dimension.Height, xs + dimension.Width + boxheight, ys + boxheight);

                // text
                canvas.SetCurrentPenType(GraphicCanvas.PenTypes.PenUser);
                canvas.UserPen = highlightPenMagenta;
                canvas.SetCurrentBrushTypeOne(GraphicCanvas.BrushTypes.BrushGreen);
                canvas.DrawText(xs, ys, textsize, 0, canvas.HighlightString, GMGeomText.Alignment.Left);
            }
        }

        /// <summary>
        /// Korrigiert die CanvasY-Koordinate für den aktuellen Konstruktionsfaktor
        /// </summary>
        public double CY(double oldy)
        {
            double newy;

            // X-Werte müssen ist immer 1:1 das Konstruktionsobjekte skalieren sich immer nur proportional
            if (UseMYFactor == true)
            {
                // Every GLAdd* that calls CY stores the scaled Y. Calling CY again on stored
                // values would apply the factor twice.
                newy = oldy * MasstabValueYFactor;
            }
            else
            {
                newy = oldy;
            }
            return (newy);
        }

        /// <summary>
        /// Konvertiert einen Punkt in das Koordinatenystem des Canvas unter Beachtung des Konverierungsfaktors
        /// </summary>
        public void GetPointCoord(double xc, double yc, out double xcc, out double ycc)
        {
            // The point passes through unchanged; no factor is applied here despite the name.
            xcc = xc;
            ycc = yc;
        }

        /// <summary>
        /// Initialisierung von allegeometrischen Datenstrukturen im LayerObjekt
        /// </summary>
        public void GLInit()
        {
            // Clear only empties the list. Objects added earlier are not taken off the canvas
            // layers through GC here.
            GL.Clear();
        }

        /// <summary>
        /// Erstellt ein neue geom. Liste im Stammobjekt und gibt diese Referenz zurück
        /// </summary>
        public GMGeomList GLAddGroup()
        {
            GMGeomList group;

            group = new GMGeomList();
            // The child shares the parent's canvas. It does not inherit LocalCoordSystem,
            // UseMYFactor or MasstabValueYFactor, so its CY leaves Y unscaled unless those are set
            // again.
            group.GC = GC;
            GL.Add(group);
            return (group);
        }

        /// <summary>
        /// Erstellt ein neue geom. Liste im Stammobjekt und gibt diese Referenz zurück diese Gruppe wird am Kopf der Liste eingefügt
        /// </summary>
        public GMGeomList GLInsertGroup()
        {
            GMGeomList group;

            group = new GMGeomList();
            group.GC = GC;
            // Inserting at index 0 makes the group draw before the existing entries, so it appears
            // underneath them.
            GL.Insert(0, group);
            return (group);
        }

        /// <summary>
        /// Fuegt in die Liste (generell in die aktuelle geometriegruppe) einen Modusumschalter für PB Modus ein lässt also die Pen und Brush Objekte umschalten
        /// </summary>
        public void GLAddPBModes(GraphicCanvas.PenTypes pentype, GraphicCanvas.BrushTypes brushtype)
        {
            GMGeomPBModes mode;

            // Mode entries are drawn in list order, so they affect only the objects added after
            // them.
            mode = new GMGeomPBModes();
            mode.PenType = pentype;
            mode.BrushType = brushtype;
            GL.Add(mode);
        }

        /// <summary>
        /// Fuegt in die Liste (generell in die aktuelle geometriegruppe) einen Modusumschalter für PB Modus ein lässt also die Pen und Brush Objekte umschalten
        /// </summary>
        public void GLAddPBModes(System.Drawing.Color pencolor, System.Drawing.Color brushcolor)
        {
            GMGeomPBUser mode;

            mode = new GMGeomPBUser();
            // New GDI objects are created for every call and handed to the mode entry.
            mode.userpen = new Pen(pencolor);
            mode.userbrush = new SolidBrush(brushcolor);
            GL.Add(mode);
        }

        /// <summary>
        /// Fuegt in die Liste (generell in die aktuelle geometriegruppe) einen Modusumschalter für PB Modus ein lässt also die Pen und Brush Objekte umschalten
        /// </summary>
        public void GLAddPBUser(Pen pentype, Brush brushtype)
        {
            GMGeomPBUser mode;

            mode = new GMGeomPBUser();
            // The pen and brush are stored by reference, so the caller must keep them alive while
            // the list is drawn.
            mode.userpen = pentype;
            mode.userbrush = brushtype;
            GL.Add(mode);
        }

        /// <summary>
        /// Fuegt in die Liste (generell in die aktuelle geometriegruppe) einen Modusumschalter für NormalPB Modus  also die Pen und Brush Objekte umschalten
        /// </summary>
        public void GLSetPBModeOff()
        {
            GMGeomPBModes mode;

            mode = new GMGeomPBModes();
            // The number chosen here is interpreted by GMGeomPBModes.
            mode.SetMode = 2;
            GL.Add(mode);
        }

        /// <summary>
        /// Fuegt in die Liste (generell in die aktuelle geometriegruppe) einen Modusumschalter HighlightMode  also die Pen und Brush Objekte umschalten
        /// </summary>
        public void GLSetPBModeOn()
        {
            GMGeomPBModes mode;

            mode = new GMGeomPBModes();
            mode.SetMode = 1;
            GL.Add(mode);
        }

        /// <summary>
        /// Fügt in die Liste (generell in die aktuelle Geometriegruppe) einen Modusumschalter für BorderFill Modus
        /// </summary>
        public void GLAddBFModes(bool bordermode, bool fillmode)
        {
            GMGeomBFModes mode;

            mode = new GMGeomBFModes();
            mode.BorderlineMode = bordermode;
            mode.FillMode = fillmode;
            GL.Add(mode);
        }

        /// <summary>
        /// Fügt in die Liste (generell in die aktuelle Geometriegruppe) einen Modusumschalter für BorderFill Modus
        /// </summary>
        public void GLAddBFModes(bool bordermode, bool fillmode, bool selectmode)
        {
            GMGeomBFModes mode;

            mode = new GMGeomBFModes();
            mode.BorderlineMode = bordermode;
            mode.FillMode = fillmode;
            mode.SelectMode = selectmode;
            GL.Add(mode);
        }

        /// <summary>
        /// Fügt in die Liste (generell in die aktuelle Geometriegruppe) einen Drawing-, SelectionModus Modusumschalter ein .
        /// </summary>
        public void GLAddDSModes(bool drawActive, bool selectionActive)
        {
            GMGeomDSModes mode;

            mode = new GMGeomDSModes();
            mode.DrawMode = drawActive;
            mode.SelectMode = selectionActive;
            GL.Add(mode);
        }


        /// <summary>
        /// Fuegt in die Liste (generell in die aktuelle geometriegruppe) einen Modusumschalter für Große abhängig von Zoomfaktor an/aus
        /// </summary>
        public void GLSetAdaptiveSizemodeOff()
        {
            GMGeomSizeModes mode;

            mode = new GMGeomSizeModes();
            mode.AdaptiveOn = false;
            GL.Add(mode);
        }

        /// <summary>
        /// Fuegt in die Liste (generell in die aktuelle geometriegruppe) einen Modusumschalter für Große abhängig von Zoomfaktor an/aus
        /// </summary>
        public void GLSetAdaptiveSizemodeOn()
        {
            GMGeomSizeModes mode;

            mode = new GMGeomSizeModes();
            mode.AdaptiveOn = true;
            GL.Add(mode);
        }

        /// <summary>
        /// Fuegt in die Liste (generell in die aktuelle geometriegruppe) einen Modusumschalter für Textgröße abhängig von Zoomfaktor an/aus
        /// </summary>
        public void GLSetAdaptiveTextSizemodeOff()
        {
            GMGeomSizeModeText mode;

            mode = new GMGeomSizeModeText();
            mode.AdaptiveOn = false;
            GL.Add(mode);
        }

        /// <summary>
        /// Fuegt in die Liste (generell in die aktuelle geometriegruppe) einen Modusumschalter für Textgröße abhängig von Zoomfaktor an/aus
        /// </summary>
        public void GLSetAdaptiveTextSizemodeOn()
        {
            GMGeomSizeModeText mode;

            mode = new GMGeomSizeModeText();
            mode.AdaptiveOn = true;
            GL.Add(mode);
        }

        /// <summary>
        /// Startet eine Gruppierungsmöglichkeit im Canvas für eine Gruppe von Objekten unter der die Objekte im Canvas später selektiert werden können.
        /// </summary>
        public void GLStartGroup()
        {
            GraphicCanvas.DrawingGroupSTART();
        }

        /// <summary>
        /// Stoppt den Gruppierungsmodus eher wieder ab.
        /// </summary>
        public void GLStopGroup()
        {
            GraphicCanvas.DrawingGroupSTOP();
        }

        /// <summary>
        /// Fügt eine vollständige Geometrische GeoLine in die geometrische Liste ein. Unter der Geometriegruppe in der diese zu finden ist die X/Y Koordinaten und Gewicht.
        /// </summary>
        public void GLAddCurve(GeometrieManager.GeoCurve curve, double width)
        {
            // The line width is reused as the pixel width.
            GLAddCurve(curve, width, width);
        }

        /// <summary>
        /// Fügt eine vollständige Geometrische GeoLine in die geometrische Liste ein. Unter der Geometriegruppe in der diese zu finden ist die X/Y Koordinaten und Gewicht.
        /// </summary>
        public void GLAddCurve(GeometrieManager.GeoCurve curve, double width, double pixelwidth)
        {
            GMGeomBase created;

            created = null;
            // Only these four curve types are handled. Any other GeoCurve adds nothing, and
            // pixelwidth is silently ignored.
            if (curve is GeometrieManager.GeoLine) created = GLAddLine((GeometrieManager.GeoLine)curve, width);
            else if (curve is GeometrieManager.GeoArc) created = GLAddArc((GeometrieManager.GeoArc)curve, width);
            else if (curve is GeometrieManager.GeoObjectPolyline) created = GLAddPolyline((GeometrieManager.GeoObjectPolyline)curve, width);
            else if (curve is GeometrieManager.GeoConnectedCurve) created = GLAddConnectedCurve((GeometrieManager.GeoConnectedCurve)curve, width);

            if (created != null)
            {
                created.PixelWidth = pixelwidth;
            }
        }

        /// <summary>
        /// Fügt eine vollständige Geometrische Gerade in die geometrische Liste ein. Unter der Geometriegruppe in der diese zu finden ist die X/Y Koordinaten und Gewicht.
        /// </summary>
        public GMGeomLine GLAddLine(GeometrieManager.GeoLine line, double width)
        {
            // The Y values go through CY inside the coordinate overload, so pass raw Y here.
            return (GLAddLine(line.SP.X, line.SP.Y, line.EP.X, line.EP.Y, width));
        }

        /// <summary>
        /// Fügt eine vollständige Geometrische Gerade in die geometrische Liste ein. Unter der Geometriegruppe in der diese zu finden ist die X/Y Koordinaten und Gewicht.
        /// </summary>
        public GMGeomLine GLAddLine(GeometrieManager.GeoLine line)
        {
            return (GLAddLine(line.SP.X, line.SP.Y, line.EP.X, line.EP.Y));
        }

        /// <summary>
        /// Fügt eine einfache Linie in die geometrische Liste ein. Unter der Geometriegruppe in der diese zu finden ist nur die X/Y Koordinaten.
        /// </summary>
        public GMGeomLine GLAddLine(GeometrieManager.GeoPoint pa, GeometrieManager.GeoPoint pe)
        {
            return (GLAddLine(pa.X, pa.Y, pe.X, pe.Y));
        }

        /// <summary>
        /// Fügt eine einfache Linie in die geometrische Liste ein. Unter der Geometriegruppe in der diese zu finden ist die X/Y Koordinaten und Gewicht.
        /// </summary>
        public GMGeomLine GLAddLine(GeometrieManager.GeoPoint pa, GeometrieManager.GeoPoint pe, double width)
        {
            return (GLAddLine(pa.X, pa.Y, pe.X, pe.Y, width));
        }

        /// <summary>
        /// Fügt eine einfache Linie in die geometrische Liste ein. Unter der Geometriegruppe in der diese zu finden ist nur die X/Y Koordinaten.
        /// </summary>
        public GMGeomLine GLAddLine(double pax, double pay, double pex, double pey)
        {
            GMGeomLine line;

            line = new GMGeomLine();
            line.PaX = pax;
            line.PaY = CY(pay);
            line.PeX = pex;
            line.PeY = CY(pey);
            // Without a width argument the canvas's current width applies at the time of adding,
            // not at draw time.
            line.Width = GC.CurrentWidth;
            // Objects are registered with the canvas layers before they enter the list. Layer
            // filtering and picking depend on this registration.
            GC.AddObjectToLayers(line);
            GL.Add(line);
            return (line);
        }

        /// <summary>
        /// Fügt eine einfache Linie in die geometrische Liste ein. Unter der Geometriegruppe in der diese zu finden ist die X/Y Koordinaten und Gewicht.
        /// </summary>
        public GMGeomLine GLAddLine(double pax, double pay, double pex, double pey,
                                double width)
        {
            GMGeomLine line;

            line = new GMGeomLine();
            line.PaX = pax;
            line.PaY = CY(pay);
            line.PeX = pex;
            line.PeY = CY(pey);
            line.Width = width;
            GC.AddObjectToLayers(line);
            GL.Add(line);
            return (line);
        }

        /// <summary>
        /// Fügt einen Kreisbogen in die geometrische Liste ein. Unter der Geometriegruppe in der diese zu finden ist die X/Y Koordinaten von Anfangs und Endpunkt und der Radius.
        /// </summary>
        public GMGeomBase GLAddArc(GeometrieManager.GeoArc arc)
        {
            GMGeomBase gmarc;

            // Kreis oder Kreisbogen
            if ((arc.IsCircle == true))
            {
                gmarc = GLAddCircle(arc.CP.X, arc.CP.Y, arc.RADIUS);
            }
            else
            {
                // The angle variant is used for true arcs, so the angle from GeoArc is kept.
                gmarc = GLAddArcWithAngle(arc.SP.X, arc.SP.Y, arc.EP.X, arc.EP.Y, arc.RADIUS, arc.ANGLE);
            }
            return gmarc;
        }

        /// <summary>
        /// Fügt einen Kreisbogen in die geometrische Liste ein. Unter der Geometriegruppe in der diese zu finden ist die X/Y Koordinaten von Anfangs und Endpunkt und der Radius.
        /// </summary>
        public GMGeomBase GLAddArc(GeometrieManager.GeoArc arc, double width)
        {
            GMGeomBase gmarc;

            // Kreis oder Kreisbogen
            if ((arc.IsCircle == true))
            {
                gmarc = GLAddCircle(arc.CP.X, arc.CP.Y, arc.RADIUS, width);
            }
            else
            {
                gmarc = GLAddArcWithAngle(arc.SP.X, arc.SP.Y, arc.EP.X, arc.EP.Y, arc.RADIUS, arc.ANGLE, width);
            }
            return gmarc;
        }

        /// <summary>
        /// Fügt einen Kreisbogen in die geometrische Liste ein. Unter der Geometriegruppe in der diese zu finden ist die X/Y Koordinaten von Anfangs und Endpunkt und der Radius.
        /// </summary>
        public GMGeomBase GLAddArc(double pax, double pay, double pex, double pey, double radius)
        {
            GMGeomArc arc;

            arc = new GMGeomArc();
            arc.PaX = pax;
            arc.PaY = CY(pay);
            arc.PeX = pex;
            arc.PeY = CY(pey);
            arc.Radius = radius;
            arc.Width = GC.CurrentWidth;
            GC.AddObjectToLayers(arc);
            GL.Add(arc);
            return (arc);
        }

        /// <summary>
        /// Fügt einen Kreisbogen in die geometrische Liste ein. Unter der Geometriegruppe in der diese zu finden ist die X/Y Koordinaten von Anfangs und Endpunkt, der Radius + die zusatzinformation des Gewichts.
        /// </summary>
        public GMGeomBase GLAddArc(double pax, double pay, double pex, double pey, double radius,
                               double width)
        {
            GMGeomArc arc;

            arc = new GMGeomArc();
            arc.PaX = pax;
            arc.PaY = CY(pay);
            arc.PeX = pex;
            arc.PeY = CY(pey);
            arc.Radius = radius;
            arc.Width = width;
            GC.AddObjectToLayers(arc);
            GL.Add(arc);
            return (arc);
        }

        /// <summary>
        /// Fügt einen Kreisbogen in die geometrische Liste ein. Unter der Geometriegruppe in der diese zu finden ist die X/Y Koordinaten von Anfangs und Endpunkt, der Radius und der Winkel.
        /// </summary>
        public GMGeomBase GLAddArcWithAngle(double pax, double pay, double pex, double pey, double radius,
                               double angle)
        {
            GMGeomArc arc;

            arc = new GMGeomArc();
            arc.PaX = pax;
            arc.PaY = CY(pay);
            arc.PeX = pex;
            arc.PeY = CY(pey);
            arc.Radius = radius;
            arc.Angle = angle;
            arc.Width = GC.CurrentWidth;
            GC.AddObjectToLayers(arc);
            GL.Add(arc);
            return (arc);
        }

        /// <summary>
        /// Fügt einen Kreisbogen in die geometrische Liste ein. Unter der Geometriegruppe in der diese zu finden ist die X/Y Koordinaten von Anfangs und Endpunkt, der Radius und der Winkel und die zusatzinformation des Gewichts.
        /// </summary>
        public GMGeomBase GLAddArcWithAngle(double pax, double pay, double pex, double pey, double radius,
                               double angle, double width)
        {
            GMGeomArc arc;

            arc = new GMGeomArc();
            arc.PaX = pax;
            arc.PaY = CY(pay);
            arc.PeX = pex;
            arc.PeY = CY(pey);
            arc.Radius = radius;
            arc.Angle = angle;
            arc.Width = width;
            GC.AddObjectToLayers(arc);
            GL.Add(arc);
            return (arc);
        }

        /// <summary>
        /// Fügt einen Kreis in die geometrische Liste ein. Unter der Geometriegruppe in der diese zu finden ist die X/Y Koordinaten vom Mittelpunkt und der Radius.
        /// </summary>
        public GMGeomBase GLAddCircle(double px, double py, double radius)
        {
            GMGeomCircle circle;

            circle = new GMGeomCircle();
            circle.PX = px;
            circle.PY = CY(py);
            circle.Radius = radius;
            circle.Width = GC.CurrentWidth;
            GC.AddObjectToLayers(circle);
            GL.Add(circle);
            return (circle);
        }

        /// <summary>
        /// Fügt einen Kreis in die geometrische Liste ein. Unter der Geometriegruppe in der diese zu finden ist die X/Y Koordinaten vom Mittelpunkt und der Radius + zusatzinformation Gewicht.
        /// </summary>
        public GMGeomBase GLAddCircle(double px, double py, double radius, double width)
        {
            GMGeomCircle circle;

            circle = new GMGeomCircle();
            circle.PX = px;
            circle.PY = CY(py);
            circle.Radius = radius;
            circle.Width = width;
            GC.AddObjectToLayers(circle);
            GL.Add(circle);
            return (circle);
        }

        /// <summary>
        /// Fügt eine vollständige ConnectedCurve in die geometrische Liste ein. Unter der Geometriegruppe in der diese zu finden ist die Komponenten des GeoConnectedCurve Objekts.
        /// </summary>
        public GMGeomConnectedCurve GLAddConnectedCurve(GeometrieManager.GeoConnectedCurve ccurve)
        {
            GMGeomConnectedCurve gmconus;

            gmconus = new GMGeomConnectedCurve();
            gmconus.CCURVE = ccurve;
            gmconus.Width = GC.CurrentWidth;
            GC.AddObjectToLayers(gmconus);
            GL.Add(gmconus);
            return (gmconus);
        }

        /// <summary>
        /// Fügt eine vollständige ConnectedCurve in die geometrische Liste ein. Unter der Geometriegruppe in der diese zu finden ist die Komponenten des GeoConnectedCurve Objekts.
        /// </summary>
        public GMGeomConnectedCurve GLAddConnectedCurve(GeometrieManager.GeoConnectedCurve ccurve, double width)
        {
            GMGeomConnectedCurve gmconus;

            gmconus = new GMGeomConnectedCurve();
            gmconus.CCURVE = ccurve;
            gmconus.Width = width;
            GC.AddObjectToLayers(gmconus);
            GL.Add(gmconus);
            return (gmconus);
        }

        /// <summary>
        /// Fügt eine vollständige ConnectedCurve in die geometrische Liste ein. Unter der Geometriegruppe in der diese zu finden ist die Komponenten des GeoConnectedCurve Objekts.
        /// </summary>
        public GMGeomConnectedCurve GLAddConnectedCurve(GeometrieManager.GeoConnectedCurve ccurve, bool drawaspath)
        {
            GMGeomConnectedCurve gmconus;

            gmconus = new GMGeomConnectedCurve();
            gmconus.CCURVE = ccurve;
            gmconus.Width = GC.CurrentWidth;
            gmconus.DrawAsPath = drawaspath;
            GC.AddObjectToLayers(gmconus);
            GL.Add(gmconus);
            return (gmconus);
        }

        /// <summary>
        /// Fügt eine vollständige ConnectedCurve in die geometrische Liste ein. Unter der Geometriegruppe in der diese zu finden ist die Komponenten des GeoConnectedCurve Objekts.
        /// </summary>
        public GMGeomConnectedCurve GLAddConnectedCurve(GeometrieManager.GeoConnectedCurve ccurve, double width, bool drawaspath)
        {
            GMGeomConnectedCurve gmconus;

            gmconus = new GMGeomConnectedCurve();
            gmconus.CCURVE = ccurve;
            gmconus.Width = width;
            gmconus.DrawAsPath = drawaspath;
            GC.AddObjectToLayers(gmconus);
            GL.Add(gmconus);
            return (gmconus);
        }

        /// <summary>
        /// Fügt eine Polyline in die geometrische Liste ein. Unter der Geometriegruppe in der diese zu finden ist die einzelnen Linienteile der Polyline.
        /// </summary>
        public GMGeomPolyline GLAddPolyline(GeometrieManager.GeoObjectPolyline pline)
        {
            return (GLAddPolyline(pline, GC.CurrentWidth));
        }

        /// <summary>
        /// Fügt eine Polyline in die geometrische Liste ein. Unter der Geometriegruppe in der diese zu finden ist die einzelnen Linienteile der Polyline + Gewichtsinformation.
        /// </summary>
        public GMGeomPolyline GLAddPolyline(GeometrieManager.GeoObjectPolyline pline, double width)
        {
            GMGeomPolyline poly;

            poly = new GMGeomPolyline();
            // The polyline is copied into a new object first, so scaling Y below does not change
            // the caller's points, provided AddLine copies the points.
            poly.PLINE = new GeometrieManager.GeoObjectPolyline();
            poly.PLINE.AddLine(pline, false);
            foreach (GeometrieManager.GeoPoint point in poly.PLINE.PL)
            {
                // CY is applied to the copied points only.
                point.Y = CY(point.Y);
            }
            poly.Width = width;
            GC.AddObjectToLayers(poly);
            GL.Add(poly);
            return (poly);
        }

        /// <summary>
        /// Fügt eine Rechteck in die geometrische Liste ein. Unter der Geometriegruppe in der diese zu finden ist eine Box.
        /// </summary>
        public GMGeomRectangle GLAddRect(GMGeomRectangle rect, double width)
        {
            return (GLAddRectCoord(rect.PaX, rect.PaY, rect.PeX, rect.PeY, width));
        }

        /// <summary>
        /// Fügt eine Rechteck in die geometrische Liste ein. Unter der Geometriegruppe in der diese zu finden ist eine Box.
        /// </summary>
        public GMGeomRectangle GLAddRectCoord(double pax, double pay, double pex, double pey)
        {
            // The default width is 1 here, not GC.CurrentWidth as with lines.
            return (GLAddRectCoord(pax, pay, pex, pey, 1));
        }

        /// <summary>
        /// Fügt eine Rechteck in die geometrische Liste ein. Unter der Geometriegruppe in der diese zu finden ist eine Box.
        /// </summary>
        public GMGeomRectangle GLAddRectCoord(double pax, double pay, double pex, double pey, double width)
        {
            GMGeomRectangle geomrect;
            double ytemp;
            bool ax_gt_ex;
            bool ay_gt_ey;
            double xtemp;

            geomrect = new GMGeomRectangle();
            geomrect.PaX = pax;
            geomrect.PaY = CY(pay);
            geomrect.PeX = pex;
            geomrect.PeY = CY(pey);
            // The original corners are saved before any swap, so the second assignment in each
            // swap still has the old value.
            xtemp = geomrect.PaX;

            ytemp = geomrect.PaY;

            // Koordinaten ggf. tauschen
            ax_gt_ex = geomrect.PaX > geomrect.PeX;
            // Corners are normalised so that Pa is the lower left and Pe the upper right. Example:
            // (5,8)-(1,2) becomes (1,2)-(5,8).
            if (ax_gt_ex == true)
            {
                // Punkte vertauschen
                geomrect.PaX = geomrect.PeX;
                geomrect.PeX = xtemp;
            }

            // The comparison runs after CY, so a negative factor still leads to a correctly
            // ordered rectangle.
            ay_gt_ey = geomrect.PaY > geomrect.PeY;
            if (ay_gt_ey == true)
            {
                // Punkte vertauschen
                geomrect.PaY = geomrect.PeY;
                geomrect.PeY = ytemp;
            }

            geomrect.Width = width;
            GC.AddObjectToLayers(geomrect);
            GL.Add(geomrect);

            return (geomrect);
        }

        /// <summary>
        /// Fügt eine Rechteck in die geometrische Liste ein. Unter der Geometriegruppe in der diese zu finden ist eine Box.
        /// </summary>
        public GMGeomRectangle GLAddRectSize(double px, double py, double sizex, double sizey)
        {
            return (GLAddRectSize(px, py, sizex, sizey, 1));
        }

        /// <summary>
        /// Fügt eine Rechteck in die geometrische Liste ein. Unter der Geometriegruppe in der diese zu finden ist eine Box.
        /// </summary>
        public GMGeomRectangle GLAddRectSize(double px, double py, double sizex, double sizey, double width)
        {
            GMGeomRectangle geomrect;

            geomrect = new GMGeomRectangle();
            geomrect.PaX = px;
            geomrect.PaY = CY(py);
            // No normalisation is done here. A negative size leaves Pa greater than Pe.
            geomrect.PeX = px + sizex;
            // CY is applied to the sum py + sizey, which matches scaling each part separately
            // since CY is linear.
            geomrect.PeY = CY(py + sizey);
            geomrect.Width = width;
            GC.AddObjectToLayers(geomrect);
            GL.Add(geomrect);

            return (geomrect);
        }

        /// <summary>
        /// Fügt ein Dreieck in die geometrische Liste ein. Unter der Geometriegruppe in der diese zu finden ist ein Dreieck.
        /// </summary>
        public GMGeomTriangle GLAddTriangle(double p1x, double p1y, double p2x, double p2y, double p3x, double p3y,
                          double width)
        {
            GMGeomTriangle gtri;

            gtri = new GMGeomTriangle();
            gtri.P1X = p1x;
            // Triangle coordinates bypass CY, so the Y factor never applies to triangles.
            gtri.P1Y = p1y;
            gtri.P2X = p2x;
            gtri.P2Y = p2y;
            gtri.P3X = p3x;
            gtri.P3Y = p3y;
            gtri.Width = width;
            GC.AddObjectToLayers(gtri);
            GL.Add(gtri);
            return (gtri);
        }

        /// <summary>
        /// Fügt ein Dreieck in die geometrische Liste ein. Unter der Geometriegruppe in der diese zu finden ist ein Dreieck.
        /// </summary>
        public GMGeomTriangle GLAddTriangle(double p1x, double p1y, double p2x, double p2y, double p3x, double p3y,
                          double width, bool fillmode)
        {
            GMGeomTriangle gtri;

            gtri = new GMGeomTriangle();
            gtri.P1X = p1x;
            gtri.P1Y = p1y;
            gtri.P2X = p2x;
            gtri.P2Y = p2y;
            gtri.P3X = p3x;
            gtri.P3Y = p3y;
            gtri.Width = width;
            gtri.UseFillMode = fillmode;
            GC.AddObjectToLayers(gtri);
            GL.Add(gtri);
            return (gtri);
        }

        /// <summary>
        /// Fügt einen Text in die geometrische Liste ein. Text und Textausrichtung werden mit angegeben.
        /// </summary>
        public void GLAddText(double px, double py, double size, string text)
        {
            GLAddText(px, py, size, text, GMGeomText.Alignment.Center);
        }

        /// <summary>
        /// Fügt einen Text in die geometrische Liste ein. Text und Textausrichtung werden mit angegeben.
        /// </summary>
        public void GLAddText(double px, double py, double size, string text, GMGeomText.Alignment format)
        {
            GMGeomText gmtxt;

            gmtxt = new GMGeomText();
            gmtxt.PXA = px;
            gmtxt.PYA = CY(py);
            gmtxt.Size = size;
            // With only one size given, the pixel size equals the model size.
            gmtxt.PixelSize = size;
            gmtxt.Text = text;
            gmtxt.Format = format;
            GC.AddObjectToLayers(gmtxt);
            GL.Add(gmtxt);
        }

        /// <summary>
        /// Fügt einen Text in die geometrische Liste ein. Text und Textausrichtung werden mit angegeben. Der Text wird immer mit einer festen Größe dargestellt.
        /// </summary>
        public void GLAddText(double px, double py, string text, double size, double pixelsize)
        {
            GLAddText(px, py, text, GMGeomText.Alignment.Center, size, pixelsize);
        }

        /// <summary>
        /// Fügt einen Text in die geometrische Liste ein. Text und Textausrichtung werden mit angegeben. Der Text wird immer mit einer festen Größe dargestellt.
        /// </summary>
        public void GLAddText(double px, double py, string text, GMGeomText.Alignment format, double size, double pixelsize)
        {
            GMGeomText gmtxt;

            gmtxt = new GMGeomText();
            gmtxt.PXA = px;
            gmtxt.PYA = CY(py);
            gmtxt.Size = size;
            gmtxt.PixelSize = pixelsize;
            gmtxt.Text = text;
            gmtxt.Format = format;
            GC.AddObjectToLayers(gmtxt);
            GL.Add(gmtxt);
        }

        /// <summary>
        /// Fügt einen Text in die geometrische Liste ein. Text nur linksbündig ausgerichtet. Der Text hat eine vorgegebene Drehung.
        /// </summary>
        public void GLAddText(double px, double py, double size, double angle, string text)
        {
            // The other overload with the same parameters plus a pixel size never sets Format, so
            // its alignment stays at the GMGeomText default.
            GLAddText(px, py, size, angle, text, GMGeomText.Alignment.Center);
        }

        /// <summary>
        /// Fügt einen Text in die geometrische Liste ein. Text nur linksbündig ausgerichtet. Der Text hat eine vorgegebene Drehung. Der Text wird immer mit einer festen Größe dargestellt.
        /// </summary>
        public void GLAddText(double px, double py, double size, double angle, string text, double pixelsize)
        {
            GMGeomText gmtxt;

            gmtxt = new GMGeomText();
            gmtxt.PXA = px;
            gmtxt.PYA = CY(py);
            gmtxt.Size = size;
            gmtxt.Angle = angle;
            gmtxt.PixelSize = pixelsize;
            gmtxt.Text = text;
            GC.AddObjectToLayers(gmtxt);
            GL.Add(gmtxt);
        }

        /// <summary>
        /// Fügt einen Text in die geometrische Liste ein. Text und Textausrichtung werden mit angegeben. Der Text hat eine vorgegebene Drehung.
        /// </summary>
        public void GLAddText(double px, double py, double size, double angle, string text, GMGeomText.Alignment format)
        {
            GMGeomText gmtxt;

            gmtxt = new GMGeomText();
            gmtxt.PXA = px;
            gmtxt.PYA = CY(py);
            gmtxt.Size = size;
            gmtxt.PixelSize = size;
            gmtxt.Angle = angle;
            gmtxt.Text = text;
            gmtxt.Format = format;
            GC.AddObjectToLayers(gmtxt);
            GL.Add(gmtxt);
        }

        /// <summary>
        /// Fügt einen Text in die geometrische Liste ein. Text und Textausrichtung werden mit angegeben. Der Text hat eine vorgegebene Drehung.
        /// </summary>
        public void GLAddText(double px, double py, double angle, string text, GMGeomText.Alignment format, double size, double pixelsize)
        {
            GMGeomText gmtxt;

            gmtxt = new GMGeomText();
            gmtxt.PXA = px;
            gmtxt.PYA = CY(py);
            gmtxt.Size = size;
            gmtxt.Angle = angle;
            gmtxt.Text = text;
            gmtxt.Format = format;
            gmtxt.PixelSize = pixelsize;
            GC.AddObjectToLayers(gmtxt);
            GL.Add(gmtxt);
        }

        /// <summary>
        /// Fügt einen Text in die geometrische Liste ein. Text und Textausrichtung werden dabei auf eine rechtwingklige Boundary gesetzt.
        /// </summary>
        public void GLAddText(double pxa, double pya, double pxe, double pye, double size, string text)
        {
            GLAddText(pxa, pya, pxe, pye, size, text, GMGeomText.Alignment.Center);
        }

        /// <summary>
        /// Macht das gleiche wie das normale GLAddText allerdings wird der Maximalwert bei pixelsize!
        /// </summary>
        public void GLAddText(double pxa, double pya, double pxe, double pye, double size, string text, GMGeomText.Alignment format)
        {
            GMGeomText gmtxt;

            gmtxt = new GMGeomText();
            // The box corners are sorted so that PXA/PYA are the minimum and PXE/PYE the maximum.
            // These rectangle overloads skip CY on Y.
            gmtxt.PXA = Math.Min(pxa, pxe);
            gmtxt.PYA = Math.Min(pya, pye);
            gmtxt.PXE = Math.Max(pxa, pxe);
            gmtxt.PYE = Math.Max(pya, pye);
            gmtxt.UseRect = true;
            gmtxt.Size = size;
            gmtxt.PixelSize = size;
            gmtxt.Text = text;
            gmtxt.Format = format;
            GC.AddObjectToLayers(gmtxt);
            GL.Add(gmtxt);
        }


        /// <summary>
        /// Macht das gleiche wie zuvor allerdings kann CheckSize abgestellt werden.
        /// </summary>
        public void GLAddText(double pxa, double pya, double pxe, double pye, double size, string text, GMGeomText.Alignment format, bool checkSize)
        {
            GMGeomText gmtxt;

            gmtxt = new GMGeomText();
            gmtxt.PXA = Math.Min(pxa, pxe);
            gmtxt.PYA = Math.Min(pya, pye);
            gmtxt.PXE = Math.Max(pxa, pxe);
            gmtxt.PYE = Math.Max(pya, pye);
            gmtxt.UseRect = true;
            gmtxt.Size = size;
            gmtxt.PixelSize = size;
            gmtxt.Text = text;
            gmtxt.Format = format;
            gmtxt.CheckSize = checkSize;
            GC.AddObjectToLayers(gmtxt);
            GL.Add(gmtxt);
        }

        /// <summary>
        /// Fügt einen Text in die geometrische Liste ein. Text und Textausrichtung werden dabei auf eine rechtwingklige Boundary gesetzt der Text kann auf eine bestimmte Größe resamplet werden gewünscht beim Plot.
        /// </summary>
        public void GLAddText(double pxa, double pya, double pxe, double pye, string text, GMGeomText.Alignment format, double size, double pixelsize)
        {
            GMGeomText gmtxt;

            gmtxt = new GMGeomText();
            gmtxt.PXA = Math.Min(pxa, pxe);
            gmtxt.PYA = Math.Min(pya, pye);
            gmtxt.PXE = Math.Max(pxa, pxe);
            gmtxt.PYE = Math.Max(pya, pye);
            gmtxt.UseRect = true;
            gmtxt.Size = size;
            gmtxt.PixelSize = pixelsize;
            gmtxt.Text = text;
            gmtxt.Format = format;
            GC.AddObjectToLayers(gmtxt);
            GL.Add(gmtxt);
        }

        /// <summary>
        /// Fügt einen Text in die geometrische Liste ein. Text und Textausrichtung werden dabei auf eine rechtwingklige Boundary gesetzt.
        /// </summary>
        public void GLAddText(double pxa, double pya, double pxe, double pye, double size, double angle, string text)
        {
            GLAddText(pxa, pya, pxe, pye, size, angle, text, GMGeomText.Alignment.Center);
        }

        /// <summary>
        /// Fügt einen Text in die geometrische Liste ein. Text und Textausrichtung werden dabei auf eine rechtwingklige Boundary gesetzt.
        /// </summary>
        public void GLAddText(double pxa, double pya, double pxe, double pye, double size, double angle, string text, GMGeomText.Alignment format)
        {
            GMGeomText gmtxt;

            gmtxt = new GMGeomText();
            // In the rectangle-and-angle overloads the corners are kept as given, unsorted and
            // without CY, unlike the other rectangle overloads.
            gmtxt.PXA = pxa;
            gmtxt.PYA = pya;
            gmtxt.PXE = pxe;
            gmtxt.PYE = pye;
            gmtxt.UseRect = true;
            gmtxt.Size = size;
            gmtxt.PixelSize = size;
            gmtxt.Angle = angle;
            gmtxt.Text = text;
            gmtxt.Format = format;
            GC.AddObjectToLayers(gmtxt);
            GL.Add(gmtxt);
        }

        /// <summary>
        /// Fügt einen Text in die geometrische Liste ein. Text und Textausrichtung werden dabei auf eine rechtwingklige Boundary gesetzt.
        /// </summary>
        public void GLAddTextWithAngle(double pxa, double pya, double pxe, double pye, double size, double angle, string text, GMGeomText.Alignment format)
        {
            GMGeomText gmtxt;

            gmtxt = new GMGeomText();
            gmtxt.PXA = pxa;
            gmtxt.PYA = pya;
            gmtxt.PXE = pxe;
            gmtxt.PYE = pye;
            gmtxt.UseRect = true;
            // This variant alone sets UseAngle.
            gmtxt.UseAngle = true;
            gmtxt.Size = size;
            gmtxt.PixelSize = size;
            gmtxt.Angle = angle;
            gmtxt.Text = text;
            gmtxt.Format = format;
            GC.AddObjectToLayers(gmtxt);
            GL.Add(gmtxt);
        }

        /// <summary>
        /// Fügt einen Text in die geometrische Liste ein. Text und Textausrichtung werden dabei auf eine rechtwingklige Boundary gesetzt der Text kann auf eine bestimmte Größe resamplet werden gewünscht beim Plot.
        /// </summary>
        public void GLAddText(double pxa, double pya, double pxe, double pye, double angle, string text, GMGeomText.Alignment format, double size, double pixelsize)
        {
            GMGeomText gmtxt;

            gmtxt = new GMGeomText();
            gmtxt.PXA = Math.Min(pxa, pxe);
            gmtxt.PYA = Math.Min(pya, pye);
            gmtxt.PXE = Math.Max(pxa, pxe);
            gmtxt.PYE = Math.Max(pya, pye);
            gmtxt.UseRect = true;
            gmtxt.Size = size;
            gmtxt.Angle = angle;
            gmtxt.Text = text;
            gmtxt.Format = format;
            gmtxt.PixelSize = pixelsize;
            GC.AddObjectToLayers(gmtxt);
            GL.Add(gmtxt);
        }

        /// <summary>
        /// Fügt einen Punkt in die geometrische Liste ein. Unter der Geometriegruppe in der diese zu finden ist die X/Y Koordinaten und Punktgröße (die unabhängig von der Geometrie im Zeichenbereich ist).
        /// </summary>
        public GMGeomPoint GLAddPoint(GeometrieManager.GeoPoint point, double size)
        {
            return (GLAddPoint(point.X, point.Y, size));
        }


        /// <summary>
        /// Fügt einen Punkt in die geometrische Liste ein. Unter der Geometriegruppe in der diese zu finden ist die X/Y Koordinaten und Punktgröße (die unabhängig von der Geometrie im Zeichenbereich ist).
        /// </summary>
        public GMGeomPoint GLAddPoint(double px, double py, double size)
        {
            // The default width of 1 also sets the pixel width.
            return (GLAddPoint(px, py, size, 1));
        }

        /// <summary>
        /// Fügt einen im Raum fixen Punkt in die geometrische Liste ein. Unter der Geometriegruppe in der diese zu finden ist die X/Y Koordinaten und Punktgröße (die unabhängig von der Geometrie im Zeichenbereich ist).
        /// </summary>
        public GMGeomPoint GLAddPoint(double px, double py, double size, double width)
        {
            GMGeomPoint point;

            point = new GMGeomPoint();
            point.PX = px;
            point.PY = CY(py);
            point.Size = size;
            point.PixelSize = size;
            point.Width = width;
            point.PixelWidth = width;
            GC.AddObjectToLayers(point);
            GL.Add(point);
            return (point);
        }

        /// <summary>
        /// Fügt einen im Raum fixen Punkt in die geometrische Liste ein. Unter der Geometriegruppe in der diese zu finden ist die X/Y Koordinaten und Punktgröße (die unabhängig von der Geometrie im Zeichenbereich ist). Werte mit überarbeitet.
        /// </summary>
        public GMGeomPoint GLAddPoint(double px, double py, double size, double pixelsize, double width, double pixelwidth)
        {
            GMGeomPoint point;

            point = new GMGeomPoint();
            point.PX = px;
            point.PY = CY(py);
            point.Size = size;
            point.PixelSize = pixelsize;
            point.Width = width;
            point.PixelWidth = pixelwidth;
            GC.AddObjectToLayers(point);
            GL.Add(point);
            return (point);
        }

        /// <summary>
        /// Fügt Extents-Koordinaten in die geometrische Liste ein um austesten zu können wie groß die entsprechenden Punkte tatsust im Raum sind.
        /// </summary>
        public void GLAddExtents(double p1x, double p1y, double p2x, double p2y)
        {
            GMGeomExtents gpoint;

            gpoint = new GMGeomExtents();
            gpoint.PX = p1x;
            gpoint.PY = CY(p1y);
            // Extents entries are not registered with the layers, so the layer filter never
            // selects them. In the unfiltered border calculation they still count through
            // SetMinMax.
            GL.Add(gpoint);

            gpoint = new GMGeomExtents();
            gpoint.PX = p2x;
            gpoint.PY = CY(p2y);
            GL.Add(gpoint);
        }

        /// <summary>
        /// Fügt automatisch Extents des Files in die geometrische Liste ein in einem Rechteck. Interessant um einen schönen Rand um die Zeichnung herum auszugeben.
        /// </summary>
        public void GLAddExtents(double offset)
        {
            // Daten ermitteln
            CalculateGeomBorder();

            // Extents setzen
            GLAddExtents(GetMinX() - offset, GetMinY() - offset, GetMaxX() + offset, GetMaxY() + offset);
        }

        /// <summary>
        /// Fügt ein Image in die geometrische Liste ein.
        /// Das Image wird mittig auf den im Alignment übergebenen Punkt gezeichnet.
        /// Die Größe des Images ergibt sich aus der Auflösung des Objekts und der im
        /// Modell verwendeten Maßeinheit im Zusammenhang mit der Zeichenfläche.
        /// </summary>
        public void GLAddImage(double pax, double pay, double pex, double pey, int alignment, string filepath)
        {
            GLAddImage(pax, pay, pex, pey, alignment, false, false, filepath);
        }

        /// <summary>
        /// Fügt ein Image in die geometrische Liste ein.
        /// Das Image wird mittig auf den im Alignment übergebenen Punkt gezeichnet.
        /// Die Größe des Images ergibt sich aus der Auflösung des Objekts und der im
        /// Modell verwendeten Maßeinheit im Zusammenhang mit der Zeichenfläche.
        /// Das flipAxis Flag ist per default deaktiviert, um die vorgesehene Y Achse des verwendeten Imageformats beizubehalten.
        /// EPLAN nutzt dafür allerdings die oberes linke Ecke als Nullpunkt, daher muss hier das Image an der Y Achse gespiegelt werden.
        /// </summary>
        public void GLAddImage(double pax, double pay, double pex, double pey, int alignment, bool usealignment, bool flipaxisy, string filepath)
        {
            GMGeomImage img;

            img = new GMGeomImage();
            img.PaX = pax;
            // Image Y coordinates go through CY, like lines.
            img.PaY = CY(pay);
            img.PeX = pex;
            img.PeY = CY(pey);
            img.Alignment = alignment;
            img.FilePath = filepath;
            img.FlipAxisY = flipaxisy;
            img.UseAlignment = usealignment;
            GC.AddObjectToLayers(img);
            GL.Add(img);
        }

        /// <summary>
        /// Fügt ein Image in die geometrische Liste ein.
        /// Das Image wird vollständig unter Beibehaltung der
        /// Aspect Ratio in das von den Koordinaten aufgespannte Rechteck gezeichnet.
        /// </summary>
        public void GLAddImage(double pax, double pay, double pex, double pey, int alignment, System.Drawing.Bitmap image)
        {
            GLAddImage(pax, pay, pex, pey, alignment, 1, image);
        }

        /// <summary>
        /// Fügt ein Image in die geometrische Liste ein.
        /// Das Image wird vollständig unter Beibehaltung der
        /// Aspect Ratio in das von den Koordinaten aufgespannte Rechteck gezeichnet.
        /// </summary>
        public void GLAddImage(double pax, double pay, double pex, double pey, int alignment, double opacity, System.Drawing.Bitmap image)
        {
            // Zero angles keep the image unrotated.
            GLAddImage(pax, pay, pex, pey, alignment, 0, 0, 0, opacity, image);
        }

        /// <summary>
        /// Fügt ein Image in die geometrische Liste ein.
        /// Das Image wird vollständig unter Beibehaltung der
        /// Aspect Ratio in das von den Koordinaten aufgespannte Rechteck gezeichnet.
        /// </summary>
        public void GLAddImage(double pax, double pay, double pex, double pey, int alignment, double angle, double anglex, double angley, double opacity, System.Drawing.Bitmap image)
        {
            GMGeomImage img;

            img = new GMGeomImage();
            img.PaX = pax;
            img.PaY = CY(pay);
            img.PeX = pex;
            img.PeY = CY(pey);
            img.Alignment = alignment;
            img.Angle = angle;
            img.AngleX = anglex;
            img.AngleY = angley;
            img.Opacity = opacity;
            img.InternalBitmap = image;
            GC.AddObjectToLayers(img);
            GL.Add(img);
        }

        /// <summary>
        /// Setzt am letzten Geometrieobjekt in der Liste ein Geometrie-Objekt aus EPLAN als Verbindung zurück in EPLAN für geometrische Aktionen um wieder an EPLAN Objekt zu kommen.
        /// </summary>
        public void GLSetConnectedObject(Object conobj)
        {
            GMGeomBase gmobj;

            // Bin ich in der Gruppierung gehört das Objekt dem DrawingGroup Objekt
            gmobj = null;
            // While a drawing group is open, the connected object goes to the group instead of the
            // last entry.
            if (GraphicCanvas.CurrentDrawingGroup != null)
            {
                // Verbindungsobjekt dem DrawingObject mitgeben
                gmobj = GraphicCanvas.CurrentDrawingGroup;
            }
            else
            {
                // Verbindungsobjekt dem letzten Geometrieobjekt mitgeben
                gmobj = GL[GL.Count - 1];
            }

            // Wert ans GeomObjekt zurückgeben
            gmobj.SetConnectedObject(conobj);
        }

        /// <summary>
        /// Fügt einen Objektnamen zum letzten in der geometrischen Liste eingefügten Objekt hinzu
        /// </summary>
        public void GLSetObjectName(string name)
        {
            GMGeomBase gmobj;

            // letztes Geometrieobjekt lokalisieren
            gmobj = GL[GL.Count - 1];
            gmobj.ObjectName = name;
        }

        /// <summary>
        /// Streckt alle positionalen Daten der Geometrieliste in den aktuellen Layern um ein Delta weg vom übergebenen Punkt
        /// </summary>
        public void StretchByLayer(Object layer, double borderx, double offsetx, double bordery, double offsety, bool upperside)
        {
            // Daten vom Canvas ermitteln
            if (GC.UseAdditionLayer == false) return;

            // durch alle geometriedaten durchlaufen
            foreach (GMGeomBase geomobj in GL)
            {
                // Object innerhalb der Layerausgabe ist
                if (GC.IsObjectInCurrentLayersAndTypes(geomobj, false) == true)
                {
                    // Stretching für Geometrieobjekt ausführen
                    geomobj.StretchByOffset(borderx, offsetx, bordery, offsety, upperside);
                }
            }
        }
    }
}
