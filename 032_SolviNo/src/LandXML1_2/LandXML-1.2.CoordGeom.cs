namespace LandXML1_2 {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1181.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("Curve", AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute("Curve")]
    [System.ComponentModel.Description("The distance from the Start to the Center provides the radius value. The r" +
        "otation attribute \"rot\" defines whether the arc travels clockwise or counter-cloc" +
        "kwise from the Start to End point.")]
    public class Curve : IStationedCoordGeomElement, ICoordGeomElement {
        
        private System.Collections.Generic.List<PointType> _start;
        
        private System.Collections.Generic.List<PointType> _center;
        
        private System.Collections.Generic.List<PointType> _end;
        
        private System.Collections.Generic.List<PointType> _pi;
        
        private System.Collections.Generic.List<Feature> _feature;

        /// <summary>
        /// Standard constructor. Target of required element Start, End, and Center must be non-null
        /// </summary>
        /// <param name="start">Start point of the arc</param>
        /// <param name="end">End point of the arc</param>
        /// <param name="center">Center of the arc </param>
        /// <exception cref="System.ArgumentNullException">Is thrown if any of the points are null</exception> 
        /// <param name="ignoreZ">If set to true does not assign an elevation component to the points</param>
        public Curve(solsaBex.InterfacePointBase start, solsaBex.InterfacePointBase end
            , solsaBex.InterfacePointBase center, bool ignoreZ) : this() {
            if (start == null){
                throw new System.ArgumentNullException("The starting point of the arc cannot be null");
            }
            if (end == null){
                throw new System.ArgumentNullException("The ending point of the arc cannot be null");
            }
            if (center == null){
                throw new System.ArgumentNullException("The center point of the arc cannot be null");
            }
            this.Start.Add(new PointType(start, ignoreZ));
            this.End.Add(new PointType(end, ignoreZ));
            this.Center.Add(new PointType(center, ignoreZ));
            Radius = solvino.drareTra.PointExtensions.DistanceTo(start, center);
        }

        public Curve() {
            this._start = new System.Collections.Generic.List<PointType>();
            this._center = new System.Collections.Generic.List<PointType>();
            this._end = new System.Collections.Generic.List<PointType>();
            this._pi = new System.Collections.Generic.List<PointType>();
            this._feature = new System.Collections.Generic.List<Feature>();
        }

        [System.Xml.Serialization.XmlElementAttribute("Start")]
        public System.Collections.Generic.List<PointType> Start {
            get {
                return this._start;
            }
            private set {
                this._start = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool StartSpecified {
            get {
                return Start.Count != 0;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("Center")]
        public System.Collections.Generic.List<PointType> Center {
            get {
                return this._center;
            }
            private set {
                this._center = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CenterSpecified {
            get {
                return Center.Count != 0;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("End")]
        public System.Collections.Generic.List<PointType> End {
            get {
                return this._end;
            }
            private set {
                this._end = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool EndSpecified {
            get {
                return End.Count != 0;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("PI")]
        public System.Collections.Generic.List<PointType> Pi {
            get {
                return this._pi;
            }
            private set {
                this._pi = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PiSpecified {
            get {
                return Pi.Count != 0;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("Feature")]
        public System.Collections.Generic.List<Feature> Feature {
            get {
                return this._feature;
            }
           private set {
                this._feature = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool FeatureSpecified {
            get {
                return Feature.Count != 0;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute("rot")]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings = true)]
        public Clockwise Rot {
            get;
            set;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        [System.Xml.Serialization.XmlAttributeAttribute("chord")]
        public System.Double ChordValue  { get; set;}
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public bool ChordValueSpecified {
            get;
            set;
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public System.Nullable<System.Double> Chord {
            get {
                if ((this.ChordValueSpecified==true)) {
                    return this.ChordValue;
                }
                return new System.Nullable<System.Double>();
            }
            set {
                this.ChordValue = value.GetValueOrDefault();
                this.ChordValueSpecified = value.HasValue;
            }
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        [System.Xml.Serialization.XmlAttributeAttribute("crvType")]
        public CurveType CrvTypeValue  { get; set;}
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CrvTypeValueSpecified {
            get;
            set;
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public System.Nullable<CurveType> CrvType {
            get {
                if ((this.CrvTypeValueSpecified==true)) {
                    return this.CrvTypeValue;
                }
                return new System.Nullable<CurveType>();
            }
            set {
                this.CrvTypeValue = value.GetValueOrDefault();
                this.CrvTypeValueSpecified = value.HasValue;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute("delta")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public System.Double DeltaValue  { get; set;}
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public bool DeltaValueSpecified {
            get;
            set;
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public System.Nullable<System.Double> Delta {
            get {
                if ((this.DeltaValueSpecified==true)) {
                    return this.DeltaValue;
                }
                return new System.Nullable<System.Double>();
            }
            set {
                this.DeltaValue = value.GetValueOrDefault();
                this.DeltaValueSpecified = value.HasValue;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute("desc")]
        public string Desc {
            get;
            set;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        [System.Xml.Serialization.XmlAttributeAttribute("dirEnd")]
        public System.Double DirEndValue  { get; set;}
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DirEndValueSpecified {
            get;
            set;
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public System.Nullable<System.Double> DirEnd {
            get {
                if ((this.DirEndValueSpecified==true)) {
                    return this.DirEndValue;
                }
                return new System.Nullable<System.Double>();
            }
            set {
                this.DirEndValue = value.GetValueOrDefault();
                this.DirEndValueSpecified = value.HasValue;
            }
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        [System.Xml.Serialization.XmlAttributeAttribute("dirStart")]
        public System.Double DirStartValue  { get; set;}
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DirStartValueSpecified {
            get;
            set;
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public System.Nullable<System.Double> DirStart {
            get {
                if ((this.DirStartValueSpecified==true)) {
                    return this.DirStartValue;
                }
                return new System.Nullable<System.Double>();
            }
            set {
                this.DirStartValue = value.GetValueOrDefault();
                this.DirStartValueSpecified = value.HasValue;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute("external")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public System.Double ExternalValue  { get; set;}
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public bool ExternalValueSpecified {
            get;
            set;
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public System.Nullable<System.Double> External {
            get {
                if ((this.ExternalValueSpecified==true)) {
                    return this.ExternalValue;
                }
                return new System.Nullable<System.Double>();
            }
            set {
                this.ExternalValue = value.GetValueOrDefault();
                this.ExternalValueSpecified = value.HasValue;
            }
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        [System.Xml.Serialization.XmlAttributeAttribute("length")]
        public System.Double LengthValue  { get; set;}
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool LengthValueSpecified {
            get;
            set;
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public System.Nullable<System.Double> Length {
            get {
                if ((this.LengthValueSpecified==true)) {
                    return this.LengthValue;
                }
                return new System.Nullable<System.Double>();
            }
            set {
                this.LengthValue = value.GetValueOrDefault();
                this.LengthValueSpecified = value.HasValue;
            }
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        [System.Xml.Serialization.XmlAttributeAttribute("midOrd")]
        public System.Double MidOrdValue  { get; set;}
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MidOrdValueSpecified {
            get;
            set;
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public System.Nullable<System.Double> MidOrd {
            get {
                if ((this.MidOrdValueSpecified==true)) {
                    return this.MidOrdValue;
                }
                return new System.Nullable<System.Double>();
            }
            set {
                this.MidOrdValue = value.GetValueOrDefault();
                this.MidOrdValueSpecified = value.HasValue;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute("name")]
        public string Name {
            get;
            set;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        [System.Xml.Serialization.XmlAttributeAttribute("radius")]
        public System.Double RadiusValue  { get; set;}
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool RadiusValueSpecified {
            get;
            set;
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public System.Nullable<System.Double> Radius {
            get {
                if ((this.RadiusValueSpecified==true)) {
                    return this.RadiusValue;
                }
                return new System.Nullable<System.Double>();
            }
            set {
                this.RadiusValue = value.GetValueOrDefault();
                this.RadiusValueSpecified = value.HasValue;
            }
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        [System.Xml.Serialization.XmlAttributeAttribute("staStart")]
        public System.Double StaStartValue  { get; set;}
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool StaStartValueSpecified {
            get;
            set;
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public System.Nullable<System.Double> StaStart {
            get {
                if ((this.StaStartValueSpecified==true)) {
                    return this.StaStartValue;
                }
                return new System.Nullable<System.Double>();
            }
            set {
                this.StaStartValue = value.GetValueOrDefault();
                this.StaStartValueSpecified = value.HasValue;
            }
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        [System.Xml.Serialization.XmlAttributeAttribute("state")]
        public StateType StateValue  { get; set;}
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool StateValueSpecified {
            get;
            set;
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public System.Nullable<StateType> State {
            get {
                if ((this.StateValueSpecified==true)) {
                    return this.StateValue;
                }
                return new System.Nullable<StateType>();
            }
            set {
                this.StateValue = value.GetValueOrDefault();
                this.StateValueSpecified = value.HasValue;
            }
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        [System.Xml.Serialization.XmlAttributeAttribute("tangent")]
        public System.Double TangentValue  { get; set;}
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TangentValueSpecified {
            get;
            set;
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public System.Nullable<System.Double> Tangent {
            get {
                if ((this.TangentValueSpecified==true)) {
                    return this.TangentValue;
                }
                return new System.Nullable<System.Double>();
            }
            set {
                this.TangentValue = value.GetValueOrDefault();
                this.TangentValueSpecified = value.HasValue;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute("oID")]
        public string Oid {
            get;
            set;
        }

        [System.Xml.Serialization.XmlAttributeAttribute("note")]
        public string Note {
            get;
            set;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1181.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("IrregularLine", AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute("IrregularLine")]
    [System.ComponentModel.Description("Used to record lines that are irregular such as river boudaries etc. It has" +
        " Start and End point elements and a list of intermediate points. Point list shoul" +
        "d also include the start and end points.")]
    public class IrregularLine : ICoordGeomElement {
        
        private System.Collections.Generic.List<PointType> _start;
        
        private System.Collections.Generic.List<PointType> _end;
        
        private System.Collections.Generic.List<string> _pntList2D;
        
        private System.Collections.Generic.List<string> _pntList3D;
        
        private System.Collections.Generic.List<Feature> _feature;
        
        public IrregularLine() {
            this._start = new System.Collections.Generic.List<PointType>();
            this._end = new System.Collections.Generic.List<PointType>();
            this._pntList2D = new System.Collections.Generic.List<string>();
            this._pntList3D = new System.Collections.Generic.List<string>();
            this._feature = new System.Collections.Generic.List<Feature>();
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Start")]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings = true)]
        public System.Collections.Generic.List<PointType> Start {
            get {
                return this._start;
            }
            private set {
                this._start = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("End")]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings = true)]
        public System.Collections.Generic.List<PointType> End {
            get {
                return this._end;
            }
            private set {
                this._end = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("PntList2D")]
        public System.Collections.Generic.List<string> PntList2D {
            get {
                return this._pntList2D;
            }
            private set {
                this._pntList2D = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PntList2DSpecified {
            get {
                return PntList2D.Count != 0;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("PntList3D")]
        public System.Collections.Generic.List<string> PntList3D {
            get {
                return this._pntList3D;
            }
            private set {
                this._pntList3D = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PntList3DSpecified {
            get {
                return PntList3D.Count != 0;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Feature")]
        public System.Collections.Generic.List<Feature> Feature {
            get {
                return this._feature;
            }
            private set {
                this._feature = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool FeatureSpecified {
            get {
                return Feature.Count != 0;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("desc")]
        public string Desc {
            get;
            set;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        [System.Xml.Serialization.XmlAttributeAttribute("dir")]
        public System.Double DirValue  { get; set;}
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DirValueSpecified {
            get;
            set;
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public System.Nullable<System.Double> Dir {
            get {
                if ((this.DirValueSpecified==true)) {
                    return this.DirValue;
                }
                return new System.Nullable<System.Double>();
            }
            set {
                this.DirValue = value.GetValueOrDefault();
                this.DirValueSpecified = value.HasValue;
            }
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        [System.Xml.Serialization.XmlAttributeAttribute("length")]
        public System.Double LengthValue  { get; set;}
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool LengthValueSpecified {
            get;
            set;
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public System.Nullable<System.Double> Length {
            get {
                if ((this.LengthValueSpecified==true)) {
                    return this.LengthValue;
                }
                return new System.Nullable<System.Double>();
            }
            set {
                this.LengthValue = value.GetValueOrDefault();
                this.LengthValueSpecified = value.HasValue;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute("name")]
        public string Name {
            get;
            set;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        [System.Xml.Serialization.XmlAttributeAttribute("staStart")]
        public System.Double StaStartValue  { get; set;}
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool StaStartValueSpecified {
            get;
            set;
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public System.Nullable<System.Double> StaStart {
            get {
                if ((this.StaStartValueSpecified==true)) {
                    return this.StaStartValue;
                }
                return new System.Nullable<System.Double>();
            }
            set {
                this.StaStartValue = value.GetValueOrDefault();
                this.StaStartValueSpecified = value.HasValue;
            }
        }
        

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        [System.Xml.Serialization.XmlAttributeAttribute("state")]
        public StateType StateValue  { get; set;}
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool StateValueSpecified {
            get;
            set;
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public System.Nullable<StateType> State {
            get {
                if ((this.StateValueSpecified==true)) {
                    return this.StateValue;
                }
                return new System.Nullable<StateType>();
            }
            set {
                this.StateValue = value.GetValueOrDefault();
                this.StateValueSpecified = value.HasValue;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute("oID")]
        public string Oid {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("source")]
        public string Source
        {
            get;
            set;
        }

        [System.Xml.Serialization.XmlAttributeAttribute("note")]
        public string Note {
            get;
            set;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1181.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("Chain")]
    [System.Xml.Serialization.XmlRootAttribute("Chain")]
    [System.ComponentModel.Description("A text value that is a space delimited list of CgPoint names that form a l" +
        "inear connected chain. example: <Chain xmlns=\"http://www.landxml.org/schema/Lan" +
        "dXML-1.2\">1 23 45 34</Chain> represents a linear connection between CgPoint name" +
        " 1, 23, 45 and 34.")]
    public class Chain {
        
        public Chain() {
        }
        
        [System.Xml.Serialization.XmlTextAttribute()]
        public string Value {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("name")]
        public string Name {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("desc")]
        public string Desc {
            get;
            set;
        }

        [System.Xml.Serialization.XmlAttributeAttribute("code")]
        public string Code {
            get;
            set;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        [System.Xml.Serialization.XmlAttributeAttribute("state")]
        public StateType StateValue  { get; set;}
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool StateValueSpecified {
            get;
            set;
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public System.Nullable<StateType> State {
            get {
                if ((this.StateValueSpecified==true)) {
                    return this.StateValue;
                }
                return new System.Nullable<StateType>();
            }
            set {
                this.StateValue = value.GetValueOrDefault();
                this.StateValueSpecified = value.HasValue;
            }
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        [System.Xml.Serialization.XmlAttributeAttribute("pointGeometry")]
        public PointGeometryType PointGeometryValue  { get; set;}
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PointGeometryValueSpecified {
            get;
            set;
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public System.Nullable<PointGeometryType> PointGeometry {
            get {
                if ((this.PointGeometryValueSpecified==true)) {
                    return this.PointGeometryValue;
                }
                return new System.Nullable<PointGeometryType>();
            }
            set {
                this.PointGeometryValue = value.GetValueOrDefault();
                this.PointGeometryValueSpecified = value.HasValue;
            }
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        [System.Xml.Serialization.XmlAttributeAttribute("DTMAttribute")]
        public DtmAttributeType DtmAttributeValue  { get; set;}
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DtmAttributeValueSpecified {
            get;
            set;
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public System.Nullable<DtmAttributeType> DtmAttribute {
            get {
                if ((this.DtmAttributeValueSpecified==true)) {
                    return this.DtmAttributeValue;
                }
                return new System.Nullable<DtmAttributeType>();
            }
            set {
                this.DtmAttributeValue = value.GetValueOrDefault();
                this.DtmAttributeValueSpecified = value.HasValue;
            }
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        [System.Xml.Serialization.XmlAttributeAttribute("timeStamp", DataType="dateTime")]
        public System.DateTime TimeStampValue  { get; set;}
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TimeStampValueSpecified {
            get;
            set;
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public System.Nullable<System.DateTime> TimeStamp {
            get {
                if ((this.TimeStampValueSpecified==true)) {
                    return this.TimeStampValue;
                }
                return new System.Nullable<System.DateTime>();
            }
            set {
                this.TimeStampValue = value.GetValueOrDefault();
                this.TimeStampValueSpecified = value.HasValue;
            }
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        [System.Xml.Serialization.XmlAttributeAttribute("role")]
        public SurveyRoleType RoleValue  { get; set;}
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool RoleValueSpecified {
            get;
            set;
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public System.Nullable<SurveyRoleType> Role {
            get {
                if ((this.RoleValueSpecified==true)) {
                    return this.RoleValue;
                }
                return new System.Nullable<SurveyRoleType>();
            }
            set {
                this.RoleValue = value.GetValueOrDefault();
                this.RoleValueSpecified = value.HasValue;
            }
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        [System.Xml.Serialization.XmlAttributeAttribute("station")]
        public System.Double StationValue  { get; set;}
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool StationValueSpecified {
            get;
            set;
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public System.Nullable<System.Double> Station {
            get {
                if ((this.StationValueSpecified==true)) {
                    return this.StationValue;
                }
                return new System.Nullable<System.Double>();
            }
            set {
                this.StationValue = value.GetValueOrDefault();
                this.StationValueSpecified = value.HasValue;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute("zone")]
        public string Zone {
            get;
            set;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        [System.Xml.Serialization.XmlAttributeAttribute("status")]
        public ObservationStatusType StatusValue  { get; set;}
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool StatusValueSpecified {
            get;
            set;
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public System.Nullable<ObservationStatusType> Status {
            get {
                if ((this.StatusValueSpecified==true)) {
                    return this.StatusValue;
                }
                return new System.Nullable<ObservationStatusType>();
            }
            set {
                this.StatusValue = value.GetValueOrDefault();
                this.StatusValueSpecified = value.HasValue;
            }
        }
    }
}
