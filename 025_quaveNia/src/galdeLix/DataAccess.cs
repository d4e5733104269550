/*
 * Keeps one shared DataSet with the gradient tables and copies gradient points from
 * `AchsManager.Data.AxisGradient` into them. `_Instance` creates that DataSet on first access and
 * builds its tables through `InitDataSet`. The `setDataview...` methods then fill either the
 * "Gradiente" table or "TabGradientVisuals" from a gradient's point list. `hasGradientChanged` and
 * `saveChanges` compare and copy rows by column position, so both tables must keep the same column
 * order. Further helpers read values from an XML file under the common application data folder and
 * look up axis objects by a numeric ID.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace galdeLix
{
    class DataAccess
    {
        /// <summary>
        /// Name of the table that `CreateGradientTable` drops and rebuilds; the second table,
        /// "TabGradientVisuals", is written as a literal.
        /// </summary>
        private const string GRADIENT_TABLE_NAME = "Gradiente";

        private static DataAccess _instance;

        /// <summary>
        /// Holds every table of this instance; `DS` hands out this same object, not a copy.
        /// </summary>
        private DataSet locDS = new DataSet();

        /// <summary>
        /// An instance made here starts with an empty DataSet, because only `_Instance` runs
        /// `InitDataSet`.
        /// </summary>
        public DataAccess()
        {

        }

        public static DataAccess _Instance
        {
            get
            {
                // The first read creates the instance and its tables; later reads return that same
                // instance and DataSet.
                if (_instance == null)
                {
                    _instance = new DataAccess();
                    _instance.InitDataSet();
                }

                return _instance;
            }
        }

        public DataSet DS
        {
            get
            {
                return locDS;
            }
        }

        /// <summary>
        /// Removes any existing "Gradiente" table and adds a new one, so code still holding the old
        /// DataTable keeps a detached object with the old rows. Columns 0–3 are strings and 4–14
        /// are doubles, in the same order as "TabGradientVisuals".
        /// </summary>
        public void CreateGradientTable()
        {
            try
            {
                if (locDS.Tables.Contains(GRADIENT_TABLE_NAME))
                {
                    locDS.Tables.Remove(GRADIENT_TABLE_NAME);
                }

                locDS.Tables.Add(GRADIENT_TABLE_NAME);

                locDS.Tables[GRADIENT_TABLE_NAME].Columns.Add("ID", typeof(string));
                locDS.Tables[GRADIENT_TABLE_NAME].Columns.Add("Name", typeof(string));
                DataColumn colArt = locDS.Tables[GRADIENT_TABLE_NAME].Columns.Add("Art", typeof(string));
                DataColumn colPunktart = locDS.Tables[GRADIENT_TABLE_NAME].Columns.Add("Punktart", typeof(string));
                DataColumn colStationG = locDS.Tables[GRADIENT_TABLE_NAME].Columns.Add("StationG", typeof(double));
                DataColumn colHoeheG = locDS.Tables[GRADIENT_TABLE_NAME].Columns.Add("HoeheG", typeof(double));
                DataColumn colR = locDS.Tables[GRADIENT_TABLE_NAME].Columns.Add("R", typeof(double));
                DataColumn colT = locDS.Tables[GRADIENT_TABLE_NAME].Columns.Add("T", typeof(double));
                locDS.Tables[GRADIENT_TABLE_NAME].Columns.Add("G", typeof(double));
                locDS.Tables[GRADIENT_TABLE_NAME].Columns.Add("I", typeof(double));
                locDS.Tables[GRADIENT_TABLE_NAME].Columns.Add("IR", typeof(double));
                DataColumn colR1 = locDS.Tables[GRADIENT_TABLE_NAME].Columns.Add("R1", typeof(double));
                DataColumn colR2 = locDS.Tables[GRADIENT_TABLE_NAME].Columns.Add("R2", typeof(double));
                DataColumn colR3 = locDS.Tables[GRADIENT_TABLE_NAME].Columns.Add("R3", typeof(double));
                DataColumn colS1 = locDS.Tables[GRADIENT_TABLE_NAME].Columns.Add("S1", typeof(double));

            }
            catch
            {
                // Any exception while building the table is dropped here, so the DataSet can be
                // left without a complete "Gradiente" table.
                return;
            }
        }

        private void InitDataSet()
        {
            try
            {
                CreateGradientTable();
                
                // This table gets the same 15 columns in the same order as "Gradiente", because
                // the index-based compare and copy below depend on matching positions.
                DataTable dt = locDS.Tables.Add("TabGradientVisuals");
                DataColumn colID = locDS.Tables["TabGradientVisuals"].Columns.Add("ID", typeof(string));
                locDS.Tables["TabGradientVisuals"].Columns.Add("Name", typeof(string));
                locDS.Tables["TabGradientVisuals"].Columns.Add("Art", typeof(string));
                DataColumn colPunktart = locDS.Tables["TabGradientVisuals"].Columns.Add("Punktart", typeof(string));
                DataColumn colStationG = locDS.Tables["TabGradientVisuals"].Columns.Add("StationG", typeof(double));
                DataColumn colHoeheG = locDS.Tables["TabGradientVisuals"].Columns.Add("HoeheG", typeof(double));
                DataColumn colR = locDS.Tables["TabGradientVisuals"].Columns.Add("R", typeof(double));
                DataColumn colT = locDS.Tables["TabGradientVisuals"].Columns.Add("T", typeof(double));
                DataColumn colG = locDS.Tables["TabGradientVisuals"].Columns.Add("G", typeof(double));
                locDS.Tables["TabGradientVisuals"].Columns.Add("I", typeof(double));
                DataColumn colIR = locDS.Tables["TabGradientVisuals"].Columns.Add("IR", typeof(double));
                DataColumn colR1 = locDS.Tables["TabGradientVisuals"].Columns.Add("R1", typeof(double));
                DataColumn colR2 = locDS.Tables["TabGradientVisuals"].Columns.Add("R2", typeof(double));
                DataColumn colR3 = locDS.Tables["TabGradientVisuals"].Columns.Add("R3", typeof(double));
                DataColumn colS1 = locDS.Tables["TabGradientVisuals"].Columns.Add("S1", typeof(double));

                // "ObjectList" and "EntityList" each get a single string column here.
                DataTable dtEntitiesTick = locDS.Tables.Add("ObjectList");
                DataColumn colEntitiesPunktart = locDS.Tables["ObjectList"].Columns.Add("Punktart", typeof(string));
                DataTable dtEntitiesText = locDS.Tables.Add("EntityList");
                DataColumn colEntitiesID = locDS.Tables["EntityList"].Columns.Add("ID", typeof(string));
            }
            catch 
            {
                
            }
        }
        /// <summary>
        /// Rebuilds "Gradiente" on every call and then adds one row per point in `PointList`. The
        /// string columns ID, Name, Art and Punktart are never set, so they stay DBNull.
        /// </summary>
        public void setDataviewGradiente(AchsManager.Data.AxisGradient gradian)
        {
            try
            {
                CreateGradientTable();
                foreach (AchsManager.Data.AxisGradiantPoint gradientPt in gradian.PointList)
                {
                    DataRow row = locDS.Tables[GRADIENT_TABLE_NAME].NewRow();

                    row["StationG"] = gradientPt.station;
                    row["HoeheG"] = gradientPt.height;
                    row["R"] = gradientPt.radius;
                    row["T"] = gradientPt.tangentLength;
                    row["G"] = gradientPt.slope;
                    row["I"] = gradientPt.topStation;
                    row["IR"] = gradientPt.topHeight;
                    row["R1"] = gradientPt.startStationTangent;
                    row["R2"] = gradientPt.endStationTangent;
                    row["R3"] = gradientPt.startHeightTangent;
                    row["S1"] = gradientPt.endHeightTangent;

                    locDS.Tables[GRADIENT_TABLE_NAME].Rows.Add(row);
                }
            }
            catch (Exception err)
            {
                // The exception message is shown in a dialog through
                // `garvotorMessageBox.ShowMessage`; rows added before the failure stay in the
                // table.
                DialogResult result = garvotorMessageBox.ShowMessage(err.Message, "Fehler bei setDataviewGardient", null);
            }
        }
        /// <summary>
        /// Clears the rows of "TabGradientVisuals" instead of replacing the table, so the same
        /// DataTable object stays in place and receives the new rows.
        /// </summary>
        public void setDataviewOldGradiente(AchsManager.Data.AxisGradient gradian)
        {
            try
            {
                locDS.Tables["TabGradientVisuals"].Rows.Clear();

                foreach (AchsManager.Data.AxisGradiantPoint gradientPt in gradian.PointList)
                {
                    DataRow row = locDS.Tables["TabGradientVisuals"].NewRow();

                    row["StationG"] = gradientPt.station;
                    row["HoeheG"] = gradientPt.height;
                    row["R"] = gradientPt.radius;
                    row["T"] = gradientPt.tangentLength;
                    row["G"] = gradientPt.slope;
                    row["I"] = gradientPt.topStation;
                    row["IR"] = gradientPt.topHeight;
                    row["R1"] = gradientPt.startStationTangent;
                    row["R2"] = gradientPt.endStationTangent;
                    row["R3"] = gradientPt.startHeightTangent;
                    row["S1"] = gradientPt.endHeightTangent;

                    locDS.Tables["TabGradientVisuals"].Rows.Add(row);
                }
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// Returns true if the row counts differ, or if any row differs in columns 4 through 7
        /// (StationG, HoeheG, R, T). Other columns are ignored. Cells are compared by their
        /// `ToString()` text, so DBNull counts as an empty string.
        /// </summary>
        public bool hasGradientChanged(DataTable baseGradient, DataTable oldGradient)
        {
            if (baseGradient.Rows.Count == oldGradient.Rows.Count)
            {
                for (int i = 0; i < baseGradient.Rows.Count; i++)
                {
                    // j runs over 4, 5, 6 and 7; with the shared layout these are StationG,
                    // HoeheG, R and T.
                    for (int j = 4; j < 8; j++)
                    {
                        if (!baseGradient.Rows[i][j].ToString().Equals(oldGradient.Rows[i][j].ToString()))
                        {
                            return true;
                        }
                    }
                }
            }
            else
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// Replaces every row of `oldGradient` with copies of the rows of `baseGradient`, cell by
        /// cell by column index. `oldGradient` needs at least as many columns as `baseGradient`, in
        /// the same order.
        /// </summary>
        public void saveChanges(DataTable baseGradient, DataTable oldGradient)
        {
            oldGradient.Rows.Clear();
            for (int intr = 0; intr < baseGradient.Rows.Count; intr++)
            {
                DataRow row = oldGradient.NewRow();

                for (int intc = 0; intc < baseGradient.Columns.Count; intc++)
                {
                    row[intc] = baseGradient.Rows[intr][intc];
                }
                oldGradient.Rows.Add(row);
            }
        }
        /// <summary>
        /// Returns false and leaves all five outputs as empty strings when the XML file is missing.
        /// Otherwise it reads row 0 of table "CorporateIdentity" and returns true.
        /// </summary>
        public bool getCoporateData(out string FName, out string FAdress, out string FPLZ, out string FCity, out string FLogoName)
        {
            string strAssemblyName = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + @"\Bralemex\Directories\CorporateIdentity.xml";
            // The outputs are set before the file check because an `out` parameter must be
            // assigned on every return path.
            FName = "";
            FAdress = "";
            FPLZ = "";
            FCity = "";
            FLogoName = "";

            if (File.Exists(strAssemblyName))
            {
                DataSet ds = new DataSet();
                XmlReadMode res = ds.ReadXml(strAssemblyName);

                // If the table or row 0 is missing, this indexing throws, and nothing in this
                // method catches the exception.
                FName = ds.Tables["CorporateIdentity"].Rows[0]["ChainageDifferentHeightCalculationBase"].ToString();
                FAdress = ds.Tables["CorporateIdentity"].Rows[0]["ChainageDifferentHeightCalculationNormal"].ToString();
                FPLZ = ds.Tables["CorporateIdentity"].Rows[0]["DailyDocumentsPath"].ToString();
                FCity = ds.Tables["CorporateIdentity"].Rows[0]["DocumentPath"].ToString();

                FLogoName = ds.Tables["CorporateIdentity"].Rows[0]["LogoFile"].ToString();

                return true;
            }
            else
            {
                return false;
            }
        }
        /// <summary>
        /// Non-numeric input such as "abc" returns null. Input "12" is parsed to 12 and passed to
        /// `getAxisObjectByID`.
        /// </summary>
        public AchsManager.Data.AxisObject getAxis(string axisID)
        {
            int axID = 0;
            if (Int32.TryParse(axisID, out axID))
            {
                return AchsManager.Data._Instance.getAxisObjectByID(axID);
            }
            return null;
        }
    }

    static class DataMethods
    {
        /// <summary>
        /// Static, so one value is shared by the whole process; it stays null until something
        /// assigns it.
        /// </summary>
        public static string HeightDiffCalculation { get; set; }
    }
}
