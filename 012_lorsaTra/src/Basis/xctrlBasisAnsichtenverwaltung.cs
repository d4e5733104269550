/*
 * A DevExpress user control lets the user keep named rectangular views of the current master
 * project and choose what "zoom all" shows. CallDialog shows it in a host window, and the Load
 * handler sets the mode, fills the view list, selects the current zoom-all view and sets the
 * visibility of the controls. The view list, the zoom-all view and the zoom mode are read and
 * written directly on projectManagermentInterface._Instance.CurrentMasterProject.UserDefinedViews,
 * so every change takes effect at once. Adding a view and taking the current view both read the
 * screen extents in world coordinates from baseModuleInterface. Changes of selection, additions
 * and deletions are passed on to xctrlGraphicWindow2D._Instance.
 */
using System;
using ixderen;
using torvaRel;
using solvino;
using fenreNo;
using caltaBex;
using System.ComponentModel;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraPrinting;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraLayout;
using DevExpress.XtraBars;
using DevExpress.XtraTreeList.Menu;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Layout;
using GeometrieManager;
using static torvaRel.CommonDataViewManager;

namespace lorsaTra.Basis {
	/// <summary>
	/// Holds no view data of its own: every handler reads and writes the project's UserDefinedViews
	/// through the singletons.
	/// </summary>
	public class xctrlBasisAnsichtenverwaltung : XtraUserControl {
		#region [ class variables ]
		private XtraForm form = new XtraForm();
		private IContainer components;
		#endregion

		#region [ constructor ], [ destructor ]
		public xctrlBasisAnsichtenverwaltung() {
			InitializeComponent();
		}
		#endregion

		#region [ public methods ]
		/// <summary>
		/// Builds a new instance on each call and shows it non-modal and TopMost, so the method
		/// returns at once while the window stays open.
		/// </summary>
		public static void CallDialog() {
			xctrlBasisAnsichtenverwaltung instance = new xctrlBasisAnsichtenverwaltung();
			garvotorForm newDialog = new garvotorForm("Ausschnitte auf der Zeichenfläche", true, true, instance, "Programm") { TopMost = true };
			newDialog.Show();
		}
		#endregion

		#region [ event handler overrides ]
		private void xctrlBasisAnsichtenverwaltung_Load(object sender, EventArgs e) {
			// Setting index 1 raises SelectedIndexChanged when the index actually changes, which
			// writes zoomUserdefinedView into the project. Opening the dialog therefore switches
			// the project to user-defined zoom.
			comboBoxEdit_ZOMMALLMODE.SelectedIndex = 1;
			restoreSelectedUserView();
			setIcons();
			enableGroupControls();
		}

		/// <summary>
		/// A single try covers all five lookups, so a failing lookup leaves that button and every
		/// later one without an image, and no error is shown.
		/// </summary>
		private void setIcons() {
			try {
				simpleButton_AusschnittHinzufuegen.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage("ibtnAusschnittHinzufuegen", true, 24, 24);
				simpleButton_Loeschen.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage("ibtnDelete", true, 24, 24);
				simpleButton_ZOOMTOEXTENTS.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage("ibtnZOOMTOEXTENTS", true, 24, 24);
				simpleButton_CLOSE.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage("ibtnClose", true, 24, 24);
				simpleButton_SELECTCURRENTVIEW.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage("ibtnCurrentView", true, 24, 24);
			}
			catch {
			}
		}
		#endregion

		#region [ private methods ]
		/// <summary>
		/// Index 0 is "ganzer Darstellungsbereich" and index 1 is "Ausschnitt", following the order
		/// of the designer's item list. The combo's layout item is set to Never visible, so in the
		/// shown code the index is only set from code.
		/// </summary>
		private void comboBoxEdit_ZOMMALLMODE_SelectedIndexChanged(object sender, EventArgs e) {
			if (comboBoxEdit_ZOMMALLMODE.SelectedIndex == 0) {
				projectManagermentInterface._Instance.CurrentMasterProject.UserDefinedViews.ModeZoomAll = ModeZoomAllDef.zoomCompleteGraphic;
				disableUserviewControls();
			}
			else {
				projectManagermentInterface._Instance.CurrentMasterProject.UserDefinedViews.ModeZoomAll = ModeZoomAllDef.zoomUserdefinedView;
				enableUserviewControls();
				restoreSelectedUserView();
			}
		}

		/// <summary>
		/// Refills the list, then selects the entry that is the same object as
		/// ViewDefinitionZoomAll. Selecting it raises the index-changed handler, which passes that
		/// view's index to the graphic window.
		/// </summary>
		private void restoreSelectedUserView() {
			fillComboboxWithViewDefinition(comboBoxEdit_AusgewaehlterAusschnitt);
			foreach (ViewDataDefinitionBase anView in projectManagermentInterface._Instance.CurrentMasterProject.UserDefinedViews.ViewDefinitionList) {
				if(projectManagermentInterface._Instance.CurrentMasterProject.UserDefinedViews.ViewDefinitionZoomAll == anView) {
					comboBoxEdit_AusgewaehlterAusschnitt.SelectedItem = anView;
				}
			}
		}

		/// <summary>
		/// With no stored views the whole group is hidden, so only the add button and the close
		/// button remain.
		/// </summary>
		private void enableGroupControls() {
			if(projectManagermentInterface._Instance.CurrentMasterProject.UserDefinedViews.ViewDefinitionList.Count != 0) {
				layoutControlGroup_Standardansicht2D.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
			}
			else {
				layoutControlGroup_Standardansicht2D.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
			}
		}

		private void enableUserviewControls() {
			layoutControlItem_Ausschnitt.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
			layoutControlItem_SELECTCURRENTVIEW.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
			layoutControlItem_Löschen.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
		}

		private void disableUserviewControls() {
			layoutControlItem_Ausschnitt.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
			layoutControlItem_SELECTCURRENTVIEW.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
			layoutControlItem_Löschen.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
		}

		/// <summary>
		/// Forces user-defined mode, then overwrites the corners of the existing zoom-all view in
		/// place, without creating a new view. The cast requires that view to be a
		/// ViewDataDefinitionHorizontal2D. Example: extents min (10,20) and max (110,80) give the
		/// corners (10,20) and (110,80).
		/// </summary>
		private void simpleButton_SELECTCURRENTVIEW_Click(object sender, EventArgs e) {
			comboBoxEdit_ZOMMALLMODE.SelectedIndex = 1;
			GeoExtents geoExtents = new GeoExtents();
			baseModuleInterface._Instance.graphicConnection.GetScreenExtentsInWorldcoordinates(geoExtents);
			ViewDataDefinitionHorizontal2D newInitialzoomAllDefinition = (ViewDataDefinitionHorizontal2D)projectManagermentInterface._Instance.CurrentMasterProject.UserDefinedViews.ViewDefinitionZoomAll;
			newInitialzoomAllDefinition.CornerLeftBottom.setCoord(geoExtents.MinPoint.X, geoExtents.MinPoint.Y);
			newInitialzoomAllDefinition.CornerRightTop.setCoord(geoExtents.MaxPoint.X, geoExtents.MaxPoint.Y);
		}

		/// <summary>
		/// The project performs the zoom using the mode and the zoom-all view set in this dialog.
		/// </summary>
		private void simpleButton_ZOOMTOEXTENTS_Click(object sender, EventArgs e) {
			projectManagermentInterface._Instance.CurrentMasterProject.PerformZoomAllWithUsersettings();
		}

		/// <summary>
		/// The cast requires the direct parent to be an XtraForm, as the host created in
		/// CallDialog.
		/// </summary>
		private void simpleButton_CLOSE_Click(object sender, EventArgs e) {
			((XtraForm)this.Parent).Close();
		}

		private void comboBoxEdit_AusgewaehlterAusschnitt_SelectedIndexChanged(object sender, EventArgs e) {
			comboboxSelectionChanged(comboBoxEdit_AusgewaehlterAusschnitt);
		}

		/// <summary>
		/// Turns the selected object into its position in ViewDefinitionList by comparing
		/// references. With no selection, for example after a deletion, -1 is sent. An item that is
		/// missing from the list sends nothing.
		/// </summary>
		private void comboboxSelectionChanged(ComboBoxEdit combobox) {
			if(combobox.SelectedIndex != -1) {
				foreach(ViewDataDefinitionBase view in projectManagermentInterface._Instance.CurrentMasterProject.UserDefinedViews.ViewDefinitionList) {
					if(view == combobox.SelectedItem) {
						int indexOfView = projectManagermentInterface._Instance.CurrentMasterProject.UserDefinedViews.ViewDefinitionList.IndexOf(view);
						xctrlGraphicWindow2D._Instance.changedUserView(indexOfView);
					}
				}
			}
			else {
				xctrlGraphicWindow2D._Instance.changedUserView(-1);
			}
		}

		/// <summary>
		/// The list is refilled on focus so that it shows views added or removed since the last
		/// fill.
		/// </summary>
		private void comboBoxEdit_AusgewaehlterAusschnitt_Enter(object sender, EventArgs e) {
			fillComboboxWithViewDefinition(comboBoxEdit_AusgewaehlterAusschnitt);
		}

		/// <summary>
		/// The items are the view objects themselves, so the text shown comes from their ToString,
		/// and the selected item can be compared by reference with the list entries.
		/// </summary>
		private void fillComboboxWithViewDefinition(ComboBoxEdit combobox) {
			combobox.Properties.Items.Clear();
			combobox.Properties.Items.AddRange(projectManagermentInterface._Instance.CurrentMasterProject.UserDefinedViews.ViewDefinitionList);
		}

		/// <summary>
		/// If name input is cancelled, nothing changes. Otherwise the new view is added, made the
		/// zoom-all view and selected, which notifies the graphic window before its view data is
		/// reloaded.
		/// </summary>
		private void simpleButton_AusschnittHinzufuegen_Click(object sender, EventArgs e) {
			string nameOfNewView;
			if(InputInterface.Instance.InputName("Name der neuen Ansicht", out nameOfNewView)) {
				comboBoxEdit_ZOMMALLMODE.SelectedIndex = 1;
				ViewDataDefinitionHorizontal2D newview = addNewView(nameOfNewView);
				projectManagermentInterface._Instance.CurrentMasterProject.UserDefinedViews.ViewDefinitionList.Add(newview);
				projectManagermentInterface._Instance.CurrentMasterProject.UserDefinedViews.ViewDefinitionZoomAll = newview;
				fillComboboxWithViewDefinition(comboBoxEdit_AusgewaehlterAusschnitt);
				comboBoxEdit_AusgewaehlterAusschnitt.SelectedItem = newview;
				xctrlGraphicWindow2D._Instance.LoadAnsichtenData();
				enableGroupControls();
			}
		}

		/// <summary>
		/// Only builds the view from the current screen extents. The caller adds it to the list.
		/// </summary>
		private ViewDataDefinitionHorizontal2D addNewView(string name) {
			ViewDataDefinitionHorizontal2D newView = new ViewDataDefinitionHorizontal2D();
			newView.Name = name;
			GeoExtents geoExtents = new GeoExtents();
			baseModuleInterface._Instance.graphicConnection.GetScreenExtentsInWorldcoordinates(geoExtents);
			newView.CornerLeftBottom.setCoord(geoExtents.MinPoint.X, geoExtents.MinPoint.Y);
			newView.CornerRightTop.setCoord(geoExtents.MaxPoint.X, geoExtents.MaxPoint.Y);
			return newView;
		}

		/// <summary>
		/// On success the selection is cleared, which sends -1 to the graphic window before it
		/// reloads its view data.
		/// </summary>
		private void simpleButton_Loeschen_Click(object sender, EventArgs e) {
			if(deleteSelectedItemFromUserViewList()) {
				comboBoxEdit_AusgewaehlterAusschnitt.SelectedIndex = -1;
				xctrlGraphicWindow2D._Instance.LoadAnsichtenData();
				enableGroupControls();
			}
			else {
				fenreNo.Message.ShowMessageBox("Der Ausschnitt kann nicht gelöscht werden!", "Löschen", IconTypes.Information);
			}
		}

		/// <summary>
		/// Removes the list entry that is the selected object and returns false when nothing
		/// matched, including when nothing is selected. The loop stops right after Remove so that
		/// enumeration does not continue over the changed collection. Example: list [A,B,C] with
		/// zoom-all B; deleting B leaves [A,C] with zoom-all A. If the list becomes empty,
		/// ViewDefinitionZoomAll is left unchanged.
		/// </summary>
		private bool deleteSelectedItemFromUserViewList() {
			bool deleted = false;
			foreach(ViewDataDefinitionBase view in projectManagermentInterface._Instance.CurrentMasterProject.UserDefinedViews.ViewDefinitionList) {
				if(comboBoxEdit_AusgewaehlterAusschnitt.SelectedItem == view) {
					deleted = true;
					projectManagermentInterface._Instance.CurrentMasterProject.UserDefinedViews.ViewDefinitionList.Remove(view);
					if(projectManagermentInterface._Instance.CurrentMasterProject.UserDefinedViews.ViewDefinitionZoomAll == view && projectManagermentInterface._Instance.CurrentMasterProject.UserDefinedViews.ViewDefinitionList.Count > 0) {
						projectManagermentInterface._Instance.CurrentMasterProject.UserDefinedViews.ViewDefinitionZoomAll = projectManagermentInterface._Instance.CurrentMasterProject.UserDefinedViews.ViewDefinitionList[0];
					}
					break;
				}
			}
			return deleted;
		}
		#endregion


		#region Vom Komponenten-Designer generierter Code

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing) {
			// Disposes the designer's component container only on an explicit Dispose, not from
			// the finalizer.
			if(disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Designer layout: besides placing the controls, it wires every Click,
		/// SelectedIndexChanged, Enter and Load handler used above.
		/// </summary>
		private void InitializeComponent() {
			layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
			simpleButton_Loeschen = new DevExpress.XtraEditors.SimpleButton();
			comboBoxEdit_AusgewaehlterAusschnitt = new DevExpress.XtraEditors.ComboBoxEdit();
			simpleButton_AusschnittHinzufuegen = new DevExpress.XtraEditors.SimpleButton();
			comboBoxEdit_ZOMMALLMODE = new DevExpress.XtraEditors.ComboBoxEdit();
			simpleButton_ZOOMTOEXTENTS = new DevExpress.XtraEditors.SimpleButton();
			simpleButton_CLOSE = new DevExpress.XtraEditors.SimpleButton();
			simpleButton_SELECTCURRENTVIEW = new DevExpress.XtraEditors.SimpleButton();
			layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
			emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
			layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
			layoutControlGroup_Standardansicht2D = new DevExpress.XtraLayout.LayoutControlGroup();
			layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
			layoutControlItem_Ausschnitt = new DevExpress.XtraLayout.LayoutControlItem();
			layoutControlItem_SELECTCURRENTVIEW = new DevExpress.XtraLayout.LayoutControlItem();
			layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
			layoutControlItem_Löschen = new DevExpress.XtraLayout.LayoutControlItem();
			layoutControlGroup_NeuerAusschnitt = new DevExpress.XtraLayout.LayoutControlGroup();
			layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
			simpleSeparator1 = new DevExpress.XtraLayout.SimpleSeparator();
			((System.ComponentModel.ISupportInitialize)(layoutControl1)).BeginInit();
			layoutControl1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(comboBoxEdit_AusgewaehlterAusschnitt.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(comboBoxEdit_ZOMMALLMODE.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(layoutControlGroup1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(emptySpaceItem1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(layoutControlItem4)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(layoutControlGroup_Standardansicht2D)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(layoutControlItem1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(layoutControlItem_Ausschnitt)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(layoutControlItem_SELECTCURRENTVIEW)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(layoutControlItem3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(layoutControlItem_Löschen)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(layoutControlGroup_NeuerAusschnitt)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(layoutControlItem5)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(simpleSeparator1)).BeginInit();
			SuspendLayout();
			// 
			// layoutControl1
			// 
			layoutControl1.AllowCustomization = false;
			layoutControl1.Controls.Add(simpleButton_Loeschen);
			layoutControl1.Controls.Add(comboBoxEdit_AusgewaehlterAusschnitt);
			layoutControl1.Controls.Add(simpleButton_AusschnittHinzufuegen);
			layoutControl1.Controls.Add(comboBoxEdit_ZOMMALLMODE);
			layoutControl1.Controls.Add(simpleButton_ZOOMTOEXTENTS);
			layoutControl1.Controls.Add(simpleButton_CLOSE);
			layoutControl1.Controls.Add(simpleButton_SELECTCURRENTVIEW);
			layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
			layoutControl1.Location = new System.Drawing.Point(0, 0);
			layoutControl1.Margin = new System.Windows.Forms.Padding(6);
			layoutControl1.Name = "layoutControl1";
			layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(781, 104, 608, 582);
			layoutControl1.Root = layoutControlGroup1;
			layoutControl1.Size = new System.Drawing.Size(814, 473);
			layoutControl1.TabIndex = 0;
			layoutControl1.Text = "layoutControl1";
			// 
			// simpleButton_Loeschen
			// 
			simpleButton_Loeschen.Location = new System.Drawing.Point(681, 192);
			simpleButton_Loeschen.Margin = new System.Windows.Forms.Padding(6);
			simpleButton_Loeschen.Name = "simpleButton_Loeschen";
			simpleButton_Loeschen.Size = new System.Drawing.Size(88, 34);
			simpleButton_Loeschen.StyleController = layoutControl1;
			simpleButton_Loeschen.TabIndex = 11;
			simpleButton_Loeschen.Text = "Löschen";
			simpleButton_Loeschen.Click += simpleButton_Loeschen_Click;
			// 
			// comboBoxEdit_AusgewaehlterAusschnitt
			// 
			comboBoxEdit_AusgewaehlterAusschnitt.Location = new System.Drawing.Point(293, 138);
			comboBoxEdit_AusgewaehlterAusschnitt.Margin = new System.Windows.Forms.Padding(6);
			comboBoxEdit_AusgewaehlterAusschnitt.Name = "comboBoxEdit_AusgewaehlterAusschnitt";
			comboBoxEdit_AusgewaehlterAusschnitt.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
			comboBoxEdit_AusgewaehlterAusschnitt.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
			comboBoxEdit_AusgewaehlterAusschnitt.Size = new System.Drawing.Size(476, 44);
			comboBoxEdit_AusgewaehlterAusschnitt.StyleController = layoutControl1;
			comboBoxEdit_AusgewaehlterAusschnitt.TabIndex = 10;
			comboBoxEdit_AusgewaehlterAusschnitt.SelectedIndexChanged += comboBoxEdit_AusgewaehlterAusschnitt_SelectedIndexChanged;
			comboBoxEdit_AusgewaehlterAusschnitt.Enter += comboBoxEdit_AusgewaehlterAusschnitt_Enter;
			// 
			// simpleButton_AusschnittHinzufuegen
			// 
			simpleButton_AusschnittHinzufuegen.Location = new System.Drawing.Point(45, 321);
			simpleButton_AusschnittHinzufuegen.Margin = new System.Windows.Forms.Padding(6);
			simpleButton_AusschnittHinzufuegen.Name = "simpleButton_AusschnittHinzufuegen";
			simpleButton_AusschnittHinzufuegen.Size = new System.Drawing.Size(724, 34);
			simpleButton_AusschnittHinzufuegen.StyleController = layoutControl1;
			simpleButton_AusschnittHinzufuegen.TabIndex = 8;
			simpleButton_AusschnittHinzufuegen.Text = "Ausschnitte hinzufügen";
			simpleButton_AusschnittHinzufuegen.Click += simpleButton_AusschnittHinzufuegen_Click;
			// 
			// comboBoxEdit_ZOMMALLMODE
			// 
			comboBoxEdit_ZOMMALLMODE.Location = new System.Drawing.Point(293, 84);
			comboBoxEdit_ZOMMALLMODE.Margin = new System.Windows.Forms.Padding(6);
			comboBoxEdit_ZOMMALLMODE.Name = "comboBoxEdit_ZOMMALLMODE";
			comboBoxEdit_ZOMMALLMODE.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
			comboBoxEdit_ZOMMALLMODE.Properties.Items.AddRange(new object[] { "ganzer Darstellungsbereich", "Ausschnitt" });
			comboBoxEdit_ZOMMALLMODE.Size = new System.Drawing.Size(476, 44);
			comboBoxEdit_ZOMMALLMODE.StyleController = layoutControl1;
			comboBoxEdit_ZOMMALLMODE.TabIndex = 4;
			comboBoxEdit_ZOMMALLMODE.SelectedIndexChanged += comboBoxEdit_ZOMMALLMODE_SelectedIndexChanged;
			// 
			// simpleButton_ZOOMTOEXTENTS
			// 
			simpleButton_ZOOMTOEXTENTS.Location = new System.Drawing.Point(334, 192);
			simpleButton_ZOOMTOEXTENTS.Margin = new System.Windows.Forms.Padding(6);
			simpleButton_ZOOMTOEXTENTS.Name = "simpleButton_ZOOMTOEXTENTS";
			simpleButton_ZOOMTOEXTENTS.Size = new System.Drawing.Size(339, 34);
			simpleButton_ZOOMTOEXTENTS.StyleController = layoutControl1;
			simpleButton_ZOOMTOEXTENTS.TabIndex = 6;
			simpleButton_ZOOMTOEXTENTS.Text = "ZOOM IN";
			simpleButton_ZOOMTOEXTENTS.Click += simpleButton_ZOOMTOEXTENTS_Click;
			// 
			// simpleButton_CLOSE
			// 
			simpleButton_CLOSE.Location = new System.Drawing.Point(23, 413);
			simpleButton_CLOSE.Margin = new System.Windows.Forms.Padding(6);
			simpleButton_CLOSE.Name = "simpleButton_CLOSE";
			simpleButton_CLOSE.Size = new System.Drawing.Size(768, 34);
			simpleButton_CLOSE.StyleController = layoutControl1;
			simpleButton_CLOSE.TabIndex = 7;
			simpleButton_CLOSE.Text = "schließen";
			simpleButton_CLOSE.Click += simpleButton_CLOSE_Click;
			// 
			// simpleButton_SELECTCURRENTVIEW
			// 
			simpleButton_SELECTCURRENTVIEW.Location = new System.Drawing.Point(45, 192);
			simpleButton_SELECTCURRENTVIEW.Margin = new System.Windows.Forms.Padding(6);
			simpleButton_SELECTCURRENTVIEW.Name = "simpleButton_SELECTCURRENTVIEW";
			simpleButton_SELECTCURRENTVIEW.Size = new System.Drawing.Size(281, 34);
			simpleButton_SELECTCURRENTVIEW.StyleController = layoutControl1;
			simpleButton_SELECTCURRENTVIEW.TabIndex = 5;
			simpleButton_SELECTCURRENTVIEW.Text = "aktuelle Ansicht übernehmen";
			simpleButton_SELECTCURRENTVIEW.Click += simpleButton_SELECTCURRENTVIEW_Click;
			// 
			// layoutControlGroup1
			// 
			layoutControlGroup1.CustomizationFormText = "Root";
			layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
			layoutControlGroup1.GroupBordersVisible = false;
			layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { emptySpaceItem1, layoutControlItem4, layoutControlGroup_Standardansicht2D, layoutControlGroup_NeuerAusschnitt, simpleSeparator1 });
			layoutControlGroup1.Name = "Root";
			layoutControlGroup1.Size = new System.Drawing.Size(814, 473);
			layoutControlGroup1.TextVisible = false;
			// 
			// emptySpaceItem1
			// 
			emptySpaceItem1.AllowHotTrack = false;
			emptySpaceItem1.CustomizationFormText = "emptySpaceItem1";
			emptySpaceItem1.Location = new System.Drawing.Point(0, 365);
			emptySpaceItem1.MaxSize = new System.Drawing.Size(0, 23);
			emptySpaceItem1.MinSize = new System.Drawing.Size(17, 23);
			emptySpaceItem1.Name = "emptySpaceItem1";
			emptySpaceItem1.Size = new System.Drawing.Size(776, 23);
			emptySpaceItem1.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
			// 
			// layoutControlItem4
			// 
			layoutControlItem4.Control = simpleButton_CLOSE;
			layoutControlItem4.CustomizationFormText = "layoutControlItem4";
			layoutControlItem4.Location = new System.Drawing.Point(0, 388);
			layoutControlItem4.Name = "layoutControlItem4";
			layoutControlItem4.Size = new System.Drawing.Size(776, 45);
			layoutControlItem4.TextSize = new System.Drawing.Size(0, 0);
			layoutControlItem4.TextVisible = false;
			// 
			// layoutControlGroup_Standardansicht2D
			// 
			layoutControlGroup_Standardansicht2D.CustomizationFormText = "Standardansicht 3D";
			layoutControlGroup_Standardansicht2D.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { layoutControlItem1, layoutControlItem_Ausschnitt, layoutControlItem_SELECTCURRENTVIEW, layoutControlItem3, layoutControlItem_Löschen });
			layoutControlGroup_Standardansicht2D.Location = new System.Drawing.Point(0, 0);
			layoutControlGroup_Standardansicht2D.Name = "layoutControlGroup_Standardansicht2D";
			layoutControlGroup_Standardansicht2D.Size = new System.Drawing.Size(776, 236);
			layoutControlGroup_Standardansicht2D.Text = "Standardansicht 3D";
			// 
			// layoutControlItem1
			// 
			layoutControlItem1.Control = comboBoxEdit_ZOMMALLMODE;
			layoutControlItem1.CustomizationFormText = "ZOOMMALLMODE";
			layoutControlItem1.Location = new System.Drawing.Point(0, 0);
			layoutControlItem1.Name = "layoutControlItem1";
			layoutControlItem1.Size = new System.Drawing.Size(732, 54);
			layoutControlItem1.Text = "ZOOMMALLMODE";
			layoutControlItem1.TextSize = new System.Drawing.Size(225, 25);
			layoutControlItem1.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
			// 
			// layoutControlItem_Ausschnitt
			// 
			layoutControlItem_Ausschnitt.Control = comboBoxEdit_AusgewaehlterAusschnitt;
			layoutControlItem_Ausschnitt.Location = new System.Drawing.Point(0, 54);
			layoutControlItem_Ausschnitt.Name = "layoutControlItem_Ausschnitt";
			layoutControlItem_Ausschnitt.Size = new System.Drawing.Size(732, 54);
			layoutControlItem_Ausschnitt.Text = "Ausschnitt";
			layoutControlItem_Ausschnitt.TextSize = new System.Drawing.Size(225, 25);
			// 
			// layoutControlItem_SELECTCURRENTVIEW
			// 
			layoutControlItem_SELECTCURRENTVIEW.Control = simpleButton_SELECTCURRENTVIEW;
			layoutControlItem_SELECTCURRENTVIEW.CustomizationFormText = "layoutControlItem_SELECTCURRENTVIEW";
			layoutControlItem_SELECTCURRENTVIEW.Location = new System.Drawing.Point(0, 108);
			layoutControlItem_SELECTCURRENTVIEW.Name = "layoutControlItem_SELECTCURRENTVIEW";
			layoutControlItem_SELECTCURRENTVIEW.Size = new System.Drawing.Size(289, 44);
			layoutControlItem_SELECTCURRENTVIEW.TextSize = new System.Drawing.Size(0, 0);
			layoutControlItem_SELECTCURRENTVIEW.TextVisible = false;
			// 
			// layoutControlItem3
			// 
			layoutControlItem3.Control = simpleButton_ZOOMTOEXTENTS;
			layoutControlItem3.CustomizationFormText = "layoutControlItem3";
			layoutControlItem3.Location = new System.Drawing.Point(289, 108);
			layoutControlItem3.Name = "layoutControlItem3";
			layoutControlItem3.Size = new System.Drawing.Size(347, 44);
			layoutControlItem3.TextSize = new System.Drawing.Size(0, 0);
			layoutControlItem3.TextVisible = false;
			// 
			// layoutControlItem_Löschen
			// 
			layoutControlItem_Löschen.Control = simpleButton_Loeschen;
			layoutControlItem_Löschen.Location = new System.Drawing.Point(636, 108);
			layoutControlItem_Löschen.Name = "layoutControlItem_Löschen";
			layoutControlItem_Löschen.Size = new System.Drawing.Size(96, 44);
			layoutControlItem_Löschen.TextSize = new System.Drawing.Size(0, 0);
			layoutControlItem_Löschen.TextVisible = false;
			// 
			// layoutControlGroup_NeuerAusschnitt
			// 
			layoutControlGroup_NeuerAusschnitt.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { layoutControlItem5 });
			layoutControlGroup_NeuerAusschnitt.Location = new System.Drawing.Point(0, 237);
			layoutControlGroup_NeuerAusschnitt.Name = "layoutControlGroup_NeuerAusschnitt";
			layoutControlGroup_NeuerAusschnitt.Size = new System.Drawing.Size(776, 128);
			layoutControlGroup_NeuerAusschnitt.Text = "neuer benannter Ausschnitt";
			// 
			// layoutControlItem5
			// 
			layoutControlItem5.Control = simpleButton_AusschnittHinzufuegen;
			layoutControlItem5.Location = new System.Drawing.Point(0, 0);
			layoutControlItem5.MaxSize = new System.Drawing.Size(0, 44);
			layoutControlItem5.MinSize = new System.Drawing.Size(109, 44);
			layoutControlItem5.Name = "layoutControlItem5";
			layoutControlItem5.Size = new System.Drawing.Size(732, 44);
			layoutControlItem5.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			layoutControlItem5.TextSize = new System.Drawing.Size(0, 0);
			layoutControlItem5.TextVisible = false;
			// 
			// simpleSeparator1
			// 
			simpleSeparator1.AllowHotTrack = false;
			simpleSeparator1.Location = new System.Drawing.Point(0, 236);
			simpleSeparator1.Name = "simpleSeparator1";
			simpleSeparator1.Size = new System.Drawing.Size(776, 1);
			// 
			// xctrlBasisAnsichtenverwaltung
			// 
			AutoScaleDimensions = new System.Drawing.SizeF(10F, 25F);
			AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			Controls.Add(layoutControl1);
			Margin = new System.Windows.Forms.Padding(6);
			Name = "xctrlBasisAnsichtenverwaltung";
			Size = new System.Drawing.Size(814, 473);
			Load += xctrlBasisAnsichtenverwaltung_Load;
			((System.ComponentModel.ISupportInitialize)(layoutControl1)).EndInit();
			layoutControl1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(comboBoxEdit_AusgewaehlterAusschnitt.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(comboBoxEdit_ZOMMALLMODE.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(layoutControlGroup1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(emptySpaceItem1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(layoutControlItem4)).EndInit();
			((System.ComponentModel.ISupportInitialize)(layoutControlGroup_Standardansicht2D)).EndInit();
			((System.ComponentModel.ISupportInitialize)(layoutControlItem1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(layoutControlItem_Ausschnitt)).EndInit();
			((System.ComponentModel.ISupportInitialize)(layoutControlItem_SELECTCURRENTVIEW)).EndInit();
			((System.ComponentModel.ISupportInitialize)(layoutControlItem3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(layoutControlItem_Löschen)).EndInit();
			((System.ComponentModel.ISupportInitialize)(layoutControlGroup_NeuerAusschnitt)).EndInit();
			((System.ComponentModel.ISupportInitialize)(layoutControlItem5)).EndInit();
			((System.ComponentModel.ISupportInitialize)(simpleSeparator1)).EndInit();
			ResumeLayout(false);

		}
		#endregion
		/// <summary>
		/// Designer-created fields. The layout items for the view selector, take-current-view and
		/// delete are shown and hidden together by enableUserviewControls and
		/// disableUserviewControls.
		/// </summary>
		private DevExpress.XtraLayout.LayoutControl layoutControl1;
		private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
		private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_ZOMMALLMODE;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
		private DevExpress.XtraEditors.SimpleButton simpleButton_SELECTCURRENTVIEW;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_SELECTCURRENTVIEW;
		private DevExpress.XtraEditors.SimpleButton simpleButton_ZOOMTOEXTENTS;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
		private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
		private DevExpress.XtraEditors.SimpleButton simpleButton_CLOSE;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
		private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup_Standardansicht2D;
		private DevExpress.XtraEditors.SimpleButton simpleButton_AusschnittHinzufuegen;
		private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup_NeuerAusschnitt;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
		private DevExpress.XtraLayout.SimpleSeparator simpleSeparator1;
		private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_AusgewaehlterAusschnitt;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Ausschnitt;
		private DevExpress.XtraEditors.SimpleButton simpleButton_Loeschen;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Löschen;

	}
}
