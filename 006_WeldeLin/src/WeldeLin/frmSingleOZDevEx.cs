/*
 * A dialog in which the user picks one position from an embedded selection grid. Confirming a
 * selection stores the position's OZ value and unit in public fields, captures the "old" toggle
 * state in isOld, and closes the form. The constructor decides whether the two toggles are shown.
 * Callers read selectedOZ, selectedUnit and isOld after the form closes; without a confirmed
 * position they keep their defaults.
 */
using sytaTec;
using System.Linq;
using talneRa;
using DevExpress.XtraEditors;

namespace WeldeLin
{
    public class frmSingleOZDevEx : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// true=AlteOZ
        /// </summary>
        public bool isOld = false;

        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private talneRa.xctrlSelectPosition xctrlSelectPosition1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraEditors.CheckEdit checkEditNew;
        private DevExpress.XtraEditors.CheckEdit checkEditOld;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemOld;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemNew;

        /// <summary>
        /// Stays empty until a confirmed selection contains a PositionStufe item.
        /// </summary>
        public string selectedOZ = "";
        public string selectedUnit = "";

        public frmSingleOZDevEx(bool showOldNew)
        {
            InitializeComponent();
            setIcons();
            // Hiding the items only hides the toggles; checkEditOld keeps its designer default of
            // checked, so isOld still becomes true on selection.
            if (showOldNew == false)
            {
                layoutControlItemNew.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                layoutControlItemOld.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            }
            else
            {
                layoutControlItemNew.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                layoutControlItemOld.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
            }
        }

        public void setIcons()
        {
            System.Drawing.Bitmap image = new System.Drawing.Bitmap(garvotor_Imagemanagement.Management._Instance.GetImage(63, true, 24, 24));
            this.Icon = System.Drawing.Icon.FromHandle(image.GetHicon());
        }

        public void setOZ(string oz, string unit)
        {
            selectedOZ = oz;
            selectedUnit = unit;
            // Read at confirmation time; checkEditNew is not consulted here.
            isOld = checkEditOld.Checked;
        }

        private void xctrlSelectPosition1_PositionChosen(object objSender, talneRa.xctrlItemGrid.ItemEventArgs e)
        {
            // Only the first PositionStufe among the confirmed items counts; if there is none, the
            // form stays open and the fields keep their values.
            var row = e.Items.OfType<PositionStufe>().FirstOrDefault();
            if (row == null) return;

            // Unit is stored as its ToString text.
            this.setOZ(row.ValueOZ, row.Einheit.ToString());
            this.Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmSingleOZDevEx));
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.checkEditNew = new DevExpress.XtraEditors.CheckEdit();
            this.checkEditOld = new DevExpress.XtraEditors.CheckEdit();
            this.xctrlSelectPosition1 = new talneRa.xctrlSelectPosition();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemOld = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemNew = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditNew.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditOld.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemOld)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemNew)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.checkEditNew);
            this.layoutControl1.Controls.Add(this.checkEditOld);
            this.layoutControl1.Controls.Add(this.xctrlSelectPosition1);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.Root = this.Root;
            this.layoutControl1.Size = new System.Drawing.Size(670, 361);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // checkEditNew
            // 
            this.checkEditNew.Location = new System.Drawing.Point(337, 12);
            this.checkEditNew.Name = "checkEditNew";
            this.checkEditNew.Properties.Caption = "checkEditNew";
            this.checkEditNew.Properties.CheckBoxOptions.Style = DevExpress.XtraEditors.Controls.CheckBoxStyle.SvgToggle1;
            this.checkEditNew.Properties.CheckBoxOptions.SvgColorUnchecked = System.Drawing.Color.Gray;
            this.checkEditNew.Size = new System.Drawing.Size(321, 22);
            this.checkEditNew.StyleController = this.layoutControl1;
            this.checkEditNew.TabIndex = 6;
            // 
            // checkEditOld
            // 
            this.checkEditOld.EditValue = true;
            this.checkEditOld.Location = new System.Drawing.Point(12, 12);
            this.checkEditOld.Name = "checkEditOld";
            this.checkEditOld.Properties.Caption = "checkEditOld";
            this.checkEditOld.Properties.CheckBoxOptions.Style = DevExpress.XtraEditors.Controls.CheckBoxStyle.SvgToggle1;
            this.checkEditOld.Properties.CheckBoxOptions.SvgColorUnchecked = System.Drawing.Color.Gray;
            this.checkEditOld.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.checkEditOld.Size = new System.Drawing.Size(321, 22);
            this.checkEditOld.StyleController = this.layoutControl1;
            this.checkEditOld.TabIndex = 5;
            // 
            // xctrlSelectPosition1
            // 
            this.xctrlSelectPosition1.AllowItemDrag = false;
            this.xctrlSelectPosition1.AllowItemDrop = false;
            this.xctrlSelectPosition1.CloseButtonShowMode = talneRa.xctrlSelectPosition.ButtonShowModes.None;
            this.xctrlSelectPosition1.ConfirmButtonImage = ((System.Drawing.Image)(resources.GetObject("xctrlSelectPosition1.ConfirmButtonImage")));
            this.xctrlSelectPosition1.ConfirmButtonShowMode = talneRa.xctrlSelectPosition.ButtonShowModes.Simple;
            this.xctrlSelectPosition1.DataShowMode = talneRa.xctrlSelectPosition.DataControlTypes.Grid;
            this.xctrlSelectPosition1.Location = new System.Drawing.Point(12, 38);
            this.xctrlSelectPosition1.MultiSelect = false;
            this.xctrlSelectPosition1.Name = "xctrlSelectPosition1";
            this.xctrlSelectPosition1.ShowLongTextToolTip = false;
            this.xctrlSelectPosition1.Size = new System.Drawing.Size(646, 311);
            this.xctrlSelectPosition1.TabIndex = 4;
            this.xctrlSelectPosition1.SelectionConfirmed += new talneRa.xctrlItemGrid.ItemEventHandler(this.xctrlSelectPosition1_PositionChosen);
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1,
            this.layoutControlItemOld,
            this.layoutControlItemNew});
            this.Root.Name = "Root";
            this.Root.Size = new System.Drawing.Size(670, 361);
            this.Root.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.xctrlSelectPosition1;
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 26);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(650, 315);
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextVisible = false;
            // 
            // layoutControlItemOld
            // 
            this.layoutControlItemOld.Control = this.checkEditOld;
            this.layoutControlItemOld.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItemOld.Name = "layoutControlItemOld";
            this.layoutControlItemOld.Size = new System.Drawing.Size(325, 26);
            this.layoutControlItemOld.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemOld.TextVisible = false;
            // 
            // layoutControlItemNew
            // 
            this.layoutControlItemNew.Control = this.checkEditNew;
            this.layoutControlItemNew.Location = new System.Drawing.Point(325, 0);
            this.layoutControlItemNew.Name = "layoutControlItemNew";
            this.layoutControlItemNew.Size = new System.Drawing.Size(325, 26);
            this.layoutControlItemNew.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemNew.TextVisible = false;
            // 
            // frmSingleOZDevEx
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(670, 361);
            this.Controls.Add(this.layoutControl1);
            this.Name = "frmSingleOZDevEx";
            this.Text = "frmSingleOZDevEx";
            this.TopMost = true;
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.checkEditNew.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditOld.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemOld)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemNew)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
