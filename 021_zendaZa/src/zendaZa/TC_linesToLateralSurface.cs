using GeometrieManager;
using static dalnoRix.EQPAxisTool;
using solvino;
using telnezo;
using zalroRia;
using System;
using System.Collections.Generic;
using System.Linq;



namespace zendaZa
{
    /// <summary>
    /// Klasse, um die Punkte von zwei Triangulationshüllen in eine 
    /// seitliche Oberfläche umzuwandeln.
    /// Die Kanten werden anhand der Linien bestimmt, den Punkten auf den Schalen
    /// zugeordnet und dann damit eine Oberfläche geschaffen
    /// </summary>
    public class TC_linesToLateralSurface
    {

        #region currentSettings

        // Suchtoleranz
        // Werte zwischen 0 und 1
        public double searchTolerance = 1.0;

        /// <summary>
        /// Parameter für die Kantenberechnung
        /// </summary>
        public double sideDistLeft = 0.002;// innerster Punkt die entsprechenden Seite
        public double sideDistRight = 100.0;// äussere Begrenzungslinie auf der jeweiligen Seite

        /// <summary>
        /// Winkeltoleranz, um Blechkanten in die lateralArea aufzunehmen
        /// </summary>
        public double angleToleranceRAD = 0.01745;

        #endregion


        /// <summary>
        /// Externe Hüllen, die für das Volumen verwendet werden sollen
        /// </summary>
        public TriangulationHull? topHull;
        public TriangulationHull? bottomHull;


        /// <summary>
        /// Die Hüllen, den externen Hüllen zugewiesen
        /// </summary>
        TriangulationHull? mainLine;
        TriangulationHull? secondLine;

        /// <summary>
        /// Volumenobjekt, bei dem das Volumen schon berechnet wurde
        /// </summary>
        public VolumeObject3D? resultVolume;


        /// <summary>
        /// Liste der Areas, die auf den Kanten der Volumenhülle basiern
        /// </summary>
        public List<lateralArea> lateralAreaList = new List<lateralArea>();

        /// <summary>
        /// Eine Liste der Kanten in der Volumenhülle
        /// </summary>
        private List<volumeSideEdge>? sideEdgeList;
        public List<volumeSideEdge>? SideEdgeList { get => sideEdgeList; set => sideEdgeList = value; }

        /// <summary>
        /// Aktuell berechnete Kante und Achswinkel
        /// </summary>
        private volumeSideEdge newEdge;
        private double axisAngle1;
        private double axisAngle2;


        /// <summary>
        /// Geometrische Testklassen
        /// </summary>
        GeoLine gL = new GeoLine();
        GeoPoint pAxis = new GeoPoint();

        #region singleton

        static TC_linesToLateralSurface? _instance = null;
        static readonly object padlock = new object();
        /// <summary>
        /// Instanziert die Singelton Objektklasse
        /// </summary>
        /// <returns></returns>
        public static TC_linesToLateralSurface _Instance
        {
            get
            {
                lock (padlock)
                {
                    // Creation happens under the lock, so parallel first calls share one instance.
                    _instance ??= new TC_linesToLateralSurface();

                    return _instance;
                }
            }
        }

        #endregion

        /// <summary>
        /// Setzen eines bereits bestehenden Volumenobjektes
        /// </summary>
        /// <param name="extVol"></param>
        public void setVolume(VolumeObject3D extVol)
        {
            resultVolume = extVol;
        }


        /// <summary>
        /// Initialisieren der Daten, um keine Altdaten
        /// nach erneuter Berechnnung mehr zu haben
        /// </summary>
        public void iniData()
        {
            iniAreaData();
            topHull = null;
            bottomHull = null;
            mainLine = null;
            secondLine = null;
            resultVolume = null;
            sideEdgeList = null;
        }
        
        /// <summary>
        /// Initialisiert die Bereichsliste, der seitlichen Kantenumgrenzung
        /// Fasst alle Punkte einer jeden Kante, die gemeinsam eine Fläche bilden werden
        /// zusammen und bündelt sie in einem Bereich (lateralArea)
        /// </summary>
        public void iniAreaData()
        {
            lateralAreaList.Clear();
        }

        /// <summary>
        /// Setzen der Hüllendaten
        /// </summary>
        public bool setHullData(HullPair OuterHullPair)
        {
            // Alle Bereiche löschen, da evtl. neue Hüllen
            lateralAreaList.Clear();

            // New hulls replace the old ones; earlier edges stay in sideEdgeList until
            // CreateEdgesByLines runs again.
            topHull = new TriangulationHull();
            bottomHull = new TriangulationHull();

            topHull.PointList.AddRange(OuterHullPair.UpperHull);
            bottomHull.PointList.AddRange(OuterHullPair.LowerHull);

            return true;
        }

        /// <summary>
        /// Bestimmen der Kanteninformationen, wenn keine Achse sondern die Linien verwendet werden
        /// </summary>
        /// <param name="mssg"></param>
        /// <returns></returns>
        public bool CreateEdgesByLines(out string mssg)
        {
            if (!AnalyzeBorders(out mssg))
            {
                return false;
            }
            if (!FindEdges(out mssg))
            {
                return false;
            }

            if(!TestForCollinearPoints(out mssg))
            {  
                return false; 
            }

            return true;
        }

        
        /// <summary>
        /// Testen, ob kollinear liegende Punkte der inneren Kanten markiert werden müssen
        /// Das sind meist fehlerhafte Punkten, die aber in einem seltenen Fall auch 
        /// aktiv sein können
        /// </summary>
        /// <returns></returns>
        public bool TestForCollinearPoints(out string mssg)
        {
            mssg = "";
            List<string> mssgList = new List<string>();
            // Throws when no edges were built yet, since sideEdgeList is null until FindEdges.
            for (int i=0;i<sideEdgeList.Count;i++)
            { 
                if(sideEdgeList[i].MyTyp== edgeTypes.inner)
                {
                    if(!TestSinglePoint(i,out mssg))
                    {
                        if(mssg != string.Empty)
                        {
                            mssgList.Add(mssg);
                        }
                    }
                }
            }

            if(mssgList.Count > 0)
            {
                mssg = string.Join("\n", mssgList);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Prüfen eines einzlen Punktes auf Kollinearität
        /// Wenn Punkt kollinear ist, wird der Punkt als kollinear markiert.
        /// </summary>
        /// <param name="pointIndex"></param>
        /// <param name="mssg"></param>
        /// <returns></returns>
        bool TestSinglePoint(int pointIndex, out string mssg)
        {
            mssg = "";
            volumeSideEdge actualEdge = sideEdgeList[pointIndex];
            volumeSideEdge? first = null;
            volumeSideEdge? sec = null;

            // Wraps the existing list by reference, so both searches cycle around the closed
            // outline.
            WrappingList<volumeSideEdge> wL = WrappingList<volumeSideEdge>.WrapExisting(ref sideEdgeList);


            foreach (var item in wL.CycleBackward(pointIndex))
            {
                if (item.MyTyp != edgeTypes.inner)
                {
                    first = item;
                    break;
                }
            }

            foreach (var item in wL.CycleForward(pointIndex))
            {
                if (item.MyTyp != edgeTypes.inner)
                {
                    sec = item;
                    break;
                }
            }

            // Only inner edges give no neighbour, so the point is reported as failed without a
            // message and is not collected.
            if (first == null || sec == null)
            {
                return false;
            }

            // Inner points are tested against the line through the lower vertices of the nearest
            // non-inner edges on both sides; a side distance under 0.001 flags the point.
            if (GeoTool.GetSideDistance(first.secondVertex, sec.secondVertex, actualEdge.firstVertex) < 0.001)
            {
                mssg = $"Der Punkt {actualEdge} (inner) liegt der Kollinearen Geraden zwischen {first} und {sec}";
                actualEdge.isCollinear = true;
                return false;
            }

            return true;
        }

        /// <summary>
        /// Umbenennen der Bereiche, damit die Namen der Länge der Bereichsliste fortlaufend entsprechen
        /// </summary>
        public void ReNameAreas()
        {
            int i = 0;
            foreach (lateralArea v in lateralAreaList)
            {
                i++;
                // Numbers start at 1 and follow the list order.
                v.numberStr = i.ToString();
            }
        }

        /// <summary>
        /// Analysieren der Borders
        /// in erster Linie wird die Ausrichtung
        /// der Polygone geprüft und falls nötig umgedreht
        /// </summary>
        /// <param name="mssg"></param>
        /// <returns></returns>
        private bool AnalyzeBorders(out string mssg)
        {
            mssg = "";
            if (topHull == null)
            {
                mssg = "Keine obere Hülle vorhanden";
                return false;
            }
            if (bottomHull == null)
            {
                mssg = "Keine untere Hülle vorhanden";
                return false;
            }

            double TopA = topHull.createPolyline2D().CalculateArea();
            double BottomA = bottomHull.createPolyline2D().CalculateArea();

            // A negative area means the outline runs the other way; both hulls are turned to the
            // same direction so their points can be paired along the main line.
            if (TopA < 0.0)
            {
                topHull.Reverse();
            }
            if (BottomA < 0.0)
            {
                bottomHull.Reverse();
            }

            mainLine = topHull;
            secondLine = bottomHull;

            return true;
        }

        /// <summary>
        /// Bestimmen der Kanten entlang der Hauptlinie
        /// </summary>
        /// <param name="mssg"></param>
        /// <returns></returns>
        private bool FindEdges(out string mssg)
        {
            mssg = "";
            // Fewer than four points cannot hold three distinct points plus the repeated closing
            // point.
            if (mainLine.PointList.Count < 4)
            {
                mssg = "zu wenig Punkte";
                return false;
            }
          
            TriangulationHull secL = new TriangulationHull();
            // The closing point of the main line repeats the first, so Count - 2 is the last
            // distinct point; this three-point line gives point 0 the neighbours it lacks on the
            // main axis.
            secL.AddNewVertex(mainLine.PointList[mainLine.PointList.Count - 2]);
            secL.AddNewVertex(mainLine.PointList[0]);
            secL.AddNewVertex(mainLine.PointList[1]);
            
            EQPTAxisDef mainAxis = mainLine.GetAxisDef();
            EQPTAxisDef secAxis = secL.GetAxisDef();

            sideEdgeList = new List<volumeSideEdge>();

            // Point 0 is handled on the three-point axis, where it sits at station index 1, so
            // counter 1 has a station before and after it.
            createSingleEdge(secAxis, secAxis.AxisStations[1].StationValue, secL.PointList[1], 1, 1);

            // Runs from 1 to Count - 2 so that counter - 1 and counter + 1 stay valid station
            // indices in createSingleEdge.
            for (int i = 1; i < mainAxis.AxisStations.Count - 1; i++)
            {
                createSingleEdge(mainAxis, mainAxis.AxisStations[i].StationValue, mainLine.PointList[i], i, i + 1);
            }

            return true;
        }

        /// <summary>
        /// Bestimmt einen einzelnen Punkt der die zugehörigen Kanten erhält
        /// </summary>
        /// <param name="mainAxis"></param>
        /// <param name="station"></param>
        /// <param name="actV"></param>
        /// <param name="counter"></param>
        /// <param name="number"></param>
        private void createSingleEdge(EQPTAxisDef mainAxis, double station, TriangulationPoint actV, int counter, int number)
        {
            newEdge = new volumeSideEdge(actV, number);

            axisAngle1 = GeoTool.Get().PointDirection(
                   new GeoPoint(mainAxis.AxisStations[counter - 1].RightValue, mainAxis.AxisStations[counter - 1].HeightValue),
                   new GeoPoint(mainAxis.AxisStations[counter].RightValue, mainAxis.AxisStations[counter].HeightValue));

            axisAngle2 = GeoTool.Get().PointDirection(
                  new GeoPoint(mainAxis.AxisStations[counter].RightValue, mainAxis.AxisStations[counter].HeightValue),
                  new GeoPoint(mainAxis.AxisStations[counter + 1].RightValue, mainAxis.AxisStations[counter + 1].HeightValue));

            //falls die Vertexpunkte auf beiden Seiten jeweils einen
            //entsprechenden Zwilling besitzen
            //dann kann der zweite Vertexpunkt direkt gesetzt werden
            getNearestToVertex(ref newEdge);

            // Only a bend sharper than angleToleranceRAD gets a lower point through the bisector
            // line; with the default 0.01745 rad (about 1 degree), nearly straight points keep a
            // null secondVertex unless they have a twin.
            if (Math.Abs(axisAngle2 - axisAngle1) > angleToleranceRAD)
            {
                //hier wird nach einem passenden Punkt gesucht
                if (newEdge.secondVertex == null)
                {
                    // The bisector runs from sideDistLeft to sideDistRight, so lower points beyond
                    // 100 units from the axis are not searched.
                    mainAxis.CreateLineAtStationWithBiSection(station, sideDistLeft, sideDistRight, ref gL, ref pAxis);
                    newEdge.secondVertex = getNearestToLine(pAxis, gL);
                }
            }

            sideEdgeList.Add(newEdge);
        }

        /// <summary>
        /// Findet den Punkt, der am nächsten liegt
        /// </summary>
        /// <param name="edge"></param>
        void getNearestToVertex(ref volumeSideEdge edge)
        {
            foreach (TriangulationPoint p in secondLine.PointList)
            {
                // The first lower point within 0.002 counts as the twin; later ones are not
                // compared, so the result depends on the order of secondLine.
                if (Math.Abs(GeoTool.Get().PointDistance(edge.firstVertex, p)) < 0.002)
                {
                    //falls die z-Werte sich nicht unterscheiden, soll die gleiche Koordinate 
                    //verwendet werden,ansonsten der gefundene
                    if (Math.Abs(edge.firstVertex.Z-p.Z)<0.002){
                        edge.secondVertex = edge.firstVertex;
                    }
                    else{ 
                        edge.secondVertex = p;
                    }

                    return;
                }
            }
        }

        /// <summary>
        /// Findet den Punkt, der am nächsten bei der Linie liegt
        /// wenn einen nahen Innerpunkt gibt, wird der am nächsten liegende ausgesucht
        /// (kann dann eigentlich nur der sein, den man möchte)
        /// </summary>
        /// <param name="Axisp"></param>
        /// <param name="gL"></param>
        /// <returns></returns>
        TriangulationPoint getNearestToLine(GeoPoint Axisp, GeoLine gL)
        {
            TriangulationPoint? nearestP = null;

            GeoPoint axisP = new GeoPoint();
            double newDist = 0;
            double nearestDist = double.MaxValue;

            List<TriangulationPoint> nearePoints = new List<TriangulationPoint>();

            foreach (TriangulationPoint p in secondLine.PointList)
            {
               
                GeoTool.MeetPointDef cOLres = GeoTool.Get().CheckPointOnLineDistance(gL.SP, gL.EP, p, ref axisP, out newDist);

                // Every point within searchTolerance counts as near, but only a central meet can
                // become the nearest point.
                if (newDist < searchTolerance)
                {
                    nearePoints.Add(p);
                    if (cOLres == GeoTool.MeetPointDef.MeetAbsolute && newDist < nearestDist)
                    {
                        nearestDist = newDist;
                        nearestP = p;
                    }
                }
            }

            //Pruefung, ob es mehrere Punkte gibt, falls es mehrere gibt, dann sollte der Punkt genommen werden, der
            //gleichzeitig innerhalb aller Punkte liegt
            if (nearestP != null && nearePoints.Count > 1)
            {
                double oldDist = GeoTool.Get().PointDistance(Axisp, nearestP);

                foreach (TriangulationPoint p in nearePoints)
                {
                    if (GeoTool.Get().PointDistance(Axisp, p) < 0.8 * oldDist)
                    {
                        nearestP = p;
                    }
                }
            }

            // May be null when no point has a central meet within tolerance.
            return nearestP;
        }

        /// <summary>
        /// Erstellt die seitlichen Oberflächen
        /// </summary>
        /// <returns></returns>
        public bool createLateralSurfaces(out string mssg)
        {
            // letzte berechnete löschen
            lateralAreaList.Clear();
            GARVOTOR_errorList._Instance.clearErrors();
            mssg = "";

            lateralArea? lArea = null;
            volumeSideEdge? previousEdge = null;

            // Throws on an empty or unset edge list.
            volumeSideEdge firstEdge = sideEdgeList[0];

            //sortieren der sideEdgeList, dass eine geschlossene Fläche immer am
            //Schluss steht, so kann die gesamte if Abfrage für das erste Element entfallen
            while (sideEdgeList[0].MyTyp == edgeTypes.inner)
            {
                volumeSideEdge firstE = sideEdgeList[0];

                sideEdgeList.RemoveAt(0);
                sideEdgeList.Add(firstE);

                // Coming back to the original first edge means every edge is inner and no area can
                // be started.
                if (sideEdgeList[0].Equals(firstEdge))
                {
                    mssg = "Bei der Abarbeitung mindestens einer Kante ist ein Fehler unterlaufen";
                    return false;
                }
            }

       

            // Alle Kanten der Hülle durchgehen
            foreach (volumeSideEdge mysideEdge in sideEdgeList)
            {
                volumeSideEdge actualEdge = mysideEdge;

                if (previousEdge == null)
                {
                    // Behandeln des ersten Durchlaufes
                    if (actualEdge.MyTyp != edgeTypes.closed) // geschlossen würde nix bedeuten
                    {
                        if (actualEdge.MyTyp == edgeTypes.edge)
                        {
                            lArea = new lateralArea(actualEdge, lateralAreaType.undefined);
                        }
                        else
                        {
                            mssg = "2fehler";
                            return false;
                        }
                    }
                }
                else
                {
                    // Grundfall
                    if (!createSingleSurface(ref lArea, previousEdge, actualEdge, out mssg))
                    {
                        return false;
                    }
                }

                previousEdge = actualEdge;
            }

            // letzte abschließende Fläche hinzufügen
            if (!createSingleSurface(ref lArea, previousEdge, sideEdgeList[0], out mssg))
            {
                return false;
            }

            // Dreiecke an Volumen anhängen
            bool res = addSideTrianglesToVolume(false);

            return true;
        }

        /// <summary>
        /// Anhängen der Innendreiecke an das Volumen
        /// Falls clearGroup true ist, werden vorher die seitlichen Dreiecke gelöscht
        /// </summary>
        /// <returns></returns>
        public bool addSideTrianglesToVolume(bool clearGroup)
        {
            // Without clearing, a second call adds the side triangles a second time.
            if (clearGroup == true)
            {
                resultVolume.clearSideTriangles();
            }

            foreach (var item in lateralAreaList)
            {
                // Areas without a valid plane or without triangles are skipped without an error.
                if (item.isValidPlane())
                {
                    if (item.createTriangles())
                    {
                        item.addTriangles(resultVolume);
                    }
                }
            }

            // Inner hull triangles come from the shared BottomTopSurfaceTool instance, not from
            // this class.
            foreach (var item in BottomTopSurfaceTool._Instance.InnerHulls)
            {
                // hier dann die Dreiecke der Innenhülle zuweisen
                bool res = item.AddTrianglesInnerHulls(resultVolume);
            }

            return true;

        }

        /// <summary>
        /// Erstellen der Einzelfläche aus zwei Kanten
        /// </summary>
        /// <param name="lArea"></param>
        /// <param name="previousEdge"></param>
        /// <param name="actEdge"></param>
        /// <param name="mssg"></param>
        /// <returns></returns>
        private bool createSingleSurface(ref lateralArea? lArea, volumeSideEdge previousEdge, volumeSideEdge actEdge, out string mssg)
        {
            mssg = "";
            // actEdge geschlossen
            if (actEdge.MyTyp == edgeTypes.closed)
            {
                // previous Edge normale Kante
                if (previousEdge.MyTyp == edgeTypes.edge)
                {
                    if (lArea != null)
                    {
                        lArea.setArea(lateralAreaType.closing);
                        lArea.close(actEdge);
                        lateralAreaList.Add(lArea);
                    }
                }
                else if (previousEdge.MyTyp == edgeTypes.inner)
                {
                    // Reached after an inner run, which has always created lArea before.
                    lArea.MyType = lateralAreaType.closing;
                    lArea.close(actEdge);
                    lateralAreaList.Add(lArea);
                }
            }
            // ActEdge normale Kante
            else if (actEdge.MyTyp == edgeTypes.edge)
            {
                // previousEdge geschlossen
                if (previousEdge.MyTyp == edgeTypes.closed)
                {
                    // A copy of the closed edge starts the area, so the edge object itself is not
                    // changed when the area is closed.
                    lArea = new lateralArea(previousEdge.createCopy(), lateralAreaType.opening);
                    lArea.close(actEdge);
                    lateralAreaList.Add(lArea);
                    // Each normal edge closes one area and starts the next one.
                    lArea = new lateralArea(actEdge, lateralAreaType.undefined);
                }
                else if (previousEdge.MyTyp == edgeTypes.edge)
                {
                    lArea.close(actEdge);
                    lateralAreaList.Add(lArea);
                    lArea = new lateralArea(actEdge, lateralAreaType.undefined);
                }
                else
                {
                    lArea.close(actEdge);
                    lateralAreaList.Add(lArea);
                    lArea = new lateralArea(actEdge, lateralAreaType.undefined);
                }
            }
            else // ActEdge innere Kante
            {
                if (previousEdge.MyTyp == edgeTypes.closed)
                {
                    lArea = new lateralArea(previousEdge.createCopy(), lateralAreaType.opening);
                }
                // Opens an area from a copy of the previous edge when an inner run starts without
                // an open area.
                if (lArea == null)
                {
                    lArea = new lateralArea(previousEdge.createCopy(), lateralAreaType.undefined);
                }
                if (lArea != null)
                {
                    // Inner edges only add their upper vertex; the area stays open until the next
                    // normal or closed edge.
                    lArea.upperVertices.Add(actEdge.firstVertex);
                }
            }

            if (lArea != null)
            {
                lArea.setPlanePoints();
            }

            return true;
        }
    }
}
