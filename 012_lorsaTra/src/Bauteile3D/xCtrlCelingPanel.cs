/*
 * Edits one ceiling panel at a time. The user picks or draws an outline, sets its absolute height
 * and thickness, adds inner and side bulges through separate forms, then previews, stores or saves
 * the panel definition. Every handler works on the shared actPanel. The isEdit flag tracks unsaved
 * changes, and isPickingStarted keeps the parent form open while an interactive pick is running.
 * testBaseData writes the height values into the panel's parameters, so it runs before any
 * geometry is built. The local bulge sketch (GI_SketchXY) only exists once CallOnFormLoad has run,
 * while draw renders the whole panel into the application's main display list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using zendaZa;
using GeometrieManager;
using valtenia;
using torvaRel;
using ObreDex;
using ixderen;
using briraVik;
using calvaTec;
using calvaTec.DataStructures;
using solvino;
using fennoNor;
using ixderen.LineDataFunctions;
using zalroRia;
using lorlaZa;
using callator;
using talneRa;

namespace lorsaTra.Bauteile3D
{
    public partial class xCtrlCelingPanel : DevExpress.XtraEditors.XtraUserControl, global::garvotorFormLoadInterface
    {
        /// <summary>
        /// The panel being edited. It is replaced when a combo entry is selected, by New and after
        /// Delete; selecting an entry that is not a CeilingPanel sets it to null through the as
        /// cast.
        /// </summary>
        private CeilingPanel actPanel = new CeilingPanel();


        /// <summary>
        /// Module for the local 2D sketch of the active bulge type. It stays null until iniGrafic
        /// runs, and refreshLocalGrafic dereferences it without a check.
        /// </summary>
        graphicDataSourceModule GI_SketchXY = null;

        /// <summary>
        /// Bulge instance selected in listBoxBulgeInstances; butDelInstance_Click deletes it.
        /// </summary>
        private Brep_TruncatedPyramid actPyramid;
        /// <summary>
        /// Side bulge selected in comboSideBulges; butDelSideBulge_Click deletes it.
        /// </summary>
        private SideBulgeDef actSideBulge;
        /// <summary>
        /// Volume last built from the panel by preview, create or selection of a stored panel.
        /// </summary>
        private ExtendedVolumeObject3D actVol = null;

        /// <summary>
        /// True while a blocking pick or line-drawing call runs, so ParentForm_FormClosing can
        /// refuse to close the form.
        /// </summary>
        private bool isPickingStarted = false;

        /// <summary>
        /// Unsaved-changes flag. Geometry, bulge and text-size edits set it; Load and a successful
        /// save clear it; Cancel and New ask for confirmation only when it is set.
        /// </summary>
        bool isEdit;

        public xCtrlCelingPanel()
        {
            InitializeComponent();
        }



        /// <summary>
        /// Hooks the parent form's closing event here because ParentForm is not known in the
        /// constructor.
        /// </summary>
        protected override void OnCreateControl()
        {
            base.OnCreateControl();
            base.ParentForm.FormClosing += new FormClosingEventHandler(ParentForm_FormClosing);
        }

        /// <summary>
        /// Cancels closing and shows a message while an interactive pick is in progress.
        /// </summary>
        void ParentForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (isPickingStarted)
            {
                garvotorMessageBox.ShowMessage("Die Aktion muss erst abgeschlossen werden", "");
                e.Cancel = true;
            }
        }


        /// <summary>
        /// Parses absolute Z and thickness from the two text boxes into the ref arguments. It
        /// rejects a thickness below 0.01, otherwise sets top = Z and base = Z − thickness.
        /// Example: Z 3.000 and thickness 0,2 give top 3.0 and base 2.8. Z itself is not
        /// range-checked.
        /// </summary>
        private bool testBaseData(ref double thickness, ref double absoluteZ)
        {
            textPanelThickness.ErrorText = "";

            garvotorFormat.TryParse(buttonEditAbsolutZ.Text, out absoluteZ);
            garvotorFormat.TryParse(textPanelThickness.Text, out thickness);
            // The 0.01 lower bound also catches an empty or unparsable thickness, as long as the
            // parse leaves the value at or near 0.
            if (thickness < 0.01)
            {
                textPanelThickness.ErrorText = "Angabe zur Dicke des Dachs ist falsch bzw. leer";
                return false;
            }
            ((Parameter_Polygon)actPanel.getParamBaseDef()).NormalZ_Top = absoluteZ;
            ((Parameter_Polygon)actPanel.getParamBaseDef()).NormalZ_Base = absoluteZ - thickness;
            return true;
        }

        /// <summary>
        /// Lets the user trace an existing line, then builds the panel borders from it with the
        /// entered thickness and height.
        /// </summary>
        private void butPick_Click(object sender, EventArgs e)
        {
            double active = 0;
            double thickness = 0;

            if (!testBaseData(ref thickness, ref active)) return;

            // Set only around the blocking pickLine call, so the form cannot be closed mid-pick.
            isPickingStarted = true;


            CommonDataNamedLine line = TC_LineEdit3D.pickLine("Bitte fahren Sie das Dach nach. Im Anschluss drücken Sie ESC." +
                "\n Zuerst muss das kompplette Panel mit der Maus gec right-clicked werden." +
                "\n Anschliessend folgen die Panel-Kanten und dessen Löcher immer links-click, um der Linie zu folgen");

            isPickingStarted = false;

            if (line != null)
            {
                // Needs at least three vertices to form an area. Shorter lines, like a null
                // result, fall through to the "no line found" message.
                if (line.VertexList.Count > 2)
                {
                    textEditName.Text = "Neue Säule " + line.Name;

                    changetext();

                    // If the first vertex lies off Z=0 by more than 0.001, the user may take its
                    // height. Yes replaces active for this build only; the Z text box keeps its
                    // old value.
                    if (Math.Abs(line.VertexList[0].Z) > 0.001)
                    {
                        if (garvotorMessageBox.ShowMessage("Der erste Punkt der erkannten Linie hat eine Höhe von " +
                                            garvotorFormat.format(line.VertexList[0].Z, 3) + ".\n" +
                                            "Soll die Dachfläche absolut auf diese Höhe gelegt werden?\n" +
                                            "Ja:  Die Höhe der Linie wird übernommen.\n" +
                                            "Nein: Die Linie wird auf Z=0 projeziert.",
                                            null) == DialogResult.Yes)
                        {
                            active = line.VertexList[0].Z;
                        }
                    }
                    actPanel.CreateBorders(line, thickness, active);


                    isEdit = true;

                    draw(false);


                    // Return here so the failure message below is shown only when no usable line
                    // was found.
                    return;
                }
            }
            garvotorMessageBox.ShowMessage("Es wurde keine entsprechende Linie gefunden", "Linie");
        }

        /// <summary>
        /// Opens the bulge editor without blocking. The bulgeCreated callback updates this control
        /// when the editor reports a new bulge.
        /// </summary>
        private void butSelBulge_Click(object sender, EventArgs e)
        {
            if (!hasData())
                return;

            garvotorForm frm = new garvotorForm("Aufbuchtung erstellen", false, true, true);

            xCtrlBulge crl = new xCtrlBulge(actPanel);
            crl.bulgeCreated += new EventHandler(bulgeCtrl_bulgeCreated);
            frm.AddControl(crl);

            frm.Show();
        }

        /// <summary>
        /// Same pattern as butSelBulge_Click, for side bulges on a panel edge.
        /// </summary>
        private void butSideBulge_Click(object sender, EventArgs e)
        {
            if (!hasData())
                return;



            garvotorForm frm = new garvotorForm("Seitliche Aufbuchtung erstellen", false, true, true);

            xCtrlSideBulge crl = new xCtrlSideBulge(actPanel);
            crl.sideBulgeCreated += new EventHandler(bulgeCtrl_SideBulgeCreated);
            frm.AddControl(crl);


            frm.Show();

        }

        /// <summary>
        /// After a bulge is added, refreshes the bulge list and the local sketch, marks the panel
        /// edited and redraws it in the main view.
        /// </summary>
        void bulgeCtrl_bulgeCreated(object sender, EventArgs e)
        {
            refreshBulgeList();

            refreshLocalGrafic();

            isEdit = true;

            draw(false);
        }

        void bulgeCtrl_SideBulgeCreated(object sender, EventArgs e)
        {
            refreshSideCombo();

            isEdit = true;

            draw(false);
        }

        /// <summary>
        /// Rebuilds the side-bulge combo from the panel's SideBulgeList. ResetText clears the shown
        /// text, because the previously selected item may no longer exist.
        /// </summary>
        private void refreshSideCombo()
        {
            comboSideBulges.Properties.Items.Clear();
            comboSideBulges.ResetText();
            foreach (SideBulgeDef bulge in ((Parameter_Ceiling)actPanel.getParamBaseDef()).SideBulgeList)
            {
                int intID = comboSideBulges.Properties.Items.Add(bulge);
            }
        }

        /// <summary>
        /// Setting DataSource to null first makes the list box rebind even when the same list
        /// object is assigned again.
        /// </summary>
        private void refreshBulgeList()
        {
            listBoxBulges.DataSource = null;
            listBoxBulges.DataSource = ((Parameter_Ceiling)actPanel.getParamBaseDef()).BulgeDefList;
        }

        /// <summary>
        /// Shows the instances (ChildListPyr) of the active bulge type; the list stays empty when
        /// no bulge type is active.
        /// </summary>
        private void refreshBulgeInstanceList()
        {
            listBoxBulgeInstances.DataSource = null;

            if (((Parameter_Ceiling)actPanel.getParamBaseDef()).actBulgeType != null)
            {
                listBoxBulgeInstances.DataSource = ((Parameter_Ceiling)actPanel.getParamBaseDef()).actBulgeType.ChildListPyr;
            }
        }

        /// <summary>
        /// Builds a volume and shows it in an external viewer, labelled with its volume to two
        /// decimals. Unlike butCreate_Click, it does not run hasData or testBaseData first.
        /// </summary>
        private void butPreview_Click(object sender, EventArgs e)
        {
            actVol = panelCreationTool.createVolByPanel(actPanel, textEditName.Text);
            if (actVol != null)
            {
                ViewerDataContainer dataList = new ViewerDataContainer();
                dataList.AddObject(actVol,
                    textEditName.Text + " (Volumen: " + garvotorFormat.format(actVol._Volumen, 2) + " m³)",
                    actVol._Color, true);

                dataList.DisplayExternalViewer();

            }
        }

        /// <summary>
        /// Asks for confirmation, validates the base data, builds the volume, attaches the
        /// thickness as the property "Dicke", computes the volume and adds it to the volume
        /// storage.
        /// </summary>
        private void butCreate_Click(object sender, EventArgs e)
        {
            if (!hasData())
                return;
            DialogResult dia = garvotorMessageBox.ShowMessage("Das Volumen wird errechnet. Die Kennungen werden dafür angelegt. Soll die Operatiuon starten?", null);

            // Only an explicit No aborts; any other dialog result continues.
            if (dia == DialogResult.No)
                return;

            double thickness = 0;
            double absoluteZ = 0;

            if (!testBaseData(ref thickness, ref absoluteZ)) return;



            actVol = panelCreationTool.createVolByPanel(actPanel, textEditName.Text);


            if (actVol != null)
            {
                actVol.addPropertyDouble("Dicke", thickness, true);
                double helpDoulbe = actVol.CalculateVolumeIfNecessary();
                VolumeObjectStorage.Default.AddVolumeObject(actVol, true, null);

                baseModuleInterface._Instance.RefreshBufferedNodes();
            }
        }

        /// <summary>
        /// Clears the old error, rejects an empty name or one already used by another definition,
        /// and copies the name into the panel only when it passes.
        /// </summary>
        private bool testName()
        {
            textEditName.ErrorText = "";

            if (actPanel == null)
                return false;

            if (textEditName.Text == "")
            {
                textEditName.ErrorText = "Name ungültig";
                return false;
            }

            if (CommonDataVolumeDefinition._Instance.hasSameName(actPanel, textEditName.Text))
            {
                textEditName.ErrorText = "Name bereits vorhanden";
                return false;
            }

            actPanel.ObjectName = textEditName.Text;

            return true;
        }

        /// <summary>
        /// Clears the local sketch and draws the active bulge type's geometry using the detail text
        /// size and its voute angle, then redraws and zooms to fit. The sketch stays empty when no
        /// bulge type or geometry is set.
        /// </summary>
        public void refreshLocalGrafic()
        {
            GI_SketchXY.GL.Clear();
            if (actPanel != null)
            {
                if (((Parameter_Ceiling)actPanel.getParamBaseDef()).actBulgeType != null)
                {
                    if (((Parameter_Ceiling)actPanel.getParamBaseDef()).actBulgeType.GeomDef_TP != null)
                    {
                        ((Parameter_Ceiling)actPanel.getParamBaseDef()).actBulgeType.GeomDef_TP.draw2D(GI_SketchXY.GL, true, actPanel.MassTxtSizeSub, ((Parameter_Ceiling)actPanel.getParamBaseDef()).actBulgeType.vouteAngleDeg);
                    }
                }
            }
            GI_SketchXY.RedrawAll();
            GI_SketchXY.ZoomAll();
        }


        /// <summary>
        /// Saves the panel: it needs geometry and a valid name, applies both dimension-text sizes,
        /// registers the definition, refreshes the selection combo, clears isEdit and adds the
        /// panel to the project.
        /// </summary>
        private void butClose_Click(object sender, EventArgs e)
        {
            if (!hasData())
                return;

            if (!testName())
            {
                return;
            }


            // The same variable receives both parsed sizes in turn; each is stored before the next
            // parse overwrites it.
            double size;

            garvotorFormat.TryParse(textEditMassTxt.Text, out size);
            actPanel.MassTxtSize = size;
            garvotorFormat.TryParse(textEditMassTxtSub.Text, out size);
            actPanel.MassTxtSizeSub = size;



            CommonDataVolumeDefinition._Instance.addVolumeDef(actPanel);
            refreshCombo();

            isEdit = false;

            ContainerTool.addToProject(new GmObjectContainer(actPanel));
        }


        /// <summary>
        /// Binds a new data source to graphicControl2D1's view and creates the standard module that
        /// later drawing goes through.
        /// </summary>
        public void iniGrafic()
        {

            graphicDataSource gds = new graphicDataSource();
            gds.AddDataView(graphicControl2D1.GetDataView(), true, false);
            GI_SketchXY = gds.AddStandardModule();
            GI_SketchXY.SetDisplayQualityHigh();

        }

        /// <summary>
        /// Form-load callback from the interface; it must run before anything calls
        /// refreshLocalGrafic.
        /// </summary>
        public void CallOnFormLoad()
        {
            iniGrafic();
        }


        /// <summary>
        /// Picks two reference points in the local sketch. Both prompts are always shown, and the
        /// result is false if either pick returns null.
        /// </summary>
        private bool pickPassPoints(out GeoPoint3D pP1, out GeoPoint3D pP2)
        {
            pP1 = TC_3Dparts.SelectPointObject(GI_SketchXY, "Wählen Punkt für Ref-Anfang");
            pP2 = TC_3Dparts.SelectPointObject(GI_SketchXY, "Wählen Punkt für Ref-Ende");
            if (null == pP1 || null == pP2) return false;
            return true;
        }

        /// <summary>
        /// Takes a reference pair from the sketch, then repeatedly asks for target point pairs.
        /// Each pair clones the active bulge so that the reference pair maps onto the target pair,
        /// and the clone is shown in the temporary layer. The loop ends when either target pick
        /// returns null.
        /// </summary>
        private void butSetBulgeOnPoints_Click(object sender, EventArgs e)
        {
            GeoPoint3D refPoint0;
            GeoPoint3D refPoint1;
            bool ok = pickPassPoints(out refPoint0, out refPoint1);
            // The temporary layer is cleared even if the reference pick failed, before the early
            // return.
            baseModuleInterface._Instance.graphicConnection.TGL.Clear();
            if (!ok) return;

            isPickingStarted = true;
            while (true)
            {
                GeoPoint3D actPoint0 = TC_3Dparts.PickPointOrCoord("Wählen Sie den ersten Zielpunkt");
                GeoPoint3D actPoint1 = TC_3Dparts.PickPointOrCoord("Wählen sie den zweiten Zielpunkt");
                if (null == actPoint0 || null == actPoint1) break;
                // A null clone is skipped silently and the loop asks for the next pair.
                Brep_TruncatedPyramid newPyr = actPanel.cloneBulge(refPoint0, refPoint1, actPoint0, actPoint1);
                if (null != newPyr)
                {
                    newPyr.draw2D(baseModuleInterface._Instance.graphicConnection.TGL, false, actPanel.MassTxtSizeSub, ((Parameter_Ceiling)actPanel.getParamBaseDef()).actBulgeType.vouteAngleDeg);
                    baseModuleInterface._Instance.graphicConnection.RedrawTemp();
                    refreshBulgeInstanceList();
                }
            }
            // Temporary previews are discarded, and the final state is drawn from the panel into
            // the main list.
            baseModuleInterface._Instance.graphicConnection.TGL.Clear();
            draw(false);
            isPickingStarted = false;
        }


        /// <summary>
        /// isTemp selects the temporary or the main display list. The chosen list is cleared, the
        /// panel is drawn into it, and the matching redraw is triggered.
        /// </summary>
        private void draw(bool isTemp)
        {
            localDisplayList GL = null;

            if (isTemp)
            {
                baseModuleInterface._Instance.graphicConnection.TGL.Clear();
                GL = baseModuleInterface._Instance.graphicConnection.TGL;
            }
            else
            {
                baseModuleInterface._Instance.graphicConnection.GL.Clear();
                GL = baseModuleInterface._Instance.graphicConnection.GL;
            }

            actPanel.draw2D(GL);

            if (isTemp)
            {
                baseModuleInterface._Instance.graphicConnection.RedrawTemp();
            }
            else
            {
                baseModuleInterface._Instance.graphicConnection.RedrawAll();
            }
        }

        /// <summary>
        /// Resets the edit flag, fills the material combo (ordered by Bezeichnung) and loads the
        /// panel and side-bulge lists.
        /// </summary>
        private void xCtrlCelingPanel_Load(object sender, EventArgs e)
        {
            isEdit = false;
            foreach (GARVOTORMaterial mat in StyleManagement._Instance.GarvotorMaterialListOrderByBezeichnung)
            {
                int intID = comboBoxMaterial.Properties.Items.Add(mat);
            }

            refreshCombo();
            refreshSideCombo();
        }




        /// <summary>
        /// Lists every stored volume definition, not only ceiling panels;
        /// comboObjects_SelectedIndexChanged rejects entries of other types.
        /// </summary>
        private void refreshCombo()
        {
            comboObjects.Properties.Items.Clear();

            foreach (ComponentBase item in CommonDataVolumeDefinition._Instance.VolumeDefList)
            {
                int intID = comboObjects.Properties.Items.Add(item);
            }
        }

        private void comboBoxMaterial_SelectedIndexChanged(object sender, EventArgs e)
        {
            actPanel.myMaterial = (GARVOTORMaterial)comboBoxMaterial.SelectedItem;
        }

        /// <summary>
        /// With no top border or fewer than three points, a new outline is drawn; otherwise the
        /// existing border goes to the line editor.
        /// </summary>
        private void butCreateLine_Click(object sender, EventArgs e)
        {
            double active = 0;
            double thickness = 0;

            if (!testBaseData(ref thickness, ref active)) return;

            isEdit = true;

            ((Parameter_Ceiling)actPanel.getParamBaseDef()).NormalZ_Top = active;


            if (((Parameter_Ceiling)actPanel.getParamBaseDef()).BorderLineTop == null || ((Parameter_Ceiling)actPanel.getParamBaseDef()).BorderLineTop.PL.Count < 3)
            {
                createBorder();
            }
            else
            {
                editBorder();
            }
            draw(false);
        }







        /// <summary>
        /// Called back by the line editor with the edited line. Both borders are cleared before
        /// CreateBorders rebuilds them at the current height and thickness, and the form title is
        /// updated.
        /// </summary>
        void EditLineObjectCallback(CommonDataNamedLine line)
        {
            double active = 0;
            double thickness = 0;

            if (!testBaseData(ref thickness, ref active)) return;

            ((Parameter_Ceiling)actPanel.getParamBaseDef()).BorderLineTop = null;
            ((Parameter_Ceiling)actPanel.getParamBaseDef()).BorderLineBase = null;

            actPanel.CreateBorders(line, thickness, active);

            ParentForm.Text = actPanel.ToString();

            draw(false);
        }


        /// <summary>
        /// Wraps the current top border in a named line and registers EditLineObjectCallback before
        /// starting the edit, so the result comes back through that callback.
        /// </summary>
        private void editBorder()
        {
            double active = 0;
            double thickness = 0;

            if (!testBaseData(ref thickness, ref active)) return;
            CommonDataNamedLine actLine = new CommonDataNamedLine();
            actLine.AddPolyline3D(((Parameter_Ceiling)actPanel.getParamBaseDef()).BorderLineTop);


            baseModuleLineEdit.SetEditLineCallback(new baseModuleLineEdit.EditLineObjectCallback(EditLineObjectCallback));
            baseModuleLineEdit._Instance.EditLineWithoutStyle(actLine);

        }

        /// <summary>
        /// Geometry counts as present when the top border exists and has at least one point.
        /// </summary>
        private bool hasData()
        {
            if (((Parameter_Ceiling)actPanel.getParamBaseDef()).BorderLineTop == null || ((Parameter_Ceiling)actPanel.getParamBaseDef()).BorderLineTop.PL.Count == 0)
            {
                DialogResult dia = garvotorMessageBox.ShowMessage("Es fehlen noch Geometriedaten!", "");
                return false;
            }

            return true;
        }

        /// <summary>
        /// Only changes the label; the branch taken in butCreateLine_Click depends on the border,
        /// not on this text.
        /// </summary>
        private void changetext()
        {
            butCreateLine.Text = "Zur Mitte verschieben";

        }

        private void resetText()
        {
            butCreateLine.Text = "Outline erstellen";

        }

        /// <summary>
        /// Draws a new line interactively and builds borders only if line creation succeeds; the
        /// button label switches either way.
        /// </summary>
        private void createBorder()
        {
            double active = 0;
            double thickness = 0;

            if (!testBaseData(ref thickness, ref active)) return;

            isPickingStarted = true;
            CommonDataNamedLine actLine = new CommonDataNamedLine();
            
            if (baseModuleLineEdit._Instance.CreateNewLineLocal(true, false, false, true, true, actLine))
            {
                actPanel.CreateBorders(actLine, thickness, active);
            }

            isPickingStarted = false;
            
            changetext();
        }

        /// <summary>
        /// Makes the selected bulge type active on the panel, then reloads its instances and the
        /// local sketch; with no selection both become empty.
        /// </summary>
        private void listBoxBulges_SelectedIndexChanged(object sender, EventArgs e)
        {
            ((Parameter_Ceiling)actPanel.getParamBaseDef()).actBulgeType = (Parameter_Bulge)listBoxBulges.SelectedItem;

            refreshBulgeInstanceList();
            refreshLocalGrafic();
        }

        private void listBoxBulgeInstances_SelectedIndexChanged(object sender, EventArgs e)
        {
            actPyramid = (Brep_TruncatedPyramid)listBoxBulgeInstances.SelectedItem;
        }

        /// <summary>
        /// Deletes the selected bulge instance after confirmation. On success it refreshes the
        /// panel's instance list before the list box rebinds to it.
        /// </summary>
        private void butDelInstance_Click(object sender, EventArgs e)
        {
            if (actPyramid == null)
            {
                DialogResult dia = garvotorMessageBox.ShowMessage("Es ist nichts ausgewählt.", "");
                return;
            }
            if (garvotorMessageBox.ShowMessage("Soll das Element gelöscht werden", null) == DialogResult.No)
                return;

            string error;
            if (actPanel.deleteBulge(actPyramid, out error))
            {
                actPanel.refreshInstanceList();
                refreshBulgeInstanceList();
                draw(false);
                isEdit = true;
                return;

            }

            // The error text from deleteBulge is not shown; the user gets this generic message.
            garvotorMessageBox.ShowMessage("Entfernen nicht möglich", "");
        }

        /// <summary>
        /// Builds a text preview of the panel's quantities. It requires geometry and positions, and
        /// the panel name is copied first so it appears in the formulas.
        /// </summary>
        private void butQT_Click(object sender, EventArgs e)
        {
            if (!hasData())
                return;

            if (!actPanel.getParamBaseDef().hasPositions())
            {
                DialogResult dia = garvotorMessageBox.ShowMessage("Zuerst die Referenz auf der Decke bzw. auf dem Dach anbringen.", "");
                return;
            }

            // Errors are collected in a shared list during GetQuantityList, so it is cleared
            // before the run.
            GARVOTOR_errorList._Instance.clearErrors();


            actPanel.ObjectName = textEditName.Text;

            List<formulaObj> QTList = actPanel.getParamBaseDef().GetQuantityList();

            List<string> una = new List<string>();


            string helpString = "";
            // Each formula adds its comment line, plus a second line with the formula and result
            // when that conversion succeeds, so one formula yields one or two entries.
            foreach (formulaObj obj in QTList)
            {
                una.Add(obj.D11Comment.commentText);
                if (obj.D11formula.getSimpleFormulaWithResult(out helpString))
                    una.Add(helpString);
            }

            if (GARVOTOR_errorList._Instance.hasErrors)
            {
                frmErrorMessg frm = new frmErrorMessg("Es sind Fehler bei Mengenermittlung.",
                    "Sollen die trotzdem bearbeitet werden?", true);

                DialogResult dia = frm.ShowDialog();
                // Only Cancel aborts; other results continue to the preview.
                if (frm.DialogResult == DialogResult.Cancel)
                {
                    return;
                }
            }

            draw(false);
            
            garvotorForm frm1 = new garvotorForm(A.Txt("Menge für Formulare anzeigen", "display_quantity_for_forms"), false, true, true);

            frm1.AddControl(new xCtrlQuantityPreView(una));

            frm1.Show();

        }

        /// <summary>
        /// Opens the LV editor on the panel's parameter definition, without checking for geometry.
        /// </summary>
        private void butLV_Click(object sender, EventArgs e)
        {
            garvotorForm frm = new garvotorForm("LV Bauteil bearbeiten", false, false, true);
            frm.AddControl(new xCtrlObj3D_LV(actPanel.getParamBaseDef()));
            frm.Show();
        }

        /// <summary>
        /// Asks before closing only when there are unsaved changes.
        /// </summary>
        private void butCancel_Click(object sender, EventArgs e)
        {
            if (isEdit)
            {
                if (garvotorMessageBox.ShowMessage("Ohne zu speichern schliessen?", null) == DialogResult.No)
                    return;
            }
            ParentForm.Close();
        }


        /// <summary>
        /// Copies the panel's bulge lists, name and material into the controls.
        /// </summary>
        private void refrehsControls()
        {
            refreshBulgeList();
            refreshBulgeInstanceList();
            textEditName.Text = actPanel.ObjectName;
            comboBoxMaterial.SelectedItem = actPanel.myMaterial;
        }

        /// <summary>
        /// Loads the selected panel. Controls are refilled only when ReBuildData succeeds, and the
        /// volume is rebuilt. The text boxes show the text sizes (one decimal), the top Z and top −
        /// base as thickness (three decimals each). Example: top 3.0 and base 2.8 show thickness
        /// 0.2.
        /// </summary>
        private void comboObjects_SelectedIndexChanged(object sender, EventArgs e)
        {
            actPanel = comboObjects.SelectedItem as CeilingPanel;

            if (actPanel != null)
            {
                ParentForm.Text = actPanel.ToString();

                if (actPanel.ReBuildData())
                {
                    refrehsControls();
                }

                actVol = panelCreationTool.createVolByPanel(actPanel, textEditName.Text);

                // Assigning these texts raises EditValueChanged when the value differs, which sets
                // isEdit.
                textEditMassTxt.Text = garvotorFormat.format(actPanel.MassTxtSize, 1);
                textEditMassTxtSub.Text = garvotorFormat.format(actPanel.MassTxtSizeSub, 1);

                buttonEditAbsolutZ.Text = garvotorFormat.format(((Parameter_Polygon)actPanel.getParamBaseDef()).NormalZ_Top, 3);
                textPanelThickness.Text = garvotorFormat.format(((Parameter_Polygon)actPanel.getParamBaseDef()).NormalZ_Top - ((Parameter_Polygon)actPanel.getParamBaseDef()).NormalZ_Base, 3);

                changetext();

                draw(false);
                refreshLocalGrafic();
                refreshSideCombo();
            }
            else
            {
                DialogResult dia = garvotorMessageBox.ShowMessage("Kein gültiger Listeneintrag ausgewählt.", "");
            }

        }

        /// <summary>
        /// Deletes the definition and its project container after confirmation, then starts over
        /// with an empty panel.
        /// </summary>
        private void butDel_Click(object sender, EventArgs e)
        {
            if (comboObjects.SelectedItem == null)
            {
                DialogResult dia = garvotorMessageBox.ShowMessage("Kein Listeneintrag ausgewählt.", "");
                return;
            }
            

            if (garvotorMessageBox.ShowMessage("Soll " + actPanel.ToString() + " gelöscht werden?", null) == DialogResult.Yes)
            {
                CommonDataVolumeDefinition._Instance.deleteVolumeDef(actPanel);
                ContainerTool.deleteContainer(actPanel);
                refreshCombo();
                comboObjects.ResetText();
                actPanel = new CeilingPanel();
                refrehsControls();
                resetText();
            }
        }

        /// <summary>
        /// Discards the current panel, asking first only if it has unsaved changes.
        /// </summary>
        private void butNew_Click(object sender, EventArgs e)
        {
            if (isEdit)
            {
                if (garvotorMessageBox.ShowMessage("Ungespeicherte Änderungen gehen verloren.\nTrotzdem fortsetzen?", null) == DialogResult.No)
                    return;
            }
            actPanel = new CeilingPanel();
            refrehsControls();
            resetText();
        }

        /// <summary>
        /// Creates a line group from the panel's edges, named after the panel.
        /// </summary>
        private void butCreateLines_Click(object sender, EventArgs e)
        {
            if (!hasData())
                return;

            if (actPanel != null)
            {
                actPanel.createLineGrpoup("Kanten für: " + actPanel.ObjectName);
            }
        }

        /// <summary>
        /// Removes the selected side bulge after confirmation, then refreshes the combo and the
        /// drawing and marks the panel edited.
        /// </summary>
        private void butDelSideBulge_Click(object sender, EventArgs e)
        {
            if (actSideBulge == null)
                return;
            if (garvotorMessageBox.ShowMessage("Soll die seitliche Aufbuchtung auf " + actSideBulge.SubObjectName + " gelöscht werden?", null) == DialogResult.No)
                return;

            if (actPanel != null)
            {
                actPanel.deleteSideBulge(actSideBulge);
                refreshSideCombo();
                draw(false);
                isEdit = true;
            }

        }

        private void comboSideBulges_SelectedIndexChanged(object sender, EventArgs e)
        {
            actSideBulge = comboSideBulges.SelectedItem as SideBulgeDef;
        }

        /// <summary>
        /// Any change to either dimension-text size counts as an unsaved change.
        /// </summary>
        private void textEditMassTxt_EditValueChanged(object sender, EventArgs e)
        {
            isEdit = true;
        }

        private void textEditMassTxtSub_EditValueChanged(object sender, EventArgs e)
        {
            isEdit = true;
        }

        /// <summary>
        /// Clears the error that testBaseData may have set, as soon as the user edits the
        /// thickness.
        /// </summary>
        private void textPanelThickness_EditValueChanged(object sender, EventArgs e)
        {
            textPanelThickness.ErrorText = "";
        }

        /// <summary>
        /// After confirmation, validates the inputs and moves the existing geometry to the parsed
        /// absolute Z (received here as baseZ) with the entered thickness. testBaseData has already
        /// written the same top and base values into the parameters.
        /// </summary>
        private void buttonEditAbsolutZ_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            if (garvotorMessageBox.ShowMessage("Die Geometrie von " + actPanel.ToString() + " wird an diese Stelle gezogen.", null) == DialogResult.Yes)
            {
                double thickness = 0;
                double baseZ = 0;
                if (!testBaseData(ref thickness, ref baseZ)) return;

                

                actPanel.refreshHeight(baseZ, thickness);
                draw(false);
            }
        }
    }
}
