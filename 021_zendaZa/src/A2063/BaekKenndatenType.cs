namespace A2063 {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1164.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute("baek-kenndaten.type", Namespace="http://www.oenorm.at/schema/A2063/2021-03-01")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class BaekKenndatenType {
        
        [System.Xml.Serialization.XmlElementAttribute("bezeichnung")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
        [System.ComponentModel.DataAnnotations.MinLengthAttribute(1)]
        [System.ComponentModel.DataAnnotations.MaxLengthAttribute(60)]
        public string Bezeichnung {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("herausgeber")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
        public KontaktType Herausgeber {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("aekkennung")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
        [System.ComponentModel.DataAnnotations.RegularExpressionAttribute(@"[A-Z.-]+")]
        [System.ComponentModel.DataAnnotations.MinLengthAttribute(1)]
        [System.ComponentModel.DataAnnotations.MaxLengthAttribute(10)]
        public string Aekkennung {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("versionsnummer")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
        [System.ComponentModel.DataAnnotations.RangeAttribute(typeof(ushort), "1", "999")]
        public ushort Versionsnummer {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("versionsdatum", DataType="date")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
        public System.DateTime Versionsdatum {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("status")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
        public AekFreigabestatusType Status {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("beschreibung")]
        public FormatmemoType Beschreibung {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("grafik")]
        public BildmitformatType Grafik {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("downloadurl")]
        public string Downloadurl {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("zuordnungen")]
        public BaekKenndatenTypeZuordnungen Zuordnungen {
            get;
            set;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1164.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("BaekKenndatenTypeZuordnungen", Namespace="http://www.oenorm.at/schema/A2063/2021-03-01", AnonymousType=true)]
    public class BaekKenndatenTypeZuordnungen {
        
        [System.Xml.Serialization.XmlElementAttribute("kennungfunktionenkatalog")]
        [System.ComponentModel.DataAnnotations.RegularExpressionAttribute(@"[A-Z0-9\._]*")]
        [System.ComponentModel.DataAnnotations.MinLengthAttribute(1)]
        [System.ComponentModel.DataAnnotations.MaxLengthAttribute(20)]
        public string Kennungfunktionenkatalog {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("kennungbauproduktekatalog")]
        [System.ComponentModel.DataAnnotations.RegularExpressionAttribute(@"[A-Z0-9\._]*")]
        [System.ComponentModel.DataAnnotations.MinLengthAttribute(1)]
        [System.ComponentModel.DataAnnotations.MaxLengthAttribute(20)]
        public string Kennungbauproduktekatalog {
            get;
            set;
        }
    }
    
    
    
}
