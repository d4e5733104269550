namespace A2063 {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1164.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("pl-ueberschrift.type", Namespace="http://www.oenorm.at/schema/A2063/2021-03-01")]
    public class PlUeberschriftType {

        public PlUeberschriftType() {
        }

        [System.Xml.Serialization.XmlElementAttribute("bezeichnung")]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings=true)]
        [System.ComponentModel.DataAnnotations.MaxLength(60)]
        [System.ComponentModel.DataAnnotations.MinLength(1)]
        public string Bezeichnung { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute("kommentar")]
        public PlKommentarType Kommentar { get; set; }
    }
}
