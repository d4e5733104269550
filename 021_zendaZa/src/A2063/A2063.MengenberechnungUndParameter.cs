namespace A2063 {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1164.0")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("LvWvbPosBasisdatenGroupKennwerteKennwertTextwertEinzeilig", Namespace="http://www.oenorm.at/schema/A2063/2021-03-01")]
    public class LvWvbPosBasisdatenGroupKennwerteKennwertTextwertEinzeilig {
        
        private string valueField;
        
        private bool listenwertField = false;

        public LvWvbPosBasisdatenGroupKennwerteKennwertTextwertEinzeilig() {
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlTextAttribute()]
        [System.ComponentModel.DataAnnotations.MinLength(1)]
        [System.ComponentModel.DataAnnotations.MaxLength(60)]
        public string Value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("listenwert")]
        [System.ComponentModel.DefaultValueAttribute(false)]
        public bool Listenwert {
            get {
                return this.listenwertField;
            }
            set {
                this.listenwertField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1164.0")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("kw-textwert-mehrzeilig.type", Namespace="http://www.oenorm.at/schema/A2063/2021-03-01")]
    public class KwTextwertMehrzeiligType : MemoType {

        public KwTextwertMehrzeiligType() {
        }
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1164.0")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("LvWvbPosBasisdatenGroupKennwerteKennwertZahlenwert", Namespace="http://www.oenorm.at/schema/A2063/2021-03-01")]
    public class LvWvbPosBasisdatenGroupKennwerteKennwertZahlenwert {
        
        private decimal valueField;
        
        private bool listenwertField = false;

        public LvWvbPosBasisdatenGroupKennwerteKennwertZahlenwert() {
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlTextAttribute()]
        public decimal Value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("listenwert")]
        [System.ComponentModel.DefaultValueAttribute(false)]
        public bool Listenwert {
            get {
                return this.listenwertField;
            }
            set {
                this.listenwertField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1164.0")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("LvPosBasisdatenGroupBerechnetemengen", Namespace="http://www.oenorm.at/schema/A2063/2021-03-01", AnonymousType=true)]
    public class LvPosBasisdatenGroupBerechnetemengen {
        
        private LvPosBasisdatenGroupBerechnetemengenGesamt gesamtField;
        
        private System.Collections.Generic.List<LvPosBasisdatenGroupBerechnetemengenJeakzAkz> jeakzField;

        public LvPosBasisdatenGroupBerechnetemengen() {
            this.jeakzField = new System.Collections.Generic.List<LvPosBasisdatenGroupBerechnetemengenJeakzAkz>();
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("gesamt")]
        public LvPosBasisdatenGroupBerechnetemengenGesamt Gesamt {
            get {
                return this.gesamtField;
            }
            set {
                this.gesamtField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute("jeakz")]
        [System.Xml.Serialization.XmlArrayItemAttribute("akz", Namespace="http://www.oenorm.at/schema/A2063/2021-03-01")]
        public System.Collections.Generic.List<LvPosBasisdatenGroupBerechnetemengenJeakzAkz> Jeakz {
            get {
                return this.jeakzField;
            }
            private set {
                this.jeakzField = value;
            }
        }

        /// <summary>
        ///A bool that indicates if Jeakz should be Serialized.
        ///</summary>
        [XmlIgnore]
        public bool JeakzSpecified {
            get {
                return (Jeakz.Count > 0);
            }
        }
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1164.0")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("LvPosBasisdatenGroupBerechnetemengenGesamt", Namespace="http://www.oenorm.at/schema/A2063/2021-03-01", AnonymousType=true)]
    public class LvPosBasisdatenGroupBerechnetemengenGesamt {
        
        private decimal berechnetemengeField;
        
        private MebeMengenberechnungType mengenermittlungField;

        public LvPosBasisdatenGroupBerechnetemengenGesamt() {
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("berechnetemenge")]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings=true)]
        public decimal Berechnetemenge {
            get {
                return this.berechnetemengeField;
            }
            set {
                this.berechnetemengeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("mengenermittlung")]
        public MebeMengenberechnungType Mengenermittlung {
            get {
                return this.mengenermittlungField;
            }
            set {
                this.mengenermittlungField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1164.0")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("mebe-mengenberechnung.type", Namespace="http://www.oenorm.at/schema/A2063/2021-03-01")]
    public class MebeMengenberechnungType {
        
        private System.Collections.Generic.List<string> kField;
        
        private System.Collections.Generic.List<MebeFormelergebnisType> aField;
        
        private System.Collections.Generic.List<MebeTeilergebnisType> tField;
        
        private System.Collections.Generic.List<MebeFormelergebnisType> hField;

        public MebeMengenberechnungType() {
            this.kField = new System.Collections.Generic.List<string>();
            this.aField = new System.Collections.Generic.List<MebeFormelergebnisType>();
            this.tField = new System.Collections.Generic.List<MebeTeilergebnisType>();
            this.hField = new System.Collections.Generic.List<MebeFormelergebnisType>();
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("k")]
        public System.Collections.Generic.List<string> K {
            get {
                return this.kField;
            }
            private set {
                this.kField = value;
            }
        }

        /// <summary>
        ///A bool that indicates if K should be Serialized.
        ///</summary>
        [XmlIgnore]
        public bool KSpecified {
            get {
                return (K.Count > 0);
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("a")]
        public System.Collections.Generic.List<MebeFormelergebnisType> A {
            get {
                return this.aField;
            }
            private set {
                this.aField = value;
            }
        }

        /// <summary>
        ///A bool that indicates if A should be Serialized.
        ///</summary>
        [XmlIgnore]
        public bool ASpecified {
            get {
                return (this.A.Count > 0);
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("t")]
        public System.Collections.Generic.List<MebeTeilergebnisType> T {
            get {
                return this.tField;
            }
            private set {
                this.tField = value;
            }
        }

        /// <summary>
        ///A bool that indicates if T should be Serialized.
        ///</summary>
        [XmlIgnore]
        public bool TSpecified {
            get {
                return (this.T.Count > 0);
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("h")]
        public System.Collections.Generic.List<MebeFormelergebnisType> H {
            get {
                return this.hField;
            }
            private set {
                this.hField = value;
            }
        }

        /// <summary>
        ///A bool that indicates if H should be Serialized.
        ///</summary>
        [XmlIgnore]
        public bool HSpecified {
            get {
                return (this.H.Count > 0);
            }
        }
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1164.0")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("mebe-formelergebnis.type", Namespace="http://www.oenorm.at/schema/A2063/2021-03-01")]
    public class MebeFormelergebnisType {

        public MebeFormelergebnisType() {
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("rechenansatz")]
        public MebeRechenansatzType Rechenansatz { get; set; }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("formel")]
        public FormelType Formel { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute("ergebnis")]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings=true)]
        public decimal Ergebnis { get; set; }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("variable")]
        [System.ComponentModel.DataAnnotations.MinLength(1)]
        [System.ComponentModel.DataAnnotations.MaxLength(30)]
        [System.ComponentModel.DataAnnotations.RegularExpression("[A-Za-z_][0-9A-Za-z_]*")]
        public string Variable { get; set; }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("avaelementinstanz")]
        [System.ComponentModel.DataAnnotations.MinLength(1)]
        [System.ComponentModel.DataAnnotations.MaxLength(65)]
        [System.ComponentModel.DataAnnotations.RegularExpression("[A-Z0-9_\\.\\-]*")]
        public string Avaelementinstanz { get; set; }
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1164.0")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("mebe-rechenansatz.type", Namespace="http://www.oenorm.at/schema/A2063/2021-03-01")]
    public class MebeRechenansatzType : MemoType {

        public MebeRechenansatzType() {
        }
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1164.0")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("mebe-teilergebnis.type", Namespace="http://www.oenorm.at/schema/A2063/2021-03-01")]
    public class MebeTeilergebnisType {

        public MebeTeilergebnisType() {
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("kommentar")]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings=true)]
        [System.ComponentModel.DataAnnotations.MaxLength(60)]
        public string Kommentar { get; set; }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("ergebnis")]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings=true)]
        public decimal Ergebnis { get; set; }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("variable")]
        [System.ComponentModel.DataAnnotations.MinLength(1)]
        [System.ComponentModel.DataAnnotations.MaxLength(30)]
        [System.ComponentModel.DataAnnotations.RegularExpression("[A-Za-z_][0-9A-Za-z_]*")]
        public string Variable { get; set; }
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1164.0")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("LvPosBasisdatenGroupBerechnetemengenJeakz", Namespace="http://www.oenorm.at/schema/A2063/2021-03-01", AnonymousType=true)]
    public class LvPosBasisdatenGroupBerechnetemengenJeakz {
        
        private System.Collections.Generic.List<LvPosBasisdatenGroupBerechnetemengenJeakzAkz> akzField;

        public LvPosBasisdatenGroupBerechnetemengenJeakz() {
            this.akzField = new System.Collections.Generic.List<LvPosBasisdatenGroupBerechnetemengenJeakzAkz>();
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("akz")]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings=true)]
        public System.Collections.Generic.List<LvPosBasisdatenGroupBerechnetemengenJeakzAkz> Akz {
            get {
                return this.akzField;
            }
            private set {
                this.akzField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1164.0")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("LvPosBasisdatenGroupBerechnetemengenJeakzAkz", Namespace="http://www.oenorm.at/schema/A2063/2021-03-01", AnonymousType=true)]
    public class LvPosBasisdatenGroupBerechnetemengenJeakzAkz {

        public LvPosBasisdatenGroupBerechnetemengenJeakzAkz() {
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("berechnetemenge")]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings=true)]
        public decimal Berechnetemenge { get; set; }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("mengenermittlung")]
        public MebeMengenberechnungType Mengenermittlung { get; set; }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("akz")]
        [System.ComponentModel.DataAnnotations.MaxLength(30)]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings=true)]
        [System.ComponentModel.DataAnnotations.RegularExpression("[A-Z0-9\\.\\-]*")]
        public string Akz { get; set; }
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1164.0")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("lv-element-simple.type", Namespace="http://www.oenorm.at/schema/A2063/2021-03-01")]
    public class LvElementSimpleType {

        public LvElementSimpleType() {
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("stichwort")]
        [System.ComponentModel.DataAnnotations.MinLength(1)]
        [System.ComponentModel.DataAnnotations.MaxLength(60)]
        public string Stichwort { get; set; }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("stichwort-kurz")]
        [System.ComponentModel.DataAnnotations.MinLength(1)]
        [System.ComponentModel.DataAnnotations.MaxLength(50)]
        public string StichwortKurz { get; set; }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("stichwort-luecke")]
        [System.ComponentModel.DataAnnotations.MaxLength(10)]
        public string StichwortLuecke { get; set; }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("langtext")]
        public LangtextAlblType Langtext { get; set; }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("einheit")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public EinheitType EinheitValue { get; set; }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public bool EinheitValueSpecified { get; set; }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public EinheitType? Einheit {
            get {
                if (this.EinheitValueSpecified) {
                    return this.EinheitValue;
                } else {
                    return null;
                }
            }
            set {
                this.EinheitValue = value.GetValueOrDefault();
                this.EinheitValueSpecified = value.HasValue;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("preis")]
        public BetragmitpreisanteilenType Preis { get; set; }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("ustkennzeichen")]
        [System.ComponentModel.DataAnnotations.Range(typeof(byte), "0", "9")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public byte UstkennzeichenValue { get; set; }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public bool UstkennzeichenValueSpecified { get; set; }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public System.Nullable<byte> Ustkennzeichen {
            get {
                if (this.UstkennzeichenValueSpecified) {
                    return this.UstkennzeichenValue;
                } else {
                    return null;
                }
            }
            set {
                this.UstkennzeichenValue = value.GetValueOrDefault();
                this.UstkennzeichenValueSpecified = value.HasValue;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("leistungsteil")]
        [System.ComponentModel.DataAnnotations.Range(typeof(byte), "1", "99")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public byte LeistungsteilValue { get; set; }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public bool LeistungsteilValueSpecified { get; set; }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public System.Nullable<byte> Leistungsteil {
            get {
                if (this.LeistungsteilValueSpecified) {
                    return this.LeistungsteilValue;
                } else {
                    return null;
                }
            }
            set {
                this.LeistungsteilValue = value.GetValueOrDefault();
                this.LeistungsteilValueSpecified = value.HasValue;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("teilsummenkennzeichen")]
        [System.ComponentModel.DataAnnotations.Range(typeof(ushort), "1", "9999")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public ushort TeilsummenkennzeichenValue { get; set; }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public bool TeilsummenkennzeichenValueSpecified { get; set; }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public System.Nullable<ushort> Teilsummenkennzeichen {
            get {
                if (this.TeilsummenkennzeichenValueSpecified) {
                    return this.TeilsummenkennzeichenValue;
                } else {
                    return null;
                }
            }
            set {
                this.TeilsummenkennzeichenValue = value.GetValueOrDefault();
                this.TeilsummenkennzeichenValueSpecified = value.HasValue;
            }
        }
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1164.0")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("mebe-bedingung.type", Namespace="http://www.oenorm.at/schema/A2063/2021-03-01")]
    public class MebeBedingungType : MemoType {

        public MebeBedingungType() {
        }
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1164.0")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("mebe-hilfsberechnungen.type", Namespace="http://www.oenorm.at/schema/A2063/2021-03-01")]
    public class MebeHilfsberechnungenType {

        private System.Collections.Generic.List<string> kField;
        private System.Collections.Generic.List<MebeFormelergebnisType> hField;

        public MebeHilfsberechnungenType() {
            this.kField = new System.Collections.Generic.List<string>();
            this.hField = new System.Collections.Generic.List<MebeFormelergebnisType>();
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("k")]
        public System.Collections.Generic.List<string> K {
            get {
                return this.kField;
            }
            private set {
                this.kField = value;
            }
        }

        /// <summary>
        ///A bool that indicates if K should be Serialized.
        ///</summary>
        [XmlIgnore]
        public bool KSpecified {
            get {
                return (K.Count > 0);
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("h")]
        public System.Collections.Generic.List<MebeFormelergebnisType> H {
            get {
                return this.hField;
            }
            private set {
                this.hField = value;
            }
        }

        /// <summary>
        ///A bool that indicates if H should be Serialized.
        ///</summary>
        [XmlIgnore]
        public bool HSpecified {
            get {
                return (H.Count > 0);
            }
        }
    }

    /// <remarks/>
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1164.0")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("pl-parameter.type", Namespace="http://www.oenorm.at/schema/A2063/2021-03-01")]
    public class PlParameterType {

        private System.Collections.Generic.List<PlParameterTypeIfcreferenzenIfcreferenz> ifcreferenzenField;
        public PlParameterType() {
            this.ifcreferenzenField = new System.Collections.Generic.List<PlParameterTypeIfcreferenzenIfcreferenz>();
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("parameterkennung")]
        [System.ComponentModel.DataAnnotations.RegularExpression("[A-Za-z_][0-9A-Za-z_]*")]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings=true)]
        [System.ComponentModel.DataAnnotations.MinLength(1)]
        [System.ComponentModel.DataAnnotations.MaxLength(30)]
        public string Parameterkennung { get; set; }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("bezeichnung")]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings=true)]
        [System.ComponentModel.DataAnnotations.MaxLength(60)]
        [System.ComponentModel.DataAnnotations.MinLength(1)]
        public string Bezeichnung { get; set; }
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("kommentar")]
        public PlKommentarType Kommentar { get; set; }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("piktogramm")]
        public PiktogrammGroupPiktogramm Piktogramm { get; set; }

        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute("ifcreferenzen")]
        [System.Xml.Serialization.XmlArrayItemAttribute("ifcreferenz", Namespace="http://www.oenorm.at/schema/A2063/2021-03-01")]
        public System.Collections.Generic.List<PlParameterTypeIfcreferenzenIfcreferenz> Ifcreferenzen {
            get {
                return this.ifcreferenzenField;
            }
            private set {
                this.ifcreferenzenField = value;
            }
        }

        /// <summary>
        ///Gets a value indicating whether the Ifcreferenzen property is specified.
        ///</summary>
        [XmlIgnore]
        public bool IfcreferenzenSpecified {
            get {
                return (Ifcreferenzen.Count > 0);
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("typ")]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings=true)]
        public PlParameterTypeTyp Typ { get; set; }
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1164.0")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("pl-kommentar.type", Namespace="http://www.oenorm.at/schema/A2063/2021-03-01")]
    public class PlKommentarType : FormatmemoType {

        public PlKommentarType() {
        }
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1164.0")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("PiktogrammGroupPiktogramm", Namespace="http://www.oenorm.at/schema/A2063/2021-03-01", AnonymousType=true)]
    public class PiktogrammGroupPiktogramm {

        public PiktogrammGroupPiktogramm() {
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("linkid")]
        [System.ComponentModel.DataAnnotations.MinLength(36)]
        [System.ComponentModel.DataAnnotations.MaxLength(36)]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings=true)]
        [System.ComponentModel.DataAnnotations.RegularExpression("[a-f0-9]{8}-[a-f0-9]{4}-[a-f0-9]{4}-[a-f0-9]{4}-[a-f0-9]{12}")]
        public string Linkid { get; set; }
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1164.0")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("PlParameterTypeIfcreferenzen", Namespace="http://www.oenorm.at/schema/A2063/2021-03-01", AnonymousType=true)]
    public class PlParameterTypeIfcreferenzen {

        private System.Collections.Generic.List<PlParameterTypeIfcreferenzenIfcreferenz> ifcreferenzField;

        public PlParameterTypeIfcreferenzen() {
            this.ifcreferenzField = new System.Collections.Generic.List<PlParameterTypeIfcreferenzenIfcreferenz>();
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("ifcreferenz")]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings=true)]
        public System.Collections.Generic.List<PlParameterTypeIfcreferenzenIfcreferenz> Ifcreferenz {
            get {
                return this.ifcreferenzField;
            }
            private set {
                this.ifcreferenzField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1164.0")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("PlParameterTypeIfcreferenzenIfcreferenz", Namespace="http://www.oenorm.at/schema/A2063/2021-03-01", AnonymousType=true)]
    public class PlParameterTypeIfcreferenzenIfcreferenz {

        public PlParameterTypeIfcreferenzenIfcreferenz() {
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("entity")]
        [System.ComponentModel.DataAnnotations.MinLength(1)]
        [System.ComponentModel.DataAnnotations.MaxLength(60)]
        [System.ComponentModel.DataAnnotations.RegularExpression("Ifc.*")]
        public string Entity { get; set; }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("set")]
        [System.ComponentModel.DataAnnotations.MinLength(1)]
        [System.ComponentModel.DataAnnotations.MaxLength(60)]
        public string Set { get; set; }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("property")]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings=true)]
        [System.ComponentModel.DataAnnotations.MinLength(1)]
        [System.ComponentModel.DataAnnotations.MaxLength(60)]
        public string Property { get; set; }
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1164.0")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("PlParameterTypeTyp", Namespace="http://www.oenorm.at/schema/A2063/2021-03-01", AnonymousType=true)]
    public class PlParameterTypeTyp {

        public PlParameterTypeTyp() {
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("text-einzeilig")]
        public PlParameterTypeTypTextEinzeilig TextEinzeilig { get; set; }
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("text-mehrzeilig")]
        public object TextMehrzeilig { get; set; }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("janein")]
        public object Janein { get; set; }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("zahl")]
        public PlParameterTypeTypZahl Zahl { get; set; }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("datum")]
        public object Datum { get; set; }
    }

    /// <remarks/>
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1164.0")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("PlParameterTypeTypTextEinzeilig", Namespace="http://www.oenorm.at/schema/A2063/2021-03-01", AnonymousType=true)]
    public class PlParameterTypeTypTextEinzeilig {

        public PlParameterTypeTypTextEinzeilig() {
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("auswahlliste")]
        public PlParameterTypeTypTextEinzeiligAuswahlliste Auswahlliste { get; set; }
    }

    /// <remarks/>
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1164.0")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("PlParameterTypeTypTextEinzeiligAuswahlliste", Namespace="http://www.oenorm.at/schema/A2063/2021-03-01", AnonymousType=true)]
    public class PlParameterTypeTypTextEinzeiligAuswahlliste {

        private System.Collections.Generic.List<PlParameterTypeTypTextEinzeiligAuswahllisteWert> wertField;

        public PlParameterTypeTypTextEinzeiligAuswahlliste() {
            this.wertField = new System.Collections.Generic.List<PlParameterTypeTypTextEinzeiligAuswahllisteWert>();
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("wert")]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings=true)]
        public System.Collections.Generic.List<PlParameterTypeTypTextEinzeiligAuswahllisteWert> Wert {
            get {
                return this.wertField;
            }
            private set {
                this.wertField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("benutzerdefiniert")]
        public object Benutzerdefiniert { get; set; }
    }

    /// <remarks/>
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1164.0")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("PlParameterTypeTypTextEinzeiligAuswahllisteWert", Namespace="http://www.oenorm.at/schema/A2063/2021-03-01", AnonymousType=true)]
    public class PlParameterTypeTypTextEinzeiligAuswahllisteWert {

        public PlParameterTypeTypTextEinzeiligAuswahllisteWert() {
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("eintrag")]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings=true)]
        [System.ComponentModel.DataAnnotations.MinLength(1)]
        [System.ComponentModel.DataAnnotations.MaxLength(60)]
        public string Eintrag { get; set; }
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("bezeichnung")]
        [System.ComponentModel.DataAnnotations.MinLength(1)]
        [System.ComponentModel.DataAnnotations.MaxLength(60)]
        public string Bezeichnung { get; set; }
    }
}
