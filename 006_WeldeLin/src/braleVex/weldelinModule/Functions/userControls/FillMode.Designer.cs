using System.ComponentModel;

namespace braleVex.weldelinModule.Functions.userControls
{
    [TypeConverter(typeof(fennoNor.SelroRo))]
    public enum FillMode
    {
        [Description("Aushub")]
        Cut = 0,
        [Description("Verfüllung")]
        Fill = 1
    }
}
