/*
 * Turns a list of SsoProfile cross-sections into output. ExportCSV writes one semicolon-separated
 * line per profile into a file named from the route and layer under the project base path, and
 * picks the column layout by the project's coordinate system. CreateLines adds three named lines
 * to a line group, with one vertex per profile. Export errors come back as a message rather than
 * as a thrown exception.
 */
using GeometrieManager;
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Text;
using torvaRel;
using fennoNor;
using solsaBex;

namespace priteRia
{
    public static class SsoPavementExport
    {
        /// <summary>
        /// The numeric values 1 and 2 are set explicitly, and each member carries a German
        /// Description text.
        /// </summary>
        public enum BorderTypes
        {
            [Description("freier Rand, geböscht")]
            Frei = 1,
            [Description("eingespannter Rand, senkrecht")]
            Eingespannt = 2
        }


        //Export to CSV:
        //DateiName "Achse name" + "_" + "Schicht name" usw.
        //Spalten: Station | Koordinaten Achse | Linker Rand XY | Typ | Rechter Rand XY | Typ | Schichtdicke 
        public static bool ExportCSV(string routeName, string layerName, List<SsoProfile> ProfileList, out string errMsg)
        {
            //Der vollständige Dateiname:
            string linePathName = InterfaceProjectManagement.Instance.IF_GetProjectBasePath() + "\\Data\\07_Trassierung_Streckenprofil\\SSO_QS\\" + routeName + "_" + layerName + "_SSO.csv";

            // Any exception from creating or writing the file is caught, and its message is
            // returned with false.
            try
            {
                // Passing false for append overwrites an existing file of the same name.
                StreamWriter stw = new StreamWriter(linePathName, false, System.Text.Encoding.GetEncoding("utf-8"));

                string UTM_Zone;
                if (WelvaNix.Projekt._Instance._Projektinformationen._ProjektBaustelleInformationen._CoordinateSystemEnum == WelvaNix.coordSystem.UTM_System)
                {
                    int UTM_Int = WelvaNix.Projekt._Instance._Projektinformationen._ProjektBaustelleInformationen._CoordinateStripe;
                    // The zone text is the stripe number followed by U; for example, stripe 32
                    // gives 32U.
                    UTM_Zone = UTM_Int.ToString() + "U";
                    foreach (SsoProfile profile in ProfileList)
                    {
                        WriteUTM_Line(stw, profile, UTM_Zone);
                    }
                }
                else if (WelvaNix.Projekt._Instance._Projektinformationen._ProjektBaustelleInformationen._CoordinateSystemEnum == WelvaNix.coordSystem.Gauss_Kruger_System)
                {
                    foreach (SsoProfile sso in ProfileList)
                    {
                        WriteGK_Line(stw, sso);
                    }
                }
                // For a coordinate system other than UTM or Gauss-Krüger no lines are written, so
                // the file is left empty, and success is still reported.
                stw.Close();
            }
            catch (Exception ex)
            {
                errMsg = ex.Message;

                return false;
            }


            // On success, errMsg carries the confirmation text with the full path.
            errMsg = "Die SSO wurde in der Datei " + linePathName + " erfolgreich exportiert.";
            return true;
        }

        private static void WriteGK_Line(StreamWriter stw , SsoProfile profile)
        {
            // Columns: station, axis X and Y, left and right width, and thickness, all to three
            // decimals, then the left and right border types.
            stw.WriteLine(garvotorFormat.format(profile.Station, 3)
                          + ";" + garvotorFormat.format(profile.AxisPoint.X, 3)
                          + ";" + garvotorFormat.format(profile.AxisPoint.Y, 3)
                          + ";" + garvotorFormat.format(profile.LeftWidth, 3)
                          + ";" + garvotorFormat.format(profile.RightWidth, 3)
                          + ";" + garvotorFormat.format(profile.Thickness, 3)
                          + ";" + profile.LeftType.ToString()
                          + ";" + profile.RightType.ToString());
        }

        private static void WriteUTM_Line(StreamWriter stw, SsoProfile profile, string UTM_Zone)
        {
            // Columns: station, zone, axis X and Y, left edge X, Y and type, right edge X, Y and
            // type, then thickness to two decimals.
            stw.WriteLine(garvotorFormat.format(profile.Station,3)
                          + ";" + UTM_Zone
                          + ";" + garvotorFormat.format(profile.AxisPoint.X,3)
                          + ";" + garvotorFormat.format(profile.AxisPoint.Y,3)

                          + ";" + garvotorFormat.format(profile.LeftPoint.X,3)
                          + ";" + garvotorFormat.format(profile.LeftPoint.Y,3)
                          + ";" + profile.LeftType.ToString()

                          + ";" + garvotorFormat.format(profile.RightPoint.X,3)
                          + ";" + garvotorFormat.format(profile.RightPoint.Y,3)
                          + ";" + profile.RightType.ToString()

                          + ";" + garvotorFormat.format(profile.Thickness, 2));
        }

        //Create a new project line from a different pavement SSO
        public static void CreateLines(CommonDataLineGroupInternal  group, string layerName, List<SsoProfile> ProfileList)
        {
            // Each call creates three new lines for the layer. They are added to the group before
            // their vertices, which works because the group holds the same line objects that the
            // loop fills.
            CommonDataNamedLine lineBorderAxis = new CommonDataNamedLine { Name = "SSO-" + layerName };
            CommonDataNamedLine lineBorderLeft = new CommonDataNamedLine { Name = "SSO-Rand Links-" + layerName };
            CommonDataNamedLine lineBorderRight = new CommonDataNamedLine { Name = "SSO-Rand Rechts-" + layerName };

            group.LineList.Add(lineBorderAxis);
            group.LineList.Add(lineBorderLeft);
            group.LineList.Add(lineBorderRight);

            foreach (SsoProfile profile in ProfileList)
            {
                // Profiles are taken in list order, so every line follows the order of
                // ProfileList; the axis vertex is named by the profile's ToString, and the edge
                // vertices by LeftName and RightName.
                lineBorderAxis.VertexList.Add(new CommonDataLineVertex(profile.AxisPoint) { Name = profile.ToString() });
                lineBorderLeft.VertexList.Add(new CommonDataLineVertex(profile.LeftPoint) { Name = profile.LeftName });
                lineBorderRight.VertexList.Add(new CommonDataLineVertex(profile.RightPoint) { Name = profile.RightName });
            }
        }
    }
}
