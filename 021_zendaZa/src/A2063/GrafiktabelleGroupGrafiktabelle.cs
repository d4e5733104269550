namespace A2063 {
    using System.Collections.Generic;
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1164.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.oenorm.at/schema/A2063/2021-03-01")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class GrafiktabelleGroupGrafiktabelle
    {
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private List<GrafikelementType> _grafikelement;
        
        public GrafiktabelleGroupGrafiktabelle()
        {
            this._grafikelement = new List<GrafikelementType>();
        }
        
        [System.Xml.Serialization.XmlElementAttribute("grafikelement")]
        public List<GrafikelementType> Grafikelement {
            get {
                return this._grafikelement;
            }
            private set {
            	this._grafikelement = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool GrafikelementSpecified {
        	get {
        		return this.Grafikelement.Count != 0;
        	}
        }
    }
}
