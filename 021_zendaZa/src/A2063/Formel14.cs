namespace A2063
{
    using System.Xml.Serialization;


    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1164.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.oenorm.at/schema/A2063/2021-03-01", TypeName = "Formel14")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class Formel14
    {
        public Formel14()
        { }
        /// <remarks/>
        [XmlElement("H")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings = true)]
        public FormelwertType H { get; set; }

        /// <remarks/>
        [XmlElement("a")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings = true)]
        public FormelwertType A { get; set; }

        /// <remarks/>
        [XmlElement("b")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings = true)]
        public FormelwertType B { get; set; }

        /// <remarks/>
        [XmlElement("a2")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings = true)]
        public FormelwertType A2 { get; set; }

        /// <remarks/>
        [XmlElement("Multi")]
        public FormelwertType Multi { get; set; }
    }
}
