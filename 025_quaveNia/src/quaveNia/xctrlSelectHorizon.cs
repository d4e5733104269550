/*
 * Shows a checkbox list of the horizons in
 * dynamicCrossProfile._Instance._ListOfActiveHorizonsNotDGM and returns the ones the user ticks.
 * The owner calls setDataSource to fill the list, then reads IsCancelled and SelectedHorizonList
 * once the parent form has closed. Each item's text begins with its _HorizonKZ key. OK parses that
 * key back out and looks up each checked horizon through getHorizonByKZ.
 */
using TallaZo;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace quaveNia
{
    public class xctrlSelectHorizon : XtraUserControl
    {
        public xctrlSelectHorizon()
        {
            InitializeComponent();
            // setImages must run after InitializeComponent, because the buttons it assigns to are
            // created there.
            setImages();

            // OK appends to this list and never clears it first.
            selectedHorizonList = new List<GARVOTOR_Horizon>(); 
        }

        /// <summary>
        /// This stays true unless OK is clicked, so closing the form any other way reads as
        /// cancelled.
        /// </summary>
        public bool IsCancelled

        {
            get { return isCancelled; }
            set { isCancelled = value; }
        }

        public List<GARVOTOR_Horizon> SelectedHorizonList
        {
            get { return selectedHorizonList; }
            set { selectedHorizonList = value; }
        }

        #region Methods

        public void setImages()
        {
            // The designer leaves both button texts empty, so these 24x24 images are the buttons'
            // only labels.
            simpleButtonOK.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage("OK", true, 24, 24);
            simpleButtonCancel.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage("Cancel", true, 24, 24);
        }

        /// <summary>
        /// Each call adds items without clearing the existing ones. The text is the key, followed
        /// by " -  " and the trimmed name only when the name is not blank, for example "12" or "12
        /// -  Sand".
        /// </summary>
        public void setDataSource()
        {
            foreach (GARVOTOR_Horizon h in dynamicCrossProfile._Instance._ListOfActiveHorizonsNotDGM)
            {
                string name = "";
                if (h.HorizonName.ToString().Trim() != "")
                {
                    name = " -  " + h.HorizonName.ToString().Trim();
                }
                checkedListBoxControl1.Items.Add(h._HorizonKZ.ToString() + name);
            }
        }

        #endregion



        #region Fields

        private bool isCancelled = true;
        private List<GARVOTOR_Horizon> selectedHorizonList;

        #endregion

       

        private void simpleButtonOK_Click(object sender, EventArgs e)
        {
            // This is set before parsing, so a lookup that throws still counts as not cancelled
            // and keeps the horizons added before the failure.
            isCancelled = false;
            try
            {
                for (int i = 0; i < checkedListBoxControl1.CheckedItems.Count; i++)
                {
                    // Reads the key back from the item text before the first space, as built in
                    // setDataSource, so "12 -  Sand" gives 12. The item format and this parse must
                    // change together.
                    int horizonKZ = (int.Parse(checkedListBoxControl1.CheckedItems[i].ToString().Split(' ')[0]));
                    selectedHorizonList.Add(dynamicCrossProfile._Instance.getHorizonByKZ(horizonKZ, true));
                }
            }
            catch { }

            Functions.CloseParentForm(this, false);
        }

        private void checkedListBoxControl1_ItemCheck(object sender, DevExpress.XtraEditors.Controls.ItemCheckEventArgs e)
        {
            // OK is enabled only while at least one item is checked, matching its disabled
            // designer default, so an empty selection cannot be confirmed.
            if (checkedListBoxControl1.CheckedItems.Count > 0)
            {
                simpleButtonOK.Enabled = true;
            }
            else
            {
                simpleButtonOK.Enabled = false;
            }
        }

        private void simpleButtonCancel_Click(object sender, EventArgs e)
        {
            Functions.CloseParentForm(this, true);
        }

        #region Designer

        private IContainer components;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private SimpleButton simpleButtonCancel;
        private SimpleButton simpleButtonOK;
        private CheckedListBoxControl checkedListBoxControl1;
        private LabelControl labelControl1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemSelectHorizont;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// OK and Cancel share the bottom row under the list, each taking about half the width.
        /// </summary>
        private void InitializeComponent()
        {
            layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            simpleButtonCancel = new SimpleButton();
            simpleButtonOK = new SimpleButton();
            checkedListBoxControl1 = new CheckedListBoxControl();
            labelControl1 = new LabelControl();
            layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            layoutControlItemSelectHorizont = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            ((ISupportInitialize)layoutControl1).BeginInit();
            layoutControl1.SuspendLayout();
            ((ISupportInitialize)checkedListBoxControl1).BeginInit();
            ((ISupportInitialize)layoutControlGroup1).BeginInit();
            ((ISupportInitialize)layoutControlItemSelectHorizont).BeginInit();
            ((ISupportInitialize)layoutControlItem2).BeginInit();
            ((ISupportInitialize)layoutControlItem1).BeginInit();
            ((ISupportInitialize)layoutControlItem3).BeginInit();
            SuspendLayout();
            // 
            // layoutControl1
            // 
            layoutControl1.AllowCustomization = false;
            layoutControl1.Controls.Add(simpleButtonCancel);
            layoutControl1.Controls.Add(simpleButtonOK);
            layoutControl1.Controls.Add(checkedListBoxControl1);
            layoutControl1.Controls.Add(labelControl1);
            layoutControl1.Dock = DockStyle.Fill;
            layoutControl1.Location = new Point(0, 0);
            layoutControl1.Name = "layoutControl1";
            layoutControl1.Root = layoutControlGroup1;
            layoutControl1.Size = new Size(345, 318);
            layoutControl1.TabIndex = 0;
            layoutControl1.Text = "layoutControl1";
            // 
            // simpleButtonCancel
            // 
            simpleButtonCancel.Location = new Point(174, 284);
            simpleButtonCancel.Name = "simpleButtonCancel";
            simpleButtonCancel.Size = new Size(159, 22);
            simpleButtonCancel.StyleController = layoutControl1;
            simpleButtonCancel.TabIndex = 7;
            simpleButtonCancel.Text = "";
            simpleButtonCancel.Click += new EventHandler(simpleButtonCancel_Click);
            // 
            // simpleButtonOK
            // 
            simpleButtonOK.Enabled = false;
            simpleButtonOK.Location = new Point(12, 284);
            simpleButtonOK.Name = "simpleButtonOK";
            simpleButtonOK.Size = new Size(158, 22);
            simpleButtonOK.StyleController = layoutControl1;
            simpleButtonOK.TabIndex = 6;
            simpleButtonOK.Text = "";
            simpleButtonOK.Click += new EventHandler(simpleButtonOK_Click);
            // 
            // checkedListBoxControl1
            // 
            checkedListBoxControl1.Location = new Point(12, 29);
            checkedListBoxControl1.Name = "checkedListBoxControl1";
            checkedListBoxControl1.Size = new Size(321, 251);
            checkedListBoxControl1.StyleController = layoutControl1;
            checkedListBoxControl1.TabIndex = 5;
            checkedListBoxControl1.ItemCheck += new DevExpress.XtraEditors.Controls.ItemCheckEventHandler(checkedListBoxControl1_ItemCheck);
            // 
            // labelControl1
            // 
            labelControl1.Location = new Point(12, 12);
            labelControl1.Name = "labelControl1";
            labelControl1.Size = new Size(111, 13);
            labelControl1.StyleController = layoutControl1;
            labelControl1.TabIndex = 4;
            labelControl1.Text = "";
            // 
            // layoutControlGroup1
            // 
            layoutControlGroup1.CustomizationFormText = "layoutControlGroup1";
            layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            layoutControlGroup1.GroupBordersVisible = false;
            layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            layoutControlItemSelectHorizont,
            layoutControlItem2,
            layoutControlItem1,
            layoutControlItem3});
            layoutControlGroup1.Location = new Point(0, 0);
            layoutControlGroup1.Name = "layoutControlGroup1";
            layoutControlGroup1.Size = new Size(345, 318);
            layoutControlGroup1.TextVisible = false;
            // 
            // layoutControlItemSelectHorizont
            // 
            layoutControlItemSelectHorizont.Control = labelControl1;
            layoutControlItemSelectHorizont.CustomizationFormText = "";
            layoutControlItemSelectHorizont.Location = new Point(0, 0);
            layoutControlItemSelectHorizont.Name = "layoutControlItemSelectHorizont";
            layoutControlItemSelectHorizont.Size = new Size(325, 17);
            layoutControlItemSelectHorizont.Text = "";
            layoutControlItemSelectHorizont.TextSize = new Size(0, 0);
            layoutControlItemSelectHorizont.TextVisible = false;
            // 
            // layoutControlItem2
            // 
            layoutControlItem2.Control = checkedListBoxControl1;
            layoutControlItem2.CustomizationFormText = "layoutControlItem2";
            layoutControlItem2.Location = new Point(0, 17);
            layoutControlItem2.Name = "layoutControlItem2";
            layoutControlItem2.Size = new Size(325, 255);
            layoutControlItem2.TextSize = new Size(0, 0);
            layoutControlItem2.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            layoutControlItem1.Control = simpleButtonOK;
            layoutControlItem1.CustomizationFormText = "layoutControlItem1";
            layoutControlItem1.Location = new Point(0, 272);
            layoutControlItem1.Name = "layoutControlItem1";
            layoutControlItem1.Size = new Size(162, 26);
            layoutControlItem1.TextSize = new Size(0, 0);
            layoutControlItem1.TextVisible = false;
            // 
            // layoutControlItem3
            // 
            layoutControlItem3.Control = simpleButtonCancel;
            layoutControlItem3.CustomizationFormText = "layoutControlItem3";
            layoutControlItem3.Location = new Point(162, 272);
            layoutControlItem3.Name = "layoutControlItem3";
            layoutControlItem3.Size = new Size(163, 26);
            layoutControlItem3.TextSize = new Size(0, 0);
            layoutControlItem3.TextVisible = false;
            // 
            // xctrlSelectHorizon
            // 
            AutoScaleDimensions = new SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(layoutControl1);
            Name = "xctrlSelectHorizon";
            Size = new Size(345, 318);
            ((ISupportInitialize)layoutControl1).EndInit();
            layoutControl1.ResumeLayout(false);
            ((ISupportInitialize)checkedListBoxControl1).EndInit();
            ((ISupportInitialize)layoutControlGroup1).EndInit();
            ((ISupportInitialize)layoutControlItemSelectHorizont).EndInit();
            ((ISupportInitialize)layoutControlItem2).EndInit();
            ((ISupportInitialize)layoutControlItem1).EndInit();
            ((ISupportInitialize)layoutControlItem3).EndInit();
            ResumeLayout(false);
        }

        #endregion
    }
} 
