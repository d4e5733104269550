namespace A2063 {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1164.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("PlParameterlisteTypeParametersetEintraege", Namespace="http://www.oenorm.at/schema/A2063/2021-03-01", AnonymousType=true)]
    public class PlParameterlisteTypeParametersetEintraege {

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.Generic.List<PlUeberschriftType> _ueberschrift;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.Generic.List<PlParameterType> _parameter;

        public PlParameterlisteTypeParametersetEintraege() {
            this._ueberschrift = new System.Collections.Generic.List<PlUeberschriftType>();
            this._parameter = new System.Collections.Generic.List<PlParameterType>();
        }
        
        [System.Xml.Serialization.XmlElementAttribute("ueberschrift")]
        public System.Collections.Generic.List<PlUeberschriftType> Ueberschrift { 
            get {
                return this._ueberschrift;
            }
            private set {
                this._ueberschrift = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool UeberschriftSpecified {
            get {
                return (this.Ueberschrift.Count != 0);
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("parameter")]
        public System.Collections.Generic.List<PlParameterType> Parameter { 
            get {
                return this._parameter;
            }
            private set {
                this._parameter = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ParameterSpecified {
            get {
                return (this.Parameter.Count != 0);
            }
        }
    }
}
