/*
 * Builds soil-layer vertex lists for a sewer run (Haltung) and manages the run's soil layers, pipe
 * crossings and fill sections. CreateParallelLayerPitVertices walks the trench bottom polyline. It
 * offsets each point by a distance and can bend the result down to the manhole pit floors at
 * either end. The soil-layer helpers find layers by type ID or sort index, and the layer "above"
 * is the one whose sortIndex is one higher. testElevation and syncElevationAtStartOrEnd compare
 * and align elevations at the run's ends. Fill sections are edited through add, overlap check,
 * delete and a backup that is saved before editing and restored on cancel. The private draw
 * helpers emit 2D symbols into a localDisplayList: elevation arrows, manhole circles, wall pieces,
 * stacked manhole captions and the pipe with its label.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using DevExpress.XtraDataLayout;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraLayout;

using GeometrieManager;


using zendaZa.Interactive;


using solvino.CalleVia;

using lorlaZa;

using WeldeLin.TrenchStations;




namespace WeldeLin {
    /// <summary>
    /// Klasse die eine einzelne Haltung beschreibt
    /// </summary>
    public partial class GarvotorHaltung : weldelinObjekt, garvotor_interface_drawable, garvotor_interface_grip, IComparable<GarvotorHaltung>,IRegenerateLocalGraphic,ICalleViaImportUpdatable,
        IGuidingLines
    {
        /// <summary>
        /// Returns vertices lying horizontalDistance above the trench bottom. If considerManholePit
        /// is true, the ends step down to the pit floor of each non-fictive manhole between station
        /// 0 and the pit station. If it is false, the first and last vertices are extended linearly
        /// to stations 0 and haltungslaenge.
        /// </summary>
        public List<layerVertex> CreateParallelLayerPitVertices(double horizontalDistance,bool considerManholePit)
        {
            // Keyed by station in whole millimetres, so a second vertex in the same millimetre is
            // dropped and the first one added is kept.
            Dictionary<int, layerVertex> tempList = new Dictionary<int, layerVertex>();
            if (basePolyLineCalc == null)
            {
                double start = 0.0;
                double end = 0.0;
                // Tries to build the bottom polyline on demand; if it is still missing afterwards,
                // an empty list is returned.
                CreateTrenchBottom(start, end, true);
                if (basePolyLineCalc == null)
                {
                    return tempList.Values.ToList();
                }
            }
            // Fictive manholes get no pit step even when one is requested.
            bool isStartManhole = considerManholePit, isEndManhole = considerManholePit; 
            if (manhole1.ManholeType == GarvotorSchacht.schachtTypeList.fiktiv)
            {
                isStartManhole = false;
            }
            if (manhole2.ManholeType == GarvotorSchacht.schachtTypeList.fiktiv)
            {
                isEndManhole = false;
            }
            // The outer pit stations are pushed one tolerance outward so they do not collide with
            // the vertices placed exactly at StartStatPit and EndStatPit.
            double pitStart=StartStatPit-STATION_DISTANCE_TOLERANCE,pitEnd=EndStatPit+STATION_DISTANCE_TOLERANCE;
            if (isStartManhole)
            {
                // The flat pit floor runs from the run start to just before StartStatPit, at
                // manhole1's pit bottom plus the offset.
                TryAddVertex(tempList, 0.0, new layerVertex(0.0, manhole1.SchachtGrubenSohle + horizontalDistance));
                TryAddVertex(tempList, pitStart, new layerVertex(pitStart, manhole1.SchachtGrubenSohle + horizontalDistance));
            }
            bool pitStartDone = false,pitEndDone=false;
            // Each index takes its station from basePolyLineCalc and its elevation from
            // basePolyLine.
            for (int i=0;i<basePolyLine.PL.Count;i++)
            {
                if (isStartManhole)
                {
                    // Points before the pit station are skipped, because the pit floor vertices
                    // added above already cover that stretch.
                    if (basePolyLineCalc.PL[i].X < StartStatPit)
                    {
                        continue;
                    }
                    if (!pitStartDone)
                    {
                        // A bottom point that coincides with StartStatPit within tolerance
                        // supplies the elevation directly.
                        if (Math.Abs(basePolyLineCalc.PL[i].X - StartStatPit) < STATION_DISTANCE_TOLERANCE)
                        {
                            TryAddVertex(tempList, StartStatPit, new layerVertex(StartStatPit, basePolyLine.PL[i].Y + horizontalDistance));
                            pitStartDone = true;
                        }                     
                    }
                    if (!pitStartDone)
                    {
                        // Otherwise the first point past StartStatPit triggers an interpolated
                        // bottom at StartStatPit. That point itself is still added at the end of
                        // this iteration.
                        if (basePolyLineCalc.PL[i].X > StartStatPit)
                        {
                            double bottom = getPitBottomAtStation(StartStatPit, true);
                            TryAddVertex(tempList, StartStatPit, new layerVertex(StartStatPit, bottom+horizontalDistance));
                            pitStartDone = true;
                        }
                    }
                }
                if (isEndManhole)
                {
                    if (!pitEndDone)
                    {
                        // A point within tolerance of EndStatPit is added at EndStatPit; if it is
                        // also just past it, the loop stops below without adding it at its own
                        // station.
                        if (Math.Abs(basePolyLineCalc.PL[i].X - EndStatPit) < STATION_DISTANCE_TOLERANCE)
                        {
                            TryAddVertex(tempList, EndStatPit, new layerVertex(EndStatPit, basePolyLine.PL[i].Y + horizontalDistance));
                            pitEndDone = true;
                        }
                    }
                    // The first point beyond EndStatPit ends the walk. If no point matched
                    // EndStatPit, an interpolated bottom is inserted there first.
                    if (basePolyLineCalc.PL[i].X > EndStatPit)
                    {
                        if (pitEndDone)
                        {
                            break;
                        }
                        double bottom = getPitBottomAtStation(EndStatPit, true);
                        TryAddVertex(tempList, EndStatPit, new layerVertex(EndStatPit, bottom+ horizontalDistance));
                        break;
                    }
                }
                double baseYvalue = basePolyLine.PL[i].Y;
                // Regular bottom point, offset upward by horizontalDistance.
                TryAddVertex(tempList, basePolyLineCalc.PL[i].X,new layerVertex(basePolyLineCalc.PL[i].X, baseYvalue+horizontalDistance));
            }
            if (isEndManhole)
            {                
                // Mirrors the start: the pit floor runs from just past EndStatPit to the run end
                // at manhole2's pit bottom.
                TryAddVertex(tempList, pitEnd, new layerVertex(pitEnd, manhole2.SchachtGrubenSohle + horizontalDistance));
                TryAddVertex(tempList, haltungslaenge, new layerVertex(haltungslaenge, manhole2.SchachtGrubenSohle + horizontalDistance));
            }
            List<layerVertex> retListe = tempList.Values.ToList();
            // Without pits, the end vertices are extended along the slope of their neighbouring
            // segment. Example: first (1.0, 100.0), second (3.0, 101.0) gives slope 0.5, so startY
            // = 100.0 - 0.5*1.0 = 99.5.
            if (!considerManholePit)
            {
                if (retListe.Count > 1)
                {
                    //start
                    double diffX = 0, midDY = 0, dY = 0, startY = retListe[0].Elevation, endY = retListe.Last().Elevation;
                    if (retListe[0].Station > STATION_DISTANCE_TOLERANCE)
                    {
                        diffX = retListe[0].Station;
                        dY = retListe[1].Elevation - retListe[0].Elevation;
                        midDY = retListe[1].Station - retListe[0].Station;
                        startY = retListe[0].Elevation - dY / midDY * diffX;
                    }
                    //end
                    if (Math.Abs(haltungslaenge - retListe.Last().Station) > STATION_DISTANCE_TOLERANCE)
                    {
                        // End example: previous (46, 101.5), last (48, 102.0), length 50 gives
                        // slope 0.25, so endY = 102.0 + 0.25*2 = 102.5.
                        diffX = haltungslaenge - retListe[retListe.Count - 1].Station;
                        midDY = retListe[retListe.Count - 1].Station - retListe[retListe.Count - 2].Station;
                        dY = retListe[retListe.Count - 1].Elevation - retListe[retListe.Count - 2].Elevation;
                        endY = retListe.Last().Elevation + dY / midDY * diffX;
                    }
                    // The existing first and last vertices are moved rather than new ones
                    // inserted, and their stations are set even when no extrapolation happened.
                    // These values are not rounded again.
                    retListe.First().Elevation = startY;
                    retListe.First().Station = 0;
                    retListe.Last().Elevation = endY;
                    retListe.Last().Station = haltungslaenge;
                }
            }
            return retListe;
        }
      
        /// <summary>
        /// adds the vertex to the given list keyed by its station in millimetres,
        /// unless a vertex at that station already exists; the elevation is rounded to 3 decimals
        /// </summary>
        /// <param name="tempList"></param>
        /// <param name="station"></param>
        /// <param name="vert"></param>
        private void TryAddVertex(Dictionary<int, layerVertex> tempList, double station, layerVertex vert)
        {
            // The cast truncates toward zero, so stations 12.3456 and 12.3459 both become key
            // 12345.
            int intStat = (int)(station * 1000.0);
            if (tempList.ContainsKey(intStat))
            {
                return;
            }
            // The passed vertex is modified in place before it is stored.
            vert.Elevation = Math.Round(vert.Elevation, 3);
            tempList.Add(intStat, vert);
        }

        /// <summary>
        /// Returns the first layer with that sort index, or null.
        /// </summary>
        public soilLayer GetSoilLayerByIndey(int sortIndex)
        {
            foreach (soilLayer l in layerList)
            {
                if (l.sortIndex.Equals(sortIndex))
                {
                    return l;
                }
            }
            return null;
        }

        /// <summary>
        /// Looks up by type ID only. sortIndex is used only when no layer matches; a new unnamed
        /// layer is then created, added and the list re-sorted.
        /// </summary>
        public soilLayer GetSoilLayer(Guid ID,int sortIndex)
        {
            soilLayer retLayer = null;
            foreach (soilLayer l in layerList)
            {
                if (l.typeID.Equals(ID))
                {
                    return l;
                }
            }
            retLayer = new soilLayer(ID, "", false,sortIndex);
            addlayer(retLayer, true);
            return retLayer;
        }

        public soilLayer getSoilLayerByID(Guid ID)
        {
            foreach (soilLayer l in layerList)
            {
                if (l.typeID.Equals(ID))
                {
                    return l;
                }
            }
            return null;
        }

        /// <summary>
        /// Returns the layer whose sortIndex is one higher than the layer with this ID. If the ID
        /// is absent, nextIndex stays 0 and the layer with sort index 0 is returned, if there is
        /// one.
        /// </summary>
        public soilLayer getNextSoilLayerByID(Guid ID)
        {            
            int nextIndex = 0;
            foreach (soilLayer l in layerList)
            {
                if (l.typeID.Equals(ID))
                {
                    nextIndex = l.sortIndex + 1;
                    break;
                }
            }
            foreach (soilLayer l in layerList)
            {
                if (nextIndex==l.sortIndex)
                {
                    return l;
                }
            }
            return null;
        }

        /// <summary>
        /// Only the first layer with the ID decides: it must also have at least one vertex to count
        /// as existing.
        /// </summary>
        public bool existsSoilLayerByID(Guid ID)
        {
            foreach(soilLayer l in layerList)
            {
                if (l.typeID.Equals(ID))
                {
                    if (l.VertexList.Count > 0)
                    {
                        return true;
                    } else
                    {
                        return false;
                    }
                }
            }
            return false;
        }

       /// <summary>
       /// tests if the given elevation(z-value is above or below the next layer at the given station
       /// at start or end of a Haltung
       /// </summary>
       /// <param name="ID"></param>
       /// <param name="isStart"></param>
       /// <param name="elevation"></param>
       /// <param name="nextElev"> to return the elevation of the next layer for syncronizing the elevation between all layers at start or end</param>
       /// <returns></returns>
        public bool testElevation(Guid ID,bool isStart,double elevation,out double nextElev)
        {
            // The comparison is made against the layer above by sort index, not against the layer
            // with this ID.
            soilLayer upperLayer=getNextSoilLayerByID(ID);
            nextElev = -99;
            if (upperLayer == null || upperLayer.VertexList.Count == 0)
            {
                // With nothing above to compare against, the elevation is accepted and nextElev
                // stays -99.
                return true;
            }
            if (isStart)
            {
                // The comparison only applies if the upper layer actually starts at the sewer
                // start, within 2 mm. Otherwise the result is false with nextElev -99. An upper
                // layer with no vertices counts as absent.
                if (upperLayer.VertexList[0].Station < 0.002)
                {
                    if (upperLayer.VertexList[0].Elevation >= elevation)
                    {
                        return true;
                    }
                    else
                    {
                        nextElev = upperLayer.VertexList[0].Elevation;
                        return false;
                    }
                }
            }
            else
            {
                // End case, mirroring the start: the upper layer must end within 2 mm of
                // haltungslaenge. Example: elevation 101.2 against an upper end at 101.0 gives
                // false with nextElev 101.0.
                if ((Math.Abs(haltungslaenge - upperLayer.VertexList.Last().Station)) < 0.002)
                {
                    if (upperLayer.VertexList.Last().Elevation >= elevation)
                    {
                        return true;
                    }
                    else
                    {
                        nextElev = upperLayer.VertexList.Last().Elevation;
                        return false;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// sets the given elevation to the layer in the given Haltung as parameter
        /// </summary>
        /// <param name="ID"></param>
        /// <param name="isStart"></param>
        /// <param name="elevation"></param>
        public void syncElevationAtStartOrEnd(Guid ID, bool isStart, double elevation)
        {
            // Unlike testElevation, this changes the layer with the given ID itself. Its first or
            // last vertex changes only if it lies within 2 mm of the run start or end.
            soilLayer upperLayer = getSoilLayerByID(ID);
            if (isStart)
            {
                if (upperLayer.VertexList[0].Station < 0.002)
                {
                    upperLayer.VertexList[0].Elevation = elevation; 
                }
            }
            else
            {
                if ((Math.Abs(haltungslaenge - upperLayer.VertexList.Last().Station)) < 0.002)
                {
                    upperLayer.VertexList.Last().Elevation = elevation;
                }
            }
        }

        /// <summary>
        /// Sorting uses soilLayer's default comparison on the whole list.
        /// </summary>
        public void addlayer(soilLayer newLayer,bool sort)
        {
            layerList.Add(newLayer);
            if (sort)
            {
                layerList.Sort();
            }
        }

        /// <summary>
        /// Kam in einer Haltung mehrfach vor, da nun aber der erste Wert des datencontainers nicht mehr obligatorisch ist,
        /// wird die Elevation (hStart, hEnd) aus dem Schacht gelesen, weshalb die Haltung und die Layerinformationen zu Haltungsende
        /// für die Randbuchten zurückgegeben werden müssen
        /// </summary>
        /// <param name="ID"></param>
        /// <param name="hStart"></param>
        /// <param name="hEnd"></param>
        /// <param name="refPipeStart"></param>
        /// <param name="refPipeEnd"></param>

        public void getStartEndElevation(Guid ID, out double hStart, out double hEnd,out GarvotorHaltung refPipeStart, out GarvotorHaltung refPipeEnd)
        {
            refPipeStart = null;
            refPipeEnd = null;
            // Each manhole resolves the elevation for this layer and may report the adjoining run
            // it took it from through refPipeStart or refPipeEnd.
            hStart = manhole1.getCorrespondingElevation(ID,this,out refPipeStart);
            hEnd = manhole2.getCorrespondingElevation(ID,this,out refPipeEnd);            
        }

        /// <summary>
        /// Returns the layer's elevation at the requested end, using a 1 cm tolerance rather than
        /// the 2 mm used elsewhere; -99 signals that none was found.
        /// </summary>
        public double getLayerEndElevationByID(Guid ID, bool isFirstManhole)
        {
            foreach (soilLayer l in layerList)
            {
                if (l.typeID.Equals(ID))
                {
                    if (l.VertexList.Count == 0)
                    {
                        return -99; //Layer ist zwar vorhanden hat aber noch nicht die erste Node angefügt bekommen
                        //Schacht-Bodenschichteigenschaft kann vermutlich nicht auf der Haltung liegen
                    }
                    if (isFirstManhole)
                    {
                        // If the first layer with the ID does not reach this end, the loop moves
                        // on to any later layer with the same ID before giving up.
                        if (l.VertexList[0].Station < 0.01)//immer der erste Layer Wert ist für den ersten Schacht gedacht
                        {
                            return l.VertexList[0].Elevation;
                        }
                    }
                    else
                    {
                        if ((Math.Abs(l.VertexList.Last().Station - haltungslaenge)) < 0.01)
                        {
                            return l.VertexList.Last().Elevation;
                        }
                    }
                }
            }
            // Only the not-found case is logged; an empty layer returns -99 above without an
            // entry.
            solvino.GARVOTOR_errorList._Instance.addError(ToString() + " Bodenschichten Anfang oder Ende nicht gefunden " , solvino.ISL_ErrorTyp.Fehler);

            return -99;
        }

        public void addPipeCrossing(GarvotorHaltung other, double station, double height)
        {
            pipeCrossing newCross = new pipeCrossing(other, station, height);
            pipeCrossings.Add(newCross);
        }

        public void clearPipeCrossings()
        {
            pipeCrossings.Clear();
        }

        /// <summary>
        /// zu Beginn (vor Eigentumsübertrag des Prüfers) sind die Einträge leer
        /// </summary>
        /// <returns></returns>
        public bool hasVerfuellSect()
        {
            if (verfuellSections.Count > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        public void clearVerfuellSect()
        {
            verfuellSections.Clear();
        }

        public void sortVerfuellSect()
        {
            verfuellSections.Sort();
        }

        /// <summary>
        /// adding a fillsection trought the user at formular Baugrubenbereiches
        /// </summary>
        /// <param name="s"></param>
        /// <param name="messgText">text of any error occurred during OP</param>
        /// <returns></returns>
        public bool addSection(garvotorFillSection s, out string messgText)
        {
            if (HasSectOverlappings(s, out messgText))
            {
                return false;
            }
            else
            {
                // The new ID is assigned only after the overlap check. During that check, existing
                // sections that share s's current tempID are skipped.
                s.tempID = getNextSectionID();
                verfuellSections.Add(s);
                return true;
            }
        }

        /// <summary>
        /// returns the recent fillType for implementing the pipes correct diameter for embedding at drawing
        /// </summary>
        /// <param name="midStation"></param>
        /// <returns></returns>
        public fillType getFillType(double midStation)
        {
            // The first section in list order whose range, widened by the tolerance on both sides,
            // contains midStation wins. At a shared boundary that is the one listed first.
            foreach (garvotorFillSection s in verfuellSections)
            {
                if (midStation > (s.StartStat - STATION_DISTANCE_TOLERANCE))
                {
                    if (midStation < (s.EndStat + STATION_DISTANCE_TOLERANCE))
                    {
                        return s.Typ;
                    }
                }
            }
            // Fallback: Kein Abschnitt passt? -> Standardwert Boden zurückgeben
            return fillType.Boden;
        }

        /// <summary>
        /// review all fills to test if they cover the total sewers length
        /// </summary>
        /// <returns></returns>
        public bool HasSectionGaps()
        {
            // An empty list reports no gaps.
            if (verfuellSections.Count == 0)
            {
                return false;
            }
            double sectContainer = 0.0;
            foreach (garvotorFillSection s in verfuellSections)
            {
                sectContainer += s.Length;
            }
            // Only the summed lengths are compared, not positions. Example: length 50 with
            // sections of 20 and 29.5 gives 49.5 and reports a gap.
            if (Math.Abs(haltungslaenge - sectContainer) < 0.002)
            {
                return false;
            }
            else
            {
                return true;
            }
        }

        /// <summary>
        /// Returns the largest tempID plus one, and at least 1. Example: IDs 2 and 5 give 6; an
        /// empty list gives 1.
        /// </summary>
        private int getNextSectionID()
        {
            int nextID = 1;
            foreach (garvotorFillSection s in verfuellSections)
            {
                if (nextID < (s.tempID + 1))
                {
                    nextID = s.tempID + 1;
                }
            }
            return nextID;
        }

        /// <summary>
        /// /returns true if something wrong with overlappings, the problem is communicated through messgText
        /// </summary>
        /// <param name="s"></param>
        /// <param name="messgText"></param>
        /// <returns></returns>
        public bool HasSectOverlappings(garvotorFillSection s,out string messgText)
        {
            messgText = "";
            // Range check first: a section starting before 0 or ending past the run length is
            // rejected outright.
            if (s.StartStat < 0.0 || s.EndStat > haltungslaenge)
            {
                messgText = String.Format("Section with station {0} is outside of the sewer", s);
                return true;
            }
            foreach (garvotorFillSection o in verfuellSections)
            {
                // messgText gains s's text once for every other section compared, so it can be
                // non-empty even when false is returned.
                if (s.tempID != o.tempID)
                {
                    //pass all but it self
                    messgText+=s.ToString();
                    // Sections sharing a start or an end within 0.1 mm count as overlapping.
                    if ((Math.Abs(s.StartStat - o.StartStat)) < 0.0001)
                    {
                        //overlapping detected 
                        return true;
                    }
                    if ((Math.Abs(s.EndStat - o.EndStat)) < 0.0001)
                    {
                        //overlapping detected
                        return true;
                    }
                    // Strict comparisons catch the start or the end of s lying inside o. s fully
                    // enclosing o with different ends is caught by the last check.
                    if (s.StartStat > o.StartStat)
                    {
                        if (s.StartStat < o.EndStat)
                        {
                            //overlapping detected
                            return true;
                        }
                    }
                    // Touching sections pass: for s [10,20] and o [20,30] every comparison is
                    // strict or unequal, so no overlap is reported.
                    if (s.EndStat > o.StartStat)
                    {
                        if (s.EndStat < o.EndStat)
                        {
                            //overlapping detected
                            return true;
                        }
                    }
                    if (s.StartStat < o.StartStat && s.EndStat > o.EndStat)
                    {
                        //overlapping detected
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// resets section changes in usercontrol
        /// </summary>
        /// <param name="backUp"></param>
        /// <param name="counter"></param>
        /// <returns></returns>
        public garvotorFillSection resetVerfuellChanges(garvotorFillSection backUp, out int counter)
        {
            // Finds the section with the backup's tempID and replaces it with a copy of the
            // backup. counter receives its index; if nothing matches, the result is null and
            // counter is 0.
            counter = 0;
            for (int i = 0; i < verfuellSections.Count; i++)
            {
                if (verfuellSections[i].tempID == backUp.tempID)
                {
                    verfuellSections[i] = backUp.CreateCopy();
                    counter = i;
                    return verfuellSections[i];
                }                    
            }
            return null;
        }

        /// <summary>
        /// delete section if the backup-copy is equal to the original in verfuellSections
        /// </summary>
        /// <param name="s"></param>
        /// <returns></returns>
        public bool delSection(garvotorFillSection s)
        {            
            for (int i = 0; i < verfuellSections.Count; i++)
            {
                // Matching uses garvotorFillSection.Equals, and only the first equal section is
                // removed.
                if (verfuellSections[i].Equals(s))
                {
                    verfuellSections.RemoveAt(i);
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// sets all object attributes for locally working within formular Baugrubenbereiches (user control uc_BauBereich)
        /// </summary>
        public void saveSectBackup()
        {
            // Every section goes through CreateCopy on save and again on restore. Edits to
            // verfuellSections therefore never change the same objects held in the backup list.
            verfuellSectionsBackUp.Clear();
            foreach(garvotorFillSection s in verfuellSections)
            {
                verfuellSectionsBackUp.Add(s.CreateCopy());
            }
        }

        /// <summary>
        /// restores the objects backup through user cancel at formular Baugrubenbereiches (user control uc_BauBereich)
        /// </summary>
        public void restoreSectBackup()
        {
            // The backup list is left in place, so a later cancel can restore it again.
            verfuellSections.Clear();
            foreach (garvotorFillSection s in verfuellSectionsBackUp)
            {
                verfuellSections.Add(s.CreateCopy());
            }
        }

        public void draw3DObjects(localDisplayList GL)
        {
            foreach (SewerParts3D o in calcCylinders3D)
            {
                // The result of each draw call is ignored.
                bool ok = o.drawObject(GL);
            }
        }
       
        public void draw3DObjectsDetail(localDisplayList GL)
        {
            // The detailed pipe parts are built on first use, when the list is still empty.
            if (pipeList3D.Count<1)
            {
                bool ok = CreateSinglePipes3D();
            }           
            foreach (SewerParts3D o in pipeList3D)
            {
                bool ok = o.drawObject(GL);
            }
        }

        private void drawSymbolicElevationLabel(localDisplayList GL, double x,double y,
            bool showDown,bool labelIsLeft, double realHeight)
        {
            // Same label drawn in black.
            drawSymbolicElevationLabel(GL, x, y, showDown, labelIsLeft, realHeight, Color.Black);
        }

        private void drawSymbolicElevationLabel(localDisplayList GL, double x, double y,
            bool showDown, bool labelIsLeft, double realHeight,Color messureColor)
        {
            // Draws a small triangle with its tip at (x, y) and the formatted height as text
            // beside its base, 0.15 high.
            string eleTxt = WeldeLin.F(realHeight);
            double txtHeight = 0.15;
            GL.AddLineWidth(STATION_DISTANCE_TOLERANCE); // 0.001
            GL.AddColorDef(messureColor,messureColor);
            GL.AddBorderFillModes(true, true);

            int textAlign = 1; //left border
            //width messure arrow
            double arrowWidth = 0.13;
            double downOffset = 0.125;
            // Upward variant: the triangle base sits 0.125 below the tip instead of above it, and
            // the alignment code changes with it.
            if (!showDown)
            {
                textAlign = 7; //left top
                downOffset *= -1.0;
            }

            //draw messure arrow and remind the screen position to the tip of arrow
            GeoObjectPolyline arrowPL = new GeoObjectPolyline();
            // Trace for x=10, y=100, pointing down: tip (10, 100), base corners (10.13, 100.125)
            // and (9.87, 100.125).
            arrowPL.AddPoint(x, y);
            arrowPL.AddPoint(x + arrowWidth, y + downOffset);
            GeoPoint arrowPoint = arrowPL.AddPoint(x - arrowWidth, y + downOffset);
            bool ok = arrowPL.Close();
            GL.AddPolyline2D(arrowPL);

            SizeF textSi = GL.MeasureText(txtHeight, eleTxt);
            double startTXTpoint = x + arrowWidth;
            double endtxt = x + arrowWidth + textSi.Width;
            // A left label starts at x - 0.13 minus the measured text width and ends at x - 0.13.
            // The alignment code is raised by 2.
            if (labelIsLeft)
            {
                textAlign += 2;
                startTXTpoint = x - arrowWidth - textSi.Width;
                endtxt = x - arrowWidth;
            }
            GL.AddBorderFillModes(true, false);
            // A border-only line is drawn under the text at base height, spanning exactly the
            // measured text width.
            displayObjectLine3D elabel = GL.AddLine2D(startTXTpoint, y + downOffset, endtxt,
                y + downOffset);
            GL.AddTextOnLine2D(eleTxt, startTXTpoint, y + downOffset, endtxt,
                y + downOffset, txtHeight, textAlign, true);
        }

        private void drawSymbolicManholeFloor(localDisplayList GL, GeoPoint gP, GarvotorSchacht mHole, double lineWidth = 0.01)
        {
            drawManholeDescription(GL, gP, mHole);
            // Inner circle at half the base diameter, outer one wall thickness further out.
            // Example: diameter 1.0 and wall 0.12 give radii 0.5 and 0.62.
            GL.AddCircle2D(gP.X, gP.Y, mHole.BasisDurchmesser / 2.0, lineWidth);
            GL.AddCircle2D(gP.X, gP.Y, mHole.BasisDurchmesser / 2.0 + mHole.Wandstaerke, lineWidth);
        }

        private void drawBuildingWall(localDisplayList GL, GeoPoint gP, GarvotorSchacht mHole,double halfPipeDiam,
            double compressFactor,bool isStart, double lineWidth = 0.01)
        {
            // Together with the sign flip in drawWallElementFloor, the wall always spans from gP.X
            // to the offset side. Example: wall 0.24 and factor 0.5 give 0.12, so a start wall
            // covers gP.X to gP.X + 0.12 and an end wall covers gP.X - 0.12 to gP.X.
            double buildOffset = gP.X - mHole.Wandstaerke * compressFactor;
            if (isStart)
            {
                buildOffset = gP.X + mHole.Wandstaerke * compressFactor;
            }
            drawManholeDescription(GL, gP, mHole);
            // One wall piece sits at the pipe top and rises 0.5; the other sits at the pipe bottom
            // and drops 0.5.
            drawWallElementFloor(GL, new GeoPoint(buildOffset, gP.Y + halfPipeDiam), mHole.Wandstaerke * compressFactor, false, isStart, lineWidth);
            drawWallElementFloor(GL, new GeoPoint(buildOffset, gP.Y - halfPipeDiam), mHole.Wandstaerke * compressFactor, true, isStart, lineWidth);
        }

        private void drawManholeDescription(localDisplayList GL,GeoPoint gP,GarvotorSchacht mHole)
        {
            string cs = "";
            double fontHeight = 0.3, distTitle = fontHeight - 0.1, wid = 0.75, desOffset = 0.3;
            double minDist = 1.0 + desOffset;
            // The caption starts above the pit edge plus 0.3, but at least 1.3 above gP. Example:
            // pit width 3.0 gives 1.8; pit width 1.0 gives 1.3.
            desOffset = mHole.SchachtGrubenBreite / 2.0 + desOffset;
            desOffset = Math.Max(desOffset, minDist);
            double startY = gP.Y + desOffset;
            // A branch note is added only when the run end at this manhole differs from the
            // manhole centre height by more than 15 mm.
            cs = (manhole1.Equals(mHole) && Math.Abs(Haltungsanfang.Z - mHole.Schachtmitte.Z) > 0.015) ?
              "Ist vom Hauptsystem abgezweigt bei " + WeldeLin.F(Haltungsanfang.Z) : (manhole2.Equals(mHole) && Math.Abs(Haltungsende.Z - mHole.Schachtmitte.Z) > 0.015) ?
              "Mündet in Hauptsystem bei " + WeldeLin.F(Haltungsende.Z) : "";
            if (!String.IsNullOrEmpty(cs))
            {
                GL.AddTextOnLine2D(cs, gP.X - mHole.BasisDurchmesser / 2.0, startY,
                    gP.X + mHole.BasisDurchmesser / 2.0, startY,
                    distTitle, 2, true);
                startY += distTitle;
            }
            cs = "BS bei " + WeldeLin.F(mHole.Schachtmitte.Z);
            GL.AddTextOnLine2D(cs, gP.X - mHole.BasisDurchmesser / 2.0, startY,
                gP.X + mHole.BasisDurchmesser / 2.0, startY,
                distTitle, 2, true);
            startY += distTitle;
            // Lines stack upward 0.2 apart with text 0.2 high: optional note, "BS", then "GOK" for
            // fictive manholes or "DB" otherwise. The manhole number follows 0.225 higher at
            // height 0.3.
            cs = (mHole.ManholeType==GarvotorSchacht.schachtTypeList.fiktiv) ? "GOK bei " + WeldeLin.F((mHole.GroundLevelOld))
                : "DB bei " + WeldeLin.F(mHole.Deckelmitte.Z);
            GL.AddTextOnLine2D(cs, gP.X - mHole.BasisDurchmesser / 2.0, startY,
                gP.X + mHole.BasisDurchmesser / 2.0, startY,
                distTitle, 2, true);
            startY += fontHeight * wid;
            cs = mHole.Nummer;
            GL.AddTextOnLine2D(cs, gP.X - mHole.BasisDurchmesser / 2.0, startY,
                gP.X + mHole.BasisDurchmesser / 2.0, startY,
                fontHeight, 2, true);
        }

        private void drawWallElementFloor(localDisplayList GL, GeoPoint gPoffSet,double wallThicknes,bool isDownside,
            bool isStart,double lineWidth = 0.01)
        {
            GeoObjectPolyline wallPLine = new GeoObjectPolyline();
            // Produces an open U-shape 0.5 high and wallThicknes wide. Its direction is flipped
            // downward for the lower piece and leftward for a start wall.
            double hig = 0.5, wallThick = wallThicknes;
            if (isDownside)
            {
                hig *= -1.0;
            }
            if (isStart)
            {
                wallThick *= -1.0;
            }
            wallPLine.PL.Add(new GeoPoint(gPoffSet.X, gPoffSet.Y + hig));
            wallPLine.PL.Add(new GeoPoint(gPoffSet.X, gPoffSet.Y));
            wallPLine.PL.Add(new GeoPoint(gPoffSet.X + wallThick, gPoffSet.Y));
            wallPLine.PL.Add(new GeoPoint(gPoffSet.X + wallThick, gPoffSet.Y + hig));
            GL.AddAdaptiveModesOff();
            // The shape is drawn twice: first filled light grey with a hairline border, then as a
            // black outline with the requested line width.
            GL.AddBorderFillModes(false, true);
            GL.AddColorDef(Color.Black, Color.LightGray);
            GL.AddPolyline2D(wallPLine, STATION_DISTANCE_TOLERANCE);

            GL.AddBorderFillModes(true, false);
            GL.AddColorDef(Color.Black, Color.Black);
            GL.AddPolyline2D(wallPLine, lineWidth);
        }

        private void drawSymbolicPipe(localDisplayList GL, double xA, double yA, double xE, double yE, 
            double durchmesser, double lineWidth = 0.01,bool drawDescription=true)
        {
            GL.AddColorDef(GetPipeColor());
            // The pipe is drawn as its invert line plus a parallel line one diameter higher, in
            // the pipe colour, after which the colour resets to black.
            GL.AddLine2D(xA, yA + durchmesser, xE, yE + durchmesser, lineWidth);
            GL.AddLine2D(xA, yA, xE, yE, lineWidth);
            GL.AddColorDef(Color.Black);
            if (drawDescription)
            {
                string pipeText=getPipeText();
                // The label starts at three quarters of the diameter, for example 0.3 for a 0.4
                // pipe.
                double txtSize = durchmesser * 3.0 / 4.0;
                SizeF siLgth = GL.MeasureText(txtSize, pipeText);
                // The usable label length adds half of each manhole's base diameter and subtracts
                // half of each pit length.
                double pipeLength = GeometrieManager.GeoTool.Get().CoordDistance2D(xA, yA, xE, yE) + manhole1.BasisDurchmesser / 2.0 + manhole2.BasisDurchmesser / 2.0;
                pipeLength -= manhole1.SchachtGrubenLaenge / 2.0 + manhole2.SchachtGrubenLaenge / 2.0;
                if (siLgth.Width > pipeLength)
                {
                    // A label that is too wide is scaled to fit with a 0.5 margin. Example: text
                    // size 0.3, width 12 and length 10 give 0.3*9.5/12 = 0.2375.
                    txtSize = txtSize * (pipeLength - 0.5) / siLgth.Width;
                }
                GL.AddTextOnLine2D(pipeText, xA, yA, xE, yE, txtSize, 2, true);
            }
        }
        
        public List<TrenchStation> GetWidthsChangeList()
        {
            // Returns a new list, in existing order, of the stations that mark a trench start, a
            // width change or a trench end.
            return trenchStationList.Where(s => s.HasAnyMeaning(TrenchStationMeanings.TrenchStart | TrenchStationMeanings.WidthChange | TrenchStationMeanings.TrenchEnd)).ToList();
        }
    }
}
