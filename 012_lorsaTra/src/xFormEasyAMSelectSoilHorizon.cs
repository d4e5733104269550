/*
 * Fills a combo box with the horizon entries and preselects the first. OK cuts the number out of
 * the chosen entry, stores it in HorizonNumberString and clears IsCancelled. The Abbrechen button,
 * Escape through CancelButton, and closing the window all leave IsCancelled true. Neither button
 * sets DialogResult, so callers tell the outcome from IsCancelled.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;

namespace lorsaTra
{
    /// <summary>
    /// Lets the user choose one of the axis's cross-section horizons ("KZ # name" or "KZ"); OK
    /// gives its number, closing the window any other way cancels.
    /// </summary>
    public class xFormEasyAMSelectSoilHorizon : DevExpress.XtraEditors.XtraForm
    {
        private IContainer components;
        private LayoutControl layoutControl1;
        private LayoutControlGroup layoutControlGroup1;
        private ComboBoxEdit comboBoxEditHorizont;
        private SimpleButton simpleButtonOK;
        private SimpleButton simpleButtonAbbrechen;
        private LayoutControlItem layoutControlItemHorizont;
        private LayoutControlItem layoutControlItemOK;
        private LayoutControlItem layoutControlItemAbbrechen;

        public xFormEasyAMSelectSoilHorizon(System.Collections.Generic.List<string> list1)
        {
            InitializeComponent();
            foreach (string horizon in list1)
            {
                comboBoxEditHorizont.Properties.Items.Add(horizon);
            }
            // With an empty list nothing is selected, and OK then returns at once. Only Abbrechen
            // or closing the window leaves the dialog.
            if (list1.Count > 0)
            {
                comboBoxEditHorizont.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Stays null unless OK succeeds.
        /// </summary>
        public string HorizonNumberString { get; set; }

        /// <summary>
        /// Starts true, so every way of closing other than OK counts as cancelled.
        /// </summary>
        public bool IsCancelled { get; set; } = true;

        private void simpleButtonOK_Click(object sender, EventArgs e)
        {
            if (comboBoxEditHorizont.SelectedIndex < 0)
            {
                return;
            }
            // Entries read "KZ # KU_NAME" or "KZ"; the number is the part before " # ".
            string entry = comboBoxEditHorizont.SelectedItem.ToString();
            int separatorIndex = entry.IndexOf(" # ");
            // For example, "3 # Mutterboden" gives "3", while "5", which has no separator, is
            // taken whole.
            HorizonNumberString = separatorIndex != -1 ? entry.Substring(0, separatorIndex) : entry;
            IsCancelled = false;
            Close();
        }

        private void simpleButtonAbbrechen_Click(object sender, EventArgs e)
        {
            IsCancelled = true;
            Close();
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
        /// BeginInit and SuspendLayout are paired with EndInit and ResumeLayout at the end, so the
        /// three stacked layout items are arranged once. Enter triggers the same checks as clicking
        /// OK.
        /// </summary>
        private void InitializeComponent()
        {
            layoutControl1 = new LayoutControl();
            comboBoxEditHorizont = new ComboBoxEdit();
            simpleButtonOK = new SimpleButton();
            simpleButtonAbbrechen = new SimpleButton();
            layoutControlGroup1 = new LayoutControlGroup();
            layoutControlItemHorizont = new LayoutControlItem();
            layoutControlItemOK = new LayoutControlItem();
            layoutControlItemAbbrechen = new LayoutControlItem();
            layoutControl1.BeginInit();
            layoutControl1.SuspendLayout();
            SuspendLayout();
            layoutControl1.AllowCustomization = false;
            layoutControl1.Controls.Add(comboBoxEditHorizont);
            layoutControl1.Controls.Add(simpleButtonOK);
            layoutControl1.Controls.Add(simpleButtonAbbrechen);
            layoutControl1.Dock = DockStyle.Fill;
            layoutControl1.Name = "layoutControl1";
            layoutControl1.Root = layoutControlGroup1;
            comboBoxEditHorizont.Name = "comboBoxEditHorizont";
            comboBoxEditHorizont.StyleController = layoutControl1;
            simpleButtonOK.Name = "simpleButtonOK";
            simpleButtonOK.StyleController = layoutControl1;
            simpleButtonOK.Text = "OK";
            simpleButtonOK.Click += simpleButtonOK_Click;
            simpleButtonAbbrechen.Name = "simpleButtonAbbrechen";
            simpleButtonAbbrechen.StyleController = layoutControl1;
            simpleButtonAbbrechen.Text = "Abbrechen";
            simpleButtonAbbrechen.Click += simpleButtonAbbrechen_Click;
            layoutControlGroup1.EnableIndentsWithoutBorders = DefaultBoolean.False;
            layoutControlGroup1.GroupBordersVisible = false;
            layoutControlGroup1.Items.AddRange(new BaseLayoutItem[3] { layoutControlItemHorizont, layoutControlItemOK, layoutControlItemAbbrechen });
            layoutControlGroup1.Name = "layoutControlGroup1";
            layoutControlGroup1.TextVisible = false;
            layoutControlItemHorizont.Control = comboBoxEditHorizont;
            layoutControlItemHorizont.Name = "layoutControlItemHorizont";
            layoutControlItemHorizont.TextVisible = false;
            layoutControlItemOK.Control = simpleButtonOK;
            layoutControlItemOK.Name = "layoutControlItemOK";
            layoutControlItemOK.TextVisible = false;
            layoutControlItemAbbrechen.Control = simpleButtonAbbrechen;
            layoutControlItemAbbrechen.Name = "layoutControlItemAbbrechen";
            layoutControlItemAbbrechen.TextVisible = false;
            AcceptButton = simpleButtonOK;
            CancelButton = simpleButtonAbbrechen;
            ClientSize = new System.Drawing.Size(300, 110);
            Controls.Add(layoutControl1);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "xFormEasyAMSelectSoilHorizon";
            StartPosition = FormStartPosition.CenterParent;
            layoutControl1.EndInit();
            layoutControl1.ResumeLayout(false);
            ResumeLayout(false);
        }
    }
}
