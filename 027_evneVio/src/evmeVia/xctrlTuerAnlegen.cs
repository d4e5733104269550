/*
 * Provides a panel for creating a new door opening in a wall or editing an existing one, with an
 * optional lintel. The Load handler fills the standard-size list from HB_Options._TuerWerteTabelle
 * and picks either standard or custom dimensions. In create mode, it reads the starting values
 * from that table; in edit mode, it reads them from CurrentGeoTuer and its lintel. The dimension
 * combo's change handler decides which fields are shown and keeps the norm flag in step with the
 * chosen mode. The button handler validates the name, height, width and lintel, then passes the
 * values to Fachkonzept. In create mode it then resets the panel for the next door.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraEditors.Mask;
using DevExpress.XtraLayout;
using DevExpress.XtraLayout.Utils;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using garvotor_Imagemanagement;
using evneVio;

namespace evmeVia
{
	/// <summary>
	/// EditMode, CurrentTuer and CurrentGeoTuer must be set before Load fires, because Load and
	/// setValues branch on them.
	/// </summary>
	public class xctrlTuerAnlegen : XtraUserControl
	{
		/// <summary>
		/// True while the "Standard" entry (index 1 of comboBoxEditMasse) is selected; it is passed
		/// to createWandAussparung.
		/// </summary>
		private bool norm;

		/// <summary>
		/// In create mode setValues replaces this with a fresh HB_Aussparung, so a value assigned
		/// beforehand is discarded.
		/// </summary>
		public HB_Aussparung CurrentTuer;

		public HB_GeoTuer CurrentGeoTuer;

		public bool EditMode;

		private IContainer components;

		private LayoutControl layoutControl1;

		private LayoutControlGroup layoutControlGroup1;

		private TextEdit textEditName;

		private LayoutControlItem lc_textEditName;

		private TextEdit textEditHoehe;

		private LayoutControlItem lc_textEditHoehe;

		private SimpleButton simpleButtonPickTuer;

		private LayoutControlItem lc_simpleButtonPickTuer;

		private LabelControl labelControlHeightUnit;

		private LayoutControlItem lc_labelControlHeightUnit;

		private xctrlSturzAnlegen xctrlSturzAnlegen1;

		private LayoutControlItem lc_xctrlSturzAnlegen1;

		private EmptySpaceItem emptySpaceItem1;

		private ComboBoxEdit comboBoxEditMasse;

		private LayoutControlItem layoutControlItem1;

		private LabelControl labelControlWidthUnit;

		private TextEdit textEditBreite;

		private LayoutControlItem lc_textEditBreite;

		private LayoutControlItem lc_labelControlWidthUnit;

		private ComboBoxEdit comboBoxEditNorm;

		private LayoutControlItem lc_comboBoxEditNorm;

		private CheckEdit checkEditOhneSturz;

		private LayoutControlItem lc_checkEditOhneSturz;

		/// <summary>
		/// Returns 0 while "Ohne Sturz" is checked, so callers get no lintel height; the setter
		/// always writes through to the lintel control regardless of the checkbox.
		/// </summary>
		public double Sturzhoehe
		{
			get
			{
				bool @checked = checkEditOhneSturz.Checked;
				if (!@checked)
				{
					return xctrlSturzAnlegen1._Sturzhoehe;
				}
				return 0.0;
			}
			set
			{
				xctrlSturzAnlegen1._Sturzhoehe = value;
			}
		}

		public double Auflagerbreite
		{
			get
			{
				bool @checked = checkEditOhneSturz.Checked;
				if (!@checked)
				{
					return xctrlSturzAnlegen1._Auflagerbreite;
				}
				return 0.0;
			}
			set
			{
				xctrlSturzAnlegen1._Auflagerbreite = value;
			}
		}

		/// <summary>
		/// False whenever "Ohne Sturz" is checked, whatever the lintel control holds.
		/// </summary>
		public bool Zulage
		{
			get
			{
				bool ohneSturz = checkEditOhneSturz.Checked;
				return !ohneSturz && xctrlSturzAnlegen1._Zulage;
			}
			set
			{
				xctrlSturzAnlegen1._Zulage = value;
			}
		}

		public xctrlTuerAnlegen()
		{
			InitializeComponent();
			setIcons();
		}

		private void setIcons()
		{
			// The same image is used whether the button creates or edits.
			simpleButtonPickTuer.ImageOptions.Image = Management._Instance.GetImage("add_hole_24", true, 24, 24);
		}

		/// <summary>
		/// Fills and selects both combos before the text fields, because selecting "Standard"
		/// copies values from the norm row that is selected at that moment.
		/// </summary>
		private void xctrlTuerAnlegen_Load(object sender, EventArgs e)
		{
			setValues();
			if (!EditMode)
			{
				norm = true;
			}
			bool matchFound = false;
			for (int i = 0; i < HB_Options._TuerWerteTabelle.GetLength(0); i = checked(i + 1))
			{
				// Each table row becomes one entry, width then height, so entry i matches row i; a
				// row (0.885, 2.01) shows as "0.885 x 2.01 m".
				comboBoxEditNorm.Properties.Items.Add(HB_Options._TuerWerteTabelle[i, 0].ToString() + " x " + HB_Options._TuerWerteTabelle[i, 1].ToString() + " m");
				if (!EditMode || CurrentGeoTuer._Width != HB_Options._TuerWerteTabelle[i, 0] || CurrentGeoTuer._Length != HB_Options._TuerWerteTabelle[i, 1])
				{
					continue;
				}
				comboBoxEditNorm.SelectedIndex = i;
				// Raises comboBoxEditMasse_SelectedIndexChanged, which sets norm to true in edit
				// mode when the door matches a table row.
				comboBoxEditMasse.SelectedIndex = 1;
				matchFound = true;
			}
			if (comboBoxEditNorm.SelectedIndex < 0)
			{
				// Falls back to the third row, so the table needs at least three rows when nothing
				// matched.
				comboBoxEditNorm.SelectedIndex = 2;
			}
			if (norm)
			{
				// Set only after the norm index is chosen, so setNormValues in the change handler
				// reads a valid row.
				comboBoxEditMasse.SelectedIndex = 1;
			}
			else if (!matchFound)
			{
				// An edited door whose size is not in the table opens in custom mode, which shows
				// the width and height fields.
				comboBoxEditMasse.SelectedIndex = 0;
			}
			if (EditMode)
			{
				textEditBreite.Text = CurrentGeoTuer._Width.ToString();
				textEditHoehe.Text = CurrentGeoTuer._Length.ToString();
				HB_GeoBase parentGeoObject = CurrentTuer.GetParentGeoObject();
				// If no lintel is found, "Ohne Sturz" is checked; if a lintel exists but has no
				// geometry, the checkbox keeps its current state.
				HB_Aussparung sturz = CurrentGeoTuer.GetSturz(parentGeoObject);
				if (sturz != null)
				{
					HB_GeoBase geoObject = sturz.GetGeoObject();
					if (geoObject != null)
					{
						checkEditOhneSturz.Checked = false;
						HB_GeoSturz geoSturz = (HB_GeoSturz)geoObject;
						Sturzhoehe = geoSturz._Length;
						Auflagerbreite = geoSturz._Auflagerbreite;
						Zulage = sturz._IsZulage;
					}
				}
				else
				{
					checkEditOhneSturz.Checked = true;
				}
				simpleButtonPickTuer.Text = "Ö";
			}
			else
			{
				textEditBreite.Text = HB_Options._TuerWerteTabelle[comboBoxEditNorm.SelectedIndex, 0].ToString();
				textEditHoehe.Text = HB_Options._TuerWerteTabelle[comboBoxEditNorm.SelectedIndex, 1].ToString();
			}
		}

		/// <summary>
		/// Runs on Load and again after each creation. In create mode it starts a fresh
		/// HB_Aussparung with the next free name.
		/// </summary>
		private void setValues()
		{
			if (EditMode)
			{
				textEditName.Text = CurrentTuer._Name;
			}
			else
			{
				CurrentTuer = new HB_Aussparung();
				CurrentGeoTuer = null;
				textEditName.Text = Fachkonzept._Instance.getNextAussparungsName();
			}
			textEditBreite.Properties.Mask.MaskType = MaskType.Numeric;
			// Both dimension fields use the same numeric mask and also show it when not focused.
			textEditBreite.Properties.Mask.EditMask = "\\d.\\d\\d";
			textEditBreite.Properties.Mask.UseMaskAsDisplayFormat = true;
			textEditHoehe.Properties.Mask.MaskType = MaskType.Numeric;
			textEditHoehe.Properties.Mask.EditMask = "\\d.\\d\\d";
			textEditHoehe.Properties.Mask.UseMaskAsDisplayFormat = true;
		}

		private void textEditName_EditValueChanged(object sender, EventArgs e)
		{
			textEditName.ErrorText = "";
		}

		/// <summary>
		/// Index 0 is "Benutzerdefiniert" and index 1 is "Standard", following the item order set
		/// in InitializeComponent.
		/// </summary>
		private void comboBoxEditMasse_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (comboBoxEditMasse.SelectedIndex == 0)
			{
				if (EditMode)
				{
					lc_comboBoxEditNorm.Visibility = LayoutVisibility.Never;
					lc_textEditBreite.Visibility = LayoutVisibility.Always;
					lc_labelControlWidthUnit.Visibility = LayoutVisibility.Always;
					lc_textEditHoehe.Visibility = LayoutVisibility.Always;
					lc_labelControlHeightUnit.Visibility = LayoutVisibility.Always;
				}
				else
				{
					lc_comboBoxEditNorm.Visibility = LayoutVisibility.Never;
					// In create mode the width field stays hidden in both modes, because creation
					// always takes the width from the selected table row.
					lc_textEditBreite.Visibility = LayoutVisibility.Never;
					lc_labelControlWidthUnit.Visibility = LayoutVisibility.Never;
					lc_textEditHoehe.Visibility = LayoutVisibility.Always;
					lc_labelControlHeightUnit.Visibility = LayoutVisibility.Always;
				}
				textEditBreite.Enabled = true;
				textEditHoehe.Enabled = true;
				norm = false;
			}
			else
			{
				if (EditMode)
				{
					lc_comboBoxEditNorm.Visibility = LayoutVisibility.Always;
					lc_textEditBreite.Visibility = LayoutVisibility.Never;
					lc_labelControlWidthUnit.Visibility = LayoutVisibility.Never;
					lc_textEditHoehe.Visibility = LayoutVisibility.Never;
					lc_labelControlHeightUnit.Visibility = LayoutVisibility.Never;
				}
				else
				{
					lc_comboBoxEditNorm.Visibility = LayoutVisibility.Never;
					lc_textEditBreite.Visibility = LayoutVisibility.Never;
					lc_labelControlWidthUnit.Visibility = LayoutVisibility.Never;
					lc_textEditHoehe.Visibility = LayoutVisibility.Always;
					lc_labelControlHeightUnit.Visibility = LayoutVisibility.Always;
					// Only create mode copies table values on selection; edit mode copies them
					// later in the button handler.
					setNormValues();
				}
				textEditBreite.Enabled = false;
				textEditHoehe.Enabled = true;
				norm = true;
			}
		}

		private void simpleButtonPickTuer_Click(object sender, EventArgs e)
		{
			bool inputValid = true;
			if (textEditName.Text == "")
			{
				textEditName.ErrorText = "Ɛ";
				textEditName.ErrorIconAlignment = ErrorIconAlignment.MiddleLeft;
				inputValid = false;
			}
			else if (Fachkonzept._Instance.ExistAussparungsName(textEditName.Text))
			{
				// An existing name is rejected unless it is the unchanged name of the door being
				// edited.
				if ((EditMode && textEditName.Text != CurrentTuer._Name) || !EditMode)
				{
					textEditName.ErrorText = "Ƙ";
					textEditName.ErrorIconAlignment = ErrorIconAlignment.MiddleLeft;
					inputValid = false;
				}
			}
			else
			{
				textEditName.ErrorText = "";
			}
			double result = 0.0;
			if (!double.TryParse(textEditHoehe.Text, out result) || result == 0.0)
			{
				// A missing height or a height of 0 is an error except for standard sizes in edit
				// mode, which are overwritten from the table before use.
				if (comboBoxEditMasse.SelectedIndex != 1 || !EditMode)
				{
					textEditHoehe.ErrorText = "ƚ";
					textEditHoehe.ErrorIconAlignment = ErrorIconAlignment.MiddleLeft;
					inputValid = false;
				}
			}
			else
			{
				textEditHoehe.ErrorText = "";
			}
			// Width is only checked in edit mode with custom dimensions, the only case that reads
			// it from the text field.
			if (double.TryParse(textEditBreite.Text, out result))
			{
				if (EditMode && result == 0.0)
				{
					if (comboBoxEditMasse.SelectedIndex != 1)
					{
						textEditBreite.ErrorText = "Ʒ";
						textEditBreite.ErrorIconAlignment = ErrorIconAlignment.MiddleLeft;
						inputValid = false;
					}
				}
				else
				{
					textEditBreite.ErrorText = "";
				}
			}
			else if (EditMode && comboBoxEditMasse.SelectedIndex != 1)
			{
				textEditBreite.ErrorText = "Ʒ";
				textEditBreite.ErrorIconAlignment = ErrorIconAlignment.MiddleLeft;
				inputValid = false;
			}
			// Lintel values are validated by the lintel control only when a lintel is wanted.
			if (!checkEditOhneSturz.Checked && !xctrlSturzAnlegen1.CheckSturzhoehe())
			{
				inputValid = false;
			}
			if (inputValid)
			{
				if (EditMode)
				{
					// Overwrites both fields from the table when "Standard" is selected, so the
					// parses below read table values rather than the hidden inputs.
					setNormValues();
					CurrentTuer.EditAussparung(textEditName.Text, 0.0, double.Parse(textEditBreite.Text), double.Parse(textEditHoehe.Text), Sturzhoehe, Auflagerbreite, Zulage);
					// Recalculates before refreshing so the view shows updated results.
					Fachkonzept._Instance.calcAll();
					Fachkonzept._Instance.refreshAll();
					Fachkonzept._Instance.CloseRightDockpanel();
				}
				else
				{
					CurrentGeoTuer = new HB_GeoTuer();
					// Width comes from the selected table row even in custom mode; height comes
					// from the text field.
					Fachkonzept._Instance.createWandAussparung(textEditName.Text, 0.0, HB_Options._TuerWerteTabelle[comboBoxEditNorm.SelectedIndex, 0], double.Parse(textEditHoehe.Text), Sturzhoehe, Auflagerbreite, Zulage, CurrentTuer, CurrentGeoTuer, norm);
					// Resets the panel for the next door.
					setValues();
				}
			}
		}

		private void checkEditOhneSturz_CheckedChanged(object sender, EventArgs e)
		{
			bool @checked = checkEditOhneSturz.Checked;
			if (@checked)
			{
				lc_xctrlSturzAnlegen1.Visibility = LayoutVisibility.Never;
			}
			else
			{
				lc_xctrlSturzAnlegen1.Visibility = LayoutVisibility.Always;
			}
		}

		/// <summary>
		/// Does nothing unless "Standard" is selected.
		/// </summary>
		private void setNormValues()
		{
			if (comboBoxEditMasse.SelectedIndex == 1)
			{
				textEditBreite.Text = HB_Options._TuerWerteTabelle[comboBoxEditNorm.SelectedIndex, 0].ToString();
				textEditHoehe.Text = HB_Options._TuerWerteTabelle[comboBoxEditNorm.SelectedIndex, 1].ToString();
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Builds the layout. It also sets the lintel defaults (Auflagerbreite 0.25, Sturzhoehe
		/// 0.115, no Zulage), starts with the norm combo hidden, and wires every event handler used
		/// above.
		/// </summary>
		private void InitializeComponent()
		{
			this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
			this.checkEditOhneSturz = new DevExpress.XtraEditors.CheckEdit();
			this.comboBoxEditNorm = new DevExpress.XtraEditors.ComboBoxEdit();
			this.labelControlWidthUnit = new DevExpress.XtraEditors.LabelControl();
			this.textEditBreite = new DevExpress.XtraEditors.TextEdit();
			this.comboBoxEditMasse = new DevExpress.XtraEditors.ComboBoxEdit();
			this.labelControlHeightUnit = new DevExpress.XtraEditors.LabelControl();
			this.simpleButtonPickTuer = new DevExpress.XtraEditors.SimpleButton();
			this.textEditHoehe = new DevExpress.XtraEditors.TextEdit();
			this.textEditName = new DevExpress.XtraEditors.TextEdit();
			this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
			this.lc_textEditName = new DevExpress.XtraLayout.LayoutControlItem();
			this.lc_textEditHoehe = new DevExpress.XtraLayout.LayoutControlItem();
			this.lc_simpleButtonPickTuer = new DevExpress.XtraLayout.LayoutControlItem();
			this.lc_labelControlHeightUnit = new DevExpress.XtraLayout.LayoutControlItem();
			this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
			this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
			this.lc_textEditBreite = new DevExpress.XtraLayout.LayoutControlItem();
			this.lc_labelControlWidthUnit = new DevExpress.XtraLayout.LayoutControlItem();
			this.lc_comboBoxEditNorm = new DevExpress.XtraLayout.LayoutControlItem();
			this.lc_checkEditOhneSturz = new DevExpress.XtraLayout.LayoutControlItem();
			this.xctrlSturzAnlegen1 = new evmeVia.xctrlSturzAnlegen();
			this.lc_xctrlSturzAnlegen1 = new DevExpress.XtraLayout.LayoutControlItem();
			((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
			this.layoutControl1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.checkEditOhneSturz.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEditNorm.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditBreite.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEditMasse.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditHoehe.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditName.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lc_textEditName)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lc_textEditHoehe)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lc_simpleButtonPickTuer)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lc_labelControlHeightUnit)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lc_textEditBreite)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lc_labelControlWidthUnit)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lc_comboBoxEditNorm)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lc_checkEditOhneSturz)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lc_xctrlSturzAnlegen1)).BeginInit();
			base.SuspendLayout();
			this.layoutControl1.AllowCustomization = false;
			this.layoutControl1.Controls.Add(this.checkEditOhneSturz);
			this.layoutControl1.Controls.Add(this.comboBoxEditNorm);
			this.layoutControl1.Controls.Add(this.labelControlWidthUnit);
			this.layoutControl1.Controls.Add(this.textEditBreite);
			this.layoutControl1.Controls.Add(this.comboBoxEditMasse);
			this.layoutControl1.Controls.Add(this.xctrlSturzAnlegen1);
			this.layoutControl1.Controls.Add(this.labelControlHeightUnit);
			this.layoutControl1.Controls.Add(this.simpleButtonPickTuer);
			this.layoutControl1.Controls.Add(this.textEditHoehe);
			this.layoutControl1.Controls.Add(this.textEditName);
			this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.layoutControl1.Location = new System.Drawing.Point(0, 0);
			this.layoutControl1.Name = "layoutControl1";
			this.layoutControl1.Root = this.layoutControlGroup1;
			this.layoutControl1.Size = new System.Drawing.Size(327, 592);
			this.layoutControl1.TabIndex = 0;
			this.layoutControl1.Text = "layoutControl1";
			this.checkEditOhneSturz.Location = new System.Drawing.Point(12, 132);
			this.checkEditOhneSturz.Name = "checkEditOhneSturz";
			this.checkEditOhneSturz.Properties.Caption = "Ohne Sturz";
			this.checkEditOhneSturz.Size = new System.Drawing.Size(303, 20);
			this.checkEditOhneSturz.StyleController = this.layoutControl1;
			this.checkEditOhneSturz.TabIndex = 14;
			this.checkEditOhneSturz.CheckedChanged += new System.EventHandler(checkEditOhneSturz_CheckedChanged);
			this.comboBoxEditNorm.Location = new System.Drawing.Point(73, 60);
			this.comboBoxEditNorm.Name = "comboBoxEditNorm";
			this.comboBoxEditNorm.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[1]
			{
				new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)
			});
			this.comboBoxEditNorm.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			this.comboBoxEditNorm.Size = new System.Drawing.Size(242, 20);
			this.comboBoxEditNorm.StyleController = this.layoutControl1;
			this.comboBoxEditNorm.TabIndex = 12;
			this.labelControlWidthUnit.Location = new System.Drawing.Point(299, 84);
			this.labelControlWidthUnit.Name = "labelControlWidthUnit";
			this.labelControlWidthUnit.Size = new System.Drawing.Size(16, 20);
			this.labelControlWidthUnit.StyleController = this.layoutControl1;
			this.labelControlWidthUnit.TabIndex = 11;
			this.labelControlWidthUnit.Text = "m";
			this.textEditBreite.EditValue = "0";
			this.textEditBreite.Location = new System.Drawing.Point(73, 84);
			this.textEditBreite.Name = "textEditBreite";
			this.textEditBreite.Size = new System.Drawing.Size(222, 20);
			this.textEditBreite.StyleController = this.layoutControl1;
			this.textEditBreite.TabIndex = 10;
			this.comboBoxEditMasse.Location = new System.Drawing.Point(73, 36);
			this.comboBoxEditMasse.Name = "comboBoxEditMasse";
			this.comboBoxEditMasse.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[1]
			{
				new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)
			});
			this.comboBoxEditMasse.Properties.Items.AddRange(new object[2]
			{
				"Benutzerdefiniert",
				"Standard"
			});
			this.comboBoxEditMasse.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			this.comboBoxEditMasse.Size = new System.Drawing.Size(242, 20);
			this.comboBoxEditMasse.StyleController = this.layoutControl1;
			this.comboBoxEditMasse.TabIndex = 9;
			this.comboBoxEditMasse.SelectedIndexChanged += new System.EventHandler(comboBoxEditMasse_SelectedIndexChanged);
			this.labelControlHeightUnit.Location = new System.Drawing.Point(299, 108);
			this.labelControlHeightUnit.Name = "labelControlHeightUnit";
			this.labelControlHeightUnit.Size = new System.Drawing.Size(16, 20);
			this.labelControlHeightUnit.StyleController = this.layoutControl1;
			this.labelControlHeightUnit.TabIndex = 7;
			this.labelControlHeightUnit.Text = "m";
			this.simpleButtonPickTuer.Location = new System.Drawing.Point(12, 274);
			this.simpleButtonPickTuer.Name = "simpleButtonPickTuer";
			this.simpleButtonPickTuer.Size = new System.Drawing.Size(303, 22);
			this.simpleButtonPickTuer.StyleController = this.layoutControl1;
			this.simpleButtonPickTuer.TabIndex = 6;
			this.simpleButtonPickTuer.Text = "simpleButtonPickTuer";
			this.simpleButtonPickTuer.Click += new System.EventHandler(simpleButtonPickTuer_Click);
			this.textEditHoehe.EditValue = "0";
			this.textEditHoehe.Location = new System.Drawing.Point(73, 108);
			this.textEditHoehe.Name = "textEditHoehe";
			this.textEditHoehe.Size = new System.Drawing.Size(222, 20);
			this.textEditHoehe.StyleController = this.layoutControl1;
			this.textEditHoehe.TabIndex = 5;
			this.textEditName.Location = new System.Drawing.Point(73, 12);
			this.textEditName.Name = "textEditName";
			this.textEditName.Size = new System.Drawing.Size(242, 20);
			this.textEditName.StyleController = this.layoutControl1;
			this.textEditName.TabIndex = 4;
			this.textEditName.EditValueChanged += new System.EventHandler(textEditName_EditValueChanged);
			this.layoutControlGroup1.CustomizationFormText = "Root";
			this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
			this.layoutControlGroup1.GroupBordersVisible = false;
			this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[11]
			{
				this.lc_textEditName,
				this.lc_textEditHoehe,
				this.lc_simpleButtonPickTuer,
				this.lc_labelControlHeightUnit,
				this.lc_xctrlSturzAnlegen1,
				this.emptySpaceItem1,
				this.layoutControlItem1,
				this.lc_textEditBreite,
				this.lc_labelControlWidthUnit,
				this.lc_comboBoxEditNorm,
				this.lc_checkEditOhneSturz
			});
			this.layoutControlGroup1.Name = "Root";
			this.layoutControlGroup1.Size = new System.Drawing.Size(327, 592);
			this.layoutControlGroup1.TextVisible = false;
			this.lc_textEditName.Control = this.textEditName;
			this.lc_textEditName.CustomizationFormText = "Name";
			this.lc_textEditName.Location = new System.Drawing.Point(0, 0);
			this.lc_textEditName.Name = "lc_textEditName";
			this.lc_textEditName.Size = new System.Drawing.Size(307, 24);
			this.lc_textEditName.Text = "Name";
			this.lc_textEditName.TextSize = new System.Drawing.Size(49, 13);
			this.lc_textEditHoehe.Control = this.textEditHoehe;
			this.lc_textEditHoehe.CustomizationFormText = "Höhe";
			this.lc_textEditHoehe.Location = new System.Drawing.Point(0, 96);
			this.lc_textEditHoehe.Name = "lc_textEditHoehe";
			this.lc_textEditHoehe.Size = new System.Drawing.Size(287, 24);
			this.lc_textEditHoehe.Text = "Höhe";
			this.lc_textEditHoehe.TextSize = new System.Drawing.Size(49, 13);
			this.lc_simpleButtonPickTuer.Control = this.simpleButtonPickTuer;
			this.lc_simpleButtonPickTuer.CustomizationFormText = "lc_simpleButtonPickTuer";
			this.lc_simpleButtonPickTuer.Location = new System.Drawing.Point(0, 262);
			this.lc_simpleButtonPickTuer.Name = "lc_simpleButtonPickTuer";
			this.lc_simpleButtonPickTuer.Size = new System.Drawing.Size(307, 26);
			this.lc_simpleButtonPickTuer.TextSize = new System.Drawing.Size(0, 0);
			this.lc_simpleButtonPickTuer.TextVisible = false;
			this.lc_labelControlHeightUnit.Control = this.labelControlHeightUnit;
			this.lc_labelControlHeightUnit.CustomizationFormText = "lc_labelControlHeightUnit";
			this.lc_labelControlHeightUnit.Location = new System.Drawing.Point(287, 96);
			this.lc_labelControlHeightUnit.MaxSize = new System.Drawing.Size(20, 0);
			this.lc_labelControlHeightUnit.MinSize = new System.Drawing.Size(20, 17);
			this.lc_labelControlHeightUnit.Name = "lc_labelControlHeightUnit";
			this.lc_labelControlHeightUnit.Size = new System.Drawing.Size(20, 24);
			this.lc_labelControlHeightUnit.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.lc_labelControlHeightUnit.TextSize = new System.Drawing.Size(0, 0);
			this.lc_labelControlHeightUnit.TextVisible = false;
			this.emptySpaceItem1.AllowHotTrack = false;
			this.emptySpaceItem1.CustomizationFormText = "emptySpaceItem1";
			this.emptySpaceItem1.Location = new System.Drawing.Point(0, 288);
			this.emptySpaceItem1.Name = "emptySpaceItem1";
			this.emptySpaceItem1.Size = new System.Drawing.Size(307, 284);
			this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
			this.layoutControlItem1.Control = this.comboBoxEditMasse;
			this.layoutControlItem1.Location = new System.Drawing.Point(0, 24);
			this.layoutControlItem1.Name = "layoutControlItem1";
			this.layoutControlItem1.Size = new System.Drawing.Size(307, 24);
			this.layoutControlItem1.Text = "Maße";
			this.layoutControlItem1.TextSize = new System.Drawing.Size(49, 13);
			this.lc_textEditBreite.Control = this.textEditBreite;
			this.lc_textEditBreite.Location = new System.Drawing.Point(0, 72);
			this.lc_textEditBreite.Name = "lc_textEditBreite";
			this.lc_textEditBreite.Size = new System.Drawing.Size(287, 24);
			this.lc_textEditBreite.Text = "Breite";
			this.lc_textEditBreite.TextSize = new System.Drawing.Size(49, 13);
			this.lc_labelControlWidthUnit.Control = this.labelControlWidthUnit;
			this.lc_labelControlWidthUnit.Location = new System.Drawing.Point(287, 72);
			this.lc_labelControlWidthUnit.MaxSize = new System.Drawing.Size(20, 0);
			this.lc_labelControlWidthUnit.MinSize = new System.Drawing.Size(20, 17);
			this.lc_labelControlWidthUnit.Name = "lc_labelControlWidthUnit";
			this.lc_labelControlWidthUnit.Size = new System.Drawing.Size(20, 24);
			this.lc_labelControlWidthUnit.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.lc_labelControlWidthUnit.TextSize = new System.Drawing.Size(0, 0);
			this.lc_labelControlWidthUnit.TextVisible = false;
			this.lc_comboBoxEditNorm.Control = this.comboBoxEditNorm;
			this.lc_comboBoxEditNorm.Location = new System.Drawing.Point(0, 48);
			this.lc_comboBoxEditNorm.Name = "lc_comboBoxEditNorm";
			this.lc_comboBoxEditNorm.Size = new System.Drawing.Size(307, 24);
			this.lc_comboBoxEditNorm.Text = "Norm";
			this.lc_comboBoxEditNorm.TextSize = new System.Drawing.Size(49, 13);
			this.lc_comboBoxEditNorm.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
			this.lc_checkEditOhneSturz.Control = this.checkEditOhneSturz;
			this.lc_checkEditOhneSturz.Location = new System.Drawing.Point(0, 120);
			this.lc_checkEditOhneSturz.Name = "lc_checkEditOhneSturz";
			this.lc_checkEditOhneSturz.Size = new System.Drawing.Size(307, 24);
			this.lc_checkEditOhneSturz.TextSize = new System.Drawing.Size(0, 0);
			this.lc_checkEditOhneSturz.TextVisible = false;
			this.xctrlSturzAnlegen1._Auflagerbreite = 0.25;
			this.xctrlSturzAnlegen1._Sturzhoehe = 0.115;
			this.xctrlSturzAnlegen1._Zulage = false;
			this.xctrlSturzAnlegen1.Location = new System.Drawing.Point(12, 156);
			this.xctrlSturzAnlegen1.Name = "xctrlSturzAnlegen1";
			this.xctrlSturzAnlegen1.Size = new System.Drawing.Size(303, 114);
			this.xctrlSturzAnlegen1.TabIndex = 8;
			this.lc_xctrlSturzAnlegen1.Control = this.xctrlSturzAnlegen1;
			this.lc_xctrlSturzAnlegen1.CustomizationFormText = "lc_xctrlSturzAnlegen1";
			this.lc_xctrlSturzAnlegen1.Location = new System.Drawing.Point(0, 144);
			this.lc_xctrlSturzAnlegen1.MaxSize = new System.Drawing.Size(0, 118);
			this.lc_xctrlSturzAnlegen1.MinSize = new System.Drawing.Size(104, 118);
			this.lc_xctrlSturzAnlegen1.Name = "lc_xctrlSturzAnlegen1";
			this.lc_xctrlSturzAnlegen1.Size = new System.Drawing.Size(307, 118);
			this.lc_xctrlSturzAnlegen1.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.lc_xctrlSturzAnlegen1.TextSize = new System.Drawing.Size(0, 0);
			this.lc_xctrlSturzAnlegen1.TextVisible = false;
			base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
			base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			base.Controls.Add(this.layoutControl1);
			base.Name = "xctrlTuerAnlegen";
			base.Size = new System.Drawing.Size(327, 592);
			base.Load += new System.EventHandler(xctrlTuerAnlegen_Load);
			((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
			this.layoutControl1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.checkEditOhneSturz.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEditNorm.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditBreite.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEditMasse.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditHoehe.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditName.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lc_textEditName)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lc_textEditHoehe)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lc_simpleButtonPickTuer)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lc_labelControlHeightUnit)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lc_textEditBreite)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lc_labelControlWidthUnit)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lc_comboBoxEditNorm)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lc_checkEditOhneSturz)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lc_xctrlSturzAnlegen1)).EndInit();
			base.ResumeLayout(false);
		}
	}
}
