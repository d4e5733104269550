/*
 * A DevExpress dialog that lets the user pick a point group or a symbol group from a combo box,
 * plus one of two radio-style options for point groups. The mode given to the constructor drives
 * setMode, which sets the captions and shows or hides the option row. The Load event then fills
 * the combo from the current master project's point group list or from the symbol layer list. OK
 * or Enter validates the selection, writes it into the public result fields and closes the form,
 * while Cancel closes it with _IsCancel left true.
 */
using System.Linq;
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using System.ComponentModel;
using ixderen.SymbolFunctions;
using garvotor_Imagemanagement;
using caltaBex;


namespace lorsaTra
{
	public class xfrmAuswahlGruppe : XtraForm {

		public enum GroupMode {Keine, Punktgruppen, Symbolgruppen};
		/// <summary>
		/// Set only by setMode and read by loadGroups and ConfirmInput, so the mode must be fixed
		/// before Load fills the combo.
		/// </summary>
		public GroupMode _Mode;


		/// <summary>
		/// The result fields keep their defaults unless ConfirmInput accepts the input, so a Cancel
		/// or a window close leaves _IsCancel true and _GroupIndex -1.
		/// </summary>
		public bool _IsCancel = true;
		public int _GroupIndex = -1;
		public string _Name = "";
		/// <summary>
		/// Starts true to match checkEditOption1.EditValue = true in the designer code.
		/// </summary>
		public bool _IsOption1 = true;

		
		private System.ComponentModel.IContainer components;


		private DevExpress.XtraLayout.LayoutControl layoutControl1;
		private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;

		private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
		private DevExpress.XtraEditors.SimpleButton simpleButtonCancel;
		private DevExpress.XtraEditors.SimpleButton simpleButtonOK;
		private DevExpress.XtraLayout.LayoutControlItem lc_simpleButtonOK;
		private DevExpress.XtraLayout.LayoutControlItem lc_simpleButtonCancel;
		private DevExpress.XtraEditors.CheckEdit checkEditOption2;
		private DevExpress.XtraEditors.CheckEdit checkEditOption1;
		private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditGruppe;
		private DevExpress.XtraLayout.LayoutControlItem lc_comboBoxEditGruppe;
		private DevExpress.XtraLayout.LayoutControlItem lc_checkEditOption1;
		private DevExpress.XtraLayout.LayoutControlItem lc_checkEditOption2;


		public xfrmAuswahlGruppe()
		{
			
			InitializeMe(GroupMode.Keine);
		}

		public xfrmAuswahlGruppe(GroupMode mode)
		{
			InitializeMe(mode);
		}


		/// <summary>
		/// InitializeComponent must run first because setIcons and setMode both use controls it
		/// creates.
		/// </summary>
		private void InitializeMe(GroupMode mode) 
		{
			InitializeComponent();
			
			setIcons();
			setMode(mode);

		}

		
		private void setIcons() 
		{ 
			simpleButtonOK.ImageOptions.Image = Management._Instance.GetImage("Haekchen_Gross.ico", true, 24,24);
			simpleButtonCancel.ImageOptions.Image = Management._Instance.GetImage("Kreuz_Gross.ico", true, 24, 24);
		}

		protected void setMode(GroupMode mode) 
		{
			_Mode = mode;

			switch (_Mode) 
			{
				case GroupMode.Punktgruppen :
					this.Text = "Auswahl Punktgruppe:";
					lc_comboBoxEditGruppe.Text = "Punktgruppe";
					setOptionsVisibility(true);
					break;

				case GroupMode.Symbolgruppen :
					this.Text = "Auswahl Symbolgruppe:";
					lc_comboBoxEditGruppe.Text = "Symbolgruppe";
					setOptionsVisibility(false);
					break;

				default:
					setOptionsVisibility(false);
					break;
			}
		}


		/// <summary>
		/// The guards only switch from a known state, so repeated calls do not change the height
		/// twice. The designer starts with the options visible at a client height of 104, so
		/// Symbolgruppen or Keine hides the row and shrinks the form by the row height, 24 in the
		/// designer.
		/// </summary>
		private void setOptionsVisibility(bool visible) 
		{ 

			if (visible)
			{

				// Options minimiert -> Option einblenden
				if (lc_checkEditOption1.Visibility == DevExpress.XtraLayout.Utils.LayoutVisibility.Never)
				{

					lc_checkEditOption1.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
					lc_checkEditOption2.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;

					// Höhe des Dialogs anpassen
					this.Height = this.Height + lc_checkEditOption1.Height;

				}

			}
			else 
			{
				// Options sichtbar -> Option ausblenden
				if (lc_checkEditOption1.Visibility  == DevExpress.XtraLayout.Utils.LayoutVisibility.Always)
				{

					lc_checkEditOption1.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
					lc_checkEditOption2.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;

					// Höhe des Dialogs anpassen
					this.Height = this.Height - lc_checkEditOption1.Height;

				}
			
			}

		}


		private void xfrmAuswahlGruppe_Load(object sender, EventArgs e)
		{
			loadGroups();
		}


		/// <summary>
		/// This runs once, from Load, because AddRange appends and a second call would duplicate
		/// the items.
		/// </summary>
		private void loadGroups() 
		{

			switch (_Mode) 
			{
				case GroupMode.Punktgruppen :
					this.comboBoxEditGruppe.Properties.Items.AddRange(projectManagermentInterface._Instance.CurrentMasterProject.PointSource.InternalData.PointGroupList.ToArray());
					break;

				case GroupMode.Symbolgruppen :
					this.comboBoxEditGruppe.Properties.Items.AddRange(baseModuleSymboleTool._Instance.GetSymbolLayerList());
					break;

				default :
					this.comboBoxEditGruppe.Properties.Items.Clear();
					break;

			}
		}
		

		private void simpleButtonOK_Click(object sender, EventArgs e)
		{
			ConfirmInput();
		}
		

		/// <summary>
		/// Empty text sets an error on the combo with a mode-specific noun and keeps the form open.
		/// Otherwise the index and text are stored, _IsCancel is cleared and the form closes.
		/// </summary>
		private void ConfirmInput() 
		{ 
			bool inputOK = true;

			if (this.comboBoxEditGruppe.Text == string.Empty) 
			{
				string objectText = "Gruppe";

				switch (_Mode) 
				{
					case GroupMode.Punktgruppen :
						objectText = "Punktgruppe";
						break;

					case GroupMode.Symbolgruppen :
						objectText = "Symbolet";
						break;
				}

				this.comboBoxEditGruppe.ErrorText = "Sie müssen eine " + objectText + " auswählen!";
				this.comboBoxEditGruppe.ErrorImageOptions.Alignment = ErrorIconAlignment.MiddleLeft;
				inputOK = false;
			}


			if (inputOK) 
			{
				_GroupIndex = comboBoxEditGruppe.SelectedIndex;
				_Name       = comboBoxEditGruppe.Text;

				_IsCancel = false;
				this.Close();
			}
		}



		private void simpleButtonCancel_Click(object sender, EventArgs e)
		{
			this.Close();
		}


		/// <summary>
		/// The two handlers keep exactly one option checked. For example, checking Option2 unchecks
		/// Option1, which re-enters this handler, finds Option2 checked and does nothing, and
		/// leaves _IsOption1 false. Unchecking the only checked option re-checks it.
		/// </summary>
		private void CheckEditOption1_CheckedChanged(object sender, EventArgs e)
		{
			if (checkEditOption1.Checked)
			{
				checkEditOption2.Checked = false;
				_IsOption1 = true;
			}
			else 
			{
				if (checkEditOption2.Checked == false) checkEditOption1.Checked = true;
			}
		}


		private void checkEditOption2_CheckedChanged(object sender, EventArgs e)
		{

			if (checkEditOption2.Checked)
			{
				checkEditOption1.Checked = false;
				_IsOption1 = false;
			}
			else 
			{
                if (checkEditOption1.Checked == false) checkEditOption2.Checked = true;
			}
		}


		private void comboBoxEditGruppe_TextChanged(object sender, EventArgs e)
		{
			// This clears the validation error as soon as text is present.
			if (comboBoxEditGruppe.Text != string.Empty) this.comboBoxEditGruppe.ErrorText = "";
		}


		private void comboBoxEditGruppe_KeyPress(object sender, KeyPressEventArgs e)
		{

			// Character 13 is the Enter key, so pressing Enter in the combo acts like OK.
			if (e.KeyChar == (char)13)
			{
				ConfirmInput();
			}
		}

		
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// The components container is released only on an explicit dispose, not from a
			// finalizer.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            checkEditOption2 = new DevExpress.XtraEditors.CheckEdit();
            checkEditOption1 = new DevExpress.XtraEditors.CheckEdit();
            comboBoxEditGruppe = new DevExpress.XtraEditors.ComboBoxEdit();
            simpleButtonCancel = new DevExpress.XtraEditors.SimpleButton();
            simpleButtonOK = new DevExpress.XtraEditors.SimpleButton();
            layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            lc_simpleButtonOK = new DevExpress.XtraLayout.LayoutControlItem();
            lc_simpleButtonCancel = new DevExpress.XtraLayout.LayoutControlItem();
            lc_comboBoxEditGruppe = new DevExpress.XtraLayout.LayoutControlItem();
            lc_checkEditOption1 = new DevExpress.XtraLayout.LayoutControlItem();
            lc_checkEditOption2 = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)layoutControl1).BeginInit();
            layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)checkEditOption2.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)checkEditOption1.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)comboBoxEditGruppe.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlGroup1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItem1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)lc_simpleButtonOK).BeginInit();
            ((System.ComponentModel.ISupportInitialize)lc_simpleButtonCancel).BeginInit();
            ((System.ComponentModel.ISupportInitialize)lc_comboBoxEditGruppe).BeginInit();
            ((System.ComponentModel.ISupportInitialize)lc_checkEditOption1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)lc_checkEditOption2).BeginInit();
            SuspendLayout();
            // 
            // layoutControl1
            // 
            layoutControl1.AllowCustomization = false;
            layoutControl1.Controls.Add(checkEditOption2);
            layoutControl1.Controls.Add(checkEditOption1);
            layoutControl1.Controls.Add(comboBoxEditGruppe);
            layoutControl1.Controls.Add(simpleButtonCancel);
            layoutControl1.Controls.Add(simpleButtonOK);
            layoutControl1.Dock = DockStyle.Fill;
            layoutControl1.Location = new System.Drawing.Point(0, 0);
            layoutControl1.Name = "layoutControl1";
            layoutControl1.Root = layoutControlGroup1;
            layoutControl1.Size = new System.Drawing.Size(400, 104);
            layoutControl1.TabIndex = 0;
            layoutControl1.Text = "layoutControl1";
            // 
            // checkEditOption2
            // 
            checkEditOption2.Location = new System.Drawing.Point(201, 12);
            checkEditOption2.Name = "checkEditOption2";
            checkEditOption2.Properties.Caption = "nach Y-Koordinate";
            checkEditOption2.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            checkEditOption2.Size = new System.Drawing.Size(187, 20);
            checkEditOption2.StyleController = layoutControl1;
            checkEditOption2.TabIndex = 9;
            checkEditOption2.CheckedChanged += checkEditOption2_CheckedChanged;
            // 
            // checkEditOption1
            // 
            checkEditOption1.EditValue = true;
            checkEditOption1.Location = new System.Drawing.Point(12, 12);
            checkEditOption1.Name = "checkEditOption1";
            checkEditOption1.Properties.Caption = "nach Rechtswert";
            checkEditOption1.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            checkEditOption1.Size = new System.Drawing.Size(185, 20);
            checkEditOption1.StyleController = layoutControl1;
            checkEditOption1.TabIndex = 8;
            checkEditOption1.CheckedChanged += CheckEditOption1_CheckedChanged;
            // 
            // comboBoxEditGruppe
            // 
            comboBoxEditGruppe.Location = new System.Drawing.Point(63, 36);
            comboBoxEditGruppe.Name = "comboBoxEditGruppe";
            comboBoxEditGruppe.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            comboBoxEditGruppe.Size = new System.Drawing.Size(325, 20);
            comboBoxEditGruppe.StyleController = layoutControl1;
            comboBoxEditGruppe.TabIndex = 7;
            comboBoxEditGruppe.TextChanged += comboBoxEditGruppe_TextChanged;
            comboBoxEditGruppe.KeyPress += comboBoxEditGruppe_KeyPress;
            // 
            // simpleButtonCancel
            // 
            simpleButtonCancel.Location = new System.Drawing.Point(203, 70);
            simpleButtonCancel.Name = "simpleButtonCancel";
            simpleButtonCancel.Size = new System.Drawing.Size(185, 22);
            simpleButtonCancel.StyleController = layoutControl1;
            simpleButtonCancel.TabIndex = 6;
            simpleButtonCancel.Text = "&Abbrechen";
            simpleButtonCancel.Click += simpleButtonCancel_Click;
            // 
            // simpleButtonOK
            // 
            simpleButtonOK.Location = new System.Drawing.Point(12, 70);
            simpleButtonOK.Name = "simpleButtonOK";
            simpleButtonOK.Size = new System.Drawing.Size(187, 22);
            simpleButtonOK.StyleController = layoutControl1;
            simpleButtonOK.TabIndex = 5;
            simpleButtonOK.Text = "&OK";
            simpleButtonOK.Click += simpleButtonOK_Click;
            // 
            // layoutControlGroup1
            // 
            layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            layoutControlGroup1.GroupBordersVisible = false;
            layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { emptySpaceItem1, lc_simpleButtonOK, lc_simpleButtonCancel, lc_comboBoxEditGruppe, lc_checkEditOption1, lc_checkEditOption2 });
            layoutControlGroup1.Name = "Root";
            layoutControlGroup1.Size = new System.Drawing.Size(400, 104);
            layoutControlGroup1.TextVisible = false;
            // 
            // emptySpaceItem1
            // 
            emptySpaceItem1.AllowHotTrack = false;
            emptySpaceItem1.Location = new System.Drawing.Point(0, 48);
            emptySpaceItem1.Name = "emptySpaceItem1";
            emptySpaceItem1.Size = new System.Drawing.Size(380, 10);
            emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // lc_simpleButtonOK
            // 
            lc_simpleButtonOK.Control = simpleButtonOK;
            lc_simpleButtonOK.Location = new System.Drawing.Point(0, 58);
            lc_simpleButtonOK.Name = "lc_simpleButtonOK";
            lc_simpleButtonOK.Size = new System.Drawing.Size(191, 26);
            lc_simpleButtonOK.TextSize = new System.Drawing.Size(0, 0);
            lc_simpleButtonOK.TextVisible = false;
            // 
            // lc_simpleButtonCancel
            // 
            lc_simpleButtonCancel.Control = simpleButtonCancel;
            lc_simpleButtonCancel.Location = new System.Drawing.Point(191, 58);
            lc_simpleButtonCancel.Name = "lc_simpleButtonCancel";
            lc_simpleButtonCancel.Size = new System.Drawing.Size(189, 26);
            lc_simpleButtonCancel.TextSize = new System.Drawing.Size(0, 0);
            lc_simpleButtonCancel.TextVisible = false;
            // 
            // lc_comboBoxEditGruppe
            // 
            lc_comboBoxEditGruppe.Control = comboBoxEditGruppe;
            lc_comboBoxEditGruppe.Location = new System.Drawing.Point(0, 24);
            lc_comboBoxEditGruppe.Name = "lc_comboBoxEditGruppe";
            lc_comboBoxEditGruppe.Size = new System.Drawing.Size(380, 24);
            lc_comboBoxEditGruppe.Text = "Gruppe";
            lc_comboBoxEditGruppe.TextSize = new System.Drawing.Size(39, 13);
            // 
            // lc_checkEditOption1
            // 
            lc_checkEditOption1.Control = checkEditOption1;
            lc_checkEditOption1.Location = new System.Drawing.Point(0, 0);
            lc_checkEditOption1.Name = "lc_checkEditOption1";
            lc_checkEditOption1.Size = new System.Drawing.Size(189, 24);
            lc_checkEditOption1.TextSize = new System.Drawing.Size(0, 0);
            lc_checkEditOption1.TextVisible = false;
            // 
            // lc_checkEditOption2
            // 
            lc_checkEditOption2.Control = checkEditOption2;
            lc_checkEditOption2.Location = new System.Drawing.Point(189, 0);
            lc_checkEditOption2.Name = "lc_checkEditOption2";
            lc_checkEditOption2.Size = new System.Drawing.Size(191, 24);
            lc_checkEditOption2.TextSize = new System.Drawing.Size(0, 0);
            lc_checkEditOption2.TextVisible = false;
            // 
            // xfrmAuswahlGruppe
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(400, 104);
            Controls.Add(layoutControl1);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            Name = "xfrmAuswahlGruppe";
            StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            Text = "Auswahl";
            TopMost = true;
            Load += xfrmAuswahlGruppe_Load;
            ((System.ComponentModel.ISupportInitialize)layoutControl1).EndInit();
            layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)checkEditOption2.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)checkEditOption1.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)comboBoxEditGruppe.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlGroup1).EndInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItem1).EndInit();
            ((System.ComponentModel.ISupportInitialize)lc_simpleButtonOK).EndInit();
            ((System.ComponentModel.ISupportInitialize)lc_simpleButtonCancel).EndInit();
            ((System.ComponentModel.ISupportInitialize)lc_comboBoxEditGruppe).EndInit();
            ((System.ComponentModel.ISupportInitialize)lc_checkEditOption1).EndInit();
            ((System.ComponentModel.ISupportInitialize)lc_checkEditOption2).EndInit();
            ResumeLayout(false);

		}
		#endregion


	}
}
