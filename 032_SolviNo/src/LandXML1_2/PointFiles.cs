namespace LandXML1_2
{
    using System.Xml.Serialization;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.ComponentModel.DataAnnotations;
    
    [Description("The collection of external point files that were used to define the surface. Use is optional.")]
    [Serializable()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1181.0")]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(AnonymousType=true)]
    [XmlRootAttribute("PointFiles")]
    public class PointFiles {
        
        [XmlIgnore()]
        private System.Collections.Generic.List<PointFile> _pointFile;
        
        [XmlIgnore()]
        private System.Collections.Generic.List<Feature> _feature;

        public PointFiles()
        {
            this._pointFile = new System.Collections.Generic.List<PointFile>();
            this._feature = new System.Collections.Generic.List<Feature>();
        }
    
        [XmlElement("PointFile")]
        [Required(AllowEmptyStrings = true)]
        public System.Collections.Generic.List<PointFile> PointFile {
            get
            {
                return this._pointFile;
            }
            private set
            {
                this._pointFile = value;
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
    }
}
