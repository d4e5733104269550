namespace A2063 {
    using System.Collections.Generic;
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1164.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute("ek-zuordnungenbeimelement.type", Namespace="http://www.oenorm.at/schema/A2063/2021-03-01")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class EkZuordnungenbeimelementType
    {
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private List<EkGliederungssystemzuordnungenGroupGliederungssystemzuordnungenGliederungssystemzuordnung> _gliederungssystemzuordnungen;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool GliederungssystemzuordnungenSpecified {
        	get {
        		return this.Gliederungssystemzuordnungen.Count != 0;
        	}
        }
        
        public EkZuordnungenbeimelementType()
        {
            this._gliederungssystemzuordnungen = new List<EkGliederungssystemzuordnungenGroupGliederungssystemzuordnungenGliederungssystemzuordnung>();
        }
        
        [System.Xml.Serialization.XmlArrayAttribute("gliederungssystemzuordnungen")]
        [System.Xml.Serialization.XmlArrayItemAttribute("gliederungssystemzuordnung", Namespace="http://www.oenorm.at/schema/A2063/2021-03-01")]
        public List<EkGliederungssystemzuordnungenGroupGliederungssystemzuordnungenGliederungssystemzuordnung> Gliederungssystemzuordnungen {
            get {
                return this._gliederungssystemzuordnungen;
            }
            private set {
            	this._gliederungssystemzuordnungen = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("funktion")]
        public EkZuordnungUeberschriftType Funktion
        {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("bauprodukt")]
        public EkZuordnungUeberschriftType Bauprodukt
        {
            get;
            set;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1164.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.oenorm.at/schema/A2063/2021-03-01")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class EkGliederungssystemzuordnungenGroupGliederungssystemzuordnungen
    {
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private List<EkGliederungssystemzuordnungenGroupGliederungssystemzuordnungenGliederungssystemzuordnung> _gliederungssystemzuordnung;
        
        public EkGliederungssystemzuordnungenGroupGliederungssystemzuordnungen()
        {
            this._gliederungssystemzuordnung = new List<EkGliederungssystemzuordnungenGroupGliederungssystemzuordnungenGliederungssystemzuordnung>();
        }
        
        [System.Xml.Serialization.XmlElementAttribute("gliederungssystemzuordnung")]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings=true)]
        public List<EkGliederungssystemzuordnungenGroupGliederungssystemzuordnungenGliederungssystemzuordnung> Gliederungssystemzuordnung {
            get {
                return this._gliederungssystemzuordnung;
            }
            private set {
            	this._gliederungssystemzuordnung = value;
            }
        }
    }
}
