/*
 * A floating, semi-transparent, top-most settings window for one graphic view, which reaches that
 * view only through the callback given to its constructor. On load it fills the name, scale and
 * rotation fields from the callback and fills the unit list. Edits to name, scale and rotation are
 * written back through the callback. Those edits, and changes to the unit, raster and raster
 * checkbox, then ask the current master project to redraw the whole graphic. Rotation is shown in
 * degrees but passed to the callback in radians.
 */
using DevExpress.XtraEditors;
using zendaZa.torvaRel;
using caltaBex;
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace lorsaTra.Basis.Ansichten
{
    public class xfrmDetailViewBase : DevExpress.XtraEditors.XtraForm
    {
        #region Konstruktion           

        /// <summary>
        /// Set only by the second constructor; after the parameterless one it is null, and Load and
        /// the button handlers would fail until the caller assigns it.
        /// </summary>
        public garvotor_interface_detailview CallBack;
        public xfrmDetailViewBase()
        {
            InitializeComponent();
        }
        public xfrmDetailViewBase(garvotor_interface_detailview cb)
        {
            InitializeComponent();
            this.CallBack = cb;
        }
        #endregion
        #region Events
        private void simpleButton_BEMASSUNG_Click(object sender, EventArgs e)
        {
            this.CallBack.PerformDimensionFunctionAutomaticPerObject();
        }
        private void simpleButton_KOORDINATENSYSTEM_Click(object sender, EventArgs e)
        {
        }
        private void simpleButton_DARSTELLUNG_Click(object sender, EventArgs e)
        {
        }
        private void simpleButton_AKTUALISIEREN_Click(object sender, EventArgs e)
        {
            this.CallBack.RecreateCompleteGraphic();
        }



        /// <summary>
        /// Runs once before the form is first shown, so the callback must already be in place here.
        /// </summary>
        private void xfrmDetailViewBase_Load(object sender, EventArgs e)
        {
            this.textEdit_NAME.Text = this.CallBack.GetName();
            this.comboBoxEdit_MASSEINHEIT.Properties.Items.Clear();



            this.comboBoxEdit_MASSEINHEIT.Properties.Items.AddRange(CommonDataGraphicViewBase.GetUnitDefinitions());
            // Preselects the fourth entry, so the list from GetUnitDefinitions must hold at least
            // four items.
            this.comboBoxEdit_MASSEINHEIT.SelectedIndex = 3;



            this.textEdit_SKALIERUNGSFAKTOR.Text = this.CallBack.GetScale().ToString();
            // The callback works in radians; the field shows degrees, e.g. a stored π/2 appears as
            // 90.
            this.textEdit_DREHUNG.Text = (this.CallBack.GetRotation() * 180d /Math.PI).ToString();
        }

        private void textEdit_NAME_EditValueChanged(object sender, EventArgs e)
        {
            // Runs on every change of the text, so the name is written and the whole graphic
            // redrawn for each edit.
            this.CallBack.SetName(this.textEdit_NAME.Text);
            projectManagermentInterface._Instance.CurrentMasterProject.CallRefreshCompleteGrafic();
        }

        private void comboBoxEdit_MASSEINHEIT_SelectedIndexChanged(object sender, EventArgs e)
        {
            projectManagermentInterface._Instance.CurrentMasterProject.CallRefreshCompleteGrafic();
        }

        private void textEdit_SKALIERUNGSFAKTOR_EditValueChanged(object sender, EventArgs e)
        {
            double f;
            // TryParse uses the current culture, so the decimal separator follows it; empty or
            // unparsable text is ignored and the previous scale stays.
            if (System.Double.TryParse(this.textEdit_SKALIERUNGSFAKTOR.Text, out f))
            {
                this.CallBack.SetScale(f);
                projectManagermentInterface._Instance.CurrentMasterProject.CallRefreshCompleteGrafic();
            }
        }

        private void textEdit_RASTER_EditValueChanged(object sender, EventArgs e)
        {
            double f;
            // A redraw follows only when the text parses as a number.
            if (System.Double.TryParse(this.textEdit_RASTER.Text, out f))
            {
                projectManagermentInterface._Instance.CurrentMasterProject.CallRefreshCompleteGrafic();
            }
        }

        private void textEdit_DREHUNG_EditValueChanged(object sender, EventArgs e)
        {
            double f;
            if (System.Double.TryParse(this.textEdit_DREHUNG.Text, out f))
            {
                // Inverse of the Load conversion, degrees back to radians, e.g. 180 becomes π.
                this.CallBack.SetRotation((f / 180d) * System.Math.PI);
                projectManagermentInterface._Instance.CurrentMasterProject.CallRefreshCompleteGrafic();
            }
        }

        private void checkEdit_RASTER_DURCHGEHEND_EditValueChanged(object sender, EventArgs e)
        {
            projectManagermentInterface._Instance.CurrentMasterProject.CallRefreshCompleteGrafic();
        }

        #endregion

        #region Windows Form Code
        /// <summary>
        /// Releases the designer container only on explicit disposal, then lets the base form free
        /// its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (this.components != null)
                {
                    this.components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds and places all controls and wires every event handler above, including Load.
        /// </summary>
        private void InitializeComponent()
        {
            this.textEdit_NAME = new DevExpress.XtraEditors.TextEdit();
            this.simpleButton_BEMASSUNG = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_KOORDINATENSYSTEM = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_DARSTELLUNG = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_AKTUALISIEREN = new DevExpress.XtraEditors.SimpleButton();
            this.textEdit_SKALIERUNGSFAKTOR = new DevExpress.XtraEditors.TextEdit();
            this.labelControl_SKALEIRUNGSFAKTOR = new DevExpress.XtraEditors.LabelControl();
            this.comboBoxEdit_MASSEINHEIT = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControl_MASSEINHEIT = new DevExpress.XtraEditors.LabelControl();
            this.labelControl_RASTER = new DevExpress.XtraEditors.LabelControl();
            this.textEdit_RASTER = new DevExpress.XtraEditors.TextEdit();
            this.labelControl_DREHUNG = new DevExpress.XtraEditors.LabelControl();
            this.textEdit_DREHUNG = new DevExpress.XtraEditors.TextEdit();
            this.checkEdit_RASTER_DURCHGEHEND = new DevExpress.XtraEditors.CheckEdit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_NAME.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_SKALIERUNGSFAKTOR.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_MASSEINHEIT.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_RASTER.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_DREHUNG.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_RASTER_DURCHGEHEND.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // textEdit_NAME
            // 
            this.textEdit_NAME.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textEdit_NAME.Location = new System.Drawing.Point(14, 15);
            this.textEdit_NAME.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.textEdit_NAME.Name = "textEdit_NAME";
            this.textEdit_NAME.Size = new System.Drawing.Size(268, 22);
            this.textEdit_NAME.TabIndex = 0;
            this.textEdit_NAME.EditValueChanged += new System.EventHandler(this.textEdit_NAME_EditValueChanged);
            // 
            // simpleButton_BEMASSUNG
            // 
            this.simpleButton_BEMASSUNG.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.simpleButton_BEMASSUNG.Location = new System.Drawing.Point(16, 150);
            this.simpleButton_BEMASSUNG.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.simpleButton_BEMASSUNG.Name = "simpleButton_BEMASSUNG";
            this.simpleButton_BEMASSUNG.Size = new System.Drawing.Size(268, 28);
            this.simpleButton_BEMASSUNG.TabIndex = 1;
            this.simpleButton_BEMASSUNG.Text = "Bemassung";
            this.simpleButton_BEMASSUNG.Click += new System.EventHandler(this.simpleButton_BEMASSUNG_Click);
            // 
            // simpleButton_KOORDINATENSYSTEM
            // 
            this.simpleButton_KOORDINATENSYSTEM.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.simpleButton_KOORDINATENSYSTEM.Location = new System.Drawing.Point(16, 186);
            this.simpleButton_KOORDINATENSYSTEM.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.simpleButton_KOORDINATENSYSTEM.Name = "simpleButton_KOORDINATENSYSTEM";
            this.simpleButton_KOORDINATENSYSTEM.Size = new System.Drawing.Size(268, 28);
            this.simpleButton_KOORDINATENSYSTEM.TabIndex = 2;
            this.simpleButton_KOORDINATENSYSTEM.Text = "Koordinatensystem zuweisen";
            this.simpleButton_KOORDINATENSYSTEM.Click += new System.EventHandler(this.simpleButton_KOORDINATENSYSTEM_Click);
            // 
            // simpleButton_DARSTELLUNG
            // 
            this.simpleButton_DARSTELLUNG.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.simpleButton_DARSTELLUNG.Location = new System.Drawing.Point(14, 348);
            this.simpleButton_DARSTELLUNG.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.simpleButton_DARSTELLUNG.Name = "simpleButton_DARSTELLUNG";
            this.simpleButton_DARSTELLUNG.Size = new System.Drawing.Size(268, 28);
            this.simpleButton_DARSTELLUNG.TabIndex = 3;
            this.simpleButton_DARSTELLUNG.Text = "Darstellung anpassen";
            this.simpleButton_DARSTELLUNG.Click += new System.EventHandler(this.simpleButton_DARSTELLUNG_Click);
            // 
            // simpleButton_AKTUALISIEREN
            // 
            this.simpleButton_AKTUALISIEREN.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.simpleButton_AKTUALISIEREN.Location = new System.Drawing.Point(16, 114);
            this.simpleButton_AKTUALISIEREN.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.simpleButton_AKTUALISIEREN.Name = "simpleButton_AKTUALISIEREN";
            this.simpleButton_AKTUALISIEREN.Size = new System.Drawing.Size(268, 28);
            this.simpleButton_AKTUALISIEREN.TabIndex = 4;
            this.simpleButton_AKTUALISIEREN.Text = "Aktualisieren";
            this.simpleButton_AKTUALISIEREN.Click += new System.EventHandler(this.simpleButton_AKTUALISIEREN_Click);
            // 
            // textEdit_SKALIERUNGSFAKTOR
            // 
            this.textEdit_SKALIERUNGSFAKTOR.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.textEdit_SKALIERUNGSFAKTOR.Location = new System.Drawing.Point(129, 47);
            this.textEdit_SKALIERUNGSFAKTOR.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.textEdit_SKALIERUNGSFAKTOR.Name = "textEdit_SKALIERUNGSFAKTOR";
            this.textEdit_SKALIERUNGSFAKTOR.Size = new System.Drawing.Size(153, 22);
            this.textEdit_SKALIERUNGSFAKTOR.TabIndex = 5;
            this.textEdit_SKALIERUNGSFAKTOR.EditValueChanged += new System.EventHandler(this.textEdit_SKALIERUNGSFAKTOR_EditValueChanged);
            // 
            // labelControl_SKALEIRUNGSFAKTOR
            // 
            this.labelControl_SKALEIRUNGSFAKTOR.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.labelControl_SKALEIRUNGSFAKTOR.Location = new System.Drawing.Point(14, 50);
            this.labelControl_SKALEIRUNGSFAKTOR.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.labelControl_SKALEIRUNGSFAKTOR.Name = "labelControl_SKALEIRUNGSFAKTOR";
            this.labelControl_SKALEIRUNGSFAKTOR.Size = new System.Drawing.Size(108, 16);
            this.labelControl_SKALEIRUNGSFAKTOR.TabIndex = 6;
            this.labelControl_SKALEIRUNGSFAKTOR.Text = "Skalierungsfaktor";
            // 
            // comboBoxEdit_MASSEINHEIT
            // 
            this.comboBoxEdit_MASSEINHEIT.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.comboBoxEdit_MASSEINHEIT.Location = new System.Drawing.Point(131, 228);
            this.comboBoxEdit_MASSEINHEIT.Name = "comboBoxEdit_MASSEINHEIT";
            this.comboBoxEdit_MASSEINHEIT.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit_MASSEINHEIT.Size = new System.Drawing.Size(155, 22);
            this.comboBoxEdit_MASSEINHEIT.TabIndex = 7;
            this.comboBoxEdit_MASSEINHEIT.SelectedIndexChanged += new System.EventHandler(this.comboBoxEdit_MASSEINHEIT_SelectedIndexChanged);
            // 
            // labelControl_MASSEINHEIT
            // 
            this.labelControl_MASSEINHEIT.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.labelControl_MASSEINHEIT.Location = new System.Drawing.Point(16, 231);
            this.labelControl_MASSEINHEIT.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.labelControl_MASSEINHEIT.Name = "labelControl_MASSEINHEIT";
            this.labelControl_MASSEINHEIT.Size = new System.Drawing.Size(76, 16);
            this.labelControl_MASSEINHEIT.TabIndex = 8;
            this.labelControl_MASSEINHEIT.Text = "Maßeinheiten";
            // 
            // labelControl_RASTER
            // 
            this.labelControl_RASTER.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.labelControl_RASTER.Location = new System.Drawing.Point(16, 263);
            this.labelControl_RASTER.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.labelControl_RASTER.Name = "labelControl_RASTER";
            this.labelControl_RASTER.Size = new System.Drawing.Size(71, 16);
            this.labelControl_RASTER.TabIndex = 10;
            this.labelControl_RASTER.Text = "Raster Zoom";
            // 
            // textEdit_RASTER
            // 
            this.textEdit_RASTER.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.textEdit_RASTER.Location = new System.Drawing.Point(131, 260);
            this.textEdit_RASTER.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.textEdit_RASTER.Name = "textEdit_RASTER";
            this.textEdit_RASTER.Size = new System.Drawing.Size(153, 22);
            this.textEdit_RASTER.TabIndex = 9;
            this.textEdit_RASTER.EditValueChanged += new System.EventHandler(this.textEdit_RASTER_EditValueChanged);
            // 
            // labelControl_DREHUNG
            // 
            this.labelControl_DREHUNG.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.labelControl_DREHUNG.Location = new System.Drawing.Point(14, 80);
            this.labelControl_DREHUNG.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.labelControl_DREHUNG.Name = "labelControl_DREHUNG";
            this.labelControl_DREHUNG.Size = new System.Drawing.Size(57, 16);
            this.labelControl_DREHUNG.TabIndex = 12;
            this.labelControl_DREHUNG.Text = "Drehung °";
            // 
            // textEdit_DREHUNG
            // 
            this.textEdit_DREHUNG.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.textEdit_DREHUNG.Location = new System.Drawing.Point(129, 77);
            this.textEdit_DREHUNG.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.textEdit_DREHUNG.Name = "textEdit_DREHUNG";
            this.textEdit_DREHUNG.Size = new System.Drawing.Size(153, 22);
            this.textEdit_DREHUNG.TabIndex = 11;
            this.textEdit_DREHUNG.EditValueChanged += new System.EventHandler(this.textEdit_DREHUNG_EditValueChanged);
            // 
            // checkEdit_RASTER_DURCHGEHEND
            // 
            this.checkEdit_RASTER_DURCHGEHEND.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.checkEdit_RASTER_DURCHGEHEND.Location = new System.Drawing.Point(131, 289);
            this.checkEdit_RASTER_DURCHGEHEND.Name = "checkEdit_RASTER_DURCHGEHEND";
            this.checkEdit_RASTER_DURCHGEHEND.Properties.Caption = "Raster durchgehend";
            this.checkEdit_RASTER_DURCHGEHEND.Size = new System.Drawing.Size(153, 24);
            this.checkEdit_RASTER_DURCHGEHEND.TabIndex = 14;
            this.checkEdit_RASTER_DURCHGEHEND.EditValueChanged += new System.EventHandler(this.checkEdit_RASTER_DURCHGEHEND_EditValueChanged);
            // 
            // xfrmDetailViewBase
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(296, 388);
            this.Controls.Add(this.checkEdit_RASTER_DURCHGEHEND);
            this.Controls.Add(this.labelControl_DREHUNG);
            this.Controls.Add(this.textEdit_DREHUNG);
            this.Controls.Add(this.labelControl_RASTER);
            this.Controls.Add(this.textEdit_RASTER);
            this.Controls.Add(this.labelControl_MASSEINHEIT);
            this.Controls.Add(this.comboBoxEdit_MASSEINHEIT);
            this.Controls.Add(this.labelControl_SKALEIRUNGSFAKTOR);
            this.Controls.Add(this.textEdit_SKALIERUNGSFAKTOR);
            this.Controls.Add(this.simpleButton_AKTUALISIEREN);
            this.Controls.Add(this.simpleButton_DARSTELLUNG);
            this.Controls.Add(this.simpleButton_KOORDINATENSYSTEM);
            this.Controls.Add(this.simpleButton_BEMASSUNG);
            this.Controls.Add(this.textEdit_NAME);
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "xfrmDetailViewBase";
            this.Opacity = 0.85D;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
            this.Text = "DetailViewBase";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.xfrmDetailViewBase_Load);
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_NAME.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_SKALIERUNGSFAKTOR.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_MASSEINHEIT.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_RASTER.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_DREHUNG.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_RASTER_DURCHGEHEND.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private IContainer components;
        private DevExpress.XtraEditors.TextEdit textEdit_NAME;
        private DevExpress.XtraEditors.SimpleButton simpleButton_BEMASSUNG;
        private DevExpress.XtraEditors.SimpleButton simpleButton_KOORDINATENSYSTEM;
        private DevExpress.XtraEditors.SimpleButton simpleButton_DARSTELLUNG;
        private DevExpress.XtraEditors.SimpleButton simpleButton_AKTUALISIEREN;
        private DevExpress.XtraEditors.TextEdit textEdit_SKALIERUNGSFAKTOR;
        private DevExpress.XtraEditors.LabelControl labelControl_SKALEIRUNGSFAKTOR;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_MASSEINHEIT;
        private DevExpress.XtraEditors.LabelControl labelControl_MASSEINHEIT;
        private DevExpress.XtraEditors.LabelControl labelControl_RASTER;
        private DevExpress.XtraEditors.TextEdit textEdit_RASTER;
        private DevExpress.XtraEditors.LabelControl labelControl_DREHUNG;
        private DevExpress.XtraEditors.TextEdit textEdit_DREHUNG;
        private DevExpress.XtraEditors.CheckEdit checkEdit_RASTER_DURCHGEHEND;
        #endregion
    }
}
