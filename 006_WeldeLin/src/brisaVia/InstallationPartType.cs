/*
 * Describes installation part types with an ID, a name, a linked supply pipe type and a symbol,
 * plus a string-keyed dictionary that holds them and a counter record with two comparers for
 * sorting. The linked type's display name is looked up in
 * Fachkonzept._Instance._SPT.SupplyPipeTypeList whenever _LeitungID is set or getLeitungName is
 * called, so that catalog must exist before either runs. DefineSerializationData both stores and
 * restores the fields through one callback.
 */
using caldero;
using System.Collections.Generic;
using System.ComponentModel;

namespace brisaVia
{
    #region generierte CLASSEN

    public class InstallationPartType : SerializationInterface
    {
        public const string NONE_NAME = "<Keiner>";
        private string myGuiD = "";
        private string myName = "";
        private string myLeitungID = "";
        /// <summary>
        /// Cached display name of the linked supply pipe type. It is replaced only when the current
        /// ID is found in the catalog, so after an unknown ID is set it still holds the previous
        /// name.
        /// </summary>
        private string myLeitungName = "";
        private string mySymbolCatalog = "";
        private string mySymbol = "";

        /// <summary>
        /// Exposed through a getter only, so callers change the list in place; its contents are
        /// serialized.
        /// </summary>
        private System.Collections.Generic.List<string> listOfPositions = new System.Collections.Generic.List<string>();


        /// <summary>
        /// Standard Konstruktor
        /// </summary>
        public InstallationPartType()
        {
        }

        public InstallationPartType(string name)
            : this()
        {
            myName = name;
        }

        public InstallationPartType(string id, string name)
            : this(name)
        { 
            myGuiD = id; 
        }

        /// <summary>
        /// Chains through the (id, name) and (name) constructors, so GuiD and name are set before
        /// the fields below.
        /// </summary>
        public InstallationPartType(string id, string name, string leitungID, string symbolCatalog, string symbol)
            : this(id, name)
        {
            // Assigns through the property rather than the field, so the catalog lookup fills in
            // the supply pipe type name.
            _LeitungID = leitungID;
            mySymbolCatalog = symbolCatalog;
            mySymbol = symbol;
        }

        /// <summary>
        /// Eindeutige GuiD
        /// </summary>
        [DisplayName("GuiD")]
        [ReadOnly(true)]
        [Browsable(true)]
        [Category("Identifikation")]
        [Description("Eindeutige GuiD")]
        public string _GuiD { get { return myGuiD; } set { myGuiD = value; } }

        /// <summary>
        /// Name des Einbauteiltyps
        /// </summary>
        [Browsable(true)]
        [Category("Identifikation")]
        [DisplayName("Typname")]
        [ReadOnly(false)]
        [Description("Name des Einbauteiltyps")]
        public string _Name { get { return myName; } set { myName = value; } }

        [DisplayName("Leitung")]
        [Browsable(true)]
        [Category("Objektdaten")]
        [Description("GuiD des Leitungstyp")]
        [ReadOnly(false)]
        public string _LeitungID
        {
            get
            {
                return myLeitungID;
            }
            set
            {
                myLeitungID = value;
                if (Fachkonzept._Instance._SPT.SupplyPipeTypeList.ContainsKey(myLeitungID))
                {
                    myLeitungName = Fachkonzept._Instance._SPT.SupplyPipeTypeList[myLeitungID]._Name;
                }
            }
        }

        /// <summary>
        /// Symbol Catalog
        /// </summary>
        [Browsable(true)]
        [Category("Objektdaten")]
        [ReadOnly(true)]

        public string _SymbolCatalog { get { return mySymbolCatalog; } set { mySymbolCatalog = value; } }

        /// <summary>
        /// Symbol
        /// </summary>
        [Browsable(true)]
        [ReadOnly(true)]
        [Category("Objektdaten")]
        public string _Symbol { get { return mySymbol; } set { mySymbol = value; } }

        [Category("Objektdaten")]
        [ReadOnly(true)]
        [Browsable(false)]

        public List<string> _ListOfPositions
        {
            get { return listOfPositions; }
        }

        /// <summary>
        /// Method for serialization of this class
        /// </summary>
        /// <param name="cb">Callback of this class for serialization</param>

        public virtual void DefineSerializationData(SerializationCallback cb)
        {
            // Version 1 of the stored layout. The fields follow in a fixed order, and moving or
            // inserting one changes how data saved earlier is read back.
            cb.HandleVersion(1);

            // Each AddString call receives the current value and its result is assigned back, so
            // the same lines write on save and restore on load. The supply pipe type ID and name
            // are not among the stored fields.
            myGuiD = cb.AddString(myGuiD);
            myName = cb.AddString(myName);
            this.mySymbolCatalog = cb.AddString(this.mySymbolCatalog);
            this.mySymbol = cb.AddString(this.mySymbol);
            cb.AddGenericObjectList(this.listOfPositions);
        }


        /// <summary>
        /// Zeigt Name des Leitungstyps
        /// </summary>
		public string getLeitungName()
        {
            // Refreshes the cached name before returning it; with an unknown ID the last cached
            // name, or the empty default, comes back.
            if (Fachkonzept._Instance._SPT.SupplyPipeTypeList.ContainsKey(myLeitungID))
            {
                myLeitungName = Fachkonzept._Instance._SPT.SupplyPipeTypeList[myLeitungID]._Name;
            }
            return myLeitungName;
        }

        /// <summary>
        /// Returns only the type name, so the object appears by its name wherever it is turned into
        /// text.
        /// </summary>
        public override string ToString()
        {
            return myName;
        }
    }

    /// <summary>
    /// The setter swaps in the caller's dictionary as a whole rather than copying its entries.
    /// </summary>
    public class InstallationPartTypes
    {
        private Dictionary<string, InstallationPartType> _installationPartTypes =
            new Dictionary<string, InstallationPartType>();

        /// <summary>
        /// Standard Konstruktor
        /// </summary>
        public InstallationPartTypes()
        {
        }
        public Dictionary<string, InstallationPartType> InstallationPartTypeList
        {
            get
            {
                return _installationPartTypes;
            }
            set
            {
                _installationPartTypes = value;
            }
        }
    }
    #endregion

    /// <summary>
    /// A running total (summe) with two text keys, oz and bauteilname, which the comparers below
    /// sort by.
    /// </summary>
    public class InstallationPartCounter
    {
        public int summe = 0;
        public string oz = "";
        public string bauteilname = "";
    }

    public class CounterNameComparer : IComparer<InstallationPartCounter>
    {
        public int Compare(InstallationPartCounter z1, InstallationPartCounter z2)
        {
            // string.Compare orders culture-sensitively and puts a null name before any non-null
            // one.
            return string.Compare(z1.bauteilname, z2.bauteilname);
        }
    }

    public class CounterOZComparer : IComparer<InstallationPartCounter>
    {
        public int Compare(InstallationPartCounter z1, InstallationPartCounter z2)
        {
            return string.Compare(z1.oz, z2.oz);
        }
    }
}
