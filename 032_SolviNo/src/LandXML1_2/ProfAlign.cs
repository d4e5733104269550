namespace LandXML1_2
{
    using System.Xml.Serialization;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.ComponentModel.DataAnnotations;
    
    [Description("The \"ProfAlign\" element will typically represent a proposed vertical alignment for a profile. It is defined by a sequential series of any combination of the four \"PVI\" element types.")]
    [SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1181.0")]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(AnonymousType=true)]
    [XmlRootAttribute("ProfAlign")]
    public class ProfAlign {
        
        [XmlIgnore()]
        private System.Collections.Generic.List<Feature> _feature;
        
        public ProfAlign()
        {
            this.Elements = new System.Collections.Generic.List<object>();
            this._feature = new System.Collections.Generic.List<Feature>();
        }
    
        [XmlElement("CircCurve", typeof(CircCurve))]
        [XmlElement("ParaCurve", typeof(ParaCurve))]
        [XmlElement("UnsymParaCurve", typeof(UnsymParaCurve))]
        [XmlElement("PVI", typeof(Pvi))]
        public System.Collections.Generic.List<object> Elements {
            get;
            set;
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
        
        [XmlAttributeAttribute("name")]
        [Required(AllowEmptyStrings = true)]
        public string Name {
            get;
            set;
        }
        
        [XmlAttributeAttribute("desc")]
        public string Desc {
            get;
            set;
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
