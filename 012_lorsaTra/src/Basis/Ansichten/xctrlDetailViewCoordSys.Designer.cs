using System;
using System.Collections.Generic;

namespace lorsaTra.Basis.Ansichten
{
    public class xctrlDetailViewCoordSys : DevExpress.XtraEditors.XtraUserControl, zendaZa.torvaRel.ContextControlManagement.IControlLoadEvent, zendaZa.torvaRel.ContextControlManagement.IControlFormCloseEvent, zendaZa.torvaRel.garvotor_interface_setSelectedTextStyle
    {

        zendaZa.torvaRel.garvotor_interface_detailview CallBack;

        /// <summary> 
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraEditors.CheckEdit checkEdit_RASTER_DURCHGEHEND;
        private DevExpress.XtraEditors.LabelControl labelControl_RASTER;
        private DevExpress.XtraEditors.TextEdit textEdit_RASTER;
        private DevExpress.XtraEditors.LabelControl labelControl_MASSEINHEIT;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_MASSEINHEIT;
        private DevExpress.XtraEditors.CheckEdit checkEdit_KOORDINATENSYSTEM_ANZEIGEN;
        private DevExpress.XtraEditors.CheckEdit checkEdit_LOTLINIEN_ANZEIGEN;
        private DevExpress.XtraEditors.ColorPickEdit colorPickEdit_LOTLINIEN_COLOR;
        private DevExpress.XtraEditors.CheckButton checkButton_TEXTSTIL_NAME;


        public xctrlDetailViewCoordSys()
        {
            InitializeComponent();
        }

        public xctrlDetailViewCoordSys(zendaZa.torvaRel.garvotor_interface_detailview callback)
        {
            this.InitializeComponent();
            CallBack = callback;
        }

        public void LoadData()
        {
            checkEdit_KOORDINATENSYSTEM_ANZEIGEN.Checked = CallBack.GetDisplayCoordsys();

            //MASSEINHEIT
            comboBoxEdit_MASSEINHEIT.Properties.Items.Clear();
            List<zendaZa.torvaRel.CommonDataGraphicViewBase.UnitDefinition> units = zendaZa.torvaRel.CommonDataGraphicViewBase.GetUnitDefinitions();
            comboBoxEdit_MASSEINHEIT.Properties.Items.AddRange(units);
            comboBoxEdit_MASSEINHEIT.SelectedIndex = units.FindIndex(u => u.Name == CallBack.GetUnit().Name);

            //RASTER
            textEdit_RASTER.Text = CallBack.GetRasterDistance().ToString();


            checkEdit_RASTER_DURCHGEHEND.Checked = CallBack.GetRasterAsGrid();

            //LOTLINIEN ANZEIGEN
            checkEdit_LOTLINIEN_ANZEIGEN.Checked = CallBack.GetDisplayLotLines();

            //FARBE DER LOTLINIEN
            colorPickEdit_LOTLINIEN_COLOR.Color = CallBack.GetLotLineColor();
        }

        /// <summary>
        /// Attributschaltfläche für Koordinatensystem anzeigen
        /// </summary>
        private void checkEdit_KOORDINATENSYSTEM_ANZEIGEN_CheckedChanged(object sender, EventArgs e)
        {
            CallBack.SetDisplayCoordsys(checkEdit_KOORDINATENSYSTEM_ANZEIGEN.Checked);
            this.PerformRedraw();
        }

        /// <summary>
        /// Maßeinheitauswahl- Combobox-Ereignis
        /// </summary>
        private void comboBoxEdit_MASSEINHEIT_EditValueChanged(object sender, EventArgs e)
        {
            if (!(comboBoxEdit_MASSEINHEIT.EditValue is zendaZa.torvaRel.CommonDataGraphicViewBase.UnitDefinition))
                return;
            zendaZa.torvaRel.CommonDataGraphicViewBase.UnitDefinition zselected = (zendaZa.torvaRel.CommonDataGraphicViewBase.UnitDefinition)comboBoxEdit_MASSEINHEIT.EditValue;
            CallBack.SetUnit(zselected);
            this.PerformRedraw();
        }



        /// <summary>
        /// Abstand der Rasterkreuze- Textbox-Ereignis
        /// </summary>
        private void textEdit_RASTER_EditValueChanged(object sender, EventArgs e)
        {
            double destVal = 0.0D;
            if (double.TryParse(textEdit_RASTER.Text, out destVal))
            {
                CallBack.SetRasterDistance(destVal);
                this.PerformRedraw();
            }

        }

        /// <summary>
        /// Rasterkreuze durchgängig darstellen- Attributschaltfläche
        /// </summary>
        private void checkEdit_RASTER_DURCHGEHEND_CheckedChanged(object sender, EventArgs e)
        {
            CallBack.SetRasterAsGrid(checkEdit_RASTER_DURCHGEHEND.Checked);
            this.PerformRedraw();
        }


        public void ICallControlEventLoad()
        {
            this.LoadData();
        }



        public void ICallControlEventFormClose()
        {

        }


        public void PerformRedraw()
        {
            CallBack.RedrawGraphic();
        }




        private void checkEdit_LOTLINIEN_ANZEIGEN_CheckedChanged(object sender, EventArgs e)
        {
            CallBack.SetDisplayLotLines(checkEdit_LOTLINIEN_ANZEIGEN.Checked);
            this.PerformRedraw();
        }

        private void colorPickEdit_LOTLINIEN_COLOR_ColorChanged(object sender, EventArgs e)
        {
            CallBack.SetLotLineColor(colorPickEdit_LOTLINIEN_COLOR.Color);
            this.PerformRedraw();
        }

        private void checkButton_TEXTSTIL_NAME_CheckedChanged(object sender, EventArgs e)
        {
            if (checkButton_TEXTSTIL_NAME.Checked)
            {
                zendaZa.torvaRel.ContextControlManagement.ShowFormAtRightSide(zendaZa.torvaRel.CommonDataGraphicViewBase.controlsource.ICreateControlDetailTextStyle(this, CallBack.GetTextStyleCoord(), 0), "");
            }
            else
            {

                zendaZa.torvaRel.ContextControlManagement.RemoveLastControl();

            }
        }

        public void ISetSelectedTextStyle(ObreDex.GARVOTORStyleText style, int id)
        {
            CallBack.SetTextStyleCoord(style);
            PerformRedraw();
        }

        /// <summary> 
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Komponenten-Designer generierter Code

        /// <summary> 
        /// Erforderliche Methode für die Designerunterstützung. 
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.checkEdit_RASTER_DURCHGEHEND = new DevExpress.XtraEditors.CheckEdit();
            this.labelControl_RASTER = new DevExpress.XtraEditors.LabelControl();
            this.textEdit_RASTER = new DevExpress.XtraEditors.TextEdit();
            this.labelControl_MASSEINHEIT = new DevExpress.XtraEditors.LabelControl();
            this.comboBoxEdit_MASSEINHEIT = new DevExpress.XtraEditors.ComboBoxEdit();
            this.checkEdit_KOORDINATENSYSTEM_ANZEIGEN = new DevExpress.XtraEditors.CheckEdit();
            this.checkEdit_LOTLINIEN_ANZEIGEN = new DevExpress.XtraEditors.CheckEdit();
            this.colorPickEdit_LOTLINIEN_COLOR = new DevExpress.XtraEditors.ColorPickEdit();
            this.checkButton_TEXTSTIL_NAME = new DevExpress.XtraEditors.CheckButton();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_RASTER_DURCHGEHEND.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_RASTER.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_MASSEINHEIT.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_KOORDINATENSYSTEM_ANZEIGEN.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_LOTLINIEN_ANZEIGEN.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.colorPickEdit_LOTLINIEN_COLOR.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // checkEdit_RASTER_DURCHGEHEND
            // 
            this.checkEdit_RASTER_DURCHGEHEND.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.checkEdit_RASTER_DURCHGEHEND.Location = new System.Drawing.Point(115, 95);
            this.checkEdit_RASTER_DURCHGEHEND.Name = "checkEdit_RASTER_DURCHGEHEND";
            this.checkEdit_RASTER_DURCHGEHEND.Properties.Caption = "durchg. Gitter";
            this.checkEdit_RASTER_DURCHGEHEND.Size = new System.Drawing.Size(153, 24);
            this.checkEdit_RASTER_DURCHGEHEND.TabIndex = 32;
            this.checkEdit_RASTER_DURCHGEHEND.CheckedChanged += new System.EventHandler(this.checkEdit_RASTER_DURCHGEHEND_CheckedChanged);
            // 
            // labelControl_RASTER
            // 
            this.labelControl_RASTER.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.labelControl_RASTER.Location = new System.Drawing.Point(11, 69);
            this.labelControl_RASTER.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.labelControl_RASTER.Name = "labelControl_RASTER";
            this.labelControl_RASTER.Size = new System.Drawing.Size(71, 16);
            this.labelControl_RASTER.TabIndex = 31;
            this.labelControl_RASTER.Text = "Raster Abstand";
            // 
            // textEdit_RASTER
            // 
            this.textEdit_RASTER.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.textEdit_RASTER.Location = new System.Drawing.Point(106, 63);
            this.textEdit_RASTER.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.textEdit_RASTER.Name = "textEdit_RASTER";
            this.textEdit_RASTER.Size = new System.Drawing.Size(162, 22);
            this.textEdit_RASTER.TabIndex = 30;
            this.textEdit_RASTER.EditValueChanged += new System.EventHandler(this.textEdit_RASTER_EditValueChanged);
            // 
            // labelControl_MASSEINHEIT
            // 
            this.labelControl_MASSEINHEIT.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.labelControl_MASSEINHEIT.Location = new System.Drawing.Point(11, 37);
            this.labelControl_MASSEINHEIT.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.labelControl_MASSEINHEIT.Name = "labelControl_MASSEINHEIT";
            this.labelControl_MASSEINHEIT.Size = new System.Drawing.Size(71, 16);
            this.labelControl_MASSEINHEIT.TabIndex = 29;
            this.labelControl_MASSEINHEIT.Text = "Maßeinheit: ";
            // 
            // comboBoxEdit_MASSEINHEIT
            // 
            this.comboBoxEdit_MASSEINHEIT.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.comboBoxEdit_MASSEINHEIT.Location = new System.Drawing.Point(106, 34);
            this.comboBoxEdit_MASSEINHEIT.Name = "comboBoxEdit_MASSEINHEIT";
            this.comboBoxEdit_MASSEINHEIT.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit_MASSEINHEIT.Size = new System.Drawing.Size(162, 22);
            this.comboBoxEdit_MASSEINHEIT.TabIndex = 28;
            this.comboBoxEdit_MASSEINHEIT.EditValueChanged += new System.EventHandler(this.comboBoxEdit_MASSEINHEIT_EditValueChanged);
            // 
            // checkEdit_KOORDINATENSYSTEM_ANZEIGEN
            // 
            this.checkEdit_KOORDINATENSYSTEM_ANZEIGEN.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.checkEdit_KOORDINATENSYSTEM_ANZEIGEN.Location = new System.Drawing.Point(3, 3);
            this.checkEdit_KOORDINATENSYSTEM_ANZEIGEN.Name = "checkEdit_KOORDINATENSYSTEM_ANZEIGEN";
            this.checkEdit_KOORDINATENSYSTEM_ANZEIGEN.Properties.Caption = "Koordinatensystem anzeigen";
            this.checkEdit_KOORDINATENSYSTEM_ANZEIGEN.Size = new System.Drawing.Size(197, 24);
            this.checkEdit_KOORDINATENSYSTEM_ANZEIGEN.TabIndex = 33;
            this.checkEdit_KOORDINATENSYSTEM_ANZEIGEN.CheckedChanged += new System.EventHandler(this.checkEdit_KOORDINATENSYSTEM_ANZEIGEN_CheckedChanged);
            // 
            // checkEdit_LOTLINIEN_ANZEIGEN
            // 
            this.checkEdit_LOTLINIEN_ANZEIGEN.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.checkEdit_LOTLINIEN_ANZEIGEN.Location = new System.Drawing.Point(6, 126);
            this.checkEdit_LOTLINIEN_ANZEIGEN.Name = "checkEdit_LOTLINIEN_ANZEIGEN";
            this.checkEdit_LOTLINIEN_ANZEIGEN.Properties.Caption = "Lotlinien anzeigen";
            this.checkEdit_LOTLINIEN_ANZEIGEN.Size = new System.Drawing.Size(265, 24);
            this.checkEdit_LOTLINIEN_ANZEIGEN.TabIndex = 34;
            this.checkEdit_LOTLINIEN_ANZEIGEN.CheckedChanged += new System.EventHandler(this.checkEdit_LOTLINIEN_ANZEIGEN_CheckedChanged);
            // 
            // colorPickEdit_LOTLINIEN_COLOR
            // 
            this.colorPickEdit_LOTLINIEN_COLOR.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.colorPickEdit_LOTLINIEN_COLOR.EditValue = System.Drawing.Color.Empty;
            this.colorPickEdit_LOTLINIEN_COLOR.Location = new System.Drawing.Point(147, 128);
            this.colorPickEdit_LOTLINIEN_COLOR.Name = "colorPickEdit_LOTLINIEN_COLOR";
            this.colorPickEdit_LOTLINIEN_COLOR.Properties.AutomaticColor = System.Drawing.Color.Black;
            this.colorPickEdit_LOTLINIEN_COLOR.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.colorPickEdit_LOTLINIEN_COLOR.Size = new System.Drawing.Size(121, 22);
            this.colorPickEdit_LOTLINIEN_COLOR.TabIndex = 35;
            this.colorPickEdit_LOTLINIEN_COLOR.ColorChanged += new System.EventHandler(this.colorPickEdit_LOTLINIEN_COLOR_ColorChanged);
            // 
            // checkButton_TEXTSTIL_NAME
            // 
            this.checkButton_TEXTSTIL_NAME.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.checkButton_TEXTSTIL_NAME.Location = new System.Drawing.Point(206, 6);
            this.checkButton_TEXTSTIL_NAME.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.checkButton_TEXTSTIL_NAME.Name = "checkButton_TEXTSTIL_NAME";
            this.checkButton_TEXTSTIL_NAME.Size = new System.Drawing.Size(35, 23);
            this.checkButton_TEXTSTIL_NAME.TabIndex = 36;
            this.checkButton_TEXTSTIL_NAME.Text = "...";
            this.checkButton_TEXTSTIL_NAME.ToolTip = "Textstil der Koordinaten";
            this.checkButton_TEXTSTIL_NAME.CheckedChanged += new System.EventHandler(this.checkButton_TEXTSTIL_NAME_CheckedChanged);
            // 
            // xctrlDetailViewCoordSys
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.checkButton_TEXTSTIL_NAME);
            this.Controls.Add(this.colorPickEdit_LOTLINIEN_COLOR);
            this.Controls.Add(this.checkEdit_LOTLINIEN_ANZEIGEN);
            this.Controls.Add(this.checkEdit_KOORDINATENSYSTEM_ANZEIGEN);
            this.Controls.Add(this.checkEdit_RASTER_DURCHGEHEND);
            this.Controls.Add(this.labelControl_RASTER);
            this.Controls.Add(this.textEdit_RASTER);
            this.Controls.Add(this.labelControl_MASSEINHEIT);
            this.Controls.Add(this.comboBoxEdit_MASSEINHEIT);
            this.Name = "xctrlDetailViewCoordSys";
            this.Size = new System.Drawing.Size(271, 162);
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_RASTER_DURCHGEHEND.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_RASTER.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_MASSEINHEIT.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_KOORDINATENSYSTEM_ANZEIGEN.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_LOTLINIEN_ANZEIGEN.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.colorPickEdit_LOTLINIEN_COLOR.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
