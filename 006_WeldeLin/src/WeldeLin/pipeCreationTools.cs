/*
 * Builds a basicSimplePipe from the catalogue row that clsPipeTools returns for a pipe ID, and
 * logs an error instead when no row is found.
 */
using System.Data;

namespace WeldeLin
{
    public static class pipeCreationTools
    {
        public static basicSimplePipe getSimplePipe(int pipeID)
        {
            basicSimplePipe p = null;
            DataRow row = clsPipeTools.getPipeValuesByID(pipeID);
            if (row != null)
            {
                p = new basicSimplePipe();
                double t;
                // Values that fail to parse leave Diameter and WallThickness at 0 instead of
                // failing.
                if (double.TryParse(row["Außendurchmesser"].ToString(), out t))
                    p.Diameter = t;
                if (double.TryParse(row["Wanddicke"].ToString(), out t))
                    p.WallThickness = t;
                p.Manufactor = row["Hersteller"].ToString();
                p.Material = row["Rohrmaterial"].ToString();
            }
            else
            {
                solvino.GARVOTOR_errorList._Instance.addError(string.Format("Es wurde keine Rohrzeile des Rohres mit der ID {0} im Rohrkatalog gefunden! Rohr befindet sich nicht im Katalog!", pipeID));
            }
            // Null when the ID was not found, so callers must handle a null pipe.
            return p;
        }
    }
}
