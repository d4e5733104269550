using selneVo;
using ObreDex;
using bridaVo;
using fennoNor;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;

namespace brisaVia
{
    /// <summary>
    /// This is a pipe type as shown in property grids. Diameter and wall thickness are in
    /// millimetres, and Name/FileName both map to _Name.
    /// </summary>
    public class SupplyPipeType : IAllocationData, IAllocationDataGuid, solsaBex.garvotor_interface_node_iconname
    {
        private string _id;
        private string _name;
        private string _materialID;
        private int _innerDiameter;
        private int _wallThickness;
        private Color _color;
        private Guid _linestyleID;
        private List<string> _positionList;

        public const string NONE_NAME = "<Keiner>";

        /// <summary>
        /// This holds the colour as its decimal ARGB integer text. Only the full constructor fills
        /// it, and later changes to MyColor do not update it.
        /// </summary>
        public string colorAsARGB = ""; // f?r SPLAN-Import

        public SupplyPipeType()
        {
            _color = Color.Black;
            // new Guid() is Guid.Empty, so _LinestyleName falls back to the default name unless a
            // style is assigned.
            _linestyleID = new System.Guid();
            _positionList = new List<string>();
        }

        public SupplyPipeType(string id, string name, string materialID, int durchmesser, int wandstaerke, Color newColor, System.Guid linestyleID):this()
        {
            _id = id;
            _name = name;
            _materialID = materialID;
            _innerDiameter = durchmesser;
            _wallThickness = wandstaerke;
            _color = newColor;
            _linestyleID = linestyleID;

            this.colorAsARGB = newColor.ToArgb().ToString();
        }

        /// <summary>
        /// Zugriff auf die ID des Profils
        /// </summary>
        [ReadOnly(true)]
        [Browsable(true)]
        [DisplayName("GuiD")]
        [Category("Identifikation")]
        [Description("Eindeutige GuiD")]
        public string _GuiD
        {
            get => _id;
            set => _id = value;
        } //ID

        /// <summary>
        /// Name des Profiles
        /// </summary>
        [ReadOnly(false)]
        [Browsable(true)]
        [DisplayName("Typname")]
        [Category("Identifikation")]
        [Description("Name des Leitungstypen")]
        public string _Name 
        {
            get => _name;
            set => _name = value;
        }

        /// <summary>
        /// die ID des Materials, aus dem diese Leitung besteht
        /// </summary>
        [ReadOnly(false)]
        [Browsable(false)]
        [DisplayName("Material-ID")]
        [Category("Objektdaten")]
        [Description("GuiD des Materials")]
        public string _MaterialID
        {
            get => _materialID;
            set => _materialID = value;
        }

        /// <summary>
        /// der Name des Materials, gelesen in den Fachkonzepten
        /// </summary>
        [ReadOnly(true)]
        [Browsable(true)]
        [DisplayName("Material")]
        [Category("Objektdaten")]
        [Description("Name des Materials")]
        public string MaterialName
        {
            get
            {
                // This reads the global Fachkonzept instance, so the value depends on the loaded
                // material catalogue and is not stored on the type.
                return Fachkonzept._Instance._Materials.GetDescriptionByMaterialID(_materialID);
            }
        }

        /// <summary>
        /// der Name der Sparte, in welche das Material geh?rt
        /// </summary>
        [ReadOnly(true)]
        [Browsable(true)]
        [DisplayName("Sparte")]
        [Category("Objektdaten")]
        [Description("Name der Sparte")]
        public string BranchName
        {
            // This is chained on the result without a null check, so it needs the material to
            // resolve to a branch.
            get => Fachkonzept._Instance._Materials.GetBranchByMaterialID(_materialID).GetDescription();            
        }

        /// <summary>
        /// der ?ffentliche Zugriff auf den Innendurchmesser der Leitung
        /// </summary>
        [ReadOnly(false)]
        [Browsable(true)]
        [DisplayName("Durchmesser")]
        [Category("Objektdaten")]
        [Description("Durchmesser in Millimeter")]
        public int _Innendurchmesser 
        {
            get => _innerDiameter;
            set => _innerDiameter = value;
        }

        /// <summary>
        /// der ?ffentliche Zugriff auf die Wandst?rke der Leitung
        /// </summary>
        [ReadOnly(false)]
        [Browsable(true)]
        [DisplayName("Wandstärke")]
        [Category("Objektdaten")]
        [Description("Wandstärke in Millimeter")]
        public int _Wandstaerke
        {
            get => _wallThickness;
            set => _wallThickness = value;
        }

        /// <summary>
        /// Zugriff auf die Liste der m?glichen Positionen, in denen der aktuelle Leitungstyp verbaut werden kann (Parken, Gehweg, Fahrbahn, Sch?chte, ...)
        /// </summary>
        [Browsable(false)]
        [ReadOnly(true)]
        [Category("Objektdaten")]
        public List<string> _ListOfPositions
        {
            get => _positionList;
        }

        /// <summary>
        /// die Farbe, in welcher die Leitung dargestellt wird (in der zweiten Im- und Export-phase an den LinestyleManager ?bergeben
        /// </summary>
        [ReadOnly(false)]
        [Browsable(true)]
        [DisplayName("Farbe")]
        [Category("Objektdaten")]
        [Description("Darstellungsfarbe der Leitung in 2D und 3D")]
        public Color MyColor 
        {
            get => _color;
            set => _color = value;
        }

        /// <summary>
        /// This has no grid attributes, so it is shown under default settings; users edit it
        /// through the _LinestyleName display.
        /// </summary>
        public Guid _LinestyleID 
		{
			get => _linestyleID;
			set => _linestyleID = value;
		}

        /// <summary>
        /// der Name des Linienstils, der z.B. für 3D-Darstellung verwendet wird
        /// </summary>
        [Browsable(true)]
        [Description("Linienstil für die Darstellungsfarbe der Leitung")]
        [ReadOnly(false)]
        [Category("Objektdaten")]
        [DisplayName("Linienstil")]
        public string _LinestyleName
        {
            get
            {
                GARVOTORStyle linestyle = StyleManagement._Instance.GetLineStyleByID(this._linestyleID);
                if (linestyle != null)
                {
                    return linestyle.styleMeaning;
                }
                // This is the name shown when no style with this ID is registered, including the
                // Empty-ID case.
                return "Allgemein_3D";
            }
        }


        
        public override string ToString()
        {
            return _name;
        }
        public Guid GetGuid()
		{
            Guid result;
            // _id is kept as text. If it is not a parseable GUID, Guid.Empty is returned instead
            // of throwing.
            if (!Guid.TryParse(_GuiD, out result))
            {
                return Guid.Empty;
            }
            return result;
        }

        public string Name
        {
            get
            {
                return _Name;
            }
            set
            {
                _Name = value;
            }
        }

    public string FileName
        {
            get
            {
                return _Name;
            }
        }

        public class TypeConverter : BaseComboboxTypeConverter
        {
            public TypeConverter()
            {

            }
            
            protected override List<object> GetValues()
            {
                // This offers the names of all catalogued types as combobox values, in dictionary
                // enumeration order.
                return Enumerable.ToList(Enumerable.OfType<object>(Enumerable.Select<SupplyPipeType, string>(Fachkonzept._Instance._SPT.SupplyPipeTypeList.Values, (SupplyPipeType t) => t.Name)));
            }
        }

        public string GetNodeIconName()
        {
            return "sparteWasser_24";
        }
    }


    /// <summary>
    /// die Klasse, welche <see cref="SupplyPipeType">Leitungstypen</see> bereitstellt
    /// </summary>
    public class SupplyPipeTypes
    {
        Dictionary<string, SupplyPipeType> _supplyPipeTypes = new Dictionary<string, SupplyPipeType>();

        /// <summary>
        /// der Zugriff auf die Liste der <see cref="SupplyPipeType">verf?gbaren Leitungstypen</see>
        /// </summary>
        public Dictionary<string, SupplyPipeType> SupplyPipeTypeList 
        {
            get => _supplyPipeTypes;
            set => _supplyPipeTypes = value;
        }

        /// <summary>
        /// die Standard-Konstruktormethode
        /// </summary>
        public SupplyPipeTypes()
        { }

        /// <summary>
        /// eine Hilfsmethode, welche aus der vorhandenen Liste der <see cref="_supplyPipeTypes">Typen</see> den Typ-Eintrag mit einem bestimmten Namen <paramref name="name"/> sucht und die GuiD des Typs liefert
        /// </summary>
        /// <param name="name">der gesuchte Name</param>
        /// <returns>die passende GuiD</returns>
        public string getGuidByName(string name)
        {
            foreach (SupplyPipeType t in this._supplyPipeTypes.Values)
            {
                // The match is exact and case-sensitive; the first hit wins if names repeat. name
                // must not be null, or Equals throws. An empty string means not found.
                if (name.Equals(t._Name))
                {
                    return t._GuiD;
                }
            }
            return "";
        }
    }
}
