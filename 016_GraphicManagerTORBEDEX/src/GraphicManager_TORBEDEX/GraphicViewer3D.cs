/*
 * Collects triangle meshes in an in-memory DataSet and reads them back one model at a time. A
 * DEFINITION table holds one row per model with its table name, ARGB color and opacity. Each
 * model's triangles sit in their own table of nine coordinate columns. AddModel must come before
 * AddTriangle, because triangles go into whichever table was created last, shifted by that model's
 * z offset. Readers call LoadDefinitionData to set COLOR, OPACITY and TRIANGLETABLE to one model
 * before calling GetTriangleCount and GetTriangle.
 */
using System.Data;
using System.Drawing;

namespace GraphicManager_TORBEDEX
{
    public class GraphicViewer3D
    {
        public DataSet DATASET;
        public DataTable TRIANGLETABLE;
        public DataTable DEFINITIONTABLE;
        public Color COLOR;
        /// <summary>
        /// Added to every z coordinate in AddTriangle. The latest AddModel call sets it, so it
        /// applies to that model's triangles until the next model is added.
        /// </summary>
        public double ZOFFSET;
        public double OPACITY;

        public GraphicViewer3D()
        {
            DATASET = null;
            TRIANGLETABLE = null;
            DEFINITIONTABLE = null;
            ZOFFSET = 0.0;
            OPACITY = 1.0;
            this.Init();
        }

        /// <summary>
        /// Calling this again starts a new, empty DataSet, and models added before are no longer
        /// reachable through DATASET.
        /// </summary>
        public void Init()
        {
            DATASET = new DataSet();
            DEFINITIONTABLE = new DataTable("DEFINITION");
            DEFINITIONTABLE.Columns.Add("TableName", typeof(string));
            DEFINITIONTABLE.Columns.Add("Color", typeof(int));
            DEFINITIONTABLE.Columns.Add("Opacity", typeof(double));
            DATASET.Tables.Add(DEFINITIONTABLE);
        }

        public string CreateNewTable()
        {
            // The name comes from the definition row count, read before AddModel adds its row. The
            // first model gets TRIANGLES0 and the second TRIANGLES1, which keeps the names unique.
            string result = "TRIANGLES" + this.DEFINITIONTABLE.Rows.Count.ToString();
            TRIANGLETABLE = new DataTable(result);
            TRIANGLETABLE.Columns.Add("P1X", typeof(double));
            TRIANGLETABLE.Columns.Add("P1Y", typeof(double));
            TRIANGLETABLE.Columns.Add("P1Z", typeof(double));
            TRIANGLETABLE.Columns.Add("P2X", typeof(double));
            TRIANGLETABLE.Columns.Add("P2Y", typeof(double));
            TRIANGLETABLE.Columns.Add("P2Z", typeof(double));
            TRIANGLETABLE.Columns.Add("P3X", typeof(double));
            TRIANGLETABLE.Columns.Add("P3Y", typeof(double));
            TRIANGLETABLE.Columns.Add("P3Z", typeof(double));
            // The new table also becomes the target of later AddTriangle calls.
            DATASET.Tables.Add(TRIANGLETABLE);
            return result;
        }

        public void AddModel(Color color)
        {
            this.AddModel(color, 0.0, 1.0);
        }

        public void AddModel(Color color, double zoffset)
        {
            this.AddModel(color, zoffset, 1.0);
        }

        public void AddModel(Color color, double zoffset, double opacity)
        {
            DataRow row = this.DEFINITIONTABLE.NewRow();
            row["TableName"] = this.CreateNewTable();
            // Stored as an ARGB int, which LoadDefinitionData turns back into a Color.
            row["Color"] = color.ToArgb();
            row["Opacity"] = opacity;
            this.DEFINITIONTABLE.Rows.Add(row);
            // The offset is not kept in the definition row, so readers only ever see z values that
            // are already shifted.
            this.ZOFFSET = zoffset;
        }

        public void AddTriangle(double p1x, double p1y, double p1z, double p2x, double p2y, double p2z, double p3x, double p3y, double p3z)
        {
            DataRow row = this.TRIANGLETABLE.NewRow();
            row["P1X"] = p1x;
            row["P1Y"] = p1y;
            row["P1Z"] = p1z + this.ZOFFSET;
            row["P2X"] = p2x;
            row["P2Y"] = p2y;
            row["P2Z"] = p2z + this.ZOFFSET;
            row["P3X"] = p3x;
            row["P3Y"] = p3y;
            row["P3Z"] = p3z + this.ZOFFSET;
            this.TRIANGLETABLE.Rows.Add(row);
        }

        public string GetPath()
        {
            return string.Empty;
        }

        public void StartViewer()
        {
        }

        public void ReadViewerData()
        {
        }

        public int GetDefintionCount()
        {
            return this.DEFINITIONTABLE.Rows.Count;
        }

        public void LoadDefinitionData(int index)
        {
            DataRow row = this.DEFINITIONTABLE.Rows[index];
            this.COLOR = Color.FromArgb(int.Parse(row["Color"].ToString()));
            this.OPACITY = (double)row["Opacity"];
            // Finds the model's triangle table by its stored name, so that GetTriangleCount and
            // GetTriangle read this model.
            this.TRIANGLETABLE = this.DATASET.Tables[row["TableName"].ToString()];
        }

        public int GetTriangleCount()
        {
            return this.TRIANGLETABLE.Rows.Count;
        }

        public void GetTriangle(int index, out double p1x, out double p1y, out double p1z, out double p2x, out double p2y, out double p2z, out double p3x, out double p3y, out double p3z)
        {
            // The index must be between 0 and GetTriangleCount() minus 1 for the table last
            // chosen.
            DataRow row = this.TRIANGLETABLE.Rows[index];
            p1x = (double)row["P1X"];
            p1y = (double)row["P1Y"];
            p1z = (double)row["P1Z"];
            p2x = (double)row["P2X"];
            p2y = (double)row["P2Y"];
            p2z = (double)row["P2Z"];
            p3x = (double)row["P3X"];
            p3y = (double)row["P3Y"];
            p3z = (double)row["P3Z"];
        }
    }
}
