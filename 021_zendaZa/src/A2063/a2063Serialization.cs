using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace A2063 {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1164.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute("OnreMengenberechnungGroupMengenberechnungAmblPZeileBerechnungZeile", Namespace="http://www.oenorm.at/schema/A2063/2021-03-01", AnonymousType=true)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class  OnreMengenberechnungGroupMengenberechnungAmblPZeileBerechnungZeile {
        
        [System.Xml.Serialization.XmlElement("k")]
        [System.ComponentModel.DataAnnotations.MaxLengthAttribute(60)]
        public string K { get; set; }
        
        [System.Xml.Serialization.XmlElement("k-korrigiert")]
        [System.ComponentModel.DataAnnotations.MaxLengthAttribute(60)]
        public string KKorrigiert { get; set; }
        
        [System.Xml.Serialization.XmlElement("a")]
        public MebeFormelergebnisType A { get; set; }
        
        [System.Xml.Serialization.XmlElement("a-korrigiert")]
        public MebeFormelergebnisType AKorrigiert { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute("a-ergebniskorrigiert")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public decimal AErgebniskorrigiertValue { get; set; }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public bool AErgebniskorrigiertValueSpecified { get; set; }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public Nullable<decimal> AErgebniskorrigiert {
            get {
                if ((this.AErgebniskorrigiertValueSpecified == true)) {
                    return new Nullable<decimal>(this.AErgebniskorrigiertValue);
                }
                else {
                    return new Nullable<decimal>();
                }
            }
            set {
                this.AErgebniskorrigiertValue = value.GetValueOrDefault();
                this.AErgebniskorrigiertValueSpecified = value.HasValue;
            }
        }
        
        [System.Xml.Serialization.XmlElement("t")]
        public MebeTeilergebnisType T { get; set; }
        
        [System.Xml.Serialization.XmlElement("t-korrigiert")]
        public MebeTeilergebnisType TKorrigiert { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute("t-ergebniskorrigiert")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public decimal TErgebniskorrigiertValue { get; set; }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public bool TErgebniskorrigiertValueSpecified { get; set; }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public Nullable<decimal> TErgebniskorrigiert {
            get {
                if ((this.TErgebniskorrigiertValueSpecified == true)) {
                    return new Nullable<decimal>(this.TErgebniskorrigiertValue);
                }
                else {
                    return new Nullable<decimal>();
                }
            }
            set {
                this.TErgebniskorrigiertValue = value.GetValueOrDefault();
                this.TErgebniskorrigiertValueSpecified = value.HasValue;
            }
        }
        
        [System.Xml.Serialization.XmlElement("h")]
        public MebeFormelergebnisType H { get; set; }
        
        [System.Xml.Serialization.XmlElement("h-korrigiert")]
        public MebeFormelergebnisType HKorrigiert { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute("h-ergebniskorrigiert")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public decimal HErgebniskorrigiertValue { get; set; }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public bool HErgebniskorrigiertValueSpecified { get; set; }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public Nullable<decimal> HErgebniskorrigiert {
            get {
                if ((this.HErgebniskorrigiertValueSpecified == true)) {
                    return new Nullable<decimal>(this.HErgebniskorrigiertValue);
                }
                else {
                    return new Nullable<decimal>();
                }
            }
            set {
                this.HErgebniskorrigiertValue = value.GetValueOrDefault();
                this.HErgebniskorrigiertValueSpecified = value.HasValue;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("abrechnungsid")]
        [System.ComponentModel.DataAnnotations.RegularExpressionAttribute("[a-f0-9]{8}-[a-f0-9]{4}-[a-f0-9]{4}-[a-f0-9]{4}-[a-f0-9]{12}")]
        [System.ComponentModel.DataAnnotations.MinLengthAttribute(36)]
        [System.ComponentModel.DataAnnotations.MaxLengthAttribute(36)]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
        public string Abrechnungsid { get; set; }
        
        [System.Xml.Serialization.XmlAttributeAttribute("korrekturart")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public OnreKorrekturartType KorrekturartValue { get; set; }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public bool KorrekturartValueSpecified { get; set; }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public Nullable<OnreKorrekturartType> Korrekturart {
            get {
                if ((this.KorrekturartValueSpecified == true)) {
                    return new Nullable<OnreKorrekturartType>(this.KorrekturartValue);
                }
                else {
                    return new Nullable<OnreKorrekturartType>();
                }
            }
            set {
                this.KorrekturartValue = value.GetValueOrDefault();
                this.KorrekturartValueSpecified = value.HasValue;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1164.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute("OnreBodyGroupRechnungsbetraege", Namespace="http://www.oenorm.at/schema/A2063/2021-03-01", AnonymousType=true)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class OnreBodyGroupRechnungsbetraege {
        
        [System.Xml.Serialization.XmlElement("gliederung-hg")]
        public OnreBodyGroupRechnungsbetraegeGliederungHg GliederungHg { get; set; }
        
        [System.Xml.Serialization.XmlElement("gliederung-og")]
        public OnreBodyGroupRechnungsbetraegeGliederungOg GliederungOg { get; set; }
        
        [System.Xml.Serialization.XmlElement("gliederung-lg")]
        public OnreBodyGroupRechnungsbetraegeGliederungLg GliederungLg { get; set; }
        
        [System.Xml.Serialization.XmlElement("gliederung-posfrei")]
        public OnreBodyGroupRechnungsbetraegeGliederungPosfrei GliederungPosfrei { get; set; }
        
        [System.Xml.Serialization.XmlElement("gesamtleistungssumme")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
        public GruppensummeType Gesamtleistungssumme { get; set; }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1164.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute("OnreBodyGroupRechnungsbetraegeGliederungHg", Namespace="http://www.oenorm.at/schema/A2063/2021-03-01", AnonymousType=true)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class OnreBodyGroupRechnungsbetraegeGliederungHg {
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.Generic.List<OnreListHgGroupHgListeHg> _hgListe;
        
        public OnreBodyGroupRechnungsbetraegeGliederungHg() {
            this._hgListe = new System.Collections.Generic.List<OnreListHgGroupHgListeHg>();
        }
        
        [System.Xml.Serialization.XmlArrayAttribute("hg-liste")]
        [System.Xml.Serialization.XmlArrayItemAttribute("hg", Namespace="http://www.oenorm.at/schema/A2063/2021-03-01")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
        public System.Collections.Generic.List<OnreListHgGroupHgListeHg> HgListe {
            get {
                return this._hgListe;
            }
            private set {
                this._hgListe = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1164.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute("OnreListHgGroupHgListe", Namespace="http://www.oenorm.at/schema/A2063/2021-03-01", AnonymousType=true)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class OnreListHgGroupHgListe {
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.Generic.List<OnreListHgGroupHgListeHg> _hg;
        
        public OnreListHgGroupHgListe() {
            this._hg = new System.Collections.Generic.List<OnreListHgGroupHgListeHg>();
        }
        
        [System.Xml.Serialization.XmlElement("hg")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
        public System.Collections.Generic.List<OnreListHgGroupHgListeHg> Hg {
            get {
                return this._hg;
            }
            private set {
                this._hg = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1164.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute("OnreListHgGroupHgListeHg", Namespace="http://www.oenorm.at/schema/A2063/2021-03-01", AnonymousType=true)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class OnreListHgGroupHgListeHg {
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.Generic.List<OnreListOgGroupOgListeOg> _ogListe;
        
        public OnreListHgGroupHgListeHg() {
            this._ogListe = new System.Collections.Generic.List<OnreListOgGroupOgListeOg>();
        }
        
        [System.Xml.Serialization.XmlElement("hg-eigenschaften")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
        public LvHgType HgEigenschaften { get; set; }
        
        [System.Xml.Serialization.XmlArrayAttribute("og-liste")]
        [System.Xml.Serialization.XmlArrayItemAttribute("og", Namespace="http://www.oenorm.at/schema/A2063/2021-03-01")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
        public System.Collections.Generic.List<OnreListOgGroupOgListeOg> OgListe {
            get {
                return this._ogListe;
            }
            private set {
                this._ogListe = value;
            }
        }
        
        [System.Xml.Serialization.XmlElement("hg-summe")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
        public GruppensummeType HgSumme { get; set; }
        
        [System.Xml.Serialization.XmlAttributeAttribute("nr")]
        [System.ComponentModel.DataAnnotations.RegularExpressionAttribute("[A-Z0-9]*")]
        [System.ComponentModel.DataAnnotations.MinLengthAttribute(2)]
        [System.ComponentModel.DataAnnotations.MaxLengthAttribute(2)]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
        public string Nr { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1164.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute("OnreListOgGroupOgListe", Namespace="http://www.oenorm.at/schema/A2063/2021-03-01", AnonymousType=true)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class OnreListOgGroupOgListe {
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.Generic.List<OnreListOgGroupOgListeOg> _og;
        
        public OnreListOgGroupOgListe() {
            this._og = new System.Collections.Generic.List<OnreListOgGroupOgListeOg>();
        }
        
        [System.Xml.Serialization.XmlElement("og")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
        public System.Collections.Generic.List<OnreListOgGroupOgListeOg> Og {
            get {
                return this._og;
            }
            private set {
                this._og = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1164.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute("OnreListOgGroupOgListeOg", Namespace="http://www.oenorm.at/schema/A2063/2021-03-01", AnonymousType=true)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class OnreListOgGroupOgListeOg {
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.Generic.List<OnreListLgGroupLgListeLg> _lgListe;
        
        public OnreListOgGroupOgListeOg() {
            this._lgListe = new System.Collections.Generic.List<OnreListLgGroupLgListeLg>();
        }
        
        [System.Xml.Serialization.XmlElement("og-eigenschaften")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
        public LvOgType OgEigenschaften { get; set; }
        
        [System.Xml.Serialization.XmlElement("preiserstellungsverfahren")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
        public PreiserstellungsverfahrenType Preiserstellungsverfahren { get; set; }
        
        [System.Xml.Serialization.XmlElement("lb")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
        public LbKenndatenType Lb { get; set; }
        
        [System.Xml.Serialization.XmlElement("erglb")]
        public LbKenndatenType Erglb { get; set; }
        
        [System.Xml.Serialization.XmlElement("svb")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
        public LvSvbType Svb { get; set; }
        
        [System.Xml.Serialization.XmlArrayAttribute("lg-liste")]
        [System.Xml.Serialization.XmlArrayItemAttribute("lg", Namespace="http://www.oenorm.at/schema/A2063/2021-03-01")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
        public System.Collections.Generic.List<OnreListLgGroupLgListeLg> LgListe {
            get {
                return this._lgListe;
            }
            private set {
                this._lgListe = value;
            }
        }
        
        [System.Xml.Serialization.XmlElement("og-summe")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
        public GruppensummeType OgSumme { get; set; }
        
        [System.Xml.Serialization.XmlAttributeAttribute("nr")]
        [System.ComponentModel.DataAnnotations.RegularExpressionAttribute("[A-Z0-9]*")]
        [System.ComponentModel.DataAnnotations.MinLengthAttribute(2)]
        [System.ComponentModel.DataAnnotations.MaxLengthAttribute(2)]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
        public string Nr { get; set; }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1164.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute("OnreListLgGroupLgListe", Namespace="http://www.oenorm.at/schema/A2063/2021-03-01", AnonymousType=true)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class OnreListLgGroupLgListe {
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.Generic.List<OnreListLgGroupLgListeLg> _lg;
        
        public OnreListLgGroupLgListe() {
            this._lg = new System.Collections.Generic.List<OnreListLgGroupLgListeLg>();
        }
        
        [System.Xml.Serialization.XmlElement("lg")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
        public System.Collections.Generic.List<OnreListLgGroupLgListeLg> Lg {
            get {
                return this._lg;
            }
            private set {
                this._lg = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1164.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute("OnreListLgGroupLgListeLg", Namespace="http://www.oenorm.at/schema/A2063/2021-03-01", AnonymousType=true)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class OnreListLgGroupLgListeLg {
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.Generic.List<OnreListUlgGroupUlgListeUlg> _ulgListe;
        
        public OnreListLgGroupLgListeLg() {
            this._ulgListe = new System.Collections.Generic.List<OnreListUlgGroupUlgListeUlg>();
        }
        
        [System.Xml.Serialization.XmlElement("lg-eigenschaften")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
        public LvElementSimpleType LgEigenschaften { get; set; }
        
        [System.Xml.Serialization.XmlArrayAttribute("ulg-liste")]
        [System.Xml.Serialization.XmlArrayItemAttribute("ulg", Namespace="http://www.oenorm.at/schema/A2063/2021-03-01")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
        public System.Collections.Generic.List<OnreListUlgGroupUlgListeUlg> UlgListe {
            get {
                return this._ulgListe;
            }
            private set {
                this._ulgListe = value;
            }
        }
        
        [System.Xml.Serialization.XmlElement("lg-summe")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
        public GruppensummeType LgSumme { get; set; }
        
        [System.Xml.Serialization.XmlAttributeAttribute("nr")]
        [System.ComponentModel.DataAnnotations.RegularExpressionAttribute("[A-Z0-9]*")]
        [System.ComponentModel.DataAnnotations.MinLengthAttribute(2)]
        [System.ComponentModel.DataAnnotations.MaxLengthAttribute(2)]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
        public string Nr { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1164.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute("OnreListUlgGroupUlgListe", Namespace="http://www.oenorm.at/schema/A2063/2021-03-01", AnonymousType=true)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class OnreListUlgGroupUlgListe {
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.Generic.List<OnreListUlgGroupUlgListeUlg> _ulg;
        
        public OnreListUlgGroupUlgListe() {
            this._ulg = new System.Collections.Generic.List<OnreListUlgGroupUlgListeUlg>();
        }
        
        [System.Xml.Serialization.XmlElement("ulg")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
        public System.Collections.Generic.List<OnreListUlgGroupUlgListeUlg> Ulg {
            get {
                return this._ulg;
            }
            private set {
                this._ulg = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1164.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute("OnreListUlgGroupUlgListeUlg", Namespace="http://www.oenorm.at/schema/A2063/2021-03-01", AnonymousType=true)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class OnreListUlgGroupUlgListeUlg {
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.Generic.List<OnreListPosGroupPositionenGrundtextnr> _positionen;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.Generic.List<OnrePreisumrechnungGroupPreisumrechnungRechnungsteilbetrag> _preisumrechnung;

        public OnreListUlgGroupUlgListeUlg() {
            this._positionen = new System.Collections.Generic.List<OnreListPosGroupPositionenGrundtextnr>();
            this._preisumrechnung = new System.Collections.Generic.List<OnrePreisumrechnungGroupPreisumrechnungRechnungsteilbetrag>();
        }
        
        [System.Xml.Serialization.XmlElement("ulg-eigenschaften")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
        public LvElementSimpleType UlgEigenschaften { get; set; }
        
        [System.Xml.Serialization.XmlArrayAttribute("positionen")]
        [System.Xml.Serialization.XmlArrayItemAttribute("grundtextnr", Namespace="http://www.oenorm.at/schema/A2063/2021-03-01")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
        public System.Collections.Generic.List<OnreListPosGroupPositionenGrundtextnr> Positionen {
            get {
                return this._positionen;
            }
            private set {
                this._positionen = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute("preisumrechnung")]
        [System.Xml.Serialization.XmlArrayItemAttribute("rechnungsteilbetrag", Namespace="http://www.oenorm.at/schema/A2063/2021-03-01")]
        public System.Collections.Generic.List<OnrePreisumrechnungGroupPreisumrechnungRechnungsteilbetrag> Preisumrechnung {
            get {
                return this._preisumrechnung;
            }
            private set {
                this._preisumrechnung = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PreisumrechnungSpecified {
            get {
                return (this.Preisumrechnung.Count > 0);
            }
        }
        
        [System.Xml.Serialization.XmlElement("ulg-summe")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
        public GruppensummeType UlgSumme { get; set; }
        
        [System.Xml.Serialization.XmlAttributeAttribute("nr")]
        [System.ComponentModel.DataAnnotations.RegularExpressionAttribute("[A-Z0-9]*")]
        [System.ComponentModel.DataAnnotations.MinLengthAttribute(2)]
        [System.ComponentModel.DataAnnotations.MaxLengthAttribute(2)]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
        public string Nr { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1164.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute("OnreListPosGroupPositionen", Namespace="http://www.oenorm.at/schema/A2063/2021-03-01", AnonymousType=true)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class OnreListPosGroupPositionen {
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.Generic.List<OnreListPosGroupPositionenGrundtextnr> _grundtextnr;
        
        public OnreListPosGroupPositionen() {
            this._grundtextnr = new System.Collections.Generic.List<OnreListPosGroupPositionenGrundtextnr>();
        }
        
        [System.Xml.Serialization.XmlElement("grundtextnr")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
        public System.Collections.Generic.List<OnreListPosGroupPositionenGrundtextnr> Grundtextnr {
            get {
                return this._grundtextnr;
            }
            private set {
                this._grundtextnr = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1164.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute("OnreListPosGroupPositionenGrundtextnr", Namespace="http://www.oenorm.at/schema/A2063/2021-03-01", AnonymousType=true)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class OnreListPosGroupPositionenGrundtextnr {

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.Generic.List<OnreListPosGroupPositionenGrundtextnrUngeteilteposition> _ungeteilteposition;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.Generic.List<OnreListPosGroupPositionenGrundtextnrFolgeposition> _folgeposition;
        
        public OnreListPosGroupPositionenGrundtextnr() {
            this._ungeteilteposition = new System.Collections.Generic.List<OnreListPosGroupPositionenGrundtextnrUngeteilteposition>();
            this._folgeposition = new System.Collections.Generic.List<OnreListPosGroupPositionenGrundtextnrFolgeposition>();
        }
        
        [System.Xml.Serialization.XmlElement("ungeteilteposition")]
        public System.Collections.Generic.List<OnreListPosGroupPositionenGrundtextnrUngeteilteposition> Ungeteilteposition {
            get {
                return this._ungeteilteposition;
            }
            private set {
                this._ungeteilteposition = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool UngeteiltepositionSpecified {
            get {
                return (this.Ungeteilteposition.Count > 0);
            }
        }
        
        [System.Xml.Serialization.XmlElement("folgeposition")]
        public System.Collections.Generic.List<OnreListPosGroupPositionenGrundtextnrFolgeposition> Folgeposition {
            get {
                return this._folgeposition;
            }
            private set {
                this._folgeposition = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool FolgepositionSpecified {
            get {
                return (this.Folgeposition.Count > 0);
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("nr")]
        [System.ComponentModel.DataAnnotations.RegularExpressionAttribute("[A-Z0-9]*")]
        [System.ComponentModel.DataAnnotations.MinLengthAttribute(2)]
        [System.ComponentModel.DataAnnotations.MaxLengthAttribute(2)]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
        public string Nr { get; set; }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1164.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute("OnreListPosGroupPositionenGrundtextnrUngeteilteposition", Namespace="http://www.oenorm.at/schema/A2063/2021-03-01", AnonymousType=true)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class OnreListPosGroupPositionenGrundtextnrUngeteilteposition {

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.Generic.List<OnrePosGroupPositionsergebnisMenge> _positionsergebnis;
        
        public OnreListPosGroupPositionenGrundtextnrUngeteilteposition() {
            this._positionsergebnis = new System.Collections.Generic.List<OnrePosGroupPositionsergebnisMenge>();
        }
        
        [System.Xml.Serialization.XmlElement("pos-eigenschaften")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
        public LvElementSimpleType PosEigenschaften { get; set; }
        
        [System.Xml.Serialization.XmlArrayAttribute("positionsergebnis")]
        [System.Xml.Serialization.XmlArrayItemAttribute("menge", Namespace="http://www.oenorm.at/schema/A2063/2021-03-01")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
        public System.Collections.Generic.List<OnrePosGroupPositionsergebnisMenge> Positionsergebnis {
            get {
                return this._positionsergebnis;
            }
            private set {
                this._positionsergebnis = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("mfv")]
        [System.ComponentModel.DataAnnotations.RegularExpressionAttribute("[1-9A-Z]?")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
        public string Mfv { get; set; }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1164.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute("OnrePosGroupPositionsergebnis", Namespace="http://www.oenorm.at/schema/A2063/2021-03-01", AnonymousType=true)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class OnrePosGroupPositionsergebnis {
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.Generic.List<OnrePosGroupPositionsergebnisMenge> _menge;
        
        public OnrePosGroupPositionsergebnis() {
            this._menge = new System.Collections.Generic.List<OnrePosGroupPositionsergebnisMenge>();
        }
        
        [System.Xml.Serialization.XmlElement("menge")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
        public System.Collections.Generic.List<OnrePosGroupPositionsergebnisMenge> Menge {
            get {
                return this._menge;
            }
            private set {
                this._menge = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1164.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute("OnrePosGroupPositionsergebnisMenge", Namespace="http://www.oenorm.at/schema/A2063/2021-03-01")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class OnrePosGroupPositionsergebnisMenge {
        
        [System.Xml.Serialization.XmlTextAttribute()]
        public decimal Value { get; set; }
        
        [System.Xml.Serialization.XmlAttributeAttribute("lz")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
        public string Lz { get; set; }
        
        [System.Xml.Serialization.XmlAttributeAttribute("akz")]
        [System.ComponentModel.DataAnnotations.RegularExpressionAttribute("[A-Z0-9\\.\\-]*")]
        [System.ComponentModel.DataAnnotations.MaxLengthAttribute(30)]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
        public string Akz { get; set; }
    }
}
