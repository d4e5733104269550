namespace A2063 {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1164.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("PlParameterTypeTypZahl", Namespace="http://www.oenorm.at/schema/A2063/2021-03-01", AnonymousType=true)]
    public class PlParameterTypeTypZahl {
        public PlParameterTypeTypZahl() {
        }

        [System.Xml.Serialization.XmlElementAttribute("einheit")]
        [System.ComponentModel.DataAnnotations.MaxLength(20)]
        [System.ComponentModel.DataAnnotations.MinLength(1)]
        public string Einheit { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute("nachkomma")]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings=true)]
        [System.ComponentModel.DataAnnotations.Range(typeof(decimal), "0", "5")]
        public decimal Nachkomma { get; set; }
        
        [System.Xml.Serialization.XmlElement("minwert")]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public decimal MinwertValue { get; set; }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public bool MinwertValueSpecified { get; set; }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public decimal? Minwert {
            get {
                if (MinwertValueSpecified) {
                    return this.MinwertValue;
                }

                return null;
            }
            set {
                this.MinwertValue = value.GetValueOrDefault();
                MinwertValueSpecified = value.HasValue;
            }
        }
        
        [System.Xml.Serialization.XmlElement("maxwert")]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public decimal MaxwertValue { get; set; }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public bool MaxwertValueSpecified { get; set; }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public decimal? Maxwert {
            get {
                if (MaxwertValueSpecified) {
                    return this.MaxwertValue;
                }

                return null;
            }
            set {
                this.MaxwertValue = value.GetValueOrDefault();
                MaxwertValueSpecified = value.HasValue;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("summebilden")]
        public object Summebilden { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute("mengenabhaengig")]
        public object Mengenabhaengig { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute("rechenansatz")]
        public MebeRechenansatzType Rechenansatz { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute("auswahlliste")]
        public PlParameterTypeTypZahlAuswahlliste Auswahlliste { get; set; }
    }
}
