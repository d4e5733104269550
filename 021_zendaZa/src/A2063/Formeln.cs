namespace A2063 {
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1164.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute("Formel560", Namespace="http://www.oenorm.at/schema/A2063/2021-03-01")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class Formel560 {
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("a")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
        public FormelwertType A {
            get;
            set;
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("b")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
        public FormelwertType B {
            get;
            set;
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Multi")]
        public FormelwertType Multi {
            get;
            set;
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1164.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute("Formel561", Namespace="http://www.oenorm.at/schema/A2063/2021-03-01")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class Formel561 {
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("H")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
        public FormelwertType H {
            get;
            set;
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("a")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
        public FormelwertType A {
            get;
            set;
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("b")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
        public FormelwertType B {
            get;
            set;
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Multi")]
        public FormelwertType Multi {
            get;
            set;
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1164.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute("Formel571", Namespace="http://www.oenorm.at/schema/A2063/2021-03-01")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class Formel571 {
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("r")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
        public FormelwertType R {
            get;
            set;
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Multi")]
        public FormelwertType Multi {
            get;
            set;
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1164.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute("Formel572", Namespace="http://www.oenorm.at/schema/A2063/2021-03-01")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class Formel572 {
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("H")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
        public FormelwertType H {
            get;
            set;
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("r")]
        public FormelwertType R {
            get;
            set;
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("r1")]
        public FormelwertType R1 {
            get;
            set;
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("r2")]
        public FormelwertType R2 {
            get;
            set;
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Multi")]
        public FormelwertType Multi {
            get;
            set;
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1164.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute("Formel580", Namespace="http://www.oenorm.at/schema/A2063/2021-03-01")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class Formel580 {
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("H")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
        public FormelwertType H {
            get;
            set;
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("r")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
        public FormelwertType R {
            get;
            set;
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("n")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
        public FormelwertType N {
            get;
            set;
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Phi")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
        public WinkelwertType Phi {
            get;
            set;
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Multi")]
        public FormelwertType Multi {
            get;
            set;
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1164.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute("Formel581", Namespace="http://www.oenorm.at/schema/A2063/2021-03-01")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class Formel581 {
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("H")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
        public FormelwertType H {
            get;
            set;
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("r")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
        public FormelwertType R {
            get;
            set;
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("n")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
        public FormelwertType N {
            get;
            set;
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Phi")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
        public WinkelwertType Phi {
            get;
            set;
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Multi")]
        public FormelwertType Multi {
            get;
            set;
        }
    }
}
