/*
 * Specialises the DGM height dialog for supply pipes: only SupplyPipe objects can be picked, they
 * are named by DisplayName, and a check box decides whether pipe heights follow the new ground
 * heights. The nested localPipeEditHeight holds that flag. EstablishUIConnection creates it and
 * loads the check box from it, and CalculateHeights writes the check box back into it before the
 * base calculation runs. The overridden vertex height, validation and view update methods then
 * read the flag.
 */
using ixderen.LineDataFunctions;
using lorsaTra.Basis;
using torvaRel;
using bridaVik.DataStructures;
using brisaVia;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace lorsaTra.easyVL
{
    public class xctrlEasyVLHoeheAusDGM : xctrlLinienhoeheAusDGM
    {
        public xctrlEasyVLHoeheAusDGM()
        {
            InitializeComponent();
        }

        #region protected xctrlLineEditHeight Methode
        /// <summary>
        /// Creates the data structure that stores the UI state, like the check box state,
        /// and applies it to the controls
        /// </summary>
        protected override void EstablishUIConnection()
        {
            // A new connection object starts with AdjustPipeHeightToDGM false, so the check box
            // starts unchecked.
            this._uiConnection = new localPipeEditHeight();

            checkEditAdjustPipeHeightToDGM.Checked =
                ((localPipeEditHeight)(_uiConnection)).AdjustPipeHeightToDGM;

            lc_textEditLinie.Text = "Leitung";
        }

        protected override TypeBasedSelectionFilter GetSelectionFilter()
        {
            return new TypeBasedSelectionFilter(new Type[] { typeof(SupplyPipe) }, false);
        }

        protected override string GetLineName(CommonDataNamedLine line)
        {
            SupplyPipe sline = line as SupplyPipe;

            if (sline == null)
            {
                // Lines that are not SupplyPipe fall back to the base naming.
                return base.GetLineName(line);
            }
            else
            {
                return sline.DisplayName;
            }
        }

        /// <summary>
        /// 依照所選數據計算連線數據的高度。
        /// </summary>
        /// <param name="dgmSB"></param>
        protected override void CalculateHeights(dgmSelectionBase dgmSB)
        {
            ((localPipeEditHeight)this._uiConnection).AdjustPipeHeightToDGM =
                checkEditAdjustPipeHeightToDGM.Checked;

            // The flag is set before this call, so localPipeEditHeight uses the check box state
            // that holds at the time of calculation.
            base.CalculateHeights(dgmSB);
        }
        #endregion

        #region Windows.Form設計工具產生的程式碼
        /// <summary> 
        /// 設計工具所需的變數。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private DevExpress.XtraEditors.CheckEdit checkEditAdjustPipeHeightToDGM;
        private DevExpress.XtraLayout.LayoutControlItem lci_checkEditAdjustPipeHeightToDGM;

        /// <summary>
        /// 清除任何使用中的資源。
        /// </summary>
        /// <param name="disposing">如果應該處置受控資源則為 true，否則為 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 元件設計工具產生的程式碼

        /// <summary> 
        /// 此為設計工具支援所需的方法 - 請勿使用程式碼編輯器修改
        /// 這個方法的內容。
        /// </summary>
        private void InitializeComponent()
        {
            this.checkEditAdjustPipeHeightToDGM = new DevExpress.XtraEditors.CheckEdit();
            this.lci_checkEditAdjustPipeHeightToDGM = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_textEditLinie)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_simpleButtonLinie)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_comboBoxEditDGM)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_simpleButtonBerechnen)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_butUndo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlICheck)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditAdjustPipeHeightToDGM.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_checkEditAdjustPipeHeightToDGM)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.checkEditAdjustPipeHeightToDGM);
            this.layoutControl1.Size = new System.Drawing.Size(293, 168);
            this.layoutControl1.Controls.SetChildIndex(this.checkEditAdjustPipeHeightToDGM, 0);
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lci_checkEditAdjustPipeHeightToDGM});
            this.layoutControlGroup1.Size = new System.Drawing.Size(293, 168);
            // 
            // lc_simpleButtonBerechnen
            // 
            this.lc_simpleButtonBerechnen.Location = new System.Drawing.Point(0, 96);
            // 
            // lci_butUndo
            // 
            this.lci_butUndo.Location = new System.Drawing.Point(0, 122);
            // 
            // checkEditAdjustPipeHeightToDGM
            // 
            this.checkEditAdjustPipeHeightToDGM.Location = new System.Drawing.Point(12, 84);
            this.checkEditAdjustPipeHeightToDGM.Name = "checkEditAdjustPipeHeightToDGM";
            this.checkEditAdjustPipeHeightToDGM.Properties.Caption = "Leitungsoberkante an Bodenoberkante anpassen";
            this.checkEditAdjustPipeHeightToDGM.Size = new System.Drawing.Size(269, 20);
            this.checkEditAdjustPipeHeightToDGM.StyleController = this.layoutControl1;
            this.checkEditAdjustPipeHeightToDGM.TabIndex = 10;
            // 
            // lci_checkEditAdjustPipeHeightToDGM
            // 
            this.lci_checkEditAdjustPipeHeightToDGM.Control = this.checkEditAdjustPipeHeightToDGM;
            this.lci_checkEditAdjustPipeHeightToDGM.Location = new System.Drawing.Point(0, 72);
            this.lci_checkEditAdjustPipeHeightToDGM.Name = "lci_checkEditAdjustPipeHeightToDGM";
            this.lci_checkEditAdjustPipeHeightToDGM.Size = new System.Drawing.Size(273, 24);
            this.lci_checkEditAdjustPipeHeightToDGM.TextSize = new System.Drawing.Size(0, 0);
            this.lci_checkEditAdjustPipeHeightToDGM.TextVisible = false;
            // 
            // xctrlEasyVLHoeheAusDGM
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "xctrlEasyVLHoeheAusDGM";
            this.Size = new System.Drawing.Size(293, 168);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_textEditLinie)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_simpleButtonLinie)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_comboBoxEditDGM)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_simpleButtonBerechnen)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_butUndo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlICheck)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditAdjustPipeHeightToDGM.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_checkEditAdjustPipeHeightToDGM)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
        /// <summary>
        /// 儲存與介面相關數據.
        /// </summary>
        public class localPipeEditHeight : localLineEditHeight
        {
            public localPipeEditHeight() : base()
            {

            }

            public Boolean AdjustPipeHeightToDGM { get; set; }

            /// <summary>
            /// Setzt die Bodenhöhe am Knickpunkt der Leitung; bei aktivierter Anpassung
            /// wird die Leitungshöhe so verschoben, dass die Überdeckung erhalten bleibt.
            /// </summary>
            /// <param name="vertex"></param>
            /// <param name="height"></param>
            public override void ApplyHorizonHeightToVertex(CommonDataLineVertex vertex, double height)
            {
                pipeKink sKink = vertex as pipeKink;
                if (sKink != null)
                {
                    // offset is the cover above the pipe, taken before the soil height changes.
                    // Example: soil 100.0 and Z 98.5 give 1.5. A new height of 101.2 with
                    // adjustment on moves Z to 99.7; with adjustment off, Z stays 98.5.
                    double offset = sKink._SoilElevation - sKink.Z;

                    sKink._SoilElevation = height;

                    if(AdjustPipeHeightToDGM)
                        sKink.Z = sKink._SoilElevation - offset;
                }
                else
                {
                    // Vertices that are not pipeKink get the base behaviour.
                    base.ApplyHorizonHeightToVertex(vertex, height);
                }
            }

            protected override bool CheckVertexValidation(System.Collections.Generic.IEnumerable<CommonDataLineVertex> vertices, out string errorMessage)
            {
                // With adjustment on, the check always passes. With it off, it fails if any pipe
                // kink lies above its soil, e.g. soil 99.0 and Z 99.4. Other vertex types are not
                // checked.
                bool isOkay = !vertices.OfType<pipeKink>().Any(v => (!AdjustPipeHeightToDGM) && (v._SoilElevation < v.Z));
                errorMessage = isOkay == true ? String.Empty : "Leitung ist unter der Bodenoberfläche und kann nicht ausgebaggert werden.";
                return isOkay;
            }

            public override void UpdateDataView()
            {
                // Only a current line that is a SupplyPipe is updated; anything else returns
                // without doing any work.
                if (!(this.CurrentBaseLine is SupplyPipe sline))
                    return;

                // Heights at cut points are interpolated with the same flag before CalculateData,
                // and then the graphics are redrawn.
                sline.InterpolatePipeHeightAtCutPoints(AdjustPipeHeightToDGM);

                sline.CalculateData(false);

                Fachkonzept._Instance.RefreshGraphics();
            }
        }
        #endregion
    }
}
