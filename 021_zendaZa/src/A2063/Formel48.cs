namespace A2063
{
    using System.Xml.Serialization;


    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1164.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.oenorm.at/schema/A2063/2021-03-01", TypeName = "Formel48")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class Formel48
    {
        public Formel48()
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
        [XmlElement("z1")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings = true)]
        public FormelwertType Z1 { get; set; }

        /// <remarks/>
        [XmlElement("z2")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings = true)]
        public FormelwertType Z2 { get; set; }

        /// <remarks/>
        [XmlElement("z3")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings = true)]
        public FormelwertType Z3 { get; set; }

        /// <remarks/>
        [XmlElement("Multi")]
        public FormelwertType Multi { get; set; }
    }
}
