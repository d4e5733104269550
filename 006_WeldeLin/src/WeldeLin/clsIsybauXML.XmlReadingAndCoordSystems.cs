/*
 * Reads an ISYBAU XML import and settles which coordinate system its manholes use. GetMasterData
 * stores the document's namespace in the shared static field nameSpace, takes the ISYBAU version
 * from the Datensaetze element and returns the Bauwerk elements of the Schachttabelle. Later
 * element lookups, including AnalyzeIsybauCoordSystems, read nameSpace, so GetMasterData has to
 * run first. ProcessXmlFile passes those elements to ProcessStammDatenKollectiv and builds a
 * summary text. TestCoordSystem takes one manhole centre, derives shift offsets from its digit
 * counts and finds coordinate system and stripe, from the file or from the point's extents. It
 * then stores both in the project settings and checks the shifted point against the project area.
 */
using WelvaNix;
using fenreNo;
using System;
using System.Linq;
using System.Xml.Linq;
using System.Windows.Forms;
using solvino;
using fennoNor;
using zendaZa;
using System.Collections.Generic;
using caltaBex;
using GeometrieManager;
using solsaBex;
using solvino.drareTra;
using DevExpress.XtraEditors.Controls;

namespace WeldeLin
{
    public sealed partial class clsIsybauXML
    {
        /// <summary>
        /// Bauwerksdaten is looked up directly on the document, so it is found only as the root
        /// element. Datensaetze must exist below it, because the version is read from there.
        /// </summary>
        private static List<XElement> GetMasterData(XDocument xmlDoc, out IsybauVersions isybauVersion)
        {
            // Namespace des XDocuments identifizieren
            nameSpace = xmlDoc.Root.Name.Namespace;

            // Echte Schachttabelle finden: .../Bauwerksdaten/Schachttabelle/Bauwerk
            XElement bauwerksdatenElement = xmlDoc.Element(nameSpace + "Bauwerksdaten");

            // ISYBAU Datensatzstruktur aus Subatom ermitteln
            XElement datensatzElement = GetChild(bauwerksdatenElement, "Datensaetze");

            // Without Datensaetze the user is told, the version is set to undefined and null is
            // returned. ProcessXmlFile hands that result on unchanged.
            if (datensatzElement == null)
            {
                DialogResult result = garvotorMessageBox.ShowMessage("ISYBAU Struktur des Datensatzes konnte nicht festgestellt werden.", "ISYBAU Struktur nicht vorhanden", null);
                isybauVersion = IsybauVersions.undefined;
                return null;
            }

            // ISYBAU Version
            isybauVersion = GetIsybauVersion(datensatzElement);

            // Alle Objekte einlesen
            return GetChild(bauwerksdatenElement, "Schachttabelle").Elements(nameSpace + "Bauwerk").ToList();
        }

        /// <summary>
        /// Returns true only when ProcessStammDatenKollectiv reports success. In that case msg is
        /// replaced by a summary; on failure msg keeps the text that call produced.
        /// </summary>
        private static bool ProcessXmlFile(XDocument xmlDoc, string nameExtension,
                                           entwTypeList StandardType, string standardMaterial,
                                           out int counter, out int manholeCounter,
                                           out int connCounter,
                                           out int piggyBackCounter,
                                           out string msg)
        {
            IsybauVersions isybauVersion;
            var allElements = GetMasterData(xmlDoc, out isybauVersion);

            // Passed into ProcessStammDatenKollectiv and read afterwards, one summary line per
            // status key. For example an entry with value 3 adds "Es wurden 3 Objekte mit dem
            // Status ... entfernt."
            var statusCounter = new Dictionary<IsybauStatus, int>();

            if (ProcessStammDatenKollectiv(allElements, nameExtension, StandardType, isybauVersion,
                    standardMaterial, statusCounter, out counter, out manholeCounter, out connCounter,
                    out piggyBackCounter,
                    out msg))
            {
                // Overwrites any message from ProcessStammDatenKollectiv, starting with the
                // version name.
                msg = "Datensatz vom Typ " + isybauVersion.ToString() + " gelesen.";
                foreach (var pair in statusCounter)
                {
                    msg += Environment.NewLine + string.Format("Es wurden {0} Objekte mit dem Status '{1}' aus der Importdatei entfernt.", pair.Value, pair.Key.GetDescription());
                }
                return true;
            }
            return false;
        }

        // Ermittelt den Typ eines Knoten aus dem ISYBAU xml dokument
        private static IsybauNodeTypes GetNodeType(XElement nodeTypeElement)
        {
            // A missing element or any text other than the three exact, case-sensitive values
            // gives unknown.
            if (nodeTypeElement == null) { return IsybauNodeTypes.unknown; }

            switch (nodeTypeElement.Value)
            {
                case "Schacht":
                    return IsybauNodeTypes.Schacht;
                case "Anschlusspunkt":
                    return IsybauNodeTypes.Anschlusspunkt;
                case "Bauwerk":
                    return IsybauNodeTypes.Bauwerk;
                default:
                    return IsybauNodeTypes.unknown;
            }
        }

        // Je nach Stellenzahl der Koordinaten müssen diese um die Werte
        // verschoben werden, die in den Projekteinstellungen hinterlegt sind.
        private static bool TestCoordSystem(XElement facility, GarvotorSchacht manhole, IsybauVersions isybauVersion, out double offsetEast, out double offsetNorth)
        {
            var state = RecognitionStates.undefined;
            coordSystem coordSys = coordSystem.NotAssigned;
            int stripe = 0;
            // Digit counts come from the integer part of the unshifted centre. For example X =
            // 4512345.67 becomes 4512345, which is seven characters, so GetOffsetEast(7) is used.
            // A minus sign counts as a character.
            var pt = manhole.Schachtmitte;
            var predecimalEastLength = ((int)pt.X).ToString().Length;

            // Negated so that adding the offsets later with AddOffset2D subtracts the project
            // offset.
            offsetEast = -GetOffsetEast(predecimalEastLength);

            var predecimalNorthLength = ((int)pt.Y).ToString().Length;
            offsetNorth = -GetOffsetNorth(predecimalNorthLength);

            // Logged only when the east offset is non-zero, although both values are printed.
            if (offsetEast != 0.0d) GARVOTOR_errorList._Instance.addInfo("Der ISYBAU Import hat Koordinaten, die verschoben werden müssen: " + garvotorFormat.format(offsetEast) + "," + garvotorFormat.format(offsetNorth));

            // The comparison follows the declaration order of IsybauVersions. Only versions after
            // ASCII_1996 read the Koordinatensystem element.
            if (isybauVersion > IsybauVersions.ASCII_1996)
            {
                coordSys = AnalyzeIsybauCoordSystems(facility, out stripe, out state);
            }

            // Shown when a newer file names no usable system. state stays undefined, so the
            // extent-based analysis below still runs.
            if (isybauVersion > IsybauVersions.ASCII_1996 && state == RecognitionStates.undefined)
            {
                DialogResult res = garvotorMessageBox.ShowMessage($"Das Koordinatensystem konnte nicht festgestellt werden. Der Isybau Standard{isybauVersion.ToString()} ist zu alt.{Environment.NewLine}Im Folgenden werden Erkennungsmethoden mit ISYBAU 2015 versucht.", "Koordinatensystem unbekannt", null);
            }

            // Files older than ISYBAU_2013 always take this route, and newer ones take it when the
            // element gave no result.
            if (isybauVersion < IsybauVersions.ISYBAU_2013 || state == RecognitionStates.undefined)
            {
                // The extents hold just the one manhole centre, before the offsets are applied.
                GeoExtents gex = new GeoExtents();
                gex.ExtendByPoint(pt);

                RecognitionStates recognitionState = RecognitionStates.undefined;
                // When the assistant succeeds, its coordSys and stripe are kept as they are. Only
                // a false return leads into the branches below, with the assistant's recognition
                // state taken over.
                if (!Garvotor_coordSysAssistent.AnalyseCoordSystemByExtends(gex, false, out string coordinateSystemName, out coordSys, out stripe, out recognitionState, out string coordinateInfo, out _))
                {
                    state = recognitionState;

                    if (recognitionState == RecognitionStates.undefined)
                    {
                        // The localizer relabels Yes, No and Cancel as GK2, GK3 and Abbrechen, so
                        // Yes means GK2 and No means GK3.
                        DialogResult res = garvotorMessageBox.ShowMessage("Beim Versuch ein Koordinatensystem zu bestimmen, wurde folgender Wert ermittelt: " + coordinateSystemName + Environment.NewLine + coordinateInfo + Environment.NewLine + "Die Koordinaten liegen nicht in den Stammdatensätzen der GK-Streifen." + Environment.NewLine + "Soll das Koordinatensystem GK2 oder GK3 verwendet werden?", "Koordinatensystem kann nicht bestimmt werden.", new DialogResult[] { DialogResult.Yes, DialogResult.No, DialogResult.Cancel }, IconTypes.Frage, new DynamicLocalizer(Localizer.Active) { [StringId.XtraMessageBoxYesButtonText] = "GK2", [StringId.XtraMessageBoxNoButtonText] = "GK3", [StringId.XtraMessageBoxCancelButtonText] = "Abbrechen" }, null);

                        // Only a seven-character name is used, and its first character is parsed
                        // as the stripe. With first character '4', GK2 gives stripe 4 and GK3
                        // gives 34. Cancel keeps the assistant's values.
                        if (coordinateSystemName.Length == 7)
                        {
                            if (res == DialogResult.Yes)
                            {
                                coordSys = coordSystem.Gauss_Kruger_System;

                                int.TryParse(coordinateSystemName.Substring(0, 1), out stripe);
                            }

                            if (res == DialogResult.No)
                            {
                                coordSys = coordSystem.Gauss_Kruger_System;

                                int.TryParse(coordinateSystemName.Substring(0, 1), out stripe);
                                // Adding 30 follows the same numbering as
                                // AnalyzeIsybauCoordSystems, where GK3 maps to 33.
                                stripe += 30;

                                // Choosing GK3 also sets the project's east digit count to seven.
                                Projekt._Instance._Projektinformationen._ProjektBaustelleInformationen.PredecimalEast = 7;
                            }
                        }
                    }
                    else if (recognitionState == RecognitionStates.probablyGK)
                    {
                        // Project values replace the assistant's result only if the project
                        // already uses Gauss-Krüger.
                        if (Projekt._Instance._Projektinformationen._ProjektBaustelleInformationen._CoordinateSystemEnum == coordSystem.Gauss_Kruger_System)
                        {
                            coordSys = coordSystem.Gauss_Kruger_System;
                            stripe = Projekt._Instance._Projektinformationen._ProjektBaustelleInformationen._CoordinateStripe;
                        }
                    }
                    else if (recognitionState == RecognitionStates.probablyGK)
                    {
                        if (Projekt._Instance._Projektinformationen._ProjektBaustelleInformationen._CoordinateSystemEnum == coordSystem.Gauss_Kruger_System)
                        {
                            coordSys = coordSystem.Gauss_Kruger_System;
                            stripe = Projekt._Instance._Projektinformationen._ProjektBaustelleInformationen._CoordinateStripe;
                        }
                    }
                }
            }

            string message;

            // Writes system and stripe into the project settings. A rejected combination shows the
            // returned message and stops the import.
            if (!Projekt._Instance._Projektinformationen._ProjektBaustelleInformationen.TrySetCoordSystem(coordSys, stripe, "Isybau 4.x für Valtelix", out message))
            {
                DialogResult result = garvotorMessageBox.ShowMessage(message, "Falsche Zahl", null);
                return false;
            }

            string stateMessage = $"Das Koordinatensystem wird manuell auf {coordSys.ToString()} und den Streifen {stripe.ToString()} gestellt.";
            // Any state whose underlying value is non-zero replaces the manual-setting text with a
            // warning that the system was not recognized for certain.
            if (state != 0) { stateMessage = $"Das Koordinatensystem wurde anhand der Koordinaten nicht sicher erkannt. Es kann nicht sichergestellt werden, das die Koordinaten im {coordSys.ToString()}-System vorliegen."; }
            garvotorMessageBox.ShowMessage(stateMessage, "Koordinatensystem festgestellt");

            // The offsets are applied to the copy returned by createCopy, and only that point is
            // tested against the project extents.
            var tempPt = pt.createCopy();
            tempPt.AddOffset2D(offsetEast, offsetNorth);

            string msg;
            if (!projectManagermentInterface._Instance.CurrentMasterProject.IsPointInProjectExtents(tempPt, out msg))
            {
                var res = garvotorMessageBox.ShowMessage("Die Koordinaten in der Importdatei liegen außerhalb des aktuellen Projektgebietes." + Environment.NewLine + msg + Environment.NewLine + "Den Import trotzdem durchführen?");

                // Only a "Yes" to "import anyway" goes on; any other answer stops the import.
                if (res != System.Windows.Forms.DialogResult.Yes) return false;
            }
            return true;
        }

        /// <summary>
        /// Reads Haltungspunkt/Koordinatensystem below the facility. GK2 maps to stripe 32, GK3 to
        /// 33, and Streifen2 to Streifen5 to stripes 2 to 5, all as Gauss-Krüger. A missing or
        /// empty element sets undefined. Unmatched text returns NotAssigned with stripe -1 and the
        /// default recognition state.
        /// </summary>
        private static coordSystem AnalyzeIsybauCoordSystems(System.Xml.Linq.XElement facilityElement, out int stripeIndex, out RecognitionStates recognitionState)
        {
            coordSystem cooSys = coordSystem.NotAssigned;
            stripeIndex = -1;
            recognitionState = default;

            XElement eleKoordinatensystem = facilityElement.Element(nameSpace + "Haltungspunkt")?.Element(nameSpace + "Koordinatensystem");

            if (eleKoordinatensystem == null || eleKoordinatensystem.Value == string.Empty)
            {
                recognitionState = RecognitionStates.undefined;
                return cooSys;
            }

            switch (eleKoordinatensystem.Value)
            {
                case "GK2":
                    stripeIndex = 32;
                    cooSys = coordSystem.Gauss_Kruger_System;
                    break;

                case "GK3":
                    stripeIndex = 33;
                    cooSys = coordSystem.Gauss_Kruger_System;
                    break;

                case "Streifen2":
                    stripeIndex = 2;
                    cooSys = coordSystem.Gauss_Kruger_System;
                    break;

                case "Streifen3":
                    stripeIndex = 3;
                    cooSys = coordSystem.Gauss_Kruger_System;
                    break;

                case "Streifen4":
                    stripeIndex = 4;
                    cooSys = coordSystem.Gauss_Kruger_System;
                    break;

                case "Streifen5":
                    stripeIndex = 5;
                    cooSys = coordSystem.Gauss_Kruger_System;
                    break;
            }

            return cooSys;
        }

        // Verschiebung der Koordinaten in Nordrichtung.
        private static double GetOffsetNorth(int northLength)
        {
            // Only a seven-digit north value is shifted, by OffsetHoch. Fewer or more digits give
            // 0. For example Y = 5423456 has seven digits and gets OffsetHoch.
            if (northLength < 7) { return 0.0d; }

            if (northLength == 7) return Projekt._Instance._Projektinformationen._ProjektBaustelleInformationen.OffsetHoch;

            return 0.0d;
        }

        // Verschiebung der Koordinaten in Ostrichtung.
        // Wegen einer Koordinatenangabe mit 6 statt mit 7 Stellen.
        private static double GetOffsetEast(int eastLength)
        {
            double offset;

            // Six or fewer digits, and nine or more, give no shift. For seven digits the first
            // character of OffsetRechts's text is dropped before parsing: 4500000 becomes
            // "500000", which gives 500000. For eight digits OffsetRechts is used whole.
            if (eastLength < 7) { return 0.0d; }

            switch (eastLength)
            {
                case 7:
                    string offsetStr = Projekt._Instance._Projektinformationen._ProjektBaustelleInformationen.OffsetRechts.ToString();
                    garvotorFormat.TryParse(offsetStr.Substring(1, offsetStr.Length - 1), out offset);
                    return offset;

                case 8:
                    return Projekt._Instance._Projektinformationen._ProjektBaustelleInformationen.OffsetRechts;

                default:
                    return 0.0d;
            }
        }
    }
}
