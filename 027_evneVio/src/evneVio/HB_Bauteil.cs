/*
 * Models a building component whose geometry, parent floor and cost unit are held as GUID links,
 * and exposes them as property-grid values. Most displayed values are resolved through the
 * geometry link on every access: height, lower edge, volume and layer name all come from
 * GetGeoObject, and the height setters write back into wall geometry. CalculateMe rebuilds
 * coordinate systems and volumes, updates dependent layers, walls or floors, and ends by
 * rebuilding the text label through setTextBlock. recalculate refreshes the floor-local points and
 * the openings around that call. Calculation and deletion first set the current floor, building
 * and list type in the global Fachkonzept._Instance state. DefineSerializationData reads five
 * stored layouts and turns the raw GUIDs of the older ones into link objects after loading.
 */
namespace evneVio
{
    #region Using Directives

    using System;
    using System.Collections.Generic;
    using System.Drawing.Design;
    using System.Linq;

    using valtenia.VectorGeometry;

    using DevExpress.XtraEditors;

    using GeometrieManager;

    using torvaRel;

    using solsaBex;

    using static talbeNia.filterFramework;

    using solvino;

    using pelveNo;

    using lorlaZa;

    using valneDor;

    using static sytaTec.Kostentraeger;

    using caldero;

    using static galnono.CoordinateSystemTool;

    #endregion

    /// <summary>
    ///     Basisklasse für alle Bauteile (DA21).
    /// </summary>
    public class HB_Bauteil : HB_ObjectBase, garvotor_interface_drawable, SerializationInterface, IBauablaufplanung, garvotor_interface_HB_Bauteil, IGlobalChangeable, garvotor_interface_node_iconname
    {
        #region Fields

        /// <summary>
        ///     Die Priorität des Bauteils (für die Reihenfolge der Darstellung in der 3D-Ansicht etc.).
        /// </summary>
        private int priority;

        /// <summary>
        ///     Startpunkt des Bauteils in Bezug auf das globaleKoordinatensystem.
        /// </summary>
        private GeoPoint3D startPoint;

        /// <summary>
        ///     Endpunkt des Bauteils in Bezug auf das globale Koordinatensystem.
        /// </summary>
        private GeoPoint3D endPoint;

        /// <summary>
        ///     Startpunkt des Bauteils in Bezug auf das Koordinatensystem des Geschosses, in dem das Bauteil liegt.
        /// </summary>
        private GeoPoint3D startPoint3D;

        /// <summary>
        ///     Endpunkt des Bauteils in Bezug auf das Koordinatensystem des Geschosses, in dem das Bauteil liegt.
        /// </summary>
        private GeoPoint3D endPoint3D;

        /// <summary>
        ///     Die geometrischen Informationen des Bauteils.
        /// </summary>
        private HB_GuidGeoObject geoLink = new HB_GuidGeoObject();

        /// <summary>
        ///     Die Guid des übergeordneten Objektes.
        /// </summary>
        private HB_GuidParent parentLink = new HB_GuidParent();

        /// <summary>
        ///     Ist die Darstellung der Aussparungen sichtbar?
        /// </summary>
        private bool aussparungenAreVisible = true;

        /// <summary>
        ///     Interner Sortiermerker, der zum Verschieben von Bauteilen in der Liste verwendet wird.
        /// </summary>
        private int internalOrder = 1;

        /// <summary>
        ///     Kostenträger Link
        /// </summary>
        private HB_GuidKostentraeger kostentraegerLink;

        /// <summary>
        ///     OrtId
        /// </summary>
        private string ort = "";

        /// <summary>
        ///     Id des Abrechnungszeitraums
        /// </summary>
        private int az_ID;

        /// <summary>
        ///     Datum vom Abrechnungszeitraum
        /// </summary>
        private string az_Datum = "";
        /// <summary>
        /// DA11 header data and global DA11 data of the component, stored as they are read.
        /// </summary>
        private SerializationInterface QM;
        /// <summary>
        /// Like QM, this is stored with AddObject rather than the nullable variant, and only in
        /// layouts 1, 3, 4 and 5. Layout 2 records leave it as it was.
        /// </summary>
        private SerializationInterface A1;
        /// <summary>
        /// Written with AddObjectNullable from layout 3 on. It is absent from layouts 1 and 2, so
        /// loading those leaves the field unchanged.
        /// </summary>
        private SerializationInterface IDA_Globals;

        /// <summary>
        ///     Hilfsvariable, um die Darstellung der Dreiecksvermaschung zu unterdrücken
        /// </summary>
        private bool showTriangulation;

        /// <summary>
        ///     Das Präfix
        /// </summary>
        private string triangulationPrefix = Strings.HB_Sides;

        #endregion

        #region Constructors and Destructors

        /// <summary>
        ///     Standardkonstruktor.
        /// </summary>
        public HB_Bauteil()
        {
        }

        #endregion

        #region Public Properties

        /// <summary>
        ///     Planausschnitt
        /// </summary>
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.DisplayName("Planausschnitt")]
        [System.ComponentModel.Description("Zugeordneter Planausschnitt")]
        [System.ComponentModel.Category("Identifikation")]
        [System.ComponentModel.ReadOnly(false)]
        public string PlotFrameName
        {
            // Plain pass-through to plotFrameName with no validation. It is the only property in
            // the Identifikation category and is both shown and editable in the grid.
            get
            {
                return plotFrameName;
            }

            set
            {
                plotFrameName = value;
            }
        }

        /// <summary>
        ///     Priorität
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.ReadOnly(true)]
        [System.ComponentModel.Category("Objektdaten")]
        public int _Priority
        {
            // Priority is stored as given, with no range enforced. From layout 2 on it is the
            // first field this class serializes itself.
            get
            {
                return priority;
            }

            set
            {
                priority = value;
            }
        }

        /// <summary>
        ///     Geo-Link
        /// </summary>
        [System.ComponentModel.Category("Objektdaten")]
        [System.ComponentModel.DisplayName("Geo-Link")]
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.ReadOnly(true)]
        [System.ComponentModel.Description("Link zum zugeordneten geometrischen Objekt")]
        public HB_GuidGeoObject _GeoLink
        {
            // Replacing the link changes what every geometry-based property reads, because
            // _Volumen, _WallHeight, _UKHeight and _LayerModel each resolve the geometry object
            // through this link on every access.
            get
            {
                return geoLink;
            }

            set
            {
                geoLink = value;
            }
        }

        /// <summary>
        ///     Startpunkt
        /// </summary>
        [System.ComponentModel.ReadOnly(true)]
        [System.ComponentModel.Category("Objektdaten")]
        [System.ComponentModel.Browsable(false)]
        public GeoPoint3D _StartPoint
        {
            // Global start point. Setting it does not update _StartPoint3D. The _WallHeight setter
            // and recalculate transform the floor-local copy explicitly.
            get
            {
                return startPoint;
            }

            set
            {
                startPoint = value;
            }
        }

        /// <summary>
        ///     Endpunkt
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.ReadOnly(true)]
        [System.ComponentModel.Category("Objektdaten")]
        public GeoPoint3D _EndPoint
        {
            get
            {
                return endPoint;
            }

            set
            {
                endPoint = value;
            }
        }

        /// <summary>
        ///     Startpunkt auf der Ebene
        /// </summary>
        [System.ComponentModel.ReadOnly(true)]
        [System.ComponentModel.Category("Objektdaten")]
        [System.ComponentModel.Browsable(false)]
        public GeoPoint3D _StartPoint3D
        {
            get
            {
                return startPoint3D;
            }

            set
            {
                startPoint3D = value;
            }
        }

        /// <summary>
        ///     Enpunkt auf der Ebene
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.ReadOnly(true)]
        [System.ComponentModel.Category("Objektdaten")]
        public GeoPoint3D _EndPoint3D
        {
            get
            {
                return endPoint3D;
            }

            set
            {
                endPoint3D = value;
            }
        }


        /// <summary>
        ///     Bauteilvorlage
        /// </summary>
        [System.ComponentModel.DisplayName("Bauteilvorlage")]
        [System.ComponentModel.ReadOnly(true)]
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.Category("Objektdaten")]
        [System.ComponentModel.Description("Bauteilvorlage")]
        public string _LayerModel
        {
            // Resolves the geometry on each read and returns the name of the layer given by
            // getOberbau. An empty string covers both a missing geometry object and a missing
            // layer.
            get
            {
                var name = "";
                var geo = GetGeoObject();
                if (geo != null)
                {
                    var schicht = geo.getOberbau();
                    if (schicht != null)
                    {
                        name = schicht.Name;
                    }
                }

                return name;
            }
        }

        /// <summary>
        ///     Das Bauteilvolumen
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DisplayName("Volumen")]
        [System.ComponentModel.ReadOnly(true)]
        [System.ComponentModel.Category("Objektdaten")]
        [System.ComponentModel.Description("Volumen in Kubikmeter")]
        public double _Volumen
        {
            // The volume is computed by the geometry object on every read and is not cached here.
            // It is 0.0 when the link resolves to no geometry.
            get
            {
                var vol = 0.0;
                var geo = GetGeoObject();
                if (geo != null)
                {
                    vol = geo.GetVolume();
                }

                return vol;
            }
        }

        /// <summary>
        ///     Das Bauteilvolumen
        /// </summary>
        [System.ComponentModel.DisplayName("Volumen")]
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.Description("Volumen in Kubikmeter")]
        [System.ComponentModel.ReadOnly(true)]
        [System.ComponentModel.Category("Objektdaten")]
        public double _DisplayVolumen => Math.Round(_Volumen, 3);

        /// <summary>
        ///     Die Höhe des Wandbauteils
        /// </summary>
        [System.ComponentModel.ReadOnly(false)]
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DisplayName("Höhe")]
        [System.ComponentModel.Category("Objektdaten")]
        [System.ComponentModel.Description("Höhe in Meter")]
        public double _WallHeight
        {
            // Only wall geometry carries a height. Every other geometry type, and a missing
            // geometry, reads as 0.
            get
            {
                var geo = GetGeoObject();
                if (geo is HB_GeoWand wall)
                {
                    return wall._WallHeight;
                }

                return 0;
            }

            // The height is stored as wall._Length. A value set on a non-wall geometry is dropped
            // without notice.
            set
            {
                var geo = GetGeoObject();
                if (geo is HB_GeoWand wall)
                {
                    // Foundations change their length and shift both global points vertically by
                    // the difference. Example: length 2.0 set to 1.5 gives offset 0.5, so start
                    // and end Z both rise by 0.5, while X and Y stay unchanged.
                    if (wall._WallType == HB_GeoWand.Typ.Fundament)
                    {
                        // Zero and negative heights are ignored for foundations. Other wall types
                        // accept any value directly.
                        if (value > 0)
                        {
                            var actGeschoss = GetParentGeschoss();
                            var offset = wall._Length - value;
                            wall._Length = value;
                            this._StartPoint =
                                new GeoPoint3D(this._StartPoint.X, this._StartPoint.Y, this._StartPoint.Z + offset);
                            this._EndPoint = new GeoPoint3D(this._EndPoint.X, this._EndPoint.Y,
                                this._EndPoint.Z + offset);
                            // The floor-local copies are refreshed only when the floor has a pass
                            // point. Otherwise _StartPoint3D and _EndPoint3D keep their previous
                            // values even though the global points moved.
                            if (actGeschoss._PassPoint != null)
                            {
                                this._StartPoint3D = GeoToolHB.transformPointToPasspoint(this._StartPoint,
                                    actGeschoss._PassPoint, actGeschoss._DirectionPoint);
                                this._EndPoint3D = GeoToolHB.transformPointToPasspoint(this._EndPoint,
                                    actGeschoss._PassPoint, actGeschoss._DirectionPoint);
                            }
                        }
                    }
                    else
                    {
                        wall._Length = value;
                    }
                }
            }
        }

        /// <summary>
        ///     Die Höhe des Bauteils (Display)
        /// </summary>
        [System.ComponentModel.Category("Objektdaten")]
        [System.ComponentModel.Description("Höhe in Meter")]
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.ReadOnly(false)]
        [System.ComponentModel.DisplayName("Höhe")]
        public double _DisplayWallHeight
        {
            // Display wrapper. Reads are rounded to 3 decimals for the grid, so 2.74999 shows as
            // 2.75. Writes pass the unrounded value on to _WallHeight and its rules.
            get => Math.Round(this._WallHeight, 3);

            set => this._WallHeight = value;
        }

        /// <summary>
        ///     z-Position der Unterkante des Bauteils
        /// </summary>
        [System.ComponentModel.DisplayName("Unterkante")]
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.ReadOnly(false)]
        [System.ComponentModel.Description("NN-Höhe der Wandunterkante in Meter (0 = Geschossunterkante)")]
        [System.ComponentModel.Category("Objektdaten")]
        public double _UKHeight
        {
            // The lower edge comes from the wall geometry. Non-wall geometry reads 0.
            get
            {
                var geo = GetGeoObject();
                if (geo is HB_GeoWand wall)
                {
                    return wall._UKHeight;
                }

                return 0;
            }

            set
            {
                var geo = GetGeoObject();
                if (geo is HB_GeoWand wall)
                {
                    var geschoss = GetParentGeschoss();
                    var ukHeight = value;
                    // Accepted only between 0 and the parent floor's _Wandhoehe, both inclusive.
                    // With _Wandhoehe 2.75, the value 1.2 is stored, while -0.1 or 3.0 are
                    // discarded without notice.
                    if (ukHeight >= 0 && ukHeight <= geschoss._Wandhoehe)
                    {
                        wall._UKHeight = ukHeight;
                    }
                }
            }
        }

        /// <summary>
        ///     z-Position der Unterkante des Bauteils
        /// </summary>
        [System.ComponentModel.ReadOnly(false)]
        [System.ComponentModel.Category("Objektdaten")]
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.DisplayName("Unterkante")]
        [System.ComponentModel.Description("NN-Höhe der Wandunterkante in Meter (0 = Geschossunterkante)")]
        public double _DisplayUKHeight
        {
            // Rounded to 3 decimals for display only. Writes go unrounded through the range check
            // of _UKHeight.
            get => Math.Round(this._UKHeight, 3);

            set => this._UKHeight = value;
        }

        /// <summary>
        ///     Sind die Aussparungen im Grundriss sichtbar?
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.Category("Objektdaten")]
        [System.ComponentModel.ReadOnly(true)]
        public bool _AussparungenAreVisible
        {
            // Stored from layout 3 on. Records of layouts 1 and 2 leave it at its initial value,
            // true.
            get
            {
                return this.aussparungenAreVisible;
            }

            set
            {
                this.aussparungenAreVisible = value;
            }
        }

        /// <summary>
        ///     Eltern-Link
        /// </summary>
        [System.ComponentModel.ReadOnly(true)]
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DisplayName("Eltern-Link")]
        [System.ComponentModel.Category("Objektdaten")]
        [System.ComponentModel.Description("Link zum übergeordneten Eltern Objekt")]
        public HB_GuidParent _ParentLink
        {
            // The parent link is the route to the floor, the floor offset and the room.
            // GetParentGeschoss and the ...ByID methods all resolve through it.
            get
            {
                return parentLink;
            }

            set
            {
                parentLink = value;
            }
        }

        /// <summary>
        ///     intern benutzte Ordernummer
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.ReadOnly(true)]
        [System.ComponentModel.DisplayName("interne Reihenfolge")]
        [System.ComponentModel.Category("Objektdaten")]
        [System.ComponentModel.Description("Nummer die eine programminterne Reihenfolge darstellt")]
        public int _InternalOrder
        {
            // Starts at 1 on a new instance and is copied unchanged by CreateCopy. It is stored
            // from layout 4 on, so older records keep 1.
            get
            {
                return internalOrder;
            }

            set
            {
                internalOrder = value;
            }
        }

        /// <summary>
        ///     Der Link auf den Kostenträger
        /// </summary>
        [System.ComponentModel.ReadOnly(true)]
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DisplayName("Kostenträger-Link")]
        [System.ComponentModel.Category("Objektdaten")]
        [System.ComponentModel.Description("Link zum zugeordneten Kostenträger")]
        public HB_GuidKostentraeger _KostentraegerLink
        {
            // May be null. A new instance has no cost-unit link, and loading an old layout creates
            // one only when a non-empty GUID was read.
            get
            {
                return kostentraegerLink;
            }

            set
            {
                kostentraegerLink = value;
            }
        }

        /// <summary>
        ///     Kostenträger des Bauteils.
        /// </summary>
        [System.ComponentModel.Description("Name des Kostenträgers")]
        [System.ComponentModel.Category("Objektdaten")]
        [System.ComponentModel.DisplayName("Kostenträger")]
        [System.ComponentModel.ReadOnly(true)]
        [System.ComponentModel.Browsable(true)]
        public string _KostentraegerName
        {
            // Two-step lookup: the link resolves to the cost unit, and that object's Name is
            // returned. An empty string results when either the link or the resolved object is
            // null.
            get
            {
                Basis kostentraeger = null;
                if (this.kostentraegerLink != null)
                {
                    kostentraeger = this.kostentraegerLink.GetKostentraeger();
                }

                if (kostentraeger != null)
                {
                    return kostentraeger.Name;
                }

                return "";
            }
        }

        /// <summary>
        ///     Der Ort des Bauteils.
        /// </summary>
        [System.ComponentModel.ReadOnly(true)]
        [System.ComponentModel.Description("Ort")]
        [System.ComponentModel.Category("Objektdaten")]
        [System.ComponentModel.DisplayName("Ort")]
        [System.ComponentModel.Browsable(false)]
        public string _Ort
        {
            // Location id that IGetBauablaufplanungDaten and IF_AddDa11Data pass on. SetOrtID
            // writes the same field.
            get
            {
                return this.ort;
            }

            set
            {
                this.ort = value;
            }
        }

        /// <summary>
        ///     Der Link auf den Abrechnungszeitraum..
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DisplayName("Abrechnungszeitraum ID")]
        [System.ComponentModel.ReadOnly(true)]
        [System.ComponentModel.Category("Objektdaten")]
        [System.ComponentModel.Description("Guid des zugeordneten Abrechnungszeitraums")]
        public int _AZ_ID
        {
            // Stored in every layout, directly before _AZ_Datum, which is the browsable and
            // editable part of the billing period.
            get
            {
                return this.az_ID;
            }

            set
            {
                this.az_ID = value;
            }
        }

        /// <summary>
        ///     Das Datum des Abrechnungszeitraums.
        /// </summary>
        [System.ComponentModel.ReadOnly(false)]
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.TypeConverterAttribute(typeof(AZDateTypeConverter))]
        [System.ComponentModel.Category("Objektdaten")]
        [System.ComponentModel.Description("Abrechnungszeitraum")]
        [System.ComponentModel.DisplayName("Abrechnungszeitraum")]
        [System.ComponentModel.Editor(typeof(AZDateTypeEditor), typeof(UITypeEditor))]
        public string _AZ_Datum
        {
            // Edited as a string through AZDateTypeEditor and AZDateTypeConverter. This class
            // stores the value unchanged and does not parse it.
            get
            {
                return this.az_Datum;
            }

            set
            {
                this.az_Datum = value;
            }
        }

        /// <summary>
        ///     Flag zum Anzeigen der DV
        /// </summary>
        [System.ComponentModel.Category("Darstellung")]
        [System.ComponentModel.DisplayName("Dreiecksvermaschung")]
        [System.ComponentModel.Description("Dreiecksvermaschung anzeigen")]
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.ReadOnly(false)]
        public bool _ShowTriangulation
        {
            // Raw flag behind _DisplayTriangulation. GetFilteredPropertyData uses it to hide
            // _DisplayTriangulation while the flag is false.
            get
            {
                return this.showTriangulation;
            }

            set
            {
                this.showTriangulation = value;
            }
        }

        /// <summary>
        ///     Flag zum Anzeigen der DV (DisplayOption)
        /// </summary>
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.Description("Dreiecksvermaschung anzeigen")]
        [System.ComponentModel.Category("Darstellung")]
        [System.ComponentModel.DisplayName("Dreiecksvermaschung")]
        [System.ComponentModel.ReadOnly(false)]
        public DisplayOption _DisplayTriangulation
        {
            get
            {
                // Inverts the flag into the enum's numeric value: true (shown) becomes byte 0 and
                // false becomes 1.
                return (DisplayOption)Convert.ToByte(!this.showTriangulation);
            }

            set
            {
                // Reverse mapping: 0 sets the flag true and any non-zero byte sets it false. A
                // round trip of 0 or 1 therefore returns the same flag.
                this.showTriangulation = !Convert.ToBoolean((byte)value);
            }
        }

        /// <summary>
        ///     Präfix der Dreiecke.
        /// </summary>
        [System.ComponentModel.ReadOnly(false)]
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.Description("Präfix der Dreiecke")]
        [System.ComponentModel.DisplayName("Präfix")]
        [System.ComponentModel.Category("Dreiecksvermaschung")]
        public string _TriangulationPrefix
        {
            get
            {
                // Defaults to the HB_Sides string resource. It is copied by CreateCopy and stored
                // only in layout 5, so older records keep the default.
                return this.triangulationPrefix;
            }

            set
            {
                this.triangulationPrefix = value;
            }
        }

        #endregion

        #region Public Methods and Operators

        /// <summary>
        ///     Sucht die Referenz zum übergeordneten Geschoss zu einem Bauteil aufgrund des Eltern-Link (PC)
        /// </summary>
        /// <returns>zugehöriges Geschoss</returns>
        public override HB_Geschoss GetParentGeschoss()
        {
            // Resolves through the parent link's GetSuperiorGeschoss, unlike
            // GetParentGeschossByID, which calls GetGeschoss. The calculation, deletion and height
            // setters here use this variant.
            return this.parentLink.GetSuperiorGeschoss();
        }

        /// <summary>
        ///     Gibt den Startpunkt des Bauteils im globalen Raum zurück
        /// </summary>
        /// <returns>Startpunkt im globalen Raum</returns>
        public override GeoPoint3D GetStartPoint()
        {
            return this.startPoint;
        }

        /// <summary>
        ///     Gibt den Endpunkt des Bauteils im globalen Raum zurück
        /// </summary>
        /// <returns>Endpunkt im globalen Raum</returns>
        public override GeoPoint3D GetEndPoint()
        {
            return this.endPoint;
        }

        /// <summary>
        ///     Gibt den Startpunkt des Bauteils im lokalenGebäude-Raum zurück
        /// </summary>
        /// <returns>Startpunkt im lokalen Raum</returns>
        public override GeoPoint3D GetStartPoint3D()
        {
            return this.startPoint3D;
        }

        /// <summary>
        ///     Gibt den Ebdpunkt des Bauteils im lokalenGebäude-Raum zurück
        /// </summary>
        /// <returns>Endpunkt im lokalen Raum</returns>
        public override GeoPoint3D GetEndPoint3D()
        {
            return this.endPoint3D;
        }

        /// <summary>
        ///     Gibt die ID des zugeordneten Geo-Objektes zurück.
        /// </summary>
        /// <returns>Die ID des Geometrieobjektes</returns>
        public override Guid GetGeoID()
        {
            // Reads the GUID held by the link without resolving the geometry object.
            return this.geoLink._InternalGuid;
        }

        /// <summary>
        ///     Gibt das zugeordnete Geo-Objekt zurück.
        /// </summary>
        /// <returns>Geometrieobjekt des Bauteils</returns>
        public override HB_GeoBase GetGeoObject()
        {
            // All geometry-based properties and calculations go through this resolution. The
            // property getters above treat a null result as no geometry.
            return this.geoLink.GetGeoObject();
        }

        /// <summary>
        ///     Nicht benötigte Properties aus Auswahldialogen entfernen.
        /// </summary>
        public override object GetFilteredPropertyData()
        {
            // Builds a per-geometry property view. Non-wall geometry loses the lower-edge pair,
            // and also loses _WallHeight unless it is a plate. Walls always lose _WallHeight and,
            // by sub-type, part of the lower-edge pair: Wand and Fundament hide _DisplayUKHeight,
            // Unterzug hides _UKHeight, and Stütze keeps both.
            var dtd_Volume = new DynamicTypeDescriptor(this.GetType());
            var geo = this.GetGeoObject();
            if (!(geo is HB_GeoWand))
            {
                dtd_Volume.RemoveProperty("_UKHeight");
                dtd_Volume.RemoveProperty("_DisplayUKHeight");
                if (!(geo is HB_GeoPlatte))
                {
                    dtd_Volume.RemoveProperty("_WallHeight");
                }
            }
            else
            {
                var wall = (HB_GeoWand)geo;
                switch (wall._WallType)
                {
                    case HB_GeoWand.Typ.Wand:
                    case HB_GeoWand.Typ.Fundament:
                        dtd_Volume.RemoveProperty("_DisplayUKHeight");
                        break;

                    case HB_GeoWand.Typ.Stütze:
                        break;

                    case HB_GeoWand.Typ.Unterzug:
                        dtd_Volume.RemoveProperty("_UKHeight");
                        break;
                }

                dtd_Volume.RemoveProperty("_WallHeight");
            }

            // The triangulation switch itself is hidden while the flag is off.
            if (!this._ShowTriangulation)
            {
                dtd_Volume.RemoveProperty("_DisplayTriangulation");
            }

            // A wrapping descriptor is returned only when at least one property was actually
            // removed. Otherwise the component itself goes to the property grid.
            if (dtd_Volume.OriginalProperties.Count > dtd_Volume.Properties.Count)
            {
                return dtd_Volume.FromComponent(this);
            }

            return this;
        }

        /// <summary>
        ///     Umwandlung der Aussparungslinie in ein globales Koordinatensystem
        /// </summary>
        /// <param name="coordSystem_Object">Umrechnungsobjekt, z.B. Gebäude</param>
        /// <returns>transformierte Hüllkurve</returns>
        public override CommonDataNamedLine GetTransformedAussparungsLine(HB_interface_coordSystemObject coordSystem_Object)
        {
            // Passes the hull curve returned by getActualHullcurve to the custom transform below.
            // That transform works on the curve's own vertices and returns the same instance.
            var geo = this.GetGeoObject();
            var hullcurve = geo.getActualHullcurve();
            return this.GetTransformedCustomAussparungsLine(hullcurve, coordSystem_Object);
        }

        /// <summary>
        ///     Umwandlung einer angegebenen Line in ein globales Koordinatensystem
        /// </summary>
        /// <param name="line">angegebene Linie</param>
        /// <param name="coordSystem_Object">Umrechnungsobjekt, z.B. Gebäude</param>
        /// <returns>transformierte Hüllkurve</returns>
        public override CommonDataNamedLine GetTransformedCustomAussparungsLine(CommonDataNamedLine line, HB_interface_coordSystemObject coordSystem_Object)
        {
            var geo = this.GetGeoObject();
            // Columns are transformed only into the target's 2D coordinate system and skip the
            // floor step used for every other component.
            if (geo is HB_GeoStuetze)
            {
                foreach (InterfacePointBase point in line.VertexList)
                {
                    coordSystem_Object._CoordSys.TransformIn(point);
                }

                return line;
            }

            var geschoss = this.GetParentGeschoss();

            // Each vertex first goes into floor space through the parent floor's system, then to
            // the target: TransformOut with its 2D system for a floor target, or TransformIn with
            // its 3D system otherwise. The results of these calls are not kept, so the calls are
            // relied on to change each vertex, and the given line instance is returned.
            foreach (InterfacePointBase point in line.VertexList)
            {
                geschoss._CoordSys.TransformIn(point);
                if (coordSystem_Object is HB_Geschoss)
                {
                    coordSystem_Object._CoordSys.TransformOut(point);
                }
                else
                {
                    coordSystem_Object._CoordSys3D.TransformIn(point);
                }
            }
            return line;
        }

        /// <summary>
        ///     Gibt das lokale Koordinatensystem für die DA11Interprätierung zurück
        /// </summary>
        /// <returns>lokales Koordinatensystem</returns>
        public override CoordinateSystem3D GetCoordSys()
        {
            // The coordinate systems belong to the geometry object. CalculateMe rebuilds both
            // through CreateCoordSystem and CreateCoordSystem3D.
            return this.GetGeoObject()._CoordSys;
        }

        /// <summary>
        ///     Gibt das lokale Koordinatensystem für die DA11/DA21-Interpretierung zurück
        /// </summary>
        /// <returns>lokales Koordinatensystem</returns>
        public override CoordinateSystem3D GetCoordSys3D()
        {
            return this.GetGeoObject()._CoordSys3D;
        }

        /// <summary>
        ///     Berechnet das Volumen des Bauteils
        /// </summary>
        /// <returns>Erfolgsmeldung</returns>
        public override bool CalculateMe()
        {
            // Full calculation including volumes and the dependent layers, walls or floors.
            return this.CalculateMe(true);
        }

        /// <summary>
        ///     Setzt einen Textblock
        /// </summary>
        public override void setTextBlock()
        {
            // Builds the label text from the geometry's dimensions. It then moves the existing
            // leader line and label by however far the geometry's text anchor has moved since the
            // previous call.
            var geoObject = this.GetGeoObject();

            // Bestimme die Oberkante des Textes
            var textPosition = geoObject.GetTextBlockPosition();

            var format = Strings.MassMitEinheit;
            var formQm = Strings.FlächeMitEinheit;

            // Erstelle den eigentlichen Text des Textblocks
            var bauteilText = Environment.NewLine + Strings.Dicke + string.Format(format, geoObject.GetWidth());
            // The default text shows thickness and height. Round columns replace it with a
            // diameter line, and plates with an area line further down.
            var heightText = Strings.Hoehe;
            if (geoObject is HB_GeoPlatte)
            {
            }
            else
            {
                var stuetze = geoObject as HB_GeoStuetze;
                if (stuetze != null)
                {
                    // Only round columns change the text. Rectangular columns keep the default
                    // thickness and height lines.
                    if (stuetze._Typ == HB_GeoStuetze.Stuetzentyp.rund)
                    {
                        bauteilText = ""; // Wir haben einen Durchmesser und keine Dicke, lasse daher die Anzeige der Dicke weg.
                        heightText = Strings.HB_Durchmesser;
                    }
                }
            }

            bauteilText += Environment.NewLine + heightText + Strings.HB_Abmessung_Tiefe_h_GeoPointIndex_3
                           + string.Format(format, geoObject.GetHeight());
            // For plates the whole dimension block built above is discarded and only the area line
            // remains.
            if (geoObject is HB_GeoPlatte)
            {
                bauteilText = Environment.NewLine + Strings.HB_Flaeche_A + string.Format(formQm, geoObject.CalculateArea());
            }

            // Final text: ToString(), the dimension block, then a wall-thickness line read from
            // _Thickness, which is appended for every geometry type.
            var text = this.ToString() + bauteilText + Environment.NewLine + Strings.HB_Abmessung_Wandstaerke_x + string.Format(format, geoObject._Thickness);

            // Verschiebe die Anzeigeposition der Linie, falls sich der Standardpunkt geändert hat. Die Anzeigeposition wird nach der Berechnung von CalculateMe auf die letzte Position, die geändert wurde, gesetzt.
            double unTransformedLineXDistance = 0;
            double unTransformedLineYDistance = 0;
            // The local textPosition is the geometry's anchor and shadows the field
            // this.textPosition used further down. A null anchor keeps the delta at zero and
            // leaves defaultLinePosition unchanged.
            if (textPosition != null)
            {
                if (defaultLinePosition != null)
                {
                    // Delta since the last call. Example: old default (10, 5) and new anchor (12,
                    // 4) give (2, -1).
                    unTransformedLineXDistance = textPosition.X - defaultLinePosition.X;
                    unTransformedLineYDistance = textPosition.Y - defaultLinePosition.Y;
                }

                defaultLinePosition = textPosition;
            }

            if (defaultLinePosition != null)
            {
                // The first call places the line at the default position. Later calls shift the
                // existing line by the delta, so (11, 6) with delta (2, -1) becomes (13, 5).
                if (this.linePosition == null)
                {
                    this.linePosition = new GeoPoint(defaultLinePosition.X, defaultLinePosition.Y);
                }
                else
                {
                    this.linePosition = new GeoPoint(this.linePosition.X + unTransformedLineXDistance, this.linePosition.Y + unTransformedLineYDistance);
                }

                if (this.textPosition == null)
                {
                    // A new label sits 0.5 to the right of and 1.0 above the line point. Existing
                    // labels move by the same delta as the line, so their offset to it is kept.
                    this.textPosition = new GeoPoint(this.linePosition.X + 0.5, this.linePosition.Y + 1.0);
                }
                else
                {
                    this.textPosition = new GeoPoint(this.textPosition.X + unTransformedLineXDistance, this.textPosition.Y + unTransformedLineYDistance);
                }

                // The text block is created on first use. It is then filled with external data
                // switched off, the text size from the module options, the stored angle and black
                // colour, and redrawn.
                if (this.textBlock == null)
                {
                    this.textBlock = new CommonDataInfoTextSimple();
                }

                this.textBlock.UseExternalData = false;
                this.textBlock.SetData(this.linePosition, this.textPosition, BuildingModuleInterface._Instance._InternalOptions.TextSize, this.textAngle, text, 0.001, System.Drawing.Color.Black);
                this.textBlock.GetDrawDataBuffer().Redraw();
            }
        }

        /// <summary>
        ///     Weiterleiteung des OrtId vom Bodenmodul zum Oberbau2D
        /// </summary>
        /// <param name="OrtId">OrtId</param>
        public override void SetOrtID(string OrtId)
        {
            // Overwrites the location id that IGetBauablaufplanungDaten and IF_AddDa11Data read.
            this.ort = OrtId;
        }

        /// <summary>
        ///     Prüft ob Objekt dem HB_Bauteil Typ entspricht
        /// </summary>
        /// <param name="geoBase">Das zu prüfende Geoobjekt</param>
        /// <returns></returns>
        public override bool IsDa11Type(HB_GeoBase geoBase)
        {
            // Tests the argument, not this component's own geometry. Walls, plates and columns
            // return true; any other geometry, including null, returns false.
            if (geoBase is HB_GeoWand)
            {
                return true;
            }

            if (geoBase is HB_GeoPlatte)
            {
                return true;
            }

            if (geoBase is HB_GeoStuetze)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        ///     Zeichenroutine für die GL-Displayliste
        /// </summary>
        /// <param name="GL">Referenz auf die lokale GL Displayliste</param>
        /// <returns>true bei Erfolg</returns>
        public bool drawObject(localDisplayList GL)
        {
            // Display-list drawing is always non-temporary.
            return this.drawMe(GL, false);
        }

        /// <summary>
        ///     Legt fest, welche Daten serialisiert werden sollen.
        /// </summary>
        /// <param name="cb">
        ///     Ein Callback, der die Serialisierung übernimmt und einen Callback für die
        ///     DefineSerializationData Funktion der Basisklasse enthält.
        /// </param>
        public override void DefineSerializationData(SerializationCallback cb)
        {
            // Declares 5 as the current layout, and the version the callback then reports selects
            // one branch below. Each branch must keep its exact call order, because reading
            // replays the same sequence of calls as writing.
            cb.HandleVersion(5);
            // Captured right after HandleVersion, before any base call inside the branches, and
            // written back to SerializationVersion at the end.
            int loadVersion = cb.SerializationVersion;

            // These locals receive the raw GUIDs of layouts 1 to 3. In layouts 4 and 5 they stay
            // Guid.Empty and are not used.
            Guid layerModelLink = new Guid();
            Guid parentGuid = new Guid();
            Guid pwGuid = new Guid();

            // Layout 5 is layout 4 plus showTriangulation and triangulationPrefix, placed after
            // internalOrder.
            if (cb.SerializationVersion == 5)
            {
                // Bauteile

                #region ohne Strings und Voids

                cb.AddInt(ref this.priority);
                // From layout 4 on, links are serialized as whole objects. AddObjectNullable
                // allows null, which matters for the optional kostentraegerLink.
                this.geoLink = cb.AddObjectNullable(this.geoLink);   // Retten
                this.startPoint = cb.AddObjectNullable(this.startPoint);
                this.endPoint = cb.AddObjectNullable(this.endPoint);
                this.startPoint3D = cb.AddObjectNullable(this.startPoint3D);
                this.endPoint3D = cb.AddObjectNullable(this.endPoint3D);
                this.parentLink = cb.AddObjectNullable(this.parentLink);     // Retten
                this.kostentraegerLink = cb.AddObjectNullable(this.kostentraegerLink); // Retten
                cb.AddString(ref this.ort);
                cb.AddInt(ref this.az_ID);
                cb.AddString(ref this.az_Datum);
                cb.AddBool(ref this.aussparungenAreVisible);
                // internalOrder exists from layout 4 on. Layouts 1 to 3 leave it at its default,
                // 1.
                cb.AddInt(ref this.internalOrder);
                cb.AddBool(ref this.showTriangulation);
                cb.AddString(ref this.triangulationPrefix);

                // DA11
                this.QM = cb.AddObject(this.QM);
                this.A1 = cb.AddObject(this.A1);

                // DA11-Globale Daten
                this.IDA_Globals = cb.AddObjectNullable(this.IDA_Globals);

                #endregion

                // Zum Schluss noch die Vorfahren an der Reihe
                base.DefineSerializationData(cb);
            }
            else if (cb.SerializationVersion == 4)
            {
                // Bauteile

                #region ohne Strings und Voids

                cb.AddInt(ref this.priority);
                // Layout 4 matches layout 5 up to internalOrder but lacks the triangulation
                // fields, which keep their defaults when loaded.
                this.geoLink = cb.AddObjectNullable(this.geoLink);   // Retten
                this.startPoint = cb.AddObjectNullable(this.startPoint);
                this.endPoint = cb.AddObjectNullable(this.endPoint);
                this.startPoint3D = cb.AddObjectNullable(this.startPoint3D);
                this.endPoint3D = cb.AddObjectNullable(this.endPoint3D);
                this.parentLink = cb.AddObjectNullable(this.parentLink);     // Retten
                this.kostentraegerLink = cb.AddObjectNullable(this.kostentraegerLink); // Retten
                cb.AddString(ref this.ort);
                cb.AddInt(ref this.az_ID);
                cb.AddString(ref this.az_Datum);
                cb.AddBool(ref this.aussparungenAreVisible);
                cb.AddInt(ref this.internalOrder);

                // DA11
                this.QM = cb.AddObject(this.QM);
                this.A1 = cb.AddObject(this.A1);

                // DA11-Globale Daten
                this.IDA_Globals = cb.AddObjectNullable(this.IDA_Globals);

                #endregion

                // Zum Schluss noch die Vorfahren an der Reihe
                base.DefineSerializationData(cb);
            }
            else if (cb.SerializationVersion == 3)
            {
                // Bauteile

                #region ohne Strings und Voids

                cb.AddInt(ref this.priority);
                // Layouts 1 to 3 store raw GUIDs for geometry, parent and cost unit. They are read
                // into locals and turned into link objects after the branch, once the whole record
                // is read.
                layerModelLink = cb.AddGUID(layerModelLink);
                this.startPoint = cb.AddObjectNullable(this.startPoint);
                this.endPoint = cb.AddObjectNullable(this.endPoint);
                this.startPoint3D = cb.AddObjectNullable(this.startPoint3D);
                this.endPoint3D = cb.AddObjectNullable(this.endPoint3D);
                parentGuid = cb.AddGUID(parentGuid);
                pwGuid = cb.AddGUID(pwGuid);
                cb.AddString(ref this.ort);
                cb.AddInt(ref this.az_ID);
                cb.AddString(ref this.az_Datum);
                // The openings flag first appears in layout 3, and the DA11 objects and
                // IDA_Globals follow it.
                cb.AddBool(ref this.aussparungenAreVisible);

                // DA11
                this.QM = cb.AddObject(this.QM);
                this.A1 = cb.AddObject(this.A1);

                // DA11-Globale Daten
                this.IDA_Globals = cb.AddObjectNullable(this.IDA_Globals);

                #endregion

                // Zum Schluss noch die Vorfahren an der Reihe
                base.DefineSerializationData(cb);
            }
            else if (cb.SerializationVersion == 2)
            {
                // Bauteile

                #region ohne Strings und Voids

                cb.AddInt(ref this.priority);
                // Layout 2 matches layout 3 without the openings flag and without any DA11
                // objects, so QM, A1 and IDA_Globals keep their current values.
                layerModelLink = cb.AddGUID(layerModelLink);
                this.startPoint = cb.AddObjectNullable(this.startPoint);
                this.endPoint = cb.AddObjectNullable(this.endPoint);
                this.startPoint3D = cb.AddObjectNullable(this.startPoint3D);
                this.endPoint3D = cb.AddObjectNullable(this.endPoint3D);
                parentGuid = cb.AddGUID(parentGuid);
                pwGuid = cb.AddGUID(pwGuid);
                cb.AddString(ref this.ort);
                cb.AddInt(ref this.az_ID);
                cb.AddString(ref this.az_Datum);

                #endregion

                // Zum Schluss noch die Vorfahren an der Reihe
                base.DefineSerializationData(cb);
            }
            else if (cb.SerializationVersion == 1)
            {
                // DA11
                #region DA011 Kopf

                this.myID = cb.AddGUID(this.myID);
                // Layout 1 starts with id, name and the DA11 header objects, which later layouts
                // no longer write in this method. It ends with isVisible instead of the openings
                // flag.
                cb.AddString(ref this.name);
                this.QM = cb.AddObject(this.QM);
                this.A1 = cb.AddObject(this.A1);

                #endregion

                // DA21
                #region DA021 Kopf

                cb.AddInt(ref this.priority);
                layerModelLink = cb.AddGUID(layerModelLink);
                this.startPoint = cb.AddObjectNullable(this.startPoint);
                this.endPoint = cb.AddObjectNullable(this.endPoint);
                this.startPoint3D = cb.AddObjectNullable(this.startPoint3D);
                this.endPoint3D = cb.AddObjectNullable(this.endPoint3D);
                parentGuid = cb.AddGUID(parentGuid);
                pwGuid = cb.AddGUID(pwGuid);
                cb.AddString(ref this.ort);
                cb.AddInt(ref this.az_ID);
                cb.AddString(ref this.az_Datum);
                // This branch does not call base.DefineSerializationData, so for layout 1 the base
                // class handles nothing of the record.
                cb.AddBool(ref this.isVisible);

                #endregion
            }

            // Records which layout this object was read or written with. The conversion below
            // tests it.
            this.SerializationVersion = loadVersion;

            // Initialisierung von alten GUIDs erst beim Laden
            if (cb.IsReadMode() && this.SerializationVersion < 4)

            {
                // Only when reading layouts 1 to 3. The geometry and parent links are always
                // built, even from an empty GUID. A cost-unit link is created only for a non-empty
                // GUID; otherwise the field keeps its prior value.
                this.geoLink = new HB_GuidGeoObject(layerModelLink);
                this.parentLink = new HB_GuidParent(parentGuid);
                if (pwGuid != Guid.Empty)
                {
                    this.kostentraegerLink = new HB_GuidKostentraeger(pwGuid);
                }
            }
        }

        /// <summary>
        ///     Beeinflußt ein übergebener Filter ob sich das Objekt innerhalb einer Polygonlinie befindet.
        /// </summary>
        /// <param name="filter">Filter</param>
        /// <returns>TRUE für Erfolg</returns>
        public override bool FilterSpatialInsidePolygon(filterSpatialInsidePolygon filter)
        {
            // Projects the hull curve to 2D by dropping Z. The component is added to the filter
            // only when CheckInsideComplete accepts the point array, and true is returned whether
            // or not it was added.
            CommonDataNamedLine line = this.GetActualHullcurve();
            GeoPoint[] points = new GeoPoint[line.VertexList.Count];
            for (var a = 0; a < line.VertexList.Count; a++)
            {
                points[a] = new GeoPoint(line.VertexList[a].X, line.VertexList[a].Y);
            }

            if (filter.CheckInsideComplete(points))
            {
                filter.addObject(this);
            }

            return true;
        }
        #endregion

        #region Implementation of ISmartObject

        /// <summary>
        ///     Bei Verwendung des Oberbaus für BAP erbrachte Daten werden von der Modelkomponente abgefragt und in ein Container
        ///     gespeichert
        /// </summary>
        /// <param name="BauablaufplanungDaten">Container mit Daten für die Bauablaufplanung</param>
        public bool IGetBauablaufplanungDaten(IBauablaufplanungDaten BauablaufplanungDaten)
        {
            // Fills the container with the display name and the location id only, and returns
            // true.
            BauablaufplanungDaten._Name = this.ToString();
            BauablaufplanungDaten._OrtID = this.ort;
            return true;
        }

        /// <summary>
        ///     Exportiert die DA11-Daten mit dem Ort des Bauteils.
        /// </summary>
        public override void IF_AddDa11Data()
        {
            // Exports with this component's stored location id. The override below only forwards
            // to the base class.
            this.IDatenArt11OrtIdExport(this.ort);
        }

        /// <inheritdoc />
        public override bool IDatenArt11OrtIdExport(string OrtId)
        {
            return base.IDatenArt11OrtIdExport(OrtId);
        }

        #endregion

        #region Implementation of IGlobelChangeable

        /// <inheritdoc />
        public void SetChangedObjectData(List<IGlobelDataTransferable> transferTools)
        {
            // An empty list returns early, so neither the label update nor the calculation runs.
            if (transferTools.Count == 0)
            {
                return;
            }

            // Each transfer tool writes its changes into this component in list order, so a later
            // tool can overwrite a value set by an earlier one.
            transferTools.ForEach(t =>
            {
                t.SetChangedObjectDataTo(this);
            });

            // CalculateMe also ends with setTextBlock, so the label is built again after the
            // calculation. The calculation's result is not used.
            this.setTextBlock();
            bool b = this.CalculateMe();
        }

        /// <inheritdoc />
        public List<IGlobalChangeable> GetGlobalSubObjects(bool allowText = false)
        {
            // Only the text block is offered as a sub-object, and only when allowText is true.
            // Otherwise an empty list is returned.
            return !allowText ? new List<IGlobalChangeable>() : new List<IGlobalChangeable> { this.textBlock };
        }

        #endregion

        #region Implementation of IGlobalDisplayDataBase

        /// <summary>
        ///     Berechne das Bauteil sofort
        /// </summary>
        public override void PerformCalculateObject()
        {
            // The global current floor, building and list type are set before calculateBauteil
            // runs, so they name this component's context. Fundament walls select the Fundament
            // list; every other geometry selects the Bauteil list.
            Fachkonzept._Instance._HBData._ActGeschoss = this.GetParentGeschoss();
            Fachkonzept._Instance._HBData._ActGebaeude = Fachkonzept._Instance._HBData._ActGeschoss.GetParentGebaeude();

            var ltype = HB_Geschoss.ListType.Bauteil;
            var geo = this.GetGeoObject();
            if (geo is HB_GeoWand)
            {
                if (((HB_GeoWand)geo)._WallType == HB_GeoWand.Typ.Fundament)
                {
                    ltype = HB_Geschoss.ListType.Fundament;
                }
            }

            Fachkonzept._Instance._HBData._ActListType = ltype;
            Fachkonzept._Instance.calculateBauteil(this);
        }

        /// <inheritdoc />
        public override void PerformDeleteObject(HB_GeoBase geoBase, bool doSecurityQuery = true)
        {
            // Builds the confirmation text from the floor and geometry. With doSecurityQuery false
            // the question is skipped and deletion proceeds directly.
            var geschoss = this.GetParentGeschoss();
            var msg = this.GetDeleteMessage(geschoss, geoBase);
            if (!doSecurityQuery || Fachkonzept._Instance.OpenQuestionMessage(msg))
            {
                Fachkonzept._Instance._HBData._ActGeschoss = geschoss;
                Fachkonzept._Instance._HBData._ActGebaeude = Fachkonzept._Instance._HBData._ActGeschoss.GetParentGebaeude();

                // The argument geoBase, not this component's geometry, decides the branch.
                // HB_GeoBoden goes through deleteBodenplatte with list type keine.
                if (geoBase is HB_GeoBoden)
                {
                    Fachkonzept._Instance._HBData._ActListType = HB_Geschoss.ListType.keine;
                    Fachkonzept._Instance.deleteBodenplatte();
                }
                else
                {
                    // Maps the geometry to a list type and component kind: Fundament walls give
                    // Fundament/Fundament, HB_GeoDecke gives Bauteil/Deckenplatte, and anything
                    // else gives Bauteil/Andere. Deletion is by this component's myID.
                    var ltype = HB_Geschoss.ListType.Bauteil;
                    var bautype = BauteilType.Andere;
                    if (geoBase is HB_GeoWand)
                    {
                        if (((HB_GeoWand)geoBase)._WallType == HB_GeoWand.Typ.Fundament)
                        {
                            ltype = HB_Geschoss.ListType.Fundament;
                            bautype = BauteilType.Fundament;
                        }
                    }
                    else if (geoBase is HB_GeoDecke)
                    {
                        bautype = BauteilType.Deckenplatte;
                    }

                    Fachkonzept._Instance._HBData._ActListType = ltype;

                    // global Data is used, so do not delete on CaculateAll
                    Fachkonzept._Instance.deleteBauteil(myID, bautype, true);
                }
            }
        }
        #endregion

        #region Methods

        /// <summary>
        ///     Zeichenroutine für die Darstellung in der Ansicht.
        /// </summary>
        /// <param name="GL">3D-Ansicht</param>
        /// <param name="isTemp">Ist die Zeichnung temporär?</param>
        /// <returns>War das Zeichnen erfolgreich?</returns>
        public bool drawMe(localDisplayList GL, bool isTemp)
        {
            // Resolves the geometry and hands it to the overload below, which draws only the
            // geometry it is given.
            HB_GeoBase geoBase = this.GetGeoObject();
            return this.drawMe(GL, geoBase, isTemp);
        }

        /// <summary>
        ///     Zeichenroutine für die Darstellung in der Ansicht.
        /// </summary>
        /// <param name="geoBase">Betrachtetes Geoobjekt</param>
        /// <param name="GL">3D-Ansicht</param>
        /// <param name="isTemp">Ist die Zeichnung temporär?</param>
        /// <returns>War das Zeichnen erfolgreich?</returns>
        public bool drawMe(localDisplayList GL, HB_GeoBase geoBase, bool isTemp)
        {
            // Drawing is left entirely to GeoToolHB, and true is returned once that call returns.
            GeoToolHB.DrawGeoObject(GL, geoBase, isTemp);

            return true;
        }

        /// <summary>
        ///     Berechnet anhand der Parameter sowohl von Geometrie als auch Schichten die Aufmaße, Zeichenkoordinaten und ähnliches
        ///     des Bauteils
        /// </summary>
        /// <param name="calcVolume">soll auch der Rauminhalt berechnet werden?</param>
        /// <returns>Erfolgsmeldung</returns>
        public bool CalculateMe(bool calcVolume)
        {
            // Resolves the geometry once and passes it on, so the whole calculation works on that
            // one object.
            var geoBase = GetGeoObject();
            return CalculateMe(geoBase, calcVolume);
        }

        /// <summary>
        ///     Berechnet anhand der Parameter sowohl von Geometrie als auch Schichten die Aufmaße, Zeichenkoordinaten und ähnliches
        ///     des Bauteils
        /// </summary>
        /// <param name="geoBase">Betrachtetes Geoobjekt</param>
        /// <param name="calcVolume">soll auch der Rauminhalt berechnet werden?</param>
        /// <returns>Erfolgsmeldung</returns>
        public bool CalculateMe(HB_GeoBase geoBase, bool calcVolume)
        {
            // Coordinate systems are rebuilt first, even when calcVolume is false, so GetCoordSys
            // and GetCoordSys3D reflect the current geometry after any call.
            this.CreateCoordSystem(geoBase);
            this.CreateCoordSystem3D(geoBase);

            if (calcVolume)
            {
                // Volumes are calculated first. Their containers are then moved out into the
                // floor's 3D coordinate system, which they keep as their parent, but only when the
                // floor and its 3D system exist.
                GeoToolHB.CalculateGeoObject(geoBase);
                var geschoss = this.GetParentGeschoss();

                if (geschoss != null)
                {
                    if (geschoss._CoordSys3D != null)
                    {
                        foreach (var volumeObject in geoBase._VolumeList)
                        {
                            volumeObject._VolumeObject._Container.TransformOUT(geschoss._CoordSys3D);
                            volumeObject._ParentCoordSys3D = geschoss._CoordSys3D;
                        }
                    }
                }

                // Dependents are updated by geometry type. For walls, each global layer that lists
                // this myID among its parent walls gets its floor-local points refreshed when the
                // floor has a pass point, and is then recalculated.
                if (geoBase is HB_GeoWand)
                {
                    foreach (var schicht in Fachkonzept._Instance._HBData._SchichtList.Values)
                    {
                        foreach (var parentBauteil in schicht._ParentWandIDList._InternalList)
                        {
                            if (((HB_GuidBauteil)parentBauteil)._InternalGuid == this.myID)
                            {
                                if (geschoss._PassPoint != null)
                                {
                                    schicht._StartPoint3D = GeoToolHB.transformPointToPasspoint(schicht._StartPoint,
                                        geschoss._PassPoint, geschoss._DirectionPoint);
                                    schicht._EndPoint3D = GeoToolHB.transformPointToPasspoint(schicht._EndPoint,
                                        geschoss._PassPoint, geschoss._DirectionPoint);
                                }

                                schicht.CalculateMe();
                            }
                        }
                    }
                }
                else if (geoBase is HB_GeoDecke)
                {
                    // For HB_GeoDecke, the ground layers on the floor that GetNextUpperFloor
                    // returns for this floor are recalculated.
                    var actLowerFloor = geschoss;
                    var actUpperFloor = actLowerFloor.GetParentGebaeude().GetNextUpperFloor(actLowerFloor);
                    foreach (var schicht in Fachkonzept._Instance.getAllGroundLayerAtFloor(actUpperFloor))
                    {
                        schicht.recalculate();
                    }
                }
                else if (geoBase is HB_GeoDach)
                {
                    // For HB_GeoDach, every wall on the same floor is fully recalculated and its
                    // hull curve checked. Each such wall's geometry is cast to HB_GeoWand.
                    var actUpperFloor = geschoss;
                    foreach (var bauteil in Fachkonzept._Instance.getAllWallsAtFloor(actUpperFloor))
                    {
                        bauteil.CalculateMe(true);
                        ((HB_GeoWand)bauteil.GetGeoObject()).CheckHullcurve();
                    }
                }
            }

            // The label is rebuilt in every case, and true is returned.
            this.setTextBlock();
            return true;
        }

        /// <summary>
        ///     Aktualisiert ein Bauteil, wenn Werte außerhalb der Klasse geändert wurden.
        /// </summary>
        public void recalculate()
        {
            var geoBase = this.GetGeoObject();
            this.recalculate(geoBase);
        }

        /// <summary>
        ///     Aktualisiert ein Bauteil, wenn Werte außerhalb der Klasse geändert wurden.
        /// </summary>
        /// <param name="geoBase"></param>
        public void recalculate(HB_GeoBase geoBase)
        {
            // Refreshes the floor-local points from the global ones when the floor has a pass
            // point. Openings get new coordinate systems before the component itself is
            // calculated.
            var geschoss = this.GetParentGeschoss();

            // Aktualisiere Objektanfangs- und Endkoordinaten gemäß Gebäudereferenzpunkt.
            if (geschoss._PassPoint != null)
            {
                this._StartPoint3D = GeoToolHB.transformPointToPasspoint(this._StartPoint, geschoss._PassPoint, geschoss._DirectionPoint);
                this._EndPoint3D = GeoToolHB.transformPointToPasspoint(this._EndPoint, geschoss._PassPoint, geschoss._DirectionPoint);
            }

            foreach (var aussparung in geoBase.GetAussparungList())
            {
                aussparung.CreateCoordSystem();
            }

            this.CalculateMe(geoBase, true);

            // Columns stop after the calculation. For other geometry, all openings first get new
            // start and end points, and only then is each opening with a resolvable geometry
            // recalculated, so every recalculation sees the updated points of all openings.
            if (geoBase is HB_GeoStuetze)
            {
                return;
            }

            foreach (var aussparung in geoBase.GetAussparungList())
            {
                aussparung.CalculateStartEndPoint();
            }

            foreach (var aussparung in geoBase.GetAussparungList())
            {
                var abstractBase = aussparung.GetGeoObject();
                if (abstractBase != null)
                {
                    aussparung.recalculate(abstractBase);
                }
            }
        }

        /// <summary>
        ///     Erstellen einer echten Kopie von diesem Objekt
        /// </summary>
        /// <returns>Kopie vom Bauteil</returns>
        public HB_Bauteil CreateCopy()
        {
            return this.CreateCopy(false);
        }

        /// <summary>
        ///     Erstellen einer echten Kopie von diesem Objekt
        /// </summary>
        /// <param name="addData">globale Klassenliste mit Daten füllen?</param>
        /// <returns>Kopie vom Bauteil</returns>
        public HB_Bauteil CreateCopy(bool addData)
        {
            // The fresh instance has its own myID. The pair of old and new id is added to the
            // global temporary copy-link list before any data is copied.
            var newBauteil = new HB_Bauteil();

            var cl = new HB_CopyLink(this.myID, newBauteil.myID);
            Fachkonzept._Instance._HBData._TempCopyLinkList.Add(cl);

            newBauteil.name = this.name;
            newBauteil.priority = this.priority;
            // Points are copied coordinate by coordinate into new GeoPoint3D objects; null points
            // stay null.
            if (this.startPoint != null)
            {
                newBauteil.startPoint =
                    new GeoPoint3D(this.startPoint.X, this.startPoint.Y, this.startPoint.Z);
            }

            if (this.endPoint != null)
            {
                newBauteil.endPoint = new GeoPoint3D(this.endPoint.X, this.endPoint.Y, this.endPoint.Z);
            }

            if (this.startPoint3D != null)
            {
                newBauteil.startPoint3D =
                    new GeoPoint3D(this.startPoint3D.X, this.startPoint3D.Y, this.startPoint3D.Z);
            }

            if (this.endPoint3D != null)
            {
                newBauteil.endPoint3D =
                    new GeoPoint3D(this.endPoint3D.X, this.endPoint3D.Y, this.endPoint3D.Z);
            }

            newBauteil.ort = this.ort;

            // Links are duplicated through their CreateCopy, the cost-unit link only when present.
            // Fields not assigned here, such as aussparungenAreVisible and the DA11 objects, keep
            // the values of a new instance.
            newBauteil.parentLink = (HB_GuidParent)this.parentLink.CreateCopy();
            if (this.kostentraegerLink != null)
            {
                newBauteil.kostentraegerLink = (HB_GuidKostentraeger)this.kostentraegerLink.CreateCopy();
            }

            newBauteil.az_ID = this.az_ID;
            newBauteil.az_Datum = this.az_Datum;
            newBauteil.internalOrder = this.internalOrder;

            newBauteil.showTriangulation = this.showTriangulation;
            newBauteil.triangulationPrefix = this.triangulationPrefix;

            // The geometry is copied too, and the copy's link points to the new geometry's id.
            // Only with addData is that geometry also entered in the global geometry list under
            // its id.
            var newGeoBase = this.GetGeoObject().CreateCopy(addData);
            newBauteil.geoLink = new HB_GuidGeoObject(newGeoBase._MyID);
            if (addData)
            {
                Fachkonzept._Instance._HBData._GeoBaseList.Add(newGeoBase._MyID, newGeoBase);
            }

            return newBauteil;
        }

        /// <summary>
        ///     Erstelle ein "normal"es Wandobjekt aus der Wand. Die Attribute des Bauteils wie Dicke, Wandhöhe, Achsversätze etc.
        ///     werden nicht berücksichtigt.
        /// </summary>
        /// <returns>Line, die dem Grundriss der Wand entspricht.</returns>
        public GeoLine CreateNormalLine()
        {
            // Starts from the plain line between the global points. For walls, ChangeLength gets
            // -_StartOffsetX for the start and _EndOffsetXInclusiveWidth minus the point distance
            // for the end. Example: points 4.0 apart, _StartOffsetX 0.2 and
            // _EndOffsetXInclusiveWidth 4.3 give ChangeLength(-0.2, 0.3). Non-wall geometry
            // returns the plain line.
            var line = new GeoLine(this.startPoint, this.endPoint);
            var wand = this.GetGeoObject() as HB_GeoWand;
            if (wand != null)
            {
                var length = GeoTool.Get().PointDistance(this.startPoint, this.endPoint);
                var endOffset = wand._EndOffsetXInclusiveWidth - length;
                var startOffset = wand._StartOffsetX * (-1);
                line.ChangeLength(startOffset, endOffset);
            }

            return line;
        }

        /// <summary>
        ///     Gibt die Dicke des Bauteils zurück.
        /// </summary>
        /// <returns>Dicke</returns>
        public double GetThickness()
        {
            // The thickness is read from the geometry object on each call.
            return this.GetGeoObject()._Thickness;
        }

        /// <summary>
        ///     Gibt die Kontur des Bauteils im EG zurück.
        /// </summary>
        /// <returns>Kontur im EG</returns>
        public CommonDataNamedLine GetHullcurveAtGroundFloor()
        {
            // Only plates are handled, using the ground floor of the current global building.
            // Other geometry, or a null result from GetErdgeschoss, returns null.
            HB_GeoBase geoBase = this.GetGeoObject();
            HB_Geschoss erdgeschoss = null;
            if (geoBase is HB_GeoPlatte)
            {
                erdgeschoss = Fachkonzept._Instance._HBData._ActGebaeude.GetErdgeschoss();
            }

            CommonDataNamedLine outputHull = null;
            if (erdgeschoss != null)
            {
                // The main hull is placed at the ground floor's pass point plus the floor-local
                // start point. Example: pass point (100, 200, 0) and _StartPoint3D (5, 3, 0) give
                // (105, 203, 0).
                outputHull = GeoToolHB.TransformToStartPoint(((HB_GeoPlatte)geoBase)._HullcurveMain,
                    new GeoPoint3D(
                        erdgeschoss._PassPoint.X + this.startPoint3D.X,
                        erdgeschoss._PassPoint.Y + this.startPoint3D.Y,
                        erdgeschoss._PassPoint.Z + this.startPoint3D.Z));
            }

            return outputHull;
        }

        /// <summary>
        ///     Gibt das zugeordnete Geschoss anhand des Eltern-Links zurück.
        /// </summary>
        /// <returns>Das zugeordnete Geschoss.</returns>
        public HB_Geschoss GetParentGeschossByID()
        {
            // Uses the link's GetGeschoss, whereas GetParentGeschoss uses GetSuperiorGeschoss.
            return this.parentLink.GetGeschoss();
        }

        /// <summary>
        ///     Gibt die Referenz zum übergeordneten Geschossversatz anhand des Eltern-Links zurück.
        /// </summary>
        /// <returns>übergeordneter Geschossversatz</returns>
        public HB_Geschossversatz GetParentGeschossversatzByID()
        {
            // Resolved through the parent link's GetGeschossversatz.
            return this.parentLink.GetGeschossversatz();
        }

        /// <summary>
        ///     Gibt den zugeordneten Raum zurück
        ///     Nil falls es keinen gibt
        /// </summary>
        /// <returns>zugeordneter Raum</returns>
        public HB_Raum GetParentRaumByID()
        {
            // Resolved through the parent link's GetRaum.
            return this.parentLink.GetRaum();
        }

        #endregion

        /// <inheritdoc />
        public string GetNodeIconName()
        {
            // The same icon name is returned for every geometry type.
            return "Wall.png";
        }
    }
}
