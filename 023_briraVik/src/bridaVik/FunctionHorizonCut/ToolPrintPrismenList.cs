/*
 * Builds a PDF list of the triangles of a horizon model: one row per triangle in use, with its
 * vertex values, centre height, 2D area, surface area and volume, plus a totals row. Perform sets
 * the static DataMode and fills a DataTable whose columns depend on that mode. It also sums the
 * totals and, if any row was added, passes a new instance with the table to Root.Reports to write
 * the PDF. Create lays the stored rows out as a table, and Tlm_NewContainer adds a page with
 * header text for each container the layout manager asks for. Create and createPrintTable both
 * read the static DataMode, so the layout only matches the table while DataMode still holds the
 * value Perform set.
 */
using System;
using System.Data;
using Root.Reports;
using ixritec;
using valtenia.VectorGeometry;
using bridaVik.DataStructures;

namespace bridaVik.FunctionHorizonCut
{
	public class ToolPrintPrismenList : Report
	{
		/// <summary>
		/// Positions in millimetres, as passed to the MM layout calls; the table area runs from 40
		/// to 278, so Create sets a container height of 238 mm.
		/// </summary>
		private double rPosLeft = 35;
		private double rPosTop = 40;
		private double rPosBottom = 278;
		private FontDef fd;
		private DataTable dataTable;
		private string listName;
		private string projName;
		private string horizon;
		private string companyName;
		private string worker;
		private double totalVolume;
		private double totalArea2D;
		private double totalArea3D;
		private double refHorizonLevel;
		/// <summary>
		/// Static, so one value holds for every instance; 0 selects the vertex height columns, and
		/// any other value selects the point name columns.
		/// </summary>
		private static int DataMode;
		
		private string namebase;
		

		/// <summary>
		/// Only stores the filled table and the totals that Perform summed; nothing is recomputed
		/// here, so the totals row shows whatever values are passed in.
		/// </summary>
		public ToolPrintPrismenList(DataTable test, string listName, string projectName, string horizon, string companyName, string workername, double refHorizonLevel, double totalArea2D, double totalArea3D, double totalVolume, string namebase)
		{
			this.dataTable = test;
			this.listName = listName;
			this.horizon = horizon;
			this.projName = projectName;
			this.companyName = companyName;
			this.worker = workername;
			this.totalArea2D = totalArea2D;
			this.totalArea3D = totalArea3D;
			this.totalVolume = totalVolume;
			// This value only feeds the page header. Perform computes the volumes with the
			// same level, so 312.46 appears as 312.460 in the header.
			this.refHorizonLevel = refHorizonLevel;
			this.namebase = namebase;
		}


		/// <summary>
		/// In both branches the column names must match the keys Perform writes and Create reads;
		/// mode 0 holds doubles in the X:Y headed columns, and other modes hold point names as
		/// strings.
		/// </summary>
		public static DataTable createPrintTable()
		{
			DataTable datatable = new DataTable();

			if (DataMode == 0)
			{
				DataColumn column = datatable.Columns.Add("Nr.", typeof(int));
				DataColumn column2 = datatable.Columns.Add("X1:Y1", typeof(double));
				DataColumn column3 = datatable.Columns.Add("X2:Y2", typeof(double));
				DataColumn column4 = datatable.Columns.Add("X3:Y3", typeof(double));
				datatable.Columns.Add("ZMitte", typeof(double));
				datatable.Columns.Add("Fläche", typeof(double));
				DataColumn column4b = datatable.Columns.Add("Oberfläche", typeof(double));
				DataColumn column5 = datatable.Columns.Add("Volumen", typeof(double));
			}
			else
			{
				datatable.Columns.Add("Nr.", typeof(int));
				DataColumn column = datatable.Columns.Add("Punkt 1", typeof(string));
				DataColumn column2 = datatable.Columns.Add("Punkt 2", typeof(string));
				DataColumn column3 = datatable.Columns.Add("Punkt 3", typeof(string));
				datatable.Columns.Add("ZMitte", typeof(double));
				datatable.Columns.Add("Fläche", typeof(double));
				DataColumn column4 = datatable.Columns.Add("Oberfläche", typeof(double));
				datatable.Columns.Add("Volumen", typeof(double));

			}

			return datatable;
		}

		public static void Perform(dgmHorizon dgm, string listName, string projectName, string horizon, string companyName, string workerName, double refHorizonLevel, int datamode, string namebase, int reportcounter)
		{
			// Set before createPrintTable, so that the table built here and the later layout use
			// the same mode.
			DataMode = datamode;

			DataTable datatable = createPrintTable();

			double diff = 0.0;
			double sumVolume = 0.0;
			double totArea3D = 0.0;
			double totArea2D = 0.0;

			// Counts only used triangles, so numbers stay consecutive: for triangles used, unused,
			// used, the rows get Nr. 1 and 2.
			int counter = 1;

			foreach (Triangle triangle in ((zalroRia.TriangulationContainer)dgm.InternalTriangulation).Groups.GetCompleteTriangleList())
			{
				if (triangle.IsCurrentlyUsedTriangle)
				{
					if (DataMode == 0)
					{
						// In this mode the three vertex columns hold the Z value of each vertex.
						double abX = triangle.Vertex1.Z;
						double acX = triangle.Vertex2.Z;
						double bcX = triangle.Vertex3.Z;
						diff = triangle.Center.Z;
						double area2D = drareTra.TriangleExtension.CalculateArea2D(triangle);
						double area3D = drareTra.TriangleExtension.CalculateArea3D(triangle);
						// The volume depends on refHorizonLevel; area2D is passed in, so it is
						// computed once per triangle and reused for the volume.
						double volume = drareTra.TriangleExtension.CalculateVolume(triangle, area2D, refHorizonLevel);
						sumVolume += volume;
						totArea2D += area2D;
						totArea3D += area3D;
						DataRow row = datatable.NewRow();
						row["Nr."] = counter;
						row["X1:Y1"] = abX;
						row["X2:Y2"] = acX;
						row["X3:Y3"] = bcX;
						row["ZMitte"] = diff;
						row["Fläche"] = area2D;
						row["Oberfläche"] = area3D;
						row["Volumen"] = volume;
						datatable.Rows.Add(row);
					}
					else
					{
						// Each vertex is cast through object to read its Name, and the names fill
						// the string columns.
						string abX = ((zalroRia.TriangulationPoint)(object)triangle.Vertex1).Name;
						string acX = ((zalroRia.TriangulationPoint)(object)triangle.Vertex2).Name;
						string bcX = ((zalroRia.TriangulationPoint)(object)triangle.Vertex3).Name;
						diff = triangle.Center.Z;
						double area2D = drareTra.TriangleExtension.CalculateArea2D(triangle);
						double area3D = drareTra.TriangleExtension.CalculateArea3D(triangle);
						double volume = drareTra.TriangleExtension.CalculateVolume(triangle, area2D, refHorizonLevel);
						sumVolume += volume;
						totArea2D += area2D;
						totArea3D += area3D;
						DataRow row = datatable.NewRow();
						row["Nr."] = counter;
						row["Punkt 1"] = abX;
						row["Punkt 2"] = acX;
						row["Punkt 3"] = bcX;
						row["ZMitte"] = diff;
						row["Fläche"] = area2D;
						row["Oberfläche"] = area3D;
						row["Volumen"] = volume;
						datatable.Rows.Add(row);
					}
					counter++;
				}
			}
			// With no used triangles, no path is resolved and no PDF is written.
			if (datatable.Rows.Count > 0)
			{
				// For namebase A and reportcounter 3 the relative path is AuSHorizontal\A\3, which
				// ReportManagementTool turns into the full document path.
				string strPdfFile = ReportManagementTool._Instance.GetCompleteDocumentPath(@"AuSHorizontal\" + namebase + "\\" + reportcounter.ToString());
				string strPdfAbsolutePath = Root.Reports.RT.CreatePDF(new ToolPrintPrismenList(datatable, listName, projectName, horizon, companyName, workerName, refHorizonLevel, totArea2D, totArea3D, sumVolume, namebase), strPdfFile);

			}
		}

		protected override void Create()
		{
			fd = new FontDef(this, "Arial");
			FontPropMM fpTab = new FontPropMM(fd, 1.9);
			FontPropMM fpReportItem = new FontPropMM(fd, 1.7);

			FontPropMM fpTitle = new FontPropMM(fd, 1.9);
			fpTitle.bBold = true;

			using (TableLayoutManager tlm = new TableLayoutManager(fpTitle))
			{
				// 278 minus 40 gives 238 mm; Tlm_NewContainer later shortens each container by one
				// line feed.
				tlm.rContainerHeightMM = this.rPosBottom - this.rPosTop;

				tlm.headerCellDef.rAlignV = 0.5;

				tlm.cellDef.pp_LineBottom = new PenProp(this, 0.05, System.Drawing.Color.LightGray);
				// Each container the layout manager opens goes through this handler, which writes
				// the header and places the container.
				tlm.eNewContainer += new TlmBase.NewContainerEventHandler(this.Tlm_NewContainer);

				tlm.headerCellDef.rAlignV = 0.5;
				tlm.headerCellDef.rAlignH = 0.5;
				tlm.cellDef.rAlignH = 0.5;
				tlm.cellDef.rAlignV = 0.5;

				if (DataMode == 0)
				{
					// Widths total 170 mm, so a table starting at 35 mm ends at 205 mm; the
					// indexes 0 to 7 in tlm.Add follow this column order.
					new TableLayoutManager.ColumnMM(tlm, "Nr.", 25);
					new TableLayoutManager.ColumnMM(tlm, "X1:Y1", 20);
					new TableLayoutManager.ColumnMM(tlm, "X2:Y2", 20);
					new TableLayoutManager.ColumnMM(tlm, "X3:Y3", 20);
					new TableLayoutManager.ColumnMM(tlm, "ZMitte", 20);
					new TableLayoutManager.ColumnMM(tlm, "Fläche", 20);
					new TableLayoutManager.ColumnMM(tlm, "Oberfläche", 20);
					new TableLayoutManager.ColumnMM(tlm, "Volumen", 25);
				}
				else
				{
					new TableLayoutManager.ColumnMM(tlm, "Nr.", 25);
					new TableLayoutManager.ColumnMM(tlm, "Punkt 1", 20);
					new TableLayoutManager.ColumnMM(tlm, "Punkt 2", 20);
					new TableLayoutManager.ColumnMM(tlm, "Punkt 3", 20);
					new TableLayoutManager.ColumnMM(tlm, "ZMitte", 20);
					new TableLayoutManager.ColumnMM(tlm, "Fläche", 20);
					new TableLayoutManager.ColumnMM(tlm, "Oberfläche", 20);
					new TableLayoutManager.ColumnMM(tlm, "Volumen", 25);
				}

				tlm._rowDef.rPreferredHeightMM = 4;

				for (int i = 0; i < dataTable.Rows.Count; i++)
				{
					tlm.NewRow();

					if (DataMode == 0)
					{
						tlm.Add(0, new RepString(fpReportItem, dataTable.Rows[i]["Nr."].ToString()));
						// Each value is turned to text and parsed back, both under the current
						// culture, then printed with three decimals, so 12.3456 prints as 12.346.
						tlm.Add(1, new RepString(fpReportItem, string.Format("{0:0.000}", double.Parse(dataTable.Rows[i]["X1:Y1"].ToString()))));
						tlm.Add(2, new RepString(fpReportItem, string.Format("{0:0.000}", double.Parse(dataTable.Rows[i]["X2:Y2"].ToString()))));
						tlm.Add(3, new RepString(fpReportItem, string.Format("{0:0.000}", double.Parse(dataTable.Rows[i]["X3:Y3"].ToString()))));
						tlm.Add(4, new RepString(fpReportItem, string.Format("{0:0.000}", double.Parse(dataTable.Rows[i]["ZMitte"].ToString()))));
						tlm.Add(5, new RepString(fpReportItem, string.Format("{0:0.000}", double.Parse(dataTable.Rows[i]["Fläche"].ToString()))));
						tlm.Add(6, new RepString(fpReportItem, string.Format("{0:0.000}", double.Parse(dataTable.Rows[i]["Oberfläche"].ToString()))));
						tlm.Add(7, new RepString(fpReportItem, string.Format("{0:0.000}", double.Parse(dataTable.Rows[i]["Volumen"].ToString()))));
					}
					else
					{
						tlm.Add(0, new RepString(fpReportItem, dataTable.Rows[i]["Nr."].ToString()));
						// Point names are printed unchanged; only the numeric columns are
						// formatted.
						tlm.Add(1, new RepString(fpReportItem, dataTable.Rows[i]["Punkt 1"].ToString()));
						tlm.Add(2, new RepString(fpReportItem, dataTable.Rows[i]["Punkt 2"].ToString()));
						tlm.Add(3, new RepString(fpReportItem, dataTable.Rows[i]["Punkt 3"].ToString()));
						tlm.Add(4, new RepString(fpReportItem, string.Format("{0:0.000}", double.Parse(dataTable.Rows[i]["ZMitte"].ToString()))));
						tlm.Add(5, new RepString(fpReportItem, string.Format("{0:0.000}", double.Parse(dataTable.Rows[i]["Fläche"].ToString()))));
						tlm.Add(6, new RepString(fpReportItem, string.Format("{0:0.000}", double.Parse(dataTable.Rows[i]["Oberfläche"].ToString()))));
						tlm.Add(7, new RepString(fpReportItem, string.Format("{0:0.000}", double.Parse(dataTable.Rows[i]["Volumen"].ToString()))));
					}
				}
				// The totals row fills only the area, surface and volume columns, using the sums
				// from Perform rather than sums of the rounded printed values.
				tlm.NewRow();
				tlm.Add(0, new RepString(fpReportItem, "Totalwert:"));
				tlm.Add(5, new RepString(fpReportItem, string.Format("{0:0.000}", totalArea2D)));
				tlm.Add(6, new RepString(fpReportItem, string.Format("{0:0.000}", totalArea3D)));
				tlm.Add(7, new RepString(fpReportItem, string.Format("{0:0.000}", totalVolume)));
			}
		}

		public void Tlm_NewContainer(object oSender, TlmBase.NewContainerEventArgs ea)
		{
			Page page = new Page(this);

			FontProp fpReportItem = new FontPropMM(fd, 1.9);

			FontProp fpTitle = new FontPropMM(fd, 1.9);
			fpTitle.bBold = true;
			page_Cur.AddMM(26.5, 10, new RepString(fpTitle, "Name: " + namebase));
			page_Cur.AddMM(160, 10, new RepString(fpReportItem, @"erstellt am: " + DateTime.Now.ToShortDateString()));
			// The page number comes from page_Cur, so each page shows its own number.
			page_Cur.AddMM(160, 14, new RepString(fpReportItem, @"Seite: " + page_Cur.iPageNo.ToString()));

			page_Cur.AddMM(26.50, 18, new RepString(fpReportItem, @"Objekt: " + projName));
			page_Cur.AddMM(26.50, 22, new RepString(fpReportItem, @"Bauherr: " + companyName));
			page_Cur.AddMM(26.50, 26, new RepString(fpReportItem, @"Auftragnehmer: " + worker));
			page_Cur.AddMM(26.50, 30, new RepString(fpReportItem, @"Horizont: " + horizon + @" " + fennoNor.garvotorFormat.format(refHorizonLevel, 3) + @"m NN"));

			Container containerPara = ea.container;
			// Together with the y position below, this keeps the container's bottom at rPosBottom
			// and moves its top down by one line feed.
			containerPara.rHeightMM = containerPara.rHeightMM - fpReportItem.rLineFeedMM;

			// y is rPosBottom minus the shortened height, so the container ends exactly at 278 mm.
			page_Cur.AddMM(rPosLeft, rPosBottom - ea.container.rHeightMM, ea.container);
		}

	}
}
