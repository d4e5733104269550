/*
 * Names the license kinds, each carrying a German display text in a Description attribute, except
 * None.
 */
using System.ComponentModel;

namespace easyLC
{
    public enum LicenseType
    {
        [Description("Testlizenz")]
        Trial,
        [Description("Volllizenz")]
        Standard,
        [Description("Mietlizenz")]
        Subscription,
        [Description("Schulungslizenz")]
        Training,
        [Description("Einzelplatz-Dongle")]
        Thales_EP,
        [Description("Netzwerkdongle Net10")]
        Thales_Net10,
        [Description("Netzwerkdongle Net50")]
        Thales_Net50,
        [Description("Netzwerkdongle Net250")]
        Thales_Net250,
        [Description("Software Seats")]
        Thales_SL_Seat,
        /// <summary>
        /// None is last with value 9, not 0, so default(LicenseType) is Trial rather than None.
        /// </summary>
        None
    }
}
