/*
 * Shows the distinct position numbers from a caller-supplied list of position links as a checked
 * list, and on Delete calls Fachkonzept deletePosition for every link whose number is checked. The
 * constructor stores the list, and Load fills the list box from it. Load then checks the "All
 * positions" box, whose CheckedChanged handler checks every row, so rows start checked. Selecting
 * rows checks them. Delete and Cancel both close the control through garvotorForm.CloseForm, and
 * only Delete removes anything.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using torviVik;

namespace norsaNo
{
    public class xctrlLVerification : DevExpress.XtraEditors.XtraUserControl
    {
        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraEditors.SimpleButton simpleButtonCancel;
        private DevExpress.XtraEditors.SimpleButton simpleButtonDelete;
        private DevExpress.XtraEditors.CheckedListBoxControl checkedListBoxControlPositionen;
        private DevExpress.XtraLayout.LayoutControlItem lc_checkedListBoxControlPositionen;
        private DevExpress.XtraLayout.LayoutControlItem lc_simpleButtonDelete;
        private DevExpress.XtraLayout.LayoutControlItem lc_simpleButtonCancel;
        private DevExpress.XtraEditors.CheckEdit checkEditAllePositionen;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;

        /// <summary>
        /// Holds the caller's own list object once the constructor runs, so the caller's later
        /// changes show up at Load and on Delete.
        /// </summary>
        private List<GARVOTOR_PositionListLink> myPositionDeleteList = new List<GARVOTOR_PositionListLink>();
        public xctrlLVerification(List<GARVOTOR_PositionListLink> positionDeleteList )
        {
            InitializeComponent();
            setIcons();
            myPositionDeleteList = positionDeleteList;
        }

        private void setIcons()
        {
            simpleButtonDelete.ImageOptions.Image = garvotor_Imagemanagement.Management.
                                                   _Instance.GetImage("delete.png", true, 24,24);
            simpleButtonCancel.ImageOptions.Image = garvotor_Imagemanagement.Management.
                                                  _Instance.GetImage("cancel.png", true, 24, 24);
        }

        private void xctrlLVerification_Load(object sender,System.EventArgs e)
        {
            fillListBox();
            // Must follow fillListBox: the check-all handler only checks rows that already exist,
            // so the other order would leave every row unchecked.
            checkEditAllePositionen.CheckState = CheckState.Checked;
        }

        private void fillListBox()
        {
            checkedListBoxControlPositionen.Items.Clear();
            // Keys and values are the same number, so each distinct position number becomes
            // exactly one row.
            foreach(string myString in removeSimilarEntries().Values)
            {
                int index = checkedListBoxControlPositionen.Items.Add(myString);
            }
        }

       

        /// <summary>
        /// Deduplicates by position number. For example, links numbered "10", "20", "10" give the
        /// two entries "10" and "20". A null _PosNr would make ContainsKey throw
        /// ArgumentNullException.
        /// </summary>
        private Dictionary<string,string> removeSimilarEntries()
        {
            Dictionary<string, string> myDictionary= new Dictionary<string, string>();
            foreach(GARVOTOR_PositionListLink link in myPositionDeleteList)
            {
                if(!myDictionary.ContainsKey(link.Position._PosNr))
                {
                    myDictionary.Add(link.Position._PosNr, link.Position._PosNr);
                }
            }
            return myDictionary;
        }

        private void checkedListBoxControlPositionen_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Only forces selected rows to checked. Rows outside the selection keep their state,
            // and nothing is unchecked here.
            for (int i=0;i<checkedListBoxControlPositionen.SelectedIndices.Count;i++)
            {
                checkedListBoxControlPositionen.SetItemChecked(checkedListBoxControlPositionen.SelectedIndices[i],true);

            }

        }

        Dictionary<int, CheckState> checkStateList = new Dictionary<int, CheckState>();
        /// <summary>
        /// Toggles each selected row that was not in the previous call's selection, then records
        /// the current selection in checkStateList. Example: item 2 is selected and unchecked with
        /// the list empty, so it becomes checked and the list becomes {2: Checked}. A repeat call
        /// with the same selection leaves it alone. Indeterminate rows are never toggled.
        /// </summary>
        private void DoSelectedIndexChanged()
        {
            for (int i = 0; i < checkedListBoxControlPositionen.SelectedIndices.Count; i++)
            {
                if (!checkStateList.ContainsKey(checkedListBoxControlPositionen.SelectedIndices[i]))
                {
                    if (checkedListBoxControlPositionen.Items[checkedListBoxControlPositionen.SelectedIndices[i]].CheckState == CheckState.Unchecked)
                    {
                        checkedListBoxControlPositionen.SetItemChecked(checkedListBoxControlPositionen.SelectedIndices[i], true);
                    }
                    else if (checkedListBoxControlPositionen.Items[checkedListBoxControlPositionen.SelectedIndices[i]].CheckState == CheckState.Checked)
                    {
                        checkedListBoxControlPositionen.SetItemChecked(checkedListBoxControlPositionen.SelectedIndices[i], false);
                    }
                }
            }

            checkStateList.Clear();

            // Collect new check states
            for (int i = 0; i < checkedListBoxControlPositionen.SelectedIndices.Count; i++)
            {
                // Collect check states of the rows which have been selected in a list to use it later
                var state = checkedListBoxControlPositionen.Items[checkedListBoxControlPositionen.SelectedIndices[i]].CheckState;
                checkStateList.Add(checkedListBoxControlPositionen.SelectedIndices[i],state);
            }
        }

       

        private void checkEditAllePositionen_CheckedChanged(object sender, EventArgs e)
        {
            // Applies the box to every row, so unchecking it also clears rows that were checked by
            // hand.
            if(checkEditAllePositionen.Checked)
            {
                for (int i = 0; i < checkedListBoxControlPositionen.Items.Count; i++)
                {
                    checkedListBoxControlPositionen.SetItemChecked(i,true);
                }
            }
            else
            {
                for (int i = 0; i < checkedListBoxControlPositionen.Items.Count; i++)
                {
                    checkedListBoxControlPositionen.SetItemChecked(i,false);
                }
            }
        }

        private void simpleButtonDelete_Click(object sender,EventArgs e)
        {
            // Compares each checked row's text with every link. For example, a checked "10" with
            // links (list A, 10) and (list B, 10) makes two deletePosition calls.
            foreach(var item in checkedListBoxControlPositionen.CheckedItems)
            {
                foreach(GARVOTOR_PositionListLink link in myPositionDeleteList)
                {
                    if(link.Position._PosNr==item.ToString())
                    {
                        Fachkonzept._Instance.deletePosition(link.PositionList, link.Position, false);
                    }
                }
            }
            // Closes even when no row was checked and nothing was deleted.
            garvotorForm.CloseForm(this);
        }

        private void simpleButtonCancel_Click(object sender,EventArgs e)
        {
            garvotorForm.CloseForm(this);
        }

        protected override void Dispose(bool disposing)
        {
            // Frees designer components only on explicit disposal, not during finalization.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out the list box on top, the "All positions" box below it, and Delete and Cancel
        /// side by side at the bottom. Handlers are attached here, so the Load and button handlers
        /// depend on this running first.
        /// </summary>
        private void InitializeComponent()
        {
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.checkEditAllePositionen = new DevExpress.XtraEditors.CheckEdit();
            this.simpleButtonCancel = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonDelete = new DevExpress.XtraEditors.SimpleButton();
            this.checkedListBoxControlPositionen = new DevExpress.XtraEditors.CheckedListBoxControl();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lc_checkedListBoxControlPositionen = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_simpleButtonDelete = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_simpleButtonCancel = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditAllePositionen.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkedListBoxControlPositionen)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_checkedListBoxControlPositionen)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_simpleButtonDelete)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_simpleButtonCancel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.AllowCustomization = false;
            this.layoutControl1.Controls.Add(this.checkEditAllePositionen);
            this.layoutControl1.Controls.Add(this.simpleButtonCancel);
            this.layoutControl1.Controls.Add(this.simpleButtonDelete);
            this.layoutControl1.Controls.Add(this.checkedListBoxControlPositionen);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.Root = this.layoutControlGroup1;
            this.layoutControl1.Size = new System.Drawing.Size(418, 369);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // checkEditAllePositionen
            // 
            this.checkEditAllePositionen.Location = new System.Drawing.Point(14, 303);
            this.checkEditAllePositionen.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.checkEditAllePositionen.Name = "checkEditAllePositionen";
            this.checkEditAllePositionen.Properties.Caption = "All positions";
            this.checkEditAllePositionen.Size = new System.Drawing.Size(390, 21);
            this.checkEditAllePositionen.StyleController = this.layoutControl1;
            this.checkEditAllePositionen.TabIndex = 8;
            this.checkEditAllePositionen.CheckedChanged += new System.EventHandler(this.checkEditAllePositionen_CheckedChanged);
            // 
            // simpleButtonCancel
            // 
            this.simpleButtonCancel.Location = new System.Drawing.Point(210, 328);
            this.simpleButtonCancel.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.simpleButtonCancel.Name = "simpleButtonCancel";
            this.simpleButtonCancel.Size = new System.Drawing.Size(194, 27);
            this.simpleButtonCancel.StyleController = this.layoutControl1;
            this.simpleButtonCancel.TabIndex = 7;
            this.simpleButtonCancel.Text = "Cancel";
            this.simpleButtonCancel.Click += new System.EventHandler(this.simpleButtonCancel_Click);
            // 
            // simpleButtonDelete
            // 
            this.simpleButtonDelete.Location = new System.Drawing.Point(14, 328);
            this.simpleButtonDelete.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.simpleButtonDelete.Name = "simpleButtonDelete";
            this.simpleButtonDelete.Size = new System.Drawing.Size(192, 27);
            this.simpleButtonDelete.StyleController = this.layoutControl1;
            this.simpleButtonDelete.TabIndex = 6;
            this.simpleButtonDelete.Text = "Delete";
            this.simpleButtonDelete.Click += new System.EventHandler(this.simpleButtonDelete_Click);
            // 
            // checkedListBoxControlPositionen
            // 
            this.checkedListBoxControlPositionen.CheckOnClick = true;
            this.checkedListBoxControlPositionen.Cursor = System.Windows.Forms.Cursors.Default;
            this.checkedListBoxControlPositionen.Location = new System.Drawing.Point(14, 34);
            this.checkedListBoxControlPositionen.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.checkedListBoxControlPositionen.MultiColumn = true;
            this.checkedListBoxControlPositionen.Name = "checkedListBoxControlPositionen";
            this.checkedListBoxControlPositionen.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.checkedListBoxControlPositionen.Size = new System.Drawing.Size(390, 265);
            this.checkedListBoxControlPositionen.StyleController = this.layoutControl1;
            this.checkedListBoxControlPositionen.TabIndex = 5;
            this.checkedListBoxControlPositionen.SelectedIndexChanged += new System.EventHandler(this.checkedListBoxControlPositionen_SelectedIndexChanged);
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lc_checkedListBoxControlPositionen,
            this.lc_simpleButtonDelete,
            this.lc_simpleButtonCancel,
            this.layoutControlItem1});
            this.layoutControlGroup1.Name = "layoutControlGroup1";
            this.layoutControlGroup1.Size = new System.Drawing.Size(418, 369);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // lc_checkedListBoxControlPositionen
            // 
            this.lc_checkedListBoxControlPositionen.AppearanceItemCaption.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lc_checkedListBoxControlPositionen.AppearanceItemCaption.Options.UseFont = true;
            this.lc_checkedListBoxControlPositionen.AppearanceItemCaption.Options.UseTextOptions = true;
            this.lc_checkedListBoxControlPositionen.AppearanceItemCaption.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.lc_checkedListBoxControlPositionen.Control = this.checkedListBoxControlPositionen;
            this.lc_checkedListBoxControlPositionen.Location = new System.Drawing.Point(0, 0);
            this.lc_checkedListBoxControlPositionen.Name = "lc_checkedListBoxControlPositionen";
            this.lc_checkedListBoxControlPositionen.Size = new System.Drawing.Size(394, 289);
            this.lc_checkedListBoxControlPositionen.Text = "Positions to delete";
            this.lc_checkedListBoxControlPositionen.TextLocation = DevExpress.Utils.Locations.Top;
            this.lc_checkedListBoxControlPositionen.TextSize = new System.Drawing.Size(314, 17);
            // 
            // lc_simpleButtonDelete
            // 
            this.lc_simpleButtonDelete.Control = this.simpleButtonDelete;
            this.lc_simpleButtonDelete.Location = new System.Drawing.Point(0, 314);
            this.lc_simpleButtonDelete.Name = "lc_simpleButtonDelete";
            this.lc_simpleButtonDelete.Size = new System.Drawing.Size(196, 31);
            this.lc_simpleButtonDelete.TextSize = new System.Drawing.Size(0, 0);
            this.lc_simpleButtonDelete.TextVisible = false;
            // 
            // lc_simpleButtonCancel
            // 
            this.lc_simpleButtonCancel.Control = this.simpleButtonCancel;
            this.lc_simpleButtonCancel.Location = new System.Drawing.Point(196, 314);
            this.lc_simpleButtonCancel.Name = "lc_simpleButtonCancel";
            this.lc_simpleButtonCancel.Size = new System.Drawing.Size(198, 31);
            this.lc_simpleButtonCancel.TextSize = new System.Drawing.Size(0, 0);
            this.lc_simpleButtonCancel.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.checkEditAllePositionen;
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 289);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(394, 25);
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextVisible = false;
            // 
            // xctrlLVerification
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl1);
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "xctrlLVerification";
            this.Size = new System.Drawing.Size(418, 369);
            this.Load += new System.EventHandler(this.xctrlLVerification_Load);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.checkEditAllePositionen.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkedListBoxControlPositionen)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_checkedListBoxControlPositionen)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_simpleButtonDelete)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_simpleButtonCancel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
