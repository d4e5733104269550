namespace A2063 {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1164.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("PlParameterTypeTypZahlAuswahllisteWert", Namespace="http://www.oenorm.at/schema/A2063/2021-03-01", AnonymousType=true)]
    public class PlParameterTypeTypZahlAuswahllisteWert {

        public PlParameterTypeTypZahlAuswahllisteWert() {
        }

        [System.Xml.Serialization.XmlElementAttribute("eintrag")]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings=true)]
        public decimal Eintrag { get; set; }
    }
}
