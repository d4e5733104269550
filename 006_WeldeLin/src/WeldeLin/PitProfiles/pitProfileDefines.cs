/*
 * Default pit layer thicknesses in metres, and the pit wall shape (vertical or sloped) with German
 * display descriptions.
 */
using fennoNor;
using System.ComponentModel;

namespace WeldeLin.PitProfiles
{
    public static class DefaultValues
    {
        public const double pavementThicknessDefault = 0.3; // 30 cm
        public const double soilExchangeDefault = 0.2; // 20 cm
    }


    [TypeConverter(typeof(SelroRo))]
    public enum PitType
    {
        [Description("Senkrecht")]
        Vertical = 0,

        [Description("Gebösscht")]
        Sloped = 1,
    }
}
