namespace A2063 {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1164.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute("ek-berechnungsansatz.type", Namespace="http://www.oenorm.at/schema/A2063/2021-03-01")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class EkBerechnungsansatzType {
        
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
    }
    
    
    
}
