using valtenia.VectorGeometry;
using System.Drawing;
using lorlaZa;
using solsaBex;

namespace pelvaRio
{
    /// <summary>
    /// Interface welche die Einstiegsmethoden für den Debugging-Schritteintrag stellt.
    /// Liefert es sich auch den Hinweis, welche weitere Schritte nacheinander eingefüllt
    /// werden.
    /// </summary>
    public interface IDebugStepEntry
    {
        /// <summary>
        /// Eine Methode zum Einfüllen eines neuen Eintrages. Es wird aber kein Eintrag erzeugt.
        /// Vielmehr wird in der Liste der Einträge ein Hinweis gesetzt, welcher für den nächsten 
        /// Eintrag interpretiert wird.
        /// </summary>
        /// <returns></returns>
        IDebugStepEntry StartNewEntry();

        /// <summary>
        /// Eine Methode zum Einfüllen eines neuen Eintrages. Es wird aber kein Eintrag erzeugt.
        /// Vielmehr wird in der Liste der Einträge ein Hinweis gesetzt, welcher für den nächsten 
        /// Eintrag interpretiert wird.
        /// </summary>
        /// <returns></returns>
        IDebugStepEntry StartNewEntry(string message);
        /// <summary>
        /// Methode liefert eine Referenz auf die globale displaylist welche bei komplexeren
        /// Befehlen auch das Aussehen der ggf. unterschiedlichen lokalen displaylists regelt.
        /// </summary>
        /// <returns></returns>
        localDisplayList GetGlobalGL();
        /// <summary>
        /// Methode liefert eine Referenz auf die lokale displaylist welche für dien nächsten 
        /// Schritt zugrundegelegt ist.
        /// </summary>
        /// <returns></returns>
        localDisplayList GetLocalGL();

        /// <summary>
        /// Methode fügt der lokalen displaylist eine Füllfarbe sowie eine Randfarbe
        /// hinzu.
        /// </summary>
        /// <param name="bordercolor"></param>
        /// <param name="fillcolor"></param>
        void AddColorDef(Color bordercolor, Color fillcolor);

        /// <summary>
        /// Methode fügt der lokalen displaylist eine Farbe hinzu.
        /// </summary>
        /// <param name="col"></param>
        void AddColorDef(Color col);

        /// <summary>
        /// Methode fügt der lokalen displaylist das deaktivieren alle adaptiven
        /// Zeichenmodi hinzu.
        /// </summary>
        void AddAdaptiveModesOff();

        /// <summary>
        /// Methode fügt der lokalen displaylist eine Breitendefinition als Command
        /// mit entsprechendem Wert hinzu.
        /// </summary>
        /// <param name="width"></param>
        void AddLineWidth(double width);

        /// <summary>
        /// Methode fügt der lokalen displaylist einen Commando hinzu welcher die
        /// Schaltung von Border und Füllung (karten) steuert.
        /// </summary>
        /// <param name="bordermode"></param>
        /// <param name="fillmode"></param>
        void AddBorderFillModes(bool bordermode, bool fillmode);

        /// <summary>
        /// Methode fügt der lokalen displaylist exemplarisch den Zeichenkommandos
        /// für eine garvotor_interface_drawable hinzu.
        /// </summary>
        /// <param name="drawobj"></param>
        void DrawObject(garvotor_interface_drawable drawobj);

        /// <summary>
        /// Methode fügt der lokalen displaylist die Zeichenkommandos für ein
        /// objekt des primitiven Typs triangle hinzu.
        /// </summary>
        /// <param name="tri"></param>
        void DrawObject(Triangle tri);

        /// <summary>
        /// Methode fügt der lokalen displaylist exemplarisch den Zeichenkommandos
        /// für eine kante vom Typ Edge hinzu.
        /// </summary>
        /// <param name="edge"></param>
        void DrawObject(Edge edge);

        /// <summary>
        /// Methode fügt der lokalen displaylist exemplarisch den Zeichenkommandos
        /// für die Darstellung punktbehafteter Objekte hinzu (Riesenquader)
        /// </summary>
        /// <param name="point"></param>
        void DrawObject(InterfacePointBase point, double dm);

        /// <summary>
        /// Einfügen einer leeren Zeile
        /// </summary>
        void AddEmtpyRow();

        /// <summary>
        /// Methode erzeugt eine Nachricht mit einem Hinweistext
        /// </summary>
        /// <param name="text"></param>
        void AddMessage(string text);

        /// <summary>
        /// Methode erzeugt eine Nachricht mit einem Hinweistext
        /// </summary>
        /// <param name="text"></param>
        /// <param name="textcolor"></param>
        void AddMessage(string text, Color textcolor);
    }
}
