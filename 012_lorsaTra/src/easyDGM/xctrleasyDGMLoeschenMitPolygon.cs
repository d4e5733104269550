/*
 * A DevExpress user control that drives one RemoveWithPolygonFunction tool. Its buttons pick or
 * select a polygon, remove the selected objects, undo, and regenerate edges, and each click is
 * passed on unchanged to RemoveTool. The check boxes for points, breaklines, triangles and the
 * inside/outside pair are the only state the control keeps, and every change reaches the tool
 * through SetSelectModes. Load also calls SetSelectModes, so the tool starts with the designer
 * defaults. IPrepareControlForDockPanel loads the current horizon from dgmModuleUI and subscribes
 * to SecondSelectHorizonEvent, and ICallControlEventFormClose removes that subscription, so the
 * two calls belong together.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraLayout;
using static zendaZa.torvaRel.ContextControlManagement;
using bridaVik;
using bridaVik.DataStructures;
using briraVik.bridaVik;

using System;
using System.ComponentModel;
using System.Drawing;

using System.Linq;
using System.Windows.Forms;

using garvotor_Imagemanagement;
namespace lorsaTra.easyDGM
{
	/// <summary>
	/// This class represents a user control for easy DGM (Digital Ground Model) operations.
	/// </summary>
	public class xctrleasyDGMLoeschenMitPolygon : XtraUserControl, MainForm.IControlFormAddToDockEvent, IControlFormCloseEvent
	{
		/// <summary>
		/// Container that Dispose releases only when it is not null.
		/// </summary>
		private IContainer components;
		private LayoutControl layoutControl1;
		private LayoutControlGroup layoutControlGroup1;
		/// <summary>
		/// These two radio-styled boxes form the inside/outside pair that the two CheckedChanged
		/// handlers keep mutually exclusive.
		/// </summary>
		private CheckEdit checkEditDeleteOutside;
		private CheckEdit checkEditDeleteInside;
		private SimpleButton simpleButtonPickPolygon;
		private LayoutControlItem lc_simpleButtonPickPolygon;
		private LayoutControlItem lc_checkEditDeleteInside;
		private EmptySpaceItem emptySpaceItem1;
		private LayoutControlItem lc_checkEditDeleteOutside;
		/// <summary>
		/// These three boxes choose which object kinds the tool acts on. The designer checks
		/// triangles and leaves the other two unchecked.
		/// </summary>
		private CheckEdit checkEditBreaklines;
		private CheckEdit checkEditTriangles;
		private CheckEdit checkEditPoints;
		private LayoutControlItem lc_checkEditPoints;
		private LayoutControlItem lc_checkEditTriangles;
		private LayoutControlItem lc_checkEditBreaklines;
		private SimpleButton simpleButtonDelete;
		private LayoutControlItem lc_simpleButtonDelete;
		private LayoutControlGroup layoutControlGroup2;
		private SimpleButton simpleButtonUndo;
		private LayoutControlItem layoutControlItem1;
		private SimpleButton simpleButtonRegenEdges;
		private LayoutControlItem layoutControlItem2;
		private SimpleButton butSelect;
		private LayoutControlItem layoutControlItem3;
		/// <summary>
		/// Disabled in the designer, so it only displays the horizon name written by
		/// LoadCurrentHorizon.
		/// </summary>
		private DevExpress.XtraEditors.TextEdit textEditHorizon;
		private LayoutControlItem layoutControlItemHorizon;
		private EmptySpaceItem emptySpaceItem2;
		private SimpleButton simpleButtonClose;
		private LayoutControlItem layoutControlItem4;
		private EmptySpaceItem emptySpaceItem3;
		/// <summary>
		/// Created by the field initializer before the constructor body runs, so it exists before
		/// any handler fires. It is the one tool that every button and every settings change in
		/// this control talks to.
		/// </summary>
		private RemoveWithPolygonFunction RemoveTool = new RemoveWithPolygonFunction();



		/// <summary>
		/// This constructor initializes the xctrleasyDGMLoeschenMitPolygon control, initializes the components, and sets icons for buttons.
		/// </summary>
		public xctrleasyDGMLoeschenMitPolygon()
		{
			// Must run before setIcons, because setIcons reads the buttons that
			// InitializeComponent creates.
			InitializeComponent();
			setIcons();
		}
		/// <summary>
		/// This method sets the icons for the buttons.
		/// </summary>
		/// <remarks>
		/// It sets the icons for the following buttons:
		/// - simpleButtonPickPolygon
		/// - simpleButtonDelete
		/// - simpleButtonUndo
		/// - simpleButtonRegenEdges
		/// </remarks>
		private void setIcons()
		{
			// Each image is looked up by a fixed key at 24 by 24. Only these four buttons get
			// icons, while butSelect and simpleButtonClose show text only.
			simpleButtonPickPolygon.ImageOptions.Image = Management._Instance.GetImage("592e8257-6b06-48cc-8d3e-fc005d2c3b19", true, 24, 24);
			simpleButtonDelete.ImageOptions.Image = Management._Instance.GetImage("780fee21-5291-410c-bb1e-cafbd95f4d64", true, 24, 24);
			simpleButtonUndo.ImageOptions.Image = Management._Instance.GetImage("7e010e65-86de-4d06-9fab-036c2f269efb", true, 24, 24);
			simpleButtonRegenEdges.ImageOptions.Image = Management._Instance.GetImage("9c215eb0-dc48-43e3-bb85-900b9938f1ed", true, 24, 24);
		}

		/// <summary>
		/// This method handles the CheckedChanged event of the checkEditDeleteInside control.
		/// </summary>
		/// <param name="sender">The object that raised the event.</param>
		/// <param name="e">The event arguments.</param>
		/// <remarks>
		/// When the checkEditDeleteInside control is checked, it unchecks the checkEditDeleteOutside control.
		/// It also calls the SetSelectModes method to set the select modes for the RemoveTool object.
		/// </remarks>
		private void checkEditDeleteInside_CheckedChanged(object sender, EventArgs e)
		{
			// Inside and outside act as a radio pair. Checking one clears the other, and
			// unchecking the only checked box checks it again, so one side always stays checked.
			if (checkEditDeleteInside.Checked)
			{
				// Clearing the other box raises its handler. That handler sees itself unchecked
				// and inside checked, so it calls SetSelectModes, and this handler then calls it
				// again with the same values.
				checkEditDeleteOutside.Checked = false;
			}
			else if (!checkEditDeleteOutside.Checked)
			{
				// Setting Checked back to true re-enters this handler, which takes the first
				// branch and updates the tool. The return prevents a second update here.
				checkEditDeleteInside.Checked = true;
				return;
			}
			SetSelectModes();
		}

		/// <summary>
		/// Event handler for the checkEditDeleteOutside_CheckedChanged event.
		/// </summary>
		/// <param name="sender">The sender of the event.</param>
		/// <param name="e">The event arguments.</param>
		private void checkEditDeleteOutside_CheckedChanged(object sender, EventArgs e)
		{
			// Mirror of the inside handler. For example, checking outside clears inside, the
			// inside handler runs SetSelectModes with inside false, and then this handler runs it
			// again.
			if (checkEditDeleteOutside.Checked)
			{
				checkEditDeleteInside.Checked = false;
			}
			else if (!checkEditDeleteInside.Checked)
			{
				checkEditDeleteOutside.Checked = true;
				return;
			}
			SetSelectModes();
		}

		/// <summary>
		/// This method is triggered when the "simpleButtonPickPolygon" button is clicked.
		/// It calls the "PickPolygon" method of the "RemoveTool" class.
		/// </summary>
		/// <param name="sender">The sender of the event.</param>
		/// <param name="e">The event arguments.</param>
		private void simpleButtonPickPolygon_Click(object sender, EventArgs e)
		{
			// The control stores no polygon, so whatever is picked or selected exists only inside
			// RemoveTool.
			RemoveTool.PickPolygon();
		}

		/// <summary>
		/// This method is triggered when the "butSelect" button is clicked.
		/// It calls the "SelectPolygon" method of the "RemoveTool" class.
		/// </summary>
		/// <param name="sender">The sender of the event.</param>
		/// <param name="e">The event arguments.</param>
		private void butSelect_Click(object sender, EventArgs e)
		{
			RemoveTool.SelectPolygon();
		}

		/// <summary>
		/// This method is triggered when the "simpleButtonDelete" button is clicked.
		/// It calls the "RemoveSelectedObjects" method of the "RemoveTool" class.
		/// </summary>
		/// <param name="sender">The sender of the event.</param>
		/// <param name="e">The event arguments.</param>
		private void simpleButtonDelete_Click(object sender, EventArgs e)
		{
			// Removal uses the modes last sent by SetSelectModes. The check boxes are not read
			// again here.
			RemoveTool.RemoveSelectedObjects();
		}

		/// <summary>
		/// This method is triggered when the "simpleButtonUndo" button is clicked.
		/// It calls the "Undo" method of the "RemoveTool" class.
		/// </summary>
		/// <param name="sender">The sender of the event.</param>
		/// <param name="e">The event arguments.</param>
		private void simpleButtonUndo_Click(object sender, EventArgs e)
		{
			// Undo leaves the check boxes and the horizon display as they are.
			RemoveTool.Undo();
		}

		/// <summary>
		/// This method is triggered when the "checkEditPoints" checkbox is checked or unchecked.
		/// It sets the corresponding select modes.
		/// </summary>
		/// <param name="sender">The sender of the event.</param>
		/// <param name="e">The event arguments.</param>
		private void checkEditPoints_CheckedChanged(object sender, EventArgs e)
		{
			if (checkEditPoints.Checked)
			{
				// Checking points also checks triangles and breaklines. Each of those that was
				// unchecked raises its own handler, so the tool can be updated up to three times,
				// the last time with all three flags true. Unchecking points changes neither of
				// the other boxes.
				checkEditTriangles.Checked = true;
				checkEditBreaklines.Checked = true;
			}
			SetSelectModes();
		}

		/// <summary>
		/// This method is triggered when the "checkEditTriangles" checkbox is checked or unchecked.
		/// It sets the corresponding select modes.
		/// </summary>
		/// <param name="sender">The sender of the event.</param>
		/// <param name="e">The event arguments.</param>
		private void checkEditTriangles_CheckedChanged(object sender, EventArgs e)
		{
			// Triangles and breaklines can be unchecked alone even while points stays checked. The
			// points rule applies only at the moment points becomes checked.
			SetSelectModes();
		}

		/// <summary>
		/// This method is triggered when the "checkEditBreaklines" checkbox is checked or unchecked.
		/// It sets the corresponding select modes.
		/// </summary>
		/// <param name="sender">The sender of the event.</param>
		/// <param name="e">The event arguments.</param>
		private void checkEditBreaklines_CheckedChanged(object sender, EventArgs e)
		{
			SetSelectModes();
		}

		/// <summary>
		/// This method sets the select modes for the RemoveTool class.
		/// </summary>
		private void SetSelectModes()
		{
			// Argument order is points, breaklines, triangles, inside. The outside box is not
			// passed; the tool sees only the inside flag, which is false only when outside is
			// checked.
			RemoveTool.SetSelectionModes(checkEditPoints.Checked, checkEditBreaklines.Checked, checkEditTriangles.Checked, checkEditDeleteInside.Checked);

		}

		/// <summary>
		/// This method initializes the xctrleasyDGMLoeschenMitPolygon control and sets the select modes.
		/// </summary>
		public void Init()
		{
			// With the designer defaults this sends points false, breaklines false, triangles
			// true, inside true. The designer sets those values before it attaches the
			// CheckedChanged handlers, so no handler has run before this call.
			SetSelectModes();
		}

		/// <summary>
		/// This method is triggered when the current horizon is selected in the DGM module.
		/// It loads the current horizon and updates the text displayed in the textEditHorizon control.
		/// </summary>
		/// <param name="objSender">The object that triggered the event.</param>
		/// <param name="e">The event arguments.</param>
		public void SelectHorizonEvent(object objSender, EventArgs e)
		{
			// Matches EventHandler so it can be attached to SecondSelectHorizonEvent. It ignores
			// its arguments and reads the current horizon itself.
			LoadCurrentHorizon();
		}

		/// <summary>
		/// This method loads the current horizon and updates the text displayed in the textEditHorizon control.
		/// It also sets the horizon for the RemoveTool class.
		/// </summary>
		private void LoadCurrentHorizon()
		{
			dgmHorizon horizon = dgmModuleUI._Instance.CurrentHorizon;
			// When no horizon is current, the text box and the tool both keep the previous
			// horizon. Nothing is cleared.
			if (horizon != null)
			{
				textEditHorizon.Text = horizon.CreateDisplayName();
				RemoveTool.SetHorizon(horizon);
			}
		}

		/// <summary>
		/// This method is triggered when the xctrleasyDGMLoeschenMitPolygon control is loaded.
		/// It initializes the control and sets the select modes.
		/// </summary>
		/// <param name="sender">The sender of the event.</param>
		/// <param name="e">The event arguments.</param>
		private void xctrleasyDGMLoeschenMitPolygon_Load(object sender, EventArgs e)
		{
			// Load is raised before the control first becomes visible, so the tool receives the
			// initial modes before the user can press any button.
			Init();
		}

		/// <summary>
		/// This method is triggered when the "simpleButtonRegenEdges" button is clicked.
		/// It calls the "RegenerateEdges" method of the "RemoveTool" class.
		/// </summary>
		/// <param name="sender">The sender of the event.</param>
		/// <param name="e">The event arguments.</param>
		private void simpleButtonRegenEdges_Click(object sender, EventArgs e)
		{
			RemoveTool.RegenerateEdges();
		}

		/// <summary>
		/// This method is triggered when the "simpleButtonADDMANUAL" button is clicked.
		/// It calls the "AddTriangleManual" method of the "RemoveTool" class.
		/// </summary>
		/// <param name="sender">The sender of the event.</param>
		/// <param name="e">The event arguments.</param>
		private void simpleButtonADDMANUAL_Click(object sender, EventArgs e)
		{
			RemoveTool.AddTriangleManual();
		}

		/// <summary>
		/// This method is triggered when the "simpleButtonREMOVEMANUAL" button is clicked.
		/// It calls the "RemoveTriangleManual" method of the "RemoveTool" class.
		/// </summary>
		/// <param name="sender">The sender of the event.</param>
		/// <param name="e">The event arguments.</param>
		private void simpleButtonREMOVEMANUAL_Click(object sender, EventArgs e)
		{
			RemoveTool.RemoveTriangleManual();
		}
		/// <summary>
		/// This method is called to prepare the control for a dock panel.
		/// It loads the current horizon and adds the SelectHorizonEvent to the dgmModuleUI instance.
		/// </summary>
		public void IPrepareControlForDockPanel()
		{
			// Loading first shows the current horizon at once instead of waiting for the next
			// selection event.
			LoadCurrentHorizon();
			// While subscribed, dgmModuleUI._Instance holds a reference to this control until
			// ICallControlEventFormClose removes the handler.
			dgmModuleUI._Instance.SecondSelectHorizonEvent += new EventHandler(SelectHorizonEvent);
		}

		/// <summary>
		/// This method is called when the control is closed.
		/// It removes the SelectHorizonEvent from the dgmModuleUI instance.
		/// </summary>
		public void ICallControlEventFormClose()
		{
			// A newly created delegate removes the earlier one, because delegates with the same
			// target and method compare equal.
			dgmModuleUI._Instance.SecondSelectHorizonEvent -= new EventHandler(SelectHorizonEvent);
		}

		/// <summary>
		/// This method is triggered when the "simpleButtonClose" button is clicked.
		/// It clears the dock panel.
		/// </summary>
		/// <param name="sender">The sender of the event.</param>
		/// <param name="e">The event arguments.</param>
		private void simpleButtonClose_Click(object sender, EventArgs e)
		{
			MainForm._Instance.ClearDockPanel(false);
		}

		/// <summary>
   /// Clean up any resources being used.
   /// </summary>
   /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			// components is released only on an explicit Dispose, not from a finalizer.
			// base.Dispose then disposes layoutControl1 and the child controls added in
			// InitializeComponent.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Designer generated code

		/// <summary>
		/// Designer support - do not modify the content of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            simpleButtonClose = new DevExpress.XtraEditors.SimpleButton();
            textEditHorizon = new DevExpress.XtraEditors.TextEdit();
            butSelect = new DevExpress.XtraEditors.SimpleButton();
            simpleButtonRegenEdges = new DevExpress.XtraEditors.SimpleButton();
            simpleButtonUndo = new DevExpress.XtraEditors.SimpleButton();
            simpleButtonDelete = new DevExpress.XtraEditors.SimpleButton();
            checkEditBreaklines = new DevExpress.XtraEditors.CheckEdit();
            checkEditTriangles = new DevExpress.XtraEditors.CheckEdit();
            checkEditPoints = new DevExpress.XtraEditors.CheckEdit();
            checkEditDeleteOutside = new DevExpress.XtraEditors.CheckEdit();
            checkEditDeleteInside = new DevExpress.XtraEditors.CheckEdit();
            simpleButtonPickPolygon = new DevExpress.XtraEditors.SimpleButton();
            layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            lc_simpleButtonPickPolygon = new DevExpress.XtraLayout.LayoutControlItem();
            lc_checkEditDeleteInside = new DevExpress.XtraLayout.LayoutControlItem();
            emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            lc_checkEditDeleteOutside = new DevExpress.XtraLayout.LayoutControlItem();
            lc_simpleButtonDelete = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlGroup2 = new DevExpress.XtraLayout.LayoutControlGroup();
            lc_checkEditPoints = new DevExpress.XtraLayout.LayoutControlItem();
            lc_checkEditBreaklines = new DevExpress.XtraLayout.LayoutControlItem();
            lc_checkEditTriangles = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItemHorizon = new DevExpress.XtraLayout.LayoutControlItem();
            emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
            layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            emptySpaceItem3 = new DevExpress.XtraLayout.EmptySpaceItem();
            ((System.ComponentModel.ISupportInitialize)layoutControl1).BeginInit();
            ((System.Windows.Forms.Control)layoutControl1).SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)textEditHorizon.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)checkEditBreaklines.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)checkEditTriangles.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)checkEditPoints.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)checkEditDeleteOutside.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)checkEditDeleteInside.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlGroup1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)lc_simpleButtonPickPolygon).BeginInit();
            ((System.ComponentModel.ISupportInitialize)lc_checkEditDeleteInside).BeginInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItem1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)lc_checkEditDeleteOutside).BeginInit();
            ((System.ComponentModel.ISupportInitialize)lc_simpleButtonDelete).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlGroup2).BeginInit();
            ((System.ComponentModel.ISupportInitialize)lc_checkEditPoints).BeginInit();
            ((System.ComponentModel.ISupportInitialize)lc_checkEditBreaklines).BeginInit();
            ((System.ComponentModel.ISupportInitialize)lc_checkEditTriangles).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem2).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem3).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItemHorizon).BeginInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItem2).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem4).BeginInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItem3).BeginInit();
            SuspendLayout();
            // 
            // layoutControl1
            // 
            layoutControl1.AllowCustomization = false;
            ((System.Windows.Forms.Control)layoutControl1).Controls.Add((System.Windows.Forms.Control)(object)simpleButtonClose);
            ((System.Windows.Forms.Control)layoutControl1).Controls.Add((System.Windows.Forms.Control)(object)textEditHorizon);
            ((System.Windows.Forms.Control)layoutControl1).Controls.Add((System.Windows.Forms.Control)(object)butSelect);
            ((System.Windows.Forms.Control)layoutControl1).Controls.Add((System.Windows.Forms.Control)(object)simpleButtonRegenEdges);
            ((System.Windows.Forms.Control)layoutControl1).Controls.Add((System.Windows.Forms.Control)(object)simpleButtonUndo);
            ((System.Windows.Forms.Control)layoutControl1).Controls.Add((System.Windows.Forms.Control)(object)simpleButtonDelete);
            ((System.Windows.Forms.Control)layoutControl1).Controls.Add((System.Windows.Forms.Control)(object)checkEditBreaklines);
            ((System.Windows.Forms.Control)layoutControl1).Controls.Add((System.Windows.Forms.Control)(object)checkEditTriangles);
            ((System.Windows.Forms.Control)layoutControl1).Controls.Add((System.Windows.Forms.Control)(object)checkEditPoints);
            ((System.Windows.Forms.Control)layoutControl1).Controls.Add((System.Windows.Forms.Control)(object)checkEditDeleteOutside);
            ((System.Windows.Forms.Control)layoutControl1).Controls.Add((System.Windows.Forms.Control)(object)checkEditDeleteInside);
            ((System.Windows.Forms.Control)layoutControl1).Controls.Add((System.Windows.Forms.Control)(object)simpleButtonPickPolygon);
            ((System.Windows.Forms.Control)layoutControl1).Dock = System.Windows.Forms.DockStyle.Fill;
            ((System.Windows.Forms.Control)layoutControl1).Location = new System.Drawing.Point(0, 0);
            ((System.Windows.Forms.Control)layoutControl1).Margin = new System.Windows.Forms.Padding(4, 6, 4, 6);
            ((System.Windows.Forms.Control)layoutControl1).Name = "layoutControl1";
            layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(693, 195, 812, 500);
            layoutControl1.Root = layoutControlGroup1;
            ((System.Windows.Forms.Control)layoutControl1).Size = new System.Drawing.Size(501, 822);
            ((System.Windows.Forms.Control)layoutControl1).TabIndex = 0;
            ((System.Windows.Forms.Control)layoutControl1).Text = "layoutControl1";
            // 
            // simpleButtonClose
            // 
            ((System.Windows.Forms.Control)simpleButtonClose).Location = new System.Drawing.Point(23, 507);
            ((System.Windows.Forms.Control)simpleButtonClose).Margin = new System.Windows.Forms.Padding(4, 6, 4, 6);
            ((System.Windows.Forms.Control)simpleButtonClose).Name = "simpleButtonClose";
            ((System.Windows.Forms.Control)simpleButtonClose).Size = new System.Drawing.Size(455, 34);
            simpleButtonClose.StyleController = layoutControl1;
            ((System.Windows.Forms.Control)simpleButtonClose).TabIndex = 16;
            ((System.Windows.Forms.Control)simpleButtonClose).Text = "Schließen";
            ((System.Windows.Forms.Control)simpleButtonClose).Click += new System.EventHandler(simpleButtonClose_Click);
            // 
            // textEditHorizon
            // 
            ((System.Windows.Forms.Control)textEditHorizon).Enabled = false;
            ((System.Windows.Forms.Control)textEditHorizon).Location = new System.Drawing.Point(251, 31);
            ((System.Windows.Forms.Control)textEditHorizon).Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            ((System.Windows.Forms.Control)textEditHorizon).Name = "textEditHorizon";
            textEditHorizon.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 9f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (byte)0);
            textEditHorizon.Properties.Appearance.Options.UseFont = true;
            ((System.Windows.Forms.Control)textEditHorizon).Size = new System.Drawing.Size(346, 45);
            textEditHorizon.StyleController = layoutControl1;
            ((System.Windows.Forms.Control)textEditHorizon).TabIndex = 15;
            // 
            // butSelect
            // 
            ((System.Windows.Forms.Control)butSelect).Location = new System.Drawing.Point(254, 87);
            ((System.Windows.Forms.Control)butSelect).Margin = new System.Windows.Forms.Padding(4, 6, 4, 6);
            ((System.Windows.Forms.Control)butSelect).Name = "butSelect";
            ((System.Windows.Forms.Control)butSelect).Size = new System.Drawing.Size(224, 40);
            butSelect.StyleController = layoutControl1;
            ((System.Windows.Forms.Control)butSelect).TabIndex = 14;
            ((System.Windows.Forms.Control)butSelect).Text = "Auswählen";
            ((System.Windows.Forms.Control)butSelect).Click += new System.EventHandler(butSelect_Click);
            // 
            // simpleButtonRegenEdges
            // 
            ((System.Windows.Forms.Control)simpleButtonRegenEdges).Location = new System.Drawing.Point(23, 447);
            ((System.Windows.Forms.Control)simpleButtonRegenEdges).Margin = new System.Windows.Forms.Padding(4, 6, 4, 6);
            ((System.Windows.Forms.Control)simpleButtonRegenEdges).Name = "simpleButtonRegenEdges";
            ((System.Windows.Forms.Control)simpleButtonRegenEdges).Size = new System.Drawing.Size(455, 34);
            simpleButtonRegenEdges.StyleController = layoutControl1;
            ((System.Windows.Forms.Control)simpleButtonRegenEdges).TabIndex = 13;
            ((System.Windows.Forms.Control)simpleButtonRegenEdges).Text = "Kanten neu generieren";
            ((System.Windows.Forms.Control)simpleButtonRegenEdges).Click += new System.EventHandler(simpleButtonRegenEdges_Click);
            // 
            // simpleButtonUndo
            // 
            ((System.Windows.Forms.Control)simpleButtonUndo).Location = new System.Drawing.Point(23, 403);
            ((System.Windows.Forms.Control)simpleButtonUndo).Margin = new System.Windows.Forms.Padding(4, 6, 4, 6);
            ((System.Windows.Forms.Control)simpleButtonUndo).Name = "simpleButtonUndo";
            ((System.Windows.Forms.Control)simpleButtonUndo).Size = new System.Drawing.Size(455, 34);
            simpleButtonUndo.StyleController = layoutControl1;
            ((System.Windows.Forms.Control)simpleButtonUndo).TabIndex = 12;
            ((System.Windows.Forms.Control)simpleButtonUndo).Text = "Undo";
            ((System.Windows.Forms.Control)simpleButtonUndo).Click += new System.EventHandler(simpleButtonUndo_Click);
            // 
            // simpleButtonDelete
            // 
            ((System.Windows.Forms.Control)simpleButtonDelete).Location = new System.Drawing.Point(23, 353);
            ((System.Windows.Forms.Control)simpleButtonDelete).Margin = new System.Windows.Forms.Padding(4, 6, 4, 6);
            ((System.Windows.Forms.Control)simpleButtonDelete).Name = "simpleButtonDelete";
            ((System.Windows.Forms.Control)simpleButtonDelete).Size = new System.Drawing.Size(455, 40);
            simpleButtonDelete.StyleController = layoutControl1;
            ((System.Windows.Forms.Control)simpleButtonDelete).TabIndex = 11;
            ((System.Windows.Forms.Control)simpleButtonDelete).Text = "Löschen";
            ((System.Windows.Forms.Control)simpleButtonDelete).Click += new System.EventHandler(simpleButtonDelete_Click);
            // 
            // checkEditBreaklines
            // 
            ((System.Windows.Forms.Control)checkEditBreaklines).Location = new System.Drawing.Point(45, 240);
            ((System.Windows.Forms.Control)checkEditBreaklines).Margin = new System.Windows.Forms.Padding(4, 6, 4, 6);
            ((System.Windows.Forms.Control)checkEditBreaklines).Name = "checkEditBreaklines";
            checkEditBreaklines.Properties.Caption = "Bruchkanten";
            ((System.Windows.Forms.Control)checkEditBreaklines).Size = new System.Drawing.Size(411, 29);
            checkEditBreaklines.StyleController = layoutControl1;
            ((System.Windows.Forms.Control)checkEditBreaklines).TabIndex = 10;
            checkEditBreaklines.CheckedChanged += new System.EventHandler(checkEditBreaklines_CheckedChanged);
            // 
            // checkEditTriangles
            // 
            checkEditTriangles.EditValue = true;
            ((System.Windows.Forms.Control)checkEditTriangles).Location = new System.Drawing.Point(255, 196);
            ((System.Windows.Forms.Control)checkEditTriangles).Margin = new System.Windows.Forms.Padding(4, 6, 4, 6);
            ((System.Windows.Forms.Control)checkEditTriangles).Name = "checkEditTriangles";
            checkEditTriangles.Properties.Caption = "Dreiecke";
            ((System.Windows.Forms.Control)checkEditTriangles).Size = new System.Drawing.Size(201, 29);
            checkEditTriangles.StyleController = layoutControl1;
            ((System.Windows.Forms.Control)checkEditTriangles).TabIndex = 9;
            checkEditTriangles.CheckedChanged += new System.EventHandler(checkEditTriangles_CheckedChanged);
            // 
            // checkEditPoints
            // 
            ((System.Windows.Forms.Control)checkEditPoints).Location = new System.Drawing.Point(45, 196);
            ((System.Windows.Forms.Control)checkEditPoints).Margin = new System.Windows.Forms.Padding(4, 6, 4, 6);
            ((System.Windows.Forms.Control)checkEditPoints).Name = "checkEditPoints";
            checkEditPoints.Properties.Caption = "Punkte";
            ((System.Windows.Forms.Control)checkEditPoints).Size = new System.Drawing.Size(202, 29);
            checkEditPoints.StyleController = layoutControl1;
            ((System.Windows.Forms.Control)checkEditPoints).TabIndex = 8;
            checkEditPoints.CheckedChanged += new System.EventHandler(checkEditPoints_CheckedChanged);
            // 
            // checkEditDeleteOutside
            // 
            ((System.Windows.Forms.Control)checkEditDeleteOutside).Location = new System.Drawing.Point(255, 309);
            ((System.Windows.Forms.Control)checkEditDeleteOutside).Margin = new System.Windows.Forms.Padding(4, 6, 4, 6);
            ((System.Windows.Forms.Control)checkEditDeleteOutside).Name = "checkEditDeleteOutside";
            checkEditDeleteOutside.Properties.Caption = "außerhalb löschen";
            checkEditDeleteOutside.Properties.CheckStyle = CheckStyles.Radio;
            ((System.Windows.Forms.Control)checkEditDeleteOutside).Size = new System.Drawing.Size(223, 29);
            checkEditDeleteOutside.StyleController = layoutControl1;
            ((System.Windows.Forms.Control)checkEditDeleteOutside).TabIndex = 7;
            checkEditDeleteOutside.CheckedChanged += new System.EventHandler(checkEditDeleteOutside_CheckedChanged);
            // 
            // checkEditDeleteInside
            // 
            checkEditDeleteInside.EditValue = true;
            ((System.Windows.Forms.Control)checkEditDeleteInside).Location = new System.Drawing.Point(23, 309);
            ((System.Windows.Forms.Control)checkEditDeleteInside).Margin = new System.Windows.Forms.Padding(4, 6, 4, 6);
            ((System.Windows.Forms.Control)checkEditDeleteInside).Name = "checkEditDeleteInside";
            checkEditDeleteInside.Properties.Caption = "innerhalb löschen";
            checkEditDeleteInside.Properties.CheckStyle = CheckStyles.Radio;
            ((System.Windows.Forms.Control)checkEditDeleteInside).Size = new System.Drawing.Size(224, 29);
            checkEditDeleteInside.StyleController = layoutControl1;
            ((System.Windows.Forms.Control)checkEditDeleteInside).TabIndex = 6;
            checkEditDeleteInside.CheckedChanged += new System.EventHandler(checkEditDeleteInside_CheckedChanged);
            // 
            // simpleButtonPickPolygon
            // 
            ((System.Windows.Forms.Control)simpleButtonPickPolygon).Location = new System.Drawing.Point(23, 87);
            ((System.Windows.Forms.Control)simpleButtonPickPolygon).Margin = new System.Windows.Forms.Padding(4, 6, 4, 6);
            ((System.Windows.Forms.Control)simpleButtonPickPolygon).Name = "simpleButtonPickPolygon";
            ((System.Windows.Forms.Control)simpleButtonPickPolygon).Size = new System.Drawing.Size(223, 40);
            simpleButtonPickPolygon.StyleController = layoutControl1;
            ((System.Windows.Forms.Control)simpleButtonPickPolygon).TabIndex = 4;
            ((System.Windows.Forms.Control)simpleButtonPickPolygon).Text = "Polygon wählen";
            ((System.Windows.Forms.Control)simpleButtonPickPolygon).Click += new System.EventHandler(simpleButtonPickPolygon_Click);
            // 
            // layoutControlGroup1
            // 
            ((DevExpress.XtraLayout.BaseLayoutItem)layoutControlGroup1).CustomizationFormText = "layoutControlGroup1";
            ((DevExpress.XtraLayout.LayoutGroup)layoutControlGroup1).EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            ((DevExpress.XtraLayout.LayoutGroup)layoutControlGroup1).GroupBordersVisible = false;
            layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { lc_simpleButtonPickPolygon, lc_checkEditDeleteInside, emptySpaceItem1, lc_checkEditDeleteOutside, lc_simpleButtonDelete, (DevExpress.XtraLayout.BaseLayoutItem)layoutControlGroup2, layoutControlItem1, layoutControlItem2, layoutControlItem3, layoutControlItemHorizon, emptySpaceItem2, layoutControlItem4, emptySpaceItem3 });
            ((DevExpress.XtraLayout.BaseLayoutItem)layoutControlGroup1).Name = "Root";
            ((DevExpress.XtraLayout.BaseLayoutItem)layoutControlGroup1).Size = new System.Drawing.Size(501, 822);
            ((DevExpress.XtraLayout.BaseLayoutItem)layoutControlGroup1).TextVisible = false;
            // 
            // lc_simpleButtonPickPolygon
            // 
            lc_simpleButtonPickPolygon.Control = (System.Windows.Forms.Control)(object)simpleButtonPickPolygon;
            ((DevExpress.XtraLayout.BaseLayoutItem)lc_simpleButtonPickPolygon).CustomizationFormText = "layoutControlItem1";
            ((DevExpress.XtraLayout.BaseLayoutItem)lc_simpleButtonPickPolygon).Location = new System.Drawing.Point(0, 62);
            ((DevExpress.XtraLayout.BaseLayoutItem)lc_simpleButtonPickPolygon).MaxSize = new System.Drawing.Size(0, 50);
            ((DevExpress.XtraLayout.BaseLayoutItem)lc_simpleButtonPickPolygon).MinSize = new System.Drawing.Size(139, 50);
            ((DevExpress.XtraLayout.BaseLayoutItem)lc_simpleButtonPickPolygon).Name = "lc_simpleButtonPickPolygon";
            ((DevExpress.XtraLayout.BaseLayoutItem)lc_simpleButtonPickPolygon).Size = new System.Drawing.Size(231, 50);
            lc_simpleButtonPickPolygon.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            ((DevExpress.XtraLayout.BaseLayoutItem)lc_simpleButtonPickPolygon).TextSize = new System.Drawing.Size(0, 0);
            ((DevExpress.XtraLayout.BaseLayoutItem)lc_simpleButtonPickPolygon).TextVisible = false;
            // 
            // lc_checkEditDeleteInside
            // 
            lc_checkEditDeleteInside.Control = (System.Windows.Forms.Control)(object)checkEditDeleteInside;
            ((DevExpress.XtraLayout.BaseLayoutItem)lc_checkEditDeleteInside).CustomizationFormText = "layoutControlItem2";
            ((DevExpress.XtraLayout.BaseLayoutItem)lc_checkEditDeleteInside).Location = new System.Drawing.Point(0, 284);
            ((DevExpress.XtraLayout.BaseLayoutItem)lc_checkEditDeleteInside).MaxSize = new System.Drawing.Size(0, 44);
            ((DevExpress.XtraLayout.BaseLayoutItem)lc_checkEditDeleteInside).MinSize = new System.Drawing.Size(173, 44);
            ((DevExpress.XtraLayout.BaseLayoutItem)lc_checkEditDeleteInside).Name = "lc_checkEditDeleteInside";
            ((DevExpress.XtraLayout.BaseLayoutItem)lc_checkEditDeleteInside).Size = new System.Drawing.Size(232, 44);
            lc_checkEditDeleteInside.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            ((DevExpress.XtraLayout.BaseLayoutItem)lc_checkEditDeleteInside).TextSize = new System.Drawing.Size(0, 0);
            ((DevExpress.XtraLayout.BaseLayoutItem)lc_checkEditDeleteInside).TextVisible = false;
            // 
            // emptySpaceItem1
            // 
            ((DevExpress.XtraLayout.LayoutControlItem)emptySpaceItem1).AllowHotTrack = false;
            ((DevExpress.XtraLayout.BaseLayoutItem)emptySpaceItem1).CustomizationFormText = "emptySpaceItem1";
            ((DevExpress.XtraLayout.BaseLayoutItem)emptySpaceItem1).Location = new System.Drawing.Point(0, 526);
            ((DevExpress.XtraLayout.BaseLayoutItem)emptySpaceItem1).MinSize = new System.Drawing.Size(173, 2);
            ((DevExpress.XtraLayout.BaseLayoutItem)emptySpaceItem1).Name = "emptySpaceItem1";
            ((DevExpress.XtraLayout.BaseLayoutItem)emptySpaceItem1).Size = new System.Drawing.Size(463, 256);
            ((DevExpress.XtraLayout.LayoutControlItem)emptySpaceItem1).SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            ((DevExpress.XtraLayout.BaseLayoutItem)emptySpaceItem1).TextSize = new System.Drawing.Size(0, 0);
            // 
            // lc_checkEditDeleteOutside
            // 
            lc_checkEditDeleteOutside.Control = (System.Windows.Forms.Control)(object)checkEditDeleteOutside;
            ((DevExpress.XtraLayout.BaseLayoutItem)lc_checkEditDeleteOutside).CustomizationFormText = "layoutControlItem16";
            ((DevExpress.XtraLayout.BaseLayoutItem)lc_checkEditDeleteOutside).Location = new System.Drawing.Point(232, 284);
            ((DevExpress.XtraLayout.BaseLayoutItem)lc_checkEditDeleteOutside).MaxSize = new System.Drawing.Size(0, 44);
            ((DevExpress.XtraLayout.BaseLayoutItem)lc_checkEditDeleteOutside).MinSize = new System.Drawing.Size(187, 44);
            ((DevExpress.XtraLayout.BaseLayoutItem)lc_checkEditDeleteOutside).Name = "lc_checkEditDeleteOutside";
            ((DevExpress.XtraLayout.BaseLayoutItem)lc_checkEditDeleteOutside).Size = new System.Drawing.Size(231, 44);
            lc_checkEditDeleteOutside.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            ((DevExpress.XtraLayout.BaseLayoutItem)lc_checkEditDeleteOutside).TextSize = new System.Drawing.Size(0, 0);
            ((DevExpress.XtraLayout.BaseLayoutItem)lc_checkEditDeleteOutside).TextVisible = false;
            // 
            // lc_simpleButtonDelete
            // 
            lc_simpleButtonDelete.Control = (System.Windows.Forms.Control)(object)simpleButtonDelete;
            ((DevExpress.XtraLayout.BaseLayoutItem)lc_simpleButtonDelete).CustomizationFormText = "layoutControlItem26";
            ((DevExpress.XtraLayout.BaseLayoutItem)lc_simpleButtonDelete).Location = new System.Drawing.Point(0, 328);
            ((DevExpress.XtraLayout.BaseLayoutItem)lc_simpleButtonDelete).MaxSize = new System.Drawing.Size(0, 50);
            ((DevExpress.XtraLayout.BaseLayoutItem)lc_simpleButtonDelete).MinSize = new System.Drawing.Size(81, 50);
            ((DevExpress.XtraLayout.BaseLayoutItem)lc_simpleButtonDelete).Name = "lc_simpleButtonDelete";
            ((DevExpress.XtraLayout.BaseLayoutItem)lc_simpleButtonDelete).Size = new System.Drawing.Size(463, 50);
            lc_simpleButtonDelete.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            ((DevExpress.XtraLayout.BaseLayoutItem)lc_simpleButtonDelete).TextSize = new System.Drawing.Size(0, 0);
            ((DevExpress.XtraLayout.BaseLayoutItem)lc_simpleButtonDelete).TextVisible = false;
            // 
            // layoutControlGroup2
            // 
            ((DevExpress.XtraLayout.BaseLayoutItem)layoutControlGroup2).CustomizationFormText = "layoutControlGroup2";
            layoutControlGroup2.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { lc_checkEditPoints, lc_checkEditBreaklines, lc_checkEditTriangles });
            ((DevExpress.XtraLayout.BaseLayoutItem)layoutControlGroup2).Location = new System.Drawing.Point(0, 112);
            ((DevExpress.XtraLayout.BaseLayoutItem)layoutControlGroup2).Name = "layoutControlGroup2";
            ((DevExpress.XtraLayout.BaseLayoutItem)layoutControlGroup2).Size = new System.Drawing.Size(463, 172);
            ((DevExpress.XtraLayout.BaseLayoutItem)layoutControlGroup2).Text = "layoutControlGroup2";
            // 
            // lc_checkEditPoints
            // 
            lc_checkEditPoints.Control = (System.Windows.Forms.Control)(object)checkEditPoints;
            ((DevExpress.XtraLayout.BaseLayoutItem)lc_checkEditPoints).CustomizationFormText = "layoutControlItem5";
            ((DevExpress.XtraLayout.BaseLayoutItem)lc_checkEditPoints).Location = new System.Drawing.Point(0, 0);
            ((DevExpress.XtraLayout.BaseLayoutItem)lc_checkEditPoints).MaxSize = new System.Drawing.Size(0, 44);
            ((DevExpress.XtraLayout.BaseLayoutItem)lc_checkEditPoints).MinSize = new System.Drawing.Size(100, 44);
            ((DevExpress.XtraLayout.BaseLayoutItem)lc_checkEditPoints).Name = "lc_checkEditPoints";
            ((DevExpress.XtraLayout.BaseLayoutItem)lc_checkEditPoints).Size = new System.Drawing.Size(210, 44);
            lc_checkEditPoints.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            ((DevExpress.XtraLayout.BaseLayoutItem)lc_checkEditPoints).TextSize = new System.Drawing.Size(0, 0);
            ((DevExpress.XtraLayout.BaseLayoutItem)lc_checkEditPoints).TextVisible = false;
            // 
            // lc_checkEditBreaklines
            // 
            lc_checkEditBreaklines.Control = (System.Windows.Forms.Control)(object)checkEditBreaklines;
            ((DevExpress.XtraLayout.BaseLayoutItem)lc_checkEditBreaklines).CustomizationFormText = "layoutControlItem24";
            ((DevExpress.XtraLayout.BaseLayoutItem)lc_checkEditBreaklines).Location = new System.Drawing.Point(0, 44);
            ((DevExpress.XtraLayout.BaseLayoutItem)lc_checkEditBreaklines).MaxSize = new System.Drawing.Size(0, 44);
            ((DevExpress.XtraLayout.BaseLayoutItem)lc_checkEditBreaklines).MinSize = new System.Drawing.Size(144, 44);
            ((DevExpress.XtraLayout.BaseLayoutItem)lc_checkEditBreaklines).Name = "lc_checkEditBreaklines";
            ((DevExpress.XtraLayout.BaseLayoutItem)lc_checkEditBreaklines).Size = new System.Drawing.Size(419, 44);
            lc_checkEditBreaklines.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            ((DevExpress.XtraLayout.BaseLayoutItem)lc_checkEditBreaklines).TextSize = new System.Drawing.Size(0, 0);
            ((DevExpress.XtraLayout.BaseLayoutItem)lc_checkEditBreaklines).TextVisible = false;
            // 
            // lc_checkEditTriangles
            // 
            lc_checkEditTriangles.Control = (System.Windows.Forms.Control)(object)checkEditTriangles;
            ((DevExpress.XtraLayout.BaseLayoutItem)lc_checkEditTriangles).CustomizationFormText = "layoutControlItem22";
            ((DevExpress.XtraLayout.BaseLayoutItem)lc_checkEditTriangles).Location = new System.Drawing.Point(210, 0);
            ((DevExpress.XtraLayout.BaseLayoutItem)lc_checkEditTriangles).MaxSize = new System.Drawing.Size(0, 44);
            ((DevExpress.XtraLayout.BaseLayoutItem)lc_checkEditTriangles).MinSize = new System.Drawing.Size(113, 44);
            ((DevExpress.XtraLayout.BaseLayoutItem)lc_checkEditTriangles).Name = "lc_checkEditTriangles";
            ((DevExpress.XtraLayout.BaseLayoutItem)lc_checkEditTriangles).Size = new System.Drawing.Size(209, 44);
            lc_checkEditTriangles.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            ((DevExpress.XtraLayout.BaseLayoutItem)lc_checkEditTriangles).TextSize = new System.Drawing.Size(0, 0);
            ((DevExpress.XtraLayout.BaseLayoutItem)lc_checkEditTriangles).TextVisible = false;
            // 
            // layoutControlItem1
            // 
            layoutControlItem1.Control = (System.Windows.Forms.Control)(object)simpleButtonUndo;
            ((DevExpress.XtraLayout.BaseLayoutItem)layoutControlItem1).CustomizationFormText = "layoutControlItem1";
            ((DevExpress.XtraLayout.BaseLayoutItem)layoutControlItem1).Location = new System.Drawing.Point(0, 378);
            ((DevExpress.XtraLayout.BaseLayoutItem)layoutControlItem1).MaxSize = new System.Drawing.Size(0, 44);
            ((DevExpress.XtraLayout.BaseLayoutItem)layoutControlItem1).MinSize = new System.Drawing.Size(201, 44);
            ((DevExpress.XtraLayout.BaseLayoutItem)layoutControlItem1).Name = "layoutControlItem1";
            ((DevExpress.XtraLayout.BaseLayoutItem)layoutControlItem1).Size = new System.Drawing.Size(463, 44);
            layoutControlItem1.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            ((DevExpress.XtraLayout.BaseLayoutItem)layoutControlItem1).TextSize = new System.Drawing.Size(0, 0);
            ((DevExpress.XtraLayout.BaseLayoutItem)layoutControlItem1).TextVisible = false;
            // 
            // layoutControlItem2
            // 
            layoutControlItem2.Control = (System.Windows.Forms.Control)(object)simpleButtonRegenEdges;
            ((DevExpress.XtraLayout.BaseLayoutItem)layoutControlItem2).CustomizationFormText = "layoutControlItem26";
            ((DevExpress.XtraLayout.BaseLayoutItem)layoutControlItem2).Location = new System.Drawing.Point(0, 422);
            ((DevExpress.XtraLayout.BaseLayoutItem)layoutControlItem2).MaxSize = new System.Drawing.Size(0, 44);
            ((DevExpress.XtraLayout.BaseLayoutItem)layoutControlItem2).MinSize = new System.Drawing.Size(217, 44);
            ((DevExpress.XtraLayout.BaseLayoutItem)layoutControlItem2).Name = "layoutControlItem26";
            ((DevExpress.XtraLayout.BaseLayoutItem)layoutControlItem2).Size = new System.Drawing.Size(463, 44);
            layoutControlItem2.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            ((DevExpress.XtraLayout.BaseLayoutItem)layoutControlItem2).TextSize = new System.Drawing.Size(0, 0);
            ((DevExpress.XtraLayout.BaseLayoutItem)layoutControlItem2).TextVisible = false;
            // 
            // layoutControlItem3
            // 
            layoutControlItem3.Control = (System.Windows.Forms.Control)(object)butSelect;
            ((DevExpress.XtraLayout.BaseLayoutItem)layoutControlItem3).Location = new System.Drawing.Point(231, 62);
            ((DevExpress.XtraLayout.BaseLayoutItem)layoutControlItem3).MaxSize = new System.Drawing.Size(0, 50);
            ((DevExpress.XtraLayout.BaseLayoutItem)layoutControlItem3).MinSize = new System.Drawing.Size(143, 50);
            ((DevExpress.XtraLayout.BaseLayoutItem)layoutControlItem3).Name = "layoutControlItem2";
            ((DevExpress.XtraLayout.BaseLayoutItem)layoutControlItem3).Size = new System.Drawing.Size(232, 50);
            layoutControlItem3.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            ((DevExpress.XtraLayout.BaseLayoutItem)layoutControlItem3).TextSize = new System.Drawing.Size(0, 0);
            ((DevExpress.XtraLayout.BaseLayoutItem)layoutControlItem3).TextVisible = false;
            // 
            // layoutControlItemHorizon
            // 
            ((DevExpress.XtraLayout.BaseLayoutItem)layoutControlItemHorizon).AppearanceItemCaption.Font = new System.Drawing.Font("Tahoma", 9f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (byte)0);
            ((DevExpress.XtraLayout.BaseLayoutItem)layoutControlItemHorizon).AppearanceItemCaption.Options.UseFont = true;
            layoutControlItemHorizon.Control = (System.Windows.Forms.Control)(object)textEditHorizon;
            ((DevExpress.XtraLayout.BaseLayoutItem)layoutControlItemHorizon).Location = new System.Drawing.Point(0, 0);
            ((DevExpress.XtraLayout.BaseLayoutItem)layoutControlItemHorizon).Name = "layoutControlItemHorizon";
            ((DevExpress.XtraLayout.BaseLayoutItem)layoutControlItemHorizon).Size = new System.Drawing.Size(463, 46);
            ((DevExpress.XtraLayout.BaseLayoutItem)layoutControlItemHorizon).Text = "Horizont :";
            ((DevExpress.XtraLayout.BaseLayoutItem)layoutControlItemHorizon).TextSize = new System.Drawing.Size(155, 18);
            // 
            // emptySpaceItem2
            // 
            ((DevExpress.XtraLayout.LayoutControlItem)emptySpaceItem2).AllowHotTrack = false;
            ((DevExpress.XtraLayout.BaseLayoutItem)emptySpaceItem2).Location = new System.Drawing.Point(0, 46);
            ((DevExpress.XtraLayout.BaseLayoutItem)emptySpaceItem2).MaxSize = new System.Drawing.Size(0, 16);
            ((DevExpress.XtraLayout.BaseLayoutItem)emptySpaceItem2).MinSize = new System.Drawing.Size(1, 16);
            ((DevExpress.XtraLayout.BaseLayoutItem)emptySpaceItem2).Name = "emptySpaceItem2";
            ((DevExpress.XtraLayout.BaseLayoutItem)emptySpaceItem2).Size = new System.Drawing.Size(463, 16);
            ((DevExpress.XtraLayout.LayoutControlItem)emptySpaceItem2).SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            ((DevExpress.XtraLayout.BaseLayoutItem)emptySpaceItem2).TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItem4
            // 
            layoutControlItem4.Control = (System.Windows.Forms.Control)(object)simpleButtonClose;
            ((DevExpress.XtraLayout.BaseLayoutItem)layoutControlItem4).Location = new System.Drawing.Point(0, 482);
            ((DevExpress.XtraLayout.BaseLayoutItem)layoutControlItem4).MaxSize = new System.Drawing.Size(0, 44);
            ((DevExpress.XtraLayout.BaseLayoutItem)layoutControlItem4).MinSize = new System.Drawing.Size(84, 44);
            ((DevExpress.XtraLayout.BaseLayoutItem)layoutControlItem4).Name = "layoutControlItem16";
            ((DevExpress.XtraLayout.BaseLayoutItem)layoutControlItem4).Size = new System.Drawing.Size(463, 44);
            layoutControlItem4.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            ((DevExpress.XtraLayout.BaseLayoutItem)layoutControlItem4).TextSize = new System.Drawing.Size(0, 0);
            ((DevExpress.XtraLayout.BaseLayoutItem)layoutControlItem4).TextVisible = false;
            // 
            // emptySpaceItem3
            // 
            ((DevExpress.XtraLayout.LayoutControlItem)emptySpaceItem3).AllowHotTrack = false;
            ((DevExpress.XtraLayout.BaseLayoutItem)emptySpaceItem3).Location = new System.Drawing.Point(0, 466);
            ((DevExpress.XtraLayout.BaseLayoutItem)emptySpaceItem3).MaxSize = new System.Drawing.Size(0, 16);
            ((DevExpress.XtraLayout.BaseLayoutItem)emptySpaceItem3).MinSize = new System.Drawing.Size(14, 16);
            ((DevExpress.XtraLayout.BaseLayoutItem)emptySpaceItem3).Name = "emptySpaceItem3";
            ((DevExpress.XtraLayout.BaseLayoutItem)emptySpaceItem3).Size = new System.Drawing.Size(463, 16);
            ((DevExpress.XtraLayout.LayoutControlItem)emptySpaceItem3).SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            ((DevExpress.XtraLayout.BaseLayoutItem)emptySpaceItem3).TextSize = new System.Drawing.Size(0, 0);
            // 
            // xctrleasyDGMLoeschenMitPolygon
            // 
            ((DevExpress.XtraEditors.XtraUserControl)this).AutoScaleDimensions = new System.Drawing.SizeF(10f, 25f);
            ((System.Windows.Forms.UserControl)this).AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ((System.Windows.Forms.UserControl)this).Controls.Add((System.Windows.Forms.Control)(object)layoutControl1);
            ((System.Windows.Forms.UserControl)this).Margin = new System.Windows.Forms.Padding(4, 6, 4, 6);
            ((System.Windows.Forms.UserControl)this).Name = "xctrleasyDGMLoeschenMitPolygon";
            ((System.Windows.Forms.UserControl)this).Size = new System.Drawing.Size(501, 822);
            ((System.Windows.Forms.UserControl)this).Load += new System.EventHandler(xctrleasyDGMLoeschenMitPolygon_Load);
            ((System.ComponentModel.ISupportInitialize)layoutControl1).EndInit();
            ((System.Windows.Forms.Control)layoutControl1).ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)textEditHorizon.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)checkEditBreaklines.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)checkEditTriangles.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)checkEditPoints.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)checkEditDeleteOutside.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)checkEditDeleteInside.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlGroup1).EndInit();
            ((System.ComponentModel.ISupportInitialize)lc_simpleButtonPickPolygon).EndInit();
            ((System.ComponentModel.ISupportInitialize)lc_checkEditDeleteInside).EndInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItem1).EndInit();
            ((System.ComponentModel.ISupportInitialize)lc_checkEditDeleteOutside).EndInit();
            ((System.ComponentModel.ISupportInitialize)lc_simpleButtonDelete).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlGroup2).EndInit();
            ((System.ComponentModel.ISupportInitialize)lc_checkEditPoints).EndInit();
            ((System.ComponentModel.ISupportInitialize)lc_checkEditBreaklines).EndInit();
            ((System.ComponentModel.ISupportInitialize)lc_checkEditTriangles).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem1).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem2).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem3).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItemHorizon).EndInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItem2).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem4).EndInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItem3).EndInit();
            ((System.Windows.Forms.UserControl)this).ResumeLayout(false);
        }
		#endregion
	}
}
