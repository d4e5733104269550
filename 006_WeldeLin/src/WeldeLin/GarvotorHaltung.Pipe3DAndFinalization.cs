/*
 * Turns a sewer pipe run's axis and profile into 3D geometry and keeps its lists of finished
 * sections. The axis is either swept as one triangulated volume, or cut into parts at station
 * limits. It can also be broken into single pipe pieces with bends, taken from pipe manager data
 * or worked out from a construction length. Helper methods build the cross-section outline, the
 * heights where the pipe passes through the manhole walls, and the pipe's table ID, OZ and areas.
 * The rest keeps the planned and real finalization lists: it checks that sections join up, chains
 * them, backs them up and restores them, and reads AZ IDs to decide what is still open.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using solvino.drareTra;
using DevExpress.XtraEditors;
using zendaZa.Interactive;
using solsaBex;
using ObreDex;
using zalroRia;
using solvino;
using lorlaZa;
using WeldeLin.toolClasses;
using GeometrieManager;
using System.Xml.Serialization;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.Automation;

namespace WeldeLin 
{
    #region GarvotorHaltung


    public partial class GarvotorHaltung : weldelinObjekt, garvotor_interface_drawable, garvotor_interface_grip, IComparable<GarvotorHaltung>,
                          IRegenerateLocalGraphic, solvino.CalleVia.ICalleViaImportUpdatable, IGuidingLines
    {

        #region member variables

        #region variables for anchor- end endpoints of pipe axis and pipe part


        #endregion
        #region variables for calculating pipe reference to manholes
        #endregion
        #endregion


        #region object methods

        #region initial oriented methods

        #region internal object methods

        #region axis part
        /// <summary>
        /// Builds a polyline from startPoint (or the first stationed vertex if null) up to station
        /// sL.stat (or rohrEndeStation if sL is null). It returns the point where the part ends
        /// through endPoint. endPoint stays null when no vertex reaches the end station. Example:
        /// stations 0, 5, 12 with no start point and el = 8 give the vertices at 0 and 5, then a
        /// point interpolated 3 units past 5, with station 8.
        /// </summary>
        private GeoObjectPolyline3D CreateAxisPart(List<StationedPoint> stationedAxis, StationLimit sL, StationedPoint startPoint, out StationedPoint endPoint)
        {
            endPoint = null;
            GeoObjectPolyline3D retval = new GeoObjectPolyline3D();
            double sl = 0;
            if (startPoint != null)
            {
                sl = startPoint.Station;
            }
            double el = this.rohrEndeStation;
            if (sL != null)
            {
                el = sL.stat;
            }

            if (startPoint == null)
            {
                retval.PL.Add(stationedAxis[0].Point3D);
            }
            else
            {
                retval.PL.Add(startPoint.Point3D);
            }

            // Only vertices strictly beyond the start station are used, so the vertex at the start
            // itself is not added twice after the start point.
            for (int i = 0; i < stationedAxis.Count; i++)
            {
                StationedPoint point = stationedAxis[i];
                if (point.Station > sl)
                {
                    // A vertex lying within STATION_DISTANCE_TOLERANCE of the end station becomes
                    // the end point itself, so no interpolated point is added next to it.
                    if (Math.Abs(point.Station - el) < STATION_DISTANCE_TOLERANCE)
                    {
                        endPoint = stationedAxis[i];
                        retval.PL.Add(endPoint.Point3D);
                        break;
                    }
                    else if (point.Station > el && i > 0) // we found an interpolated point on pipe
                    {
                        // The end falls inside segment i-1..i. The new point sits at distance el
                        // minus the previous station along that segment and gets station el. The i
                        // > 0 check keeps index i-1 valid.
                        endPoint = new StationedPoint(GeoTool.Get().InterpolPoint3D(stationedAxis[i - 1].Point3D, stationedAxis[i].Point3D, el - stationedAxis[i - 1].Station), el);
                        retval.PL.Add(endPoint.Point3D);
                        break;
                    }
                    else //standart
                    {
                        // Intermediate vertices are copied from middleAxis at the same index i,
                        // not from stationedAxis.
                        retval.PL.Add(this.middleAxis.PL[i].createCopy());
                    }
                }
            }
            return retval;
        }
        #endregion axis part

        #region pipe as 3D cylinder
        /// <summary>
        /// creates an 3d object for a pipe that is just one single line without delta z
        /// it is not a regular 
        /// </summary>
        public void CreateREB_Pipe3D(PipeSectionTool pst = null)
        {
            // Old cylinders are dropped first, so each call rebuilds calcCylinders3D from scratch.
            this.calcCylinders3D.Clear();
            GeoObjectPolyline3D locAxis = null;
            // In the unsplit case the first and last middleAxis vertices are left out of the
            // cylinder. Their spans still count towards the station sum in createSingleREB_Pipe3D.
            int startIndex = 1;
            int endIndex = this.middleAxis.PL.Count - 2;
            if (pst != null)
            {
                if (pst.limitList.Count > 0) // if we have a splitting tool list, create seperate geoms for every part
                {
                    List<StationedPoint> sA = this.GetStationedAxis();
                    StationedPoint startP = null;
                    GeoObjectPolyline3D partAxis = null;
                    foreach (StationLimit sL in pst.limitList)
                    {
                        // startP is passed in and received back. After each call it holds the end
                        // of the part just built, which becomes the start of the next part.
                        partAxis = this.CreateAxisPart(sA, sL, startP, out startP);
                        if (partAxis != null)
                        {
                            // Each part is built over all of its vertices (0..Count-1), is marked
                            // partial, and carries the OZ of the limit (sL.prevOZ).
                            this.createSingleREB_Pipe3D(partAxis, 0,  partAxis.PL.Count -1, startP.Station, true,  sL.prevOZ);
                        }
                        else 
                        {
                            GARVOTOR_errorList._Instance.addError(string.Format(@"GarvotorHaltung.CreateREB_Pipe3D: für Haltung '{0}' konnte keine Rohrlänge gefunden werden", this));
                            return;
                            
                        }
                    }
                    // The remainder runs from the last limit to the pipe end (sL null means
                    // rohrEndeStation) and takes pst.lastSectionOz.
                    if (startP != null)
                    {
                        GeoObjectPolyline3D partPipe = this.CreateAxisPart(sA, null, startP, out startP);
                        if (partPipe != null)
                        {
                            this.createSingleREB_Pipe3D(partPipe, 0, partPipe.PL.Count - 1, RohrEndeStation, true, pst.lastSectionOz);
                        }
                        else
                        {
                            GARVOTOR_errorList._Instance.addError(string.Format(@"GarvotorHaltung.CreateREB_Pipe3D: für Haltung '{0}' konnte keine Rohrlänge gefunden werden", this));
                            return;
                        }
                    }
                }
                else
                {
                    // With no limits or no tool, a copy of the whole axis is swept from station 0
                    // with the pipe's own OZ.
                    locAxis = this.middleAxis.CreateCopy();
                    this.createSingleREB_Pipe3D(locAxis, startIndex, endIndex, 0, false, PipeOZ);
                }
            }
            else  //create pipe in default form
            {
                locAxis = this.middleAxis.CreateCopy();
                this.createSingleREB_Pipe3D(locAxis, startIndex, endIndex, 0, false, PipeOZ);
            }
            // The formula properties are defined again once the cylinders are rebuilt.
            bool res = this.FormulaManager.DefineProperties();
        }
        
        /// <summary>
        /// Sweeps the profile outline along locAxis[startIndex..endIndex] into a triangulated
        /// volume. It then adds the volume to calcCylinders3D as a pipe3D. Each kept vertex gets
        /// its X/Y and the pipe bottom height at its running station. If locAxis is empty, an error
        /// is logged and nothing is added.
        /// </summary>
        public void createSingleREB_Pipe3D(GeoObjectPolyline3D locAxis, int startIndex, int endIndex, double station, bool isPartial, string OZ)
        {
            if (locAxis.PL.Count < 1)
            {
                GARVOTOR_errorList._Instance.addError(this.ToString() + @": Haltung hat fehlern in der Axis!, 3D Rohr-Geom wird nicht erstellt");
                return;
            }
            Color pipeColor = this.GetPipeColor();
            VolumeWiederlagerTool triTool = null; 
            triTool = new VolumeWiederlagerTool();
            triTool.SetCapCreation(false, false);
            triTool.iniAxisForAddingPoints();
            double x1 = ((GeoPoint)locAxis.PL[0]).X;
            double y1 = ((GeoPoint)locAxis.PL[0]).Y;
            double z = 0;
            int counter = 0;
            int index = 0;
            // These are cross-section slots in the volume tool's own axis. They count from 0 over
            // the kept vertices only, not middleAxis indices.
            List<int> crossSectionsIndices = new List<int>();
            
            // make sure the station is arround the invert depth of pipe not bottom of cylinder
            if(isPartial && manhole1.ManholeType == GarvotorSchacht.schachtTypeList.rund)
                station += manhole1.BasisDurchmesser / 2.0;

            // The station grows by the 2D distance from the previous vertex, so heights follow
            // plan length, not 3D length. Example: station 0 and vertices at (0,0), (3,4), (3,10)
            // give stations 0, 5 and 11.
            foreach (GeoPoint P in locAxis.PL)
            {
                if (index > 0)
                {
                    station += GeoTool.Get().CoordDistance2D(x1, y1, P.X, P.Y);
                }

                // Vertices outside the index range still add to the station, so kept vertices get
                // their true station along the axis.
                if (index >= startIndex && index <= endIndex)
                {
                    z = getPipeBottomAtStation(station);
                    triTool.addAxisPoint(P.X, P.Y, z);
                    crossSectionsIndices.Add(counter);
                    counter++;
                }
                x1 = P.X;
                y1 = P.Y;
                index++;
            }
            bool success = triTool.AxisDef.CreateGeomByDef();

            triTool.StartObjectCreation(@"REB1-Rohr_3D-", pipeColor, null);
            GeoObjectPolyline crossSection = this.getProfileArea();

            // The outline is placed with its vertical origin at the Z of the first middleAxis
            // vertex. The returned value then selects that outline for every cross section below.
            int checkCreateCross = triTool.CreateCrossSectionCreationByPolyline(crossSection, new GeoPoint(0, ((GeoPoint)middleAxis.PL[0]).Z));

            // This is the half width plus the side wall. Example: breite 300 and wandstKaempf 50
            // give 0.15 + 0.05 = 0.2 on both sides of each cross section.
            double distance = this.breite / 2000.0 + this.wandstKaempf / 1000.0;

            foreach (int crossIndex in crossSectionsIndices)
            {
                triTool.CreateCrossSectionAtStation(checkCreateCross, crossIndex, distance, distance);
            }
            bool success2 = triTool.CreateTriangulation(false);
            
            
            pipe3D locPipe3D = new pipe3D(pipeColor, this, isPartial? @"REB1-Rohr_3D_PartStart" : @"REB1-Rohr_3D");
            // If the 3D length cannot be measured, a warning is shown and the pipe3D is still
            // stored, with totalLength left unset.
            try
            {
                locPipe3D.totalLength = locAxis.GetLength3D(startIndex, endIndex);
            }
            catch (Exception)
            {
                DialogResult res = garvotorMessageBox.ShowMessage(@"Die Länge des Rohres ist nicht überprüfbar! Das hat folgende weitere Objekte zu bedeuten: " + ToString(), "Achtung",null);
            }
            locPipe3D.OZ = @OZ;
            // The pipe3D keeps only the triangle container of the new volume object.
            locPipe3D.TriangleContainer = triTool.CurrentVolumeObject._Container;
            this.calcCylinders3D.Add(locPipe3D);
        }
        #endregion pipe as 3D cylinder

        /// <summary>
        /// Builds the outer outline of the pipe profile, walls included, and turns it into a
        /// polyline with the arc setting 7.0. Egg and mouth profiles get width Breite +
        /// 2·wandstKaempf and height Hoehe + WandstaerkeSohle + wandstScheitel.
        /// </summary>
        public GeoObjectPolyline getProfileArea()
        {
            GeoConnectedCurve cs = null;
            if (this.profilTyp == ProfilePipeTypes.Kreis)
            {
                cs = new GeoConnectedCurve();
                // For a circle, two half arcs of radius r, from (-r, x) to (r, x) and back, close
                // a full circle centred at height x, which is half of hoehe/1000. Example: hoehe
                // 400, breite 300, wall 50 give a centre at 0.2 and radius 0.2.
                double x = this.hoehe / 2000.0;
                double r = this.breite / 2000.0 + this.wandstKaempf / 1000.0;
                cs.AddCurvesAddArc(-r, x, r, x, r);
                cs.AddCurvesAddArc(r, x, -r, x, r);
                
            }
            else if (this.profilTyp == ProfilePipeTypes.Ei)
            {
                cs = specialProfiles._Instance.createNormalEggProfile(0, this.Breite + 2 * this.wandstKaempf, this.Hoehe + this.WandstaerkeSohle + this.wandstScheitel, 0);
            }
            else if (this.profilTyp == ProfilePipeTypes.Maul)
            {
                string message = "";
                cs = specialProfiles._Instance.createMouthProfile(0, this.Breite + 2 * this.wandstKaempf, this.Hoehe + this.WandstaerkeSohle + this.wandstScheitel, 0, out message);
            }
            else if (this.profilTyp == ProfilePipeTypes.Rechteck)
            {
                // For a rectangle the outline comes back through the out parameter cs. The
                // method's return value is not used here.
                GeoConnectedCurve locCurve = specialProfiles._Instance.createRectangleProfile(0, this, 0, out cs);
            }
            return cs.CreatePolylineWithArc(7.0);
        }
        #region single pipes
        /// <summary>
        /// adds a single straight pipe between two points
        /// </summary>
        /// <param name="gp1">start point of the pipe</param>
        /// <param name="gp2">end point of the pipe</param>
        /// <param name="pipeColor"></param>
        /// <param name="length"></param>
        /// <param name="Type"></param>
        private void AddSinglePipe(GeoPoint3D gp1, GeoPoint3D gp2, Color pipeColor, double length, PipeTypes Type)
        {
            // Every single pipe goes into both pipeObjList and pipeList3D, so the two lists stay
            // in step.
            this.pipeObjList.addPipeWithSortIndex(new PipeObject(length, Type));
            SewerPipe3D locPipe3D = null;
            locPipe3D = new SewerPipe3D(this, gp1, gp2, pipeColor, length, Type);
            pipeList3D.Add(locPipe3D);
        }

        public Color GetPipeColor()
        {
            entwTypeList dwt = this.GetDewateringTypeParent();
            Color pipeColor = this.GetColorByType(dwt);
            return pipeColor;
        }
        private GeoPoint3D GetCenterAtStation(double station)
        {
            double localStat = 0;
            GeoPoint3D gp = GetPipeBottomPointAtStation(station, out localStat);
            // Half of hoehe/1000 is added to the bottom point to reach the centre line. Example:
            // hoehe 400 lifts the point by 0.2.
            gp.Z += hoehe / 2000.0;
            return gp;

        }
        /// <summary>
        /// Rebuilds pipeList3D from the lengths already stored in pipeObjList. It lays them end to
        /// end from RohrAnfangStation and joins the centre points at each piece's start and end
        /// station. pipeObjList itself is not changed, and the method returns true.
        /// </summary>
        private  bool CreateSinglePipesByList()
        {
            pipeList3D.Clear();
            bool result = this.CreatePipeGeom();
            Color pipeColor = this.GetPipeColor();
            double locStat = this.RohrAnfangStation;
            foreach (PipeObject pObj in this.pipeObjList.PipeList)
            {
                SewerPipe3D locPip3D = null;
                // Example: start station 0.5 with lengths 2 and 3 gives pieces over stations
                // 0.5–2.5 and 2.5–5.5.
                GeoPoint3D gp1 = this.GetCenterAtStation(locStat);
                GeoPoint3D gp2 = this.GetCenterAtStation(locStat + pObj.Length);
                locPip3D = new SewerPipe3D(this,  gp1, gp2, pipeColor,  pObj.Length, pObj.getPipeType());
                pipeList3D.Add(locPip3D);
                locStat += pObj.Length;
            }
            return true;
        }
        #region hard coded pipe attached to pipe manager
        /// <summary>
        /// Pipe manager data, when present, decides the piece lengths. Otherwise the pieces are
        /// worked out from the axis and the construction length of the pipe type.
        /// </summary>
        public bool CreateSinglePipes3D()
        {
            if (this.pipeObjList.HasPipeManagerData())
                return this.CreateSinglePipesByList();
            else
                return this.CreateSinglePipesAuto();
            
        }
        /// <summary>
        /// Splits the 3D axis into segments and fills each one with standard-length pieces. The run
        /// starts with a socket (GelenkMuffe), ends with a spigot (GelenkSpitzende), and has a bend
        /// (Bogen) at each inner vertex. It returns false when the pipe table gives no construction
        /// length, and throws when the axis has fewer than two points.
        /// </summary>
        private bool CreateSinglePipesAuto()
        {
            this.ClearPipeLis2D3D();
            // get axis
            Color pipeColor = this.GetPipeColor();
            // Without an ID the pipe is first looked up in, or added to, the global pipe list, so
            // that the construction length can be read.
            if (this.PipeID < 1)
            {
                this.FindOrAddPipeInGlobalList();
            }
            double containerLength;
            double pipeLen = clsPipeTools.getPipeConstrLength(this.PipeID, out containerLength);
            if (pipeLen == 0.0)
            {
                GARVOTOR_errorList._Instance.addError2D("Leitung kann nur hart kodiert vergeben werden!", midPoint, ISL_ErrorTyp.Fehler);
                return false;
            }
            // Bend pieces are a quarter of a standard piece. Example: pipeLen 2.0 gives bends 0.5
            // long.
            double locLength = pipeLen / 4;
            GeoObjectPolyline3D pipeAxis = TotalPipeAxis3D;
            if (pipeAxis.PL.Count < 2)
            {
                throw new Exception("Rohrachse nicht verfügbar");
            }
            List<PipeSegment> points = new List<PipeSegment>();
            for (int i = 1; i < pipeAxis.PL.Count; i++)
            {
                points.Add(new PipeSegment(pipeAxis.PL[i - 1], pipeAxis.PL[i]));
            }
            // A straight axis with one segment needs no bends, only socket and spigot ends.
            if (points.Count == 1)
            {
                List<PipeTypeContainer> cont = points[0].GetPipeContainer(new PipeTypeContainer(PipeTypes.GelenkMuffe, containerLength), pipeLen, new PipeTypeContainer(PipeTypes.GelenkSpitzende, containerLength));
                if (cont.Count > 0)
                {
                    this.CreateSinglePipesSection(pipeColor, cont, pipeLen);
                }
            }
            else
            {
                // These first values serve segment 0: socket at the start, bend at the far end.
                // Inner segments have bends at both ends, and the last has a bend then a spigot.
                PipeTypeContainer pL = new PipeTypeContainer(PipeTypes.GelenkMuffe, containerLength);
                PipeTypeContainer pH = new PipeTypeContainer(PipeTypes.Bogen, locLength);
                for (int i = 0; i < points.Count; i++)
                {
                    if (i > 0 && i < points.Count - 1)
                    {
                        pL = new PipeTypeContainer(PipeTypes.Bogen, locLength);
                        pH = new PipeTypeContainer(PipeTypes.Bogen, locLength);
                    }
                    else if (i == points.Count - 1)
                    {
                        pL = new PipeTypeContainer(PipeTypes.Bogen, locLength);
                        pH = new PipeTypeContainer(PipeTypes.GelenkSpitzende, containerLength);
                    }
                    List<PipeTypeContainer> cont = points[i].GetPipeContainer(pL, pipeLen, pH);
                    if (cont.Count > 0)
                    {
                        this.CreateSinglePipesSection(pipeColor, cont, pipeLen);
                        // pH is a bend only before the last segment, so points[i + 1] exists here.
                        // The kink joins the last two piece points to the point locLength into the
                        // next segment.
                        if (pH.PipeType == PipeTypes.Bogen)
                        {
                            SewerPipe3D locKink = clsPipeCreation.GetKinkedPipe(this, new List<InterfacePointBase>() { cont[cont.Count - 2].Point, cont.Last().Point, points[i + 1].GetFollwingPoint(locLength) }, this.pipeList3D.Last().TriangleContainer, pipeColor, PipeTypes.Bogen, this.BreiteM, this.AussenDurchmesserInM);
                            this.AddSpecialPipe(locKink);
                        }
                    }
                }
            }
            return true;
        }  
        /// <summary>
        /// Turns the container points of one segment into pipes between each pair of neighbours. A
        /// segment with just two points becomes one pipe whose length is the measured distance.
        /// defaultLength is not read.
        /// </summary>
        private void CreateSinglePipesSection(Color pipeColor, List<PipeTypeContainer> pipeContainers, double defaultLength)
        {
            if (pipeContainers.Count == 2)
            {
                this.AddSinglePipe(pipeContainers.First().Point, pipeContainers.Last().Point, pipeColor, pipeContainers.First().Point.DistanceTo(pipeContainers.Last().Point), pipeContainers.First().PipeType);
                return;
            }
            for (int m = 0; m < pipeContainers.Count - 1; m++)
            {
                // Pieces shorter than 0.15, or whose end points are under 0.01 apart, only raise a
                // message and are not added.
                if (pipeContainers[m].Length < 0.15)
                {
                    DialogResult res0 =  garvotorMessageBox.ShowMessage(string.Format(@"Rohr: '{0}', Abschnitt '{1}' hat Länge von nur '{2}' Meter! (Evtl. fehlerhafte Node-Liste aus Zeichnung!)", this, m, pipeContainers[m].Length), "Achtung", null);
                }
                else if (pipeContainers[m].Point.DistanceTo(pipeContainers[m + 1].Point) < 0.01)
                {
                    DialogResult res1 = garvotorMessageBox.ShowMessage(string.Format(@"Rohr: '{0}', Abschnitt '{1}' hat Länge von nur '{2}' Meter! (Evtl. fehlerhafte Node-Liste aus Zeichnung!)", this, m, pipeContainers[m].Length), "Achtung", null);
                }
                else if (pipeContainers[m].PipeType != PipeTypes.Bogen)// create start
                {
                    // Bend-type pieces are skipped here, because bends are added separately as
                    // kinked pipes through AddSpecialPipe.
                    this.AddSinglePipe(pipeContainers[m].Point, pipeContainers[m + 1].Point, pipeColor, pipeContainers[m].Length, pipeContainers[m].PipeType);
                }
            }
        }
        /// <summary>
        /// Records a ready-made pipe, such as a bend, in both lists, the same way AddSinglePipe
        /// does.
        /// </summary>
        private void AddSpecialPipe(SewerPipe3D pipe)
        {
            this.pipeObjList.addPipeWithSortIndex(new PipeObject(pipe.Length, pipe.Type));
            this.pipeList3D.Add(pipe);
        }
        #endregion 
        #endregion



        /// <summary>
        /// Sets the points where the pipe leaves the two manhole walls. Plan positions are worked
        /// out only while haltungsanfangSA is still at X = 0 and Y = 0. The heights are always
        /// recalculated.
        /// </summary>
        public void calcPipeHightOutsideOfManhole()
        {
            if (this.haltungsanfangSA.X == 0) //newly created pipe
            {
                if (this.haltungsanfangSA.Y == 0)
                {
                    GeoPoint hA = new GeoPoint();
                    hA.X = this.haltungsanfang.X;
                    hA.Y = this.haltungsanfang.Y;
                    GeoPoint hE = new GeoPoint();
                    hE.X = this.haltungsende.X;
                    hE.Y = this.haltungsende.Y;
                    // hA and hE are passed by ref, and the changed hE gives the plan position of
                    // the start wall point. hE is then reset to the pipe end before the end wall
                    // point is worked out.
                    GeoTool.Get().LineChangeLength(ref hA, ref hE, 0, -(this.haltungslaenge - Manhole1.Wandstaerke));
                    this.haltungsanfangSA.X = hE.X;
                    this.haltungsanfangSA.Y = hE.Y;
                    hE.X = this.haltungsende.X;
                    hE.Y = this.haltungsende.Y;
                    bool success = GeoTool.Get().LineChangeLength(ref hA, ref hE, 0, -(Manhole2.Wandstaerke));
                    this.haltungsendeSA.X = hE.X;
                    this.haltungsendeSA.Y = hE.Y;
                }
            }
            // The heights follow the straight grade from start to end. Example: Z 100 to 99 over
            // 50 with walls 0.2 gives 99.996 at the start wall and 99.004 at the end wall.
            this.haltungsanfangSA.Z = this.haltungsanfang.Z + (haltungsende.Z - haltungsanfang.Z) / haltungslaenge * Manhole1.Wandstaerke;
            this.haltungsendeSA.Z = this.haltungsanfang.Z + (haltungsende.Z - haltungsanfang.Z) / haltungslaenge * (haltungslaenge - Manhole2.Wandstaerke);
        }


        /// <summary>
        /// checks whether the pipe starts at the manhole with the given number
        /// </summary>
        /// <returns></returns>
        public bool isPipeIn_GARVOTORDirection(string manholeName1)
        {
            // The pipe counts as running in this direction only when its first manhole has the
            // given number.
            if (manhole1.Nummer.Equals(manholeName1))
            {
                return true;
            }
            return false;
        }
        #region period and finalization
        /// <summary>
        /// Counts as finalized if the real flag is set or if any planned section exists.
        /// </summary>
        public override bool getIsFinalized()
        {
            if (this.IsFinalizedReal)
            {
                return true;
            }
            else
            {
                if (this.finalList.Count > 0)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
        }
        public void zoomToMe()
        {
            this.ZoomToMe(true, true);
        }
        public override void SetExtends(bool clearExtends)
        {
            // The extents object is shared program-wide, so without clearExtends the pipe's end
            // points only widen what is already there.
            GeoExtents extends = WeldeLin.Get()._Extends;
            if (clearExtends)
            {
                extends.Init();
            }
            bool isNewExtend1 = extends.ExtendByCoord(this.haltungsanfang.X, this.haltungsanfang.Y);
            bool isNewExtend2 = extends.ExtendByCoord(this.haltungsende.X, this.haltungsende.Y);
        }

        public override IEnumerable<InterfacePointBase> GetCheckPoints()
        {
            return new List<InterfacePointBase>() { this.haltungsanfang, this.haltungsende };
        }

        /// <summary>
        /// checks if there is a partial calculation && if this defined inside the printed preiod
        /// </summary>
        /// <returns></returns>
        public bool IsPartialInPeriod()
        {
            // True only when an open real section lies fully inside the print period, both bounds
            // inclusive.
            GARVOTOR_FinalizationReal section = null;
            if (!IsPartialCalculation(out section))
            {
                return false;
            }
            if (section.fromDate >= WeldeLin.Get().printPeriod.start)
            {
                if (section.toDate <= WeldeLin.Get().printPeriod.end)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Account changes in the calculation! return the last open section for e.g. COEU-calculation if exist
        /// </summary>
        /// <param name="section"></param>
        /// <returns></returns>
        public bool IsPartialCalculation(out GARVOTOR_FinalizationReal section)
        {
            section = null;
            // The open section is looked for only while the object filter shows finalized objects.
            // Otherwise section stays null and the result is false.
            if (WeldeLin.Get().ObjectFilterType == ObjectFilterTypes.finalized)
            {
                if (this.HasOpenSection(out section))
                {
                    return true;
                }
            }
            return false;
        }

        public bool IsLastCalculation()
        {
            // Requires both at least one real section and a finalized pipe.
            if (this.finalListReal.Count > 0)
            {
                if (TestIsFinalized())
                {
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// Removes AZ's-ID from finalized works
        /// </summary>
        /// <param name="azID"></param>
        public void DeleteAZ(string azID)
        {

            // An empty azID clears the AZ of every real section and of the pipe itself. Any other
            // value clears only entries that match it exactly.
            foreach (GARVOTOR_FinalizationReal obj in this.finalListReal)
            {
                if (azID == string.Empty)
                {
                    obj.Azid = "";
                }
                else if (azID != String.Empty)
                {
                    if (azID == obj.Azid)
                    {
                        obj.Azid = "";
                    }
                }
            }

            if (azID == string.Empty)
            {
                this.AzID = "";
            }
            else if (azID != String.Empty)
            {
                if (azID == this.AzID)
                {
                    this.AzID = "";
                }
            }

        }

        /// <summary>
        /// open section at deadline
        /// </summary>
        /// <param name="deadline"></param>
        /// <returns></returns>
        public double stationAtDeadline(DateTime deadline)
        {
            // Scans the planned sections from the end and returns toStat of the last one ending
            // strictly before the deadline. It returns 0.0 if none does or the list is empty.
            for (int i = this.finalList.Count - 1; i > -1; i--)
            {
                if (this.finalList[i].toDate < deadline)
                {
                    return this.finalList[i].toStat;
                }
            }
            return 0.0;
        }
        /// <summary>
        /// Returns the last open section for e.g. COEU-calculation if exist, account changes in the calculation
        /// </summary>
        /// <param name="lastSection"></param>
        /// <returns></returns>
        public bool IsPartialFinalized(out GARVOTOR_FinalizationReal lastSection)
        {
            // A fully finalized pipe gives false. Otherwise the last real section, if there is
            // one, is returned as the open one.
            lastSection = null;
            if (TestIsFinalized())
            {
                return false;
            }
            if (this.finalListReal.Count > 0)
            {
                lastSection = this.finalListReal.Last();
                return true;
            }
            return false;
        }

        /// <summary>
        /// if it is finalized, but without no AZ that means it is ready to be calculated
        /// or all sections have no AZ
        /// </summary>
        /// <returns></returns>
        public override bool IsReadyButNotCalculated()
        {
            // A finalized pipe is ready when its link has no AZ. An unfinalized one is ready when
            // any real section still lacks an AZ.
            if (TestIsFinalized())
            {
                if (this.cLink.Azid == string.Empty)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            else if (this.finalListReal.Count > 0)
            {
                int dummy;
                GARVOTOR_FinalizationReal tmp = GetFirtsWithoutAZ(out dummy);
                if (tmp != null)
                {
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// the pipe has at least one finalized section, that is not calculated
        /// it will be returned in out parameter
        /// </summary>
        /// <param name="openSection"></param>
        /// <returns></returns>
        public bool HasOpenSection(out GARVOTOR_FinalizationReal openSection)
        {
            int dummy;
            openSection = GetFirtsWithoutAZ(out dummy);
            if (openSection != null)
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// test philosophy: as soon as one object without az is found, all others objects have to have data
        /// 1. not calculated section exist, we will return the first, and we have to know which section number will be changed
        /// </summary>
        /// <returns></returns>
        public GARVOTOR_FinalizationReal GetFirtsWithoutAZ(out int counter)
        {
            // counter ends as the index of the first section with an empty AZ, or as the list
            // length if all sections have one.
            counter = 0;
            GARVOTOR_FinalizationReal openSection = null;
            foreach (GARVOTOR_FinalizationReal finalSection in this.finalListReal)
            {
                if (finalSection.Azid == string.Empty)
                {
                    openSection = finalSection;
                    break;
                }
                counter++;
            }
            return openSection;
        }
        public void removeFromFinalList(GARVOTOR_Finalization locF, FinalType fType)
        {
            bool sucess = GetTempList(fType).Remove(locF);
        }
        public void testAndEditFinalList(FinalType fType)
        {

            // Chains the sections, so each one starts where the one before ended. Example:
            // sections 0–10 and 12–20 become 0–10 and 10–20. The dates are chained the same way.
            List<GARVOTOR_Finalization> sections = GetTempList(fType);
            if (sections.Count < 2)
            {
                return;
            }
            for (int i = 1; i < sections.Count; i++)
            {
                sections[i].fromDate = sections[i - 1].toDate;
                sections[i].fromStat = sections[i - 1].toStat;
            }
        }
        /// <summary>
        /// The real type uses GetBAseList(), and any other type uses the planned finalList.
        /// </summary>
        private List<GARVOTOR_Finalization> GetTempList(FinalType fType)
        {
            if (fType == FinalType.real)
            {
                return this.GetBAseList();
            }
            else
            {
                return this.finalList;
            }
        }
        public GARVOTOR_Finalization GetNewFinalInstance(FinalType fType)
        {
            if (fType == FinalType.real)
            {
                return new GARVOTOR_FinalizationReal();
            }
            else
            {
                return new GARVOTOR_Finalization();
            }
        }
        /// <summary>
        /// Returns copies made with CreateCopy, so later edits to the live list do not reach the
        /// backup.
        /// </summary>
        public List<GARVOTOR_Finalization> GetBackUpFinal(FinalType fType)
        {
            List<GARVOTOR_Finalization> retVal = new List<GARVOTOR_Finalization>();
            List<GARVOTOR_Finalization> tmp = GetTempList(fType);
            for (int i = 0; i < tmp.Count; i++)
            {
                retVal.Add(tmp[i].CreateCopy());
            }
            return retVal;
        }

        /// <summary>
        /// The real list only takes GARVOTOR_FinalizationReal items; a plain instance makes the
        /// cast throw.
        /// </summary>
        public void RestoreBackup(List<GARVOTOR_Finalization> bckUpList, FinalType fType)
        {
            if (fType == FinalType.real)
            {
                this.finalListReal.Clear();
                for (int i = 0; i < bckUpList.Count; i++)
                {
                    this.finalListReal.Add((GARVOTOR_FinalizationReal)bckUpList[i]);
                }
            }
            else //planed
            {
                // The planned list takes the backup items as they are, with no cast.
                this.finalList.Clear();
                for (int i = 0; i < bckUpList.Count; i++)
                {
                    this.finalList.Add(bckUpList[i]);
                }
            }
        }


        /// <summary>
        /// Adds a section only if it continues the list. The first must not start after station 0,
        /// and later ones must start within STATION_DISTANCE_TOLERANCE of the previous toStat. On
        /// rejection, mssg holds the reason. A null period returns false with an empty message.
        /// </summary>
        public bool AddFinalPeriod(GARVOTOR_Finalization newPeriod, FinalType fType, out string mssg)
        {
            mssg = "";
            // The check runs against GetTempList(fType), while a real period is appended to
            // finalListReal and must be a GARVOTOR_FinalizationReal for the cast to succeed.
            List<GARVOTOR_Finalization> locBackup = GetTempList(fType);
            if (newPeriod == null)
            {
                return false;
            }
            if (locBackup.Count == 0)
            {
                if (newPeriod.fromStat > 0)
                {
                    mssg = "Die neue Befahrung muss von Station NULL starten!";
                    return false;
                }
            }
            else if (locBackup.Count > 0)
            {
                if (Math.Abs(locBackup.Last().toStat - newPeriod.fromStat) > STATION_DISTANCE_TOLERANCE)
                {
                    mssg = "Die neue Befahrung muss von den vorherigen Befahrungen bis zum Rohr ende gehen!";
                    return false;
                }
            }
            if (fType == FinalType.planed)
            {
                this.finalList.Add(newPeriod);
            }
            else
            {
                this.finalListReal.Add((GARVOTOR_FinalizationReal)newPeriod);
            }
            return true;
        }

        #endregion

        /// <summary>
        /// returns the manhole at the other end of the pipe
        /// </summary>
        /// <param name="s1"></param>
        /// <returns></returns>
        public GarvotorSchacht getNextManhole(GarvotorSchacht s1, out bool isAgainstConstrDir)
        {
            // Any manhole other than Manhole1, even one not on this pipe, returns Manhole1 and is
            // treated as against the construction direction.
            if (s1.Equals(this.Manhole1))
            {
                isAgainstConstrDir = false;
                return this.Manhole2;
            }
            else
            {
                isAgainstConstrDir = true;
                return this.Manhole1;
            }
        }

        public void FindOrAddPipeInGlobalList()
        {
            // Matches on manufacturer, material, profile type, width and height. A miss adds a new
            // pipe, stores its ID and logs a warning.
            DataRow row = clsPipeTools.getPipeRowByValues(this.pipeManufactor, this.material, this.profilTyp.ToString(), this.breite, this.hoehe);
            if (row == null)
            {
                this.PipeID = global::WeldeLin.WeldeLin.Get().AddPipeToList(this.Material, breite, hoehe, profilTyp, pipeManufactor, WandstaerkeKaempfer, wandstSohle, wandstScheitel);
                string descr = clsPipeTools.getPipeDescr(this.pipeManufactor, this.material, this.profilTyp.ToString(), this.breite, this.hoehe);
                GARVOTOR_errorList._Instance.addWarning(this.ToString() + @": das Rohr existiert nicht in der globalen Liste! das Rohr: " + descr + @" wurde hinzugefügt!");
            }
            else
            {
                this.PipeID = int.Parse(row[@"ID"].ToString());
            }
        }


        public void SetCurrentPipeOZ()
        {
            // When positions are kept per object, the OZ comes from the object's own Rohr type,
            // not from the pipe table.
            if (WeldeLin.Get().isPositionAtObjects)
            {
                this.PipeOZ = this.GetIndividualOZByType(isl_mengenTypen.Rohr);
                return;
            }
            DataRow[] rows = null;
            // Single quotes are doubled so that text values cannot end the quoted DataTable.Select
            // string too early.
            string materialFilter = this.Material == null ? null : this.Material.Replace("'", "''");
            // The manufacturer is part of the filter only when it is not empty. A null
            // manufacturer still lands here and becomes Hersteller = ''.
            if (this.PipeManufactor != @"")
            {
                string manufactorFilter = this.PipeManufactor == null ? null : this.PipeManufactor.Replace("'", "''");
                rows = WeldeLin.Get().dtOptionsPipeList.Select(@"Material = '" + materialFilter + @"' AND profilTyp = '" + this.profilTyp.ToString() + @"' AND Breite = " + this.breite.ToString() + @" AND Hoehe = " + this.hoehe.ToString() + @" AND Hersteller = '" + manufactorFilter + @"'");
            }
            else
            {
                rows = WeldeLin.Get().dtOptionsPipeList.Select(@"Material = '" + materialFilter + @"' AND profilTyp = '" + this.profilTyp.ToString() + @"' AND Breite = " + this.breite.ToString() + @" AND Hoehe = " + this.hoehe.ToString());
            }
            // The first matching row sets the OZ. With no match, PipeOZ keeps its earlier value.
            if (rows.Length > 0)
            {
                this.PipeOZ = rows[0][@"OZ"].ToString();
            }
        }
        /// <summary>
        /// Returns the pipe's cross-section area and splits it into a lower segment and the rest
        /// above it. Without a table value it falls back to π·d²/4 rounded to 3 places. Example:
        /// outer width 0.4 gives 0.126.
        /// </summary>
        public Double GetPipeAreas(out Double lowerPartArea, out Double topArea)
        {
            lowerPartArea = 0.0;
            topArea = 0.0;
            Double pipeArea = clsPipeTools.getPipeAreaFromTable(this.pipeID);
            if (pipeArea == 0)
            {
                pipeArea = Math.Round(Math.PI * Math.Pow(this.AussenBreiteInM, 2) / 4.0, 3);
            }
            // With the cover-only setting and a stored bottom area above 0, that area is returned,
            // and both out values stay 0.
            if (WeldeLin.Get().ummantelungsTyp == WeldeLin.coverType.nurUmmantelung)
            {
                double bottomArea = 0;
                this.getPipeAreaFromList(out bottomArea);
                if (bottomArea > 0)
                {
                    pipeArea = bottomArea;
                    return pipeArea;
                }
            }
            double minAngle = Math.PI / 2.0;
            if (!WeldeLin.Get().isSupportAngle90)
                minAngle = Math.PI * 2.0 / 3.0;
            // This is the circle segment below the support angle θ: r²/2·(θ − sin θ), with θ as
            // 90° or 120°. Example: d 0.4 and θ π/2 give 0.02·0.5708 ≈ 0.011, and a top of 0.126 −
            // 0.0114 ≈ 0.115.
            lowerPartArea = Math.Pow(this.AussenBreiteInM / 2.0, 2) / 2.0 * (minAngle - Math.Sin(minAngle));//flaecheDN
            topArea = pipeArea - lowerPartArea;
            lowerPartArea = Math.Round(lowerPartArea, 3);
            topArea = Math.Round(topArea, 3);
            return pipeArea;
        }
        public bool isPipeToEdit()
        {
            // In edit mode the user is told that only the yearly shares can be changed, and false
            // blocks the edit.
            if (this.isEditMode)
            {
                DialogResult result = garvotorMessageBox.ShowMessage("In dieser Haltung besteht die Möglichkeit nur die Einzeljahre (Verhältnisanteile) zu bearbeiten. Bevor diese Möglichkeit genutzt wird ist es erforderlich die Haltungsanteile wie geforder anzupassen.", "Achtung",null);
                return false;
            }
            return true;
        }
        #region IComparable methods

        #endregion IComparable methods

        #region regular toString methods

        #endregion


        #endregion

        #endregion

        #endregion
    }
    #endregion HaltungLight
}
