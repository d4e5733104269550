/*
 * Lets the user pick a source HB_Geschoss, a count and a direction, then passes them to
 * evneVio.Fachkonzept._Instance.CopyGeschoss. On Load, the source list is filled from the active
 * building's _GeschossList. The Start button checks that selection before making the copy call.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;
namespace evmeVia
{
    public class xctrlGeschossKopieren : DevExpress.XtraEditors.XtraUserControl
    {
        //Standard implementation to IDispose interface
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraEditors.SimpleButton simpleButtonOK;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditRichtung;
        private DevExpress.XtraEditors.SpinEdit spinEditMenge;
        private DevExpress.XtraLayout.LayoutControlItem lc_spinEditMenge;
        private DevExpress.XtraLayout.LayoutControlItem lc_comboBoxEditRichtung;
        private DevExpress.XtraLayout.LayoutControlItem lc_simpleButtonOK;
        private ComboBoxEdit comboBoxEditQuelle;
        private LayoutControlItem lc_comboBoxEditQuelle;

        public xctrlGeschossKopieren()
        {
            InitializeComponent();
            setIcons();
        }

        void setIcons()
        {
            simpleButtonOK.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage("add_icon&32", true, 24, 24);
        }

        /// <summary>
        /// Preselects _ActGeschoss when one is set. Otherwise it selects index 0, the first entry
        /// of _GeschossList.
        /// </summary>
        private void xctrlGeschossKopieren_Load(object sender, EventArgs e)
        {
            //
            //komboboxen
            //
            foreach (var gs in evneVio.Fachkonzept._Instance._HBData._ActGebaeude._GeschossList)
            {
                comboBoxEditQuelle.Properties.Items.Add(gs);
            }

            if (evneVio.Fachkonzept._Instance._HBData._ActGeschoss != null)
            {
                comboBoxEditQuelle.SelectedItem = evneVio.Fachkonzept._Instance._HBData._ActGeschoss;
            }
            else
            {
                comboBoxEditQuelle.SelectedIndex = 0;
            }
        }

        private void simpleButtonOK_Click(object sender, EventArgs e)
        {
            // A missing selection, or one that is not an HB_Geschoss, sets an error text and skips
            // the copy. The error text is shown only on failure.
            bool passed = true;

            //der combobox ohne item setzen wir einen Errortext
            if (comboBoxEditQuelle.SelectedItem == null || !(comboBoxEditQuelle.SelectedItem is evneVio.HB_Geschoss))
            {
                comboBoxEditQuelle.ErrorText = "Bitte ein Geschoss in dieser Combobox wählen";
                comboBoxEditQuelle.ErrorIconAlignment = ErrorIconAlignment.MiddleLeft;
                passed = false;
            }

            if (passed)
            {
                bool upward = false;

                // Index 0 is "Aufwärts" and gives upward = true. "Abwärts" or any other index
                // gives false. The editor's MinValue of 1 and MaxValue of 100 bound the count
                // passed next.
                if (comboBoxEditRichtung.SelectedIndex == 0)
                {
                    upward = true;
                }

                //Kopiere Geschoss
                evneVio.Fachkonzept._Instance.CopyGeschoss((evneVio.HB_Geschoss)comboBoxEditQuelle.SelectedItem, Convert.ToInt32(spinEditMenge.Value), upward);
            }
        }

        #region Private Members

        /// <summary>
        /// The layout rows are stacked at y 0, 24, 48 and 72. The button's layout item is 500 high,
        /// so it fills the rest of the 592-pixel control. DisableTextEditor on both combo boxes
        /// allows only list items to be chosen, so no free text can be entered.
        /// </summary>
        private void InitializeComponent()
        {
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.comboBoxEditQuelle = new DevExpress.XtraEditors.ComboBoxEdit();
            this.simpleButtonOK = new DevExpress.XtraEditors.SimpleButton();
            this.comboBoxEditRichtung = new DevExpress.XtraEditors.ComboBoxEdit();
            this.spinEditMenge = new DevExpress.XtraEditors.SpinEdit();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lc_spinEditMenge = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_comboBoxEditRichtung = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_simpleButtonOK = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_comboBoxEditQuelle = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditQuelle.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditRichtung.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditMenge.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_spinEditMenge)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_comboBoxEditRichtung)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_simpleButtonOK)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_comboBoxEditQuelle)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.AllowCustomization = false;
            this.layoutControl1.Controls.Add(this.comboBoxEditQuelle);
            this.layoutControl1.Controls.Add(this.simpleButtonOK);
            this.layoutControl1.Controls.Add(this.comboBoxEditRichtung);
            this.layoutControl1.Controls.Add(this.spinEditMenge);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.Root = this.layoutControlGroup1;
            this.layoutControl1.Size = new System.Drawing.Size(327, 592);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // comboBoxEditQuelle
            // 
            this.comboBoxEditQuelle.Location = new System.Drawing.Point(101, 12);
            this.comboBoxEditQuelle.Name = "comboBoxEditQuelle";
            this.comboBoxEditQuelle.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEditQuelle.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxEditQuelle.Size = new System.Drawing.Size(214, 20);
            this.comboBoxEditQuelle.StyleController = this.layoutControl1;
            this.comboBoxEditQuelle.TabIndex = 8;
            // 
            // simpleButtonOK
            // 
            this.simpleButtonOK.Location = new System.Drawing.Point(12, 84);
            this.simpleButtonOK.Name = "simpleButtonOK";
            this.simpleButtonOK.Size = new System.Drawing.Size(303, 22);
            this.simpleButtonOK.StyleController = this.layoutControl1;
            this.simpleButtonOK.TabIndex = 7;
            this.simpleButtonOK.Text = "Start";
            this.simpleButtonOK.Click += new System.EventHandler(this.simpleButtonOK_Click);
            // 
            // comboBoxEditRichtung
            // 
            this.comboBoxEditRichtung.EditValue = "Aufwärts";
            this.comboBoxEditRichtung.Location = new System.Drawing.Point(101, 60);
            this.comboBoxEditRichtung.Name = "comboBoxEditRichtung";
            this.comboBoxEditRichtung.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEditRichtung.Properties.Items.AddRange(new object[] {
            "Aufwärts",
            "Abwärts"});
            this.comboBoxEditRichtung.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxEditRichtung.Size = new System.Drawing.Size(214, 20);
            this.comboBoxEditRichtung.StyleController = this.layoutControl1;
            this.comboBoxEditRichtung.TabIndex = 6;
            // 
            // spinEditMenge
            // 
            this.spinEditMenge.EditValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.spinEditMenge.Location = new System.Drawing.Point(101, 36);
            this.spinEditMenge.Name = "spinEditMenge";
            this.spinEditMenge.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.spinEditMenge.Properties.MaxValue = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.spinEditMenge.Properties.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.spinEditMenge.Size = new System.Drawing.Size(214, 20);
            this.spinEditMenge.StyleController = this.layoutControl1;
            this.spinEditMenge.TabIndex = 5;
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.False;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lc_spinEditMenge,
            this.lc_comboBoxEditRichtung,
            this.lc_simpleButtonOK,
            this.lc_comboBoxEditQuelle});
            this.layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup1.Name = "Root";
            this.layoutControlGroup1.Size = new System.Drawing.Size(327, 592);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // lc_spinEditMenge
            // 
            this.lc_spinEditMenge.Control = this.spinEditMenge;
            this.lc_spinEditMenge.Location = new System.Drawing.Point(0, 24);
            this.lc_spinEditMenge.Name = "lc_spinEditMenge";
            this.lc_spinEditMenge.Size = new System.Drawing.Size(307, 24);
            this.lc_spinEditMenge.Text = "Anzahl";
            this.lc_spinEditMenge.TextSize = new System.Drawing.Size(86, 13);
            // 
            // lc_comboBoxEditRichtung
            // 
            this.lc_comboBoxEditRichtung.Control = this.comboBoxEditRichtung;
            this.lc_comboBoxEditRichtung.Location = new System.Drawing.Point(0, 48);
            this.lc_comboBoxEditRichtung.Name = "lc_comboBoxEditRichtung";
            this.lc_comboBoxEditRichtung.Size = new System.Drawing.Size(307, 24);
            this.lc_comboBoxEditRichtung.Text = "Richtung";
            this.lc_comboBoxEditRichtung.TextSize = new System.Drawing.Size(86, 13);
            // 
            // lc_simpleButtonOK
            // 
            this.lc_simpleButtonOK.Control = this.simpleButtonOK;
            this.lc_simpleButtonOK.Location = new System.Drawing.Point(0, 72);
            this.lc_simpleButtonOK.Name = "lc_simpleButtonOK";
            this.lc_simpleButtonOK.Size = new System.Drawing.Size(307, 500);
            this.lc_simpleButtonOK.TextSize = new System.Drawing.Size(0, 0);
            this.lc_simpleButtonOK.TextVisible = false;
            // 
            // lc_comboBoxEditQuelle
            // 
            this.lc_comboBoxEditQuelle.Control = this.comboBoxEditQuelle;
            this.lc_comboBoxEditQuelle.Location = new System.Drawing.Point(0, 0);
            this.lc_comboBoxEditQuelle.Name = "lc_comboBoxEditQuelle";
            this.lc_comboBoxEditQuelle.Size = new System.Drawing.Size(307, 24);
            this.lc_comboBoxEditQuelle.Text = "Quelle-Geschoss";
            this.lc_comboBoxEditQuelle.TextSize = new System.Drawing.Size(86, 13);
            // 
            // xctrlGeschossKopieren
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl1);
            this.Name = "xctrlGeschossKopieren";
            this.Size = new System.Drawing.Size(327, 592);
            this.Load += new System.EventHandler(this.xctrlGeschossKopieren_Load);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditQuelle.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditRichtung.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditMenge.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_spinEditMenge)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_comboBoxEditRichtung)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_simpleButtonOK)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_comboBoxEditQuelle)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
