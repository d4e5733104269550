using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using BenutzerdefinierteFormeln;
using static torviVik.Fachkonzept;

namespace norsaNo
{
    public class xfrmBenutzerdefinierteFormel : DevExpress.XtraEditors.XtraForm
    {
        private selneVo.PropertyDataManager pm;
        private callator.UserDefinedFormulaContainer userFormulaContainer;
        private EditMode Mode;
        private string Formula = "";
        private string PositionOZ;
        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private xctrlFormelEingabe xctrlFormelEingabe1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;

        public xfrmBenutzerdefinierteFormel()
        {
            InitializeComponent();
        }

        public xfrmBenutzerdefinierteFormel(selneVo.PropertyDataManager propertydatamanager, 
            callator.UserDefinedFormulaContainer userdefinedformula, 
            EditMode mode, string formula, string positionOZ)
        {
            handoverData(propertydatamanager, userdefinedformula, mode, formula, positionOZ);
            //Komponenten initialisieren
            InitializeComponent();
            //ModuleList
            modulelist = pm.ListOfModules;

            //Handler zuweisen
            xctrlFormelEingabe1.EditModeFinished += XctrlFormelEingabe1_EditModeFinished;
        }

        private telnezo.NamedList<selneVo.PropertyDataManager.ModuleDefinition> modulelist { get; set; }

        private void xfrmBenutzerdefinierteFormel_Load(object sender, EventArgs e)
        {
            //Neu
            if (Mode == EditMode.add)
            {
                //Titel
                this.Text = "Neue Formel";
                //Userforumalcontainer übergeben
                xctrlFormelEingabe1.handoverData(userFormulaContainer, modulelist, PositionOZ);
            }
            //Bearbeiten
            else if (Mode == EditMode.edit)
            {
                //Titel
                this.Text = "Formel bearbeiten";
                //Userforumalcontainer übergeben
                xctrlFormelEingabe1.handoverData(userFormulaContainer, modulelist);
                //Formel wiederherstellen
                xctrlFormelEingabe1.beginEditMode(Formula);
            }
            //Sonst
            else
            {
                //Titel
                this.Text = "Unbekannte Formel?";
            }
        }

        private void XctrlFormelEingabe1_EditModeFinished(object sender, EventArgs e)
        {
            //Fenster schliessen
            this.Close();
        }

        public void handoverData(selneVo.PropertyDataManager propertydatamanager, callator.UserDefinedFormulaContainer userdefinedformula, EditMode mode, string formula, string positionOZ)
        {
            pm = propertydatamanager;
            userFormulaContainer = userdefinedformula;
            Mode = mode;
            Formula = formula;
            PositionOZ = positionOZ;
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
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.xctrlFormelEingabe1 = new xctrlFormelEingabe();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.AllowCustomization = false;
            this.layoutControl1.Controls.Add(this.xctrlFormelEingabe1);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.Root = this.layoutControlGroup1;
            this.layoutControl1.Size = new System.Drawing.Size(682, 545);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // xctrlFormelEingabe1
            // 
            this.xctrlFormelEingabe1.Location = new System.Drawing.Point(2, 2);
            this.xctrlFormelEingabe1.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.xctrlFormelEingabe1.Name = "xctrlFormelEingabe1";
            this.xctrlFormelEingabe1.Size = new System.Drawing.Size(678, 541);
            this.xctrlFormelEingabe1.TabIndex = 4;
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1});
            this.layoutControlGroup1.Name = "Root";
            this.layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup1.Size = new System.Drawing.Size(682, 545);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.xctrlFormelEingabe1;
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(682, 545);
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextVisible = false;
            // 
            // xfrmBenutzerdefinierteFormel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(682, 545);
            this.Controls.Add(this.layoutControl1);
            this.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.Name = "xfrmBenutzerdefinierteFormel";
            this.Text = "Benutzerdefinierte Formel";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.xfrmBenutzerdefinierteFormel_Load);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
