/*
 * Single-date picker panel: a Monday-first calendar sits above an OK button in a borderless
 * layout. Value passes straight through to the calendar's DateTime, and the OK button calls
 * CloseDropDown on AZDateTypeEditor._SVC.
 */
namespace pelveNo
{
	public class xctrlAZDateSelect : DevExpress.XtraEditors.XtraUserControl
	{
		private System.ComponentModel.IContainer components = null;

		private DevExpress.XtraLayout.LayoutControl layoutControl1;

		private DevExpress.XtraEditors.SimpleButton but_OK;

		private DevExpress.XtraScheduler.DateNavigator dateNavigatorAZ;

		private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;

		private DevExpress.XtraLayout.LayoutControlItem lc_dateNavigatorAZ;

		private DevExpress.XtraLayout.LayoutControlItem lc_but_OK;

		public xctrlAZDateSelect()
		{
			InitializeComponent();
			setIcons();
		}

		private void setIcons()
		{
			// The icon is scaled to 24x24 so it fits the 27-pixel-high OK button.
			but_OK.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage("Agree_24x24.png", true, 24, 24);
		}

		public System.DateTime Value
		{
			get
			{
				// Returns the designer's fixed default date from InitializeComponent until a
				// caller sets Value.
				return dateNavigatorAZ.DateTime;
			}
			set
			{
				dateNavigatorAZ.DateTime = value;
			}
		}

		private void but_OK_Click(object sender, System.EventArgs e)
		{
			AZDateTypeEditor._SVC.CloseDropDown();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
			but_OK = new DevExpress.XtraEditors.SimpleButton();
			dateNavigatorAZ = new DevExpress.XtraScheduler.DateNavigator();
			layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
			lc_dateNavigatorAZ = new DevExpress.XtraLayout.LayoutControlItem();
			lc_but_OK = new DevExpress.XtraLayout.LayoutControlItem();
			((System.ComponentModel.ISupportInitialize)layoutControl1).BeginInit();
			layoutControl1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)dateNavigatorAZ).BeginInit();
			((System.ComponentModel.ISupportInitialize)dateNavigatorAZ.CalendarTimeProperties).BeginInit();
			((System.ComponentModel.ISupportInitialize)layoutControlGroup1).BeginInit();
			((System.ComponentModel.ISupportInitialize)lc_dateNavigatorAZ).BeginInit();
			((System.ComponentModel.ISupportInitialize)lc_but_OK).BeginInit();
			SuspendLayout();
			layoutControl1.AllowCustomization = false;
			layoutControl1.Controls.Add(but_OK);
			layoutControl1.Controls.Add(dateNavigatorAZ);
			layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
			layoutControl1.Location = new System.Drawing.Point(0, 0);
			layoutControl1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			layoutControl1.Name = "layoutControl1";
			layoutControl1.Root = layoutControlGroup1;
			layoutControl1.Size = new System.Drawing.Size(307, 296);
			layoutControl1.TabIndex = 0;
			layoutControl1.Text = "layoutControl1";
			but_OK.Location = new System.Drawing.Point(2, 267);
			but_OK.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			but_OK.Name = "but_OK";
			but_OK.Size = new System.Drawing.Size(303, 27);
			but_OK.StyleController = layoutControl1;
			but_OK.TabIndex = 5;
			but_OK.Text = "&Ok";
			but_OK.Click += new System.EventHandler(but_OK_Click);
			dateNavigatorAZ.AllowAnimatedContentChange = true;
			dateNavigatorAZ.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[1]
			{
				new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)
			});
			dateNavigatorAZ.CellPadding = new System.Windows.Forms.Padding(2);
			dateNavigatorAZ.Cursor = System.Windows.Forms.Cursors.Default;
			dateNavigatorAZ.DateTime = new System.DateTime(2015, 5, 26, 0, 0, 0, 0);
			dateNavigatorAZ.EditValue = new System.DateTime(2015, 5, 26, 0, 0, 0, 0);
			dateNavigatorAZ.FirstDayOfWeek = System.DayOfWeek.Monday;
			dateNavigatorAZ.Location = new System.Drawing.Point(2, 2);
			dateNavigatorAZ.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			dateNavigatorAZ.Name = "dateNavigatorAZ";
			dateNavigatorAZ.SelectionMode = DevExpress.XtraEditors.Repository.CalendarSelectionMode.Single;
			dateNavigatorAZ.Size = new System.Drawing.Size(303, 261);
			dateNavigatorAZ.StyleController = layoutControl1;
			dateNavigatorAZ.TabIndex = 4;
			layoutControlGroup1.AllowCustomizeChildren = false;
			layoutControlGroup1.CustomizationFormText = "Root";
			layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
			layoutControlGroup1.GroupBordersVisible = false;
			layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[2] { lc_dateNavigatorAZ, lc_but_OK });
			layoutControlGroup1.Name = "Root";
			layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
			layoutControlGroup1.Size = new System.Drawing.Size(307, 296);
			layoutControlGroup1.TextVisible = false;
			lc_dateNavigatorAZ.Control = dateNavigatorAZ;
			lc_dateNavigatorAZ.CustomizationFormText = "lc_dateNavigatorAZ";
			lc_dateNavigatorAZ.Location = new System.Drawing.Point(0, 0);
			lc_dateNavigatorAZ.Name = "lc_dateNavigatorAZ";
			lc_dateNavigatorAZ.Size = new System.Drawing.Size(307, 265);
			lc_dateNavigatorAZ.TextSize = new System.Drawing.Size(0, 0);
			lc_dateNavigatorAZ.TextVisible = false;
			lc_but_OK.Control = but_OK;
			lc_but_OK.CustomizationFormText = "lc_but_OK";
			lc_but_OK.Location = new System.Drawing.Point(0, 265);
			lc_but_OK.Name = "lc_but_OK";
			lc_but_OK.Size = new System.Drawing.Size(307, 31);
			lc_but_OK.TextSize = new System.Drawing.Size(0, 0);
			lc_but_OK.TextVisible = false;
			base.Appearance.BackColor = System.Drawing.SystemColors.Window;
			base.Appearance.Options.UseBackColor = true;
			base.AutoScaleDimensions = new System.Drawing.SizeF(7f, 16f);
			base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			base.Controls.Add(layoutControl1);
			base.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			base.Name = "xctrlAZDateSelect";
			base.Size = new System.Drawing.Size(307, 296);
			((System.ComponentModel.ISupportInitialize)layoutControl1).EndInit();
			layoutControl1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)dateNavigatorAZ.CalendarTimeProperties).EndInit();
			((System.ComponentModel.ISupportInitialize)dateNavigatorAZ).EndInit();
			((System.ComponentModel.ISupportInitialize)layoutControlGroup1).EndInit();
			((System.ComponentModel.ISupportInitialize)lc_dateNavigatorAZ).EndInit();
			((System.ComponentModel.ISupportInitialize)lc_but_OK).EndInit();
			ResumeLayout(false);
		}
	}
}
