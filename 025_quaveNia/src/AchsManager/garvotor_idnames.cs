/*
 * Names the columns of an axis's station table as internal constants, so every reader and writer
 * of that table uses one spelling. As consts, the values are copied into each use when the code is
 * compiled.
 */
namespace AchsManager
{
    /// <summary>
    /// Column names of the station table of an axis (AxisObject.AxisStationTable).
    /// </summary>
    internal static class garvotor_idnames
    {
        public const string STERGEBNISKEY_STATION = "Station";
        public const string STERGEBNISKEY_RADIUS = "Radius";
        public const string STERGEBNISKEY_PARAMETER = "Parameter";
        public const string STERGEBNISKEY_RECHTSWERT = "RechtsWert";
        public const string STERGEBNISKEY_HOCHWERT = "Hochwert";
        public const string STERGEBNISKEY_WINKEL = "Winkel";
        public const string STERGEBNISKEY_STATIONTYPE = "Typ";
        public const string STERGEBNISKEY_LAENGE = "Abwicklung";
        public const string STERGEBNISKEY_GESTRECKT = "Neigung";
        public const string STERGEBNISKEY_VORGABEPUNKT = "Höhe";
    }
}
