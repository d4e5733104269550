namespace A2063 {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1164.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("PiktogrammtabelleGroupPiktogrammtabellePiktogramm", Namespace="http://www.oenorm.at/schema/A2063/2021-03-01", AnonymousType=true)]
    public class PiktogrammtabelleGroupPiktogrammtabellePiktogramm {

        public PiktogrammtabelleGroupPiktogrammtabellePiktogramm() {
        }

        [System.Xml.Serialization.XmlElementAttribute("bezeichnung")]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings=true)]
        [System.ComponentModel.DataAnnotations.MaxLength(60)]
        [System.ComponentModel.DataAnnotations.MinLength(1)]
        public string Bezeichnung { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute("daten")]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings=true)]
        public SvgType Daten { get; set; }
        
        [System.Xml.Serialization.XmlAttributeAttribute("id")]
        [System.ComponentModel.DataAnnotations.RegularExpression("[a-f0-9]{8}-[a-f0-9]{4}-[a-f0-9]{4}-[a-f0-9]{4}-[a-f0-9]{12}")]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings=true)]
        [System.ComponentModel.DataAnnotations.MaxLength(36)]
        [System.ComponentModel.DataAnnotations.MinLength(36)]
        public string Id { get; set; }
    }
}
