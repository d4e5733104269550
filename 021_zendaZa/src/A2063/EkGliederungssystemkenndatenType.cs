namespace A2063 {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1164.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("ek-gliederungssystemkenndaten.type", Namespace="http://www.oenorm.at/schema/A2063/2021-03-01")]
    public class EkGliederungssystemkenndatenType {

        public EkGliederungssystemkenndatenType() {
        }

        [System.Xml.Serialization.XmlElementAttribute("bezeichnung")]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings=true)]
        [System.ComponentModel.DataAnnotations.MaxLength(60)]
        [System.ComponentModel.DataAnnotations.MinLength(1)]
        public string Bezeichnung { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute("kennung")]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings=true)]
        [System.ComponentModel.DataAnnotations.MaxLength(20)]
        [System.ComponentModel.DataAnnotations.RegularExpression("[A-Z0-9\\._]*")]
        [System.ComponentModel.DataAnnotations.MinLength(1)]
        public string Kennung { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute("herausgeber")]
        public KontaktType Herausgeber { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute("versionsnummer")]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings=true)]
        [System.ComponentModel.DataAnnotations.Range(typeof(ushort), "1", "999")]
        public ushort Versionsnummer { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute("versionsdatum", DataType="date")]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings=true)]
        public System.DateTime Versionsdatum { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute("status")]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings=true)]
        public AekFreigabestatusType Status { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute("beschreibung")]
        public FormatmemoType Beschreibung { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute("grafik")]
        public BildmitformatType Grafik { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute("downloadurl")]
        public string Downloadurl { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute("parameterlistenkennung")]
        [System.ComponentModel.DataAnnotations.MaxLength(20)]
        [System.ComponentModel.DataAnnotations.RegularExpression("[A-Z0-9\\._]*")]
        [System.ComponentModel.DataAnnotations.MinLength(1)]
        public string Parameterlistenkennung { get; set; }
    }
}
