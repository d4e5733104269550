namespace A2063 {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1164.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("ek-gliederungssystem.type", Namespace="http://www.oenorm.at/schema/A2063/2021-03-01")]
    public class EkGliederungssystemType {

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.Generic.List<GrafikelementType> _grafiktabelle;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.Generic.List<EkGliederungssystemTypeKostengruppierungstabelleKostengruppierungselement> _kostengruppierungstabelle;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.Generic.List<EkUeberschriftenGroupUeberschriftenUeberschrift> _ueberschriften;

        public EkGliederungssystemType() {
            this._grafiktabelle = new System.Collections.Generic.List<GrafikelementType>();
            this._kostengruppierungstabelle = new System.Collections.Generic.List<EkGliederungssystemTypeKostengruppierungstabelleKostengruppierungselement>();
            this._ueberschriften = new System.Collections.Generic.List<EkUeberschriftenGroupUeberschriftenUeberschrift>();
        }

        [System.Xml.Serialization.XmlElementAttribute("art")]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings=true)]
        public EkGliederungssystemartType Art { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute("kenndaten")]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings=true)]
        public EkGliederungssystemkenndatenType Kenndaten { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute("kenndaten-vorversion")]
        public EkGliederungssystemkenndatenType KenndatenVorversion { get; set; }
        
        [System.Xml.Serialization.XmlArrayAttribute("grafiktabelle")]
        [System.Xml.Serialization.XmlArrayItemAttribute("grafikelement", Namespace="http://www.oenorm.at/schema/A2063/2021-03-01")]
        public System.Collections.Generic.List<GrafikelementType> Grafiktabelle { 
            get {
                return this._grafiktabelle;
            }
            private set {
                this._grafiktabelle = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool GrafiktabelleSpecified {
            get {
                return (this.Grafiktabelle.Count != 0);
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("metadaten")]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings=true)]
        public EkGliederungssystemTypeMetadaten Metadaten { get; set; }
        
        [System.Xml.Serialization.XmlArrayAttribute("kostengruppierungstabelle")]
        [System.Xml.Serialization.XmlArrayItemAttribute("kostengruppierungselement", Namespace="http://www.oenorm.at/schema/A2063/2021-03-01")]
        public System.Collections.Generic.List<EkGliederungssystemTypeKostengruppierungstabelleKostengruppierungselement> Kostengruppierungstabelle { 
            get {
                return this._kostengruppierungstabelle;
            }
            private set {
                this._kostengruppierungstabelle = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool KostengruppierungstabelleSpecified {
            get {
                return (this.Kostengruppierungstabelle.Count != 0);
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute("ueberschriften")]
        [System.Xml.Serialization.XmlArrayItemAttribute("ueberschrift", Namespace="http://www.oenorm.at/schema/A2063/2021-03-01")]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings=true)]
        public System.Collections.Generic.List<EkUeberschriftenGroupUeberschriftenUeberschrift> Ueberschriften { 
            get {
                return this._ueberschriften;
            }
            private set {
                this._ueberschriften = value;
            }
        }
    }
}
