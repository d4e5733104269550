/*
 * Holds the material catalog for supply pipes. Each Material carries an ID, an abbreviation, a
 * description and a branch, and Materials keeps them in a dictionary keyed by ID. The lookup
 * methods turn an ID into a branch, an abbreviation or a description, with fixed fallbacks for
 * unknown IDs. GetIDByBranchAndDescription goes the other way by scanning every entry.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

namespace brisaVia
{
    #region generierte CLASSEN

    public class Material
    {
        public const string NONE_NAME = "<Keins>";
        private string myGuiD = "";
        private string myKuerzel = "";
        private string myBezeichnung = "";
        private SupplyPipes.Sparte mySparte;
        /// <summary>
        /// Text form of the branch, kept in step by the _Sparte setter.
        /// </summary>
        private string mySparteBezeichnung = "";

        /// <summary>
        /// Standard Konstruktor
        /// </summary>
        public Material()
        {

        }

        /// <summary>
        /// Konstruktor zur Initialisierung der Typisierungs- und Material Dropdowns.
        /// </summary>
        public Material(string id, string kuerzel, string bezeichnung, SupplyPipes.Sparte sparte)
        {
            myGuiD = id;
            myKuerzel = kuerzel;
            myBezeichnung = bezeichnung;
            // Assigned through the property so that the branch text is set as well.
            _Sparte = sparte;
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
        /// Kürzel des Versorgungsleitungsmaterials
        /// </summary>
        [ReadOnly(true)]
        [Browsable(true)]
        [Category("Identifikation")]
        [DisplayName("Kürzel")]
        public string _Kuerzel { get { return myKuerzel; } set { myKuerzel = value; } }

        /// <summary>
        /// Name des Versorgungsleitungsmaterial
        /// </summary>
        [ReadOnly(true)]
        [Browsable(true)]
        [Category("Identifikation")]
        [DisplayName("Bezeichnung")]
        public string _Bezeichnung { get { return myBezeichnung; } set { myBezeichnung = value; } }

        /// <summary>
        /// Hidden from the property grid by Browsable(false). Its setter also refreshes
        /// mySparteBezeichnung from the enum's ToString.
        /// </summary>
        [ReadOnly(true)]
        [Browsable(false)]
        [Category("Identifikation")]
        [DisplayName("Sparte")]
        public SupplyPipes.Sparte _Sparte { get { return mySparte; } set { mySparte = value; mySparteBezeichnung = mySparte.ToString(); } }
    }

    /// <summary>
    /// Der zentrale Materialkatalog für Versorgungsleitungen werden in dieser Klasse gespeichert.
    /// </summary>
    public class Materials
    {
        /// <summary>
        /// Keys are material IDs. The MaterialList setter replaces this dictionary with the
        /// caller's instance.
        /// </summary>
        private Dictionary<string, Material> _materials =
            new Dictionary<string, Material>();

        /// <summary>
        /// Standard Konstruktor
        /// </summary>
        public Materials()
        {
        }

        public Dictionary<string, Material> MaterialList
        {
            get
            {
                return _materials;
            }
            set
            {
                _materials = value;
            }
        }

        /// <summary>
        /// Get the Branch of Material with passed ID.
        /// </summary>
        public SupplyPipes.Sparte GetBranchByMaterialID(string id)
        {
            Material mat;

            // An unknown ID yields Gas instead of failing, so a caller cannot tell a missing
            // material from a gas one. A null ID makes TryGetValue throw ArgumentNullException.
            if (!_materials.TryGetValue(id, out mat))
            {
                return SupplyPipes.Sparte.Gas;
            }

            return mat._Sparte;
        }

        public string GetAbbreviationByMaterialID(string id)
        {
            Material mat;

            // An unknown ID gives an empty string; the description lookup below behaves the same
            // way.
            if (!_materials.TryGetValue(id, out mat))
            {
                return string.Empty;
            }

            return mat._Kuerzel;
        }

        public string GetDescriptionByMaterialID(string id)
        {
            Material mat;

            if (!_materials.TryGetValue(id, out mat))
            {
                return string.Empty;
            }

            return mat._Bezeichnung;
        }

        public string GetIDByBranchAndDescription(SupplyPipes.Sparte branch, string description)
        {
            // Scans every material and matches the description case-sensitively. If several
            // materials share a branch and description, the first one the dictionary enumerates
            // wins; no match gives an empty string.
            Material mat = _materials.Values.FirstOrDefault(m => m._Sparte.Equals(branch) && m._Bezeichnung == description);

            if (mat == null)
            {
                return string.Empty;
            }

            return mat._GuiD;
        }

        public bool hasMaterials()
        {
            // True as soon as at least one material is stored.
            return (_materials.Count >= 1 ? true : false);
        }
    }
    #endregion
}
