using System.Drawing;
using DevExpress.Utils;
using DevExpress.XtraBars.Ribbon;

namespace lorsaTra;

public static class SuperToolTipConfiguration
{
    private static readonly int DefaultInitialDelay = 1500;

    /// <summary>
    /// Does nothing when controller is null, so callers need not check it first.
    /// </summary>
    public static void ConfigureController(ToolTipController controller)
    {
        if (controller is null)
        {
            return;
        }

        // Delay in milliseconds, 1500, before the tooltip first appears.
        controller.InitialDelay          = DefaultInitialDelay; // Wartezeit bis Tooltip erscheint
        controller.KeepWhileHovered      = true;                // Tooltip bleibt, solange der Cursor darüber ist
        // Keeps the tooltip visible for 5000 ms once the cursor has left.
        controller.AutoPopDelay          = 5000;                // 5 Sekunden anzeigen, falls man nicht mehr hovert
        controller.ReshowDelay           = 100;                 // Verzögerung bis erneutes Anzeigen

        controller.Appearance.BackColor  = Color.FromArgb(255, 0, 0); // knalliges rot
        controller.Appearance.BorderColor = Color.FromArgb(0, 0, 128); // dunkelblauer Rand
    }

    public static void ApplyToRibbon(RibbonControl ribbon)
    {
        // Covers both a null ribbon and a ribbon without its own controller.
        if (ribbon?.ToolTipController is null)
        {
            return;
        }
        ConfigureController(ribbon.ToolTipController);
    }
}
