/*
 * Builds 3D volume bodies by sweeping the parts of a profile macro along an axis polyline
 * tessellated from a geometric curve. The main path splits the axis at each macro station. For
 * every partial axis it runs one VolumeWiederlagerTool per macro part: cross sections go in at
 * each dictionary station and each axis station, with macro variables interpolated linearly
 * between neighbouring stations, and the tool then triangulates. Each run replaces the instance's
 * output lists and adds entries to the static volumeParts dictionary shared by all instances. A
 * second path builds bodies between an axis and one or two side lines, and another method previews
 * the selected lines.
 */
using dalnoRix;
using ixderen.LineDataFunctions;
using zendaZa.torvaRel;
using torvaRel;
using callator;
using solsaBex;
using static lorlaZa.graphicDataSourceModule;
using zendeRa;
using caldero;
using fennoNor;
using zalroRia;
using fenreNo;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace ixderen.Koerper3DFunctions
{
    /// <summary>
    /// Holds the inputs (curve, macro, stations) and the outputs of the last run. A run through
    /// createVolumeFromGeometricCurve overwrites the stored macro and all outputs.
    /// </summary>
    public class ToolVolumeObjectOutOfMakroCreate
    {
        //Input
        IFGeometricCurveComplex geometricCurve = new CommonDataNamedLine();

        garvotorProfileMacro macro = new garvotorProfileMacro();

        /// <summary>
        /// Reassigned to a fresh linkedVolumeObject3D for every macro part in the main loop, so
        /// after a run it holds the last part's body.
        /// </summary>
        linkedVolumeObject3D myVolume = new linkedVolumeObject3D();

        /// <summary>
        /// Station dictionaries used by the parameterless createVolumeFromGeometricCurve. The
        /// overloads that take stations use their argument instead and leave this field unchanged.
        /// </summary>
        ToolClassVolumeObjectStation stations = new ToolClassVolumeObjectStation();


        //Output
        List<VolumeObjectPersistentVolumeContainer> preparedSegmentContainers = new List<VolumeObjectPersistentVolumeContainer>();

        /// <summary>
        /// Both prepared lists are replaced by new list objects at the start of each run, so a list
        /// fetched through a property before the run keeps the previous results. volumeList, by
        /// contrast, is cleared in place, and any reference held to it sees the clear.
        /// </summary>
        List<VolumeObjectContainer> preparedVolumeContainers = new List<VolumeObjectContainer>();

        List<linkedVolumeObject3D> volumeList = new List<linkedVolumeObject3D>();

        /// <summary>
        /// Metadata recorded per generated volume in volumeParts: the macro part it came from, its
        /// area name, its length and the ReconstructionOZ values of the part's LV positions.
        /// </summary>
        public class macroPartProperties
        {
            public macroPartProperties() { }
            public Guid macroGuid { get; set; }
            public partOfMacro partOriginal { get; set; }
            public string PartAreaName { get; set; }
            public double Length { get; set; }
            public List<string> lvList { get; set; }
        }

        /// <summary>
        /// Pairs one piece of the split axis with the station and macro-station dictionaries that
        /// apply to it; the main loop builds one per macro section.
        /// </summary>
        internal class PartialAxis
        {
            public GeometrieManager.GeoObjectPolyline3D partialAxis = new GeometrieManager.GeoObjectPolyline3D();
            public ToolClassVolumeObjectStation stationAxisDictionary = new ToolClassVolumeObjectStation();
        }

        /// <summary>
        /// Static map from each generated body to its macro part data, shared by every instance;
        /// this class only adds and replaces entries.
        /// </summary>
        public static Dictionary<VolumeObject3D, macroPartProperties> volumeParts = new Dictionary<VolumeObject3D, macroPartProperties>();



        #region Constructor
        public ToolVolumeObjectOutOfMakroCreate() { }

        /// <summary>
        /// Stores curve, macro and station container in that order; the setters always return true,
        /// so their results carry no information.
        /// </summary>
        public ToolVolumeObjectOutOfMakroCreate(IFGeometricCurveComplex curve, garvotorProfileMacro macro, ToolClassVolumeObjectStation stationContainer)
        {
            SetGeometricCurve(curve);

            bool ret1 = SetMakro(macro);
            bool ret2 = SetStations(stationContainer);
        }
        #endregion Constructor

        #region Properties
        /// <summary>
        /// Returns the live output list, which a later run clears in place.
        /// </summary>
        public List<linkedVolumeObject3D> CalculatedLinkedVolumeList => volumeList;
        /// <summary>
        /// Builds a new list on each access by casting every linked volume to VolumeObject3D, so
        /// changes to the returned list do not reach volumeList.
        /// </summary>
        public List<VolumeObject3D> CalculatedVolumeList => volumeList.Select(v => (VolumeObject3D)v).ToList();
        public List<VolumeObjectContainer> CalculatedVolumeObjectContainerList => preparedVolumeContainers;
        public List<VolumeObjectPersistentVolumeContainer> CalculatedVolumeObjectSegmentContainerList => preparedSegmentContainers;
        public bool activAdditionDataSet3DLine { get; set; } = false;
        #endregion Properties



        #region Public Methods

        public bool SetGeometricCurve(IFGeometricCurveComplex curve)
        {
            geometricCurve = curve;
            return true;
        }

        public bool SetMakro(garvotorProfileMacro newMacro)
        {
            macro = newMacro;
            return true;
        }

        public bool SetStations(ToolClassVolumeObjectStation stationContainer)
        {
            stations = stationContainer;
            return true;
        }

        /// <summary>
        /// Rebuilds the station container from two lists, keying both by Station. ToDictionary
        /// throws ArgumentException when two entries share a station value. SortedDictionary orders
        /// the keys ascending, which the bracketing search in the main loop relies on.
        /// </summary>
        public bool SetStations(List<VolumeObjectStationContainer> stations, List<VolumeObjectMakroStationContainer> makroStations)
        {
            SortedDictionary<double, VolumeObjectStationContainer> sortedStations = new SortedDictionary<double, VolumeObjectStationContainer>(stations.ToDictionary(s => s.Station, s => s));
            SortedDictionary<double, VolumeObjectMakroStationContainer> sortedMacroStations = new SortedDictionary<double, VolumeObjectMakroStationContainer>(makroStations.ToDictionary(m => m.Station, m => m));

            this.stations = new ToolClassVolumeObjectStation() { Stations = sortedStations, MakroStations = sortedMacroStations };
            return true;
        }

        /// <summary>
        /// Each call builds a fresh ToolMacroGatherer and loads the project macros before
        /// selecting, so nothing is cached between calls; the chosen file name comes back through
        /// the out parameter.
        /// </summary>
        public garvotorProfileMacro SelectMacro(out String fileName)
        {
            ToolMacroGatherer myGatherer = new ToolMacroGatherer();
            bool ret = myGatherer.SetupProjectMacros();
            return myGatherer.SelectMakro(out fileName);
        }

        public garvotorProfileMacro SelectMacro()
        {
            ToolMacroGatherer myGatherer = new ToolMacroGatherer();
            bool ret = myGatherer.SetupProjectMacros();
            return myGatherer.SelectMakro();
        }

        /// <summary>
        /// With useOpenFileDialog true the selection goes through SelectMakro, otherwise through
        /// SelectProjectMacro; both run after SetupProjectMacros.
        /// </summary>
        public garvotorProfileMacro SelectProjectMacro(bool useOpenFileDialog = false)
        {
            ToolMacroGatherer myGatherer = new ToolMacroGatherer();
            bool ret = myGatherer.SetupProjectMacros();
            return useOpenFileDialog ? myGatherer.SelectMakro() : myGatherer.SelectProjectMacro();
        }

        public void createVolumeFromGeometricCurve()
        {
            // Erstelen einer 3 Dimensionalen Polyline aus der Geometrischen Linienbeschreibung der Contriner Klasse
            GeometrieManager.GeoObjectPolyline3D myAxis = CreatePolyLineFromGeoCurve(geometricCurve);
            // Uses the stored macro and stations, as set by the constructor or the setters.
            createVolumeFromGeometricCurve(myAxis, macro, stations);
        }

        public void createVolumeFromGeometricCurve(VolumeObjectConstructionContainer existingContainer)
        {
            // Without any macro station there is nothing to sweep, so the container and the output
            // lists stay as they were.
            if (existingContainer.MakroStations.Count == 0)
            {
                return;
            }
            // The container is prepared with SetLastContainer before the rebuild and receives the
            // new segment containers through SetUpdatedSegements afterwards; that order hands it
            // this run's results.
            existingContainer.SetLastContainer();
            // Only the first macro station's Macro is passed here; each partial axis later takes
            // its own first macro from its station dictionary. Both lists are keyed by Station, so
            // a duplicated station makes ToDictionary throw.
            createVolumeFromGeometricCurve(existingContainer.OrginalGeometricCurve, existingContainer.MakroStations[0].Macro, new ToolClassVolumeObjectStation { MakroStations = new SortedDictionary<double, VolumeObjectMakroStationContainer>(existingContainer.MakroStations.ToDictionary(x => x.Station, x => x)), Stations = new SortedDictionary<double, VolumeObjectStationContainer>(existingContainer.LeadingStations.ToDictionary(x => x.Station, x => x)) });
            existingContainer.SetUpdatedSegements(CalculatedVolumeObjectSegmentContainerList);
        }

        internal void createVolumeFromGeometricCurve(VolumeObjectConstructionContainer existingContainer, VolumeObjectConstructionContainer.VolumeConstructionD11Data preparedD11Data)
        {
            if (existingContainer.MakroStations.Count == 0)
            {
                return;
            }
            existingContainer.SetLastContainer();
            // Same as the overload above, but preparedD11Data is passed through so that
            // WriteTransformPoints appends the transformed D11 points, lines and areas to it.
            createVolumeFromGeometricCurve(existingContainer.OrginalGeometricCurve, existingContainer.MakroStations[0].Macro, new ToolClassVolumeObjectStation { MakroStations = new SortedDictionary<double, VolumeObjectMakroStationContainer>(existingContainer.MakroStations.ToDictionary(x => x.Station, x => x)), Stations = new SortedDictionary<double, VolumeObjectStationContainer>(existingContainer.LeadingStations.ToDictionary(x => x.Station, x => x)) }, preparedD11Data);
            existingContainer.SetUpdatedSegements(CalculatedVolumeObjectSegmentContainerList);
        }

        /// <summary>
        /// Erzeugung eines 3D Geo Objektes aus einer Geokurve mit spezieller Vertex Präsentation 
        /// </summary>
        /// <param name="axis"></param>
        /// <param name="macro"></param>
        public void createVolumeFromGeometricCurve(IFGeometricCurveComplex axis, garvotorProfileMacro macro, ToolClassVolumeObjectStation stations = null, VolumeObjectConstructionContainer.VolumeConstructionD11Data preparedD11Data = null)
        {
            // Arc vertices are tessellated into straight pieces here before the polyline overload
            // does the sweep.
            GeometrieManager.GeoObjectPolyline3D myPolyline = CreatePolyLineFromGeoCurve(axis);
            createVolumeFromGeometricCurve(myPolyline, macro, stations, preparedD11Data);
        }

        /// <summary>
        /// Finds where the cross line at the given axis station meets another polyline and returns
        /// that as a profile point. X is the distance from the axis station point to the cut, and Y
        /// is the side line's height there. Y stays -999 when no cut is found, and callers treat
        /// any Y below -900 as not found.
        /// </summary>
        public GeometrieManager.GeoPoint getSecondPointCP(EQPAxisTool.EQPTAxisDef axisDef, GeometrieManager.GeoObjectPolyline3D secondLine, double station)
        {
            GeometrieManager.GeoPoint retPoint = new GeometrieManager.GeoPoint();
            retPoint.Y = -999;
            GeometrieManager.GeoLine cutLineOnAxis = new GeometrieManager.GeoLine();
            GeometrieManager.GeoPoint statPointOnAxis = new GeometrieManager.GeoPoint();

            GeometrieManager.GeoToolIntersection myTool = new GeometrieManager.GeoToolIntersection();
            // CreateLineAtStation, called with the arguments 30 and 30, builds the cut line and
            // the station point on the axis that both calcCut calls use.
            if (axisDef.CreateLineAtStation(station, 30, 30, ref cutLineOnAxis, ref statPointOnAxis))
            {
                // Each side segment is tested in order, and every successful cut overwrites
                // retPoint, so when several segments intersect the last one wins.
                for (int i = 0; i < secondLine.PL.Count - 1; i++)
                {
                    calcCut(myTool, cutLineOnAxis, secondLine.PL[i], secondLine.PL[i + 1], statPointOnAxis, false, ref retPoint);
                }
            }
            // No segment was hit, so the last segment is tried once more with ChangeLength(0,
            // 0.01) applied. If that also fails, the -999 sentinel is returned. This retry also
            // runs when CreateLineAtStation returned false.
            if (retPoint.Y < -900)
            {
                int i = secondLine.PL.Count - 2;
                calcCut(myTool, cutLineOnAxis, secondLine.PL[i], secondLine.PL[i + 1], statPointOnAxis, true, ref retPoint);
            }
            return retPoint;
        }

        /// <summary>
        /// Intersects one side segment with the axis cut line and, on success, writes the cut into
        /// the profile point. On failure the point is left untouched, which keeps earlier results
        /// and the sentinel.
        /// </summary>
        private void calcCut(GeometrieManager.GeoToolIntersection iTool, GeometrieManager.GeoLine cutLineOnAxis,
                             GeometrieManager.GeoPoint3D startPOnSideAxis, GeometrieManager.GeoPoint3D endPOnSideAxis, GeometrieManager.GeoPoint statPointOnAxis,
                             bool changeLength, ref GeometrieManager.GeoPoint secondCrossProfilePoint)
        {
            GeometrieManager.GeoLine sideLine = new GeometrieManager.GeoLine(startPOnSideAxis, endPOnSideAxis);
            if (changeLength)
            {
                // Only the fallback call changes the segment length before intersecting.
                sideLine.ChangeLength(0, 0.01);
            }
            iTool.SetData(sideLine, cutLineOnAxis);
            // The axis station point is set as sort point before Perform, and only GetCutPoint(0),
            // the first cut in that order, is used.
            iTool.SetSortPoint(statPointOnAxis);
            if (iTool.Perform())
            {
                // X is measured from the axis station point. Y is the Z of the point that
                // InterpolPoint3D gives at the cut's distance along the side segment.
                GeometrieManager.GeoToolIntersectionPoint myCut = iTool.GetCutPoint(0);

                // neuen X-Punkt in diesem Segment
                secondCrossProfilePoint.X = GeometrieManager.GeoTool.Get().PointDistance(statPointOnAxis, myCut);
                // Distance von Startpunkt zu Schnittpunkt => für Y und Z
                double dist = GeometrieManager.GeoTool.Get().PointDistance(startPOnSideAxis, myCut);
                // neuer Y-Punkt in diesem Segment
                secondCrossProfilePoint.Y = (GeometrieManager.GeoTool.Get().InterpolPoint3D(startPOnSideAxis, endPOnSideAxis, dist) as GeometrieManager.GeoPoint).Z;
            }
        }


        /// <summary>
        /// Erstellt ein linkes und ein rechtes Objekt + 2 Polylines längs der jeweiligen Seite damit
        /// </summary>
        /// <param name="axis">Achse</param>
        /// <param name="sideLineLeft">Linke Linie entlang welcher linkes Objekt generiert wird, wenn axis und lineLeft gleich sind erhält man einen identischen Körper</param>
        /// <param name="sideLineRight">Rechte Linie entlang welcher rechtes Objekt generiert wird</param>
        /// <returns></returns>
        public List<VolumeObject3D> createVolumeByTwoCurves(IFGeometricCurveComplex axis, IFGeometricCurveComplex sideLineLeft, IFGeometricCurveComplex sideLineRight, garvotorProfileMacro macro, GeometrieManager.GeoPoint startLinePoint, GeometrieManager.GeoPoint endLinePoint, macroPoint firstRef, macroPoint secondRef, double interval = 5)
        {
            // Creates one VolumeWiederlagerTool per macro part and feeds each a cross section at
            // every station from getStationList. Returns the triangulated bodies that have at
            // least one triangle. On an empty macro or an exception, the list returned holds
            // whatever was collected so far.
            List<VolumeObject3D> myVolumeList = new List<VolumeObject3D>();

            // An empty part list gives a message and an empty result before the progress bar is
            // started, so no StopProgressBar is needed on this path.
            if (macro._MacroParts.Count == 0)
            {
                DialogResult dr = garvotorMessageBox.ShowMessage(garvotorLanguage.garvotor_TableEditor(TE.ERROR_MAKRO_PART_COUNT), garvotorLanguage.garvotor_TableEditor(TE.ERROR_MAKRO_PART_COUNT_TITLE));
                return myVolumeList;
            }

            baseModuleInterface._Instance.graphicConnection.StartProgressBar(garvotorLanguage.garvotor_TableEditor(TE.CREATE_VOLUME), null, null);
            try
            {

                // sameLineLeftAsAxis becomes true when the left line is not equal to the axis. In
                // that case the left reference point's FormulaY is set at each station from the
                // left line's offset.
                bool sameLineLeftAsAxis = false;
                if (!axis.Equals(sideLineLeft))
                {
                    // linke Linie ist verschieden und muss am Makropunktversatz berücksichtigt werden
                    sameLineLeftAsAxis = true;
                }

                // Only the name is taken from secondRef; the point itself is looked up by that
                // name in the work copy at each station.
                string pointSecondName = "";
                if (secondRef != null) pointSecondName = secondRef._PointName;

                // Erstelen einer 3 Dimensionalen Polyline aus der Geometrischen Linienbeschreibung der Contriner Klasse
                GeometrieManager.GeoObjectPolyline3D myAxis = CreatePolyLineFromGeoCurve(axis);
                GeometrieManager.GeoObjectPolyline3D myLeft = CreatePolyLineFromGeoCurve(sideLineLeft);

                GeometrieManager.GeoObjectPolyline3D myRight = null;
                // The right line is optional; without it the right offset comes from pointZValue
                // below.
                if (sideLineRight != null) myRight = CreatePolyLineFromGeoCurve(sideLineRight);

                double pointZValue = 0;
                // 3D Körper Objekt aus Makroinformationen
                VolumeWiederlagerTool myTool = new VolumeWiederlagerTool();
                // eine WorkCopy anlegen damit nicht das originale Makro geändert werden muss wenn an der Far verändert wird aus AdditionalData
                garvotorProfileMacro myWorkCopyMacro = GetWorkCopyOf(macro);

                // Setzen der Achsenpolyline 
                myTool.CreateAxisDataByPolyline3D(myAxis);
                // Erzeugung der Achsensation Datenbank
                myTool.AxisDef.CreateGeomByDef();

                // myAxisDef comes from the first part's tool. It serves as the station reference
                // both for the station list and for cutting the side lines.
                EQPAxisTool.EQPTAxisDef myAxisDef = myTool.AxisDef;

                VolumeWiederlagerTool newLeisteTool;
                List<VolumeWiederlagerTool> myLeistenTools = new List<VolumeWiederlagerTool>();

                // Startfarbe im Setup
                myTool.StartObjectCreation(myWorkCopyMacro._MacroParts[0]._Name, myWorkCopyMacro._MacroParts[0]._AreaColor, myWorkCopyMacro._MacroParts[0].Material);
                myLeistenTools.Add(myTool);
                // Tools for parts 1 onwards are built the same way on the same axis, which keeps
                // myLeistenTools[i] aligned with _MacroParts[i] in the station loop.
                for (int i = 1; i < myWorkCopyMacro._MacroParts.Count; i++)
                {
                    newLeisteTool = new VolumeWiederlagerTool();
                    newLeisteTool.StartObjectCreation(myWorkCopyMacro._MacroParts[i]._Name, myWorkCopyMacro._MacroParts[i]._AreaColor, myWorkCopyMacro._MacroParts[i].Material);
                    // Setzen der Achsenpolyline 
                    newLeisteTool.CreateAxisDataByPolyline3D(myAxis);
                    bool ret1 = newLeisteTool.AxisDef.CreateGeomByDef();
                    myLeistenTools.Add(newLeisteTool);
                }


                // sameLeft2Axis is the plain equality result, the opposite of sameLineLeftAsAxis
                // above. It tells getStationList whether the left line's vertices need adding as
                // extra stations.
                bool sameLeft2Axis = sideLineLeft.Equals(axis);
                List<calculationBufferStation> schnittpunktList = getStationList(myAxisDef, interval, myLeft, myRight, sameLeft2Axis);

                // einlesen aller Achsstationswerte an denen die Station am Segment geprüft
                double myOffsetLeft = 0;
                GeometrieManager.GeoPoint crossProfilePointRight = null;
                macroPoint firstCheckedReference = null;
                macroPoint secondCheckedReference = null;
                macroPoint originalLeftPoint = null;
                // ist kein rechter Verlauf vorhanden wird man Offset von Pkt "Rechts" verwenden und das erste Teilsegment wird als Start geprüft
                if (myRight == null)
                {
                    // Taken from the original macro, not from the work copy.
                    pointZValue = macro.GetMaxPointRightY();
                }
                // Einfügepunkt festlegen
                if (firstRef == null)
                {
                    // Without firstRef the work copy's reference point is used. A caller-supplied
                    // firstRef is itself modified, since its _Z and _FormulaY are written at every
                    // station.
                    firstCheckedReference = myWorkCopyMacro.getRefpoint(true);
                }
                else
                {
                    firstCheckedReference = firstRef;
                }

                // von Achsstation bis Achsstation
                double myOffsetRight = 0;
                foreach (calculationBufferStation s in schnittpunktList)
                {
                    // The reference point's height follows the left line at each station. Values
                    // below -900 count as not found, and such stations are skipped after the left
                    // offset has been written.
                    firstCheckedReference._Z = myLeft.GetZatStation(s.station);

                    // When no second reference name was given, secondCheckedReference stays null
                    // and no right-side formulas are written.
                    if (pointSecondName != "")
                    {
                        secondCheckedReference = myWorkCopyMacro.GetPointByName(pointSecondName);
                    }
                    if (sameLineLeftAsAxis)
                    {
                        // The left offset is the X of the left line's cut point at this station,
                        // written negated into FormulaY. When the left line equals the axis, the
                        // offset stays 0.
                        myOffsetLeft = getSecondPointCP(myAxisDef, myLeft, s.station).X;
                        firstCheckedReference._FormulaY = garvotorFormat.format(-1 * myOffsetLeft, 3);
                    }

                    if (firstCheckedReference._Z < -900) continue;

                    // bei identischem Station-Wert diesen Punkt über der Rechten Linie finden und prüfen
                    if (myRight != null)
                    {
                        // With a right line, the right offset is its cut X at this station, and
                        // stations where it is not cut are skipped. The second reference gets the
                        // total width as FormulaY and its height relative to the left point as
                        // FormulaZ. For example, offsets 2 and 3 with right height 12 and left Z
                        // 10 give 5 and 2.
                        crossProfilePointRight = getSecondPointCP(myAxisDef, myRight, s.station);
                        myOffsetRight = crossProfilePointRight.X;
                        if (crossProfilePointRight.Y < -900) continue;
                        if (secondCheckedReference != null)
                        {
                            secondCheckedReference._FormulaY = garvotorFormat.format(myOffsetLeft + myOffsetRight, 3);
                            secondCheckedReference._FormulaZ = garvotorFormat.format(crossProfilePointRight.Y - firstCheckedReference._Z, 3);
                        }
                    }
                    else
                    {
                        // Without a right line, every station uses the macro's maximum right Y as
                        // the right offset.
                        myOffsetRight = pointZValue;
                    }

                    // Refpunkt wird aus Inputwert im SetupMakro rückgerechnet
                    myWorkCopyMacro.refreshAllCoordinates();
                    // refreshAllCoordinates first recomputes the macro from the updated formulas.
                    // The reference point looked up by name therefore carries this station's
                    // coordinates and serves as the insertion point for every part's cross
                    // section.
                    originalLeftPoint = myWorkCopyMacro.GetPointByName(firstCheckedReference._PointName);

                    int myPartId;

                    for (int i = 0; i < myWorkCopyMacro._MacroParts.Count; i++)
                    {
                        // Each part registers its cross-section polyline, then places it at the
                        // station with the station's type and the two offsets.
                        myPartId = myLeistenTools[i].CreateCrossSectionCreationByPolyline(myWorkCopyMacro._MacroParts[i]._PolyLine, new GeometrieManager.GeoPoint(originalLeftPoint._Y, originalLeftPoint._Z), "", 1);
                        bool ret10 = myLeistenTools[i].CreateCrossSectionAtStationValue(myPartId, s.station, s.myType, myOffsetLeft, myOffsetRight);
                    }
                }

                // After all stations, each tool gets the two user end points and is triangulated.
                // Bodies without triangles are reported and left out; the others are returned.
                foreach (VolumeWiederlagerTool tempTool in myLeistenTools)
                {
                    // Hinzufügen der zwei geometrischer Endpunkte an die äußeren Linien des Profils 
                    tempTool.addUserlinesEndPoints(startLinePoint, endLinePoint);

                    bool ret20 = tempTool.CreateTriangulation(true);
                    if (tempTool.CurrentVolumeObject._Container.GetTriangleCount() > 0)
                    {
                        myVolumeList.Add(tempTool.CurrentVolumeObject);
                    }
                    else
                    {
                        DialogResult dr = garvotorMessageBox.ShowMessage(garvotorLanguage.garvotor_TableEditor(TE.NO_TRIANGLE_FOR_LEISTE) + tempTool.CurrentVolumeObject._Name + garvotorLanguage.garvotor_TableEditor(TE.ADMINISTRATION), garvotorLanguage.garvotor_TableEditor(TE.ADMINISTRATION));
                    }
                }
            }
            catch (Exception e)
            {
                // The exception path stops the progress bar itself, because its return skips the
                // stop after the try block.
                baseModuleInterface._Instance.graphicConnection.StopProgressBar();
                DialogResult dr = garvotorMessageBox.ShowMessage(e.Message, garvotorLanguage.garvotor_TableEditor(TE.ADMINISTRATION));
                return myVolumeList;
            }
            // Letztes Fortschritt beenden
            baseModuleInterface._Instance.graphicConnection.StopProgressBar();

            return myVolumeList;
        }

        public void drawSelection(CommonDataNamedLine axis, CommonDataNamedLine leftLine, CommonDataNamedLine rigthLine, GeometrieManager.GeoPoint StartAnglePoint, GeometrieManager.GeoPoint endAnglePoint)
        {
            // Draws into the temporary graphic: the axis in magenta, the left line in red, the
            // right line in green, and blue connectors from the axis ends to the angle points. It
            // then redraws. A null axis draws nothing and leaves the temporary graphic as it was.
            if (axis == null) return;
            else
            {
                // The temporary list is cleared first, so each call replaces the previous preview
                // instead of adding to it.
                baseModuleInterface._Instance.graphicConnection.TGL.Clear();
                baseModuleInterface._Instance.graphicConnection.TGL.AddBorderFillModes(true, false);
                baseModuleInterface._Instance.graphicConnection.TGL.AddAdaptiveModesOff();

                baseModuleInterface._Instance.graphicConnection.TGL.AddColorDef(Color.Magenta);

                // Lines are tessellated with the same arguments 5 and 0.02 that
                // CreatePolyLineFromGeoCurve uses for arcs, then flattened to 2D. The axis keeps
                // its own line width; the side lines use 0.05.
                GeometrieManager.GeoObjectPolyline myPoly = axis.CreateArcPolyline3D(5, 0.02, false).Create2DPolyline();
                baseModuleInterface._Instance.graphicConnection.TGL.AddPolyline2D(myPoly, axis.GetLineWidth());

                if (leftLine != null)
                {
                    baseModuleInterface._Instance.graphicConnection.TGL.AddColorDef(Color.Red);
                    baseModuleInterface._Instance.graphicConnection.TGL.AddPolyline2D(leftLine.CreateArcPolyline3D(5, 0.02, false).Create2DPolyline(), 0.05);
                }

                if (rigthLine != null)
                {
                    baseModuleInterface._Instance.graphicConnection.TGL.AddColorDef(Color.Green);
                    baseModuleInterface._Instance.graphicConnection.TGL.AddPolyline2D(rigthLine.CreateArcPolyline3D(5, 0.02, false).Create2DPolyline(), 0.05);
                }

                baseModuleInterface._Instance.graphicConnection.TGL.AddColorDef(Color.Blue);

                // Connectors need axis points, so an axis that yields no points draws no angle
                // lines. The start point connects to the first axis vertex and the end point to
                // the last.
                if (myPoly.PL.Count > 0)
                {
                    if (StartAnglePoint != null)
                    {
                        baseModuleInterface._Instance.graphicConnection.TGL.AddLine2D(new GeometrieManager.GeoLine(myPoly.PL[0], StartAnglePoint), 0.05);
                    }
                    if (endAnglePoint != null)
                    {
                        baseModuleInterface._Instance.graphicConnection.TGL.AddLine2D(new GeometrieManager.GeoLine(myPoly.PL.Last(), endAnglePoint), 0.05);
                    }
                }
                baseModuleInterface._Instance.graphicConnection.RedrawTemp();
            }

        }

        /// <summary>
        /// Returns each axis station's SortValue rounded to three decimals, in the axis
        /// definition's order.
        /// </summary>
        private List<double> getAxisStationList(EQPAxisTool.EQPTAxisDef axisDef)
        {
            List<double> stationList = new List<double>();
            foreach (EQPAxisTool.EQPTAxisStationDef s in axisDef.AxisStations)
            {
                stationList.Add(Math.Round(s.SortValue, 3));
            }
            return stationList;
        }

        // mindestens mit 2 Linien wird diese Überdeckung gebraucht
        private List<calculationBufferStation> getStationList(EQPAxisTool.EQPTAxisDef axisDef, double interval, GeometrieManager.GeoObjectPolyline3D leftLine, GeometrieManager.GeoObjectPolyline3D rightLine, bool leftEqualsAxis)
        {
            // Collects the stations where cross sections are placed. These are every axis station
            // (profileChange), regular steps of interval, and, for side lines distinct from the
            // axis, the projected station of each of their vertices (axispoint).
            List<calculationBufferStation> calcStations = new List<calculationBufferStation>();

            foreach (EQPAxisTool.EQPTAxisStationDef s in axisDef.AxisStations)
            {
                calculationBufferStation calcStat = new calculationBufferStation(s.SortValue, VolumeWiederlagerTool.crossSectionType.profileChange);
                calcStations.Add(calcStat);
            }

            // Steps start at interval and continue until one reaches or passes the last axis
            // station, so the final step can lie beyond the axis end. For example, last station 12
            // and interval 5 add 5, 10 and 15.
            double lastAxisStatValue = axisDef.AxisStations.Last().StationValue;
            double myPkt = 0;
            while (myPkt < lastAxisStatValue)
            {
                myPkt += interval;
                // These entries use the single-argument constructor, so their type is that
                // constructor's default.
                calculationBufferStation calcStat = new calculationBufferStation(myPkt);
                calcStations.Add(calcStat);
            }

            // zusätzliche Polyliniendaten sortiert einfügen
            if (!leftEqualsAxis)
            {
                // The left line's vertices are added only when it differs from the axis; the right
                // line's whenever it exists.
                setStationsByLine(axisDef, leftLine, ref calcStations);
            }
            if (rightLine != null)
            {
                setStationsByLine(axisDef, rightLine, ref calcStations);
            }

            // eine nach Station sortierte Liste
            calcStations.Sort();

            // die letzte Station dieser Liste um ein bißchen kürzen, da sonst - mit landXD-Achsstationen übereinstimmend - ein Segement zu  viel gezeichnet wird.
            if (calcStations.Count > 0)
            {
                // Sort relies on calculationBufferStation's own comparison. For axis stations 0
                // and 12 with interval 5, the sorted list is 0, 5, 10, 12, 15, and its last entry
                // becomes 14.999.
                calcStations[calcStations.Count - 1].station = calcStations.Last().station - 0.001;
            }

            return calcStations;
        }

        private void setStationsByLine(EQPAxisTool.EQPTAxisDef axisDef, GeometrieManager.GeoObjectPolyline3D actLine, ref List<calculationBufferStation> stations)
        {
            // Projects every vertex of the line onto the axis with GetStationByPoint and appends
            // the resulting station as an axispoint entry. Duplicates are not merged here, and the
            // caller sorts afterwards.
            double station = 0;
            foreach (GeometrieManager.GeoPoint3D p in actLine.PL)
            {
                // hier wird auch über den letzten Achsstationswert hinausgesprungen
                bool ret = axisDef.GetStationByPoint(p, out station, false);
                calculationBufferStation calcStat = new calculationBufferStation(station, VolumeWiederlagerTool.crossSectionType.axispoint);
                stations.Add(calcStat);
            }
        }

        /// <summary>
        /// Erstellt ein 3D Objekt aus einer Achslinie, die beiden Seiten entsprechen der Achslinie selbst
        /// </summary>
        /// <param name="axis"></param>
        /// <param name="macro"></param>
        public void createVolumeFromGeometricCurve(GeometrieManager.GeoObjectPolyline3D axis, garvotorProfileMacro macro, ToolClassVolumeObjectStation stations = null, VolumeObjectConstructionContainer.VolumeConstructionD11Data preparedD11Data = null)
        {
            // Overwrites the stored macro with the one passed. The method works on CreateCopy
            // results of the axis and the stations and splits only those copies.
            this.macro = macro;
            VolumeObjectConstructionContainer.VolumeConstructionD11Data d11Data = preparedD11Data != null ? preparedD11Data : new VolumeObjectConstructionContainer.VolumeConstructionD11Data();
            GeometrieManager.GeoObjectPolyline3D usedAxis = axis.CreateCopy();
            ToolClassVolumeObjectStation carryOverStations = stations != null ? stations.CreateCopy() : new ToolClassVolumeObjectStation();
            double tempDistance = 0, tempLength = 0;
            // volumeList is cleared and the prepared container lists start fresh on every call.
            volumeList.Clear();
            // Outputs start fresh: volumeList is cleared in place, and the two prepared lists are
            // replaced by new ones.
            preparedSegmentContainers = new List<VolumeObjectPersistentVolumeContainer>();
            preparedVolumeContainers = new List<VolumeObjectContainer>();
            VolumeWiederlagerTool volumeTool = new VolumeWiederlagerTool();
            volumeTool.CurrentVolumeObject = new VolumeObject3D();

            List<PartialAxis> partialAxisList = new List<PartialAxis>();
            // A macro station at 0 is needed so that the first partial axis has a macro section.
            // If none exists, an Empty macro is inserted there.
            if (carryOverStations.MakroStations.Values.Where(y => y.Station == 0).ToList().Count < 1)
            {
                carryOverStations.MakroStations.Add(0, new VolumeObjectMakroStationContainer(0, new garvotorProfileMacro { _Name = "Empty", _MacroType = garvotorProfileMacroType.Empty }));
            }
            List<VolumeObjectMakroStationContainer> macroStations = carryOverStations.MakroStations.Values.ToList();
            int macroStationsCount = macroStations.Count;

            // A single macro station means no split: the whole axis is paired with all stations.
            if (macroStationsCount == 1)
            {
                // Es gibt keine weiteren Makroabschnitte. Die PartialAxis ist NIE gesplittet wordend
                partialAxisList.Add(new PartialAxis { partialAxis = usedAxis, stationAxisDictionary = carryOverStations });
            }
            else if (macroStationsCount > 1)
            {
                // Each further macro station splits the remaining axis. The part before it becomes
                // a partial axis with the stations below it, and the part after becomes the new
                // remainder with the stations above it. The remainder is added once, at the last
                // macro station. When SplitLineAtStation returns false, nothing is added for that
                // station and the remainder stays unsplit.
                for (int i = 1; i < macroStations.Count; i++)
                {
                    GeometrieManager.GeoObjectPolyline3D polyTmp = usedAxis.CreateCopy();
                    CommonDataNamedLine commonTmp = new CommonDataNamedLine();
                    commonTmp.AddPolyline3D(polyTmp);

                    double tmpStation = macroStations[i].Station;
                    baseModuleLineSplitTool splitTool = new baseModuleLineSplitTool(commonTmp);
                    // Teilt eine Achse wenn nötig für eine neue Station auf
                    if (splitTool.SplitLineAtStation(tmpStation))
                    {
                        ToolClassVolumeObjectStation stationsLess = carryOverStations.GetToolClassVolumeObjectStationLessStation(tmpStation);
                        ToolClassVolumeObjectStation stationsMore = carryOverStations.GetToolClassVolumeObjectStationMoreStation(tmpStation);

                        polyTmp = splitTool.FirstSplitLine.CreatePolyline3D();
                        partialAxisList.Add(new PartialAxis { partialAxis = polyTmp, stationAxisDictionary = stationsLess });
                        usedAxis = splitTool.LastSplitLine.CreatePolyline3D();
                        carryOverStations = stationsMore;
                        //Die Last Teilachse wird einmalig an den letzten Dict-Wert gebunden, da dieser natürlich länger im Objektverlauf behandelt wird.
                        if (i == macroStations.Count - 1)
                        {
                            partialAxisList.Add(new PartialAxis { partialAxis = usedAxis, stationAxisDictionary = stationsMore });
                        }
                    }
                }
            }
            // Each partial axis is swept separately, and its results go to macroStations[i]. With
            // n macro stations and every split succeeding, the split above yields exactly n
            // partial axes, which keeps these indices aligned.
            for (int i = 0; i < partialAxisList.Count; i++)
            {
                garvotorProfileMacro firstMacro = null;
                // SetupStandardValues(null) runs in both branches. When the dictionary yields no
                // first macro, an Empty macro is used for the section.
                if (!partialAxisList[i].stationAxisDictionary.GetFirstMacro(out firstMacro))
                {
                    //aus der originalen Liste keine Macro abrufbar, also muss eine Kopie aus einer vorher befüllten Liste geholt werden
                    partialAxisList[i].stationAxisDictionary.SetupStandardValues(null);
                    //auch dies kann fehlschlagen, dann wird mit Empty gearbeitet.
                    firstMacro = new garvotorProfileMacro { _Name = "Empty", _MacroType = garvotorProfileMacroType.Empty };
                }
                else
                {
                    partialAxisList[i].stationAxisDictionary.SetupStandardValues(null);
                }
                VolumeObjectMakroStationContainer firstMacroStationContainer;
                // The first macro-station container supplies the insertion point and the mirror
                // setting used for every cross section of this section.
                bool retTmp = partialAxisList[i].stationAxisDictionary.GetFirstMacroStationContainer(out firstMacroStationContainer);
                garvotorProfileMacro currentWorkCopyMacro = GetWorkCopyOf(firstMacro);

                // applyUserSettings mirrors the work copy about the insertion point when the
                // container asks for it.
                applyUserSettings(firstMacroStationContainer, ref currentWorkCopyMacro);


                GeometrieManager.GeoObjectPolyline3D usedAxisTemp = partialAxisList[i].partialAxis;
                // These are the stations of this section. Because they sit in a SortedDictionary,
                // the keys run ascending, which the bracketing search below depends on.
                SortedDictionary<double, VolumeObjectStationContainer> myAxisDictionary = partialAxisList[i].stationAxisDictionary.Stations;
                CommonDataNamedLine commonForContainer = new CommonDataNamedLine();
                commonForContainer.AddPolyline3D(usedAxisTemp);

                //Sammling aller Querschnitte pro MakroAbschnitt später bündig in die entsprechenden Objektbehälter geschoben.
                VolumeObjectPersistentVolumeContainer overAllSegment = new VolumeObjectPersistentVolumeContainer();

                // gesammelte Zusatzdaten der Querschnitte für 2D-Ansicht, 3D-Linien und D11
                List<VolumeWiederlagerTool.OriginalCrossSectionAdditionalData> collectedAdditionalData = new List<VolumeWiederlagerTool.OriginalCrossSectionAdditionalData>();

                // liste der eingegebenen Änderungen (Einfügepunkt/Spiegelung)
                VolumeObjectConstructionContainer.VolumeConstructionD11DataMacro dataContainerD11Macro = d11Data.D11DataMacro.Find(dc => dc.profileMacro.GetID().GetGUID().Equals(currentWorkCopyMacro.GetID().GetGUID()));
                // The D11 data for this macro is matched by the work copy's GUID. Without a match,
                // an empty container over a new macro is used, so the additional-data calls always
                // have one.
                if (dataContainerD11Macro == null)
                {
                    dataContainerD11Macro = new VolumeObjectConstructionContainer.VolumeConstructionD11DataMacro(new garvotorProfileMacro());
                }

                // für die Zuordnung der LV's zu Körpern im 2D
                Dictionary<VolumeObject3D, (Guid, partOfMacro)> volumeMacroCorrProperty = new Dictionary<VolumeObject3D, (Guid, partOfMacro)>();

                // eine workCopyMacro für jeden MakroPart anlegen,
                for (int k = 0; k < currentWorkCopyMacro._MacroParts.Count; k++)
                {
                    // eine aktuelle Kopie jeder Leiste anlegen, da jede Leiste einen internen WorkCopy-Macro hat der aber beim
                    // reset auf Ausgangswert zurückgesetzt werden muss (bei Mirror)
                    garvotorProfileMacro myWorkCopyMacro = GetWorkCopyOf(currentWorkCopyMacro);

                    // Each part gets its own tool and its own work copy, because the station loops
                    // below overwrite the copy's variables and mirror state.
                    volumeTool = new VolumeWiederlagerTool();
                    volumeTool.ActiveAxisStationDeletion = true;
                    applyUserSettings(firstMacroStationContainer, ref myWorkCopyMacro);

                    // partToCalc comes from the copy made before the station loops. Its name,
                    // material, point list and area are the ones used for the body, independent of
                    // later station values.
                    partOfMacro partToCalc = myWorkCopyMacro._MacroParts[k];

                    partToCalc.SetDrawingData();
                    // Startfarbe im Setup
                    volumeTool.StartObjectCreation(partToCalc._Name, partToCalc._DisplayFillColor, partToCalc._Material);

                    // Setzen der Achsenpolyline 
                    volumeTool.CreateAxisDataByPolyline3D(usedAxisTemp);
                    // Ist  die Eingabeposition (macroPoint) vorhanden werden Werte zweitweise überschrieben, um bestimmte Offsets per Leistenpart zu haben
                    bool useInputPointDistances = getLeftRightDistancOfInputPoint(firstMacroStationContainer.GetMacroEinfuegePunkt(), partToCalc, out double inputPointLeft, out double inputPointRight);

                    // Erzeugte Macrozustände auf diesen Achsstationen zur Zusammenfassung und für spätere AdditionalDatendarstellung
                    List<macroPoint> visiblePointsOfMacro = new List<macroPoint>(myWorkCopyMacro._MacroPoints.Values);
                    // These lists are handed to addAdditionalInfo. They are rebuilt before each
                    // cross section of the second pass, but not inside the first.
                    List<lineSegment> visibleLineSegmentsOfMacro = new List<lineSegment>(myWorkCopyMacro._Segments.Values);
                    // First pass: a cross section at every dictionary station. That station's
                    // variable values are applied to the work copy, coordinates are recomputed and
                    // mirroring is reapplied before the part polyline is read.
                    foreach (KeyValuePair<double, VolumeObjectStationContainer> myStationKeyValue in myAxisDictionary)
                    {
                        RefreshAllVariables(myAxisDictionary[myStationKeyValue.Key], myWorkCopyMacro);
                        myWorkCopyMacro.refreshAllCoordinates();
                        applyUserSettings(firstMacroStationContainer, ref myWorkCopyMacro);
                        // The insertion point's Y and Z form the cross section's reference point,
                        // and the station value's string is its label. The returned ID later
                        // indexes CrossSectionList in addAdditionalInfo.
                        int partID = volumeTool.CreateCrossSectionCreationByPolyline(myWorkCopyMacro._MacroParts[k]._PolyLine, new GeometrieManager.GeoPoint(firstMacroStationContainer.GetMacroEinfuegePunkt()._Y, firstMacroStationContainer.GetMacroEinfuegePunkt()._Z), myAxisDictionary[myStationKeyValue.Key].Station.ToString(), 1);
                        // einmalig werden jeder Leiste die bis zu diesem Zeitpunkt gesammelten visuellen D11Anhangsdaten beigefügt
                        if (k == 0)
                        {
                            // Only part 0 records the additional 2D, 3D-line and D11 data, so it
                            // is collected once per macro section.
                            dataContainerD11Macro.profileMacro = myWorkCopyMacro;
                            addAdditionalInfo(volumeTool, myAxisDictionary[myStationKeyValue.Key].Station, visiblePointsOfMacro, visibleLineSegmentsOfMacro, dataContainerD11Macro, partID);
                        }
                        // innerer Offset ist aus MacroEinfuegepunkt ist vorhanden und wird gefordert
                        if (inputPointLeft > 0 && inputPointRight > 0)
                        {
                            // getLeftRightDistancOfInputPoint returns values of at least 0.0002
                            // when it succeeds and 0 otherwise. This test therefore matches the
                            // useInputPointDistances test used in the second pass. Without those
                            // distances, both offsets default to 2.
                            bool ret1 = volumeTool.CreateCrossSectionAtStationValue(partID, myAxisDictionary[myStationKeyValue.Key].Station, VolumeWiederlagerTool.crossSectionType.profileChange, inputPointLeft, inputPointRight);
                        }
                        else
                        {
                            // Schutz vor einem inneren Einschluß von Punkten und Linien der Leiste => innerer Offset ist 2 viel
                            bool ret1 = volumeTool.CreateCrossSectionAtStationValue(partID, myAxisDictionary[myStationKeyValue.Key].Station, VolumeWiederlagerTool.crossSectionType.profileChange, 2, 2);
                        }
                    }
                    // ist ein Station-Value bestehend aus 0.67 und 0.7 überbrückt man den Bereich durch eine lineare Interpolation
                    for (int stationIndex = 0; stationIndex < volumeTool.AxisDef.AxisStations.Count; stationIndex++)
                    {
                        // Second pass, over the tool's own axis stations: each gets a cross
                        // section whose variables are interpolated between the dictionary stations
                        // around it.
                        EQPAxisTool.EQPTAxisStationDef qt = volumeTool.AxisDef.AxisStations[stationIndex];
                        // At station 0 no section is added. The work copy is instead reset from
                        // the section's macro and mirrored again, discarding variable values left
                        // by the first pass.
                        if (qt.StationValue == 0)
                        {
                            myWorkCopyMacro = GetWorkCopyOf(currentWorkCopyMacro);
                            applyUserSettings(firstMacroStationContainer, ref myWorkCopyMacro);

                            continue;
                        }
                        double lookOutStation = qt.StationValue;

                        // Bracketing search over ascending keys: before is the largest key below
                        // lookOutStation, after is the first key above it. Starting before at 0
                        // makes key 0 the fallback. With keys 0, 10, 20: station 14 gives 10 and
                        // 20, station 25 gives 20 and 0, and station 5 gives 0 and 10. A key equal
                        // to lookOutStation counts as neither.
                        double foundStationBefore = 0;
                        double foundStationAfter = 0;
                        foreach (double b in myAxisDictionary.Keys)
                        {
                            if (b < lookOutStation && b > foundStationBefore)
                            {
                                foundStationBefore = b;
                            }
                            if (b > foundStationBefore && b > lookOutStation)
                            {
                                foundStationAfter = b;
                                break;
                            }
                        }
                        // With no key above the station, the section repeats the variables of the
                        // last dictionary station below it, without interpolation.
                        if (foundStationAfter == 0)
                        {
                            // letzter Wert im Vordergrund, es ist noch kein Wert folgend im Hintergrund
                            visiblePointsOfMacro = new List<macroPoint>(myWorkCopyMacro._MacroPoints.Values);
                            visibleLineSegmentsOfMacro = new List<lineSegment>(myWorkCopyMacro._Segments.Values);

                            // The indexer needs foundStationBefore as a key. When no positive key
                            // lies below the station, that key is 0.
                            RefreshAllVariables(myAxisDictionary[foundStationBefore], myWorkCopyMacro);
                            myWorkCopyMacro.refreshAllCoordinates();
                            applyUserSettings(firstMacroStationContainer, ref myWorkCopyMacro);
                            int partID = volumeTool.CreateCrossSectionCreationByPolyline(myWorkCopyMacro._MacroParts[k]._PolyLine, new GeometrieManager.GeoPoint(firstMacroStationContainer.GetMacroEinfuegePunkt()._Y, firstMacroStationContainer.GetMacroEinfuegePunkt()._Z), lookOutStation.ToString().ToString(), 1);
                            // einmalig werden jeder Leiste die bis zu diesem Zeitpunkt gesammelten visuellen D11Anhangsdaten beigefügt
                            if (k == 0)
                            {
                                dataContainerD11Macro.profileMacro = myWorkCopyMacro;
                                addAdditionalInfo(volumeTool, lookOutStation, visiblePointsOfMacro, visibleLineSegmentsOfMacro, dataContainerD11Macro, partID);
                            }
                            if (useInputPointDistances)
                            {
                                bool ret1 = volumeTool.CreateCrossSectionAtStationValue(partID, lookOutStation, VolumeWiederlagerTool.crossSectionType.profileChange, inputPointLeft, inputPointRight);
                            }
                            else
                            {
                                bool ret1 = volumeTool.CreateCrossSectionAtStationValue(partID, lookOutStation, VolumeWiederlagerTool.crossSectionType.profileChange, 2, 2);
                            }
                        }
                        else
                        {
                            // Copies are taken so the dictionary entries stay unchanged while
                            // interpolated values are written.
                            VolumeObjectStationContainer resultContainer01 = myAxisDictionary[foundStationBefore].CreateCopy();
                            VolumeObjectStationContainer resultContainer02 = myAxisDictionary[foundStationAfter].CreateCopy();

                            // When the lower station carries variables, each one whose name
                            // matches a variable at the upper station is replaced by the
                            // interpolated value. A lower variable without a match keeps its
                            // value, and upper variables without a match are not used.
                            if (resultContainer01.Variables.Count != 0)
                            {
                                // treffgenauen Variablen sind im ersten StationCopy enthalten
                                foreach (VolumeObjectVariableValueContainer vOV01 in resultContainer01.Variables)
                                {
                                    foreach (VolumeObjectVariableValueContainer vOV02 in resultContainer02.Variables)
                                    {
                                        if (vOV01 != null && vOV01.Variable?._Name != null && vOV02.Variable._Name != null && vOV01.Variable._Name == vOV02.Variable._Name)
                                        {
                                            double lowStationMacroVariableValue = vOV01.NewValueAtStation;
                                            double highStationMacroVariableValue = vOV02.NewValueAtStation;
                                            double lowStationValue = foundStationBefore;
                                            double highStationValue = foundStationAfter;
                                            double middleStationValue = lookOutStation;
                                            // Linear interpolation between the two stations. For
                                            // example, 2 at station 10 and 4 at station 20 give 2
                                            // + (2 / 10) × 4 = 2.8 at station 14.
                                            double middleValue = lowStationMacroVariableValue + ((highStationMacroVariableValue - lowStationMacroVariableValue) / (highStationValue - lowStationValue)) * (middleStationValue - lowStationValue);
                                            vOV01.NewValueAtStation = middleValue;
                                        }
                                    }
                                }
                            }
                            else
                            {
                                // treffgenauen Variablen sind im zweiten StationCopy enthalten
                                foreach (VolumeObjectVariableValueContainer vOV02 in resultContainer02.Variables)
                                {
                                    // When the lower station has no variables, the lower end is
                                    // the work copy's current value, or 0 if the copy lacks that
                                    // name. Each result is added to the lower copy.
                                    double lowStationMacroVariableValue = 0;
                                    if (myWorkCopyMacro._Variables.ContainsKey(vOV02.Variable._Name))
                                    {
                                        lowStationMacroVariableValue = myWorkCopyMacro._Variables[vOV02.Variable._Name]._Value;
                                    }
                                    double highStationMacroVariableValue = vOV02.NewValueAtStation;
                                    double lowStationValue = foundStationBefore;
                                    double highStationValue = foundStationAfter;
                                    double middleStationValue = lookOutStation;
                                    double middleValue = lowStationMacroVariableValue + ((highStationMacroVariableValue - lowStationMacroVariableValue) / (highStationValue - lowStationValue)) * (middleStationValue - lowStationValue);
                                    resultContainer01.Variables.Add(new VolumeObjectVariableValueContainer(vOV02.Variable, middleValue));
                                }
                            }

                            // alle Werte am Station überschrieben die Macro holen
                            visiblePointsOfMacro = new List<macroPoint>(myWorkCopyMacro._MacroPoints.Values);
                            visibleLineSegmentsOfMacro = new List<lineSegment>(myWorkCopyMacro._Segments.Values);

                            // The interpolated copy drives the work copy for this cross section.
                            // Variables it does not set keep whatever values earlier stations
                            // left.
                            RefreshAllVariables(resultContainer01, myWorkCopyMacro);
                            myWorkCopyMacro.refreshAllCoordinates();
                            applyUserSettings(firstMacroStationContainer, ref myWorkCopyMacro);
                            int partID = volumeTool.CreateCrossSectionCreationByPolyline(myWorkCopyMacro._MacroParts[k]._PolyLine, new GeometrieManager.GeoPoint(firstMacroStationContainer.GetMacroEinfuegePunkt()._Y, firstMacroStationContainer.GetMacroEinfuegePunkt()._Z), lookOutStation.ToString(), 1);
                            // einmalig werden jeder Leiste die bis zu diesem Zeitpunkt gesammelten visuellen D11Anhangsdaten beigefügt
                            if (k == 0)
                            {
                                dataContainerD11Macro.profileMacro = myWorkCopyMacro;
                                addAdditionalInfo(volumeTool, lookOutStation, visiblePointsOfMacro, visibleLineSegmentsOfMacro, dataContainerD11Macro, partID);
                            }
                            // Offsets are computed again from partToCalc and the insertion point
                            // before this cross section is placed.
                            useInputPointDistances = getLeftRightDistancOfInputPoint(firstMacroStationContainer.GetMacroEinfuegePunkt(), partToCalc, out inputPointLeft, out inputPointRight);
                            if (useInputPointDistances)
                            {
                                bool ret1 = volumeTool.CreateCrossSectionAtStationValue(partID, lookOutStation, VolumeWiederlagerTool.crossSectionType.profileChange, inputPointLeft, inputPointRight);
                            }
                            else
                            {
                                bool ret1 = volumeTool.CreateCrossSectionAtStationValue(partID, lookOutStation, VolumeWiederlagerTool.crossSectionType.profileChange, 2, 2);
                            }
                        }
                    }
                    // ************  first View ( von ToolSetByAxies)
                    bool ret3 = volumeTool.CreateTriangulation(true);
                    // After triangulation, the tool's body is copied into a fresh
                    // linkedVolumeObject3D. That object takes its object ID and component type
                    // from part k of currentWorkCopyMacro.
                    VolumeObject3D myGenObject = volumeTool.CurrentVolumeObject;
                    myVolume = new linkedVolumeObject3D();

                    // Inhalt des Containers an myVolume Container übergeben, damit wird die Visualisierung unterstützt
                    myGenObject.copyData(myVolume, true);
                    myVolume.DefinitionObjektID = currentWorkCopyMacro._MacroParts[k].ObjectID;
                    myVolume.ComponentType = currentWorkCopyMacro._MacroParts[k].ComponentType;

                    // VisualContainer des Object werden gesammelt
                    if (k == 0)
                    {
                        // For part 0 only, the additional data of every original cross section
                        // holding at least one group is gathered. It becomes the segment's 2D
                        // view, its 3D lines when activAdditionDataSet3DLine is set (an empty
                        // 3D-line container otherwise), and the D11 transform points.
                        IEnumerable<VolumeWiederlagerTool.OriginalCrossSection> orgCrossSectionEnumarator = volumeTool.OnAxisListReadOnly.Select(onAxis => onAxis.OriginalCrossSection);
                        collectedAdditionalData.AddRange(orgCrossSectionEnumarator.Where(x => x.AdditionalData.GetGroupCount() > 0).Select(x => x.AdditionalData));

                        // TransParameter an Container bilden die eine Rückrechnung der Pkte in der D11-Transformation weitergeben
                        bool ret = overAllSegment.Set2DView(new VolumeObjectPersistentVolumeContainer2DView(collectedAdditionalData));

                        if (activAdditionDataSet3DLine)
                        {
                            bool ret1 = overAllSegment.Set3DLines(new VolumeObjectPersistentVolumeContainer_3DLines(collectedAdditionalData));
                        }
                        else
                        {
                            bool ret1 = overAllSegment.Set3DLines(new VolumeObjectPersistentVolumeContainer_3DLines());
                        }

                        // Transformations-Punkte erstellen
                        WriteTransformPoints(preparedD11Data, collectedAdditionalData);
                    }


                    // Volume is the partial axis length times the absolute area of the part
                    // profile; for example, length 50 and area 2 give 100. Station-dependent
                    // profile changes do not enter.
                    bool ret4 = usedAxisTemp.CalculateLength(out tempDistance, out tempLength);
                    myVolume._Volumen = tempLength * Math.Abs(partToCalc._PolyLine.CalculateArea());

                    myVolume._Name = partToCalc._Name;
                    myVolume._Material = partToCalc._Material;

                    // An existing entry for this body is removed first, so Add does not throw on a
                    // repeated key.
                    if (ToolVolumeObjectOutOfMakroCreate.volumeParts.ContainsKey(myVolume)) ToolVolumeObjectOutOfMakroCreate.volumeParts.Remove(myVolume);

                    ToolVolumeObjectOutOfMakroCreate.volumeParts.Add(myVolume, new macroPartProperties
                    {
                        partOriginal = partToCalc,
                        PartAreaName = partToCalc._Name,
                        Length = partToCalc._Length,
                        lvList = partToCalc._ListLvPos.Select(x => x.ReconstructionOZ).ToList()
                    });

                    // The container links the section's axis, its first macro, the body, the
                    // station list and the shared segment. It is stored both in the flat output
                    // list and inside the segment.
                    VolumeObjectContainer oCont = new VolumeObjectContainer(commonForContainer, firstMacro, myVolume, myAxisDictionary.Values.ToList(), overAllSegment);

                    // Zum Schluss jede Leiste in ihren Überobjekt-Container legen
                    preparedVolumeContainers.Add(oCont);
                    overAllSegment.AddVolumeToSegment(oCont);

                    volumeList.Add(myVolume);

                    // genau umgekehrt auch Körper  -> VolumeObject. Diesen Container genauso bei neuer Berechnung mit übergeben
                    volumeMacroCorrProperty.Add(myVolume, (myWorkCopyMacro.GetID().GetGUID(), partToCalc));
                }
                // The segment and the body-to-macro-part map go back to the macro station with the
                // same index.
                macroStations[i].LastContainer = overAllSegment;
                macroStations[i].SetLastVolumes(volumeMacroCorrProperty);
                preparedSegmentContainers.Add(overAllSegment);
            }

        }


        /// <summary>
        /// The deep clone is prepared with createInternalReferences, refreshAllCoordinates and
        /// createAllPolyLines, in that order, before it is returned. A null input gives a new Empty
        /// macro.
        /// </summary>
        public static garvotorProfileMacro GetWorkCopyOf(garvotorProfileMacro inputMacro)
        {
            if(inputMacro == null) return new garvotorProfileMacro { _Name = "Empty", _MacroType = garvotorProfileMacroType.Empty };
            garvotorProfileMacro workCopy = SerializationTool.DeepClone(inputMacro);
            macroManager.createInternalReferences(workCopy);
            workCopy.refreshAllCoordinates();
            workCopy.createAllPolyLines();
            return workCopy;
        }

        public static VolumeObjectMakroStationContainer.macroUserSetting GetWorkCopyOf(VolumeObjectMakroStationContainer.macroUserSetting inputMacrosetting)
        {
            // A null setting yields a new default macroUserSetting instead of null.
            if (inputMacrosetting == null) return new VolumeObjectMakroStationContainer.macroUserSetting();
            return SerializationTool.DeepClone(inputMacrosetting);
        }

        /// <summary>
        /// Writes each station variable's NewValueAtStation into the macro variable of the same
        /// name. A null name is looked up as an empty string, and names the macro lacks are
        /// skipped. Coordinates are not recomputed here, so callers follow with
        /// refreshAllCoordinates.
        /// </summary>
        private void RefreshAllVariables(VolumeObjectStationContainer station, garvotorProfileMacro macro)
        {
            foreach (VolumeObjectVariableValueContainer obj in station.Variables)
            {
                string tmpName = obj.Variable._Name ?? string.Empty;
                if (macro._Variables.ContainsKey(tmpName))
                {
                    macro._Variables[tmpName]._Value = obj.NewValueAtStation;
                }
            }
        }

        /// <summary>
        /// Tessellates the stored curve, giving null when the stored curve is null.
        /// </summary>
        public GeometrieManager.GeoObjectPolyline3D CreatePolyLine()
        {
            return CreatePolyLineFromGeoCurve(geometricCurve);
        }

        public GeometrieManager.GeoObjectPolyline3D CreatePolyLine(IFGeometricCurveComplex geometricCurve)
        {
            return CreatePolyLineFromGeoCurve(geometricCurve);
        }

        internal static GeometrieManager.GeoObjectPolyline3D CreatePolyline3D(IFGeometricCurveComplex geometricCurve)
        {
            return CreatePolyLineFromGeoCurve(geometricCurve);
        }

        #endregion Public Methods

        #region Private Methods
        /// <summary>
        /// Measures how far the part's Y extent reaches left and right of the insertion point. The
        /// extremes start at the insertion point's Y, so that point always lies between them and
        /// both distances come out non-negative; zero is raised to 0.0002. Parts with two or fewer
        /// points return false and zeros.
        /// </summary>
        private static bool getLeftRightDistancOfInputPoint(macroPoint inputPoint, partOfMacro tempPartOfMacro, out double distanceLeft, out double distanceRight)
        {
            if (tempPartOfMacro._PointList.Count <= 2)
            {
                distanceLeft = 0;
                distanceRight = 0;
                return false;
            }
            // Example: insertion Y 1 with part Ys from -2 to 3 gives left 3 and right 2. Insertion
            // Y 5 with the same part gives left 7, and right 0 raised to 0.0002.
            double leftBorderYValue = inputPoint._Y, rightBorderYValue = inputPoint._Y;
            foreach (macroPoint partPoint in tempPartOfMacro._PointList)
            {
                leftBorderYValue = Math.Min(partPoint._Y, leftBorderYValue);
                rightBorderYValue = Math.Max(partPoint._Y, rightBorderYValue);
            }
            double absoluteDistance = Math.Abs(inputPoint._Y - leftBorderYValue);
            distanceLeft = inputPoint._Y < leftBorderYValue ? -absoluteDistance : absoluteDistance;
            absoluteDistance = Math.Abs(inputPoint._Y - rightBorderYValue);
            distanceRight = inputPoint._Y < rightBorderYValue ? absoluteDistance : -absoluteDistance;

            // Cliptoolsicherheit auf sehr kleine Flächen im Querschnitt
            if (distanceLeft <= 0)
            {
                distanceLeft = 0.0002;
            }
            if (distanceRight <= 0)
            {
                distanceRight = 0.0002;
            }
            return true;
        }

        /// <summary>
        /// Appends the transformed D11 results of one section's cross sections to preparedD11Data.
        /// Each D11 point gets a point entry, each D11 line a station entry with 3D length and 2D
        /// width, and each D11 area a point list with 3D length. Only data sets whose base object
        /// is found in preparedD11Data are used.
        /// </summary>
        private void WriteTransformPoints(VolumeObjectConstructionContainer.VolumeConstructionD11Data preparedD11Data, List<VolumeWiederlagerTool.OriginalCrossSectionAdditionalData> additionalDatas)
        {

            // The 3D distance between two transform points, used as the length from the previous
            // station.
            double getStation3DLength(InterfacePointBase pa, InterfacePointBase pe)
            {
                return GeometrieManager.GeoTool.Get().PointDistance3D(pa, pe);
            }

            // Ordering by station makes identityIndex - 1 the preceding station, from which each
            // line and area length is measured.
            List<VolumeWiederlagerTool.OriginalCrossSectionAdditionalData> orderedAdditionalDatas = VolumeWiederlagerTool.OriginalCrossSectionAdditionalData.OrderAdditionalDataListByStation(additionalDatas);
            foreach (VolumeWiederlagerTool.OriginalCrossSectionAdditionalData oldOCSDat in orderedAdditionalDatas.Where(x => x.GetGroupCount() > 0))
            {
                for (int oldOCSDatIt = 0; oldOCSDatIt < oldOCSDat.GetGroupCount(); oldOCSDatIt++)
                {
                    if (oldOCSDat.GetDataSetTyp(oldOCSDatIt) == VolumeWiederlagerTool.OriginalCrossSectionAdditionalData.AdditionalData_DataSetTyp.DataSetD11)
                    {
                        VolumeWiederlagerTool.OriginalCrossSectionAdditionalData.InternalAdditionalDataGroup.InternalAdditionalDataSetBase internalSetContainer = oldOCSDat.GetDataSetBaseAt(oldOCSDatIt);
                        // Groups flagged DataSetD11 whose object is not an
                        // InternalAdditionalDataSetD11 are skipped by the null check.
                        VolumeWiederlagerTool.OriginalCrossSectionAdditionalData.InternalAdditionalDataGroup.InternalAdditionalDataSetD11 dataSet = internalSetContainer as VolumeWiederlagerTool.OriginalCrossSectionAdditionalData.InternalAdditionalDataGroup.InternalAdditionalDataSetD11;
                        if (dataSet != null)
                        {
                            // Einfügen in originale d11Definitionen
                            int indInPreparedD11Data = preparedD11Data.D11DataMacro.FindIndex(x => x == dataSet.connectedBaseD11Object);
                            // IndexOf returns the first equal entry in the ordered list, which is
                            // the current one when the entries are distinct.
                            int identityIndex = orderedAdditionalDatas.IndexOf(oldOCSDat);
                            double stationDistance = 0;
                            if (indInPreparedD11Data >= 0)
                            {
                                // The connected object is matched against the macro's point, line
                                // and area lists in that order, and only the first list containing
                                // it is updated.
                                if (preparedD11Data.D11DataMacro[indInPreparedD11Data].D11DataPoints.Contains(dataSet.connectedObject))
                                {
                                    // punktInfo einfügen
                                    int indOfConnectedObject = preparedD11Data.D11DataMacro[indInPreparedD11Data].D11DataPoints.IndexOf((VolumeObjectConstructionContainer.VolumeConstructionD11DataMacro.VolumeConstructionD11DataPoint)dataSet.connectedObject);
                                    // A D11 point adds its single transformGeoPoint, marked valid.
                                    pointNumber pn = new pointNumber()
                                    {
                                        isValid = pointNumber.typ.valid,
                                        X = dataSet.transformGeoPoint.X,
                                        Y = dataSet.transformGeoPoint.Y,
                                        Z = dataSet.transformGeoPoint.Z
                                    };
                                    preparedD11Data.D11DataMacro[indInPreparedD11Data].D11DataPoints[indOfConnectedObject].PointList.Add(pn);
                                } else if (preparedD11Data.D11DataMacro[indInPreparedD11Data].D11DataLines.Contains(dataSet.connectedObject))
                                {
                                    // lineInfo einfügen
                                    int indOfConnectedObject = preparedD11Data.D11DataMacro[indInPreparedD11Data].D11DataLines.IndexOf((VolumeObjectConstructionContainer.VolumeConstructionD11DataMacro.VolumeConstructionD11DataLine)dataSet.connectedObject);
                                    // Linien bauen
                                    List<GeometrieManager.GeoPoint3D> workPointList = dataSet.geoPoints;
                                    // The 3D length is the distance between the first transform
                                    // points of the previous and current stations, read at the
                                    // same group index. It stays 0 for the first station, or when
                                    // the previous station has no D11 set there.
                                    double stationValue = orderedAdditionalDatas[identityIndex].Station;
                                    // Länge berechnen, 0 wenn es kein vorhergeendes D11 oder keine D11-Linien-Info gab.
                                    if (identityIndex > 0)
                                    {
                                        VolumeWiederlagerTool.OriginalCrossSectionAdditionalData vorgVol = orderedAdditionalDatas[identityIndex - 1];
                                        if (vorgVol.GetDataSetTyp(oldOCSDatIt) == VolumeWiederlagerTool.OriginalCrossSectionAdditionalData.AdditionalData_DataSetTyp.DataSetD11)
                                        {
                                            if (vorgVol.GetDataSetBaseAt(oldOCSDatIt) is VolumeWiederlagerTool.OriginalCrossSectionAdditionalData.InternalAdditionalDataGroup.InternalAdditionalDataSetD11 d11Value)
                                            {
                                                stationDistance = getStation3DLength(d11Value.transformGeoPoints[0], dataSet.transformGeoPoints[0]);
                                            }
                                        }
                                    }
                                    // Width is the 2D length along the line's geoPoints, as
                                    // computed by getLength2D.
                                    VolumeObjectConstructionContainer.VolumeConstructionD11DataMacro.LocalD11DataLine_AreaStation locD11LafaStation = new VolumeObjectConstructionContainer.VolumeConstructionD11DataMacro.LocalD11DataLine_AreaStation
                                    {
                                        Station = stationValue,
                                        Length3D = stationDistance <= 0 ? 0 : stationDistance,
                                        Width = getLength2D(workPointList)
                                    };
                                    preparedD11Data.D11DataMacro[indInPreparedD11Data].D11DataLines[indOfConnectedObject].StationList3D.Add(locD11LafaStation);
                                }
                                else if (preparedD11Data.D11DataMacro[indInPreparedD11Data].D11DataAreas.Contains(dataSet.connectedObject))
                                {
                                    // areaInfo einfügen
                                    int indOfConnectedObject = preparedD11Data.D11DataMacro[indInPreparedD11Data].D11DataAreas.IndexOf((VolumeObjectConstructionContainer.VolumeConstructionD11DataMacro.VolumeConstructionD11DataArea)dataSet.connectedObject);
                                    // Area points are copied from geoPoints as valid pointNumbers,
                                    // whereas D11 points above use transformGeoPoint.
                                    List<pointNumber> workPointList = new List<pointNumber>();
                                    foreach (GeometrieManager.GeoPoint3D towP in dataSet.geoPoints)
                                    {
                                        pointNumber pn = new pointNumber()
                                        {
                                            isValid = pointNumber.typ.valid,
                                            X = towP.X,
                                            Y = towP.Y,
                                            Z = towP.Z
                                        };
                                        workPointList.Add(pn);
                                    }
                                    if (identityIndex > 0)
                                    {
                                        VolumeWiederlagerTool.OriginalCrossSectionAdditionalData vorgVol = orderedAdditionalDatas[identityIndex - 1];
                                        if (vorgVol.GetDataSetTyp(oldOCSDatIt) == VolumeWiederlagerTool.OriginalCrossSectionAdditionalData.AdditionalData_DataSetTyp.DataSetD11)
                                        {
                                            if (vorgVol.GetDataSetBaseAt(oldOCSDatIt) is VolumeWiederlagerTool.OriginalCrossSectionAdditionalData.InternalAdditionalDataGroup.InternalAdditionalDataSetD11 d11Value)
                                            {
                                                stationDistance = getStation3DLength(d11Value.transformGeoPoints[0], dataSet.transformGeoPoints[0]);
                                            }
                                        }
                                    }
                                    double stationValue = orderedAdditionalDatas[identityIndex].Station;
                                    VolumeObjectConstructionContainer.VolumeConstructionD11DataMacro.LocalD11DataAreaStation locD11AreaStation = new VolumeObjectConstructionContainer.VolumeConstructionD11DataMacro.LocalD11DataAreaStation
                                    {
                                        PointList = workPointList,
                                        Station = stationValue,
                                        Length3D = stationDistance <= 0 ? 0 : stationDistance
                                    };
                                    preparedD11Data.D11DataMacro[indInPreparedD11Data].D11DataAreas[indOfConnectedObject].StationList.Add(locD11AreaStation);
                                }
                            }
                        }
                    }
                }
            }
        }


        /// <summary>
        /// Adds the macro points named by the matching D11 point entries to the visible list,
        /// skipping names the macro lacks and points already listed.
        /// </summary>
        private void addD11Points(VolumeObjectConstructionContainer.VolumeConstructionD11Data d11Data, garvotorProfileMacro macro, ref List<macroPoint> visiblePoints)
        {
            VolumeObjectConstructionContainer.VolumeConstructionD11DataMacro dataContainerD11Macro = d11Data.D11DataMacro.Find(x => x.profileMacro.GetID().GetGUID().Equals(macro.GetID().GetGUID()));
            if (dataContainerD11Macro != null)
            {
                foreach (VolumeObjectConstructionContainer.VolumeConstructionD11DataMacro.VolumeConstructionD11DataPoint singleD11Point in dataContainerD11Macro.D11DataPoints)
                {
                    macroPoint correctPoint = macro.GetPointByName(singleD11Point.Name);
                    if (correctPoint != null)
                    {
                        if (!visiblePoints.Contains(correctPoint)) visiblePoints.Add(correctPoint);
                    }
                }
            }
        }

        /// <summary>
        /// Does the same as addD11Points, for D11 line entries and the macro's segments.
        /// </summary>
        private void addD11LineSegments(VolumeObjectConstructionContainer.VolumeConstructionD11Data d11Data, garvotorProfileMacro macro, ref List<lineSegment> visibleLineSegments)
        {
            VolumeObjectConstructionContainer.VolumeConstructionD11DataMacro dataContainerD11Macro = d11Data.D11DataMacro.Find(x => x.profileMacro.GetID().GetGUID().Equals(macro.GetID().GetGUID()));
            if (dataContainerD11Macro != null)
            {
                foreach (VolumeObjectConstructionContainer.VolumeConstructionD11DataMacro.VolumeConstructionD11DataLine singleD11Line in dataContainerD11Macro.D11DataLines)
                {
                    lineSegment correctLineSegment = macro.GetSegmentByName(singleD11Line.Name);
                    if (correctLineSegment != null)
                    {
                        if (!visibleLineSegments.Contains(correctLineSegment))
                        {
                            visibleLineSegments.Add(correctLineSegment);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// When mirroring is set the copy is replaced rather than changed, hence the ref parameter.
        /// Without MirrorMacro the copy stays as it is.
        /// </summary>
        private void applyUserSettings(VolumeObjectMakroStationContainer macroStationContianer, ref garvotorProfileMacro newCopy)
        {
            if (macroStationContianer.MirrorMacro)
            {
                newCopy = newCopy.mirrorMacro(macroStationContianer.GetMacroEinfuegePunkt());
            }
        }

        /// <summary>
        /// Builds fresh additional data for one cross section from 2D view, 3D-line and D11 info.
        /// It then assigns that data to CrossSectionList at crossSectionIndex, so the ID returned
        /// by CreateCrossSectionCreationByPolyline must index that list.
        /// </summary>
        private void addAdditionalInfo(VolumeWiederlagerTool tool, double station, List<macroPoint> points, List<lineSegment> lineSegments, VolumeObjectConstructionContainer.VolumeConstructionD11DataMacro d11DataMacro, int crossSectionIndex)
        {
            VolumeWiederlagerTool.OriginalCrossSectionAdditionalData orCrSecAddData = new VolumeWiederlagerTool.OriginalCrossSectionAdditionalData();

            add2DViewInfo(station, points, lineSegments, orCrSecAddData);
            add3DLineInfo(station, points, lineSegments, orCrSecAddData);
            addD11DataMacroInfo(station, d11DataMacro, orCrSecAddData);

            // im jeweiligen CrossSection das jeweilige NeuerDatencontainermodell einfügen
            tool.CrossSectionList[crossSectionIndex].AdditionalData = orCrSecAddData;
        }

        private void add2DViewInfo(double station, List<macroPoint> points, List<lineSegment> lineSegments, VolumeWiederlagerTool.OriginalCrossSectionAdditionalData additional)
        {
            foreach (macroPoint pt in points)
            {
                // Macro profile coordinates map to view coordinates as Y to X and Z to Y, with Z
                // set to 0.
                additional.Add2DViewInfo(station, new GeometrieManager.GeoPoint3D(pt._Y, pt._Z, 0), pt._PointName, pt._VisableIn2D, pt);
            }
            foreach (lineSegment ls in lineSegments)
            {
                additional.Add2DViewInfo(station, ls._PointList.Select(point => new GeometrieManager.GeoPoint3D { X = point._Y, Y = point._Z }).ToList(), ls._Name, ls.GetColorByConnectedPart(), ls._VisableIn2D, ls);
            }
        }

        /// <summary>
        /// Only segments are added as 3D lines; points are not.
        /// </summary>
        private void add3DLineInfo(double station, List<macroPoint> points, List<lineSegment> lineSegments, VolumeWiederlagerTool.OriginalCrossSectionAdditionalData additional)
        {
            foreach (lineSegment ls in lineSegments)
            {
                additional.Add3DLineInfo(station, ls._PointList.Select(point => new GeometrieManager.GeoPoint3D { X = point._Y, Y = point._Z }).ToList(), ls._Name, ls.GetColorByConnectedPart(), ls._VisableIn2D, ls);
            }
        }
        private void addD11DataMacroInfo(double station, VolumeObjectConstructionContainer.VolumeConstructionD11DataMacro d11DataMacro, VolumeWiederlagerTool.OriginalCrossSectionAdditionalData additional)
        {
            foreach (VolumeObjectConstructionContainer.VolumeConstructionD11DataMacro.VolumeConstructionD11DataPoint updatedD11Point in d11DataMacro.D11DataPoints)
            {
                // A D11 point whose name the macro lacks falls back to the macro's insertion
                // point.
                macroPoint correctPoint = d11DataMacro.profileMacro.GetPointByName(updatedD11Point.Name) ?? d11DataMacro.profileMacro.einfuegePunkt;
                additional.AddD11Info(station, new GeometrieManager.GeoPoint3D(correctPoint._Y, correctPoint._Z, 0), correctPoint._PointName, updatedD11Point, d11DataMacro);
            }
            foreach (VolumeObjectConstructionContainer.VolumeConstructionD11DataMacro.VolumeConstructionD11DataLine updatedD11Line in d11DataMacro.D11DataLines)
            {
                // Line and area entries are looked up by name with no fallback.
                lineSegment correctSegement = d11DataMacro.profileMacro.GetSegmentByName(updatedD11Line.Name);
                additional.AddD11Info(station, correctSegement._PointList.Select(point => new GeometrieManager.GeoPoint3D { X = point._Y, Y = point._Z }).ToList(),
                                          updatedD11Line.Name,
                                          updatedD11Line,
                                          d11DataMacro);
            }



            foreach (VolumeObjectConstructionContainer.VolumeConstructionD11DataMacro.VolumeConstructionD11DataArea updatedD11Area in d11DataMacro.D11DataAreas)
            {
                // The named part's points form a polygon that is closed before it is added.
                List<GeometrieManager.GeoPoint3D> originalPointList = d11DataMacro.profileMacro.GetPartByName(updatedD11Area.Name)._PointList.Select(point => new GeometrieManager.GeoPoint3D { X = point._Y, Y = point._Z }).ToList();
                GeometrieManager.GeoObjectPolyline3D closedPoly = new GeometrieManager.GeoObjectPolyline3D();
                foreach (GeometrieManager.GeoPoint3D gP in originalPointList)
                {
                    closedPoly.AddPoint(gP);
                }
                bool ret = closedPoly.Close();
                additional.AddD11Info(station, closedPoly.PL, updatedD11Area.Name, updatedD11Area, d11DataMacro);
            }
        }
        #endregion Private Methods

        #region private tools
        /// <summary>
        /// Turns a curve into a 3D polyline. Vertices whose radius is below 0.0001 in magnitude are
        /// copied as straight vertices. An arc vertex is replaced by the tessellated arc to the
        /// next vertex, leaving out the arc's last point because the next vertex supplies it. An
        /// arc on the final vertex has no end point and is dropped. A null curve gives null.
        /// </summary>
        private static GeometrieManager.GeoObjectPolyline3D CreatePolyLineFromGeoCurve(IFGeometricCurveComplex geometricCurve)
        {
            if (geometricCurve == null) return null;

            List<CommonDataLineVertex> LineList = new List<CommonDataLineVertex>();

            for (int m = 0; m < geometricCurve.IFGetVertexCount(); m++)
            {
                CommonDataLineVertex tempVertex = new CommonDataLineVertex();
                IFGeometricCurveVertex tempOriginalVertex = geometricCurve.IFGetVertexAt(m);
                if (Math.Abs(tempOriginalVertex.Radius) < 0.0001)
                {
                    // keine Bogencharmonie
                    tempVertex.X = tempOriginalVertex.X;
                    tempVertex.Y = tempOriginalVertex.Y;
                    tempVertex.Z = tempOriginalVertex.Z;
                    tempVertex.Radius = tempOriginalVertex.Radius;
                    tempVertex.Is3D = tempOriginalVertex.Is3D;
                    LineList.Add(tempVertex);
                }
                else
                {
                    if (m + 1 >= geometricCurve.IFGetVertexCount()) continue;
                    // Border-Vertices mit Bogencharmonie
                    IFGeometricCurveVertex nextOriginalVertex = geometricCurve.IFGetVertexAt(m + 1);
                    GeometrieManager.GeoArc myArc = new GeometrieManager.GeoArc();
                    myArc.Create(tempOriginalVertex.X, tempOriginalVertex.Y, nextOriginalVertex.X, nextOriginalVertex.Y, tempOriginalVertex.Radius);

                    GeometrieManager.GeoObjectPolyline3D tempPolygon = new GeometrieManager.GeoObjectPolyline3D();
                    // AddArc receives both end heights, plus the same 5 and 0.02 arguments that
                    // the preview drawing uses.
                    bool ret = tempPolygon.AddArc(myArc, tempOriginalVertex.Z, nextOriginalVertex.Z, 5, 0.02, false, false);

                    for (int n = 0; n < tempPolygon.PL.Count - 1; n++)
                    {
                        GeometrieManager.GeoPoint3D tempPoint = tempPolygon.PL[n];
                        LineList.Add(new CommonDataLineVertex(new CommonDataNamedPoint(tempPoint.X, tempPoint.Y, tempPoint.Z)));
                    }
                }
            }
            return CommonDataNamedLine.CreatePolyline3D(LineList);
        }

        /// <summary>
        /// Sums the XY distances between consecutive points, ignoring Z; fewer than two points give
        /// 0. For example, (0,0), (3,4), (3,10) give 5 + 6 = 11.
        /// </summary>
        internal static double getLength2D(List<GeometrieManager.GeoPoint3D> pointList)
        {
            double dist = 0;
            if (pointList.Count <= 1) return dist;
            for (int i = 1; i < pointList.Count; i++)
            {
                dist += GeometrieManager.GeoTool.Get().CoordDistance2D(pointList[i - 1].X, pointList[i - 1].Y, pointList[i].X, pointList[i].Y);
            }
            return dist;
        }
        #endregion private tools
    }
}
