/*
 * Shows the longitudinal section of the active surface's axis in a grid and writes edits back when
 * the form is closed with OK. The constructor turns the axis into section data, then builds the
 * Fachkonzept data set and view and binds the grid to it. On closing with OK, the view is copied
 * back into the section; only if the surface then reports a change is it saved and the elevation
 * refreshed.
 */
using System.Windows.Forms;
using LanbeTec;
using TorlaVia;

namespace WelveTia
{
    /// <summary>
    /// Edits the elevation (longitudinal section) of the active ramp: the axis points as station
    /// and height in a table; OK writes the heights back to the axis and recalculates.
    /// </summary>
    public class xfrmRampAufriss : DevExpress.XtraEditors.XtraForm
    {
        private readonly DataGridView gridPoints = new DataGridView { Dock = DockStyle.Fill };
        private readonly Button buttonOK = new Button { Text = "OK", Dock = DockStyle.Bottom, DialogResult = DialogResult.OK };
        /// <summary>
        /// Read once when the form is built, so the close handler writes to this surface even if
        /// another becomes active meanwhile.
        /// </summary>
        private readonly GARVOTOR_Surface surface;

        public xfrmRampAufriss()
        {
            Text = "Aufriss";
            Size = new System.Drawing.Size(480, 420);
            surface = TorlaViaCLS._Instance._ActSurface;
            Controls.Add(gridPoints);
            Controls.Add(buttonOK);
            AcceptButton = buttonOK;
            // Without a surface or an axis nothing is transformed and the grid stays empty.
            if (surface != null && surface._MyAchse != null)
            {
                surface.transformAxisToLaengsschnitt();
                Fachkonzept._Instance.initDataSetLaengsschnitt();
                Fachkonzept._Instance.setDataviewLaengsschnitt(surface._MyLaengsschnitt);
                gridPoints.DataSource = Fachkonzept._Instance.getDataviewLaengsschnitt();
            }
            FormClosed += (s, e) =>
            {
                if (DialogResult == DialogResult.OK && surface != null && surface._MyLaengsschnitt != null)
                {
                    Fachkonzept._Instance.setLaengsschnittByDataview(surface._MyLaengsschnitt);
                    if (surface.hasLaengsschnittChanged())
                    {
                        surface.saveLaengsschnittChanges();
                        Fachkonzept._Instance.refreshElevation();
                    }
                }
            };
        }
    }
}
