/*
 * Docked editor that collects a terrain horizon, a cutout line, a parallel offset and a height
 * offset, then runs AusschnittHorizontCalculation and registers the horizon it produces. The
 * horizon arrives through SetDGM, fed by the current horizon when the control is docked, by
 * SecondSelectHorizonEvent, or by pickDGM. The line comes either from drawing a new one
 * (pickPolygon, which closes it) or from picking an existing one (selectPoly), and both paths
 * highlight it through tempDrawObjects. The subscription made in IPrepareControlForDockPanel is
 * removed in ICallControlEventFormClose, so each dock preparation needs a matching close.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using ixderen.LineDataFunctions;
using zendaZa;
using static zendaZa.torvaRel.ContextControlManagement;
using torvaRel;
using bridaVik;
using bridaVik.DataStructures;
using lorlaZa;
using caltaBex;
using fenreNo;


namespace lorsaTra.easyDGM
{
    public partial class xctrlEasyDGMAusschnittAusHorizont : DevExpress.XtraEditors.XtraUserControl, MainForm.IControlFormAddToDockEvent, IControlFormCloseEvent
    {

        /// <summary>
        /// Overwritten by Double.TryParse each time Okay is pressed, so a value typed earlier does
        /// not survive into the next calculation.
        /// </summary>
        private double parallelOffset = 0.0;
        private double muBooffset = 0.0;
        /// <summary>
        /// Null until a line is drawn or picked; each new pick replaces the previous line rather
        /// than adding to it.
        /// </summary>
        private CommonDataNamedLine cutoutLine = null;
        /// <summary>
        /// Assigned only inside SetDGM, which skips null, so once set this field stays non-null.
        /// </summary>
        dgmHorizon selectedDGM = null;


        public xctrlEasyDGMAusschnittAusHorizont()
        {
            InitializeComponent();

            seticons();

            layoutControl1.BestFit();
        }


        private void seticons()
        {
            but_PickLine.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage("pickLine_01_01.png", true, 24, 24);
            but_Okay.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage("btnCheck.png", true, 24, 24);
            but_Abort.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage("btnX.png", true, 24, 24);
            butLineSelect.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage("label_15_08_01.png", true, 24, 24);


        }


        public void clearPanel()
        {
            MainForm._Instance.clearControlsDockPanel(false);
        }


        private void pickDGM()
        {
            bool abort;
            // If the user aborts, the method returns before the count check, so a cancelled dialog
            // shows no error.
            List<dgmSelectionBase> listSelectionBase = dgmModuleUI._Instance.CallSelectHorizon(1, out abort);
            if (abort)
                return;

            if (listSelectionBase.Count != 1)
            {
                fenreNo.MessageInterface.Instance.ShowMessageBox("Auswahl fehlerhaft.", "Es müssen genau 1 Horizonte ausgewählt werden.",
                    IconTypes.Error);
                return;
            }

            SetDGM(listSelectionBase[0].GetHorizon());

        }


        /// <summary>
        /// A null horizon is ignored, so the previously selected horizon and its displayed name
        /// stay in place.
        /// </summary>
        public void SetDGM(dgmHorizon dgm)
        {
            if (dgm == null)
                return;

            selectedDGM = dgm;
            textEdit_DGM.Text = selectedDGM.GetDisplayName();

        }




        private void selectPoly()
        {
            // Whatever pickLine returns replaces cutoutLine, including null, in which case the
            // highlight step draws nothing; unlike pickPolygon, the line is not closed here.
            cutoutLine = zendaZa.TC_LineEdit3D.pickLine("Polygon wählen:");

            tempDrawObjects();
        }





        private void pickPolygon()
        {
            // A false result leaves cutoutLine unchanged and draws nothing.
            bool retVal = baseModuleLineEdit._Instance.CreateNewLineLocal(false, false);
            if (!retVal)
                return;

            CommonDataNamedLine polygon = baseModuleLineEdit._Instance.GetCurrentLine();
            if (polygon == null)
                return;
            // Closing turns the drawn line into a ring, so the cutout is bounded even if the user
            // did not end at the start point.
            polygon.Close();

            this.cutoutLine = polygon;
            tempDrawObjects();
        }


        private void tempDrawObjects()
        {
            graphicDataSourceModule gdm = ixderen.baseModuleInterface._Instance.graphicConnection;

            localDisplayList displayList = gdm.CreateTemporaryDisplayList();
            // The highlight colour is set before the line is drawn into the temporary list, and
            // RedrawTemp then makes the result visible.
            gdm.TGL.AddHighlightColor();

            drawCutOutLine(gdm.TGL);

            ixderen.baseModuleInterface._Instance.graphicConnection.RedrawTemp();

        }




        private void drawCutOutLine(localDisplayList displayList)
        {
            if (this.cutoutLine != null)
            {
                bool state = this.cutoutLine.drawObjectHighlight(displayList, false, true, true);
            }
        }



        private void but_Okay_Click(object sender, EventArgs e)
        {
            // The horizon is checked before the line, so with neither chosen only the horizon
            // warning appears; a line with zero vertices counts as missing.
            if (selectedDGM == null)
            {
                fenreNo.Message.ShowMessageBox("Keine Geländeoberfläche gewählt.", "Wählen Sie eine Geländeoberfläche. Abbruch.",
                    IconTypes.Warnung);
                return;
            }

            if (this.cutoutLine == null || this.cutoutLine.VertexList.Count == 0)
            {
                fenreNo.Message.ShowMessageBox("Keine Umringslinie gewählt.", "Wählen Sie eine Umringslinie. Abbruch.",
                    IconTypes.Warnung);
                return;
            }

            // Prepares the horizon's calculation data before it is handed to the calculation.
            this.selectedDGM.IF_SetCalculationData();

            //Berechnung starten!
            AusschnittHorizontProperties processProperties = new AusschnittHorizontProperties();
            processProperties.DGM = selectedDGM;
            processProperties.cutoutLine = cutoutLine;
            // Empty or non-numeric text yields 0.0 for the offset, for example an empty Parallel
            // field gives parallelOffset = 0.
            Double.TryParse(textEdit_Parallel.Text, out parallelOffset);
            Double.TryParse(textEdit_DeltaZ.Text, out muBooffset);
            processProperties.parallelOffset = parallelOffset;
            processProperties.muBooffset = muBooffset;
            // Checked gives the sole with its ring, unchecked the sole alone.
            if (checkEdit_Umring.Checked)
                processProperties.muBoAbtrag = AusschnittResultHorizon.AusschnittSohleUmring;
            else
                processProperties.muBoAbtrag = AusschnittResultHorizon.AusschnittSohle;

            AusschnittHorizontCalculation calculation = new AusschnittHorizontCalculation(processProperties);
            bool okay = calculation.PerformCalculation();
            // The result is registered whenever a ResultHorizon exists: it is first opened for
            // editing, then added as a node, then the module is fully refreshed.
            if (calculation.ResultHorizon != null)
            {
                bool goon = bridaVik.dgmModuleUI._Instance.EditHorizonData(calculation.ResultHorizon, null, false, true, null);
                bridaVik.dgmModuleInterface._Instance.AddHorizonNode(calculation.ResultHorizon);
                bridaVik.dgmModuleInterface._Instance.PerformCompleteRefresh();
            }


        }

        private void but_PickLine_Click(object sender, EventArgs e)
        {
            pickPolygon();
        }

        private void but_SelectDGM_Click(object sender, EventArgs e)
        {
            pickDGM();
        }

        private void but_Abort_Click(object sender, EventArgs e)
        {
            this.clearPanel();
        }

        private void butLineSelect_Click(object sender, EventArgs e)
        {
            selectPoly();
        }



        /// <summary>
        /// Loads the current horizon immediately, then follows later horizon selections through the
        /// event.
        /// </summary>
        public void IPrepareControlForDockPanel()
        {
            LoadCurrentHorizon();

            //handler for reacting to select dgm event
            dgmModuleUI._Instance.SecondSelectHorizonEvent += SelectHorizonEvent;
        }

        public void SelectHorizonEvent(object objSender, EventArgs e)
        {
            LoadCurrentHorizon();
        }


        private void LoadCurrentHorizon()
        {
            bridaVik.DataStructures.dgmHorizon horizon = bridaVik.dgmModuleUI._Instance.CurrentHorizon;
            if (horizon != null)
                SetDGM(horizon);
        }




        /// <summary>
        /// Removes the handler added in IPrepareControlForDockPanel, so a closed control no longer
        /// receives horizon selections.
        /// </summary>
        public void ICallControlEventFormClose()
        {
            dgmModuleUI._Instance.SecondSelectHorizonEvent -= SelectHorizonEvent;
        }

    }
}
