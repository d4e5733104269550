/*
 * Reads and checks the optional-allowance flag column "InAmstand" in the pipe and manhole
 * soil-position tables, reads a value from the first soil-position row, loads and patches XML
 * files, and computes connection heights. TestZulage and hasZulage each check the pipe table first
 * and the manhole table second. The public getConnectingZ overload that takes an index converts it
 * to an AnschlussLage and passes it to the overload that takes the enum.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace WeldeLin
{
    public partial class WeldeLin : lorlaZa.graphicInteractivePropertyDataBase
    {
        public string GetStandardCutOzPipe(entwTypeList entwType)
        {
            return GetStandardCutOz(this.dtSoilPositions, entwType);
        }

        public string GetStandardCutOz(DataTable dtTemp, entwTypeList entwType)
        {
            // Only the first row is consulted, and an empty table yields an empty string rather
            // than an error.
            if(dtTemp.Rows.Count==0)
            {
                return string.Empty;
            }
            return  GetOZFromRowByType(dtTemp.Rows[0], entwType);
        }

        public void ClearManholeSoilPositions()
        {
            dtSoilPositionsManhole.Rows.Clear();
        }

        public bool TestZulage()
        {
            // The manhole table is checked only if the pipe table passes, so at most one warning
            // is shown per call.
            if (!this.TestZulageInTable(this.dtSoilPositions))
            {
                return false;
            }
            return this.TestZulageInTable(this.dtSoilPositionsManhole);
        }

        private bool TestZulageInTable(DataTable dtTemp)
        {
            // A table without the flag column has no allowances, so it passes.
            if (!dtTemp.Columns.Contains("InAmstand"))
            {
                return true;
            }
            bool itsFirst = false;
            string textinPos= "Hausanschluss";
            if(dtTemp.TableName== "dtSoilPositions")
            {
                textinPos = "Kanal";
            }
                if (dtTemp.Rows.Count == 0) return true;
                bool isBool;
                // A failed parse, for example on DBNull or empty text, leaves isBool false, so
                // such rows count as having no allowance.
                bool tryBool = bool.TryParse(dtTemp.Rows[0]["InAmstand"].ToString(), out isBool);
                if(isBool)
                {
                    garvotorMessageBox.ShowMessage("Bei der ersten Zonenzutreffung im "+ textinPos+"- Layer darf keine optionale Zulage definiert werden."+Environment.NewLine+"Es wird die Zuweisung von zwei Zeilen am Beginn der Zonenregelung empfohlen.", "Achtung");
                    return false;
                }
                // itsFirst holds the previous row's flag, so the check fails when a flagged row is
                // directly followed by an unflagged one: for false, true, false it fails at the
                // third row, while false, true, true passes.
                foreach (DataRow row in dtTemp.Rows)
                {
                    bool thisbool = bool.TryParse(row["InAmstand"].ToString(), out isBool);
                    if (itsFirst && !isBool)
                    {
                        DialogResult dialogResult = garvotorMessageBox.ShowMessage("Bei der ersten Zonenzutreffung im "+textinPos+ "- Layer darf keine optionale Zulage definiert werden." + Environment.NewLine + "Es wird die Zuweisung von zwei Zeilen am Beginn der Zonenregelung empfohlen.", "Achtung");
                    
                        return false;
                    }
                    itsFirst = isBool;
                }
           
            return true;
        }

        public bool hasZulage()
        {
            // The manhole table is consulted only when the pipe table yields false.
            bool hasZulage = this.hasZulagePos(this.dtSoilPositions);
            if (hasZulage)
            {
                return hasZulage;
            }
            return this.hasZulagePos(this.dtSoilPositionsManhole);
        }

        private bool hasZulagePos(DataTable dtTemp)
        {
            bool hasZulage = false;
            if (!dtTemp.Columns.Contains("InAmstand"))
            {
                return hasZulage;
            }
             
                foreach (DataRow row in dtTemp.Rows)
                {
                    // Each parse overwrites hasZulage, so the result is the last row's flag: rows
                    // true, false give false, and an unparseable last row also gives false.
                    bool tryBool = bool.TryParse(row["InAmstand"].ToString(),out hasZulage);
                }
            return hasZulage;
        }


        public void testSoilLayers(ref DataTable soilLayers)
        {
            // Adding the column lets later reads of "InAmstand" succeed on tables loaded without
            // it.
            if (soilLayers.Columns.IndexOf("InAmstand") < 0)
            {
                soilLayers.Columns.Add("InAmstand", typeof(bool));
            }
        }

        public void testBranches()
        {
            
            foreach (DataRow row in dtOptionsPipeBranches.Rows)
            {
                // DBNull also converts to an empty string, so missing values are set to false as
                // well.
                if (row["bTestValue"].ToString() == "")
                {
                    row["bTestValue"] = false;
                }
            }
        }

        bool readXML_file(ref DataSet dsLoad, string fileName, bool showMssg)
        {
            XmlReadMode xmlmodus;

            // Any read failure becomes a false return, and a message is shown only when showMssg
            // is set.
            try
            {
                xmlmodus = dsLoad.ReadXml(fileName);
            }
            catch (Exception ex)
            {
                if (showMssg)
                    garvotorMessageBox.ShowMessage("Die Datei kann nicht geschrieben werden!" + Environment.NewLine + ex.Message, "Fehler");
                return false;
            }
            return true;
        }

        void repairXML(string fileName)
        {
            string tempText = File.ReadAllText(fileName);
            // The search text also matches inside text that already has the prefix, so this should
            // run only on files that have not been repaired yet.
            tempText = tempText.Replace("saveLevel.TwistToInside", "KanalMulden.saveLevel.TwistToInside");
            File.WriteAllText(fileName, tempText);
        }

        static AnschlussLage getLageAnschluss(int selectedIndex)
        {
            // There is no range check, so an index outside the enum reaches getConnectingZ with no
            // matching case and gives 0.
            return (AnschlussLage)selectedIndex;
        }
        
        public static double getConnectingZ(double bottomOfParent, double heightOfPArent, double manualZ, int selectedIndex)
        {
            return getConnectingZ(bottomOfParent, heightOfPArent, manualZ, getLageAnschluss( selectedIndex));
           
        }

        public static double getConnectingZ(double bottomOfParent, double heightOfPArent, double manualZ, AnschlussLage lageAnschluss)
        {
            double result = 0;
            // Example with bottomOfParent 100 and heightOfPArent 900: unteresDrittel gives 100.3,
            // Mitte gives 100.45, oberesDrittel gives 100.6, and Sohle gives 100.
            switch (lageAnschluss)
            {
                case AnschlussLage.Sohle:
                    result = bottomOfParent;
                    break;
                case AnschlussLage.unteresDrittel:
                    result = bottomOfParent + Math.Round(heightOfPArent / 3000, 3);
                    break;
                case AnschlussLage.Mitte:
                    result = bottomOfParent + Math.Round(heightOfPArent / 2000, 3);
                    break;
                case AnschlussLage.oberesDrittel:
                    result = bottomOfParent + Math.Round(heightOfPArent / 3000 * 2, 3);
                    break;
                case AnschlussLage.gemessen:
                    result = manualZ;
                    break;
            }
            // The final rounding also applies to manualZ and bottomOfParent, which are otherwise
            // passed through unchanged.
            return Math.Round(result,3);
        }
    }
}
