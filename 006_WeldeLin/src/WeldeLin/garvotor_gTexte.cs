using System.Collections.Generic;

namespace WeldeLin
{
    /// <summary>
    /// Text store that gives a text by its key; the table is not part of the project. Its only
    /// callers (userFormulaTools) compare a user variable's name with the text of a key, so the
    /// keys they name give the variable names the pipes and connections define; any other key is
    /// given itself.
    /// </summary>
    public static class garvotor_gTexte
    {
        private static readonly Dictionary<string, string> texts = new Dictionary<string, string>
        {
            { "textAuflPressure", "auflagerstaerke" }, { "textHaltLaenge", "haltungslaenge" }, { "textGrabenbreite", "grabenbreite" },
            { "textRohrlänge2D", "rohrlaenge2D" }, { "textRohrlänge3D", "rohrlaenge3D" }, { "textInnenDurchmesser", "rohrbreite" },
            { "textWallSohle", "wandstaerkeSohle" }, { "textWandSchachtStart", "wandstaerkeStartSchacht" }, { "textWandSchachtEnd", "wandstaerkeEndSchacht" },
            { "textInnDurchSchachtStart", "durchmesserStartSchacht" }, { "textInnDurchSchachtEnd", "durchmesserEndSchacht" },
            { "textArbraumBreiteStart", "arbeitsraumStartSchacht" }, { "textArbraumBreiteEnd", "arbeitsraumEndSchacht" },
            { "textLeitungszoneHöhe", "hoeheLeitungszone" }, { "textGrabenlaenege", "grabenlaenge" }, { "textRohrlaenge3dGraben", "rohrlaenge3DGraben" },
            { "textAnzAnschl", "anzahl_Anschluesse" }, { "textHohlProf", "rohrlaengeGem" }, { "textlaengeAbschnitt2DPrivat", "rohrlaenge2Dpri" },
            { "textlaengeAbschnitt2DOeff", "rohrlaenge2Dpub" }, { "textlaengeAbschnitt3DPrivat", "rohrlaenge3Dpri" }, { "textlaengeAbschnitt3DOeff", "rohrlaenge3Dpub" },
            { "textWandHaltung", "wandstaerkeHaltung" }, { "textInnenDurchmesserHalt", "rohrbreiteHaltung" }, { "textAppZusLeitf", "tiefeEndSchacht" },
            { "textKnickAnz", "anzahlKnicke" }
        };

        public static string GetText(params object[] args)
        {
            string key = args.Length > 0 ? System.Convert.ToString(args[0]) : string.Empty;
            return texts.TryGetValue(key, out string text) ? text : key;
        }
    }
}
