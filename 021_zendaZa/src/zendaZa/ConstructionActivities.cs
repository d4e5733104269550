/*
 * Models earthworks as activities that each move a soil quantity between site part areas, heaps or
 * the outside, and splits each activity into ordered actions with machines. One shared
 * ConstructionActivities list creates activities: it classifies the source and destination pair,
 * takes the quantity from the main part's 3D volume, may split off a second activity to the
 * outside, and adds three default actions (cut, move, fill) before listing each one.
 * ConstructionActivity.Calculate walks those actions in order, passes the first action's machine
 * hours and performance to the later ones, and collects their results. ConstructionAction also
 * keeps timed steps along a route and material inputs by station for drawing.
 */
namespace zendaZa
{
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Linq;
    using zendaZa.garvotor_bauabschnitte;
    using torvaRel;
    using global::torvaRel;
    using static solvino.Einheiten;
    using caldero;
    using fennoNor;

    /// <summary>
    /// Holds the activity list behind one lazily created instance; the private constructor makes
    /// Instance the only way to get it.
    /// </summary>
    public sealed class ConstructionActivities
    {
        /// <summary>
        /// Kept in creation order, with a split activity placed directly after the activity it came
        /// from.
        /// </summary>
        List<ConstructionActivity> activities = new List<ConstructionActivity>();

        private ConstructionActivities() { }

        // Singleton
        static ConstructionActivities instance = null;
        static readonly object padlock = new object();
        public static ConstructionActivities Instance
        {
            get
            {
                // The lock covers both the null check and the creation, so concurrent first calls
                // still create exactly one instance; every later read also takes the lock.
                lock (padlock)
                {
                    if (instance == null)
                    {
                        instance = new ConstructionActivities();
                    }
                    return instance;
                }
            }
        }

        /// <summary>
        /// Callers get a read-only view, so activities can only be added or removed through
        /// AddActivity and DeleteActivity.
        /// </summary>
        public ReadOnlyCollection<ConstructionActivity> Activities { get { return activities.AsReadOnly(); } }

        /// <summary>
        /// The start date is read from source, or from dest when source is null.
        /// </summary>
        public ConstructionActivity AddActivity(string name, Bauabschnitt_PartArea source, Bauabschnitt_PartArea dest)
        {
            // An activity is normally an earth volume transport  between two subareas or from/tp outside.
            // Therefore source and destination are in main I do not allow the transport of earth from a bauabschitt to a heap or between heaps.

            ConstructionActivity newActivity = new ConstructionActivity() { Name = name, PlanedStart = (source ?? dest).IStartDate };
            // The type step must run before listing, because it also sets the quantity and
            // CreateDefaultActions picks the transport label from the activity type.
            ConstructionActivity secondaryActivity = newActivity.SetTypeByParameters(source, dest);

            // The split activity is listed only when the type step returned one.
            // CreateDefaultActions runs for each one before it is added.
            this.AddActivityToList(newActivity);
            if (secondaryActivity != null)
            {
                AddActivityToList(secondaryActivity);
            }


            return newActivity;
        }
        private void AddActivityToList(ConstructionActivity newActivity)
        {
            // Default actions are created here, so every listed activity starts with cut, move and
            // fill actions; calling CreateDefaultActions again on it would append a second set.
            newActivity.CreateDefaultActions();
            activities.Add(newActivity);
        }
        public void DeleteActivity(ConstructionActivity activity)
        {
            // Removing an activity that is not listed does nothing, and a split activity stays
            // listed when the activity it came from is deleted.
            Boolean del = activities.Remove(activity);
        }
    }

    /// <summary>
    /// One soil movement: mainPart is the area whose volume gives the quantity, secondaryPart is
    /// the heap or destination at the other end, and actions holds the work steps in the order
    /// Calculate uses them.
    /// </summary>
    public class ConstructionActivity
    {
        Bauabschnitt_PartArea mainPart;
        Bauabschnitt_PartArea secondaryPart;

        double effectiveQuantity;

        ActivityTypes activityType = ActivityTypes.undefined;
        string name = "";
        /// <summary>
        /// Start time given to each default action; it stays DateTime.MinValue unless set.
        /// </summary>
        public global::System.DateTime PlanedStart = DateTime.MinValue;
        List<ConstructionAction> actions = new List<ConstructionAction>();



        public ConstructionActivity() { }

        public ReadOnlyCollection<ConstructionAction> Actions { get { return actions.AsReadOnly(); } }
        public String Name { get { return name; } set { name = value; } }
        public ActivityTypes ActivityType { get { return activityType; } }
        public double EffectiveQuantity { get { return effectiveQuantity; } }

        public override string ToString()
        {
            return name + " - " + EnumTools.GetDescriptionFromEnumVal(activityType);

        }
        /// <summary>
        /// Gives a transport way heights from the lowest point of the main part's volume at the
        /// first vertex to that of the secondary part at the last vertex; each inner vertex gets a
        /// value interpolated from its running distance along the way.
        /// </summary>
        public void SetVerticesZ(CommonDataNamedLine way)
        {
            // An empty way is left unchanged; with a single vertex, that vertex first gets the
            // start height and then the end height.
            if (way.VertexList.Count == 0)
                return;

            double wayStart = GetStartZ();
            double wayEnd = GetEndZ();
            double distFromStart = 0;
            // The 2D length of the whole way is the interpolation range for the running distances
            // below.
            double totalLength = way.CalculateLength2D();
            way.VertexList[0].Z = wayStart;
            way.VertexList.Last().Z = wayEnd;

            for (int i = 1; i < way.VertexList.Count - 1; i++)
            {
                // The running distance grows by each gap to the previous vertex; for example,
                // inner vertices 10 and 15 from their predecessors get distances 10 and 25.
                distFromStart += GeometrieManager.GeoTool.Get().PointDistance(way.VertexList[i], way.VertexList[i-1]);
                way.VertexList[i].Z = talneRa.dataFunctions.interPolValue( distFromStart, 0, totalLength, wayStart, wayEnd);

            }
        }

        /// <summary>
        /// Lowest Z of the main part's first created volume; without a main part, it falls back to
        /// the end height.
        /// </summary>
        private double GetStartZ()
        {
            if (mainPart == null)
            {
                return this.GetEndZ();
            }
            zalroRia.VolumeObject3D volTop;
            _ = mainPart.CreatedVolumes[0].GetVolume3D(out volTop);
            return GetMinZ(volTop);
        }
        /// <summary>
        /// Lowest Z of the secondary part's first volume; without one, as for soil to or from
        /// outside, the start and end heights are the same.
        /// </summary>
        private double GetEndZ()
        {
            if (this.secondaryPart == null)
            {
                return GetStartZ();
            }
            zalroRia.VolumeObject3D bVolTop;
            _ = this.secondaryPart.CreatedVolumes[0].GetVolume3D(out bVolTop);
            return GetMinZ(bVolTop);
        }
        private double GetMinZ(zalroRia.VolumeObject3D v3D)
        {
            // Starts at double.MaxValue, which is also the result for an empty point list.
            double  minZ =  double.MaxValue;

            foreach (var p in v3D._Container.PointList.ToList())
            {
                minZ = Math.Min(minZ, p.Z);
            }

            return minZ;


        }

        /// <summary>
        /// Appends after existing actions; order matters because Calculate treats the first action
        /// as the one that feeds the others.
        /// </summary>
        public void AddAction(string name, ConstructionWorkTypes workType, DateTime start, ConstructionMachine machine = null)
        {
            ConstructionAction newAction = new ConstructionAction(name, workType, start);

            actions.Add(newAction);
        }
        public void DeleteAction(ConstructionAction action)
        {
            Boolean del = actions.Remove(action);
        }
        /// <summary>
        /// Sets only the type and leaves the parts and quantity untouched, unlike
        /// SetTypeByParameters.
        /// </summary>
        public void SetTypeByValue(ActivityTypes type)
        {
            activityType = type;
        }
        /// <summary>
        /// One null side means transport to or from outside, with the other side as main part.
        /// Otherwise a heap source is checked before a heap destination, so heap to heap counts as
        /// soil from heap, and anything else is relocation. Returns the split-off activity from the
        /// quantity step, or null.
        /// </summary>
        public ConstructionActivity SetTypeByParameters(Bauabschnitt_PartArea source, Bauabschnitt_PartArea destination)
        {


            // With neither side given, the type stays undefined and no quantity is read.
            if (source == null && destination == null)
            {
                return null;
            }

            if (source != null && destination == null) //earth to outside
            {
                activityType = ActivityTypes.soilToOutside;
                mainPart = source;
            }
            else if (source == null && destination != null) //earth from outside
            {
                activityType = ActivityTypes.soilFromOutside;
                mainPart = destination;
            }
            else if (source is Bauabschnitt_Heap) //from heap (may be multiple heaps are posiible)
            {
                activityType = ActivityTypes.soilFromHeap;
                // For soil from a heap the destination is the main part, so the quantity comes
                // from the volume being filled rather than from the heap.
                mainPart = destination;
                secondaryPart = source;

            }
            else if (destination is Bauabschnitt_Heap) // to heap
            {
                activityType = ActivityTypes.soilToHeap;
                mainPart = source;
                secondaryPart = destination;

            }
            else // simple earth move. 
            {
                activityType = ActivityTypes.soilRelocation;
                mainPart = source;
                secondaryPart = destination;

            }


            return SetEffectiveQuantity(source, destination);
        }

        /// <summary>
        /// A nonzero existing quantity is replaced only if the user does not answer No; a zero
        /// quantity is replaced without asking.
        /// </summary>
        public void SetEffectiveQuantity(double val)
        {
            if (this.effectiveQuantity != 0)
            {   
                
                if( garvotorMessageBox.ShowMessage("Menge ist schon gesetzt: " + garvotorFormat.format( this.effectiveQuantity,2) + " wollen sie sie ersetzen?" ) == System.Windows.Forms.DialogResult.No)
                    return;


            }

            this.effectiveQuantity = val; 
        }
        /// <summary>
        /// Starts the quantity from the 3D volume of the main part. Returns null when no more fill
        /// is needed. For soil to a heap the balance may reject the full quantity. Unless the user
        /// answers Yes, the quantity is then cut to mainQ, and a second activity carries secQ from
        /// the source to outside.
        /// </summary>
        ConstructionActivity SetEffectiveQuantity(Bauabschnitt_PartArea source, Bauabschnitt_PartArea destination)
        {
            //get mainVolume (3D necessary)
            zalroRia.VolumeObject3D mainVol;

            // Reads the main part's first created volume; the quantity below is taken from its
            // volume value.
            _ = this.mainPart.CreatedVolumes[0].GetVolume3D(out mainVol);


            // if soil to heap check if new part positive
            this.effectiveQuantity = mainVol._Volumen;

            ConstructionActivity secondaryAct = null;

            // When no more topsoil fill is needed, the user is told and null is returned, even
            // though the volume quantity has already been stored.
            if (constructionMassBalance.TopSoilFillNeeded == 0)
            {
                // all soil is needed
                System.Windows.Forms.DialogResult dr = garvotorMessageBox.ShowMessage("Es gibt keinen Bedarf mehr für Auftrag, erstmal alle bisherigen Aufträge sichern!");
                return null;
            }

            if (this.activityType == ActivityTypes.soilToHeap)
            {
                // check if not all needed for preevious output
                double mainQ;
                double secQ;



                // The balance check yields mainQ, the share that stays with this activity, and
                // secQ, the share for a second activity.
                bool possible = constructionMassBalance.TopSoilQuantityIsAllNeeded(effectiveQuantity, out mainQ, out secQ);






                if (possible == false)
                {
                    System.Windows.Forms.DialogResult dr;

                    dr = garvotorMessageBox.ShowMessageYesNo("Eigenlast der Baustelle noch nicht vollständig transportiert?" + Environment.NewLine + "Wollen Sie (Ja)" +
                        " die gesamt Ausbaumenge auf die Baustelle verschieben? " + "Oder (Nein)" +
                        " die Ausbaumenge aufteilen (es wird ein Auftrag für die kommende Massenbalance mit einer Menge von: " + garvotorFormat.format(mainQ, 3) + " erstellt )", "Ausbauvolumen");



                    // Yes keeps the whole quantity; any other answer leads to the split.
                    if (dr != System.Windows.Forms.DialogResult.Yes)
                    {
                        this.effectiveQuantity = mainQ;
                        // The split activity is built directly, so it skips SetTypeByParameters:
                        // it has no secondary part, and it gets its default actions only when
                        // AddActivityToList lists it.
                        secondaryAct = new ConstructionActivity { name = "Mutterbodenausbau-Teil", activityType = ActivityTypes.soilToOutside, effectiveQuantity = secQ, mainPart = source };
                    }
                }
            }

            return secondaryAct;
        }
        /// <summary>
        /// Adds the cut, transport and fill actions in that order, all starting at PlanedStart;
        /// only the transport label depends on the type, and an undefined type keeps the plain
        /// label.
        /// </summary>
        public void CreateDefaultActions()
        {
            // Cut Earth
            // Move Earth
            // Fill Earth

            string cM = "Bodenausbau";

            string mM = "Bodentransport";

            string fM = "Bodeneinbau";

            switch (activityType)
            {
                case ActivityTypes.soilRelocation:
                    mM += " innerhalb der Baustelle";
                    break;
                case ActivityTypes.soilToHeap:
                    mM += " auf Vorhaltung";
                    break;
                case ActivityTypes.soilToOutside:
                    mM = "Bodenabtransport nach außerhalb";
                    break;
                case ActivityTypes.soilFromHeap:
                    mM += " von Vorhaltung";
                    break;
                case ActivityTypes.soilFromOutside:
                    mM = "Boden von außerhalb";
                    break;
            }


            // Cut must come first, because Calculate passes the first action's machine hours and
            // performance to every later action.
            AddAction(cM, ConstructionWorkTypes.cut, PlanedStart);
            AddAction(mM, ConstructionWorkTypes.materialMoving, PlanedStart);
            AddAction(fM, ConstructionWorkTypes.fill, PlanedStart);
        }

        /// <summary>
        /// Converts metres per minute to metres per second; for example, 600 m/min gives 10 m/s.
        /// </summary>
        public static double GetSpeedMs(double speedMmin)
        {
            return speedMmin / 60;
        }

        /// <summary>
        /// Runs each action's calculation with this activity's effective quantity and gathers all
        /// results into one list; the return value is always true.
        /// </summary>
        public Boolean Calculate(Einheit QTO_unit, out List<CalculationResult> resultList  )
        {
            resultList = new List<CalculationResult>();
            
            
            List<CalculationResult> calcresult=null;

            

            double prevMachineTime = 0;
            double prevMachinePerformac = 0;
            int index = 0;

            foreach (var mA in this.actions)
            {

                // From the second action on, the first action's net hours and main machine
                // performance are passed along, while the first action itself gets 0 for both; the
                // first action needs a main machine, since its performance is read directly.
                if (index == 1)
                {
                    prevMachineTime = this.actions[0].GetConstructionHoursNetto();
                    prevMachinePerformac = this.actions[0].MainMachine.WorkingPerformance;
                }


                calcresult = mA.Calculate(this.effectiveQuantity, prevMachineTime, prevMachinePerformac, QTO_unit);

                int cunt = calcresult.Count;


                resultList.AddRange(calcresult);
                


                index++;
            }
            return true;




        }
        public String GetEstimatedCost(double cost)
        {
            // A component type without a QTO rule gives an empty string; no component type, or no
            // volume OZ entry, gives two dashes.
            if (mainPart.CreatedVolumes[0].ComponentType != null && mainPart.CreatedVolumes[0].ComponentType.QTORule == null)
            { return ""; }


            if (mainPart.CreatedVolumes[0].ComponentType != null)
            {
                if (mainPart.CreatedVolumes[0].ComponentType.QTORule.VolumeOZ.Count > 0)
                {
                    String OZ = mainPart.CreatedVolumes[0].ComponentType.QTORule.VolumeOZ[0].OZ;

                    // The unit price is cost over effective quantity; for example, cost 1000 on
                    // 250 gives 4.000 per m3. Only the first OZ entry is shown.
                    return "PlanCosts " + garvotorFormat.format(cost, 2) + " ( Volume " + garvotorFormat.format(effectiveQuantity, 2) + " ) \n OZ: [" + OZ + "] \n price per m3: " + garvotorFormat.format(cost/effectiveQuantity, 3)+ " EUR";
                }
            }

            return "--";
        }

    }

    /// <summary>
    /// One work step of an activity (cut, transport or fill), with its machines, timed steps along
    /// the route and material inputs by station.
    /// </summary>
    public class ConstructionAction
    {
        ConstructionWorkTypes constructionWorkType;
        string activityName = "";
        DateTime startDate = DateTime.MinValue;

        DateTime endDate = DateTime.MinValue;

        /// <summary>
        /// Transport speed in m/s; nothing in this class changes it, and Calculate shows it times
        /// 3.6 as km/h.
        /// </summary>
        double transpSpeedMS = 10;


        List<ActionStep> steps = new List<ActionStep>();
        List<MaterialInput> inputs = new List<MaterialInput>();
        /// <summary>
        /// The first machine is the main machine; AddMAchine only adds to an empty list.
        /// </summary>
        List<ConstructionMachine> machines = new List<ConstructionMachine>();




        public ConstructionAction(string newName, ConstructionWorkTypes newWorkType, DateTime userStartTime, ConstructionMachine defaultMachine = null)
        {
            SetValues(newName, newWorkType, userStartTime, defaultMachine);

        }
        /// <summary>
        /// Each call with a machine appends it, even when a machine is already present.
        /// </summary>
        public void SetValues(string newName, ConstructionWorkTypes newWorkType, DateTime userStartTime, ConstructionMachine defaultMachine = null)
        {
            activityName = newName;
            constructionWorkType = newWorkType;
            startDate = userStartTime;

            if (defaultMachine != null)
            {
                machines.Add(defaultMachine);
            }

        }

        public ReadOnlyCollection<ActionStep> Steps { get { return steps.AsReadOnly(); } }
        public ReadOnlyCollection<MaterialInput> Inputs { get { return inputs.AsReadOnly(); } }
        public DateTime StartTime { get { return startDate; } set { startDate = value; } }

        public String ActivityName { get { return activityName; } set { activityName = value; } }
        public ConstructionWorkTypes ConstructionWorkType { get { return constructionWorkType; } }
        public ConstructionMachine MainMachine
        {
            get
            {
                if (machines.Count > 0)
                {
                    return machines[0];
                }
                else
                {
                    return null;
                }
            }




        }
        /// <summary>
        /// Only a vehicle main machine has a route; any other machine, or none, gives null.
        /// </summary>
        public CommonDataNamedLine TransportWay
        {
            get
            {
                ConstructionVehicle myCv = MainMachine as ConstructionVehicle;
                if (myCv != null)
                {
                    return myCv.TransportWay;
                }
                else
                {
                    return null;
                }
            }
        }

        public override string ToString()
        {
            return activityName + " - " + EnumTools.GetDescriptionFromEnumVal(constructionWorkType);

        }
        /// <summary>
        /// Net hours of the main machine, or 0 without one.
        /// </summary>
        public double GetConstructionHoursNetto()
        {
            if (this.MainMachine != null)
            {
                return this.MainMachine.ConstructionHoursNetto;
            }
            else
            {
                return 0;
            }
        }
        /// <summary>
        /// Stores the route on the vehicle; throws when the main machine is missing or is not a
        /// vehicle.
        /// </summary>
        public void SetTransportWay(CommonDataNamedLine way)
        {
            ConstructionVehicle myCv = MainMachine as ConstructionVehicle;
            if (myCv != null)
            {
                myCv.TransportWay = way;
            }
            else
            {
                throw new Exception("Verusch eine Eigenschaft zu setzen, die für diese Baumaschine nicht erwünscht ist!");
            }
        }
        public void AddMAchine(ConstructionMachine newMachine)
        {
            if (newMachine == null)
            {
                return;
            }
            // A second machine is ignored, so this never replaces an existing main machine.
            if (this.machines.Count == 0)
            {
                machines.Add(newMachine);
            }
        }
        public MaterialInput AddMaterialInput(double Station, String date, valtenia.VectorGeometry.Edge Edge)
        {
            // Numbers inputs from 1 in the order they are added and shows the station with two
            // decimals.
            String desc = "Eimbau " + (inputs.Count + 1).ToString() + " am: " + date + " bis StA: " + garvotorFormat.format(Station,2);

            MaterialInput newInput = new MaterialInput(Station, desc, Edge);
            inputs.Add(newInput);

            return newInput;
        }
        /// <summary>
        /// The arrival time chains from the previous step's final time, or from the action start
        /// for the first step, plus dist/speedMs seconds; for example, 300 m at 10 m/s adds 30 s.
        /// </summary>
        public void AddStep(zalroRia.VolumeObject3D linkedVol, GeometrieManager.GeoLine cutLine, double stationVal, double dist, double speedMs)
        {
            //calculate time to arrive
            DateTime TimeToArrive;
            if (steps.Count == 0)
            {
                TimeToArrive = this.startDate;
            }
            else
            {
                TimeToArrive = steps.Last().FinalTime;
            }
            TimeToArrive = TimeToArrive.AddSeconds(dist / speedMs);

            //this remembers all steps encountered on the way from the old cut steps to the current cut step
            ActionStep newStep = new ActionStep(cutLine, stationVal) { LinkedVol = linkedVol, FinalTime = TimeToArrive };
            steps.Add(newStep);
        }
        public void ClearSteps()
        {
            steps.Clear();
        }
        public void ClearMaterialInputs()
        {
            inputs.Clear();
        }
        public List<String> GetInputList(double station)
        {
            List<String> result = new List<string>();

            // The loop stops at the first input beyond the station, so it collects every matching
            // input only when inputs were added in ascending station order.
            foreach (var mi in this.Inputs)
            {
                if (mi.Station <= station)
                {
                    result.Add(mi.Description);
                }
                else
                { break; }
            }
            return result;
        }
        /// <summary>
        /// Draws the route in red as one edge per pair of consecutive vertices, so n vertices give
        /// n-1 edges; a missing route draws nothing.
        /// </summary>
        public void DrawWay3D(lorlaZa.localDisplayList GL)
        {
            CommonDataNamedLine way = this.TransportWay;

            if (way == null)
            {
                return;
            }
            List<valtenia.VectorGeometry.Edge> wayEdges = new List<valtenia.VectorGeometry.Edge>();



            for (int i = 1; i < way.VertexList.Count; i++)
            {
                wayEdges.Add(new valtenia.VectorGeometry.Edge(new valtenia.VectorGeometry.Point(way.VertexList[i - 1]), new valtenia.VectorGeometry.Point(way.VertexList[i])));
            }

            lorlaZa.ViewerDataContainerDirectedPolyline3D v3d = new lorlaZa.ViewerDataContainerDirectedPolyline3D(wayEdges);

            _ = v3d.Triangulation.drawObjectOnly3D(GL, null, new ObreDex.GARVOTORMaterial { _Farbe = System.Drawing.Color.Red });


            return;



        }
        public void DrawArrows(lorlaZa.localDisplayList GL, double Station)
        {
            // Unlike GetInputList, this checks every input; each drawn input needs CreateArrow to
            // have run first, or DrawArrow throws.
            foreach (var matIn in this.Inputs)
            {
                if (matIn.Station <= Station)
                {
                    matIn.DrawArrow(GL);
                }
            }
        }
        public List<CalculationResult> Calculate(double totalQuantity, double hoursCalculated, double PrevMachinePerformac, Einheit QTO_unit)
        {
            List<CalculationResult> result = new List<CalculationResult>();

            // Only the transport action sizes its vehicle fleet and returns one result for the
            // main machine; other actions return one result per machine.
            if (this.constructionWorkType == ConstructionWorkTypes.materialMoving)
            {
                //   
                // central calculation for dumper. i will caclulate the best dumber number with it 
                // and mark the machine that it uses the system time

                if (this.TransportWay == null)
                {
                    throw new Exception("Verusch die Länge zu rechnen, wenn keine Baustraße ausgewählt wurde!");
                }
                if (this.transpSpeedMS == 0)
                {
                    throw new Exception("Verusch eine Transportzeit zu rechnen, wenn die Geschwindigkeit = 0 ist!");
                }


                // Route length is doubled for the way there and back, and dividing by m/s and 3600
                // gives hours; for example, 1500 m becomes 3000 m, which at 10 m/s is 300 s, about
                // 0.083 h.
                double wayLength = this.TransportWay.CalculateLength() * 2;
                double wayTransportTimeH = wayLength / this.transpSpeedMS / 3600;
                // Ratio of this machine's performance to that of the first action's machine, added
                // to the trip time as hours per round; for example, 60 over 120 gives 0.5, so
                // needTime is about 0.583.
                double loadingFactor = this.MainMachine.WorkingPerformance / PrevMachinePerformac;

                double needTime = wayTransportTimeH + loadingFactor;

                // The vehicle count is the feeding hours over the hours per round, rounded up; for
                // example, 8 / 0.583 is about 13.7, so 14.
                this.MainMachine.SameTypeConter = (int)Math.Ceiling(hoursCalculated / needTime);

                garvotorMessageBox.ShowMessage("Für den Bodentransport müssen "
                    + MainMachine.SameTypeConter.ToString() + " Fahrzeuge angenommen werden vom Typ: " + this.MainMachine.MachineName + Environment.NewLine
                    + "Der Einbau muss mit folgendem Faktor multipliziert werden: " + garvotorFormat.format(loadingFactor, 2) + Environment.NewLine + Environment.NewLine
                    + "Die Transportstrecke ist: " + garvotorFormat.format(wayLength, 2) + Environment.NewLine + "Transport-Geschwidigkeit ist: " + garvotorFormat.format(this.transpSpeedMS * 3.6, 2) + Environment.NewLine
                    +  "Die Transportzeit beträgt: " + garvotorFormat.format(wayTransportTimeH, 2)  + Environment.NewLine   
                    + "Die benötigte Zeit ist also: " + garvotorFormat.format(needTime, 2),
                    "Transportmaschine");
                // The result uses the unchanged total quantity and feeding hours; the vehicle
                // count reaches it only through the machine object.
                result.Add( MainMachine.GetCalculation(totalQuantity, hoursCalculated, QTO_unit));

            }         
            else
            {
                foreach (var m in this.machines)
                {
                    result.Add(m.GetCalculation(totalQuantity, hoursCalculated, QTO_unit)); 
                }
            }
            return result;
        }
    }

    /// <summary>
    /// A point along a route, holding its station, cut line, linked volume and the arrival time
    /// computed by AddStep.
    /// </summary>
    public class ActionStep
    {
        //any step will ha a cutlline for the early state and a fillline for the final state
        double station;
        zalroRia.VolumeObject3D linkedVol;
        GeometrieManager.GeoLine endine;

        public Boolean needsNextDumper = false;

        DateTime finalTime = DateTime.MinValue;


        public ActionStep(GeometrieManager.GeoLine cutLine, double stationVal)
        {
            endine = cutLine;
            station = stationVal;
        }

        public DateTime FinalTime
        {
            get { return finalTime; }
            set { finalTime = value; }
        }

        public double Station { get { return station; } }
        public zalroRia.VolumeObject3D LinkedVol { get { return linkedVol; } set { linkedVol = value; } }
        public GeometrieManager.GeoLine Endline { get { return endine; } }


    }

    /// <summary>
    /// A material input at a station, whose edge is drawn as an arrow; CreateArrow must run before
    /// DrawArrow.
    /// </summary>
    public class MaterialInput
    {
        double station;
        valtenia.VectorGeometry.Edge edge;
        String description = "";
        lorlaZa.ViewerDataContainerDirectedPolyline3D arrow = null;



        public MaterialInput(double Station, String Description, valtenia.VectorGeometry.Edge Edge)
        {
            station = Station;
            description = Description;
            edge = Edge;
        }
        public void CreateArrow()
        {
            List<valtenia.VectorGeometry.Edge> arrowEdges = new List<valtenia.VectorGeometry.Edge>();
            arrowEdges.Add(edge);

            // Builds the arrow from the single edge and replaces any earlier one.
            arrow = new lorlaZa.ViewerDataContainerDirectedPolyline3D(arrowEdges);
        }
        public void DrawArrow(lorlaZa.localDisplayList GL)
        {
            if (arrow == null)
            {
                throw new ArgumentException("Es ist ein Materialinput eingetragen, der keinen Pfeil hat");
            }

            bool dr = arrow.Triangulation.drawObjectOnly3D(GL, null, new ObreDex.GARVOTORMaterial { _Farbe = System.Drawing.Color.Red });
        }
        public valtenia.VectorGeometry.Edge Edge { get { return edge; } }
        public double Station { get { return station; } }
        public String Description { get { return description; } }
    }
}
