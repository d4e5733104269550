namespace A2063
{
    using System.Xml.Serialization;


    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1164.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.oenorm.at/schema/A2063/2021-03-01", TypeName = "Formel27")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class Formel27
    {
        public Formel27()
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
        [XmlElement("c")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings = true)]
        public FormelwertType C { get; set; }

        /// <remarks/>
        [XmlElement("a2")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings = true)]
        public FormelwertType A2 { get; set; }

        /// <remarks/>
        [XmlElement("c2")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings = true)]
        public FormelwertType C2 { get; set; }

        /// <remarks/>
        [XmlElement("h2")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings = true)]
        public FormelwertType H2 { get; set; }

        /// <remarks/>
        [XmlElement("Multi")]
        public FormelwertType Multi { get; set; }
    }
}
