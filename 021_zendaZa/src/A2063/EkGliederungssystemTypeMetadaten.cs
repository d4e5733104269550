namespace A2063 {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1164.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.oenorm.at/schema/A2063/2021-03-01")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class EkGliederungssystemTypeMetadaten
    {
        
        [System.Xml.Serialization.XmlElementAttribute("ebene")]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings=true)]
        public EkGliederungssystemmetadatenGroupEbene Ebene
        {
            get;
            set;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCode("XmlSchemaClassGenerator", "2.1.1164.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.oenorm.at/schema/A2063/2021-03-01")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class EkGliederungssystemmetadatenGroupEbene
    {
        
        [System.Xml.Serialization.XmlElementAttribute("laengeid")]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings=true)]
        [System.ComponentModel.DataAnnotations.RangeAttribute(typeof(int), "1", "10")]
        public int Laengeid
        {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("bezeichnung")]
        [System.ComponentModel.DataAnnotations.MinLengthAttribute(1)]
        [System.ComponentModel.DataAnnotations.MaxLengthAttribute(60)]
        public string Bezeichnung
        {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public EkTrennzeichenType? Trennzeichen
        {
            get
            {
                if ((this.TrennzeichenValueSpecified == true))
                {
                    return this.TrennzeichenValue;
                }
                else
                {
                    return null;
                }
            }
            set
            {
                this.TrennzeichenValue = value.GetValueOrDefault();
                this.TrennzeichenValueSpecified = value.HasValue;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("trennzeichen")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public EkTrennzeichenType TrennzeichenValue
        {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public bool TrennzeichenValueSpecified
        {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("fuellzeichen")]
        [System.ComponentModel.DataAnnotations.MaxLengthAttribute(1)]
        public string Fuellzeichen
        {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("ebene")]
        public EkGliederungssystemmetadatenGroupEbene Ebene
        {
            get;
            set;
        }
    }
}
