namespace A2063 {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1164.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute("OnreHeaderRechnungGroupLeistungsteiltabelle", Namespace="http://www.oenorm.at/schema/A2063/2021-03-01", AnonymousType=true)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class OnreHeaderRechnungGroupLeistungsteiltabelle {
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.Generic.List<OnreHeaderRechnungGroupLeistungsteiltabelleLeistungsteil> _leistungsteil;
        
        public OnreHeaderRechnungGroupLeistungsteiltabelle() {
            this._leistungsteil = new System.Collections.Generic.List<OnreHeaderRechnungGroupLeistungsteiltabelleLeistungsteil>();
        }
        
        [System.Xml.Serialization.XmlElementAttribute("leistungsteil")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
        public System.Collections.Generic.List<OnreHeaderRechnungGroupLeistungsteiltabelleLeistungsteil> Leistungsteil {
            get {
                return this._leistungsteil;
            }
            private set {
                this._leistungsteil = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1164.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("OnreHeaderRechnungGroupLeistungsteiltabelleLeistungsteil", Namespace="http://www.oenorm.at/schema/A2063/2021-03-01", AnonymousType=true)]
    public class OnreHeaderRechnungGroupLeistungsteiltabelleLeistungsteil {
        
        [System.Xml.Serialization.XmlElementAttribute("bezeichnung")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
        [System.ComponentModel.DataAnnotations.MinLengthAttribute(1)]
        [System.ComponentModel.DataAnnotations.MaxLengthAttribute(60)]
        public string Bezeichnung {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("definition")]
        public IndexwarenkorbzuordnungType Definition {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("definition-preisanteil1")]
        public IndexwarenkorbzuordnungType DefinitionPreisanteil1 {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("definition-preisanteil2")]
        public IndexwarenkorbzuordnungType DefinitionPreisanteil2 {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("nr")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
        [System.ComponentModel.DataAnnotations.RangeAttribute(typeof(byte), "1", "99")]
        public byte Nr {
            get;
            set;
        }
    }
    
    
    
}
