namespace lorsaTra.Basis.Filter.UI.PopUps
{
	partial class xctrlUnifyValues
	{
		/// <summary> 
		/// Erforderliche Designervariable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary> 
		/// Verwendete Ressourcen bereinigen.
		/// </summary>
		/// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Vom Komponenten-Designer generierter Code

		/// <summary> 
		/// Erforderliche Methode für die Designerunterstützung. 
		/// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
		/// </summary>
		private void InitializeComponent()
		{
			this.garvotorLayoutControl1 = new garvotorLayoutControl();
			this.simpleButtonAccept = new DevExpress.XtraEditors.SimpleButton();
			this.comboBoxEditSelection = new DevExpress.XtraEditors.ComboBoxEdit();
			this.comboBoxEditColumns = new DevExpress.XtraEditors.ComboBoxEdit();
			this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
			this.layoutControlItemSelection = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItemColumns = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlAccept = new DevExpress.XtraLayout.LayoutControlItem();
			this.comboBoxEditValue = new DevExpress.XtraEditors.ComboBoxEdit();
			this.layoutControlItemValue = new DevExpress.XtraLayout.LayoutControlItem();
			((System.ComponentModel.ISupportInitialize)(this.garvotorLayoutControl1)).BeginInit();
			this.garvotorLayoutControl1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEditSelection.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEditColumns.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItemSelection)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItemColumns)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlAccept)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEditValue.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItemValue)).BeginInit();
			this.SuspendLayout();
			// 
			// garvotorLayoutControl1
			// 
			this.garvotorLayoutControl1.Controls.Add(this.comboBoxEditValue);
			this.garvotorLayoutControl1.Controls.Add(this.simpleButtonAccept);
			this.garvotorLayoutControl1.Controls.Add(this.comboBoxEditSelection);
			this.garvotorLayoutControl1.Controls.Add(this.comboBoxEditColumns);
			this.garvotorLayoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.garvotorLayoutControl1.Location = new System.Drawing.Point(0, 0);
			this.garvotorLayoutControl1.Name = "garvotorLayoutControl1";
			this.garvotorLayoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(699, 269, 250, 350);
			this.garvotorLayoutControl1.Root = this.layoutControlGroup1;
			this.garvotorLayoutControl1.Size = new System.Drawing.Size(263, 103);
			this.garvotorLayoutControl1.TabIndex = 0;
			this.garvotorLayoutControl1.Text = "garvotorLayoutControl1";
			// 
			// simpleButtonAccept
			// 
			this.simpleButtonAccept.Location = new System.Drawing.Point(4, 76);
			this.simpleButtonAccept.Name = "simpleButtonAccept";
			this.simpleButtonAccept.Size = new System.Drawing.Size(255, 22);
			this.simpleButtonAccept.StyleController = this.garvotorLayoutControl1;
			this.simpleButtonAccept.TabIndex = 7;
			this.simpleButtonAccept.Text = "OK";
			this.simpleButtonAccept.Click += new System.EventHandler(this.simpleButtonAccept_Click);
			// 
			// comboBoxEditSelection
			// 
			this.comboBoxEditSelection.Location = new System.Drawing.Point(50, 28);
			this.comboBoxEditSelection.Name = "comboBoxEditSelection";
			this.comboBoxEditSelection.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.comboBoxEditSelection.Size = new System.Drawing.Size(209, 20);
			this.comboBoxEditSelection.StyleController = this.garvotorLayoutControl1;
			this.comboBoxEditSelection.TabIndex = 6;
			// 
			// comboBoxEditColumns
			// 
			this.comboBoxEditColumns.Location = new System.Drawing.Point(50, 4);
			this.comboBoxEditColumns.Name = "comboBoxEditColumns";
			this.comboBoxEditColumns.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.comboBoxEditColumns.Size = new System.Drawing.Size(209, 20);
			this.comboBoxEditColumns.StyleController = this.garvotorLayoutControl1;
			this.comboBoxEditColumns.TabIndex = 5;
			// 
			// layoutControlGroup1
			// 
			this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
			this.layoutControlGroup1.GroupBordersVisible = false;
			this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
			this.layoutControlItemSelection,
			this.layoutControlItemColumns,
			this.layoutControlAccept,
			this.layoutControlItemValue});
			this.layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
			this.layoutControlGroup1.Name = "Root";
			this.layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
			this.layoutControlGroup1.Size = new System.Drawing.Size(263, 103);
			// 
			// layoutControlItemSelection
			// 
			this.layoutControlItemSelection.Control = this.comboBoxEditColumns;
			this.layoutControlItemSelection.Location = new System.Drawing.Point(0, 0);
			this.layoutControlItemSelection.Name = "layoutControlItemSelection";
			this.layoutControlItemSelection.Size = new System.Drawing.Size(259, 24);
			this.layoutControlItemSelection.Text = "Spalte:";
			this.layoutControlItemSelection.TextSize = new System.Drawing.Size(43, 13);
			// 
			// layoutControlItemColumns
			// 
			this.layoutControlItemColumns.Control = this.comboBoxEditSelection;
			this.layoutControlItemColumns.Location = new System.Drawing.Point(0, 24);
			this.layoutControlItemColumns.Name = "layoutControlItemColumns";
			this.layoutControlItemColumns.Size = new System.Drawing.Size(259, 24);
			this.layoutControlItemColumns.Text = "Auswahl:";
			this.layoutControlItemColumns.TextSize = new System.Drawing.Size(43, 13);
			// 
			// layoutControlAccept
			// 
			this.layoutControlAccept.Control = this.simpleButtonAccept;
			this.layoutControlAccept.Location = new System.Drawing.Point(0, 72);
			this.layoutControlAccept.Name = "layoutControlItemAccept";
			this.layoutControlAccept.Size = new System.Drawing.Size(259, 27);
			this.layoutControlAccept.TextSize = new System.Drawing.Size(0, 0);
			this.layoutControlAccept.TextVisible = false;
			// 
			// comboBoxEditValue
			// 
			this.comboBoxEditValue.Location = new System.Drawing.Point(50, 52);
			this.comboBoxEditValue.Name = "comboBoxEditValue";
			this.comboBoxEditValue.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.comboBoxEditValue.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			this.comboBoxEditValue.Size = new System.Drawing.Size(209, 20);
			this.comboBoxEditValue.StyleController = this.garvotorLayoutControl1;
			this.comboBoxEditValue.TabIndex = 8;
			// 
			// layoutControlItemValue
			// 
			this.layoutControlItemValue.Control = this.comboBoxEditValue;
			this.layoutControlItemValue.Location = new System.Drawing.Point(0, 48);
			this.layoutControlItemValue.Name = "layoutControlItemValue";
			this.layoutControlItemValue.Size = new System.Drawing.Size(259, 24);
			this.layoutControlItemValue.Text = "Wert:";
			this.layoutControlItemValue.TextSize = new System.Drawing.Size(43, 13);
			// 
			// xctrlUnifyValues
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.garvotorLayoutControl1);
			this.Name = "xctrlUnifyValues";
			this.Size = new System.Drawing.Size(263, 103);
			((System.ComponentModel.ISupportInitialize)(this.garvotorLayoutControl1)).EndInit();
			this.garvotorLayoutControl1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEditSelection.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEditColumns.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItemSelection)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItemColumns)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlAccept)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEditValue.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItemValue)).EndInit();
			this.ResumeLayout(false);

		}

		#endregion

		private garvotorLayoutControl garvotorLayoutControl1;
		private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
		private DevExpress.XtraEditors.SimpleButton simpleButtonAccept;
		private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditSelection;
		private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditColumns;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItemSelection;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItemColumns;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlAccept;
		private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditValue;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItemValue;
	}
}
