/*
 * Starts the program and drives the point-construction tools of the main cross-section form. Main
 * reads the command-line arguments into static flags, which decide how a project is opened, and
 * then runs the form. While a macro is recorded, the picked points are kept in allMacroPoints,
 * sorted by X, and PerformAbortRecording either writes them to the macro XML or deletes a macro
 * that holds nothing. Each const* method opens one construction dialog and records it in the
 * shared isConstructing and constructionString state. closeActiveConstructionDialog reads that
 * string to find the dialog to close, and the const* methods call it first so that no second
 * dialog stays open. Constructed points go into redoUndoList in groups of three entries keyed by
 * axis, station and horizon.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Collections;
using System.IO;
using System.Data;
using DevExpress.XtraBars;
using DevExpress.XtraLayout;
using DevExpress.XtraBars.ViewInfo;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using System.Linq;

using solvino;
using GeometrieManager;

using System.Runtime.CompilerServices;
using fennoNor;
using BELVOLIO.Visualisierung;

namespace BELVOLIO.Visualisierung
{
    public partial class easyQP : Form
    {
        /// <summary>
        /// This function can be used to create a graphicInteractiveContext from other VCNETModules and set its graphicControl to the same as the main QP
        /// </summary>
        /// <returns>ready-to-use instance of graphicInteractiveContext</returns>
        public static lorlaZa.graphicInteractiveContext CreateIC()
        {
            // The new context is created by the gcMain control of the instance that Get() returns,
            // so that instance must already exist when another module calls this.
            return Get().gcMain.CreateInteractiveContext();
        }

        /// <summary>
        /// Each block reaches one module's singleton through its instance property and calls
        /// IF_CallDummyFunction on it. Nothing is returned or stored, so any effect comes from the
        /// access and the call themselves.
        /// </summary>
        private void createconnectionToModule()
        {
            ///////////////////////D11-Export/////////////////
            callator.exportD11._Instance.IF_CallDummyFunction();
            ///////////////////////D11-Export/////////////////            
            //////////////Stempelfeld/////////////
            brilaLor.stempelfeldModuleConnection._Instance.IF_CallDummyFunction();
            //////////////Stempelfeld/////////////


            ///////////////////Planrahmen/////////////
            jalraLia.SurfaceConnection_Module.Instance.IF_CallDummyFunction();
            ///////////////////Planrahmen/////////////

            /////////////Oberbauten3D/////////////
            torviVik.GARVOTOR_Oberbauten._Instance.IF_CallDummyFunction();
            /////////////Oberbauten3D/////////////

            //////////D11 Schnittstelle/////////
            solsaBex.InterfaceModuleDA11._Instance.IF_CallDummyFunction();
            //////////D11 Schnittstelle/////////




        }

        /// <summary>
        /// Windows Forms needs the UI thread in a single-threaded COM apartment, which common
        /// dialogs and the clipboard rely on.
        /// </summary>
        [STAThread]
        private static void Main(string[] args)
        {
            // Logging is set up before the arguments are parsed and before the form is built, so
            // both steps can already log.
            ralvelin.LogConfiguration.ConfigureStaticLogging("easyQP");

          
            // The number of arguments selects the start mode. For example, one argument "Projekt1"
            // makes "Projekt1" the startup project, and two arguments select the update mode with
            // a project file and a flag.
            if (args.Length == 1)
            {/// for aufstartup wird der name des zu öffnenden projektes übergeben
                isStartupProjekt = true;
                startupProjektName = args[0].ToString();
                isExternalCall = true;
            }
            else if (args.Length == 2)
            {//////for update project besteht aus 2 parameter, 1.: projekt umfasst projektname; 2.: bool value isNewProjekt
                // Replacing "prj_file=" with null removes that prefix wherever it occurs. For
                // example, "prj_file=daten\Bau.prj" gives the name "Bau" and the directory
                // "daten".
                string prj_filename = args[0].Replace("prj_file=", null);
                isExternalCall = true;
                isDisableProjectCreation = true;
                // bool.Parse accepts only "true" or "false" in any letter case. Any other text
                // throws FormatException here, which is before the try block below.
                isNewProjektCall = bool.Parse(args[1].ToString());
                externalCallProjektName = Path.GetFileNameWithoutExtension(prj_filename);
                externalCallProjektPath = Path.GetDirectoryName(prj_filename);
            }
            else if (args.Length == 3) //äußerer Aufruf wird mit beschreibbarem Projekt mit angabe von Projektname und Pfad aufgerufen
            {
                // In this mode the third argument is not read; only the name and the path are
                // taken, and the project is always treated as an existing one.
                isExternalCall = true;
                isNewProjektCall = false;
                externalCallProjektName = args[0].ToString();
                externalCallProjektPath = args[1].ToString();
            }
            else //Aufruf mit manuel geöffnetem Projekt
            {
                // Zero arguments, or more than three, lead here, and no project is passed in.
                isExternalCall = false;
            }

            // An exception from building or running the form is only written to the console, and
            // Main then returns normally.
            try
            {
                Application.EnableVisualStyles();
                Application.SetCompatibleTextRenderingDefault(false);
                Application.Run(new easyQP());
            }
            catch (Exception e)
            {
                System.Console.WriteLine("An exception was thrown: " + e.InnerException + "\n" + e.Source + "\n" + e.StackTrace + "\n" + e.Message);
            }


        }

        /// <summary>
        /// The components container is disposed only on an explicit Dispose, not from the finalizer
        /// path, and the base form then releases its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Work is done only while a macro name is set. The macro file is then deleted if it holds
        /// no commands, or only one cstPunkte command; otherwise the collected points are written
        /// into it. The recording flags and toolbars are reset in every case.
        /// </summary>
        public void PerformAbortRecording()
        {
            if (actMacroName != "")//wird zurzeit ein Makro aufgezeichnet ?
            {
                graphicControlMain.SetRecordingText("");
                DataSet actMacroDataset = new DataSet();
                try
                {
                    actMacroDataset.Clear();
                    // The file path is macroDir + "//" + the macro name + ".xml". If reading
                    // fails, a message is shown and the code goes on with the empty dataset.
                    XmlReadMode xrMode = actMacroDataset.ReadXml(macroDir + "//" + actMacroName + ".xml");
                }
                catch (Exception ex)
                {
                    System.Console.WriteLine("An exception was thrown: " + ex.StackTrace + "\n" + ex.Message);
                    MessageBox.Show("Das Makro konnte nicht geöffnet werden (PerformAbortRecording) !", "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                DataView dvActMacro = new DataView(actMacroDataset.Tables["MacroCommand"]);
                // With no MacroCommand rows the macro would do nothing, so its file is removed.
                if (dvActMacro.Count == 0)////Makro ist leer
                {
                    try
                    {
                        File.Delete(macroDir + "//" + actMacroName + ".xml");////Makro löschen
                    }
                    catch (Exception ex)
                    {
                        DialogResult drResult = MessageBox.Show("Das Makro konnte nicht gelöscht werden. " + ex.Message + "\nDas Makro ist deshalb im Toolbar sichtbar, kann aber nicht verwendet werden.", "Hinweis", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                }
                else if ((dvActMacro.Count == 1) && (dvActMacro[0]["FuncName"].ToString() == "cstPunkte")) ////Makro ist leer
                {
                    try
                    {
                        File.Delete(macroDir + "//" + actMacroName + ".xml");////Makro löschen
                    }
                    catch (Exception ex)
                    {
                        DialogResult drResult = MessageBox.Show("Das Makro konnte nicht gelöscht werden. " + ex.Message + "\nDas Makro ist deshalb im Toolbar sichtbar, kann aber nicht verwendet werden.", "Hinweis", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                }
                else
                {
                    // The points are handed over in the ascending-X order that
                    // addPointToMacroArray keeps. The list is cleared afterwards so the next
                    // recording starts empty.
                    bool isMacroCreated = xmlV.storeRecorderCommandToMacro(allMacroPoints.ToArray(), false, new Point(0, 0));////die Makro-xml wird erstellt
                    allMacroPoints.Clear();
                }
            }
            // isFirstRecCommand is set back to true so that the first command of the next
            // recording opens its dialog without a recorded reference point.
            isRecordingMacro = false;/////Makroaufzeichnung wird angehalten
            isFirstRecCommand = true;
            xmlV.MacroDirection = "";
            activateRecorderToolbar(0);
            activateConstructionToolbar(0);
            graphicControlMain.EnableConstructionButtons("false");
            enableToolStripButtons("false", "true", ref buttonArray, ref menuItemArray, true);         ////Konstruktions- und Recorderknöpfe disbable

            // If a horizon line is selected in the tree, it is selected again through
            // horizonSelected, using the stored horizon and station IDs.
            if (getNodeType(tvQuerprofil.SelectedNode) == "HorLine")
            {
                this.horizonSelected(actSelectedHorizonID, actSelectedHorizonName, actSelectedStationID, 0);
            }
            // In multi-construction mode the tree node checkboxes are set again after the toolbars
            // were turned off.
            if (isMultiConstructionEnabled)
            {
                setNodesCheckBoxes();
            }
        }

        /// <summary>
        /// Es wird versucht den übergebenen durch die Location eingesetzten Punkt an die richtige Stelle in der AL zu setzen.
        /// </summary>
        /// <param name="macroPoint"></param>
        public void addPointToMacroArray(PointF macroPoint)
        {
            // Keeps allMacroPoints sorted ascending by X; Y plays no part. Example: for X values
            // 1, 4, 7, a new X of 5 is not below 1 and not at least 7, so the loop stops at i=1 (4
            // ≤ 5 ≤ 7) and inserts at 2, giving 1, 4, 5, 7.
            if (allMacroPoints.Count > 0)////die arraylist ist nicht leer
            {
                if (macroPoint.X < ((PointF)allMacroPoints[0]).X)////wenn x LAGE Koordinate kleiner als die LAGE Koordinate des ersten Punktes in der AL ist, dann wird der Punkt am Anfang der AL eingefügt
                {
                    this.allMacroPoints.Insert(0, macroPoint);
                }
                else if (macroPoint.X >= ((PointF)allMacroPoints[allMacroPoints.Count - 1]).X)////wenn x LAGE Koordinate größer als die LAGE Koordinate des letzten Punktes ist, dann wird der Punkt am Ende eingefügt
                {
                    this.allMacroPoints.Add(macroPoint);
                }
                else /////das Punkt liegt auch nicht am Ende oder am Anfang der AL
                {
                    // If the list is sorted, a point strictly between the first and last X always
                    // finds a pair here. On an equal X it goes after the first matching element.
                    for (int i = 0; i < (allMacroPoints.Count - 1); i++)
                    {
                        if ((macroPoint.X >= ((PointF)allMacroPoints[i]).X) && (macroPoint.X <= ((PointF)allMacroPoints[i + 1]).X))////Es wird die richtige Stelle gesucht an der der Punkt eingefügt werden soll
                        {
                            this.allMacroPoints.Insert(i + 1, macroPoint);
                            break;
                        }
                    }
                }
            }
            else
            {
                this.allMacroPoints.Add(macroPoint);
            }
        }

        /// <summary>
        /// Each entry of allStations is an ArrayList with the Surface at index 0, the position
        /// second to last and the station name last. Each match is stored in oneStationPositions as
        /// [Surface, position, station].
        /// </summary>
        private void getPosSurfacesStation(string stationID)///holt alle Surfaces für diese Station
        {
            string stationName;
            ArrayList oneStationSurface = new ArrayList();
            ArrayList oneStationSurfacesTemp = new ArrayList();//enthält alle surfaces einer station (surface,Station,Pos)(in einer ArrayList)

            this.oneStationPositions.Clear();
            stationName = "";
            for (int i = 0; i < allStations.Count; i++)
            {
                oneStationSurface = (ArrayList)allStations[i];
                oneStationSurfacesTemp = new ArrayList();

                // Only the first entry of each run of consecutive entries with the same station
                // name is looked at. Example: for stations A, A, B, A and stationID A, entries 0
                // and 3 are taken and entry 1 is skipped.
                if (oneStationSurface[oneStationSurface.Count - 1].ToString() != stationName)///Station
                {
                    stationName = oneStationSurface[oneStationSurface.Count - 1].ToString();
                    if (oneStationSurface[oneStationSurface.Count - 1].ToString() == stationID)
                    {
                        BELVOLIO.Fachkonzept.Surface s0 = (BELVOLIO.Fachkonzept.Surface)oneStationSurface[0];
                        oneStationSurfacesTemp.Add(s0);////surface object

                        oneStationSurfacesTemp.Add(oneStationSurface[oneStationSurface.Count - 2].ToString());////Pos
                        oneStationSurfacesTemp.Add(oneStationSurface[oneStationSurface.Count - 1].ToString());////Station
                        oneStationPositions.Add(oneStationSurfacesTemp);
                    }
                }
            }
        }

        public void resetSelectedPointInConstruction()
        {
        }

        /// <summary>
        /// Clears the construction ID and redraws the selected horizon with an empty GeoPoint array
        /// as the third argument.
        /// </summary>
        public void resetDrawAttributes()
        {
            this.constructionID = "";
            string param1 = this.actSelectedHorizonID;
            bool param2 = false;
            object[] param3 = new GeoPoint[]
			{
			};
            this.drawGraphics(param1, param2, param3);
        }

        /// <summary>
        /// Clears the station range and all advanced input fields; the station combos are the same
        /// ones cleared by resetControlsFDSimple.
        /// </summary>
        public void resetControlsFDAdvanced()
        {
            comboBoxFDVonStation.ResetText();
            comboBoxBisStation.ResetText();
            comboBoxFDHO1Advanced.ResetText();
            comboBoxFDHO2Advanced.ResetText();
            comboBoxFDHU1Advanced.ResetText();
            comboBoxFDHU2Advanced.ResetText();
            comboBoxFDHLAdvanced.ResetText();
            comboBoxFDHRAdvanced.ResetText();
            textBoxFDHLmAdvanced.ResetText();
            textBoxFDHRmAdvanced.ResetText();
        }

        public void resetControlsFDSimple()
        {
            comboBoxFDVonStation.ResetText();
            comboBoxBisStation.ResetText();
            comboBoxFDHOSimple.ResetText();
            comboBoxFDHUSimple.ResetText();
            comboBoxFDHLSimple.ResetText();
            comboBoxFDHRSimple.ResetText();
        }

        public void resetControlsPosition()
        {
            maskedTextBoxPosOZ.ResetText();
            maskedTextBoxPosREBOZ.ResetText();
            comboBoxPosMeaning.ResetText();
            maskedTextBoxPosComment.ResetText();
        }

        /// <summary>
        /// The point name gets a suffix chosen by remAdd. For pointName "P1", RMHA gives "P1HA" (no
        /// space), RMFI gives "P1 FI", and any other value gives "P1 HL".
        /// </summary>
        public void addNewConstructedPointToStock(string horID, string statName, string horName, string pointName, string pointMeaning, string aa, string h, string remAdd, bool isMultiConstructedPoint)
        {
            int indx = -1;
            CPoints oneConstPoint;
            if (remAdd == RMHA)
            {
                oneConstPoint = new CPoints(actSelectedAxisName, horID, statName, horName, pointName + "HA", pointMeaning, aa, h, isMultiConstructedPoint);
            }
            else if (remAdd == RMFI)
            {
                oneConstPoint = new CPoints(actSelectedAxisName, horID, statName, horName, pointName + " FI", pointMeaning, aa, h, isMultiConstructedPoint);
            }
            else
            {
                oneConstPoint = new CPoints(actSelectedAxisName, horID, statName, horName, pointName + " HL", pointMeaning, aa, h, isMultiConstructedPoint);
            }


            // redoUndoList is kept in groups of three: a key string, an ArrayList of constructed
            // points, and a second ArrayList that starts out empty. That is why i moves in steps
            // of 3.
            for (int i = 0; i < redoUndoList.Count; i = i + 3)
            {
                // The station is parsed with double.Parse under the current culture and formatted
                // with three decimals before the compare, so "12.5" becomes "12.500". Text that is
                // not a number throws here.
                if (redoUndoList[i].ToString() == actSelectedAxisName + " - " + string.Format("{0:F3}", double.Parse(statName)) + " - " + horName)//achse, station und Horizont hat Punkt noch nie erhalten
                {
                    indx = i;
                    ((ArrayList)redoUndoList[i + 1]).Add(oneConstPoint);
                    tbBUndo.Enabled = true;
                    break;
                }
            }
            // indx stays -1 when no group matched. A new group of three is then appended, holding
            // the point as its first entry.
            if (indx == -1)////wenn achse, station und Horizont noch nicht in RUL besteht wird dieser eintrag einmal pro achse, station und Horizont mit zugehöriger ArrayList erstellt
            {
                ArrayList alLists = new ArrayList();
                ArrayList alTmps = new ArrayList();
                alLists.Add(oneConstPoint);
                tbBUndo.Enabled = true;
                // The key for a new group is built from statName as it was passed in, without the
                // three-decimal formatting used in the compare above.
                redoUndoList.Add(actSelectedAxisName + " - " + statName + " - " + horName);
                redoUndoList.Add(alLists);
                redoUndoList.Add(alTmps);
            }
        }

        /// <summary>
        /// Case labels must be constants, so NABSOLUT and the other names are constant strings. A
        /// dialog is closed and disposed only if its Get() returns non-null; the parallel case uses
        /// the field par instead. isConstructing and constructionString are reset even when no case
        /// matched.
        /// </summary>
        private void closeActiveConstructionDialog(bool isResetMessage)
        {
            string str = constructionString;

            switch (str)
            {
                case NABSOLUT:
                    if (CAbsolut.Get() != null)
                    {
                        CAbsolut.Get().Close();
                        CAbsolut.Get().Dispose();
                    }
                    break;
                case NRELATIV:
                    if (CRelativ.Get() != null)
                    {
                        CRelativ.Get().Close();
                        CRelativ.Get().Dispose();
                    }
                    break;
                case NPOLAR:
                    if (CPolar.Get() != null)
                    {
                        CPolar.Get().Close();
                        CPolar.Get().Dispose();
                    }
                    break;
                case NACHSE:
                    if (CNAchse.Get() != null)
                    {
                        CNAchse.Get().Close();
                        CNAchse.Get().Dispose();
                    }
                    break;
                case NHOEHE:
                    if (CNHöhe.Get() != null)
                    {
                        CNHöhe.Get().Close();
                        CNHöhe.Get().Dispose();
                    }
                    break;
                case NN:
                    if (CNN.Get() != null)
                    {
                        CNN.Get().Close();
                        CNN.Get().Dispose();
                    }
                    break;
                case NHLINIE:
                    if (CHLinie.Get() != null)
                    {
                        CHLinie.Get().Close();
                        CHLinie.Get().Dispose();
                    }
                    break;
                case NPARALLEL:
                    if (par != null)
                    {
                        par.Close();
                        par.Dispose();
                    }
                    break;
                case HA:
                    if (CHA.Get() != null)
                    {
                        CHA.Get().Close();
                        CHA.Get().Dispose();
                    }
                    break;
                case NHORIZONT:
                    if (CNHorizont.Get() != null)
                    {
                        CNHorizont.Get().Close();
                        CNHorizont.Get().Dispose();
                    }
                    break;
                case NLINIE:
                    if (CNLinie.Get() != null)
                    {
                        CNLinie.Get().Close();
                        CNLinie.Get().Dispose();
                    }
                    break;
                case NPUNKTE:
                    if (CPunkte.Get() != null)
                    {
                        CPunkte.Get().Close();
                        CPunkte.Get().Dispose();
                    }
                    break;
            }
            isConstructing = false;
            constructionString = "";
            // Cancels the function that is running in the graphic window, so that one is not left
            // active when its dialog has been closed.
            graphicWindowInterfaceMain.CancelCurrentFunction();

            // Callers that go on to set their own prompt pass false, which keeps the message line
            // from being cleared first.
            if (isResetMessage)
            {
                this.setMessage(true, true, "", "", false);
            }
        }

        /// <summary>
        /// The absolute dialog is always opened without a reference point, whether or not a macro
        /// is being recorded.
        /// </summary>
        private void constAbsolutePoint()
        {
            if (this.IsConstructing)
            {
                this.closeActiveConstructionDialog(false);
            }
            this.setMessage(false, true, "ABSOLUTER Punkt: ", "", false);
            isConstructing = true;
            constructionString = NABSOLUT;
            CAbsolut.CallFunction(null);
        }

        /// <summary>
        /// Unlike most other construction methods, this one closes the open dialog only when a
        /// different construction is active. Calling it again for a relative point keeps the open
        /// dialog.
        /// </summary>
        private void constRelativePoint()
        {
            if (this.IsConstructing)
            {
                if (constructionString != NRELATIV)
                {
                    this.closeActiveConstructionDialog(false);
                }
            }
            isConstructing = true;
            constructionString = NRELATIV;

            // When nothing is recorded, or on the first recorded command, the user must pick a
            // reference point. Later recorded commands reuse actRecRefPoint and
            // actRecRefHorizonName instead.
            if ((!isRecordingMacro) || (IsRecordingMacro && isFirstRecCommand))
            {
                this.setMessage(false, true, "RELATIVER Punkt: ", resString.MESSAGE_SELECT_A_POINT, false);
                CRelativ.CallFunction(null, "");
            }
            else
            {
                // This branch runs only while recording after the first command, so a recorded
                // reference point is always passed.
                if (isRecordingMacro && !isFirstRecCommand)
                {
                    CRelativ.CallFunction(actRecRefPoint, actRecRefHorizonName);
                    this.setMessage(false, true, "RELATIVER Punkt: ", "", false);
                }
            }
        }

        /// <summary>
        /// Follows the same steps as the relative case, but always closes the active dialog first.
        /// In the recorded branch it also moves focus to the first field when the dialog exists.
        /// </summary>
        private void constPolarPoint()
        {
            if (this.IsConstructing)
            {
                this.closeActiveConstructionDialog(false);
            }
            isConstructing = true;
            constructionString = NPOLAR;

            if ((!isRecordingMacro) || (IsRecordingMacro && isFirstRecCommand))
            {
                this.setMessage(false, true, "POLARER Punkt: ", resString.MESSAGE_SELECT_A_POINT, false);
                CPolar.CallFunction(null, "");
            }
            else
            {
                if (isRecordingMacro && !isFirstRecCommand)
                {
                    CPolar.CallFunction(actRecRefPoint, actRecRefHorizonName);
                    this.setMessage(false, true, "POLARER Punkt: ", "", false);
                    if (CPolar.Get() != null)
                    {
                        CPolar.Get().setFocusOnFirst();
                    }
                }
            }
        }

        /// <summary>
        /// In the recorded branch the message line is cleared instead of prompting, because the
        /// reference point is already given.
        /// </summary>
        private void constNAPoint()
        {
            if (this.IsConstructing)
            {
                this.closeActiveConstructionDialog(false);
            }
            isConstructing = true;
            constructionString = NACHSE;

            if ((!isRecordingMacro) || (IsRecordingMacro && isFirstRecCommand))
            {
                this.setMessage(false, true, "ACHSVORGABE: ", resString.MESSAGE_SELECT_A_POINT, false);
                CNAchse.CallFunction(null, "");
            }
            else
            {
                if (isRecordingMacro && !isFirstRecCommand)
                {
                    CNAchse.CallFunction(actRecRefPoint, actRecRefHorizonName);
                    this.setMessage(true, true, "", "", false);
                    if (CNAchse.Get() != null)
                    {
                        CNAchse.Get().setFocusOnFirst();
                    }
                }
            }
        }

        private void constNHPoint()
        {
            if (this.IsConstructing)
            {
                this.closeActiveConstructionDialog(false);
            }
            isConstructing = true;
            constructionString = NHOEHE;

            if ((!isRecordingMacro) || (IsRecordingMacro && isFirstRecCommand))
            {
                this.setMessage(false, true, "HÖHENVORGABE: ", resString.MESSAGE_SELECT_A_POINT, false);
                CNHöhe.CallFunction(null, "");
            }
            else
            {
                if (isRecordingMacro && !isFirstRecCommand)
                {
                    CNHöhe.CallFunction(actRecRefPoint, actRecRefHorizonName);
                    this.setMessage(true, true, "", "", false);
                    if (CNHöhe.Get() != null)
                    {
                        CNHöhe.Get().setFocusOnFirst();
                    }
                }
            }
        }

        /// <summary>
        /// The recorded branch sets no message, only focus on the dialog's first field.
        /// </summary>
        private void constNLinePoint()
        {
            if (this.IsConstructing)
            {
                this.closeActiveConstructionDialog(false);
            }
            isConstructing = true;
            constructionString = NLINIE;

            if ((!isRecordingMacro) || (IsRecordingMacro && isFirstRecCommand))
            {
                this.setMessage(false, true, "LINIENVORGABE: ", resString.MESSAGE_SELECT_A_POINT, false);
                CNLinie.CallFunction(null, "");
            }
            else
            {
                if (isRecordingMacro && !isFirstRecCommand)
                {
                    CNLinie.CallFunction(actRecRefPoint, actRecRefHorizonName);
                    if (CNLinie.Get() != null)
                    {
                        CNLinie.Get().setFocusOnFirst();
                    }
                }
            }
        }

        /// <summary>
        /// Here the recorded branch shows the same select-a-point prompt as the interactive branch,
        /// even though the reference point is passed in.
        /// </summary>
        private void constHorLiniePoint()
        {
            if (this.IsConstructing)
            {
                this.closeActiveConstructionDialog(false);
            }
            isConstructing = true;
            constructionString = NHLINIE;

            if ((!isRecordingMacro) || (IsRecordingMacro && isFirstRecCommand))
            {
                this.setMessage(false, true, "HORIZONTLINIENVORGABE: ", resString.MESSAGE_SELECT_A_POINT, false);
                CHLinie.CallFunction(null, "");
            }
            else
            {
                if (isRecordingMacro && !isFirstRecCommand)
                {
                    CHLinie.CallFunction(actRecRefPoint, actRecRefHorizonName);
                    this.setMessage(false, true, "HORIZONTLINIENVORGABE: ", resString.MESSAGE_SELECT_A_POINT, false);
                }
            }
        }
        /// <summary>
        /// The recorded branch, as for the line-based dialog, only sets focus and no message.
        /// </summary>
        private void constNHorPoint()
        {
            if (this.IsConstructing)
            {
                this.closeActiveConstructionDialog(false);
            }
            isConstructing = true;
            constructionString = NHORIZONT;

            if ((!isRecordingMacro) || (IsRecordingMacro && isFirstRecCommand))
            {
                this.setMessage(false, true, "NEUER HORIZONT: ", resString.MESSAGE_SELECT_A_POINT, false);
                CNHorizont.CallFunction(null, "");
            }
            else
            {
                if (isRecordingMacro && !isFirstRecCommand)
                {
                    CNHorizont.CallFunction(actRecRefPoint, actRecRefHorizonName);
                    if (CNHorizont.Get() != null)
                    {
                        CNHorizont.Get().setFocusOnFirst();
                    }
                }
            }
        }

        /// <summary>
        /// Unlike the methods above, this one does not check recording. If a construction is
        /// active, it closes it and opens the dialog with no reference; otherwise it passes
        /// actRecRefPoint and actRecRefHorizonName.
        /// </summary>
        private void constNNPoint()
        {
            if (this.IsConstructing)
            {
                this.closeActiveConstructionDialog(false);
                this.setMessage(false, true, "NEU NEIGUNGEN: ", resString.MESSAGE_SELECT_A_POINT, false);
                CNN.CallFunction(null, "");
                // The flags are set after the close, because closeActiveConstructionDialog clears
                // isConstructing and constructionString.
                isConstructing = true;
                constructionString = NN;
                return;
            }
            this.setMessage(false, true, "NEU NEIGUNGEN: ", resString.MESSAGE_SELECT_A_POINT, false);

            CNN.CallFunction(actRecRefPoint, actRecRefHorizonName);
            isConstructing = true;
            constructionString = NN;
        }

        /// <summary>
        /// Follows the same pattern as constNNPoint, passing the recorded reference point only when
        /// no construction was active.
        /// </summary>
        private void constHAPoint()
        {
            if (this.IsConstructing)
            {
                this.closeActiveConstructionDialog(false);
                this.setMessage(false, true, "NEUE HOHLKEHLE: ", resString.MESSAGE_SELECT_A_POINT, false);
                CHA.CallFunction(null, "");
                isConstructing = true;
                constructionString = HA;
                return;
            }
            this.setMessage(false, true, "NEUE HOHLKEHLE: ", resString.MESSAGE_SELECT_A_POINT, false);

            CHA.CallFunction(actRecRefPoint, actRecRefHorizonName);
            isConstructing = true;
            constructionString = HA;
        }

        /// <summary>
        /// NPUNKTE serves both as the prompt text and as the key that closeActiveConstructionDialog
        /// matches.
        /// </summary>
        private void constPunkte()
        {
            if (this.IsConstructing)
            {
                this.closeActiveConstructionDialog(false);
                this.setMessage(false, true, NPUNKTE, resString.MESSAGE_SELECT_A_POINT, false);
                CPunkte.CallFunction(null, "");
                isConstructing = true;
                constructionString = NPUNKTE;
                return;
            }
            this.setMessage(false, true, NPUNKTE, resString.MESSAGE_SELECT_A_POINT, false);

            CPunkte.CallFunction(actRecRefPoint, actRecRefHorizonName);
           
            isConstructing = true;
            constructionString = NPUNKTE;
        }

        /// <summary>
        /// A new CExtend is created on every call and shown modeless. "VORGABELINIEZURUECK" matches
        /// no case in closeActiveConstructionDialog, so a later close there only resets the flags
        /// and leaves ext open.
        /// </summary>
        private void constExtend()
        {
            if (this.IsConstructing)
            {
                this.closeActiveConstructionDialog(false);
            }
            ext = new CExtend(this);////neues Fenster wird geöffnet
            isConstructing = true;
            constructionString = "VORGABELINIEZURUECK";
            ext.Show();
            this.setMessage(true, true, "", "", false);
        }

    }
}
