/*
 * Looks up shaft components (rings, foot support rings, panels, cones, covers and base parts) in
 * the table dtSchachtbauteile, which must be filled before any call, by building DataTable.Select
 * filter strings from the requested sizes. A matching row is turned into a part object through
 * GARVOTOR_Schachtbauteil.GetParametersFromRow. Single-part lookups return null when nothing
 * matches, and all of them except the foot support ring lookup also set a German message in an out
 * string. The methods share only the table, so they can be called in any order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid;
using DevExpress.XtraVerticalGrid;
using System.Windows.Forms;
using DevExpress.XtraVerticalGrid.Rows;
using DevExpress.XtraTreeList;
using DevExpress.Tile;
using System.Data;
using System.Data.OleDb;
using fennoNor;
namespace WeldeLin
{
    public partial class WeldeLin : lorlaZa.graphicInteractivePropertyDataBase
    {
        /// <summary>
        /// Sucht aus den übergebenen Größen einen Ring und liefert diesen zurück.
        /// </summary>
        /// <param name="height">Zu suchende Höhe</param>
        /// <param name="diameter">Zu suchender Durchmesser</param>
        /// <param name="MessgText">Fehlermeldung, sobald Ring nicht gefunden wird.</param>
        public GARVOTOR_Schachtbauteil GetRing(out string MessgText, double height, double diameter)
        {
            GARVOTOR_Schachtbauteil retGARVOTORSchachtBauteil = null;
            MessgText = "";
            // Picks shaft rings whose durchmesser equals the diameter exactly and whose height is
            // strictly greater than the requested height. For example, height 0.5 and diameter 1.0
            // give "STYPE='Schachtring' and durchmesser=1 and height>0.5". Replace turns a decimal
            // comma from the current culture into the dot the filter syntax needs.
            string s = "STYPE='Schachtring' and durchmesser=" + diameter.ToString().Replace(",", ".") + " and height>" + 
                height.ToString().Replace(",", ".");

            // No sort expression is given, so which matching ring comes first depends on the
            // table's own row order.
            DataRow[] foundRows = dtSchachtbauteile.Select(s);

            // Only the first match is used; any further matching rows are ignored.
            if (foundRows.Length > 0)
                retGARVOTORSchachtBauteil = new GARVOTOR_Schachtbauteil(GARVOTOR_Schachtbauteil.GetParametersFromRow(IslSchachtbauteilTyp.Schachtring, foundRows[0]));
            else
                MessgText = "Schachtring mit Durchmesser: " + diameter.ToString() + " wurde nicht gefunden.";

            return retGARVOTORSchachtBauteil;
        }

        /// <summary>
        /// Sucht in Abhängigkeit vom Durchmesser nach einem Fußauflagerring passend zum Schachtring. 
        /// Wenn kein Ring gefunden wird, wird eine null referenz zurückgegeben.
        /// </summary>
        /// <param name="diameter">Durchmesser des Schachtes</param>
        /// <returns>GARVOTOR_Schachtbauteil</returns>
        public GARVOTOR_Schachtbauteil getFussAuflagerRing(double diameter)
        {
            GARVOTOR_Schachtbauteil retGARVOTORSchachtBauteil = null;

            // The '*' wildcards match "Fuß" anywhere in STYPE. The diameter must match exactly and
            // ecode is compared as the text '1'.
            string s = "STYPE like '*Fuß*' and durchmesser=" + diameter.ToString().Replace(",", ".") + " and ecode='1'";

            DataRow[] foundRows = dtSchachtbauteile.Select(s);

            if (foundRows.Length > 0)
                retGARVOTORSchachtBauteil = new GARVOTOR_Schachtbauteil(GARVOTOR_Schachtbauteil.GetParametersFromRow(IslSchachtbauteilTyp.Schachtring, foundRows[0]));

            // Null means no match; unlike the other lookups, no message explains why, so callers
            // must test for null themselves.
            return retGARVOTORSchachtBauteil;
        }


        /// <summary>
        /// Sucht das übergebene Schachtbauteil aus den vorhandenen Produktkatalogen unter dem übergebenen Durchmesser.
        /// </summary>
        /// <param name="typ">Ausgewähltes Schachbauteil</param>
        /// <param name="messgText">Fehlermeldung, sobald Schachtbauteil nicht gefunden wird</param>
        /// <param name="durchmesser">Zu suchender Durchmesser</param>
        /// <returns>Gesuchtes Schachbauteil</returns>
        public GARVOTOR_Schachtbauteil GetPanel(IslSchachtbauteilTyp typ, out string messgText, double durchmesser)
        {
            GARVOTOR_Schachtbauteil retSchachtBauteiltyp = null;
            messgText = "";
            // The component type is inserted as its ToString text and used as a prefix, and the
            // diameter must be strictly greater. For example, Schachtring and 1.2 give "STYPE LIKE
            // 'Schachtring%' and durchmesser>1.2".
            string s = string.Format("STYPE LIKE '{0}%' and durchmesser>", typ) + durchmesser.ToString().Replace(",", ".");

            DataRow[] foundRows = dtSchachtbauteile.Select(s);

            if (foundRows.Length > 0)
            {
                retSchachtBauteiltyp = new GARVOTOR_Schachtbauteil(GARVOTOR_Schachtbauteil.GetParametersFromRow(typ, foundRows[0]));
            }
            else
            {
                messgText = string.Format("{0} Ring mit Durchmesser: {1} wurde nicht gefunden.", typ, durchmesser);
            }
            return retSchachtBauteiltyp;
        }

        /// <summary>
        /// Sucht einen Schachtkonus oder Schachtkegel aus den Produktkatalogen heraus.
        /// </summary>
        /// <param name="MessgText">Messagetext bei Fehlermeldungen</param>
        /// <param name="durchmDeckel">Runddurchmesser in m</param>
        /// <param name="durchmesser">Maximaler Runddurchmesser des Schachts in m</param>
        /// <returns>das gefundene Schachtbauteil in GARVOTOR_Schachtbauteil</returns>
        public GARVOTOR_Schachtbauteil GetKonus(out string MessgText, double durchmesser, double durchmDeckel, konusTyp locKonusTyp)
        {
            GARVOTOR_Schachtbauteil retSchachtBauteiltyp = null;
            MessgText = "";
            // Cones qualify when their bottom diameter exceeds the shaft diameter and their top
            // opening is at most the cover diameter.
            string s = "STYPE='Schachtkonus' and durchmesser>" + durchmesser.ToString().Replace(",", ".") + " and durchmesser_oben <= " + durchmDeckel.ToString().Replace(",", ".");

            // The rows are sorted ascending by durchmesser, so foundRows[0] is the cone with the
            // smallest qualifying bottom diameter.
            DataRow[] foundRows = dtSchachtbauteile.Select(s, "durchmesser");

            int itmp = 0;
            bool bGefunden = false;
            List<double> slhTmp = new List<double>();
            double dTmp = 0d;

            if (foundRows.Length > 0)
            {
                int iTmpGef = 0;
                // Collects the heights in sH. A row whose sH does not parse adds nothing to
                // slhTmp.
                foreach (DataRow dr in foundRows)
                {
                    if (double.TryParse(foundRows[iTmpGef]["sH"].ToString(), out dTmp))
                        slhTmp.Add(dTmp);
                    iTmpGef++;
                }

                // Height bands: mini is above 0.2 up to 0.4, normal is above 0.4 up to 0.7, and
                // hoch is above 0.7 up to 1.0. With heights 0.3 and 0.6 and type normal, the loop
                // skips 0.3 and stops at 0.6, so itmp = 1 and bGefunden is true.
                switch (locKonusTyp)
                {
                    case konusTyp.mini:
                        foreach (double konusH in slhTmp)
                        {
                            if (konusH > 0.2 && konusH <= 0.4)
                            {
                                bGefunden = true;
                                break;
                            }
                            itmp += 1;
                        }
                        break;
                    case konusTyp.normal:
                        foreach (double konusH in slhTmp)
                        {
                            if (konusH > 0.4 && konusH <= 0.7)
                            {
                                bGefunden = true;
                                break;
                            }
                            itmp += 1;
                        }
                        break;
                    case konusTyp.hoch:
                        foreach (double konusH in slhTmp)
                        {
                            if (konusH > 0.7 && konusH <= 1.0)
                            {
                                bGefunden = true;
                                break;
                            }
                            itmp += 1;
                        }
                        break;
                    // Any other konusTyp leaves bGefunden false, so the method takes the not-found
                    // branch below.
                    default:
                        break;
                }

                // Returns straight away when no height falls into the requested band; the message
                // names the requested cone type.
                if (!bGefunden)
                {
                    MessgText = "In der Produktdatenbank konnte kein Matching-Konus zu der gewünschten Höhe gefunden werden: " + locKonusTyp.ToString() + ".";
                    return null;
                }

                // The part's parameters come from the first row. Only Durchmesser_oben is then
                // overwritten from the row at position itmp, which is 1 in the example above.
                retSchachtBauteiltyp = new GARVOTOR_Schachtbauteil(GARVOTOR_Schachtbauteil.GetParametersFromRow(IslSchachtbauteilTyp.Schachtkonus, foundRows[0]));
                // If that row's durchmesser_oben does not parse, the value taken from the first
                // row stays.
                if (double.TryParse(foundRows[itmp]["durchmesser_oben"].ToString(), out dTmp))
                    retSchachtBauteiltyp.Durchmesser_oben = dTmp;
            }
            else
            {
                MessgText = "In der Produktdatenbank konnte kein Matching-Konus zu dem gewünschten Schachtdurchmesser  gefunden werden.";
            }

            return retSchachtBauteiltyp;
        }

        /// <summary>
        /// Erstellt eine GARVOTOR_SchachtBauteil-Liste Bauteil-Liste aus den Produktkatalogen.
        /// </summary>
        /// <param name="MessgText">Messagetext bei Fehlermeldungen</param>
        /// <param name="durchmDeckel">Runddurchmesser in m gewünschtes Bauteil-Liste</param>
        /// <param name="durchmesser">Maximaler Runddurchmesser des Schachts in m</param>
        /// <returns>das gefundene Schachtbauteil in GarvotorSchachtBauteil-Liste</returns>
        public List<GARVOTOR_Schachtbauteil> GetAllConesSorted(out string MessgText, double durchmesser, double durchmDeckel)
        {
            List<GARVOTOR_Schachtbauteil> retConeList = new List<GARVOTOR_Schachtbauteil>();
            GARVOTOR_Schachtbauteil coneBauteil = null;
            MessgText = "";
            // Uses the same selection as GetKonus, but without any height band.
            string s = "STYPE='Schachtkonus' and durchmesser>" + durchmesser.ToString().Replace(",", ".") + " and durchmesser_oben <= " + durchmDeckel.ToString().Replace(",", ".");
            // The sort by durchmesser fixes the order of the returned list, smallest bottom
            // diameter first.
            DataRow[] foundRows = dtSchachtbauteile.Select(s, "durchmesser");

            int itmp = 0;
            List<double> slhTmp = new List<double>();
            double dTmp = 0d;

            if (foundRows.Length > 0)
            {
                // itmp advances in step with the loop, so foundRows[itmp] is the current row kt.
                // Rows whose sH does not parse are left out of the result.
                foreach (DataRow kt in foundRows)
                {
                    if (double.TryParse(foundRows[itmp]["sH"].ToString(), out dTmp))
                    {
                        coneBauteil = new GARVOTOR_Schachtbauteil(GARVOTOR_Schachtbauteil.GetParametersFromRow(IslSchachtbauteilTyp.Schachtkonus, foundRows[itmp]));
                        // Each cone's top diameter is set to the requested cover diameter rather
                        // than the catalogue value.
                        coneBauteil.Durchmesser_oben = durchmDeckel;
                        retConeList.Add(coneBauteil);
                    }
                    itmp += 1;
                }
            }
            // With no match, the method returns an empty list and MessgText stays empty, so
            // callers must check Count.
            return retConeList;
        }

        /// <summary>
        /// Sucht aus den Produktkatalogen eine Abdeckung aufgrund der übergebenen Größen.
        /// </summary>
        /// <param name="manHoleDiamater">Durchmesser des Lochs</param>
        /// <param name="MessgText">Messagetext bei Fehlermeldungen</param>
        /// <returns>Gefundene Schachtabdeckung</returns>
        public GARVOTOR_Schachtbauteil GetManholeCover(double manHoleDiamater, out string MessgText)
        {
            GARVOTOR_Schachtbauteil retSchachtBauteiltyp = null;
            MessgText = "";
            // Loads every cover and filters them in code, because the match is made on the parsed
            // sH value.
            string s = "STYPE='Schachtabdeckung'";
            DataRow[] foundRows = dtSchachtbauteile.Select(s);

            if (foundRows.Length > 0)
            {
                DataRow gefZeile = null;
                double dTmp = 0d;
                foreach (DataRow kt in foundRows)
                {
                    // Uses exact double equality between sH and the hole diameter. For example, a
                    // row with 0.6 matches only a caller value that is exactly the same double,
                    // and the first such row wins.
                    if (double.TryParse(kt["sH"].ToString(), out dTmp) &&
                        dTmp == manHoleDiamater)
                    {
                        gefZeile = kt;
                        break;
                    }
                }
                if (gefZeile != null)
                {
                    retSchachtBauteiltyp = new GARVOTOR_Schachtbauteil(GARVOTOR_Schachtbauteil.GetParametersFromRow(IslSchachtbauteilTyp.Schachtabdeckung, gefZeile));
                }
                else
                    MessgText = "Keine Abdeckung mit  dem Loch " + fennoNor.garvotorFormat.format(manHoleDiamater, 3) + "m gefunden.";
            }
            else
            {
                // A different message separates an empty cover catalogue from a missing size.
                MessgText = "Keine Abdeckung in den Produktkatalogen enthalten.";
            }
            return retSchachtBauteiltyp;
        }

        /// <summary>
        /// Sucht aus den Produktkatalogen ein Schachtunterteil aufgrund der übergebenen Größen.
        /// </summary>
        /// <param name="pipeDiameter">Innendurchmesser der Schachtbodenausklinkung</param>
        /// <param name="manHoleDiamater">Durchmesser des zugehörigen Schachtdeckels</param>
        /// <param name="channelType">Typ des Schachts</param>
        /// <param name="MessgText">Messagetext bei Fehlermeldungen</param>
        /// <returns>Gefundene Schachtunterteil</returns>
        public GARVOTOR_SchachtUnterteil GetBasePart(double pipeDiameter, double manHoleDiamater, string channelType, out string MessgText)
        {
            GARVOTOR_SchachtUnterteil retSchachtBauteiltyp = null;
            MessgText = "";
            // The diameter must equal the manhole diameter, and the STYP column (not STYPE) must
            // end with the pipe diameter text. For example, pipe 0.3 and manhole 1 give "...
            // durchmesser=1 and STYP like '%0.3'".
            string s = "STYPE='Schachtunterteil' and durchmesser=" + manHoleDiamater.ToString().Replace(",", ".") +
                " and STYP like '%" + pipeDiameter.ToString().Replace(",", ".") + "'";

            DataRow[] foundRows = dtSchachtbauteile.Select(s);

            if (foundRows.Length > 0)
            {
                // Builds the derived GARVOTOR_SchachtUnterteil from the same parameter set as the
                // plain components, using the first matching row.
                retSchachtBauteiltyp = new GARVOTOR_SchachtUnterteil(GARVOTOR_Schachtbauteil.GetParametersFromRow(IslSchachtbauteilTyp.Schachtunterteil, foundRows[0]));
            }
            else
            {
                // The manhole diameter is shown with two decimals in the current culture's number
                // format, while the pipe diameter is shown unformatted.
                MessgText = "Kein Schachtunterteil mit dem Rohrdurchmesser: " + pipeDiameter.ToString() +
                    " m und einem Durchmesser: " + string.Format("{0:N2}", manHoleDiamater) +" m in den Produktkatalogen gefunden.";
            }
            return retSchachtBauteiltyp;
        }
    }
}
