/*
 * Lets the user apply one topsoil thickness to every active station within a chosen station range.
 * On Load, both combo boxes are filled from the shared RQ._Instance._ActiveStationenList. Each
 * edit of the thickness box re-validates it through the error provider. OK reads the range and
 * thickness back from the editors' text and writes _TopSoilThickness straight into the matching
 * station objects of that shared list, then closes the hosting XtraForm.
 */
using DevExpress.XtraGrid.Columns;
using TallaZo;
using garvotor_Imagemanagement;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace quaveNia
{
    public class XctrlEditMubo : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// Used as the out target of TryParse in both _Mutterbodenabtrag and but_OK_Click, so it
        /// holds the most recently parsed thickness.
        /// </summary>
        private double mutterbodenabtrag;
        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraLayout.LayoutControl layoutControlEditMubo;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraEditors.SimpleButton but_OK;
        private DevExpress.XtraEditors.TextEdit tb_Mutterbodenabtrag;
        private DevExpress.XtraLayout.LayoutControlItem lc_Mutterbodenabtrag_tb;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroupStationsbereich;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraLayout.LayoutControlItem lc_OK_but;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
        private DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider XerrorProviderEditMubo;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditBisStation;
        private DevExpress.XtraLayout.LayoutControlItem lc_comboBoxEditBisStation;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem3;
        private DevExpress.XtraEditors.SimpleButton but_Cancel;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditVonStation;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemVonStation;

        /// <summary>
        /// InitializeComponent must run first, because setIcons assigns images to buttons that do
        /// not exist until it creates them.
        /// </summary>
        public XctrlEditMubo()
        {
            InitializeComponent();
            setIcons();
        }

        private void setIcons()
        {
            this.but_OK.ImageOptions.Image = Management._Instance.GetImage("okay16x16.png", true, 24, 24);
            this.but_Cancel.ImageOptions.Image = Management._Instance.GetImage("cancel16x16.png", true, 24, 24);
        }

        /// <summary>
        /// Parsed again from the combo box text on every read. Empty or non-numeric text gives 0,
        /// because TryParse sets its out value to 0 when it fails.
        /// </summary>
        public double _VonStation
        {
            get
            {
                double tmp_von = 0;
                bool blTmp = double.TryParse(this.comboBoxEditVonStation.Text.ToString(), out tmp_von);
                return tmp_von;
            }
        }

        /// <summary>
        /// If this reads lower than _VonStation, no station matches in but_OK_Click. For example,
        /// Von 100 and Bis 50 select nothing.
        /// </summary>
        public double _BisStation
        {
            get
            {
                double tmp_bis = 0;
                bool blTmp = double.TryParse(this.comboBoxEditBisStation.Text.ToString(), out tmp_bis);
                return tmp_bis;
            }
        }

        public double _Mutterbodenabtrag
        {
            get
            {
                // A non-numeric thickness returns 0.0. The OK handler does not apply such input
                // to any station.
                if (double.TryParse(this.tb_Mutterbodenabtrag.Text, out mutterbodenabtrag))
                {
                    return mutterbodenabtrag;
                }
                else
                {
                    return 0.0;
                }
            }
        }

        private void setDataSources()
        {
            // Both boxes list the same station objects. The chosen range is later read back only
            // as text, never as the selected object.
            comboBoxEditVonStation.Properties.Items.AddRange((profileStation[])RQ._Instance._ActiveStationenList.ToArray());
            comboBoxEditBisStation.Properties.Items.AddRange((profileStation[])RQ._Instance._ActiveStationenList.ToArray());
        }

        /// <summary>
        /// The station list is read when the control loads, not in the constructor.
        /// </summary>
        private void XctrlEditMubo_Load(object sender, EventArgs e)
        {
            this.setDataSources();
        }

        private void but_Cancel_Click(object sender, EventArgs e)
        {
            var _form = Parent as DevExpress.XtraEditors.XtraForm;
            _form.Close();
        }

        private void but_OK_Click(object sender, EventArgs e)
        {
            try
            {
                // This check tests the station boxes only for empty text and requires a numeric
                // thickness. Station text that does not parse reads as 0
                // through _VonStation and _BisStation.
                if (comboBoxEditVonStation.Text.Trim() != "" && comboBoxEditBisStation.Text.Trim() != "" && double.TryParse(this.tb_Mutterbodenabtrag.Text, out mutterbodenabtrag))
                {
                    // all station between these values will be edited

                    foreach (var profilestation in RQ._Instance._ActiveStationenList)
                    {
                        // Both bounds are inclusive. With Von 10, Bis 30 and stations 10, 20, 30
                        // and 40, the first three get the new thickness.
                        if (profilestation._Station >= this._VonStation && profilestation._Station <= this._BisStation)
                            profilestation._TopSoilThickness = this._Mutterbodenabtrag;                                   
                    }
                }
                else
                {
                    // The answer to this box is not read. Control falls through to closing the
                    // form either way.
                    DialogResult dr = MessageBox.Show("Es wurden nicht alle Felder befüllt. Trotzdem fortsetzen?", "Achtung");
                }
            }
            catch (Exception ex)
            {
                // The Yes/No box decides the outcome. No returns and leaves the form open; Yes
                // falls through to the close below.
                DialogResult dialogResult = MessageBox.Show("Beim Hinzufügen der Station ist ein Problem aufgetreten." + Environment.NewLine + ex.Message + Environment.NewLine + "Hinweis: bei Betätigung von Abbrechen, wird die Anwendung neu gestartet." , "Achtung!", MessageBoxButtons.YesNo, MessageBoxIcon.Error);

                if (dialogResult == DialogResult.No)
                {
                    return;
                }
            }

            // Reached after a successful update, after the incomplete-fields warning, and after
            // Yes in the error box.
            var _form = Parent as DevExpress.XtraEditors.XtraForm;
            _form.Close();
        }

        private void tb_Mutterbodenabtrag_TextChanged(object sender, EventArgs e)
        {
            double val = 0;
            // The error is set on the sender. ClearErrors removes every error the provider holds,
            // not only this box's.
            if (!double.TryParse(this.tb_Mutterbodenabtrag.Text, out val))
            {
                XerrorProviderEditMubo.SetError(sender as Control, "Nur Zahlen erlaubt.");
                return;
            }
            else
                XerrorProviderEditMubo.ClearErrors();
        }

        private void but_Cancel_Click_1(object sender, EventArgs e)
        {
            // The Abbrechen button is wired to this handler in InitializeComponent.
            Functions.CloseParentForm(this, true);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Besides laying out the form, this subscribes the handlers. OK runs but_OK_Click,
        /// Abbrechen runs but_Cancel_Click_1, thickness edits run tb_Mutterbodenabtrag_TextChanged,
        /// and Load runs XctrlEditMubo_Load.
        /// </summary>
        private void InitializeComponent()
        {
            this.layoutControlEditMubo = new DevExpress.XtraLayout.LayoutControl();
            this.comboBoxEditVonStation = new DevExpress.XtraEditors.ComboBoxEdit();
            this.but_Cancel = new DevExpress.XtraEditors.SimpleButton();
            this.comboBoxEditBisStation = new DevExpress.XtraEditors.ComboBoxEdit();
            this.tb_Mutterbodenabtrag = new DevExpress.XtraEditors.TextEdit();
            this.but_OK = new DevExpress.XtraEditors.SimpleButton();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lc_Mutterbodenabtrag_tb = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroupStationsbereich = new DevExpress.XtraLayout.LayoutControlGroup();
            this.emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.lc_comboBoxEditBisStation = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemVonStation = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.lc_OK_but = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem3 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.XerrorProviderEditMubo = new DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlEditMubo)).BeginInit();
            this.layoutControlEditMubo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditVonStation.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditBisStation.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tb_Mutterbodenabtrag.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_Mutterbodenabtrag_tb)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupStationsbereich)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_comboBoxEditBisStation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemVonStation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_OK_but)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.XerrorProviderEditMubo)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControlEditMubo
            // 
            this.layoutControlEditMubo.AllowCustomization = false;
            this.layoutControlEditMubo.Controls.Add(this.comboBoxEditVonStation);
            this.layoutControlEditMubo.Controls.Add(this.but_Cancel);
            this.layoutControlEditMubo.Controls.Add(this.comboBoxEditBisStation);
            this.layoutControlEditMubo.Controls.Add(this.tb_Mutterbodenabtrag);
            this.layoutControlEditMubo.Controls.Add(this.but_OK);
            this.layoutControlEditMubo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControlEditMubo.Location = new System.Drawing.Point(0, 0);
            this.layoutControlEditMubo.Name = "layoutControlEditMubo";
            this.layoutControlEditMubo.Root = this.layoutControlGroup1;
            this.layoutControlEditMubo.Size = new System.Drawing.Size(245, 211);
            this.layoutControlEditMubo.TabIndex = 0;
            this.layoutControlEditMubo.Text = "layoutControlEditMubo";
            // 
            // comboBoxEditVonStation
            // 
            this.comboBoxEditVonStation.Location = new System.Drawing.Point(125, 76);
            this.comboBoxEditVonStation.Name = "comboBoxEditVonStation";
            this.comboBoxEditVonStation.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEditVonStation.Size = new System.Drawing.Size(96, 20);
            this.comboBoxEditVonStation.StyleController = this.layoutControlEditMubo;
            this.comboBoxEditVonStation.TabIndex = 12;
            // 
            // but_Cancel
            // 
            this.but_Cancel.Location = new System.Drawing.Point(124, 177);
            this.but_Cancel.Name = "but_Cancel";
            this.but_Cancel.Size = new System.Drawing.Size(109, 22);
            this.but_Cancel.StyleController = this.layoutControlEditMubo;
            this.but_Cancel.TabIndex = 11;
            this.but_Cancel.Text = "Abbrechen";
            this.but_Cancel.Click += new System.EventHandler(this.but_Cancel_Click_1);
            // 
            // comboBoxEditBisStation
            // 
            this.comboBoxEditBisStation.Location = new System.Drawing.Point(125, 100);
            this.comboBoxEditBisStation.Name = "comboBoxEditBisStation";
            this.comboBoxEditBisStation.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEditBisStation.Size = new System.Drawing.Size(96, 20);
            this.comboBoxEditBisStation.StyleController = this.layoutControlEditMubo;
            this.comboBoxEditBisStation.TabIndex = 10;
            // 
            // tb_Mutterbodenabtrag
            // 
            this.tb_Mutterbodenabtrag.Location = new System.Drawing.Point(113, 12);
            this.tb_Mutterbodenabtrag.Name = "tb_Mutterbodenabtrag";
            this.tb_Mutterbodenabtrag.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.tb_Mutterbodenabtrag.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.tb_Mutterbodenabtrag.Size = new System.Drawing.Size(120, 20);
            this.tb_Mutterbodenabtrag.StyleController = this.layoutControlEditMubo;
            this.tb_Mutterbodenabtrag.TabIndex = 6;
            this.tb_Mutterbodenabtrag.TextChanged += new System.EventHandler(this.tb_Mutterbodenabtrag_TextChanged);
            // 
            // but_OK
            // 
            this.but_OK.Location = new System.Drawing.Point(12, 177);
            this.but_OK.Name = "but_OK";
            this.but_OK.Size = new System.Drawing.Size(108, 22);
            this.but_OK.StyleController = this.layoutControlEditMubo;
            this.but_OK.TabIndex = 7;
            this.but_OK.Text = "OK";
            this.but_OK.Click += new System.EventHandler(this.but_OK_Click);
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.CustomizationFormText = "layoutControlGroup1";
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lc_Mutterbodenabtrag_tb,
            this.layoutControlGroupStationsbereich,
            this.emptySpaceItem1,
            this.lc_OK_but,
            this.emptySpaceItem3,
            this.layoutControlItem1});
            this.layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup1.Name = "layoutControlGroup1";
            this.layoutControlGroup1.Size = new System.Drawing.Size(245, 211);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // lc_Mutterbodenabtrag_tb
            // 
            this.lc_Mutterbodenabtrag_tb.Control = this.tb_Mutterbodenabtrag;
            this.lc_Mutterbodenabtrag_tb.CustomizationFormText = "Mutterbodenabtrag:";
            this.lc_Mutterbodenabtrag_tb.Location = new System.Drawing.Point(0, 0);
            this.lc_Mutterbodenabtrag_tb.Name = "lc_Mutterbodenabtrag_tb";
            this.lc_Mutterbodenabtrag_tb.Size = new System.Drawing.Size(225, 24);
            this.lc_Mutterbodenabtrag_tb.Text = "Mutterbodenabtrag:";
            this.lc_Mutterbodenabtrag_tb.TextSize = new System.Drawing.Size(98, 13);
            // 
            // layoutControlGroupStationsbereich
            // 
            this.layoutControlGroupStationsbereich.CustomizationFormText = "Stationsbereich";
            this.layoutControlGroupStationsbereich.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.emptySpaceItem2,
            this.lc_comboBoxEditBisStation,
            this.layoutControlItemVonStation});
            this.layoutControlGroupStationsbereich.Location = new System.Drawing.Point(0, 34);
            this.layoutControlGroupStationsbereich.Name = "layoutControlGroupStationsbereich";
            this.layoutControlGroupStationsbereich.Size = new System.Drawing.Size(225, 121);
            this.layoutControlGroupStationsbereich.Text = "Stationsbereich";
            // 
            // emptySpaceItem2
            // 
            this.emptySpaceItem2.AllowHotTrack = false;
            this.emptySpaceItem2.CustomizationFormText = "emptySpaceItem2";
            this.emptySpaceItem2.Location = new System.Drawing.Point(0, 48);
            this.emptySpaceItem2.Name = "emptySpaceItem2";
            this.emptySpaceItem2.Size = new System.Drawing.Size(201, 31);
            this.emptySpaceItem2.TextSize = new System.Drawing.Size(0, 0);
            // 
            // lc_comboBoxEditBisStation
            // 
            this.lc_comboBoxEditBisStation.Control = this.comboBoxEditBisStation;
            this.lc_comboBoxEditBisStation.CustomizationFormText = "Bis Station:";
            this.lc_comboBoxEditBisStation.Location = new System.Drawing.Point(0, 24);
            this.lc_comboBoxEditBisStation.Name = "lc_comboBoxEditBisStation";
            this.lc_comboBoxEditBisStation.Size = new System.Drawing.Size(201, 24);
            this.lc_comboBoxEditBisStation.Text = "Bis Station:";
            this.lc_comboBoxEditBisStation.TextSize = new System.Drawing.Size(98, 13);
            // 
            // layoutControlItemVonStation
            // 
            this.layoutControlItemVonStation.Control = this.comboBoxEditVonStation;
            this.layoutControlItemVonStation.CustomizationFormText = "Von Station:";
            this.layoutControlItemVonStation.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItemVonStation.Name = "layoutControlItemVonStation";
            this.layoutControlItemVonStation.Size = new System.Drawing.Size(201, 24);
            this.layoutControlItemVonStation.Text = "Von Station:";
            this.layoutControlItemVonStation.TextSize = new System.Drawing.Size(98, 13);
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.AllowHotTrack = false;
            this.emptySpaceItem1.CustomizationFormText = "emptySpaceItem1";
            this.emptySpaceItem1.Location = new System.Drawing.Point(0, 24);
            this.emptySpaceItem1.MaxSize = new System.Drawing.Size(0, 10);
            this.emptySpaceItem1.MinSize = new System.Drawing.Size(10, 10);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(225, 10);
            this.emptySpaceItem1.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // lc_OK_but
            // 
            this.lc_OK_but.Control = this.but_OK;
            this.lc_OK_but.CustomizationFormText = "lc_OK_but";
            this.lc_OK_but.Location = new System.Drawing.Point(0, 165);
            this.lc_OK_but.Name = "lc_OK_but";
            this.lc_OK_but.Size = new System.Drawing.Size(112, 26);
            this.lc_OK_but.TextSize = new System.Drawing.Size(0, 0);
            this.lc_OK_but.TextVisible = false;
            // 
            // emptySpaceItem3
            // 
            this.emptySpaceItem3.AllowHotTrack = false;
            this.emptySpaceItem3.CustomizationFormText = "emptySpaceItem3";
            this.emptySpaceItem3.Location = new System.Drawing.Point(0, 155);
            this.emptySpaceItem3.MaxSize = new System.Drawing.Size(0, 10);
            this.emptySpaceItem3.MinSize = new System.Drawing.Size(10, 10);
            this.emptySpaceItem3.Name = "emptySpaceItem3";
            this.emptySpaceItem3.Size = new System.Drawing.Size(225, 10);
            this.emptySpaceItem3.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.emptySpaceItem3.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.but_Cancel;
            this.layoutControlItem1.CustomizationFormText = "layoutControlItem1";
            this.layoutControlItem1.Location = new System.Drawing.Point(112, 165);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(113, 26);
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextVisible = false;
            // 
            // XerrorProviderEditMubo
            // 
            this.XerrorProviderEditMubo.ContainerControl = this;
            // 
            // XctrlEditMubo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControlEditMubo);
            this.Name = "XctrlEditMubo";
            this.Size = new System.Drawing.Size(245, 211);
            this.Load += new System.EventHandler(this.XctrlEditMubo_Load);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlEditMubo)).EndInit();
            this.layoutControlEditMubo.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditVonStation.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditBisStation.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tb_Mutterbodenabtrag.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_Mutterbodenabtrag_tb)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupStationsbereich)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_comboBoxEditBisStation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemVonStation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_OK_but)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.XerrorProviderEditMubo)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
