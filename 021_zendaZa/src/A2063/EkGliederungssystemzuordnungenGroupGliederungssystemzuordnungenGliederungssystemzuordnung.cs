namespace A2063 {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1164.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute("EkGliederungssystemzuordnungenGroupGliederungssystemzuordnungenGliederungssystemzuordnung", Namespace="http://www.oenorm.at/schema/A2063/2021-03-01", AnonymousType=true)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class EkGliederungssystemzuordnungenGroupGliederungssystemzuordnungenGliederungssystemzuordnung {
        
        [System.Xml.Serialization.XmlElementAttribute("ueberschrift")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
        public EkZuordnungUeberschriftType Ueberschrift {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("sortierindex")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
        public string Sortierindex {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("kennung")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
        [System.ComponentModel.DataAnnotations.RegularExpressionAttribute(@"[A-Z0-9\._]*")]
        [System.ComponentModel.DataAnnotations.MinLengthAttribute(1)]
        [System.ComponentModel.DataAnnotations.MaxLengthAttribute(20)]
        public string Kennung {
            get;
            set;
        }
    }
    
    
    
}
