/*
 * Models a work step that holds partial works, along with a small cost hierarchy that each partial
 * work carries. workStep extends garvotorAppointment and keeps partial works in both a list and a
 * GUID-keyed dictionary. addPartialWork builds a partial work, stamps its end time and copies the
 * step's resource id onto it. getLatestEndTimeFromPartialWork scans only the list, while
 * deletePartialWork removes a partial work from both collections. A partialWork gets its cost
 * object from its cost type when created with a name, and cost subclasses report a rate through
 * the virtual getCost. Properties carry DisplayName, Browsable and Description attributes, so a
 * component-model property view can label and hide them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;
using gardeZo;

namespace evlero
{
    /// <summary>
    /// A scheduled work step whose timing fields (duration, offset, start type) sit beside the
    /// inherited appointment data, and whose partial works share its resource id when added through
    /// addPartialWork.
    /// </summary>
    public class workStep : garvotorAppointment, caldero.SerializationInterface
    {
        #region private variables
        private TimeSpan duration; // Bearbeitungsdauer
        private TimeSpan timeOffset; // Zeitversatz in H:M innerhalb eines Tages
        private int index;
        /// <summary>
        /// New steps start as newStart until a caller assigns _StartType.
        /// </summary>
        private startTypeWorkStep locStartType = startTypeWorkStep.newStart;
        private Guid GuidOfTheModulObject;

        //The idea is to create a PartialWork block that will have as many partial-works as deemed fit.
        private List<partialWork> listOfWork = new List<partialWork>();
        /// <summary>
        /// Partial works keyed by their GUID. This is a separate collection from listOfWork, and
        /// the two are filled independently.
        /// </summary>
        private Dictionary<Guid, partialWork> partialWorkDictionary = new Dictionary<Guid, partialWork>();
        #endregion private variables

        #region Constructors
        public workStep()
        {

        }

        /// <summary>
        /// Goes through the redeclared _Name, which writes to the base appointment's name.
        /// </summary>
        public workStep(string newName)
        {
            _Name = newName;
        }
        #endregion Constructors

        #region Eigenschaften
        #region serialization
        /// <summary>
        /// The body is empty, so nothing is registered with the callback and cb is ignored.
        /// </summary>
        public virtual void DefineSerializationData(caldero.SerializationCallback cb)
        { }
        #endregion serialization

        #region garvotorAppointment
        [DisplayName("Name")]
        [Browsable(true)]
        [Description("Name des Arbeitsschrittes")]
        public new string _Name
        {
            get { return base._Name; }
            set { base._Name = value; }
        }

        [DisplayName("Startdatum")]
        [Browsable(true)]
        [Description("Startdatum des Arbeitsschrittes")]
        public new DateTime _StartDatum
        {
            get { return base._StartDatum; }
            set { base._StartDatum = value; }
        }

        [DisplayName("Objekt GUID")]
        [Browsable(false)]
        [Description("GUID des verknüpften Objekts")]
        public Guid _GuidOfTheModulObject
        {
            get { return GuidOfTheModulObject; }
            set { GuidOfTheModulObject = value; }
        }
        #endregion garvotorAppointment

        [DisplayName("Bearbeitungsdauer")]
        [Browsable(true)]
        [Description("Bearbeitungsdauer des Arbeitsschrittes")]
        public new TimeSpan _Duration
        {
            get { return this.duration; }
            set { this.duration = value; }
        }

        [DisplayName("Zeitversatz")]
        [Browsable(true)]
        [Description("Zeitversatz des Arbeitsschrittes")]
        public new TimeSpan _TimeOffset
        {
            get { return this.timeOffset; }
            set { this.timeOffset = value; }
        }

        [DisplayName("Starttyp")]
        [Browsable(true)]
        [Description("Starttyp des Arbeitsschrittes")]
        public startTypeWorkStep _StartType
        {
            get { return this.locStartType; }
            set { this.locStartType = value; }
        }
        #region Liste mit Teilleistungen
        [DisplayName("Teilleistungen")]
        [Browsable(false)]
        [Description("Liste der Teilleistungen")]
        public List<partialWork> _ListOfWork
        {
            get { return this.listOfWork; }
            set { this.listOfWork = value; }
        }

        [Browsable(false)]
        public int _Index
        {
            get { return this.index; }
            set { this.index = value; }
        }
        #endregion Liste mit Teilleistungen

        [Browsable(false)]
        public Dictionary<Guid, partialWork> _PartialWorkDictionary
        {
            get
            {
                return this.partialWorkDictionary;
            }
            set
            {
                this.partialWorkDictionary = value;
            }
        }

        #endregion Eigenschaften

        #region Methoden

        /// <summary>
        /// Einfache Methode zum Hinzufügen einer Teilleistung. Die Teilleistung kann im Nachhinein in der Baustellenliste verändert werden.
        /// </summary>
        /// <param name="Name">Name der Teilleistung</param>
        /// <param name="Kostentyp">Kostentyp der Teilleistung</param>
        /// <param name="Kosten">Kosten (Objekt vom Typ Kosten)</param>
        /// <param name="Arbeitseinheit">Einheit der Teilleistung</param>
        /// <param name="Bearbeitungsdauer">Bearbeitungsdauer in Minuten</param>
        public void addPartialWork(string Name, costType Kostentyp, cost Kosten, workUnits Arbeitseinheit, TimeSpan Bearbeitungsdauer, DateTime Anfangsdatum)
        {
            partialWork newWork = new partialWork() { _Name = Name, _CostType = Kostentyp, _Cost = Kosten, _Unit = Arbeitseinheit, _Duration = Bearbeitungsdauer, _StartDatum = Anfangsdatum };
            // Die Dauer der einzelnen Teilleistungen sollt im Prinzip keine große Rolle spielen. Es wird jedoch unterstellt, dass die Leistung organisatorisch identisch starten
            newWork._EndeDatum = newWork._StartDatum.AddMinutes(newWork._Duration.TotalMinutes);

            // The object is added before its resource id is set, so the list already holds it even
            // if copying the id throws.
            this._ListOfWork.Add(newWork);

            // Check, in order to add the resource-id of the workstep to the resource-id of each partialwork
            #region Proofreading
            try
            {
                // Any exception from reading this step's _ResourceId or setting the partial work's
                // id is swallowed, and the partial work keeps whatever id it had by default.
                newWork._ResourceId = this._ResourceId;
            }
            catch (Exception)
            {
                //is not always set
            }
            #endregion Proofreading
        }

        /// <summary>
        /// Delete the given Partialwork in the Dictionary and return if succesfull
        /// </summary>
        /// <param name="delPartialWork">The partialwork to be deleted from the Dictionary</param>
        /// <returns></returns>
        public bool deletePartialWork(partialWork delPartialWork)
        {
            try
            {
                // This removes the entry from _PartialWorkDictionary, keyed by _MyID, and from
                // _ListOfWork. It gives true only if one of them held it, and false otherwise or on an exception.
                bool removed = this._PartialWorkDictionary.Remove(delPartialWork._MyID);
                removed |= this._ListOfWork.Remove(delPartialWork);
                return removed;
            }
            catch (Exception)
            {
                // An exception thrown by either Remove, for example when delPartialWork is null,
                // ends up here as false, even if the dictionary removal had already succeeded.
                return false;
            }
        }
        /// <summary>
        /// Returns the latest _EndeDatum across _ListOfWork and never goes earlier than the step's
        /// own start. With a start of 08:00 and partial works ending at 09:30 and 11:00, it gives
        /// 11:00. With an empty list, or when every partial work ends before the start, it gives
        /// _StartDatum. Entries found only in the dictionary are not considered.
        /// </summary>
        public DateTime getLatestEndTimeFromPartialWork()
        {
            DateTime latestDate = this._StartDatum;
            foreach (partialWork partialworkItem in _ListOfWork)
            {
                // A strict comparison, so an end time equal to the current latest leaves it
                // unchanged.
                if (DateTime.Compare(latestDate, partialworkItem._EndeDatum) < 0)
                    latestDate = partialworkItem._EndeDatum;
            }
            return latestDate;
        }
        #endregion Methoden
    }


    #region Zusatzklassen
    /// <summary>
    /// One costed item within a work step, with quantity, unit, position, proceeds and a cost
    /// object, plus its own start and duration.
    /// </summary>
    public class partialWork : garvotorAppointment, caldero.SerializationInterface
    {
        #region private variables
        private costType type;
        /// <summary>
        /// Unit defaults to Stck when no other unit is assigned.
        /// </summary>
        private workUnits unit = workUnits.Stck;
        private TimeSpan duration;
        private cost myCost;
        private int amount;
        private int proceeds; // Erlös
        private int position; // Baustelleninterne Erfassung
        private Guid GuidOfTheObject;
        #endregion private variables


        #region Constructors
        /// <summary>
        /// Picks a matching cost subclass from the type: man gives costMan, machine gives
        /// costMachine, material gives costMaterial. Any other type value leaves the cost object
        /// null until _Cost is set.
        /// </summary>
        public partialWork(string newName, costType newType)
        {
            this._Name = newName;
            this.type = newType;

            if (this.type == costType.man)
                this.myCost = new costMan();
            else if (this.type == costType.machine)
                this.myCost = new costMachine();
            else if (this.type == costType.material)
                this.myCost = new costMaterial();
        }

        /// <summary>
        /// Leaves the cost object null, so callers such as addPartialWork must set _Cost
        /// themselves.
        /// </summary>
        public partialWork() { }
        #endregion Constructors

        #region Eigenschaften

        #region serialization
        public virtual void DefineSerializationData(caldero.SerializationCallback cb)
        { }
        #endregion serialization

        [DisplayName("Objekt GUID")]
        [Browsable(false)]
        [Description("GUID des verknüpften Objekts")]
        public Guid _GuidOfTheObject
        {
            get { return this.GuidOfTheObject; }
            set { this.GuidOfTheObject = value; }
        }

        [DisplayName("Bearbeitungsdauer")]
        [Browsable(true)]
        [Description("Bearbeitungsdauer der Teilleistung")]
        public new TimeSpan _Duration
        {
            get { return this.duration; }
            set { this.duration = value; }
        }

        [DisplayName("Name")]
        [Browsable(true)]
        [Description("Name der Teilleistung")]
        public new string _Name
        {
            get { return base._Name; }
            set { base._Name = value; }
        }

        [DisplayName("Kostentyp")]
        [Browsable(true)]
        [Description("Kostentyp der Teilleistung")]
        public costType _CostType
        {
            get { return type; }
            set { this.type = value; }
        }

        [DisplayName("Startdatum")]
        [Browsable(true)]
        [Description("Startdatum der Teilleistung")]
        public new DateTime _StartDatum
        {
            get { return base._StartDatum; }
            set { base._StartDatum = value; }
        }

        [DisplayName("Einheit")]
        [Browsable(true)]
        [Description("Einheit der Teilleistung")]
        public workUnits _Unit
        {
            get { return this.unit; }
            set { this.unit = value; }
        }

        [DisplayName("Kosten")]
        [Browsable(true)]
        [Description("Kosten der Teilleistung")]
        public cost _Cost
        {
            get { return this.myCost; }
            set { this.myCost = value; }
        }
        [DisplayName("Menge")]
        [Browsable(true)]
        [Description("Menge der Teilleistung")]
        public int _Amount
        {
            get { return this.amount; }
            set { this.amount = value; }
        }
        [DisplayName("Position")]
        [Browsable(true)]
        [Description("Position der Teilleistung")]
        public int _Position
        {
            get { return this.position; }
            set { this.position = value; }
        }
        [DisplayName("Erlös")]
        [Browsable(true)]
        [Description("Erlös der Teilleistung")]
        public int _Proceeds
        {
            get { return this.proceeds; }
            set { this.proceeds = value; }
        }
        #endregion Eigenschaften
    }

    /// <summary>
    /// Base of the cost hierarchy, holding a display name and a rate that is 0 unless a subclass
    /// overrides getCost.
    /// </summary>
    public class cost : caldero.SerializationInterface
    {
        /// <summary>
        /// Starts as an empty string, so ToString does not return null unless _Name is set to null.
        /// </summary>
        private string name = "";

        #region Constructors
        public cost()
        {

        }
        #endregion Constructors

        #region serialization
        /// <summary>
        /// Subclasses declare their own DefineSerializationData with new, not override, so a call
        /// through a cost reference always runs this empty version.
        /// </summary>
        public virtual void DefineSerializationData(caldero.SerializationCallback cb)
        { }
        #endregion serialization

        [DisplayName("Kostenname")]
        [Browsable(true)]
        [Description("Name der Kosten")]
        public string _Name
        {
            get { return this.name; }
            set { this.name = value; }
        }

        #region Methoden
        /// <summary>
        /// Gives a rate rather than a total: no amount or duration is multiplied in anywhere in
        /// this hierarchy.
        /// </summary>
        public virtual double getCost()
        {
            return 0;
        }

        public override string ToString()
        {
            return this._Name;
        }
        #endregion Methods
    }

    /// <summary>
    /// Labour-style cost whose rate is an hourly figure; costMan and costMachine inherit it.
    /// </summary>
    public class costWork : cost, caldero.SerializationInterface
    {
        private double costperHour;
        #region Constructors
        public costWork()
        {

        }
        #endregion Constructors

        #region serialization
        public new virtual void DefineSerializationData(caldero.SerializationCallback cb)
        { }
        #endregion serialization

        #region Eigenschaften
        [DisplayName("Kosten/Stunde")]
        [Browsable(true)]
        [Description("Arbeitskosten pro Stunden")]
        public double _CostperHour
        {
            get { return this.costperHour; }
            set { this.costperHour = value; }
        }
        #endregion Eigenschaften
        /// <summary>
        /// Returns the hourly rate itself, so 45.0 per hour gives 45.0 whatever the partial work's
        /// duration.
        /// </summary>
        public override double getCost()
        {
            return this.costperHour;
        }
    }

    /// <summary>
    /// Cost billed per unit of material, with its type fixed at material.
    /// </summary>
    public class costMaterial : cost, caldero.SerializationInterface
    {
        private double costPerUnit; // Kosten pro Einheit
        /// <summary>
        /// Set only by this initializer; _Typ has no setter, so it always reports material.
        /// </summary>
        private costType type = costType.material;

        #region Constructors
        public costMaterial()
        {

        }
        #endregion Constructors

        #region serialization
        public new virtual void DefineSerializationData(caldero.SerializationCallback cb)
        { }
        #endregion serialization

        #region Eigenschaften
        [DisplayName("Kosten/Einheit")]
        [Browsable(true)]
        [Description("Arbeitskosten pro Einheit")]
        public double _CostPerUnit
        {
            get { return this.costPerUnit; }
            set { this.costPerUnit = value; }
        }

        [DisplayName("Kostentyp")]
        [Browsable(true)]
        [Description("Typ der Kosten")]
        public costType _Typ
        {
            get { return this.type; }
        }
        #endregion Eigenschaften
        /// <summary>
        /// Returns the per-unit rate without multiplying it by the partial work's _Amount.
        /// </summary>
        public override double getCost()
        {
            return this.costPerUnit;
        }
    }

    /// <summary>
    /// Hourly cost for personnel, taking its rate and getCost from costWork.
    /// </summary>
    public class costMan : costWork, caldero.SerializationInterface
    {
        private costType type;

        #region Constructors
        public costMan()
        {

        }
        #endregion Constructors

        #region serialization
        public new virtual void DefineSerializationData(caldero.SerializationCallback cb)
        { }
        #endregion serialization

        #region Eigenschaften
        [DisplayName("Kostentyp")]
        [Browsable(true)]
        [Description("Typ der Kosten")]
        public costType _Typ
        {
            // Read-only; nothing in this class assigns the field behind it.
            get { return this.type; }
        }
        #endregion Eigenschaften
    }

    /// <summary>
    /// Hourly cost for machines, taking its rate and getCost from costWork.
    /// </summary>
    public class costMachine : costWork, caldero.SerializationInterface
    {
        /// <summary>
        /// Fixed by this initializer and exposed read-only through _Typ, so it always reports
        /// machine.
        /// </summary>
        private costType type = costType.machine;

        #region Constructors
        public costMachine()
        {

        }
        #endregion Constructors

        #region serialization
        public new virtual void DefineSerializationData(caldero.SerializationCallback cb)
        { }
        #endregion serialization

        #region Eigenschaften
        [DisplayName("Kostentyp")]
        [Browsable(true)]
        [Description("Typ der Kosten")]
        public costType _Typ
        {
            get { return this.type; }
        }
        #endregion Eigenschaften
    }
    #endregion Zusatzklassen
}
