/*
 * A dialog body for choosing a project name: OK takes the typed name and refuses it if a ".kls"
 * file of that name already exists in the current master project's folder. A refused name shows an
 * error and leaves the dialog open. An accepted name clears the cancel flag and closes the parent
 * form. Abbrechen sets the flag and closes it. The public fields hold the outcome.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;
using static lorsaTra.SurfaceManagement;
using garvotor_Imagemanagement;
using caltaBex;
using System;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;

namespace lorsaTra
{
    public class xctrlProjektSpeichernUnter : XtraUserControl
    {
        private IContainer components;
        private LayoutControl layoutControl1;
        private LayoutControlGroup layoutControlGroup1;
        private SimpleButton but_Abbrechen;
        private SimpleButton simpleButtonSpeichern;
        private TextEdit textEditProjectName;
        private LayoutControlItem layoutControlItem1;
        private EmptySpaceItem emptySpaceItem1;
        private EmptySpaceItem emptySpaceItem2;
        private LayoutControlItem lc_simpleButtonSpeichern;
        private LayoutControlItem lc_but_Abbrechen;
        /// <summary>
        /// Starts true, so any close that is not a successful OK reports a cancel.
        /// </summary>
        public bool _IsCancel = true;
        /// <summary>
        /// Overwritten on every OK click, so after a rejected name it still holds that rejected
        /// name.
        /// </summary>
        public string _ProjectName = "";

        public xctrlProjektSpeichernUnter()
        {
            InitializeComponent();
            // Must follow InitializeComponent, because the buttons it sets icons on are created
            // there.
            setIcons();
        }

        private void simpleButtonSpeichern_Click(object sender, EventArgs e)
        {

            _ProjectName = textEditProjectName.Text;
            // The file the save writes: ProjectPath + "\" + name + ".kls", e.g. "C:\P" and "A" give
            // "C:\P\A.kls"; an empty name checks for "C:\P\.kls".
            if (System.IO.File.Exists(Path.Combine(projectManagermentInterface._Instance.CurrentMasterProject.ProjectPath,
                _ProjectName + ".kls")))
            {

                var result = System.Windows.Forms.MessageBox.Show("Ein Projekt mit diesem Namen ist bereits vorhanden. Bitte wählen Sie einen anderen Namen.", "Fehler",
                                                   MessageBoxButtons.OK, MessageBoxIcon.Error);

                // Returning here leaves _IsCancel unchanged and the form open, so the user can try
                // another name.
                return;
            }

            _IsCancel = false;
            // The flag is set before closing, so it is already false once the parent form closes.
            Functions.CloseParentForm(this, _IsCancel);
        }

        private void but_Abbrechen_Click(object sender, EventArgs e)
        {
            _IsCancel = true;
            Functions.CloseParentForm(this, _IsCancel);
        }

        private void setIcons()
        {
            //Button: Speichern
            simpleButtonSpeichern.ImageOptions.Image = Management._Instance.GetImage("accept", true, 24, 24);

            //Button: Abbrechen
            but_Abbrechen.ImageOptions.Image = Management._Instance.GetImage("cancel", true, 24, 24);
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
            layoutControl1 = new LayoutControl();
            but_Abbrechen = new SimpleButton();
            simpleButtonSpeichern = new SimpleButton();
            textEditProjectName = new TextEdit();
            layoutControlGroup1 = new LayoutControlGroup();
            layoutControlItem1 = new LayoutControlItem();
            emptySpaceItem1 = new EmptySpaceItem();
            emptySpaceItem2 = new EmptySpaceItem();
            lc_simpleButtonSpeichern = new LayoutControlItem();
            lc_but_Abbrechen = new LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)layoutControl1).BeginInit();
            layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)textEditProjectName.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlGroup1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItem1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItem2).BeginInit();
            ((System.ComponentModel.ISupportInitialize)lc_simpleButtonSpeichern).BeginInit();
            ((System.ComponentModel.ISupportInitialize)lc_but_Abbrechen).BeginInit();
            SuspendLayout();
            // 
            // layoutControl1
            // 
            layoutControl1.AllowCustomization = false;
            layoutControl1.Controls.Add(but_Abbrechen);
            layoutControl1.Controls.Add(simpleButtonSpeichern);
            layoutControl1.Controls.Add(textEditProjectName);
            layoutControl1.Dock = DockStyle.Fill;
            layoutControl1.Location = new System.Drawing.Point(0, 0);
            layoutControl1.Margin = new Padding(3, 4, 3, 4);
            layoutControl1.Name = "layoutControl1";
            layoutControl1.Root = layoutControlGroup1;
            layoutControl1.Size = new System.Drawing.Size(447, 132);
            layoutControl1.TabIndex = 0;
            layoutControl1.Text = "layoutControl1";
            // 
            // but_Abbrechen
            // 
            but_Abbrechen.Location = new System.Drawing.Point(223, 91);
            but_Abbrechen.Margin = new Padding(3, 4, 3, 4);
            but_Abbrechen.Name = "but_Abbrechen";
            but_Abbrechen.Size = new System.Drawing.Size(210, 27);
            but_Abbrechen.StyleController = layoutControl1;
            but_Abbrechen.TabIndex = 6;
            but_Abbrechen.Text = "Abbrechen";
            but_Abbrechen.Click += but_Abbrechen_Click;
            // 
            // simpleButtonSpeichern
            // 
            simpleButtonSpeichern.Location = new System.Drawing.Point(14, 91);
            simpleButtonSpeichern.Margin = new Padding(3, 4, 3, 4);
            simpleButtonSpeichern.Name = "simpleButtonSpeichern";
            simpleButtonSpeichern.Size = new System.Drawing.Size(205, 27);
            simpleButtonSpeichern.StyleController = layoutControl1;
            simpleButtonSpeichern.TabIndex = 5;
            simpleButtonSpeichern.Text = "OK";
            simpleButtonSpeichern.Click += simpleButtonSpeichern_Click;
            // 
            // textEditProjectName
            // 
            textEditProjectName.Location = new System.Drawing.Point(116, 26);
            textEditProjectName.Margin = new Padding(3, 4, 3, 4);
            textEditProjectName.Name = "textEditProjectName";
            textEditProjectName.Size = new System.Drawing.Size(317, 22);
            textEditProjectName.StyleController = layoutControl1;
            textEditProjectName.TabIndex = 4;
            // 
            // layoutControlGroup1
            // 
            layoutControlGroup1.CustomizationFormText = "layoutControlGroup1";
            layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.False;
            layoutControlGroup1.GroupBordersVisible = false;
            layoutControlGroup1.Items.AddRange(new BaseLayoutItem[] { layoutControlItem1, emptySpaceItem1, emptySpaceItem2, lc_but_Abbrechen, lc_simpleButtonSpeichern });
            layoutControlGroup1.Name = "layoutControlGroup1";
            layoutControlGroup1.Size = new System.Drawing.Size(447, 132);
            layoutControlGroup1.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            layoutControlItem1.Control = textEditProjectName;
            layoutControlItem1.CustomizationFormText = "Projektname";
            layoutControlItem1.Location = new System.Drawing.Point(0, 12);
            layoutControlItem1.Name = "lc_textEditProjectName";
            layoutControlItem1.Size = new System.Drawing.Size(423, 26);
            layoutControlItem1.Text = "Projektname";
            layoutControlItem1.TextSize = new System.Drawing.Size(99, 16);
            // 
            // emptySpaceItem1
            // 
            emptySpaceItem1.AllowHotTrack = false;
            emptySpaceItem1.CustomizationFormText = "emptySpaceItem1";
            emptySpaceItem1.Location = new System.Drawing.Point(0, 0);
            emptySpaceItem1.MaxSize = new System.Drawing.Size(0, 12);
            emptySpaceItem1.MinSize = new System.Drawing.Size(12, 12);
            emptySpaceItem1.Name = "emptySpaceItem1";
            emptySpaceItem1.Size = new System.Drawing.Size(423, 12);
            emptySpaceItem1.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // emptySpaceItem2
            // 
            emptySpaceItem2.AllowHotTrack = false;
            emptySpaceItem2.CustomizationFormText = "emptySpaceItem2";
            emptySpaceItem2.Location = new System.Drawing.Point(0, 38);
            emptySpaceItem2.Name = "emptySpaceItem2";
            emptySpaceItem2.Size = new System.Drawing.Size(423, 39);
            emptySpaceItem2.TextSize = new System.Drawing.Size(0, 0);
            // 
            // lc_simpleButtonSpeichern
            // 
            lc_simpleButtonSpeichern.Control = simpleButtonSpeichern;
            lc_simpleButtonSpeichern.CustomizationFormText = "lc_simpleButtonSpeichern";
            lc_simpleButtonSpeichern.Location = new System.Drawing.Point(0, 77);
            lc_simpleButtonSpeichern.Name = "lc_simpleButtonSpeichern";
            lc_simpleButtonSpeichern.Size = new System.Drawing.Size(209, 31);
            lc_simpleButtonSpeichern.TextSize = new System.Drawing.Size(0, 0);
            lc_simpleButtonSpeichern.TextVisible = false;
            // 
            // lc_but_Abbrechen
            // 
            lc_but_Abbrechen.Control = but_Abbrechen;
            lc_but_Abbrechen.CustomizationFormText = "lc_but_Abbrechen";
            lc_but_Abbrechen.Location = new System.Drawing.Point(209, 77);
            lc_but_Abbrechen.Name = "lc_but_Abbrechen";
            lc_but_Abbrechen.Size = new System.Drawing.Size(214, 31);
            lc_but_Abbrechen.TextSize = new System.Drawing.Size(0, 0);
            lc_but_Abbrechen.TextVisible = false;
            // 
            // xctrlProjektSpeichernUnter
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(layoutControl1);
            Margin = new Padding(3, 4, 3, 4);
            Name = "xctrlProjektSpeichernUnter";
            Size = new System.Drawing.Size(447, 132);
            ((System.ComponentModel.ISupportInitialize)layoutControl1).EndInit();
            layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)textEditProjectName.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlGroup1).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem1).EndInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItem1).EndInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItem2).EndInit();
            ((System.ComponentModel.ISupportInitialize)lc_simpleButtonSpeichern).EndInit();
            ((System.ComponentModel.ISupportInitialize)lc_but_Abbrechen).EndInit();
            ResumeLayout(false);
        }
    }
}
