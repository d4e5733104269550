/*
 * Carries a planner's number and address for XmlSerializer, in the same shape as the customer and
 * supplier entries; the 20-character limit on IdNo is enforced only when DataAnnotations
 * validation runs.
 */
namespace solvino.GAEB
{
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute("tgPlannerInfo")]
    [System.ComponentModel.Description("Informationen zum Planer (Projektanten)")]
    public class TgPlannerInfo
    {
        [System.Xml.Serialization.XmlElementAttribute("IDNo")]
        [System.ComponentModel.Description("Planer-Nummer")]
        [System.ComponentModel.DataAnnotations.MaxLength(20)]
        public string IdNo
        {
            get;
            set;
        }

        /// <summary>
        /// Null is omitted on output and rejected by a Required validator.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("Address")]
        [System.ComponentModel.Description("Informationen zur Adresse des Planers")]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings=true)]
        public solvino.GAEB.TgAddress Address
        {
            get;
            set;
        }
    }
}
