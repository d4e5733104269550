using System.Collections.Generic;
using System.Xml.Serialization;

namespace LandXML1_2 {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1181.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("CrashData", AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute("CrashData")]
    public class CrashData {
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private List<CrashHistory> _crashHistory;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private List<Feature> _feature;
        
        public CrashData() {
            this._crashHistory = new List<CrashHistory>();
            this._feature = new List<Feature>();
        }
        
        [System.Xml.Serialization.XmlElementAttribute("CrashHistory")]
        public List<CrashHistory> CrashHistory {
            get {
                return this._crashHistory;
            }
            private set {
                this._crashHistory = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CrashHistorySpecified {
            get {
            return (this.CrashHistory.Count != 0);}
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Feature")]
        public List<Feature> Feature {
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
            return (this.Feature.Count != 0);}
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1181.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("CrashHistory", AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute("CrashHistory")]
    public class CrashHistory {
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private List<Feature> _feature;
        
        public CrashHistory() {
            this._feature = new List<Feature>();
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Feature")]
        public List<Feature> Feature {
            get {
                return this._feature;
            }
            private set {
                this._feature = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool FeatureSpecified
        {
            get {
                return (this.Feature.Count != 0);
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("year", DataType="date")]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public System.DateTime YearValue { get; set; }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public bool YearValueSpecified { get; set; }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public System.DateTime? Year {
            get {
                if ((this.YearValueSpecified == true)) {
                    return this.YearValue;
                }
                else {
                    return new System.Nullable<System.DateTime>();
                }
            }
            set {
                this.YearValue = value.GetValueOrDefault();
                this.YearValueSpecified = value.HasValue;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("location-1")]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public double Location1Value { get; set; }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public bool Location1ValueSpecified { get; set; }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public double? Location1 {
            get {
                if ((this.Location1ValueSpecified == true)) {
                    return this.Location1Value;
                }
                else {
                    return new System.Nullable<double>();
                }
            }
            set {
                this.Location1Value = value.GetValueOrDefault();
                this.Location1ValueSpecified = value.HasValue;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("location-2")]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public double Location2Value { get; set; }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public bool Location2ValueSpecified { get; set; }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public double? Location2 {
            get {
                if ((this.Location2ValueSpecified == true)) {
                    return this.Location2Value;
                }
                else {
                    return new System.Nullable<double>();
                }
            }
            set {
                this.Location2Value = value.GetValueOrDefault();
                this.Location2ValueSpecified = value.HasValue;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("severity")]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public CrashSeverityType SeverityValue { get; set; }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public bool SeverityValueSpecified { get; set; }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public CrashSeverityType? Severity {
            get {
                if ((this.SeverityValueSpecified == true)) {
                    return this.SeverityValue;
                }
                else {
                    return new System.Nullable<CrashSeverityType>();
                }
            }
            set {
                this.SeverityValue = value.GetValueOrDefault();
                this.SeverityValueSpecified = value.HasValue;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("intersectionRelation")]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public CrashIntersectionRelation IntersectionRelationValue { get; set; }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public bool IntersectionRelationValueSpecified { get; set; }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public CrashIntersectionRelation? IntersectionRelation {
            get {
                if ((this.IntersectionRelationValueSpecified == true)) {
                    return this.IntersectionRelationValue;
                }
                else {
                    return new System.Nullable<CrashIntersectionRelation>();
                }
            }
            set {
                this.IntersectionRelationValue = value.GetValueOrDefault();
                this.IntersectionRelationValueSpecified = value.HasValue;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("intersectionLocation")]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public double IntersectionLocationValue { get; set; }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public bool IntersectionLocationValueSpecified { get; set; }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public double? IntersectionLocation {
            get {
                if ((this.IntersectionLocationValueSpecified == true)) {
                    return this.IntersectionLocationValue;
                }
                else {
                    return new System.Nullable<double>();
                }
            }
            set {
                this.IntersectionLocationValue = value.GetValueOrDefault();
                this.IntersectionLocationValueSpecified = value.HasValue;
            }
        }
    }
}
