using System;
using System.Windows.Forms;
using GraphicManager_TORBEDEX;

namespace EQPPLT
{
    /// <summary>
    /// Settings dialog of the cross-section print; it receives the plot data and the print options
    /// of the preview (the same objects, not copies).
    /// </summary>
    public class FormSettings : Form
    {
        public PlotDataIF PD = null;
        public PrintPreviewForm.PrintOptionsData GlobalPrintOptions = null;

        public FormSettings()
        {
            Text = "Einstellungen";
            StartPosition = FormStartPosition.CenterParent;
        }
    }
}
