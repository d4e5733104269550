namespace A2063 {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1164.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("lv-kenndaten-zusatzangebotslv.type", Namespace="http://www.oenorm.at/schema/A2063/2021-03-01")]
    public class LvKenndatenZusatzangebotslvType {
        
        [System.Xml.Serialization.XmlElementAttribute("lvcode")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
        [System.ComponentModel.DataAnnotations.MinLengthAttribute(1)]
        [System.ComponentModel.DataAnnotations.MaxLengthAttribute(60)]
        public string Lvcode { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute("vorhaben")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
        [System.ComponentModel.DataAnnotations.MinLengthAttribute(1)]
        [System.ComponentModel.DataAnnotations.MaxLengthAttribute(60)]
        public string Vorhaben { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute("lvbezeichnung")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
        [System.ComponentModel.DataAnnotations.MinLengthAttribute(1)]
        [System.ComponentModel.DataAnnotations.MaxLengthAttribute(60)]
        public string Lvbezeichnung { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute("auftraggeber")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
        public KontaktType Auftraggeber { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute("vergebendestelle")]
        public KontaktType Vergebendestelle { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute("lversteller")]
        public KontaktType Lversteller { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute("bearbeitungsstand", DataType="date")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public System.DateTime BearbeitungsstandValue { get; set; }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public bool BearbeitungsstandValueSpecified { get; set; }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public System.Nullable<System.DateTime> Bearbeitungsstand {
            get {
                if ((this.BearbeitungsstandValueSpecified == true)) {
                    return this.BearbeitungsstandValue;
                }
                else {
                    return null;
                }
            }
            set {
                this.BearbeitungsstandValue = value.GetValueOrDefault();
                this.BearbeitungsstandValueSpecified = value.HasValue;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("preisanteilmodell")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
        public PreisanteilmodellType Preisanteilmodell { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute("wkz")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
        [System.ComponentModel.DataAnnotations.RegularExpressionAttribute("[A-Z0-9]*")]
        [System.ComponentModel.DataAnnotations.MinLengthAttribute(3)]
        [System.ComponentModel.DataAnnotations.MaxLengthAttribute(3)]
        public string Wkz { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute("preisbasis", DataType="date")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public System.DateTime PreisbasisValue { get; set; }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public bool PreisbasisValueSpecified { get; set; }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public System.Nullable<System.DateTime> Preisbasis {
            get {
                if ((this.PreisbasisValueSpecified == true)) {
                    return this.PreisbasisValue;
                }
                else {
                    return null;
                }
            }
            set {
                this.PreisbasisValue = value.GetValueOrDefault();
                this.PreisbasisValueSpecified = value.HasValue;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("angebotsfrist", DataType="dateTime")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public System.DateTime AngebotsfristValue { get; set; }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public bool AngebotsfristValueSpecified { get; set; }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public System.Nullable<System.DateTime> Angebotsfrist {
            get {
                if ((this.AngebotsfristValueSpecified == true)) {
                    return this.AngebotsfristValue;
                }
                else {
                    return null;
                }
            }
            set {
                this.AngebotsfristValue = value.GetValueOrDefault();
                this.AngebotsfristValueSpecified = value.HasValue;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("bieter_auftragnehmer")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
        public KontaktType BieterAuftragnehmer { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute("auftragcode")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
        [System.ComponentModel.DataAnnotations.MinLengthAttribute(1)]
        [System.ComponentModel.DataAnnotations.MaxLengthAttribute(60)]
        public string Auftragcode { get; set; }
    }
}
