namespace A2063 {
    using System.Collections.Generic;
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1164.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.oenorm.at/schema/A2063/2021-03-01")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class EkGliederungssystemTypeKostengruppierungstabelle
    {
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private List<EkGliederungssystemTypeKostengruppierungstabelleKostengruppierungselement> _kostengruppierungselement;
        
        public EkGliederungssystemTypeKostengruppierungstabelle()
        {
            this._kostengruppierungselement = new List<EkGliederungssystemTypeKostengruppierungstabelleKostengruppierungselement>();
        }
        
        [System.Xml.Serialization.XmlElementAttribute("kostengruppierungselement")]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings=true)]
        public List<EkGliederungssystemTypeKostengruppierungstabelleKostengruppierungselement> Kostengruppierungselement {
            get {
                return this._kostengruppierungselement;
            }
            private set {
            	this._kostengruppierungselement = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1164.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.oenorm.at/schema/A2063/2021-03-01")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class EkGliederungssystemTypeKostengruppierungstabelleKostengruppierungselement
    {
        
        [System.Xml.Serialization.XmlElementAttribute("bezeichnung")]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings=true)]
        [System.ComponentModel.DataAnnotations.MinLengthAttribute(1)]
        [System.ComponentModel.DataAnnotations.MaxLengthAttribute(80)]
        public string Bezeichnung
        {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("kommentar")]
        public FormatmemoType Kommentar
        {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("abkuerzung")]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings=true)]
        [System.ComponentModel.DataAnnotations.MinLengthAttribute(1)]
        [System.ComponentModel.DataAnnotations.MaxLengthAttribute(30)]
        [System.ComponentModel.DataAnnotations.RegularExpressionAttribute("[A-Za-z_][0-9A-Za-z_]*")]
        public string Abkuerzung
        {
            get;
            set;
        }
    }
}
