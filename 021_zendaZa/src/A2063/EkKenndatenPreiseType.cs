namespace A2063 {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1164.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute("ek-kenndaten-preise.type", Namespace="http://www.oenorm.at/schema/A2063/2021-03-01")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class EkKenndatenPreiseType {
        
        [System.Xml.Serialization.XmlElementAttribute("preisanteilmodell")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
        public PreisanteilmodellType Preisanteilmodell {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("wkz")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
        [System.ComponentModel.DataAnnotations.RegularExpressionAttribute(@"[A-Z0-9]*")]
        [System.ComponentModel.DataAnnotations.MinLengthAttribute(3)]
        [System.ComponentModel.DataAnnotations.MaxLengthAttribute(3)]
        public string Wkz {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("datum", DataType="date")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
        public System.DateTime Datum {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("preisgrundlagenkommentar")]
        public FormatmemoType Preisgrundlagenkommentar {
            get;
            set;
        }
    }
    
    
    
}
