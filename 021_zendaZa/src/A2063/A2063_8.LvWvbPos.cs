using System.Xml.Serialization;
using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Collections.Generic;

namespace A2063
{
	[GeneratedCode("XmlSchemaClassGenerator", "2.1.1164.0")]
	[Serializable]
	[XmlType(TypeName = "lv-wvb-pos.type", Namespace = "http://www.oenorm.at/schema/A2063/2021-03-01")]
	[DesignerCategory("code")]
	public class LvWvbPosType
	{
		[XmlIgnore]
		private List<LvWvbPosBasisdatenGroupKennwerteKennwert> _kennwerte;

		[XmlIgnore]
		private List<LvElementBasisdatenGroupGrafiklinksGrafiklink> _grafiklinks;

		[XmlElement("stichwort")]
		[MinLength(1)]
		[MaxLength(60)]
		public string Stichwort { get; set; }

		[XmlElement("stichwort-kurz")]
		[MinLength(1)]
		[MaxLength(50)]
		public string StichwortKurz { get; set; }

		[XmlElement("stichwort-luecke")]
		[MaxLength(10)]
		public string StichwortLuecke { get; set; }

		[XmlElement("langtext")]
		public LangtextAlblType Langtext { get; set; }

		[EditorBrowsable(EditorBrowsableState.Never)]
		[XmlElement("status")]
		public ZusatzangebotslvposStatusType StatusValue { get; set; }

		[XmlIgnore]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public bool StatusValueSpecified { get; set; }

		[XmlIgnore]
		public ZusatzangebotslvposStatusType? Status
		{
			get
			{
				if (StatusValueSpecified)
				{
					ZusatzangebotslvposStatusType valueOrDefault = StatusValue;
					return new ZusatzangebotslvposStatusType?(valueOrDefault);
				}
				return null;
			}
			set
			{
				StatusValue = value.GetValueOrDefault();
				StatusValueSpecified = value.HasValue;
			}
		}

		[XmlElement("historie")]
		public LvWvbPosBasisdatenGroupHistorie Historie { get; set; }

		[XmlArray("kennwerte")]
		[XmlArrayItem("kennwert", Namespace = "http://www.oenorm.at/schema/A2063/2021-03-01")]
		public List<LvWvbPosBasisdatenGroupKennwerteKennwert> Kennwerte
		{
			get
			{
				return _kennwerte;
			}
			private set
			{
				_kennwerte = value;
			}
		}

		[XmlIgnore]
		public bool KennwerteSpecified
		{
			get
			{
				return Kennwerte.Count != 0;
			}
		}

		[EditorBrowsable(EditorBrowsableState.Never)]
		[XmlElement("herkunftskennzeichen")]
		public HerkunftskennzeichenType HerkunftskennzeichenValue { get; set; }

		[EditorBrowsable(EditorBrowsableState.Never)]
		[XmlIgnore]
		public bool HerkunftskennzeichenValueSpecified { get; set; }

		[XmlIgnore]
		public HerkunftskennzeichenType? Herkunftskennzeichen
		{
			get
			{
				if (HerkunftskennzeichenValueSpecified)
				{
					HerkunftskennzeichenType valueOrDefault = HerkunftskennzeichenValue;
					return new HerkunftskennzeichenType?(valueOrDefault);
				}
				return null;
			}
			set
			{
				HerkunftskennzeichenValue = value.GetValueOrDefault();
				HerkunftskennzeichenValueSpecified = value.HasValue;
			}
		}

		[EditorBrowsable(EditorBrowsableState.Never)]
		[XmlElement("vorbemerkungskennzeichen")]
		public VorbemerkungskennzeichenType VorbemerkungskennzeichenValue { get; set; }

		[EditorBrowsable(EditorBrowsableState.Never)]
		[XmlIgnore]
		public bool VorbemerkungskennzeichenValueSpecified { get; set; }

		[XmlIgnore]
		public VorbemerkungskennzeichenType? Vorbemerkungskennzeichen
		{
			get
			{
				if (VorbemerkungskennzeichenValueSpecified)
				{
					VorbemerkungskennzeichenType valueOrDefault = VorbemerkungskennzeichenValue;
					return new VorbemerkungskennzeichenType?(valueOrDefault);
				}
				return null;
			}
			set
			{
				VorbemerkungskennzeichenValue = value.GetValueOrDefault();
				VorbemerkungskennzeichenValueSpecified = value.HasValue;
			}
		}

		[XmlArray("grafiklinks")]
		[XmlArrayItem("grafiklink", Namespace = "http://www.oenorm.at/schema/A2063/2021-03-01")]
		public List<LvElementBasisdatenGroupGrafiklinksGrafiklink> Grafiklinks
		{
			get
			{
				return _grafiklinks;
			}
			private set
			{
				_grafiklinks = value;
			}
		}

		[XmlIgnore]
		public bool GrafiklinksSpecified
		{
			get
			{
				return Grafiklinks.Count != 0;
			}
		}

		[XmlElement("notiz")]
		public NotizType Notiz { get; set; }

		[EditorBrowsable(EditorBrowsableState.Never)]
		[XmlElement("einheit")]
		public EinheitType EinheitValue { get; set; }

		[EditorBrowsable(EditorBrowsableState.Never)]
		[XmlIgnore]
		public bool EinheitValueSpecified { get; set; }

		[XmlIgnore]
		public EinheitType? Einheit
		{
			get
			{
				if (EinheitValueSpecified)
				{
					EinheitType valueOrDefault = EinheitValue;
					return new EinheitType?(valueOrDefault);
				}
				return null;
			}
			set
			{
				EinheitValue = value.GetValueOrDefault();
				EinheitValueSpecified = value.HasValue;
			}
		}

		[XmlElement("pzzv")]
		public PzzvType Pzzv { get; set; }

		[EditorBrowsable(EditorBrowsableState.Never)]
		[XmlElement("wesentlicheposition")]
		public WesentlichepositionType WesentlichepositionValue { get; set; }

		[EditorBrowsable(EditorBrowsableState.Never)]
		[XmlIgnore]
		public bool WesentlichepositionValueSpecified { get; set; }

		[XmlIgnore]
		public WesentlichepositionType? Wesentlicheposition
		{
			get
			{
				if (WesentlichepositionValueSpecified)
				{
					WesentlichepositionType valueOrDefault = WesentlichepositionValue;
					return new WesentlichepositionType?(valueOrDefault);
				}
				return null;
			}
			set
			{
				WesentlichepositionValue = value.GetValueOrDefault();
				WesentlichepositionValueSpecified = value.HasValue;
			}
		}

		[MaxLength(1)]
		[RegularExpression("[A-Z0-9]")]
		[XmlElement("garantierteangebotssummegruppe")]
		public string Garantierteangebotssummegruppe { get; set; }

		[EditorBrowsable(EditorBrowsableState.Never)]
		[XmlElement("teilangebotskennzeichen")]
		[Range(typeof(byte), "1", "99")]
		public byte TeilangebotskennzeichenValue { get; set; }

		[EditorBrowsable(EditorBrowsableState.Never)]
		[XmlIgnore]
		public bool TeilangebotskennzeichenValueSpecified { get; set; }

		[XmlIgnore]
		public byte? Teilangebotskennzeichen
		{
			get
			{
				if (TeilangebotskennzeichenValueSpecified)
				{
					byte valueOrDefault = TeilangebotskennzeichenValue;
					return new byte?(valueOrDefault);
				}
				return null;
			}
			set
			{
				TeilangebotskennzeichenValue = value.GetValueOrDefault();
				TeilangebotskennzeichenValueSpecified = value.HasValue;
			}
		}

		[EditorBrowsable(EditorBrowsableState.Never)]
		[XmlElement("leistungsteil")]
		[Range(typeof(byte), "1", "99")]
		public byte LeistungsteilValue { get; set; }

		[EditorBrowsable(EditorBrowsableState.Never)]
		[XmlIgnore]
		public bool LeistungsteilValueSpecified { get; set; }

		[XmlIgnore]
		public byte? Leistungsteil
		{
			get
			{
				if (LeistungsteilValueSpecified)
				{
					byte valueOrDefault = LeistungsteilValue;
					return new byte?(valueOrDefault);
				}
				return null;
			}
			set
			{
				LeistungsteilValue = value.GetValueOrDefault();
				LeistungsteilValueSpecified = value.HasValue;
			}
		}

		[Range(typeof(ushort), "1", "9999")]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[XmlElement("teilsummenkennzeichen")]
		public ushort TeilsummenkennzeichenValue { get; set; }

		[EditorBrowsable(EditorBrowsableState.Never)]
		[XmlIgnore]
		public bool TeilsummenkennzeichenValueSpecified { get; set; }

		[XmlIgnore]
		public ushort? Teilsummenkennzeichen
		{
			get
			{
				if (TeilsummenkennzeichenValueSpecified)
				{
					ushort valueOrDefault = TeilsummenkennzeichenValue;
					return new ushort?(valueOrDefault);
				}
				return null;
			}
			set
			{
				TeilsummenkennzeichenValue = value.GetValueOrDefault();
				TeilsummenkennzeichenValueSpecified = value.HasValue;
			}
		}

		[EditorBrowsable(EditorBrowsableState.Never)]
		[XmlElement("lvmenge")]
		public decimal LvmengeValue { get; set; }

		[EditorBrowsable(EditorBrowsableState.Never)]
		[XmlIgnore]
		public bool LvmengeValueSpecified { get; set; }

		[XmlIgnore]
		public decimal? Lvmenge
		{
			get
			{
				if (LvmengeValueSpecified)
				{
					decimal valueOrDefault = LvmengeValue;
					return new decimal?(valueOrDefault);
				}
				return null;
			}
			set
			{
				LvmengeValue = value.GetValueOrDefault();
				LvmengeValueSpecified = value.HasValue;
			}
		}

		[XmlElement("berechnetemengen")]
		public LvPosBasisdatenGroupBerechnetemengen Berechnetemengen { get; set; }

		[XmlElement("nichtangeboten")]
		public object Nichtangeboten { get; set; }

		[XmlElement("preis")]
		public BetragmitpreisanteilenType Preis { get; set; }

		[EditorBrowsable(EditorBrowsableState.Never)]
		[XmlElement("pospreis")]
		public decimal PospreisValue { get; set; }

		[EditorBrowsable(EditorBrowsableState.Never)]
		[XmlIgnore]
		public bool PospreisValueSpecified { get; set; }

		[XmlIgnore]
		public decimal? Pospreis
		{
			get
			{
				if (PospreisValueSpecified)
				{
					decimal valueOrDefault = PospreisValue;
					return new decimal?(valueOrDefault);
				}
				return null;
			}
			set
			{
				PospreisValue = value.GetValueOrDefault();
				PospreisValueSpecified = value.HasValue;
			}
		}

		[Range(typeof(byte), "0", "9")]
		[XmlElement("ustkennzeichen")]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public byte UstkennzeichenValue { get; set; }

		[XmlIgnore]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public bool UstkennzeichenValueSpecified { get; set; }

		[XmlIgnore]
		public byte? Ustkennzeichen
		{
			get
			{
				if (UstkennzeichenValueSpecified)
				{
					byte valueOrDefault = UstkennzeichenValue;
					return new byte?(valueOrDefault);
				}
				return null;
			}
			set
			{
				UstkennzeichenValue = value.GetValueOrDefault();
				UstkennzeichenValueSpecified = value.HasValue;
			}
		}

		public LvWvbPosType()
		{
			_kennwerte = new List<LvWvbPosBasisdatenGroupKennwerteKennwert>();
			_grafiklinks = new List<LvElementBasisdatenGroupGrafiklinksGrafiklink>();
		}
	}
	[GeneratedCode("XmlSchemaClassGenerator", "2.1.1164.0")]
	[Serializable]
	[XmlType(TypeName = "LvWvbPosBasisdatenGroupHistorie", Namespace = "http://www.oenorm.at/schema/A2063/2021-03-01", AnonymousType = true)]
	[DesignerCategory("code")]
	public class LvWvbPosBasisdatenGroupHistorie
	{
		[XmlIgnore]
		private List<LvWvbPosBasisdatenGroupHistorieZaaenderungenZaaenderung> _zaaenderungen;

		[XmlIgnore]
		private List<LvWvbPosBasisdatenGroupHistorieVaaenderungenVaaenderung> _vaaenderungen;

		[XmlElement("vertragslv")]
		public LvWvbPosBasisdatenGroupHistorieVertragslv Vertragslv { get; set; }

		[XmlElement("preisbeantragt")]
		public BetragmitpreisanteilenType Preisbeantragt { get; set; }

		[XmlArray("zaaenderungen")]
		[XmlArrayItem("zaaenderung", Namespace = "http://www.oenorm.at/schema/A2063/2021-03-01")]
		public List<LvWvbPosBasisdatenGroupHistorieZaaenderungenZaaenderung> Zaaenderungen
		{
			get
			{
				return _zaaenderungen;
			}
			private set
			{
				_zaaenderungen = value;
			}
		}

		[XmlIgnore]
		public bool ZaaenderungenSpecified
		{
			get
			{
				return Zaaenderungen.Count != 0;
			}
		}

		[XmlArray("vaaenderungen")]
		[XmlArrayItem("vaaenderung", Namespace = "http://www.oenorm.at/schema/A2063/2021-03-01")]
		public List<LvWvbPosBasisdatenGroupHistorieVaaenderungenVaaenderung> Vaaenderungen
		{
			get
			{
				return _vaaenderungen;
			}
			private set
			{
				_vaaenderungen = value;
			}
		}

		[XmlIgnore]
		public bool VaaenderungenSpecified
		{
			get
			{
				return Vaaenderungen.Count != 0;
			}
		}

		public LvWvbPosBasisdatenGroupHistorie()
		{
			_zaaenderungen = new List<LvWvbPosBasisdatenGroupHistorieZaaenderungenZaaenderung>();
			_vaaenderungen = new List<LvWvbPosBasisdatenGroupHistorieVaaenderungenVaaenderung>();
		}
	}
	[GeneratedCode("XmlSchemaClassGenerator", "2.1.1164.0")]
	[Serializable]
	[XmlType(TypeName = "LvWvbPosBasisdatenGroupHistorieVertragslv", Namespace = "http://www.oenorm.at/schema/A2063/2021-03-01", AnonymousType = true)]
	[DesignerCategory("code")]
	public class LvWvbPosBasisdatenGroupHistorieVertragslv
	{
		[XmlElement("lvmenge")]
		[System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings = true)]
		public decimal Lvmenge { get; set; }

		[Required(AllowEmptyStrings = true)]
		[XmlElement("pzzv")]
		public PzzvType Pzzv { get; set; }
	}
	[GeneratedCode("XmlSchemaClassGenerator", "2.1.1164.0")]
	[Serializable]
	[XmlType(TypeName = "LvWvbPosBasisdatenGroupHistorieZaaenderungen", Namespace = "http://www.oenorm.at/schema/A2063/2021-03-01", AnonymousType = true)]
	[DesignerCategory("code")]
	public class LvWvbPosBasisdatenGroupHistorieZaaenderungen
	{
		[XmlIgnore]
		private List<LvWvbPosBasisdatenGroupHistorieZaaenderungenZaaenderung> _zaaenderung;

		[XmlElement("zaaenderung")]
		[Required(AllowEmptyStrings = true)]
		public List<LvWvbPosBasisdatenGroupHistorieZaaenderungenZaaenderung> Zaaenderung
		{
			get
			{
				return _zaaenderung;
			}
			private set
			{
				_zaaenderung = value;
			}
		}

		public LvWvbPosBasisdatenGroupHistorieZaaenderungen()
		{
			_zaaenderung = new List<LvWvbPosBasisdatenGroupHistorieZaaenderungenZaaenderung>();
		}
	}
	[GeneratedCode("XmlSchemaClassGenerator", "2.1.1164.0")]
	[Serializable]
	[XmlType(TypeName = "LvWvbPosBasisdatenGroupHistorieZaaenderungenZaaenderung", Namespace = "http://www.oenorm.at/schema/A2063/2021-03-01", AnonymousType = true)]
	[DesignerCategory("code")]
	public class LvWvbPosBasisdatenGroupHistorieZaaenderungenZaaenderung
	{
		[XmlElement("lvmenge")]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public decimal LvmengeValue { get; set; }

		[XmlIgnore]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public bool LvmengeValueSpecified { get; set; }

		[XmlIgnore]
		public decimal? Lvmenge
		{
			get
			{
				if (LvmengeValueSpecified)
				{
					decimal valueOrDefault = LvmengeValue;
					return new decimal?(valueOrDefault);
				}
				return null;
			}
			set
			{
				LvmengeValue = value.GetValueOrDefault();
				LvmengeValueSpecified = value.HasValue;
			}
		}

		[XmlElement("normalposition")]
		public object Normalposition { get; set; }

		[XmlElement("status")]
		[System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings = true)]
		public ZusatzangebotslvposStatusType Status { get; set; }

		[XmlAttribute("zusatzangebotslvnummer")]
		[Required(AllowEmptyStrings = true)]
		[Range(typeof(ushort), "1", "999")]
		public ushort Zusatzangebotslvnummer { get; set; }
	}
	[GeneratedCode("XmlSchemaClassGenerator", "2.1.1164.0")]
	[Serializable]
	[XmlType(TypeName = "LvWvbPosBasisdatenGroupHistorieVaaenderungen", Namespace = "http://www.oenorm.at/schema/A2063/2021-03-01", AnonymousType = true)]
	[DesignerCategory("code")]
	public class LvWvbPosBasisdatenGroupHistorieVaaenderungen
	{
		[XmlIgnore]
		private List<LvWvbPosBasisdatenGroupHistorieVaaenderungenVaaenderung> _vaaenderung;

		[System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings = true)]
		[XmlElement("vaaenderung")]
		public List<LvWvbPosBasisdatenGroupHistorieVaaenderungenVaaenderung> Vaaenderung
		{
			get
			{
				return _vaaenderung;
			}
			private set
			{
				_vaaenderung = value;
			}
		}

		public LvWvbPosBasisdatenGroupHistorieVaaenderungen()
		{
			_vaaenderung = new List<LvWvbPosBasisdatenGroupHistorieVaaenderungenVaaenderung>();
		}
	}
	[GeneratedCode("XmlSchemaClassGenerator", "2.1.1164.0")]
	[Serializable]
	[XmlType(TypeName = "LvWvbPosBasisdatenGroupHistorieVaaenderungenVaaenderung", Namespace = "http://www.oenorm.at/schema/A2063/2021-03-01", AnonymousType = true)]
	[DesignerCategory("code")]
	public class LvWvbPosBasisdatenGroupHistorieVaaenderungenVaaenderung
	{
		[EditorBrowsable(EditorBrowsableState.Never)]
		[XmlElement("lvmenge")]
		public decimal LvmengeValue { get; set; }

		[XmlIgnore]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public bool LvmengeValueSpecified { get; set; }

		[XmlIgnore]
		public decimal? Lvmenge
		{
			get
			{
				if (LvmengeValueSpecified)
				{
					decimal valueOrDefault = LvmengeValue;
					return new decimal?(valueOrDefault);
				}
				return null;
			}
			set
			{
				LvmengeValue = value.GetValueOrDefault();
				LvmengeValueSpecified = value.HasValue;
			}
		}

		[XmlElement("normalposition")]
		public object Normalposition { get; set; }

		[XmlElement("status")]
		[Required(AllowEmptyStrings = true)]
		public ZusatzangebotslvposStatusType Status { get; set; }

		[XmlAttribute("vertragsanpassungslvnummer")]
		[Range(typeof(ushort), "1", "999")]
		[Required(AllowEmptyStrings = true)]
		public ushort Vertragsanpassungslvnummer { get; set; }
	}
	[GeneratedCode("XmlSchemaClassGenerator", "2.1.1164.0")]
	[Serializable]
	[XmlType(TypeName = "LvWvbPosBasisdatenGroupKennwerte", Namespace = "http://www.oenorm.at/schema/A2063/2021-03-01", AnonymousType = true)]
	[DesignerCategory("code")]
	public class LvWvbPosBasisdatenGroupKennwerte
	{
		[XmlIgnore]
		private List<LvWvbPosBasisdatenGroupKennwerteKennwert> _kennwert;

		[XmlElement("kennwert")]
		[Required(AllowEmptyStrings = true)]
		public List<LvWvbPosBasisdatenGroupKennwerteKennwert> Kennwert
		{
			get
			{
				return _kennwert;
			}
			private set
			{
				_kennwert = value;
			}
		}

		public LvWvbPosBasisdatenGroupKennwerte()
		{
			_kennwert = new List<LvWvbPosBasisdatenGroupKennwerteKennwert>();
		}
	}
	[GeneratedCode("XmlSchemaClassGenerator", "2.1.1164.0")]
	[Serializable]
	[XmlType(TypeName = "LvWvbPosBasisdatenGroupKennwerteKennwert", Namespace = "http://www.oenorm.at/schema/A2063/2021-03-01", AnonymousType = true)]
	[DesignerCategory("code")]
	public class LvWvbPosBasisdatenGroupKennwerteKennwert
	{
		[XmlElement("textwert-einzeilig")]
		public LvWvbPosBasisdatenGroupKennwerteKennwertTextwertEinzeilig TextwertEinzeilig { get; set; }

		[XmlElement("textwert-mehrzeilig")]
		public KwTextwertMehrzeiligType TextwertMehrzeilig { get; set; }

		[EditorBrowsable(EditorBrowsableState.Never)]
		[XmlElement("janeinwert")]
		public KwJaneinwertType JaneinwertValue { get; set; }

		[EditorBrowsable(EditorBrowsableState.Never)]
		[XmlIgnore]
		public bool JaneinwertValueSpecified { get; set; }

		[XmlIgnore]
		public KwJaneinwertType? Janeinwert
		{
			get
			{
				if (JaneinwertValueSpecified)
				{
					KwJaneinwertType valueOrDefault = JaneinwertValue;
					return new KwJaneinwertType?(valueOrDefault);
				}
				return null;
			}
			set
			{
				JaneinwertValue = value.GetValueOrDefault();
				JaneinwertValueSpecified = value.HasValue;
			}
		}

		[XmlElement("zahlenwert")]
		public LvWvbPosBasisdatenGroupKennwerteKennwertZahlenwert Zahlenwert { get; set; }

		[EditorBrowsable(EditorBrowsableState.Never)]
		[XmlElement("datumwert", DataType = "date")]
		public DateTime DatumwertValue { get; set; }

		[EditorBrowsable(EditorBrowsableState.Never)]
		[XmlIgnore]
		public bool DatumwertValueSpecified { get; set; }

		[XmlIgnore]
		public DateTime? Datumwert
		{
			get
			{
				if (DatumwertValueSpecified)
				{
					DateTime valueOrDefault = DatumwertValue;
					return new DateTime?(valueOrDefault);
				}
				return null;
			}
			set
			{
				DatumwertValue = value.GetValueOrDefault();
				DatumwertValueSpecified = value.HasValue;
			}
		}

		[XmlElement("anmerkung")]
		[MinLength(1)]
		[MaxLength(60)]
		public string Anmerkung { get; set; }

		[XmlAttribute("parameterlistenkennung")]
		[RegularExpression("[A-Z0-9\\._]*")]
		[System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings = true)]
		[MaxLength(20)]
		[MinLength(1)]
		public string Parameterlistenkennung { get; set; }

		[Required(AllowEmptyStrings = true)]
		[RegularExpression("[A-Za-z_][0-9A-Za-z_]*")]
		[MaxLength(30)]
		[MinLength(1)]
		[XmlAttribute("parameterkennung")]
		public string Parameterkennung { get; set; }
	}
}
