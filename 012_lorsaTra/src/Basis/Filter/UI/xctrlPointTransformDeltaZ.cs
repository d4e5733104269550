/*
 * Asks for a Z shift as free text. On OK the text is parsed, IsValid and Value are updated, and
 * then OnUserAccept is raised with the control itself. The handler must check IsValid before it
 * uses Value.
 */
using System;
using System.Windows.Forms;

namespace lorsaTra.Basis.Filter.UI
{
    /// <summary>
    /// Asks for the shift in Z. Accepting raises OnUserAccept; IsValid tells whether the text was a
    /// number, and Value then holds it.
    /// </summary>
    public class xctrlPointTransformDeltaZ : DevExpress.XtraEditors.XtraUserControl
    {
        private DevExpress.XtraEditors.TextEdit textEditDeltaZ;
        private DevExpress.XtraEditors.SimpleButton simpleButtonAccept;

        public xctrlPointTransformDeltaZ()
        {
            InitializeComponent();
        }

        public bool IsValid { get; set; }

        public event System.Action<xctrlPointTransformDeltaZ> OnUserAccept;

        public double Value { get; set; }

        private void simpleButtonAccept_Click(object sender, EventArgs e)
        {
            // double.TryParse uses the current culture, so the decimal separator follows system
            // settings. When parsing fails, Value keeps its previous value, 0 if never set.
            IsValid = double.TryParse(textEditDeltaZ.Text, out double value);
            if (IsValid)
                Value = value;
            // The event is raised whether or not parsing succeeded.
            OnUserAccept?.Invoke(this);
        }

        private void InitializeComponent()
        {
            textEditDeltaZ = new DevExpress.XtraEditors.TextEdit();
            simpleButtonAccept = new DevExpress.XtraEditors.SimpleButton();
            SuspendLayout();
            textEditDeltaZ.Dock = DockStyle.Top;
            textEditDeltaZ.Name = "textEditDeltaZ";
            textEditDeltaZ.Text = "0";
            simpleButtonAccept.Dock = DockStyle.Bottom;
            simpleButtonAccept.Name = "simpleButtonAccept";
            simpleButtonAccept.Text = "OK";
            simpleButtonAccept.Click += simpleButtonAccept_Click;
            Controls.Add(textEditDeltaZ);
            Controls.Add(simpleButtonAccept);
            Name = "xctrlPointTransformDeltaZ";
            Size = new System.Drawing.Size(300, 60);
            ResumeLayout(false);
        }
    }
}
