namespace A2063 {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1164.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("PlParameterlisteTypeParameterset", Namespace="http://www.oenorm.at/schema/A2063/2021-03-01", AnonymousType=true)]
    public class PlParameterlisteTypeParameterset {

        public PlParameterlisteTypeParameterset() {
        }

        [System.Xml.Serialization.XmlElementAttribute("bezeichnung")]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings=true)]
        [System.ComponentModel.DataAnnotations.MaxLength(60)]
        [System.ComponentModel.DataAnnotations.MinLength(1)]
        public string Bezeichnung { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute("kommentar")]
        public PlKommentarType Kommentar { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute("zuordnungen")]
        public PlParameterlisteTypeParametersetZuordnungen Zuordnungen { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute("eintraege")]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings=true)]
        public PlParameterlisteTypeParametersetEintraege Eintraege { get; set; }
    }
}
