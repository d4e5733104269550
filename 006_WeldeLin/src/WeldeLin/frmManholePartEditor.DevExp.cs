/*
 * Shows a dialog that edits one manhole part held in a DataRow the caller passes in, writing back
 * into that same row. On load the type combo is filled with the enum values; for an existing part,
 * the row's columns are copied into the editors and the type is locked. The user must press the
 * test button. It validates the numbers, writes them to the row, builds a part name and checks
 * that the name is unique. Only after that is OK enabled, and changing the type clears the values
 * and disables OK again. OK may rename references to the old name, then clears isCanceled, which
 * the caller reads after Close.
 */
using A;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.Data.Mask;
using DevExpress.XtraEditors.Repository;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using garvotor_Imagemanagement;
using DevExpress.XtraLayout;
namespace WeldeLin
{
	public class frmManholePartEditorDevEx : XtraForm
	{
		/// <summary>
		/// InitializeComponent must run before setIcons, because setIcons assigns images to buttons
		/// that InitializeComponent creates; dr is kept by reference and later steps write into it
		/// directly.
		/// </summary>
		public frmManholePartEditorDevEx(bool isNewPart, DataRow dr)
		{
			this.InitializeComponent();
			this.setIcons();
			this.isNew = isNewPart;
			this.drData = dr;
		}

		/// <summary>
		/// Fetches each image at 24x24; the form icon is made from a Bitmap through its icon
		/// handle, and OK shares its image with the save-description button.
		/// </summary>
		public void setIcons()
		{
			Bitmap thisIcon = new Bitmap(Management._Instance.GetImage(cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(20496), true, 24, 24));
			this.Icon = Icon.FromHandle(thisIcon.GetHicon());
			this.buttonSearchPipe.ImageOptions.Image = Management._Instance.GetImage(cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(127187), true, 24, 24);
			this.buttonTest.ImageOptions.Image = Management._Instance.GetImage(cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(29901), true, 24, 24);
			this.bEditDescr.ImageOptions.Image = Management._Instance.GetImage(cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(8984), true, 24, 24);
			this.bSaveDescr.ImageOptions.Image = Management._Instance.GetImage(cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(20807), true, 24, 24);
			this.buttonOK.ImageOptions.Image = Management._Instance.GetImage(cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(20807), true, 24, 24);
			this.buttonCancel.ImageOptions.Image = Management._Instance.GetImage(cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(9087), true, 24, 24);
		}

		private void frmManholePartEditor_Load(object sender, EventArgs e)
		{
			// The items are boxed enum values, so SelectedItem can be cast straight to
			// IslSchachtbauteilTyp in SetCtrlsByType and CreatePartName.
			this.comboBoxTyp.Properties.Items.AddRange(Enum.GetValues(typeof(IslSchachtbauteilTyp)));
			if (!this.isNew)
			{
				// Locking the type for an existing part keeps comboBoxTyp_SelectedIndexChanged
				// from zeroing the values just loaded.
				this.comboBoxTyp.Enabled = false;
				this.setDataToCtrls();
				// The name as loaded is kept before a test or a manual edit overwrites textBoxName,
				// because buttonOK_Click renames references from this value to the new one.
				this.backUpName = this.textBoxName.Text.Trim();
				this.isTested = true;
			}
			// OK starts disabled for new and existing parts alike; it is enabled only by a
			// successful test or by saving a hand-edited name.
			this.buttonOK.Enabled = false;
			// Set last, so the SelectedIndexChanged raised when setDataToCtrls assigns
			// SelectedItem returns early instead of clearing the editors.
			this.isLoaded = true;
		}

		private void setDataToCtrls()
		{
			this.textBoxBottomThickness.EditValue = this.drData[cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(21553)];
			this.textBoxDNBottom.EditValue = this.drData[cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(21417)];
			this.textBoxDNPipe.EditValue = this.drData[cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(21516)];
			this.textBoxDNTop.EditValue = this.drData[cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(21450)];
			this.textBoxHeigth.EditValue = this.drData[cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(21779)];
			this.textBoxWallThickness.EditValue = this.drData[cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(21586)];
			this.textBoxMaterial.EditValue = this.drData[cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(21832)];
			this.textBoxName.EditValue = this.drData[cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(21756)];
			IslSchachtbauteilTyp thisSCHTyp;
			// If the stored text is not a member name, TryParse leaves thisSCHTyp at the enum's
			// zero value, and that becomes the selection.
			bool thisVal = Enum.TryParse<IslSchachtbauteilTyp>(this.drData[cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(21504)].ToString(), out thisSCHTyp);
			this.comboBoxTyp.SelectedItem = thisSCHTyp;
			// Enables or disables the editors for the loaded type and sets the height caption.
			this.SetCtrlsByType();
		}

		/// <summary>
		/// Returns the caption of the layout item hosting the control, or null when the parent is
		/// not a LayoutControl or holds no item for it. For example, textBoxDNBottom yields
		/// "Außendurchmesser unten [m]:".
		/// </summary>
		private string GetLayoutItemText(Control editCtrl)
		{
			LayoutControl thisLayout = editCtrl.Parent as LayoutControl;
			if (thisLayout != null)
			{
				LayoutControlItem thisLine = thisLayout.GetItemByControl(editCtrl);
				if (thisLine == null)
				{
					return null;
				}
				return thisLine.Text;
			}
			return null;
		}

		private bool TestEdit(TextEdit editCtrl, bool isMeter = true)
		{
			double editValue;
			return this.TestEdit(editCtrl, out editValue, isMeter);
		}

		/// <summary>
		/// A disabled editor passes with editValue 0. A value of 0, which also covers empty or
		/// unparsable input, fails and sets ErrorText. A metre field above 10 only shows a warning
		/// and still passes: 12.5 warns and is accepted. Negative values are not rejected.
		/// </summary>
		private bool TestEdit(TextEdit editCtrl, out double editValue, bool isMeter = true)
		{
			editValue = 0.0;
			if (!editCtrl.Enabled)
			{
				return true;
			}
			editValue = this.GetEditValueAsDouble(editCtrl.EditValue);
			if (editValue == 0.0)
			{
				editCtrl.ErrorText = cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(147353);
				return false;
			}
			if (isMeter && editValue > 10.0)
			{
				garvotorMessageBox.ShowMessage(string.Format(cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(147404), this.GetLayoutItemText(editCtrl) ?? editCtrl.Name, editValue), cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(61433), null);
			}
			return true;
		}

		private double GetEditValueAsDouble(object editValue)
		{
			if (editValue is double)
			{
				return (double)editValue;
			}
			try
			{
				return Convert.ToDouble(editValue);
			}
			catch
			{
				return 0.0;
			}
		}

		/// <summary>
		/// Stops at the first failing editor, so later editors are not checked and the row stays
		/// untouched unless all six pass. The pipe diameter is tested with isMeter false and never
		/// gets the above-10 warning.
		/// </summary>
		private bool TestInputValues()
		{
			if (this.textBoxBottomThickness.Enabled && !this.TestEdit(this.textBoxBottomThickness, true))
			{
				return false;
			}
			if (!this.TestEdit(this.textBoxDNBottom, true))
			{
				return false;
			}
			if (!this.TestEdit(this.textBoxDNPipe, false))
			{
				return false;
			}
			if (!this.TestEdit(this.textBoxDNTop, true))
			{
				return false;
			}
			if (!this.TestEdit(this.textBoxHeigth, true))
			{
				return false;
			}
			if (!this.TestEdit(this.textBoxWallThickness, true))
			{
				return false;
			}
			// All six values are written whether their editors are enabled or not; a disabled
			// editor carries 0.0 after a type change, or the value loaded from the row.
			this.drData[cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(21553)] = this.textBoxBottomThickness.EditValue;
			this.drData[cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(21417)] = this.textBoxDNBottom.EditValue;
			this.drData[cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(21516)] = this.textBoxDNPipe.EditValue;
			this.drData[cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(21450)] = this.textBoxDNTop.EditValue;
			this.drData[cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(21779)] = this.textBoxHeigth.EditValue;
			this.drData[cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(21586)] = this.textBoxWallThickness.EditValue;
			return true;
		}

		/// <summary>
		/// A null selection leaves every editor as it is. The height caption is reset first and
		/// then replaced only for Schachtunterteil.
		/// </summary>
		private void SetCtrlsByType()
		{
			if (this.comboBoxTyp.SelectedItem == null)
			{
				return;
			}
			this.layoutControlItemBauteilhöhe.Text = cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(147552);
			switch ((IslSchachtbauteilTyp)this.comboBoxTyp.SelectedItem)
			{
			// Schachtkonus and Uebergangsplatte enable the top diameter but not the bottom
			// thickness, the pipe search or the pipe diameter; Schachtunterteil does the reverse;
			// any other type gets neither group.
			case IslSchachtbauteilTyp.Schachtkonus:
				this.SetCtrls(false, true);
				return;
			case IslSchachtbauteilTyp.Schachtunterteil:
				this.SetCtrls(true, false);
				this.layoutControlItemBauteilhöhe.Text = cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(147569);
				return;
			case IslSchachtbauteilTyp.Uebergangsplatte:
				this.SetCtrls(false, true);
				return;
			default:
				this.SetCtrls(false, false);
				return;
			}
		}

		/// <summary>
		/// Zeroing all values and disabling OK forces a new test, because values entered for the
		/// previous type may not fit the new one.
		/// </summary>
		private void comboBoxTyp_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (!this.isLoaded)
			{
				return;
			}
			this.SetCtrlsByType();
			this.textBoxBottomThickness.EditValue = 0.0;
			this.textBoxDNBottom.EditValue = 0.0;
			this.textBoxDNPipe.EditValue = 0.0;
			this.textBoxDNTop.EditValue = 0.0;
			this.textBoxHeigth.EditValue = 0.0;
			this.textBoxWallThickness.EditValue = 0.0;
			this.buttonOK.Enabled = false;
		}

		/// <summary>
		/// The bottom diameter, height and wall thickness are enabled for every type; the flags
		/// switch only the other four controls.
		/// </summary>
		private void SetCtrls(bool isSubPart, bool isDnTop)
		{
			this.textBoxBottomThickness.Enabled = isSubPart;
			this.buttonSearchPipe.Enabled = isSubPart;
			this.textBoxDNBottom.Enabled = true;
			this.textBoxDNPipe.Enabled = isSubPart;
			this.textBoxDNTop.Enabled = isDnTop;
			this.textBoxHeigth.Enabled = true;
			this.textBoxWallThickness.Enabled = true;
		}

		private void buttonOK_Click(object sender, EventArgs e)
		{
			// For an existing part still in use, references are renamed from the name as loaded to
			// the current, untrimmed text of textBoxName.
			if (!this.isNew && WeldeLin.Get().isPartInUse(this.backUpName))
			{
				WeldeLin.Get().updateParts(this.backUpName, this.textBoxName.Text);
			}
			// Cleared before Close so the caller can tell OK from Cancel.
			this.isCanceled = false;
			base.Close();
		}

		/// <summary>
		/// Leaves isCanceled true; any values an earlier test wrote into the row stay there.
		/// </summary>
		private void buttonCancel_Click(object sender, EventArgs e)
		{
			base.Close();
		}

		/// <summary>
		/// Builds the name from the selected type, using the pipe diameter, material and bottom
		/// diameter for Schachtunterteil, or the height and bottom diameter for any other type. The
		/// name is then checked against the part ID.
		/// </summary>
		private bool CreatePartName()
		{
			IslSchachtbauteilTyp schTyp = (IslSchachtbauteilTyp)this.comboBoxTyp.SelectedItem;
			if (schTyp == IslSchachtbauteilTyp.Schachtunterteil)
			{
				this.textBoxName.Text = string.Format(cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(147614), new object[]
				{
					schTyp,
					this.textBoxDNPipe.Text,
					this.textBoxMaterial.Text,
					this.textBoxDNBottom.Text
				});
			}
			else
			{
				this.textBoxName.Text = string.Format(cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(147665), schTyp, this.textBoxHeigth.Text, this.textBoxDNBottom.Text);
			}
			int thePartID = 0;
			// A new part draws a fresh ID on every call, so each test press fetches another one.
			// An existing part reads its ID from the row, and TryParse leaves 0 if the text does
			// not parse.
			if (this.isNew)
			{
				thePartID = WeldeLin.Get().getNextPartID();
				this.drData[cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(21511)] = thePartID;
			}
			else
			{
				bool thisVal = int.TryParse(this.drData[cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(21511)].ToString(), out thePartID);
			}
			// On a duplicate, textBoxName already shows the generated name, but name, type and
			// material are not written to the row and OK stays disabled.
			if (WeldeLin.Get().isPartDescriptionExisting(this.textBoxName.Text.Trim(), thePartID))
			{
				DialogResult theDialogResult = garvotorMessageBox.ShowMessage(cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(147710), cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(117), null);
				return false;
			}
			this.drData[cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(21756)] = this.textBoxName.Text.Trim();
			// Stores the combo text, the enum member's name, which is the form that setDataToCtrls
			// parses back with Enum.TryParse.
			this.drData[cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(21504)] = this.comboBoxTyp.Text;
			this.drData[cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(21832)] = this.textBoxMaterial.Text;
			return true;
		}

		/// <summary>
		/// Numbers are written before the name is built, so they reach the row even when the name
		/// check then fails.
		/// </summary>
		private void buttonTest_Click(object sender, EventArgs e)
		{
			if (!this.TestInputValues())
			{
				return;
			}
			if (!this.CreatePartName())
			{
				return;
			}
			this.buttonTest.Appearance.BackColor = Color.Green;
			this.buttonOK.Enabled = true;
		}

		private void buttonSerchPipe_Click(object sender, EventArgs e)
		{
			// A null selRow means the list closed without a choice, and the fields stay unchanged.
			// textBoxDNPipe is read-only, so this dialog is its only way to get a value.
			xFrmPipeList.showMe(true, null);
			DataRow thePipeRow = xFrmPipeList.internaldialog.selRow;
			if (thePipeRow == null)
			{
				return;
			}
			this.textBoxMaterial.Text = thePipeRow[cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(21832)].ToString();
			this.textBoxDNPipe.EditValue = thePipeRow[cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(38246)];
		}

		/// <summary>
		/// Disables OK so a half-typed name cannot be accepted until bSaveDescr stores it.
		/// </summary>
		private void bEditDescr_Click(object sender, EventArgs e)
		{
			this.textBoxName.ReadOnly = false;
			this.buttonOK.Enabled = false;
		}

		private void bSaveDescr_Click(object sender, EventArgs e)
		{
			// Writes the trimmed name without the duplicate check that CreatePartName makes, and
			// enables OK without testing the numeric fields.
			this.drData[cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(21756)] = this.textBoxName.Text.Trim();
			this.textBoxName.ReadOnly = true;
			this.buttonOK.Enabled = true;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			SuperToolTip componentResourceManager = new SuperToolTip();
			ToolTipItem superToolTip = new ToolTipItem();
			this.layoutControl1 = new LayoutControl();
			this.textBoxMaterial = new TextEdit();
			this.comboBoxTyp = new ComboBoxEdit();
			this.buttonCancel = new SimpleButton();
			this.buttonOK = new SimpleButton();
			this.bSaveDescr = new SimpleButton();
			this.bEditDescr = new SimpleButton();
			this.buttonTest = new SimpleButton();
			this.buttonSearchPipe = new SimpleButton();
			this.textBoxName = new TextEdit();
			this.textBoxWallThickness = new TextEdit();
			this.textBoxBottomThickness = new TextEdit();
			this.textBoxDNPipe = new TextEdit();
			this.textBoxDNTop = new TextEdit();
			this.textBoxDNBottom = new TextEdit();
			this.textBoxHeigth = new TextEdit();
			this.Root = new LayoutControlGroup();
			this.layoutControlItemBauteilhöhe = new LayoutControlItem();
			this.layoutControlItem2 = new LayoutControlItem();
			this.layoutControlItem4 = new LayoutControlItem();
			this.layoutControlItem9 = new LayoutControlItem();
			this.layoutControlItem10 = new LayoutControlItem();
			this.layoutControlItem12 = new LayoutControlItem();
			this.layoutControlItem14 = new LayoutControlItem();
			this.layoutControlItem3 = new LayoutControlItem();
			this.layoutControlItem15 = new LayoutControlItem();
			this.layoutControlItem7 = new LayoutControlItem();
			this.layoutControlItem8 = new LayoutControlItem();
			this.layoutControlItem13 = new LayoutControlItem();
			this.layoutControlItem11 = new LayoutControlItem();
			this.emptySpaceItem1 = new EmptySpaceItem();
			this.layoutControlItem5 = new LayoutControlItem();
			this.layoutControlItem6 = new LayoutControlItem();
			((ISupportInitialize)this.layoutControl1).BeginInit();
			this.layoutControl1.SuspendLayout();
			((ISupportInitialize)this.textBoxMaterial.Properties).BeginInit();
            ((ISupportInitialize)this.comboBoxTyp.Properties).BeginInit();
            ((ISupportInitialize)this.textBoxName.Properties).BeginInit();
            ((ISupportInitialize)this.textBoxWallThickness.Properties).BeginInit();
            ((ISupportInitialize)this.textBoxBottomThickness.Properties).BeginInit();
            ((ISupportInitialize)this.textBoxDNPipe.Properties).BeginInit();
            ((ISupportInitialize)this.textBoxDNTop.Properties).BeginInit();
            ((ISupportInitialize)this.textBoxDNBottom.Properties).BeginInit();
            ((ISupportInitialize)this.textBoxHeigth.Properties).BeginInit();
            ((ISupportInitialize)this.Root).BeginInit();
            ((ISupportInitialize)this.layoutControlItemBauteilhöhe).BeginInit();
            ((ISupportInitialize)this.layoutControlItem2).BeginInit();
            ((ISupportInitialize)this.layoutControlItem4).BeginInit();
            ((ISupportInitialize)this.layoutControlItem9).BeginInit();
            ((ISupportInitialize)this.layoutControlItem10).BeginInit();
            ((ISupportInitialize)this.layoutControlItem12).BeginInit();
            ((ISupportInitialize)this.layoutControlItem14).BeginInit();
            ((ISupportInitialize)this.layoutControlItem3).BeginInit();
            ((ISupportInitialize)this.layoutControlItem15).BeginInit();
            ((ISupportInitialize)this.layoutControlItem7).BeginInit();
            ((ISupportInitialize)this.layoutControlItem8).BeginInit();
            ((ISupportInitialize)this.layoutControlItem13).BeginInit();
            ((ISupportInitialize)this.layoutControlItem11).BeginInit();
            ((ISupportInitialize)this.emptySpaceItem1).BeginInit();
            ((ISupportInitialize)this.layoutControlItem5).BeginInit();
            ((ISupportInitialize)this.layoutControlItem6).BeginInit();
            base.SuspendLayout();
            this.layoutControl1.Controls.Add(this.textBoxMaterial);
            this.layoutControl1.Controls.Add(this.comboBoxTyp);
            this.layoutControl1.Controls.Add(this.buttonCancel);
            this.layoutControl1.Controls.Add(this.buttonOK);
            this.layoutControl1.Controls.Add(this.bSaveDescr);
            this.layoutControl1.Controls.Add(this.bEditDescr);
            this.layoutControl1.Controls.Add(this.buttonTest);
            this.layoutControl1.Controls.Add(this.buttonSearchPipe);
            this.layoutControl1.Controls.Add(this.textBoxName);
            this.layoutControl1.Controls.Add(this.textBoxWallThickness);
            this.layoutControl1.Controls.Add(this.textBoxBottomThickness);
            this.layoutControl1.Controls.Add(this.textBoxDNPipe);
            this.layoutControl1.Controls.Add(this.textBoxDNTop);
            this.layoutControl1.Controls.Add(this.textBoxDNBottom);
            this.layoutControl1.Controls.Add(this.textBoxHeigth);
            this.layoutControl1.Dock = DockStyle.Fill;
            this.layoutControl1.Location = new Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.Root = this.Root;
            this.layoutControl1.Size = new Size(619, 238);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            this.textBoxMaterial.Location = new Point(456, 108);
            this.textBoxMaterial.Name = "textBoxMaterial";
            this.textBoxMaterial.Size = new Size(125, 20);
            this.textBoxMaterial.StyleController = this.layoutControl1;
            this.textBoxMaterial.TabIndex = 18;
            this.comboBoxTyp.Location = new Point(157, 12);
            this.comboBoxTyp.Name = "comboBoxTyp";
            this.comboBoxTyp.Properties.Buttons.AddRange(new EditorButton[]
            {
                new EditorButton(ButtonPredefines.Combo)
            });
            this.comboBoxTyp.Properties.TextEditStyle = TextEditStyles.HideTextEditor;
            this.comboBoxTyp.Size = new Size(450, 20);
            this.comboBoxTyp.StyleController = this.layoutControl1;
            this.comboBoxTyp.TabIndex = 17;
            this.comboBoxTyp.SelectedIndexChanged += this.comboBoxTyp_SelectedIndexChanged;
            this.buttonCancel.Location = new Point(311, 204);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new Size(296, 22);
            this.buttonCancel.StyleController = this.layoutControl1;
            this.buttonCancel.TabIndex = 16;
            this.buttonCancel.Text = "Abbrechen";
            this.buttonCancel.Click += this.buttonCancel_Click;
            this.buttonOK.Location = new Point(12, 204);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new Size(295, 22);
            this.buttonOK.StyleController = this.layoutControl1;
            this.buttonOK.TabIndex = 15;
            this.buttonOK.Text = "OK";
            this.buttonOK.Click += this.buttonOK_Click;
            this.bSaveDescr.Location = new Point(311, 158);
            this.bSaveDescr.Name = "bSaveDescr";
            this.bSaveDescr.Size = new Size(296, 22);
            this.bSaveDescr.StyleController = this.layoutControl1;
            this.bSaveDescr.TabIndex = 14;
            this.bSaveDescr.Text = "Bauteilbezeichnung speichern";
            this.bSaveDescr.Click += this.bSaveDescr_Click;
            this.bEditDescr.Location = new Point(12, 158);
            this.bEditDescr.Name = "bEditDescr";
            this.bEditDescr.Size = new Size(295, 22);
            this.bEditDescr.StyleController = this.layoutControl1;
            this.bEditDescr.TabIndex = 13;
            this.bEditDescr.Text = "Bauteilbezeichnung editieren";
            this.bEditDescr.Click += this.bEditDescr_Click;
            this.buttonTest.Location = new Point(12, 132);
            this.buttonTest.Name = "buttonTest";
            this.buttonTest.Size = new Size(595, 22);
            this.buttonTest.StyleController = this.layoutControl1;
            this.buttonTest.TabIndex = 12;
            this.buttonTest.Text = "Eingaben prüfen und Bauteilbezeichnung generieren";
            this.buttonTest.Click += this.buttonTest_Click;
            this.buttonSearchPipe.Location = new Point(585, 108);
            this.buttonSearchPipe.Name = "buttonSearchPipe";
            this.buttonSearchPipe.Size = new Size(22, 20);
            this.buttonSearchPipe.StyleController = this.layoutControl1;
            this.buttonSearchPipe.TabIndex = 11;
            this.buttonSearchPipe.Click += this.buttonSerchPipe_Click;
            this.textBoxName.Location = new Point(456, 36);
            this.textBoxName.Name = "textBoxName";
            this.textBoxName.Size = new Size(151, 20);
            this.textBoxName.StyleController = this.layoutControl1;
            this.textBoxName.TabIndex = 10;
            this.textBoxWallThickness.Location = new Point(157, 84);
            this.textBoxWallThickness.Name = "textBoxWallThickness";
            this.textBoxWallThickness.Properties.MaskSettings.Set("MaskManagerType", typeof(NumericMaskManager));
            this.textBoxWallThickness.Properties.MaskSettings.Set("mask", "F2");
            this.textBoxWallThickness.Properties.MaskSettings.Set("UseMaskAsDisplayFormat", true);
            this.textBoxWallThickness.Properties.MaskSettings.Set("EditMask", typeof(double));
            this.textBoxWallThickness.Size = new Size(150, 20);
            this.textBoxWallThickness.StyleController = this.layoutControl1;
            this.textBoxWallThickness.TabIndex = 9;
            this.textBoxBottomThickness.Location = new Point(456, 84);
            this.textBoxBottomThickness.Name = "textBoxBottomThickness";
            this.textBoxBottomThickness.Properties.MaskSettings.Set("MaskManagerType", typeof(NumericMaskManager));
            this.textBoxBottomThickness.Properties.MaskSettings.Set("mask", "F2");
            this.textBoxBottomThickness.Properties.MaskSettings.Set("UseMaskAsDisplayFormat", true);
            this.textBoxBottomThickness.Size = new Size(151, 20);
            this.textBoxBottomThickness.StyleController = this.layoutControl1;
            this.textBoxBottomThickness.TabIndex = 8;
            this.textBoxDNPipe.Location = new Point(157, 108);
            this.textBoxDNPipe.Name = "textBoxDNPipe";
            this.textBoxDNPipe.Properties.ReadOnly = true;
            this.textBoxDNPipe.Size = new Size(150, 20);
            this.textBoxDNPipe.StyleController = this.layoutControl1;
            this.textBoxDNPipe.TabIndex = 7;
            this.textBoxDNTop.Location = new Point(456, 60);
            this.textBoxDNTop.Name = "textBoxDNTop";
            this.textBoxDNTop.Properties.MaskSettings.Set("MaskManagerType", typeof(NumericMaskManager));
            this.textBoxDNTop.Properties.MaskSettings.Set("mask", "F2");
            this.textBoxDNTop.Properties.MaskSettings.Set("UseMaskAsDisplayFormat", true);
            this.textBoxDNTop.Size = new Size(151, 20);
            this.textBoxDNTop.StyleController = this.layoutControl1;
            this.textBoxDNTop.TabIndex = 6;
            this.textBoxDNBottom.Location = new Point(157, 60);
            this.textBoxDNBottom.Name = "textBoxDNBottom";
            this.textBoxDNBottom.Properties.MaskSettings.Set("MaskManagerType", typeof(NumericMaskManager));
            this.textBoxDNBottom.Properties.MaskSettings.Set("mask", "F2");
            this.textBoxDNBottom.Properties.MaskSettings.Set("UseMaskAsDisplayFormat", true);
            this.textBoxDNBottom.Properties.MaskSettings.Set("EditMask", typeof(double));
            this.textBoxDNBottom.Size = new Size(150, 20);
            this.textBoxDNBottom.StyleController = this.layoutControl1;
            this.textBoxDNBottom.TabIndex = 5;
            this.textBoxHeigth.Location = new Point(157, 36);
            this.textBoxHeigth.Name = "textBoxHeigth";
            this.textBoxHeigth.Properties.MaskSettings.Set("MaskManagerType", typeof(NumericMaskManager));
            this.textBoxHeigth.Properties.MaskSettings.Set("mask", "F2");
            this.textBoxHeigth.Properties.MaskSettings.Set("UseMaskAsDisplayFormat", true);
            this.textBoxHeigth.Properties.MaskSettings.Set("EditMask", typeof(double));
            this.textBoxHeigth.Size = new Size(150, 20);
            this.textBoxHeigth.StyleController = this.layoutControl1;
            superToolTip.Text = "Gesamthöhe des Konus,\r\nansonsten Fls-Außendurchmesser eintragen\r\n";
            componentResourceManager.Items.Add(superToolTip);
            this.textBoxHeigth.SuperTip = componentResourceManager;
            this.textBoxHeigth.TabIndex = 4;
            this.Root.EnableIndentsWithoutBorders = DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new BaseLayoutItem[]
            {
                this.layoutControlItemBauteilhöhe,
                this.layoutControlItem2,
                this.layoutControlItem4,
                this.layoutControlItem9,
                this.layoutControlItem10,
                this.layoutControlItem12,
                this.layoutControlItem14,
                this.layoutControlItem3,
                this.layoutControlItem15,
                this.layoutControlItem7,
                this.layoutControlItem8,
                this.layoutControlItem13,
                this.layoutControlItem11,
                this.emptySpaceItem1,
                this.layoutControlItem5,
                this.layoutControlItem6
            });
            this.Root.Name = "Root";
            this.Root.Size = new Size(619, 238);
            this.Root.TextVisible = false;
            this.layoutControlItemBauteilhöhe.Control = this.textBoxHeigth;
            this.layoutControlItemBauteilhöhe.Location = new Point(0, 24);
            this.layoutControlItemBauteilhöhe.Name = "layoutControlItemBauteilhöhe";
            this.layoutControlItemBauteilhöhe.Size = new Size(299, 24);
            this.layoutControlItemBauteilhöhe.Text = "Außen-Ø oben [m]:";
            this.layoutControlItemBauteilhöhe.TextSize = new Size(133, 13);
            this.layoutControlItem2.Control = this.textBoxDNBottom;
            this.layoutControlItem2.Location = new Point(0, 48);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new Size(299, 24);
            this.layoutControlItem2.Text = "Außendurchmesser unten [m]:";
            this.layoutControlItem2.TextSize = new Size(133, 13);
            this.layoutControlItem4.Control = this.textBoxDNPipe;
            this.layoutControlItem4.Location = new Point(0, 96);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Size = new Size(299, 24);
            this.layoutControlItem4.Text = "Anschlussrohr-Außendurchmesser [m]:";
            this.layoutControlItem4.TextSize = new Size(133, 13);
            this.layoutControlItem9.Control = this.buttonTest;
            this.layoutControlItem9.Location = new Point(0, 120);
            this.layoutControlItem9.Name = "layoutControlItem9";
            this.layoutControlItem9.Size = new Size(599, 26);
            this.layoutControlItem9.TextSize = new Size(0, 0);
            this.layoutControlItem9.TextVisible = false;
            this.layoutControlItem10.Control = this.bEditDescr;
            this.layoutControlItem10.Location = new Point(0, 146);
            this.layoutControlItem10.Name = "layoutControlItem10";
            this.layoutControlItem10.Size = new Size(299, 26);
            this.layoutControlItem10.TextSize = new Size(0, 0);
            this.layoutControlItem10.TextVisible = false;
            this.layoutControlItem12.Control = this.buttonOK;
            this.layoutControlItem12.Location = new Point(0, 192);
            this.layoutControlItem12.Name = "layoutControlItem12";
            this.layoutControlItem12.Size = new Size(299, 26);
            this.layoutControlItem12.TextSize = new Size(0, 0);
            this.layoutControlItem12.TextVisible = false;
            this.layoutControlItem14.Control = this.comboBoxTyp;
            this.layoutControlItem14.Location = new Point(0, 0);
            this.layoutControlItem14.Name = "layoutControlItem14";
            this.layoutControlItem14.Size = new Size(599, 24);
            this.layoutControlItem14.Text = "Bauteiltyp:";
            this.layoutControlItem14.TextSize = new Size(133, 13);
            this.layoutControlItem3.Control = this.textBoxDNTop;
            this.layoutControlItem3.Location = new Point(299, 48);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new Size(300, 24);
            this.layoutControlItem3.Text = "Außendurchmesser oben [m]:";
            this.layoutControlItem3.TextSize = new Size(133, 13);
            this.layoutControlItem15.Control = this.textBoxMaterial;
            this.layoutControlItem15.Location = new Point(299, 96);
            this.layoutControlItem15.Name = "layoutControlItem15";
            this.layoutControlItem15.Size = new Size(274, 24);
            this.layoutControlItem15.Text = "Material:";
            this.layoutControlItem15.TextSize = new Size(133, 13);
            this.layoutControlItem7.Control = this.textBoxName;
            this.layoutControlItem7.Location = new Point(299, 24);
            this.layoutControlItem7.Name = "layoutControlItem7";
            this.layoutControlItem7.Size = new Size(300, 24);
            this.layoutControlItem7.Text = "Bauteilbezeichnung:";
            this.layoutControlItem7.TextSize = new Size(133, 13);
            this.layoutControlItem8.Control = this.buttonSearchPipe;
            this.layoutControlItem8.Location = new Point(573, 96);
            this.layoutControlItem8.Name = "layoutControlItem8";
            this.layoutControlItem8.Size = new Size(26, 24);
            this.layoutControlItem8.TextSize = new Size(0, 0);
            this.layoutControlItem8.TextVisible = false;
            this.layoutControlItem13.Control = this.buttonCancel;
            this.layoutControlItem13.Location = new Point(299, 192);
            this.layoutControlItem13.Name = "layoutControlItem13";
            this.layoutControlItem13.Size = new Size(300, 26);
            this.layoutControlItem13.TextSize = new Size(0, 0);
            this.layoutControlItem13.TextVisible = false;
            this.layoutControlItem11.Control = this.bSaveDescr;
            this.layoutControlItem11.Location = new Point(299, 146);
            this.layoutControlItem11.Name = "layoutControlItem11";
            this.layoutControlItem11.Size = new Size(300, 26);
            this.layoutControlItem11.TextSize = new Size(0, 0);
            this.layoutControlItem11.TextVisible = false;
            this.emptySpaceItem1.AllowHotTrack = false;
            this.emptySpaceItem1.Location = new Point(0, 172);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new Size(599, 20);
            this.emptySpaceItem1.TextSize = new Size(0, 0);
            this.layoutControlItem5.Control = this.textBoxBottomThickness;
            this.layoutControlItem5.Location = new Point(299, 72);
            this.layoutControlItem5.Name = "layoutControlItem5";
            this.layoutControlItem5.Size = new Size(300, 24);
            this.layoutControlItem5.Text = "Wandstärke unten";
            this.layoutControlItem5.TextSize = new Size(133, 13);
            this.layoutControlItem6.Control = this.textBoxWallThickness;
            this.layoutControlItem6.Location = new Point(0, 72);
            this.layoutControlItem6.Name = "layoutControlItem6";
            this.layoutControlItem6.Size = new Size(299, 24);
            this.layoutControlItem6.Text = "Wandstärke oben";
            this.layoutControlItem6.TextSize = new Size(133, 13);
            base.AutoScaleDimensions = new SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(619, 238);
            base.ControlBox = false;
            base.Controls.Add(this.layoutControl1);
            base.Name = "frmManholePartEditor";
            this.Text = "Bauteil-Editor";
            base.Load += this.frmManholePartEditor_Load;
            ((ISupportInitialize)this.layoutControl1).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((ISupportInitialize)this.textBoxMaterial.Properties).EndInit();
            ((ISupportInitialize)this.comboBoxTyp.Properties).EndInit();
            ((ISupportInitialize)this.textBoxName.Properties).EndInit();
            ((ISupportInitialize)this.textBoxWallThickness.Properties).EndInit();
            ((ISupportInitialize)this.textBoxBottomThickness.Properties).EndInit();
            ((ISupportInitialize)this.textBoxDNPipe.Properties).EndInit();
            ((ISupportInitialize)this.textBoxDNTop.Properties).EndInit();
            ((ISupportInitialize)this.textBoxDNBottom.Properties).EndInit();
            ((ISupportInitialize)this.textBoxHeigth.Properties).EndInit();
            ((ISupportInitialize)this.Root).EndInit();
            ((ISupportInitialize)this.layoutControlItemBauteilhöhe).EndInit();
            ((ISupportInitialize)this.layoutControlItem2).EndInit();
            ((ISupportInitialize)this.layoutControlItem4).EndInit();
            ((ISupportInitialize)this.layoutControlItem9).EndInit();
            ((ISupportInitialize)this.layoutControlItem10).EndInit();
            ((ISupportInitialize)this.layoutControlItem12).EndInit();
            ((ISupportInitialize)this.layoutControlItem14).EndInit();
            ((ISupportInitialize)this.layoutControlItem3).EndInit();
            ((ISupportInitialize)this.layoutControlItem15).EndInit();
            ((ISupportInitialize)this.layoutControlItem7).EndInit();
            ((ISupportInitialize)this.layoutControlItem8).EndInit();
            ((ISupportInitialize)this.layoutControlItem13).EndInit();
            ((ISupportInitialize)this.layoutControlItem11).EndInit();
            ((ISupportInitialize)this.emptySpaceItem1).EndInit();
            ((ISupportInitialize)this.layoutControlItem5).EndInit();
            ((ISupportInitialize)this.layoutControlItem6).EndInit();
            base.ResumeLayout(false);
		}

		/// <summary>
		/// The caller's row, edited in place by test, save-description and CreatePartName; the form
		/// never copies it.
		/// </summary>
		private DataRow drData;

		private bool isNew = true;

		private bool isLoaded;

		/// <summary>
		/// Public so the caller can read it after the form closes; only buttonOK_Click sets it to
		/// false.
		/// </summary>
		public bool isCanceled = true;

		private bool isTested;

		/// <summary>
		/// Stays empty for a new part, whose OK path never uses it.
		/// </summary>
		private string backUpName = "";

		private IContainer components;

		private LayoutControl layoutControl1;

		private LayoutControlGroup Root;

		private TextEdit textBoxName;

		private TextEdit textBoxWallThickness;

		private TextEdit textBoxBottomThickness;

		private TextEdit textBoxDNPipe;

		private TextEdit textBoxDNTop;

		private TextEdit textBoxDNBottom;

		private TextEdit textBoxHeigth;

		private LayoutControlItem layoutControlItemBauteilhöhe;

		private EmptySpaceItem emptySpaceItem1;

		private LayoutControlItem layoutControlItem2;

		private LayoutControlItem layoutControlItem3;

		private LayoutControlItem layoutControlItem4;

		private LayoutControlItem layoutControlItem5;

		private LayoutControlItem layoutControlItem6;

		private LayoutControlItem layoutControlItem7;

		private SimpleButton buttonCancel;

		private SimpleButton buttonOK;

		private SimpleButton bSaveDescr;

		private SimpleButton bEditDescr;

		private SimpleButton buttonTest;

		private SimpleButton buttonSearchPipe;

		private LayoutControlItem layoutControlItem8;

		private LayoutControlItem layoutControlItem9;

		private LayoutControlItem layoutControlItem10;

		private LayoutControlItem layoutControlItem11;

		private LayoutControlItem layoutControlItem12;

		private LayoutControlItem layoutControlItem13;

		private ComboBoxEdit comboBoxTyp;

		private LayoutControlItem layoutControlItem14;

		private TextEdit textBoxMaterial;

		private LayoutControlItem layoutControlItem15;
	}
}
