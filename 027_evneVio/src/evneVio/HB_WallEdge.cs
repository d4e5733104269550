using System;
using System.Collections.Generic;
using System.Linq;
using solsaBex;
using torvaRel;
using GeometrieManager;
using valtenia.VectorGeometry;
using zalroRia;

namespace evneVio {
    /// <summary>
    /// Erzeugt eine Kante auf einer Wand
    /// </summary>
    public class HB_WallEdge {
        /// <summary>
        /// Die Wand auf der die Kante liegen soll
        /// </summary>
        private HB_GeoWand parentWall;
        /// <summary>
        /// Wird für das Rekursive erzeugen der Kante benötigt. Enthält den letzen Wert X des letzen Punktes in der Kante
        /// </summary>
        private double currentX;
        /// <summary>
        /// Wird für das Rekursive erzeugen der Kante benötigt. Enthält den letzen Wert Y des letzen Punktes in der Kante
        /// </summary>
        private double currentY;
        /// <summary>
        /// Der Startwert von X. Umso niedriger dieser Wert ist, umso weiter links liegt die Kante der Wand.
        /// </summary>
        private double startX;
        /// <summary>
        /// Der Startwert von Y. Umso niedriger dieser Wert ist, umso tiefer liegt die Kante der Wand.
        /// </summary>
        private double startY;
        /// <summary>
        /// Der Endwert von X. Umso höher dieser Wert ist, umso weiter rechts liegt die Kante der Wand.
        /// </summary>
        private double endX;
        /// <summary>
        /// Diese Kante wird geliefer
        /// </summary>
        private CommonDataNamedLine ResultEdge = new CommonDataNamedLine();
        /// <summary>
        /// Ein temporäre Kantenobjekt was für die berechnung der Endkante verwendet wird.
        /// </summary>
        private CommonDataNamedLine Edge = new CommonDataNamedLine();
        /// <summary>
        /// Liste der Stationen in denen sich die Kante verändert
        /// </summary>
        private List<HB_Stationsbereich> StationAreaList = new List<HB_Stationsbereich>();
        /// <summary>
        /// Hat die Wand horizontale öffnungen dann wird die UK an diesen Öffnungen auch angelegt.
        /// </summary>
        private List<GeoPoint3D> freePointList = new List<GeoPoint3D>();
        /// <summary>
        /// Bestimmt ob die Oberkante oder Unterkante berechnet werden soll.
        /// </summary>
        private Boolean DoUK = true;

        /// <summary>
        /// For the top edge start and end are swapped, so the edge runs from the end offset back
        /// towards the start offset and X decreases along it.
        /// </summary>
        public HB_WallEdge(HB_GeoWand geoWall, List<HB_Stationsbereich> stationAreaList, Boolean doUK) {
            this.parentWall = geoWall;
            this.StationAreaList = stationAreaList;
            this.freePointList = geoWall._FreePointList;
            this.DoUK = doUK;

            this.startX = geoWall._StartOffsetX;
            this.startY = 0;
            // Only an Unterzug starts its bottom edge at its UK height; every other type starts at
            // 0. For the top edge startY is the wall height.
            if (geoWall._WallType == HB_GeoWand.Typ.Unterzug) {
                this.startY = geoWall._UKHeight;
            }
            this.endX = geoWall._EndOffsetXInclusiveWidth;

            if (!DoUK) {
                this.startX = geoWall._EndOffsetXInclusiveWidth;
                this.startY = geoWall._WallHeight;
                this.endX = geoWall._StartOffsetX;
            }
        }

        /// <summary>
        /// returns the edge for a wall
        /// </summary>
        /// <returns></returns>
        public CommonDataNamedLine GetEdge() {

            //Edge erzeugen
            this.ResultEdge = new CommonDataNamedLine();
            this.Edge = new CommonDataNamedLine();
            // Indexes into freePointList; only the top-edge branches fill it, so free points are
            // only inserted when DoUK is false.
            List<int> freePointsAlreadyAdded = new List<int>(); //Merkt sich die Punkte anhand des Indexes die schon hinzugefüht wurden. Bei der UK um "Isolierte" punkte zuviel zuzufügen
            currentX = startX;
            currentY = startY;
            // With an empty station list this runs no loop and Edge stays empty.
            createEdgeRecursively(0, StationAreaList.Count - 1);


            //start relevant points, cut points left of start
            int indexStart = 0;
            Boolean hasStartPointOnEdge = false;
            // Counts the leading vertices lying at startX; all but the last of them are removed so
            // one start vertex remains.
            for (int i = 0; i < Edge.VertexList.Count; i++) {
                if (GeoTool.Get().Diff(Edge.VertexList[i].X, this.startX) <= 0.00001) {
                    indexStart = i;
                    hasStartPointOnEdge = true;
                } else {
                    break;
                }
            }
            for (int i2 = 0; i2 < indexStart; i2++) {
                this.Edge.VertexList.RemoveAt(0);
            }

            // If the edge does not begin at startX, a start point is prepended at startY, or at
            // the Y of a free point found at startX for the top edge.
            if (!hasStartPointOnEdge) {// add a new start point
                double ystart = this.startY;
                if (!DoUK) {//UK
                    for (int freeIndex = 0; freeIndex < this.freePointList.Count; freeIndex++) {
                        if (GeoTool.Get().Diff(this.freePointList[freeIndex].X, this.startX) <= 0.00001) {//Wert gefunden für UK. Füge nun den freien Wert an der Stelle später noch hinzu
                            ystart = this.freePointList[freeIndex].Y;
                            freePointsAlreadyAdded.Add(freeIndex);
                        }
                    }
                }
                ResultEdge.AddPoint(startX, ystart);
                string pointcode = "c_waedge_pointcode_top";
                if (DoUK) {
                    pointcode = "c_waedge_pointcode_bottom";
                }
                ResultEdge.VertexList.Last().Code = pointcode;
            }

            //add edge vertex
            foreach (CommonDataLineVertex v in this.Edge.VertexList) {
                //Füge als erstes alle Isolierte Punkte hinzu die vor diesem hier liegen
                if (!DoUK) {                    
                    for (int freeIndex = 0; freeIndex < this.freePointList.Count; freeIndex++) {
                        if (ResultEdge.VertexList.Count > 0) { //Damit der erste Punkt nicht mit sich selbst verglichen wird
                            // For the top edge X decreases along the line, so a free point belongs
                            // here when it lies between the last added X and the current vertex X.
                            if (this.freePointList[freeIndex].X < this.ResultEdge.VertexList.Last().X) {//Achtung higher number means more left
                                if (this.freePointList[freeIndex].X > v.X) {//Achtung higher number means more left
                                    this.ResultEdge.AddPoint(this.freePointList[freeIndex].X, this.freePointList[freeIndex].Y);
                                    this.ResultEdge.VertexList.Last().Code = "c_waedge_pointcode_bottom";
                                    freePointsAlreadyAdded.Add(freeIndex);
                                }
                            }
                        }
                    }
                }

                //Ursprünglicher Punkt
                CommonDataLineVertex newVertex = ResultEdge.AddPoint(v.X, v.Y, v.Z);
                string code = v.Code;
                // Vertices without a code get top or bottom by edge kind; existing codes are kept.
                if (code == "") {
                    code = "c_waedge_pointcode_top"; 
                    if (DoUK) {
                        code = "c_waedge_pointcode_bottom";
                    }
                }
                this.ResultEdge.VertexList.Last().Code = code;
            }

            //Wenn sie nur die UK holen möchten und es noch isolierte Punkte existieren dann füge diese der Endkante hinzu.
            //Dazu durchlaufe alle Isolierten Punkte und die Punkte die der Endkante hinzugefügt wurden.
            if (!DoUK) {
                // Free points not yet inserted that lie strictly between endX and startX are
                // appended at the end, after all edge vertices.
                for (int freeIndex = 0; freeIndex < this.freePointList.Count; freeIndex++) {
                    if (!freePointsAlreadyAdded.Contains(freeIndex)) {
                        if (ResultEdge.VertexList.Count > 0) { //Damit der erste Punkt nicht mit sich selbst verglichen wird
                            if (this.freePointList[freeIndex].X < this.startX) {//Achtung higher number means more left
                                if (this.freePointList[freeIndex].X > endX) {//Achtung higher number means more left
                                    this.ResultEdge.AddPoint(this.freePointList[freeIndex].X, this.freePointList[freeIndex].Y);
                                    this.ResultEdge.VertexList.Last().Code = "c_waedge_pointcode_bottom";
                                    freePointsAlreadyAdded.Add(freeIndex);
                                }
                            }
                        }
                    }
                }
            }

            //end relevant points, cut points right of end
            var indexEnd = this.ResultEdge.VertexList.Count - 1;
            Boolean hasEndPointOnEdge = false;
            // Trailing vertices at endX are trimmed to the first of them; a vertex at endX
            // elsewhere does not stop trimming.
            for (int i = this.ResultEdge.VertexList.Count - 1; i >= 0; i--) {
                if (GeoTool.Get().Diff(this.ResultEdge.VertexList[i].X, this.endX) <= 0.00001) {
                    indexEnd = i;
                    hasEndPointOnEdge = true;

                } else {
                    break;
                }
            }
            for (int i = this.ResultEdge.VertexList.Count - 1; i > indexEnd; i--) {
                this.ResultEdge.VertexList.RemoveAt(i);
            }

            if (!hasEndPointOnEdge) {// add a new end point
                // The added end point uses startY, or a free point's Y at endX for the top edge.
                double yend = this.startY;
                if (!DoUK) {//UK
                    for (int freeIndex = 0; freeIndex < this.freePointList.Count; freeIndex++) {
                        if (GeoTool.Get().Diff(this.freePointList[freeIndex].X, this.endX) <= 0.00001) {
                            yend = this.freePointList[freeIndex].Y;
                            freePointsAlreadyAdded.Add(freeIndex);
                        }
                    }
                }
                ResultEdge.AddPoint(endX, yend);
                string pointcode = "c_waedge_pointcode_top";
                if (DoUK) {
                    pointcode = "c_waedge_pointcode_bottom";
                }
                ResultEdge.VertexList.Last().Code = pointcode;
            }

            return ResultEdge;
        }



        /// <summary>
        /// Returns the floor offset height; for a downward offset the top edge is lowered by
        /// thickness minus ground thickness, for an upward one the bottom edge is raised by it.
        /// Example: offset 0.5, thickness 0.3, ground 0.1, up, bottom edge gives 0.7.
        /// </summary>
        private double getHeightOffsetByGeschossversatz(HB_interface_heightOffsetObject heightOffsetObject) {
            double offset = 0;
            if (heightOffsetObject != null) {
                offset = heightOffsetObject._Hoehenversatz;
                double thickness = heightOffsetObject.GetThickness();
                double groundThickness = heightOffsetObject.GetGroundThickness();
                if (heightOffsetObject._Versatzrichtung == HB_HeightOffset.OffsetDirection.down) {
                    if (!this.DoUK) {
                        offset -= thickness - groundThickness;
                    }
                } else if (this.DoUK) {
                    offset += thickness - groundThickness;
                }
            }

            return offset;
        }

        /// <summary>
        /// Erzeugt rekursiv die geschossversatzte UK/OK Kante einer Wand für die Stationsbereiche im angegebenen Indexbereich
        /// </summary>
        /// <param name="startIndex">Erster Index in der Liste der Stationsbereiche</param>
        /// <param name="endIndex">Letzter Index in der Liste der Stationsbereiche</param>
        private void createEdgeRecursively(int startIndex, int endIndex) {
            for (int currentIndex = startIndex; currentIndex <= endIndex; currentIndex++) {
                // Wandbereich Start X bestimmen
                HB_Stationsbereich sa = this.StationAreaList[currentIndex];
                HB_interface_heightOffsetObject heightOffsetObject = sa.GetHeightOffset();
                // Stations are relative: bottom edge measures from startX; top edge uses endX plus
                // the end station, since for the top edge endX holds the start offset.
                double startStation = this.startX + sa._StartStation;   //Fläche 1 (Mit UK) Start X
                if (!this.DoUK) {
                    startStation = this.endX + sa._EndStation; //Start X der Stationsfläche berechnet, Fläche 2 (Mit OK)  
                }
                double dist = this.currentX - startStation;
                if (dist < 0) {
                    dist *= -1;
                }
                // A point is added only when the station start lies ahead of currentX in the
                // walking direction, or within 0.00001 of it.
                if ((this.DoUK && startStation >= this.currentX) || (!this.DoUK && startStation <= this.currentX) || (dist <= 0.00001)) {//StartStation is right of currentX (when making the top edge) or StartStation is left of currentX (when making the bottom edge)
                    this.addPointToEdge(new GeoPoint(startStation, this.currentY));
                    // Drops from the current height at the station start to the offset height of
                    // this station area.
                    this.addPointToEdge(new GeoPoint(this.currentX, this.startY + this.getHeightOffsetByGeschossversatz(heightOffsetObject)));
                }

                //get all wallailen on this station area (exclusive the current one)
                int startWallailenIndex = startIndex;
                int endWallailenIndex = endIndex;
                for (var x = currentIndex + 1; x <= endIndex; x++) {
                    var sa2 = this.StationAreaList[x];
                    // Collects the following areas that overlap this one: for the bottom edge
                    // those starting before this end, for the top edge those ending after this
                    // start; the scan stops at the first non-overlapping area.
                    if (!this.DoUK || !(sa2._StartStation < sa._EndStation)) {//Für die UK
                        if (this.DoUK) {
                            break;
                        }
                        if (!(sa2._EndStation > sa._StartStation)) {
                            break;
                        }
                    }

                    if (startWallailenIndex == startIndex) {
                        startWallailenIndex = x;
                    }
                    endWallailenIndex = x;
                }

                //Hollen der Stationsbereiche Rlativ zu diesem hier rekursiv durch neue Methodenaufrufe
                if (startWallailenIndex > startIndex) {
                    // Overlapping areas are processed by the recursive call; the outer loop still
                    // visits them afterwards, where addPointToEdge skips already present points.
                    this.createEdgeRecursively(startWallailenIndex, endWallailenIndex);
                }

                //Setze auch am ende einen Punkt wo die Wallailin endet an der derzeitigen Y - Position
                startStation = this.startX + sa._EndStation; // Hier die X - Position am Ende der Station X = X - Startoffset + EndStation
                if (!this.DoUK) {
                    startStation = this.endX + sa._StartStation; // Hier die X - Position am Ende der Station X = X - Startoffset + EndStation
                }
                dist = this.currentX - startStation;
                if (dist < 0) {
                    dist *= -1;
                }
                if ((this.DoUK && this.currentX <= startStation) || (!this.DoUK && this.currentX >= startStation) || (dist <= 0.00001)) {
                    this.addPointToEdge(new GeoPoint(startStation, this.currentY));

                    /////////////////////////////////////
                    //calculate next station
                    double extend = currentY + 999999; // Hier in y größeren Werte => Richtung "UNTEN" Strecke wird länger. Kann höher als Wandhöhe sein. Die Ausrichtung ist entscheidend: da wir nach unten schneiden werten wir "-", je nach dem kommen andere Werte ins "-"
                    double extend2 = currentY - 999999; // Hier in y kleinere Werte => Richtung "OBEN" Strecke wird länger. höher als wandhöhe gehen, wegen des Durchstoß in Y. aber nur höher als derjenige Funkt, der am weitesten oben (bzw der nächste Grenzwert für 
                    GeoLine gl = new GeoLine(this.currentX, extend, this.currentX, extend2);
                    List<GeoPoint> intersections = new List<GeoPoint>();
                    List<GeoPoint> validPoints = new List<GeoPoint>();
                    GeoToolIntersection intsTool = new GeoToolIntersection();
                    //Auf diese Linie wird geprüft ob sich welche Kanten schneiden in diesem Wandbereich
                    foreach (HB_Stationsbereich otherStationArea in this.StationAreaList) {
                        // Reference comparison, so the same area object listed twice would be
                        // skipped both times.
                        if (otherStationArea != sa) {//Nicht diese bearbeitete Stationsfläche => Von dieser wird ausgegeangen das sich diese mit dem letzen Punkt schneidet.
                            HB_interface_heightOffsetObject heightOffsetObject2 = otherStationArea.GetHeightOffset();
                            double stationPointStart = this.startX + otherStationArea._StartStation;
                            double stationPointEnd = this.startX + otherStationArea._EndStation;
                            if (!DoUK) {
                                stationPointStart = this.endX + otherStationArea._EndStation;
                                stationPointEnd = this.endX + otherStationArea._StartStation;
                            }
                            GeoLine gl2 = new GeoLine(stationPointStart, this.startY + this.getHeightOffsetByGeschossversatz(heightOffsetObject2),
                                stationPointEnd, this.startY + this.getHeightOffsetByGeschossversatz(heightOffsetObject2));

                            intersections = new List<GeoPoint>();
                            intsTool = new GeoToolIntersection();
                            intsTool.SetData(gl, gl2);
                            intsTool.CurrentPerformMode = GeoToolIntersection.PerformMode.OnlyAbsolutePoints;
                            if (intsTool.Perform()) {
                                for (int k = 0; k < intsTool.GetCutCount(); k++) {
                                    intersections.Add(intsTool.GetCutPoint(k));
                                }
                            }

                            //Logisch prüfen welche der Punkte gültig sind und diesen in die Validpoints setzen
                            foreach (GeoPoint validP in intersections) {
                                Boolean isValid = true;
                                // Cut points within 0.00001 of an accepted one are treated as
                                // duplicates.
                                foreach(GeoPoint otherVP in validPoints) {//Prüft anhand den schon geprüfen Validpoints ob der geprüfe Punkt schon gab
                                    if(GeoTool.Get().PointDistance(otherVP, validP) <= 0.00001) {//Ist der Punkt schon valid?
                                        isValid = false;//Falls der Punkt schon in der Liste ist dann ist dieser ja und muss nicht erneut hinzugefügt werden
                                    }
                                }
                                if (isValid) {
                                    validPoints.Add(validP);
                                }
                            }
                        }
                    }

                    //Oberste Kante der Wand
                    GeoLine wallEdgeLine = new GeoLine(this.startX, this.startY, this.endX, this.startY);
                    intersections = new List<GeoPoint>();
                    intsTool = new GeoToolIntersection();
                    intsTool.SetData(gl, wallEdgeLine);
                    intsTool.CurrentPerformMode = GeoToolIntersection.PerformMode.OnlyAbsolutePoints;
                    if (intsTool.Perform()) {
                        for (int k = 0; k < intsTool.GetCutCount(); k++) {
                            intersections.Add(intsTool.GetCutPoint(k));
                        }
                    }

                    //Logisch prüfen welche der Punkte gültig sind und diesen in die Validpoints setzen
                    foreach (GeoPoint point in intersections) {
                        Boolean isValid = true;
                        foreach (GeoPoint other in validPoints) {//Prüft anhand den schon geprüfen Validpoints ob der geprüfe Punkt schon gab
                            if (GeoTool.Get().PointDistance(other, point) <= 0.00001) {//Ist der Punkt schon valid?
                                isValid = false;//Falls der Punkt schon in der Liste ist dann ist dieser ja und muss nicht erneut hinzugefügt werden
                            }
                        }
                        if (isValid) {
                            validPoints.Add(point);
                        }
                    }

                    double minDist = 999999;
                    GeoPoint selectedPoint = null;
                    foreach (GeoPoint p in validPoints) {//Es wird immer die Euklidische Distanz miteinbezogen für die Berechnung, worunter dann der beste punkt ermittelt wird                        
                        // The candidate nearest to the station end at the current height is taken;
                        // with no candidates no point is added.
                        double dist2 = GeoTool.Get().PointDistance(new GeoPoint(startStation, this.currentY), p);//Euklidische distanz anhand dieser soll ausgewählt werden auf welchem Punkt sich eine neue Fläche markiert
                        if (dist2 < minDist) {
                            minDist = dist2;
                            selectedPoint = p;
                        }
                    }
                    if (selectedPoint != null) {
                        this.addPointToEdge(new GeoPoint(selectedPoint.X, selectedPoint.Y));
                    }

                }//If Stationpoint x > currentPoint X
            }//for Stationareas each
        }//createEdgeRecursively

        /// <summary>
        /// Hilfsmethode welche die derzeitige X und Y Position auf die derzeitigen punkte setzt und hinzufügt wenn sie nicht schon in der Edge vorhanden sind.
        /// </summary>
        /// <param name="newPoint">Der Geöpoint wo der Punkt als X und Y steht.</param>
        private void addPointToEdge(GeoPoint newPoint) {
            Boolean pointAlreadyExists = false;
            foreach (CommonDataLineVertex v in this.Edge.VertexList) {
                // Exact comparison; a duplicate point is not added and does not move currentX or
                // currentY.
                if (v.X == newPoint.X) {
                    if (v.Y == newPoint.Y) {
                        pointAlreadyExists = true;
                    }
                }
            }
            if (!pointAlreadyExists) {
                this.currentX = newPoint.X;
                this.currentY = newPoint.Y;
                this.Edge.AddPoint(currentX, currentY);
                string pointcode = "c_waedge_pointcode_top";
                if (DoUK) {
                    pointcode = "c_waedge_pointcode_bottom";
                }
                this.Edge.VertexList.Last().Code = pointcode;
            }
        }//void addPointToEdge()
    }
}
