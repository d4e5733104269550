/*
 * Animates a construction schedule in a 3D view. SortParts wraps every part of currentGroup's
 * plains in a sortPart, sorts them and gives each plain its own quantity group.
 * drawSituationAtDate then redraws the whole scene for one date: it clears the view, draws the
 * terrain, and classifies each part as before, during or after its construction. It colours or
 * hides each volume by that class and adds its quantities to the group totals. DrawSimulation and
 * changeTime call it for each entry of ConstrDateSteps, which has to be set first.
 * GetConstructionTimeSteps can supply those dates.
 */
using solvino;
using ObreDex;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
namespace zendaZa.garvotor_bauabschnitte
{
    public class BauabschnittConstructionSimulation
    {
        /// <summary>
        /// Terrain drawn first on every pass in startColor; when null, no terrain is drawn.
        /// </summary>
        public zalroRia.TriangulationContainer urgelaende;

        public DateTime startDate = DateTime.Now;
        public DateTime endDate = DateTime.Now;
        /// <summary>
        /// Only raised by setEndDate, so it ends up holding the latest finish date of any part
        /// drawn so far.
        /// </summary>
        public DateTime endOfCalculation = DateTime.MinValue;

        public lorlaZa.graphicDataSourceModule _GI;
        public Color startColor = Color.LimeGreen;
        public Color inWorkCol = Color.Magenta;

        /// <summary>
        /// Each SortParts call appends one group per plain, and only clearMasses empties this list.
        /// </summary>
        public List<quantityAtDateGroup> qtoListAll = new List<quantityAtDateGroup>();
        public Bauabschnitt_MainGroup currentGroup;
        public Bauabschnitt_Plain actPlain;
        
        /// <summary>
        /// Index into ConstrDateSteps used by changeTime; any value below zero means the scene is
        /// shown before construction starts.
        /// </summary>
        private int actDateStep = 0;
        public List<DateTime> ConstrDateSteps;
        public DateTime actDate;
        /// <summary>
        /// Rebuilt by SortParts; it sets the drawing order and is the source for
        /// GetConstructionTimeSteps.
        /// </summary>
        List<sortPart> partList = new List<sortPart>();
        /// <summary>
        /// Cleared on every pass. It gets one entry per drawn volume, so a part with three visible
        /// volumes appears three times.
        /// </summary>
        public List<string> partListDone = new List<string>();

        private Color AfterExvacCol = System.Drawing.Color.Brown;

        /// <summary>
        /// Checked before each date step of DrawSimulation; setting it to false ends the loop at
        /// the next step.
        /// </summary>
        public bool runSumulation = true;

        #region construction span
        /// <summary>
        /// Counts both ends: a start of 1 March and an end of 3 March give 2 + 1 = 3 days. The cast
        /// truncates partial days.
        /// </summary>
        public int constructionSpanDays
        {
            get
            {
                return (int)(endDate - startDate).TotalDays  + 1;
            }
        }

        /// <summary>
        /// Unlike constructionSpanDays it does not add one, and it is negative when actDate lies
        /// before startDate.
        /// </summary>
        public int actSpanDays
        {
            get
            {
                return (int)((actDate - startDate).TotalDays);
            }
        }
        public string constructionSpanAsText
        {
            get
            {
                return startDate.ToShortDateString() + " - " + endDate.ToShortDateString();
            }
        }
        public string constructionDateAsText
        {
            get
            {
                return "at date: " + actDate.ToShortDateString();
            }
        }
        #endregion construction span
        public IReadOnlyCollection<Bauabschnitt_MainGroup> GlobalMainGroups
        {
            get
            {
                return BauabschnittData._Instance.MainGroupList;
            }
        }
        public void setEndDate(DateTime actEnd)
        {
            if (actEnd > endOfCalculation)
                endOfCalculation = actEnd;
        }

        /// <summary>
        /// Draws five days before the start, so every part is in the before-construction state.
        /// Only demolition volumes, the existing structures, become visible. The result is false
        /// when a volume has no ComponentType.
        /// </summary>
        public bool drawStartSituation()
        {
            partListDone.Clear();
            DateTime d = startDate.AddDays(-5);

            List<zalroRia.VolumeObject3D> flyVols ;
            return drawSituationAtDate(d, out flyVols);
        }
        /// <summary>
        /// Both ends are inclusive. A part running from 1 May to 5 May is whileConstr at a deadline
        /// of 5 May and afterConstr on 6 May. A part whose finish lies before its start goes
        /// straight from beforeConstr to afterConstr. unknown is never returned.
        /// </summary>
        private timeState GetState(sortPart sPart, DateTime deadLine)
        {
            if(sPart.myPart.IStartDate > deadLine)
                return timeState.beforeConstr;
            
            if(sPart.myPart.IStartDate <= deadLine )
                if (sPart.myPart.IFinishDate >= deadLine)
                    return timeState.whileConstr;      
            
            return timeState.afterConstr;
        }

        #region callenderedSimulation
        public enum timeState
        {
            beforeConstr,
            whileConstr,
            afterConstr,
            unknown
        }
        public delegate void BerechnungDurchgefuehrt();
        public event BerechnungDurchgefuehrt BerechnungsEvent;
        /// <summary>
        /// Does nothing without a subscriber. With one, it raises the event, redraws, pumps pending
        /// window messages so the view updates, and then blocks for one second between animation
        /// frames.
        /// </summary>
        public void OnBerechnungDurchgefuehrt()
        {
            if (BerechnungsEvent != null)
            {
                BerechnungsEvent();
                this._GI.RedrawAll();
                System.Windows.Forms.Application.DoEvents();
                System.Threading.Thread.Sleep(1000);
            }
        }

        public void changeDate(DateTime deadLine)
        {
            draw3DGraphic3D(deadLine);
        }

        /// <summary>
        /// Draws the scene for the date without the fly-out animation of demolished volumes.
        /// </summary>
        public void draw3DGraphic3D(DateTime deadLine)
        {
            List<zalroRia.VolumeObject3D> flyOutVolumes;
            bool result = drawSituationAtDate(deadLine, out flyOutVolumes);

            _GI.RedrawAll();
        }
        #endregion callenderedSimulation


        /// <summary>
        /// Run after currentGroup is set and before any drawing, since drawing only walks partList.
        /// </summary>
        public void SortParts()
        {
            quantityAtDateGroup currQTO = null;
            partList.Clear();
            sortPart sPart;
            zalroRia.VolumeObject3D vol;
                foreach (var Plains in currentGroup.Plains)
                {
                    currQTO = new quantityAtDateGroup();
                    qtoListAll.Add(currQTO);
                    foreach (var itPart       
                        in Plains.PartAreas)
                        {

                            sPart = new sortPart(itPart.IStartDate);
                            sPart.myPart = itPart;
                            sPart.myGroup = currQTO;
                    partList.Add(sPart);
                        }
                }
            partList.Sort();
            foreach (sortPart sit in partList)
            {
                foreach (VolumeDescription vit in sit.myPart.CreatedVolumes)
                {
                    vit.GetVolume3D(out vol);
                    // A volume that cannot be registered for quantity input stops the whole sort
                    // with an exception naming the volume.
                    if (!callator.TC_QTO_VolumeObjects.TestOrCreateExtendedContainer(ref vol))
                        throw new Exception(vol._Name + "\r\n Das Volumen konnte für die Qto-Eingabe nicht erweitert werden!");

                }
            }
        }

        public void clearMasses()
        {
            qtoListAll.Clear();
        }
        void setOriginState()
        {
            drawStartSituation();
            _GI.RedrawAll();
        }
        /// <summary>
        /// Going forward stops at the last index. Going back from index 0 reaches -1 and shows the
        /// start situation, and further back steps keep showing it. With three dates, index 2
        /// forward leaves everything unchanged.
        /// </summary>
        public void changeTime(bool moveForwards)             // INCREMENT AND DECREMENT TIME ADVANCEMENT THROUGH THE ANIMATION
        {
           
            if (moveForwards)
            {
                if (this.actDateStep >= ConstrDateSteps.Count - 1)
                    return;
            }
            if (!moveForwards)
            {
                if (this.actDateStep == -1)
                {
                    setOriginState();
                    return;
                }
            }

            if (moveForwards)
                actDateStep++;
            else
                actDateStep--;

            if (actDateStep < 0)
            {
                setOriginState();
                return;
            }
            actDate = ConstrDateSteps[actDateStep];
            changeDate(actDate);
        }
        /// <summary>
        /// Only sets actDate to startDate plus daySpan days; nothing is redrawn.
        /// </summary>
        public void setDate(int daySpan)
        {
            actDate = startDate;
            actDate = actDate.AddDays(daySpan);
        }

        /// <summary>
        /// Frame sequence: the start situation, then startDate with a fly-out, then each date step
        /// with a fly-out, then a final frame five days after the last step, when every scheduled
        /// part counts as finished. It stops early when runSumulation is false or a draw pass
        /// fails.
        /// </summary>
        public void DrawSimulation(lorlaZa.graphicDataSourceModule _GI, Bauabschnitt_MainGroup Mgroup)
        {
            if (!drawStartSituation())
                return;
            OnBerechnungDurchgefuehrt();
            List<zalroRia.VolumeObject3D> flyOutVolumes;
            bool result = drawSituationAtDate(startDate,out flyOutVolumes);
            FlyOut(flyOutVolumes);
            OnBerechnungDurchgefuehrt();
            foreach (var adit in ConstrDateSteps)
            {
                if (!runSumulation)
                {
                    return;
                }
                if (!drawSituationAtDate(adit, out flyOutVolumes))
                    return;

                FlyOut(flyOutVolumes);
                OnBerechnungDurchgefuehrt();
            }
            if (ConstrDateSteps.Count > 0)
            {
                drawSituationAtDate(ConstrDateSteps.Last().AddDays(5),out flyOutVolumes);
                OnBerechnungDurchgefuehrt();

            }
        }
        /// <summary>
        /// Draws the terrain with a fresh default material and the start colour.
        /// </summary>
        void showUrgel()
        {
            if (urgelaende != null)
            {
                GARVOTORMaterial m = new GARVOTORMaterial();
                urgelaende.drawObjectOnly3D(_GI.GL, urgelaende, m, startColor, QuantityTypes.Undefined, 0);
            }
        }

        /// <summary>
        /// Collects each distinct finish date once. Parts with a finish year before 2000, such as
        /// an unset DateTime, are left out, and the dates are not sorted here.
        /// </summary>
        public System.Collections.Generic.List<DateTime> GetConstructionTimeSteps()
        {
            
            HashSet<DateTime> dateSteps = new HashSet<DateTime>();
            foreach (zendaZa.garvotor_bauabschnitte.sortPart it in partList)
            {
                if (it.myPart.IFinishDate.Year >= 2000)
                {
                    if (!dateSteps.Contains(it.myPart.IFinishDate))
                        dateSteps.Add(it.myPart.IFinishDate);
                }
            }
            return dateSteps.ToList<DateTime>();
        }
        /// <summary>
        /// Uses only parts whose finish year is 2000 or later. If none qualify, startDate stays at
        /// DateTime.MaxValue and endDate at DateTime.MinValue.
        /// </summary>
        public void getConstrTimeSpan()
        {
            startDate = DateTime.MaxValue;
            endDate = DateTime.MinValue;
            foreach (var plit in currentGroup.Plains)
            {
                foreach (var partIt in plit.PartAreas)
                {
                    if (partIt.IFinishDate.Year >= 2000)
                    {
                        if (partIt.IStartDate < startDate)
                            startDate = partIt.IStartDate;
                        if (partIt.IFinishDate > endDate)
                            endDate = partIt.IFinishDate;
                    }
                }
            }
        }

        /// <summary>
        /// Lifts all volumes together by 5 units per frame until the counter taken from the first
        /// volume's minimum Z has risen 100 units. That is 20 frames at 80 ms each, about 1.6
        /// seconds, with messages pumped so the view refreshes.
        /// </summary>
        void FlyOut(List<zalroRia.VolumeObject3D> volumes)
        {
            if(volumes.Count < 1)
                return;
            var minZ = volumes[0]._Container.GetMinimumZ();
            double finalZ = minZ + 100;
            double speedZ = 5;
            while(minZ < finalZ)
            {
                foreach (var volIt in volumes)
                {
                   volIt._Container.MoveZ(speedZ);
                    var erg = volIt._Container.drawObjectOnly3D(_GI.GL, volIt, volIt._Material);
                }
                _GI.RedrawAll();
                minZ += speedZ;
                System.Threading.Thread.Sleep(80);
                System.Windows.Forms.Application.DoEvents();
            }
        }

        /// <summary>
        /// All volumes are collected first and drawn afterwards. A part volume without a
        /// ComponentType aborts the pass with a message after the terrain is already drawn, and
        /// none of the part volumes are drawn.
        /// </summary>
        public bool drawSituationAtDate(DateTime deadLine, out List<zalroRia.VolumeObject3D> flyOutVolumes)
        {
            partListDone.Clear();
            _GI.GL.Clear();
            flyOutVolumes = new List<zalroRia.VolumeObject3D>();
            
            List<SimulationDrawBuffer> drawBuffer = new List<SimulationDrawBuffer>();
           
            showUrgel();

            foreach (var sit in partList)
            {
                List<zalroRia.VolumeObject3D> tmpVols;
                foreach (var vit in sit.myPart.CreatedVolumes)
                {
                    if (vit.ComponentType == null)
                    {
                        var res = garvotorMessageBox.ShowMessage("Bitte aktualisieren Sie das Bauteil im Editor.", "Fehler", null);
                        return false;
                    }
                }
                drawBuffer.AddRange(GetVolumesToDraw(sit, deadLine, out tmpVols));
                flyOutVolumes.AddRange(tmpVols);
            }
            foreach (var dbit in drawBuffer)
            {
                drawSinglePart(dbit.Volume, dbit.VolumeDescr, dbit.SortPart, dbit.DrawGroupByType, dbit.Z_Offset);
            }
                return true;
        }

        /// <summary>
        /// Before construction, only demolition volumes appear, opaque and raised 0.05. During
        /// construction, parts shorter than one hour look finished; others get translucent
        /// inWorkCol, and non-earthwork demolition without the transparency flag is deep-cloned
        /// into the fly-out list. After construction, earthwork demolition turns brown and sinks
        /// 0.05, other demolition is hidden, and new work shows its material colour.
        /// </summary>
        private List<SimulationDrawBuffer> GetVolumesToDraw(sortPart sPart, DateTime deadLine, out List<zalroRia.VolumeObject3D> flyOutVolumes)
        {
          
            flyOutVolumes = new List<zalroRia.VolumeObject3D>();
            var result = new List<SimulationDrawBuffer>();
            bool drawEle = false;
            QuantityTypes drawGroupType = QuantityTypes.Undefined;
            double zOffset = 0;
            zalroRia.VolumeObject3D v = null;
            {
                var state = GetState(sPart, deadLine);
                foreach (var it in sPart.myPart.CreatedVolumes)
                {
                    // drawEle and zOffset are reset for each volume, so hiding one volume does not
                    // hide the remaining volumes of the part.
                    drawEle = true;
                    zOffset = 0;
                    var res = it.GetVolume3D(out v);
                    if (state == timeState.beforeConstr)
                    {
                        drawGroupType = QuantityTypes.Undefined;

                        if (it.IsDemolition)
                        {
                            v._OverrideColor = System.Drawing.Color.FromArgb(255, v._Material._Farbe);
                            zOffset = 0.05;
                        }
                        else
                            drawEle = false;

                    }
                    else if (state == timeState.whileConstr)
                    {
                        // A part from 08:00 to 08:30 lasts 0.5 hours, so it is drawn in its opaque
                        // material colour.
                        if((sPart.myPart.IFinishDate - sPart.myPart.IStartDate).TotalHours < 1)
                        {
                            v._OverrideColor = System.Drawing.Color.FromArgb(255, v._Material._Farbe);
                        }
                        else
                        {
                        if (it.IsDemolition)
                        {
                            if (it.ComponentType.Gewerk == solsaBex.garvotor_interface_oberbauten3D_Definition.GewerkTyp.Erdarbeiten)
                            {
                                drawGroupType = QuantityTypes.Undefined;
                            }
                            else
                            {
                                if (!it.IsDemolitionTransparency)
                                    flyOutVolumes.Add(caldero.SerializationTool.DeepClone<zalroRia.VolumeObject3D>(v));
                            }
                        }
                        else
                        {
                                drawGroupType = QuantityTypes.Undefined;
                        }
                            // Alpha 125 of 255 makes the in-progress volume roughly half
                            // transparent.
                            v._OverrideColor = Color.FromArgb(125, inWorkCol);
                    }
                    }
                else
                {
                    if (it.IsDemolition)
                    {
                        if (it.ComponentType.Gewerk == solsaBex.garvotor_interface_oberbauten3D_Definition.GewerkTyp.Erdarbeiten)
                        {
                            drawGroupType = QuantityTypes.Undefined;
                            v._OverrideColor = System.Drawing.Color.FromArgb(255, AfterExvacCol);
                            zOffset = -0.05;
                        }
                        else
                        {
                            drawEle = false;
                        }
                    }
                    else
                    {
                        v._OverrideColor = System.Drawing.Color.FromArgb(255, v._Material._Farbe);
                        }
                }

                if (drawEle)
                {
                            result.Add(new SimulationDrawBuffer()
                            {
                                Volume = v,
                                VolumeDescr = it,
                                SortPart = sPart,
                                DrawGroupByType = drawGroupType,
                                Z_Offset = zOffset
                            });
                            // In-progress parts are recorded as their text plus "_inBau" and
                            // finished parts by sortPart.ToString(). Volumes drawn before
                            // construction are not recorded.
                            if (state == timeState.whileConstr)
                                partListDone.Add(sPart.myPart.IText + "_inBau");
                            else if (state == timeState.afterConstr)
                                partListDone.Add(sPart.ToString());
                    }
                }
            }
            return result;
        }
        /// <summary>
        /// Draws one volume, then adds its volume and total ground area to its plain's running
        /// totals. It records those totals at the part's finish date through addValues and moves
        /// endOfCalculation forward. Each pass adds again, because this method never resets the
        /// totals.
        /// </summary>
        void drawSinglePart(zalroRia.VolumeObject3D vol, VolumeDescription vd, sortPart vpart, QuantityTypes drawGroupType, double zOffset)
        {
            quantityAtDate actQTO = null;
            quantityAtDate actQTA = null;

            var res = vol._Container.drawObjectOnly3D(_GI.GL, vol, vol._Material, vol._OverrideColor, drawGroupType, zOffset);

            actQTO = new quantityAtDate();
            actQTA = new quantityAtDate();

            vd.GetTriangleAreas(out var areaGroundTotal, out var areaGroundToExcav, out var areaGroundToFill);
            vpart.myGroup.actTotalVol += vd.Volume;
            vpart.myGroup.actTotalArea += areaGroundTotal;

            actQTO.ActTime = vpart.myPart.IFinishDate;
            actQTA.ActTime = vpart.myPart.IFinishDate;

            setEndDate(vpart.myPart.IFinishDate);

            actQTO.ActVal = vpart.myGroup.actTotalVol;
            actQTA.ActVal = vpart.myGroup.actTotalArea;

            vpart.addValues(actQTA, actQTO);
        }
    }
}
