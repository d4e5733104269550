using System.ComponentModel;

namespace WeldeLin.FbsManholeOrder
{
    /// <summary>
    /// Gibt an wie die Bestellung eingesetzt wird (Ersteller-Haltung) und somit auch den Inhalt der Datei.
    /// </summary>
    public enum FileTypes
    {
        /// <summary>
        /// Zero means no phase was given; the other phases step by 10 in the order they happen
        /// between planner, contractor and concrete plant.
        /// </summary>
        [Description("kein Bestellphasenangabe")]
        Undefined = 0, //0

        [Description("Planer/Bauherr/Ausschreibungsstelle an Baufirma (Bieter) ohne Preise, auch ohne Einzelbauteile")]
        ClientToCompany = 10, //Auftraggeber an Baufirma

        [Description("Preisanfrage der Baufirma beim Betonwerk mit Bauteilen")]
        CompanyToManufacturerPricingInquiry = 20, //von Baufirma an Betonwerk

        [Description("Preisangebot von Betonwerk an Baufirma mit ggf. angepassten Bauteilen")]
        ManufacturerToCompanyPricingOffer = 30, //von Betonwerk an Baufirma

        /// <summary>
        /// The order comes last, at 40, so a file's phase can be compared by value against the
        /// earlier inquiry and offer.
        /// </summary>
        [Description("Bestellung von Baufirma an Betonwerk")]
        CompanyToManufacturerOrder = 40, //von Baufirma an Betonwerk
    }

    /// <summary>
    /// Gibt an welches Kanalsystem erstellt wird.
    /// </summary>
    public enum SewerSystems
    {
        /// <summary>
        /// Zero stands for an unknown system, so a default-initialised value never claims mixed or
        /// separated.
        /// </summary>
        [Description("unbekannt")]
        Undefined = 0,

        [Description("Mischsystem")]
        Mixed = 1,

        [Description("Trennsystem")]
        Seperated = 2,
    }
}
