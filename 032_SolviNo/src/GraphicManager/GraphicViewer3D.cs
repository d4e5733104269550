
/*
 * Collects 3D triangle models into a DataSet, writes it to an XML file beside the application and
 * starts an external viewer executable, and also reads that file back so a consumer can walk the
 * models and their triangles. On the writing side, each AddModel call adds a definition row and a
 * fresh triangle table, and that table becomes TRIANGLETABLE, the target of every following
 * AddTriangle or AddLine. On the reading side the order is ReadViewerData, then LoadDefinitionData
 * for an index below GetDefintionCount, then GetTriangle for each index below GetTriangleCount.
 * TRIANGLETABLE, ZOFFSET and ZSCALE are shared state, so interleaving models means switching the
 * current table.
 */
using System;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using GeometrieManager;

namespace GraphicManager
{
  public class GraphicViewer3D
  {
    public DataSet DATASET;

    /// <summary>
    /// Current triangle table: set by CreateNewTable when writing and by LoadDefinitionData when
    /// reading; null until one of them runs, so AddTriangle before AddModel fails.
    /// </summary>
    public DataTable TRIANGLETABLE;
    public DataTable DEFINITIONTABLE;
    public Color COLOR;
    /// <summary>
    /// Added to every z coordinate in AddTriangle; set by the last AddModel call.
    /// </summary>
    public double ZOFFSET;
    public double ZSCALE = 1.0;
    public double OPACITY = 1.0;
    public GraphicViewer3D()
    {
      Init();
    }
    /// <summary>
    /// Resets DATASET to hold only the definition table, whose rows map each triangle table name to
    /// its colour, opacity and z scale.
    /// </summary>
    public void Init()
    {
      DATASET = new DataSet();
      DEFINITIONTABLE = new DataTable("VOLATILE_DEFINITIONTABLE");
      DataColumn DEFINITIONTABLENAMECOLUMN = DEFINITIONTABLE.Columns.Add("NAME", typeof(string));
      DataColumn DEFINITIONTABLECOLORCOLUMN = DEFINITIONTABLE.Columns.Add("COLOR", typeof(System.Int32));
      DataColumn DEFINITIONTABLEOPCOLUMN = DEFINITIONTABLE.Columns.Add("OPACITY", typeof(double));
      DataColumn DEFINITIONTABLEZSCALECOLUMN = DEFINITIONTABLE.Columns.Add("ZSCALE", typeof(double));
      DATASET.Tables.Add(DEFINITIONTABLE);
    }
    /// <summary>
    /// Creates a new Table for the 3-Dimensional data of
    /// a specific graphical modell
    /// </summary>
    /// <returns>name of the new DataTable</returns>
    public string CreateNewTable()
    {
      // Uses the current definition count before the new row is added, so the first model gets
      // TTABLE0 and the second TTABLE1; calling this without then adding a definition row repeats
      // the name, and adding a duplicate table name to the DataSet throws.
      string TableName = "TTABLE" + DEFINITIONTABLE.Rows.Count.ToString();
      TRIANGLETABLE = new DataTable(TableName);
      DataColumn TRIANGLEP1XCOLUMN = TRIANGLETABLE.Columns.Add("P1X", typeof(double));
      DataColumn TRIANGLEP1YCOLUMN = TRIANGLETABLE.Columns.Add("P1Y", typeof(double));
      DataColumn TRIANGLEP1ZCOLUMN = TRIANGLETABLE.Columns.Add("P1Z", typeof(double));
      DataColumn TRIANGLEP2XCOLUMN = TRIANGLETABLE.Columns.Add("P2X", typeof(double));
      DataColumn TRIANGLEP2YCOLUMN = TRIANGLETABLE.Columns.Add("P2Y", typeof(double));
      DataColumn TRIANGLEP2ZCOLUMN = TRIANGLETABLE.Columns.Add("P2Z", typeof(double));
      DataColumn TRIANGLEP3XCOLUMN = TRIANGLETABLE.Columns.Add("P3X", typeof(double));
      DataColumn TRIANGLEP3YCOLUMN = TRIANGLETABLE.Columns.Add("P3Y", typeof(double));
      DataColumn TRIANGLEP3ZCOLUMN = TRIANGLETABLE.Columns.Add("P3Z", typeof(double));
      DataColumn TRIANGLEUSAGECOLUMN = TRIANGLETABLE.Columns.Add("USAGE", typeof(System.Int32));
      DATASET.Tables.Add(TRIANGLETABLE);
      return TableName;
    }
    public void AddModel(Color color)
    {
      AddModel(color, 0.0, 1.0, 1.0);
    }
    public void AddModel(Color color, double zoffset)
    {
      AddModel(color, zoffset, 1.0, 1.0);
    }
    public void AddModel(Color color, double zoffset, double opacity)
    {
      AddModel(color, zoffset, opacity, 1.0);
    }
    public void AddModel(Color color, double zoffset, double opacity, double zscale)
    {
      DataRow datarow = DEFINITIONTABLE.NewRow();
      datarow["NAME"] = CreateNewTable();
      // Stored as a packed ARGB integer; LoadDefinitionData rebuilds the Color with
      // Color.FromArgb.
      datarow["COLOR"] = color.ToArgb();
      datarow["OPACITY"] = opacity;
      datarow["ZSCALE"] = zscale;
      DEFINITIONTABLE.Rows.Add(datarow);//Adding datafile to its destination;
      // Only the offset is applied to triangle coordinates: AddTriangle adds ZOFFSET to each z,
      // while ZSCALE is just stored here and in the definition row.
      ZOFFSET = zoffset;
      ZSCALE = zscale;
    }
    public void AddTriangle(double p1x, double p1y, double p1z,
      double p2x, double p2y, double p2z,
      double p3x, double p3y, double p3z)

    {
      AddTriangle(p1x, p1y, p1z, p2x, p2y, p2z, p3x, p3y, p3z, 0);
    }
    public void AddTriangle(double p1x, double p1y, double p1z,
      double p2x, double p2y, double p2z,
      double p3x, double p3y, double p3z, int usage)
    {
      DataRow triangledatarow = TRIANGLETABLE.NewRow();
      triangledatarow["P1X"] = p1x;
      triangledatarow["P1Y"] = p1y;
      // Example: with zoffset 2.5, an input z of 1.0 is stored as 3.5.
      triangledatarow["P1Z"] = p1z + ZOFFSET;
      triangledatarow["P2X"] = p2x;
      triangledatarow["P2Y"] = p2y;
      triangledatarow["P2Z"] = p2z + ZOFFSET;
      triangledatarow["P3X"] = p3x;
      triangledatarow["P3Y"] = p3y;
      triangledatarow["P3Z"] = p3z + ZOFFSET;
      triangledatarow["USAGE"] = usage;
      TRIANGLETABLE.Rows.Add(triangledatarow);//Adding datafile to its destination;
    }
    public void AddLine(GeoPoint3D lpa, GeoPoint3D lpe, double width, Color col)
    {
      // Builds a square bar from lpa to lpe: a plane defined by the two points, a closed square of
      // side 2*width centred on the plane origin, extruded over the lpa–lpe distance, with the
      // resulting triangles passed to this viewer in colour col.
      galnono.PlaneDefinition pd = new galnono.PlaneDefinition();
      pd.CreateByOriginAndDirection(lpa, lpe);
      zalroRia.TriangulatedExtrusion tt = new zalroRia.TriangulatedExtrusion();
      tt.CS.Define3D(pd);
      GeoObjectPolyline tp = new GeoObjectPolyline();
      GeoPoint p1 = tp.AddPoint(-width, -width);
      GeoPoint p2 = tp.AddPoint(width, -width);
      GeoPoint p3 = tp.AddPoint(width, width);
      GeoPoint p4 = tp.AddPoint(-width, width);
      bool bb = tp.Close();
      tt.SetByPolyline(tp, false, true, GeoTool.Get().PointDistance3D(lpa, lpe));
      tt.Perform();
      zalroRia.TriangulationViewerTool.AddTrianglesToViewer(tt.TC, this ,col) ;
    }
    public string GetPath()
    {
      return (System.Windows.Forms.Application.StartupPath);
    }
    public void StartViewer()
    {
      // WriteSchema keeps the column types in the file, which the ReadSchema load and the double
      // and int casts in GetTriangle rely on.
      DATASET.WriteXml(GetPath() + "\\VIEWGRAPH.XML", XmlWriteMode.WriteSchema);
      Process VIEWER = new Process();
      VIEWER.EnableRaisingEvents = true;
      VIEWER.StartInfo.Arguments = "";
      VIEWER.StartInfo.FileName = Application.StartupPath + "\\Floor_Viewer_SharpDX_Base.exe";
      VIEWER.Start();
      // The process is started without waiting for it; DoEvents lets the UI message queue run once
      // before returning.
      Application.DoEvents();
    }
    public void ReadViewerData()
    {
      // The file is read into the existing DATASET, and DEFINITIONTABLE is then re-pointed at the
      // table of that name.
      DATASET.ReadXml(GetPath() + "\\VIEWGRAPH.XML", XmlReadMode.ReadSchema);
      DEFINITIONTABLE = DATASET.Tables["VOLATILE_DEFINITIONTABLE"];
    }
    public int GetDefintionCount()
    {
      return (DEFINITIONTABLE.Rows.Count);
    }
    public void LoadDefinitionData(int index)
    {
      // COLOR is read back through its string form and int.Parse, reversing the ToArgb packing
      // done in AddModel.
      COLOR = Color.FromArgb(int.Parse(DEFINITIONTABLE.Rows[index]["COLOR"].ToString()));
      OPACITY = (double)DEFINITIONTABLE.Rows[index]["OPACITY"];
      ZSCALE = (double)DEFINITIONTABLE.Rows[index]["ZSCALE"];
      // The NAME column links the definition row to its triangle table, which becomes current for
      // GetTriangleCount and GetTriangle.
      TRIANGLETABLE = DATASET.Tables[DEFINITIONTABLE.Rows[index]["NAME"].ToString()];
    }
    public int GetTriangleCount()
    {
      return (TRIANGLETABLE.Rows.Count);
    }
    public void GetTriangle(int index,
      out double p1x, out double p1y, out double p1z,
      out double p2x, out double p2y, out double p2z,
      out double p3x, out double p3y, out double p3z, out int usage)
    {
      // The z values come back exactly as stored, so they already include any ZOFFSET added when
      // writing.
      DataRow datarow = TRIANGLETABLE.Rows[index];
      p1x = (double)datarow["P1X"];
      p1y = (double)datarow["P1Y"];
      p1z = (double)datarow["P1Z"];
      p2x = (double)datarow["P2X"];
      p2y = (double)datarow["P2Y"];
      p2z = (double)datarow["P2Z"];
      p3x = (double)datarow["P3X"];
      p3y = (double)datarow["P3Y"];
      p3z = (double)datarow["P3Z"];
      usage = (int)datarow["USAGE"];
    }
  }
}
