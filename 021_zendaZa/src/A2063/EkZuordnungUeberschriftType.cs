namespace A2063 {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1164.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("ek-zuordnung-ueberschrift.type", Namespace="http://www.oenorm.at/schema/A2063/2021-03-01")]
    public class EkZuordnungUeberschriftType {

        public EkZuordnungUeberschriftType() {
        }
        
        [System.Xml.Serialization.XmlElementAttribute("ebene")]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings=true)]
        public EkHierarchischenummerebeneGroupEbene Ebene { get; set; }
    }
}
