/*
 * Exposes the state that a pipe report printer shares: the quantity tool, the date, the page title
 * and counter, the current Root.Reports page, vertical drawing positions and the pipe being
 * printed.
 */
using Root.Reports;

namespace WeldeLin
{
    public interface isl_interface_printPipeReport
    {

        // Masse zum drucken.
        printPipeQuantityTool MassesTool { get; }

        // Alle allgemeine Gegebenheiten des Protokolles.

        string Datum { get; set; }
        string PageTitle { get; set; }
        int PageCounter { get; set; }

        #region Zeichenvariablen.

        #region Seite, Header, etc. und Bezugssystem-Graphik und Text.

        Page Page { get; set  ; }

        /// <summary>
        /// These properties hold vertical positions for the running text, the table and the sketch.
        /// </summary>
        double RY { get; set; }
        double RYTab { get; set; }
        double RYSkizze { get; set; }

        double FirstRowY { get; set; }
        double LastRowY { get; set; }

        #endregion
        /// <summary>
        /// ActPipe has no setter here, so only the implementation decides which pipe is current.
        /// </summary>
        GarvotorHaltung ActPipe { get; }

        #endregion
    }

}
