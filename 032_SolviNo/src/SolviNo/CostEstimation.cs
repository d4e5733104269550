/*
 * Keeps a library of named partial activities, each with actor, machine and material cost rows,
 * and turns them into time, cost and CO2 figures and printable rows for an object quantity.
 * CostEstimation is a lazily created single instance that fills itself from a configuration file
 * on first access. It holds the activities keyed by GUID, next to a set of their names that is
 * used for duplicate checks. PartialActivity owns its cost-row lists, serializes them with itself
 * and registers itself with the global GUID reference tool on each serialization pass. Object
 * quantity comes from GetObjectQuatity: the passed volume, a count of 1, or an area from the
 * triangulation container. Every printed row multiplies a per-unit value by that quantity.
 */
using GeometrieManager;
using WelvaNix;
using telsaLor;
using caldero;
using fennoNor;
using zalroRia;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using static A.cd10fb48a1c5f7c531fc7542c542d8740;

namespace solvino {
    /// <summary>
    /// Class for calculating the costs of a construction site
    /// Current:
    /// - CostEstimation is a singleton class
    /// </summary>
    public sealed class CostEstimation : SerializationInterface {

        #region privat attributes
        /// <summary>
        /// Activities keyed by the GUID of their reference ID; AddActivity(PartialActivity) rejects
        /// a second entry with the same GUID.
        /// </summary>
        private Dictionary<Guid, PartialActivity> _activities;
        /// <summary>
        /// Names in use, checked by HasActivity without scanning the activities; reading from file
        /// rebuilds it from the loaded list, and the string overload of AddActivity, EditActivity
        /// and DeleteActivity update it.
        /// </summary>
        private HashSet<string> _names;

        /// <summary>
        /// Library file path: the configured misc configuration folder followed by a file name from
        /// the lookup call; both LoadData and SaveData use it.
        /// </summary>
        private readonly string filepath = $"{Pfade._Instance._KonfigurationspfadMisc}{c46c92f20195decacad3f1b9a4ae0ad12(59457)}";
        #endregion

        #region constructors
        /// <summary>
        /// Private, so within this code instances come only from GetInstanceFromFile through the
        /// Lazy field.
        /// </summary>
        private CostEstimation() {
            _activities = new Dictionary<Guid, PartialActivity>();
            _names = new HashSet<string>();
        }
        #endregion

        #region public properties
        /// <summary>
        /// Lazy&lt;T&gt; in its default mode runs GetInstanceFromFile once, on the first read of
        /// Instance, even if several threads read it at the same time; later reads return the same
        /// object.
        /// </summary>
        private static readonly Lazy<CostEstimation> _lazyInstance = new Lazy<CostEstimation>(GetInstanceFromFile);

        /// <summary>
        /// Getter for singleton instance
        /// </summary>
        public static CostEstimation Instance => _lazyInstance.Value;

        /// <summary>
        /// Copies the values into a new list on each read, so the returned collection is a snapshot
        /// that later adds or deletes do not change.
        /// </summary>
        public ReadOnlyCollection<PartialActivity> PartialActivitys => _activities.Values.ToList().AsReadOnly();

        #endregion

        #region static methods
        /// <summary>
        /// Creates the instance and loads the file into it; the instance is returned whatever
        /// LoadData reports, starting from empty collections.
        /// </summary>
        private static CostEstimation GetInstanceFromFile() {
            CostEstimation ce = new CostEstimation();
            bool success = ce.LoadData(out string mssg);
            return ce;
        }
        #endregion

        #region serialization
        #region load
        /// <summary>
        /// Empties the activity dictionary before reading; if SerializationTool cannot read the
        /// file, mssg gets a looked-up prefix followed by the path, and false is returned.
        /// </summary>
        private bool LoadData(out string mssg) {
            mssg = "";
            _activities.Clear();

            SerializationTool st = new SerializationTool();
            if (!st.ReadFromFile(this, filepath, true, false)) {
                mssg = $"{c46c92f20195decacad3f1b9a4ae0ad12(59418)}{filepath}";
                return false;
            }
            return true;
        }
        #endregion

        #region save
        /// <summary>
        /// A false result from WriteToFile and any exception both become false with a message in
        /// mssg, so callers check the return value instead of catching.
        /// </summary>
        public bool SaveData(out string mssg) {
            mssg = "";
            SerializationTool st = new SerializationTool();
            try {
                if (!st.WriteToFile(this, filepath)) {
                    mssg = "Datei konnte nicht gespeichert werden: " + filepath;
                    return false;
                }
            } catch (Exception ex) {
                mssg = ex.Message;
                return false;
            }
            return true;
        }
        #endregion

        /// <summary>
        /// One list serves both directions: in write mode it is filled from the dictionary, and in
        /// read mode it starts empty and AddGenericObjectList fills it.
        /// </summary>
        public void DefineSerializationData(SerializationCallback cb) {
            cb.HandleVersion(1);
            List<PartialActivity> list;
            if (cb.IsWriteMode())
                list = _activities.Values.ToList();
            else
                list = new List<PartialActivity>();

            cb.AddGenericObjectList(list);
            if (cb.IsReadMode()) {
                // ToDictionary throws ArgumentException if two loaded activities share a GUID,
                // while the name set keeps duplicate names only once.
                _activities = list.ToDictionary(a => a.GetGuid());
                _names = new HashSet<string>(list.Select(a => a.ActivityName));
            }
        }
        #endregion

        #region public methods

        /// <summary>
        /// Exact match against the name set with the default string comparer, so the check is
        /// case-sensitive, and a null name returns false.
        /// </summary>
        public bool HasActivity(string name) {
            if (_names.Contains(name)) {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Creates an activity with a new reference ID for an unused name; returns false only when
        /// the name is already taken.
        /// </summary>
        public bool AddActivity(string name) {
            if (HasActivity(name)) {
                return false;
            }
            // Recorded here because the PartialActivity overload checks only GUIDs and does not
            // touch the name set.
            _names.Add(name);
            bool success = AddActivity(new PartialActivity() { ActivityName = name });
            return true;
        }

        /// <summary>
        /// Returns true if the activity could be edited
        /// Returns false if the new name is already in use
        /// </summary>
        /// <param name="activity"></param>
        /// <param name="newName"></param>
        /// <returns></returns>
        public bool EditActivity(PartialActivity activity, string newName) {
            // Also returns false when newName equals the activity's current name, since that name
            // is already in the set.
            if (HasActivity(newName)) {
                return false;
            }
            // The old name is removed before the new one is added, so the set holds the new name
            // and no longer the old one.
            _names.Remove(activity.ActivityName);
            _names.Add(newName);
            activity.ActivityName = newName;
            return true;
        }

        /// <summary>
        /// Removes both the name and the GUID entry; each removal does nothing if its entry is
        /// absent, so deleting an unknown activity changes nothing.
        /// </summary>
        public void DeleteActivity(PartialActivity activity) {
            bool success = _names.Remove(activity.ActivityName);
            _activities.Remove(activity.GetID().GetGUID());
        }

        /// <summary>
        /// Returns false if the element already exists (a new element will not be created)
        /// </summary>
        /// <param name="activity"></param>
        /// <returns></returns>
        public bool AddActivity(PartialActivity activity) {
            if (activity == null)
                throw new ArgumentNullException();
            // Duplicates are detected by GUID only, so an object with a new GUID but an existing
            // name is accepted.
            Guid guid = activity.GetID().GetGUID();
            if (_activities.ContainsKey(guid)) {
                return false;
            }

            _activities.Add(guid, activity);
            return true;
        }

        /// <summary>
        /// CostEstimationLink calls this in read mode to reconnect a stored link GUID to its
        /// activity.
        /// </summary>
        public bool TryGetActivity(Guid guid, out PartialActivity activity) {
            return _activities.TryGetValue(guid, out activity);
        }
        #endregion
    }




    /// <summary>
    /// One named activity with its cost rows; its GUID, taken from the reference ID, is the key in
    /// the library and in cost links.
    /// </summary>
    public class PartialActivity : SerializationInterface, InterfaceReferenceGUID {

        #region properties
        /// <summary>
        /// Stored hours per unit; zero or negative makes RealProductionHours fall back to the
        /// largest actor or machine time per unit.
        /// </summary>
        double realProductionTime;
        string activityName = "";
        List<ActorCost> actorCosts = new List<ActorCost>();
        List<MachineCost> machineCosts = new List<MachineCost>();
        List<MaterialCost> materialCosts = new List<MaterialCost>();
        /// <summary>
        /// Gives the activity its identity; DefineSerializationData reassigns it from AddGUID.
        /// </summary>
        GUIDReferenceID activityID = new GUIDReferenceID();
        #endregion

        #region constructors
        public PartialActivity() { }
        public GUIDReferenceID GetID() => activityID;
        public Guid GetGuid() => activityID.GetGUID();

        #endregion

        #region public methods
        public ReadOnlyCollection<ActorCost> ActorCosts => actorCosts.AsReadOnly();
        public ReadOnlyCollection<MachineCost> MachineCosts => machineCosts.AsReadOnly();
        public ReadOnlyCollection<MaterialCost> MaterialCosts => materialCosts.AsReadOnly();

        public string ActivityName {
            get => activityName;
            set => activityName = value;
        }

        /// <summary>
        /// Example: with realProductionTime 0, an actor row of 0.5 and a machine row of 0.8 hours
        /// per unit give 0.8; after setting 1.2 it returns 1.2.
        /// </summary>
        public double RealProductionHours {
            get {
                if (realProductionTime > 0)
                    return realProductionTime;
                return GetSignificantTime();
            }
            set => realProductionTime = value;
        }

        /// <summary>
        /// Quantity times hours per unit as a TimeSpan; e.g. 20 units at 0.8 h give 16 hours.
        /// CostEstimationContainer sums these over its links.
        /// </summary>
        public TimeSpan ProductionTimeSpan(double volume, TriangulationContainerExtended tC, QuantityTypes typeDef) {
            return TimeSpan.FromHours(GetObjectExecutionHours(volume, tC, typeDef));
        }

        /// <summary>
        /// The field order here is the stored layout, so reading and writing share one sequence:
        /// name, GUID, production time, then the actor, machine and material lists.
        /// </summary>
        public void DefineSerializationData(SerializationCallback cb) {
            cb.HandleVersion(1);
            cb.AddString(ref activityName);
            activityID = cb.AddGUID(activityID);

            cb.AddDouble(ref realProductionTime);
            cb.AddGenericObjectList(actorCosts);
            cb.AddGenericObjectList(machineCosts);
            cb.AddGenericObjectList(materialCosts);

            // Registers this object with the global GUID reference tool on every serialization
            // pass, read or write.
            GlobalGUIDReferenceTool._Instance.AddOriginalObject(this);
        }

        public override string ToString() {
            return activityName;
        }
        #region create cost-rows
        /// <summary>
        /// Each Add method appends a new row without checking for duplicate descriptions and
        /// returns true in every case.
        /// </summary>
        public bool AddActorCost(string descr, double timePerUnit, double price) {
            actorCosts.Add(new ActorCost() { Description = descr, TimePerUnit = timePerUnit, Price = price });
            return true;
        }
        public bool AddMachineCost(string descr, double timePerUnit, double price) {
            machineCosts.Add(new MachineCost() { Description = descr, TimePerUnit = timePerUnit, Price = price });
            return true;
        }
        public bool AddMaterialCost(string descr, double quantityPerUnit, double price) {
            materialCosts.Add(new MaterialCost() { Description = descr, QuantityPerUnit = quantityPerUnit, Price = price });
            return true;
        }
        #endregion
        #region edit cost-rows
        /// <summary>
        /// currentValue is the time per unit for actor and machine rows and the quantity per unit
        /// for material rows; any item that is not an ActorMachineCost throws InvalidCastException
        /// at the MaterialCost cast unless it is one.
        /// </summary>
        public void EditCostItem(BaseCost item, string descr, double currentValue, double price, double co2Value) {
            item.Description = descr;
            item.Price = price;
            item.Co2Aequivalent = co2Value;

            if (item is ActorMachineCost acm) {
                acm.TimePerUnit = currentValue;
            } else {
                MaterialCost mc = (MaterialCost)item;
                mc.QuantityPerUnit = currentValue;
            }
        }
        #endregion

        #region delete cost-rows
        /// <summary>
        /// The list is picked by runtime type; an item that is not in its list is ignored, because
        /// List.Remove then returns false.
        /// </summary>
        public void DeleteCostItem(BaseCost item) {
            if (item is ActorCost acc)
                actorCosts.Remove(acc);
            else if (item is MachineCost mc) {
                bool success = machineCosts.Remove(mc);
            } else {
                bool success = materialCosts.Remove((MaterialCost)item);
            }
        }
        #endregion

        /// <summary>
        /// The largest time per unit over all actor and machine rows, not their sum; with no rows
        /// it is 0.
        /// </summary>
        public double GetSignificantTime() {
            return Math.Max(GetMaxTime(ActorCosts), GetMaxTime(MachineCosts));
        }
        #region printing
        /// <summary>
        /// Builds one printable block: a sum row first for the costs or CO2 list, then the per-row
        /// details; the times list gets no sum row.
        /// </summary>
        public PrintActivityContainer GetActivityContainer(TriangulationContainerExtended tC, double totalVolume, QuantityTypes typeDef, CostEstimationListTypes costEstimationListType) {
            PrintActivityContainer pC = new PrintActivityContainer(activityID.GetGUID()) {
                Description = activityName,
                QTO_Type = typeDef.GetDescription()
            };
            // The quantity is computed once and shared by the sum row and every detail row, so all
            // results use the same multiplier.
            double objectQuantity = GetObjectQuatity(totalVolume, tC, typeDef);
            string unit = TriangulationContainerExtended.GetUnitByType(typeDef);
            if (costEstimationListType == CostEstimationListTypes.costs) {
                double sumCostPerUnit = GetCostPerUnit();
                pC.PrintList.Add(GetSumRow(c46c92f20195decacad3f1b9a4ae0ad12(59522), sumCostPerUnit, objectQuantity, unit));
            } else if (costEstimationListType == CostEstimationListTypes.co2) {
                double sumCo2PerUnit = GetCo2PerUnit();
                pC.PrintList.Add(GetSumRow(c46c92f20195decacad3f1b9a4ae0ad12(59525), sumCo2PerUnit, objectQuantity, unit));
            }
            pC.PrintList.AddRange(GetAllQuantityRows(objectQuantity, tC, typeDef, costEstimationListType));

            return pC;
        }

        /// <summary>
        /// The result is the per-unit sum times the object quantity; e.g. 12.5 per unit over 40
        /// units gives 500.
        /// </summary>
        private PrintRowCost GetSumRow(string baseUnit, double sum, double objectQuantity, string unit) {
            PrintRowCost pRC = new PrintRowCost();
            pRC.Description = activityName + c46c92f20195decacad3f1b9a4ae0ad12(621) + baseUnit + c46c92f20195decacad3f1b9a4ae0ad12(59538);
            pRC.Formula = garvotorFormat.format(sum, 2) + c46c92f20195decacad3f1b9a4ae0ad12(59555) + baseUnit + c46c92f20195decacad3f1b9a4ae0ad12(31132) + unit + c46c92f20195decacad3f1b9a4ae0ad12(59560) + garvotorFormat.format(objectQuantity, 3) + c46c92f20195decacad3f1b9a4ae0ad12(59555) + unit + c46c92f20195decacad3f1b9a4ae0ad12(59569);
            pRC.result = sum * objectQuantity;
            return pRC;
        }

        /// <summary>
        /// Actor rows are left out for CO2 and material rows for times; this matches GetCo2PerUnit,
        /// which counts only machine and material CO2, and materials carry no time per unit.
        /// </summary>
        private List<PrintRowCost> GetAllQuantityRows(double objectQuantity, TriangulationContainerExtended tC, QuantityTypes typeDef, CostEstimationListTypes costEstimationListType) {
            List<PrintRowCost> rows = new List<PrintRowCost>();
            List<PrintRowCost> lpRC;
            if (costEstimationListType != CostEstimationListTypes.co2) {
                lpRC = GetQuantityRows(c46c92f20195decacad3f1b9a4ae0ad12(59576), actorCosts, objectQuantity, tC, typeDef, costEstimationListType);
                // GetQuantityRows returns null for a cost list with no rows, hence the checks
                // before AddRange.
                if (lpRC != null)
                    rows.AddRange(lpRC);
            }
            lpRC = GetQuantityRows(c46c92f20195decacad3f1b9a4ae0ad12(59589), machineCosts, objectQuantity, tC, typeDef, costEstimationListType);
            if (lpRC != null)
                rows.AddRange(lpRC);
            if (costEstimationListType != CostEstimationListTypes.times) {

                lpRC = GetQuantityRows(c46c92f20195decacad3f1b9a4ae0ad12(21872), materialCosts, objectQuantity, tC, typeDef, costEstimationListType);
                if (lpRC != null)
                    rows.AddRange(lpRC);
            }

            return rows;
        }


        #region helpfunctions

        /// <summary>
        /// Hours for the whole object: quantity times RealProductionHours, the same value that
        /// ProductionTimeSpan wraps.
        /// </summary>
        public double GetObjectExecutionHours(double volume, TriangulationContainerExtended tC, QuantityTypes typeDef) {
            return GetObjectQuatity(volume, tC, typeDef) * RealProductionHours;
        }

        /// <summary>
        /// Returns the mantity of the object depending on the quantity type
        /// Currently possibble are the total volume of the object or the sum of ceratin areal quantities
        /// </summary>
        /// <returns></returns>
        public double GetObjectQuatity(double volume, TriangulationContainerExtended tC, QuantityTypes typeDef) {
            // Count and Volume keep the passed volume at first, and any other type reads an area
            // from tC, so tC is used only then. Count is then forced to 1: e.g. Count with volume
            // 35 gives 1, and Volume gives 35.
            double objectQuantity = volume;
            switch (typeDef) {
                case QuantityTypes.Count:
                case QuantityTypes.Volume:
                    break;
                default:
                    objectQuantity = tC.GetAreaResultByType(typeDef);
                    break;
            }
            if (typeDef == QuantityTypes.Count) {
                objectQuantity = 1;
            }
            return objectQuantity;
        }

        /// <summary>
        /// For each row, the per-unit value is the cost for the costs list, the CO2 equivalent for
        /// co2, and the time per unit for other list types with actor or machine rows; a material
        /// row in such a list keeps its cost per unit.
        /// </summary>
        private List<PrintRowCost> GetQuantityRows(string costType, IEnumerable<BaseCost> costs, double objectQuantity, TriangulationContainerExtended tC, QuantityTypes typeDef, CostEstimationListTypes costEstimationListType) {
            List<PrintRowCost> prCs = new List<PrintRowCost>();
            // An empty sequence returns null rather than an empty list.
            if (costs.Count() == 0)
                return null;

            string unit = TriangulationContainerExtended.GetUnitByType(typeDef);
            string formulaPart = "";
            foreach (var item in costs) {
                double valuePerUnit = item.GetCostPerUnit();
                if (costEstimationListType == CostEstimationListTypes.costs) {
                    formulaPart = garvotorFormat.format(valuePerUnit, 2) + c46c92f20195decacad3f1b9a4ae0ad12(59606) + unit + c46c92f20195decacad3f1b9a4ae0ad12(59560) + garvotorFormat.format(objectQuantity, 3) + c46c92f20195decacad3f1b9a4ae0ad12(59555) + unit + c46c92f20195decacad3f1b9a4ae0ad12(59569);
                } else if (costEstimationListType == CostEstimationListTypes.co2) {
                    formulaPart = garvotorFormat.format(item.Co2Aequivalent, 2) + c46c92f20195decacad3f1b9a4ae0ad12(59619) + unit + c46c92f20195decacad3f1b9a4ae0ad12(59560) + garvotorFormat.format(objectQuantity, 3) + c46c92f20195decacad3f1b9a4ae0ad12(59555) + unit + c46c92f20195decacad3f1b9a4ae0ad12(59569);
                    valuePerUnit = item.Co2Aequivalent;
                } else if (item is ActorMachineCost ac) {
                    formulaPart = garvotorFormat.format(ac.TimePerUnit, 2) + c46c92f20195decacad3f1b9a4ae0ad12(59642) + unit + c46c92f20195decacad3f1b9a4ae0ad12(59560) + garvotorFormat.format(objectQuantity, 3) + c46c92f20195decacad3f1b9a4ae0ad12(59555) + unit + c46c92f20195decacad3f1b9a4ae0ad12(59569);
                    valuePerUnit = ac.TimePerUnit;
                }

                // The result is the per-unit value times the object quantity; e.g. a CO2
                // equivalent of 2.5 per unit over 40 units gives 100.
                PrintRowCost prC = new PrintRowCost() {
                    Description = costType + c46c92f20195decacad3f1b9a4ae0ad12(29419) + item.Description,
                    Formula = formulaPart,
                    result = valuePerUnit * objectQuantity
                };
                prCs.Add(prC);
            }
            return prCs;
        }


        /// <summary>
        /// Any item that is not an ActorCost is cast to MachineCost, so only actor and machine
        /// lists fit here; the result is 0 for an empty list or when no time is positive.
        /// </summary>
        private double GetMaxTime(IEnumerable<BaseCost> costs) {
            double time = 0;
            foreach (var item in costs) {
                if (item is ActorCost ac) {
                    time = Math.Max(time, ac.TimePerUnit);
                } else {
                    var mc = (MachineCost)item;
                    time = Math.Max(time, mc.TimePerUnit);
                }
            }
            return time;
        }

        /// <summary>
        /// Actor rows carry a CO2 value but are not counted here, in line with the CO2 print rows.
        /// </summary>
        public double GetCo2PerUnit() {
            return GetSingeCo2PerUnit(machineCosts) + GetSingeCo2PerUnit(materialCosts);
        }
        private static double GetSingeCo2PerUnit(IEnumerable<BaseCost> costs) {
            return costs.Sum(c => c.Co2Aequivalent);
        }
        private static double GetSingeCostPerUnit(IEnumerable<BaseCost> costs) {
            return costs.Sum(c => c.GetCostPerUnit());
        }
        /// <summary>
        /// Sum of GetCostPerUnit over all three lists; e.g. actor 0.5 h at 40, machine 0.8 h at 90
        /// and material 2 units at 15 give 20 + 72 + 30 = 122.
        /// </summary>
        public double GetCostPerUnit() {
            return GetSingeCostPerUnit(actorCosts) + GetSingeCostPerUnit(machineCosts) + GetSingeCostPerUnit(materialCosts);
        }
        #endregion
        #endregion

    }

    /// <summary>
    /// Fields shared by every cost row; its own GetCostPerUnit returns 0, and subclasses compute it
    /// from their per-unit value.
    /// </summary>
    public class BaseCost : SerializationInterface, InterfaceReferenceGUID {
        #region properties
        double price;
        double co2Aequivalent;
        string description = "";
        /// <summary>
        /// typeID is not part of the serialized data, so an object that is read keeps the ID from
        /// this initializer.
        /// </summary>
        public GUIDReferenceID typeID = new GUIDReferenceID();
        #endregion

        #region  constructors
        public BaseCost() { }

        #endregion

        #region public methods
        public string Description {
            get => description;
            set => description = value;
        }
        public double Price {
            get => price;
            set => price = value;
        }
        public double Co2Aequivalent {
            get => co2Aequivalent;
            set => co2Aequivalent = value;
        }
        public virtual double GetCostPerUnit() {
            return 0;
        }

        /// <summary>
        /// Subclasses write their own fields first and then call this, so the stored order is the
        /// subclass fields, then description, price and CO2.
        /// </summary>
        public virtual void DefineSerializationData(SerializationCallback cb) {
            cb.HandleVersion(1);
            cb.AddString(ref description);
            price = cb.AddDouble(price);
            co2Aequivalent = cb.AddDouble(co2Aequivalent);
        }
        public override string ToString() {
            return description;
        }
        public GUIDReferenceID GetID() {
            return typeID;
        }

        #endregion
    }

    /// <summary>
    /// Base for actor and machine rows, which are priced by time: cost per unit is time per unit
    /// times price.
    /// </summary>
    public class ActorMachineCost : BaseCost {

        double timePerUnit;

        #region constructors
        public ActorMachineCost() { }
        #endregion
        #region public methods
        public double TimePerUnit {
            get => timePerUnit;
            set => timePerUnit = value;
        }

        /// <summary>
        /// Reciprocal of time per unit; e.g. 0.25 h per unit gives 4 units per hour, and a time of
        /// 0 gives positive infinity under double division.
        /// </summary>
        public double UnitPerTime {
            get => 1 / timePerUnit;
        }

        /// <summary>
        /// Stored order: version, time per unit, then the BaseCost fields; ActorCost and
        /// MachineCost put their own part in front of this.
        /// </summary>
        public override void DefineSerializationData(SerializationCallback cb) {
            cb.HandleVersion(1);
            timePerUnit = cb.AddDouble(timePerUnit);
            base.DefineSerializationData(cb);
        }
        public override double GetCostPerUnit() {
            return timePerUnit * Price;
        }
        #endregion
    }

    public class ActorCost : ActorMachineCost {
        public ActorCost() { }
        /// <summary>
        /// Adds only a version marker ahead of the ActorMachineCost data.
        /// </summary>
        public override void DefineSerializationData(SerializationCallback cb) {
            cb.HandleVersion(1);
            base.DefineSerializationData(cb);
        }
    }
    public class MachineCost : ActorMachineCost {

        double fuelConsumption;
        #region constructors
        public MachineCost() { }

        #endregion

        #region public methods
        public double FuelConsumption {
            get => fuelConsumption;
            set => fuelConsumption = value;
        }

        /// <summary>
        /// Stored order: version, fuel consumption, then the ActorMachineCost part.
        /// </summary>
        public override void DefineSerializationData(SerializationCallback cb) {
            cb.HandleVersion(1);
            fuelConsumption = cb.AddDouble(fuelConsumption);
            base.DefineSerializationData(cb);
        }
        #endregion
    }

    /// <summary>
    /// Material rows are priced by quantity: cost per unit is quantity per unit times price, e.g.
    /// 0.3 per unit at 80 gives 24.
    /// </summary>
    public class MaterialCost : BaseCost {

        double quantityPerUnit;

        #region constructors
        public MaterialCost() { }
        #endregion
        #region public methods
        public double QuantityPerUnit {
            get => quantityPerUnit;
            set => quantityPerUnit = value;
        }

        /// <summary>
        /// Reciprocal of quantity per unit; e.g. 0.5 gives 2.
        /// </summary>
        public double UnitPerQuantity {
            get => 1 / quantityPerUnit;
        }

        public override void DefineSerializationData(SerializationCallback cb) {
            cb.HandleVersion(1);
            quantityPerUnit = cb.AddDouble(quantityPerUnit);
            base.DefineSerializationData(cb);
        }
        public override double GetCostPerUnit() {
            return quantityPerUnit * Price;
        }
        #endregion
    }

    /// <summary>
    /// Class for printing
    /// </summary>
    public class PrintRowCostContainer {
        /// <summary>
        /// Outer level of the print structure: an owner GUID and description over a list of
        /// activity blocks.
        /// </summary>
        public Guid OwnerID = Guid.Empty;
        public string Description = "";
        public List<PrintActivityContainer> PrintList = new List<PrintActivityContainer>();

        public PrintRowCostContainer(Guid IdOwner) {
            OwnerID = IdOwner;
        }
    }
    /// <summary>
    /// Class for printing Activity statistic
    /// </summary>
    public class PrintActivityContainer {
        /// <summary>
        /// GetActivityContainer sets OwnerID to the activity GUID, Description to the activity name
        /// and QTO_Type to the quantity type description.
        /// </summary>
        public Guid OwnerID = Guid.Empty;
        public string Description = "";
        public string QTO_Type = "";
        public List<PrintRowCost> PrintList = new List<PrintRowCost>();

        public PrintActivityContainer(Guid IdOwner) {
            OwnerID = IdOwner;
        }
    }
    /// <summary>
    /// Class for printing single rows
    /// </summary>
    public class PrintRowCost {
        public string Description = "";
        public string Formula = "";
        /// <summary>
        /// A per-unit value times the object quantity, which is a cost, a CO2 amount or hours
        /// depending on the list type.
        /// </summary>
        public double result;

        public PrintRowCost() {
        }
    }
    #endregion
}
