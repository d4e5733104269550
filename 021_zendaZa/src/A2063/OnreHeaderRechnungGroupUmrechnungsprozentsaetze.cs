using System.Collections.Generic;
namespace A2063 {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1164.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute("OnreHeaderRechnungGroupUmrechnungsprozentsaetze", Namespace="http://www.oenorm.at/schema/A2063/2021-03-01", AnonymousType=true)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class OnreHeaderRechnungGroupUmrechnungsprozentsaetze {
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.Generic.List<OnreHeaderRechnungGroupUmrechnungsprozentsaetzePp> _pp;
        
        public OnreHeaderRechnungGroupUmrechnungsprozentsaetze() {
            this._pp = new System.Collections.Generic.List<OnreHeaderRechnungGroupUmrechnungsprozentsaetzePp>();
        }
        
        [System.Xml.Serialization.XmlElementAttribute("pp")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
        public List<OnreHeaderRechnungGroupUmrechnungsprozentsaetzePp> Pp {
            get {
                return this._pp;
            }
            private set {
                this._pp = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1164.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("OnreHeaderRechnungGroupUmrechnungsprozentsaetzePp", Namespace="http://www.oenorm.at/schema/A2063/2021-03-01", AnonymousType=true)]
    public class OnreHeaderRechnungGroupUmrechnungsprozentsaetzePp {
        
        public OnreHeaderRechnungGroupUmrechnungsprozentsaetzePp() {
            this._leistungsteile = new System.Collections.Generic.List<OnreHeaderRechnungGroupUmrechnungsprozentsaetzePpLeistungsteileLeistungsteil>();
        }
        
        [System.Xml.Serialization.XmlElementAttribute("beginndatum", DataType="date")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
        public System.DateTime Beginndatum {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlArrayAttribute("leistungsteile")]
        [System.Xml.Serialization.XmlArrayItemAttribute("leistungsteil", typeof(OnreHeaderRechnungGroupUmrechnungsprozentsaetzePpLeistungsteileLeistungsteil), Namespace="http://www.oenorm.at/schema/A2063/2021-03-01")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
        public System.Collections.Generic.List<OnreHeaderRechnungGroupUmrechnungsprozentsaetzePpLeistungsteileLeistungsteil> Leistungsteile {
            get {
                return this._leistungsteile;
            }
            private set {
                this._leistungsteile = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("nr")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
        [System.ComponentModel.DataAnnotations.RangeAttribute(typeof(ushort), "0", "999")]
        public ushort Nr {
            get;
            set;
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.Generic.List<OnreHeaderRechnungGroupUmrechnungsprozentsaetzePpLeistungsteileLeistungsteil> _leistungsteile;
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1164.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("OnreHeaderRechnungGroupUmrechnungsprozentsaetzePpLeistungsteile", Namespace="http://www.oenorm.at/schema/A2063/2021-03-01", AnonymousType=true)]
    public class OnreHeaderRechnungGroupUmrechnungsprozentsaetzePpLeistungsteile {
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.Generic.List<OnreHeaderRechnungGroupUmrechnungsprozentsaetzePpLeistungsteileLeistungsteil> _leistungsteil;
        
        public OnreHeaderRechnungGroupUmrechnungsprozentsaetzePpLeistungsteile() {
            this._leistungsteil = new System.Collections.Generic.List<OnreHeaderRechnungGroupUmrechnungsprozentsaetzePpLeistungsteileLeistungsteil>();
        }
        
        [System.Xml.Serialization.XmlElementAttribute("leistungsteil")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
        public System.Collections.Generic.List<OnreHeaderRechnungGroupUmrechnungsprozentsaetzePpLeistungsteileLeistungsteil> Leistungsteil {
            get {
                return this._leistungsteil;
            }
            private set {
                this._leistungsteil = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1164.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("OnreHeaderRechnungGroupUmrechnungsprozentsaetzePpLeistungsteileLeistungsteil", Namespace="http://www.oenorm.at/schema/A2063/2021-03-01", AnonymousType=true)]
    public class OnreHeaderRechnungGroupUmrechnungsprozentsaetzePpLeistungsteileLeistungsteil {
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        [System.Xml.Serialization.XmlElementAttribute("up-preisanteil1")]
        public decimal UpPreisanteil1Value
        {
            get;
            set;
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public bool UpPreisanteil1ValueSpecified
        {
            get;
            set;
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public decimal? UpPreisanteil1
        {
            get
            {
                if (this.UpPreisanteil1ValueSpecified)
                {
                    return this.UpPreisanteil1Value;
                }
                else
                {
                    return null;
                }
            }
            set
            {
                this.UpPreisanteil1Value = value.GetValueOrDefault();
                this.UpPreisanteil1ValueSpecified = (null != value);
            }
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        [System.Xml.Serialization.XmlElementAttribute("up-preisanteil2")]
        public decimal UpPreisanteil2Value
        {
            get;
            set;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool UpPreisanteil2ValueSpecified
        {
            get;
            set;
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public decimal? UpPreisanteil2
        {
            get
            {
                if (this.UpPreisanteil2ValueSpecified)
                {
                    return this.UpPreisanteil2Value;
                }
                else
                {
                    return null;
                }
            }
            set
            {
                this.UpPreisanteil2Value = value.GetValueOrDefault();
                this.UpPreisanteil2ValueSpecified = (null != value);
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("up")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public decimal UpValue
        {
            get;
            set;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool UpValueSpecified
        {
            get;
            set;
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public decimal? Up
        {
            get
            {
                if (this.UpValueSpecified)
                {
                    return this.UpValue;
                }
                else
                {
                    return null;
                }
            }
            set
            {
                this.UpValue = value.GetValueOrDefault();
                this.UpValueSpecified = (null != value);
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("nr")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
        [System.ComponentModel.DataAnnotations.RangeAttribute(typeof(byte), "1", "99")]
        public byte Nr {
            get;
            set;
        }
    }
    
    
    
}
