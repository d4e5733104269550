/*
 * Shows a cross section (AxisRQ) that belongs to the axis selected in xctrlEasyAMAchsen, lets the
 * user create or edit it, and lets the user attach side-axis items to it. On Load, setWorkObjects
 * takes the selected axis into currentAxisObject, and the grid is bound to the item list of
 * currentAxisRQ. Outside code sets ControlModus and then calls enableControls, which picks or
 * creates currentAxisRQ and enables the editors for that mode. Typing a name fills blank station
 * fields from the axis. Choosing a side axis does the same for the side fields, and simpleButton1
 * adds an item built from them. The bar button writes name and stations into currentAxisRQ and, in
 * Neu mode, adds it to the axis. It then refreshes the tree and clears the dock panel.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using garvotor_Imagemanagement;

namespace lorsaTra
{
    public partial class xctrlEasyAMRegelquerschnitte : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// Holds one of the RegelquerschnittModus values. enableControls has a branch for 0, a
        /// branch for 1, and a third branch for any other number.
        /// </summary>
        private int controlModus;
        /// <summary>
        /// The constructor overwrites this, so _Instance returns the most recently constructed
        /// control, not necessarily the first one.
        /// </summary>
        private static xctrlEasyAMRegelquerschnitte instance;
        /// <summary>
        /// InitializeComponent must run before setImages, because setImages assigns images to the
        /// buttons the designer creates.
        /// </summary>
        public xctrlEasyAMRegelquerschnitte()
        {
            InitializeComponent();
            instance = this;
            setImages();
        }

        /// <summary>
        /// Values of ControlModus: the cross section selected in the tree, or a new one.
        /// </summary>
        public static class RegelquerschnittModus
        {
            public const int Verwalten = 0;
            public const int Neu = 1;
        }

        /// <summary>
        /// Read by enableControls and by the bar button handler. It must be set before
        /// enableControls is called, or the previous mode is used.
        /// </summary>
        public int ControlModus
        {
            get { return this.controlModus; }
            set { controlModus = value; }
        }

        /// <summary>
        /// Creates a control lazily only when none has been constructed yet.
        /// </summary>
        public static xctrlEasyAMRegelquerschnitte _Instance { 
            get 
            {
                if (instance == null)
                {
                    instance = new xctrlEasyAMRegelquerschnitte();
                }
                return xctrlEasyAMRegelquerschnitte.instance; 
            } 
        }

        /// <summary>
        /// Every main-axis station default and free pick reads currentAxisObject, so it must be set
        /// before the name field is edited or a pick button is pressed.
        /// </summary>
        public void setWorkObjects()
        {
            currentAxisObject = xctrlEasyAMAchsen._Instance.SelectedAxisObject;
            textEditAktuelleAchse.Text = currentAxisObject.AidName;
        }
        /// <summary>
        /// Only blank station fields are filled, so stations the user already entered survive a
        /// name change. The bool results of the search calls are not checked, so each editor gets
        /// whatever value the call wrote to its out parameter. Example: the user types a name while
        /// Von is empty and Bis holds 250. Von receives the axis's first station and Bis stays 250.
        /// </summary>
        private void textEditRQName_EditValueChanged(object sender, EventArgs e)
        {
            if ( textEditRQName.EditValue.ToString()!= "" )
            {
                textEditRQVonStation.Enabled = true;
                if (textEditRQVonStation.Text.Trim() == "")
                {
                    double startStationValue = 0.0;
                    bool flagSearchFirstStation = currentAxisObject.getFirstAxisStationValue(out startStationValue);
                    textEditRQVonStation.EditValue = startStationValue;
                }
                simpleButtonVonStationFreePick.Enabled = true;
                textEditRQBisStation.Enabled = true;
                if (textEditRQBisStation.Text.Trim() == "")
                {
                    double endStationValue = 0.0;
                    bool flagSearchLastStation = currentAxisObject.getLastAxisStationValue(out endStationValue);
                    textEditRQBisStation.EditValue = endStationValue;
                }
                simpleButtonBisStationFreePick.Enabled = true;
            }
            else
            {
                // Clearing the name disables both main-axis station editors and their pick buttons
                // and blanks the editors. Typing a name again therefore refills both from the
                // axis.
                textEditRQVonStation.Enabled = false;
                textEditRQVonStation.Text = "";
                simpleButtonVonStationFreePick.Enabled = false;
                textEditRQBisStation.Enabled = false;
                textEditRQBisStation.Text = "";
                simpleButtonBisStationFreePick.Enabled = false;
            }
        }

        /// <summary>
        /// Columns are cleared first, so repeated calls do not stack duplicate Idx/AidName columns.
        /// The Enter handler repeats the same steps.
        /// </summary>
        private void setLookUpEditcontrols()
        {
            lookUpEditNebenachse.Properties.Columns.Clear();
            lookUpEditNebenachse.Properties.DataSource = AchsManager.Data._Instance.listOfAxes;
            lookUpEditNebenachse.Properties.Columns.Add(new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Idx", 20, "Nr."));
            lookUpEditNebenachse.Properties.Columns.Add(new DevExpress.XtraEditors.Controls.LookUpColumnInfo("AidName", 100, "Name"));
            lookUpEditNebenachse.Properties.DisplayMember = "AidName";

        }

        public void enableControls()
        {
            setLookUpEditcontrols();
            // The check uses GetType() == typeof, which is an exact type match. A subclass of
            // AxisRQ takes the else branch and clears the panel instead.
            if (controlModus == 0) // für Objekt im TreeView ausgewählt
            {
                if (xctrlEasyAMAchsen._Instance.SelectedObject.GetType() == typeof(AchsManager.Data.AxisRQ))
                {
                    currentAxisRQ = (AchsManager.Data.AxisRQ)xctrlEasyAMAchsen._Instance.SelectedObject;
                    // An existing cross section is view-only here: its name is locked and every
                    // pick button and the side-axis lookup are disabled.
                    textEditRQName.Enabled = false;
                    textEditRQName.Text = currentAxisRQ.RqName;
                    simpleButtonVonStationFreePick.Enabled = false;
                    simpleButtonBisStationFreePick.Enabled = false;
                    simpleButtonNebenachseSelect.Enabled = false;
                    simpleButtonNebenachseVonStationFreePick.Enabled = false;
                    simpleButtonNebenachseBisStationFreePick.Enabled = false;
                    lookUpEditNebenachse.Enabled = false;
                }
                else
                {
                    MainForm._Instance.clearControlsDockPanel(false);
                }

            }
            else if (controlModus == 1) // für Objekt Regelquerschnitt neu erstellen
            {
                // The new AxisRQ is not attached to any axis yet. The bar button adds it to
                // currentAxisObject.axisRQs only after the name check passes.
                currentAxisRQ = new AchsManager.Data.AxisRQ();
                textEditRQName.Enabled = true;
                textEditRQName.Text = "";

                simpleButtonVonStationFreePick.Enabled = true;
                simpleButtonBisStationFreePick.Enabled = true;
                simpleButtonNebenachseSelect.Enabled = true;
                simpleButtonNebenachseVonStationFreePick.Enabled = true;
                simpleButtonNebenachseBisStationFreePick.Enabled = true;
                lookUpEditNebenachse.Enabled = true;
            }
            else
            {
                // Precondition for this branch: SelectedObject must be an AxisRQ, because it is
                // cast without a type check. Unlike mode 0, this branch loads the stored start and
                // end stations into the editors.
                currentAxisRQ = (AchsManager.Data.AxisRQ)xctrlEasyAMAchsen._Instance.SelectedObject;
                textEditRQName.Enabled = false;
                textEditRQName.Text = currentAxisRQ.RqName;
                textEditRQVonStation.EditValue = currentAxisRQ.StartStation;
                textEditRQBisStation.EditValue = currentAxisRQ.EndStation;
                simpleButtonVonStationFreePick.Enabled = true;
                simpleButtonBisStationFreePick.Enabled = true;
                simpleButtonNebenachseSelect.Enabled = true;
                simpleButtonNebenachseVonStationFreePick.Enabled = true;
                simpleButtonNebenachseBisStationFreePick.Enabled = true;
                lookUpEditNebenachse.Enabled = true;
            }
        }



        /// <summary>
        /// No ValueMember is set on the lookup, so EditValue is the chosen row of listOfAxes
        /// itself, which is why it can be cast to AxisObject. Clearing the lookup text disables and
        /// blanks the side-station fields, and choosing again refills them from the new axis.
        /// </summary>
        private void lookUpEditNebenachse_EditValueChanged(object sender, EventArgs e)
        {

            if (lookUpEditNebenachse.Text != "")
            {

                currentSideAxisObject = (AchsManager.Data.AxisObject)lookUpEditNebenachse.EditValue;
                textEditNebenachseVonStation.Enabled = true;
                if (textEditNebenachseVonStation.Text.Trim() == "")
                {
                    double startStationValue = 0.0;
                    bool flagSearchFirstStation = currentSideAxisObject.getFirstAxisStationValue(out startStationValue);
                    // Setting Text raises EditValueChanged, so
                    // textEditNebenachseStation_EditValueChanged runs after each default is
                    // written. It may swap the values if they are out of order.
                    textEditNebenachseVonStation.Text = startStationValue.ToString();
                }
                textEditNebenachseBisStation.Enabled = true;
                if (textEditNebenachseBisStation.Text.Trim() == "")
                {
                    double endStationValue = 0.0;
                    bool flagSearchLastStation = currentSideAxisObject.getLastAxisStationValue(out endStationValue);
                    textEditNebenachseBisStation.Text = endStationValue.ToString();
                }
                simpleButtonNebenachseVonStationFreePick.Enabled = true;
                simpleButtonNebenachseBisStationFreePick.Enabled = true;
            }
            else
            {
                textEditNebenachseVonStation.Enabled = false;
                textEditNebenachseVonStation.Text = "";
                textEditNebenachseBisStation.Enabled = false;
                textEditNebenachseBisStation.Text = "";
                simpleButtonNebenachseVonStationFreePick.Enabled = false;
                simpleButtonNebenachseBisStationFreePick.Enabled = false;
            }
        }

        private void simpleButtonNebenachseSelect_Click(object sender, EventArgs e)
        {
            // The interactive context accepts only AxisObject selections, because
            // AddSelectionByType registers that type before the prompt is shown.
            lorlaZa.graphicInteractiveContext GIC = AchsManager.amModuleInterface._Instance.graphicConnection.CreateInteractiveContext();

            GIC.AddSelectionByType(typeof(AchsManager.Data.AxisObject));
            GIC.DisplayText("Wählen Sie eine Nebenachse aus.");

            // The loop continues while SelectObject reports a selection. Each pass closes the
            // context after writing the name, and the context is closed once more after the loop
            // ends.
            while (GIC.SelectObject() == lorlaZa.InputKind.InputSelect)
            {
                try
                {
                    AchsManager.Data.AxisObject newAxis = (AchsManager.Data.AxisObject)GIC.SelectedObject;
                    // Setting Text on the lookup matches an entry by its display member AidName.
                    // That raises EditValueChanged and fills the side stations. Any cast or lookup
                    // exception is swallowed, so a failed pick leaves the lookup unchanged.
                    lookUpEditNebenachse.Text = newAxis.AidName;
                }
                catch { }
                GIC.CloseContext();
            }
            GIC.CloseContext();
        }

        /// <summary>
        /// Keeps the side-axis Von station at or below the Bis station. Nothing happens unless both
        /// texts parse as double. Example: Von "500" and Bis "100" parse, 500 &gt; 100, so Von
        /// becomes "100" and Bis becomes "500".
        /// </summary>
        private void textEditNebenachseStation_EditValueChanged(object sender, EventArgs e)
        {
            double von = 0.0;
            double bis = 0.0;
            if (double.TryParse (textEditNebenachseVonStation.Text,out von))
            {
                if (double.TryParse(textEditNebenachseBisStation.Text, out bis))
                {
                    if (von > bis) //Allgemeine Annahme: von- ist immer kleiner als bis-Station
                    {
                        // The handler is detached during the two writes so they do not re-enter it
                        // while the swap is half done. It is reattached afterwards.
                        textEditNebenachseVonStation.EditValueChanged -= textEditNebenachseStation_EditValueChanged;
                        textEditNebenachseBisStation.EditValueChanged -= textEditNebenachseStation_EditValueChanged;
                        textEditNebenachseVonStation.Text = bis.ToString();
                        textEditNebenachseBisStation.Text = von.ToString();
                        textEditNebenachseVonStation.EditValueChanged += textEditNebenachseStation_EditValueChanged;
                        textEditNebenachseBisStation.EditValueChanged += textEditNebenachseStation_EditValueChanged;
                    }
                }

            }
        }

        /// <summary>
        /// Order matters here. setWorkObjects provides the axis, ForceInitialize readies the grid,
        /// and PopulateColumns creates one column per item property. initializeGridValues then
        /// looks those columns up by name.
        /// </summary>
        private void xctrlEasyAMRegelquerschnitte_Load(object sender, EventArgs e)
        {
            setWorkObjects();
            gridControlRQSideAxes.DataSource = currentAxisRQ.AxisRqItemsList;
            gridControlRQSideAxes.ForceInitialize();
            this.gridViewRQSideAxes.PopulateColumns(currentAxisRQ.AxisRqItemsList);
            initializeGridValues();
        }
        /// <summary>
        /// The column names must match the property names of the list items, because each lookup
        /// indexes Columns by field name. Guid stays in the grid though it is hidden, because the
        /// Delete-key handler reads it from the focused row.
        /// </summary>
        private void initializeGridValues()
        {
            gridViewRQSideAxes.Columns["AddAxisRQ"].Visible = false;
            gridViewRQSideAxes.Columns["Guid"].Visible = false;
            gridViewRQSideAxes.Columns["SideAxis"].Caption = "Nebenachse";
            gridViewRQSideAxes.Columns["SideAxisVonStation"].Caption = "Von-Station";
            gridViewRQSideAxes.Columns["SideAxisVonStation"].DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            gridViewRQSideAxes.Columns["SideAxisVonStation"].DisplayFormat.FormatString = "{0}";
            gridViewRQSideAxes.Columns["SideAxisBisStation"].Caption = "Bis-Station";
            gridViewRQSideAxes.Columns["SideAxisBisStation"].DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            gridViewRQSideAxes.Columns["SideAxisBisStation"].DisplayFormat.FormatString = "{0}";
            gridViewRQSideAxes.Columns["ParentRQ"].Caption = "Oberer RQ";
            gridViewRQSideAxes.Columns["ParentRQ"].Visible = false;

        }

        /// <summary>
        /// Nothing happens if either side-station text fails to parse. The item references
        /// currentSideAxisObject, which is the axis last chosen in the lookup. If addRQItem refuses
        /// the item, the grid is left as it was.
        /// </summary>
        private void simpleButton1_Click(object sender, EventArgs e)
        {
            double vonStation;
            double bisStation;
            if (!double.TryParse(this.textEditNebenachseVonStation.Text, out vonStation) || !double.TryParse(this.textEditNebenachseBisStation.Text, out bisStation))
            {
                return;
            }
            AchsManager.Data.AxisRQItem newSideAxisRQitem = new AchsManager.Data.AxisRQItem();
            newSideAxisRQitem.SideAxis = currentSideAxisObject;
            newSideAxisRQitem.SideAxisVonStation = vonStation;
            newSideAxisRQitem.SideAxisBisStation = bisStation;
            if (!currentAxisRQ.addRQItem(newSideAxisRQitem))
            {
                return;
            }
            // The grid is bound to the list object, so after a successful add it must be told to
            // re-read that list.
            gridControlRQSideAxes.RefreshDataSource();
        }

        /// <summary>
        /// Rebinds the lookup each time the control gains focus, so axes added to listOfAxes since
        /// the last bind appear in the list.
        /// </summary>
        private void xctrlEasyAMRegelquerschnitte_Enter(object sender, EventArgs e)
        {           
            lookUpEditNebenachse.Properties.Columns.Clear();
            lookUpEditNebenachse.Properties.DataSource = AchsManager.Data._Instance.listOfAxes;
            lookUpEditNebenachse.Properties.Columns.Add(new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Idx", 20, "Nr."));
            lookUpEditNebenachse.Properties.Columns.Add(new DevExpress.XtraEditors.Controls.LookUpColumnInfo("AidName", 100, "Name"));
            lookUpEditNebenachse.Properties.DisplayMember = "AidName";
        }

        private void simpleButtonVonStationFreePick_Click(object sender, EventArgs e)
        {
            // SelectStationFree returns NaN when no station is chosen. In that case the editor
            // keeps its current value.
            double selectedStation = AchsManager.Fachkonzept._Instance.SelectStationFree(currentAxisObject, "Wählen sie die Von-Position für die Hauptachse aus.");
            if (Double.IsNaN(selectedStation))
            {
                return;
            }
            else
            {
                textEditRQVonStation.EditValue = selectedStation;
                return;
            }
        }

        private void simpleButtonBisStationFreePick_Click(object sender, EventArgs e)
        {
            double selectedStation = AchsManager.Fachkonzept._Instance.SelectStationFree(currentAxisObject, "Wählen sie die Bis-Position für die Hauptachse aus.");
            if (Double.IsNaN(selectedStation))
            {
                return;
            }
            else
            {
                textEditRQBisStation.EditValue = selectedStation;
                return;
            }
        }

        private void simpleButtonNebenachseVonStationFreePick_Click(object sender, EventArgs e)
        {
            // Until a side axis is chosen, currentSideAxisObject is the empty AxisObject created
            // by its field initializer, and the pick runs against that object.
            double selectedStation = AchsManager.Fachkonzept._Instance.SelectStationFree(currentSideAxisObject, "Wählen sie die Von-Position für die Nebenachse aus.");
            if (Double.IsNaN(selectedStation))
            {
                return;
            }
            else
            {
                // Writing EditValue raises EditValueChanged, so the Von/Bis order check runs on
                // the picked value.
                textEditNebenachseVonStation.EditValue = selectedStation;
                return;
            }
        }

        private void simpleButtonNebenachseBisStationFreePick_Click(object sender, EventArgs e)
        {
            // Mirrors the Von pick for the Bis end of the side axis. A NaN result leaves the
            // editor unchanged.
            double selectedStation = AchsManager.Fachkonzept._Instance.SelectStationFree(currentSideAxisObject, "Wählen sie die Bis-Position für die Nebenachse aus.");
            if (Double.IsNaN(selectedStation))
            {
                return;
            }
            else
            {
                textEditNebenachseBisStation.EditValue = selectedStation;
                return;
            }
        }

        /// <summary>
        /// Nothing happens unless the name and both main-axis station texts are non-empty. The
        /// stations are read by casting EditValue to double, which matches the double numeric masks
        /// on those editors.
        /// </summary>
        private void barButtonItemRegelquerschnitt_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (textEditRQName.Text != "")
            {
                if (textEditRQVonStation.Text != "")
                {
                    if (textEditRQBisStation.Text != "")
                    {
                        // These values are written to currentAxisRQ before the name check. If the
                        // name is rejected, the object still carries the new values but is not
                        // added to any axis.
                        currentAxisRQ.RqName = textEditRQName.Text.Trim();
                        currentAxisRQ.StartStation = (double)textEditRQVonStation.EditValue;
                        currentAxisRQ.EndStation = (double)textEditRQBisStation.EditValue;
                        // Only Neu mode checks for a duplicate name and adds the object to the
                        // axis. In the other modes the object is already attached, so it is only
                        // updated.
                        if (this.ControlModus == 1)
                        {
                            if (!this.currentAxisObject.checkForValidAxisRQ(currentAxisRQ.RqName))
                            {
                                garvotorMessageBox.ShowMessage("Regelquerschnitt mit diesem Namen bereits vorhanden!\r\nBitte alternativen Namen wählen.", null);
                                return;
                            }
                            else
                            {
                                currentAxisObject.axisRQs.Add(currentAxisRQ);
                            }

                        }
                        // In both modes, the tree is refreshed with the cross section and the dock
                        // panel is cleared, which closes this editor.
                        xctrlEasyAMAchsen._Instance.refreshTreeView(currentAxisRQ, true);
                        MainForm._Instance.clearControlsDockPanel(false);
                    }


                }
            }
        }


        /// <summary>
        /// Images are fetched from the image manager by key at 24 by 24 pixels. The four station
        /// pick buttons share one image key.
        /// </summary>
        public void setImages()
        {
            this.barButtonItemRegelquerschnittErzeugen.Glyph = Management._Instance.GetImage("PstationModRuleCatZone", true, 24, 24);
            this.simpleButtonVonStationFreePick.ImageOptions.Image  = Management._Instance.GetImage("findExceptionArrowdown", true, 24, 24);
            this.simpleButtonBisStationFreePick.ImageOptions.Image = Management._Instance.GetImage("findExceptionArrowdown", true, 24, 24);
            this.simpleButtonNebenachseVonStationFreePick.ImageOptions.Image = Management._Instance.GetImage("findExceptionArrowdown", true, 24, 24);
            this.simpleButtonNebenachseBisStationFreePick.ImageOptions.Image = Management._Instance.GetImage("findExceptionArrowdown", true, 24, 24);
            this.simpleButtonNebenachseSelect.ImageOptions.Image = Management._Instance.GetImage("workObjectHandlerPointSelection", true, 24, 24);
        }

        /// <summary>
        /// Deletion goes through deleteRQItem on currentAxisRQ, not through the grid's own delete,
        /// and the grid is then re-read. The hidden Guid column identifies the row. If
        /// GetRowCellValue returns null, for example when the grid is empty, nothing is deleted.
        /// </summary>
        private void gridViewRQSideAxes_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                object guidValue = this.gridViewRQSideAxes.GetRowCellValue(this.gridViewRQSideAxes.FocusedRowHandle, "Guid");
                if (guidValue == null)
                {
                    return;
                }
                currentAxisRQ.deleteRQItem(Guid.Parse(guidValue.ToString()));

                this.gridViewRQSideAxes.RefreshData();
            }
        }
    }
}
