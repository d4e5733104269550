/*
 * A user control edits IfcImportOptions in a property grid, and IfcImportOptions holds the import
 * settings with their defaults. The constructor builds the controls, fills the checked combo with
 * the IfcImportModes flags and binds a new options object to the grid. CustomRecordCellEdit puts a
 * check box on bool rows and the flag combo on the mode row. OK marks the result valid and closes
 * the host form, while Cancel only closes it. A caller reads IsValid and Options after the form
 * closes, and IsValid also needs at least one mode flag.
 */
using DevExpress.Utils;
using DevExpress.XtraTreeList;
using zendaZa.garvotor_IFC;
using solvino;
using sytaTec;
using selneVo;
using zalroRia;
using elleRix.IFC;
using elleRix.Geometry;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System.IO;
using DevExpress.XtraEditors;
using lorsaTra;



namespace lorsaTra.Basis.IFC
{
	public class xctrlIfcImportOptions : DevExpress.XtraEditors.XtraUserControl
	{
		/// <summary>
		/// The grid writes user edits directly into this instance, which Options returns.
		/// </summary>
		private IfcImportOptions _options;
		/// <summary>
		/// Only OK sets this, so closing through Cancel or the window leaves it false.
		/// </summary>
		private bool _isValid;
		private System.ComponentModel.IContainer components;

		private DevExpress.XtraLayout.LayoutControl layoutControl;
		private DevExpress.XtraVerticalGrid.PropertyGridControl propertyGridControl1;
		private DevExpress.XtraEditors.SimpleButton simpleButtonOk;
		private DevExpress.XtraEditors.SimpleButton simpleButtonCancel;
		private DevExpress.XtraLayout.LayoutControlGroup Root;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
		private DevExpress.XtraVerticalGrid.PropertyDescriptionControl propertyDescriptionControl1;
		private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
		private DevExpress.XtraEditors.Repository.RepositoryItemCheckedComboBoxEdit repositoryItemCheckedComboBoxEditModes;
		public xctrlIfcImportOptions()
		{
			InitializeComponent();
			// SetFlags lists the IfcImportModes values as checkable items, so several modes can be
			// combined.
			repositoryItemCheckedComboBoxEditModes.SetFlags(typeof(IfcImportModes));
			_isValid = false;
			_options = new IfcImportOptions();
			propertyGridControl1.SelectedObject = _options;
		}

		public IfcImportOptions Options => _options;

		/// <summary>
		/// Writes each property an import links to an element to the debug output.
		/// </summary>
		public static void HandleIfcImportLoggingForPsetLinking(ElleRixVolumeObject volume, IElleRixProperty property)
		{
			System.Diagnostics.Debug.WriteLine($"IFC {volume}: {property}");
		}

		/// <summary>
		/// Writes each element whose volume an import renders to the debug output.
		/// </summary>
		public static void HandleIfcImportLoggingForVolumeReproduction(ElleRixVolumeObject volume)
		{
			System.Diagnostics.Debug.WriteLine($"IFC {volume}");
		}
		/// <summary>
		/// Both conditions must hold, so OK pressed with every mode unticked still gives false.
		/// </summary>
		public bool IsValid => _isValid && _options.Mode != 0;

		#region Deklarationen
		private void simpleButtonOk_Click(object sender, EventArgs e)
		{
			_isValid = true;
			// The control must be hosted in a form; with no parent form this line throws
			// NullReferenceException.
			ParentForm.Close();
		}

		private void simpleButtonCancel_Click(object sender, EventArgs e)
		{
			ParentForm.Close();
		}

		private void propertyGridControl1_CustomRecordCellEdit(object sender, DevExpress.XtraVerticalGrid.Events.GetCustomRowCellEditEventArgs e)
		{
			// Rows of any other type keep the grid's default editor.
			if (e.Row.Properties.RowType == typeof(bool))
			{
				e.RepositoryItem = repositoryItemCheckEdit;
			}
			else if (e.Row.Properties.RowType == typeof(IfcImportModes))
			{
				e.RepositoryItem = repositoryItemCheckedComboBoxEditModes;
			}
		}
		#endregion

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// The grid sits on top with the description panel beneath it, bound to the grid, and OK
		/// and Cancel share the bottom row. BeginInit and SuspendLayout run before the setup and
		/// the matching EndInit and ResumeLayout after it, so nothing is laid out while half
		/// configured.
		/// </summary>
		private void InitializeComponent()
		{
			layoutControl = new DevExpress.XtraLayout.LayoutControl();
			propertyDescriptionControl1 = new DevExpress.XtraVerticalGrid.PropertyDescriptionControl();
			propertyGridControl1 = new DevExpress.XtraVerticalGrid.PropertyGridControl();
			repositoryItemCheckEdit = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
			repositoryItemCheckedComboBoxEditModes = new DevExpress.XtraEditors.Repository.RepositoryItemCheckedComboBoxEdit();
			simpleButtonOk = new DevExpress.XtraEditors.SimpleButton();
			simpleButtonCancel = new DevExpress.XtraEditors.SimpleButton();
			Root = new DevExpress.XtraLayout.LayoutControlGroup();
			layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
			layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
			layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
			layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
			((System.ComponentModel.ISupportInitialize)layoutControl).BeginInit();
			layoutControl.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)propertyGridControl1).BeginInit();
			((System.ComponentModel.ISupportInitialize)repositoryItemCheckEdit).BeginInit();
			((System.ComponentModel.ISupportInitialize)repositoryItemCheckedComboBoxEditModes).BeginInit();
			((System.ComponentModel.ISupportInitialize)Root).BeginInit();
			((System.ComponentModel.ISupportInitialize)layoutControlItem1).BeginInit();
			((System.ComponentModel.ISupportInitialize)layoutControlItem3).BeginInit();
			((System.ComponentModel.ISupportInitialize)layoutControlItem2).BeginInit();
			((System.ComponentModel.ISupportInitialize)layoutControlItem4).BeginInit();
			SuspendLayout();
			// 
			// layoutControl
			// 
			layoutControl.AllowCustomization = false;
			layoutControl.Controls.Add(propertyDescriptionControl1);
			layoutControl.Controls.Add(propertyGridControl1);
			layoutControl.Controls.Add(simpleButtonOk);
			layoutControl.Controls.Add(simpleButtonCancel);
			layoutControl.Dock = System.Windows.Forms.DockStyle.Fill;
			layoutControl.Location = new System.Drawing.Point(0, 0);
			layoutControl.Name = "layoutControl";
			layoutControl.Root = Root;
			layoutControl.Size = new System.Drawing.Size(407, 338);
			layoutControl.TabIndex = 0;
			layoutControl.Text = "layoutControl";
			// 
			// propertyDescriptionControl1
			// 
			propertyDescriptionControl1.Location = new System.Drawing.Point(12, 199);
			propertyDescriptionControl1.Name = "propertyDescriptionControl1";
			propertyDescriptionControl1.PropertyGrid = propertyGridControl1;
			propertyDescriptionControl1.Size = new System.Drawing.Size(383, 101);
			propertyDescriptionControl1.StyleController = layoutControl;
			propertyDescriptionControl1.TabIndex = 7;
			// 
			// propertyGridControl1
			// 
			propertyGridControl1.Cursor = System.Windows.Forms.Cursors.Default;
			propertyGridControl1.Location = new System.Drawing.Point(12, 12);
			propertyGridControl1.Name = "propertyGridControl1";
			propertyGridControl1.OptionsView.AllowReadOnlyRowAppearance = DevExpress.Utils.DefaultBoolean.True;
			propertyGridControl1.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] { repositoryItemCheckEdit, repositoryItemCheckedComboBoxEditModes });
			propertyGridControl1.Size = new System.Drawing.Size(383, 183);
			propertyGridControl1.TabIndex = 6;
			propertyGridControl1.CustomRecordCellEdit += propertyGridControl1_CustomRecordCellEdit;
			// 
			// repositoryItemCheckEdit
			// 
			repositoryItemCheckEdit.AutoHeight = false;
			repositoryItemCheckEdit.Name = "repositoryItemCheckEdit";
			// 
			// repositoryItemCheckedComboBoxEditModes
			// 
			repositoryItemCheckedComboBoxEditModes.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
			repositoryItemCheckedComboBoxEditModes.AutoHeight = false;
			repositoryItemCheckedComboBoxEditModes.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
			repositoryItemCheckedComboBoxEditModes.Name = "repositoryItemCheckedComboBoxEditModes";
			// 
			// simpleButtonOk
			// 
			simpleButtonOk.Location = new System.Drawing.Point(12, 304);
			simpleButtonOk.Name = "simpleButtonOk";
			simpleButtonOk.Size = new System.Drawing.Size(189, 22);
			simpleButtonOk.StyleController = layoutControl;
			simpleButtonOk.TabIndex = 5;
			simpleButtonOk.Text = "Ok";
			simpleButtonOk.Click += simpleButtonOk_Click;
			// 
			// simpleButtonCancel
			// 
			simpleButtonCancel.Location = new System.Drawing.Point(205, 304);
			simpleButtonCancel.Name = "simpleButtonCancel";
			simpleButtonCancel.Size = new System.Drawing.Size(190, 22);
			simpleButtonCancel.StyleController = layoutControl;
			simpleButtonCancel.TabIndex = 4;
			simpleButtonCancel.Text = "Cancel";
			simpleButtonCancel.Click += simpleButtonCancel_Click;
			// 
			// Root
			// 
			Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
			Root.GroupBordersVisible = false;
			Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { layoutControlItem1, layoutControlItem3, layoutControlItem2, layoutControlItem4 });
			Root.Name = "Root";
			Root.Size = new System.Drawing.Size(407, 338);
			Root.TextVisible = false;
			// 
			// layoutControlItem1
			// 
			layoutControlItem1.Control = simpleButtonCancel;
			layoutControlItem1.Location = new System.Drawing.Point(193, 292);
			layoutControlItem1.Name = "layoutControlItem1";
			layoutControlItem1.Size = new System.Drawing.Size(194, 26);
			layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
			layoutControlItem1.TextVisible = false;
			// 
			// layoutControlItem3
			// 
			layoutControlItem3.Control = propertyGridControl1;
			layoutControlItem3.Location = new System.Drawing.Point(0, 0);
			layoutControlItem3.Name = "layoutControlItem3";
			layoutControlItem3.Size = new System.Drawing.Size(387, 187);
			layoutControlItem3.TextSize = new System.Drawing.Size(0, 0);
			layoutControlItem3.TextVisible = false;
			// 
			// layoutControlItem2
			// 
			layoutControlItem2.Control = simpleButtonOk;
			layoutControlItem2.Location = new System.Drawing.Point(0, 292);
			layoutControlItem2.Name = "layoutControlItem2";
			layoutControlItem2.Size = new System.Drawing.Size(193, 26);
			layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
			layoutControlItem2.TextVisible = false;
			// 
			// layoutControlItem4
			// 
			layoutControlItem4.Control = propertyDescriptionControl1;
			layoutControlItem4.Location = new System.Drawing.Point(0, 187);
			layoutControlItem4.Name = "layoutControlItem4";
			layoutControlItem4.Size = new System.Drawing.Size(387, 105);
			layoutControlItem4.TextSize = new System.Drawing.Size(0, 0);
			layoutControlItem4.TextVisible = false;
			// 
			// xctrlIfcImportOptions
			// 
			AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			Controls.Add(layoutControl);
			Name = "xctrlIfcImportOptions";
			Size = new System.Drawing.Size(407, 338);
			((System.ComponentModel.ISupportInitialize)layoutControl).EndInit();
			layoutControl.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)propertyGridControl1).EndInit();
			((System.ComponentModel.ISupportInitialize)repositoryItemCheckEdit).EndInit();
			((System.ComponentModel.ISupportInitialize)repositoryItemCheckedComboBoxEditModes).EndInit();
			((System.ComponentModel.ISupportInitialize)Root).EndInit();
			((System.ComponentModel.ISupportInitialize)layoutControlItem1).EndInit();
			((System.ComponentModel.ISupportInitialize)layoutControlItem3).EndInit();
			((System.ComponentModel.ISupportInitialize)layoutControlItem2).EndInit();
			((System.ComponentModel.ISupportInitialize)layoutControlItem4).EndInit();
			ResumeLayout(false);

		}
	}

	public class IfcImportOptions : IIfcImportOptionsExtended
	{
		private static IfcImportOptions _default;
		public IfcImportOptions()
		{
			FetchProperties = true;
			SplitVolumesByMaterial = false;
			BypassIFCEncoding = true;
			// The method itself is stored, not a path, so each call of the delegate creates a new
			// empty temporary file and returns its name.
			BypassTempPathFactory = Path.GetTempFileName;
			MaxDeviation = 0.08;
			Mode = IfcImportModes.VolumesInStorage;
			LineGroupPrefix = "IFC_";
		}
		/// <summary>
		/// The grid shows DisplayName as the row caption and Description in the panel below it.
		/// </summary>
		[Description("Wenn diese Option gewählt ist, werden Eigenschaften aus den IFC-PropertySets interpretiert und den Volumenkörpern angehangen")]
		[DisplayName("Eigenschaften Importieren")]
		public bool FetchProperties { get; set; }
		[Description("Da IFC-Körper aus mehreren Farben bestehen, Volumenkörper allerdings nicht, können diese in mehrere Unterobjekte aufgespalten werden, um den visuellen Effekt beizubehalten. (Nicht empfohlen für berrechnungsrelevante Elemente)")]
		[DisplayName("Farben berücksichtigen")]
		public bool SplitVolumesByMaterial { get; set; }
		/// <summary>
		/// Because it is hidden and read only in the grid, it keeps 0.08 unless code changes it.
		/// </summary>
		[Description("Definiert die maximale Abweichung bei der Vektorisierung von komplexen Strukturen (momentan nicht funktionsfähig)")]
		[Browsable(false)]
		[ReadOnly(true)]
		[DisplayName("Max. Tesselation Abweichung")]
		public double MaxDeviation { get; set; }

		[Description("Bereitet die Daten vor, sodass etwaige Probleme mit Sonderzeichen und Umlauten ggf umgangen werden können (kann evtl. länger dauern)")]
		[DisplayName("UTF Präprozessor")]
		public bool BypassIFCEncoding { get; set; }

		[DisplayName("Daten")]
		[Description("Modi für verschiedene Elemente")]
		public IfcImportModes Mode { get; set; }

		[DisplayName("Gruppenpräfix")]
		[Description("Namenspräfix für Gruppe/Layer, falls Linienelemente/Texte enthalten sind")]
		public string LineGroupPrefix { get; set; }

		/// <summary>
		/// Hidden because the grid offers no editor for a delegate.
		/// </summary>
		[Browsable(false)]
		public Func<string> BypassTempPathFactory { get; set; }

		/// <summary>
		/// Created on first read and shared after that, so a change made through Default is seen by
		/// every later caller.
		/// </summary>
		public static IfcImportOptions Default => _default ?? (_default = new IfcImportOptions());

		/// <summary>
		/// Fixed to true with no setter, so callers cannot switch material fetching off.
		/// </summary>
		[Browsable(false)]
		public bool FetchMaterials => true;
	}
}
