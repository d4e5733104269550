namespace LandXML1_2
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1181.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.ComponentModel.DescriptionAttribute("Represents a 2D or 3D Address Point. The Address Point is the geocoded point with which to reference an address")]
    [System.Xml.Serialization.XmlRootAttribute("AddressPoint")]
    [System.Xml.Serialization.XmlTypeAttribute("AddressPoint")]
    public class AddressPoint : PointType {
        [System.Xml.Serialization.XmlAttributeAttribute("addressPointType")]
        public string AddressPointType {
            get;
            set;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1181.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.ComponentModel.DescriptionAttribute("This element stores the administrative boundaries for a survey")]
    [System.Xml.Serialization.XmlTypeAttribute("AdministrativeArea", AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute("AdministrativeArea")]
    public class AdministrativeArea {
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.Generic.List<string> _pclRef;
        
        public AdministrativeArea() {
            this._pclRef = new System.Collections.Generic.List<string>();
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("adminAreaType")]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings=true)]
        public string AdminAreaType {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("adminAreaName")]
        public string AdminAreaName {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("adminAreaCode")]
        public string AdminAreaCode {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("pclRef")]
        public System.Collections.Generic.List<string> PclRef {
            get {
                return this._pclRef;
            }
            private set {
                this._pclRef = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PclRefSpecified {
            get {
                return (this.PclRef.Count != 0);
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1181.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.ComponentModel.DescriptionAttribute("This element stores a range of Administrative dates which may vary from jurisdiction to jurisdiction.")]
    [System.Xml.Serialization.XmlTypeAttribute("AdministrativeDate", AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute("AdministrativeDate")]
    public class AdministrativeDate {
        public AdministrativeDate() {
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("adminDateType")]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings=true)]
        public string AdminDateType {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("adminDate", DataType="date")]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings=true)]
        public System.DateTime AdminDate {
            get;
            set;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1181.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.ComponentModel.DescriptionAttribute("geometric horizontal alignment, PGL or chain typically representing a road design center line")]
    [System.Xml.Serialization.XmlTypeAttribute("Alignment", AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute("Alignment")]
    public class Alignment {
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.Generic.List<PointType> _start;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.Generic.List<CoordGeom> _coordGeom;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.Generic.List<AlignPIs> _alignPIs;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.Generic.List<Cant> _cant;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.Generic.List<StaEquation> _staEquation;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.Generic.List<Profile> _profile;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.Generic.List<CrossSects> _crossSects;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.Generic.List<Superelevation> _superelevation;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.Generic.List<Feature> _feature;

        public Alignment() {
            this._start = new System.Collections.Generic.List<PointType>();
            this._coordGeom = new System.Collections.Generic.List<CoordGeom>();
            this._alignPIs = new System.Collections.Generic.List<AlignPIs>();
            this._cant = new System.Collections.Generic.List<Cant>();
            this._staEquation = new System.Collections.Generic.List<StaEquation>();
            this._profile = new System.Collections.Generic.List<Profile>();
            this._crossSects = new System.Collections.Generic.List<CrossSects>();
            this._superelevation = new System.Collections.Generic.List<Superelevation>();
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
                return (this.Start.Count != 0);
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("CoordGeom")]
        public System.Collections.Generic.List<CoordGeom> CoordGeom {
            get {
                return this._coordGeom;
            }
            private set {
                this._coordGeom = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CoordGeomSpecified {
            get {
                return (this.CoordGeom.Count != 0);
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("AlignPIs")]
        public System.Collections.Generic.List<AlignPIs> AlignPIs {
            get {
                return this._alignPIs;
            }
            private set {
                this._alignPIs = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AlignPIsSpecified {
            get {
                return (this.AlignPIs.Count != 0);
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Cant")]
        public System.Collections.Generic.List<Cant> Cant {
            get {
                return this._cant;
            }
            private set {
                this._cant = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CantSpecified {
            get {
                return (this.Cant.Count != 0);
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("StaEquation")]
        public System.Collections.Generic.List<StaEquation> StaEquation {
            get {
                return this._staEquation;
            }
            private set {
                this._staEquation = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool StaEquationSpecified {
            get {
                return (this.StaEquation.Count != 0);
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Profile")]
        public System.Collections.Generic.List<Profile> Profile {
            get {
                return this._profile;
            }
            private set {
                this._profile = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ProfileSpecified {
            get {
                return (this.Profile.Count != 0);
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("CrossSects")]
        public System.Collections.Generic.List<CrossSects> CrossSects {
            get {
                return this._crossSects;
            }
            private set {
                this._crossSects = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CrossSectsSpecified {
            get {
                return (this.CrossSects.Count != 0);
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Superelevation")]
        public System.Collections.Generic.List<Superelevation> Superelevation {
            get {
                return this._superelevation;
            }
            private set {
                this._superelevation = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SuperelevationSpecified {
            get {
                return (this.Superelevation.Count != 0);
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
                return (this.Feature.Count != 0);
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("name")]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings=true)]
        public string Name {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("length")]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings=true)]
        public double Length {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("staStart")]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings=true)]
        public double StaStart {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("desc")]
        public string Desc {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("oID")]
        public string Oid {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("state")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public StateType StateValue {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public bool StateValueSpecified {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public System.Nullable<StateType> State {
            get {
                if ((this.StateValueSpecified == true))
                    return this.StateValue;
                else
                    return null;
            }
            set {
                this.StateValue = value.GetValueOrDefault();
                this.StateValueSpecified = (value != null);
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1181.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.ComponentModel.DescriptionAttribute("A collection of horizontal Alignments")]
    [System.Xml.Serialization.XmlTypeAttribute("Alignments", AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute("Alignments")]
    public class Alignments {
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.Generic.List<Alignment> _alignment;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.Generic.List<Feature> _feature;

        public Alignments()
        {
            this._alignment = new System.Collections.Generic.List<Alignment>();
            this._feature = new System.Collections.Generic.List<Feature>();
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Alignment")]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings=true)]
        public System.Collections.Generic.List<Alignment> Alignment {
            get {
                return this._alignment;
            }
            private set {
                this._alignment = value;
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
                return (this.Feature.Count != 0);
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("desc")]
        public string Desc {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("name")]
        public string Name {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("state")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public StateType StateValue {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public bool StateValueSpecified {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public System.Nullable<StateType> State {
            get {
                if ((this.StateValueSpecified == true))
                    return this.StateValue;
                else
                    return null;
            }
            set {
                this.StateValue = value.GetValueOrDefault();
                this.StateValueSpecified = (value != null);
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1181.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.ComponentModel.DescriptionAttribute("A Single Alignment PI Definition")]
    [System.Xml.Serialization.XmlTypeAttribute("AlignPI", AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute("AlignPI")]
    public class AlignPi {
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.Generic.List<double> _station;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.Generic.List<PointType> _pi;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.Generic.List<InSpiral> _inSpiral;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.Generic.List<Curve1> _curve1;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.Generic.List<ConnSpiral> _connSpiral;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.Generic.List<Curve2> _curve2;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.Generic.List<OutSpiral> _outSpiral;

        public AlignPi() {
            this._station = new System.Collections.Generic.List<double>();
            this._pi = new System.Collections.Generic.List<PointType>();
            this._inSpiral = new System.Collections.Generic.List<InSpiral>();
            this._curve1 = new System.Collections.Generic.List<Curve1>();
            this._connSpiral = new System.Collections.Generic.List<ConnSpiral>();
            this._curve2 = new System.Collections.Generic.List<Curve2>();
            this._outSpiral = new System.Collections.Generic.List<OutSpiral>();
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Station")]
        public System.Collections.Generic.List<double> Station {
            get {
                return this._station;
            }
            private set {
                this._station = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool StationSpecified {
            get {
                return (this.Station.Count != 0);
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
                return (this.Pi.Count != 0);
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("InSpiral")]
        public System.Collections.Generic.List<InSpiral> InSpiral {
            get {
                return this._inSpiral;
            }
            private set {
                this._inSpiral = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool InSpiralSpecified {
            get {
                return (this.InSpiral.Count != 0);
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Curve1")]
        public System.Collections.Generic.List<Curve1> Curve1 {
            get {
                return this._curve1;
            }
            private set {
                this._curve1 = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Curve1Specified {
            get {
                return (this.Curve1.Count != 0);
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("ConnSpiral")]
        public System.Collections.Generic.List<ConnSpiral> ConnSpiral {
            get {
                return this._connSpiral;
            }
            private set {
                this._connSpiral = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ConnSpiralSpecified {
            get {
                return (this.ConnSpiral.Count != 0);
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Curve2")]
        public System.Collections.Generic.List<Curve2> Curve2 {
            get {
                return this._curve2;
            }
            private set {
                this._curve2 = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Curve2Specified {
            get {
                return (this.Curve2.Count != 0);
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("OutSpiral")]
        public System.Collections.Generic.List<OutSpiral> OutSpiral {
            get {
                return this._outSpiral;
            }
            private set {
                this._outSpiral = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool OutSpiralSpecified {
            get {
                return (this.OutSpiral.Count != 0);
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1181.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.ComponentModel.DescriptionAttribute("A sequential list of Alignment PI Definitions")]
    [System.Xml.Serialization.XmlTypeAttribute("AlignPIs", AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute("AlignPIs")]
    public class AlignPIs {
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.Generic.List<AlignPi> _alignPi;

        public AlignPIs() {
            this._alignPi = new System.Collections.Generic.List<AlignPi>();
        }
        
        [System.Xml.Serialization.XmlElementAttribute("AlignPI")]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings=true)]
        public System.Collections.Generic.List<AlignPi> AlignPi {
            get {
                return this._alignPi;
            }
            private set {
                this._alignPi = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1181.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.ComponentModel.DescriptionAttribute("Records the dealing information to allow audit trail between the survey document and the titling system")]
    [System.Xml.Serialization.XmlTypeAttribute("Amendment", AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute("Amendment")]
    public class Amendment {
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.Generic.List<AmendmentItem> _amendmentItem;

        public Amendment() {
            this._amendmentItem = new System.Collections.Generic.List<AmendmentItem>();
        }
        
        [System.Xml.Serialization.XmlElementAttribute("AmendmentItem")]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings=true)]
        public System.Collections.Generic.List<AmendmentItem> AmendmentItem {
            get {
                return this._amendmentItem;
            }
            private set {
                this._amendmentItem = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("dealingNumber")]
        public string DealingNumber {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("amendmentDate", DataType="date")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public System.DateTime AmendmentDateValue {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public bool AmendmentDateValueSpecified {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public System.Nullable<System.DateTime> AmendmentDate {
            get {
                if ((this.AmendmentDateValueSpecified == true))
                    return this.AmendmentDateValue;
                else
                    return null;
            }
            set {
                this.AmendmentDateValue = value.GetValueOrDefault();
                this.AmendmentDateValueSpecified = (value != null);
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("comments")]
        public string Comments {
            get;
            set;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1181.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("AmendmentItem", AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute("AmendmentItem")]
    public class AmendmentItem {
        public AmendmentItem() {
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("elementName")]
        public string ElementName {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("oldName")]
        public string OldName {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("newName")]
        public string NewName {
            get;
            set;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1181.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.ComponentModel.DescriptionAttribute("Annotation is a descriptive string use to describe an action on survey")]
    [System.Xml.Serialization.XmlTypeAttribute("Annotation", AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute("Annotation")]
    public class Annotation {
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.Generic.List<string> _pclRef;
        
        public Annotation() {
            this._pclRef = new System.Collections.Generic.List<string>();
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("type")]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings=true)]
        public string Type {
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
        
        [System.Xml.Serialization.XmlAttributeAttribute("pclRef")]
        public System.Collections.Generic.List<string> PclRef {
            get {
                return this._pclRef;
            }
            private set {
                this._pclRef = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PclRefSpecified {
            get {
                return (this.PclRef.Count != 0);
            }
        }
    }
}
