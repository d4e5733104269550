using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using renreTra.DataStructures;

namespace syviLix
{
    /// <summary>
    /// List of the project's lines ("Liniendaten"; in the axis cut the lines to construct). The
    /// list follows the project's line list; the selected entry is the current line.
    /// </summary>
    public class PointCloudLineEdit : UserControl
    {
        private System.ComponentModel.IContainer components = null;
        private ListBoxControl listBoxControlLines;
        // set by PerformSelectLastLine: the next refresh selects the last line (the one just added)
        private bool _selectLastLine = false;

        public event EventHandler SelectedItemChanged;

        public PointCloudLineEdit()
        {
            InitializeComponent();
            PointCloudApplication.Instance.LineListChanged += this.Application_LineListChanged;
            FillList();
        }

        public ICloudLine CurrentLine
        {
            get { return (listBoxControlLines.SelectedItem as LocalListBoxEntry_Line)?.Line; }
        }

        public IEnumerable<ICloudLine> GetLines()
        {
            if (!PointCloudApplication.Instance.HasProjectData())
            {
                return new ICloudLine[0];
            }
            return PointCloudApplication.Instance.Project.CloudLines;
        }

        /// <summary>
        /// Wraps around: from the last line the selection jumps back to index 0.
        /// </summary>
        public void SelectNextLine()
        {
            if (listBoxControlLines.SelectedIndex + 1 < listBoxControlLines.ItemCount)
            {
                listBoxControlLines.SelectedIndex = listBoxControlLines.SelectedIndex + 1;
            }
            else
            {
                listBoxControlLines.SelectedIndex = 0;
            }
        }

        public void PerformSelectLastLine()
        {
            _selectLastLine = true;
        }

        private void FillList()
        {
            ICloudLine current = CurrentLine;
            listBoxControlLines.Items.Clear();
            foreach (ICloudLine line in GetLines())
            {
                listBoxControlLines.Items.Add(new LocalListBoxEntry_Line(line));
            }
            if (_selectLastLine)
            {
                _selectLastLine = false;
                listBoxControlLines.SelectedIndex = listBoxControlLines.ItemCount - 1;
                return;
            }
            for (int i = 0; i < listBoxControlLines.ItemCount; i++)
            {
                if (((LocalListBoxEntry_Line)listBoxControlLines.Items[i]).Line == current)
                {
                    listBoxControlLines.SelectedIndex = i;
                }
            }
        }

        private void Application_LineListChanged(object sender, EventArgs e)
        {
            FillList();
        }

        private void listBoxControlLines_SelectedIndexChanged(object sender, EventArgs e)
        {
            SelectedItemChanged?.Invoke(this, e);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                PointCloudApplication.Instance.LineListChanged -= this.Application_LineListChanged;
                components?.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.listBoxControlLines = new DevExpress.XtraEditors.ListBoxControl();
            ((System.ComponentModel.ISupportInitialize)(this.listBoxControlLines)).BeginInit();
            this.SuspendLayout();
            this.listBoxControlLines.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listBoxControlLines.Name = "listBoxControlLines";
            this.listBoxControlLines.SelectedIndexChanged += new System.EventHandler(this.listBoxControlLines_SelectedIndexChanged);
            this.Controls.Add(this.listBoxControlLines);
            this.Name = "PointCloudLineEdit";
            this.Size = new System.Drawing.Size(229, 229);
            ((System.ComponentModel.ISupportInitialize)(this.listBoxControlLines)).EndInit();
            this.ResumeLayout(false);
        }
    }

    public class LocalListBoxEntry_Line
    {
        public LocalListBoxEntry_Line(ICloudLine line)
        {
            Line = line;
        }

        public ICloudLine Line { get; }

        public override string ToString()
        {
            return Line.GetName() + " (" + Line.GetVertexCount() + " Punkte)";
        }
    }
}
