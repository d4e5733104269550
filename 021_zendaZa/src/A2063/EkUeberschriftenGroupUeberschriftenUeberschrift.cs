namespace A2063 {
    using System.Collections.Generic;
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1164.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.oenorm.at/schema/A2063/2021-03-01")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class EkUeberschriftenGroupUeberschriften
    {
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private List<EkUeberschriftenGroupUeberschriftenUeberschrift> _ueberschrift;
        
        public EkUeberschriftenGroupUeberschriften()
        {
            this._ueberschrift = new List<EkUeberschriftenGroupUeberschriftenUeberschrift>();
        }
        
        [System.Xml.Serialization.XmlElementAttribute("ueberschrift")]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings=true)]
        public List<EkUeberschriftenGroupUeberschriftenUeberschrift> Ueberschrift {
            get {
                return this._ueberschrift;
            }
            private set {
            	this._ueberschrift = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1164.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.oenorm.at/schema/A2063/2021-03-01")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class EkUeberschriftenGroupUeberschriftenUeberschrift
    {
    	[System.Xml.Serialization.XmlIgnoreAttribute()]
    	public bool GrafiklinksSpecified {
    		get {
    			return this.Grafiklinks.Count != 0;
    		}
    	}
    	
    	[System.Xml.Serialization.XmlIgnoreAttribute()]
    	public bool KostengruppierungenSpecified {
    		get {
    			return this.Kostengruppierungen.Count != 0;
    		}
    	}
    	
    	[System.Xml.Serialization.XmlIgnoreAttribute()]
    	public bool IfcentitiespredefinedtypesSpecified {
    		get {
    			return this.Ifcentitiespredefinedtypes.Count != 0;
    		}
    	}
    	
    	[System.Xml.Serialization.XmlIgnoreAttribute()]
    	public bool UeberschriftenSpecified {
    		get {
    			return this.Ueberschriften.Count != 0;
    		}
    	}
    	
        [System.Xml.Serialization.XmlElementAttribute("abkuerzung")]
        [System.ComponentModel.DataAnnotations.MinLengthAttribute(1)]
        [System.ComponentModel.DataAnnotations.MaxLengthAttribute(30)]
        [System.ComponentModel.DataAnnotations.RegularExpressionAttribute("[A-Za-z_][0-9A-Za-z_]*")]
        public string Abkuerzung
        {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("stichwort")]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings=true)]
        [System.ComponentModel.DataAnnotations.MinLengthAttribute(1)]
        [System.ComponentModel.DataAnnotations.MaxLengthAttribute(80)]
        public string Stichwort
        {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("langtext")]
        public LangtextType Langtext
        {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private List<GrafiklinksGroupGrafiklinksGrafiklink> _grafiklinks;
        
        public EkUeberschriftenGroupUeberschriftenUeberschrift()
        {
            this._grafiklinks = new List<GrafiklinksGroupGrafiklinksGrafiklink>();
            this._kostengruppierungen = new List<string>();
            this._ifcentitiespredefinedtypes = new List<EkUeberschriftenGroupUeberschriftenUeberschriftIfcentitiespredefinedtypesIfcentitypredefinedtype>();
            this._ueberschriften = new List<EkUeberschriftenGroupUeberschriftenUeberschrift>();
        }
        
        [System.Xml.Serialization.XmlArrayAttribute("grafiklinks")]
        [System.Xml.Serialization.XmlArrayItemAttribute("grafiklink", Namespace="http://www.oenorm.at/schema/A2063/2021-03-01")]
        public List<GrafiklinksGroupGrafiklinksGrafiklink> Grafiklinks {
            get {
                return this._grafiklinks;
            }
            private set {
            	this._grafiklinks = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("notiz")]
        public NotizType Notiz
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
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public bool HerkunftskennzeichenValueSpecified {
            get;
            set;
        }

        [System.Xml.Serialization.XmlElementAttribute("herkunftskennzeichen")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public EkHerkunftskennzeichenType HerkunftskennzeichenValue {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public EkHerkunftskennzeichenType? Herkunftskennzeichen {
            get {
                if ((this.HerkunftskennzeichenValueSpecified == true)) {
                    return this.HerkunftskennzeichenValue;
                }
                else {
                    return null;
                }
            }
            set {
                this.HerkunftskennzeichenValue = value.GetValueOrDefault();
                this.HerkunftskennzeichenValueSpecified = value.HasValue;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private List<string> _kostengruppierungen;
        
        [System.Xml.Serialization.XmlArrayAttribute("kostengruppierungen")]
        [System.Xml.Serialization.XmlArrayItemAttribute("kostengruppierung", Namespace="http://www.oenorm.at/schema/A2063/2021-03-01")]
        public List<string> Kostengruppierungen {
            get {
                return this._kostengruppierungen;
            }
            private set {
            	this._kostengruppierungen = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("kostenkennwert")]
        public EkUeberschriftenGroupUeberschriftenUeberschriftKostenkennwert Kostenkennwert
        {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private List<EkUeberschriftenGroupUeberschriftenUeberschriftIfcentitiespredefinedtypesIfcentitypredefinedtype> _ifcentitiespredefinedtypes;
        
        [System.Xml.Serialization.XmlArrayAttribute("ifcentitiespredefinedtypes")]
        [System.Xml.Serialization.XmlArrayItemAttribute("ifcentitypredefinedtype", Namespace="http://www.oenorm.at/schema/A2063/2021-03-01")]
        public List<EkUeberschriftenGroupUeberschriftenUeberschriftIfcentitiespredefinedtypesIfcentitypredefinedtype> Ifcentitiespredefinedtypes {
            get {
                return this._ifcentitiespredefinedtypes;
            }
            private set {
            	this._ifcentitiespredefinedtypes = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private List<EkUeberschriftenGroupUeberschriftenUeberschrift> _ueberschriften;
        
        [System.Xml.Serialization.XmlArrayAttribute("ueberschriften")]
        [System.Xml.Serialization.XmlArrayItemAttribute("ueberschrift", Namespace="http://www.oenorm.at/schema/A2063/2021-03-01")]
        public List<EkUeberschriftenGroupUeberschriftenUeberschrift> Ueberschriften {
            get {
                return this._ueberschriften;
            }
            private set {
            	this._ueberschriften = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("idnr")]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings=true)]
        [System.ComponentModel.DataAnnotations.MinLengthAttribute(1)]
        [System.ComponentModel.DataAnnotations.MaxLengthAttribute(10)]
        [System.ComponentModel.DataAnnotations.RegularExpressionAttribute("[A-Z0-9_]*")]
        public string Idnr {
            get;
            set;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1164.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.oenorm.at/schema/A2063/2021-03-01")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class GrafiklinksGroupGrafiklinks
    {
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private List<GrafiklinksGroupGrafiklinksGrafiklink> _grafiklink;
        
        public GrafiklinksGroupGrafiklinks()
        {
            this._grafiklink = new List<GrafiklinksGroupGrafiklinksGrafiklink>();
        }
        
        [System.Xml.Serialization.XmlElementAttribute("grafiklink")]
        public List<GrafiklinksGroupGrafiklinksGrafiklink> Grafiklink {
            get {
                return this._grafiklink;
            }
            private set {
            	this._grafiklink = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool GrafiklinkSpecified {
        	get {
        		return this.Grafiklink.Count != 0;
        	}
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1164.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.oenorm.at/schema/A2063/2021-03-01")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class GrafiklinksGroupGrafiklinksGrafiklink
    {
        
        [System.Xml.Serialization.XmlAttributeAttribute("linkid")]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings=true)]
        [System.ComponentModel.DataAnnotations.MinLengthAttribute(36)]
        [System.ComponentModel.DataAnnotations.MaxLengthAttribute(36)]
        [System.ComponentModel.DataAnnotations.RegularExpressionAttribute("[a-f0-9]{8}-[a-f0-9]{4}-[a-f0-9]{4}-[a-f0-9]{4}-[a-f0-9]{12}")]
        public string Linkid
        {
            get;
            set;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1164.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.oenorm.at/schema/A2063/2021-03-01")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class EkUeberschriftenGroupUeberschriftenUeberschriftKostengruppierungen
    {
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private List<string> _kostengruppierung;
        
        public EkUeberschriftenGroupUeberschriftenUeberschriftKostengruppierungen()
        {
            this._kostengruppierung = new List<string>();
        }
        
        [System.Xml.Serialization.XmlElementAttribute("kostengruppierung")]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings=true)]
        public List<string> Kostengruppierung {
            get {
                return this._kostengruppierung;
            }
            private set {
            	this._kostengruppierung = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1164.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.oenorm.at/schema/A2063/2021-03-01")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class EkUeberschriftenGroupUeberschriftenUeberschriftKostenkennwert
    {
        
        [System.Xml.Serialization.XmlElementAttribute("kwbg")]
        public EkUeberschriftenGroupUeberschriftenUeberschriftKostenkennwertKwbg Kwbg
        {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("prozentvongruppe")]
        public EkUeberschriftenGroupUeberschriftenUeberschriftKostenkennwertProzentvongruppe Prozentvongruppe
        {
            get;
            set;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1164.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.oenorm.at/schema/A2063/2021-03-01")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class EkUeberschriftenGroupUeberschriftenUeberschriftKostenkennwertKwbg
    {
        
        [System.Xml.Serialization.XmlElementAttribute("parameterkennung")]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings=true)]
        [System.ComponentModel.DataAnnotations.MinLengthAttribute(1)]
        [System.ComponentModel.DataAnnotations.MaxLengthAttribute(30)]
        [System.ComponentModel.DataAnnotations.RegularExpressionAttribute("[A-Za-z_][0-9A-Za-z_]*")]
        public string Parameterkennung
        {
            get;
            set;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1164.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.oenorm.at/schema/A2063/2021-03-01")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class EkUeberschriftenGroupUeberschriftenUeberschriftKostenkennwertProzentvongruppe
    {
        
        [System.Xml.Serialization.XmlElementAttribute("kostengruppe")]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings=true)]
        [System.ComponentModel.DataAnnotations.MinLengthAttribute(1)]
        [System.ComponentModel.DataAnnotations.MaxLengthAttribute(30)]
        [System.ComponentModel.DataAnnotations.RegularExpressionAttribute("[A-Za-z_][0-9A-Za-z_]*")]
        public string Kostengruppe
        {
            get;
            set;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1164.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.oenorm.at/schema/A2063/2021-03-01")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class EkUeberschriftenGroupUeberschriftenUeberschriftIfcentitiespredefinedtypes
    {
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private List<EkUeberschriftenGroupUeberschriftenUeberschriftIfcentitiespredefinedtypesIfcentitypredefinedtype> _ifcentitypredefinedtype;
        
        public EkUeberschriftenGroupUeberschriftenUeberschriftIfcentitiespredefinedtypes()
        {
            this._ifcentitypredefinedtype = new List<EkUeberschriftenGroupUeberschriftenUeberschriftIfcentitiespredefinedtypesIfcentitypredefinedtype>();
        }
        
        [System.Xml.Serialization.XmlElementAttribute("ifcentitypredefinedtype")]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings=true)]
        public List<EkUeberschriftenGroupUeberschriftenUeberschriftIfcentitiespredefinedtypesIfcentitypredefinedtype> Ifcentitypredefinedtype {
            get {
                return this._ifcentitypredefinedtype;
            }
            private set {
            	this._ifcentitypredefinedtype = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1164.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.oenorm.at/schema/A2063/2021-03-01")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class EkUeberschriftenGroupUeberschriftenUeberschriftIfcentitiespredefinedtypesIfcentitypredefinedtype
    {
        
        [System.Xml.Serialization.XmlElementAttribute("entity")]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings=true)]
        [System.ComponentModel.DataAnnotations.MinLengthAttribute(1)]
        [System.ComponentModel.DataAnnotations.MaxLengthAttribute(60)]
        [System.ComponentModel.DataAnnotations.RegularExpressionAttribute("Ifc.*")]
        public string Entity
        {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("predefined")]
        public EkUeberschriftenGroupUeberschriftenUeberschriftIfcentitiespredefinedtypesIfcentitypredefinedtypePredefined Predefined
        {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("userdefined")]
        public EkUeberschriftenGroupUeberschriftenUeberschriftIfcentitiespredefinedtypesIfcentitypredefinedtypeUserdefined Userdefined
        {
            get;
            set;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1164.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.oenorm.at/schema/A2063/2021-03-01")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class EkUeberschriftenGroupUeberschriftenUeberschriftIfcentitiespredefinedtypesIfcentitypredefinedtypePredefined
    {
        
        [System.Xml.Serialization.XmlElementAttribute("predefinedtype")]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings=true)]
        [System.ComponentModel.DataAnnotations.MinLengthAttribute(1)]
        [System.ComponentModel.DataAnnotations.MaxLengthAttribute(60)]
        public string Predefinedtype
        {
            get;
            set;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1164.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.oenorm.at/schema/A2063/2021-03-01")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class EkUeberschriftenGroupUeberschriftenUeberschriftIfcentitiespredefinedtypesIfcentitypredefinedtypeUserdefined
    {
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private string _predefinedtype = "";
        
        [System.Xml.Serialization.XmlElementAttribute("predefinedtype")]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings=true)]
        [System.ComponentModel.DataAnnotations.MinLengthAttribute(1)]
        [System.ComponentModel.DataAnnotations.MaxLengthAttribute(60)]
        public string Predefinedtype
        {
            get
            {
                return this._predefinedtype;
            }
            set
            {
                this._predefinedtype = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("objecttype")]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings=true)]
        [System.ComponentModel.DataAnnotations.MinLengthAttribute(1)]
        [System.ComponentModel.DataAnnotations.MaxLengthAttribute(60)]
        public string Objecttype
        {
            get;
            set;
        }
    }
}
