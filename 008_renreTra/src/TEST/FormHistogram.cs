/*
 * Shows one HistogramControl that fills a top-most window. The caller sets FilterRangeTarget after
 * construction. When the form loads, that target is handed to the control and the control's
 * InitData runs, so the target must be set before the form is shown.
 */
using DevExpress.XtraEditors;
using renreTra.UserInterface;
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace renreTra.TEST
{
    public class FormHistogram : XtraForm
    {
        private IContainer components = null;
        private HistogramControl m_displayHistogram;
        private HistogramControl.HistogramRangeTarget m_FilterRangeTarget;

        public FormHistogram()
        {
            InitializeComponent();
        }

        public HistogramControl.HistogramRangeTarget FilterRangeTarget
        {
            get { return m_FilterRangeTarget; }
            set { m_FilterRangeTarget = value; }
        }

        /// <summary>
        /// This runs once, on Load; setting FilterRangeTarget later does not reach the control.
        /// </summary>
        private void FormHistogram_Load(object sender, EventArgs e)
        {
            m_displayHistogram.FilterRangeTarget = FilterRangeTarget;
            m_displayHistogram.InitData();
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
            this.m_displayHistogram = new HistogramControl();
            this.SuspendLayout();
            // 
            // m_HistoControl
            // 
            this.m_displayHistogram.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_displayHistogram.Location = new System.Drawing.Point(0, 0);
            this.m_displayHistogram.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.m_displayHistogram.Name = "m_HistoControl";
            this.m_displayHistogram.Size = new System.Drawing.Size(1317, 901);
            this.m_displayHistogram.TabIndex = 0;
            // 
            // FormHistogram
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1317, 901);
            this.Controls.Add(this.m_displayHistogram);
            this.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.Name = "FormHistogram";
            this.Text = "Histogram";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.FormHistogram_Load);
            this.ResumeLayout(false);
        }
    }
}
