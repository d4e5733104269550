namespace A2063
{
    using System.Xml.Serialization;


    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1164.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.oenorm.at/schema/A2063/2021-03-01", TypeName = "Formel49")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class Formel49
    {
        public Formel49()
        { }

        /// <remarks/>
        [XmlElement("g")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings = true)]
        public FormelwertType G { get; set; }

        /// <remarks/>
        [XmlElement("h")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings = true)]
        public FormelwertType H { get; set; }

        /// <remarks/>
        [XmlElement("zs")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings = true)]
        public FormelwertType Zs { get; set; }

        /// <remarks/>
        [XmlElement("z_s")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings = true)]
        public FormelwertType ZS { get; set; }

        /// <remarks/>
        [XmlElement("Multi")]
        public FormelwertType Multi { get; set; }
    }
}
