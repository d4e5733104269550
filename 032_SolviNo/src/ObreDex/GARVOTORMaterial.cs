/*
 * Describes one material: abbreviation, name, colour, transparency and an optional surface style.
 * The style is held as a GARVOTORStyleLink and resolved on every read. The transparency setter
 * rewrites the alpha of the stored colour. Identity for equality and hashing comes from the GUID
 * that GetID returns, and CompareTo orders by name. DefineSerializationData reads or writes the
 * fields according to the negotiated version.
 */
using System.Drawing;
using telsaLor;
using caldero;

namespace ObreDex
{
    /// <summary>
    /// MATERIAL
    /// </summary>
    public class GARVOTORMaterial : BaseClassReferenceGUID, SerializationInterface, System.IEquatable<GARVOTORMaterial>, System.IComparable<GARVOTORMaterial>
    {
        /// <summary>
        /// Set to a new GUID by the full constructor. The parameterless constructor leaves it at
        /// its default until _MyID or deserialization assigns it.
        /// </summary>
        private System.Guid myID;                                   //eindeutiger Schlüssel.. benötigt für zielsichere Links

        /// <summary>
        /// Stored as a link rather than a direct reference; _SurfaceStyle resolves it through
        /// GetLink on each get.
        /// </summary>
        private GARVOTORStyleLink surfaceStyle;

        string kuerzel = "";
        string bezeichnung = "";
        /// <summary>
        /// Starts from the static defaultColor as it is at construction time. Changing defaultColor
        /// later does not affect materials that already exist.
        /// </summary>
        Color farbe = GARVOTORMaterial.defaultColor;
        int transparency;

        public static Color defaultColor = Color.Gray;

        public GARVOTORMaterial()
        {
        }
        /// <summary>
        /// Every parameter except color and name is optional. A null styleLink leaves the material
        /// without a surface style.
        /// </summary>
        public GARVOTORMaterial(Color color, string name, GARVOTORStyleLink styleLink = null, string abbreviation = "")
        {
            this.farbe = color;
            this.bezeichnung = name;
            this.kuerzel = abbreviation;
            this.surfaceStyle = styleLink;
            this.myID = System.Guid.NewGuid();
        }
        #region Properties

        /// <summary>
        /// ID
        /// </summary>
        [System.ComponentModel.Category("Identifikation")]
        [System.ComponentModel.DisplayName("GuiD")]
        [System.ComponentModel.Description("Eindeutige GuiD")]
        [System.ComponentModel.ReadOnly(true)]
        [System.ComponentModel.Browsable(false)]
        public System.Guid _MyID
        {
            get { return this.myID; }
            set { this.myID = value; }
        }
        /// <summary>
        /// KUERZEL
        /// </summary>
        [System.ComponentModel.Description("Materialkürzel")]
        [System.ComponentModel.Category("Identifikation")]
        [System.ComponentModel.DisplayName("Kürzel")]
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.ReadOnly(false)]
        public string _Kuerzel
        {
            get { return this.kuerzel; }
            set { this.kuerzel = value; }
        }

        /// <summary>
        /// BEZEICHNUNG
        /// </summary>
        [System.ComponentModel.Category("Identifikation")]
        [System.ComponentModel.Description("Materialbezeichnung")]
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.DisplayName("Bezeichnung")]
        [System.ComponentModel.ReadOnly(false)]
        public string _Bezeichnung
        {
            get { return this.bezeichnung; }
            set { this.bezeichnung = value; }
        }

        /// <summary>
        /// FARBE
        /// </summary>
        [System.ComponentModel.DisplayName("Farbe")]
        [System.ComponentModel.ReadOnly(false)]
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.Description("Materialfarbe")]
        [System.ComponentModel.Category("Darstellung")]
        public Color _Farbe
        {
            get { return this.farbe; }
            set { this.farbe = value; }
        }

        /// <summary>
        /// FLÄCHENSTIL
        /// </summary>
        [System.ComponentModel.Description("Verwendeter Flächenstil")]
        [System.ComponentModel.DisplayName("Flächenstil")]
        [System.ComponentModel.ReadOnly(true)]
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.Category("Darstellung")]
        public GARVOTORStyleSurface _SurfaceStyle
        {
            // Returns null when no link is stored; otherwise it casts whatever the link resolves
            // to.
            get
            {
                if (this.surfaceStyle != null)
                {
                    return (GARVOTORStyleSurface)this.surfaceStyle.GetLink();
                }
                return null;
            }
            // A non-null value reuses the existing link object, or creates one if none is stored.
            // Null drops the link entirely instead of pointing it at nothing.
            set
            {
                if (value != null)
                {
                    if (this.surfaceStyle == null)
                    {
                        this.surfaceStyle = new GARVOTORStyleLink();
                    }
                    this.surfaceStyle.SetLink(value);
                }
                else
                {
                    this.surfaceStyle = null;
                }
            }
        }

        /// <summary>
        /// TRANSPARENZ
        /// </summary>
        [System.ComponentModel.Category("Darstellung")]
        [System.ComponentModel.DisplayName("Transparenz")]
        [System.ComponentModel.Description("Material-Transparenz")]
        [System.ComponentModel.ReadOnly(false)]
        [System.ComponentModel.Browsable(true)]
        public int _Transparenz
        {
            get { return this.transparency; }
            // Keeps the RGB of the current colour and sets alpha to 255 minus round(2.55 × value).
            // For example, 40 gives 255 − 102 = 153, 0 gives 255 and 100 gives 0. Values outside
            // 0–100 put alpha outside 0–255, and Color.FromArgb then throws ArgumentException.
            set { this.transparency = value; this.farbe = Color.FromArgb(255 - (int)System.Math.Round(2.55*value), this.farbe); }
        }
        #endregion

        /// <summary>
        /// Serialisierung - Umwandlung des Objekts in einen Bytestrom
        /// </summary>
        /// <param name="cb"></param>
        public override void DefineSerializationData(SerializationCallback cb)
        {
            cb.HandleVersion(2);
            // The null-material version adds no fields but still reaches the base call below.
            if (cb.SerializationVersion == (int)MaterialVersion.NULL_GARVOTOR_MATERIAL)
            {
            }
            else if (cb.SerializationVersion == (int)MaterialVersion.GARVOTOR_MATERIAL)
            {
                this.myID = cb.AddGUID(this.myID);
                cb.AddString(ref this.kuerzel);
                cb.AddString(ref this.bezeichnung);
                cb.AddColor(ref this.farbe);
                this.surfaceStyle = cb.AddObjectNullable<GARVOTORStyleLink>(this.surfaceStyle);
            }
            else if (cb.SerializationVersion == (int)MaterialVersion.GARVOTOR_MATERIAL_WITH_TRANSPARENCY)
            {
                this.myID = cb.AddGUID(this.myID);
                cb.AddString(ref this.kuerzel);
                cb.AddString(ref this.bezeichnung);
                cb.AddColor(ref this.farbe);
                // Only this version carries transparency. It is written after the colour and
                // before the style link, and reading must follow the same order.
                cb.AddInt(ref this.transparency);
                this.surfaceStyle = cb.AddObjectNullable<GARVOTORStyleLink>(this.surfaceStyle);
            }
            else { return; }
            base.DefineSerializationData(cb);
        }


        public override string ToString()
        {
            return this._Bezeichnung;
        }


        #region "Implementation of IEquatable<GARVOTORMaterial>"
        /// <summary>
        /// Compares the GUIDs returned by GetID, so two instances with the same identity are equal
        /// even when their names or colours differ.
        /// </summary>
        public bool Equals(GARVOTORMaterial other)
        {
            if (other == null) return false;
            return (other.GetID().GetGUID() == this.GetID().GetGUID());
        }
        #endregion



        #region "Required Base Class Data Overloads"
        public override bool Equals(object obj)
        {
            GARVOTORMaterial fidl = obj as GARVOTORMaterial;
            if (fidl != null)
                return Equals(fidl);
            else
                return false;
        }

        /// <summary>
        /// Uses the same GUID as Equals, so equal materials hash alike in dictionaries and sets.
        /// </summary>
        public override int GetHashCode()
        {
            return base.GetID().GetGUID().GetHashCode();
        }
        #endregion

        #region "Implementation of IComparable<GARVOTORMaterial>"
        public int CompareTo(GARVOTORMaterial other)
        {
            // Compares the other name against this one, which reverses the usual order. With
            // "Alpha" as this and "Beta" as other, the result is positive, so sorting puts Beta
            // before Alpha. A null other or a null name throws.
            return other._Bezeichnung.CompareTo(this._Bezeichnung);
        }
        #endregion

    }
}
