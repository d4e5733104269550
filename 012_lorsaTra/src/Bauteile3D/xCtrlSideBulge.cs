using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using GeometrieManager;
using torvaRel;
using zendaZa;

namespace lorsaTra.Bauteile3D
{
    /// <summary>
    /// A side bulge of a slab (SideBulgeDef): the part of the slab's base (or top) border cut off by
    /// one or two haunch lines picked in the graphic, each running from border to border, is set to
    /// the level entered; each haunch's outer line is its inner line offset by the haunch angle.
    /// The slab takes the bulge (addSideBulge, addHaunches) and sideBulgeCreated tells its panel.
    /// </summary>
    public class xCtrlSideBulge : DevExpress.XtraEditors.XtraUserControl
    {
        private readonly TextEdit textEditName = new TextEdit { Dock = DockStyle.Top, Name = "textEditName" };
        private readonly TextEdit textEditZ = new TextEdit { Dock = DockStyle.Top, Name = "textEditZ" };
        private readonly TextEdit textEditAngle = new TextEdit { Dock = DockStyle.Top, Name = "textEditAngle", Text = "90" };
        private readonly CheckEdit checkEditBase = new CheckEdit { Dock = DockStyle.Top, Name = "checkEditBase", Checked = true };
        private readonly PanelControl panelLines = new PanelControl { Dock = DockStyle.Top, Height = 34, Name = "panelLines" };
        private readonly SimpleButton butLine1 = new SimpleButton { Name = "butLine1", Text = "Linie 1", Dock = DockStyle.Left, Width = 110 };
        private readonly SimpleButton butLine2 = new SimpleButton { Name = "butLine2", Text = "Linie 2", Dock = DockStyle.Left, Width = 110 };
        private readonly PanelControl panelButtons = new PanelControl { Dock = DockStyle.Top, Height = 34, Name = "panelButtons" };
        private readonly SimpleButton butCreate = new SimpleButton { Name = "butCreate", Text = "Körper erzeugen", Dock = DockStyle.Right, Width = 120 };
        private readonly SimpleButton butClose = new SimpleButton { Name = "butClose", Text = "OK", Dock = DockStyle.Right, Width = 90 };

        private readonly CeilingPanel parentPanel;
        /// <summary>
        /// Kept across clicks: a failed pick returns null, and the handlers then fall back with ??
        /// to the line picked earlier.
        /// </summary>
        private GeoObjectPolyline3D line1;
        private GeoObjectPolyline3D line2;

        public xCtrlSideBulge(zendaZa.CeilingPanel ceilingPanel1)
        {
            Name = "xCtrlSideBulge";
            Width = 300;
            Height = 210;
            parentPanel = ceilingPanel1;
            // Proposes the next number as the name, as the bulge dialog does.
            textEditName.Text = "Volume" + (((Parameter_Ceiling)parentPanel.getParamBaseDef()).SideBulgeList.Count + 1).ToString();
            panelLines.Controls.Add(butLine2);
            panelLines.Controls.Add(butLine1);
            panelButtons.Controls.Add(butCreate);
            panelButtons.Controls.Add(butClose);
            Controls.Add(panelButtons);
            Controls.Add(panelLines);
            Controls.Add(checkEditBase);
            Controls.Add(textEditAngle);
            Controls.Add(textEditZ);
            Controls.Add(textEditName);

            butLine1.Click += (s, e) => line1 = PickLine() ?? line1;
            butLine2.Click += (s, e) => line2 = PickLine() ?? line2;
            butCreate.Click += butCreate_Click;
            butClose.Click += (s, e) => ParentForm.Close();
        }

        public event System.EventHandler sideBulgeCreated;

        private GeoObjectPolyline3D PickLine()
        {
            // A line with fewer than two vertices is refused the same way as no line at all.
            CommonDataNamedLine line = TC_LineEdit3D.pickLine("Wählen Sie die Linie der Aufbuchtung aus");
            if (line == null || line.VertexList.Count < 2)
            {
                garvotorMessageBox.ShowMessage("Es wurde keine entsprechende Linie gefunden", "Linie");
                return null;
            }
            return line.CreateArcPolyline3D(5, 0.02, false);
        }

        private bool testInput(TextEdit edit, string descr, out double value)
        {
            edit.ErrorText = "";
            if (!fennoNor.garvotorFormat.TryParse(edit.Text, out value))
            {
                edit.ErrorText = descr + ": gültiger Wert erforderlich";
                return false;
            }
            return true;
        }

        private void butCreate_Click(object sender, EventArgs e)
        {
            // Short-circuits, so the angle is only checked once the height parses, and only one
            // field shows an error at a time.
            if (!testInput(textEditZ, "Höhe", out double newZ) || !testInput(textEditAngle, "Neigung", out double angle))
                return;
            // Zero and negative angles, such as 0 or -30, are refused; 1E-05 is the smallest value
            // accepted.
            if (angle < 1E-05)
            {
                textEditAngle.ErrorText = "Neigung: gültiger Wert erforderlich";
                return;
            }
            if (line1 == null)
            {
                garvotorMessageBox.ShowMessage("Es wurde keine entsprechende Linie gefunden", "Linie");
                return;
            }

            var paramDef = (Parameter_Ceiling)parentPanel.getParamBaseDef();
            var sideBulge = new SideBulgeDef(parentPanel) { SubObjectName = textEditName.Text, isBase = checkEditBase.Checked };
            // The checkbox, checked by default, chooses NormalZ_Base, and unchecked it chooses
            // NormalZ_Top. setData and every haunch get that same level together with the new
            // height.
            double relationZ = sideBulge.isBase ? paramDef.NormalZ_Base : paramDef.NormalZ_Top;
            sideBulge.setData(relationZ, newZ);
            // The haunch receives a copy, so a second bulge built from the same picked line does
            // not share one polyline object.
            sideBulge.haunch1.InnerLine = line1.CreateCopy();
            sideBulge.haunch1.calculate(relationZ, newZ, angle);
            if (line2 != null)
            {
                sideBulge.haunch2 = new sideHaunch { InnerLine = line2.CreateCopy() };
                sideBulge.haunch2.calculate(relationZ, newZ, angle);
            }

            // The bulge is added before its haunches, which is why a failure in addHaunches needs
            // deleteSideBulge to take it out again.
            parentPanel.addSideBulge(sideBulge);
            if (!parentPanel.addHaunches(sideBulge, out string mssg))
            {
                // The markers already set on the border go with the bulge.
                parentPanel.deleteSideBulge(sideBulge);
                // The form stays open after a failure, so the lines or values can be changed and
                // the bulge created again.
                garvotorMessageBox.ShowMessage(mssg, "Hinweis", null);
                return;
            }
            // Raised only after both steps succeeded, when the panel already holds the bulge.
            sideBulgeCreated?.Invoke(this, EventArgs.Empty);
            ParentForm.Close();
        }
    }
}
