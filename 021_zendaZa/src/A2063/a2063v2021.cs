namespace A2063 {
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1164.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("lv-kenndaten-vertragsanpassungslv.type", Namespace="http://www.oenorm.at/schema/A2063/2021-03-01")]
    public partial class LvKenndatenVertragsanpassungslvType {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("lvcode")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
        [System.ComponentModel.DataAnnotations.MinLengthAttribute(1)]
        [System.ComponentModel.DataAnnotations.MaxLengthAttribute(60)]
        public string Lvcode {
            get;
            set;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("vorhaben")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
        [System.ComponentModel.DataAnnotations.MinLengthAttribute(1)]
        [System.ComponentModel.DataAnnotations.MaxLengthAttribute(60)]
        public string Vorhaben {
            get;
            set;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("lvbezeichnung")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
        [System.ComponentModel.DataAnnotations.MinLengthAttribute(1)]
        [System.ComponentModel.DataAnnotations.MaxLengthAttribute(60)]
        public string Lvbezeichnung {
            get;
            set;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("auftraggeber")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
        public KontaktType Auftraggeber {
            get;
            set;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("vergebendestelle")]
        public KontaktType Vergebendestelle {
            get;
            set;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("lversteller")]
        public KontaktType Lversteller {
            get;
            set;
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("bearbeitungsstand", DataType="date")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public System.DateTime BearbeitungsstandValue {
            get;
            set;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public bool BearbeitungsstandValueSpecified {
            get;
            set;
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public System.Nullable<System.DateTime> Bearbeitungsstand {
            get {
                if ((this.BearbeitungsstandValueSpecified == false)) {
                    return new System.Nullable<System.DateTime>();
                }
                return this.BearbeitungsstandValue;
            }
            set {
                this.BearbeitungsstandValue = value.GetValueOrDefault();
                this.BearbeitungsstandValueSpecified = value.HasValue;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("preisanteilmodell")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
        public PreisanteilmodellType Preisanteilmodell {
            get;
            set;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("wkz")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
        [System.ComponentModel.DataAnnotations.MinLengthAttribute(3)]
        [System.ComponentModel.DataAnnotations.MaxLengthAttribute(3)]
        [System.ComponentModel.DataAnnotations.RegularExpressionAttribute("[A-Z0-9]*")]
        public string Wkz {
            get;
            set;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("preisbasis", DataType="date")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public System.DateTime PreisbasisValue {
            get;
            set;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public bool PreisbasisValueSpecified {
            get;
            set;
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public System.Nullable<System.DateTime> Preisbasis {
            get {
                if ((this.PreisbasisValueSpecified == false)) {
                    return new System.Nullable<System.DateTime>();
                }
                return this.PreisbasisValue;
            }
            set {
                this.PreisbasisValue = value.GetValueOrDefault();
                this.PreisbasisValueSpecified = value.HasValue;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("angebotsfrist", DataType="dateTime")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public System.DateTime AngebotsfristValue {
            get;
            set;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public bool AngebotsfristValueSpecified {
            get;
            set;
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public System.Nullable<System.DateTime> Angebotsfrist {
            get {
                if ((this.AngebotsfristValueSpecified == false)) {
                    return new System.Nullable<System.DateTime>();
                }
                return this.AngebotsfristValue;
            }
            set {
                this.AngebotsfristValue = value.GetValueOrDefault();
                this.AngebotsfristValueSpecified = value.HasValue;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("bieter_auftragnehmer")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
        public KontaktType BieterAuftragnehmer {
            get;
            set;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("auftragcode")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
        [System.ComponentModel.DataAnnotations.MinLengthAttribute(1)]
        [System.ComponentModel.DataAnnotations.MaxLengthAttribute(60)]
        public string Auftragcode {
            get;
            set;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("zusatzangebotslvnummer")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        [System.ComponentModel.DataAnnotations.RangeAttribute(typeof(ushort), "1", "999")]
        public ushort ZusatzangebotslvnummerValue {
            get;
            set;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public bool ZusatzangebotslvnummerValueSpecified {
            get;
            set;
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public System.Nullable<ushort> Zusatzangebotslvnummer {
            get {
                if ((this.ZusatzangebotslvnummerValueSpecified == false)) {
                    return new System.Nullable<ushort>();
                }
                return this.ZusatzangebotslvnummerValue;
            }
            set {
                this.ZusatzangebotslvnummerValue = value.GetValueOrDefault();
                this.ZusatzangebotslvnummerValueSpecified = value.HasValue;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1164.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("pzzv.type", Namespace="http://www.oenorm.at/schema/A2063/2021-03-01")]
    public partial class PzzvType {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("normalposition")]
        public PzzvTypeNormalposition Normalposition {
            get;
            set;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("normalposition_einer_variante")]
        public PzzvTypeNormalpositionEinerVariante NormalpositionEinerVariante {
            get;
            set;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("wahlposition")]
        public PzzvTypeWahlposition Wahlposition {
            get;
            set;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("eventualposition")]
        public PzzvTypeEventualposition Eventualposition {
            get;
            set;
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1164.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("PzzvTypeNormalposition", Namespace="http://www.oenorm.at/schema/A2063/2021-03-01", AnonymousType=true)]
    public partial class PzzvTypeNormalposition {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("zz")]
        [System.ComponentModel.DataAnnotations.MinLengthAttribute(2)]
        [System.ComponentModel.DataAnnotations.MaxLengthAttribute(2)]
        [System.ComponentModel.DataAnnotations.RegularExpressionAttribute("[A-Z0-9]*")]
        public string Zz {
            get;
            set;
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1164.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("PzzvTypeNormalpositionEinerVariante", Namespace="http://www.oenorm.at/schema/A2063/2021-03-01", AnonymousType=true)]
    public partial class PzzvTypeNormalpositionEinerVariante {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("zz")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
        [System.ComponentModel.DataAnnotations.MinLengthAttribute(2)]
        [System.ComponentModel.DataAnnotations.MaxLengthAttribute(2)]
        [System.ComponentModel.DataAnnotations.RegularExpressionAttribute("[A-Z0-9]*")]
        public string Zz {
            get;
            set;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("variantennummer")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
        [System.ComponentModel.DataAnnotations.RangeAttribute(typeof(byte), "0", "9")]
        public byte Variantennummer {
            get;
            set;
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1164.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("PzzvTypeWahlposition", Namespace="http://www.oenorm.at/schema/A2063/2021-03-01", AnonymousType=true)]
    public partial class PzzvTypeWahlposition {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("zz")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
        [System.ComponentModel.DataAnnotations.MinLengthAttribute(2)]
        [System.ComponentModel.DataAnnotations.MaxLengthAttribute(2)]
        [System.ComponentModel.DataAnnotations.RegularExpressionAttribute("[A-Z0-9]*")]
        public string Zz {
            get;
            set;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("variantennummer")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
        [System.ComponentModel.DataAnnotations.RangeAttribute(typeof(byte), "0", "9")]
        public byte Variantennummer {
            get;
            set;
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1164.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("PzzvTypeEventualposition", Namespace="http://www.oenorm.at/schema/A2063/2021-03-01", AnonymousType=true)]
    public partial class PzzvTypeEventualposition {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("zz")]
        [System.ComponentModel.DataAnnotations.MinLengthAttribute(2)]
        [System.ComponentModel.DataAnnotations.MaxLengthAttribute(2)]
        [System.ComponentModel.DataAnnotations.RegularExpressionAttribute("[A-Z0-9]*")]
        public string Zz {
            get;
            set;
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1164.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("notiz.type", Namespace="http://www.oenorm.at/schema/A2063/2021-03-01")]
    public partial class NotizType : FormatmemoType {
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1164.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("lv-posnr-ref.type", Namespace="http://www.oenorm.at/schema/A2063/2021-03-01")]
    public partial class LvPosnrRefType {
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.Generic.List<string> _og;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.Generic.List<string> _lg;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.Generic.List<string> _ulg;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.Generic.List<string> _gtnr;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.Generic.List<string> _ftnr;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.Generic.List<string> _mfv;
        
        /// <remarks/>
        public LvPosnrRefType() {
            this._og = new System.Collections.Generic.List<string>();
            this._lg = new System.Collections.Generic.List<string>();
            this._ulg = new System.Collections.Generic.List<string>();
            this._gtnr = new System.Collections.Generic.List<string>();
            this._ftnr = new System.Collections.Generic.List<string>();
            this._mfv = new System.Collections.Generic.List<string>();
        }
        /// <remarks/>
        public LvPosnrRefType(string oZ, sytaTec.Leistungsverzeichnis.GAEBOZMask mask) : this() {
            var a = oZ.Split('.');
            var i = 0;
            for (var j = a.Length - 1; j > -1; j--, i++) {
                var s = a[j];
                switch (i) {
                    case 0:
                        this._ftnr.Add(s.Substring(s.Length - 1, 1));
                        this._gtnr.Add(s.Substring(0, s.Length - 1));
                        break;
                    case 1:
                        //ulg
                        this._ulg.Add(s);
                        break;
                    case 2:
                        //lg
                        this._lg.Add(s);
                        break;
                    case 3:
                        //og
                        this._og.Add(s);
                        break;
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("hg")]
        [System.ComponentModel.DataAnnotations.MinLengthAttribute(2)]
        [System.ComponentModel.DataAnnotations.MaxLengthAttribute(2)]
        [System.ComponentModel.DataAnnotations.RegularExpressionAttribute("[A-Z0-9]*")]
        public string Hg {
            get;
            set;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("og")]
        public System.Collections.Generic.List<string> Og {
            get {
                return this._og;
            }
            private set {
                this._og = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool OgSpecified {
            get {
                return (this.Og.Count != 0);
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("lg")]
        public System.Collections.Generic.List<string> Lg {
            get {
                return this._lg;
            }
            private set {
                this._lg = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool LgSpecified {
            get {
                return (this.Lg.Count != 0);
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("ulg")]
        public System.Collections.Generic.List<string> Ulg {
            get {
                return this._ulg;
            }
            private set {
                this._ulg = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool UlgSpecified {
            get {
                return (this.Ulg.Count != 0);
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("gtnr")]
        public System.Collections.Generic.List<string> Gtnr {
            get {
                return this._gtnr;
            }
            private set {
                this._gtnr = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool GtnrSpecified {
            get {
                return (this.Gtnr.Count != 0);
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("ftnr")]
        public System.Collections.Generic.List<string> Ftnr {
            get {
                return this._ftnr;
            }
            private set {
                this._ftnr = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool FtnrSpecified {
            get {
                return (this.Ftnr.Count != 0);
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("mfv")]
        public System.Collections.Generic.List<string> Mfv {
            get {
                return this._mfv;
            }
            private set {
                this._mfv = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MfvSpecified {
            get {
                return (this.Mfv.Count != 0);
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("nr")]
        [System.ComponentModel.DataAnnotations.MinLengthAttribute(1)]
        [System.ComponentModel.DataAnnotations.MaxLengthAttribute(12)]
        [System.ComponentModel.DataAnnotations.RegularExpressionAttribute("[A-Z0-9\\.\\-]*")]
        public string Nr {
            get;
            set;
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1164.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("indexwarenkorbzuordnung.type", Namespace="http://www.oenorm.at/schema/A2063/2021-03-01")]
    public partial class IndexwarenkorbzuordnungType {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("index")]
        public IndexwarenkorbzuordnungTypeIndex Index {
            get;
            set;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("warenkorb")]
        public IndexwarenkorbzuordnungTypeWarenkorb Warenkorb {
            get;
            set;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("festpreise")]
        public object Festpreise {
            get;
            set;
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1164.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("IndexwarenkorbzuordnungTypeIndex", Namespace="http://www.oenorm.at/schema/A2063/2021-03-01", AnonymousType=true)]
    public partial class IndexwarenkorbzuordnungTypeIndex {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("bezeichnung")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
        [System.ComponentModel.DataAnnotations.MinLengthAttribute(1)]
        [System.ComponentModel.DataAnnotations.MaxLengthAttribute(80)]
        public string Bezeichnung {
            get;
            set;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("kategorie")]
        [System.ComponentModel.DataAnnotations.MinLengthAttribute(1)]
        [System.ComponentModel.DataAnnotations.MaxLengthAttribute(80)]
        public string Kategorie {
            get;
            set;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("katalogkenndaten")]
        public IxKatalogkenndatenType Katalogkenndaten {
            get;
            set;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("kategoriekennung")]
        [System.ComponentModel.DataAnnotations.MinLengthAttribute(1)]
        [System.ComponentModel.DataAnnotations.MaxLengthAttribute(20)]
        [System.ComponentModel.DataAnnotations.RegularExpressionAttribute("[A-Z0-9\\._]*")]
        public string Kategoriekennung {
            get;
            set;
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1164.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("ix-katalogkenndaten.type", Namespace="http://www.oenorm.at/schema/A2063/2021-03-01")]
    public partial class IxKatalogkenndatenType {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("bezeichnung")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
        [System.ComponentModel.DataAnnotations.MinLengthAttribute(1)]
        [System.ComponentModel.DataAnnotations.MaxLengthAttribute(80)]
        public string Bezeichnung {
            get;
            set;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("herausgeber")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
        public KontaktType Herausgeber {
            get;
            set;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("katalogkennung")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
        [System.ComponentModel.DataAnnotations.MinLengthAttribute(1)]
        [System.ComponentModel.DataAnnotations.MaxLengthAttribute(20)]
        [System.ComponentModel.DataAnnotations.RegularExpressionAttribute("[A-Z0-9\\._]*")]
        public string Katalogkennung {
            get;
            set;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("downloadurl")]
        public string Downloadurl {
            get;
            set;
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1164.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("IndexwarenkorbzuordnungTypeWarenkorb", Namespace="http://www.oenorm.at/schema/A2063/2021-03-01", AnonymousType=true)]
    public partial class IndexwarenkorbzuordnungTypeWarenkorb {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("bezeichnung")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
        [System.ComponentModel.DataAnnotations.MinLengthAttribute(1)]
        [System.ComponentModel.DataAnnotations.MaxLengthAttribute(80)]
        public string Bezeichnung {
            get;
            set;
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1164.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("nachlass.type", Namespace="http://www.oenorm.at/schema/A2063/2021-03-01")]
    public partial class NachlassType {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("pa1-prozent")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public decimal Pa1ProzentValue {
            get;
            set;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public bool Pa1ProzentValueSpecified {
            get;
            set;
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public System.Nullable<decimal> Pa1Prozent {
            get {
                if ((this.Pa1ProzentValueSpecified == false)) {
                    return new System.Nullable<decimal>();
                }
                return this.Pa1ProzentValue;
            }
            set {
                this.Pa1ProzentValue = value.GetValueOrDefault();
                this.Pa1ProzentValueSpecified = value.HasValue;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("pa2-prozent")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public decimal Pa2ProzentValue {
            get;
            set;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public bool Pa2ProzentValueSpecified {
            get;
            set;
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public System.Nullable<decimal> Pa2Prozent {
            get {
                if ((this.Pa2ProzentValueSpecified == false)) {
                    return new System.Nullable<decimal>();
                }
                return this.Pa2ProzentValue;
            }
            set {
                this.Pa2ProzentValue = value.GetValueOrDefault();
                this.Pa2ProzentValueSpecified = value.HasValue;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("summe-prozent")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public decimal SummeProzentValue {
            get;
            set;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public bool SummeProzentValueSpecified {
            get;
            set;
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public System.Nullable<decimal> SummeProzent {
            get {
                if ((this.SummeProzentValueSpecified == false)) {
                    return new System.Nullable<decimal>();
                }
                return this.SummeProzentValue;
            }
            set {
                this.SummeProzentValue = value.GetValueOrDefault();
                this.SummeProzentValueSpecified = value.HasValue;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("ergebnis")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
        public BetragmitpreisanteilenType Ergebnis {
            get;
            set;
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1164.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("gruppensumme.type", Namespace="http://www.oenorm.at/schema/A2063/2021-03-01")]
    public partial class GruppensummeType {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("summe")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
        public BetragmitpreisanteilenType Summe {
            get;
            set;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("nachlass")]
        public NachlassType Nachlass {
            get;
            set;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("summe-inkl-na")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
        public BetragmitpreisanteilenType SummeInklNa {
            get;
            set;
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1164.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("gesamtsumme.type", Namespace="http://www.oenorm.at/schema/A2063/2021-03-01")]
    public partial class GesamtsummeType {
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.Generic.List<GesamtsummeTypeUstanteileUstanteil> _ustanteile;
        
        /// <remarks/>
        public GesamtsummeType() {
            this._ustanteile = new System.Collections.Generic.List<GesamtsummeTypeUstanteileUstanteil>();
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("summe-des-lv")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
        public decimal SummeDesLv {
            get;
            set;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("summe-nachlaesse")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
        public decimal SummeNachlaesse {
            get;
            set;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("gesamtpreis")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
        public decimal Gesamtpreis {
            get;
            set;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("ust")]
        public GesamtsummeTypeUst Ust {
            get;
            set;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute("ustanteile")]
        [System.Xml.Serialization.XmlArrayItemAttribute("ustanteil", Namespace="http://www.oenorm.at/schema/A2063/2021-03-01")]
        public System.Collections.Generic.List<GesamtsummeTypeUstanteileUstanteil> Ustanteile {
            get {
                return this._ustanteile;
            }
            private set {
                this._ustanteile = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool UstanteileSpecified {
            get {
                return (this.Ustanteile.Count != 0);
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("angebotspreis")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
        public decimal Angebotspreis {
            get;
            set;
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1164.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("GesamtsummeTypeUst", Namespace="http://www.oenorm.at/schema/A2063/2021-03-01", AnonymousType=true)]
    public partial class GesamtsummeTypeUst {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("ustsatz")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
        public decimal Ustsatz {
            get;
            set;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("ustbetrag")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
        public decimal Ustbetrag {
            get;
            set;
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1164.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("GesamtsummeTypeUstanteile", Namespace="http://www.oenorm.at/schema/A2063/2021-03-01", AnonymousType=true)]
    public partial class GesamtsummeTypeUstanteile {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.Generic.List<GesamtsummeTypeUstanteileUstanteil> _ustanteil;
        
        /// <remarks/>
        public GesamtsummeTypeUstanteile() {
            this._ustanteil = new System.Collections.Generic.List<GesamtsummeTypeUstanteileUstanteil>();
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("ustanteil")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
        public System.Collections.Generic.List<GesamtsummeTypeUstanteileUstanteil> Ustanteil {
            get {
                return this._ustanteil;
            }
            private set {
                this._ustanteil = value;
            }
        }
    }
}
