/*
 * Prepares printable reports on top of the Root.Reports Report base class; each constructor sets
 * up one kind of printout and records which one in taskString. Every constructor first calls
 * setCompanyName, then stores the data it will print, sets the page limits rPosTopLand,
 * rPosBottomLand and rPosLeftLand, and creates the Arial and Times New Roman font definitions with
 * the font properties its layout uses. The profile constructor also finds a logo, scales it from
 * its pixel aspect ratio into a millimetre box and opens a read stream on it. Nothing is drawn
 * here; the constructors only fill the fields.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using BELVOLIO.Visualisierung;
using Root.Reports;

namespace BELVOLIO.Fachkonzept
{
    public partial class Drucken : Report
    {
        /// <summary>
        /// True only after the profile constructor has found a logo file; the other constructors
        /// leave it false.
        /// </summary>
        bool hasLogoFile;
        /// <summary>
        /// Logo width and height in millimetres, derived from the bitmap's aspect ratio in the
        /// profile constructor.
        /// </summary>
        float newWidthMM;
        float newHeightMM;
        /// <summary>
        /// Read stream on the logo file, opened in the profile constructor and left open when the
        /// constructor returns.
        /// </summary>
        FileStream stream; 
        /// <summary>
        /// Defaults to true; only the full table constructor overwrites it from its argument.
        /// </summary>
        bool useCorrectionFactor = true;
        bool printCover = true;
        string companyName = "";

        /// <summary>
        /// positionName, positionBezeichnung and positionNumber are set by the Elling and DA
        /// constructors; horizonName is set only by the DA constructor, from its data list.
        /// </summary>
        string horizonName, positionName, positionNameComplete, positionBezeichnung, positionNumber;
        private PrintList print;
        private Visualisierung.easyQP mainForm;
        PrintHorList printHor;
        List<PointExportObject> pointExportList;
        List<HeightDifferenceStation> heightDifferenceStationList;
        int incVal, emptyCount;
        /// <summary>
        /// pBreak and statOrder come from the two control markers the table constructor strips off
        /// the end of DAList.
        /// </summary>
        bool pBreak = false;
        bool statOrder;

        // Layoutvariablen
        bool hasEmptyRestPage = false;
        
        /// <summary>
        /// Defaults to the time the object is built; the table constructor replaces it with the
        /// time passed in.
        /// </summary>
        string dateString = System.DateTime.Now.ToShortDateString() + " " + System.DateTime.Now.ToShortTimeString();
        DateTime currentDateTimePrintout = System.DateTime.Now;
        DataSet ds = new DataSet();
        DataSet dsCfg = new DataSet();
        ArrayList dataList = new ArrayList();
        ArrayList drawItems = new ArrayList();
        ArrayList posValuesList = new ArrayList();
        ArrayList alStations66 = new ArrayList();
        ArrayList alHorizons66 = new ArrayList();
        ArrayList alStations = new ArrayList();
        ArrayList alHorizons = new ArrayList();
        List<object> ellingStationVolumeList = new List<object>();
        ArrayList allData = new ArrayList();
        ArrayList allVolumes = new ArrayList();
        ArrayList DAList = new ArrayList();
        ArrayList controlValList = new ArrayList();
        ArrayList missingList = new ArrayList();
        ArrayList missingSurfaceList = new ArrayList();

        string arrowpath = "";
        string actSelAxisID = "";
        string actSelAxisName = "";
        string whichListToPrint = "";
        string projName = "";
        string sourceHorizon = "";
        string destinationHorizon = "";

        /// <summary>
        /// Page limits set by each constructor, for example top 43 and bottom 195 for the full
        /// table, or top 35 and bottom 275 for the constructor that takes only a task string.
        /// </summary>
        double rPosLeftLand;
        double rPosTopLand;
        double rPosBottomLand;

        FontDef fdTR, fdA;
        FontProp fpSideEdge, fpColumnCaption, fpCover, fpCaption, fpColumnCell, fpColumnSurface, fpColumnSurfaceBold, fpCompany, 
                 fpProfileLabel, fpProfileLabelVertical, fpProfileLabelBig, fpProfileLabelBiggest, fpProfileCaption;

        PenProp pp_normal, pp_thick, pp_thin, pp_horPen;

        bool allD66Points = false;

        /// <summary>
        /// Identifies the printout: "Drucken-Profil", "Drucken-Liste", "Drucken-Elling",
        /// "Drucken-DA", or whatever the caller passes to the constructors that take taskString.
        /// </summary>
        string displayString = "";
        string taskString = "";

        #region Layout Profilpunkte

        /// <summary>
        /// Sets up the profile printout. The whole body sits in a try with an empty catch, so a
        /// missing table, row or logo problem leaves the object partly initialised and shows no
        /// error.
        /// </summary>
        public Drucken(string projName, string projDir, ArrayList drawItems, DataSet dsCfg, DataSet ds, string actSelAxisID)
        {
            try
            {
                taskString = "Drucken-Profil";
                this.drawItems = drawItems;
                this.ds = ds;
                this.dsCfg = dsCfg;
                
                setCompanyName();

                // Rows.Find needs a primary key on the Blattschnitt table; if no row matches, the
                // next line throws and the catch below swallows it.
                DataRow currentDataRow = ds.Tables["Blattschnitt"].Rows.Find(actSelAxisID);
                actSelAxisName = currentDataRow["Blattschnitt"].ToString();

                // Laden des Logos - zuerst wird überprüft ob ein Logo im Projektordner liegt, ansonsten ein Logo im Baustellenmanager
                string printLogoXml = dsCfg.Tables["Projekt_Variabeln"].Rows[0]["Druck_Firmenlogo_anzeigen"].ToString();

                var logoPathName = "";

                // A logo in the project folder takes precedence over the company logo path.
                if (File.Exists(projDir + @"\AQP_Logo.png"))
                {
                    logoPathName = projDir + @"\AQP_Logo.png";
                    hasLogoFile = true;
                }
                else
                {
                    var logoPath = @"" + WelvaNix.Pfade._Instance.CompanyLogoPath;

                    if (!File.Exists(logoPath))
                    {
                        // The setting is compared as text, so only the exact string "True" brings
                        // up the message; otherwise a missing logo is silently skipped.
                        if (printLogoXml == "True")
                        {
                            MessageBox.Show(@"Kein Logo vorhanden.", "Logo", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }

                        hasLogoFile = false;
                    }
                    else
                    {
                        logoPathName = logoPath;

                        hasLogoFile = true;
                    }
                }

                if (hasLogoFile)
                {
                    Image logoImage = Image.FromFile(logoPathName, true);
                    var bmp = new Bitmap(logoImage);

                    // Fits the logo into a box of 20 mm height, or 50 mm width for very wide
                    // images. Examples: 100x200 px gives 10 x 20 mm; 200x100 px (ratio 2) gives 40
                    // x 20 mm; 600x100 px (ratio 6) gives 50 x about 8.3 mm.
                    if (bmp.Height == bmp.Width)
                    {
                        newHeightMM = 20f;
                        newWidthMM = 20f;
                    }
                    else
                    {
                        if(bmp.Height > bmp.Width)
                        {
                            newHeightMM = 20f;
                            newWidthMM = 20f * ((float)bmp.Width / (float)bmp.Height);
                        }
                        else
                        {
                            if ((float)bmp.Width / (float)bmp.Height < 3)
                            {
                                newHeightMM = 20f;
                                newWidthMM = 20f * ((float)bmp.Width / (float)bmp.Height);
                            }
                            else
                            {
                                newWidthMM = 50f;
                                newHeightMM = 50f * ((float)bmp.Height / (float)bmp.Width);
                            }
                        }
                    }

                    // The file is opened again as a stream because the Image is disposed right
                    // after; Image.FromFile keeps the file locked until Dispose, and disposing
                    // releases that lock.
                    stream = File.OpenRead(logoPathName);
                    logoImage.Dispose();
                }

                // Path to the arrow image in the configuration folder; its existence is not
                // checked here.
                arrowpath = Visualisierung.easyQP.Get().ConfigDir + @"\qp_arrow_128x128.png";

                fdTR = new FontDef(this, "Times New Roman");
                fdA = new FontDef(this, "Arial");

                // These profile fonts use FontProp with plain sizes, unlike the FontPropMM sizes
                // in millimetres that the other constructors use.
                fpProfileLabel = new FontProp(fdA, 5, System.Drawing.Color.Black);

                fpProfileLabelBig = new FontProp(fdA, 8, System.Drawing.Color.Black);
                
                fpProfileLabelBiggest = new FontProp(fdA, 10, System.Drawing.Color.Black);
                fpProfileLabelBiggest.bBold = true;

                fpProfileCaption = new FontProp(fdA, 12, System.Drawing.Color.Black);
            }
            catch (Exception)
            {
            }

        }
        #endregion
        // vollständige Tabelle drucken
        public Drucken(string projName, ArrayList controlValList, ArrayList missingList, ArrayList missingSurfaceList, ArrayList posValuesList, ArrayList alStationsDA, ArrayList alHorizons, DataSet ds, ArrayList allData, ArrayList allVolumes, ArrayList DAList, 
            object callDialog, string actSelAxisID, Visualisierung.easyQP mainForm, bool useCorrectionFactor, bool printCover, DateTime dateTimePrintout, bool allD66Points)
        {
            // Sets up the full point or horizon table. There is no try here, so a missing
            // Blattschnitt row or a malformed DAList throws to the caller.
            setCompanyName();

            taskString = "Drucken-Liste";

            rPosBottomLand = 195;
            rPosTopLand = 43;
            rPosLeftLand = 10;

            this.projName = projName;
            this.controlValList = controlValList;
            this.missingList = missingList;
            this.missingSurfaceList = missingSurfaceList;
            this.posValuesList = posValuesList;
            // The stations argument is stored under the name alStations.
            this.alStations = alStationsDA;
            this.alHorizons = alHorizons;
            this.allData = allData;
            this.allVolumes = allVolumes;
            this.ds = ds;
            this.actSelAxisID = actSelAxisID;
            this.useCorrectionFactor = useCorrectionFactor;
            this.printCover = printCover;

            this.currentDateTimePrintout = dateTimePrintout;

            this.allD66Points = allD66Points;

            // Built from the passed time so the same timestamp can be printed on every page of one
            // printout.
            dateString = currentDateTimePrintout.ToShortDateString() + " " + currentDateTimePrintout.ToShortTimeString();

            // Rows.Find needs a primary key on Blattschnitt; an unknown actSelAxisID gives null
            // and the next line throws.
            DataRow currentDataRow = ds.Tables["Blattschnitt"].Rows.Find(actSelAxisID);
            actSelAxisName = currentDataRow["Blattschnitt"].ToString(); 
            
            this.mainForm = mainForm;

            this.DAList = DAList;

            //letzten Wert aus DAList nehmen (pagebreak als bool wert)
            if (this.DAList[this.DAList.Count - 1].ToString() == "PageBreak")
            {
                this.pBreak = true;
            }

            // The last two DAList entries are control markers and are always removed, whether or
            // not they match. Example: [a, b, "StatOrder", "PageBreak"] sets pBreak and statOrder
            // and leaves [a, b]. The list must hold at least two entries, and because the caller's
            // list object is stored, the caller sees the removal too.
            this.DAList.RemoveAt(this.DAList.Count - 1);

            if (this.DAList[this.DAList.Count - 1].ToString() == "StatOrder")
            {
                this.statOrder = true;
            }

            this.DAList.RemoveAt(this.DAList.Count - 1);

            // Chosen by the full type name: PrintList selects the point table, and any other
            // object is cast to PrintHorList, which throws if it is neither type.
            if (callDialog.GetType().FullName == "BELVOLIO.Visualisierung.PrintList")
            {
                print = (PrintList)callDialog;
                whichListToPrint = "PointTable";
            }
            else
            {
                printHor = (PrintHorList)callDialog;
                whichListToPrint = "HorizonTable";
            }

            fdTR = new FontDef(this, "Times New Roman");

            fdA = new FontDef(this, "Arial");

            // Sizes are in millimetres via FontPropMM; fpCompany is for the company text at the
            // bottom left.
            fpSideEdge = new FontPropMM(fdTR, 2.5, System.Drawing.Color.Black);
            fpColumnCaption = new FontPropMM(fdA, 2.0, System.Drawing.Color.Black);
            fpColumnCaption.bBold = true;

            fpCover = new FontPropMM(fdA, 2.6, System.Drawing.Color.DarkBlue);
            fpCover.bBold = true;
            fpColumnCell = new FontPropMM(fdA, 2.2, System.Drawing.Color.DarkBlue);

            fpColumnSurface = new FontPropMM(fdA, 2.5, System.Drawing.Color.Black);
            fpColumnSurfaceBold = new FontPropMM(fdA, 2.5, System.Drawing.Color.DarkBlue);
            fpColumnSurfaceBold.bBold = true;

            // Drucktext unten links
            fpCompany = new FontPropMM(fdA, 2.8, System.Drawing.Color.DarkBlue);
            fpCompany.bItalic = true;
            fpCaption = new FontPropMM(fdA, 3.2, System.Drawing.Color.DarkBlue);
            fpCaption.bBold = true;
            
        }

        /// <summary>
        /// Sets up the Elling printout from a list of station objects, with a top limit of 30.
        /// </summary>
        public Drucken(string positionName, string positionBezeichnung, string positionNumber, List<object> ellingStationObjectList, string projectName, string axisName)
        {
            setCompanyName();

            taskString = "Drucken-Elling";

            this.positionName = positionName;
            this.positionBezeichnung = positionBezeichnung;
            this.positionNumber = positionNumber;

            rPosBottomLand = 195;
            rPosTopLand = 30;
            rPosLeftLand = 10;

            this.ellingStationVolumeList = ellingStationObjectList;

            this.actSelAxisName = axisName;

            this.projName = projectName;

            fdTR = new FontDef(this, "Times New Roman");

            fdA = new FontDef(this, "Arial");

            fpSideEdge = new FontPropMM(fdTR, 2.5, System.Drawing.Color.Black);
            fpColumnCaption = new FontPropMM(fdA, 2.0, System.Drawing.Color.Black);
            fpColumnCaption.bBold = true;
            fpColumnCell = new FontPropMM(fdA, 2.2, System.Drawing.Color.DarkBlue);

            fpColumnSurface = new FontPropMM(fdA, 2.5, System.Drawing.Color.Black);
            fpColumnSurfaceBold = new FontPropMM(fdA, 2.5, System.Drawing.Color.DarkBlue);
            fpColumnSurfaceBold.bBold = true;

            fpCompany = new FontPropMM(fdA, 2.8, System.Drawing.Color.DarkBlue);
            fpCompany.bItalic = true;
            fpCaption = new FontPropMM(fdA, 3.2, System.Drawing.Color.DarkBlue);
            fpCaption.bBold = true;
        }

        /// <summary>
        /// Sets up the DA printout from a nested data list, with a top limit of 30.
        /// </summary>
        public Drucken(string positionName, string positionBezeichnung, string positionNumber, ArrayList dataList, string projectName, string axisName)
        {
            setCompanyName();

            taskString = "Drucken-DA";

            this.positionName = positionName;
            this.positionBezeichnung = positionBezeichnung;
            this.positionNumber = positionNumber;

            rPosBottomLand = 195;
            rPosTopLand = 30;
            rPosLeftLand = 10;

            this.dataList = dataList;

            this.actSelAxisName = axisName;

            this.projName = projectName;

            // dataList[4] must be an ArrayList whose first element is a string array with at least
            // five entries; entry 4 is the horizon name. Example: a first element {"", "", "", "",
            // "H1"} gives horizonName "H1".
            string[] horizon = (string[])((ArrayList)this.dataList[4])[0];
            horizonName = horizon[4].ToString();

            fdTR = new FontDef(this, "Times New Roman");

            fdA = new FontDef(this, "Arial");

            fpSideEdge = new FontPropMM(fdTR, 2.5, System.Drawing.Color.Black);
            fpColumnCaption = new FontPropMM(fdA, 2.0, System.Drawing.Color.Black);
            fpColumnCaption.bBold = true;

            fpCover = new FontPropMM(fdA, 2.6, System.Drawing.Color.DarkBlue);
            fpCover.bBold = true;
            fpColumnCell = new FontPropMM(fdA, 2.2, System.Drawing.Color.DarkBlue);

            fpColumnSurface = new FontPropMM(fdA, 2.5, System.Drawing.Color.Black);
            fpColumnSurfaceBold = new FontPropMM(fdA, 2.5, System.Drawing.Color.DarkBlue);
            fpColumnSurfaceBold.bBold = true;

            fpCompany = new FontPropMM(fdA, 2.8, System.Drawing.Color.DarkBlue);
            fpCompany.bItalic = true;
            fpCaption = new FontPropMM(fdA, 3.2, System.Drawing.Color.DarkBlue);
            fpCaption.bBold = true;
        }
        
        /// <summary>
        /// Used when the caller chooses the task; the bottom limit of 275 gives a taller usable
        /// area than the 195 of the landscape-sized constructors.
        /// </summary>
        public Drucken(string taskString, string projName, string axisName)
        {
            setCompanyName();

            this.taskString = taskString;

            this.projName = projName;

            this.actSelAxisName = axisName;

            rPosBottomLand = 275;
            rPosTopLand = 35;
            rPosLeftLand = 10;

            fdTR = new FontDef(this, "Times New Roman");

            fdA = new FontDef(this, "Arial");

            fpSideEdge = new FontPropMM(fdTR, 2.5, System.Drawing.Color.Black);
            fpColumnCaption = new FontPropMM(fdA, 2.0, System.Drawing.Color.Black);
            fpColumnCaption.bBold = true;
            fpColumnCell = new FontPropMM(fdA, 2.2, System.Drawing.Color.DarkBlue);

            fpColumnSurface = new FontPropMM(fdA, 2.5, System.Drawing.Color.Black);
            fpColumnSurfaceBold = new FontPropMM(fdA, 2.5, System.Drawing.Color.DarkBlue);
            fpColumnSurfaceBold.bBold = true;

            fpCompany = new FontPropMM(fdA, 2.8, System.Drawing.Color.DarkBlue);
            fpCompany.bItalic = true;
            fpCaption = new FontPropMM(fdA, 3.2, System.Drawing.Color.DarkBlue);
            fpCaption.bBold = true;
        }

        /// <summary>
        /// The horizon name argument is kept in sourceHorizon, not in horizonName.
        /// </summary>
        public Drucken(string taskString, List<PointExportObject> pointExportList, string projectName, string axisName, string horizonName)
        {
            setCompanyName();

            this.taskString = taskString;

            this.pointExportList = pointExportList;

            this.projName = projectName;

            this.actSelAxisName = axisName;

            this.sourceHorizon = horizonName;

            rPosBottomLand = 195;
            rPosTopLand = 39;
            rPosLeftLand = 10;

            fdTR = new FontDef(this, "Times New Roman");

            fdA = new FontDef(this, "Arial");

            fpSideEdge = new FontPropMM(fdTR, 2.5, System.Drawing.Color.Black);
            fpColumnCaption = new FontPropMM(fdA, 2.0, System.Drawing.Color.Black);
            fpColumnCaption.bBold = true;
            fpColumnCell = new FontPropMM(fdA, 2.2, System.Drawing.Color.DarkBlue);

            fpColumnSurface = new FontPropMM(fdA, 2.5, System.Drawing.Color.Black);
            fpColumnSurfaceBold = new FontPropMM(fdA, 2.5, System.Drawing.Color.DarkBlue);
            fpColumnSurfaceBold.bBold = true;

            fpCompany = new FontPropMM(fdA, 2.8, System.Drawing.Color.DarkBlue);
            fpCompany.bItalic = true;
            fpCaption = new FontPropMM(fdA, 3.2, System.Drawing.Color.DarkBlue);
            fpCaption.bBold = true;
        }
        
        /// <summary>
        /// Keeps both horizons of a height difference comparison together with the station list,
        /// with a top limit of 30.
        /// </summary>
        public Drucken(string taskString, List<HeightDifferenceStation> heightDifferenceStationList, string projectName, string axisName,
            string sourceHorizon, string destinationHorizon)
        {
            setCompanyName();
            
            this.taskString = taskString;

            this.heightDifferenceStationList = heightDifferenceStationList;

            this.actSelAxisName = axisName;

            this.projName = projectName;

            this.sourceHorizon = sourceHorizon;
            this.destinationHorizon = destinationHorizon;

            rPosBottomLand = 195;
            rPosTopLand = 30;
            rPosLeftLand = 10;

            fdTR = new FontDef(this, "Times New Roman");

            fdA = new FontDef(this, "Arial");

            fpSideEdge = new FontPropMM(fdTR, 2.5, System.Drawing.Color.Black);
            fpColumnCaption = new FontPropMM(fdA, 2.0, System.Drawing.Color.Black);
            fpColumnCaption.bBold = true;
            fpColumnCell = new FontPropMM(fdA, 2.2, System.Drawing.Color.DarkBlue);

            fpColumnSurface = new FontPropMM(fdA, 2.5, System.Drawing.Color.Black);
            fpColumnSurfaceBold = new FontPropMM(fdA, 2.5, System.Drawing.Color.DarkBlue);
            fpColumnSurfaceBold.bBold = true;

            fpCompany = new FontPropMM(fdA, 2.8, System.Drawing.Color.DarkBlue);
            fpCompany.bItalic = true;
            fpCaption = new FontPropMM(fdA, 3.2, System.Drawing.Color.DarkBlue);
            fpCaption.bBold = true;
        }

        /// <summary>
        /// Reads the company name from column Firma of the first Settings row in the main form's
        /// data set. If the table is missing, companyName keeps its initial empty string; an empty
        /// table or a missing column throws inside the try and is swallowed, which also leaves the
        /// empty string.
        /// </summary>
        private void setCompanyName()
        {
            if (Visualisierung.easyQP.Get().MainDataSet.Tables.Contains("Settings"))
            {
                try
                {
                    companyName = Visualisierung.easyQP.Get().MainDataSet.Tables["Settings"].Rows[0]["Firma"].ToString();
                }
                catch (Exception)
                {
                    
                }
            }
        }
    }
}
