#pragma warning disable 1591

namespace A2063 {
    using System.Xml.Serialization;
    using System;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1164.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.oenorm.at/schema/A2063/2021-03-01")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class OnreHilfsberechnungenTypeZeile {
        [System.ComponentModel.DataAnnotations.MaxLengthAttribute(60)]
        [System.Xml.Serialization.XmlElementAttribute("k")]
        public string K {
            get;
            set;
        }
        
        /// <remarks/>
        [System.ComponentModel.DataAnnotations.MaxLengthAttribute(60)]
        [System.Xml.Serialization.XmlElementAttribute("k-korrigiert")]
        public string KKorrigiert {
            get;
            set;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("h")]
        public MebeFormelergebnisType H {
            get;
            set;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("h-korrigiert")]
        public MebeFormelergebnisType HKorrigiert {
            get;
            set;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("h-ergebniskorrigiert")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public decimal HErgebniskorrigiertValue {
            get;
            set;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public bool HErgebniskorrigiertValueSpecified {
            get;
            set;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public decimal? HErgebniskorrigiert {
            get {
                if ((this.HErgebniskorrigiertValueSpecified == true)) {
                    return new decimal?(this.HErgebniskorrigiertValue);
                }
                else {
                    return new decimal?();
                }
            }
            set {
                this.HErgebniskorrigiertValue = value.GetValueOrDefault();
                this.HErgebniskorrigiertValueSpecified = value.HasValue;
            }
        }
        
        /// <remarks/>
        [System.ComponentModel.DataAnnotations.MinLengthAttribute(36)]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
        [System.Xml.Serialization.XmlAttributeAttribute("abrechnungsid")]
        [System.ComponentModel.DataAnnotations.MaxLengthAttribute(36)]
        [System.ComponentModel.DataAnnotations.RegularExpressionAttribute("[a-f0-9]{8}-[a-f0-9]{4}-[a-f0-9]{4}-[a-f0-9]{4}-[a-f0-9]{12}")]
        public string Abrechnungsid {
            get;
            set;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("korrekturart")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public OnreKorrekturartType KorrekturartValue {
            get;
            set;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public bool KorrekturartValueSpecified {
            get;
            set;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public OnreKorrekturartType? Korrekturart {
            get {
                if ((this.KorrekturartValueSpecified == true)) {
                    return new OnreKorrekturartType?(this.KorrekturartValue);
                }
                else {
                    return new OnreKorrekturartType?();
                }
            }
            set {
                this.KorrekturartValue = value.GetValueOrDefault();
                this.KorrekturartValueSpecified = value.HasValue;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1164.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute("onre-positionsteilergebnis.type", Namespace="http://www.oenorm.at/schema/A2063/2021-03-01")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class OnrePositionsteilergebnisType {
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("posnr")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
        public LvPosnrRefType Posnr {
            get;
            set;
        }
        
        /// <remarks/>
        [System.ComponentModel.DataAnnotations.MinLengthAttribute(1)]
        [System.ComponentModel.DataAnnotations.MaxLengthAttribute(60)]
        [System.Xml.Serialization.XmlElementAttribute("stichwort")]
        public string Stichwort {
            get;
            set;
        }
        
        /// <remarks/>
        [System.ComponentModel.DataAnnotations.MinLengthAttribute(1)]
        [System.Xml.Serialization.XmlElementAttribute("stichwort-kurz")]
        [System.ComponentModel.DataAnnotations.MaxLengthAttribute(50)]
        public string StichwortKurz {
            get;
            set;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("stichwort-luecke")]
        [System.ComponentModel.DataAnnotations.MaxLengthAttribute(10)]
        public string StichwortLuecke {
            get;
            set;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("eh")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
        public EinheitType Eh {
            get;
            set;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("lz")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
        public string Lz {
            get;
            set;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("akz")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
        [System.ComponentModel.DataAnnotations.RegularExpressionAttribute("[A-Z0-9\\.\\-]*")]
        [System.ComponentModel.DataAnnotations.MaxLengthAttribute(30)]
        public string Akz {
            get;
            set;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("variable")]
        [System.ComponentModel.DataAnnotations.MaxLengthAttribute(30)]
        [System.ComponentModel.DataAnnotations.MinLengthAttribute(1)]
        [System.ComponentModel.DataAnnotations.RegularExpressionAttribute("[A-Za-z_][0-9A-Za-z_]*")]
        public string Variable {
            get;
            set;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("ergebnis")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
        public decimal Ergebnis {
            get;
            set;
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1164.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute("onre", AnonymousType=true, Namespace="http://www.oenorm.at/schema/A2063/2021-03-01")]
    [System.Xml.Serialization.XmlRootAttribute("onre", Namespace="http://www.oenorm.at/schema/A2063/2021-03-01")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class Onre {
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.Generic.List<OnreHeaderGroupAkztabelleAkzelement> akztabelleField;
        
        public Onre() {
            this.akztabelleField = new System.Collections.Generic.List<OnreHeaderGroupAkztabelleAkzelement>();
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("metadaten")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
        public MetadatenGroupMetadaten Metadaten {
            get;
            set;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("lvkenndaten")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
        public LvKenndatenAbrechnungslvType Lvkenndaten {
            get;
            set;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute("akztabelle")]
        [System.Xml.Serialization.XmlArrayItemAttribute("akzelement", Namespace="http://www.oenorm.at/schema/A2063/2021-03-01")]
        public System.Collections.Generic.List<OnreHeaderGroupAkztabelleAkzelement> Akztabelle {
            get {
                return this.akztabelleField;
            }
            private set {
                this.akztabelleField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AkztabelleSpecified {
            get {
                return this.akztabelleField.Count != 0;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("abschlagsrechnung")]
        public OnreAbschlagsrechnung Abschlagsrechnung {
            get;
            set;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("teilschlussrechnung")]
        public OnreTeilschlussrechnung Teilschlussrechnung {
            get;
            set;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("schlussrechnung")]
        public OnreSchlussrechnung Schlussrechnung {
            get;
            set;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("regierechnung")]
        public OnreRegierechnung Regierechnung {
            get;
            set;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("einzelrechnung")]
        public OnreEinzelrechnung Einzelrechnung {
            get;
            set;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("nurmengenermittlung")]
        public OnreNurmengenermittlung Nurmengenermittlung {
            get;
            set;
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1164.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.oenorm.at/schema/A2063/2021-03-01")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class OnreAbschlagsrechnung {
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.Generic.List<OnreHeaderRechnungGroupLeistungsteiltabelleLeistungsteil> leistungsteiltabelleField;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.Generic.List<OnreHeaderRechnungGroupUmrechnungsprozentsaetzePp> umrechnungsprozentsaetzeField;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.Generic.List<OnreMengenberechnungGroupMengenberechnungAmbl> mengenberechnungField;
        
        public OnreAbschlagsrechnung() {
            this.leistungsteiltabelleField = new System.Collections.Generic.List<OnreHeaderRechnungGroupLeistungsteiltabelleLeistungsteil>();
            this.umrechnungsprozentsaetzeField = new System.Collections.Generic.List<OnreHeaderRechnungGroupUmrechnungsprozentsaetzePp>();
            this.mengenberechnungField = new System.Collections.Generic.List<OnreMengenberechnungGroupMengenberechnungAmbl>();
        }
        
        /// <remarks/>
        [System.ComponentModel.DataAnnotations.MaxLengthAttribute(60)]
        [System.ComponentModel.DataAnnotations.MinLengthAttribute(1)]
        [System.Xml.Serialization.XmlElementAttribute("rechnungsnummer")]
        public string Rechnungsnummer {
            get;
            set;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("rechnungsdatum", DataType="date")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public System.DateTime RechnungsdatumValue {
            get;
            set;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public bool RechnungsdatumValueSpecified {
            get;
            set;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public System.Nullable<System.DateTime> Rechnungsdatum {
            get {
                if ((this.RechnungsdatumValueSpecified == true)) {
                    return this.RechnungsdatumValue;
                }
                else {
                    return new System.Nullable<System.DateTime>();
                }
            }
            set {
                this.RechnungsdatumValue = value.GetValueOrDefault();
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
        [System.ComponentModel.DataAnnotations.MinLengthAttribute(1)]
        [System.ComponentModel.DataAnnotations.MaxLengthAttribute(60)]
        [System.Xml.Serialization.XmlElementAttribute("fremdbelegnummer")]
        public string Fremdbelegnummer {
            get;
            set;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute("leistungsteiltabelle")]
        [System.Xml.Serialization.XmlArrayItemAttribute("leistungsteil", Namespace="http://www.oenorm.at/schema/A2063/2021-03-01")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
        public System.Collections.Generic.List<OnreHeaderRechnungGroupLeistungsteiltabelleLeistungsteil> Leistungsteiltabelle {
            get {
                return this.leistungsteiltabelleField;
            }
            private set {
                this.leistungsteiltabelleField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute("umrechnungsprozentsaetze")]
        [System.Xml.Serialization.XmlArrayItemAttribute("pp", Namespace="http://www.oenorm.at/schema/A2063/2021-03-01")]
        public System.Collections.Generic.List<OnreHeaderRechnungGroupUmrechnungsprozentsaetzePp> Umrechnungsprozentsaetze {
            get {
                return this.umrechnungsprozentsaetzeField;
            }
            private set {
                this.umrechnungsprozentsaetzeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool UmrechnungsprozentsaetzeSpecified {
            get {
                return this.umrechnungsprozentsaetzeField.Count != 0;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("hilfsberechnungen")]
        public MebeHilfsberechnungenType Hilfsberechnungen {
            get;
            set;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute("mengenberechnung")]
        [System.Xml.Serialization.XmlArrayItemAttribute("ambl", Namespace="http://www.oenorm.at/schema/A2063/2021-03-01")]
        public System.Collections.Generic.List<OnreMengenberechnungGroupMengenberechnungAmbl> Mengenberechnung {
            get {
                return this.mengenberechnungField;
            }
            private set {
                this.mengenberechnungField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MengenberechnungSpecified {
            get {
                return this.mengenberechnungField.Count != 0;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("rechnungsbetraege")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
        public OnreBodyGroupRechnungsbetraege Rechnungsbetraege {
            get;
            set;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("nr")]
        [System.ComponentModel.DataAnnotations.RangeAttribute(typeof(uint), "1", "99999")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
        public uint Nr {
            get;
            set;
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1164.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.oenorm.at/schema/A2063/2021-03-01")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class OnreMengenberechnungGroupMengenberechnung {
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.Generic.List<OnreMengenberechnungGroupMengenberechnungAmbl> amblField;
        
        public OnreMengenberechnungGroupMengenberechnung() {
            this.amblField = new System.Collections.Generic.List<OnreMengenberechnungGroupMengenberechnungAmbl>();
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("ambl")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
        public System.Collections.Generic.List<OnreMengenberechnungGroupMengenberechnungAmbl> Ambl {
            get {
                return this.amblField;
            }
            private set {
                this.amblField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1164.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.oenorm.at/schema/A2063/2021-03-01")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class OnreMengenberechnungGroupMengenberechnungAmbl {
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.Generic.List<GrafikelementType> grafiktabelleField;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.Generic.List<OnreHilfsberechnungenTypeZeile> hilfsberechnungenField;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.Generic.List<OnreMengenberechnungGroupMengenberechnungAmblPZeile> pZeileField;
        
        public OnreMengenberechnungGroupMengenberechnungAmbl() {
            this.grafiktabelleField = new System.Collections.Generic.List<GrafikelementType>();
            this.hilfsberechnungenField = new System.Collections.Generic.List<OnreHilfsberechnungenTypeZeile>();
            this.pZeileField = new System.Collections.Generic.List<OnreMengenberechnungGroupMengenberechnungAmblPZeile>();
        }
        
        /// <remarks/>
        [System.ComponentModel.DataAnnotations.MaxLengthAttribute(60)]
        [System.Xml.Serialization.XmlElementAttribute("bezeichnung")]
        [System.ComponentModel.DataAnnotations.MinLengthAttribute(1)]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
        public string Bezeichnung {
            get;
            set;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute("grafiktabelle")]
        [System.Xml.Serialization.XmlArrayItemAttribute("grafikelement", Namespace="http://www.oenorm.at/schema/A2063/2021-03-01")]
        public System.Collections.Generic.List<GrafikelementType> Grafiktabelle {
            get {
                return this.grafiktabelleField;
            }
            private set {
                this.grafiktabelleField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool GrafiktabelleSpecified {
            get {
                return this.grafiktabelleField.Count != 0;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute("hilfsberechnungen")]
        [System.Xml.Serialization.XmlArrayItemAttribute("zeile", Namespace="http://www.oenorm.at/schema/A2063/2021-03-01")]
        public System.Collections.Generic.List<OnreHilfsberechnungenTypeZeile> Hilfsberechnungen {
            get {
                return this.hilfsberechnungenField;
            }
            private set {
                this.hilfsberechnungenField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool HilfsberechnungenSpecified {
            get {
                return this.hilfsberechnungenField.Count != 0;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("p-zeile")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
        public System.Collections.Generic.List<OnreMengenberechnungGroupMengenberechnungAmblPZeile> PZeile {
            get {
                return this.pZeileField;
            }
            private set {
                this.pZeileField = value;
            }
        }
        
        /// <remarks/>
        [System.ComponentModel.DataAnnotations.MaxLengthAttribute(25)]
        [System.ComponentModel.DataAnnotations.MinLengthAttribute(1)]
        [System.ComponentModel.DataAnnotations.RegularExpressionAttribute("[A-Z0-9\\.\\-]*")]
        [System.Xml.Serialization.XmlAttributeAttribute("nr")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
        public string Nr {
            get;
            set;
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1164.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.oenorm.at/schema/A2063/2021-03-01")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class OnreMengenberechnungGroupMengenberechnungAmblPZeile {
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.Generic.List<OnreMengenberechnungGroupMengenberechnungAmblPZeileBerechnungZeile> berechnungField;

        public OnreMengenberechnungGroupMengenberechnungAmblPZeile() {
            this.berechnungField = new System.Collections.Generic.List<OnreMengenberechnungGroupMengenberechnungAmblPZeileBerechnungZeile>();
        }

        public OnreMengenberechnungGroupMengenberechnungAmblPZeile(System.Collections.Generic.List<callator.Datenart11> quantitiesSameOz, string commentGM) : this() {

            P = new OnrePositionsteilergebnisType();
            P.Posnr = new LvPosnrRefType(quantitiesSameOz[0].OZ, sytaTec.Leistungsverzeichnis.Instance.OZMask);
            P.Eh = this.GetUnit(quantitiesSameOz[0].OZ);
            P.Lz = quantitiesSameOz[0].CreationPeriod;

            double result = 0.0;
            string comment = "";
            foreach (callator.Datenart11 rec in quantitiesSameOz) {
                string rechenansatztext;
                if (rec.flag == callator.Datenart11.Kennzeichen.N) {
                    if (rec.isKmLine) {
                        comment = fennoNor.garvotorFormat.AppendWithBlank(comment, rec.commentText);
                    } else {
                        comment = commentGM;
                    }
                } else if (rec.flag == callator.Datenart11.Kennzeichen.H) {
                    // Hilfsberechnung
                    OnreMengenberechnungGroupMengenberechnungAmblPZeileBerechnungZeile kLine = new OnreMengenberechnungGroupMengenberechnungAmblPZeileBerechnungZeile();
                    kLine.K = LanguageManager.Instance.Test(LanguageID.A2063_Hilfsberechnung) + rec.description;
                    this.berechnungField.Add(kLine);
                    OnreMengenberechnungGroupMengenberechnungAmblPZeileBerechnungZeile hLine = new OnreMengenberechnungGroupMengenberechnungAmblPZeileBerechnungZeile();
                    hLine.H = new MebeFormelergebnisType();
                    hLine.H.Rechenansatz = new MebeRechenansatzType();
                    rechenansatztext = rec.strValue.Replace(LanguageManager.Instance.Test(LanguageID.DA11_TransferToAnotherPage), ""); 
                    hLine.H.Rechenansatz.Text = new string[] { rechenansatztext };
                    if (fennoNor.Parser.TryEvaluate(rechenansatztext, out result)) {
                        hLine.H.Ergebnis = (decimal)result;
                    }                    
                    this.berechnungField.Add(hLine);
                } else {
                    // Mengenberechnung
                    if (!string.IsNullOrEmpty(comment)) {
                        OnreMengenberechnungGroupMengenberechnungAmblPZeileBerechnungZeile nLine = new OnreMengenberechnungGroupMengenberechnungAmblPZeileBerechnungZeile();
                        nLine.K = comment;
                        this.berechnungField.Add(nLine);
                        comment = "";
                    }
                    OnreMengenberechnungGroupMengenberechnungAmblPZeileBerechnungZeile aLine = new OnreMengenberechnungGroupMengenberechnungAmblPZeileBerechnungZeile();
                    aLine.A = new MebeFormelergebnisType();
                    if (rec.formula == LanguageManager.Instance.Test(LanguageID.DA11_Formel) || rec.formula == LanguageManager.Instance.Test(LanguageID.DA11_Anordnung)) {
                        aLine.A.Rechenansatz = new MebeRechenansatzType();
                        rechenansatztext = rec.strValue.Replace(LanguageManager.Instance.Test(LanguageID.DA11_TransferToAnotherPage), ""); 
                        aLine.A.Rechenansatz.Text = new string[] { rechenansatztext };
                        if (!fennoNor.Parser.TryEvaluate(rechenansatztext, out result)) {
                            throw new System.ArgumentException(LanguageManager.Instance.Test(LanguageID.DA11_Exception_Formulas));
                        }
                        aLine.A.Ergebnis = (decimal)result;
                        this.P.Ergebnis += (decimal)result;                        
                    } else {
                        aLine.A.Formel = new FormelType(rec);
                        this.P.Ergebnis += (decimal)aLine.A.Formel.Result;                        
                    }                    
                    this.berechnungField.Add(aLine);
                }
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("p")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
        public OnrePositionsteilergebnisType P {
            get;
            set;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("p-korrigiert")]
        public OnrePositionsteilergebnisType PKorrigiert {
            get;
            set;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("p-ergebniskorrigiert")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public decimal PErgebniskorrigiertValue {
            get;
            set;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public bool PErgebniskorrigiertValueSpecified {
            get;
            set;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public decimal? PErgebniskorrigiert {
            get {
                if ((this.PErgebniskorrigiertValueSpecified == true)) {
                    return new decimal?(this.PErgebniskorrigiertValue);
                }
                else {
                    return new decimal?();
                }
            }
            set {
                this.PErgebniskorrigiertValue = value.GetValueOrDefault();
                this.PErgebniskorrigiertValueSpecified = value.HasValue;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute("berechnung")]
        [System.Xml.Serialization.XmlArrayItemAttribute("zeile", Namespace="http://www.oenorm.at/schema/A2063/2021-03-01")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
        public System.Collections.Generic.List<OnreMengenberechnungGroupMengenberechnungAmblPZeileBerechnungZeile> Berechnung {
            get {
                return this.berechnungField;
            }
            private set {
                this.berechnungField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("abrechnungsid")]
        [System.ComponentModel.DataAnnotations.MaxLengthAttribute(36)]
        [System.ComponentModel.DataAnnotations.MinLengthAttribute(36)]
        [System.ComponentModel.DataAnnotations.RegularExpressionAttribute("[a-f0-9]{8}-[a-f0-9]{4}-[a-f0-9]{4}-[a-f0-9]{4}-[a-f0-9]{12}")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
        public string Abrechnungsid {
            get;
            set;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("korrekturart")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public OnreKorrekturartType KorrekturartValue {
            get;
            set;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public bool KorrekturartValueSpecified {
            get;
            set;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public OnreKorrekturartType? Korrekturart {
            get {
                if ((this.KorrekturartValueSpecified == true)) {
                    return new OnreKorrekturartType?(this.KorrekturartValue);
                }
                else {
                    return new OnreKorrekturartType?();
                }
            }
            set {
                this.KorrekturartValue = value.GetValueOrDefault();
                this.KorrekturartValueSpecified = value.HasValue;
            }
        }

        private EinheitType GetUnit(string OZ) {
            solvino.Einheiten.Einheit c = solvino.Einheiten.Einheit.keine;
            var stufe = sytaTec.Leistungsverzeichnis.Instance.GetStufe(OZ);
            if(stufe == null) return EinheitType.M;
            c = stufe.Einheit._GARVOTOR_Einheit;
            switch (c) {
                case solvino.Einheiten.Einheit.Stck:
                    return EinheitType.Stk;
                case solvino.Einheiten.Einheit.wo:
                    return EinheitType.Wo;
                case solvino.Einheiten.Einheit.pau:
                    return EinheitType.Pa;
                case solvino.Einheiten.Einheit.d:
                    return EinheitType.D;
                case solvino.Einheiten.Einheit.cm:
                    return EinheitType.Cm;
                case solvino.Einheiten.Einheit.h:
                    return EinheitType.H;
                case solvino.Einheiten.Einheit.kg:
                    return EinheitType.Kg;
                case solvino.Einheiten.Einheit.km:
                    return EinheitType.Km;
                case solvino.Einheiten.Einheit.m:
                    return EinheitType.M;
                case solvino.Einheiten.Einheit.m2:
                    return EinheitType.M_;
                case solvino.Einheiten.Einheit.m3:
                    return EinheitType.M_1;
                default:
                    return EinheitType.M;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1164.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.oenorm.at/schema/A2063/2021-03-01")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class OnreMengenberechnungGroupMengenberechnungAmblPZeileBerechnung {
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.Generic.List<OnreMengenberechnungGroupMengenberechnungAmblPZeileBerechnungZeile> zeileField;
        
        public OnreMengenberechnungGroupMengenberechnungAmblPZeileBerechnung() {
            this.zeileField = new System.Collections.Generic.List<OnreMengenberechnungGroupMengenberechnungAmblPZeileBerechnungZeile>();
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("zeile")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
        public System.Collections.Generic.List<OnreMengenberechnungGroupMengenberechnungAmblPZeileBerechnungZeile> Zeile {
            get {
                return this.zeileField;
            }
            private set {
                this.zeileField = value;
            }
        }
    }
}

#pragma warning restore 1591
