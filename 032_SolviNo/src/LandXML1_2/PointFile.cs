namespace LandXML1_2
{
    using System.Xml.Serialization;
    using System;
    using System.ComponentModel;
    using System.ComponentModel.DataAnnotations;
    
    [Description("A reference to an external file containing point information. The format of the information is defined by the order and delimeter attributes.")]
    [XmlTypeAttribute(AnonymousType = true)]
    [XmlRootAttribute("PointFile")]
    [Serializable()]
    [DesignerCategory("code")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1181.0")]
    public class PointFile {
            
        [XmlAttributeAttribute("fileName")]
        [Required(AllowEmptyStrings = true)]
        public string FileName {
            get;
            set;
        }
        
        [XmlAttributeAttribute("fileType")]
        [Required(AllowEmptyStrings = true)]
        public string FileType {
            get;
            set;
        }
        
        [XmlAttributeAttribute("fileFormat")]
        [Required(AllowEmptyStrings = true)]
        public string FileFormat {
            get;
            set;
        }
    }
}
