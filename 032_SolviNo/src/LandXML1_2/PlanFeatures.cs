namespace LandXML1_2
{
    using System.Xml.Serialization;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.ComponentModel.DataAnnotations;
    
    [Description("A collection of planimetric features not otherwise defined by the schema, such as building footprints, guard rails, tree lines, lightpoles or signage. Typically a PlanFeatures element will contain a collection of similar items.")]
    [SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1181.0")]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(AnonymousType=true)]
    [XmlRootAttribute("PlanFeatures")]
    public class PlanFeatures {
        
        [XmlIgnore()]
        private System.Collections.Generic.List<PlanFeature> _planFeature;
        
        [XmlIgnore()]
        private System.Collections.Generic.List<Feature> _feature;
        
        public PlanFeatures()
        {
            this._planFeature = new List<PlanFeature>();
            this._feature = new System.Collections.Generic.List<Feature>();
        }
    
        [XmlElement("PlanFeature")]
        [Required(AllowEmptyStrings = true)]
        public System.Collections.Generic.List<PlanFeature> PlanFeature {
            get
            {
                return this._planFeature;
            }
            private set
            {
                this._planFeature = value;
            }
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
