/*
 * Checks the project's coordinate system, reports it, and starts an assistant dialog when the
 * system is missing or does not match where the user is drawing. TestCoordSystem is the entry
 * point. It reads the project site data and asks HasRegularCoordSystem whether the system fits the
 * current screen extents. If the user agrees, it calls StartAssistent, which analyses the project
 * and passes its two messages to OpenDialog. OpenDialog shows the assistant control modally, using
 * the screen extents taken at that moment. When showMessage is set, a final summary is shown, and
 * for UTM projects that summary is a stretching value.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using WelvaNix;
using zendaZa;
using fenreNo;
using fennoNor;
using GeometrieManager;
using bridaVik.DataStructures;
using gardeZo.Interactive;
using gardeZo;
using bridaVik;

namespace lorsaTra

{
    public static class garvotor_CoordSysAssistentUI
    {
        public static void TestCoordSystem(bool showMessage)
        {
            ProjectSiteData ndc = Projekt._Instance._Projektinformationen._ProjektBaustelleInformationen;
            string msg = "Das Projekt hat das Koordinatensystem:" + Environment.NewLine +
                         "Mode: " + ndc._CoordinateSystemDescription + System.Environment.NewLine;
            // Stripe and both offsets are added only when they are greater than zero, so a zero or
            // negative value leaves its line out.
            if (ndc._CoordinateStripe > 0) msg += Environment.NewLine + "Dreistreifen Meridian: " + ndc._CoordinateStripe.ToString();
            if (ndc.OffsetRechts > 0) msg += Environment.NewLine + "Offset Right: " + ndc.OffsetRechts.ToString();
            if (ndc.OffsetHoch > 0) msg += Environment.NewLine + "Offset Height: " + ndc.OffsetHoch.ToString();

            // Outside assistant mode the summary is shown and nothing is checked or changed.
            if (!(Projekt._isCoordAssistant))
            {
                DialogResult res = garvotorMessageBox.ShowMessage(msg, "Koordinatensystemvorlage", null);
                return;
            }

            // The prompt for a missing system appears only when CheckCoordExtends fails. If that
            // check fails but a system exists, the code falls through to the regularity check.
            if (!Garvotor_coordSysAssistent.CheckCoordExtends())
            {
                if (!ndc.HasCoordinateSystem())
                {
                    DialogResult res = garvotorMessageBox.ShowMessage("Sie haben noch kein Koordinatensystem in diesem Projekt gesetzt." + Environment.NewLine +
                                    "Möchten Sie dies nun tun?", "Koordinatensystem-Assistent", new DialogResult[] { DialogResult.Yes, DialogResult.Cancel },
                                    IconTypes.Warnung, new DynamicLocalizer(Localizer.Active) { [StringId.XtraMessageBoxYesButtonText] = "Ja", [StringId.XtraMessageBoxCancelButtonText] = "Nein" });
                    // The Cancel button is labelled "Nein", so answering no ends here. Answering
                    // yes opens the assistant marked as unassigned and skips everything after it,
                    // including the summary.
                    if (res == DialogResult.Cancel) return;
                    OpenDialog("Koordinatensystem noch nicht zugewiesen", msg, false, false);
                    return;
                }

            }
            string mss;
            if (!HasRegularCoordSystem(out mss))
            {
                DialogResult res = garvotorMessageBox.ShowMessage(mss, "Koordinatensystem", new DialogResult[] { DialogResult.Yes,DialogResult.No},
                                    IconTypes.Information, new DynamicLocalizer(Localizer.Active) { [StringId.XtraMessageBoxYesButtonText] = "Ja", [StringId.XtraMessageBoxNoButtonText] = "Ja, neu zuordnen?" });
                // The No button is relabelled, so any result other than No starts the assistant.
                // In both cases execution goes on to the summary.
                if (res != DialogResult.No) StartAssistent();
                
            }
            if (showMessage)
            {
                if (Projekt._Instance._Projektinformationen._ProjektBaustelleInformationen._CoordinateSystemEnum == coordSystem.UTM_System)
                {
                    //für ETRS zusätzlich die aktuelle Streckung
                    double proj_wert = 0.3; //aktuelle Projektstreckung
                    //aktuellen Projektwert aus dem ersten Horizont ermitteln
                    List<dgmHorizon> horListe = dgmModuleInterface._Instance.GetHorizonList();
                    if (horListe.Count > 0)
                    {
                        double cX, cY;
                        horListe[0].IF_GetRangeZ(out cX, out cY);
                        // This is the mean of the first horizon's two Z range values divided by
                        // 1000, so 100 and 300 give 400/2000 = 0.2.
                        proj_wert = (cX + cY) / 2000;
                    }
                    else
                    {
                        string txt;
                        if (ReusablePopup.TryGetResult("Streckung in mm eingeben", "Streckung", c => c, out txt))
                        {
                            garvotorFormat.TryParse(txt, out proj_wert);
                            // The entry is in millimetres, so 250 becomes 0.25.
                            proj_wert /= 1000;
                        }
                    }
                    // This assignment replaces the site summary built above, so UTM projects show
                    // only the stretching text and, where it applies, the PaGIS note.
                    msg = Garvotor_coordSysAssistent.GetProjectStretchingText(proj_wert, false);
                }
                if (Projekt._Instance._Projektinformationen._ProjektBaustelleInformationen.HasGeoCoordinateSystem())
                {
                    msg += Environment.NewLine + Environment.NewLine + "Die Transformation vom globalen zum lokalen Projektkoordinatensystem ist gemäß PaGIS vorgenommen worden.";
                }
                garvotorMessageBox.ShowMessage(msg, "Koordinatensystem des Projekts", null);
            }
        }

        /// <summary>
        /// Returns false only for a missing system, an EPSG that does not parse, or a screen centre
        /// on the wrong side of the east offset. The out message is also filled for some true
        /// results, but TestCoordSystem shows it only on false.
        /// </summary>
        private static bool HasRegularCoordSystem(out string mssg)
        {
            mssg = "";
            coordSystem typ = coordSystem.NotAssigned;
            // HasGeoCoord fills typ. A false result with a concrete type still counts as regular,
            // and the message only describes that type.
            if (!Projekt._Instance.HasGeoCoord(out typ))
            {
                if (typ == coordSystem.NotAssigned)
                {
                    mssg = "Das Projekt hat kein Koordinatensystem.";
                    return false;
                }
                else
                {
                    mssg = "Das Projekt hat das Koordinatensystem:" + Environment.NewLine +
                         "Mode: " + typ.GetDescription() + Environment.NewLine;
                    return true;
                }
            }
            // Only UTM systems are tested against the screen; any other geo system returns true
            // with an empty message.
            if (typ == coordSystem.UTM_System)
            {
                GeoExtents geoExt = Garvotor_coordSysAssistent.GetScreenExtends();
                int epsg;
                if (!Int32.TryParse(Projekt._Instance._Projektinformationen._ProjektBaustelleInformationen.EPSG, out epsg))
                {
                    mssg = "Das Projekt hat das Koordinatensystem:" + Environment.NewLine +
                         typ.GetDescription() + Environment.NewLine +
                    "Leider ist z.Zt. keine entsprechende EPSG-Zahl zugewiesen.";
                    if (Projekt._Instance._Projektinformationen._ProjektBaustelleInformationen.PredecimalEast == 7) 
                    mssg += Environment.NewLine + Environment.NewLine + "Bitte öffnen sie zuerst die richtige Baustelle/e-Profil und wählen Sie Koordinatensystem-Status aus. " + Environment.NewLine + "Alternativ vielleicht das neueste Projekt aus" + Environment.NewLine + @"C:\Users\Public\Documents\3DModell\Projekte\PollingHöhe";

                    return false;
                }
                int stripe = 0;
                // The east offset and stripe from here drive the side test below, and the stripe
                // is also quoted in its message.
                double offs = Projekt._Instance._Projektinformationen._ProjektBaustelleInformationen.GetOffsetEast(out stripe);
                string prefix = "Das Projekt hat das Koordinatensystem:" + Environment.NewLine;
                // The two EPSG pairs test opposite sides. With offs 1000 and a screen centre X of
                // 900, 4647 or 5650 fail while 25832 or 25833 pass; with a centre X of 1100 it is
                // the other way round. A centre exactly at offs passes both, and other EPSG values
                // skip the test.
                if (epsg == 4647 || epsg == 5650)
                {
                    if (geoExt.CenterPoint.X < offs)
                    {
                        mssg = prefix + string.Format("Sie zeichenen im Dreistreifen  {0} aber das Projekt ist in einem anderen.", stripe);
                        return false;
                    }
                }
                else if (epsg == 25832 || epsg == 25833)
                {
                    if (geoExt.CenterPoint.X > offs)
                    {
                        mssg = prefix + string.Format("Sie zeichenen im Dreistreifen  {0} aber das Projekt ist in einem anderen.", stripe);
                        return false;
                    }
                }
            }
            return true;
        }

        private static void StartAssistent()
        {
            // The analysis fills both messages and the map flag, and its return value becomes the
            // dialog's assigned flag.
            bool hadCoordSystem = Garvotor_coordSysAssistent.AnalyseCoordSystemInProject(false, out string msg1, out string msg2, out bool shopMap);

            OpenDialog(msg1, msg2, hadCoordSystem, shopMap);

        }

        private static void OpenDialog(string mssg1, string mssg2, bool coordSysAssigned, bool shopMap)
        {
            garvotorForm form = new garvotorForm("Koordinatensystem des Projekts", false, true, true);
            GeoExtents geoExt = Garvotor_coordSysAssistent.GetScreenExtends();
            form.AddControl(new xCtrlCoordSysAssistent(mssg1, mssg2, geoExt, coordSysAssigned, shopMap));
            // ShowDialog blocks until the assistant closes, and nothing from its result is used
            // here.
            var dr = form.ShowDialog();
        }

    }
}
