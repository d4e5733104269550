/*
 * Builds a PDF list of the points of a horizon's triangulation. Perform gathers each distinct
 * vertex of the triangles currently in use and sorts them by a zero-padded name. OwnerCreate turns
 * PointLT into a table with one row per point and coordinates to three decimals. Tlm_NewContainer
 * puts each table container on a fresh page. dgm must be set before Perform runs, since Perform
 * rebuilds PointHT and PointLT from it.
 */
using System;
using System.Collections.Generic;

using Rp = Root.Reports;

using valtenia.VectorGeometry;
using zalroRia;
using bridaVik.DataStructures;
using bridaVik.FunctionReports;


namespace bridaVik.FunctionHorizonCut {
	class ToolPrintPointList : ReportPrint {
		class Point : IComparable<Point> {
			public double X, Y, Z;
			public string NAME;
			public string CODE;
			public string SORT;

			public Point() {
			}

			public int CompareTo(Point other) {
				return SORT.CompareTo(other.SORT);
			}
		}

		public dgmHorizon dgm;

		double rPosLeft = 35.0;
		double rPosTop = 40.0;
		double rPosBottom = 278.0;

		public string CommentText = "";

		/// <summary>
		/// Keyed by the triangulation vertex, so a vertex shared by several triangles gives only
		/// one row.
		/// </summary>
		Dictionary<TriangulationPoint, Point> PointHT = new Dictionary<TriangulationPoint, Point>();
		List<Point> PointLT = new List<Point>();

		public ToolPrintPointList() {
			StandardForm = false;
		}

		public void Perform(string namebase, int reportcounter) {
			LocalComment = CommentText;
			AdditionalHeaderText = "ALL POINTS: " + LocalComment;

			this.namebase = namebase;

			PointHT.Clear();
			PointLT.Clear();

			// Only triangles flagged as currently used contribute vertices.
			foreach (Triangle TR in dgm.InternalTriangulation.Groups.GetCompleteTriangleList()) {
				if (TR.IsCurrentlyUsedTriangle == true) {
					AddPoint((TriangulationPoint)TR.Vertex1);
					AddPoint((TriangulationPoint)TR.Vertex2);
					AddPoint((TriangulationPoint)TR.Vertex3);
				}
			}

			// No PDF is created when no used triangle exists.
			if (PointLT.Count > 0) {
				PointLT.Sort();

				String fullpath = Root.Reports.RT.CreatePDF(this, ixritec.ReportManagementTool._Instance.GetCompleteDocumentPath("ListOfPoints_" + namebase + "_" + reportcounter.ToString()));
			}
		}

		private void AddPoint(TriangulationPoint tp) {
			if (PointHT.ContainsKey(tp) == false) {
				Point pt = new Point();

				pt.X = tp.X;
				pt.Y = tp.Y;
				pt.Z = tp.Z;
				pt.NAME = tp.Name;
				pt.CODE = tp.Code;
				// Left-padding aligns numeric names: "7" becomes nineteen zeros then "7", which
				// sorts before the padded "12", while the plain strings would put "12" first.
				pt.SORT = pt.NAME.PadLeft(20, '0');  // fuer Sortierung notwendig
				
				PointHT.Add(tp, pt);
				PointLT.Add(pt);
			}
		}

		public override void OwnerCreate() {
			Rp.FontPropMM fd = new Rp.FontPropMM(this.fd, 1.9);
			Rp.FontPropMM fds = new Rp.FontPropMM(this.fd, 1.7);
			Rp.FontPropMM fdTableHeader = new Rp.FontPropMM(this.fd, 1.9);
			fdTableHeader.bBold = true;

			using (Rp.TableLayoutManager TLM = new Rp.TableLayoutManager(fdTableHeader)) {
				// The container height is the band between the margins, 278 - 40 = 238 mm.
				TLM.rContainerHeightMM = rPosBottom - rPosTop;
				TLM.headerCellDef.rAlignV = 0.5;   // Tabellenkopf
				TLM.cellDef.pp_LineBottom = new Rp.PenProp(this, 0.05, System.Drawing.Color.LightGray);
				TLM.eNewContainer += new Rp.TlmBase.NewContainerEventHandler(Tlm_NewContainer);

				TLM.headerCellDef.rAlignV = 0.5;   // Tabellenkopf
				TLM.headerCellDef.rAlignH = 0.5;   // Tabellenkopf
				TLM.cellDef.rAlignH = 0.5;   // ausser Tabellenkopf
				TLM.cellDef.rAlignV = 0.5;

				new Rp.TableLayoutManager.ColumnMM(TLM, "Name", 25.0);
				new Rp.TableLayoutManager.ColumnMM(TLM, "X", 20.0);
				new Rp.TableLayoutManager.ColumnMM(TLM, "Y", 20.0);
				new Rp.TableLayoutManager.ColumnMM(TLM, "Z", 20.0);
				new Rp.TableLayoutManager.ColumnMM(TLM, "Code", 25.0);

				TLM._rowDef.rPreferredHeightMM = 4.0;

				foreach (Point tp in PointLT) {
					TLM.NewRow();
					TLM.Add(0, new Rp.RepString(fds, tp.NAME));
					TLM.Add(1, new Rp.RepString(fds, String.Format("{0:F3}", Math.Round(tp.X, 3))));
					TLM.Add(2, new Rp.RepString(fds, String.Format("{0:F3}", Math.Round(tp.Y, 3))));
					TLM.Add(3, new Rp.RepString(fds, String.Format("{0:F3}", Math.Round(tp.Z, 3))));
					TLM.Add(4, new Rp.RepString(fds, tp.CODE));
				}

				// PLATZHALTER fuer letzte Zeile
				TLM.NewRow();
			}
		}

		public void Tlm_NewContainer(Object oSender, Rp.TlmBase.NewContainerEventArgs ea) {
			createNewPage(true);
			// The container's bottom sits at rPosBottom, so a full 238 mm container starts at 40
			// mm, which is rPosTop.
			myPage.AddMM(rPosLeft, rPosBottom - ea.container.rHeightMM, ea.container);
		}

		/// <summary>
		/// Left empty because pages are started in Tlm_NewContainer through createNewPage.
		/// </summary>
		public override void OwnerCreateNewPage() {
		}
	}
}
