using System.Data;

namespace BELVOLIO.Visualisierung
{
    /// <summary>
    /// Field names of the point table for the coordinates and the horizon reference. No schema of
    /// the configuration is part of the project, so the names are the ones the methods stand for.
    /// </summary>
    internal static class ConstFuncData
    {
        internal static string getHorizontalCoordField(DataSet configData)
        {
            return "X";
        }

        internal static string getVerticalCoordField(DataSet configData)
        {
            return "Y";
        }

        internal static string getIDHorizonField(DataSet configData)
        {
            return "S_Sta_ID";
        }
    }
}
