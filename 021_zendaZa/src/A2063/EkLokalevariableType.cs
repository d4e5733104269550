namespace A2063 {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1164.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute("ek-lokalevariable.type", Namespace="http://www.oenorm.at/schema/A2063/2021-03-01")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class EkLokalevariableType {
        
        [System.Xml.Serialization.XmlElementAttribute("rechenansatz")]
        public MebeRechenansatzType Rechenansatz {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("formel")]
        public FormelType Formel {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("variable")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
        [System.ComponentModel.DataAnnotations.RegularExpressionAttribute(@"[A-Za-z_][0-9A-Za-z_]*")]
        [System.ComponentModel.DataAnnotations.MinLengthAttribute(1)]
        [System.ComponentModel.DataAnnotations.MaxLengthAttribute(30)]
        public string Variable {
            get;
            set;
        }
    }
    
    
    
}
