namespace A2063
{
    using System.Xml.Serialization;


    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1164.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.oenorm.at/schema/A2063/2021-03-01", TypeName = "Formel50")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class Formel50
    {
        public Formel50()
        { }
        public Formel50(double a, double b, double c)
        {
            A = new FormelwertType(a);
            B = new FormelwertType(b);
            C = new FormelwertType(c);
        }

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
        [XmlElement("Multi")]
        public FormelwertType Multi { get; set; }
        public double GetResult()
        {
            return 0.25 * System.Math.Sqrt((2 * A.Value * A.Value * B.Value * B.Value) + (2 * B.Value * B.Value * C.Value * C.Value) + (2 * C.Value * C.Value * A.Value * A.Value) - (A.Value * A.Value * A.Value * A.Value) - (B.Value * B.Value * B.Value * B.Value) - (C.Value * C.Value * C.Value * C.Value));
        }
    }
}
