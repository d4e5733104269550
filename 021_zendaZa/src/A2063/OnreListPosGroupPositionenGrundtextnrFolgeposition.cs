using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Xml.Serialization;

namespace A2063 {
    /// <remarks/>
    [GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1164.0")]
    [SerializableAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(AnonymousType=true, Namespace="http://www.oenorm.at/schema/A2063/2021-03-01")]
    public class OnreListPosGroupPositionenGrundtextnrFolgeposition {
        
        [XmlIgnoreAttribute()]
        private System.Collections.Generic.List<OnrePosGroupPositionsergebnisMenge> _positionsergebnis;

        public OnreListPosGroupPositionenGrundtextnrFolgeposition()
        {
            this._positionsergebnis = new System.Collections.Generic.List<OnrePosGroupPositionsergebnisMenge>();
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("pos-eigenschaften")]
        [Required(AllowEmptyStrings=true)]
        public LvElementSimpleType PosEigenschaften {
            get;
            set;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("menge", Namespace="http://www.oenorm.at/schema/A2063/2021-03-01")]
        [System.Xml.Serialization.XmlArray("positionsergebnis")]
        [Required(AllowEmptyStrings=true)]
        public System.Collections.Generic.List<OnrePosGroupPositionsergebnisMenge> Positionsergebnis {
            get {
                return this._positionsergebnis;
            }
            private set {
                this._positionsergebnis = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("ftnr")]
        [MaxLength(1)]
        [Required(AllowEmptyStrings=true)]
        [MinLength(1)]
        [RegularExpression("[A-Z]*")]
        public string Ftnr {
            get;
            set;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("mfv")]
        [RegularExpression("[1-9A-Z]?")]
        [Required(AllowEmptyStrings=true)]
        public string Mfv {
            get;
            set;
        }
    }
    
    /// <remarks/>
    [GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1164.0")]
    [SerializableAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(AnonymousType=true, Namespace="http://www.oenorm.at/schema/A2063/2021-03-01")]
    public class OnrePreisumrechnungGroupPreisumrechnung {
        
        [XmlIgnoreAttribute()]
        private System.Collections.Generic.List<OnrePreisumrechnungGroupPreisumrechnungRechnungsteilbetrag> _rechnungsteilbetrag;

        public OnrePreisumrechnungGroupPreisumrechnung()
        {
            this._rechnungsteilbetrag = new System.Collections.Generic.List<OnrePreisumrechnungGroupPreisumrechnungRechnungsteilbetrag>();
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("rechnungsteilbetrag")]
        [Required(AllowEmptyStrings=true)]
        public System.Collections.Generic.List<OnrePreisumrechnungGroupPreisumrechnungRechnungsteilbetrag> Rechnungsteilbetrag {
            get {
                return this._rechnungsteilbetrag;
            }
            private set {
                this._rechnungsteilbetrag = value;
            }
        }
    }
    
    /// <remarks/>
    [GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1164.0")]
    [SerializableAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(AnonymousType=true, Namespace="http://www.oenorm.at/schema/A2063/2021-03-01")]
    public class OnrePreisumrechnungGroupPreisumrechnungRechnungsteilbetrag {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("summe-exkl-pu")]
        [Required(AllowEmptyStrings=true)]
        public BetragmitpreisanteilenType SummeExklPu {
            get;
            set;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("summe-inkl-pu")]
        [Required(AllowEmptyStrings=true)]
        public BetragmitpreisanteilenType SummeInklPu {
            get;
            set;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("lt")]
        [Range(typeof(byte), "1", "99")]
        [Required(AllowEmptyStrings=true)]
        public byte Lt {
            get;
            set;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("pp")]
        [Required(AllowEmptyStrings=true)]
        [Range(typeof(ushort), "0", "999")]
        public ushort Pp {
            get;
            set;
        }
    }
    
    /// <remarks/>
    [GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1164.0")]
    [SerializableAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(AnonymousType=true, Namespace="http://www.oenorm.at/schema/A2063/2021-03-01")]
    public class OnreBodyGroupRechnungsbetraegeGliederungOg {
        
        [XmlIgnoreAttribute()]
        private System.Collections.Generic.List<OnreListOgGroupOgListeOg> _ogListe;

        public OnreBodyGroupRechnungsbetraegeGliederungOg()
        {
            this._ogListe = new System.Collections.Generic.List<OnreListOgGroupOgListeOg>();
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute("og-liste")]
        [Required(AllowEmptyStrings=true)]
        [System.Xml.Serialization.XmlArrayItemAttribute("og", Namespace="http://www.oenorm.at/schema/A2063/2021-03-01")]
        public System.Collections.Generic.List<OnreListOgGroupOgListeOg> OgListe {
            get {
                return this._ogListe;
            }
            private set {
                this._ogListe = value;
            }
        }
    }
    
    /// <remarks/>
    [GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1164.0")]
    [SerializableAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(AnonymousType=true, Namespace="http://www.oenorm.at/schema/A2063/2021-03-01")]
    public class OnreBodyGroupRechnungsbetraegeGliederungLg {
        
        [XmlIgnoreAttribute()]
        private System.Collections.Generic.List<OnreListLgGroupLgListeLg> _lgListe;

        public OnreBodyGroupRechnungsbetraegeGliederungLg()
        {
            this._lgListe = new System.Collections.Generic.List<OnreListLgGroupLgListeLg>();
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("preiserstellungsverfahren")]
        [Required(AllowEmptyStrings=true)]
        public PreiserstellungsverfahrenType Preiserstellungsverfahren {
            get;
            set;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("lb")]
        [Required(AllowEmptyStrings=true)]
        public LbKenndatenType Lb {
            get;
            set;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("erglb")]
        public LbKenndatenType Erglb {
            get;
            set;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("svb")]
        [Required(AllowEmptyStrings=true)]
        public LvSvbType Svb {
            get;
            set;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("lg", Namespace="http://www.oenorm.at/schema/A2063/2021-03-01")]
        [System.Xml.Serialization.XmlArray("lg-liste")]
        [Required(AllowEmptyStrings=true)]
        public System.Collections.Generic.List<OnreListLgGroupLgListeLg> LgListe {
            get {
                return this._lgListe;
            }
            private set {
                this._lgListe = value;
            }
        }
    }
    
    /// <remarks/>
    [GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1164.0")]
    [SerializableAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(AnonymousType=true, Namespace="http://www.oenorm.at/schema/A2063/2021-03-01")]
    public class OnreBodyGroupRechnungsbetraegeGliederungPosfrei {
        
        [XmlIgnoreAttribute()]
        private System.Collections.Generic.List<OnreListPosfreiGroupPositionenPosition> _positionen;
        
        [XmlIgnoreAttribute()]
        private System.Collections.Generic.List<OnreListPosfreiGroupPreisumrechnungRechnungsteilbetrag> _preisumrechnung;

        public OnreBodyGroupRechnungsbetraegeGliederungPosfrei()
        {
            this._positionen = new System.Collections.Generic.List<OnreListPosfreiGroupPositionenPosition>();
            this._preisumrechnung = new System.Collections.Generic.List<OnreListPosfreiGroupPreisumrechnungRechnungsteilbetrag>();
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("preiserstellungsverfahren")]
        [Required(AllowEmptyStrings=true)]
        public PreiserstellungsverfahrenType Preiserstellungsverfahren {
            get;
            set;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("position", Namespace="http://www.oenorm.at/schema/A2063/2021-03-01")]
        [System.Xml.Serialization.XmlArray("positionen")]
        [Required(AllowEmptyStrings=true)]
        public System.Collections.Generic.List<OnreListPosfreiGroupPositionenPosition> Positionen {
            get {
                return this._positionen;
            }
            private set {
                this._positionen = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("rechnungsteilbetrag", Namespace="http://www.oenorm.at/schema/A2063/2021-03-01")]
        [System.Xml.Serialization.XmlArray("preisumrechnung")]
        public System.Collections.Generic.List<OnreListPosfreiGroupPreisumrechnungRechnungsteilbetrag> Preisumrechnung {
            get {
                return this._preisumrechnung;
            }
            private set {
                this._preisumrechnung = value;
            }
        }

        [XmlIgnoreAttribute()]
        public bool PreisumrechnungSpecified {
            get {
                return this.Preisumrechnung.Count != 0;
            }
        }
    }
    
    /// <remarks/>
    [GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1164.0")]
    [SerializableAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(AnonymousType=true, Namespace="http://www.oenorm.at/schema/A2063/2021-03-01")]
    public class OnreListPosfreiGroupPositionen {
        
        [XmlIgnoreAttribute()]
        private System.Collections.Generic.List<OnreListPosfreiGroupPositionenPosition> _position;

        public OnreListPosfreiGroupPositionen()
        {
            this._position = new System.Collections.Generic.List<OnreListPosfreiGroupPositionenPosition>();
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("position")]
        [Required(AllowEmptyStrings=true)]
        public System.Collections.Generic.List<OnreListPosfreiGroupPositionenPosition> Position {
            get {
                return this._position;
            }
            private set {
                this._position = value;
            }
        }
    }
    
    /// <remarks/>
    [GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1164.0")]
    [SerializableAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(AnonymousType=true, Namespace="http://www.oenorm.at/schema/A2063/2021-03-01")]
    public class OnreListPosfreiGroupPositionenPosition {
        
        [XmlIgnoreAttribute()]
        private System.Collections.Generic.List<OnrePosGroupPositionsergebnisMenge> _positionsergebnis;

        public OnreListPosfreiGroupPositionenPosition()
        {
            this._positionsergebnis = new System.Collections.Generic.List<OnrePosGroupPositionsergebnisMenge>();
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("pos-eigenschaften")]
        [Required(AllowEmptyStrings=true)]
        public LvElementSimpleType PosEigenschaften {
            get;
            set;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute("positionsergebnis")]
        [System.Xml.Serialization.XmlArrayItemAttribute("menge", Namespace="http://www.oenorm.at/schema/A2063/2021-03-01")]
        [Required(AllowEmptyStrings=true)]
        public System.Collections.Generic.List<OnrePosGroupPositionsergebnisMenge> Positionsergebnis {
            get {
                return this._positionsergebnis;
            }
            private set {
                this._positionsergebnis = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("nr")]
        [Required(AllowEmptyStrings=true)]
        [MaxLength(12)]
        [MinLength(1)]
        [RegularExpression(@"[A-Z0-9\.\-]*")]
        public string Nr {
            get;
            set;
        }
    }
    
    /// <remarks/>
    [GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1164.0")]
    [SerializableAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(AnonymousType=true, Namespace="http://www.oenorm.at/schema/A2063/2021-03-01")]
    public class OnreListPosfreiGroupPreisumrechnung {
        
        [XmlIgnoreAttribute()]
        private System.Collections.Generic.List<OnreListPosfreiGroupPreisumrechnungRechnungsteilbetrag> _rechnungsteilbetrag;

        public OnreListPosfreiGroupPreisumrechnung()
        {
            this._rechnungsteilbetrag = new System.Collections.Generic.List<OnreListPosfreiGroupPreisumrechnungRechnungsteilbetrag>();
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("rechnungsteilbetrag")]
        [Required(AllowEmptyStrings=true)]
        public System.Collections.Generic.List<OnreListPosfreiGroupPreisumrechnungRechnungsteilbetrag> Rechnungsteilbetrag {
            get {
                return this._rechnungsteilbetrag;
            }
            private set {
                this._rechnungsteilbetrag = value;
            }
        }
    }
    
    /// <remarks/>
    [GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1164.0")]
    [SerializableAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(AnonymousType=true, Namespace="http://www.oenorm.at/schema/A2063/2021-03-01")]
    public class OnreListPosfreiGroupPreisumrechnungRechnungsteilbetrag {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("summe-exkl-pu")]
        [Required(AllowEmptyStrings=true)]
        public BetragmitpreisanteilenType SummeExklPu {
            get;
            set;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("summe-inkl-pu")]
        [Required(AllowEmptyStrings=true)]
        public BetragmitpreisanteilenType SummeInklPu {
            get;
            set;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("lt")]
        [Range(typeof(byte), "1", "99")]
        [Required(AllowEmptyStrings=true)]
        public byte Lt {
            get;
            set;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("pp")]
        [Required(AllowEmptyStrings=true)]
        [Range(typeof(ushort), "0", "999")]
        public ushort Pp {
            get;
            set;
        }
    }
    
    /// <remarks/>
    [GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1164.0")]
    [SerializableAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(AnonymousType=true, Namespace="http://www.oenorm.at/schema/A2063/2021-03-01")]
    public class OnreTeilschlussrechnung {
        
        [XmlIgnoreAttribute()]
        private System.Collections.Generic.List<OnreHeaderRechnungGroupLeistungsteiltabelleLeistungsteil> _leistungsteiltabelle;
        
        [XmlIgnoreAttribute()]
        private System.Collections.Generic.List<OnreHeaderRechnungGroupUmrechnungsprozentsaetzePp> _umrechnungsprozentsaetze;
        
        [XmlIgnoreAttribute()]
        private System.Collections.Generic.List<OnreMengenberechnungGroupMengenberechnungAmbl> _mengenberechnung;

        public OnreTeilschlussrechnung()
        {
            this._leistungsteiltabelle = new System.Collections.Generic.List<OnreHeaderRechnungGroupLeistungsteiltabelleLeistungsteil>();
            this._umrechnungsprozentsaetze = new System.Collections.Generic.List<OnreHeaderRechnungGroupUmrechnungsprozentsaetzePp>();
            this._mengenberechnung = new System.Collections.Generic.List<OnreMengenberechnungGroupMengenberechnungAmbl>();
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("rechnungsnummer")]
        [MaxLength(60)]
        [MinLength(1)]
        public string Rechnungsnummer {
            get;
            set;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("rechnungsdatum", DataType="date")]
        [EditorBrowsableAttribute(EditorBrowsableState.Never)]
        public System.DateTime RechnungsdatumValue {
            get;
            set;
        }

        [XmlIgnoreAttribute()]
        [EditorBrowsableAttribute(EditorBrowsableState.Never)]
        public bool RechnungsdatumValueSpecified {
            get;
            set;
        }

        [XmlIgnoreAttribute()]
        public System.DateTime? Rechnungsdatum {
            get {
                if (this.RechnungsdatumValueSpecified) {
                    return this.RechnungsdatumValue;
                }
                else {
                    return null;
                }
            }
            set {
                this.RechnungsdatumValue = ((System.DateTime)(value.GetValueOrDefault()));
                this.RechnungsdatumValueSpecified = value.HasValue;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("kommentar")]
        public FormatmemoType Kommentar {
            get;
            set;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("fremdbelegnummer")]
        [MinLength(1)]
        [MaxLength(60)]
        public string Fremdbelegnummer {
            get;
            set;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("leistungsteil", Namespace="http://www.oenorm.at/schema/A2063/2021-03-01")]
        [System.Xml.Serialization.XmlArray("leistungsteiltabelle")]
        [Required(AllowEmptyStrings=true)]
        public System.Collections.Generic.List<OnreHeaderRechnungGroupLeistungsteiltabelleLeistungsteil> Leistungsteiltabelle {
            get {
                return this._leistungsteiltabelle;
            }
            private set {
                this._leistungsteiltabelle = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("pp", Namespace="http://www.oenorm.at/schema/A2063/2021-03-01")]
        [System.Xml.Serialization.XmlArray("umrechnungsprozentsaetze")]
        public System.Collections.Generic.List<OnreHeaderRechnungGroupUmrechnungsprozentsaetzePp> Umrechnungsprozentsaetze {
            get {
                return this._umrechnungsprozentsaetze;
            }
            private set {
                this._umrechnungsprozentsaetze = value;
            }
        }

        [XmlIgnoreAttribute()]
        public bool UmrechnungsprozentsaetzeSpecified {
            get {
                return this.Umrechnungsprozentsaetze.Count != 0;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("hilfsberechnungen")]
        public MebeHilfsberechnungenType Hilfsberechnungen {
            get;
            set;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("arnr")]
        [Range(typeof(uint), "1", "99999")]
        [Required(AllowEmptyStrings=true)]
        public uint Arnr {
            get;
            set;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("abgrenzung")]
        [Required(AllowEmptyStrings=true)]
        public OnreTsrAbgrenzungGroupAbgrenzung Abgrenzung {
            get;
            set;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("ambl", Namespace="http://www.oenorm.at/schema/A2063/2021-03-01")]
        [System.Xml.Serialization.XmlArray("mengenberechnung")]
        public System.Collections.Generic.List<OnreMengenberechnungGroupMengenberechnungAmbl> Mengenberechnung {
            get {
                return this._mengenberechnung;
            }
            private set {
                this._mengenberechnung = value;
            }
        }

        [XmlIgnoreAttribute()]
        public bool MengenberechnungSpecified {
            get {
                return this.Mengenberechnung.Count != 0;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("rechnungsbetraege")]
        [Required(AllowEmptyStrings=true)]
        public OnreBodyGroupRechnungsbetraege Rechnungsbetraege {
            get;
            set;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("nr")]
        [Range(typeof(uint), "1", "99999")]
        [Required(AllowEmptyStrings=true)]
        public uint Nr {
            get;
            set;
        }
    }
    
    /// <remarks/>
    [GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1164.0")]
    [SerializableAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(AnonymousType=true, Namespace="http://www.oenorm.at/schema/A2063/2021-03-01")]
    public class OnreTsrAbgrenzungGroupAbgrenzung {
        
        [XmlIgnoreAttribute()]
        private System.Collections.Generic.List<OnreTsrAbgrenzungGroupAbgrenzungLvposition> _lvposition;
        
        [XmlIgnoreAttribute()]
        private System.Collections.Generic.List<OnreTsrAbgrenzungGroupAbgrenzungAkz> _akz;
        
        [XmlIgnoreAttribute()]
        private System.Collections.Generic.List<OnreTsrAbgrenzungGroupAbgrenzungLz> _lz;

        public OnreTsrAbgrenzungGroupAbgrenzung()
        {
            this._lvposition = new System.Collections.Generic.List<OnreTsrAbgrenzungGroupAbgrenzungLvposition>();
            this._akz = new System.Collections.Generic.List<OnreTsrAbgrenzungGroupAbgrenzungAkz>();
            this._lz = new System.Collections.Generic.List<OnreTsrAbgrenzungGroupAbgrenzungLz>();
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("lvposition")]
        public System.Collections.Generic.List<OnreTsrAbgrenzungGroupAbgrenzungLvposition> Lvposition {
            get {
                return this._lvposition;
            }
            private set {
                this._lvposition = value;
            }
        }

        [XmlIgnoreAttribute()]
        public bool LvpositionSpecified {
            get {
                return this.Lvposition.Count != 0;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("akz")]
        public System.Collections.Generic.List<OnreTsrAbgrenzungGroupAbgrenzungAkz> Akz {
            get {
                return this._akz;
            }
            private set {
                this._akz = value;
            }
        }

        [XmlIgnoreAttribute()]
        public bool AkzSpecified {
            get {
                return this.Akz.Count != 0;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("lz")]
        public System.Collections.Generic.List<OnreTsrAbgrenzungGroupAbgrenzungLz> Lz {
            get {
                return this._lz;
            }
            private set {
                this._lz = value;
            }
        }

        [XmlIgnoreAttribute()]
        public bool LzSpecified {
            get {
                return this.Lz.Count != 0;
            }
        }
    }
    
    /// <remarks/>
    [GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1164.0")]
    [SerializableAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(AnonymousType=true, Namespace="http://www.oenorm.at/schema/A2063/2021-03-01")]
    public class OnreTsrAbgrenzungGroupAbgrenzungLvposition {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("von")]
        [Required(AllowEmptyStrings=true)]
        public LvPosnrRefType Von {
            get;
            set;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("bis")]
        [Required(AllowEmptyStrings=true)]
        public LvPosnrRefType Bis {
            get;
            set;
        }
    }
    
    /// <remarks/>
    [GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1164.0")]
    [SerializableAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(AnonymousType=true, Namespace="http://www.oenorm.at/schema/A2063/2021-03-01")]
    public class OnreTsrAbgrenzungGroupAbgrenzungAkz {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("von")]
        [MaxLength(30)]
        [RegularExpression(@"[A-Z0-9\.\-]*")]
        [Required(AllowEmptyStrings=true)]
        public string Von {
            get;
            set;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("bis")]
        [MaxLength(30)]
        [RegularExpression(@"[A-Z0-9\.\-]*")]
        [Required(AllowEmptyStrings=true)]
        public string Bis {
            get;
            set;
        }
    }
    
    /// <remarks/>
    [GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1164.0")]
    [SerializableAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(AnonymousType=true, Namespace="http://www.oenorm.at/schema/A2063/2021-03-01")]
    public class OnreTsrAbgrenzungGroupAbgrenzungLz {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("von")]
        [Required(AllowEmptyStrings=true)]
        public string Von {
            get;
            set;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("bis")]
        [Required(AllowEmptyStrings=true)]
        public string Bis {
            get;
            set;
        }
    }
}
