using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using DevExpress.XtraLayout;
using DevExpress.Utils;

using GeometrieManager;

using torvaRel;

using solsaBex;

using zalroRia;

using bridaVik;
using bridaVik.DataStructures;

namespace lorsaTra.easyDGM {
	partial class xctrlEasyDGMDisplayHullinfo : DevExpress.XtraEditors.XtraUserControl {
		#region Basisaktionen

		public briraVik.bridaVik.FunctionInfo.dgmInfoDisplayHulls CurrentTool;

		private UIToolTreeListUpdateLocal OwnTreeListTool;

		bool FlagEventsActive = true;

		public xctrlEasyDGMDisplayHullinfo() {

			InitializeComponent();

			setIcons();
		}
		private void setIcons() {
			//Bild für den Neu-Button
			simpleButton_RELOAD.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage("Small.refresh-24.png", true, 24, 24 );
		}

		public static void DisplayDialog(briraVik.bridaVik.FunctionInfo.dgmInfoDisplayHulls tool) {

			xctrlEasyDGMDisplayHullinfo xOwnCloudControl = new xctrlEasyDGMDisplayHullinfo();
			xOwnCloudControl.CurrentTool = tool;

			garvotorForm xx = new garvotorForm("显示DHM详细信息", true, true, xOwnCloudControl);
			xx.Show();
		} 
		#endregion	

		private void xctrlEasyDGMDisplayHullinfo_Load(object sender, EventArgs e) {
			this.xctrlTreeListINFO.FocusedNodeChanged += treeListINFO_FocusedNodeChanged;

			this.ReloadData();
		}

		private void treeListINFO_FocusedNodeChanged(object sender, DevExpress.XtraTreeList.FocusedNodeChangedEventArgs e) {
			if (!this.FlagEventsActive) {
				return;
			}
			try {
				if (e.Node.Tag is CommonDataObjectNode) {
					CommonDataObjectNode mainProperty = (CommonDataObjectNode)e.Node.Tag;
					if (mainProperty.InternalObject != null) {
						if (mainProperty.InternalObject is briraVik.bridaVik.FunctionInfo.dgmInfoDisplayHulls.DataHullGroupEntry) {
							DisplayHullGroupEntry((briraVik.bridaVik.FunctionInfo.dgmInfoDisplayHulls.DataHullGroupEntry)mainProperty.InternalObject);
						}else if (mainProperty.InternalObject is briraVik.bridaVik.FunctionInfo.dgmInfoDisplayHulls.DataHullEntry) {
							DisplayHullEntry((briraVik.bridaVik.FunctionInfo.dgmInfoDisplayHulls.DataHullEntry)mainProperty.InternalObject);
						}
						if (mainProperty.InternalObject is solsaBex.isl_interface_property) {
							solsaBex.isl_interface_property tempProperty = (solsaBex.isl_interface_property)mainProperty.InternalObject;
							this.xctrlPropertyGridDATA.SetPropertyObject(tempProperty, false, false, mainProperty);
						} else {
							this.xctrlPropertyGridDATA.ClearSelectedObject();
						}
					}
				}
			} catch (Exception) {
			} finally {
			}
		}

		private void simpleButton_RELOAD_Click(object sender, EventArgs e) {
			CurrentTool.PerformCalculation();
			ReloadData();
		}

		public void ReloadData() {
			this.FlagEventsActive = false;
			try {
				CurrentTool.CreateNodeStructure();
				if (this.OwnTreeListTool == null) {
					xctrlTreeListINFO.SetCheckboxesOff();
					OwnTreeListTool = new UIToolTreeListUpdateLocal();
					this.OwnTreeListTool.SetTreeList(this.xctrlTreeListINFO.GetMainTreeList());
					this.OwnTreeListTool.CallCreateTreeListColumns();
				}
				this.OwnTreeListTool.SetRootNodeData(CurrentTool.GetRootNode(), false);
				System.Windows.Forms.Application.DoEvents();
				this.xctrlTreeListINFO.ExpandAll();
			}
			catch {
				//Tread-Abbruch abfangen
			}
		   
			this.FlagEventsActive = true;
		}
		private void DisplayHullGroupEntry(briraVik.bridaVik.FunctionInfo.dgmInfoDisplayHulls.DataHullGroupEntry hullgroup) {
			//Kurz und gut nur die erste Hulllinie wird geplottet.
			zalroRia.constrainedTriangulationHullTool.hullEntry tempEntry = hullgroup.HullGroupEntry.hullEntryList.FirstOrDefault();
			if (tempEntry != null) {
				this.DisplayHullEntry(tempEntry);
			}
		}
		private void DisplayHullEntry(briraVik.bridaVik.FunctionInfo.dgmInfoDisplayHulls.DataHullEntry hullentry) {
			this.DisplayHullEntry(hullentry.HullEntry);
		}
		private void DisplayHullEntry(zalroRia.constrainedTriangulationHullTool.hullEntry hullentry) {
			//GUI-Controller
			lorlaZa.graphicDataSourceModule MainGCModule = dgmModuleInterface._Instance.GC;

			//Zoom
			GeoExtents tempExtents = new GeoExtents(); ;
			hullentry.OriginalEdge.SetExtents(tempExtents);
			MainGCModule.ZoomToExtents(tempExtents);

			//Refresh fehlt (vor Show geht es nicht).
			System.Windows.Forms.Application.DoEvents();

			//Repaint
			MainGCModule.TGL.Clear();
			MainGCModule.TGL.StartHighlightModeWithBlur(false);

			MainGCModule.TGL.AddAdaptiveModesOn();
			MainGCModule.TGL.AddBorderFillModes(true, true);
			MainGCModule.TGL.AddLineWidth(1);
			MainGCModule.TGL.AddPolyline2D(hullentry.OriginalEdge.CreatePolyline2D());
			MainGCModule.TGL.StopHighlightMode();
			MainGCModule.RedrawTemp();

			//Refresh fehlt (vor Show geht es nicht).
			System.Windows.Forms.Application.DoEvents();
			return;
		}
	}
}
