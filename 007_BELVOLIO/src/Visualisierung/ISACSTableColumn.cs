namespace BELVOLIO.Visualisierung
{
    /// <summary>
    /// Columns of the axis' station names (CreateAxis.DvACSStations), in the order of easyQP.ISACSH.
    /// </summary>
    internal static class ISACSTableColumn
    {
        internal const int STATION_LABEL = 0;
        internal const int STATION_LEFT_HEIGHT = 1;
        internal const int STATION_RIGHT_HEIGHT = 2;
    }
}
