/*
 * Edits a parallel profile-point construction of one of two kinds, ParalleleDicke or ParalleleDZ,
 * chosen through setConstructinType; the kind decides the group caption, caption image and
 * thickness label. PointControl must be assigned before the control loads, or the buttons and
 * point combos get no handlers. setConstructionVisibilityAndDatasource, changeConstructionValues
 * and the horizon change handler all use pointControl without a null check.
 * setConstructionVisibilityAndDatasource fills the combo boxes from shared singleton lists and
 * loads an existing construction of the same kind, checkForValidInput flags empty fields on a
 * DXErrorProvider, and changeConstructionValues writes the editor texts back. getHorizontComboBox
 * and setBezugsText map a clicked button back to the combo box it serves.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraEditors.DXErrorProvider.Helpers;
using System;
using System.ComponentModel;
using TallaZo;
using static TallaZo.dynamicCrossProfile;

namespace quaveNia
{
	public class XctrlParallele : DevExpress.XtraEditors.XtraUserControl, IProfileConstructionControl
	{
		/// <summary>
		/// Default kind, replaced by setConstructinType. Only ParalleleDicke is tested for
		/// captions, so any other value gets the ParalleleDZ caption and labels.
		/// </summary>
		private TallaZo.GARVOTOR_profilePointConstrType konstruktionstyp = TallaZo.GARVOTOR_profilePointConstrType.ParalleleDicke;
		/// <summary>
		/// Host editor that supplies the current construction, the profile point and the shared
		/// click and selection handlers. It stays null until PointControl is set.
		/// </summary>
		private XctrlEditPoint pointControl;

		private System.ComponentModel.IContainer components = null;
		private DevExpress.XtraLayout.LayoutControl layoutControl1;
		private DevExpress.XtraLayout.LayoutControlGroup Root;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
		private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItemParalleleDickeDicke;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem8;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem9;
		public DevExpress.XtraEditors.ComboBoxEdit comboBoxEditParalleleDickeHorizont;
		public DevExpress.XtraEditors.SimpleButton simpleButtonParalleleDickeHorizont;
		private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroupParalleleDicke;
		public DevExpress.XtraEditors.ComboBoxEdit comboBoxEditParalleleStartPunkt;
		public DevExpress.XtraEditors.SimpleButton simpleButtonParalleleDickStartPunkt;
		public DevExpress.XtraEditors.ComboBoxEdit comboBoxEditParalleleDickeNeigungEinheit;
		public DevExpress.XtraEditors.ComboBoxEdit comboBoxEditParalleleDickeNeigung;
		public DevExpress.XtraEditors.ComboBoxEdit comboBoxEditParalleleEndPunkt;
		public DevExpress.XtraEditors.ComboBoxEdit comboBoxEditParalleleDickeDicke;
		public DevExpress.XtraLayout.LayoutControlItem layoutControlItemGrabenPunkt;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
		public DevExpress.XtraEditors.SimpleButton simpleButtonParalleleDickeEndpunkt;

		public XctrlParallele()
		{
			InitializeComponent();
			setImages();
		}

		public XctrlEditPoint PointControl
		{
			get
			{
				return pointControl;
			}
			set
			{
				this.pointControl = value;
			}
		}

		/// <summary>
		/// Passes the horizon combo together with each point combo in turn, start first and then
		/// end, so both reference-point lists follow the chosen horizon. This runs on every
		/// selection change and dereferences pointControl unchecked.
		/// </summary>
		private void comboBoxEditParalleleDickeHorizont_SelectedIndexChanged(object sender, EventArgs e)
		{
			pointControl.setPointsComboboxFromHorizonCombobox(comboBoxEditParalleleDickeHorizont, comboBoxEditParalleleStartPunkt);
			pointControl.setPointsComboboxFromHorizonCombobox(comboBoxEditParalleleDickeHorizont, comboBoxEditParalleleEndPunkt);
		}

		/// <summary>
		/// Called from the constructor. The 48×48 caption image set here is replaced by a 24×24 one
		/// whenever setConstructionVisibilityAndDatasource runs.
		/// </summary>
		public void setImages()
		{
			this.simpleButtonParalleleDickeHorizont.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage("Horizont.png", true, 24, 24);
			this.simpleButtonParalleleDickStartPunkt.Image = garvotor_Imagemanagement.Management._Instance.GetImage("bgleft.png", true, 24, 24);
			this.simpleButtonParalleleDickeEndpunkt.Image = garvotor_Imagemanagement.Management._Instance.GetImage("bgleft.png", true, 24, 24);

			this.layoutControlGroupParalleleDicke.CaptionImage = garvotor_Imagemanagement.Management._Instance.GetImage(garvotor_modulesPunkte.Variablen._fzNameParalleleDicke, true, 48, 48);
		}

		public void setConstructinType(GARVOTOR_profilePointConstrType cType) {
			this.konstruktionstyp = cType;
		}

		/// <summary>
		/// Each list is cleared before it is filled, so calling this again does not duplicate
		/// items.
		/// </summary>
		public void setConstructionVisibilityAndDatasource()
		{
			if (konstruktionstyp == GARVOTOR_profilePointConstrType.ParalleleDicke)
			{
				this.layoutControlGroupParalleleDicke.CaptionImage = garvotor_Imagemanagement.Management._Instance.GetImage(garvotor_modulesPunkte.Variablen._fzNameParalleleDicke, true, 24, 24);
				this.layoutControlGroupParalleleDicke.Text = "Parallel innen";
				this.layoutControlItemParalleleDickeDicke.Text = "Grabentiefe";
			}
			else
			{
				this.layoutControlGroupParalleleDicke.CaptionImage = garvotor_Imagemanagement.Management._Instance.GetImage(garvotor_modulesPunkte.Variablen._fzNameParalleleDZ, true, 24, 24);
				this.layoutControlGroupParalleleDicke.Text = "Parallel außen";
				this.layoutControlItemParalleleDickeDicke.Text = "Deckerdicke";
			}

			// Nothing in this control re-enables cb_Seite once it is disabled here.
			pointControl.cb_Seite.Enabled = false;

			this.comboBoxEditParalleleDickeNeigungEinheit.Properties.Items.Clear();
			foreach (string s in RQ._Instance._DictEinheiten.Keys)
			{
				this.comboBoxEditParalleleDickeNeigungEinheit.Properties.Items.Add(s);
			}
			this.comboBoxEditParalleleStartPunkt.Properties.Items.Clear();
			// A leading empty entry lets the user clear the choice; an empty text then fails
			// checkForValidInput.
			this.comboBoxEditParalleleStartPunkt.Properties.Items.Add("");
			// _Instance resolves through the static import of dynamicCrossProfile. The start and
			// end combos receive the same reference points, each after its own empty entry.
			object[] items = _Instance._ListOfRefPoints.ToArray();
			this.comboBoxEditParalleleStartPunkt.Properties.Items.AddRange(items);

			this.comboBoxEditParalleleEndPunkt.Properties.Items.Clear();
			this.comboBoxEditParalleleEndPunkt.Properties.Items.Add("");
			items = _Instance._ListOfRefPoints.ToArray();
			this.comboBoxEditParalleleEndPunkt.Properties.Items.AddRange(items);


			// Slope and thickness both get the variable list, without an empty entry.
			this.comboBoxEditParalleleDickeNeigung.Properties.Items.Clear();
			this.comboBoxEditParalleleDickeNeigung.Properties.Items.AddRange(_Instance._ListOfVariables);
			this.comboBoxEditParalleleDickeDicke.Properties.Items.Clear();
			this.comboBoxEditParalleleDickeDicke.Properties.Items.AddRange(_Instance._ListOfVariables);

			// Horizons are added as objects, so the combo shows their ToString text and the
			// selected item is the horizon itself.
			this.comboBoxEditParalleleDickeHorizont.Properties.Items.Clear();
			this.comboBoxEditParalleleDickeHorizont.Properties.Items.Add("");
			foreach (TallaZo.GARVOTOR_Horizon h in _Instance._ListOfSortedActiveHorizons)
			{
				this.comboBoxEditParalleleDickeHorizont.Properties.Items.Add(h);
			}

			this.layoutControlGroupParalleleDicke.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
			if (pointControl.currentConstruction != null)
			{
				// Stored values are copied in only when the construction's type equals this
				// panel's kind and that kind is ParalleleDicke or ParalleleDZ. For example, a
				// ParalleleDicke construction shown in a ParalleleDZ panel copies nothing into the
				// editors.
				if ((konstruktionstyp == TallaZo.GARVOTOR_profilePointConstrType.ParalleleDicke && pointControl.currentConstruction._ConstructionType == TallaZo.GARVOTOR_profilePointConstrType.ParalleleDicke) ||
					(konstruktionstyp == TallaZo.GARVOTOR_profilePointConstrType.ParalleleDZ && pointControl.currentConstruction._ConstructionType == TallaZo.GARVOTOR_profilePointConstrType.ParalleleDZ))
				{
					TallaZo.GARVOTOR_profilePointConstrType constrType;
					string referenzpunktStart = "";
					string referenzpunktEnde = "";
					string dicke = "";
					string einheit = "";
					string richtung = "";
					string startPunktDesRefStartPunktes = "";
					pointControl.currentConstruction.getParallelConstruction(out constrType, out referenzpunktStart, out referenzpunktEnde, out dicke, out einheit, out richtung, out startPunktDesRefStartPunktes);
					this.comboBoxEditParalleleStartPunkt.Text = referenzpunktStart;
					this.comboBoxEditParalleleEndPunkt.Text = referenzpunktEnde;
					this.comboBoxEditParalleleDickeDicke.Text = dicke;
					// The value named richtung fills the slope (Neigung) box.
					// startPunktDesRefStartPunktes is read but shown in no editor.
					this.comboBoxEditParalleleDickeNeigung.Text = richtung;
					this.comboBoxEditParalleleDickeNeigungEinheit.Text = einheit;
				}
			}
		}

		/// <summary>
		/// Sets one error for each blank or whitespace-only field, so "  " as the start point
		/// counts as missing. The horizon is not checked. It never clears errors, so an error from
		/// an earlier call stays until the provider is cleared.
		/// </summary>
		public void checkForValidInput(DXErrorProvider provider)
		{
			if (this.comboBoxEditParalleleStartPunkt.Text.Trim() == "")
			{
				provider.SetError(this.comboBoxEditParalleleStartPunkt, "Referenz Startpunkt ist Pflichtfeld.")
				;
			}
			if (this.comboBoxEditParalleleEndPunkt.Text.Trim() == "")
			{
				provider.SetError(this.comboBoxEditParalleleEndPunkt, "Referenz Endpunkt ist Pflichtfeld.")
				;
			}
			if (this.comboBoxEditParalleleDickeNeigung.Text.Trim() == "")
			{
				provider.SetError(this.comboBoxEditParalleleDickeNeigung, "Neigung ist Pflichtfeld.")
				;
			}
			if (this.comboBoxEditParalleleDickeNeigungEinheit.Text.Trim() == "")
			{
				provider.SetError(this.comboBoxEditParalleleDickeNeigungEinheit, "Neigungseinheit ist Pflichtfeld.")
				;
			}
			if (this.comboBoxEditParalleleDickeDicke.Text.Trim() == "")
			{
				provider.SetError(this.comboBoxEditParalleleDickeDicke, "Dicke ist Pflichtfeld.")
				;
			}
		}

		public void changeConstructionValues(TallaZo.GARVOTOR_ProfileConstruction construction)
		{
			// The stored type comes from konstruktionstyp, the type this panel shows. Values go in
			// the order thickness, unit, slope, the same order getParallelConstruction returns them.
			bool result = construction.setParallelConstruction(pointControl._ProfilePoint
				,
				konstruktionstyp,
				this.comboBoxEditParalleleStartPunkt.Text,
				this.comboBoxEditParalleleEndPunkt.Text,
				this.comboBoxEditParalleleDickeDicke.Text, this.comboBoxEditParalleleDickeNeigungEinheit.Text, this.comboBoxEditParalleleDickeNeigung.Text, "");
		}

		/// <summary>
		/// Handlers are attached only if pointControl is already set at load time. Both point
		/// buttons share one click handler, and both point combos share one selection handler;
		/// getHorizontComboBox and setBezugsText tell them apart by sender.
		/// </summary>
		private void XctrlParallele_Load(object sender, EventArgs e)
		{
			if (pointControl != null)
			{
				this.simpleButtonParalleleDickeHorizont.Click += new EventHandler(pointControl.simpleButtonSelectHorizon_Click);
				this.comboBoxEditParalleleStartPunkt.SelectedIndexChanged += new EventHandler(pointControl.comboBoxEditPunkt_SelectedIndexChanged);
				this.comboBoxEditParalleleEndPunkt.SelectedIndexChanged += new EventHandler(pointControl.comboBoxEditPunkt_SelectedIndexChanged);
				this.simpleButtonParalleleDickStartPunkt.Click += new EventHandler(pointControl.simpleButtonBezugspunkt_Click);
				this.simpleButtonParalleleDickeEndpunkt.Click += new EventHandler(pointControl.simpleButtonBezugspunkt_Click);
			}
		}

		/// <summary>
		/// Returns the horizon combo only when the sender is the horizon button. Every other sender
		/// gets null, which the caller must handle.
		/// </summary>
		public ComboBoxEdit getHorizontComboBox(object sender)
		{
			if (sender == simpleButtonParalleleDickeHorizont)
			{
				return this.comboBoxEditParalleleDickeHorizont;
			}
			return null;
		}

		/// <summary>
		/// Writes the text into the combo that belongs to the clicked point button; any other
		/// sender changes nothing.
		/// </summary>
		public void setBezugsText(object sender, string text)
		{
			if (sender == simpleButtonParalleleDickStartPunkt)
			{
				this.comboBoxEditParalleleStartPunkt.Text = text;
			}
			if (sender == simpleButtonParalleleDickeEndpunkt)
			{
				this.comboBoxEditParalleleEndPunkt.Text = text;
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Designer layout with six rows. The horizon, start-point and end-point rows each pair a
		/// combo with a 31-pixel button, and below them come the slope, slope-unit and thickness
		/// rows, with empty space filling the rest. It also wires the horizon selection handler and
		/// the Load handler.
		/// </summary>
		private void InitializeComponent()
		{
			this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
			this.simpleButtonParalleleDickeEndpunkt = new DevExpress.XtraEditors.SimpleButton();
			this.simpleButtonParalleleDickStartPunkt = new DevExpress.XtraEditors.SimpleButton();
			this.simpleButtonParalleleDickeHorizont = new DevExpress.XtraEditors.SimpleButton();
			this.comboBoxEditParalleleDickeNeigungEinheit = new DevExpress.XtraEditors.ComboBoxEdit();
			this.comboBoxEditParalleleDickeNeigung = new DevExpress.XtraEditors.ComboBoxEdit();
			this.comboBoxEditParalleleEndPunkt = new DevExpress.XtraEditors.ComboBoxEdit();
			this.comboBoxEditParalleleDickeDicke = new DevExpress.XtraEditors.ComboBoxEdit();
			this.comboBoxEditParalleleStartPunkt = new DevExpress.XtraEditors.ComboBoxEdit();
			this.comboBoxEditParalleleDickeHorizont = new DevExpress.XtraEditors.ComboBoxEdit();
			this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
			this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
			this.layoutControlGroupParalleleDicke = new DevExpress.XtraLayout.LayoutControlGroup();
			this.layoutControlItemParalleleDickeDicke = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItem9 = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItemGrabenPunkt = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItem8 = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
			((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
			this.layoutControl1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEditParalleleDickeNeigungEinheit.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEditParalleleDickeNeigung.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEditParalleleEndPunkt.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEditParalleleDickeDicke.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEditParalleleStartPunkt.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEditParalleleDickeHorizont.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupParalleleDicke)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItemParalleleDickeDicke)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItemGrabenPunkt)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
			this.SuspendLayout();
			// 
			// layoutControl1
			// 
			this.layoutControl1.Controls.Add(this.simpleButtonParalleleDickeEndpunkt);
			this.layoutControl1.Controls.Add(this.simpleButtonParalleleDickStartPunkt);
			this.layoutControl1.Controls.Add(this.simpleButtonParalleleDickeHorizont);
			this.layoutControl1.Controls.Add(this.comboBoxEditParalleleDickeNeigungEinheit);
			this.layoutControl1.Controls.Add(this.comboBoxEditParalleleDickeNeigung);
			this.layoutControl1.Controls.Add(this.comboBoxEditParalleleEndPunkt);
			this.layoutControl1.Controls.Add(this.comboBoxEditParalleleDickeDicke);
			this.layoutControl1.Controls.Add(this.comboBoxEditParalleleStartPunkt);
			this.layoutControl1.Controls.Add(this.comboBoxEditParalleleDickeHorizont);
			this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.layoutControl1.Location = new System.Drawing.Point(0, 0);
			this.layoutControl1.Margin = new System.Windows.Forms.Padding(4);
			this.layoutControl1.Name = "layoutControl1";
			this.layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(1173, -1127, 812, 500);
			this.layoutControl1.Root = this.Root;
			this.layoutControl1.Size = new System.Drawing.Size(336, 420);
			this.layoutControl1.TabIndex = 0;
			this.layoutControl1.Text = "layoutControl1";
			// 
			// simpleButtonParalleleDickeEndpunkt
			// 
			this.simpleButtonParalleleDickeEndpunkt.Location = new System.Drawing.Point(294, 99);
			this.simpleButtonParalleleDickeEndpunkt.Name = "simpleButtonParalleleDickeEndpunkt";
			this.simpleButtonParalleleDickeEndpunkt.Size = new System.Drawing.Size(27, 25);
			this.simpleButtonParalleleDickeEndpunkt.StyleController = this.layoutControl1;
			this.simpleButtonParalleleDickeEndpunkt.TabIndex = 13;
			// 
			// simpleButtonParalleleDickStartPunkt
			// 
			this.simpleButtonParalleleDickStartPunkt.Location = new System.Drawing.Point(294, 70);
			this.simpleButtonParalleleDickStartPunkt.Margin = new System.Windows.Forms.Padding(4);
			this.simpleButtonParalleleDickStartPunkt.Name = "simpleButtonParalleleDickStartPunkt";
			this.simpleButtonParalleleDickStartPunkt.Size = new System.Drawing.Size(27, 25);
			this.simpleButtonParalleleDickStartPunkt.StyleController = this.layoutControl1;
			this.simpleButtonParalleleDickStartPunkt.TabIndex = 12;
			// 
			// simpleButtonParalleleDickeHorizont
			// 
			this.simpleButtonParalleleDickeHorizont.Location = new System.Drawing.Point(294, 41);
			this.simpleButtonParalleleDickeHorizont.Margin = new System.Windows.Forms.Padding(4);
			this.simpleButtonParalleleDickeHorizont.Name = "simpleButtonParalleleDickeHorizont";
			this.simpleButtonParalleleDickeHorizont.Size = new System.Drawing.Size(27, 25);
			this.simpleButtonParalleleDickeHorizont.StyleController = this.layoutControl1;
			this.simpleButtonParalleleDickeHorizont.TabIndex = 11;
			// 
			// comboBoxEditParalleleDickeNeigungEinheit
			// 
			this.comboBoxEditParalleleDickeNeigungEinheit.Location = new System.Drawing.Point(147, 154);
			this.comboBoxEditParalleleDickeNeigungEinheit.Margin = new System.Windows.Forms.Padding(4);
			this.comboBoxEditParalleleDickeNeigungEinheit.Name = "comboBoxEditParalleleDickeNeigungEinheit";
			this.comboBoxEditParalleleDickeNeigungEinheit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.comboBoxEditParalleleDickeNeigungEinheit.Size = new System.Drawing.Size(174, 22);
			this.comboBoxEditParalleleDickeNeigungEinheit.StyleController = this.layoutControl1;
			this.comboBoxEditParalleleDickeNeigungEinheit.TabIndex = 9;
			// 
			// comboBoxEditParalleleDickeNeigung
			// 
			this.comboBoxEditParalleleDickeNeigung.Location = new System.Drawing.Point(147, 128);
			this.comboBoxEditParalleleDickeNeigung.Margin = new System.Windows.Forms.Padding(4);
			this.comboBoxEditParalleleDickeNeigung.Name = "comboBoxEditParalleleDickeNeigung";
			this.comboBoxEditParalleleDickeNeigung.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.comboBoxEditParalleleDickeNeigung.Size = new System.Drawing.Size(174, 22);
			this.comboBoxEditParalleleDickeNeigung.StyleController = this.layoutControl1;
			this.comboBoxEditParalleleDickeNeigung.TabIndex = 8;
			// 
			// comboBoxEditParalleleEndPunkt
			// 
			this.comboBoxEditParalleleEndPunkt.Location = new System.Drawing.Point(147, 99);
			this.comboBoxEditParalleleEndPunkt.Margin = new System.Windows.Forms.Padding(4);
			this.comboBoxEditParalleleEndPunkt.Name = "comboBoxEditParalleleEndPunkt";
			this.comboBoxEditParalleleEndPunkt.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.comboBoxEditParalleleEndPunkt.Size = new System.Drawing.Size(143, 22);
			this.comboBoxEditParalleleEndPunkt.StyleController = this.layoutControl1;
			this.comboBoxEditParalleleEndPunkt.TabIndex = 7;
			// 
			// comboBoxEditParalleleDickeDicke
			// 
			this.comboBoxEditParalleleDickeDicke.Location = new System.Drawing.Point(147, 180);
			this.comboBoxEditParalleleDickeDicke.Margin = new System.Windows.Forms.Padding(4);
			this.comboBoxEditParalleleDickeDicke.Name = "comboBoxEditParalleleDickeDicke";
			this.comboBoxEditParalleleDickeDicke.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.comboBoxEditParalleleDickeDicke.Size = new System.Drawing.Size(174, 22);
			this.comboBoxEditParalleleDickeDicke.StyleController = this.layoutControl1;
			this.comboBoxEditParalleleDickeDicke.TabIndex = 6;
			// 
			// comboBoxEditParalleleStartPunkt
			// 
			this.comboBoxEditParalleleStartPunkt.Location = new System.Drawing.Point(147, 70);
			this.comboBoxEditParalleleStartPunkt.Margin = new System.Windows.Forms.Padding(4);
			this.comboBoxEditParalleleStartPunkt.Name = "comboBoxEditParalleleStartPunkt";
			this.comboBoxEditParalleleStartPunkt.Properties.AutoHeight = false;
			this.comboBoxEditParalleleStartPunkt.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.comboBoxEditParalleleStartPunkt.Size = new System.Drawing.Size(143, 25);
			this.comboBoxEditParalleleStartPunkt.StyleController = this.layoutControl1;
			this.comboBoxEditParalleleStartPunkt.TabIndex = 5;
			// 
			// comboBoxEditParalleleDickeHorizont
			// 
			this.comboBoxEditParalleleDickeHorizont.Location = new System.Drawing.Point(147, 41);
			this.comboBoxEditParalleleDickeHorizont.Margin = new System.Windows.Forms.Padding(4);
			this.comboBoxEditParalleleDickeHorizont.Name = "comboBoxEditParalleleDickeHorizont";
			this.comboBoxEditParalleleDickeHorizont.Properties.AutoHeight = false;
			this.comboBoxEditParalleleDickeHorizont.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.comboBoxEditParalleleDickeHorizont.Size = new System.Drawing.Size(143, 25);
			this.comboBoxEditParalleleDickeHorizont.StyleController = this.layoutControl1;
			this.comboBoxEditParalleleDickeHorizont.TabIndex = 4;
			this.comboBoxEditParalleleDickeHorizont.SelectedIndexChanged += new System.EventHandler(this.comboBoxEditParalleleDickeHorizont_SelectedIndexChanged);
			// 
			// Root
			// 
			this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
			this.Root.GroupBordersVisible = false;
			this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
			this.emptySpaceItem1,
			this.layoutControlGroupParalleleDicke});
			this.Root.Name = "Root";
			this.Root.Padding = new DevExpress.XtraLayout.Utils.Padding(1, 1, 1, 1);
			this.Root.Size = new System.Drawing.Size(336, 420);
			this.Root.TextVisible = false;
			// 
			// emptySpaceItem1
			// 
			this.emptySpaceItem1.AllowHotTrack = false;
			this.emptySpaceItem1.Location = new System.Drawing.Point(0, 215);
			this.emptySpaceItem1.Name = "emptySpaceItem1";
			this.emptySpaceItem1.Size = new System.Drawing.Size(334, 203);
			this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
			// 
			// layoutControlGroupParalleleDicke
			// 
			this.layoutControlGroupParalleleDicke.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
			this.layoutControlItemParalleleDickeDicke,
			this.layoutControlItem6,
			this.layoutControlItem5,
			this.layoutControlItem4,
			this.layoutControlItem9,
			this.layoutControlItemGrabenPunkt,
			this.layoutControlItem8,
			this.layoutControlItem1,
			this.layoutControlItem2});
			this.layoutControlGroupParalleleDicke.Location = new System.Drawing.Point(0, 0);
			this.layoutControlGroupParalleleDicke.Name = "layoutControlGroupParalleleDicke";
			this.layoutControlGroupParalleleDicke.Size = new System.Drawing.Size(334, 215);
			this.layoutControlGroupParalleleDicke.Text = "Parallele";
			// 
			// layoutControlItemParalleleDickeDicke
			// 
			this.layoutControlItemParalleleDickeDicke.Control = this.comboBoxEditParalleleDickeDicke;
			this.layoutControlItemParalleleDickeDicke.Location = new System.Drawing.Point(0, 139);
			this.layoutControlItemParalleleDickeDicke.Name = "layoutControlItemParalleleDickeDicke";
			this.layoutControlItemParalleleDickeDicke.Size = new System.Drawing.Size(310, 26);
			this.layoutControlItemParalleleDickeDicke.Text = "Grabentiefe";
			this.layoutControlItemParalleleDickeDicke.TextSize = new System.Drawing.Size(129, 16);
			// 
			// layoutControlItem6
			// 
			this.layoutControlItem6.Control = this.comboBoxEditParalleleDickeNeigungEinheit;
			this.layoutControlItem6.Location = new System.Drawing.Point(0, 113);
			this.layoutControlItem6.Name = "layoutControlItem6";
			this.layoutControlItem6.Size = new System.Drawing.Size(310, 26);
			this.layoutControlItem6.Text = "Neigungseinheit";
			this.layoutControlItem6.TextSize = new System.Drawing.Size(129, 16);
			// 
			// layoutControlItem5
			// 
			this.layoutControlItem5.Control = this.comboBoxEditParalleleDickeNeigung;
			this.layoutControlItem5.Location = new System.Drawing.Point(0, 87);
			this.layoutControlItem5.Name = "layoutControlItem5";
			this.layoutControlItem5.Size = new System.Drawing.Size(310, 26);
			this.layoutControlItem5.Text = "Neigung";
			this.layoutControlItem5.TextSize = new System.Drawing.Size(129, 16);
			// 
			// layoutControlItem4
			// 
			this.layoutControlItem4.Control = this.comboBoxEditParalleleEndPunkt;
			this.layoutControlItem4.Location = new System.Drawing.Point(0, 58);
			this.layoutControlItem4.Name = "layoutControlItem4";
			this.layoutControlItem4.Size = new System.Drawing.Size(279, 29);
			this.layoutControlItem4.Text = "Referenz Endpunkt";
			this.layoutControlItem4.TextSize = new System.Drawing.Size(129, 16);
			// 
			// layoutControlItem9
			// 
			this.layoutControlItem9.Control = this.simpleButtonParalleleDickStartPunkt;
			this.layoutControlItem9.Location = new System.Drawing.Point(279, 29);
			this.layoutControlItem9.MaxSize = new System.Drawing.Size(31, 29);
			this.layoutControlItem9.MinSize = new System.Drawing.Size(31, 29);
			this.layoutControlItem9.Name = "layoutControlItem9";
			this.layoutControlItem9.Size = new System.Drawing.Size(31, 29);
			this.layoutControlItem9.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.layoutControlItem9.TextSize = new System.Drawing.Size(0, 0);
			this.layoutControlItem9.TextVisible = false;
			// 
			// layoutControlItemGrabenPunkt
			// 
			this.layoutControlItemGrabenPunkt.Control = this.comboBoxEditParalleleStartPunkt;
			this.layoutControlItemGrabenPunkt.Location = new System.Drawing.Point(0, 29);
			this.layoutControlItemGrabenPunkt.Name = "layoutControlItemGrabenPunkt";
			this.layoutControlItemGrabenPunkt.Size = new System.Drawing.Size(279, 29);
			this.layoutControlItemGrabenPunkt.Text = "Referenz Startpunkt";
			this.layoutControlItemGrabenPunkt.TextSize = new System.Drawing.Size(129, 16);
			// 
			// layoutControlItem8
			// 
			this.layoutControlItem8.Control = this.simpleButtonParalleleDickeHorizont;
			this.layoutControlItem8.Location = new System.Drawing.Point(279, 0);
			this.layoutControlItem8.MaxSize = new System.Drawing.Size(31, 29);
			this.layoutControlItem8.MinSize = new System.Drawing.Size(31, 29);
			this.layoutControlItem8.Name = "layoutControlItem8";
			this.layoutControlItem8.Size = new System.Drawing.Size(31, 29);
			this.layoutControlItem8.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.layoutControlItem8.TextSize = new System.Drawing.Size(0, 0);
			this.layoutControlItem8.TextVisible = false;
			// 
			// layoutControlItem1
			// 
			this.layoutControlItem1.Control = this.comboBoxEditParalleleDickeHorizont;
			this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
			this.layoutControlItem1.Name = "layoutControlItem1";
			this.layoutControlItem1.Size = new System.Drawing.Size(279, 29);
			this.layoutControlItem1.Text = "Horizont";
			this.layoutControlItem1.TextSize = new System.Drawing.Size(129, 16);
			// 
			// layoutControlItem2
			// 
			this.layoutControlItem2.Control = this.simpleButtonParalleleDickeEndpunkt;
			this.layoutControlItem2.Location = new System.Drawing.Point(279, 58);
			this.layoutControlItem2.Name = "layoutControlItem2";
			this.layoutControlItem2.Size = new System.Drawing.Size(31, 29);
			this.layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
			this.layoutControlItem2.TextVisible = false;
			// 
			// XctrlParallele
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.layoutControl1);
			this.Margin = new System.Windows.Forms.Padding(4);
			this.Name = "XctrlParallele";
			this.Size = new System.Drawing.Size(336, 420);
			this.Load += new System.EventHandler(this.XctrlParallele_Load);
			((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
			this.layoutControl1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEditParalleleDickeNeigungEinheit.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEditParalleleDickeNeigung.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEditParalleleEndPunkt.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEditParalleleDickeDicke.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEditParalleleStartPunkt.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEditParalleleDickeHorizont.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupParalleleDicke)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItemParalleleDickeDicke)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItemGrabenPunkt)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
			this.ResumeLayout(false);
		}
	}
}
