/*
 * Links an object to a position entry (PositionStufe) and keeps its own width, thickness, specific
 * weight, user factor and area calculation mode next to that link. GetInternalPosition finds the
 * position through the stored link first. Failing that, it looks the position up by the saved OZ
 * text in Leistungsverzeichnis.Instance, and it stores the link again when that lookup succeeds.
 * The nested PropertyData copies the local values and the position values into a property-grid
 * view in SetData. Its SaveChanges writes the edited values back and also fills position values
 * that are still below 0.001 or empty. The text helpers catch failures and return an empty string,
 * and DefineSerializationData reads and writes a set of fields that depends on the version.
 */
using System.Windows.Forms;
using solsaBex;
using System.ComponentModel;
using System.Drawing.Design;
using caldero;
using telsaLor;
using static solvino.Einheiten;
using static ObreDex.GARVOTORStyleSurface;
using sytaTec;
using ObreDex;
using System.Drawing;
using lorlaZa;

namespace torvaRel
{
    /// <summary>
    /// The IF_ methods and GetNodeIconName implement the interfaces by passing through to the plain
    /// getters and values of this class.
    /// </summary>
    public class CommonDataPosition : BaseClassGUIDLink, isl_interface_property, isl_interface_commonData_Position, garvotor_interface_node_iconname
    {
        /// <summary>
        /// Written only in serialization version 5, so data read from an older version keeps the
        /// identity created by this initializer.
        /// </summary>
        GUIDReferenceID _internalReferenceID = new GUIDReferenceID();
        public GUIDReferenceID GetID() { return _internalReferenceID; }

        /// <summary>
        /// OZ text of the linked position, kept so that GetInternalPosition can find the position
        /// again when no link is set, for example after loading. It stays empty until a
        /// constructor, the property or deserialization sets it.
        /// </summary>
        string reconstructionOZ = string.Empty;

        public CommonDataPosition() { }

        /// <summary>
        /// Starts the local values from the position's current values and remembers its OZ, so the
        /// new object begins with the position's defaults.
        /// </summary>
        public CommonDataPosition(PositionStufe pos)
        {
            SetLink(pos);
            Width = pos.Breite;
            Thickness = pos.Dicke;
            SpecificWeight = pos.SpezifischesGewicht;
            UserFactor = pos.UserFactor;
            reconstructionOZ = pos.ValueOZ;
        }

        /// <summary>
        /// copy constructor
        /// </summary>
        /// <param name="pos"></param>
        public CommonDataPosition(CommonDataPosition pos)
        {
            // The link is set before reading the OZ, because GetInternalPosition on the source
            // returns null if its link and OZ lookup both fail, and then the stored OZ text is copied.
            SetLink(pos.GetLink());
            copyDataFrom(pos);
            PositionStufe sourcePos = pos.GetInternalPosition();
            reconstructionOZ = sourcePos != null ? sourcePos.ValueOZ : pos.reconstructionOZ;
        }

        public override void DefineSerializationData(SerializationCallback cb)
        {
            // Version 5 handles the identity and all fields. Each lower version leaves out the
            // fields added later: 4 lacks the identity, 3 also lacks the user factor, 2 also the
            // area mode, and 1 also the OZ text. On read, a field missing from the stored version
            // keeps its initializer value, so for example AreaCalculationType stays ByWidth and
            // userFactor stays empty.
            cb.HandleVersion(5);
            if (cb.SerializationVersion == 5)
            {
                cb.AddObject(_internalReferenceID);
                cb.AddDouble(ref width);
                cb.AddDouble(ref thickness);
                cb.AddDouble(ref specificWeight);
                cb.AddString(ref reconstructionOZ);
                // Unlike the other fields, the enum is passed by value as an int, and the result
                // of AddEnum is cast back and assigned.
                AreaCalculationType = (AreaCalculationTypeDef)cb.AddEnum((int)AreaCalculationType);
                cb.AddString(ref userFactor);
            }
            else if (cb.SerializationVersion == 4)
            {
                cb.AddDouble(ref width);
                cb.AddDouble(ref thickness);
                cb.AddDouble(ref specificWeight);
                cb.AddString(ref reconstructionOZ);
                AreaCalculationType = (AreaCalculationTypeDef)cb.AddEnum((int)AreaCalculationType);
                cb.AddString(ref userFactor);
            }
            else if (cb.SerializationVersion == 3)
            {
                cb.AddDouble(ref width);
                cb.AddDouble(ref thickness);
                cb.AddDouble(ref specificWeight);
                cb.AddString(ref reconstructionOZ);
                AreaCalculationType = (AreaCalculationTypeDef)cb.AddEnum((int)AreaCalculationType);
            }
            else if (cb.SerializationVersion == 2)
            {
                cb.AddDouble(ref width);
                cb.AddDouble(ref thickness);
                cb.AddDouble(ref specificWeight);
                cb.AddString(ref reconstructionOZ);
            }
            else if (cb.SerializationVersion == 1)
            {
                cb.AddDouble(ref width);
                cb.AddDouble(ref thickness);
                cb.AddDouble(ref specificWeight);
            }
            // In every version the base class data follows this class's fields.
            base.DefineSerializationData(cb);
        }

        double width;
        public double Width { get { return width; } set { width = value; } }
        double thickness;
        public double Thickness { get { return thickness; } set { thickness = value; } }
        double specificWeight;
        public double SpecificWeight { get { return specificWeight; } set { specificWeight = value; } }
        /// <summary>
        /// Picks whether the area is computed from width (the default) or from thickness; the
        /// Description texts are the German labels for the grid.
        /// </summary>
        [Description("Berechnung Fläche")]
        [TypeConverterAttribute(typeof(fennoNor.SelroRo))]
        public enum AreaCalculationTypeDef
        {
            [Description("aus Breite (Standard)")]
            ByWidth,
            [Description("aus Dicke")]
            ByThickness
        }

        /// <summary>
        /// Speichert das OZ-Textformat zur Rekonstruktion der Positionsverknüpfung
        /// </summary>
        public string ReconstructionOZ { get { return reconstructionOZ; } set { reconstructionOZ = value; } }

        /// <summary>
        /// A public field rather than a property; ByWidth is also the value for data read from
        /// versions 1 and 2.
        /// </summary>
        public AreaCalculationTypeDef AreaCalculationType = AreaCalculationTypeDef.ByWidth;

        public string UserFactor { get { return userFactor; } set { userFactor = value; } }
        string userFactor = string.Empty;

        public bool IsNewPosition { get { return isNewPosition; } set { isNewPosition = value; } }
        /// <summary>
        /// Only this initializer sets it in this class, so every loaded object reads true until a
        /// caller clears it.
        /// </summary>
        bool isNewPosition = true; //Von Serialisierung ausgenommen

        public Einheit GetUnit()
        {
            return GetInternalPosition().Einheit._GARVOTOR_Einheit;
        }

        /// <summary>
        /// A value below 0.001 counts as unset. An Init method pulls the position's value into an
        /// unset local value, and a Save method fills an unset position value from the local value.
        /// Example: Width 0 with position Breite 0.25 gives Width 0.25, and position Breite 0 with
        /// Width 0.3 sets Breite to 0.3.
        /// </summary>
        public void InitStandardWidth() { if (Width < 0.001) { Width = GetInternalPosition().Breite; } }
        public void SaveStandardWidth() { if(GetInternalPosition().Breite < 0.001) { GetInternalPosition().Breite = Width; } }

        public void InitStandardThickness() { if (Thickness < 0.001) { Thickness = GetInternalPosition().Dicke; } }
        public void SaveStandardThickness() { if (GetInternalPosition().Dicke < 0.001) { GetInternalPosition().Dicke = Thickness; } }

        public void InitStandardWeight() { if (SpecificWeight < 0.001) { SpecificWeight = GetInternalPosition().SpezifischesGewicht; } }
        public void SaveStandardWeight() { if (GetInternalPosition().SpezifischesGewicht < 0.001) { GetInternalPosition().SpezifischesGewicht = SpecificWeight; } }

        /// <summary>
        /// For the factor, an empty string counts as unset, so calling InitStandardUserFactor after
        /// this copies the position's factor.
        /// </summary>
        public void InitDefaultUserFactor() { UserFactor = ""; }
        public void InitStandardUserFactor() { if (UserFactor == "") { UserFactor = GetInternalPosition().UserFactor; } }
        public void SaveStandardUserFactor() { if (GetInternalPosition().UserFactor == "") { GetInternalPosition().UserFactor = UserFactor; } }


        //Kopieren

        void copyDataFrom(CommonDataPosition pos)
        {
            // Copies only the local values; the link, the OZ text and the identity are left alone,
            // so SetLocalDataByPosition changes values without changing which position is linked.
            Width = pos.Width;
            Thickness = pos.Thickness;
            SpecificWeight = pos.SpecificWeight;
            userFactor = pos.userFactor;
            AreaCalculationType = pos.AreaCalculationType;
        }

        /// <summary>
        /// Kann im ausnahmefall null zurückliefern !
        /// z.Bsp wenn die Zuweisung noch nicht serialisiert war
        /// </summary>
        /// <returns></returns>
        public virtual PositionStufe GetInternalPosition()
        {
            // A null link falls through to the OZ lookup below.
            PositionStufe pos = (PositionStufe)GetLink();
            if (pos == null)
            {
                // When this lookup finds the position, the link is stored and later calls skip the
                // lookup. When it does not, null is returned, and the try/catch helpers below turn
                // that into an empty string.
                pos = Leistungsverzeichnis.Instance.GetStufe(reconstructionOZ);
                if (pos != null)
                {
                    SetLink(pos);
                }
            }
            return pos;
        }

        public string GetDisplayName()
        {
            try
            {
                // GetInternalPosition is called three times here. Only the first call can set the
                // link, so the later calls return the same position. Any exception, such as one
                // from a missing position, gives an empty string.
                return GetInternalPosition().ValueOZ + " - " + GetInternalPosition().Kurztext + " (" + GetInternalPosition().StyleLink;
            }
            catch { }
            return string.Empty;
        }

        public string GetIconName()
        {
            return "Tab_A34B_24";
        }

        /// <summary>
        /// An editable view for the property grid. The Local values are copies of the owner's
        /// values that the user can edit, and the other properties are read-only copies of the
        /// position values taken in SetData. SaveChanges writes back only the edited values.
        /// </summary>
        [DefaultPropertyAttribute("")]
        public class PropertyData : graphicInteractivePropertyDataBase
        {
            string _ValueOZ;
            string _ValueStufe;

            //Positionsdaten
            protected double _localBreite;
            protected double _localDicke;
            protected double _localGewicht;
            protected string _localFactor;

            //Anwendungsdaten
            string _Langtext;
            string _Kurztext;
            Einheit_Zuweisung _Einheit;
            double _Breite;
            double _Dicke;
            double _Einzelpreis;
            double _Gesamtpreis;
            double _SpezifischesGewicht;
            string _UserFactor;
            double _Lohn;
            double _Material;
            double _Menge;
            Color _Color;

            protected AreaCalculationTypeDef _AreaCalculationType;

            /// <summary>
            /// The owner, set by SetData, which SaveChanges writes to. The public constructor sets
            /// it, and the protected constructor leaves it unset until SetData is called.
            /// </summary>
            CommonDataPosition internalPos;

            protected PropertyData() { }

            public PropertyData(CommonDataPosition pos)
            {
                SetData(pos);
            }

            /// <summary>
            /// The Local values map to the owner's Width, Thickness, SpecificWeight, UserFactor and
            /// AreaCalculationType.
            /// </summary>
            [Category("Anwendungsdaten")]
            [DisplayName("Breite")]
            [Description("")]
            [ReadOnly(false)]
            public virtual double LocalBreite { get { return _localBreite; } set { _localBreite = value; } }

            [Category("Anwendungsdaten")]
            [DisplayName("Dicke")]
            [Description("")]
            [ReadOnly(false)]
            public virtual double LocalDicke { get { return _localDicke; } set { _localDicke = value; } }

            [Category("Anwendungsdaten")]
            [DisplayName("Gewicht")]
            [Description("")]
            [ReadOnly(false)]
            public virtual double LocalGewicht { get { return _localGewicht; } set { _localGewicht = value; } }

            [Category("Anwendungsdaten")]
            [DisplayName("Flächenberechnung")]
            [Description("die Berechnung der Fläche")]
            [ReadOnly(false)]
            public virtual AreaCalculationTypeDef AreaCalculationType { get { return _AreaCalculationType; } set { _AreaCalculationType = value; } }

            [Category("Anwendungsdaten")]
            [DisplayName("Faktor")]
            [Description("Der Faktor der Position")]
            [ReadOnly(false)]
            public virtual string LocalFactor { get { return _localFactor; } set { _localFactor = value; } }

            /// <summary>
            /// The identification and data properties are read-only copies of the position. Several
            /// are hidden with Browsable(false) but are still filled by SetData.
            /// </summary>
            [Category("Identifikation")]
            [DisplayName("OZ-Wert")]
            [ReadOnly(true)]
            [Browsable(false)]
            [Description("")]
            public string ValueOZ { get { return _ValueOZ; } set { _ValueOZ = value; } }
            [Category("Identifikation")]
            [DisplayName("OZ-Stufe")]
            [ReadOnly(true)]
            [Browsable(false)]
            [Description("")]
            public string ValueStufe { get { return _ValueStufe; } set { _ValueStufe = value; } }
            [Category("Identifikation")]
            [DisplayName("Langname")]
            [Description("")]
            [ReadOnly(true)]
            public string Langtext { get { return _Langtext; } set { _Langtext = value; } }
            [Category("Identifikation")]
            [DisplayName("Kurzname")]
            [Description("")]
            [ReadOnly(true)]
            public string Kurztext { get { return _Kurztext; } set { _Kurztext = value; } }
            [Category("Identifikation")]
            [DisplayName("Einheit")]
            [Description("")]
            [ReadOnly(true)]
            public Einheit_Zuweisung Einheit { get { return _Einheit; } set { _Einheit = value; } }

            [Category("Daten")]
            [DisplayName("Breite")]
            [Description("")]
            [ReadOnly(true)]
            [Browsable(false)]
            public double Breite { get { return _Breite; } set { _Breite = value; } }

            [Category("Daten")]
            [DisplayName("Dicke")]
            [Description("")]
            [ReadOnly(true)]
            [Browsable(false)]
            public double Dicke { get { return _Dicke; } set { _Dicke = value; } }
            [Category("Daten")]
            [DisplayName("Einzelpreis")]
            [Description("")]
            [ReadOnly(true)]
            public double Einzelpreis { get { return _Einzelpreis; } set { _Einzelpreis = value; } }

            [Browsable(false)]
            [Category("Daten")]
            [DisplayName("spezifisches Gewicht")]
            [Description("")]
            [ReadOnly(true)]
            public double SpezifischesGewicht { get { return _SpezifischesGewicht; } set { _SpezifischesGewicht = value; } }
            [Browsable(false)]
            [Category("Daten")]
            [DisplayName("Faktor")]
            [Description("")]
            [ReadOnly(true)]
            public string UserFactor { get { return _UserFactor; } set { _UserFactor = value; } }
            [Browsable(false)]
            [Category("Daten")]
            [DisplayName("Lohn")]
            [Description("")]
            [ReadOnly(true)]
            public double Lohn { get { return _Lohn; } set { _Lohn = value; } }
            [Browsable(false)]
            [Category("Daten")]
            [DisplayName("Material")]
            [Description("")]
            [ReadOnly(true)]
            public double Material { get { return _Material; } set { _Material = value; } }
            [Category("Daten")]
            [DisplayName("")]
            [Description("")]
            [ReadOnly(true)]
            public double Menge { get { return _Menge; } set { _Menge = value; } }

            [Category("Daten")]
            [DisplayName("Gesamtpreis")]
            [Description("")]
            [ReadOnly(true)]
            public double Gesamtpreis { get { return _Gesamtpreis; } set { _Gesamtpreis = value; } }

            [Browsable(false)]
            [Category("Darstellung")]
            [DisplayName("Objektfarbe")]
            [Description("")]
            [ReadOnly(true)]
            public Color ObjectColor { get { return _Color; } set { _Color = value; } }

            /// <summary>
            /// Resolves the position once into ipos. The local values are copied before the null
            /// check, so the grid still shows them when the position is missing. The method is
            /// internal so that GetPropertyData can refill a redirected view.
            /// </summary>
            internal void SetData(CommonDataPosition pos)
            {
                internalPos = pos;
                var ipos = pos.GetInternalPosition();
                LocalBreite = pos.Width;
                LocalDicke = pos.Thickness;
                LocalGewicht = pos.SpecificWeight;
                LocalFactor = pos.UserFactor;
                AreaCalculationType = pos.AreaCalculationType;
                if (ipos == null)
                {
                    // When the position cannot be found, only internalPos and the local values are
                    // set and all other shown values stay at their defaults.
                    DialogResult res = garvotorMessageBox.ShowMessage("Interner Positions Fehler: " + "Die Position ist nicht auffindbar", "Fehler");
                    return;
                }
                ValueOZ = ipos.ValueOZ;
                ValueStufe = ipos.ValueStufe;
                Langtext = ipos.Langtext;
                Kurztext = ipos.Kurztext;
                Einheit = ipos.Einheit;
                Breite = ipos.Breite;
                Dicke = ipos.Dicke;
                Einzelpreis = ipos.Einzelpreis;
                Gesamtpreis = ipos.Gesamtpreis;
                SpezifischesGewicht = ipos.SpezifischesGewicht;
                UserFactor = ipos.UserFactor;
                Lohn = ipos.Lohn;
                Material = ipos.Material;
                Menge = ipos.Menge;
                ObjectColor = ipos.Color;
            }

            public override void SaveChanges()
            {
                // The edited values always reach the owner first.
                internalPos.Width = LocalBreite;
                internalPos.Thickness = LocalDicke;
                internalPos.SpecificWeight = LocalGewicht;
                internalPos.AreaCalculationType = AreaCalculationType;
                internalPos.userFactor = LocalFactor;

                //Defaultwerte
                try
                {
                    if (internalPos.GetInternalPosition().Breite < 0.001)
                    {
                        internalPos.GetInternalPosition().Breite = LocalBreite;
                    }

                    if (internalPos.GetInternalPosition().Dicke < 0.001)
                    {
                        internalPos.GetInternalPosition().Dicke = LocalDicke;
                    }

                    if (internalPos.GetInternalPosition().SpezifischesGewicht < 0.001)
                    {
                        internalPos.GetInternalPosition().SpezifischesGewicht = LocalGewicht;
                    }

                    if (internalPos.GetInternalPosition().UserFactor == "")
                    {
                        internalPos.GetInternalPosition().UserFactor = LocalFactor;
                    }
                }
                catch
                { }
            }
        }

        /// <summary>
        /// GetPosNr, GetPosText and GetStyleName return the position's OZ, short text or style link
        /// text, or an empty string when any step throws.
        /// </summary>
        public string GetPosNr()
        {
            try
            {
                return GetInternalPosition().ValueOZ;
            }
            catch { }
            return string.Empty;
        }

        public string GetPosText()
        {
            try
            {
                return GetInternalPosition().Kurztext;
            }
            catch { }
            return string.Empty;
        }

        public string GetStyleName()
        {
            try
            {
                return GetInternalPosition().StyleLink.ToString();
            }
            catch { }
            return string.Empty;
        }

        public Color GetDisplayColor()
        {
            // Begins with the position's colour and replaces it with the surface colour
            // (Flaechenfarbe) when the style is a GARVOTORStyleSurface; with any other style or no
            // style, the position colour is kept.
            Color fill_color = GetInternalPosition().Color;

            GARVOTORStyle posStyle = GetStyle();
            if (posStyle != null)
            {
                if (posStyle is GARVOTORStyleSurface)
                {
                    fill_color = (posStyle as GARVOTORStyleSurface).Flaechenfarbe;
                }
            }

            return fill_color;
        }

        /// <summary>
        /// An empty style name, which GetStyleName returns when the position or its style link is
        /// missing, skips the lookup and gives null. A name that is not found also gives null.
        /// </summary>
        public GARVOTORStyle GetStyle()
        {
            //Funktioniert nur wenn sich keine Styles überschneiden
            string stylename = GetStyleName();
            if (stylename.Length > 0)
            {
                GARVOTORStyle style = CommonDataStyleConnection._Instance.GetStyleByName(stylename);
                if (style != null)
                {
                    return style;
                }
            }
            return null;
        }

        public void SetLocalDataByPosition(CommonDataPosition other)
        {
            copyDataFrom(other);
        }

        /// <summary>
        /// Starts as a new PropertyReDirector and is replaced by SetPropertyRedirect, which always
        /// reports true.
        /// </summary>
        isl_interface_PropertyRedirect<CommonDataPosition.PropertyData> _propertyRedirect = new PropertyReDirector<CommonDataPosition.PropertyData>();

        public bool SetPropertyRedirect(isl_interface_PropertyRedirect<CommonDataPosition.PropertyData> propertyRedirect)
        {
            _propertyRedirect = propertyRedirect;
            return true;
        }

        public virtual garvotor_interface_graphicInteractivePropertyData GetPropertyData(garvotor_interface_property_data info)
        {
            graphicInteractivePropertyData prop;
            // With a redirect that has data, the redirect's own view is refilled through SetData,
            // so a derived PropertyData can be shown. Otherwise a fresh PropertyData is built.
            // Both paths show the error message from SetData when the position cannot be found.
            if (_propertyRedirect.HasData)
            {
                CommonDataPosition.PropertyData propView = _propertyRedirect.GetOwnPropertyView();
                propView.SetData(this);
                prop = graphicInteractivePropertyData.Create(propView);
            }
            else
            {
                prop = graphicInteractivePropertyData.Create(new PropertyData(this));
            }

            return prop;
        }

        public string IF_GetDisplayName()
        {
            return GetDisplayName();
        }

        public double IF_GetThickness()
        {
            return Thickness;
        }

        public Color IF_GetDisplayColor()
        {
            return GetDisplayColor();
        }

        public string IF_GetKurztext()
        {
            return GetInternalPosition().Kurztext;
        }

        public string GetNodeIconName()
        {
            return GetIconName();
        }

        public double IF_GetWidth()
        {
            return Width;
        }
    }
}
