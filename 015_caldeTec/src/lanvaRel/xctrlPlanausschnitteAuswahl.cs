/*
 * A user control lists every plot frame held in the shared PlotFrames window dictionary and lets
 * the user tick some or all of them. On OK, the ticked frames go to
 * SurfaceConnection_Module.Instance.AssignToObjects. Any objects it reports back as not assigned
 * are shown in a modal garvotorForm hosting an xctrlNotAssignedObjects. The constructor builds the
 * layout and button images, Load fills the list, and the selection and select-all handlers only
 * change check states. OK and Cancel both close the hosting form through
 * garvotorForm.CloseForm(this).
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using garvotor_Imagemanagement;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using jalraLia;

namespace lanvaRel
{
    public class xctrlPlanausschnitteAuswahl : DevExpress.XtraEditors.XtraUserControl
    {

        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraEditors.SimpleButton simpleButtonCancel;
        private DevExpress.XtraEditors.SimpleButton simpleButtonOK;
        private DevExpress.XtraEditors.CheckedListBoxControl checkedListBoxControlPlanausschnitte;
        private DevExpress.XtraLayout.LayoutControlItem lc_checkedListBoxControlPlanausschnitte;
        private DevExpress.XtraLayout.LayoutControlItem lc_simpleButtonOK;
        private DevExpress.XtraLayout.LayoutControlItem lc_simpleButtonCancel;
        private DevExpress.XtraEditors.CheckEdit checkEditAllePlanausschnitte;
        private DevExpress.XtraLayout.LayoutControlItem lc_checkEditAllePlanausschnitte;

        public xctrlPlanausschnitteAuswahl()
        {
            InitializeComponent();

            // Icons setzen
            setIcons();
        }
        private void setIcons()
        {
        // Both button images are fetched by resource name from the shared image manager at 24 by
        // 24 pixels.
        this.simpleButtonOK.ImageOptions.Image = Management._Instance.GetImage(SurfaceCommonStringRes.PlanrahmenSurface.strBtntNameOk, true, 24, 24);
        this.simpleButtonCancel.ImageOptions.Image = Management._Instance.GetImage(SurfaceCommonStringRes.PlanrahmenSurface.strBtnNameCancel, true, 24, 24);
        }

        private void xctrlPlanausschnitteAuswahl_Load(object sender, EventArgs e)
        {
            // The PlotFrame objects themselves are added as list items, so the OK handler can read
            // them back from each checked item's Value.
            foreach (jalraLia.PlotFrame _pfSelected in jalraLia.PlotFrames._Instance._ListOfWindows.Values)
            {
                int iIndex = checkedListBoxControlPlanausschnitte.Items.Add(_pfSelected);
            }
        }

        private void simpleButtonOK_Click(object sender, EventArgs e)
        {

          List<jalraLia.PlotFrame> _pfList = new List<jalraLia.PlotFrame>();

          //hier hole ich mir die Planausschnitte aus der Liste
          foreach (CheckedListBoxItem _item in this.checkedListBoxControlPlanausschnitte.CheckedItems)
          {
              // Only checked items whose Value is a PlotFrame are collected; any other value is
              // skipped silently.
              if (_item.Value is jalraLia.PlotFrame) {
                jalraLia.PlotFrame _pf = (jalraLia.PlotFrame)_item.Value;
                _pfList.Add(_pf);
                                           }
          }

           // The selection dialog is closed before the assignment runs, so the result dialog below
           // appears on its own rather than on top of it.
           garvotorForm.CloseForm(this);

            List<solsaBex.IPlanFrameAssignedObject> _notAssignedOjects = new List<solsaBex.IPlanFrameAssignedObject>();

            // This is called even when nothing is ticked, in which case an empty list is passed.
            jalraLia.SurfaceConnection_Module.Instance.AssignToObjects(_pfList, out _notAssignedOjects);



            // The result dialog opens only when at least one object came back unassigned;
            // otherwise the handler ends with no feedback.
            if (_notAssignedOjects.Count > 0)
            {
                xctrlNotAssignedObjects _xctrlNotAssignedObjects = new xctrlNotAssignedObjects(_notAssignedOjects);
                garvotorForm _garvotorForm = new garvotorForm(SurfaceCommonStringRes.PlanrahmenSurface.strFormNameNobjectsNotAssigned, false, false);
                _garvotorForm.AddControl(_xctrlNotAssignedObjects);
                // ShowDialog blocks until the user closes the list of unassigned objects.
                DialogResult _dr = _garvotorForm.ShowDialog();
            }
        }

        private void simpleButtonCancel_Click(object sender, EventArgs e)
        {
            garvotorForm.CloseForm(this);
        }

        private void checkedListBoxControlPlanausschnitte_SelectedIndexChanged(object sender, EventArgs e)
        {
          // Selecting rows ticks them, but deselecting never unticks them. With extended
          // multi-selection, shift-selecting rows 1 to 3 ticks all three and leaves earlier ticks
          // in place.
          for (int i = 0; i < checkedListBoxControlPlanausschnitte.SelectedIndices.Count; i++)
          {
            this.checkedListBoxControlPlanausschnitte.SetItemChecked(checkedListBoxControlPlanausschnitte.SelectedIndices[i], true);
          }

        }

        private void checkEditAllePlanausschnitte_CheckedChanged(object sender, EventArgs e)
        {
          // Unticking the select-all box clears every item's check, including items ticked
          // individually by selection.
          if (checkEditAllePlanausschnitte.Checked)
          {
            for (int i = 0; i < checkedListBoxControlPlanausschnitte.Items.Count; i++)
            {
              this.checkedListBoxControlPlanausschnitte.SetItemChecked(i, true);
            }
          }
          else {
            for (int i = 0; i < checkedListBoxControlPlanausschnitte.Items.Count; i++)
            {
              this.checkedListBoxControlPlanausschnitte.SetItemChecked(i, false);
            }
          }
        }

        #region Vom Komponenten-Designer generierter Code

        /// <summary>
        /// Disposes the designer component container when there is one, then lets the base control
        /// release the child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Die erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
        this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
        this.checkEditAllePlanausschnitte = new DevExpress.XtraEditors.CheckEdit();
        this.simpleButtonCancel = new DevExpress.XtraEditors.SimpleButton();
        this.simpleButtonOK = new DevExpress.XtraEditors.SimpleButton();
        this.checkedListBoxControlPlanausschnitte = new DevExpress.XtraEditors.CheckedListBoxControl();
        this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
        this.lc_checkedListBoxControlPlanausschnitte = new DevExpress.XtraLayout.LayoutControlItem();
        this.lc_simpleButtonOK = new DevExpress.XtraLayout.LayoutControlItem();
        this.lc_simpleButtonCancel = new DevExpress.XtraLayout.LayoutControlItem();
        this.lc_checkEditAllePlanausschnitte = new DevExpress.XtraLayout.LayoutControlItem();
        ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
        this.layoutControl1.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.checkEditAllePlanausschnitte.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.checkedListBoxControlPlanausschnitte)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.lc_checkedListBoxControlPlanausschnitte)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.lc_simpleButtonOK)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.lc_simpleButtonCancel)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.lc_checkEditAllePlanausschnitte)).BeginInit();
        this.SuspendLayout();
        // 
        // layoutControl1
        // 
        this.layoutControl1.AllowCustomization = false;
        this.layoutControl1.Controls.Add(this.checkEditAllePlanausschnitte);
        this.layoutControl1.Controls.Add(this.simpleButtonCancel);
        this.layoutControl1.Controls.Add(this.simpleButtonOK);
        this.layoutControl1.Controls.Add(this.checkedListBoxControlPlanausschnitte);
        this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
        this.layoutControl1.Location = new System.Drawing.Point(0, 0);
        this.layoutControl1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
        this.layoutControl1.Name = "layoutControl1";
        this.layoutControl1.Root = this.layoutControlGroup1;
        this.layoutControl1.Size = new System.Drawing.Size(433, 353);
        this.layoutControl1.TabIndex = 0;
        this.layoutControl1.Text = "layoutControl1";
        // 
        // checkEditAllePlanausschnitte
        // 
        this.checkEditAllePlanausschnitte.Location = new System.Drawing.Point(14, 287);
        this.checkEditAllePlanausschnitte.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
        this.checkEditAllePlanausschnitte.Name = "checkEditAllePlanausschnitte";
        this.checkEditAllePlanausschnitte.Properties.Caption = "Alle auswählen";
        this.checkEditAllePlanausschnitte.Size = new System.Drawing.Size(405, 21);
        this.checkEditAllePlanausschnitte.StyleController = this.layoutControl1;
        this.checkEditAllePlanausschnitte.TabIndex = 7;
        this.checkEditAllePlanausschnitte.CheckedChanged += new System.EventHandler(this.checkEditAllePlanausschnitte_CheckedChanged);
        // 
        // simpleButtonCancel
        // 
        this.simpleButtonCancel.Location = new System.Drawing.Point(217, 312);
        this.simpleButtonCancel.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
        this.simpleButtonCancel.Name = "simpleButtonCancel";
        this.simpleButtonCancel.Size = new System.Drawing.Size(202, 27);
        this.simpleButtonCancel.StyleController = this.layoutControl1;
        this.simpleButtonCancel.TabIndex = 6;
        this.simpleButtonCancel.Text = "Abbrechen";
        this.simpleButtonCancel.Click += new System.EventHandler(this.simpleButtonCancel_Click);
        // 
        // simpleButtonOK
        // 
        this.simpleButtonOK.Location = new System.Drawing.Point(14, 312);
        this.simpleButtonOK.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
        this.simpleButtonOK.Name = "simpleButtonOK";
        this.simpleButtonOK.Size = new System.Drawing.Size(199, 27);
        this.simpleButtonOK.StyleController = this.layoutControl1;
        this.simpleButtonOK.TabIndex = 5;
        this.simpleButtonOK.Text = "Zuordnung durchführen";
        this.simpleButtonOK.Click += new System.EventHandler(this.simpleButtonOK_Click);
        // 
        // checkedListBoxControlPlanausschnitte
        // 
        this.checkedListBoxControlPlanausschnitte.Cursor = System.Windows.Forms.Cursors.Default;
        this.checkedListBoxControlPlanausschnitte.Location = new System.Drawing.Point(14, 14);
        this.checkedListBoxControlPlanausschnitte.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
        this.checkedListBoxControlPlanausschnitte.Name = "checkedListBoxControlPlanausschnitte";
        this.checkedListBoxControlPlanausschnitte.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
        this.checkedListBoxControlPlanausschnitte.Size = new System.Drawing.Size(405, 269);
        this.checkedListBoxControlPlanausschnitte.StyleController = this.layoutControl1;
        this.checkedListBoxControlPlanausschnitte.TabIndex = 4;
        this.checkedListBoxControlPlanausschnitte.SelectedIndexChanged += new System.EventHandler(this.checkedListBoxControlPlanausschnitte_SelectedIndexChanged);
        // 
        // layoutControlGroup1
        // 
        this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
        this.layoutControlGroup1.GroupBordersVisible = false;
        this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lc_checkedListBoxControlPlanausschnitte,
            this.lc_simpleButtonOK,
            this.lc_simpleButtonCancel,
            this.lc_checkEditAllePlanausschnitte});
        this.layoutControlGroup1.Name = "Root";
        this.layoutControlGroup1.Size = new System.Drawing.Size(433, 353);
        this.layoutControlGroup1.TextVisible = false;
        // 
        // lc_checkedListBoxControlPlanausschnitte
        // 
        this.lc_checkedListBoxControlPlanausschnitte.Control = this.checkedListBoxControlPlanausschnitte;
        this.lc_checkedListBoxControlPlanausschnitte.Location = new System.Drawing.Point(0, 0);
        this.lc_checkedListBoxControlPlanausschnitte.Name = "lc_checkedListBoxControlPlanausschnitte";
        this.lc_checkedListBoxControlPlanausschnitte.Size = new System.Drawing.Size(409, 273);
        this.lc_checkedListBoxControlPlanausschnitte.TextSize = new System.Drawing.Size(0, 0);
        this.lc_checkedListBoxControlPlanausschnitte.TextVisible = false;
        // 
        // lc_simpleButtonOK
        // 
        this.lc_simpleButtonOK.Control = this.simpleButtonOK;
        this.lc_simpleButtonOK.Location = new System.Drawing.Point(0, 298);
        this.lc_simpleButtonOK.Name = "lc_simpleButtonOK";
        this.lc_simpleButtonOK.Size = new System.Drawing.Size(203, 31);
        this.lc_simpleButtonOK.TextSize = new System.Drawing.Size(0, 0);
        this.lc_simpleButtonOK.TextVisible = false;
        // 
        // lc_simpleButtonCancel
        // 
        this.lc_simpleButtonCancel.Control = this.simpleButtonCancel;
        this.lc_simpleButtonCancel.Location = new System.Drawing.Point(203, 298);
        this.lc_simpleButtonCancel.Name = "lc_simpleButtonCancel";
        this.lc_simpleButtonCancel.Size = new System.Drawing.Size(206, 31);
        this.lc_simpleButtonCancel.TextSize = new System.Drawing.Size(0, 0);
        this.lc_simpleButtonCancel.TextVisible = false;
        // 
        // lc_checkEditAllePlanausschnitte
        // 
        this.lc_checkEditAllePlanausschnitte.Control = this.checkEditAllePlanausschnitte;
        this.lc_checkEditAllePlanausschnitte.Location = new System.Drawing.Point(0, 273);
        this.lc_checkEditAllePlanausschnitte.Name = "lc_checkEditAllePlanausschnitte";
        this.lc_checkEditAllePlanausschnitte.Size = new System.Drawing.Size(409, 25);
        this.lc_checkEditAllePlanausschnitte.TextSize = new System.Drawing.Size(0, 0);
        this.lc_checkEditAllePlanausschnitte.TextVisible = false;
        // 
        // xctrlPlanausschnitteAuswahl
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.Controls.Add(this.layoutControl1);
        this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
        this.Name = "xctrlPlanausschnitteAuswahl";
        this.Size = new System.Drawing.Size(433, 353);
        this.Load += new System.EventHandler(this.xctrlPlanausschnitteAuswahl_Load);
        ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
        this.layoutControl1.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.checkEditAllePlanausschnitte.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.checkedListBoxControlPlanausschnitte)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.lc_checkedListBoxControlPlanausschnitte)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.lc_simpleButtonOK)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.lc_simpleButtonCancel)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.lc_checkEditAllePlanausschnitte)).EndInit();
        this.ResumeLayout(false);

        }



        #endregion


    }
}
