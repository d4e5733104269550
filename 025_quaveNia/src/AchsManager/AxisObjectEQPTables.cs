/*
 * Declares the table and column names of the EQP data set as private string constants inside the
 * nested partial class AxisObject of the sealed partial Data class. As private members of
 * AxisObject, they are visible to AxisObject's own members and nested types in all of its partial
 * files. As consts, they are compiled into those members as literals.
 */
namespace AchsManager
{
    public sealed partial class Data
    {
        public partial class AxisObject
        {
            // Table and column names of the cross section exchange data set (EQP) that
            // insertAxisToDataSet and its helpers fill; the names read back in Data.QpExport.cs.
            private const string TABLE_AXIS = "Achse";
            /// <summary>
            /// TABLE_AXID holds the same text as TABLE_AXIS, so both constants address one table.
            /// Changing one without the other makes them name different tables.
            /// </summary>
            private const string TABLE_AXID = "Achse";
            /// <summary>
            /// TABLE_AXIS_ID, COLUMN_AID_ID, COLUMN_PAAID and COLUMN_AXBAND_AXID all carry the same
            /// text. A change to one of them leaves the others out of step.
            /// </summary>
            private const string TABLE_AXIS_ID = "Achse_Id";
            private const string TABLE_RQSEC = "QuerprofilSchnittstelle";
            private const string TABLE_LINE = "Hoehenplangeometrie";
            private const string TABLE_DIR = "Positionierungsdetail";
            private const string TABLE_RUN = "Modellhoehe";
            private const string TABLE_PAAD = "Achsenabstandspunkte";
            private const string TABLE_AXBAND = "Kurvenband";
            private const string TABLE_STATION = "Station";
            private const string TABLE_SANNING = "Horizont";
            private const string TABLE_KNOTEN = "Punkt";
            private const string TABLE_KNOTEN_KNOTENID = "Punkt_Id";

            private const string COLUMN_AID_ID = "Achse_Id";
            private const string COLUMN_AID_AXID = "AP_SYSTEM_AXIS_ID";
            private const string COLUMN_AID_NAME = "Name";
            private const string COLUMN_AID_NUMBER = "Nummer";
            private const string COLUMN_AID_STATUS = "Status";
            /// <summary>
            /// COLUMN_RQSEC_NAME and COLUMN_AID_NAME share one text but belong to different tables.
            /// A column name only has to be unique within its own table.
            /// </summary>
            private const string COLUMN_RQSEC_NAME = "Name";
            private const string COLUMN_RQSEC_KZ = "KZ";
            private const string COLUMN_RQSEC_VABLAGE = "Ablage";
            private const string COLUMN_RQSEC_VA_POS = "Position";
            private const string COLUMN_RQSEC_VA_BMVS = "BMVS";
            private const string COLUMN_LINE_LINEID = "Hoehenplangeometrie_Id";
            private const string COLUMN_DIR_DIRID = "Positionierungsdetail_Id";
            private const string COLUMN_RUN_RUNID = "Modellhoehe_Id";
            private const string COLUMN_PAAID = "Achse_Id";
            private const string COLUMN_AXBAND_AXID = "Achse_Id";
            private const string COLUMN_AXBAND_AXSTART_STATION = "Anfangsstation";
            private const string COLUMN_AXBAND_AXEND_STATION = "Endstation";
            private const string COLUMN_AXBAND_AXRADIUS = "Radius";
            private const string COLUMN_AXBAND_AXPARAMETER = "Parameter";
            private const string COLUMN_PLFNID_PLFNID = "Station_Id";
            private const string COLUMN_PLFNID_STATION = "Stationswert";
            /// <summary>
            /// The id column of the Horizont table does not match its table name. For the Punkt
            /// table, TABLE_KNOTEN_KNOTENID and COLUMN_KNOTEN_KNOTENID are equal.
            /// </summary>
            private const string COLUMN_SANNING_SANNING_ID = "PunktMitHorizont_Id";
            private const string COLUMN_SANNING_NAME = "KZ";
            private const string COLUMN_KNOTEN_KNOTENID = "Punkt_Id";
            private const string COLUMN_KNOTEN_NUMMER = "Nummer";
            private const string COLUMN_KNOTEN_KNZ = "Punktbedeutung";
            private const string COLUMN_KNOTEN_OSTWERT = "Ostwert";
            private const string COLUMN_KNOTEN_NORDWERT = "Nordwert";
        }
    }
}
