namespace A2063 {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1164.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute("bpel-kenndaten.type", Namespace="http://www.oenorm.at/schema/A2063/2021-03-01")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class BpelKenndatenType {
        
        [System.Xml.Serialization.XmlElementAttribute("bpelcode")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
        [System.ComponentModel.DataAnnotations.MinLengthAttribute(1)]
        [System.ComponentModel.DataAnnotations.MaxLengthAttribute(60)]
        public string Bpelcode {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("beschreibung")]
        public FormatmemoType Beschreibung {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("bearbeitungsstand", DataType="date")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
        public System.DateTime Bearbeitungsstand {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("notiz")]
        public NotizType Notiz {
            get;
            set;
        }
    }
    
    
    
}
