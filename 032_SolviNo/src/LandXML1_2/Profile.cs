namespace LandXML1_2
{
    using System.Xml.Serialization;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.ComponentModel.DataAnnotations;
    
    [Description("A profile or long section")]
    [Serializable()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1181.0")]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(AnonymousType=true)]
    [XmlRootAttribute("Profile")]
    public class Profile {
        
        [XmlIgnore()]
        private System.Collections.Generic.List<ProfSurf> _profSurf;
        
        [XmlIgnore()]
        private System.Collections.Generic.List<ProfAlign> _profAlign;
        
        [XmlIgnore()]
        private System.Collections.Generic.List<Feature> _feature;
        
        public Profile()
        {
            this._profSurf = new System.Collections.Generic.List<ProfSurf>();
            this._profAlign = new System.Collections.Generic.List<ProfAlign>();
            this._feature = new System.Collections.Generic.List<Feature>();
        }
    
        [XmlElement("ProfSurf")]
        public System.Collections.Generic.List<ProfSurf> ProfSurf {
            get
            {
                return this._profSurf;
            }
            private set
            {
                this._profSurf = value;
            }
        }

        [XmlIgnore()]
        public bool ProfSurfSpecified
        {
            get { return this.ProfSurf.Count != 0; }
        }
        
        [XmlElement("ProfAlign")]
        public System.Collections.Generic.List<ProfAlign> ProfAlign {
            get
            {
                return this._profAlign;
            }
            private set
            {
                this._profAlign = value;
            }
        }

        [XmlIgnore()]
        public bool ProfAlignSpecified
        {
            get { return this.ProfAlign.Count != 0; }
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

        [XmlAttributeAttribute("desc")]
        public string Desc {
            get;
            set;
        }
        
        [XmlAttributeAttribute("name")]
        public string Name {
            get;
            set;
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
        [XmlAttributeAttribute("state")]
        public StateType StateValue {
            get;
            set;
        }
        
        [EditorBrowsableAttribute(EditorBrowsableState.Never)]
        [XmlIgnoreAttribute()]
        public bool StateValueSpecified {
            get;
            set;
        }
        
        [XmlIgnoreAttribute()]
        public StateType? State {
            get {
                if (this.StateValueSpecified)
                    return this.StateValue;
                else
                    return null;
            }
            set {
                this.StateValue = value.GetValueOrDefault();
                this.StateValueSpecified = value.HasValue;
            }
        }
    }
}
