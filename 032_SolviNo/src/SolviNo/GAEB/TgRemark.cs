/*
 * Maps tgRemark, a remark entry holding a description, an optional change-order number, an
 * alternative-bid status, catalogue assignments and a required ID attribute. The two optional
 * value-type elements each use a Value/Specified pair behind a nullable property. The catalogue
 * list is created up front so its computed Specified flag can drop it when empty.
 */
namespace solvino.GAEB
{
	using System.Xml.Serialization;
	using System.Collections.Generic;

	[XmlRoot("tgRemark")]
	[XmlInclude(typeof(TgRemark))]
	[System.ComponentModel.Description("Hinweistext")]
	[System.Serializable()]
	public class TgRemark {
		/// <summary>
		/// Creating the list here keeps CtlgAssignSpecified from throwing and gives the
		/// deserializer a list to fill.
		/// </summary>
		public TgRemark() {
			this._ctlgAssign = new System.Collections.Generic.List<TgCtlgAssign>();
		}
		[System.Xml.Serialization.XmlElementAttribute("Description")]
		[System.ComponentModel.Description("Textorganisation")]
		public TgDescription Description{ get; set; }
		[System.Xml.Serialization.XmlElementAttribute("CONo")]
		[System.ComponentModel.Description("Nachtragsnummer")]
		public ushort CoNoValue{ get; set; }
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool CoNoValueSpecified { get; set; }
		/// <summary>
		/// CONo is an unsigned 16-bit value from 0 to 65535. For example, CoNo = 3 writes a CONo
		/// element containing 3, while CoNo = null writes none and reads back as null.
		/// </summary>
		[XmlIgnore]
		public ushort? CoNo{
			get{
				if (CoNoValueSpecified)
					return CoNoValue;
				else
					return null;
			}
			set{
				CoNoValue = value.GetValueOrDefault();
				CoNoValueSpecified = value != null;
			}
		}
		[System.Xml.Serialization.XmlElementAttribute("AlterBidStatus")]
		[System.ComponentModel.Description("NebenangebotStatus; Bei new und modified werden die kompletten Positionen übertragen. Bei N/A wird nur dieses Kennzeichen übertragen.")]
		public TgAlterBidStatus AlterBidStatusValue{ get; set; }
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool AlterBidStatusValueSpecified { get; set; }
		[XmlIgnore]
		public TgAlterBidStatus? AlterBidStatus{
			get{
				if (AlterBidStatusValueSpecified)
					return AlterBidStatusValue;
				else
					return null;
			}
			set{
				AlterBidStatusValue = value.GetValueOrDefault();
				AlterBidStatusValueSpecified = value != null;
			}
		}
		[System.Xml.Serialization.XmlElementAttribute("CtlgAssign")]
		public List<TgCtlgAssign> CtlgAssign { get => this._ctlgAssign; private set => this._ctlgAssign = value; }
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool CtlgAssignSpecified => this.CtlgAssign.Count != 0;
		[System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings = true)]
		[System.Xml.Serialization.XmlAttribute("ID")]
		public string Id { get; set; }
		[XmlIgnore]
		private List<TgCtlgAssign> _ctlgAssign;
	}
}
