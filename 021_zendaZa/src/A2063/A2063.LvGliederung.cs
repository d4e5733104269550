#pragma warning disable 1591

namespace A2063
{
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1164.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute("GesamtsummeTypeUstanteileUstanteil", Namespace="http://www.oenorm.at/schema/A2063/2021-03-01", AnonymousType=true)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class GesamtsummeTypeUstanteileUstanteil {
        /// <value>
        /// 	<para>Datenelementtyp: ÖNORM-A-2063-anteil</para>
        /// 	<para>Datenelementart: Identifikationselement</para>
        /// 	<para> Identifikationsmerkmal Nettobetrag </para>
        /// 	<para> Beschreibung: Nettobetrag, Summe netto</para>
        /// </value>
        [System.Xml.Serialization.XmlElementAttribute("netto")]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings=true)]
        public decimal Netto {get; set;}
        
        /// <value>
        /// 	<para>Datenelementtyp: ÖNORM-A-2063-ustanteil</para>
        /// 	<para>Datenelementart: Identifikationselement</para>
        /// 	<para> Identifikationsmerkmal Umsatzsteuersatz</para>
        /// 	<para> Beschreibung: Der anzuwendende Umsatzsteuersatz in Prozent auf einen Dezimalstellen gerundet.
        ///   Umsatzsteuersätze: 0.0 oder 10.0 oder 13.0 oder 20.0</para>
        /// </value>
        [System.Xml.Serialization.XmlElementAttribute("ustsatz")]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings=true)]
        public decimal Ustsatz {get; set;}
        
        /// <value>
        /// 	<para>Datenelementtyp: ÖNORM-A-2063-anteil</para>
        /// 	<para>Datenelementart: Identifikationselement</para>
        /// 	<para> Identifikationsmerkmal Umsatzsteuerbetrag</para>
        /// 	<para> Beschreibung: Umsatzsteuerbetrag, Summe Umsatzsteuerbetrag zu den Nettobeträgen mit derselben Kennzeichnung. </para>
        /// </value>
        [System.Xml.Serialization.XmlElementAttribute("ustbetrag")]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings=true)]
        public decimal Ustbetrag {get; set;}
        
        /// <value>
        /// 	<para>Datenelementtyp: ÖNORM-A-2063-anteil</para>
        /// 	<para>Datenelementart: Identifikationselement</para>
        /// 	<para> Identifikationsmerkmal Bruttobetrag</para>
        /// 	<para> Beschreibung: Bruttobetrag, Summe brutto</para>
        /// </value>
        [System.Xml.Serialization.XmlElementAttribute("brutto")]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings=true)]
        public decimal Brutto {get; set;}
        
        /// <value>
        /// 	<para>Datenelementtyp: ÖNORM-A-2063-ustkennzeichen</para>
        /// 	<para>Datenelementart: Identifikationselement</para>
        /// 	<para> Identifikationsmerkmal Umsatzsteuerkennzeichen</para>
        /// 	<para> Beschreibung: Sofern es innerhalb des Datenelements anteile zu unterschiedlichen Umsatzsteuersätzen gibt, sind die Anteile mit aufsteigender Kennzeichnungsnummer beginnend mit 1 zu kennzeichnen. Diese Kennzeichnung ist auch im SHA des jeweiligen Langtextes als "UST-Kennzeichner" anzuführen.</para>
        /// </value>
        [System.Xml.Serialization.XmlAttributeAttribute("ustkennzeichen")]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings=true)]
        [System.ComponentModel.DataAnnotations.Range(typeof(byte), "0", "9")]
        public byte Ustkennzeichen {get; set;}
    }
   
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1164.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute("lv-svb.type", Namespace="http://www.oenorm.at/schema/A2063/2021-03-01")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class LvSvbType {

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.Generic.List<LvElementBasisdatenGroupGrafiklinksGrafiklink> _grafiklinks;
        
        public LvSvbType() {
            this._grafiklinks = new System.Collections.Generic.List<LvElementBasisdatenGroupGrafiklinksGrafiklink>();
        }
        
        [System.Xml.Serialization.XmlElementAttribute("vorbemerkung")]
        public LangtextType Vorbemerkung {get; set;}
        
        [System.Xml.Serialization.XmlElementAttribute("herkunftskennzeichen")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public HerkunftskennzeichenType HerkunftskennzeichenValue {get; set;}
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public bool HerkunftskennzeichenValueSpecified {get; set;}
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public HerkunftskennzeichenType? Herkunftskennzeichen {
            get {
                if (this.HerkunftskennzeichenValueSpecified) {
                    return this.HerkunftskennzeichenValue;
                }
                else {
                    return null;
                }
            }
            set {
                this.HerkunftskennzeichenValue = value.GetValueOrDefault();
                this.HerkunftskennzeichenValueSpecified = value != null;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("vorbemerkungskennzeichen")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public VorbemerkungskennzeichenType VorbemerkungskennzeichenValue {get; set;}
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public bool VorbemerkungskennzeichenValueSpecified {get; set;}
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public VorbemerkungskennzeichenType? Vorbemerkungskennzeichen {
            get {
                if (this.VorbemerkungskennzeichenValueSpecified) {
                    return this.VorbemerkungskennzeichenValue;
                }
                else {
                    return null;
                }
            }
            set {
                this.VorbemerkungskennzeichenValue = value.GetValueOrDefault();
                this.VorbemerkungskennzeichenValueSpecified = value != null;
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute("grafiklinks")]
        [System.Xml.Serialization.XmlArrayItemAttribute("grafiklink", Namespace="http://www.oenorm.at/schema/A2063/2021-03-01")]
        public System.Collections.Generic.List<LvElementBasisdatenGroupGrafiklinksGrafiklink> Grafiklinks {
            get {
                return this._grafiklinks;
            }
            private set {
                this._grafiklinks = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool GrafiklinksSpecified {
            get {
                return (this.Grafiklinks.Count != 0);
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("notiz")]
        public NotizType Notiz {get; set;}
    }

    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1164.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute("LvElementBasisdatenGroupGrafiklinks", Namespace="http://www.oenorm.at/schema/A2063/2021-03-01", AnonymousType=true)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class LvElementBasisdatenGroupGrafiklinks {

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.Generic.List<LvElementBasisdatenGroupGrafiklinksGrafiklink> _grafiklink;
        
        public LvElementBasisdatenGroupGrafiklinks() {
            this._grafiklink = new System.Collections.Generic.List<LvElementBasisdatenGroupGrafiklinksGrafiklink>();
        }
        
        [System.Xml.Serialization.XmlElementAttribute("grafiklink")]
        public System.Collections.Generic.List<LvElementBasisdatenGroupGrafiklinksGrafiklink> Grafiklink {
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
                return (this.Grafiklink.Count != 0);
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1164.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute("LvElementBasisdatenGroupGrafiklinksGrafiklink", Namespace="http://www.oenorm.at/schema/A2063/2021-03-01", AnonymousType=true)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class LvElementBasisdatenGroupGrafiklinksGrafiklink {
        /// <value>
        /// 	<para>Datenelementtyp: ÖNORM-A-2063-uuid</para>
        /// 	<para>Datenelementart: Identifikationselement</para>
        /// 	<para> Identifikationsmerkmal Linkid</para>
        /// 	<para> Beschreibung: Dieses Element stellt den Bezug (Name) zu einem Link von einer Referenzdatei her. Es können nur als  Attribut Identifikationselemente mit OHNE-Wert-Feld verwendet werden.</para>
        /// </value>
        [System.Xml.Serialization.XmlAttributeAttribute("linkid")]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings=true)]
        [System.ComponentModel.DataAnnotations.MinLength(36)]
        [System.ComponentModel.DataAnnotations.MaxLength(36)]
        [System.ComponentModel.DataAnnotations.RegularExpression("[a-f0-9]{8}-[a-f0-9]{4}-[a-f0-9]{4}-[a-f0-9]{4}-[a-f0-9]{12}")]
        public string Linkid {get; set;}
    }
 
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1164.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute("lv-hg.type", Namespace="http://www.oenorm.at/schema/A2063/2021-03-01")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class LvHgType {
        public LvHgType() {
        }
        
        [System.Xml.Serialization.XmlElementAttribute("ueberschrift")]
        [System.ComponentModel.DataAnnotations.MinLength(1)]
        [System.ComponentModel.DataAnnotations.MaxLength(60)]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings=true)]
        public string Ueberschrift {get; set;}
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1164.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute("lv-og.type", Namespace="http://www.oenorm.at/schema/A2063/2021-03-01")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class LvOgType {
        public LvOgType() {
        }
        
        [System.Xml.Serialization.XmlElementAttribute("ueberschrift")]
        [System.ComponentModel.DataAnnotations.MinLength(1)]
        [System.ComponentModel.DataAnnotations.MaxLength(60)]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings=true)]
        public string Ueberschrift {get; set;}
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1164.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute("lv-lg.type", Namespace="http://www.oenorm.at/schema/A2063/2021-03-01")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class LvLgType {

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.Generic.List<LvElementBasisdatenGroupGrafiklinksGrafiklink> _grafiklinks;
        
        public LvLgType() {
            this._grafiklinks = new System.Collections.Generic.List<LvElementBasisdatenGroupGrafiklinksGrafiklink>();
        }
        
        [System.Xml.Serialization.XmlElementAttribute("ueberschrift")]
        [System.ComponentModel.DataAnnotations.MinLength(1)]
        [System.ComponentModel.DataAnnotations.MaxLength(60)]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings=true)]
        public string Ueberschrift {get; set;}
        
        [System.Xml.Serialization.XmlElementAttribute("vorbemerkung")]
        public LangtextType Vorbemerkung {get; set;}
        
        [System.Xml.Serialization.XmlElementAttribute("herkunftskennzeichen")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public HerkunftskennzeichenType HerkunftskennzeichenValue {get; set;}
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public bool HerkunftskennzeichenValueSpecified {get; set;}
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public HerkunftskennzeichenType? Herkunftskennzeichen {
            get {
                if (this.HerkunftskennzeichenValueSpecified) {
                    return this.HerkunftskennzeichenValue;
                }
                else {
                    return null;
                }
            }
            set {
                this.HerkunftskennzeichenValue = value.GetValueOrDefault();
                this.HerkunftskennzeichenValueSpecified = value != null;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("vorbemerkungskennzeichen")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public VorbemerkungskennzeichenType VorbemerkungskennzeichenValue {get; set;}
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public bool VorbemerkungskennzeichenValueSpecified {get; set;}
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public VorbemerkungskennzeichenType? Vorbemerkungskennzeichen {
            get {
                if (this.VorbemerkungskennzeichenValueSpecified) {
                    return this.VorbemerkungskennzeichenValue;
                }
                else {
                    return null;
                }
            }
            set {
                this.VorbemerkungskennzeichenValue = value.GetValueOrDefault();
                this.VorbemerkungskennzeichenValueSpecified = value != null;
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute("grafiklinks")]
        [System.Xml.Serialization.XmlArrayItemAttribute("grafiklink", Namespace="http://www.oenorm.at/schema/A2063/2021-03-01")]
        public System.Collections.Generic.List<LvElementBasisdatenGroupGrafiklinksGrafiklink> Grafiklinks {
            get {
                return this._grafiklinks;
            }
            private set {
                this._grafiklinks = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool GrafiklinksSpecified {
            get {
                return (this.Grafiklinks.Count != 0);
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("notiz")]
        public NotizType Notiz {get; set;}
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1164.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute("lv-ulg.type", Namespace="http://www.oenorm.at/schema/A2063/2021-03-01")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class LvUlgType {

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.Generic.List<LvElementBasisdatenGroupGrafiklinksGrafiklink> _grafiklinks;
        
        public LvUlgType() {
            this._grafiklinks = new System.Collections.Generic.List<LvElementBasisdatenGroupGrafiklinksGrafiklink>();
        }
        
        [System.Xml.Serialization.XmlElementAttribute("ueberschrift")]
        [System.ComponentModel.DataAnnotations.MinLength(1)]
        [System.ComponentModel.DataAnnotations.MaxLength(60)]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings=true)]
        public string Ueberschrift {get; set;}
        
        [System.Xml.Serialization.XmlElementAttribute("vorbemerkung")]
        public LangtextType Vorbemerkung {get; set;}
        
        [System.Xml.Serialization.XmlElementAttribute("herkunftskennzeichen")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public HerkunftskennzeichenType HerkunftskennzeichenValue {get; set;}
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public bool HerkunftskennzeichenValueSpecified {get; set;}
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public HerkunftskennzeichenType? Herkunftskennzeichen {
            get {
                if (this.HerkunftskennzeichenValueSpecified) {
                    return this.HerkunftskennzeichenValue;
                }
                else {
                    return null;
                }
            }
            set {
                this.HerkunftskennzeichenValue = value.GetValueOrDefault();
                this.HerkunftskennzeichenValueSpecified = value != null;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("vorbemerkungskennzeichen")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public VorbemerkungskennzeichenType VorbemerkungskennzeichenValue {get; set;}
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public bool VorbemerkungskennzeichenValueSpecified {get; set;}
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public VorbemerkungskennzeichenType? Vorbemerkungskennzeichen {
            get {
                if (this.VorbemerkungskennzeichenValueSpecified) {
                    return this.VorbemerkungskennzeichenValue;
                }
                else {
                    return null;
                }
            }
            set {
                this.VorbemerkungskennzeichenValue = value.GetValueOrDefault();
                this.VorbemerkungskennzeichenValueSpecified = value != null;
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute("grafiklinks")]
        [System.Xml.Serialization.XmlArrayItemAttribute("grafiklink", Namespace="http://www.oenorm.at/schema/A2063/2021-03-01")]
        public System.Collections.Generic.List<LvElementBasisdatenGroupGrafiklinksGrafiklink> Grafiklinks {
            get {
                return this._grafiklinks;
            }
            private set {
                this._grafiklinks = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool GrafiklinksSpecified {
            get {
                return (this.Grafiklinks.Count != 0);
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("notiz")]
        public NotizType Notiz {get; set;}
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1164.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute("lv-grundtext.type", Namespace="http://www.oenorm.at/schema/A2063/2021-03-01")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class LvGrundtextType {
        public LvGrundtextType() {
        }
        
        [System.Xml.Serialization.XmlElementAttribute("langtext")]
        public LangtextType Langtext {get; set;}
        
        [System.Xml.Serialization.XmlElementAttribute("herkunftskennzeichen")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public HerkunftskennzeichenType HerkunftskennzeichenValue {get; set;}
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public bool HerkunftskennzeichenValueSpecified {get; set;}
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public HerkunftskennzeichenType? Herkunftskennzeichen {
            get {
                if (this.HerkunftskennzeichenValueSpecified) {
                    return this.HerkunftskennzeichenValue;
                }
                else {
                    return null;
                }
            }
            set {
                this.HerkunftskennzeichenValue = value.GetValueOrDefault();
                this.HerkunftskennzeichenValueSpecified = value != null;
            }
        }
    }
}

#pragma warning restore 1591
