/*
 * Slope-ring input panel: setWorkObjects remembers the pit selected in the pit tree, and the
 * button reads the selected polygon, parses slope and height in the current culture and hands them
 * with the unit text to createSlopeAreaPolygon. Afterwards the pit tree is redrawn and the dock
 * panel cleared. The singleton is rebuilt once disposed, so entered values last only as long as
 * the panel does.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace lorsaTra
{
    /// <summary>
    /// "Böschung": adds a slope ring to the pit polygon selected in the pit tree, from its
    /// outermost ring outward, with the slope (in the chosen unit) and the height entered, as the
    /// polygon panel builds its second slope area (Baugrube.Data.createSlopeAreaPolygon).
    /// </summary>
    public class xctrlEasyBGBoeschung : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// Pit set by setWorkObjects; the click prefers the tree's current selection and falls back
        /// to this.
        /// </summary>
        private Baugrube.Data.BG currentBGObject;
        private readonly TextEdit textEditStandardneigung = new TextEdit { Name = "textEditStandardneigung" };
        private readonly ComboBoxEdit comboBoxEditUnit = new ComboBoxEdit { Name = "comboBoxEditUnit" };
        private readonly TextEdit textEditBoeschungshoehe = new TextEdit { Name = "textEditBoeschungshoehe" };
        private readonly SimpleButton simpleButtonCreate = new SimpleButton { Name = "simpleButtonCreate", Text = "Böschung" };

        public xctrlEasyBGBoeschung()
        {
            Name = "xctrlEasyBGBoeschung";
            comboBoxEditUnit.Properties.Items.AddRange(new object[] { "1:", "°", "%", "gon" });
            var table = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 2 };
            table.Controls.Add(new LabelControl { Text = "Neigung" });
            table.Controls.Add(textEditStandardneigung);
            table.Controls.Add(new LabelControl { Text = "Einheit" });
            table.Controls.Add(comboBoxEditUnit);
            table.Controls.Add(new LabelControl { Text = "Höhe" });
            table.Controls.Add(textEditBoeschungshoehe);
            table.Controls.Add(simpleButtonCreate);
            foreach (Control c in table.Controls) c.Dock = DockStyle.Fill;
            Controls.Add(table);
            simpleButtonCreate.Click += simpleButtonCreate_Click;
            // Fills the defaults once at construction; later calls restore them.
            resetControls();
        }

        private static xctrlEasyBGBoeschung _instance;
        public static xctrlEasyBGBoeschung _Instance { get { if (_instance == null || (_instance is Control c && c.IsDisposed)) _instance = new xctrlEasyBGBoeschung(); return _instance; } }

        /// <summary>The defaults of the polygon panel's slope fields.</summary>
        public void resetControls()
        {
            textEditStandardneigung.Text = "1,5";
            comboBoxEditUnit.Text = "1:";
            textEditBoeschungshoehe.Text = "1";
        }

        public void setWorkObjects()
        {
            currentBGObject = xctrlEasyBGBaugruben._Instance.SelectedBGObject;
        }

        private void simpleButtonCreate_Click(object sender, EventArgs e)
        {
            Baugrube.Data.BGPolygon polygon = xctrlEasyBGBaugruben._Instance.SelectedBGPolygonObject;
            // Refreshing here covers a pit chosen after setWorkObjects ran; a null selection keeps
            // the remembered pit.
            currentBGObject = xctrlEasyBGBaugruben._Instance.SelectedBGObject ?? currentBGObject;
            // Both are needed: the polygon gives the ring's base and the pit's ID is passed on.
            if (polygon == null || currentBGObject == null)
            {
                garvotorMessageBox.ShowMessage("Eingabe ungültig, kein Polygon vorhanden!", "Informationsmeldung", null);
                return;
            }
            // Parsed in the current culture, so where the comma is the decimal separator the
            // default 1,5 reads as 1.5; an unparsable entry only sets the error text and nothing
            // is created.
            if (!double.TryParse(textEditStandardneigung.Text, NumberStyles.Float, CultureInfo.CurrentCulture, out double slope))
            {
                textEditStandardneigung.ErrorText = "Es muss ein Wert angegeben werden";
                return;
            }
            if (!double.TryParse(textEditBoeschungshoehe.Text, NumberStyles.Float, CultureInfo.CurrentCulture, out double height))
            {
                textEditBoeschungshoehe.ErrorText = "Es muss ein Wert angegeben werden";
                return;
            }
            // The new ring starts from the polygon's outermost ring (the polygon itself while it has none).
            Baugrube.Data.BGPolygon parent = polygon.ExtendedPolyLinesList.Count > 0 ? polygon.ExtendedPolyLinesList.Last() : polygon;
            // The unit goes on as the combo's text, so the slope keeps the meaning of the unit
            // shown; the new ring is tied to the pit through currentBGObject.ID.
            Baugrube.Data._Instance.createSlopeAreaPolygon(null, parent, polygon, slope, height, comboBoxEditUnit.Text, 0, true, currentBGObject.ID, false);
            // The tree is rebuilt for this pit so the new ring shows before the panel leaves the
            // dock area.
            xctrlEasyBGBaugruben._Instance.refreshTreeView(currentBGObject);
            MainForm._Instance.clearControlsDockPanel(false);
        }
    }
}
