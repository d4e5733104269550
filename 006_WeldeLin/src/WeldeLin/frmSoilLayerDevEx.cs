/*
 * Edits a soil layer's description, sort index and line colour. Both public constructors first run
 * the private one, which builds the controls. They then preload either the index alone or all
 * three values from a DataRow with the columns Beschr, SortIndex and LineColor. OK copies the text
 * and the spin value into the public fields, while the colour picker writes _LineColor directly.
 */
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace WeldeLin
{
    /// <summary>
    /// Description, sort index and line colour of a global soil layer, new (from the next free
    /// index) or from a row of dtLayers. _isCanceled stays true unless OK is pressed.
    /// </summary>
    public class frmSoilLayerDevEx : XtraForm
    {
        public bool _isCanceled = true;
        public string _Description = "";
        public int _sortIndex;
        /// <summary>
        /// Changes as soon as a colour is picked, independent of OK, so callers must use
        /// _isCanceled to decide whether to take any of the values.
        /// </summary>
        public Color _LineColor = Color.Black;
        private readonly TextEdit textDescr = new TextEdit();
        private readonly SpinEdit spinIndex = new SpinEdit();
        private readonly SimpleButton butColor = new SimpleButton { Text = "Farbe" };

        public frmSoilLayerDevEx(int lastIndex) : this()
        {
            _sortIndex = lastIndex;
            spinIndex.Value = lastIndex;
        }

        public frmSoilLayerDevEx(DataRow row) : this()
        {
            textDescr.Text = row["Beschr"].ToString();
            // This is an unboxing cast, so the SortIndex column must hold an Int32; any other type
            // throws InvalidCastException.
            _sortIndex = (int)row["SortIndex"];
            spinIndex.Value = _sortIndex;
            int argb;
            // The colour is stored as ARGB integer text: "-16777216" gives opaque black. DBNull or
            // unparseable text keeps Color.Black.
            if (int.TryParse(row["LineColor"].ToString(), out argb))
                _LineColor = Color.FromArgb(argb);
            butColor.Appearance.BackColor = _LineColor;
        }

        /// <summary>
        /// Builds the shared layout; the public constructors chain here with : this() before
        /// setting their values.
        /// </summary>
        private frmSoilLayerDevEx()
        {
            Text = "Bodenschicht";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(340, 110);
            textDescr.SetBounds(12, 12, 316, 22);
            spinIndex.SetBounds(12, 42, 100, 22);
            butColor.SetBounds(120, 42, 100, 22);
            butColor.Click += (s, e) =>
            {
                using (ColorDialog cd = new ColorDialog { Color = _LineColor })
                    if (cd.ShowDialog(this) == DialogResult.OK)
                        butColor.Appearance.BackColor = _LineColor = cd.Color;
            };
            SimpleButton ok = new SimpleButton { Text = "OK", DialogResult = DialogResult.OK };
            ok.SetBounds(236, 76, 92, 26);
            ok.Click += (s, e) =>
            {
                _Description = textDescr.Text;
                // SpinEdit.Value is a decimal and the cast truncates it, so 2.7 becomes 2.
                _sortIndex = (int)spinIndex.Value;
                _isCanceled = false;
            };
            Controls.AddRange(new Control[] { textDescr, spinIndex, butColor, ok });
        }
    }
}
