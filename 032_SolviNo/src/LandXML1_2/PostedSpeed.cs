namespace LandXML1_2
{
    using System.Xml.Serialization;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.ComponentModel.DataAnnotations;
    
    [Serializable()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1181.0")]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(AnonymousType=true)]
    [XmlRootAttribute("PostedSpeed")]
    public class PostedSpeed {
        
        [XmlIgnore()]
        private System.Collections.Generic.List<Feature> _feature;
        
        public PostedSpeed()
        {
            this._feature = new System.Collections.Generic.List<Feature>();
        }
    
        [XmlElement("Feature")]
        public System.Collections.Generic.List<Feature> Feature {
            get
            {
                return this._feature;
            }
           private set
            {
                this._feature = value;
            }
        }

        [XmlIgnore()]
        public bool FeatureSpecified
        {
            get { return this.Feature.Count != 0; }
        }
        
        [EditorBrowsableAttribute(EditorBrowsableState.Never)]
        [XmlAttributeAttribute("staStart")]
        public double StaStartValue {
            get;
            set;
        }
        
        [EditorBrowsableAttribute(EditorBrowsableState.Never)]
        [XmlIgnoreAttribute()]
        public bool StaStartValueSpecified {
            get;
            set;
        }
        
        [XmlIgnoreAttribute()]
        public double? StaStart {
            get {
                if (this.StaStartValueSpecified)
                    return this.StaStartValue;
                else
                    return null;
            }
            set {
                this.StaStartValue = value.GetValueOrDefault();
                this.StaStartValueSpecified = value.HasValue;
            }
        }
        
        [EditorBrowsableAttribute(EditorBrowsableState.Never)]
        [XmlAttributeAttribute("staEnd")]
        public double StaEndValue {
            get;
            set;
        }
        
        [EditorBrowsableAttribute(EditorBrowsableState.Never)]
        [XmlIgnoreAttribute()]
        public bool StaEndValueSpecified {
            get;
            set;
        }
        
        [XmlIgnoreAttribute()]
        public double? StaEnd {
            get {
                if (this.StaEndValueSpecified)
                    return this.StaEndValue;
                else
                    return null;
            }
            set {
                this.StaEndValue = value.GetValueOrDefault();
                this.StaEndValueSpecified = value.HasValue;
            }
        }
        
        [EditorBrowsableAttribute(EditorBrowsableState.Never)]
        [XmlAttributeAttribute("sideofRoad")]
        public SideofRoadType SideofRoadValue {
            get;
            set;
        }
        
        [EditorBrowsableAttribute(EditorBrowsableState.Never)]
        [XmlIgnoreAttribute()]
        public bool SideofRoadValueSpecified {
            get;
            set;
        }
        
        [XmlIgnoreAttribute()]
        public SideofRoadType? SideofRoad {
            get {
                if (this.SideofRoadValueSpecified)
                    return this.SideofRoadValue;
                else
                    return null;
            }
            set {
                this.SideofRoadValue = value.GetValueOrDefault();
                this.SideofRoadValueSpecified = value.HasValue;
            }
        }
        
        [EditorBrowsableAttribute(EditorBrowsableState.Never)]
        [XmlAttributeAttribute("speedLimit")]
        public double SpeedLimitValue {
            get;
            set;
        }
        
        [EditorBrowsableAttribute(EditorBrowsableState.Never)]
        [XmlIgnoreAttribute()]
        public bool SpeedLimitValueSpecified {
            get;
            set;
        }
        
        [XmlIgnoreAttribute()]
        public double? SpeedLimit {
            get {
                if (this.SpeedLimitValueSpecified)
                    return this.SpeedLimitValue;
                else
                    return null;
            }
            set {
                this.SpeedLimitValue = value.GetValueOrDefault();
                this.SpeedLimitValueSpecified = value.HasValue;
            }
        }
    }
}
