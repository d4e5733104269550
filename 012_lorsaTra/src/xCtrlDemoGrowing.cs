/*
 * A WinForms control that animates how a volume body is cut away step by step along an alignment
 * axis and replays that in a 3D view. The user first picks an axis, a body, machine models, ground
 * horizons, a start date, a speed and a load capacity. Start then validates the input, cuts the
 * body at evenly spaced stations, schedules material inputs from the step volumes and plays the
 * steps frame by frame while the machine models move along the axis. The selected axis, the
 * working body, the station range and the construction activity are fields shared by all of these
 * steps, and the trackbar and Show button later replay the stored steps without cutting again.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using ObreDex;
using DevExpress.XtraEditors;
using lorlaZa;
using solsaBex;
using valtenia.VectorGeometry;
using GeometrieManager;
using zendaZa;
using zendaZa.TriangleCutOperation;
using DevExpress.XtraEditors.Controls;
using static AchsManager.Data;
using zendaZa.garvotor_bauabschnitte;
using zendaZa.ixderen.Koerper3DFunctions.BAP;
using fennoNor;
using solvino.zalroRia.TriangleCutOperation;
using solvino.zalroRia;
using zalroRia;
using caldero;
using bridaVik;
using bridaVik.DataStructures;
using caltaBex;
using ixderen;
using galnono;

namespace lorsaTra
{
    public class xCtrlDemoGrowing : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// Null until an axis with at least two stations is selected; butStart_Click refuses to run
        /// while it is null.
        /// </summary>
        private AxisObject currentAxis = null;
        /// <summary>
        /// The body being cut. CreateSubVolumes replaces it with the trimmed body when the start
        /// station is above zero, and it keeps that value until the volume combo is changed again.
        /// </summary>
        private VolumeObject3D currentObj = null;
        private ConstructionAction constructionActivity = null;
        /// <summary>
        /// Station range of the run: taken from the first and last axis station, and startStat is
        /// overwritten from the station text field.
        /// </summary>
        private double startStat = 0;
        private double endStat = 0;
        /// <summary>
        /// Set by GetTotalSteps to the real spacing between cut stations and passed to every step.
        /// </summary>
        private double stepLength = 0;
        private double speedMsec = 0;
        /// <summary>
        /// Capacity of one load as parsed from the dumper field.
        /// </summary>
        private double dumperVol = 0;
        /// <summary>
        /// Running total of load capacity already scheduled, compared against each step's volume to
        /// decide when another input is needed.
        /// </summary>
        private double usedumperVol = 0;
        /// <summary>
        /// Top of the body's height range, used to place input and debug arrows above the model.
        /// </summary>
        private double maxModelZ = 0;

        private int totalSteps = 0;

        /// <summary>
        /// Target station spacing per step; with 1, a span from 0 to 120 gives 120 steps.
        /// </summary>
        private int precisionDivisor = 1;

        public graphicDataSource graphicConnection = new graphicDataSource();

        /// <summary>
        /// Module whose GL context receives all drawing in this control; it stays null until
        /// setGraphic runs from the Load handler.
        /// </summary>
        public graphicDataSourceModule _GI = null;
        /// <summary>
        /// Machine models are copies built when a combo entry is chosen, so moving them never moves
        /// the stored originals.
        /// </summary>
        LocatedVolumeObject3D paver = null;
        LocatedVolumeObject3D vehicle = null;

        /// <summary>
        /// When set, ground heights for the machines are read from this horizon; the second horizon
        /// is drawn only while this one is set.
        /// </summary>
        dgmHorizon subHorizon = null;
        dgmHorizon soilHorizon = null;

        public xCtrlDemoGrowing()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Registers the 3D control's data view both with the connection and with a new standard
        /// module, whose GL is used by every draw call below.
        /// </summary>
        public void setGraphic()
        {
            graphicConnection.AddDataView(this.graphicControl3D1.GetDataView(), true, false);
            _GI = graphicConnection.AddStandardModule();
            _GI.MainDataSource.AddDataView(graphicControl3D1.GetDataView(), true, false);
        }


        private void xCtrlDemoGrowing_Load(object sender, EventArgs e)
        {
            // Setting SelectedIndex below fires comboAxis_SelectedIndexChanged, which fills the
            // station range from the first axis.
            foreach (AxisObject item in AchsManager.Data._Instance.listOfAxes)
            {
                comboAxis.Properties.Items.Add(item);
            }
            if (comboAxis.Properties.Items.Count > 0)
            {
                comboAxis.SelectedIndex = 0;
            }


            // Plain volume objects become candidate bodies; located objects are excluded here and
            // offered as machines by FillComboMachines.
            foreach (VolumeObject3DStorageItem item in VolumeObjectStorage.Default.FetchItemsOfAllTypes())
            {
                if (!(item.VolumeObject3D is LocatedVolumeObject3D))
                {
                    this.comboVolume.Properties.Items.Add(item.VolumeObject3D);
                }
            }

            FillComboMachines();

            // The same horizon list fills both horizon combos, so either horizon can be chosen
            // from any entry.
            this.comboSubHorizon.Properties.Items.AddRange(dgmModuleInterface._Instance.GetHorizonList());
            this.comboSoilHorizon.Properties.Items.AddRange(dgmModuleInterface._Instance.GetHorizonList());
            if (comboVolume.Properties.Items.Count > 0)
            {
                comboVolume.SelectedIndex = 0;
            }

            this.dateEditStart.EditValue = DateTime.Now;
            this.textEditSpeed.EditValue = 3.5;

            // Runs last so the graphic module exists before any later handler draws into _GI.
            setGraphic();
        }


        private void FillComboMachines()
        {
            // Each located object is offered in both machine combos; the selection handlers build
            // separate copies, so one model can serve as both paver and vehicle.
            foreach (VolumeObject3DStorageItem item in VolumeObjectStorage.Default.FetchItemsOfAllTypes())
            {
                if (item.VolumeObject3D is LocatedVolumeObject3D)
                {
                    this.comboVehicle.Properties.Items.Add(item.VolumeObject3D);
                    this.comboPaver.Properties.Items.Add(item.VolumeObject3D);
                }
            }
        }

        private void comboAxis_SelectedIndexChanged(object sender, EventArgs e)
        {
            currentAxis = (AxisObject)this.comboAxis.SelectedItem;
            // A range needs two stations. With stations 0, 50 and 120 the run covers 0 to 120 and
            // the station field shows 0; with fewer stations the axis is rejected and cleared.
            if (currentAxis.AxisStations.Count > 1)
            {
                this.textEditStation.EditValue = currentAxis.AxisStations[0].StationValue;
                startStat = currentAxis.AxisStations[0].StationValue;
                endStat = currentAxis.AxisStations.Last().StationValue;
            }
            else
            {
                this.comboAxis.ErrorText = "Achse nicht korrekt";
                currentAxis = null;
            }
        }

        private void comboVolume_SelectedIndexChanged(object sender, EventArgs e)
        {
            currentObj = (VolumeObject3D)this.comboVolume.SelectedItem;
        }


        private void butStart_Click(object sender, EventArgs e)
        {
            usedumperVol = 0; //initial, weil erstmals immer einer gebraucht wird
            // Inputs from an earlier run are cleared before validation, so a rejected start also
            // empties them.
            if (constructionActivity != null)
            {
                constructionActivity.ClearMaterialInputs();
            }
            // Every check runs before returning so all missing fields are flagged at once.
            bool error = false;
            if (currentAxis == null)
            {
                comboAxis.ErrorText = "Achse wurde nicht ausgewählt!";
                error = true;
            }
            if (currentObj == null)
            {
                comboVolume.ErrorText = "Achse wurde nicht ausgewählt!";
                error = true;
            }

            // A cleared date field leaves EditValue null, which is rejected here as well.
            if (dateEditStart.EditValue == null || (DateTime)dateEditStart.EditValue == DateTime.MinValue)
            {
                dateEditStart.ErrorText = "Achse wurde nicht ausgewählt!";
                error = true;
            }
            if (error)
                return;

            // When parsing fails, the start is rejected instead of running with a zero load.
            bool isValid = garvotorFormat.TryParse(textEditDumperVol.Text, out dumperVol);
            if (!isValid)
            {
                textEditDumperVol.ErrorText = "Dumpervolumen ist ungültig!";
                return;
            }
            // The speed field's EditValue is cast to double, which the Load handler ensures by
            // setting 3.5.
            speedMsec = ConstructionActivity.GetSpeedMs((double)this.textEditSpeed.EditValue);
            // A fresh activity per run; the following calls must keep this order because each
            // needs the steps or inputs the previous one created.
            constructionActivity = new ConstructionAction("TestActivity", ConstructionWorkTypes.cut, (DateTime)this.dateEditStart.EditValue, null);
            CreateSubVolumes();
            CalculateAllDeliveries();
            Ini3D();
            ShowSimualtion();
        }

        /// <summary>
        /// Linear interpolation over the range: start 10, end 130, 120 steps, step 30 gives 10 +
        /// 120·30/120 = 40. Step 0 yields startStat and step totalSteps yields endStat.
        /// </summary>
        private double GetStationAtStep(int step)
        {
            return startStat + (((endStat - startStat) * step) / (totalSteps));
        }

        private int GetTotalSteps()
        {
            // Truncates toward zero, so the spacing is stretched to fill the span: 0 to 120.5 with
            // divisor 1 gives 120 steps of about 1.004 each.
            int totalSteps = (int)((endStat - startStat) / precisionDivisor);
            stepLength = (endStat - startStat) / totalSteps;
            return totalSteps;
        }

        private void CreateSubVolumes()
        {
            // Old steps are removed so a repeated run does not append to earlier ones.
            constructionActivity.ClearSteps();
            GeometrieManager.GeoObjectPolyline cutLine;
            double actStation = 0;
            totalSteps = GetTotalSteps();

            ToolCutOutVolume tool = null;
            VolumeObject3D volumeObject3DMinus = null;

            ToolCutOutVolume toolMinus = new ToolCutOutVolume();
            List<Bauabschnitt_ConstructionProperty> constructionPropertyList = new List<Bauabschnitt_ConstructionProperty>();
            Bauabschnitt_ConstructionProperty constrBase = new Bauabschnitt_ConstructionProperty();
            constrBase.VolumeInfo = new CuttableVolumeObject(currentObj, CuttableBody.CuttableTypes.Volume);

            // The height range is computed once from the whole body and used for every cut, so
            // each cutting shell spans the full body height.
            var zExtends = TC_stampOutCreation.GetZExtends(new List<TriangulationContainer>() { currentObj._Container });
            double minZ = zExtends.min;
            double maxZ = zExtends.max;
            this.maxModelZ = maxZ;

            GeometrieManager.GeoLine lineAtStation = new GeometrieManager.GeoLine();
            GeometrieManager.GeoPoint pointOnAchse = new GeometrieManager.GeoPoint();

            //Bei Vollanlagerung wichtig. Präfix-Kreuzung
            if (startStat > 0)
            {
                // CreateLineAtStation fills lineAtStation with the cross line at the station and
                // pointOnAchse with the point on the axis.
                bool found = currentAxis.InternalAxis.CreateLineAtStation(startStat, 10, 10, ref lineAtStation, ref pointOnAchse);
                // This line runs from SP to EP, while the lines in the loop run from EP to SP.
                cutLine = new GeometrieManager.GeoObjectPolyline(lineAtStation.SP, lineAtStation.EP);
                currentObj = CutAtLine(cutLine, minZ, maxZ);
                if (currentObj == null)
                    throw new ArgumentException("Umklappung für die Präfix-Abschnitte funktioniert nicht!Bitte Station an den Startpunkt der Achse verschieben.");
            }

            // Added here but never read again in this method.
            constructionPropertyList.Add(constrBase);

            this.Cursor = Cursors.WaitCursor;
            GeometrieManager.GeoLine cutLineToDumper = new GeometrieManager.GeoLine();
            // Runs from 1 to totalSteps−1, so no cut is made at the start or end station: 120
            // steps produce at most 119 cuts.
            for (int i = 1; i < totalSteps; i++)
            {
                //wenn der Präfix funktioniert hat, dann mit der aktualisierten currentObj aus if weiter
                actStation = GetStationAtStep(i);
                //Wichtig, wenn der Abschnitt totalSteps durch precisionDivisor 
                //teilbar ist
                if (actStation > startStat)
                {
                    bool found = currentAxis.InternalAxis.CreateLineAtStation(actStation, 10, 10, ref lineAtStation, ref pointOnAchse);
                    // Cutplane horizontal dargestellt für Abgrenzung (korrekt für Volumenberechnung) 
                    //SP ist außerhalb && EP innerhalb des Volumens
                    cutLine = new GeometrieManager.GeoObjectPolyline(lineAtStation.EP, lineAtStation.SP);

                    volumeObject3DMinus = null;
                    tool = null;
                    // Each cut is taken from the whole current body, not from the previous step's
                    // result.
                    volumeObject3DMinus = CutAtLine(cutLine, minZ, maxZ);
                    // cutLineToDumper is overwritten on every iteration, so each step receives the
                    // result of CreateCopy instead of the shared instance.
                    cutLineToDumper.SP.@set(pointOnAchse);
                    cutLineToDumper.EP.@set(lineAtStation.EP);
                    // A station whose cut fails is skipped, so the step count can be lower than
                    // totalSteps−1.
                    if (volumeObject3DMinus != null)
                    {
                        constructionActivity.AddStep(volumeObject3DMinus, cutLineToDumper.CreateCopy(), actStation, stepLength, speedMsec);
                    }
                }
            }
            this.Cursor = Cursors.Default;

            // The trackbar gets one position per stored step plus one extra at Maximum, which
            // trackBarTime_MouseUp uses for the finished state.
            trackBarTime.Properties.Maximum = constructionActivity.Steps.Count;
            this.trackBarTime.Enabled = true;
        }

        private VolumeObject3D CutAtLine(GeoObjectPolyline cutLine, double minZ, double maxZ)
        {
            VolumeObject3D returnObject = null;

            TriangleCutOptions options = new solvino.zalroRia.TriangleCutOperation.TriangleCutOptions();
            options.SaveIntersection = true;


            options.ShowGraphicDebug = false;


            // Builds a shell along the cut line between the given heights and cuts it against a
            // fresh copy of the body's container, so the triangulation of currentObj is never
            // changed by the cut.
            VolumeObject3D object3DMinus = TC_stampOutCreation.GetPseudoVolumeShell(minZ, maxZ, 1, cutLine);
            TriangulationContainer working_containerCopy = new TriangulationContainer();
            working_containerCopy.CopyData(this.currentObj._Container);
            TriangleCutResult isectResultSet;
            // Returns null when TryCreateCut reports failure; otherwise the intersection volume.
            // The string only labels the call and includes the control.
            if (TriangleCut.TryCreateCut(object3DMinus._Container, working_containerCopy, options, string.Format("TriangleCut über ConstructionSchaedritteDLL.cs ctrl = {0}", this), out isectResultSet))
            {
                returnObject = isectResultSet.VolumeObjectIntersect;
            }

            return returnObject;
        }



        private void Ini3D()
        {
            // A placeholder step at the entered station that carries the whole body; drawing it
            // with SceneSituations.no shows the body without moving any machine.
            ActionStep arbitraryActionStep = new ActionStep(null, (double)this.textEditStation.EditValue);
            arbitraryActionStep.LinkedVol = currentObj;
            this.DrawSingleSituation(arbitraryActionStep, SceneSituations.no);
            this._GI.RedrawAll();
            // Lets the view repaint before the long playback starts.
            Application.DoEvents();
        }

        private void CalculateAllDeliveries()
        {
            // Rereads the start station from the field, which needs its EditValue to be a double.
            this.startStat = (double)textEditStation.EditValue;

            // The first load is always booked at the start station. With capacity 10 this sets the
            // booked total to 10 before any step is checked.
            usedumperVol = usedumperVol + this.dumperVol;

            DateTime firstTime = (DateTime)dateEditStart.EditValue;

            constructionActivity.AddMaterialInput(this.startStat, firstTime.ToString(), GetDumperLocation(this.startStat)).CreateArrow();
            foreach (ActionStep item in constructionActivity.Steps)
            {
                // Steps with almost no volume go through a mesh repair with 0.002 snapping before
                // their volume is calculated.
                if (item.LinkedVol._Volumen < 0.001)
                {
                    MeshMedic.RepairVolumeObject3D(item.LinkedVol, new MeshMedic.Options(new MeshMedic.SilentUserPrompter(), snappingDistance: 0.002));
                }
                item.LinkedVol.CalculateVolumeIfNecessary();
                // Runs after CalculateVolumeIfNecessary so the comparison uses the step's current
                // volume.
                CreateNextDumperIfNecessary(item);
            }
        }

        private void SetMachine2D(LocatedVolumeObject3D machine, GeometrieManager.GeoLine startLine)
        {
            // Computes a 2D move and rotate that maps the machine's stored insertion and angle
            // points onto the line's SP and EP, then stores those points, because the next
            // transform is measured from them.
            GeometrieManager.GeoPoint3D pStart = new GeometrieManager.GeoPoint3D(startLine.SP);
            GeometrieManager.GeoPoint3D pEnd = new GeometrieManager.GeoPoint3D(startLine.EP);
            double deltaHSulu;
            transformationDefinitionMoveRotateScale2D transform = TC_3Dparts.GetTransformation(machine.InsertionPoint, machine.AnglePoint, pStart, pEnd, false, out deltaHSulu);
            machine.Transform(transform);
            machine.InsertionPoint = pStart.createCopy();
            machine.AnglePoint = pEnd.createCopy();
        }

        private void FlyIn(LocatedVolumeObject3D machine, GeometrieManager.GeoLine startLine)
        {
            if (machine == null) return;
            SetMachine2D(machine, startLine);
            double iniZ = 0;
            // Without a ground horizon the target height stays 0.
            if (subHorizon != null)
            {
                subHorizon.PerformCutAPoint(machine.InsertionPoint, out iniZ);
                machine.InsertionPoint.Z = iniZ;
            }
            // The machine starts 60 above the ground and drops by 5 each frame: with ground 340 it
            // is drawn at 400, 395 … 345, then set to its insertion height.
            double topZ = iniZ + 60;
            //Fliegen 
            double step = 5;
            while (topZ > iniZ)
            {
                machine.SetToBaseElevation(topZ);
                machine._Container.drawObjectOnly3D(_GI.GL, machine, machine._Material);
                this._GI.RedrawAll();
                topZ = topZ - step;
                Application.DoEvents();
            }
            machine.SetToBaseElevation(machine.InsertionPoint.Z);
            bool drawResult = machine._Container.drawObjectOnly3D(_GI.GL, machine, machine._Material);

            this._GI.RedrawAll();
        }

        private void FlyOut(LocatedVolumeObject3D machine, GeometrieManager.GeoLine startLine)
        {
            if (machine == null) return;
            SetMachine2D(machine, startLine);
            double iniZ = 0;
            if (subHorizon != null)
            {
                subHorizon.PerformCutAPoint(machine.InsertionPoint, out iniZ);
                machine.InsertionPoint.Z = iniZ;
            }
            // The reverse of FlyIn: with ground 340 frames are drawn at 340, 345 … 395, and the
            // machine is left at the last raised height.
            double topZ = iniZ;

            //Fliegen 
            double step = 5;
            while (topZ < iniZ + 60)
            {
                machine.SetToBaseElevation(topZ);
                machine._Container.drawObjectOnly3D(_GI.GL, machine, machine._Material);
                this._GI.RedrawAll();
                topZ = topZ + step;
                Application.DoEvents();
            }
        }

        private void ShowSimualtion()
        {
            SceneSituations sceneSituation;
            int counter = 0;
            // With a single step, finalStep is 0 and GetSituation returns start, because the
            // first-step test comes first.
            int finalStep = constructionActivity.Steps.Count - 1;
            foreach (ActionStep item in constructionActivity.Steps)
            {
                sceneSituation = GetSituation(counter, finalStep);
                this.DrawSingleSituation(item, sceneSituation);
                // Draws the input arrows relevant up to the step's station, and the list beside
                // the view shows the inputs for that station.
                constructionActivity.DrawArrows(_GI.GL, item.Station);
                this._GI.RedrawAll();
                this.listBoxDumper.Items.Clear();
                this.listBoxDumper.Items.AddRange(constructionActivity.GetInputList(item.Station).ToArray());
                this.trackBarTime.EditValue = counter;
                this.SetTrackBarText(item.Station);
                Application.DoEvents();
                counter++;
            }
            // After the last frame the scene is replaced by the full body.
            DrawReady();
        }

        private void CreateNextDumperIfNecessary(ActionStep step)
        {
            // Strictly greater than one load beyond what is booked. Capacity 10, booked 10: a step
            // volume of 25 gives 15 > 10, so another input is booked (total 20); a later volume of
            // 27 gives 7 and books nothing. At most one input is added per step.
            if (step.LinkedVol._Volumen - usedumperVol > this.dumperVol)
            {
                this.usedumperVol = this.usedumperVol + this.dumperVol;
                constructionActivity.AddMaterialInput(step.Station, step.FinalTime.ToString(), GetDumperLocation(step.Station)).CreateArrow();
                step.needsNextDumper = true;
            }
        }

        private valtenia.VectorGeometry.Edge GetDumperLocation(double Station)
        {
            GeometrieManager.GeoLine lineAtStation = new GeometrieManager.GeoLine();
            GeometrieManager.GeoPoint pointOnAchse = new GeometrieManager.GeoPoint();
            currentAxis.InternalAxis.CreateLineAtStation(Station, 10, 10, ref lineAtStation, ref pointOnAchse);
            // A short vertical edge above the axis point, from 5 down to 1 above the body top:
            // with a top at 350 it runs from 355 to 351.
            return new Edge(new Point(pointOnAchse.X, pointOnAchse.Y, this.maxModelZ + 5), new Point(pointOnAchse.X, pointOnAchse.Y, this.maxModelZ + 1));
        }

        private void DrawReady()
        {
            listBoxQTO.Items.Clear();
            // True makes DrawSubHorizons clear the GL first when a lower horizon is set.
            DrawSubHorizons(true);
            bool drawResult = this.currentObj._Container.drawObjectOnly3D(_GI.GL, currentObj, currentObj._Material);
            this._GI.RedrawAll();
        }


        private void DrawSingleSituation(ActionStep step, SceneSituations sceneSituation)
        {
            // Each frame starts from an empty GL, so only this step's body, horizons, machines and
            // arrows remain.
            _GI.GL.Clear();
            this.listBoxQTO.Items.Clear();
            double addedVol = 0;

            // False leaves clearing and redrawing to this method.
            DrawSubHorizons(false);
            //Working Volume
            step.LinkedVol._Container.drawObjectOnly3D(_GI.GL, step.LinkedVol, step.LinkedVol._Material);
            // The shown volume is the step volume × 2.2; a volume of 10 shows 22, and the total
            // line shows 22 × 88 = 1936.
            addedVol = step.LinkedVol.CalculateVolumeIfNecessary() * 2.2;

            switch (sceneSituation)
            {
                case SceneSituations.start:
                    FlyIn(this.paver, step.Endline);
                    // The vehicle line runs from station + 4.6 to station + 10.52; at station 40
                    // that is 44.6 to 50.52.
                    FlyIn(this.vehicle, GetVehicleGuideLine(step.Station + 4.6, 5.92));
                    break;
                case SceneSituations.inner:
                    MoveMachines(step);
                    break;
                case SceneSituations.end:
                    FlyOut(this.paver, step.Endline);
                    FlyOut(this.vehicle, GetVehicleGuideLine(step.Station + 4.6, 5.92));
                    break;
                default:
                    //nothing
                    break;
            }

            // A step that booked a new load makes the vehicle fly out and back in on the same
            // line.
            if (step.needsNextDumper)
            {
                GeometrieManager.GeoLine vehicleGuide = GetVehicleGuideLine(step.Station + 4.6, 5.92);
                FlyOut(this.vehicle, vehicleGuide);
                FlyIn(this.vehicle, vehicleGuide);
            }

            listBoxQTO.Items.Add("Düse_Final: " + step.FinalTime.ToString());
            listBoxQTO.Items.Add("Station: " + garvotorFormat.format(step.Station, 2) + " m / " + garvotorFormat.format(addedVol, 2) + " m³.");
            listBoxQTO.Items.Add("Gesamtes QTO_Volumen = " + garvotorFormat.format(addedVol * 88.0, 2) + " m³.");
        }

        private void MoveMachines(ActionStep step)
        {
            // The paver is aligned to the step's end line from SP to EP; MoveMachine skips a null
            // paver by itself.
            GeometrieManager.GeoPoint3D pStart = new GeometrieManager.GeoPoint3D(step.Endline.SP);
            GeometrieManager.GeoPoint3D pEnd = new GeometrieManager.GeoPoint3D(step.Endline.EP);
            MoveMachine(this.paver, pStart, pEnd);

            if (this.vehicle != null)
            {
                GeometrieManager.GeoLine vehicleGuide = GetVehicleGuideLine(step.Station + 4.6, 5.92);
                GeometrieManager.GeoPoint3D pVehicleStart = new GeometrieManager.GeoPoint3D(vehicleGuide.SP);
                GeometrieManager.GeoPoint3D pVehicleEnd = new GeometrieManager.GeoPoint3D(vehicleGuide.EP);
                MoveMachine(this.vehicle, pVehicleStart, pVehicleEnd);
            }
        }



        private GeometrieManager.GeoLine GetVehicleGuideLine(double stationBack, double offsetFront)
        {
            GeometrieManager.GeoLine returnLine = new GeometrieManager.GeoLine();
            GeometrieManager.GeoLine lineAtStation = new GeometrieManager.GeoLine();
            GeometrieManager.GeoPoint pointOnAchse = new GeometrieManager.GeoPoint();

            // Only X and Y of the two axis points are copied, so the line's Z stays at its
            // default.
            currentAxis.InternalAxis.CreateLineAtStation(stationBack, 10, 10, ref lineAtStation, ref pointOnAchse);
            returnLine.SP.setCoord(pointOnAchse.X, pointOnAchse.Y);

            bool found = currentAxis.InternalAxis.CreateLineAtStation(stationBack + offsetFront, 10, 10, ref lineAtStation, ref pointOnAchse);
            returnLine.EP.setCoord(pointOnAchse.X, pointOnAchse.Y);

            return returnLine;
        }

        private void MoveMachine(LocatedVolumeObject3D machine, GeometrieManager.GeoPoint3D insertP, GeometrieManager.GeoPoint3D angleP)
        {
            if (machine != null)
            {
                double deltaH = 0;
                if (subHorizon != null)
                {
                    // Writes the ground height into the caller's point, so insertP also carries it
                    // afterwards.
                    subHorizon.PerformCutAPoint(insertP, out deltaH);
                    insertP.Z = deltaH;
                }
                // deltaH is reused as the out value here after the ground height was already
                // copied into insertP.Z, so the elevation is not affected.
                transformationDefinitionMoveRotateScale2D transform = TC_3Dparts.GetTransformation(machine.InsertionPoint, machine.AnglePoint, insertP, angleP, false, out deltaH);
                machine.Transform(transform);
                machine.SetToBaseElevation(insertP.Z);
                machine.InsertionPoint = insertP.createCopy();
                machine.AnglePoint = angleP.createCopy();
                bool drawResult = machine._Container.drawObjectOnly3D(_GI.GL, machine, machine._Material);
            }

            // Runs even for a null machine, so the UI keeps pumping messages between frames.
            Application.DoEvents();
        }

        private void DrawDebugArrow(GeometrieManager.GeoPoint3D center, double l)
        {
            List<Edge> edges = new List<Edge>();
            // A vertical edge from 1 to l above the body top; with l = 10 it spans 9 units.
            Edge tmpEdge = new Edge(new Point(center.X, center.Y, this.maxModelZ + 1), new Point(center.X, center.Y, this.maxModelZ + l));
            edges.Add(tmpEdge);
            this.DrawDebugArrow(edges);
        }

        private void DrawDebugArrow(GeometrieManager.GeoPoint3D start, GeometrieManager.GeoPoint3D ende)
        {
            List<Edge> edges = new List<Edge>();
            // A horizontal edge between the two points, 1 above the body top.
            Edge tmpEdge = new Edge(new Point(start.X, start.Y, this.maxModelZ + 1), new Point(ende.X, ende.Y, this.maxModelZ + 1));
            edges.Add(tmpEdge);
            this.DrawDebugArrow(edges);
        }

        private void DrawDebugArrow(List<Edge> edges)
        {
            // Draws only; the caller must call RedrawAll to see it.
            ViewerDataContainerDirectedPolyline3D debugObject = new ViewerDataContainerDirectedPolyline3D(edges);
            bool draw = debugObject.Triangulation.drawObjectOnly3D(_GI.GL, null, new GARVOTORMaterial() { _Farbe = System.Drawing.Color.Magenta });
        }

        private void DrawMachineAtStock(LocatedVolumeObject3D machine)
        {
            bool drawResult = machine._Container.drawObjectOnly3D(_GI.GL, machine, machine._Material);
            this._GI.RedrawAll();
        }


        private void DrawSubHorizons(bool reDraw)
        {
            // Nothing is drawn without a lower horizon, even if the second horizon is set.
            if (subHorizon != null)
            {
                if (reDraw)
                    this._GI.GL.Clear();
                GARVOTORMaterial submytri = new GARVOTORMaterial() { _Farbe = subHorizon.IF_GetPropertyTriangleColor() };
                bool showsub = subHorizon.InternalTriangulation.drawObjectOnly3D(_GI.GL, subHorizon, submytri);
                if (soilHorizon != null)
                {
                    GARVOTORMaterial soilmytri = new GARVOTORMaterial() { _Farbe = soilHorizon.IF_GetPropertyTriangleColor() };
                    bool showsoil = soilHorizon.InternalTriangulation.drawObjectOnly3D(_GI.GL, soilHorizon, soilmytri);
                }
                if (reDraw)
                    this._GI.RedrawAll();
            }
        }

        private SceneSituations GetSituation(int counter, int max)
        {
            // With max 5: 0 is start, 1 to 4 are inner, 5 is end; 0 wins when max is also 0.
            SceneSituations returnSitu;
            if (counter == 0)
            {
                returnSitu = SceneSituations.start;
            }
            else if (counter == max)
            {
                returnSitu = SceneSituations.end;
            }
            else
            {
                returnSitu = SceneSituations.inner;
            }
            return returnSitu;
        }

        private void trackBarTime_MouseUp(object sender, MouseEventArgs e)
        {
            int value = trackBarTime.Value;
            // Maximum equals the step count, so values 0 to Count−1 show a step and Maximum shows
            // the finished state. Since Maximum is passed as max, no valid step value is
            // classified as end here: with 10 steps, value 9 is drawn as inner.
            if (value < this.trackBarTime.Properties.Maximum)
            {
                this._GI.GL.Clear();
                DrawSingleSituation(constructionActivity.Steps[value], GetSituation(value, this.trackBarTime.Properties.Maximum));
                constructionActivity.DrawArrows(_GI.GL, constructionActivity.Steps[value].Station);
                this._GI.RedrawAll();
                this.listBoxDumper.Items.Clear();
                this.listBoxDumper.Items.AddRange(constructionActivity.GetInputList(constructionActivity.Steps[value].Station).ToArray());
            }
            else
            {
                DrawReady();
            }
            // Skipped at the finished position, where no step exists, so the label keeps its
            // previous station.
            if (value < constructionActivity.Steps.Count)
                SetTrackBarText(constructionActivity.Steps[value].Station);
        }

        private void SetTrackBarText(double station)
        {
            this.layoutCtrlTrackBar.Text = "Station: " + garvotorFormat.format(station, 2);
        }


        private void butShow_Click(object sender, EventArgs e)
        {
            // Replays the stored steps without cutting again; it needs an earlier Start.
            if (constructionActivity == null)
                return;
            ShowSimualtion();
        }

        private void textEditStation_Leave(object sender, EventArgs e)
        {
            // Writes the typed station straight into startStat when the field loses focus, so
            // CreateSubVolumes uses it before CalculateAllDeliveries rereads it.
            bool isValid = garvotorFormat.TryParse(textEditStation.Text, out startStat);
        }

        private void butTransform_Click(object sender, EventArgs e)
        {
            // Its layout item is set to LayoutVisibility.Never in InitializeComponent.
            if (paver != null) StartPicking();
        }

        private void StartPicking()
        {
            graphicInteractiveContext giContext = null;
            GeoPoint3D point3D = new GeoPoint3D();
            // Picking runs through the shared module's connection, while the arrows below are
            // drawn into this control's view.
            giContext = baseModuleInterface._Instance.graphicConnection.CreateInteractiveContext();
            giContext.DisplayText("Einfügepunkt");

            int pickState = 0;
            // The first pick sets the insertion point and the second the angle point; picking also
            // ends when PickPoint3D returns false.
            while (giContext.PickPoint3D(point3D))
            {
                if (pickState == 0)
                {
                    paver.InsertionPoint = point3D.createCopy();
                }
                else
                {
                    paver.AnglePoint = point3D.createCopy();
                }
                pickState++;
                if (pickState == 2)
                    break;
            }
            // The insertion point is moved to the midpoint between the two picks; the long arrow
            // marks it and the short one the angle point.
            paver.InsertionPoint = GeoTool.Get().InterpolMidPoint3D(paver.InsertionPoint, paver.AnglePoint);
            DrawDebugArrow(paver.InsertionPoint, 10);
            DrawDebugArrow(paver.AnglePoint, 5);
            this._GI.RedrawAll();
            giContext.CloseContext();
        }

        private void comboSubHorizon_SelectedIndexChanged(object sender, EventArgs e)
        {
            subHorizon = (dgmHorizon)comboSubHorizon.SelectedItem;
            DrawSubHorizons(true);
        }

        private void comboPaver_SelectedIndexChanged(object sender, EventArgs e)
        {
            VolumeObject3D item = (VolumeObject3D)this.comboPaver.SelectedItem;
            if (item != null)
            {
                // Each selection replaces the paver with a new copy carrying fixed start points;
                // later transforms are measured from these points.
                this.paver = new LocatedVolumeObject3D()
                {
                    _Name = item._Name,
                    _Material = item._Material,
                    InsertionPoint = new GeoPoint3D(398938.195253649, 535828.981645885, 346.5),
                    AnglePoint = new GeoPoint3D(398939.298507298, 535831.124291769, 346.5)
                };
                paver._Container.CopyData(item._Container);
                DrawMachineAtStock(this.paver);
            }
        }

        private void comboVehicle_SelectedIndexChanged(object sender, EventArgs e)
        {
            VolumeObject3D item = (VolumeObject3D)this.comboVehicle.SelectedItem;
            if (item != null)
            {
                // Same as the paver, with its own fixed start points.
                this.vehicle = new LocatedVolumeObject3D()
                {
                    _Name = item._Name,
                    _Material = item._Material,
                    InsertionPoint = new GeoPoint3D(398941.311014540, 535834.176097344, 346.5),
                    AnglePoint = new GeoPoint3D(398936.160208497, 535837.220420061, 346.5)
                };
                vehicle._Container.CopyData(item._Container);
                DrawMachineAtStock(this.vehicle);
            }
        }

        private void comboSoilHorizon_SelectedIndexChanged(object sender, EventArgs e)
        {
            soilHorizon = (dgmHorizon)comboSoilHorizon.SelectedItem;
            DrawSubHorizons(true);
        }

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// The components container is disposed only for explicit disposal, before the base class.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out the controls and wires their events. The trackbar starts disabled until
        /// CreateSubVolumes enables it, and it reacts only to MouseUp, so a keyboard change does
        /// not redraw the scene.
        /// </summary>
        private void InitializeComponent()
        {
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.comboVehicle = new DevExpress.XtraEditors.ComboBoxEdit();
            this.comboSubHorizon = new DevExpress.XtraEditors.ComboBoxEdit();
            this.butTransform = new DevExpress.XtraEditors.SimpleButton();
            this.comboPaver = new DevExpress.XtraEditors.ComboBoxEdit();
            this.dateEditStart = new DevExpress.XtraEditors.DateEdit();
            this.textEditSpeed = new DevExpress.XtraEditors.TextEdit();
            this.textEditDumperVol = new DevExpress.XtraEditors.TextEdit();
            this.textEditStation = new DevExpress.XtraEditors.TextEdit();
            this.butShow = new DevExpress.XtraEditors.SimpleButton();
            this.trackBarTime = new DevExpress.XtraEditors.TrackBarControl();
            this.splitContainerControl1 = new DevExpress.XtraEditors.SplitContainerControl();
            this.graphicControl3D1 = new lorlaZa.graphicControl3D();
            this.listBoxDumper = new DevExpress.XtraEditors.ListBoxControl();
            this.listBoxQTO = new DevExpress.XtraEditors.ListBoxControl();
            this.butStart = new DevExpress.XtraEditors.SimpleButton();
            this.comboVolume = new DevExpress.XtraEditors.ComboBoxEdit();
            this.comboAxis = new DevExpress.XtraEditors.ComboBoxEdit();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutCtrlTrackBar = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem9 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem8 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem10 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem11 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem12 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem13 = new DevExpress.XtraLayout.LayoutControlItem();
            this.comboSoilHorizon = new DevExpress.XtraEditors.ComboBoxEdit();
            this.layoutControlItem14 = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboVehicle.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboSubHorizon.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboPaver.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEditStart.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEditStart.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditSpeed.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditDumperVol.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditStation.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarTime.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1.Panel1)).BeginInit();
            this.splitContainerControl1.Panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1.Panel2)).BeginInit();
            this.splitContainerControl1.Panel2.SuspendLayout();
            this.splitContainerControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.listBoxDumper)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.listBoxQTO)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboVolume.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboAxis.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutCtrlTrackBar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem13)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboSoilHorizon.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem14)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.comboSoilHorizon);
            this.layoutControl1.Controls.Add(this.comboVehicle);
            this.layoutControl1.Controls.Add(this.comboSubHorizon);
            this.layoutControl1.Controls.Add(this.butTransform);
            this.layoutControl1.Controls.Add(this.comboPaver);
            this.layoutControl1.Controls.Add(this.dateEditStart);
            this.layoutControl1.Controls.Add(this.textEditSpeed);
            this.layoutControl1.Controls.Add(this.textEditDumperVol);
            this.layoutControl1.Controls.Add(this.textEditStation);
            this.layoutControl1.Controls.Add(this.butShow);
            this.layoutControl1.Controls.Add(this.trackBarTime);
            this.layoutControl1.Controls.Add(this.splitContainerControl1);
            this.layoutControl1.Controls.Add(this.butStart);
            this.layoutControl1.Controls.Add(this.comboVolume);
            this.layoutControl1.Controls.Add(this.comboAxis);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.Root = this.Root;
            this.layoutControl1.Size = new System.Drawing.Size(1408, 722);
            this.layoutControl1.TabIndex = 0;
            // 
            // comboVehicle
            // 
            this.comboVehicle.Location = new System.Drawing.Point(620, 60);
            this.comboVehicle.Name = "comboVehicle";
            this.comboVehicle.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboVehicle.Size = new System.Drawing.Size(338, 20);
            this.comboVehicle.StyleController = this.layoutControl1;
            this.comboVehicle.TabIndex = 17;
            this.comboVehicle.SelectedIndexChanged += new System.EventHandler(this.comboVehicle_SelectedIndexChanged);
            // 
            // comboSubHorizon
            // 
            this.comboSubHorizon.Location = new System.Drawing.Point(620, 12);
            this.comboSubHorizon.Name = "comboSubHorizon";
            this.comboSubHorizon.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboSubHorizon.Size = new System.Drawing.Size(338, 20);
            this.comboSubHorizon.StyleController = this.layoutControl1;
            this.comboSubHorizon.TabIndex = 16;
            this.comboSubHorizon.SelectedIndexChanged += new System.EventHandler(this.comboSubHorizon_SelectedIndexChanged);
            // 
            // butTransform
            // 
            this.butTransform.Location = new System.Drawing.Point(962, 60);
            this.butTransform.Name = "butTransform";
            this.butTransform.Size = new System.Drawing.Size(183, 22);
            this.butTransform.StyleController = this.layoutControl1;
            this.butTransform.TabIndex = 15;
            this.butTransform.Click += new System.EventHandler(this.butTransform_Click);
            // 
            // comboPaver
            // 
            this.comboPaver.Location = new System.Drawing.Point(145, 62);
            this.comboPaver.Name = "comboPaver";
            this.comboPaver.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboPaver.Size = new System.Drawing.Size(338, 20);
            this.comboPaver.StyleController = this.layoutControl1;
            this.comboPaver.TabIndex = 14;
            this.comboPaver.SelectedIndexChanged += new System.EventHandler(this.comboPaver_SelectedIndexChanged);
            // 
            // dateEditStart
            // 
            this.dateEditStart.EditValue = null;
            this.dateEditStart.Location = new System.Drawing.Point(620, 36);
            this.dateEditStart.Name = "dateEditStart";
            this.dateEditStart.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dateEditStart.Properties.CalendarTimeEditing = DevExpress.Utils.DefaultBoolean.True;
            this.dateEditStart.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dateEditStart.Size = new System.Drawing.Size(338, 20);
            this.dateEditStart.StyleController = this.layoutControl1;
            this.dateEditStart.TabIndex = 13;
            // 
            // textEditSpeed
            // 
            this.textEditSpeed.Location = new System.Drawing.Point(1282, 36);
            this.textEditSpeed.Name = "textEditSpeed";
            this.textEditSpeed.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.NumericMaskManager));
            this.textEditSpeed.Properties.MaskSettings.Set("valueType", typeof(double));
            this.textEditSpeed.Size = new System.Drawing.Size(114, 20);
            this.textEditSpeed.StyleController = this.layoutControl1;
            this.textEditSpeed.TabIndex = 12;
            // 
            // textEditDumperVol
            // 
            this.textEditDumperVol.Location = new System.Drawing.Point(1095, 36);
            this.textEditDumperVol.Name = "textEditDumperVol";
            this.textEditDumperVol.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.NumericMaskManager));
            this.textEditDumperVol.Properties.MaskSettings.Set("valueType", typeof(double));
            this.textEditDumperVol.Size = new System.Drawing.Size(50, 20);
            this.textEditDumperVol.StyleController = this.layoutControl1;
            this.textEditDumperVol.TabIndex = 11;
            // 
            // textEditStation
            // 
            this.textEditStation.Location = new System.Drawing.Point(403, 12);
            this.textEditStation.Name = "textEditStation";
            this.textEditStation.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.NumericMaskManager));
            this.textEditStation.Properties.MaskSettings.Set("valueType", typeof(double));
            this.textEditStation.Size = new System.Drawing.Size(80, 20);
            this.textEditStation.StyleController = this.layoutControl1;
            this.textEditStation.TabIndex = 10;
            this.textEditStation.Leave += new System.EventHandler(this.textEditStation_Leave);
            // 
            // butShow
            // 
            this.butShow.Location = new System.Drawing.Point(12, 688);
            this.butShow.Name = "butShow";
            this.butShow.Size = new System.Drawing.Size(1384, 22);
            this.butShow.StyleController = this.layoutControl1;
            this.butShow.TabIndex = 9;
            this.butShow.Click += new System.EventHandler(this.butShow_Click);
            // 
            // trackBarTime
            // 
            this.trackBarTime.EditValue = null;
            this.trackBarTime.Enabled = false;
            this.trackBarTime.Location = new System.Drawing.Point(145, 639);
            this.trackBarTime.Name = "trackBarTime";
            this.trackBarTime.Properties.LabelAppearance.Options.UseTextOptions = true;
            this.trackBarTime.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.trackBarTime.Properties.ShowLabels = true;
            this.trackBarTime.Size = new System.Drawing.Size(1251, 45);
            this.trackBarTime.StyleController = this.layoutControl1;
            this.trackBarTime.TabIndex = 8;
            this.trackBarTime.MouseUp += new System.Windows.Forms.MouseEventHandler(this.trackBarTime_MouseUp);
            // 
            // splitContainerControl1
            // 
            this.splitContainerControl1.Location = new System.Drawing.Point(12, 112);
            this.splitContainerControl1.Name = "splitContainerControl1";
            this.splitContainerControl1.Panel1.Controls.Add(this.graphicControl3D1);
            this.splitContainerControl1.Panel2.Controls.Add(this.listBoxDumper);
            this.splitContainerControl1.Panel2.Controls.Add(this.listBoxQTO);
            this.splitContainerControl1.Size = new System.Drawing.Size(1384, 523);
            this.splitContainerControl1.SplitterPosition = 1060;
            this.splitContainerControl1.TabIndex = 7;
            // 
            // graphicControl3D1
            // 
            this.graphicControl3D1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.graphicControl3D1.Location = new System.Drawing.Point(0, 0);
            this.graphicControl3D1.Name = "graphicControl3D1";
            this.graphicControl3D1.Size = new System.Drawing.Size(1060, 523);
            this.graphicControl3D1.TabIndex = 0;
            // 
            // listBoxDumper
            // 
            this.listBoxDumper.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.listBoxDumper.Location = new System.Drawing.Point(0, 320);
            this.listBoxDumper.Name = "listBoxDumper";
            this.listBoxDumper.Size = new System.Drawing.Size(311, 244);
            this.listBoxDumper.TabIndex = 1;
            // 
            // listBoxQTO
            // 
            this.listBoxQTO.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.listBoxQTO.Location = new System.Drawing.Point(0, 0);
            this.listBoxQTO.Name = "listBoxQTO";
            this.listBoxQTO.Size = new System.Drawing.Size(314, 264);
            this.listBoxQTO.TabIndex = 0;
            // 
            // butStart
            // 
            this.butStart.Location = new System.Drawing.Point(12, 86);
            this.butStart.Name = "butStart";
            this.butStart.Size = new System.Drawing.Size(1384, 22);
            this.butStart.StyleController = this.layoutControl1;
            this.butStart.TabIndex = 6;
            this.butStart.Click += new System.EventHandler(this.butStart_Click);
            // 
            // comboVolume
            // 
            this.comboVolume.Location = new System.Drawing.Point(145, 36);
            this.comboVolume.Name = "comboVolume";
            this.comboVolume.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboVolume.Size = new System.Drawing.Size(338, 20);
            this.comboVolume.StyleController = this.layoutControl1;
            this.comboVolume.TabIndex = 5;
            this.comboVolume.SelectedIndexChanged += new System.EventHandler(this.comboVolume_SelectedIndexChanged);
            // 
            // comboAxis
            // 
            this.comboAxis.Location = new System.Drawing.Point(145, 12);
            this.comboAxis.Name = "comboAxis";
            this.comboAxis.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboAxis.Size = new System.Drawing.Size(121, 20);
            this.comboAxis.StyleController = this.layoutControl1;
            this.comboAxis.TabIndex = 4;
            this.comboAxis.SelectedIndexChanged += new System.EventHandler(this.comboAxis_SelectedIndexChanged);
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1,
            this.layoutControlItem4,
            this.layoutControlItem6,
            this.layoutCtrlTrackBar,
            this.layoutControlItem9,
            this.layoutControlItem10,
            this.layoutControlItem13,
            this.layoutControlItem8,
            this.layoutControlItem2,
            this.layoutControlItem7,
            this.layoutControlItem5,
            this.layoutControlItem3,
            this.layoutControlItem11,
            this.layoutControlItem12,
            this.layoutControlItem14});
            this.Root.Name = "Root";
            this.Root.Size = new System.Drawing.Size(1408, 722);
            this.Root.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.comboAxis;
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(258, 24);
            this.layoutControlItem1.TextSize = new System.Drawing.Size(121, 13);
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.comboVolume;
            this.layoutControlItem2.Location = new System.Drawing.Point(0, 24);
            this.layoutControlItem2.MinSize = new System.Drawing.Size(187, 24);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(475, 26);
            this.layoutControlItem2.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem2.TextSize = new System.Drawing.Size(121, 13);
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.Control = this.splitContainerControl1;
            this.layoutControlItem4.Location = new System.Drawing.Point(0, 100);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Size = new System.Drawing.Size(1388, 527);
            this.layoutControlItem4.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem4.TextVisible = false;
            // 
            // layoutControlItem6
            // 
            this.layoutControlItem6.Control = this.butShow;
            this.layoutControlItem6.Location = new System.Drawing.Point(0, 676);
            this.layoutControlItem6.Name = "layoutControlItem6";
            this.layoutControlItem6.Size = new System.Drawing.Size(1388, 26);
            this.layoutControlItem6.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem6.TextVisible = false;
            // 
            // layoutCtrlTrackBar
            // 
            this.layoutCtrlTrackBar.Control = this.trackBarTime;
            this.layoutCtrlTrackBar.Location = new System.Drawing.Point(0, 627);
            this.layoutCtrlTrackBar.Name = "layoutCtrlTrackBar";
            this.layoutCtrlTrackBar.Size = new System.Drawing.Size(1388, 49);
            this.layoutCtrlTrackBar.TextSize = new System.Drawing.Size(121, 13);
            // 
            // layoutControlItem7
            // 
            this.layoutControlItem7.Control = this.textEditStation;
            this.layoutControlItem7.Location = new System.Drawing.Point(258, 0);
            this.layoutControlItem7.Name = "layoutControlItem7";
            this.layoutControlItem7.Size = new System.Drawing.Size(217, 24);
            this.layoutControlItem7.TextSize = new System.Drawing.Size(121, 13);
            // 
            // layoutControlItem5
            // 
            this.layoutControlItem5.Control = this.textEditDumperVol;
            this.layoutControlItem5.Location = new System.Drawing.Point(950, 24);
            this.layoutControlItem5.Name = "layoutControlItem5";
            this.layoutControlItem5.Size = new System.Drawing.Size(187, 24);
            this.layoutControlItem5.TextSize = new System.Drawing.Size(121, 13);
            // 
            // layoutControlItem9
            // 
            this.layoutControlItem9.Control = this.dateEditStart;
            this.layoutControlItem9.Location = new System.Drawing.Point(475, 24);
            this.layoutControlItem9.Name = "layoutControlItem9";
            this.layoutControlItem9.Size = new System.Drawing.Size(475, 24);
            this.layoutControlItem9.TextSize = new System.Drawing.Size(121, 13);
            // 
            // layoutControlItem8
            // 
            this.layoutControlItem8.Control = this.textEditSpeed;
            this.layoutControlItem8.Location = new System.Drawing.Point(1137, 24);
            this.layoutControlItem8.Name = "layoutControlItem8";
            this.layoutControlItem8.Size = new System.Drawing.Size(251, 50);
            this.layoutControlItem8.TextSize = new System.Drawing.Size(121, 13);
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.butStart;
            this.layoutControlItem3.Location = new System.Drawing.Point(0, 74);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new System.Drawing.Size(1388, 26);
            this.layoutControlItem3.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem3.TextVisible = false;
            // 
            // layoutControlItem10
            // 
            this.layoutControlItem10.Control = this.comboPaver;
            this.layoutControlItem10.Location = new System.Drawing.Point(0, 50);
            this.layoutControlItem10.Name = "layoutControlItem10";
            this.layoutControlItem10.Size = new System.Drawing.Size(475, 24);
            this.layoutControlItem10.TextSize = new System.Drawing.Size(121, 13);
            // 
            // layoutControlItem11
            // 
            this.layoutControlItem11.Control = this.butTransform;
            this.layoutControlItem11.Location = new System.Drawing.Point(950, 48);
            this.layoutControlItem11.Name = "layoutControlItem11";
            this.layoutControlItem11.Size = new System.Drawing.Size(187, 26);
            this.layoutControlItem11.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem11.TextVisible = false;
            this.layoutControlItem11.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            // 
            // layoutControlItem12
            // 
            this.layoutControlItem12.Control = this.comboSubHorizon;
            this.layoutControlItem12.Location = new System.Drawing.Point(475, 0);
            this.layoutControlItem12.Name = "layoutControlItem12";
            this.layoutControlItem12.Size = new System.Drawing.Size(475, 24);
            this.layoutControlItem12.TextSize = new System.Drawing.Size(121, 13);
            // 
            // layoutControlItem13
            // 
            this.layoutControlItem13.Control = this.comboVehicle;
            this.layoutControlItem13.Location = new System.Drawing.Point(475, 48);
            this.layoutControlItem13.Name = "layoutControlItem13";
            this.layoutControlItem13.Size = new System.Drawing.Size(475, 26);
            this.layoutControlItem13.TextSize = new System.Drawing.Size(121, 13);
            // 
            // comboSoilHorizon
            // 
            this.comboSoilHorizon.Location = new System.Drawing.Point(1095, 12);
            this.comboSoilHorizon.Name = "comboSoilHorizon";
            this.comboSoilHorizon.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboSoilHorizon.Size = new System.Drawing.Size(301, 20);
            this.comboSoilHorizon.StyleController = this.layoutControl1;
            this.comboSoilHorizon.TabIndex = 18;
            this.comboSoilHorizon.SelectedIndexChanged += new System.EventHandler(this.comboSoilHorizon_SelectedIndexChanged);
            // 
            // layoutControlItem14
            // 
            this.layoutControlItem14.Control = this.comboSoilHorizon;
            this.layoutControlItem14.Location = new System.Drawing.Point(950, 0);
            this.layoutControlItem14.Name = "layoutControlItem14";
            this.layoutControlItem14.Size = new System.Drawing.Size(438, 24);
            this.layoutControlItem14.TextSize = new System.Drawing.Size(121, 13);
            // 
            // xCtrlDemoGrowing
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl1);
            this.Name = "xCtrlDemoGrowing";
            this.Size = new System.Drawing.Size(1408, 722);
            this.Load += new System.EventHandler(this.xCtrlDemoGrowing_Load);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.comboVehicle.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboSubHorizon.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboPaver.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEditStart.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEditStart.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditSpeed.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditDumperVol.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditStation.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarTime.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1.Panel1)).EndInit();
            this.splitContainerControl1.Panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1.Panel2)).EndInit();
            this.splitContainerControl1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1)).EndInit();
            this.splitContainerControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.listBoxDumper)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.listBoxQTO)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboVolume.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboAxis.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutCtrlTrackBar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem13)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboSoilHorizon.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem14)).EndInit();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Control fields created in InitializeComponent and referenced by the handlers above.
        /// </summary>
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraEditors.SimpleButton butStart;
        private DevExpress.XtraEditors.ComboBoxEdit comboVolume;
        private DevExpress.XtraEditors.ComboBoxEdit comboAxis;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraEditors.SplitContainerControl splitContainerControl1;
        private lorlaZa.graphicControl3D graphicControl3D1;
        private DevExpress.XtraEditors.ListBoxControl listBoxQTO;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraEditors.TrackBarControl trackBarTime;
        private DevExpress.XtraLayout.LayoutControlItem layoutCtrlTrackBar;
        private DevExpress.XtraEditors.SimpleButton butShow;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        private DevExpress.XtraEditors.TextEdit textEditStation;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
        private DevExpress.XtraEditors.DateEdit dateEditStart;
        private DevExpress.XtraEditors.TextEdit textEditSpeed;
        private DevExpress.XtraEditors.TextEdit textEditDumperVol;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem9;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem8;
        private DevExpress.XtraEditors.ListBoxControl listBoxDumper;
        private DevExpress.XtraEditors.SimpleButton butTransform;
        private DevExpress.XtraEditors.ComboBoxEdit comboPaver;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem10;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem11;
        private DevExpress.XtraEditors.ComboBoxEdit comboSubHorizon;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem12;
        private DevExpress.XtraEditors.ComboBoxEdit comboVehicle;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem13;
        private DevExpress.XtraEditors.ComboBoxEdit comboSoilHorizon;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem14;
    }
}
