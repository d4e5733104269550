using System.Collections.Generic;

namespace A2063 {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1164.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute("OnreHeaderGroupAkztabelle", Namespace="http://www.oenorm.at/schema/A2063/2021-03-01", AnonymousType=true)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class OnreHeaderGroupAkztabelle {
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.Generic.List<OnreHeaderGroupAkztabelleAkzelement> _akzelement;
        
        public OnreHeaderGroupAkztabelle() {
            this._akzelement = new System.Collections.Generic.List<OnreHeaderGroupAkztabelleAkzelement>();
        }
        
        [System.Xml.Serialization.XmlElementAttribute("akzelement")]
        public List<OnreHeaderGroupAkztabelleAkzelement> Akzelement {
            get {
                return this._akzelement;
            }
            private set {
                this._akzelement = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AkzelementSpecified {
            get {
                return (this.Akzelement.Count != 0);
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1164.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("OnreHeaderGroupAkztabelleAkzelement", Namespace="http://www.oenorm.at/schema/A2063/2021-03-01", AnonymousType=true)]
    public class OnreHeaderGroupAkztabelleAkzelement {
        [System.Xml.Serialization.XmlElementAttribute("bezeichnung")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
        [System.ComponentModel.DataAnnotations.MinLengthAttribute(1)]
        [System.ComponentModel.DataAnnotations.MaxLengthAttribute(60)]
        public string Bezeichnung {
            get;
            set;
        }

        [System.Xml.Serialization.XmlAttributeAttribute("nr")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
        [System.ComponentModel.DataAnnotations.RegularExpressionAttribute(@"[A-Z0-9\.\-]*")]
        [System.ComponentModel.DataAnnotations.MinLengthAttribute(1)]
        [System.ComponentModel.DataAnnotations.MaxLengthAttribute(30)]
        public string Nr {
            get;
            set;
        }
    }
    
    
    
}
