using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Xml.Serialization;

namespace A2063 {
    [Serializable]
    [DesignerCategory("code")]
    [XmlType("Formel53", Namespace = "http://www.oenorm.at/schema/A2063/2021-03-01")]
    [GeneratedCode("XmlSchemaClassGenerator", "2.1.1164.0")]
    public class Formel53
    {
        [Required(AllowEmptyStrings = true)]
        [XmlElement("H")]
        public FormelwertType H { get; set; }
        [Required(AllowEmptyStrings = true)]
        [XmlElement("a")]
        public FormelwertType A { get; set; }
        [Required(AllowEmptyStrings = true)]
        [XmlElement("b")]
        public FormelwertType B { get; set; }
        [Required(AllowEmptyStrings = true)]
        [XmlElement("c")]
        public FormelwertType C { get; set; }
        [XmlElement("a2")]
        public FormelwertType A2 { get; set; }
        [XmlElement("b2")]
        public FormelwertType B2 { get; set; }
        [XmlElement("c2")]
        public FormelwertType C2 { get; set; }
        [XmlElement("Multi")]
        public FormelwertType Multi { get; set; }
    }

    [Serializable]
    [DesignerCategory("code")]
    [XmlType("Formel56", Namespace = "http://www.oenorm.at/schema/A2063/2021-03-01")]
    [GeneratedCode("XmlSchemaClassGenerator", "2.1.1164.0")]
    public class Formel56
    {
        [Required(AllowEmptyStrings = true)]
        [XmlElement("a")]
        public FormelwertType A { get; set; }
        [Required(AllowEmptyStrings = true)]
        [XmlElement("b")]
        public FormelwertType B { get; set; }
        [Required(AllowEmptyStrings = true)]
        [XmlElement("c")]
        public FormelwertType C { get; set; }
        [Required(AllowEmptyStrings = true)]
        [XmlElement("H1")]
        public FormelwertType H1 { get; set; }
        [Required(AllowEmptyStrings = true)]
        [XmlElement("H2")]
        public FormelwertType H2 { get; set; }
        [Required(AllowEmptyStrings = true)]
        [XmlElement("H3")]
        public FormelwertType H3 { get; set; }
        [XmlElement("Multi")]
        public FormelwertType Multi { get; set; }
    }

    [Serializable]
    [DesignerCategory("code")]
    [XmlType("Formel57", Namespace = "http://www.oenorm.at/schema/A2063/2021-03-01")]
    [GeneratedCode("XmlSchemaClassGenerator", "2.1.1164.0")]
    public class Formel57
    {
        [Required(AllowEmptyStrings = true)]
        [XmlElement("Hs")]
        public FormelwertType Hs { get; set; }
        [Required(AllowEmptyStrings = true)]
        [XmlElement("a")]
        public FormelwertType A { get; set; }
        [Required(AllowEmptyStrings = true)]
        [XmlElement("b")]
        public FormelwertType B { get; set; }
        [Required(AllowEmptyStrings = true)]
        [XmlElement("c")]
        public FormelwertType C { get; set; }
        [XmlElement("Multi")]
        public FormelwertType Multi { get; set; }
    }

    [Serializable]
    [DesignerCategory("code")]
    [XmlType("Formel58", Namespace = "http://www.oenorm.at/schema/A2063/2021-03-01")]
    [GeneratedCode("XmlSchemaClassGenerator", "2.1.1164.0")]
    public class Formel58
    {
        [Required(AllowEmptyStrings = true)]
        [XmlElement("a")]
        public FormelwertType A { get; set; }
        [Required(AllowEmptyStrings = true)]
        [XmlElement("b")]
        public FormelwertType B { get; set; }
        [Required(AllowEmptyStrings = true)]
        [XmlElement("c")]
        public FormelwertType C { get; set; }
        [Required(AllowEmptyStrings = true)]
        [XmlElement("z1")]
        public FormelwertType Z1 { get; set; }
        [Required(AllowEmptyStrings = true)]
        [XmlElement("z2")]
        public FormelwertType Z2 { get; set; }
        [Required(AllowEmptyStrings = true)]
        [XmlElement("z3")]
        public FormelwertType Z3 { get; set; }
        [XmlElement("Multi")]
        public FormelwertType Multi { get; set; }
    }

    [Serializable]
    [DesignerCategory("code")]
    [XmlType("Formel59", Namespace = "http://www.oenorm.at/schema/A2063/2021-03-01")]
    [GeneratedCode("XmlSchemaClassGenerator", "2.1.1164.0")]
    public class Formel59
    {
        [Required(AllowEmptyStrings = true)]
        [XmlElement("a")]
        public FormelwertType A { get; set; }
        [Required(AllowEmptyStrings = true)]
        [XmlElement("b")]
        public FormelwertType B { get; set; }
        [Required(AllowEmptyStrings = true)]
        [XmlElement("c")]
        public FormelwertType C { get; set; }
        [Required(AllowEmptyStrings = true)]
        [XmlElement("zs")]
        public FormelwertType Zs { get; set; }
        [Required(AllowEmptyStrings = true)]
        [XmlElement("z_s")]
        public FormelwertType ZS { get; set; }
        [XmlElement("Multi")]
        public FormelwertType Multi { get; set; }
    }

    [Serializable]
    [DesignerCategory("code")]
    [XmlType("Formel60", Namespace = "http://www.oenorm.at/schema/A2063/2021-03-01")]
    [GeneratedCode("XmlSchemaClassGenerator", "2.1.1164.0")]
    public class Formel60
    {
        [Required(AllowEmptyStrings = true)]
        [XmlElement("a")]
        public FormelwertType A { get; set; }
        [Required(AllowEmptyStrings = true)]
        [XmlElement("b")]
        public FormelwertType B { get; set; }
        [Required(AllowEmptyStrings = true)]
        [XmlElement("Gamma")]
        public WinkelwertType Gamma { get; set; }
        [XmlElement("Multi")]
        public FormelwertType Multi { get; set; }
    }

    [Serializable]
    [DesignerCategory("code")]
    [XmlType("winkelwert.type", Namespace = "http://www.oenorm.at/schema/A2063/2021-03-01")]
    [GeneratedCode("XmlSchemaClassGenerator", "2.1.1164.0")]
    public class WinkelwertType
    {
        [XmlText]
        public double Value { get; set; }
        [Required(AllowEmptyStrings = true)]
        [XmlAttribute("winkeleh")]
        public WinkelwertTypeWinkeleh Winkeleh { get; set; }
        [RegularExpression("[A-Za-z_][0-9A-Za-z_]*")]
        [XmlAttribute("varref")]
        [MaxLength(30)]
        [MinLength(1)]
        public string Varref { get; set; }
    }

    [Serializable]
    [DesignerCategory("code")]
    [XmlType("Formel61", Namespace = "http://www.oenorm.at/schema/A2063/2021-03-01")]
    [GeneratedCode("XmlSchemaClassGenerator", "2.1.1164.0")]
    public class Formel61
    {
        [Required(AllowEmptyStrings = true)]
        [XmlElement("H")]
        public FormelwertType H { get; set; }
        [Required(AllowEmptyStrings = true)]
        [XmlElement("a")]
        public FormelwertType A { get; set; }
        [Required(AllowEmptyStrings = true)]
        [XmlElement("b")]
        public FormelwertType B { get; set; }
        [Required(AllowEmptyStrings = true)]
        [XmlElement("Gamma")]
        public WinkelwertType Gamma { get; set; }
        [XmlElement("Multi")]
        public FormelwertType Multi { get; set; }
    }

    [Serializable]
    [DesignerCategory("code")]
    [XmlType("Formel62", Namespace = "http://www.oenorm.at/schema/A2063/2021-03-01")]
    [GeneratedCode("XmlSchemaClassGenerator", "2.1.1164.0")]
    public class Formel62
    {
        [Required(AllowEmptyStrings = true)]
        [XmlElement("H")]
        public FormelwertType H { get; set; }
        [Required(AllowEmptyStrings = true)]
        [XmlElement("a")]
        public FormelwertType A { get; set; }
        [Required(AllowEmptyStrings = true)]
        [XmlElement("b")]
        public FormelwertType B { get; set; }
        [Required(AllowEmptyStrings = true)]
        [XmlElement("Gamma")]
        public WinkelwertType Gamma { get; set; }
        [XmlElement("Multi")]
        public FormelwertType Multi { get; set; }
    }

    [Serializable]
    [DesignerCategory("code")]
    [XmlType("Formel63", Namespace = "http://www.oenorm.at/schema/A2063/2021-03-01")]
    [GeneratedCode("XmlSchemaClassGenerator", "2.1.1164.0")]
    public class Formel63
    {
        [Required(AllowEmptyStrings = true)]
        [XmlElement("H")]
        public FormelwertType H { get; set; }
        [Required(AllowEmptyStrings = true)]
        [XmlElement("a")]
        public FormelwertType A { get; set; }
        [Required(AllowEmptyStrings = true)]
        [XmlElement("b")]
        public FormelwertType B { get; set; }
        [Required(AllowEmptyStrings = true)]
        [XmlElement("Gamma")]
        public WinkelwertType Gamma { get; set; }
        [XmlElement("a2")]
        public FormelwertType A2 { get; set; }
        [XmlElement("b2")]
        public FormelwertType B2 { get; set; }
        [XmlElement("Multi")]
        public FormelwertType Multi { get; set; }
    }

    [Serializable]
    [DesignerCategory("code")]
    [XmlType("Formel66", Namespace = "http://www.oenorm.at/schema/A2063/2021-03-01")]
    [GeneratedCode("XmlSchemaClassGenerator", "2.1.1164.0")]
    public class Formel66
    {
        [Required(AllowEmptyStrings = true)]
        [XmlElement("a")]
        public FormelwertType A { get; set; }
        [Required(AllowEmptyStrings = true)]
        [XmlElement("b")]
        public FormelwertType B { get; set; }
        [Required(AllowEmptyStrings = true)]
        [XmlElement("Gamma")]
        public WinkelwertType Gamma { get; set; }
        [Required(AllowEmptyStrings = true)]
        [XmlElement("H1")]
        public FormelwertType H1 { get; set; }
        [Required(AllowEmptyStrings = true)]
        [XmlElement("H2")]
        public FormelwertType H2 { get; set; }
        [Required(AllowEmptyStrings = true)]
        [XmlElement("H3")]
        public FormelwertType H3 { get; set; }
        [XmlElement("Multi")]
        public FormelwertType Multi { get; set; }
    }

    [Serializable]
    [DesignerCategory("code")]
    [XmlType("Formel67", Namespace = "http://www.oenorm.at/schema/A2063/2021-03-01")]
    [GeneratedCode("XmlSchemaClassGenerator", "2.1.1164.0")]
    public class Formel67
    {
        [Required(AllowEmptyStrings = true)]
        [XmlElement("Hs")]
        public FormelwertType Hs { get; set; }
        [Required(AllowEmptyStrings = true)]
        [XmlElement("a")]
        public FormelwertType A { get; set; }
        [Required(AllowEmptyStrings = true)]
        [XmlElement("b")]
        public FormelwertType B { get; set; }
        [Required(AllowEmptyStrings = true)]
        [XmlElement("Gamma")]
        public WinkelwertType Gamma { get; set; }
        [XmlElement("Multi")]
        public FormelwertType Multi { get; set; }
    }

    [Serializable]
    [DesignerCategory("code")]
    [XmlType("Formel68", Namespace = "http://www.oenorm.at/schema/A2063/2021-03-01")]
    [GeneratedCode("XmlSchemaClassGenerator", "2.1.1164.0")]
    public class Formel68
    {
        [Required(AllowEmptyStrings = true)]
        [XmlElement("a")]
        public FormelwertType A { get; set; }
        [Required(AllowEmptyStrings = true)]
        [XmlElement("b")]
        public FormelwertType B { get; set; }
        [Required(AllowEmptyStrings = true)]
        [XmlElement("Gamma")]
        public WinkelwertType Gamma { get; set; }
        [Required(AllowEmptyStrings = true)]
        [XmlElement("z1")]
        public FormelwertType Z1 { get; set; }
        [Required(AllowEmptyStrings = true)]
        [XmlElement("z2")]
        public FormelwertType Z2 { get; set; }
        [Required(AllowEmptyStrings = true)]
        [XmlElement("z3")]
        public FormelwertType Z3 { get; set; }
        [XmlElement("Multi")]
        public FormelwertType Multi { get; set; }
    }

    [Serializable]
    [DesignerCategory("code")]
    [XmlType("Formel69", Namespace = "http://www.oenorm.at/schema/A2063/2021-03-01")]
    [GeneratedCode("XmlSchemaClassGenerator", "2.1.1164.0")]
    public class Formel69
    {
        [Required(AllowEmptyStrings = true)]
        [XmlElement("a")]
        public FormelwertType A { get; set; }
        [Required(AllowEmptyStrings = true)]
        [XmlElement("b")]
        public FormelwertType B { get; set; }
        [Required(AllowEmptyStrings = true)]
        [XmlElement("Gamma")]
        public WinkelwertType Gamma { get; set; }
        [Required(AllowEmptyStrings = true)]
        [XmlElement("zs")]
        public FormelwertType Zs { get; set; }
        [Required(AllowEmptyStrings = true)]
        [XmlElement("z_s")]
        public FormelwertType ZS { get; set; }
        [XmlElement("Multi")]
        public FormelwertType Multi { get; set; }
    }

    [Serializable]
    [DesignerCategory("code")]
    [XmlType("Formel70", Namespace = "http://www.oenorm.at/schema/A2063/2021-03-01")]
    [GeneratedCode("XmlSchemaClassGenerator", "2.1.1164.0")]
    public class Formel70
    {
        [Required(AllowEmptyStrings = true)]
        [XmlElement("a")]
        public FormelwertType A { get; set; }
        [Required(AllowEmptyStrings = true)]
        [XmlElement("b")]
        public FormelwertType B { get; set; }
        [Required(AllowEmptyStrings = true)]
        [XmlElement("Alpha")]
        public WinkelwertType Alpha { get; set; }
        [XmlElement("Multi")]
        public FormelwertType Multi { get; set; }
    }

    [Serializable]
    [DesignerCategory("code")]
    [XmlType("Formel71", Namespace = "http://www.oenorm.at/schema/A2063/2021-03-01")]
    [GeneratedCode("XmlSchemaClassGenerator", "2.1.1164.0")]
    public class Formel71
    {
        [Required(AllowEmptyStrings = true)]
        [XmlElement("H")]
        public FormelwertType H { get; set; }
        [Required(AllowEmptyStrings = true)]
        [XmlElement("a")]
        public FormelwertType A { get; set; }
        [Required(AllowEmptyStrings = true)]
        [XmlElement("b")]
        public FormelwertType B { get; set; }
        [Required(AllowEmptyStrings = true)]
        [XmlElement("Alpha")]
        public WinkelwertType Alpha { get; set; }
        [XmlElement("Multi")]
        public FormelwertType Multi { get; set; }
    }

    [Serializable]
    [DesignerCategory("code")]
    [XmlType("Formel72", Namespace = "http://www.oenorm.at/schema/A2063/2021-03-01")]
    [GeneratedCode("XmlSchemaClassGenerator", "2.1.1164.0")]
    public class Formel72
    {
        [Required(AllowEmptyStrings = true)]
        [XmlElement("H")]
        public FormelwertType H { get; set; }
        [Required(AllowEmptyStrings = true)]
        [XmlElement("a")]
        public FormelwertType A { get; set; }
        [Required(AllowEmptyStrings = true)]
        [XmlElement("b")]
        public FormelwertType B { get; set; }
        [Required(AllowEmptyStrings = true)]
        [XmlElement("Alpha")]
        public WinkelwertType Alpha { get; set; }
        [XmlElement("Multi")]
        public FormelwertType Multi { get; set; }
    }

    [Serializable]
    [XmlType("Formel73", Namespace = "http://www.oenorm.at/schema/A2063/2021-03-01")]
    [DesignerCategory("code")]
    [GeneratedCode("XmlSchemaClassGenerator", "2.1.1164.0")]
    public class Formel73
    {
        [Required(AllowEmptyStrings = true)]
        [XmlElement("H")]
        public FormelwertType H { get; set; }
        [Required(AllowEmptyStrings = true)]
        [XmlElement("a")]
        public FormelwertType A { get; set; }
        [Required(AllowEmptyStrings = true)]
        [XmlElement("b")]
        public FormelwertType B { get; set; }
        [Required(AllowEmptyStrings = true)]
        [XmlElement("Alpha")]
        public WinkelwertType Alpha { get; set; }
        [XmlElement("a2")]
        public FormelwertType A2 { get; set; }
        [XmlElement("b2")]
        public FormelwertType B2 { get; set; }
        [XmlElement("Multi")]
        public FormelwertType Multi { get; set; }
    }

    [Serializable]
    [XmlType("Formel76", Namespace = "http://www.oenorm.at/schema/A2063/2021-03-01")]
    [DesignerCategory("code")]
    [GeneratedCode("XmlSchemaClassGenerator", "2.1.1164.0")]
    public class Formel76
    {
        [Required(AllowEmptyStrings = true)]
        [XmlElement("a")]
        public FormelwertType A { get; set; }
        [Required(AllowEmptyStrings = true)]
        [XmlElement("b")]
        public FormelwertType B { get; set; }
        [Required(AllowEmptyStrings = true)]
        [XmlElement("Alpha")]
        public WinkelwertType Alpha { get; set; }
        [Required(AllowEmptyStrings = true)]
        [XmlElement("H1")]
        public FormelwertType H1 { get; set; }
        [Required(AllowEmptyStrings = true)]
        [XmlElement("H2")]
        public FormelwertType H2 { get; set; }
        [Required(AllowEmptyStrings = true)]
        [XmlElement("H3")]
        public FormelwertType H3 { get; set; }
        [XmlElement("Multi")]
        public FormelwertType Multi { get; set; }
    }

    [Serializable]
    [XmlType("Formel77", Namespace = "http://www.oenorm.at/schema/A2063/2021-03-01")]
    [DesignerCategory("code")]
    [GeneratedCode("XmlSchemaClassGenerator", "2.1.1164.0")]
    public class Formel77
    {
        [Required(AllowEmptyStrings = true)]
        [XmlElement("Hs")]
        public FormelwertType Hs { get; set; }
        [Required(AllowEmptyStrings = true)]
        [XmlElement("a")]
        public FormelwertType A { get; set; }
        [Required(AllowEmptyStrings = true)]
        [XmlElement("b")]
        public FormelwertType B { get; set; }
        [Required(AllowEmptyStrings = true)]
        [XmlElement("Alpha")]
        public WinkelwertType Alpha { get; set; }
        [XmlElement("Multi")]
        public FormelwertType Multi { get; set; }
    }

    [Serializable]
    [XmlType("Formel78", Namespace = "http://www.oenorm.at/schema/A2063/2021-03-01")]
    [DesignerCategory("code")]
    [GeneratedCode("XmlSchemaClassGenerator", "2.1.1164.0")]
    public class Formel78
    {
        [Required(AllowEmptyStrings = true)]
        [XmlElement("a")]
        public FormelwertType A { get; set; }
        [Required(AllowEmptyStrings = true)]
        [XmlElement("b")]
        public FormelwertType B { get; set; }
        [Required(AllowEmptyStrings = true)]
        [XmlElement("Alpha")]
        public WinkelwertType Alpha { get; set; }
        [Required(AllowEmptyStrings = true)]
        [XmlElement("z1")]
        public FormelwertType Z1 { get; set; }
        [Required(AllowEmptyStrings = true)]
        [XmlElement("z2")]
        public FormelwertType Z2 { get; set; }
        [Required(AllowEmptyStrings = true)]
        [XmlElement("z3")]
        public FormelwertType Z3 { get; set; }
        [XmlElement("Multi")]
        public FormelwertType Multi { get; set; }
    }
}
