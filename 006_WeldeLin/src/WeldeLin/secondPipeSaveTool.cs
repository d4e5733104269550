/*
 * Saves and restores second pipes through one DataTable. iniDataTable defines the columns,
 * savePipes has each pipe's second pipe write its own data, and loadPipes turns each row back into
 * a garvotorSecondPipe attached to its parent section. Loading links parent and child both ways
 * and resolves the catalogue pipe from SimplePipeID before creating the 3D pipe. The parent
 * sections must therefore be findable by ID when loadPipes runs.
 */
using System;
using System.Data;
using System.Linq;

namespace WeldeLin
{
    /// <summary>
    /// Tool für das automatische Speichern und Laden von Zweitleitungen
    /// </summary>
    public static class secondPipeSaveTool
    {
        /// <summary>
        /// Tabelle für Zweitleitungen zum Laden und Speichern erstellen
        /// </summary>
        public static DataTable iniDataTable()
        {
            DataTable t = new DataTable("PipesSaveTable");
            // loadPipes reads these column names back as keys, so renaming one breaks loading of
            // saved tables.
            t.Columns.Add("connectionCouple_GarvotorID", typeof(Guid));
            t.Columns.Add("ZA", typeof(double));
            t.Columns.Add("ZE", typeof(double));
            t.Columns.Add("SimplePipeID", typeof(int));
            t.Columns.Add("minDistSupport", typeof(double));
            t.Columns.Add("supportAngle", typeof(double));
            t.Columns.Add("suppSlope", typeof(double));
            t.Columns.Add("vliesStripsMainSide", typeof(double));
            t.Columns.Add("vliesStripsSecondSide", typeof(double));
            t.Columns.Add("isOwnPitWidth", typeof(bool));
            t.Columns.Add("supportOZ", typeof(string));
            t.Columns.Add("sideOZ", typeof(string));
            t.Columns.Add("vliesOZ", typeof(string));
            t.Columns.Add("coverOZ", typeof(string));
            t.Columns.Add("cutOZ", typeof(string));
            t.Columns.Add("extraOZ", typeof(string));
            t.Columns.Add("sumOZ", typeof(string));
            return t;
        }

        /// <summary>
        /// Zweitleitungen speichern
        /// </summary>
        public static void savePipes(ref DataTable saveTable)
        {
            // Pipes without a second pipe write nothing; the table is passed by ref on to
            // saveData.
            foreach (GarvotorHaltung ha in WeldeLin.Get().dictPipes.Values)
            {
                if (ha.SecondPipe != null)
                {
                    ha.SecondPipe.saveData(ref saveTable);
                }
            }
        }

        /// <summary>
        /// Zweitleitungen laden
        /// </summary>
        public static void loadPipes(DataTable loadTable)
        {
            garvotorSecondPipe s2 = null;
            foreach (System.Data.DataRow row in loadTable.Rows)
            {
                s2 = new garvotorSecondPipe();
                // A DBNull or non-Guid value in this column throws InvalidCastException.
                Guid conID = (Guid)row["connectionCouple_GarvotorID"];
                s2.MyParentPipe = WeldeLin.Get().GetSewerSectionById(conID);
                // Setting the link both ways lets the parent see the loaded second pipe and lets
                // the second pipe know its parent.
                s2.MyParentPipe.SecondPipe = s2;
                double t;
                if (double.TryParse(row["ZA"].ToString(), out t))
                    s2.ZA = t;
                if (double.TryParse(row["ZE"].ToString(), out t))
                    s2.ZE = t;
                // The double columns keep their defaults when the text does not parse, but
                // int.Parse here and bool.Parse below throw FormatException on bad text.
                s2.SimplePipeID = int.Parse(row["SimplePipeID"].ToString());
                if (double.TryParse(row["minDistSupport"].ToString(), out t))
                    s2.MinDistSupport = t;
                if (double.TryParse(row["supportAngle"].ToString(), out t))
                    s2.SupportAngle = t;
                if (double.TryParse(row["suppSlope"].ToString(), out t))
                    s2.SupportSlope = t;
                if (double.TryParse(row["vliesStripsMainSide"].ToString(), out t))
                    s2.MinMainCover = t;
                if (double.TryParse(row["vliesStripsSecondSide"].ToString(), out t))
                    s2.MinSecondCover = t;
                s2.IsOwnPitWidth = bool.Parse(row["isOwnPitWidth"].ToString());
                s2.SuppOZ = row["supportOZ"].ToString();
                s2.SideOZ = row["sideOZ"].ToString();
                s2.VliesOZ = row["vliesOZ"].ToString();
                s2.CoverOZ = row["coverOZ"].ToString();
                // The cut, extra and sum columns are read only when cutOZ exists, so tables saved
                // without those three columns still load.
                if (loadTable.Columns.Contains("cutOZ"))
                {
                    s2.CutOZ = row["cutOZ"].ToString();
                    s2.ExtraOZ = row["extraOZ"].ToString();
                    s2.SumOZ = row["sumOZ"].ToString();
                }
                // SimplePipe must be set before createREB_Pipe3D. getSimplePipe returns null for
                // an ID missing from the catalogue.
                s2.SimplePipe = pipeCreationTools.getSimplePipe(s2.SimplePipeID);
                s2.createREB_Pipe3D();
            }
        }
    }
}
