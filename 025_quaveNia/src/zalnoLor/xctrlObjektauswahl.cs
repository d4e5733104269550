/*
 * A DevExpress user control that lets the user pick one axis and then stations and horizons from
 * it, and passes the choice to the shared Fachkonzept singleton. On load it fills the axis combo
 * from Fachkonzept's axis list. It then either hides the combo and preselects the axis whose id
 * equals _AxisID, or shows the combo with the first axis selected. Each axis change rebuilds both
 * checked lists. OK stores one horizon group per checked horizon, calls loadFilter with the axis
 * id and checked station ids, clears _IsCanceled and closes the hosting form, so callers set
 * _CurrentAxisAvailable and _AxisID before Load and read _IsCanceled afterwards.
 */
using DevExpress.LookAndFeel;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using System;
using System.Collections.Generic;
using renriRel;
using solvino;
using DevExpress.XtraGrid;



namespace zalnoLor
{
    public class xctrlObjektauswahl : XtraUserControl
    {
        /// <summary>
        /// Stays true unless the OK handler runs to its end, including when Load closes the form
        /// because there are no axes.
        /// </summary>
        public bool _IsCanceled = true;
        /// <summary>
        /// Read only in Load, so it must be set before the control loads; if no axis id matches
        /// _AxisID, nothing is selected and both lists stay empty.
        /// </summary>
        public bool _CurrentAxisAvailable = false;
        public int _AxisID = 0;

        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraEditors.SimpleButton simpleButtonOK;
        private DevExpress.XtraEditors.CheckEdit checkEditAlleHorizonte;
        private DevExpress.XtraEditors.CheckEdit checkEditAlleStationen;
        private DevExpress.XtraEditors.CheckedListBoxControl checkedListBoxControlHorizonte;
        private DevExpress.XtraEditors.CheckedListBoxControl checkedListBoxControlStationen;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditAchse;
        private DevExpress.XtraLayout.LayoutControlItem lc_comboBoxEditAchse;
        private DevExpress.XtraLayout.LayoutControlItem lc_checkedListBoxControlStationen;
        private DevExpress.XtraLayout.LayoutControlItem lc_checkedListBoxControlHorizonte;
        private DevExpress.XtraLayout.LayoutControlItem lc_checkEditAlleStationen;
        private DevExpress.XtraLayout.LayoutControlItem lc_checkEditAlleHorizonte;
        private DevExpress.XtraLayout.LayoutControlItem lc_simpleButtonOK;


        public xctrlObjektauswahl()
        {
            InitializeComponent();
            setIcons();
        }
        #region Eventhandling
        private void setIcons()
        {
            simpleButtonOK.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage("ArrowToRight16x16", true, 24, 24);
        }
        private void xctrlObjektauswahl_Load(object sender, EventArgs e)
        {
            // With an empty axis list the form closes at once and _IsCanceled keeps its initial
            // true.
            if (Fachkonzept._Instance.currentAxes._AchsList.Count > 0)
            {
                // The axis objects themselves become the combo items, which is why later handlers
                // cast SelectedItem back to QP_Achse.
                comboBoxEditAchse.Properties.Items.AddRange(Fachkonzept._Instance.currentAxes._AchsList);
                if (_CurrentAxisAvailable)
                {
                    lc_comboBoxEditAchse.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                    for (int i = 0; i < Fachkonzept._Instance.currentAxes._AchsList.Count; i++)
                    {
                        if (Fachkonzept._Instance.currentAxes._AchsList[i]._Achse_Id == _AxisID)
                        {
                            // Setting SelectedIndex raises SelectedIndexChanged, which fills the
                            // station and horizon lists; the loop stops at the first matching id.
                            comboBoxEditAchse.SelectedIndex = i;
                            break;
                        }
                    }
                }
                else 
                { 
                    lc_comboBoxEditAchse.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                    // Index 0 exists because the count was checked above; this selection also
                    // triggers the list fill.
                    comboBoxEditAchse.SelectedIndex = 0;
                }
            }
            else garvotorForm.CloseForm(this);
        }
        /// <summary>
        /// Clears both lists, so checks from the previous axis are lost. Horizons are merged across
        /// stations by _Horizontname, keeping the first object seen: stations holding A,B and B,C
        /// yield A,B,C.
        /// </summary>
        private void comboBoxEditAchse_SelectedIndexChanged(object sender, EventArgs e)
        {
            List<QP_Horizont> lstHorizont = new List<QP_Horizont>();
            checkedListBoxControlStationen.Items.Clear();
            checkedListBoxControlHorizonte.Items.Clear();

            foreach (QP_Station station in ((QP_Achse)comboBoxEditAchse.SelectedItem)._Stationen._StationList)
            {
                checkedListBoxControlStationen.Items.Add(station);
                foreach (QP_Horizont horizont in station._HorizontList)
                {
                    bool exist = false;
                    foreach (QP_Horizont h in lstHorizont)
                    {
                        if (horizont._Horizontname == h._Horizontname)
                        {
                            exist = true;
                        }
                    }
                    if (!exist)
                    {
                        lstHorizont.Add(horizont);
                    }
                }
            }
            // The display order of horizons comes from HorizonComparer.
            HorizonComparer comparer = new HorizonComparer();
            lstHorizont.Sort(comparer);

            foreach (QP_Horizont horizont in lstHorizont)
            {
                checkedListBoxControlHorizonte.Items.Add(horizont);
            }

            
        }
        private void simpleButtonOK_Click(object sender, EventArgs e)
        {
            List<int> lstStationen = new List<int>();
            // Reads the id from the selected QP_Achse; checked items carry the domain objects as
            // their Value.
            int Achse_Id = ((QP_Achse)comboBoxEditAchse.SelectedItem)._Achse_Id;

            foreach (var item in checkedListBoxControlStationen.CheckedItems)
            {
                QP_Station station = (QP_Station)((CheckedListBoxItem)item).Value;
                lstStationen.Add(station._Station_Id);
            }

            // Each checked horizon is appended by name to the shared _HorizontGroupList, which is
            // added to here rather than replaced, and this happens before loadFilter is called.
            foreach (var item in checkedListBoxControlHorizonte.CheckedItems)
            { 
                var horizont = (QP_Horizont)((CheckedListBoxItem)item).Value;
                GARVOTOR_HorizontGroup horizontGroup = new GARVOTOR_HorizontGroup(horizont._Horizontname);
                Fachkonzept._Instance._HorizontGroupList.Add(horizontGroup);
            }

            Fachkonzept._Instance.loadFilter(Achse_Id, lstStationen);
            // Set only after loadFilter returns, so an exception there leaves the control marked
            // as canceled.
            _IsCanceled = false;
            garvotorForm.CloseForm(this);
        }
        /// <summary>
        /// With MultiExtended selection, rows picked by click, Shift or Ctrl become checked;
        /// deselecting a row never unchecks it.
        /// </summary>
        private void checkedListBoxControlStationen_SelectedIndexChanged(object sender, EventArgs e)
        {
            for (int i = 0; i < checkedListBoxControlStationen.SelectedIndices.Count; i++)
            {
                checkedListBoxControlStationen.SetItemChecked(checkedListBoxControlStationen.SelectedIndices[i], true);
            }
        }
        private void checkedListBoxControlHorizonte_SelectedIndexChanged(object sender, EventArgs e)
        {
            for (int i = 0; i < checkedListBoxControlHorizonte.SelectedIndices.Count; i++)
            {
                checkedListBoxControlHorizonte.SetItemChecked(checkedListBoxControlHorizonte.SelectedIndices[i], true);
            }
        }
        private void checkEditAlleStationen_CheckedChanged(object sender, EventArgs e)
        {
            // Checks or unchecks every station, so clearing the box also removes checks set by
            // hand.
            if (checkEditAlleStationen.Checked)
                for (int i = 0; i < checkedListBoxControlStationen.Items.Count; i++)
                {
                    checkedListBoxControlStationen.SetItemChecked(i, true);
                }
            else
                for (int i = 0; i < checkedListBoxControlStationen.Items.Count; i++)
                {
                    checkedListBoxControlStationen.SetItemChecked(i, false);
                }
        }
        /// <summary>
        /// Same all-or-nothing toggle for the horizon list.
        /// </summary>
        private void checkEditAlleHorizonte_CheckedChanged(object sender, EventArgs e)
        {
            if (checkEditAlleHorizonte.Checked)
                for (int i = 0; i < checkedListBoxControlHorizonte.Items.Count; i++)
                {
                    checkedListBoxControlHorizonte.SetItemChecked(i, true);
                }
            else
                for (int i = 0; i < checkedListBoxControlHorizonte.Items.Count; i++)
                {
                    checkedListBoxControlHorizonte.SetItemChecked(i, false);
                }
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: axis combo on top, two 289-pixel columns for stations and horizons, the
        /// check-all boxes beneath them and the OK button at the bottom, with all event handlers,
        /// including Load, wired here.
        /// </summary>
        private void InitializeComponent()
        {
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.simpleButtonOK = new DevExpress.XtraEditors.SimpleButton();
            this.checkEditAlleHorizonte = new DevExpress.XtraEditors.CheckEdit();
            this.checkEditAlleStationen = new DevExpress.XtraEditors.CheckEdit();
            this.checkedListBoxControlHorizonte = new DevExpress.XtraEditors.CheckedListBoxControl();
            this.checkedListBoxControlStationen = new DevExpress.XtraEditors.CheckedListBoxControl();
            this.comboBoxEditAchse = new DevExpress.XtraEditors.ComboBoxEdit();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lc_comboBoxEditAchse = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_checkedListBoxControlStationen = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_checkedListBoxControlHorizonte = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_checkEditAlleStationen = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_checkEditAlleHorizonte = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_simpleButtonOK = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditAlleHorizonte.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditAlleStationen.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkedListBoxControlHorizonte)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkedListBoxControlStationen)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditAchse.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_comboBoxEditAchse)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_checkedListBoxControlStationen)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_checkedListBoxControlHorizonte)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_checkEditAlleStationen)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_checkEditAlleHorizonte)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_simpleButtonOK)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.AllowCustomization = false;
            this.layoutControl1.Controls.Add(this.simpleButtonOK);
            this.layoutControl1.Controls.Add(this.checkEditAlleHorizonte);
            this.layoutControl1.Controls.Add(this.checkEditAlleStationen);
            this.layoutControl1.Controls.Add(this.checkedListBoxControlHorizonte);
            this.layoutControl1.Controls.Add(this.checkedListBoxControlStationen);
            this.layoutControl1.Controls.Add(this.comboBoxEditAchse);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.Root = this.layoutControlGroup1;
            this.layoutControl1.Size = new System.Drawing.Size(598, 328);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // simpleButtonOK
            // 
            this.simpleButtonOK.Location = new System.Drawing.Point(12, 294);
            this.simpleButtonOK.Name = "simpleButtonOK";
            this.simpleButtonOK.Size = new System.Drawing.Size(574, 22);
            this.simpleButtonOK.StyleController = this.layoutControl1;
            this.simpleButtonOK.TabIndex = 9;
            this.simpleButtonOK.Text = "OK";
            this.simpleButtonOK.Click += new System.EventHandler(this.simpleButtonOK_Click);
            // 
            // checkEditAlleHorizonte
            // 
            this.checkEditAlleHorizonte.Location = new System.Drawing.Point(301, 271);
            this.checkEditAlleHorizonte.Name = "checkEditAlleHorizonte";
            this.checkEditAlleHorizonte.Properties.Caption = "Alle Horizonte";
            this.checkEditAlleHorizonte.Size = new System.Drawing.Size(285, 19);
            this.checkEditAlleHorizonte.StyleController = this.layoutControl1;
            this.checkEditAlleHorizonte.TabIndex = 8;
            this.checkEditAlleHorizonte.CheckedChanged += new System.EventHandler(this.checkEditAlleHorizonte_CheckedChanged);
            // 
            // checkEditAlleStationen
            // 
            this.checkEditAlleStationen.Location = new System.Drawing.Point(12, 271);
            this.checkEditAlleStationen.Name = "checkEditAlleStationen";
            this.checkEditAlleStationen.Properties.Caption = "Alle Stationen";
            this.checkEditAlleStationen.Size = new System.Drawing.Size(285, 19);
            this.checkEditAlleStationen.StyleController = this.layoutControl1;
            this.checkEditAlleStationen.TabIndex = 7;
            this.checkEditAlleStationen.CheckedChanged += new System.EventHandler(this.checkEditAlleStationen_CheckedChanged);
            // 
            // checkedListBoxControlHorizonte
            // 
            this.checkedListBoxControlHorizonte.CheckOnClick = true;
            this.checkedListBoxControlHorizonte.Location = new System.Drawing.Point(301, 52);
            this.checkedListBoxControlHorizonte.Name = "checkedListBoxControlHorizonte";
            this.checkedListBoxControlHorizonte.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.checkedListBoxControlHorizonte.Size = new System.Drawing.Size(285, 215);
            this.checkedListBoxControlHorizonte.StyleController = this.layoutControl1;
            this.checkedListBoxControlHorizonte.TabIndex = 6;
            this.checkedListBoxControlHorizonte.SelectedIndexChanged += new System.EventHandler(this.checkedListBoxControlHorizonte_SelectedIndexChanged);
            // 
            // checkedListBoxControlStationen
            // 
            this.checkedListBoxControlStationen.CheckOnClick = true;
            this.checkedListBoxControlStationen.Location = new System.Drawing.Point(12, 52);
            this.checkedListBoxControlStationen.Name = "checkedListBoxControlStationen";
            this.checkedListBoxControlStationen.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.checkedListBoxControlStationen.Size = new System.Drawing.Size(285, 215);
            this.checkedListBoxControlStationen.StyleController = this.layoutControl1;
            this.checkedListBoxControlStationen.TabIndex = 5;
            this.checkedListBoxControlStationen.SelectedIndexChanged += new System.EventHandler(this.checkedListBoxControlStationen_SelectedIndexChanged);
            // 
            // comboBoxEditAchse
            // 
            this.comboBoxEditAchse.Location = new System.Drawing.Point(65, 12);
            this.comboBoxEditAchse.Name = "comboBoxEditAchse";
            this.comboBoxEditAchse.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEditAchse.Size = new System.Drawing.Size(521, 20);
            this.comboBoxEditAchse.StyleController = this.layoutControl1;
            this.comboBoxEditAchse.TabIndex = 4;
            this.comboBoxEditAchse.SelectedIndexChanged += new System.EventHandler(this.comboBoxEditAchse_SelectedIndexChanged);
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.CustomizationFormText = "layoutControlGroup1";
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lc_comboBoxEditAchse,
            this.lc_checkedListBoxControlStationen,
            this.lc_checkedListBoxControlHorizonte,
            this.lc_checkEditAlleStationen,
            this.lc_checkEditAlleHorizonte,
            this.lc_simpleButtonOK});
            this.layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup1.Name = "layoutControlGroup1";
            this.layoutControlGroup1.Size = new System.Drawing.Size(598, 328);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // lc_comboBoxEditAchse
            // 
            this.lc_comboBoxEditAchse.Control = this.comboBoxEditAchse;
            this.lc_comboBoxEditAchse.CustomizationFormText = "Achse:";
            this.lc_comboBoxEditAchse.Location = new System.Drawing.Point(0, 0);
            this.lc_comboBoxEditAchse.Name = "lc_comboBoxEditAchse";
            this.lc_comboBoxEditAchse.Size = new System.Drawing.Size(578, 24);
            this.lc_comboBoxEditAchse.Text = "Achse:";
            this.lc_comboBoxEditAchse.TextSize = new System.Drawing.Size(50, 13);
            // 
            // lc_checkedListBoxControlStationen
            // 
            this.lc_checkedListBoxControlStationen.Control = this.checkedListBoxControlStationen;
            this.lc_checkedListBoxControlStationen.CustomizationFormText = "Stationen:";
            this.lc_checkedListBoxControlStationen.Location = new System.Drawing.Point(0, 24);
            this.lc_checkedListBoxControlStationen.Name = "lc_checkedListBoxControlStationen";
            this.lc_checkedListBoxControlStationen.Size = new System.Drawing.Size(289, 235);
            this.lc_checkedListBoxControlStationen.Text = "Stationen:";
            this.lc_checkedListBoxControlStationen.TextLocation = DevExpress.Utils.Locations.Top;
            this.lc_checkedListBoxControlStationen.TextSize = new System.Drawing.Size(50, 13);
            // 
            // lc_checkedListBoxControlHorizonte
            // 
            this.lc_checkedListBoxControlHorizonte.Control = this.checkedListBoxControlHorizonte;
            this.lc_checkedListBoxControlHorizonte.CustomizationFormText = "Horizonte:";
            this.lc_checkedListBoxControlHorizonte.Location = new System.Drawing.Point(289, 24);
            this.lc_checkedListBoxControlHorizonte.Name = "lc_checkedListBoxControlHorizonte";
            this.lc_checkedListBoxControlHorizonte.Size = new System.Drawing.Size(289, 235);
            this.lc_checkedListBoxControlHorizonte.Text = "Horizonte:";
            this.lc_checkedListBoxControlHorizonte.TextLocation = DevExpress.Utils.Locations.Top;
            this.lc_checkedListBoxControlHorizonte.TextSize = new System.Drawing.Size(50, 13);
            // 
            // lc_checkEditAlleStationen
            // 
            this.lc_checkEditAlleStationen.Control = this.checkEditAlleStationen;
            this.lc_checkEditAlleStationen.CustomizationFormText = "lc_checkEditAlleStationen";
            this.lc_checkEditAlleStationen.Location = new System.Drawing.Point(0, 259);
            this.lc_checkEditAlleStationen.Name = "lc_checkEditAlleStationen";
            this.lc_checkEditAlleStationen.Size = new System.Drawing.Size(289, 23);
            this.lc_checkEditAlleStationen.TextSize = new System.Drawing.Size(0, 0);
            this.lc_checkEditAlleStationen.TextVisible = false;
            // 
            // lc_checkEditAlleHorizonte
            // 
            this.lc_checkEditAlleHorizonte.Control = this.checkEditAlleHorizonte;
            this.lc_checkEditAlleHorizonte.CustomizationFormText = "lc_checkEditAlleHorizonte";
            this.lc_checkEditAlleHorizonte.Location = new System.Drawing.Point(289, 259);
            this.lc_checkEditAlleHorizonte.Name = "lc_checkEditAlleHorizonte";
            this.lc_checkEditAlleHorizonte.Size = new System.Drawing.Size(289, 23);
            this.lc_checkEditAlleHorizonte.TextSize = new System.Drawing.Size(0, 0);
            this.lc_checkEditAlleHorizonte.TextVisible = false;
            // 
            // lc_simpleButtonOK
            // 
            this.lc_simpleButtonOK.Control = this.simpleButtonOK;
            this.lc_simpleButtonOK.CustomizationFormText = "lc_simpleButtonOK";
            this.lc_simpleButtonOK.Location = new System.Drawing.Point(0, 282);
            this.lc_simpleButtonOK.Name = "lc_simpleButtonOK";
            this.lc_simpleButtonOK.Size = new System.Drawing.Size(578, 26);
            this.lc_simpleButtonOK.TextSize = new System.Drawing.Size(0, 0);
            this.lc_simpleButtonOK.TextVisible = false;
            // 
            // xctrlObjektauswahl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl1);
            this.Name = "xctrlObjektauswahl";
            this.Size = new System.Drawing.Size(598, 328);
            this.Load += new System.EventHandler(this.xctrlObjektauswahl_Load);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.checkEditAlleHorizonte.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditAlleStationen.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkedListBoxControlHorizonte)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkedListBoxControlStationen)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditAchse.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_comboBoxEditAchse)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_checkedListBoxControlStationen)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_checkedListBoxControlHorizonte)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_checkEditAlleStationen)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_checkEditAlleHorizonte)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_simpleButtonOK)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
