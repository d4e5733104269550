using System;
using System.Collections.Generic;
using System.CodeDom.Compiler;
using System.Xml.Serialization;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;


namespace A2063 
{

	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute("LbElementBasisdatenGroupGrafiklinksGrafiklink", Namespace="http://www.oenorm.at/schema/A2063/2021-03-01", AnonymousType=true)]
	[Serializable()]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1164.0")]
	public class LbElementBasisdatenGroupGrafiklinksGrafiklink {

		[Required(AllowEmptyStrings=true)]
		[MinLength(36)]
		[MaxLength(36)]
		[RegularExpression("[a-f0-9]{8}-[a-f0-9]{4}-[a-f0-9]{4}-[a-f0-9]{4}-[a-f0-9]{12}")]
		[System.Xml.Serialization.XmlAttributeAttribute("linkid")]
public string Linkid {get; set;}
	}




	///<summary>
	///Ausschreibungsleistungsgruppe
	///</summary>
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute("lb-lg.type", Namespace="http://www.oenorm.at/schema/A2063/2021-03-01")]
	[Serializable()]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1164.0")]
	public class LbLgType {

		[System.Xml.Serialization.XmlIgnoreAttribute()]
		private List<LbElementBasisdatenGroupGrafiklinksGrafiklink> _grafiklinks;

		public LbLgType() {
			this._grafiklinks = new List<LbElementBasisdatenGroupGrafiklinksGrafiklink>();
		}
///<summary>Überschrift</summary>
		[Required(AllowEmptyStrings=true)]
		[MinLength(1)]
		[MaxLength(60)]
		[System.Xml.Serialization.XmlElementAttribute("ueberschrift")]
public string Ueberschrift {get; set;}

		///<summary>Vorbemerkung</summary>
		[System.Xml.Serialization.XmlElementAttribute("vorbemerkung")]
public LangtextType Vorbemerkung {get; set;}

		///<summary>grafiklinks</summary>
		[System.Xml.Serialization.XmlArrayAttribute("grafiklinks")]
		[System.Xml.Serialization.XmlArrayItemAttribute("grafiklink", Namespace="http://www.oenorm.at/schema/A2063/2021-03-01")]
public List<LbElementBasisdatenGroupGrafiklinksGrafiklink> Grafiklinks {
			get {
				return this._grafiklinks;
			}
			private set {
				this._grafiklinks = value;
			}
		}

		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool GrafiklinksSpecified {
			get { return this.Grafiklinks.Count != 0; }
		}

		///<summary>Kommentar</summary>
		[System.Xml.Serialization.XmlElementAttribute("kommentar")]
public LbKommentarType Kommentar {get; set;}

		///<summary>Änderungskennung(en)</summary>
		[Required(AllowEmptyStrings=true)]
		[System.Xml.Serialization.XmlElementAttribute("aenderungskennzeichnungen")]
public LbAenderungskennzeichnungenType Aenderungskennzeichnungen {get; set;}

		///<summary>Herkunftskennzeichen Wert
		///</summary>
		[System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Never)]
		[System.Xml.Serialization.XmlElementAttribute("herkunftskennzeichen")]
public HerkunftskennzeichenType HerkunftskennzeichenValue {get; set;}

		[System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Never)]
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool HerkunftskennzeichenValueSpecified {get; set;}

		///<summary>Herkunftskennzeichen</summary>
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public HerkunftskennzeichenType? Herkunftskennzeichen {
			get {
				if(this.HerkunftskennzeichenValueSpecified) {
					return (HerkunftskennzeichenType?)this.HerkunftskennzeichenValue;
				} else {
					return null;
				}
			}
			set {
				this.HerkunftskennzeichenValue = (HerkunftskennzeichenType)value.GetValueOrDefault();
				this.HerkunftskennzeichenValueSpecified = value.HasValue;
			}
		}

		///<summary>nichtinteilausgabe</summary>
		[System.Xml.Serialization.XmlElementAttribute("nichtinteilausgabe")]
public Object Nichtinteilausgabe {get; set;}



	}




	///<summary>
	///Unterleistungsgruppe
	///</summary>
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute("lb-ulg.type", Namespace="http://www.oenorm.at/schema/A2063/2021-03-01")]
	[Serializable()]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1164.0")]
	public class LbUlgType {

		[System.Xml.Serialization.XmlIgnoreAttribute()]
		private List<LbElementBasisdatenGroupGrafiklinksGrafiklink> _grafiklinks;

		public LbUlgType() {
			this._grafiklinks = new List<LbElementBasisdatenGroupGrafiklinksGrafiklink>();
		}
///<summary>Überschrift</summary>
		[Required(AllowEmptyStrings=true)]
		[MinLength(1)]
		[MaxLength(60)]
		[System.Xml.Serialization.XmlElementAttribute("ueberschrift")]
public string Ueberschrift {get; set;}

		///<summary>Vorbemerkung</summary>
		[System.Xml.Serialization.XmlElementAttribute("vorbemerkung")]
public LangtextType Vorbemerkung {get; set;}

		///<summary>grafiklinks</summary>
		[System.Xml.Serialization.XmlArrayAttribute("grafiklinks")]
		[System.Xml.Serialization.XmlArrayItemAttribute("grafiklink", Namespace="http://www.oenorm.at/schema/A2063/2021-03-01")]
public List<LbElementBasisdatenGroupGrafiklinksGrafiklink> Grafiklinks {
			get {
				return this._grafiklinks;
			}
			private set {
				this._grafiklinks = value;
			}
		}

		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool GrafiklinksSpecified {
			get { return this.Grafiklinks.Count != 0; }
		}

		///<summary>Kommentar</summary>
		[System.Xml.Serialization.XmlElementAttribute("kommentar")]
public LbKommentarType Kommentar {get; set;}

		///<summary>Änderungskennung(en)</summary>
		[Required(AllowEmptyStrings=true)]
		[System.Xml.Serialization.XmlElementAttribute("aenderungskennzeichnungen")]
public LbAenderungskennzeichnungenType Aenderungskennzeichnungen {get; set;}

		///<summary>Herkunftskennzeichen Wert
		///</summary>
		[System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Never)]
		[System.Xml.Serialization.XmlElementAttribute("herkunftskennzeichen")]
public HerkunftskennzeichenType HerkunftskennzeichenValue {get; set;}

		[System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Never)]
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool HerkunftskennzeichenValueSpecified {get; set;}

		///<summary>Herkunftskennzeichen</summary>
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public HerkunftskennzeichenType? Herkunftskennzeichen {
			get {
				if(this.HerkunftskennzeichenValueSpecified) {
					return (HerkunftskennzeichenType?)this.HerkunftskennzeichenValue;
				} else {
					return null;
				}
			}
			set {
				this.HerkunftskennzeichenValue = (HerkunftskennzeichenType)value.GetValueOrDefault();
				this.HerkunftskennzeichenValueSpecified = value.HasValue;
			}
		}

		///<summary>nichtinteilausgabe</summary>
		[System.Xml.Serialization.XmlElementAttribute("nichtinteilausgabe")]
public Object Nichtinteilausgabe {get; set;}



	}




	///<summary>
	///Element Basisdaten Model für Grundtext
	///</summary>
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute("lb-grundtext.type", Namespace="http://www.oenorm.at/schema/A2063/2021-03-01")]
	[Serializable()]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1164.0")]
	public class LbGrundtextType {

		public LbGrundtextType() {
		}
///<summary>LANGTEXT</summary>
		[System.Xml.Serialization.XmlElementAttribute("langtext")]
public LangtextType Langtext {get; set;}

		///<summary>Kommentar</summary>
		[System.Xml.Serialization.XmlElementAttribute("kommentar")]
public LbKommentarType Kommentar {get; set;}

		///<summary>Herkunftskennzeichen Wert
		///</summary>
		[System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Never)]
		[System.Xml.Serialization.XmlElementAttribute("herkunftskennzeichen")]
public HerkunftskennzeichenType HerkunftskennzeichenValue {get; set;}

		[System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Never)]
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool HerkunftskennzeichenValueSpecified {get; set;}

		///<summary>Herkunftskennzeichen</summary>
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public HerkunftskennzeichenType? Herkunftskennzeichen {
			get {
				if(this.HerkunftskennzeichenValueSpecified) {
					return (HerkunftskennzeichenType?)this.HerkunftskennzeichenValue;
				} else {
					return null;
				}
			}
			set {
				this.HerkunftskennzeichenValue = (HerkunftskennzeichenType)value.GetValueOrDefault();
				this.HerkunftskennzeichenValueSpecified = value.HasValue;
			}
		}


	}




	///<summary>
	///Element Basisdaten Model für Wohnbau
	///</summary>
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute("lb-wvb-pos.type", Namespace="http://www.oenorm.at/schema/A2063/2021-03-01")]
	[Serializable()]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1164.0")]
	public class LbWvbPosType {

		[System.Xml.Serialization.XmlIgnoreAttribute()]
		private List<LbElementBasisdatenGroupGrafiklinksGrafiklink> _grafiklinks;

		public LbWvbPosType() {
			this._grafiklinks = new List<LbElementBasisdatenGroupGrafiklinksGrafiklink>();
		}

		///<summary>Stichwort vollständig ausgeschrieben</summary>
		[MinLength(1)]
		[MaxLength(60)]
		[System.Xml.Serialization.XmlElementAttribute("stichwort")]
public string Stichwort {get; set;}

		///<summary>Stichwort in verkürzter Form für einen natürlichen Lesefluss in automationsgerechter Ausgabedarstellung</summary>
		[MinLength(1)]
		[MaxLength(50)]
		[System.Xml.Serialization.XmlElementAttribute("stichwort-kurz")]
public string StichwortKurz {get; set;}

		///<summary>Lückentext für Stichwortkurz für automationsgerechte Ausgabedarstellung
		///Die maximale Länge des kurzen Stichwortes ist 50, vom Stichwort sind 10 Zeichen weniger verfügbar, können daher als Lückentext verwendet werden</summary>
		[MaxLength(10)]
		[System.Xml.Serialization.XmlElementAttribute("stichwort-luecke")]
public string StichwortLuecke {get; set;}

		///<summary>Langtext</summary>
		[System.Xml.Serialization.XmlElementAttribute("langtext")]
public LangtextAlblType Langtext {get; set;}

		///<summary>grafiklinks</summary>
		[System.Xml.Serialization.XmlArrayAttribute("grafiklinks")]
		[System.Xml.Serialization.XmlArrayItemAttribute("grafiklink", Namespace="http://www.oenorm.at/schema/A2063/2021-03-01")]
public List<LbElementBasisdatenGroupGrafiklinksGrafiklink> Grafiklinks {
			get {
				return this._grafiklinks;
			}
			private set {
				this._grafiklinks = value;
			}
		}

		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool GrafiklinksSpecified {
			get { return this.Grafiklinks.Count != 0; }
		}

		///<summary>Kommentar</summary>
		[System.Xml.Serialization.XmlElementAttribute("kommentar")]
public LbKommentarType Kommentar {get; set;}

		///<summary>Änderungskennung(en)</summary>
		[Required(AllowEmptyStrings=true)]
		[System.Xml.Serialization.XmlElementAttribute("aenderungskennzeichnungen")]
public LbAenderungskennzeichnungenType Aenderungskennzeichnungen {get; set;}

		///<summary>Herkunftskennzeichen Wert
		///</summary>
		[System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Never)]
		[System.Xml.Serialization.XmlElementAttribute("herkunftskennzeichen")]
public HerkunftskennzeichenType HerkunftskennzeichenValue {get; set;}

		[System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Never)]
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool HerkunftskennzeichenValueSpecified {get; set;}

		///<summary>Herkunftskennzeichen</summary>
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public HerkunftskennzeichenType? Herkunftskennzeichen {
			get {
				if(this.HerkunftskennzeichenValueSpecified) {
					return (HerkunftskennzeichenType?)this.HerkunftskennzeichenValue;
				} else {
					return null;
				}
			}
			set {
				this.HerkunftskennzeichenValue = (HerkunftskennzeichenType)value.GetValueOrDefault();
				this.HerkunftskennzeichenValueSpecified = value.HasValue;
			}
		}

		///<summary>nichtinteilausgabe</summary>
		[System.Xml.Serialization.XmlElementAttribute("nichtinteilausgabe")]
public Object Nichtinteilausgabe {get; set;}

		///<summary>Einheit Wert
		///</summary>
		[System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Never)]
		[System.Xml.Serialization.XmlElementAttribute("einheit")]
public EinheitType EinheitValue {get; set;}

		[System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Never)]
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool EinheitValueSpecified {get; set;}

		///<summary>Einheit</summary>
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public EinheitType? Einheit {
			get {
				if(this.EinheitValueSpecified) {
					return (EinheitType?)this.EinheitValue;
				} else {
					return null;
				}
			}
			set {
				this.EinheitValue = (EinheitType)value.GetValueOrDefault();
				this.EinheitValueSpecified = value.HasValue;
			}
		}
	}




	///<summary>
	///Element Basisdaten Model aufgrund Schulung entfernt: Datenbank, Preisanteil, WVB-Positionsnummern, Mengenansatz
	///</summary>
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute("lb-element-simple.type", Namespace="http://www.oenorm.at/schema/A2063/2021-03-01")]
	[Serializable()]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1164.0")]
	public class LbElementSimpleType {

		public LbElementSimpleType() {
		}
///<summary>Stichwort vollständig ausgeschrieben.
		///Hinweis: Dieses Attribut ist verpflichtend bei Gebäudemodell.</summary>
		[MinLength(1)]
		[MaxLength(60)]
		[System.Xml.Serialization.XmlElementAttribute("stichwort")]
public string Stichwort {get; set;}

		///<summary>Stichwort in verkürzter Form für einen natürlichen Lesefluss in automationsgerechter Ausgabedarstellung
		///Hinweis: Dieses Attribut ist verpflichtend bei Gebäudemodell.</summary>
		[MinLength(1)]
		[MaxLength(50)]
		[System.Xml.Serialization.XmlElementAttribute("stichwort-kurz")]
public string StichwortKurz {get; set;}

		///<summary>Lückentext für Stichwortkurz für automationsgerechte Ausgabedarstellung
		///Die maximale Länge des kurzen Stichwortes ist 50, vom Stichwort sind 10 Zeichen weniger verfügbar, können daher als Lückentext verwendet werden</summary>
		[MaxLength(10)]
		[System.Xml.Serialization.XmlElementAttribute("stichwort-luecke")]
public string StichwortLuecke {get; set;}

		///<summary>Einheit. Wert des in der ÖNORM B 2063-1, Anhang C geregelten Datenelements: Einheit ME für Mengen.</summary>
		[System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Never)]
		[System.Xml.Serialization.XmlElementAttribute("einheit")]
public EinheitType EinheitValue {get; set;}

		[System.Xml.Serialization.XmlIgnoreAttribute()]
		[System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Never)]
		public bool EinheitValueSpecified {get; set;}

		///<summary>Einheit. Wert des in der ÖNORM B 2063-1, Anhang C geregelten Datenelements: Einheit ME für Mengen.</summary>
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public EinheitType? Einheit {
			get {
				if(this.EinheitValueSpecified) {
					return (EinheitType?)this.EinheitValue;
				} else {
					return null;
				}
			}
			set {
				this.EinheitValue = (EinheitType)value.GetValueOrDefault();
				this.EinheitValueSpecified = value.HasValue;
			}
		}
	}




	///<summary>
	///Kenndaten Entwurfsleistungsverzeichnis
	///</summary>
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute("lv-kenndaten-entwurfslv.type", Namespace="http://www.oenorm.at/schema/A2063/2021-03-01")]
	[Serializable()]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1164.0")]
	public class LvKenndatenEntwurfslvType {

		public LvKenndatenEntwurfslvType() {
		}
///<summary>LV-Code: eindeutige, 60-stellige Textnummer. Wert wird, sofern er nicht mit dem Wert des Attributes nummer übereinstimmt, von den durch die Vergabeeinheit jeweils mit ihm verbundenen Ausschreibungsunternehmern aus dem Wert des Attributes nummer und dem bei derselben Ausschreibungsaufgabe angewendeten, in der Ausschreibung angegebenen, Vorhabensbezeichner gebildet. Wird in Informationsverbünden für ein konkretes Bauvorhaben verwendet.</summary>
		[Required(AllowEmptyStrings=true)]
		[MinLength(1)]
		[MaxLength(60)]
		[System.Xml.Serialization.XmlElementAttribute("lvcode")]
public string Lvcode {get; set;}

		///<summary>Bezeichnung des zu errichtenden Bauwerkes und des zu erfüllenden Bauwerkszweckes. Wird mit dem Wert des Attributes vorhabensbezeichner verwaltet.</summary>
		[Required(AllowEmptyStrings=true)]
		[MinLength(1)]
		[MaxLength(60)]
		[System.Xml.Serialization.XmlElementAttribute("vorhaben")]
public string Vorhaben {get; set;}

		///<summary>Bezeichnung des Leistungsverzeichnisses</summary>
		[Required(AllowEmptyStrings=true)]
		[MinLength(1)]
		[MaxLength(60)]
		[System.Xml.Serialization.XmlElementAttribute("lvbezeichnung")]
public string Lvbezeichnung {get; set;}

		///<summary>Auftraggeber bzw. auftraggebender Bauherr</summary>
		[Required(AllowEmptyStrings=true)]
		[System.Xml.Serialization.XmlElementAttribute("auftraggeber")]
public KontaktType Auftraggeber {get; set;}

		///<summary>vergebendestelle</summary>
		[System.Xml.Serialization.XmlElementAttribute("vergebendestelle")]
public KontaktType Vergebendestelle {get; set;}

		///<summary>lversteller</summary>
		[System.Xml.Serialization.XmlElementAttribute("lversteller")]
public KontaktType Lversteller {get; set;}

		///<summary>Bearbeitungsstand. Datum des aktuellen Bearbeitungsstandes.</summary>
		[System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Never)]
		[System.Xml.Serialization.XmlElementAttribute("bearbeitungsstand", DataType="date")]
public System.DateTime BearbeitungsstandValue {get; set;}

		[System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Never)]
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool BearbeitungsstandValueSpecified {get; set;}

		///<summary>Bearbeitungsstand. Datum des aktuellen Bearbeitungsstandes.</summary>
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public System.DateTime? Bearbeitungsstand {
			get {
				if(this.BearbeitungsstandValueSpecified) {
					return (System.DateTime?)this.BearbeitungsstandValue;
				} else {
					return null;
				}
			}
			set {
				this.BearbeitungsstandValue = (System.DateTime)value.GetValueOrDefault();
				this.BearbeitungsstandValueSpecified = value.HasValue;
			}
		}

		///<summary>Preisanteilmodell. Wert des in der ÖNORM B 2063-1, Anhang C geregelten Datenelements: Code für das Preisanteilmodell. Wird derzeit nicht verwendet.</summary>
		[Required(AllowEmptyStrings=true)]
		[System.Xml.Serialization.XmlElementAttribute("preisanteilmodell")]
public PreisanteilmodellType Preisanteilmodell {get; set;}

		///<summary>Kode für die Geldwährung bzw. die Währungseinheit. Wert des in der ÖNORM B 2063-1, Anhang C geregelten Datenelements: Währung.</summary>
		[Required(AllowEmptyStrings=true)]
		[MinLength(3)]
		[MaxLength(3)]
		[RegularExpression("[A-Z0-9]*")]
		[System.Xml.Serialization.XmlElementAttribute("wkz")]
public string Wkz {get; set;}
	}




	///<summary>
	///Kenndaten Kostenschätzungsleistungsverzeichnis
	///</summary>
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute("lv-kenndaten-kostenschaetzungslv.type", Namespace="http://www.oenorm.at/schema/A2063/2021-03-01")]
	[Serializable()]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1164.0")]
	public class LvKenndatenKostenschaetzungslvType {

		public LvKenndatenKostenschaetzungslvType() {
		}
///<summary>LV-Code: eindeutige, 60-stellige Textnummer. Wert wird, sofern er nicht mit dem Wert des Attributes nummer übereinstimmt, von den durch die Vergabeeinheit jeweils mit ihm verbundenen Ausschreibungsunternehmern aus dem Wert des Attributes nummer und dem bei derselben Ausschreibungsaufgabe angewendeten, in der Ausschreibung angegebenen, Vorhabensbezeichner gebildet. Wird in Informationsverbünden für ein konkretes Bauvorhaben verwendet.</summary>
		[Required(AllowEmptyStrings=true)]
		[MinLength(1)]
		[MaxLength(60)]
		[System.Xml.Serialization.XmlElementAttribute("lvcode")]
public string Lvcode {get; set;}

		///<summary>Bezeichnung des zu errichtenden Bauwerkes und des zu erfüllenden Bauwerkszweckes. Wird mit dem Wert des Attributes vorhabensbezeichner verwaltet.</summary>
		[Required(AllowEmptyStrings=true)]
		[MinLength(1)]
		[MaxLength(60)]
		[System.Xml.Serialization.XmlElementAttribute("vorhaben")]
public string Vorhaben {get; set;}

		///<summary>Bezeichnung des Leistungsverzeichnisses</summary>
		[Required(AllowEmptyStrings=true)]
		[MinLength(1)]
		[MaxLength(60)]
		[System.Xml.Serialization.XmlElementAttribute("lvbezeichnung")]
public string Lvbezeichnung {get; set;}

		///<summary>Auftraggeber bzw. auftraggebender Bauherr</summary>
		[Required(AllowEmptyStrings=true)]
		[System.Xml.Serialization.XmlElementAttribute("auftraggeber")]
public KontaktType Auftraggeber {get; set;}

		///<summary>vergebendestelle</summary>
		[System.Xml.Serialization.XmlElementAttribute("vergebendestelle")]
public KontaktType Vergebendestelle {get; set;}

		///<summary>lversteller</summary>
		[System.Xml.Serialization.XmlElementAttribute("lversteller")]
public KontaktType Lversteller {get; set;}

		///<summary>Bearbeitungsstand. Datum des aktuellen Bearbeitungsstandes.</summary>
		[System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Never)]
		[System.Xml.Serialization.XmlElementAttribute("bearbeitungsstand", DataType="date")]
public System.DateTime BearbeitungsstandValue {get; set;}

		[System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Never)]
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool BearbeitungsstandValueSpecified {get; set;}

		///<summary>Bearbeitungsstand. Datum des aktuellen Bearbeitungsstandes.</summary>
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public System.DateTime? Bearbeitungsstand {
			get {
				if(this.BearbeitungsstandValueSpecified) {
					return (System.DateTime?)this.BearbeitungsstandValue;
				} else {
					return null;
				}
			}
			set {
				this.BearbeitungsstandValue = (System.DateTime)value.GetValueOrDefault();
				this.BearbeitungsstandValueSpecified = value.HasValue;
			}
		}

		///<summary>Preisanteilmodell. Wert des in der ÖNORM B 2063-1, Anhang C geregelten Datenelements: Code für das Preisanteilmodell.</summary>
		[Required(AllowEmptyStrings=true)]
		[System.Xml.Serialization.XmlElementAttribute("preisanteilmodell")]
public PreisanteilmodellType Preisanteilmodell {get; set;}

		///<summary>Kode für die Geldwährung bzw. die Währungseinheit. Wert des in der ÖNORM B 2063-1, Anhang C geregelten Datenelements: Währung.</summary>
		[Required(AllowEmptyStrings=true)]
		[MinLength(3)]
		[MaxLength(3)]
		[RegularExpression("[A-Z0-9]*")]
		[System.Xml.Serialization.XmlElementAttribute("wkz")]
public string Wkz {get; set;}

		///<summary>Preisbasis. Datum der Preisbasis.</summary>
		[Required(AllowEmptyStrings=true)]
		[System.Xml.Serialization.XmlElementAttribute("preisbasis", DataType="date")]
public System.DateTime Preisbasis {get; set;}
	}




	///<summary>
	///Kenndaten Ausschreibungsleistungsverzeichnis
	///</summary>
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute("lv-kenndaten-ausschreibungslv.type", Namespace="http://www.oenorm.at/schema/A2063/2021-03-01")]
	[Serializable()]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1164.0")]
	public class LvKenndatenAusschreibungslvType {

		public LvKenndatenAusschreibungslvType() {
		}
///<summary>LV-Code: eindeutige, 60-stellige Textnummer. Wert wird, sofern er nicht mit dem Wert des Attributes nummer übereinstimmt, von den durch die Vergabeeinheit jeweils mit ihm verbundenen Ausschreibungsunternehmern aus dem Wert des Attributes nummer und dem bei derselben Ausschreibungsaufgabe angewendeten, in der Ausschreibung angegebenen, Vorhabensbezeichner gebildet. Wird in Informationsverbünden für ein konkretes Bauvorhaben verwendet.</summary>
		[Required(AllowEmptyStrings=true)]
		[MinLength(1)]
		[MaxLength(60)]
		[System.Xml.Serialization.XmlElementAttribute("lvcode")]
public string Lvcode {get; set;}

		///<summary>Bezeichnung des zu errichtenden Bauwerkes und des zu erfüllenden Bauwerkszweckes. Wird mit dem Wert des Attributes vorhabensbezeichner verwaltet.</summary>
		[Required(AllowEmptyStrings=true)]
		[MinLength(1)]
		[MaxLength(60)]
		[System.Xml.Serialization.XmlElementAttribute("vorhaben")]
public string Vorhaben {get; set;}

		///<summary>Bezeichnung des Leistungsverzeichnisses</summary>
		[Required(AllowEmptyStrings=true)]
		[MinLength(1)]
		[MaxLength(60)]
		[System.Xml.Serialization.XmlElementAttribute("lvbezeichnung")]
public string Lvbezeichnung {get; set;}

		///<summary>Auftraggeber bzw. auftraggebender Bauherr</summary>
		[Required(AllowEmptyStrings=true)]
		[System.Xml.Serialization.XmlElementAttribute("auftraggeber")]
public KontaktType Auftraggeber {get; set;}

		///<summary>vergebendestelle</summary>
		[System.Xml.Serialization.XmlElementAttribute("vergebendestelle")]
public KontaktType Vergebendestelle {get; set;}

		///<summary>lversteller</summary>
		[System.Xml.Serialization.XmlElementAttribute("lversteller")]
public KontaktType Lversteller {get; set;}

		///<summary>Bearbeitungsstand. Datum des aktuellen Bearbeitungsstandes.</summary>
		[System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Never)]
		[System.Xml.Serialization.XmlElementAttribute("bearbeitungsstand", DataType="date")]
public System.DateTime BearbeitungsstandValue {get; set;}

		[System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Never)]
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool BearbeitungsstandValueSpecified {get; set;}

		///<summary>Bearbeitungsstand. Datum des aktuellen Bearbeitungsstandes.</summary>
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public System.DateTime? Bearbeitungsstand {
			get {
				if(this.BearbeitungsstandValueSpecified) {
					return (System.DateTime?)this.BearbeitungsstandValue;
				} else {
					return null;
				}
			}
			set {
				this.BearbeitungsstandValue = (System.DateTime)value.GetValueOrDefault();
				this.BearbeitungsstandValueSpecified = value.HasValue;
			}
		}

		///<summary>Preisanteilmodell. Wert des in der ÖNORM B 2063-1, Anhang C geregelten Datenelements: Code für das Preisanteilmodell.</summary>
		[Required(AllowEmptyStrings=true)]
		[System.Xml.Serialization.XmlElementAttribute("preisanteilmodell")]
public PreisanteilmodellType Preisanteilmodell {get; set;}

		///<summary>Kode für die Geldwährung bzw. die Währungseinheit. Wert des in der ÖNORM B 2063-1, Anhang C geregelten Datenelements: Währung.</summary>
		[Required(AllowEmptyStrings=true)]
		[MinLength(3)]
		[MaxLength(3)]
		[RegularExpression("[A-Z0-9]*")]
		[System.Xml.Serialization.XmlElementAttribute("wkz")]
public string Wkz {get; set;}

		///<summary>Preisbasis. Datum der Preisbasis.</summary>
		[System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Never)]
		[System.Xml.Serialization.XmlElementAttribute("preisbasis", DataType="date")]
public System.DateTime PreisbasisValue {get; set;}

		[System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Never)]
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool PreisbasisValueSpecified {get; set;}

		///<summary>Preisbasis. Datum der Preisbasis.</summary>
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public System.DateTime? Preisbasis {
			get {
				if(this.PreisbasisValueSpecified) {
					return (System.DateTime?)this.PreisbasisValue;
				} else {
					return null;
				}
			}
			set {
				this.PreisbasisValue = (System.DateTime)value.GetValueOrDefault();
				this.PreisbasisValueSpecified = value.HasValue;
			}
		}

		///<summary>Angebotsfrist. Datum und Uhrzeit der Angebotsfrist.</summary>
		[System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Never)]
		[System.Xml.Serialization.XmlElementAttribute("angebotsfrist", DataType="dateTime")]
public System.DateTime AngebotsfristValue {get; set;}

		[System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Never)]
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool AngebotsfristValueSpecified {get; set;}

		///<summary>Angebotsfrist. Datum und Uhrzeit der Angebotsfrist.</summary>
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public System.DateTime? Angebotsfrist {
			get {
				if(this.AngebotsfristValueSpecified) {
					return (System.DateTime?)this.AngebotsfristValue;
				} else {
					return null;
				}
			}
			set {
				this.AngebotsfristValue = (System.DateTime)value.GetValueOrDefault();
				this.AngebotsfristValueSpecified = value.HasValue;
			}
		}

	}


}
