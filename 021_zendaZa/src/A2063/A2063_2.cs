using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Xml.Serialization;

namespace A2063
{

    [GeneratedCode("XmlSchemaClassGenerator", "2.1.1164.0")]
    [Serializable()]
    [DesignerCategory("code")]
    [XmlType("Formel401", Namespace="http://www.oenorm.at/schema/A2063/2021-03-01")]
    public class Formel401 {
        
        [System.Xml.Serialization.XmlElementAttribute("r")]
        [Required(AllowEmptyStrings = true)]
        public FormelwertType R {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("h")]
        [Required(AllowEmptyStrings = true)]
        public FormelwertType H {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("a")]
        [Required(AllowEmptyStrings = true)]
        public FormelwertType A {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("b")]
        [Required(AllowEmptyStrings = true)]
        public FormelwertType B {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Phi")]
        public WinkelwertType Phi {
            get;
            set;
        }
    }

    [GeneratedCode("XmlSchemaClassGenerator", "2.1.1164.0")]
    [Serializable()]
    [DesignerCategory("code")]
    [XmlType("Formel402", Namespace="http://www.oenorm.at/schema/A2063/2021-03-01")]
    public class Formel402 {
        
        [System.Xml.Serialization.XmlElementAttribute("r")]
        [Required(AllowEmptyStrings = true)]
        public FormelwertType R {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("h")]
        [Required(AllowEmptyStrings = true)]
        public FormelwertType H {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("a")]
        [Required(AllowEmptyStrings = true)]
        public FormelwertType A {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Phi")]
        public WinkelwertType Phi {
            get;
            set;
        }
    }

    [GeneratedCode("XmlSchemaClassGenerator", "2.1.1164.0")]
    [Serializable()]
    [DesignerCategory("code")]
    [XmlType("Formel403", Namespace="http://www.oenorm.at/schema/A2063/2021-03-01")]
    public class Formel403 {
        
        [System.Xml.Serialization.XmlElementAttribute("r")]
        [Required(AllowEmptyStrings = true)]
        public FormelwertType R {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("h")]
        [Required(AllowEmptyStrings = true)]
        public FormelwertType H {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("b")]
        [Required(AllowEmptyStrings = true)]
        public FormelwertType B {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Phi")]
        public WinkelwertType Phi {
            get;
            set;
        }
    }

    [GeneratedCode("XmlSchemaClassGenerator", "2.1.1164.0")]
    [Serializable()]
    [DesignerCategory("code")]
    [XmlType("Formel404", Namespace="http://www.oenorm.at/schema/A2063/2021-03-01")]
    public class Formel404 {
        
        [System.Xml.Serialization.XmlElementAttribute("xa")]
        public FormelwertType Xa {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("ya")]
        public FormelwertType Ya {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Phi")]
        public WinkelwertType Phi {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Punkte")]
        [Required(AllowEmptyStrings = true)]
        public Formel404Punkte Punkte {
            get;
            set;
        }
    }

    [GeneratedCode("XmlSchemaClassGenerator", "2.1.1164.0")]
    [Serializable()]
    [DesignerCategory("code")]
    [XmlType("Formel404Punkte", AnonymousType=true, Namespace="http://www.oenorm.at/schema/A2063/2021-03-01")]
    public class Formel404Punkte {
        
        private System.Collections.Generic.List<FormelwertType> _x;
        
        private System.Collections.Generic.List<FormelwertType> _y;
        
        public Formel404Punkte() {
            this._x = new System.Collections.Generic.List<FormelwertType>();
            this._y = new System.Collections.Generic.List<FormelwertType>();
        }
        
        [System.Xml.Serialization.XmlElementAttribute("n")]
        [Required(AllowEmptyStrings = true)]
        public FormelwertType N {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("x")]
        [Required(AllowEmptyStrings = true)]
        public System.Collections.Generic.List<FormelwertType> X {
            get {
                return this._x;
            }
            private set {
                this._x = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("y")]
        [Required(AllowEmptyStrings = true)]
        public System.Collections.Generic.List<FormelwertType> Y {
            get {
                return this._y;
            }
            private set {
                this._y = value;
            }
        }
    }

    [GeneratedCode("XmlSchemaClassGenerator", "2.1.1164.0")]
    [Serializable()]
    [DesignerCategory("code")]
    [XmlType("Formel405", Namespace="http://www.oenorm.at/schema/A2063/2021-03-01")]
    public class Formel405 {
        
        [System.Xml.Serialization.XmlElementAttribute("rm")]
        [Required(AllowEmptyStrings = true)]
        public FormelwertType Rm {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("r")]
        [Required(AllowEmptyStrings = true)]
        public FormelwertType R {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Phi")]
        public WinkelwertType Phi {
            get;
            set;
        }
    }

    [GeneratedCode("XmlSchemaClassGenerator", "2.1.1164.0")]
    [Serializable()]
    [DesignerCategory("code")]
    [XmlType("Formel412", Namespace="http://www.oenorm.at/schema/A2063/2021-03-01")]
    public class Formel412 {
        
        [System.Xml.Serialization.XmlElementAttribute("H")]
        public FormelwertType H {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("r1")]
        public FormelwertType R1 {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("r")]
        [Required(AllowEmptyStrings = true)]
        public FormelwertType R {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Multi")]
        public FormelwertType Multi {
            get;
            set;
        }
    }

    [GeneratedCode("XmlSchemaClassGenerator", "2.1.1164.0")]
    [Serializable()]
    [DesignerCategory("code")]
    [XmlType("Formel413", Namespace="http://www.oenorm.at/schema/A2063/2021-03-01")]
    public class Formel413 {
        
        [System.Xml.Serialization.XmlElementAttribute("H")]
        public FormelwertType H {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("r")]
        public FormelwertType R {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("r1")]
        [Required(AllowEmptyStrings = true)]
        public FormelwertType R1 {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("r2")]
        [Required(AllowEmptyStrings = true)]
        public FormelwertType R2 {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Multi")]
        public FormelwertType Multi {
            get;
            set;
        }
    }

    [GeneratedCode("XmlSchemaClassGenerator", "2.1.1164.0")]
    [Serializable()]
    [DesignerCategory("code")]
    [XmlType("Formel432", Namespace="http://www.oenorm.at/schema/A2063/2021-03-01")]
    public class Formel432 {
        
        [System.Xml.Serialization.XmlElementAttribute("H")]
        [Required(AllowEmptyStrings = true)]
        public FormelwertType H {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("D1")]
        [Required(AllowEmptyStrings = true)]
        public FormelwertType D1 {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("D2")]
        [Required(AllowEmptyStrings = true)]
        public FormelwertType D2 {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Multi")]
        public FormelwertType Multi {
            get;
            set;
        }
    }

    [GeneratedCode("XmlSchemaClassGenerator", "2.1.1164.0")]
    [Serializable()]
    [DesignerCategory("code")]
    [XmlType("Formel520", Namespace="http://www.oenorm.at/schema/A2063/2021-03-01")]
    public class Formel520 {
        
        [System.Xml.Serialization.XmlElementAttribute("Punkte")]
        [Required(AllowEmptyStrings = true)]
        public Formel520Punkte Punkte {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Multi")]
        public FormelwertType Multi {
            get;
            set;
        }
    }

    [GeneratedCode("XmlSchemaClassGenerator", "2.1.1164.0")]
    [Serializable()]
    [DesignerCategory("code")]
    [XmlType("Formel520Punkte", AnonymousType=true, Namespace="http://www.oenorm.at/schema/A2063/2021-03-01")]
    public class Formel520Punkte {
        
        private System.Collections.Generic.List<FormelwertType> _x;
        
        private System.Collections.Generic.List<FormelwertType> _y;
        
        public Formel520Punkte() {
            this._x = new System.Collections.Generic.List<FormelwertType>();
            this._y = new System.Collections.Generic.List<FormelwertType>();
        }
        
        [System.Xml.Serialization.XmlElementAttribute("n")]
        [Required(AllowEmptyStrings = true)]
        public FormelwertType N {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("x")]
        [Required(AllowEmptyStrings = true)]
        public System.Collections.Generic.List<FormelwertType> X {
            get {
                return this._x;
            }
            private set {
                this._x = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("y")]
        [Required(AllowEmptyStrings = true)]
        public System.Collections.Generic.List<FormelwertType> Y {
            get {
                return this._y;
            }
            private set {
                this._y = value;
            }
        }
    }

    [GeneratedCode("XmlSchemaClassGenerator", "2.1.1164.0")]
    [Serializable()]
    [DesignerCategory("code")]
    [XmlType("Formel551", Namespace="http://www.oenorm.at/schema/A2063/2021-03-01")]
    public class Formel551 {
        
        [System.Xml.Serialization.XmlElementAttribute("H")]
        [Required(AllowEmptyStrings = true)]
        public FormelwertType H {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("a")]
        [Required(AllowEmptyStrings = true)]
        public FormelwertType A {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("b")]
        [Required(AllowEmptyStrings = true)]
        public FormelwertType B {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Multi")]
        public FormelwertType Multi {
            get;
            set;
        }
    }

    [GeneratedCode("XmlSchemaClassGenerator", "2.1.1164.0")]
    [Serializable()]
    [DesignerCategory("code")]
    [XmlType("Formel550", Namespace="http://www.oenorm.at/schema/A2063/2021-03-01")]
    public class Formel550 {
        
        [System.Xml.Serialization.XmlElementAttribute("a")]
        [Required(AllowEmptyStrings = true)]
        public FormelwertType A {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("b")]
        [Required(AllowEmptyStrings = true)]
        public FormelwertType B {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Multi")]
        public FormelwertType Multi {
            get;
            set;
        }
    }

    [GeneratedCode("XmlSchemaClassGenerator", "2.1.1164.0")]
    [Serializable()]
    [DesignerCategory("code")]
    [XmlType("Formel531", Namespace="http://www.oenorm.at/schema/A2063/2021-03-01")]
    public class Formel531 {
        
        [System.Xml.Serialization.XmlElementAttribute("H")]
        [Required(AllowEmptyStrings = true)]
        public FormelwertType H {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Phi")]
        public WinkelwertType Phi {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("r")]
        [Required(AllowEmptyStrings = true)]
        public FormelwertType R {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Multi")]
        public FormelwertType Multi {
            get;
            set;
        }
    }

    [GeneratedCode("XmlSchemaClassGenerator", "2.1.1164.0")]
    [Serializable()]
    [DesignerCategory("code")]
    [XmlType("Formel532", Namespace="http://www.oenorm.at/schema/A2063/2021-03-01")]
    public class Formel532 {
        
        [System.Xml.Serialization.XmlElementAttribute("H")]
        [Required(AllowEmptyStrings = true)]
        public FormelwertType H {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Phi")]
        public WinkelwertType Phi {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("r")]
        [Required(AllowEmptyStrings = true)]
        public FormelwertType R {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Multi")]
        public FormelwertType Multi {
            get;
            set;
        }
    }
}
