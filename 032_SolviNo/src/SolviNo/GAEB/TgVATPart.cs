/*
 * Maps tgVATPart, one VAT rate with the net total and tax amount that belong to it. The two
 * amounts are plain decimals with no Specified companion, so they are always written, including
 * when they are 0; only the VATPcnt attribute is optional.
 */
namespace solvino.GAEB
{
	using System.Xml.Serialization;

	[XmlType("tgVATPart")]
	[System.ComponentModel.Description("Umsatzsatzsteuersatz mit Anteil")]
	[System.Serializable()]
	public class TgVatPart {
		[System.ComponentModel.Description("Netto-Summe aller Elemente mit den Umsatzsteuersatz VATPcnt. Hinweis: Falls Nachlässe auf Elemente mit unterschiedlichen Umsatzsteuersätzen wirken, dann ist der jeweilige Nachlassbetrag auf die Teilsummen zu verteilen. Das Verteilungsgewicht ist das Verhältnis des Teilbetrages zur Summe der jeweiliegen Gruppenstufe/LV. Ein Rundungsrest ist der größten Teilsumme, bei mehreren größten der mit dem höreren Steuersatz, zuzuschlagen.")]
		[System.Xml.Serialization.XmlElementAttribute("TotalNetPart")]
		[System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings =true)]
		public decimal TotalNetPart{ get; set; }
		[System.ComponentModel.Description("Umsatzsteuerbetrag für den Umsatzsteuersatz VATPcnt")]
		[System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings =true)]
		[System.Xml.Serialization.XmlElementAttribute("VATAmount")]
		public decimal VatAmount{ get; set; }
		[ System.Xml.Serialization.XmlAttributeAttribute("VATPcnt")]
		[System.ComponentModel.Description("Umsatzsteuersatz in %")]
		public decimal VatPcntValue{ get; set; }
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool VatPcntValueSpecified { get; set; }
		/// <summary>
		/// Setting VatPcnt = 19m writes VATPcnt="19" as an attribute. Setting null clears the flag
		/// and drops the attribute, while VatPcntValue falls back to 0.
		/// </summary>
		[XmlIgnore]
		public decimal? VatPcnt{
			get{
				if (VatPcntValueSpecified)
					return VatPcntValue;
				else
					return null;
			}
			set{
				VatPcntValue = value.GetValueOrDefault();
				VatPcntValueSpecified = value != null;
			}
		}
	}
}
