/*
 * Maps tgSTLBBau, an STLB-Bau key made of one catalogue reference and any number of STLBBauID
 * entries.
 */
namespace solvino.GAEB
{
	using System.Xml.Serialization;
	using System.Collections.Generic;

	[ System.Xml.Serialization.XmlTypeAttribute("tgSTLBBau", AnonymousType=false)]
	[System.ComponentModel.Description("Schluessel STLB-Bau")]
	[System.Serializable()]
	public class TgStlbBau {
		/// <summary>
		/// The list is created here so StlbBauIdSpecified can count it; when there are no entries,
		/// no STLBBauID element is written.
		/// </summary>
		public TgStlbBau() {
			this._stlbBauId = new List<TgStlbBauId>();
		}
		/// <summary>
		/// Required is enforced only by DataAnnotations validation; a null value is simply omitted
		/// when serialized.
		/// </summary>
		[System.ComponentModel.Description("Schluessel fuer Katalog und Gruppe der Leistung (STLB-Bau)")]
		[System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings = true)]
		[System.Xml.Serialization.XmlElementAttribute("STLBBauCtlg")]
		public TgStlbBauCtlg StlbBauCtlg{ get; set; }
		[System.Xml.Serialization.XmlElementAttribute("STLBBauID")]
		[System.ComponentModel.Description("Schlüssel einer Ausprägung (STLB-Bau Identifier)")]
		public List<TgStlbBauId> StlbBauId { get => this._stlbBauId; private set => this._stlbBauId = value; }
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool StlbBauIdSpecified => this.StlbBauId.Count != 0;
		[XmlIgnore]
		private List<TgStlbBauId> _stlbBauId;
	}
}
