namespace A2063 {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1164.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("PlParameterlistenkenndatenTypeZuordnungen", Namespace="http://www.oenorm.at/schema/A2063/2021-03-01", AnonymousType=true)]
    public class PlParameterlistenkenndatenTypeZuordnungen {

        public PlParameterlistenkenndatenTypeZuordnungen() {
        }

        [System.Xml.Serialization.XmlElementAttribute("kennungfunktionenkatalog")]
        [System.ComponentModel.DataAnnotations.MaxLength(20)]
        [System.ComponentModel.DataAnnotations.RegularExpression("[A-Z0-9\\._]*")]
        [System.ComponentModel.DataAnnotations.MinLength(1)]
        public string Kennungfunktionenkatalog { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute("kennungbauproduktekatalog")]
        [System.ComponentModel.DataAnnotations.MaxLength(20)]
        [System.ComponentModel.DataAnnotations.RegularExpression("[A-Z0-9\\._]*")]
        [System.ComponentModel.DataAnnotations.MinLength(1)]
        public string Kennungbauproduktekatalog { get; set; }
    }
}
