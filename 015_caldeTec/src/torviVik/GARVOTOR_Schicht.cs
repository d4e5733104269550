/*
 * Models one layer of a GARVOTOR_Oberbau: thickness, optional fixed width, left and right slope
 * angles and overhangs, layer type, trade, color, a linked material and component type, and six
 * position lists resolved by OZ through sytaTec.Leistungsverzeichnis. Property-grid editing goes
 * either through the attributed properties or through the nested PropertyData snapshot, whose
 * SaveChanges writes back through the same setters. DefineSerializationData reads and writes
 * fields in a fixed order per format version 1 to 13 and remaps old type values after reading. The
 * IF_ methods expose this state to interface callers, and the virtual CreateInstance overloads let
 * a subclass that overrides them receive copies of its own type from CreateCopy.
 */
using DevExpress.XtraBars.Helpers;
using DevExpress.XtraEditors.Filtering;
using torviVik;
using zendaZa;
using callator;
using geomType = callator.geomType;
using solsaBex;
using solvino.zalroRia;
using sytaTec;
using selneVo;
using telsaLor;
using caldero;
using fennoNor;
using fennoNor.Extensions.Generic;
using fennoNor.garvotor_Extensions.Generic;
using ObreDex;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using System.Linq;

namespace torviVik
{
    /// <summary>
    /// A layer's identity is the ID from BaseClassReferenceGUID, which IF_CheckForEqualLayer and
    /// IF_GetLayerID use, while GetParentOberbau finds the owning GARVOTOR_Oberbau by Equals
    /// against each SchichtenList entry. Most getters and setters are plain field access; the ones
    /// with rules are _InternalTyp, _Material, ComponentType, PropertyItem_Material, _Farbe and the
    /// two _Winkel getters.
    /// </summary>
    [AllowReRegistrationGuid]
    public class GARVOTOR_Schicht : BaseClassReferenceGUID, SerializationInterface, isl_interface_property, garvotor_interface_node_iconname, IUserDefinedFormula, garvotor_interface_oberbauten3D_schicht, garvotor_interface_oberbauten3D_PositionAccess
    {
        #region Attributes

        private string name = "";
        private string kennziffer = "";
        /// <summary>
        /// Thickness in meters, per its description attribute. It is copied as thickness into the
        /// volume and area entries built by GetPositionListComplete and fillposList, and serves as
        /// the height in the sample values of PerformPropertyDefinition.
        /// </summary>
        private double dicke;
        /// <summary>
        /// Optional width in meters, read and written through FixeBreite and
        /// IF_GetBreite/IF_SetBreite; it enters the serialized data only from format version 7 on,
        /// so layers read from older files keep zero.
        /// </summary>
        private double fixeBreite; // Breite
        /// <summary>
        /// Each AngleByRatio carries a degree value in Angle and a Hoehe/Breite pair; format 13
        /// stores the pair, formats 2 to 12 store a single angle value, and the constructors and
        /// IF_Set methods write Angle.
        /// </summary>
        private MiscExtensions.AngleByRatio angleLeft = new MiscExtensions.AngleByRatio();
        private MiscExtensions.AngleByRatio angleRight = new MiscExtensions.AngleByRatio();
        /// <summary>
        /// Left and right overhangs, stored from format version 2 on; constructors that take no
        /// offsets set both to zero.
        /// </summary>
        private double ueberstandLinks;
        private double ueberstandRechts;

        /// <summary>
        /// Layer type: it decides whether _WinkelLinks and _WinkelRechts report zero, its setter
        /// refuses Upper inside a Gleis Oberbau, and reading files older than version 10 shifts its
        /// integer value.
        /// </summary>
        private garvotor_interface_oberbauten3D_Definition.SchichtTyp internalTyp;
        /// <summary>
        /// Holds the six position lists (volume, top surface, middle surface, underside, length,
        /// piece); GetPositionListByType maps the Typ enum onto them, and deserialization may
        /// replace this instance with the one read.
        /// </summary>
        private GARVOTOR_PositionListGroup positionListGroup = new GARVOTOR_PositionListGroup();
        private bool isDickeVariable;
        /// <summary>
        /// The formula container and the property manager are handed to the Fachkonzept dialogs and
        /// to Properties.PerformPropertyDefinition, which takes the manager by ref and may replace
        /// it.
        /// </summary>
        private UserDefinedFormulaContainer userDefinedFormulaContainer = new UserDefinedFormulaContainer();
        private PropertyDataManager propertyManager = new PropertyDataManager();
        private garvotor_interface_oberbauten3D_Definition.GewerkTyp gewerk;
        /// <summary>
        /// Fallback color returned by _Farbe when there is no material and no volume position, or
        /// when resolving the color throws; stored from format version 8.
        /// </summary>
        private Color myColor = Color.Gray;
        /// <summary>
        /// Null means no material; _Material creates the link lazily on the first non-null
        /// assignment and drops it again on null.
        /// </summary>
        GARVOTORMaterialLink material;
        /// <summary>
        /// Component-type reference held as a GUID link; its IsBroken, Clear and Object members are
        /// used by CheckComponentType, RemoveBrokenCompnenttypeLinks and the ComponentType
        /// property.
        /// </summary>
        private GenericGuidLink<garvotor_ComponentType> _componentType = new GenericGuidLink<garvotor_ComponentType>();
        private garvotor_interface_oberbauten3D_Definition.SchichtConstruction construction;

        /// <summary>
        /// Static and therefore shared by every instance: set to true whenever a file older than
        /// version 12 is read, and never reset inside this class.
        /// </summary>
        public static bool FlagHasConversionData = false;

        #endregion Attributes

        #region Constructing, Destructing

        /// <summary>
        /// Leaves every field at its initializer: empty name and code, zero thickness, angles and
        /// overhangs, gray color, no material and empty position lists.
        /// </summary>
        public GARVOTOR_Schicht()
        {
        }

        public GARVOTOR_Schicht(string thisName, string KZ, double thickness, bool isThicknessVariable = false, garvotor_interface_oberbauten3D_Definition.SchichtTyp type = garvotor_interface_oberbauten3D_Definition.SchichtTyp.Upper, garvotor_interface_oberbauten3D_Definition.GewerkTyp trade = garvotor_interface_oberbauten3D_Definition.GewerkTyp.TT, string ozVolume = "")
        {
            // Both slopes default to about 26.565 degrees, the angle of a 1:2 ratio computed by
            // calculateDefaultAngle. With the default type Upper, the _Winkel getters still report
            // 0 although AngleLeft and AngleRight hold this value.
            double defaultAngle = calculateDefaultAngle();
            construct(thisName, KZ, thickness, isThicknessVariable, type, trade, ozVolume, defaultAngle, defaultAngle, 0, 0);
        }

        public GARVOTOR_Schicht(string thisName, string KZ, double thickness, bool isThicknessVariable, garvotor_interface_oberbauten3D_Definition.SchichtTyp type, garvotor_interface_oberbauten3D_Definition.GewerkTyp trade, string ozVolume, double angleLeft, double angleRight)
        {
            construct(thisName, KZ, thickness, isThicknessVariable, type, trade, ozVolume, angleLeft, angleRight, 0, 0);
        }

        /// <summary>
        /// All three constructors funnel into construct, so field setup and the optional
        /// volume-position lookup happen in one place.
        /// </summary>
        public GARVOTOR_Schicht(string thisName, string KZ, double thickness, bool isThicknessVariable, garvotor_interface_oberbauten3D_Definition.SchichtTyp type, garvotor_interface_oberbauten3D_Definition.GewerkTyp trade, string ozVolume, double angleLeft, double angleRight, double offsetLeft, double offsetRight)
        {
            construct(thisName, KZ, thickness, isThicknessVariable, type, trade, ozVolume, angleLeft, angleRight, offsetLeft, offsetRight);
        }

        #endregion Constructing, Destructing

        [Description("Name")]
        [Category("Layerdefinition")]
        [ReadOnly(false)]
        [DisplayName("Name")]
        [Browsable(true)]
        public string _Name
        {
            get { return this.name; }
            set { this.name = value; }
        }

        [DisplayName("KZ")]
        [ReadOnly(false)]
        [Description("Kennziffer")]
        [Browsable(true)]
        [Category("Layerdefinition")]
        public string _Kennziffer
        {
            get { return this.kennziffer; }
            set { this.kennziffer = value; }
        }

        /// <summary>
        /// Accepts any value, including zero or negative; the _IsDickeVariable flag is not
        /// consulted by this setter.
        /// </summary>
        [Category("Layerdefinition")]
        [Description("Dicke in Meter")]
        [DisplayName("Dicke")]
        [Browsable(true)]
        [ReadOnly(false)]
        public double _Dicke
        {
            get { return this.dicke; }
            set { this.dicke = value; }
        }

        [Browsable(true)]
        [DisplayName("Breite (optional)")]
        [ReadOnly(false)]
        [Category("Layerdefinition")]
        [Description("optionale Vorgabe Breite in Meter")]
        public double FixeBreite
        {
            get { return fixeBreite; }
            set { fixeBreite = value; }
        }

        /// <summary>
        /// Only a stored flag; none of the setters in this class consult it.
        /// </summary>
        [DisplayName("Dicke ist variabel")]
        [Browsable(true)]
        [ReadOnly(false)]
        [Description("Bestimmt ob die Dicke von Außen verändert werden kann")]
        [Category("Layerdefinition")]
        public bool _IsDickeVariable
        {
            get { return isDickeVariable; }
            set { isDickeVariable = value; }
        }

        [DisplayName("Typ")]
        [ReadOnly(false)]
        [Browsable(true)]
        [Category("Layerdefinition")]
        [Description("Schichtentyp")]
        public garvotor_interface_oberbauten3D_Definition.SchichtTyp _InternalTyp
        {
            get { return this.internalTyp; }
            // Validation needs the owning GARVOTOR_Oberbau; a layer not yet in any SchichtenList
            // gets null from GetParentOberbau, and then any type is accepted.
            set
            {
                // GetParentOberbau searches every Oberbau in the global dictionary, so each
                // assignment of this property costs a full scan.
                GARVOTOR_Oberbau oberbau = GetParentOberbau();
                if (oberbau != null)
                {
                    var tempSparte = oberbau.Sparte;
                    if (value == garvotor_interface_oberbauten3D_Definition.SchichtTyp.Upper && tempSparte == garvotor_interface_oberbauten3D_Definition.Sparte.Gleis)
                    {
                        Fachkonzept._Instance.ShowError("Der Schichtentyp \"Oberbau\" ist für Oberbautypen der Sparte \"Gleis\" nicht zugelässig!");
                        // On rejection the error is shown and the old type is kept; callers such
                        // as PropertyData.SaveChanges and IF_SetInternalTyp are not told and carry
                        // on.
                        return;
                    }
                }

                this.internalTyp = value;
            }
        }


        /// <summary>
        /// Shown through EnumToStringConverter in the grid; assigning a non-null ComponentType
        /// overwrites this value with that component type's Gewerk.
        /// </summary>
        [Browsable(true)]
        [Description("Gewerktyp")]
        [ReadOnly(false)]
        [Category("Layerdefinition")]
        [DisplayName("Gewerk")]
        [TypeConverter(typeof(EnumToStringConverter))]
        public garvotor_interface_oberbauten3D_Definition.GewerkTyp _Gewerk
        {
            get { return this.gewerk; }
            set { this.gewerk = value; }
        }

        /// <summary>
        /// Hidden from the grid, which edits PropertyItem_Material instead; this property uses
        /// plain null for no material, while the grid property uses StyleManagement.NoneMaterial.
        /// </summary>
        [Description("Layermaterial")]
        [Browsable(false)]
        [Category("Layerdefinition")]
        [DisplayName("GARVOTORMaterial")]
        [ReadOnly(false)]
        public GARVOTORMaterial _Material
        {
            get { 
                // Resolves the material through the link on each read, so the result follows
                // whatever GetMaterial returns for the stored link at that moment.
                if( material != null)
                {
                    return material.GetMaterial();
                }
                return null;
            }
            set {
                // A non-null value reuses the existing link object and only repoints it, creating
                // the link on first use; null discards the link entirely.
                if (value != null)
                {
                    if (material == null)
                    {
                        material = new GARVOTORMaterialLink();
                    }

                    material.SetLink(value);
                    return;
                }
                material = null;
            }
        }

        [Browsable(true)]
        [ReadOnly(false)]
        [Description("Der Bauteiltyp bestimmt viele Attribute")]
        [Category("Layerdefinition")]
        [DisplayName("Bauteiltyp")]
        public garvotor_ComponentType ComponentType
        {
            get { return _componentType.Object; }
            // Setting a component type also repoints the material link to the component's Material
            // and copies its Gewerk, replacing any values chosen before. Setting null clears only
            // the link's object; material and trade stay as they were.
            set {

                _componentType.Object = value;
                if( _componentType.Object != null)
                {
                    if (material == null)
                    {
                        material = new GARVOTORMaterialLink();
                    }

                    material.SetLink(_componentType.Object.Material);
                    _Gewerk = this.ComponentType.Gewerk;
                }

            }
        }

        /// <summary>
        /// Grid-facing view of _Material that maps null to the StyleManagement.NoneMaterial entry
        /// and back, so a drop-down can show and select none. Example: choosing NoneMaterial sets
        /// _Material to null, which removes the material link.
        /// </summary>
        [Description("Layermaterial")]
        [Browsable(true)]
        [ReadOnly(false)]
        [Category("Layerdefinition")]
        [DisplayName("Material")]
        public GARVOTORMaterial PropertyItem_Material
        {
            get {
                if( _Material == null)
                {
                    return StyleManagement.NoneMaterial;
                } else
                {
                    return _Material;
                }
            }
            set {
                // Only a value equal to NoneMaterial maps to null; any other value becomes a real
                // material link through _Material.
                if( value == StyleManagement.NoneMaterial)
                {
                    _Material = null;
                } else
                {
                    _Material = value;
                }
                
                
            }
        }

        [Category("Layerdefinition")]
        [Description("Layerfarbe")]
        [Browsable(true)]
        [DisplayName("Farbe")]
        [ReadOnly(true)]
        public Color _Farbe
        {
            // The color is chosen in priority order: the material's surface style fill color, else
            // the material's own color, else the style or level color of the first volume
            // position, else myColor. Example: no material and an empty volume list give myColor,
            // gray by default.
            get
            {
                try
                {
                    if (_Material != null)
                    {
                        if (_Material._SurfaceStyle != null)
                        {
                            return _Material._SurfaceStyle.Flaechenfarbe;
                        }
                        return _Material._Farbe;
                    }
                    else
                    {
                        // Only the first volume position decides the color; further volume
                        // positions and the other five lists are ignored.
                        if (this.positionListGroup._PositionList_Volumen._PositionCount > 0)
                        {
                            GARVOTOR_Position pos = this.positionListGroup._PositionList_Volumen._InternalPositionList[0];
                            GARVOTORStyle style = pos.GetStyle();
                            if (style != null && style is GARVOTORStyleSurface)
                            {
                                return (style as GARVOTORStyleSurface).Flaechenfarbe;
                            }
                            else
                            {
                                // When the position has no internal level, a fresh PositionStufe
                                // supplies its default Color instead of a null access.
                                PositionStufe position_Volume = pos.GetInternalPosition();
                                if (position_Volume == null)
                                {
                                    position_Volume = new PositionStufe();
                                }
                                return position_Volume.Color;
                            }
                        }
                    }
                }
                catch
                {

                }


                // Reached when neither a material nor a volume position exists, or when any step
                // above throws, because the empty catch swallows every exception.
                return this.myColor;
            }
            // The setter only changes the fallback; with a material or a volume position present
            // the getter keeps returning the derived color, and the grid marks the property
            // read-only.
            set { this.myColor = value; }
        }

        [Browsable(false)]
        public double _WinkelLinks
        {
            get
            {
                // Lowest, Unknown and Upper layers always report 0 regardless of the stored
                // AngleLeft; other types report it rounded to three decimals, so 26.5650512
                // becomes 26.565.
                if (this.internalTyp == garvotor_interface_oberbauten3D_Definition.SchichtTyp.Lowest || this.internalTyp == garvotor_interface_oberbauten3D_Definition.SchichtTyp.Unknown || this.internalTyp == garvotor_interface_oberbauten3D_Definition.SchichtTyp.Upper)
                {
                    return 0;//Oberbau und Unterbau dürfen keinen Winkel haben
                }
                else
                {
                    return Math.Round(this.AngleLeft.Angle, 3);
                }
            }
        }

        [Browsable(false)]
        public double _WinkelRechts
        {
            get
            {
                // Same rule as _WinkelLinks, applied to AngleRight.
                if (this.internalTyp == garvotor_interface_oberbauten3D_Definition.SchichtTyp.Lowest || this.internalTyp == garvotor_interface_oberbauten3D_Definition.SchichtTyp.Unknown || this.internalTyp == garvotor_interface_oberbauten3D_Definition.SchichtTyp.Upper)
                {
                    return 0;//Oberbau und Unterbau dürfen keinen Winkel haben
                }
                else
                {
                    return Math.Round(this.AngleRight.Angle, 3);
                }
            }
        }

        [DisplayName("Überstand links")]
        [ReadOnly(false)]
        [Category("Layerdefinition")]
        [Description("Überstand auf der linken Seite")]
        [Browsable(true)]
        public double _UeberstandLinks
        {
            get { return this.ueberstandLinks; }
            set { this.ueberstandLinks = value; }
        }

        [Description("Überstand auf der rechten Seite")]
        [Category("Layerdefinition")]
        [DisplayName("Überstand rechts")]
        [Browsable(true)]
        [ReadOnly(false)]
        public double _UeberstandRechts
        {
            get { return this.ueberstandRechts; }
            set { this.ueberstandRechts = value; }
        }

        #region deserialized Objects
        /// <summary>
        /// Ergebnis Positionen intern
        /// </summary>
        [Category("Layerdefinition")]
        [Browsable(false)]
        [ReadOnly(true)]
        public GARVOTOR_PositionListGroup _PositionListGroup
        {
            // Setting replaces the whole group, and lists fetched earlier through
            // GetPositionListByType then still refer to the old group.
            get { return this.positionListGroup; }
            set { this.positionListGroup = value; }
        }

        [Category("Layerdefinition")]
        [ReadOnly(true)]
        [Browsable(false)]
        public callator.UserDefinedFormulaContainer _UserDefinedFormulaContainer
        {
            get { return userDefinedFormulaContainer; }
            set { userDefinedFormulaContainer = value; }
        }

        #endregion

        #region serialized Objects

        [Browsable(false)]
        [Category("Layerdefinition")]
        [ReadOnly(true)]
        public garvotor_interface_oberbauten3D_Definition.SchichtConstruction _Construction
        {
            // Serialized only from format version 11 on; layers read from older files keep the
            // enum default.
            get { return this.construction; }
            set { this.construction = value; }
        }

        [Category("Layerdefinition")]
        [DisplayName("Winkel links")]
        public MiscExtensions.AngleByRatio AngleLeft
        {
            // Returns the AngleByRatio instance held by this layer, so callers that change its
            // Angle, Hoehe or Breite alter this layer directly.
            get { return this.angleLeft; }
            set { this.angleLeft = value; }
        }

        [Category("Layerdefinition")]
        [DisplayName("Winkel rechts")]
        public MiscExtensions.AngleByRatio AngleRight
        {
            get { return this.angleRight; }
            set { this.angleRight = value; }
        }
        #endregion

        #region IFmethods

        /// <summary>
        /// Ignores its info argument and wraps a new PropertyData snapshot of this layer, so every
        /// call starts from the current field values.
        /// </summary>
        public garvotor_interface_graphicInteractivePropertyData GetPropertyData(solsaBex.garvotor_interface_property_data info)
        {
            return lorlaZa.graphicInteractivePropertyData.Create(new PropertyData(this));
        }


        /// <summary>
        /// Editable snapshot for the interactive property view: the constructor copies the layer's
        /// values into public fields, the user edits the copy, and SaveChanges writes all of them
        /// back at once. Nothing reaches the layer before SaveChanges.
        /// </summary>
        [DefaultProperty("")]
        public class PropertyData : lorlaZa.graphicInteractivePropertyDataBase
        {
            public string _name;
            public string _kennziffer;
            public double _dicke;
            public bool _isDickeVariable;
            public garvotor_interface_oberbauten3D_Definition.SchichtTyp _typ;
            public garvotor_interface_oberbauten3D_Definition.GewerkTyp _gewerk;
            public GARVOTORMaterial _material;
            public double _winkelLinks;
            public double _winkelRechts;
            public double _ueberstandLinks;
            public double _ueberstandRechts;

            private GARVOTOR_Schicht internalObject;

            public PropertyData(GARVOTOR_Schicht obj)
            {
                this.internalObject = obj;
                this.Name = this.internalObject._Name;
                this.Kennziffer = this.internalObject._Kennziffer;
                this.Dicke = this.internalObject._Dicke;
                IsDickeVariable = this.internalObject._IsDickeVariable;
                this.Typ = this.internalObject._InternalTyp;
                this.Gewerk = this.internalObject._Gewerk;
                // Takes PropertyItem_Material, so a layer without material shows NoneMaterial, and
                // writing that back restores null.
                this.Material = this.internalObject.PropertyItem_Material;
                // Captures the reported angles, which are 0 for Lowest, Unknown and Upper types
                // and rounded to three decimals otherwise; SaveChanges writes these captured
                // values into AngleLeft.Angle and AngleRight.Angle.
                this.WinkelLinks = this.internalObject._WinkelLinks;
                this.WinkelRechts = this.internalObject._WinkelRechts;
                this.UeberstandLinks = this.internalObject._UeberstandLinks;
                this.UeberstandRechts = this.internalObject._UeberstandRechts;

            }


            [DisplayName("Bezeichnung")]
            [Category("Identifikation"), Description("der Name des Objektes")]
            public string Name
            {
                get { return this._name; }
                set { this._name = value; }
            }

            [Description("die Kennziffer des Objektes")]
            [DisplayName("KZ")]
            [Category("Identifikation")]
            public string Kennziffer
            {
                get { return this._kennziffer; }
                set { this._kennziffer = value; }
            }

            [Category("Identifikation"), Description("Dicke in Meter")]
            [DisplayName("Dicke")]
            public double Dicke
            {
                get { return this._dicke; }
                set { this._dicke = value; }
            }

            [Category("Identifikation"), Description("Bestimmt ob die Dicke von Außen verändert werden kann")]
            [DisplayName("Dicke ist variabel")]
            public bool IsDickeVariable {
                get { return _isDickeVariable; }
                set { _isDickeVariable = value; }
            }

            [DisplayName("Typ")]
            [Category("Identifikation"), Description("Schichtentyp")]
            public garvotor_interface_oberbauten3D_Definition.SchichtTyp Typ
            {
                get { return this._typ; }
                set { this._typ = value; }
            }

            [DisplayName("Gewerk")]
            [Description("Gewerktyp")]
            [Category("Identifikation")]
            public garvotor_interface_oberbauten3D_Definition.GewerkTyp Gewerk
            {
                get { return this._gewerk; }
                set { this._gewerk = value; }
            }

            [Description("Material der Schicht")]
            [DisplayName("Material")]
            [Category("Identifikation")]
            public GARVOTORMaterial Material
            {
                get { return this._material; }
                set { this._material = value; }
            }

            [Browsable(false)]
            [Category("Identifikation")]
            [DisplayName("Winkel links")]
            [Description("Böschungswinkel links in Grad")]
            public double WinkelLinks
            {
                get { return this._winkelLinks; }
                set { this._winkelLinks = value; }
            }

            [Category("Identifikation")]
            [DisplayName("Winkel rechts")]
            [Description("Böschungswinkel rechts in Grad")]
            [Browsable(false)]
            public double WinkelRechts
            {
                get { return this._winkelRechts; }
                set { this._winkelRechts = value; }
            }

            [Browsable(false)]
            [DisplayName("Überstand links")]
            [Category("Identifikation")]
            [Description("Überstand auf der linken Seite")]
            public double UeberstandLinks
            {
                get { return this._ueberstandLinks; }
                set { this._ueberstandLinks = value; }
            }

            [DisplayName("Überstand rechts")]
            [Description("Überstand auf der rechten Seite")]
            [Category("Identifikation")]
            [Browsable(false)]
            public double UeberstandRechts
            {
                get { return this._ueberstandRechts; }
                set { this._ueberstandRechts = value; }
            }

            public override void SaveChanges()
            {
                // Writes every field back, unchanged ones included, through the layer's property
                // setters, so their side effects run: the type setter may reject a value, and the
                // material goes through PropertyItem_Material.
                this.internalObject._Name = this._name;
                this.internalObject._Kennziffer = this._kennziffer;
                this.internalObject._Dicke = this._dicke;
                this.internalObject._IsDickeVariable = this._isDickeVariable;
                // The type is applied before the angles; a rejected type leaves the old one in
                // place while the remaining fields are still written.
                this.internalObject._InternalTyp = this._typ;
                this.internalObject._Gewerk = this._gewerk;
                this.internalObject.PropertyItem_Material = this._material;
                // Angles go straight into the AngleByRatio objects, since _WinkelLinks and
                // _WinkelRechts have no setter.
                this.internalObject.AngleLeft.Angle = this._winkelLinks;
                this.internalObject.AngleRight.Angle = this._winkelRechts;
                this.internalObject._UeberstandLinks = this._ueberstandLinks;
                this.internalObject._UeberstandRechts = this._ueberstandRechts;
            }

        }
		#endregion region IFmethods

        public override string ToString()
        {
            // The name alone is the display text, so an empty name shows as an empty entry.
            return name;
        }

		#region Construct/Destruct/DefineData


		/// <summary>
		/// Common body of all constructors. Fields are assigned directly, bypassing the
		/// _InternalTyp setter, so the Gleis check does not run here; a new object sits in no
		/// SchichtenList yet.
		/// </summary>
		private void construct(string thisName, string KZ, double thickness, bool isThicknessVariable, garvotor_interface_oberbauten3D_Definition.SchichtTyp type, garvotor_interface_oberbauten3D_Definition.GewerkTyp trade, string ozVolume, double angleLeft, double angleRight, double offsetLeft, double offsetRight)
        {
            this.name = thisName;
            this.kennziffer = KZ;
            this.dicke = thickness;
            this.isDickeVariable = isThicknessVariable;
            this.internalTyp = type;
            this.gewerk = trade;
            this.AngleLeft.Angle = angleLeft;
            this.AngleRight.Angle = angleRight;
            this.ueberstandLinks = offsetLeft;
            this.ueberstandRechts = offsetRight;

            // The OZ is resolved against the global Leistungsverzeichnis; only when a level is
            // found does the layer start with one volume position, otherwise all lists stay empty.
            PositionStufe nfOrdnungVol = sytaTec.Leistungsverzeichnis.Instance.GetStufe(ozVolume);
            if (nfOrdnungVol != null)
            {
                this.positionListGroup._PositionList_Volumen._InternalPositionList.Add(new GARVOTOR_Position(nfOrdnungVol));
            }
        }

		/// <summary>
		/// calculates a default angle 
		/// </summary>
		/// <returns></returns>
        protected static double calculateDefaultAngle()
        {
            double vert = 1; // wert yx Angabe
            double horz = 2;

            // halbes90 equals pi/2, which is 90 degrees in radians, so Math.Sin(halbes90) is 1.
            double halbes90 = 90.0 / 180.0 * Math.PI;
            double hypotenuse = Math.Sqrt(Math.Pow(vert, 2) + Math.Pow(horz, 2));
            // Computes asin(vert / hypotenuse) in degrees: with vert 1 and horz 2 the hypotenuse
            // is sqrt(5), about 2.236, so asin(0.4472) gives about 26.565 degrees, the slope angle
            // of a 1:2 ratio.
            return Math.Asin(Math.Sin(halbes90) / (hypotenuse) * vert) * 180 / Math.PI;
        }


		#region IUserDefinedFormula Members

		/// <summary>
		/// Returns the container held by this layer, so changes made by the caller land in this
		/// layer.
		/// </summary>
		public callator.UserDefinedFormulaContainer GetUserDefinedFormulaData()
        {
            return this.userDefinedFormulaContainer;
        }

        #endregion

        #region garvotor_interface_node_iconname Members

        /// <summary>
        /// Fixed key for the tree-node icon; every instance returns the same name.
        /// </summary>
        public string GetNodeIconName()
        {
            return "ks_Schicht";
        }

        #endregion

        /// <summary>
        /// Returns false when the component-type link reports itself broken, appending the parent
        /// Oberbau name and this layer's name to msg. msg must not be null; entries after the first
        /// are separated by a newline, so two such layers give two lines.
        /// </summary>
        public bool CheckComponentType(GARVOTOR_Oberbau parent, ref string msg)
        {
            if (this._componentType.IsBroken())
            {
                if( msg.Length > 0)
                {
                    msg += Environment.NewLine;
                }

                msg += parent.Name + " " + name + " ";
                return false;
            }

            return true;
        }

        /// <summary>
        /// Clears the link only when it reports itself broken; a valid link is left alone.
        /// </summary>
        public void RemoveBrokenCompnenttypeLinks()
        {
            if( this._componentType.IsBroken())
            {
                _componentType.Clear();
            }
        }

        #region deserialize, serialize


        /// <summary>
        /// One method handles both directions: each cb.Add call takes the current value and hands
        /// back the value to keep, by ref or return value, so the sequence of calls in a branch is
        /// the stored layout for that version and must not be reordered.
        /// </summary>
        public override void DefineSerializationData(SerializationCallback cb)
        {
            // Declares 13 as the current format; SerializationVersion then selects one of the
            // branches below, so a version 13 layout change needs a new number and branch.
            cb.HandleVersion(13);

            int version = cb.SerializationVersion;
            // Marks, for the whole program, that at least one loaded layer comes from a format
            // older than 12.
            if (version < 12)
            {
                FlagHasConversionData = true;
            }

            double left = 0, right = 0;


            // Version 13, the current layout: the angles are stored as their Hoehe and Breite
            // components, and it is the only version carrying the component-type link.
            if (cb.SerializationVersion == 13)
            {
                cb.AddString(ref this.name);
                cb.AddString(ref this.kennziffer);
                cb.AddDouble(ref this.dicke);
                cb.AddDouble(ref fixeBreite);
                this.positionListGroup = (GARVOTOR_PositionListGroup)cb.AddObject(this.positionListGroup);
                this.angleLeft.Hoehe = cb.AddDouble(this.angleLeft.Hoehe);
                this.angleLeft.Breite = cb.AddDouble(this.angleLeft.Breite);
                this.angleRight.Hoehe = cb.AddDouble(this.angleRight.Hoehe);
                this.angleRight.Breite = cb.AddDouble(this.angleRight.Breite);
                cb.AddDouble(ref this.ueberstandLinks);
                cb.AddDouble(ref this.ueberstandRechts);
                this.internalTyp = (garvotor_interface_oberbauten3D_Definition.SchichtTyp)cb.AddEnum((int)this.internalTyp);
                cb.AddBool(ref this.isDickeVariable);
                this.userDefinedFormulaContainer = cb.AddObjectNullable(this.userDefinedFormulaContainer);
                this.propertyManager = cb.AddObjectNullable(this.propertyManager);
                this.gewerk = (garvotor_interface_oberbauten3D_Definition.GewerkTyp)cb.AddEnum((int)this.gewerk);
                cb.AddColor(ref this.myColor);
                this.material = cb.AddObjectNullable(this.material);
                this.construction = (garvotor_interface_oberbauten3D_Definition.SchichtConstruction)cb.AddEnum((int)this.construction);
                // The returned object is kept only in a local; _componentType stays the same link
                // instance.
                SerializationInterface if1 = cb.AddObject(_componentType);

                // Base-class data comes last; among all branches only versions 12 and 13 contain
                // it.
                base.DefineSerializationData(cb);
            } else

				if (cb.SerializationVersion == 12)
            {
                // Version 12 matches 13 except that each angle is a single degree value and there
                // is no component-type link.
                cb.AddString(ref this.name);
                cb.AddString(ref this.kennziffer);
                cb.AddDouble(ref this.dicke);
                cb.AddDouble(ref fixeBreite);
                this.positionListGroup = (GARVOTOR_PositionListGroup)cb.AddObject(this.positionListGroup);
                this.angleLeft.Angle = cb.AddDouble(left);
                this.angleRight.Angle = cb.AddDouble(right);
                cb.AddDouble(ref this.ueberstandLinks);
                cb.AddDouble(ref this.ueberstandRechts);
                this.internalTyp = (garvotor_interface_oberbauten3D_Definition.SchichtTyp)cb.AddEnum((int)this.internalTyp);
                cb.AddBool(ref this.isDickeVariable);
                this.userDefinedFormulaContainer = cb.AddObjectNullable(this.userDefinedFormulaContainer);
                this.propertyManager = cb.AddObjectNullable(this.propertyManager);
                this.gewerk = (garvotor_interface_oberbauten3D_Definition.GewerkTyp)cb.AddEnum((int)this.gewerk);
                cb.AddColor(ref this.myColor);
                this.material = cb.AddObjectNullable(this.material);
                this.construction = (garvotor_interface_oberbauten3D_Definition.SchichtConstruction)cb.AddEnum( (int)this.construction);
                base.DefineSerializationData(cb);
            }
            else if (cb.SerializationVersion == 11)
            {
                // Version 11 is like 12 but without base-class data.
                cb.AddString(ref this.name);
                cb.AddString(ref this.kennziffer);
                cb.AddDouble(ref this.dicke);
                cb.AddDouble(ref fixeBreite);
                this.positionListGroup = (GARVOTOR_PositionListGroup)cb.AddObject(this.positionListGroup);
                this.angleLeft.Angle = cb.AddDouble(left);
                this.angleRight.Angle = cb.AddDouble(right);
                cb.AddDouble(ref this.ueberstandLinks);
                cb.AddDouble(ref this.ueberstandRechts);
                this.internalTyp = (garvotor_interface_oberbauten3D_Definition.SchichtTyp)cb.AddEnum((int)this.internalTyp);
                cb.AddBool(ref this.isDickeVariable);
                this.userDefinedFormulaContainer = cb.AddObjectNullable(this.userDefinedFormulaContainer);
                this.propertyManager = cb.AddObjectNullable(this.propertyManager);
                this.gewerk = (garvotor_interface_oberbauten3D_Definition.GewerkTyp)cb.AddEnum((int)this.gewerk);
                cb.AddColor(ref this.myColor);
                this.material = cb.AddObjectNullable(this.material);
                this.construction = (garvotor_interface_oberbauten3D_Definition.SchichtConstruction)cb.AddEnum((int)this.construction);
            }
            else if (cb.SerializationVersion == 10)
            {
                // Version 10 lacks the construction enum, which stays at its default when reading.
                cb.AddString(ref this.name);
                cb.AddString(ref this.kennziffer);
                cb.AddDouble(ref this.dicke);
                cb.AddDouble(ref fixeBreite);
                this.positionListGroup = (GARVOTOR_PositionListGroup)cb.AddObject(this.positionListGroup);
                this.angleLeft.Angle = cb.AddDouble(left);
                this.angleRight.Angle = cb.AddDouble(right);
                cb.AddDouble(ref this.ueberstandLinks);
                cb.AddDouble(ref this.ueberstandRechts);
                this.internalTyp = (garvotor_interface_oberbauten3D_Definition.SchichtTyp)cb.AddEnum((int)this.internalTyp);
                cb.AddBool(ref this.isDickeVariable);
                this.userDefinedFormulaContainer = cb.AddObjectNullable(this.userDefinedFormulaContainer);
                this.propertyManager = cb.AddObjectNullable(this.propertyManager);
                this.gewerk = (garvotor_interface_oberbauten3D_Definition.GewerkTyp)cb.AddEnum((int)this.gewerk);
                cb.AddColor(ref this.myColor);
                this.material = cb.AddObjectNullable(this.material);
            }
            else if (cb.SerializationVersion == 9)
            {
                // Version 9 stores exactly the same fields as version 10; the two differ only in
                // the type remapping below, which applies to versions before 10.
                cb.AddString(ref this.name);
                cb.AddString(ref this.kennziffer);
                cb.AddDouble(ref this.dicke);
                cb.AddDouble(ref fixeBreite);
                this.positionListGroup = (GARVOTOR_PositionListGroup)cb.AddObject(this.positionListGroup);
                this.angleLeft.Angle = cb.AddDouble(left);
                this.angleRight.Angle = cb.AddDouble(right);
                cb.AddDouble(ref this.ueberstandLinks);
                cb.AddDouble(ref this.ueberstandRechts);
                this.internalTyp = (garvotor_interface_oberbauten3D_Definition.SchichtTyp)cb.AddEnum((int)this.internalTyp);
                cb.AddBool(ref this.isDickeVariable);
                this.userDefinedFormulaContainer = cb.AddObjectNullable(this.userDefinedFormulaContainer);
                this.propertyManager = cb.AddObjectNullable(this.propertyManager);
                this.gewerk = (garvotor_interface_oberbauten3D_Definition.GewerkTyp)cb.AddEnum((int)this.gewerk);
                cb.AddColor(ref this.myColor);
                this.material = cb.AddObjectNullable(this.material);
            }
            else if (cb.SerializationVersion == 8)
            {
                // Version 8 has no material link, so layers read from it start without material.
                cb.AddString(ref this.name);
                cb.AddString(ref this.kennziffer);
                cb.AddDouble(ref this.dicke);
                cb.AddDouble(ref fixeBreite);
                this.positionListGroup = (GARVOTOR_PositionListGroup)cb.AddObject(this.positionListGroup);
                this.angleLeft.Angle = cb.AddDouble(left);
                this.angleRight.Angle = cb.AddDouble(right);
                cb.AddDouble(ref this.ueberstandLinks);
                cb.AddDouble(ref this.ueberstandRechts);
                this.internalTyp = (garvotor_interface_oberbauten3D_Definition.SchichtTyp)cb.AddEnum((int)this.internalTyp);
                cb.AddBool(ref this.isDickeVariable);
                this.userDefinedFormulaContainer = cb.AddObjectNullable(this.userDefinedFormulaContainer);
                this.propertyManager = cb.AddObjectNullable(this.propertyManager);
                this.gewerk = (garvotor_interface_oberbauten3D_Definition.GewerkTyp)cb.AddEnum((int)this.gewerk);
                cb.AddColor(ref this.myColor);
            }
            else if (cb.SerializationVersion == 7)
            {
                // Version 7 has no color; myColor stays gray after reading.
                cb.AddString(ref this.name);
                cb.AddString(ref this.kennziffer);
                cb.AddDouble(ref this.dicke);
                cb.AddDouble(ref fixeBreite);
                this.positionListGroup = (GARVOTOR_PositionListGroup)cb.AddObject(this.positionListGroup);
                this.angleLeft.Angle = cb.AddDouble(left);
                this.angleRight.Angle = cb.AddDouble(right);
                cb.AddDouble(ref this.ueberstandLinks);
                cb.AddDouble(ref this.ueberstandRechts);
                this.internalTyp = (garvotor_interface_oberbauten3D_Definition.SchichtTyp)cb.AddEnum((int)this.internalTyp);
                cb.AddBool(ref this.isDickeVariable);
                this.userDefinedFormulaContainer = cb.AddObjectNullable(this.userDefinedFormulaContainer);
                this.propertyManager = cb.AddObjectNullable(this.propertyManager);
                this.gewerk = (garvotor_interface_oberbauten3D_Definition.GewerkTyp)cb.AddEnum((int)this.gewerk);
            }
            else if (cb.SerializationVersion == 6)
            {
                // Version 6 has no fixed width, and it is the first to store the trade and to use
                // the nullable object calls.
                cb.AddString(ref this.name);
                cb.AddString(ref this.kennziffer);
                cb.AddDouble(ref this.dicke);
                this.positionListGroup = (GARVOTOR_PositionListGroup)cb.AddObject(this.positionListGroup);
                this.angleLeft.Angle = cb.AddDouble(left);
                this.angleRight.Angle = cb.AddDouble(right);
                cb.AddDouble(ref this.ueberstandLinks);
                cb.AddDouble(ref this.ueberstandRechts);
                this.internalTyp = (garvotor_interface_oberbauten3D_Definition.SchichtTyp)cb.AddEnum((int)this.internalTyp);
                cb.AddBool(ref this.isDickeVariable);
                this.userDefinedFormulaContainer = cb.AddObjectNullable(this.userDefinedFormulaContainer);
                this.propertyManager = cb.AddObjectNullable(this.propertyManager);
                this.gewerk = (garvotor_interface_oberbauten3D_Definition.GewerkTyp)cb.AddEnum((int)this.gewerk);
            }
            else if (cb.SerializationVersion == 5)
            {
                // Version 5 stores the formula container and property manager with the plain
                // AddObject call and has no trade.
                cb.AddString(ref this.name);
                cb.AddString(ref this.kennziffer);
                cb.AddDouble(ref this.dicke);
                this.positionListGroup = (GARVOTOR_PositionListGroup)cb.AddObject(this.positionListGroup);
                this.angleLeft.Angle = cb.AddDouble(left);
                this.angleRight.Angle = cb.AddDouble(right);
                cb.AddDouble(ref this.ueberstandLinks);
                cb.AddDouble(ref this.ueberstandRechts);
                this.internalTyp = (garvotor_interface_oberbauten3D_Definition.SchichtTyp)cb.AddEnum((int)this.internalTyp);
                cb.AddBool(ref isDickeVariable);
                this.userDefinedFormulaContainer = (UserDefinedFormulaContainer)cb.AddObject(this.userDefinedFormulaContainer);
                this.propertyManager = (PropertyDataManager)cb.AddObject(this.propertyManager);
            }
            else if (cb.SerializationVersion == 4)
            {
                // Version 4 ends with the variable-thickness flag.
                cb.AddString(ref this.name);
                cb.AddString(ref this.kennziffer);
                cb.AddDouble(ref this.dicke);
                this.positionListGroup = (GARVOTOR_PositionListGroup)cb.AddObject(this.positionListGroup);
                this.angleLeft.Angle = cb.AddDouble(left);
                this.angleRight.Angle = cb.AddDouble(right);
                cb.AddDouble(ref this.ueberstandLinks);
                cb.AddDouble(ref this.ueberstandRechts);
                this.internalTyp = (garvotor_interface_oberbauten3D_Definition.SchichtTyp)cb.AddEnum((int)this.internalTyp);
                cb.AddBool(ref isDickeVariable);
            }
            else if (cb.SerializationVersion == 3)
            {
                // Version 3 adds the layer type after the overhangs.
                cb.AddString(ref this.name);
                cb.AddString(ref this.kennziffer);
                cb.AddDouble(ref this.dicke);
                this.positionListGroup = (GARVOTOR_PositionListGroup)cb.AddObject(this.positionListGroup);
                this.angleLeft.Angle = cb.AddDouble(left);
                this.angleRight.Angle = cb.AddDouble(right);
                cb.AddDouble(ref this.ueberstandLinks);
                cb.AddDouble(ref this.ueberstandRechts);
                this.internalTyp = (garvotor_interface_oberbauten3D_Definition.SchichtTyp)cb.AddEnum((int)this.internalTyp);
            }
            else if (cb.SerializationVersion == 2)
            {
                // Version 2 adds the angles and overhangs to the version 1 fields.
                cb.AddString(ref this.name);
                cb.AddString(ref this.kennziffer);
                cb.AddDouble(ref this.dicke);
                this.positionListGroup = (GARVOTOR_PositionListGroup)cb.AddObject(this.positionListGroup);
                this.angleLeft.Angle = cb.AddDouble(left);
                this.angleRight.Angle = cb.AddDouble(right);
                cb.AddDouble(ref this.ueberstandLinks);
                cb.AddDouble(ref this.ueberstandRechts);
            }
            else if (cb.SerializationVersion == 1)
            {
                // Version 1 holds only name, code, thickness and the position group; any other
                // version number matches no branch and leaves the fields untouched.
                cb.AddString(ref this.name);
                cb.AddString(ref this.kennziffer);
                cb.AddDouble(ref this.dicke);
                this.positionListGroup = (GARVOTOR_PositionListGroup)cb.AddObject(this.positionListGroup);
            }

            // The conversions below run only when reading, after all fields of the branch have
            // been filled.
            if (cb.CurrentTool.CurrentMode == SerializationTool.SerializationModeDef.SerializationModeRead)
            {
                if( version < 12)
				{
                    
                    if (left == 26.57)
                    {
                        left = calculateDefaultAngle();
                    }
                    if (right == 26.57)
                    {
                        right = calculateDefaultAngle();
                    }
                }

                // For files before version 10, every stored type value of 5 or more is shifted up
                // by five, so 5 becomes 10 and 7 becomes 12; values 0 to 4 are not shifted.
                if (version < 10)
                {
                    // vor der Einführung der speziellen Wandschichten können SchichtTypen
                    // vorliegen, die das ganz normale Verhalten nach sich ziehen
                    if((int)internalTyp >=5 )
                    {
                        int enumtyp = (int)internalTyp + 5; // wg. der Reihenfolge des Enums 5jeweils verschoben
                        internalTyp = (garvotor_interface_oberbauten3D_Definition.SchichtTyp)enumtyp;
                    }
                }

                // Applies to every read, whatever the version: any type whose integer value is
                // below 10 is replaced by Upper. With the shift above, an old value 3 ends as
                // Upper while an old value 5 ends as 10.
                if( (int) internalTyp < 10)
                {
                    internalTyp = garvotor_interface_oberbauten3D_Definition.SchichtTyp.Upper;
                }
            }
        }


        #endregion

        /// <summary>
        /// The CreateInstance overloads are virtual factory methods mirroring the constructors;
        /// CreateCopy calls the longest one, so a subclass overriding it gets copies of its own
        /// type. This overload fills in the 1:2 default angle.
        /// </summary>
        public virtual GARVOTOR_Schicht CreateInstance(string thisName, string KZ, double thickness, bool isThicknessVariable = false, garvotor_interface_oberbauten3D_Definition.SchichtTyp type = garvotor_interface_oberbauten3D_Definition.SchichtTyp.Upper, garvotor_interface_oberbauten3D_Definition.GewerkTyp trade = garvotor_interface_oberbauten3D_Definition.GewerkTyp.TT, string ozVolume = "")
        {
            double defaultAngle = calculateDefaultAngle();
            return CreateInstance(thisName, KZ, thickness, isThicknessVariable, type, trade, ozVolume, defaultAngle, defaultAngle);
        }

        public virtual GARVOTOR_Schicht CreateInstance(string thisName, string KZ, double thickness, bool isThicknessVariable, garvotor_interface_oberbauten3D_Definition.SchichtTyp type, garvotor_interface_oberbauten3D_Definition.GewerkTyp trade, string ozVolume, double angleLeft, double angleRight)
        {
            return CreateInstance(thisName, KZ, thickness, isThicknessVariable, type, trade, ozVolume, angleLeft, angleRight, 0, 0);
        }

        public virtual GARVOTOR_Schicht CreateInstance(string thisName, string KZ, double thickness, bool isThicknessVariable, garvotor_interface_oberbauten3D_Definition.SchichtTyp type, garvotor_interface_oberbauten3D_Definition.GewerkTyp trade, string ozVolume, double angleLeft, double angleRight, double offsetLeft, double offsetRight)
        {
            return new GARVOTOR_Schicht(thisName, KZ, thickness, isThicknessVariable, type, trade, ozVolume, angleLeft, angleRight, offsetLeft, offsetRight);
        }

        /// <summary>
        /// Builds a new layer from this one's values and rebuilds every position list by looking
        /// each entry's OZ up again in the Leistungsverzeichnis, so the copy gets new
        /// GARVOTOR_Position objects instead of the original ones.
        /// </summary>
        public virtual GARVOTOR_Schicht CreateCopy()
        {
            string ozVolume = "";
            if( this._PositionListGroup._PositionList_Volumen._InternalPositionList.Count > 0)
            {
                // The first volume entry's OZ goes through CreateInstance, whose constructor adds
                // that position itself; an empty volume list passes an empty OZ.
                ozVolume = this._PositionListGroup._PositionList_Volumen._InternalPositionList[0].GetInternal_GARVOTOR_Position().ValueOZ;
            }
            // Angles come from _WinkelLinks and _WinkelRechts, so a copy of a Lowest, Unknown or
            // Upper layer gets 0 in AngleLeft and AngleRight, and other types get values rounded
            // to three decimals.
            var result = CreateInstance(this._Name, this._Kennziffer, this._Dicke, this._IsDickeVariable, this._InternalTyp, this._Gewerk, ozVolume, this._WinkelLinks, this._WinkelRechts, this._UeberstandLinks, this._UeberstandRechts);
            // Through the _Material setter the copy gets its own link object pointing at the same
            // material.
            result._Material = _Material;
            result.fixeBreite = this.fixeBreite;
            result.myColor = this.myColor;
            result.construction = this.construction;
            // The copy receives the same formula container and property manager objects as the
            // original, so edits made through one layer are visible in the other.
            result.userDefinedFormulaContainer = userDefinedFormulaContainer;
            result.propertyManager = propertyManager;

            int index = 0;
            //postionlist volume  0..n
            foreach (GARVOTOR_Position pos in this._PositionListGroup._PositionList_Volumen._InternalPositionList)
            {
                // Index 0 is skipped because the constructor already added the first volume
                // position; later entries whose OZ no longer resolves are dropped from the copy.
                if( index > 0)
                {
                    ozVolume = pos.GetInternal_GARVOTOR_Position().ValueOZ;
                    PositionStufe nfOrdnungVol = sytaTec.Leistungsverzeichnis.Instance.GetStufe(ozVolume);
                    if (nfOrdnungVol != null)
                    {
                        result._PositionListGroup._PositionList_Volumen._InternalPositionList.Add(new GARVOTOR_Position(nfOrdnungVol));
                    }
                }
               
                index++;
            }

            // The other five lists are rebuilt the same way from index 0, each keeping its order
            // and dropping entries whose OZ lookup returns null.
            foreach (GARVOTOR_Position pos in this._PositionListGroup._PositionList_Oberflaeche._InternalPositionList)
            {
                ozVolume = pos.GetInternal_GARVOTOR_Position().ValueOZ;
                PositionStufe nfOrdnungVol = sytaTec.Leistungsverzeichnis.Instance.GetStufe(ozVolume);
                if (nfOrdnungVol != null)
                {
                    result._PositionListGroup._PositionList_Oberflaeche._InternalPositionList.Add(new GARVOTOR_Position(nfOrdnungVol));
                }
            }

            foreach (GARVOTOR_Position pos in this._PositionListGroup._PositionList_MittlereFlaeche._InternalPositionList)
            {
                ozVolume = pos.GetInternal_GARVOTOR_Position().ValueOZ;
                PositionStufe nfOrdnungVol = sytaTec.Leistungsverzeichnis.Instance.GetStufe(ozVolume);
                if (nfOrdnungVol != null)
                {
                    result._PositionListGroup._PositionList_MittlereFlaeche._InternalPositionList.Add(new GARVOTOR_Position(nfOrdnungVol));
                }
            }

            foreach (GARVOTOR_Position pos in this._PositionListGroup._PositionList_Unterseite._InternalPositionList)
            {
                ozVolume = pos.GetInternal_GARVOTOR_Position().ValueOZ;
                PositionStufe nfOrdnungVol = sytaTec.Leistungsverzeichnis.Instance.GetStufe(ozVolume);
                if (nfOrdnungVol != null)
                {
                    result._PositionListGroup._PositionList_Unterseite._InternalPositionList.Add(new GARVOTOR_Position(nfOrdnungVol));
                }
            }

            foreach (GARVOTOR_Position pos in this._PositionListGroup._PositionList_Laenge._InternalPositionList)
            {
                ozVolume = pos.GetInternal_GARVOTOR_Position().ValueOZ;
                PositionStufe nfOrdnungVol = sytaTec.Leistungsverzeichnis.Instance.GetStufe(ozVolume);
                if (nfOrdnungVol != null)
                {
                    result._PositionListGroup._PositionList_Laenge._InternalPositionList.Add(new GARVOTOR_Position(nfOrdnungVol));
                }
            }

            foreach (GARVOTOR_Position pos in this._PositionListGroup._PositionList_Stueck._InternalPositionList)
            {
                ozVolume = pos.GetInternal_GARVOTOR_Position().ValueOZ;
                PositionStufe nfOrdnungVol = sytaTec.Leistungsverzeichnis.Instance.GetStufe(ozVolume);
                if (nfOrdnungVol != null)
                {
                    result._PositionListGroup._PositionList_Stueck._InternalPositionList.Add(new GARVOTOR_Position(nfOrdnungVol));
                }
            }

            return result;
        }

        /// <summary>
        /// Flattens the layer into lvPosition entries: at most one volume entry, the first,
        /// carrying the layer thickness, then every resolvable entry of the top, middle, underside,
        /// length and piece lists in that order, without thickness. Entries whose
        /// GetInternalPosition returns null are skipped.
        /// </summary>
        public List<lvPosition> GetPositionListComplete()
        {
            List<lvPosition> lvPositionlist = new List<lvPosition>();

            if (this.positionListGroup._PositionList_Volumen._InternalPositionList.Count > 0)
            {
                // Only index 0 of the volume list is used here; any further volume positions do
                // not appear in the result.
                PositionStufe positionVolume = positionListGroup._PositionList_Volumen._InternalPositionList[0].GetInternalPosition();
                if (positionVolume != null)
                {
                    lvPosition lvPos = new lvPosition();
                    lvPos.oz = positionVolume.ValueOZ;
                    lvPos.unit = positionVolume.Einheit._GARVOTOR_Einheit.ToString();
                    lvPos.thickness = this._Dicke;
                    lvPos.ShortText = positionVolume.Kurztext;

                    lvPositionlist.Add(lvPos);
                }
            }


            // AllPositionOf is a lazy iterator; AddRange enumerates it at once, so each list is
            // read at the moment of its call.
            List<GARVOTOR_Position> itemsToHandle;
            itemsToHandle = positionListGroup._PositionList_Oberflaeche._InternalPositionList;
            lvPositionlist.AddRange(AllPositionOf(itemsToHandle));

            itemsToHandle = positionListGroup._PositionList_MittlereFlaeche._InternalPositionList;
            lvPositionlist.AddRange(AllPositionOf(itemsToHandle));

            itemsToHandle = positionListGroup._PositionList_Unterseite._InternalPositionList;
            lvPositionlist.AddRange(AllPositionOf(itemsToHandle));

            itemsToHandle = positionListGroup._PositionList_Laenge._InternalPositionList;
            lvPositionlist.AddRange(AllPositionOf(itemsToHandle));

            itemsToHandle = positionListGroup._PositionList_Stueck._InternalPositionList;
            lvPositionlist.AddRange(AllPositionOf(itemsToHandle));

            return lvPositionlist;
        }

        /// <summary>
        /// Yields one lvPosition per entry with OZ, unit text and short text, skipping entries
        /// without an internal level; thickness is left at its default.
        /// </summary>
        private IEnumerable<lvPosition> AllPositionOf(List<GARVOTOR_Position> positions)
        {
            foreach (GARVOTOR_Position p in positions)
            {
                PositionStufe position = p.GetInternalPosition();
                if (position == null)
                { continue; }

                lvPosition lv = new lvPosition();
                lv.oz = position.ValueOZ;
                lv.unit = position.Einheit._GARVOTOR_Einheit.ToString();
                lv.ShortText = position.Kurztext;
                yield return lv;
            }
        }

        /// <summary>
        /// Instance wrapper over saveDA11_CreateLVPos for this layer.
        /// </summary>
        public bool GetPositionLists(out List<lvPosition> volumepos, out List<lvPosition> upperareaposlist, out List<lvPosition> lowerareaposlist, out List<lvPosition> averageareaposlist)
        {
            return saveDA11_CreateLVPos(this, out  volumepos, out  upperareaposlist, out  lowerareaposlist, out  averageareaposlist);
        }

        public static bool saveDA11_CreateLVPos(GARVOTOR_Schicht layerdef, out List<callator.lvPosition> volumeposlist, out List<callator.lvPosition> upperareaposlist, out List<callator.lvPosition> lowerareaposlist, out List<callator.lvPosition> averageareaposlist)
        {
            volumeposlist = new List<callator.lvPosition>();
            upperareaposlist = new List<callator.lvPosition>();
            lowerareaposlist = new List<callator.lvPosition>();
            averageareaposlist = new List<callator.lvPosition>();

            // Stops at the first list that fails, returning false; lists already filled keep their
            // entries and later ones stay empty. Example: an underside entry that throws leaves
            // volume and top filled, underside partly filled and middle empty.
            if (!fillposList(layerdef._PositionListGroup._PositionList_Volumen, layerdef._Dicke, ref volumeposlist, geomType.Volume)) return false;
            if (!fillposList(layerdef._PositionListGroup._PositionList_Oberflaeche, layerdef._Dicke, ref upperareaposlist, geomType.TopArea)) return false;
            if (!fillposList(layerdef._PositionListGroup._PositionList_Unterseite, layerdef._Dicke, ref lowerareaposlist, geomType.BaseArea)) return false;
            if (!fillposList(layerdef._PositionListGroup._PositionList_MittlereFlaeche, layerdef._Dicke, ref averageareaposlist, geomType.AverageArea)) return false;

            return true;
        }


        /// <summary>
        /// Appends one lvPosition per entry with OZ, thickness, specific weight, zero width, unit,
        /// short text and geomType. Any exception inside an entry, for example from a null internal
        /// level, ends the loop with false; entries appended before it remain in locList.
        /// </summary>
        private static bool fillposList(GARVOTOR_PositionList posList, double thickness, ref List<lvPosition> locList, geomType geomType = default(geomType))
        {
            foreach (GARVOTOR_Position pos in posList._InternalPositionList)
            {
                try
                {
                    lvPosition lvpos = new lvPosition();
                    PositionStufe position = pos.GetInternalPosition();
                    lvpos.oz = position.ValueOZ;
                    lvpos.thickness = thickness;
                    lvpos.specificWeight = position.SpezifischesGewicht;
                    lvpos.witdh = 0;
                    // Here the unit is the Einheit object's own ToString, while
                    // GetPositionListComplete and AllPositionOf use
                    // Einheit._GARVOTOR_Einheit.ToString.
                    lvpos.unit = position.Einheit.ToString();
                    lvpos.ShortText = position.Kurztext;
                    lvpos.myGeomType = geomType;

                    locList.Add(lvpos);
                }
                catch
                {
                    return false;
                }
            }
            return true;
        }


		/// <summary>
		/// looks at all GARVOTOR_Oberbau Objects and founds a match
		/// </summary>
		/// <returns> enclossing object or null </returns>
		public GARVOTOR_Oberbau GetParentOberbau()
        {
            // Linear search over all Oberbau objects and their layer lists; the first Oberbau
            // whose SchichtenList holds an entry that Equals this layer is returned, and null
            // means the layer is in none.
            return GARVOTOR_Oberbauten._Instance.Data.OberbauDictionary.Values.FirstOrDefault(o => o.SchichtenList.Any(s => s.Equals(this)));

        }

        /// <summary>
        /// Returns the ListOfProperties of the formula list, or null when there is no container or
        /// no formula list.
        /// </summary>
        public HashSet<PropertyBase> GetFormulaList()
        {
            if (this.userDefinedFormulaContainer != null)
            {
                if (this.userDefinedFormulaContainer.FormulaList != null)
                {
                    return this.userDefinedFormulaContainer.FormulaList.Get().ListOfProperties;
                }
            }
            return null;
        }

        /// <summary>
        /// Returns the first property whose Name equals formulaName exactly, ordinal and
        /// case-sensitive, else null. The loop enumerates GetFormulaList's result directly, so it
        /// needs a container with a formula list.
        /// </summary>
        public PropertyBase GetFormulaByFormulaName(string formulaName)
        {
            PropertyBase result = null;
            foreach (PropertyBase pb in GetFormulaList())
            {
                if (formulaName == pb.Name)
                {
                    result = pb;
                    break;
                }
            }
            return result;
        }

        /// <summary>
        /// gets the PositionList based on the Enum-Typ
        /// </summary>
        /// <param name="positionType">Typ of PositionList</param>
        /// <returns>GARVOTOR_PositionList</returns>
        public GARVOTOR_PositionList GetPositionListByType(GARVOTOR_PositionList.Typ positionType)
        {
            // Maps each Typ value to the matching list in the group; the default case returns a
            // new, unattached list, so additions to it never reach the layer.
            switch (positionType)
            {
                case GARVOTOR_PositionList.Typ.Volumen:
                    return this._PositionListGroup._PositionList_Volumen;
                case GARVOTOR_PositionList.Typ.Oberflaeche:
                    return this._PositionListGroup._PositionList_Oberflaeche;
                case GARVOTOR_PositionList.Typ.Unterseite:
                    return this._PositionListGroup._PositionList_Unterseite;
                case GARVOTOR_PositionList.Typ.Laenge:
                    return this._PositionListGroup._PositionList_Laenge;
                case GARVOTOR_PositionList.Typ.Stueck:
                    return this._PositionListGroup._PositionList_Stueck;
                case GARVOTOR_PositionList.Typ.MittlereFlaeche:
                    return this._PositionListGroup._PositionList_MittlereFlaeche;
                default:
                    return new GARVOTOR_PositionList();
            }
        }

        /// <summary>
        /// Converts the raw AngleRight.Angle from degrees to radians without the type-based zeroing
        /// or rounding of _WinkelRechts; 26.565 degrees gives about 0.4636.
        /// </summary>
        public double GetRightAngleRAD()
        {
            return this.AngleRight.Angle * Math.PI / 180;
        }

        /// <summary>
        /// Returns the link itself, null when the layer has no material.
        /// </summary>
        public GARVOTORMaterialLink GetMaterialLink()
        {
            return material;
        }

        /// <summary>
        /// Re-resolves the material, first by key, then by name; a name match repoints the link to
        /// the found material. Returns null when there is no link or neither lookup finds one.
        /// </summary>
        public GARVOTORMaterial RestoreMaterial()
        {
            GARVOTORMaterial result = null;
            if (material != null)
            {
                result = material.GetMaterialByKey() as GARVOTORMaterial;
                if(result == null)
                {
                    result = material.GetMaterialByName();
                    if(result != null)
                    {
                        material.SetLink(result);
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// add Position
        /// </summary>
        /// <param name="positionType"></param>
        /// <param name="positionList"></param>
        /// <returns>PositionList Object</returns>
        public GARVOTOR_PositionList AddPosition(GARVOTOR_PositionList.Typ positionType, List<PositionStufe> positionList)
        {
            // An empty input returns the target list unchanged; otherwise each PositionStufe not
            // already contained is wrapped in a new GARVOTOR_Position and appended in input order.
            GARVOTOR_PositionList currentPositionList = GetPositionListByType(positionType);
            if (positionList.Count == 0) return currentPositionList;

            positionList.Where(p => !currentPositionList.Contains(p)).ForEach(p => currentPositionList._InternalPositionList.Add(new GARVOTOR_Position(p)));

            return currentPositionList;
        }

        /// <summary>
        /// Adds the given GARVOTOR_Position objects themselves, not wrappers, skipping any the
        /// target list already contains, and returns that list.
        /// </summary>
        public GARVOTOR_PositionList AddPosition(List<GARVOTOR_Position> positionList, GARVOTOR_PositionList.Typ ozType)
        {
            var plist = GetPositionListByType(ozType);
            foreach(var p in positionList)
            {
                if (plist.Contains(p) == false)
                {
                    plist._InternalPositionList.Add(p);
                }
            }

            return plist;
        }

        /// <summary>
        /// Delete Position from the "Source"-Position-List in layerdefinition
        /// </summary>
        /// <param name="positionType">type of position list</param>
        /// <param name="positionList">positions to delete</param>
        public void RemovePosition(GARVOTOR_PositionList.Typ positionType, List<GARVOTOR_Position> positionList)
        {

            GARVOTOR_PositionList pList = GetPositionListByType(positionType);
            // Positions are matched by _PosNr: only numbers present both in the request and in the
            // target list are passed to RemoveByOZs, so unknown numbers are ignored.
            IEnumerable<string> identicalIDs = positionList.Select(p => p._PosNr).Intersect(pList._InternalPositionList.Select(p => p._PosNr));
            pList.RemoveByOZs(identicalIDs);
        }

        /// <summary>
        /// (re)define the Postion-List by Type
        /// </summary>
        /// <param name="positionType"></param>
        /// <param name="positionList"></param>
        /// <returns></returns>
        public void EditPosition(GARVOTOR_PositionList.Typ positionType, List<PositionStufe> positionList)
        {
            // Replaces the list of the given type: it is cleared first, then refilled from
            // positionList, and the Fachkonzept current-object selection is pointed at this layer
            // and the new list. An empty positionList leaves the list empty.
            ClearPositionList(positionType);
            GARVOTOR_PositionList newLst = AddPosition(positionType, positionList);
            Fachkonzept._Instance.setCurrentObjects(Fachkonzept._Instance._ActOrdner, Fachkonzept._Instance._CurrentOberbau,
                this, this._PositionListGroup, newLst, null);
        }

        /// <summary>
        /// clear all Position Lists
        /// </summary>
        public void ClearPositionList()
        {
            this._PositionListGroup.ClearPositionsLists();
        }

        /// <summary>
        /// Empties only the list of the given type; for an unmapped type this clears a new list
        /// that belongs to no layer.
        /// </summary>
        public void ClearPositionList(GARVOTOR_PositionList.Typ ozType)
        {
            var plist = GetPositionListByType(ozType);
            plist._InternalPositionList.Clear();
        }

        /// <summary>
        /// Perform a Property-Definition Windows for local variables.
        /// have a look to the parent GARVOTOR_Oberbau and use his global variables optional
        /// auch der globale Variablen des Elternobjektes GARVOTOR_Oberbfau
        /// </summary>
        /// <returns></returns>
        public bool PerformPropertyDefinition()
        {
            // Without a parent Oberbau nothing is shown and false is returned, since the parent's
            // InternalType is needed for the dialog.
            GARVOTOR_Oberbau parent = GetParentOberbau();
            if (parent != null)
            {
                // Sample values for the dialog: length 5, width 2.5, height from the layer
                // thickness, area l*b = 12.5 and volume area*h; with thickness 0.3 the volume is
                // 3.75.
                double l = 5.0;
                double b = 2.5;
                double h = this.dicke;
                double halbU = l * b;
                double v = halbU * h;
                PropertyList propertyList = Properties.CreatePropertyListByValues(l, b, h, halbU, v);
                // propertyManager is passed by ref, so the dialog may replace the instance stored
                // in this layer; the result is true only when the call reports success.
                if (Properties.PerformPropertyDefinition(ref propertyManager, parent.InternalType, propertyList, "Schicht"))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Perform a Property-Definition Windows for local variables.
        /// As Parent serve the Fachkonzept
        /// </summary>
        /// <returns></returns>
        public void ShowUserDefinedFormulaDialog()
        {
            Fachkonzept._Instance.ShowUserDefinedFormulaDialog(propertyManager, userDefinedFormulaContainer);
        }

        /// <summary>
        /// Both dialog methods pass this layer's property manager and formula container to the
        /// Fachkonzept singleton; this local variant also passes the edit mode and an optional
        /// formula and position OZ.
        /// </summary>
        public void ShowLocalUserDefinedFormulaDialog(Fachkonzept.EditMode mode, string formula = null, string positionOZ = null)
        {
            Fachkonzept._Instance.ShowLocalUserDefinedFormulaDialog(propertyManager, userDefinedFormulaContainer, mode, formula, positionOZ);
        }

        /// <summary>
        /// The IF_Get methods return what the corresponding properties return, including their
        /// rules: the angle getters report 0 for Lowest, Unknown and Upper, and IF_GetFarbe runs
        /// the full color lookup of _Farbe.
        /// </summary>
        public string IF_GetName()
        {
            return _Name;
        }

        public string IF_GetKennziffer()
        {
            return _Kennziffer;
        }

        public double IF_GetDicke()
        {
            return _Dicke;
        }

        public double IF_GetBreite()
        {
            return this.fixeBreite;
        }

        public double IF_GetWinkelLinks()
        {
            return _WinkelLinks;
        }

        public double IF_GetWinkelRechts()
        {
            return _WinkelRechts;
        }

        public double IF_GetUeberstandLinks()
        {
            return _UeberstandLinks;
        }

        public double IF_GetUeberstandRechts()
        {
            return _UeberstandRechts;
        }

        public garvotor_interface_oberbauten3D_Definition.SchichtTyp IF_GetInternalTyp()
        {
            return this._InternalTyp;
        }

        public Color IF_GetFarbe()
        {
            return this._Farbe;
        }

        /// <summary>
        /// Returns the enum member name as text, not the enum value.
        /// </summary>
        public string IF_GetGewerk()
        {
            return this.gewerk.ToString();
        }

        public GARVOTORMaterial IF_GetMaterial()
        {
            return this._Material;
        }


        public garvotor_ComponentType IF_GetComponentType()
        {
            return this._componentType.Object;
        }

        public garvotor_interface_oberbauten3D_Definition.SchichtConstruction IF_GetConstruction()
        {
            return construction;
        }
        #endregion IFmethods

        /// <summary>
        /// The IF_Set methods write through the properties where one exists, so IF_SetInternalTyp
        /// keeps the Gleis check, while IF_SetBreite, IF_SetUeberstandRechts and the angle setters
        /// write the stored values directly.
        /// </summary>
        public void IF_SetName(string name)
        {
            _Name = name;
        }
        public void IF_SetKennziffer(string kennziffer)
        {
            _Kennziffer = kennziffer;
        }
        public void IF_SetDicke(double dicke)
        {
            _Dicke = dicke;
        }
        public void IF_SetBreite(double breite)
        {
            this.fixeBreite = breite;
        }
        /// <summary>
        /// Writes AngleLeft.Angle even for types whose reported angle is 0, so the value is kept
        /// but not reported until the type changes.
        /// </summary>
        public void IF_SetWinkelLinks(double winkel)
        {
            AngleLeft.Angle = winkel;
        }
        public void IF_SetWinkelRechts(double winkel)
        {
            AngleRight.Angle = winkel;
        }
        public void IF_SetUeberstandLinks(double ueberstand)
        {
            _UeberstandLinks = ueberstand;
        }
        public void IF_SetUeberstandRechts(double ueberstand)
        {
            ueberstandRechts = ueberstand;
        }
        public void IF_SetInternalTyp(garvotor_interface_oberbauten3D_Definition.SchichtTyp typ)
        {
            _InternalTyp = typ;
        }

        public bool IF_GetIsDickeVariable()
        {
            return _IsDickeVariable;
        }
        public void IF_SetIsDickeVariable(bool flag)
        {
            _IsDickeVariable = flag;
        }

        /// <summary>
        /// Copies through CreateCopy, so an override of CreateInstance determines the returned
        /// type.
        /// </summary>
        public garvotor_interface_oberbauten3D_schicht IF_CreateCopy()
        {
            return this.CreateCopy();
        }

        /// <summary>
        /// Each IF_GetPositionlist method returns the list held by the group, so changes by the
        /// caller alter this layer.
        /// </summary>
        public garvotor_interface_oberbauten3D_PositionList IF_GetPositionlistVolumen()
        {
            return this._PositionListGroup._PositionList_Volumen;
        }

        public garvotor_interface_oberbauten3D_PositionList IF_GetPositionlistOberflaeche()
        {
            return this._PositionListGroup._PositionList_Oberflaeche;
        }

        public garvotor_interface_oberbauten3D_PositionList IF_GetPositionlistUnterseite()
        {
            return this._PositionListGroup._PositionList_Unterseite;
        }

        public garvotor_interface_oberbauten3D_PositionList IF_GetPositionlistLaenge()
        {
            return this._PositionListGroup._PositionList_Laenge;
        }

        public garvotor_interface_oberbauten3D_PositionList IF_GetPositionlistStueck()
        {
            return this._PositionListGroup._PositionList_Stueck;
        }

        public garvotor_interface_oberbauten3D_PositionList IF_GetPositionlistMittlereFlaeche()
        {
            return this._PositionListGroup._PositionList_MittlereFlaeche;
        }

        public garvotor_interface_DA11_userDefinedFormulaContainer IF_GetUserDefinedFormulaContainer()
        {
            return this.userDefinedFormulaContainer;
        }

        /// <summary>
        /// Layers are equal when their base-class IDs match. A null argument or one that is not a
        /// BaseClassReferenceGUID throws inside the try, and the empty catch turns that into false.
        /// </summary>
        public bool IF_CheckForEqualLayer(garvotor_interface_oberbauten3D_schicht other)
        {
            try
            {
                if (this.GetID().IsEqualTo(((BaseClassReferenceGUID)other).GetID()))
                {
                    return true;
                }
            }
            catch { }
            return false;
        }

        /// <summary>
        /// Upcasts each lvPosition to the interface type in a new list.
        /// </summary>
        public List<garvotor_interface_DA11_lvPosition> IF_GetPositionListComplete()
        {
            return GetPositionListComplete().ToList<garvotor_interface_DA11_lvPosition>();
        }

        /// <summary>
        /// Converts the four lists from GetPositionLists to interface-typed lists and passes
        /// through its success flag; on false, the lists hold whatever was filled before the
        /// failure.
        /// </summary>
        public bool IF_GetPositionLists(out List<garvotor_interface_DA11_lvPosition> volumeposlist, out List<garvotor_interface_DA11_lvPosition> upperareaposlist, out List<garvotor_interface_DA11_lvPosition> lowerareaposlist, out List<garvotor_interface_DA11_lvPosition> averageareaposlist)
        {
            List<lvPosition> tmpVolumepos;
            List<lvPosition> tmpUpperareaposlist;
            List<lvPosition> tmpLowerareaposlist;
            List<lvPosition> tmpAverageareaposlist;

            var result = GetPositionLists(out  tmpVolumepos, out  tmpUpperareaposlist, out  tmpLowerareaposlist, out  tmpAverageareaposlist);

            volumeposlist = tmpVolumepos?.ToList<garvotor_interface_DA11_lvPosition>();
            if (volumeposlist == null) volumeposlist = new List<garvotor_interface_DA11_lvPosition>();

            upperareaposlist = tmpUpperareaposlist?.ToList<garvotor_interface_DA11_lvPosition>();
            if (upperareaposlist == null) upperareaposlist = new List<garvotor_interface_DA11_lvPosition>();

            lowerareaposlist = tmpLowerareaposlist?.ToList<garvotor_interface_DA11_lvPosition>();
            if (lowerareaposlist == null) lowerareaposlist = new List<garvotor_interface_DA11_lvPosition>();

            averageareaposlist = tmpAverageareaposlist?.ToList<garvotor_interface_DA11_lvPosition>();
            if (averageareaposlist == null) averageareaposlist = new List<garvotor_interface_DA11_lvPosition>();

            return result;
        }

        /// <summary>
        /// Reports only the first volume entry. It succeeds whenever one exists, regardless of
        /// whether the area lists filled; if the very first volume entry fails, the volume list is
        /// empty and the result is false.
        /// </summary>
        public bool IF_GetMainPosition(out garvotor_interface_DA11_lvPosition volumepos)
        {
            List<lvPosition> tmpVolumepos;
            List<lvPosition> tmpUpperareaposlist;
            List<lvPosition> tmpLowerareaposlist;
            List<lvPosition> tmpAverageareaposlist;

            var result = GetPositionLists(out tmpVolumepos, out tmpUpperareaposlist, out tmpLowerareaposlist, out tmpAverageareaposlist);

            volumepos = tmpVolumepos.Count > 0 ? tmpVolumepos[0] : null;

            if (volumepos == null)
                return false;
            else
                return true;
        }

        /// <summary>
        /// Sets only the fallback color, which _Farbe shows when no material or volume position
        /// supplies one.
        /// </summary>
        public void IF_SetFarbe(Color neuefarbe)
        {
            this.myColor = neuefarbe;
        }

        /// <summary>
        /// Returns the GUID behind GetID, the same identity IF_CheckForEqualLayer compares.
        /// </summary>
        public Guid IF_GetLayerID()
        {
            return this.GetID().GetGUID();
        }
    }
}
