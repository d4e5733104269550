/*
 * Defines the layer and pavement types used for sewer and trench construction.
 * GARVOTOR_ExternalSchicht is a GARVOTOR_Schicht that also carries an object type, and
 * GARVOTOR_SchichtLinkGUID refers to a layer through a Guid link. GARVOTOR_sewerPavement ties a
 * station range and a cutback to a GARVOTOR_Oberbau, keeping both its Guid and a resolved object;
 * RefreshLinkedLayers resolves the Guid through the GARVOTOR_Oberbauten singleton's
 * DirectoryStructure. Serialization stores the Guid, the stations and the cutback, and
 * RestoreStationAfterLoading rebuilds the stations through their parent after loading.
 * GARVOTOR_sewerPavementList holds these pavements and sorts them by start station.
 */
using torvaRel;
using talneRa;
using solsaBex;
using telsaLor;
using caldero;
using fennoNor;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using garvotor_interface_node_iconname = solsaBex.garvotor_interface_node_iconname;

namespace torviVik
{
    public class GARVOTOR_ExternalSchicht : GARVOTOR_Schicht, garvotor_interface_oberbauten3D_externalSchicht, garvotor_interface_oberbauten3D_schicht, garvotor_interface_oberbauten3D_PositionAccess
    {
        /// <summary>
        /// Defaults to ExternSchicht and can be changed through _ObjectType; IF_GetObjectType
        /// reports this field.
        /// </summary>
        private garvotor_interface_oberbauten3D_Definition.HB_ObjectType objectType = garvotor_interface_oberbauten3D_Definition.HB_ObjectType.ExternSchicht;

        // Constructors
        public GARVOTOR_ExternalSchicht()
        {

        }
        /// <summary>
        /// All constructors only forward to the GARVOTOR_Schicht base; objectType keeps its
        /// default.
        /// </summary>
        public GARVOTOR_ExternalSchicht(string thisName, string KZ, double thickness, bool isThicknessVariable = false,
            garvotor_interface_oberbauten3D_Definition.SchichtTyp type = garvotor_interface_oberbauten3D_Definition.SchichtTyp.NetUndefined, garvotor_interface_oberbauten3D_Definition.GewerkTyp trade = garvotor_interface_oberbauten3D_Definition.GewerkTyp.Obj,
            string ozVolume = "") : base(thisName, KZ, thickness, isThicknessVariable, type, trade, ozVolume)
        { }

        public GARVOTOR_ExternalSchicht(string thisName, string KZ, double thickness, bool isThicknessVariable,
            garvotor_interface_oberbauten3D_Definition.SchichtTyp type, garvotor_interface_oberbauten3D_Definition.GewerkTyp trade,
            string ozVolume, double angleLeft, double angleRight) : base(thisName, KZ, thickness, isThicknessVariable, type, trade, ozVolume, angleLeft, angleRight) { }

        public GARVOTOR_ExternalSchicht(string thisName, string KZ, double thickness, bool isThicknessVariable,
            garvotor_interface_oberbauten3D_Definition.SchichtTyp type, garvotor_interface_oberbauten3D_Definition.GewerkTyp trade,
            string ozVolume, double angleLeft, double angleRight, double offsetLeft, double offsetRight)
            : base(thisName, KZ, thickness, isThicknessVariable, type, trade, ozVolume, angleLeft, angleRight, offsetLeft, offsetRight)
        { }

        public garvotor_interface_oberbauten3D_Definition.HB_ObjectType _ObjectType { get => objectType; set => objectType = value; }

        // Interface Functions
        public override void DefineSerializationData(SerializationCallback cb)
        {
            // Reading and writing both run through this method, so this version call and the base
            // data must stay in this order for saved files to load.
            cb.HandleVersion(1);

            base.DefineSerializationData(cb);
        }

        /// <summary>
        /// Overrides the base factory so that code creating layers through CreateInstance gets this
        /// subtype with all geometry values passed on.
        /// </summary>
        public override GARVOTOR_Schicht CreateInstance(string thisName, string KZ, double thickness, bool isThicknessVariable,
            garvotor_interface_oberbauten3D_Definition.SchichtTyp type, garvotor_interface_oberbauten3D_Definition.GewerkTyp trade,
            string ozVolume, double angleLeft, double angleRight, double offsetLeft, double offsetRight) => new GARVOTOR_ExternalSchicht(thisName, KZ, thickness, isThicknessVariable, type, trade, ozVolume, angleLeft, angleRight, offsetLeft, offsetRight);

        public override GARVOTOR_Schicht CreateCopy()
        {
            // The cast throws InvalidCastException if base.CreateCopy returns another type.
            // objectType is not among the base data, so it is copied here by hand.
            var result = (GARVOTOR_ExternalSchicht)base.CreateCopy();

            result.objectType = objectType;

            return result;
        }

        public garvotor_interface_oberbauten3D_Definition.HB_ObjectType IF_GetObjectType() => objectType;
    }

    public class GARVOTOR_SchichtLinkGUID : BaseClassGUIDLink, garvotor_interface_oberbauten3D_schichtLink
    {
        public GARVOTOR_SchichtLinkGUID()
        {
            
        }

        public GARVOTOR_SchichtLinkGUID(GARVOTOR_Schicht original)
        {
            // The layer is held as a link, and GetOriginal returns whatever that link currently
            // points to.
            this.SetLink(original);
        }

        public Guid Guid => GetInternalReferenceID();

        /// <summary>
        /// Throws InvalidCastException if the linked object is not a GARVOTOR_Schicht.
        /// </summary>
        public GARVOTOR_Schicht GetOriginal() => (GARVOTOR_Schicht)GetLink();

        #region Interface

        public garvotor_interface_oberbauten3D_schicht IF_GetOriginal() => this.GetOriginal();

        #endregion
    }

    /// <summary>
    /// Fasst alle benötigten Aufbaudaten für die Kanal-/Grabenkonstruktion zusammen
    /// </summary>
    public class GARVOTOR_sewerPavementList : garvotor_interface_oberbauten3D_sewerPavementList
    {
        /// <summary>
        /// Public list that the interface methods below index, add to, remove from and sort in
        /// place.
        /// </summary>
        public List<GARVOTOR_sewerPavement> pavementList = new();
        #region Data sorted list

        public GARVOTOR_sewerPavementList()
        {
          
        }

        /// <summary>
        /// Replaces the content of this list with copies of another list.
        /// </summary>
        /// <param name="otherList">An other Pavemnts-List.</param>
        public void createCopyByList( List<GARVOTOR_sewerPavement> otherList)
        {
            createCopyByList(null, otherList);
        }

        /// <summary>
        /// Clears the list first, so an empty otherList leaves it empty. Each copy gets its
        /// stations copied against parentLine, which may be null.
        /// </summary>
        public void createCopyByList(CommonDataNamedLine parentLine,  List<GARVOTOR_sewerPavement> otherList)
        {
            pavementList.Clear();
            GARVOTOR_sewerPavement pavmentItem;
            foreach (GARVOTOR_sewerPavement pavement in otherList)
            {
                pavmentItem = pavement.CreateCopy(parentLine);
                pavementList.Add(pavmentItem);
            }
        }
        #endregion

        #region Interface

        /// <summary>
        /// The cast throws for pavements that are not GARVOTOR_sewerPavement.
        /// </summary>
        public void IF_AddPavement(garvotor_interface_oberbauten3D_sewerPavement pavement) => pavementList.Add((GARVOTOR_sewerPavement)pavement);

        public void IF_CreateCopyByList(List<garvotor_interface_oberbauten3D_sewerPavement> pavementlist) => IF_CreateCopyByList(null, pavementlist);

        /// <summary>
        /// Casts every item before copying, so one foreign implementation throws before the list is
        /// cleared. A null parentLine passes through the cast unchanged.
        /// </summary>
        public void IF_CreateCopyByList(isl_interface_commonDataNamedLine parentLine, List<garvotor_interface_oberbauten3D_sewerPavement> pavementlist)
        {
            List<GARVOTOR_sewerPavement> pavements  = new List<GARVOTOR_sewerPavement>();
            foreach (var item in pavementlist)
            {
                pavements.Add((GARVOTOR_sewerPavement)item);
            }
            createCopyByList((CommonDataNamedLine) parentLine, pavements);
        }

        public int IF_GetCount() => pavementList.Count;

        public garvotor_interface_oberbauten3D_sewerPavement IF_GetPavement(int index) => pavementList[index];

        /// <summary>
        /// Returns a new list, so adding to or removing from it does not change pavementList.
        /// </summary>
        public List<garvotor_interface_oberbauten3D_sewerPavement> IF_GetPavementList() => pavementList.ToList<garvotor_interface_oberbauten3D_sewerPavement>();

        public void IF_RemovePavement(int index) {pavementList.RemoveAt(index); }

        /// <summary>
        /// List.Sort uses CompareTo, which orders by start station value.
        /// </summary>
        public void IF_SortPavementList() => pavementList.Sort();

        #endregion
    }

    /// <summary>
    /// Dies Klasse bildet die Kanal-/Grabenkonstrukion inkl. des Oberbaus ab
    /// </summary>
    public class GARVOTOR_sewerPavement : IComparable<GARVOTOR_sewerPavement>, SerializationInterface, garvotor_interface_oberbauten3D_sewerPavement, isl_interface_SplitStationItem
    {

        /// <summary>
        /// Verknüpfter Oberbau
        /// Ab Serialisierungsversion 1
        /// </summary>
        public Guid oberbauId = Guid.Empty;

        /// <summary>
        /// Der gespeicherte Oberbau
        /// </summary>
        private GARVOTOR_Oberbau oberbau = new GARVOTOR_Oberbau();

        /// <summary>
        /// Die Serialisierungsversion
        /// </summary>
        private int serializationVersion = 2;

        /// <summary>
        /// The stations may be null; the property getters and station-value accessors create
        /// default stations on demand.
        /// </summary>
        private CommonDataBaseStation stationStart;

        private CommonDataBaseStation stationEnd;

        private double cutback = 0;

        /// <summary>
        /// Der Standard-Konstruktor.
        /// </summary>
        public GARVOTOR_sewerPavement()
        {
            
        }

        /// <summary>
        /// Erzeugt einen Oberbau von Station bis Station mit dem Oberbau der Vorlage (Lage Aushub oder Einbau).
        /// </summary>
        public GARVOTOR_sewerPavement(double stationStart, double stationEnd, GARVOTOR_sewerPavement template, sewerPavementPosition position)
        {
            // The template's Oberbau object is shared, not copied. A null template leaves a fresh
            // GARVOTOR_Oberbau and Guid.Empty.
            this.stationStart = new CommonDataBaseStation(stationStart);
            this.stationEnd = new CommonDataBaseStation(stationEnd);
            this.Position = position;
            if (template != null)
            {
                oberbau = template.oberbau;
                oberbauId = template.oberbauId;
            }
        }

        /// <summary>
        /// Lage des Oberbaus (Aushub oder Einbau).
        /// </summary>
        public sewerPavementPosition Position { get; }

        /// <summary>
        /// Returns the first Oberbau whose Name equals name exactly, or null if none matches.
        /// </summary>
        public static GARVOTOR_Oberbau getPavmentByName(string name)
        {
            var item = GARVOTOR_Oberbauten._Instance.Data.OberbauDictionary.Values.FirstOrDefault(o => o.Name.Equals(name));

           return item;
        }

        /// <summary>
        /// Refreshes all linked Oberbau
        /// </summary>
        public void RefreshLinkedLayers()
        {
            // Looks up oberbauId in the shared dictionary. An id that is missing, such as
            // Guid.Empty, leaves oberbau null, and Dicke_gesamt then reports 0.
            oberbau = null;
            oberbau = GARVOTOR_Oberbauten._Instance.Data.GetOberbauByGuid(oberbauId);
        }
        #region Data sorted list

        /// <summary>
        /// Compares start station values. If either start station is null, or both values are
        /// equal, the result is 0; for example, 10.0 against 25.5 gives -1.
        /// </summary>
        public int CompareTo(GARVOTOR_sewerPavement otherStation)
        {
            int compareValue = 0;

            if (stationStart is not null)
            {
                if (otherStation.stationStart is not null)
                {
                    if (stationStart.StationValue < otherStation.stationStart.StationValue)
                    {
                        compareValue = -1;
                    }
                    else if (stationStart.StationValue > otherStation.stationStart.StationValue)
                    {
                        compareValue = 1;
                    }
                }
                
            }

            return compareValue;
        }


        /// <summary>
        /// Erzeugt eine Kopie von der Instanz der GARVOTOR Aufbaudaten.
        /// </summary>
        /// <returns>Eine Kopie der Instanz der GARVOTOR Aufbaudaten.</returns>
        public virtual GARVOTOR_sewerPavement CreateCopy() => CreateCopy(null);
        

        /// <summary>
        /// Erzeugt eine Kopie von der Instanz der GARVOTOR Aufbaudaten.
        /// </summary>
        /// <returns>Eine Kopie der Instanz der GARVOTOR Aufbaudaten.</returns>
        public virtual GARVOTOR_sewerPavement CreateCopy(CommonDataNamedLine parentLine)
        {
            // Stations are copied against parentLine, and a null station stays null. The Oberbau
            // object is shared. Position is get-only, so the copy keeps its default value.
            return new GARVOTOR_sewerPavement()
            {
                stationStart = stationStart?.CreateCopy(parentLine),
                stationEnd = stationEnd?.CreateCopy(parentLine),
                cutback = cutback,
                oberbau = this.oberbau,
                oberbauId = this.oberbauId
            };
        }

        public virtual void DefineSerializationData(SerializationCallback cb)
        {
            cb.HandleVersion(2);

            // Keeps the version actually handled so that the read step below and
            // RestoreStationAfterLoading can tell old data apart.
            serializationVersion = cb.SerializationVersion;


            // Version 1 stored the stations as bare doubles. These temporaries receive them, and
            // they are wrapped into CommonDataBaseStation objects after reading.
            var startStationValue = 0d;
            var endStationValue = 0d;
            // The layout must match the version exactly. Version 2 writes the Guid, two nullable
            // station objects and the cutback, while version 1 has the Guid and three doubles.
            if (cb.SerializationVersion == 2)
            { 
                this.oberbauId = cb.AddGUID(this.oberbauId);
                this.stationStart = cb.AddObjectNullable(this.stationStart);
                this.stationEnd = cb.AddObjectNullable(this.stationEnd);
                cb.AddDouble(ref this.cutback);
            }
            else
            {
                this.oberbauId = cb.AddGUID(this.oberbauId); 
                cb.AddDouble(ref startStationValue);
                cb.AddDouble(ref endStationValue);
                cb.AddDouble(ref this.cutback);
            }

            if (cb.IsReadMode() && serializationVersion < 2)
            {
                this.stationStart = new CommonDataBaseStation(startStationValue);
                this.stationEnd = new CommonDataBaseStation(endStationValue);
            }
        }

        /// <summary>
        /// With a parent, both stations are recreated with the same StationValue and the given
        /// origin, which replaces the plain stations built at load time. Both stations must be
        /// non-null here, or reading StationValue throws.
        /// </summary>
        public void RestoreStationAfterLoading(IStationCreator parent, IAxisStation.StationOrigins origin)
        {
            //Workaran for first changes
            if (serializationVersion < 2)
            {
                serializationVersion = 2;
            }

            if (parent is not null)
            {
                this.stationStart = (CommonDataBaseStation)parent.CreateStation(this.stationStart.StationValue, origin);
                this.stationEnd = (CommonDataBaseStation)parent.CreateStation(this.stationEnd.StationValue, origin);
            }
        }

        [ReadOnly(false)]
        [Category("Geometrie")]
        [Description("Start - Station")]
        [DefaultValue("Test")]
        [DisplayName("Anfangsstation")]
        public double StationStart
        {
            // Reading creates a default station if needed, so it changes the object. The value is
            // rounded to 3 decimals, for example 12.34567 becomes 12.346.
            get
            {
                if (this.stationStart is null)
                {
                    this.stationStart = new CommonDataBaseStation();
                }
                return Math.Round(stationStart.DisplayStationValue, 3);
            }
            // Writes DisplayStationValue, while SetStartStationValue writes StationValue.
            set
            {
                if (this.stationStart is null)
                {
                    this.stationStart = new CommonDataBaseStation();
                }
                this.stationStart.DisplayStationValue = value;
            }
        }

        [ReadOnly(false)]
        [Category("Geometrie")]
        [Description("End - Station")]
        [DefaultValue("Test")]
        [DisplayName("Endstation")]
        public double StationEnd
        {
            // Same lazy creation and 3-decimal rounding as StationStart, applied to the end
            // station.
            get
            {
                if (this.stationEnd is null)
                {
                    this.stationEnd = new CommonDataBaseStation();
                }
                return Math.Round(stationEnd.DisplayStationValue, 3);
            }
            set
            {
                if (this.stationEnd is null)
                {
                    this.stationEnd = new CommonDataBaseStation();
                }
                this.stationEnd.DisplayStationValue = value;
            }
        }

        [ReadOnly(false)]
        [Category("Geometrie")]
        [Description("Rückschnitt")]
        [DefaultValue("Test")]
        [DisplayName("Rückschnitt")]
        public double Cutback { get => cutback; set => cutback = value; }

        [Browsable(false)]
        [Category("Daten")]
        public GARVOTOR_Oberbau Oberbau { get => oberbau; set => oberbau = value; }

        [ReadOnly(true)]
        [Category("Geometrie")]
        [Description("Dicke gesamt")]
        [DefaultValue("Test")]
        [DisplayName("Gesamtstärke")]
        public double Dicke_gesamt
        {
            // Returns 0 without an Oberbau, and otherwise its GetDicke rounded to 3 decimals.
            get
            {
                if (oberbau is null)
                {
                    return 0;
                }
                return Math.Round(oberbau.GetDicke(), 3);
            }
        }

        [ReadOnly(true)]
        [Category("Beschreibung")]
        [Description("Name des Abschnitts")]
        [DefaultValue("Test")]
        public string Bezeichnung
        {
            // Gives an empty string without an Oberbau. Otherwise it joins the formatted start,
            // end and Oberbau name, and creates missing stations as a side effect.
            get
            {
                if(oberbau is not null)
                {
                    if (this.stationStart is null)
                    {
                        this.stationStart = new CommonDataBaseStation();
                    }
                    if (this.stationEnd is null)
                    {
                        this.stationEnd = new CommonDataBaseStation();
                    }
                    return garvotorFormat.format(stationStart.DisplayStationValue, 3) + " m bis " + garvotorFormat.format(stationEnd.DisplayStationValue, 3)
                                                                                  + " m bis " + oberbau.Name;
                }
                return "";
             
            }
        }
        public override string ToString()
        {
            return Bezeichnung;
        }

        /// <summary>
        /// Uses the current culture for the number, for example "(45.5 cm)" or "(45,5 cm)".
        /// </summary>
        public string getTotalThicknesFormatted() => string.Format("({0})", Dicke_gesamt.ToString() + " cm");

        #endregion


        #region garvotor_Interface_SortedListItem

        /// <summary>
        /// The key is the Oberbau Guid, so pavements that share an Oberbau share a key.
        /// </summary>
        public object GetKey()
        {
            return oberbauId;
        }

        public void UpdateInternalData()
        {
            //Nothing to do for this class
        }

        #endregion

        #region garvotor_interface_splitStationItem
        public IStation GetStartStation() => stationStart;

        /// <summary>
        /// The cast throws for any IStation that is not a CommonDataBaseStation.
        /// </summary>
        public void SetStartStation(IStation station) => stationStart = (CommonDataBaseStation) station;

        public IStation GetEndStation() => stationEnd;

        public void SetEndStation(IStation station) => stationEnd = (CommonDataBaseStation) station;

        /// <summary>
        /// Works on StationValue, not the rounded DisplayStationValue used by the properties.
        /// </summary>
        public double GetStartStationValue()
        {
            if (this.stationStart is null) this.stationStart = new CommonDataBaseStation();
            return stationStart.StationValue;
        }
        public void SetStartStationValue(double stationValue)
        {
            if (this.stationStart is null) this.stationStart = new CommonDataBaseStation();
            stationStart.StationValue = stationValue;
        }

        public double GetEndStationValue()
        {
            if (this.stationEnd is null) this.stationEnd = new CommonDataBaseStation();
            return stationEnd.StationValue;
        }

        public void SetEndStationValue(double stationValue)
        {
            if (this.stationEnd is null) this.stationEnd = new CommonDataBaseStation();
            stationEnd.StationValue = stationValue;
        }

        #endregion


        #region garvotor_Interafce

        public double IF_GetDickeGesamt() => Dicke_gesamt;

        /// <summary>
        /// Unlike Dicke_gesamt, this needs a non-null oberbau. Example: layers of 4, 10 and 30
        /// where the 4 is ObjektFlaeche give 40.
        /// </summary>
        public double IF_GetDickeOberbau() => Math.Round(oberbau.SchichtenList.Where(s => s.IF_GetInternalTyp() != garvotor_interface_oberbauten3D_Definition.SchichtTyp.ObjektFlaeche).Sum(s => s._Dicke), 3);
        /// <summary>
        /// Sums only the InnenPlanumX and InnenPlanumStuetze layers, rounded to 3 decimals.
        /// </summary>
        public double IF_GetDickeLeitungsZone() => Math.Round(oberbau.SchichtenList.Where(s => s.IF_GetInternalTyp() == garvotor_interface_oberbauten3D_Definition.SchichtTyp.InnenPlanumX || s.IF_GetInternalTyp() == garvotor_interface_oberbauten3D_Definition.SchichtTyp.InnenPlanumStuetze).Sum(s => s._Dicke),3);

        public garvotor_interface_oberbauten3D_oberbau IF_GetOberbau() => oberbau;

        /// <summary>
        /// Changes only the object. oberbauId stays as it was, and RefreshLinkedLayers would
        /// resolve that id again.
        /// </summary>
        public void IF_SetOberbau(garvotor_interface_oberbauten3D_oberbau value) => oberbau = (GARVOTOR_Oberbau)value;

        public double IF_GetCutback() => cutback;

        public void IF_SetCutback(double value) => cutback = value;

        public Guid IF_GetOberbauID() => oberbauId;

        /// <summary>
        /// Changes only the id. The held Oberbau object stays until RefreshLinkedLayers runs.
        /// </summary>
        public void IF_SetOberbauID(Guid id) => oberbauId = id;

        public garvotor_interface_oberbauten3D_sewerPavement IF_CreateCopy() => CreateCopy();

        public garvotor_interface_oberbauten3D_sewerPavement IF_CreateCopy(isl_interface_commonDataNamedLine parentLine) => CreateCopy((CommonDataNamedLine)parentLine);

        public string IF_GetBezeichnung() => Bezeichnung;

        public string IF_GetTotalThicknesFormatted() => getTotalThicknesFormatted();
        #endregion
    }
}
