/*
 * Maps tgTotalNetUpComp, six optional decimal amounts UpComp1 to UpComp6, one per unit-price
 * component. Each amount follows the same pattern: a serialized decimal, a Specified flag that
 * decides whether its element is written, and a nullable property that sets both at once. Any
 * subset may be present. The raw values read 0 both when absent and when 0 was given, so only the
 * flag tells them apart.
 */
namespace solvino.GAEB
{
	using System.Xml.Serialization;
	
	[System.ComponentModel.Description("Bruttobeträge der Einheitspreisanteile")]
	[XmlType("tgTotalNetUpComp")]
	[System.Serializable()]
	public class TgTotalNetUpComp {
		/// <summary>
		/// Elements are written in declaration order, UpComp1 through UpComp6, each only if its
		/// flag is set.
		/// </summary>
		[System.Xml.Serialization.XmlElementAttribute("UpComp1")]
		[System.ComponentModel.Description("Nettobetrag des 1. EP-Anteils")]
		public decimal UpComp1Value{ get; set; }
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool UpComp1ValueSpecified { get; set; }
		/// <summary>
		/// Example: UpComp1 = 0m writes an UpComp1 element containing 0 and reads back as 0.
		/// UpComp1 = null also leaves UpComp1Value at 0 but clears the flag, so no element is
		/// written and the getter returns null.
		/// </summary>
		[XmlIgnore]
		public decimal? UpComp1{
			get{
				if (UpComp1ValueSpecified)
					return UpComp1Value;
				else
					return null;
			}
			set{
				UpComp1Value = value.GetValueOrDefault();
				UpComp1ValueSpecified = value != null;
			}
		}
		[System.Xml.Serialization.XmlElementAttribute("UpComp2")]
		[System.ComponentModel.Description("Nettobetrag des 2. EP-Anteils")]
		public decimal UpComp2Value{ get; set; }
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool UpComp2ValueSpecified { get; set; }
		[XmlIgnore]
		public decimal? UpComp2{
			get{
				if (UpComp2ValueSpecified)
					return UpComp2Value;
				else
					return null;
			}
			set{
				UpComp2Value = value.GetValueOrDefault();
				UpComp2ValueSpecified = value != null;
			}
		}
		[System.Xml.Serialization.XmlElementAttribute("UpComp3")]
		[System.ComponentModel.Description("Nettobetrag des 3. EP-Anteils")]
		public decimal UpComp3Value{ get; set; }
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool UpComp3ValueSpecified { get; set; }
		[XmlIgnore]
		public decimal? UpComp3{
			get{
				if (UpComp3ValueSpecified)
					return UpComp3Value;
				else
					return null;
			}
			set{
				UpComp3Value = value.GetValueOrDefault();
				UpComp3ValueSpecified = value != null;
			}
		}
		[System.Xml.Serialization.XmlElementAttribute("UpComp4")]
		[System.ComponentModel.Description("Nettobetrag des 4. EP-Anteils")]
		public decimal UpComp4Value{ get; set; }
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool UpComp4ValueSpecified { get; set; }
		[XmlIgnore]
		public decimal? UpComp4{
			get{
				if (UpComp4ValueSpecified)
					return UpComp4Value;
				else
					return null;
			}
			set{
				UpComp4Value = value.GetValueOrDefault();
				UpComp4ValueSpecified = value != null;
			}
		}
		[System.Xml.Serialization.XmlElementAttribute("UpComp5")]
		[System.ComponentModel.Description("Nettobetrag des 5. EP-Anteils")]
		public decimal UpComp5Value{ get; set; }
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool UpComp5ValueSpecified { get; set; }
		[XmlIgnore]
		public decimal? UpComp5{
			get{
				if (UpComp5ValueSpecified)
					return UpComp5Value;
				else
					return null;
			}
			set{
				UpComp5Value = value.GetValueOrDefault();
				UpComp5ValueSpecified = value != null;
			}
		}
		[System.Xml.Serialization.XmlElementAttribute("UpComp6")]
		[System.ComponentModel.Description("Nettobetrag des 6. EP-Anteils")]
		public decimal UpComp6Value{ get; set; }
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool UpComp6ValueSpecified { get; set; }
		/// <summary>
		/// UpComp6 follows the same pattern as UpComp1. After reading a document without UpComp6,
		/// UpComp6ValueSpecified stays false and UpComp6 returns null.
		/// </summary>
		[XmlIgnore]
		public decimal? UpComp6{
			get{
				if (UpComp6ValueSpecified)
					return UpComp6Value;
				else
					return null;
			}
			set{
				UpComp6Value = value.GetValueOrDefault();
				UpComp6ValueSpecified = value != null;
			}
		}
	}
}
