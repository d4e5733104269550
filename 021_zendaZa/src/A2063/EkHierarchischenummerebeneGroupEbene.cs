namespace A2063 {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1164.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("EkHierarchischenummerebeneGroupEbene", Namespace="http://www.oenorm.at/schema/A2063/2021-03-01", AnonymousType=true)]
    public class EkHierarchischenummerebeneGroupEbene {

        public EkHierarchischenummerebeneGroupEbene() {
        }
        
        [System.Xml.Serialization.XmlElementAttribute("ebene")]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings=true)]
        public EkHierarchischenummerebeneGroupEbene Ebene { get; set; }
        
        [System.Xml.Serialization.XmlAttributeAttribute("nr")]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings=true)]
        [System.ComponentModel.DataAnnotations.MaxLength(10)]
        [System.ComponentModel.DataAnnotations.RegularExpression("[A-Z0-9_]*")]
        [System.ComponentModel.DataAnnotations.MinLength(1)]
        public string Nr { get; set; }
    }
}
