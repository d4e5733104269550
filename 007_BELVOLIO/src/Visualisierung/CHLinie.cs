/*
 * Implements a WinForms construction dialog that inserts a CN horizontal from a picked reference
 * line and a picked slope point. CallFunction opens an interactive graphic context, and
 * runFunctionPerform loops over user picks. A first pick on the "Line" layer stores the line's
 * points, meanings and horizon in static fields and switches picking to "Points". A later point
 * pick hands that stored line and the point's horizon to the shared dialog instance, which
 * computes the line's slope angle in constructIntersectionPoint, runs the construction and
 * redraws. setReferenceLine must run before constructIntersectionPoint, because the latter reads
 * FirstPoint and SecondPoint back from referenceHash.
 */
#region Using Directives

using AsyncBridge;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using BELVOLIO.Visualisierung;

#endregion

namespace BELVOLIO.Visualisierung
{
    /// <summary>
    /// Konstruktionsdialog zum Einfügen einer CN-Horizontalen anhand einer abgegriffenen Referenzlinie
    /// und eines abgegriffenen Neigungspunktes.
    /// </summary>
    public class CHLinie : CConstruction
    {
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button bCHLinieOK;
        private System.Windows.Forms.Button bCHLinieCamcel;
        /// <summary>
        /// Set to true in Load, so the Move events raised while the form is being set up do not dim
        /// the dialog.
        /// </summary>
        private bool canMove;
        /// <summary>
        /// Set by setSlopeVal alongside the slope value.
        /// </summary>
        private string horizontName = "";

        private System.Windows.Forms.StatusStrip  statusStripCHLinie;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabelCHLinie;
        private System.Windows.Forms.HelpProvider helpProviderCHLinie;
        /// <summary>
        /// These slope controls are created here but never added to Controls, so they only carry
        /// values for setSlopeValueFromLine.
        /// </summary>
        private TextBox tbCNSegmentNeigung = new TextBox();
        private ComboBox cbCNSegmentNeigung = new ComboBox();
        protected string sHorName = "";

        public CHLinie() {
            InitializeComponent();
            // Every new instance replaces the static singleton, so Get and runFunctionPerform work
            // with the instance created last.
            cnhlForm = this;
            main = easyQP.Get();
            // Matches the "Var_1" variable name that constructIntersectionPoint passes with the
            // slope value.
            cbCNSegmentNeigung.Text = "Var_1";
            kon = new BELVOLIO.Fachkonzept.Konstruktion(main);
            easyQP.FormatForWinXP(this);
        }

        /// <summary>
        /// Override, for generating a Dialog-Object with a defined Mainform
        /// </summary>
        /// <param name="mainForm">easyQP-Mainform Object</param>
        public CHLinie(easyQP mainForm) : this() {
            // Runs after the parameterless constructor, replacing the main form taken from
            // easyQP.Get() and rebuilding kon so it works against the given form.
            main = mainForm;
            kon = new BELVOLIO.Fachkonzept.Konstruktion(main);
            easyQP.FormatForWinXP(this);
        }

        /// <summary>
        /// Static state shared by all instances and by the static picking loop, kept from one pick
        /// to the next.
        /// </summary>
        private static BELVOLIO.Visualisierung.CHLinie cnhlForm = null;
        /// <summary>
        /// Selects the picking stage: false means the next pick must be a line, true means a line
        /// is stored and a slope point is expected.
        /// </summary>
        private static bool hasCaughtReferenceLine = false;
        /// <summary>
        /// Holds the start and end point of the picked line, in that order.
        /// </summary>
        private static System.Drawing.PointF[] runFunctionReferenceLine = new System.Drawing.PointF[2];
        private static string runFunctionReferenceLineStartPointMeaning = "";
        private static string runFunctionReferenceLineEndPointMeaning = "";
        private static string runFunctionReferenceLineHorID = "";
        private static string runFunctionReferenceLineHorName = "";
        /// <summary>
        /// Created in CallFunction, and closed both at the end of runFunctionPerform and in
        /// FormClosing.
        /// </summary>
        private static lorlaZa.graphicInteractiveContext gif = null; //for function call object selection

        /// <summary>
        /// Singleton-Methode des Dialogs, gibt den Pointer auf die einzelnen Singleton-Instanzen zurück
        /// </summary>
        /// <returns>Instanz des Dialogs CNHLinie</returns>
        public static BELVOLIO.Visualisierung.CHLinie Get() {
            // Returns null until a constructor has run.
            return cnhlForm;
        }

        #region Methode:   CN-Linie mit Neigung festlegen
        public void setSlopeVal(double slopeValue, string beginPointMeaning, string endPointMeaning, string horizontName) {
            // The base method fills the slope text box and combo box from slopeValue; the two
            // point meanings are not stored.
            setSlopeValueFromLine(tbCNSegmentNeigung, cbCNSegmentNeigung, slopeValue);
            this.horizontName = horizontName;
        }
        #endregion

        #region Dialog-Methoden: Load, Move, Resize
        private void CHLinie_Load(object sender, System.EventArgs e) {
            canMove = true;
        }
        private void CHLinie_Move(object sender, System.EventArgs e) {
            // Halves opacity while the user drags the dialog; ResizeEnd, which WinForms also
            // raises when a drag move ends, restores it.
            if (canMove) Opacity = 0.5;
        }
        private void CHLinie_ResizeEnd(object sender, System.EventArgs e) {
            Opacity = 1;
        }
        #endregion

        /// <summary>
        /// Der Methode wird eine Linie mit deren Definition übergeben, die globale Variable und das Referenz-Hash-Table
        /// wird entsprechend angefertigt.
        /// </summary>
        /// <param name="linePoints">Referenzpunkte der abgreifbaren Linie</param>
        /// <param name="firstPointMeaning">Punktbedeutung des ersten Referenzpunktes</param>
        /// <param name="secondPointMeaning">Punktbedeutung des zweiten Referenzpunktes</param>
        /// <param name="refLineHorID">Horizont-ID des abgegriffenen Horizontes</param>
        /// <param name="refLineHorName">Horizont-Name des abgegriffenen Horizontes</param>
        /// <param name="fpIndex">Der Index des hashtable parameter eines abzugreifenden Punktes</param>
        public void setReferenceLine(System.Drawing.PointF[] linePoints, string firstPointMeaning, string secondPointMeaning,
                                     string refLineHorID, string refLineHorName, string fpIndex) {
            // line global
            cnhlForm.lineArray[0] = linePoints[0];
            // Writes into the singleton's lineArray, while the hash entries below read this
            // instance's lineArray; both are the same object when called from runFunctionPerform.
            // linePoints needs at least two entries.
            cnhlForm.lineArray[1] = linePoints[1];
            // reference-hashtable
            referenceHash["StartPoint"] = lineArray[0];
            // StartPoint and FirstPoint both receive the first point; constructIntersectionPoint
            // reads FirstPoint and SecondPoint, and may later overwrite StartPoint with the
            // constructed point.
            referenceHash["StPMeaning"] = firstPointMeaning;
            referenceHash["RefLineHorName"] = refLineHorName;
            referenceHash["FirstPoint"] = lineArray[0];
            referenceHash["RefLineHorName"] = refLineHorName;
            referenceHash["FPMeaning"] = firstPointMeaning;
            referenceHash["SecondPoint"] = linePoints[1];
            referenceHash["RefLineHorName"] = refLineHorName;
            referenceHash["SPMeaning"] = secondPointMeaning;
            referenceHash["RefLineHorID"] = refLineHorID;
            // The static copies mirror the hash, so the picking loop and the instance hold the
            // same line data.
            runFunctionReferenceLineStartPointMeaning = firstPointMeaning;
            runFunctionReferenceLineEndPointMeaning = secondPointMeaning;
            runFunctionReferenceLineHorName = refLineHorName;
            runFunctionReferenceLineHorID = refLineHorID;
        }
        /// <summary>
        /// Der Referenzhorizont einer CNHlinie bezieht sich nicht auf einen abgegriffenen Punkt sondern bereits
        /// auf eine abgegriffene Linie, bzw. den negativen Wert jener Linie.
        /// </summary>
        /// <param name="horizontID">HorizontID des Referenzhorizontes</param>
        /// <param name="horizontName">Horizontname des Referenzhorizontes</param>
        public void setReferenceHorizon(string horizontID, string horizontName) {
            // Uses separate keys from the reference line's RefLineHorID and RefLineHorName, so the
            // slope point's horizon does not replace the line's horizon.
            referenceHash["RefHorizontID"] = horizontID;
            referenceHash["RefHorName"] = horizontName;
        }

        /// <summary>
        /// OnClosing: stores the dialog location and closes the interactive graphic context.
        /// </summary>
        /// <param name="sender">general parameter</param>
        /// <param name="e">general parameter</param>
        private void CNHLinie_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e) {
            // Converts a fixed offset of (-5, -31) from the client origin into screen coordinates
            // to get the position that is saved.
            Point ptActDialogLocation = this.PointToScreen(new Point(-5, -31));
            Point ptMainContainerBorder = main.PointToScreen(new Point(0, 0));
            // Clamps the saved position so it never lies left of or above the main form's client
            // origin. For example, X = -20 against a border at 0 becomes 0.
            if (ptActDialogLocation.X < ptMainContainerBorder.X) {
                ptActDialogLocation.X = ptMainContainerBorder.X;
            }
            if (ptActDialogLocation.Y < ptMainContainerBorder.Y) {
                ptActDialogLocation.Y = ptMainContainerBorder.Y;
            }
            // The main form keeps this point so the next construction dialog can be placed there.
            main.constructionDialogLocationPoint = ptActDialogLocation;
            if (gif != null) gif.CloseContext();
        }
        private void bCNHLinieCancel_Click(object sender, System.EventArgs e) {
            closeCDialog(false);
        }
        /// <summary>
        /// Designer layout: a fixed, topmost dialog with no taskbar entry and a status strip whose
        /// red "Fehler: " label starts hidden. This method also wires the FormClosing, Load,
        /// ResizeEnd and Move handlers and the cancel button's click handler.
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CHLinie));
            this.label1 = new System.Windows.Forms.Label();
            this.bCHLinieOK = new System.Windows.Forms.Button();
            this.bCHLinieCamcel = new System.Windows.Forms.Button();
            this.statusStripCHLinie = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabelCHLinie = new System.Windows.Forms.ToolStripStatusLabel();
            this.helpProviderCHLinie = new System.Windows.Forms.HelpProvider();
            ((System.ComponentModel.ISupportInitialize)(this.dsConst)).BeginInit();
            this.statusStripCHLinie.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = System.Drawing.Color.Black;
            this.label1.Location = new System.Drawing.Point(18, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(246, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "CN-Horizontale einfügen";
            // 
            // bCHLinieOK
            // 
            this.bCHLinieOK.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bCHLinieOK.ForeColor = System.Drawing.Color.Black;
            this.helpProviderCHLinie.SetHelpString(this.bCHLinieOK, "Übernehmen");
            this.bCHLinieOK.Location = new System.Drawing.Point(68, 93);
            this.bCHLinieOK.Name = "bCHLinieOK";
            this.helpProviderCHLinie.SetShowHelp(this.bCHLinieOK, true);
            this.bCHLinieOK.Size = new System.Drawing.Size(75, 23);
            this.bCHLinieOK.TabIndex = 3;
            this.bCHLinieOK.Text = "OK";
            this.bCHLinieOK.UseVisualStyleBackColor = true;
            // 
            // bCHLinieCamcel
            // 
            this.bCHLinieCamcel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bCHLinieCamcel.ForeColor = System.Drawing.Color.Black;
            this.helpProviderCHLinie.SetHelpString(this.bCHLinieCamcel, "Abbruch");
            this.bCHLinieCamcel.Location = new System.Drawing.Point(187, 93);
            this.bCHLinieCamcel.Name = "bCHLinieCamcel";
            this.helpProviderCHLinie.SetShowHelp(this.bCHLinieCamcel, true);
            this.bCHLinieCamcel.Size = new System.Drawing.Size(75, 23);
            this.bCHLinieCamcel.TabIndex = 4;
            this.bCHLinieCamcel.Text = "Abbruch";
            this.bCHLinieCamcel.UseVisualStyleBackColor = true;
            this.bCHLinieCamcel.Click += new System.EventHandler(this.bCNHLinieCancel_Click);
            // 
            // statusStripCHLinie
            // 
            this.statusStripCHLinie.AllowMerge = false;
            this.statusStripCHLinie.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabelCHLinie});
            this.statusStripCHLinie.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.HorizontalStackWithOverflow;
            this.statusStripCHLinie.Location = new System.Drawing.Point(0, 131);
            this.statusStripCHLinie.Name = "statusStripCHLinie";
            this.statusStripCHLinie.Size = new System.Drawing.Size(334, 22);
            this.statusStripCHLinie.SizingGrip = false;
            this.statusStripCHLinie.TabIndex = 23;
            this.statusStripCHLinie.Text = "statusStrip1";
            // 
            // toolStripStatusLabelCHLinie
            // 
            this.toolStripStatusLabelCHLinie.ForeColor = System.Drawing.Color.Red;
            this.toolStripStatusLabelCHLinie.Name = "toolStripStatusLabelCHLinie";
            this.toolStripStatusLabelCHLinie.Size = new System.Drawing.Size(46, 17);
            this.toolStripStatusLabelCHLinie.Text = "Fehler: ";
            this.toolStripStatusLabelCHLinie.Visible = false;
            // 
            // CHLinie
            // 
            this.ClientSize = new System.Drawing.Size(334, 153);
            this.Controls.Add(this.statusStripCHLinie);
            this.Controls.Add(this.bCHLinieCamcel);
            this.Controls.Add(this.bCHLinieOK);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.HelpButton = true;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CHLinie";
            this.ShowInTaskbar = false;
            this.Text = "CN-Horizontale hinzufügen";
            this.TopMost = true;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.CNHLinie_FormClosing);
            this.Load += new System.EventHandler(this.CHLinie_Load);
            this.ResizeEnd += new System.EventHandler(this.CHLinie_ResizeEnd);
            this.Move += new System.EventHandler(this.CHLinie_Move);
            ((System.ComponentModel.ISupportInitialize)(this.dsConst)).EndInit();
            this.statusStripCHLinie.ResumeLayout(false);
            this.statusStripCHLinie.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        /// <summary>
        /// Die Berechnung muss auf einem Konstruktionshash basieren und somit werden sämtliche Parameter nicht abfragbar als
        /// readonly Größen an den Hash gehängt. Danach kann sofort das Standardkonstruktionsfenster angezeigt werden, sollte
        /// es keine Fehler geben!
        /// </summary>
        public void constructIntersectionPoint() {
            // Both keys must already be set by setReferenceLine; otherwise the unboxing cast to
            // PointF throws.
            System.Drawing.PointF pointOne = (System.Drawing.PointF)referenceHash["FirstPoint"];
            System.Drawing.PointF pointTwo = (System.Drawing.PointF)referenceHash["SecondPoint"];
            // Angle in degrees: dy/dx is rounded to 5 decimals and cast to float, then atan is
            // converted from radians and rounded to 3 decimals. For (0,0) to (2,1): 0.5, atan
            // 0.46365 rad, 26.565 degrees. With dx = 0 and dy ≠ 0, the ratio is infinite and the
            // result is ±90.
            double slope = System.Math.Round(System.Math.Atan(
                (double)(float)System.Math.Round((double.Parse(pointTwo.Y.ToString()) - double.Parse(pointOne.Y.ToString())) /
                                          (double.Parse(pointTwo.X.ToString()) - double.Parse(pointOne.X.ToString())), 5)) * 180 / System.Math.PI, 3);
            // Stores the slope as the "TRAS_HORIZNT_NEIGUNG" construction parameter under the
            // variable "Var_1".
            setConstructionHashTableValues("TRAS_HORIZNT_NEIGUNG", slope.ToString(), "Var_1", "", "", "", "", "");
            // Initial value that stays unchanged when the multi-construction branch runs.
            System.Drawing.PointF pt = new System.Drawing.PointF(9999999, 9999999);
            //
            // Handle multiple construction
            //
            if (hasMultiConstruction()) {
                // Asks for the new point meaning; cancelling that dialog returns without closing
                // the dialog or redrawing.
                if (!isMultiConstructionCancelled) {
                    PointMeaningDialog dialog = new PointMeaningDialog(main, 0);
                    dialog.ShowDialog();
                    if (!dialog.IsCancelled) {
                        newPointMeaningMultiConstruction = dialog.NewPointMeaningString;
                    }
                    else {
                        return;
                    }
                    executeMultiConstruction("TRAS_HORIZNT_NORM", constructionHash, "", false, false);
                    if (errorList.Count > 0) {
                        // Errors collected during the multi-construction are shown together in the
                        // main form's error dialog.
                        main.initializeConstructionErrorDialog(errorList);
                    }
                }
                // Closes the dialog whether or not the multi-construction was cancelled, then
                // continues to the redraw.
                Close();
            }
            else {
                // Single construction: the returned point is either the constructed point or a
                // marker value checked below.
                pt = executeConstructionHash("TRAS_HORIZNT_NORM", constructionHash, false, true, "");
                //
                // Checker Alert & Error-highest level: 8888, 8888
                //
                if (pt.X == 8888 && pt.Y == 8888) {
                    // Per the comment above, (8888, 8888) reports an error or warning; the method
                    // returns before redrawing.
                    System.Windows.Forms.DialogResult dialogResult = System.Windows.Forms.MessageBox.Show("Fehler ist bei der Bestimmungskonstruktion aufgetreten bzw. existiert eine Warnung", "Fehlermeldung", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                    return;
                }
            }
            // Only when pt.X is neither 8888 nor 999 and shiftString is set does StartPoint take
            // the result, rounded to 3 decimals.
            if (pt.X != 8888 && pt.X != 999) {
                if (shiftString != "") {
                    referenceHash["StartPoint"] = new PointF((float)System.Math.Round((double)(pt.X), 3), (float)System.Math.Round((double)(pt.Y), 3));
                }
            }
            // Redraws the currently selected horizon so the new construction becomes visible.
            main.drawGraphics(main.ActSelectedHorizonID, false);
        } // end construction method constructIntersectionPoint

        /// <summary>
        /// Function-callmethode for menubutton activation including an own static
        /// picking function
        /// </summary>
        /// <param name="referencePoint"></param>
        /// <param name="referenceHorizonName"></param>
        public static void CallFunction(object referencePoint, string referenceHorizonName) {
            //
            // Create the interactive graphic context
            //
            gif = easyQP.CreateIC();
            // Blocks until the picking loop ends through user cancel or empty input.
            runFunctionPerform();
        } // end of function CallFunction

        #region Static Methods for runFunctionPerform -------------------------------------------

        /// <summary>
        /// Helps to create a static FunctionCallMethode 
        /// </summary>
        public static void runFunctionPerform() {
            //
            // call SelectionHelper
            //
            gif.InitSelection();
            gif.SetSelectionColor(System.Drawing.Color.Red);
            // Selection radius comes from the first row of the "tblVConfig" config table; a
            // missing or non-numeric value makes double.Parse throw.
            gif.SetSelectionRadius(double.Parse(easyQP.Get().CfgDataSet.Tables["tblVConfig"].Rows[0]["PreviewGroßeDurchgang"].ToString()));
            gif.UseSelectionByLayer("Line");
            // Picking starts with lines only; the layer switches to "Points" after a line has been
            // picked.
            global::easyQP.Visualisierung.SelectionHelper.StartPointSelection(gif, "Line");
            //
            // Start of While-repetition
            //
            while (true) {
                lorlaZa.InputKind inputKind;
                // Waits for the next user input; the result decides between handling a pick,
                // cancelling or ending the loop.
                inputKind = gif.SelectMultipleObjects();
                if (inputKind == lorlaZa.InputKind.InputCoord) {
                    List<Object> selObj = gif.SelectedObjects;

                    
                    string selectedObjectString = "";
                    string messageString = "";
                    // The prompt token follows the picking stage: line token before a line is
                    // stored, point token after.
                    if (hasCaughtReferenceLine == false) {
                        messageString = global::easyQP.Visualisierung.SelectionHelper.LINE_TOKEN;
                    }
                    else {
                        messageString = global::easyQP.Visualisierung.SelectionHelper.POINT_TOKEN;
                    }
                    //
                    // ChangeSelectionText
                    //
                    global::easyQP.Visualisierung.SelectionHelper.ChangeSelectionText(messageString);
                    if (selObj.Count > 1) {
                        //
                        // new filtering and check if more than one choice is realy necessary
                        //
                        selObj = easyQP.GlobalInstance.filterPointSelection(selObj);
                        if (selObj.Count == 1) {
                            //
                            // single selected line
                            //
                            selectedObjectString = (string)selObj[0];
                        }
                        else {
                            //
                            // more than one selected object / line
                            //
                            PointSelectDialog ptsDial = new PointSelectDialog();
                            // If the list cannot be filled, this click is ignored and the loop
                            // waits for the next input.
                            if (ptsDial.initializeListValues(selObj, messageString) == false) continue;
                            /* CallDialog: final return of ActSelObjString */
                            ptsDial.Location = easyQP.Get().actualClickedMousePositionPoint;
                            DialogResult ptx = ptsDial.ShowDialog();
                            selectedObjectString = ptsDial.ActSelectedObjectString;
                        }
                    } // end if more than one selected Objects
                    else {
                        //
                        // none or one selected line
                        //
                        if (selObj.Count != 1) continue;
                        /* only one line was selected! */
                        selectedObjectString = (string)selObj[0];
                    }
                    // The pick string is '|'-separated. For a line: [0] token, [1] horizon ID, [2]
                    // horizon name, [3],[4] start X,Y, [5] start meaning, [6],[7] end X,Y, [8] end
                    // meaning. For example, "…|H|N|0|0|A|2|1|B" gives points (0,0) and (2,1).
                    // Coordinates are parsed with the current culture.
                    string[] selectedObject = selectedObjectString.Split('|');
                    if (selectedObject[0].ToString() == global::easyQP.Visualisierung.SelectionHelper.LINE_TOKEN) {
                        // A new line pick replaces any previously stored line.
                        hasCaughtReferenceLine = true;
                        runFunctionReferenceLine[0] = new PointF(
                            float.Parse(selectedObject[3].ToString()),
                            float.Parse(selectedObject[4].ToString()));
                        
                        runFunctionReferenceLine[1] = new PointF(
                            float.Parse(selectedObject[6].ToString()),
                            float.Parse(selectedObject[7].ToString()));
                        
                        runFunctionReferenceLineHorName = selectedObject[2].ToString();
                        runFunctionReferenceLineHorID = selectedObject[1].ToString();
                        runFunctionReferenceLineStartPointMeaning = selectedObject[5].ToString();
                        runFunctionReferenceLineEndPointMeaning = selectedObject[8].ToString();
                        easyQP.Get().setMessage(false, true, "CN-Horizontale einfügen", "Wählen Sie einen Neigungspunkt!", false);
                        gif.InitSelectionByLayer();
                        // Switches picking to the slope point layer for the next click.
                        gif.UseSelectionByLayer("Points");
                    }
                    else if (selectedObject[0].ToString() == global::easyQP.Visualisierung.SelectionHelper.POINT_TOKEN) {
                        if (hasCaughtReferenceLine) {
                            // The constructor stores itself as cnhlForm, so the instance created
                            // here is the one used below.
                            if (cnhlForm == null) cnhlForm = new BELVOLIO.Visualisierung.CHLinie();
                            cnhlForm.setReferenceLine(
                                runFunctionReferenceLine, runFunctionReferenceLineStartPointMeaning,
                                runFunctionReferenceLineEndPointMeaning, runFunctionReferenceLineHorID,
                                runFunctionReferenceLineHorName, "");
                            // Fields [1] and [2] of the point pick give its horizon ID and name.
                            cnhlForm.setReferenceHorizon(selectedObject[1].ToString(), selectedObject[2].ToString());
                            gif.UseSelectionByLayer("Line");
                            easyQP.Get().setMessage(true, true, "", "", false);
                            cnhlForm.constructIntersectionPoint();
                            // Resets the stage, so the next pick must again be a line and several
                            // CN horizontals can be built in one session.
                            hasCaughtReferenceLine = false;
                        }
                        else {
                            // A point picked before any line is ignored, and picking stays on
                            // lines.
                            gif.UseSelectionByLayer("Line");
                        }
                    }
                }
                else if (inputKind == lorlaZa.InputKind.InputSpecialEvent) {
                    if (gif.GetCancelMode() == lorlaZa.CancelMode.CanceledByUser) {
                        // User cancel resets the stage and leaves the loop.
                        hasCaughtReferenceLine = false;
                        break;
                    }
                }
                else if (inputKind == lorlaZa.InputKind.InputNothing) {
                    // Empty input also ends the loop.
                    break;
                }
            } // end of while-repetition
            // Cleanup shared by both exits: reset the stage, end selection, close the context,
            // clear the message and close the dialog if one exists.
            hasCaughtReferenceLine = false;
            global::easyQP.Visualisierung.SelectionHelper.EndSelection();
            gif.CloseContext();
            easyQP.ClearMessage();
            if (cnhlForm != null)
            {
                cnhlForm.Close();
            }
        } // end of function runFunctionPerform

        #endregion // End of region static methods
    }
}
