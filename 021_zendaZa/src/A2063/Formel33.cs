namespace A2063
{
    using System.Xml.Serialization;


    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1164.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.oenorm.at/schema/A2063/2021-03-01", TypeName = "Formel33")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class Formel33
    {
        public Formel33()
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
        [XmlElement("c")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings = true)]
        public FormelwertType C { get; set; }

        /// <remarks/>
        [XmlElement("d")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings = true)]
        public FormelwertType D { get; set; }

        /// <remarks/>
        [XmlElement("a2")]
        public FormelwertType A2 { get; set; }

        /// <remarks/>
        [XmlElement("b2")]
        public FormelwertType B2 { get; set; }

        /// <remarks/>
        [XmlElement("c2")]
        public FormelwertType C2 { get; set; }

        /// <remarks/>
        [XmlElement("d2")]
        public FormelwertType D2 { get; set; }
    }
}
