namespace BELVOLIO.Visualisierung
{
    /// <summary>
    /// Columns of the surface definition table, in the order of easyQP.ISACBH.
    /// </summary>
    internal static class ISACBTableColumn
    {
        internal const int STATION_VON = 0;
        internal const int STATION_BIS = 1;
        internal const int CS_SURF_O1 = 2;
        internal const int CS_SURF_O2 = 3;
        internal const int CS_SURF_U1 = 4;
        internal const int CS_SURF_U2 = 5;
        internal const int CS_SURF_L = 6;
        internal const int CS_SURF_R = 7;
        internal const int CS_SURF_SLOPE_RT = 8;
        internal const int CS_SURF_SLOPE_RB = 9;
    }
}
