using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using System.IO;
using DevExpress.XtraEditors.Repository;

using solsaBex;
using caltaBex;
using torvaRel;
using ixderen;
using ixderen.LineDataFunctions;
using lorlaZa;
using zalroRia;


namespace Baugrube
{
    /// <summary>
    /// Hilfsklasse für die aus verschiedenen Datei-Quellen generierten Grabenlinien.
    /// </summary>
    public static class externalCreationTools
    {
        static GeometrieManager.poylgonDataArea _mainPL = null;
        static List<GeometrieManager.poylgonDataArea> _subPlList = null;

        static string _cutHorizonID = "";
        static string _pitName = "";

        static double _slopeFill = 1.5;
        static double _slopeCut = 60;

        static string _cutSlopeUnit = "Grad";
        static string _fillSlopeUnit = "SLN";

        static double _mainLevel = 0;
        static double _workingSpace = 0.6;
        static double _deltaZ_pit = 0.2;
        static double _indentationMaxWidth = 2.5;

        static double _auftragNeigung = 1.5;
        static string _auftragEinheit = "";

        static isl_interface_dgmHorizon _groundHorizon = null;

        /// <summary>
        /// Auswahldialog für eine .cpixml-Datei.
        /// </summary>
        /// <param name="file">Gibt den Dateinamen zurück.</param>
        /// <returns>Gibt 'true' zurück, wenn ein Dateiname erfolgreich ausgewählt wurde.</returns>
        public static bool TryGetCpixmlFileNameByDialog(out string file)
        {
            // The dialog is not disposed; the selected path is returned as a full path.
            OpenFileDialog dialog = new OpenFileDialog();
            dialog.Filter = "CPIXML-Files | *.cpixml";

            if (dialog.ShowDialog() == DialogResult.OK)
            {
                FileInfo fInfo = new FileInfo(dialog.FileName);
                file = fInfo.FullName;
                return true;
            }

            file = null;
            return false;
        }

        /// <summary>
        /// Erstellt Baugrubenlinien aus einer Liste von 3D-Volumina.
        /// </summary>
        /// <param name="volList">Liste mit Daten der 3D-Körper.</param>
        /// <param name="polyList">Ausgabe: Listen mit geordneten Polygonen.</param>
        /// <returns>Gibt an, ob Linien erstellt werden konnten.</returns>
        public static bool createBaseLinesFromVolumes(List<VolumeObject3D> volList, out List<GeometrieManager.poylgonDataArea> polyList)
        {
            polyList = new List<GeometrieManager.poylgonDataArea>();

            foreach (VolumeObject3D vol in volList)
            {
                if (vol is ExtendedVolumeObject3D exoVol)
                {
                    if (exoVol._HullList.Count > 0)
                    {
                        // Bodies with hull data yield one line per hull; other bodies yield their
                        // single base polygon.
                        getBaseLinesFromHull(ref polyList, exoVol);
                        continue;
                    }
                }

                GeometrieManager.poylgonDataArea newPl = vol.getBasePoly();
                polyList.Add(newPl);
            }

            return true;
        }

        /// <summary>
        /// Ermittelt die Baugrubenlinien aus den Daten der Objekt-Hulls.
        /// </summary>
        /// <param name="polyList">Liste für die Ausgabe.</param>
        /// <param name="extOb">Objekt mit Hull-Daten.</param>
        private static void getBaseLinesFromHull(ref List<GeometrieManager.poylgonDataArea> polyList, ExtendedVolumeObject3D extOb)
        {
            GeometrieManager.GeoObjectPolyline3D pl;
            GeometrieManager.poylgonDataArea newPl;

            foreach (ExtendedVolumeObject3D.Hull hull in extOb._HullList)
            {
                pl = new GeometrieManager.GeoObjectPolyline3D();

                foreach (GeometrieManager.GeoPoint3D point in hull.HullPointList)
                {
                    pl.AddPoint(point);
                }
                // The hull name becomes the polygon name, which later drives grouping in
                // createPitGroups.
                newPl = new GeometrieManager.poylgonDataArea(new GeometrieManager.poylgonData(pl) { polyName = hull.hullName });
                polyList.Add(newPl);
            }
        }

        /// <summary>
        /// Überprüft eine Liste mit den Baugrubenlinien auf unterschiedliche Höhenangaben.
        /// </summary>
        /// <param name="pList">Liste mit den aus den verschiedenen Datenquellen generierten Baugrubenlinien.</param>
        /// <param name="groupDict">Dictionary für die Ausgabe, je Baugrubenlinie hier ein Eintrag.</param>
        public static void createPitGroups(List<GeometrieManager.poylgonDataArea> pList, ref Dictionary<string, GeometrieManager.poylgonDataGroup> groupDict)
        {
            int i = 0;
            GeometrieManager.poylgonDataGroup grp = null;
            string heightString = "";

            foreach (GeometrieManager.poylgonDataArea pl in pList)
            {
                i++;
                heightString = pl.myPolygon.polyName;
                // The first element of the sorted list is skipped on purpose; it is the main pit
                // outline and is not put into any group.
                if (i != 1)
                {
                    if (groupDict.ContainsKey(heightString))
                    {
                        // Lines are grouped by their polygon name, not by height; lines with the
                        // same name end up in one group.
                        groupDict[heightString].innerList.Add(pl);
                    }
                    else
                    {
                        grp = new GeometrieManager.poylgonDataGroup();
                        grp.innerList.Add(pl);
                        grp.myname = heightString;
                        groupDict.Add(pl.myPolygon.polyName, grp);
                    }
                }
            }
        }

        /// <summary>
        /// Erstellt eine Liste mit Grabengruppen.
        /// </summary>
        /// <param name="pList">Liste mit den Grabenlinien.</param>
        /// <returns>Liste mit Gruppen von Grabenlinien.</returns>
        public static List<GeometrieManager.poylgonDataGroup> FindLineGroups(List<GeometrieManager.poylgonDataArea> pList)
        {
            Dictionary<string, GeometrieManager.poylgonDataGroup> groupDict = new Dictionary<string, GeometrieManager.poylgonDataGroup>();

            if (pList.Count > 0)
            {
                // Sorting and reversing puts the element that sorts highest first, which
                // createMainPit and createComplexData later take as the main outline.
                pList.Sort();
                pList.Reverse();

                createPitGroups(pList, ref groupDict);
            }

            return groupDict.Values.ToList<GeometrieManager.poylgonDataGroup>();
        }

        /// <summary>
        /// Speichert die erstellten bzw. bennanten Baugrubenlinien auf dem Horizont der Baugruben in doe interne Datenstruktur.
        /// </summary>
        /// <param name="polyList">Liste der zu sichernden Linien.</param>
        /// <param name="mssg">Rückgabe im Fehlerfall.</param>
        /// <returns>Gibt 'true', wenn die Linien erfolgreich gesichert wurden.</returns>
        public static bool createLineGroup(List<GeometrieManager.poylgonDataArea> polyList, out string mssg)
        {
            mssg = "";

            string longName = Baugrube_base._Phrases._PitStretches;

            CommonDataLineGroupInternal gb = projectManagermentInterface._Instance.CurrentMasterProject.LineSource.GetOrCreateLineGroupByName(longName);

            if (gb != null)
            {
                CommonDataNamedLine myLine = new CommonDataNamedLine();

                int index = 0;
                foreach (GeometrieManager.poylgonDataArea pList in polyList)
                {
                    index++;
                    myLine = new CommonDataNamedLine();
                    myLine.AddPolyline3D(pList.myPolygon.Poly3D);

                    myLine.Name = pList.myPolygon.polyName;

                    gb.LineList.Add(myLine);
                    // The buffer is redrawn after every added line, not once at the end.
                    gb.GetDrawDataBuffer().Redraw();
                }
                projectManagermentUI._Instance.CallReloadLinegroup();
            }
            else
            {
                mssg = Baugrube_base._Phrases.Error + longName + Baugrube_base._Phrases._TransferError;
                return false;
            }

            CommonDataLineTool.UpdateProjectDataNodes();

            return true;
        }

        /// <summary>
        /// Überprüft, ob die Baugrubenlinien auf gleicher Höhe liegen.
        /// </summary>
        /// <param name="pList">Liste mit Baugrubenlinien.</param>
        /// <param name="equalList">Rückgabe im Fehlerfall.</param>
        /// <returns>Gibt 'true', wenn die Linien auf gleicher Höhe sind.</returns>
        public static bool testEqualHeights(List<GeometrieManager.poylgonDataArea> pList, out List<GeometrieManager.poylgonDataArea> equalList)
        {
            equalList = new List<GeometrieManager.poylgonDataArea>();

            if (pList.Count < 1)
            {
                return false;
            }

            GeometrieManager.poylgonDataArea mainpl = pList[0];

            foreach (GeometrieManager.poylgonDataArea plData in pList)
            {
                // Lines count as equal in height when they differ by less than 1 mm from the first
                // line.
                if (!plData.Equals(mainpl))
                {
                    if (Math.Abs(plData.myPolygon.lineHeight - mainpl.myPolygon.lineHeight) < 0.001)
                    {
                        equalList.Add(plData);
                    }
                }
            }

            // Found duplicates and the first line are removed from pList itself, so the caller's
            // list shrinks even though the method reports failure.
            if (equalList.Count > 0)
            {
                equalList.Add(mainpl);

                foreach (GeometrieManager.poylgonDataArea plData in equalList)
                {
                    bool success = pList.Remove(plData);
                }

                return false;
            }

            return true;
        }

        /// <summary>
        /// Erstellt einfache Baugruben ohne Hierarchie.
        /// </summary>
        /// <param name="pList">Liste mit den Linienzügen.</param>
        /// <returns>Die einzige Baugrube.</returns>
        public static Data.BG createSimpleData(List<GeometrieManager.poylgonDataArea> pList)
        {
            if (!testPoly(pList))
            {
                return null;
            }

            baseModuleInterface._Instance.graphicConnection.StartProgressBar(Baugrube_base._Phrases.CreatingPits, null);
            Data.BG pitObject = null;
            if (!createMainPit(pList, out pitObject))
            {
                baseModuleInterface._Instance.graphicConnection.StopProgressBar();
                return null;
            }

            // _subPlList is the same list as pList set by setGeomData, so its first entry is the
            // main outline and is skipped here.
            for (int i = 1; i < _subPlList.Count; i++)
            {
                bool success = createPitObject(pitObject, _subPlList[i].myPolygon.polyName, _subPlList[i].myPolygon.Poly3D.Create2DPolyline(), _subPlList[i].myColor, _subPlList[i].myPolygon.lineHeight, false);
            }

            baseModuleInterface._Instance.graphicConnection.StopProgressBar();

            return pitObject;
        }

        /// <summary>
        /// Test auf Vorhandensein von Linien zur Erstellung von Baugruben.
        /// </summary>
        /// <param name="pList">Liste mit den Baugrubenlinien.</param>
        /// <returns>Gibt 'true' wenn Linien vorhanden.</returns>
        static bool testPoly(List<GeometrieManager.poylgonDataArea> pList)
        {
            if (pList.Count == 0)
            {
                DialogResult mssg = garvotorMessageBox.ShowMessage(Baugrube_base._Phrases.NoPolyFrame, string.Empty, fenreNo.IconTypes.Error);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Erstellt einen Baugrubenkörper auf das pList-Element mit der hächsten Höhe.
        /// </summary>
        /// <param name="pList">Liste mit Baugrubenlinienzügen.</param>
        /// <param name="currentPitObject">Ausgabe: Die Baugrube.</param>
        /// <returns>Gibt 'true' wenn die Gestaltung erfolgreich war.</returns>
        static bool createMainPit(List<GeometrieManager.poylgonDataArea> pList, out Data.BG currentPitObject)
        {
            GeometrieManager.poylgonDataArea pl = pList[0];
            pl.myColor = System.Drawing.Color.Blue;
            setGeomData(pl, pList);

            return createMain(out currentPitObject);
        }

        /// <summary>
        /// Erstellt komplexe Baugruben mit Hierarchie.
        /// </summary>
        /// <param name="groupList">Liste mit Gruppen von Linienzügen aus den Importdateien.</param>
        /// <param name="pList">Liste mit Linienzügen.</param>
        /// <returns>Hauptobjekt der Baugruben.</returns>
        public static Data.BG createComplexData(List<GeometrieManager.poylgonDataGroup> groupList, List<GeometrieManager.poylgonDataArea> pList)
        {
            if (!testPoly(pList))
            {
                return null;
            }

            Data.BG pitObject = null;
            baseModuleInterface._Instance.graphicConnection.StartProgressBar(Baugrube_base._Phrases.CreatingPits, null);
            try
            {
                GeometrieManager.poylgonDataArea mainPl = pList[0];
                if (!createMainPit(pList, out pitObject))
                {
                    baseModuleInterface._Instance.graphicConnection.StopProgressBar();
                    return null;
                }

                foreach (GeometrieManager.poylgonDataGroup gr in groupList)
                {
                    // Each group overwrites the shared slope and working space fields; later
                    // calls, including for other pits, keep using these last group values.
                    _slopeCut = gr.defaultSlope;
                    _workingSpace = gr.defaultWorkspace;

                    bool isind = false;
                    foreach (GeometrieManager.poylgonDataArea poly in gr.innerList)
                    {
                        // Lines fully inside the main outline get their slope height measured from
                        // the main level rather than from the terrain top.
                        isind = isInnerPoly(mainPl.myPolygon.Poly3D, poly.myPolygon.Poly3D);
                        bool success = createPitObject(pitObject, poly.myPolygon.polyName, poly.myPolygon.Poly3D.Create2DPolyline(), gr.mxColor, poly.myPolygon.lineHeight, false, isind);
                    }
                }
            }
            catch (Exception ex)
            {
                baseModuleInterface._Instance.graphicConnection.StopProgressBar();
                garvotorMessageBox.ShowMessage(ex.Message, string.Empty, fenreNo.IconTypes.Error);
                return null;
            }

            baseModuleInterface._Instance.graphicConnection.StopProgressBar();

            return pitObject;
        }

        /// <summary>
        /// Prüft, ob sich Grabenlinien innerhalb einer anderen Grabenlinie befinden.
        /// </summary>
        /// <param name="main">Außen-Linie, als Ausschlussparameter.</param>
        /// <param name="toTest">Innen-Linie, pro Punkt die Prüfung.</param>
        /// <returns>Gibt als 'true' zurück, wenn ein Innenlinie innerhalb der Außenlinie liegt.</returns>
        public static bool isInnerPoly(GeometrieManager.GeoObjectPolyline3D main, GeometrieManager.GeoObjectPolyline3D toTest)
        {
            GeometrieManager.GeoToolInside inode = new GeometrieManager.GeoToolInside();
            bool success = inode.SetLine(main.Create2DPolyline());

            foreach (GeometrieManager.GeoPoint3D po in toTest.PL)
            {
                if (!inode.CheckPointInside(po))
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Übergibt Baugrubenparameter der Baugrubendialoge.
        /// </summary>
        /// <param name="newCutHorizonID">KZ des Horzins des Geländes.</param>
        /// <param name="newPitName">Name der Baugrube.</param>
        /// <param name="newSlopeCut">Anzugswinkel.</param>
        /// <param name="newSlopeFill">Abtrag des Bodens.</param>
        /// <param name="newWorkingSpace">Baugrubenarbeitsbreite.</param>
        /// <param name="newcutUnit">Einheit des Anzugs.</param>
        /// <param name="newFillUnit">Einheit des Abtrags.</param>
        /// <param name="newDeltaZ_pit">Abstand Arbeitsfläche und Grubenoberkante.</param>
        /// <param name="newIndentationMaxWidth">Max Breite der Ausbuchtung.</param>
        /// <param name="newAuftragNeigung">Neigung vom Langenabtrag.</param>
        /// <param name="newAuftragEinheit">Einheit der Neigung vom Langenabtrag.</param>
        public static void setUserData(string newCutHorizonID, string newPitName, double newSlopeCut, double newSlopeFill, double newWorkingSpace, string newcutUnit, string newFillUnit, double newDeltaZ_pit, double newIndentationMaxWidth, double newAuftragNeigung, string newAuftragEinheit)
        {
            _cutHorizonID = newCutHorizonID;
            _groundHorizon = InterfaceModuleDGM._Instance.IF_GetHorizonByKennziffer(newCutHorizonID);

            _pitName = newPitName;
            _slopeFill = newSlopeFill;
            _slopeCut = newSlopeCut;

            _cutSlopeUnit = newcutUnit;
            _fillSlopeUnit = newFillUnit;

            _workingSpace = newWorkingSpace;
            _deltaZ_pit = newDeltaZ_pit;
            _indentationMaxWidth = newIndentationMaxWidth;

            _auftragNeigung = newAuftragNeigung;
            _auftragEinheit = newAuftragEinheit;
        }

        /// <summary>
        /// Übergibt die Hauptpolygone und das Array aller anderen Polygone für die Baugrube.
        /// </summary>
        /// <param name="main">Hauptpolygon.</param>
        /// <param name="subList">Rest der Polygone.</param>
        public static void setGeomData(GeometrieManager.poylgonDataArea main, List<GeometrieManager.poylgonDataArea> subList)
        {
            _mainPL = main;
            _subPlList = subList;
        }

        /// <summary>
        /// Erstellt eine Ausbuchtung.
        /// </summary>
        /// <param name="kinkList">Liste mit extrahierten Ausbüchtungen.</param>
        /// <param name="c">Index des Punktes mit der mutmaßlich größten Abwinkelung.</param>
        /// <param name="center">Punkt mit der mutmaßlich größten Abwinkelung.</param>
        /// <param name="back">Punkt zur Bestimmung des Anlaufwinkels.</param>
        /// <param name="fore">Punkt zur Bestimmung des Auslaufwinkels.</param>
        /// <param name="pl">Polyline zur Bestimmung der Polyline-Punkte.</param>
        /// <param name="parallelPL">Polyline zur Bestimmung der parallel Polyline-Punkte.</param>
        static void createKink(ref List<indentationKink> kinkList, int c, GeometrieManager.GeoPoint center, GeometrieManager.GeoPoint back, GeometrieManager.GeoPoint fore, ref GeometrieManager.GeoObjectPolyline pl, ref GeometrieManager.GeoObjectPolyline parallelPL)
        {
            double dirCenterBack = 0;
            double dirCenterfore = 0;

            indentationKink kink = new indentationKink(c);

            dirCenterBack = GeometrieManager.GeoTool.Get().PointDirection(back, center);
            dirCenterfore = GeometrieManager.GeoTool.Get().PointDirection(center, fore);

            // The difference of the two directions is wrapped into the range (-π, π], so a turn
            // across the direction origin shows up as a small angle.
            kink.angleDirChange = dirCenterfore - dirCenterBack;
            while (kink.angleDirChange > Math.PI) kink.angleDirChange -= 2 * Math.PI;
            while (kink.angleDirChange <= -Math.PI) kink.angleDirChange += 2 * Math.PI;

            kink.line = new GeometrieManager.GeoLine(pl.PL[c], parallelPL.PL[c]);

            kinkList.Add(kink);
        }

        /// <summary>
        /// Extrahiert die Baugrubenrandlinie ohne Ausbuchtungen.
        /// </summary>
        /// <param name="pl">Originäre Baugrubenrandlinie (Eingabe/Ausgabe).</param>
        /// <param name="maxDist">Meßtrahlenlänge bzw. max Ausbuchtungsbreite.</param>
        static void filterIndentations(ref GeometrieManager.GeoObjectPolyline pl, double maxDist)
        {
            List<indentationKink> kinkList = new List<indentationKink>();

            // Each kink line runs from a polyline point to the matching point of this parallel, so
            // maxDist is the length of the probe rays; where two probe rays cross, the outline is
            // narrower than maxDist at that place.
            GeometrieManager.GeoObjectPolyline parallelPL = pl.CreateParallel(maxDist, true);

            int lastIndex;
            // Only inner points get a kink here, because each needs a predecessor and a successor;
            // index 0 is handled after the loop with the wrap-around neighbour.
            for (int i = 1; i < pl.PL.Count - 1; i++)
            {
                createKink(ref kinkList, i, pl.PL[i], pl.PL[i - 1], pl.PL[i + 1], ref pl, ref parallelPL);
            }

            lastIndex = pl.PL.Count - 2;

            // The closing point is taken from Count - 2, so the polyline is treated as closed with
            // its last point repeating the first; the kink for index 0 is appended last, after all
            // inner kinks.
            createKink(ref kinkList, 0, pl.PL[0], pl.PL[lastIndex], pl.PL[1], ref pl, ref parallelPL);

            #region testCuttingLine
            for (int i = 0; i < kinkList.Count; i++)
            {
                indentationKink kink = kinkList[i];

                for (int a = 0; a < kinkList.Count; a++)
                {
                    if (i != a)
                    {
                        indentationKink testKink = kinkList[a];

                        GeometrieManager.GeoPoint cuttingPoint = new GeometrieManager.GeoPoint();

                        // Every pair is tested in both orders, so each crossing marks both kinks
                        // twice; the result is the same, only the work is doubled.
                        if (GeometrieManager.GeoTool.Get().GetMeetPoint(
                            kink.line.SP,
                            kink.line.EP,
                            testKink.line.SP,
                            testKink.line.EP,
                            ref cuttingPoint) == GeometrieManager.GeoTool.MeetPointDef.MeetAbsolute)
                        {
                            kink.isCut = true;
                            testKink.isCut = true;
                        }
                    }
                }
            }
            #endregion

            bool isRelated = false;
            List<indentationKinkRange> kinkRangeList = new List<indentationKinkRange>();
            indentationKinkRange currentRange = null;

            // Consecutive crossed kinks in list order form one range; an uncrossed kink closes the
            // current range. Since the kink for index 0 sits at the end of the list, a range that
            // wraps past the start is split in two.
            foreach (indentationKink kink in kinkList)
            {
                if (kink.isCut)
                {
                    if (!isRelated)
                    {
                        isRelated = true;
                        currentRange = new indentationKinkRange();
                        kinkRangeList.Add(currentRange);
                    }

                    currentRange.kinkList.Add(kink);
                }
                else
                {
                    if (isRelated)
                    {
                        isRelated = false;
                    }
                }
            }

            List<indentationKinkIndex> listToDelete = new List<indentationKinkIndex>();

            foreach (indentationKinkRange kinkRange in kinkRangeList)
            {
                kinkRange.testRangeTypeByAngle();
            }

            listToDelete.Clear();

            foreach (indentationKinkRange kinkRange in kinkRangeList)
            {
                // In an indentation range the first and last kinks are kept as the ends of the
                // bridging line and only the inner points are removed; the two ends are removed
                // only if they lie on the straight line joining their outer neighbours.
                if (kinkRange.kinkRangeType == kinkRangeTypes.indetation)
                {
                    for (int i = 1; i < kinkRange.kinkList.Count - 1; i++)
                    {
                        indentationKinkIndex newKinkInd = new indentationKinkIndex(kinkRange.kinkList[i].index);
                        listToDelete.Add(newKinkInd);
                    }
                    filterColinearPoints(kinkRange.kinkList, pl, ref listToDelete);

                    continue;
                }
                else if (kinkRange.kinkRangeType == kinkRangeTypes.outerCut)
                {
                    foreach (indentationKink kink in kinkRange.kinkList)
                    {
                        // In an outer cut only the gentle bends below 45 degrees are removed;
                        // sharper corners stay so the outline keeps its shape.
                        if (Math.Abs(kink.angleDirChange) < (Math.PI / 4))
                        {
                            indentationKinkIndex newKinkInd = new indentationKinkIndex(kink.index);
                            listToDelete.Add(newKinkInd);
                        }
                    }
                    continue;
                }
            }

            // Indices are sorted and removed from the highest down, so removing a point never
            // shifts the index of a point still waiting for removal. The colinear check adds each
            // end index at most once, so no point is removed twice.
            listToDelete.Sort();

            for (int i = listToDelete.Count - 1; i > -1; i--)
            {
                delByIndex(ref pl, listToDelete[i].index);
            }
        }

        /// <summary>
        /// Bereinigt eine Ausbuchtung um eine Kollinearitätspunkt.
        /// </summary>
        /// <param name="kinkList">Liste der Hauptpunkte der Ausbuchtungen.</param>
        /// <param name="pl">Polyline mit kollinearen Punkten.</param>
        /// <param name="listToDelete">Liste mit Kollinear-Punkten.</param>
        private static void filterColinearPoints(List<indentationKink> kinkList, GeometrieManager.GeoObjectPolyline pl, ref List<indentationKinkIndex> listToDelete)
        {
            // The first kink is tested against the line from the point before the range to the
            // point after it; for index 0 the wrap-around neighbour at Count - 2 is used and for
            // the last index endIndex + 1 lies past it.
            if (isColinear(kinkList[0].index, kinkList[0].index, kinkList.Last().index, pl))
            {
                indentationKinkIndex newKinkInd = new indentationKinkIndex(kinkList[0].index);
                listToDelete.Add(newKinkInd);
            }
            if (kinkList.Count > 1 && isColinear(kinkList.Last().index, kinkList[0].index, kinkList.Last().index, pl))
            {
                indentationKinkIndex newKinkInd = new indentationKinkIndex(kinkList.Last().index);
                listToDelete.Add(newKinkInd);
            }
        }

        /// <summary>
        /// Prüft, ob ein Punkt kollinear ist.
        /// </summary>
        /// <param name="pointIndx">Index des auf Kollinearität zu prüfenden Punktes.</param>
        /// <param name="startIndx">Startpunkt des Ausschlussbereiches.</param>
        /// <param name="endIndex">Endpunkt des Ausschlussbereiches.</param>
        /// <param name="pl">Polyline mit der evtl. kollinearen Punkten.</param>
        /// <returns>Gibt 'true' zurück, wenn der Punkt kollinear ist.</returns>
        static bool isColinear(int pointIndx, int startIndx, int endIndex, GeometrieManager.GeoObjectPolyline pl)
        {
            GeometrieManager.GeoPoint lotPoint = new GeometrieManager.GeoPoint();
            double lotDist = 0;

            GeometrieManager.GeoTool.MeetPointDef testPos = GeometrieManager.GeoTool.Get().CheckPointOnLineDistance(pl.PL[startIndx > 0 ? startIndx - 1 : pl.PL.Count - 2],
                                                                                                                    pl.PL[endIndex + 1],
                                                                                                                    pl.PL[pointIndx],
                                                                                                                    ref lotPoint,
                                                                                                                    out lotDist);

            // A point closer than 5 cm to the line joining its outer neighbours counts as
            // colinear.
            if (lotDist < 5e-2)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Löscht einen Eintrag in einer Polyline anhand seines Index.
        /// </summary>
        /// <param name="pl">Polyline zur Löschung des Eintrages.</param>
        /// <param name="indexDel">Index des Punktes zum Löschen.</param>
        static void delByIndex(ref GeometrieManager.GeoObjectPolyline pl, int indexDel)
        {
            // The guard only compares against indexDel - 1, so it lets indexDel equal to Count
            // through to RemovePoint.
            if (pl.PL.Count > indexDel - 1)
            {
                pl.RemovePoint(indexDel);
            }
        }

        /// <summary>
        /// Erstellt ein Hauptobjekt für eine Bauarube.
        /// </summary>
        /// <param name="currentBGObject">Hauptobjektder Baugrube.</param>
        /// <returns>Gibt 'true' zurück, wenn das Hauptobjekt erfolgreich angelegt werden konnte.</returns>
        public static bool createMain(out Data.BG currentBGObject)
        {
            currentBGObject = null;
            // Needs setGeomData first; fewer than three points cannot form an area and create
            // nothing.
            if (_mainPL == null) return false;
            if (_mainPL.myPolygon.Poly3D.PL.Count < 3)
            {
                return false;
            }

            currentBGObject = new Data.BG();
            // The ID is taken straight from the highest existing ID as returned by the data
            // object.
            currentBGObject.ID = Data._Instance.getHighestBGID();
            currentBGObject.Name = _pitName;
            currentBGObject.IsVisible = true;
            currentBGObject.KZHorizont = "";
            currentBGObject.HZDGM = _cutHorizonID;
            currentBGObject.AuftragNeigung = _slopeFill;
            currentBGObject.AuftragEinheit = _fillSlopeUnit;

            if (!calculateMinMaxValues(currentBGObject))
            {
                return false;
            }
            // During creation of the main pit the main level is set to one metre above the highest
            // terrain point; afterwards it becomes the main line height so inner pits measure
            // their slope from there.
            _mainLevel = currentBGObject.MAXZDGM + 1;

            createPitObject(currentBGObject, _pitName, _mainPL.myPolygon.Poly3D.Create2DPolyline(), _mainPL.myColor, _mainPL.myPolygon.lineHeight, true);
            _mainLevel = _mainPL.myPolygon.lineHeight;

            return true;
        }

        /// <summary>
        /// Erstellt eine Grube im Hauptobjekt der Bauarube.
        /// </summary>
        /// <param name="currentBGObject">Hauptobjektder Baugruben.</param>
        /// <param name="currentPolyline">Polyline mit den aktuellen Linienzügen.</param>
        /// <param name="pColor">Farbe des aktuellen Grabens.</param>
        /// <param name="lineHeight">Grabenhöhe.</param>
        /// <param name="isMain">Bestätigung des Hauptstatus.</param>
        /// <returns>Gibt 'true' zurück, wenn die Grube erfolgreich angelegt werden konnte.</returns>
        public static bool createPitObject(Data.BG currentBGObject, string objName, GeometrieManager.GeoObjectPolyline currentPolyline, Color pColor, double lineHeight, bool isMain, bool isInner = false)
        {
            double slopeHeight = 0;
            if (isInner)
            {
                // Example: main line at 100.0 and inner line at 97.5 give a slope height of 2.5.
                slopeHeight = _mainLevel - lineHeight;
            }
            else
            {
                // The slope is measured from one metre above the highest terrain point down to the
                // line; terrain top 120.0 and line 115.0 give 6.0.
                slopeHeight = currentBGObject.MAXZDGM + 1 - lineHeight;
            }

            double curdist = Data._Instance.calcWidthBySlope(_slopeCut, slopeHeight, _cutSlopeUnit);



            Data.BGPolygon bgPoly = new Data.BGPolygon();

            // A positive area flips the line, so every outline is processed with a non-positive
            // area, that is, in the same winding direction; the fill and work areas further down
            // depend on this direction.
            if (currentPolyline.CalculateArea() > 0d)
            {
                currentPolyline.Reverse();
            }

            currentPolyline = ixderen.LineDataFunctions.baseModuleLineEdit._Instance.getCleanedLine(currentPolyline, _indentationMaxWidth).CreatePolyline2D();

            if (isMain)
            {
                // The main outline is cleaned a second time with four times the working space,
                // then indentations narrower than the full slope width plus working space plus one
                // metre are removed.
                currentPolyline = ixderen.LineDataFunctions.baseModuleLineEdit._Instance.getCleanedLine(currentPolyline, _workingSpace*4).CreatePolyline2D();

                filterIndentations(ref currentPolyline, curdist + _workingSpace + 1);
            }

            currentBGObject.AuftragNeigung = _auftragNeigung;
            currentBGObject.AuftragEinheit = _auftragEinheit;

            bgPoly.PolyColor = pColor;
            bgPoly.BGID = currentBGObject.ID;
            bgPoly.IsVisible = true;

            bgPoly.ParentBaugrube = currentBGObject;
            bgPoly.Name = objName;
            bgPoly.NNHoehe = lineHeight;
            bgPoly.DeltaHeight = _deltaZ_pit;
            // The segments lie at the calculated height, which is the line height minus the gap
            // between working surface and pit edge; 100.0 with 0.2 gives 99.8.
            bgPoly.CalcNNHoehe = bgPoly.NNHoehe - bgPoly.DeltaHeight;
            bgPoly.Slope = _slopeCut;
            bgPoly.SlopeUnit = _cutSlopeUnit;
            bgPoly.Width = _workingSpace;
            bgPoly.indentationMaxWidth = _indentationMaxWidth;
            bgPoly.SlopeHeight = slopeHeight;
            bgPoly.Type = Baugrube_base._Phrases.Cutting;

            currentBGObject.PolygonList.Add(bgPoly);

            Data.BGSegment segm;
            GeometrieManager.GeoPoint firstPoint;
            GeometrieManager.GeoPoint secondPoint;
            int k = 0;
            // One segment per edge between consecutive points, numbered from 1; a closed outline
            // with a repeated last point gives Count - 1 segments.
            for (int i = 0; i < currentPolyline.PL.Count - 1; i++)
            {
                firstPoint = currentPolyline.PL[i];
                secondPoint = currentPolyline.PL[i + 1];

                segm = new Data.BGSegment();
                k = i + 1;
                segm.SegmentName = k.ToString();
                segm.PolyID = bgPoly.ID;
                segm.SegmentSlope = _slopeCut;
                segm.SegmentSlopeUnit = _cutSlopeUnit;
                segm.SegmentSlopeHeight = slopeHeight;
                segm.SegmentWidth = _workingSpace;
                segm.FirstSegmentPoint = new GeometrieManager.GeoPoint3D(firstPoint.X, firstPoint.Y, bgPoly.CalcNNHoehe);
                segm.SecondSegmentPoint = new GeometrieManager.GeoPoint3D(secondPoint.X, secondPoint.Y, bgPoly.CalcNNHoehe);

                bgPoly.SegmentList.Add(segm);
            }


            if (isMain)
            {
                // Only the main pit object is registered in the global list; sub pits are reached
                // through its polygon list. It is registered before its rings are made, so
                // getHighestBGPolygonID sees the rings already made and gives each a new ID.
                Data._Instance.listOfBG.Add(currentBGObject);
            }

            // The fill slope reaches from the line height down to the lowest terrain point.
            double absolutSlopeHeight = (bgPoly.NNHoehe - currentBGObject.MINZDGM);
            //Umgekehrte Richtung -> Aufträge liegen außerhalb
            Data._Instance.createSlopeAreaPolygon(null, bgPoly, bgPoly, currentBGObject.AuftragNeigung, absolutSlopeHeight, currentBGObject.AuftragEinheit, 0, true, currentBGObject.ID,true);
            Data._Instance.createWorkAreaPolygon(bgPoly, bgPoly, _workingSpace, true, currentBGObject.ID);

            // The cut slope is built on the first extended line, which createWorkAreaPolygon must
            // already have produced; these calls must stay in this order.
            Data._Instance.createSlopeAreaPolygon(null, bgPoly.ExtendedPolyLinesList[0], bgPoly, _slopeCut, slopeHeight, _cutSlopeUnit, 0, true, currentBGObject.ID, false);

            return true;
        }

        /// <summary>
        /// Berechnet die minimale und maximale Längsneigung für das DGM-Objekt.
        /// </summary>
        /// <param name="currentBGObject">Baugrube.</param>
        /// <returns>Gibt 'true' zurück, wenn die Höhen erfolgreich berechnet wurden.</returns>
        public static bool calculateMinMaxValues(Data.BG currentBGObject)
        {
            if (_groundHorizon != null)
            {
                double minZ_Horizon = 0;
                double maxZ_Horizon = 0;
                // The success result of the range query is ignored; on failure the heights stay 0.
                bool success = _groundHorizon.IF_GetRangeZ(out minZ_Horizon, out maxZ_Horizon);

                if(currentBGObject != null)
                {
                    currentBGObject.MINZDGM = minZ_Horizon;
                    currentBGObject.MAXZDGM = maxZ_Horizon;
                }
                
                return true;
            }
            else
            {
                DialogResult mssg = garvotorMessageBox.ShowMessage(Baugrube_base._Phrases.NoValidHorizon, string.Empty, fenreNo.IconTypes.Error);
                return false;
            }
        }
    }

    /// <summary>
    /// Hilfssklasse für Überprüfung auf Ausbuchtung
    /// </summary>
    public class indentationKinkRange
    {
        public kinkRangeTypes kinkRangeType;
        public List<indentationKink> kinkList = new List<indentationKink>();

        /// <summary>
        /// Summe der Winkel-Differenzen eines Bereiches.
        /// </summary>
        public double AngleSum
        {
            get
            {
                double sum = 0;
                foreach (indentationKink kink in this.kinkList)
                {
                    sum += kink.angleDirChange;
                }
                return sum;
            }
        }

        /// <summary>
        /// Zeigt die Summe der Winkel-Differenzen eines Bereiches an.
        /// </summary>
        public override string ToString()
        {
            return (AngleSum * 180 / Math.PI).ToString();
        }

        /// <summary>
        /// Sortiert die Kink-Liste des Bereiches.
        /// </summary>
        public void sortList()
        {
            kinkList.Sort();
        }

        /// <summary>
        /// Lässt den/die Kink(s) mit der mutmaßlich größten Ausbuchtung außen vor.
        /// </summary>
        public void delGreatestKink()
        {
            // Removes the last entry; after sortList this is the kink with the largest angle
            // change. Throws on an empty list.
            kinkList.RemoveAt(kinkList.Count - 1);
        }

        /// <summary>
        /// Testet den Bereichstyp anhand des Winkels.
        /// </summary>
        public void testRangeTypeByAngle()
        {
            // Bends into and back out of an indentation cancel out, so a range whose direction
            // changes sum to nearly zero (below 0.1 rad, about 5.7 degrees) is an indentation; any
            // larger net turn is a corner of the outline.
            if (Math.Abs(Math.Abs(this.AngleSum)) < 0.1)
            {
                this.kinkRangeType = kinkRangeTypes.indetation;
            }
            else
            {
                this.kinkRangeType = kinkRangeTypes.outerCut;
            }
        }
    }

    /// <summary>
    /// Index einer (Baugruben)Linie in einer Collection
    /// </summary>
    public class indentationKinkIndex : IComparable<indentationKinkIndex>
    {
        public int index = -1;

        public indentationKinkIndex(int newInd)
        {
            index = newInd;
        }

        /// <summary>
        /// Interfacemethode für Sortierbarkeit
        /// </summary>
        /// <param name="other">zweites Element für den Vergleich</param>
        /// <returns>gibt -1 (erstes Element hat kleineren Winkel)/0/1 (zweites Element hat größeren Winkel) zurück</returns>
        public int CompareTo(indentationKinkIndex other)
        {
            int result = 0;
            if (this.index < other.index)
            {
                result = -1;
            }
            else if (this.index > other.index)
            {
                result = 1;
            }
            return result;
        }
    }

    /// <summary>
    /// Hilfssklasse für Überprüfung auf Ausbuchtung
    /// </summary>
    public class indentationKink : IComparable<indentationKink>
    {
        public double angleDirChange;
        public bool isCut;

        public int index = -1;
        public GeometrieManager.GeoLine line;

        public indentationKink(int newInd)
        {
            index = newInd;
        }

        /// <summary>
        /// Interfacemethode für Sortierbarkeit
        /// </summary>
        /// <param name="other">zweites Element für den Vergleich</param>
        /// <returns>gibt -1 (erstes Element hat kleineren Winkel)/0/1 (zweites Element hat größeren Winkel) zurück</returns>
        public int CompareTo(indentationKink other)
        {

            int result = 0;
            if (this.angleDirChange < other.angleDirChange)
            {
                result = -1;
            }
            else if (this.angleDirChange > other.angleDirChange)
            {
                result = 1;
            }
            return result;
        }
    }
}
