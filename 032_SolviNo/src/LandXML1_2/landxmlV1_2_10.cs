namespace LandXML1_2 {
    using System.Xml.Serialization;
    
    /// <summary>
    ///The watershed region contains a 2D north/east or 3D north/east/elev list of points that define the boundary. A watershed is identified by the "name" attribute. It may have 1 or more Outlet elements.
    ///</summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1181.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.ComponentModel.DescriptionAttribute("The watershed region contains a 2D north/east or 3D north/east/elev list of points that define the boundary. A watershed is identified by the \"name\" attribute. It may have 1 or more Outlet elements.")]
    [System.Xml.Serialization.XmlTypeAttribute("Watershed", AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute("Watershed")]
    public class Watershed {
        
        private System.Collections.Generic.List<string> _pntList2D;
        
        private System.Collections.Generic.List<string> _pntList3D;
        
        private System.Collections.Generic.List<Outlet> _outlet;
        
        private System.Collections.Generic.List<Feature> _feature;
        
        public Watershed() {
            this._pntList2D = new System.Collections.Generic.List<string>();
            this._pntList3D = new System.Collections.Generic.List<string>();
            this._outlet = new System.Collections.Generic.List<Outlet>();
            this._feature = new System.Collections.Generic.List<Feature>();
        }
        
        /// <summary>
        ///A string of 2D points in north/east space.
        ///</summary>
        [XmlElementAttribute("PntList2D")]
        public System.Collections.Generic.List<string> PntList2D {
            get {
                return this._pntList2D;
            }
            private set {
                this._pntList2D = value;
            }
        }
        
        /// <summary>
        ///Gets a value indicating whether the PntList2D property has been specified.   This is used by XmlSerializer to determine whether or not to serialize the PntList2D property.
        ///</summary>
        [XmlIgnore]
        public bool PntList2DSpecified {
            get {
                return (this.PntList2D.Count != 0);
            }
        }
        
        /// <summary>
        ///A string of 3D points in north/east/elevation space.
        ///</summary>
        [XmlElementAttribute("PntList3D")]
        public System.Collections.Generic.List<string> PntList3D {
            get {
                return this._pntList3D;
            }
            private set {
                this._pntList3D = value;
            }
        }
        
        /// <summary>
        ///Gets a value indicating whether the PntList3D property has been specified.   This is used by XmlSerializer to determine whether or not to serialize the PntList3D property.
        ///</summary>
        [XmlIgnore]
        public bool PntList3DSpecified {
            get {
                return (this.PntList3D.Count != 0);
            }
        }
        
        /// <summary>
        ///An Outlet point.
        ///</summary>
        [System.Xml.Serialization.XmlElementAttribute("Outlet")]
        public System.Collections.Generic.List<Outlet> Outlet {
            get {
                return _outlet;
            }
            private set {
                this._outlet = value;
            }
        }
        
        /// <summary>
        ///Gets a value indicating whether the Outlet property has been specified.   This is used by XmlSerializer to determine whether or not to serialize the Outlet property.
        ///</summary>
        [XmlIgnore]
        public bool OutletSpecified {
            get {
                return (this.Outlet.Count != 0);
            }
        }
        
        /// <summary>
        ///Extension information for the object.
        ///</summary>
        [XmlElementAttribute("Feature")]
        public System.Collections.Generic.List<Feature> Feature {
            get {
                return this._feature;
            }
            private set {
                this._feature = value;
            }
        }
        
        /// <summary>
        ///Gets a value indicating whether the Feature property has been specified.   This is used by XmlSerializer to determine whether or not to serialize the Feature property.
        ///</summary>
        [XmlIgnore]
        public bool FeatureSpecified {
            get {
                return (this.Feature.Count != 0);
            }
        }
        
        /// <summary>
        ///The name of the watershed.
        ///</summary>
        [XmlAttributeAttribute("name")]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings=true)]
        public string Name { get; set; }
        
        /// <summary>
        ///Area is a calculated value contained in land desktop. It is the total enclosed area of the watershed as specified by the boundary on the surface model land desktop file (shp file) from which the XML file was exported. It will normally be provided by the application creating the file.
        ///</summary>
        [XmlAttributeAttribute("area")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public double AreaValue { get; set; }
        
        /// <summary>
        /// Indicates whether the AreaValue property is specified 
        ///</summary>
        [XmlIgnore]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public bool AreaValueSpecified { get; set; } 
        
        [XmlIgnore]
        public System.Nullable<double> Area {
            get {
                if (this.AreaValueSpecified) {
                    return this.AreaValue;
                }
                else {
                    return new System.Nullable<double>();
                }
            }
            set {
                this.AreaValue = value.GetValueOrDefault();
                this.AreaValueSpecified = value.HasValue;
            }
        }
        
        /// <summary>
        ///The description of the watershed.
        ///</summary>
        [XmlAttributeAttribute("desc")]
        public string Desc { get; set; }
    }
    
    /// <summary>
    ///The collection of watershed regions for the surface.
    ///</summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1181.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.ComponentModel.DescriptionAttribute("The collection of watershed regions for the surface.")]
    [System.Xml.Serialization.XmlTypeAttribute("Watersheds", AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute("Watersheds")]
    public class Watersheds {
        
        private System.Collections.Generic.List<Watershed> _watershed;
        
        private System.Collections.Generic.List<Feature> _feature;
        public Watersheds() {
            this._watershed = new System.Collections.Generic.List<Watershed>();
            this._feature = new System.Collections.Generic.List<Feature>();
        }
        
        [XmlElementAttribute("Watershed")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
        public System.Collections.Generic.List<Watershed> Watershed {
            get {
                return _watershed;
            }
            private set {
                this._watershed = value;
            }
        }
        
        /// <summary>
        ///Extension information for the object.
        ///</summary>
        [System.Xml.Serialization.XmlElementAttribute("Feature")]
        public System.Collections.Generic.List<Feature> Feature {
            get {
                return this._feature;
            }
            private set {
                this._feature = value;
            }
        }
        
        /// <summary>
        ///Gets a value indicating whether the Feature property has been specified.   This is used by XmlSerializer to determine whether or not to serialize the Feature property.
        ///</summary>
        [XmlIgnore]
        public bool FeatureSpecified {
            get {
                return (this.Feature.Count != 0);
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1181.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("WideningLane", AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute("WideningLane")]
    public class WideningLane {
        
        private System.Collections.Generic.List<Feature> _feature;
        public WideningLane() {
            this._feature = new System.Collections.Generic.List<Feature>();
        }
        
        /// <summary>
        ///Extension information for the object.
        ///</summary>
        [XmlElementAttribute("Feature")]
        public System.Collections.Generic.List<Feature> Feature {
            get {
                return this._feature;
            }
            private set {
                this._feature = value;
            }
        }
        
        /// <summary>
        ///Gets a value indicating whether the Feature property has been specified.   This is used by XmlSerializer to determine whether or not to serialize the Feature property.
        ///</summary>
        [XmlIgnore]
        public bool FeatureSpecified {
            get {
                return (this.Feature.Count != 0);
            }
        }
        
        /// <summary>
        ///The begining constraint station.
        ///</summary>
        [XmlAttributeAttribute("staStart")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public double StaStartValue { get; set; }
        
        /// <summary>
        /// Indicates whether the StaStartValue property is specified 
        ///</summary>
        [XmlIgnore]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public bool StaStartValueSpecified { get; set; } 
        
        [XmlIgnore]
        public System.Nullable<double> StaStart {
            get {
                if (this.StaStartValueSpecified) {
                    return this.StaStartValue;
                }
                else {
                    return new System.Nullable<double>();
                }
            }
            set {
                this.StaStartValue = value.GetValueOrDefault();
                this.StaStartValueSpecified = value.HasValue;
            }
        }
        
        /// <summary>
        ///The ending constraint station.
        ///</summary>
        [XmlAttributeAttribute("staEnd")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public double StaEndValue { get; set; }
        
        /// <summary>
        /// Indicates whether the StaEndValue property is specified 
        ///</summary>
        [XmlIgnore]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public bool StaEndValueSpecified { get; set; } 
        
        [XmlIgnore]
        public System.Nullable<double> StaEnd {
            get {
                if (this.StaEndValueSpecified) {
                    return this.StaEndValue;
                }
                else {
                    return new System.Nullable<double>();
                }
            }
            set {
                this.StaEndValue = value.GetValueOrDefault();
                this.StaEndValueSpecified = value.HasValue;
            }
        }
        
        /// <summary>
        ///The begining station for the widening lane.
        ///</summary>
        [XmlAttributeAttribute("beginFullWidthSta")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public double BeginFullWidthStaValue { get; set; }
        
        /// <summary>
        /// Indicates whether the BeginFullWidthStaValue property is specified 
        ///</summary>
        [XmlIgnore]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public bool BeginFullWidthStaValueSpecified { get; set; } 
        
        [XmlIgnore]
        public System.Nullable<double> BeginFullWidthSta {
            get {
                if (this.BeginFullWidthStaValueSpecified) {
                    return this.BeginFullWidthStaValue;
                }
                else {
                    return new System.Nullable<double>();
                }
            }
            set {
                this.BeginFullWidthStaValue = value.GetValueOrDefault();
                this.BeginFullWidthStaValueSpecified = value.HasValue;
            }
        }
        
        /// <summary>
        ///The ending station for the widening lane.
        ///</summary>
        [XmlAttributeAttribute("endFullWidthSta")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public double EndFullWidthStaValue { get; set; }
        
        /// <summary>
        /// Indicates whether the EndFullWidthStaValue property is specified 
        ///</summary>
        [XmlIgnore]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public bool EndFullWidthStaValueSpecified { get; set; } 
        
        [XmlIgnore]
        public System.Nullable<double> EndFullWidthSta {
            get {
                if (this.EndFullWidthStaValueSpecified) {
                    return this.EndFullWidthStaValue;
                }
                else {
                    return new System.Nullable<double>();
                }
            }
            set {
                this.EndFullWidthStaValue = value.GetValueOrDefault();
                this.EndFullWidthStaValueSpecified = value.HasValue;
            }
        }
        
        /// <summary>
        ///The offset from the baseline.
        ///</summary>
        [XmlAttributeAttribute("offset")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public double OffsetValue { get; set; }
        
        /// <summary>
        /// Indicates whether the OffsetValue property is specified 
        ///</summary>
        [XmlIgnore]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public bool OffsetValueSpecified { get; set; } 
        
        [XmlIgnore]
        public System.Nullable<double> Offset {
            get {
                if (this.OffsetValueSpecified) {
                    return this.OffsetValue;
                }
                else {
                    return new System.Nullable<double>();
                }
            }
            set {
                this.OffsetValue = value.GetValueOrDefault();
                this.OffsetValueSpecified = value.HasValue;
            }
        }
        
        /// <summary>
        ///The amount of widening.
        ///</summary>
        [XmlAttributeAttribute("widening")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public double WideningValue { get; set; }
        
        /// <summary>
        /// Indicates whether the WideningValue property is specified 
        ///</summary>
        [XmlIgnore]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public bool WideningValueSpecified { get; set; } 
        
        [XmlIgnore]
        public System.Nullable<double> Widening {
            get {
                if (this.WideningValueSpecified) {
                    return this.WideningValue;
                }
                else {
                    return new System.Nullable<double>();
                }
            }
            set {
                this.WideningValue = value.GetValueOrDefault();
                this.WideningValueSpecified = value.HasValue;
            }
        }
        
        /// <summary>
        ///The widening width.
        ///</summary>
        [XmlAttributeAttribute("width")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public double WidthValue { get; set; }
        
        /// <summary>
        /// Indicates whether the WidthValue property is specified 
        ///</summary>
        [XmlIgnore]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public bool WidthValueSpecified { get; set; } 
        
        [XmlIgnore]
        public System.Nullable<double> Width {
            get {
                if (this.WidthValueSpecified) {
                    return this.WidthValue;
                }
                else {
                    return new System.Nullable<double>();
                }
            }
            set {
                this.WidthValue = value.GetValueOrDefault();
                this.WidthValueSpecified = value.HasValue;
            }
        }
        
        /// <summary>
        ///Side of baseline or section
        ///</summary>
        [XmlAttributeAttribute("sideofRoad")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public SideofRoadType SideofRoadValue { get; set; }
        
        /// <summary>
        /// Indicates whether the SideofRoadValue property is specified 
        ///</summary>
        [XmlIgnore]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public bool SideofRoadValueSpecified { get; set; } 
        
        [XmlIgnore]
        public System.Nullable<SideofRoadType> SideofRoad {
            get {
                if (this.SideofRoadValueSpecified) {
                    return this.SideofRoadValue;
                }
                else {
                    return new System.Nullable<SideofRoadType>();
                }
            }
            set {
                this.SideofRoadValue = value.GetValueOrDefault();
                this.SideofRoadValueSpecified = value.HasValue;
            }
        }
    }
    
    /// <summary>
    ///The collection of zones present in the corridor.
    ///</summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1181.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("Zone", AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute("Zone")]
    public class Zone {
        
        private System.Collections.Generic.List<ZoneWidth> _zoneWidth;
        
        private System.Collections.Generic.List<ZoneSlope> _zoneSlope;
        
        private System.Collections.Generic.List<ZoneCutFill> _zoneCutFill;
        
        private System.Collections.Generic.List<ZoneMaterial> _zoneMaterial;
        
        private System.Collections.Generic.List<ZoneCrossSectStructure> _zoneCrossSectStructure;
        
        private System.Collections.Generic.List<Feature> _feature;
        public Zone() {
            this._zoneWidth = new System.Collections.Generic.List<ZoneWidth>();
            this._zoneSlope = new System.Collections.Generic.List<ZoneSlope>();
            this._zoneCutFill = new System.Collections.Generic.List<ZoneCutFill>();
            this._zoneMaterial = new System.Collections.Generic.List<ZoneMaterial>();
            this._zoneCrossSectStructure = new System.Collections.Generic.List<ZoneCrossSectStructure>();
            this._feature = new System.Collections.Generic.List<Feature>();
        }
        
        /// <summary>
        ///A width zone definition.
        ///</summary>
        [XmlElementAttribute("ZoneWidth")]
        public System.Collections.Generic.List<ZoneWidth> ZoneWidth {
            get {
                return _zoneWidth;
            }
            private set {
                this._zoneWidth = value;
            }
        }
        
        /// <summary>
        ///Gets a value indicating whether the ZoneWidth property has been specified.   This is used by XmlSerializer to determine whether or not to serialize the ZoneWidth property.
        ///</summary>
        [XmlIgnore]
        public bool ZoneWidthSpecified {
            get {
                return (this.ZoneWidth.Count != 0);
            }
        }
        
        /// <summary>
        ///A slope zone definition.
        ///</summary>
        [System.Xml.Serialization.XmlElementAttribute("ZoneSlope")]
        public System.Collections.Generic.List<ZoneSlope> ZoneSlope {
            get {
                return this._zoneSlope;
            }
            private set {
                this._zoneSlope = value;
            }
        }
        
        /// <summary>
        ///Gets a value indicating whether the ZoneSlope property has been specified.   This is used by XmlSerializer to determine whether or not to serialize the ZoneSlope property.
        ///</summary>
        [XmlIgnore]
        public bool ZoneSlopeSpecified {
            get {
                return (this.ZoneSlope.Count != 0);
            }
        }
        
        /// <summary>
        ///A cut fill zone definition.
        ///</summary>
        [System.Xml.Serialization.XmlElementAttribute("ZoneCutFill")]
        public System.Collections.Generic.List<ZoneCutFill> ZoneCutFill {
            get {
                return this._zoneCutFill;
            }
            private set {
                this._zoneCutFill = value;
            }
        }
        
        /// <summary>
        ///Gets a value indicating whether the ZoneCutFill property has been specified.   This is used by XmlSerializer to determine whether or not to serialize the ZoneCutFill property.
        ///</summary>
        [XmlIgnore]
        public bool ZoneCutFillSpecified {
            get {
                return (this.ZoneCutFill.Count != 0);
            }
        }
        
        /// <summary>
        ///A material zone definition.
        ///</summary>
        [System.Xml.Serialization.XmlElementAttribute("ZoneMaterial")]
        public System.Collections.Generic.List<ZoneMaterial> ZoneMaterial {
            get {
                return this._zoneMaterial;
            }
            private set {
                this._zoneMaterial = value;
            }
        }
        
        /// <summary>
        ///Gets a value indicating whether the ZoneMaterial property has been specified.   This is used by XmlSerializer to determine whether or not to serialize the ZoneMaterial property.
        ///</summary>
        [XmlIgnore]
        public bool ZoneMaterialSpecified {
            get {
                return (this.ZoneMaterial.Count != 0);
            }
        }
        
        /// <summary>
        ///A cross section structure zone definition.
        ///</summary>
        [System.Xml.Serialization.XmlElementAttribute("ZoneCrossSectStructure")]
        public System.Collections.Generic.List<ZoneCrossSectStructure> ZoneCrossSectStructure {
            get {
                return this._zoneCrossSectStructure;
            }
            private set {
                this._zoneCrossSectStructure = value;
            }
        }
        
        /// <summary>
        ///Gets a value indicating whether the ZoneCrossSectStructure property has been specified.   This is used by XmlSerializer to determine whether or not to serialize the ZoneCrossSectStructure property.
        ///</summary>
        [XmlIgnore]
        public bool ZoneCrossSectStructureSpecified {
            get {
                return (this.ZoneCrossSectStructure.Count != 0);
            }
        }
        
        /// <summary>
        ///Extension information for the object.
        ///</summary>
        [System.Xml.Serialization.XmlElementAttribute("Feature")]
        public System.Collections.Generic.List<Feature> Feature {
            get {
                return this._feature;
            }
            private set {
                this._feature = value;
            }
        }
        
        /// <summary>
        ///Gets a value indicating whether the Feature property has been specified.   This is used by XmlSerializer to determine whether or not to serialize the Feature property.
        ///</summary>
        [XmlIgnore]
        public bool FeatureSpecified {
            get {
                return (this.Feature.Count != 0);
            }
        }
        
        /// <summary>
        ///The description of the zone definition. This is not used in the Roadway.
        ///</summary>
        [XmlAttributeAttribute("desc")]
        public string Desc { get; set; }
        
        /// <summary>
        ///The name the zone. This is not used in the Roadway.
        ///</summary>
        [XmlAttributeAttribute("name")]
        public string Name { get; set; }
        
        /// <summary>
        ///The state of the zone. -"Actual" - one of "Fill", "Cut", or "Natural". -"Finish" - one of "Finished", "Interim", or "Natural".
        ///</summary>
        [XmlAttributeAttribute("state")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public StateType StateValue { get; set; }
        
        /// <summary>
        /// Indicates whether the StateValue property is specified 
        ///</summary>
        [XmlIgnore]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public bool StateValueSpecified { get; set; } 
        
        [XmlIgnore]
        public System.Nullable<StateType> State {
            get {
                if (this.StateValueSpecified) {
                    return this.StateValue;
                }
                else {
                    return new System.Nullable<StateType>();
                }
            }
            set {
                this.StateValue = value.GetValueOrDefault();
                this.StateValueSpecified = value.HasValue;
            }
        }
        
        /// <summary>
        ///The order of importance of the diirent zone definitions.
        ///</summary>
        [XmlAttributeAttribute("priority")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
        public int Priority { get; set; }
        
        /// <summary>
        ///The category of the zone definition. "Roadway", "Subdrain", "Subgrade", or "OutsideToe". This is not used in the Roadway.
        ///</summary>
        [XmlAttributeAttribute("category")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
        public ZoneCategoryType Category { get; set; }
        
        /// <summary>
        ///The station range for the zone definition.
        ///</summary>
        [XmlAttributeAttribute("staStart")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
        public double StaStart { get; set; }
        
        /// <summary>
        ///The station range for the zone definition.
        ///</summary>
        [XmlAttributeAttribute("staEnd")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public double StaEndValue { get; set; }
        
        /// <summary>
        /// Indicates whether the StaEndValue property is specified 
        ///</summary>
        [XmlIgnore]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public bool StaEndValueSpecified { get; set; } 
        
        [XmlIgnore]
        public System.Nullable<double> StaEnd {
            get {
                if (this.StaEndValueSpecified) {
                    return this.StaEndValue;
                }
                else {
                    return new System.Nullable<double>();
                }
            }
            set {
                this.StaEndValue = value.GetValueOrDefault();
                this.StaEndValueSpecified = value.HasValue;
            }
        }
        
        /// <summary>
        ///The start width for the zone definition.
        ///</summary>
        [XmlAttributeAttribute("startWidth")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
        public double StartWidth { get; set; }
        
        /// <summary>
        ///The start vertical value for the zone definition where applicable (slopes).
        ///</summary>
        [XmlAttributeAttribute("startVertValue")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
        public double StartVertValue { get; set; }
        
        /// <summary>
        ///The format for the startVertValue property. "Range" - unrestricted "Depth" - distance below the proposed surface model "Shoulder" - the wider of the roadway slopes or shoulders. "Part" - the user-specified part "XOffset" - user-specified lateral distance from baseline "Bench" - step-back of roadway slopes
        ///</summary>
        [XmlAttributeAttribute("startVertType")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
        public ZoneVertType StartVertType { get; set; }
        
        /// <summary>
        ///The ending width where applicable.
        ///</summary>
        [XmlAttributeAttribute("endWidth")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public double EndWidthValue { get; set; }
        
        /// <summary>
        /// Indicates whether the EndWidthValue property is specified 
        ///</summary>
        [XmlIgnore]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public bool EndWidthValueSpecified { get; set; } 
        
        [XmlIgnore]
        public System.Nullable<double> EndWidth {
            get {
                if (this.EndWidthValueSpecified) {
                    return this.EndWidthValue;
                }
                else {
                    return new System.Nullable<double>();
                }
            }
            set {
                this.EndWidthValue = value.GetValueOrDefault();
                this.EndWidthValueSpecified = value.HasValue;
            }
        }
        
        /// <summary>
        ///The ending vertical value where applicable.
        ///</summary>
        [XmlAttributeAttribute("endVertValue")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public double EndVertValueValue { get; set; }
        
        /// <summary>
        /// Indicates whether the EndVertValueValue property is specified 
        ///</summary>
        [XmlIgnore]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public bool EndVertValueValueSpecified { get; set; } 
        
        [XmlIgnore]
        public System.Nullable<double> EndVertValue {
            get {
                if (this.EndVertValueValueSpecified) {
                    return this.EndVertValueValue;
                }
                else {
                    return new System.Nullable<double>();
                }
            }
            set {
                this.EndVertValueValue = value.GetValueOrDefault();
                this.EndVertValueValueSpecified = value.HasValue;
            }
        }
        
        /// <summary>
        ///For a slope type zone definition this is the type of slope. This can be one of the following: "Range" - unrestricted "Depth" - distance below the proposed surface model "Shoulder" - the wider of the roadway slopes or shoulders. "Part" - the user-specified part "XOffset" - user-specified lateral distance from baseline "Bench" - step-back of roadway slopes
        ///</summary>
        [XmlAttributeAttribute("endVertType")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public ZoneVertType EndVertTypeValue { get; set; }
        
        /// <summary>
        /// Indicates whether the EndVertTypeValue property is specified 
        ///</summary>
        [XmlIgnore]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public bool EndVertTypeValueSpecified { get; set; } 
        
        [XmlIgnore]
        public System.Nullable<ZoneVertType> EndVertType {
            get {
                if (this.EndVertTypeValueSpecified) {
                    return this.EndVertTypeValue;
                }
                else {
                    return new System.Nullable<ZoneVertType>();
                }
            }
            set {
                this.EndVertTypeValue = value.GetValueOrDefault();
                this.EndVertTypeValueSpecified = value.HasValue;
            }
        }
    }
    
    /// <summary>
    ///Defines the cross section structure for a zone. This can be used to create a gravel berm section, ditch/guardrail, or custom shouldering.
    ///</summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1181.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("ZoneCrossSectStructure", AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute("ZoneCrossSectStructure")]
    public class ZoneCrossSectStructure {
        
        private System.Collections.Generic.List<string> _pntList2D;
        
        private System.Collections.Generic.List<Feature> _feature;
        
        private System.Collections.Generic.List<double> _innerConnectPnt;
        
        private System.Collections.Generic.List<double> _outerConnectPnt;
        
        private double _startOffset;
        
        private double _startOffsetElev;
        
        private double _endOffset;
        
        private double _endOffsetElev;
        
        private ZoneTransitionType _transition;
        
        private ZonePlacementType _placement;
        
        private ZoneOffsetType _offsetMode = ZoneOffsetType.Zone;
        public ZoneCrossSectStructure() {
            this._pntList2D = new System.Collections.Generic.List<string>();
            this._feature = new System.Collections.Generic.List<Feature>();
            this._innerConnectPnt = new System.Collections.Generic.List<double>();
            this._outerConnectPnt = new System.Collections.Generic.List<double>();
        }
        
        /// <summary>
        ///A string of 2D points in station/lateral/elevation space, where elevation is the final elevation above the subgrade.
        ///</summary>
        [XmlElementAttribute("PntList2D")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
        public System.Collections.Generic.List<string> PntList2D {
            get {
                return _pntList2D;
            }
            private set {
                this._pntList2D = value;
            }
        }
        
        /// <summary>
        ///Extension information for the object.
        ///</summary>
        [XmlElementAttribute("Feature")]
        public System.Collections.Generic.List<Feature> Feature {
            get {
                return this._feature;
            }
            private set {
                this._feature = value;
            }
        }
        
        /// <summary>
        ///Gets a value indicating whether the Feature property has been specified.   This is used by XmlSerializer to determine whether or not to serialize the Feature property.
        ///</summary>
        [XmlIgnore]
        public bool FeatureSpecified {
            get {
                return (this.Feature.Count != 0);
            }
        }
        
        /// <summary>
        ///The name of the zone defintion part.
        ///</summary>
        [XmlAttributeAttribute("name")]
        public string Name { get; set; }
        
        /// <summary>
        ///Inner position of the zone defintion point within the zone (above the subgrade).
        ///</summary>
        [XmlAttributeAttribute("innerConnectPnt")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
        public System.Collections.Generic.List<double> InnerConnectPnt {
            get {
                return this._innerConnectPnt;
            }
            private set {
                this._innerConnectPnt = value;
            }
        }
        
        /// <summary>
        ///Outer position of the zone defintion point within the zone (above the subgrade).
        ///</summary>
        [XmlAttributeAttribute("outerConnectPnt")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
        public System.Collections.Generic.List<double> OuterConnectPnt {
            get {
                return this._outerConnectPnt;
            }
            private set {
                this._outerConnectPnt = value;
            }
        }
        
        /// <summary>
        ///The point offset mode.
        ///</summary>
        [XmlAttributeAttribute("offsetMode")]
        [System.ComponentModel.DefaultValueAttribute(ZoneOffsetType.Zone)]
        public ZoneOffsetType OffsetMode {
            get {
                return this._offsetMode;
            }
            set {
                this._offsetMode = value;
            }
        }
        
        /// <summary>
        ///The offset of the cross connection point at the beginning of the transition (if any).
        ///</summary>
        [XmlAttributeAttribute("startOffset")]
        [System.ComponentModel.DefaultValueAttribute(0d)]
        public double StartOffset {
            get {
                return this._startOffset;
            }
            set {
                this._startOffset = value;
            }
        }
        
        /// <summary>
        ///The elevation for the cross connection point at the beginning of the transition (if any).
        ///</summary>
        [XmlAttributeAttribute("startOffsetElev")]
        [System.ComponentModel.DefaultValueAttribute(0d)]
        public double StartOffsetElev {
            get {
                return this._startOffsetElev;
            }
            set {
                this._startOffsetElev = value;
            }
        }
        
        /// <summary>
        ///The offset for the cross connection point at the end of the transition (if any).
        ///</summary>
        [XmlAttributeAttribute("endOffset")]
        [System.ComponentModel.DefaultValueAttribute(0d)]
        public double EndOffset {
            get {
                return this._endOffset;
            }
            set {
                this._endOffset = value;
            }
        }
        
        /// <summary>
        ///The elevation for the cross connection point at the end of the transition (if any).
        ///</summary>
        [XmlAttributeAttribute("endOffsetElev")]
        [System.ComponentModel.DefaultValueAttribute(0d)]
        public double EndOffsetElev {
            get {
                return this._endOffsetElev;
            }
            set {
                this._endOffsetElev = value;
            }
        }
        
        /// <summary>
        ///The nature of the transition. - Parallel - Defines parallel lines - Tapered - Tapers from the side of the road to the daylight point - Swept - Corner angle changes from 90deg to 180deg
        ///</summary>
        [XmlAttributeAttribute("transition")]
        [System.ComponentModel.DefaultValueAttribute(ZoneTransitionType.Parallel)]
        public ZoneTransitionType Transition {
            get {
                return this._transition;
            }
            set {
                this._transition = value;
            }
        }
        
        /// <summary>
        ///The linking of calculation to other zone definition parts.
        ///</summary>
        [XmlAttributeAttribute("placement")]
        [System.ComponentModel.DefaultValueAttribute(ZonePlacementType.Dependent)]
        public ZonePlacementType Placement {
            get {
                return this._placement;
            }
            set {
                this._placement = value;
            }
        }
        
        /// <summary>
        ///A reference to an entry in the catalog Cross-referenced by Part name.
        ///</summary>
        [XmlAttributeAttribute("catalogReference")]
        public string CatalogReference { get; set; }
    }
    
    /// <summary>
    ///Defines a zone definition of type Cut/Fill for the roadway.
    ///</summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1181.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("ZoneCutFill", AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute("ZoneCutFill")]
    public class ZoneCutFill {
        
        private System.Collections.Generic.List<Feature> _feature;
        public ZoneCutFill() {
            this._feature = new System.Collections.Generic.List<Feature>();
        }
        
        /// <summary>
        ///Extension information for the object.
        ///</summary>
        [XmlElementAttribute("Feature")]
        public System.Collections.Generic.List<Feature> Feature {
            get {
                return this._feature;
            }
            private set {
                this._feature = value;
            }
        }
        
        /// <summary>
        ///Gets a value indicating whether the Feature property has been specified.   This is used by XmlSerializer to determine whether or not to serialize the Feature property.
        ///</summary>
        [XmlIgnore]
        public bool FeatureSpecified {
            get {
                return (this.Feature.Count != 0);
            }
        }
        
        /// <summary>
        ///The start of the cut/fill transition.
        ///</summary>
        [XmlAttributeAttribute("staStart")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
        public double StaStart { get; set; }
        
        /// <summary>
        ///The end of the cut/fill transition.
        ///</summary>
        [XmlAttributeAttribute("staEnd")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
        public double StaEnd { get; set; }
        
        /// <summary>
        ///The maximum cut slope.
        ///</summary>
        [XmlAttributeAttribute("cutSlope")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public double CutSlopeValue { get; set; }
        
        /// <summary>
        /// Indicates whether the CutSlopeValue property is specified 
        ///</summary>
        [XmlIgnore]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public bool CutSlopeValueSpecified { get; set; } 
        
        [XmlIgnore]
        public System.Nullable<double> CutSlope {
            get {
                if (this.CutSlopeValueSpecified) {
                    return this.CutSlopeValue;
                }
                else {
                    return new System.Nullable<double>();
                }
            }
            set {
                this.CutSlopeValue = value.GetValueOrDefault();
                this.CutSlopeValueSpecified = value.HasValue;
            }
        }
        
        /// <summary>
        ///The maximum fill slope.
        ///</summary>
        [XmlAttributeAttribute("fillSlope")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public double FillSlopeValue { get; set; }
        
        /// <summary>
        /// Indicates whether the FillSlopeValue property is specified 
        ///</summary>
        [XmlIgnore]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public bool FillSlopeValueSpecified { get; set; } 
        
        [XmlIgnore]
        public System.Nullable<double> FillSlope {
            get {
                if (this.FillSlopeValueSpecified) {
                    return this.FillSlopeValue;
                }
                else {
                    return new System.Nullable<double>();
                }
            }
            set {
                this.FillSlopeValue = value.GetValueOrDefault();
                this.FillSlopeValueSpecified = value.HasValue;
            }
        }
    }
}
