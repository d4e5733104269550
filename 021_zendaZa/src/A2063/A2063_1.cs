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
    [XmlType("Formel390", Namespace="http://www.oenorm.at/schema/A2063/2021-03-01")]
    public class Formel390 {
        
        private System.Collections.Generic.List<FormelwertType> _nr;
        
        private System.Collections.Generic.List<Formel390Typ> _typ;
        
        private System.Collections.Generic.List<FormelwertType> _r;
        
        private System.Collections.Generic.List<WinkelwertType> _azimut;
        
        private System.Collections.Generic.List<WinkelwertType> _zenit;
        
        public Formel390() {
            this._nr = new System.Collections.Generic.List<FormelwertType>();
            this._typ = new System.Collections.Generic.List<Formel390Typ>();
            this._r = new System.Collections.Generic.List<FormelwertType>();
            this._azimut = new System.Collections.Generic.List<WinkelwertType>();
            this._zenit = new System.Collections.Generic.List<WinkelwertType>();
        }
        
        [System.Xml.Serialization.XmlElementAttribute("n")]
        [Required(AllowEmptyStrings = true)]
        public FormelwertType N {
            get;
            set;
        }

        [System.Xml.Serialization.XmlElementAttribute("k")]
        [Required(AllowEmptyStrings = true)]
        public FormelwertType K {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Neigung")]
        [Required(AllowEmptyStrings = true)]
        public Formel390Neigung Neigung {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Alpha")]
        public WinkelwertType Alpha {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Multi")]
        public FormelwertType Multi {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Nr")]
        [Required(AllowEmptyStrings = true)]
        public System.Collections.Generic.List<FormelwertType> Nr {
            get {
                return this._nr;
            }
            private set {
                this._nr = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Typ")]
        [Required(AllowEmptyStrings = true)]
        public System.Collections.Generic.List<Formel390Typ> Typ {
            get {
                return this._typ;
            }
            private set {
                this._typ = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("r")]
        [Required(AllowEmptyStrings = true)]
        public System.Collections.Generic.List<FormelwertType> R {
            get {
                return this._r;
            }
            private set {
                this._r = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Azimut")]
        [Required(AllowEmptyStrings = true)]
        public System.Collections.Generic.List<WinkelwertType> Azimut {
            get {
                return this._azimut;
            }
            private set {
                this._azimut = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Zenit")]
        public System.Collections.Generic.List<WinkelwertType> Zenit
        {
            get { return _zenit; }
            private set { _zenit = value; }
        }
        
        [XmlIgnore]
        public bool ZenitSpecified {
            get {
                return (this.Zenit.Count!=0);
            }
        }
    }

    [GeneratedCode("XmlSchemaClassGenerator", "2.1.1164.0")]
    [Serializable()]
    [DesignerCategory("code")]
    [XmlType("Formel411", Namespace="http://www.oenorm.at/schema/A2063/2021-03-01")]
    public class Formel411 {
        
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
    [XmlType("Formel421", Namespace="http://www.oenorm.at/schema/A2063/2021-03-01")]
    public class Formel421 {
        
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
        
        [System.Xml.Serialization.XmlElementAttribute("c")]
        [Required(AllowEmptyStrings = true)]
        public FormelwertType C {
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
    [XmlType("Formel431", Namespace="http://www.oenorm.at/schema/A2063/2021-03-01")]
    public class Formel431 {
        
        [System.Xml.Serialization.XmlElementAttribute("H")]
        [Required(AllowEmptyStrings = true)]
        public FormelwertType H {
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
    [XmlType("Formel500", Namespace="http://www.oenorm.at/schema/A2063/2021-03-01")]
    public class Formel500 {
        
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
    [XmlType("Formel501", Namespace="http://www.oenorm.at/schema/A2063/2021-03-01")]
    public class Formel501 {
        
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
    [XmlType("Formel502", Namespace="http://www.oenorm.at/schema/A2063/2021-03-01")]
    public class Formel502 {
        
        [System.Xml.Serialization.XmlElementAttribute("a")]
        [Required(AllowEmptyStrings = true)]
        public FormelwertType A {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("c")]
        [Required(AllowEmptyStrings = true)]
        public FormelwertType C {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("h")]
        [Required(AllowEmptyStrings = true)]
        public FormelwertType H {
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
    [XmlType("Formel503", Namespace="http://www.oenorm.at/schema/A2063/2021-03-01")]
    public class Formel503 {
        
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
        
        [System.Xml.Serialization.XmlElementAttribute("c")]
        [Required(AllowEmptyStrings = true)]
        public FormelwertType C {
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
    [XmlType("Formel511", Namespace="http://www.oenorm.at/schema/A2063/2021-03-01")]
    public class Formel511 {
        
        [System.Xml.Serialization.XmlElementAttribute("H")]
        [Required(AllowEmptyStrings = true)]
        public FormelwertType H {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("a1")]
        [Required(AllowEmptyStrings = true)]
        public FormelwertType A1 {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("a2")]
        public FormelwertType A2 {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("a3")]
        public FormelwertType A3 {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("a4")]
        public FormelwertType A4 {
            get;
            set;
        }
    }

    [GeneratedCode("XmlSchemaClassGenerator", "2.1.1164.0")]
    [Serializable()]
    [DesignerCategory("code")]
    [XmlType("Formel530", Namespace="http://www.oenorm.at/schema/A2063/2021-03-01")]
    public class Formel530 {
        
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
    [XmlType("Formel533", Namespace="http://www.oenorm.at/schema/A2063/2021-03-01")]
    public class Formel533 {
        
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
    [XmlType("Formel536", Namespace="http://www.oenorm.at/schema/A2063/2021-03-01")]
    public class Formel536 {
        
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
