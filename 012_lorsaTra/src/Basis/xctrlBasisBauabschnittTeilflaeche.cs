/*
 * A dock-panel control for creating or editing one Bauabschnitt_PartArea: the user picks a
 * boundary polyline (a spatial-criteria polygon from the lists, a cut line from the embedded
 * stamp-out control, or a selected polyline), a name, colour, category and start, end and
 * duration. On OK, SaveValues copies the controls into the private fields, SaveTo writes those
 * fields into the part area, and the part area's polyline and the chosen category are then used to
 * select and cut construction objects. The tree view, the graphics and the Gantt chart are
 * refreshed afterwards. In create mode the panel stays open and its dates move on to the next
 * interval; in edit mode the panel closes.
 */
using zendaZa.isl_bauabschnitte;
using solvino;
using solvino.talneRa;
using fennoNor;
using ixderen;
using ixderen.LineDataFunctions;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.DXErrorProvider;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using zendaZa;
using torvaRel;
using caldero;
using welteRa;
using zendaZa.garvotor_bauabschnitte;

namespace lorsaTra.Basis
{
    public partial class xctrlBasisBauabschnittTeilflaeche : DevExpress.XtraEditors.XtraUserControl
    {
        //Element stammt aus Kategorieklassen
        private OwnEnumValues enumListCat;
        /// <summary>
        /// Group that new part areas are created in; kept current through
        /// SelectBauAbschnittElementChanged while that handler is subscribed.
        /// </summary>
        private Bauabschnitt_Plain ebene;

        /// <summary>
        /// Holds at most one category, replaced on each combo selection; OK refuses to continue
        /// while it is empty.
        /// </summary>
        private List<ComponentTypeCategories> layers = new List<ComponentTypeCategories>();
        /// <summary>
        /// Final name resolved by SaveValues and read by SaveTo and GetOrCreatePartArea.
        /// </summary>
        private string name = string.Empty;

        private bool editMode = false;
        /// <summary>
        /// Read from the module in the edit constructor; only used when editMode is true.
        /// </summary>
        private Bauabschnitt_PartArea partAreaToEdit;
        private DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider dXErrorProvider = new DXErrorProvider();

        /// <summary>
        /// When the selected combo item wraps one of these two types, SaveValues sets that field
        /// and clears the other; SaveTo prefers rk_Polygon when it is non-null.
        /// </summary>
        private GARVOTOR_RK_Polygon rk_Polygon = null;
        private VolumeDescriptionPolyline polygon = null;
        /// <summary>
        /// Snapshots taken in SaveValues, so cutting and the hour check still see the entered dates
        /// after SetDataForNewArea moves the date editors on.
        /// </summary>
        private DateTime startDate;
        private DateTime endDate;

        public xctrlBasisBauabschnittTeilflaeche()
        {
            // Must run first, because setIcons and the stamp-out calls below touch
            // designer-created controls.
            InitializeComponent();

            // Icons
            setIcons();

            this.ebene = BauabschnittModul._Instance.CurrentPlainGroup;

            xCtrlStampOutDefinition1.SetDisplayMode(DisplayModes.Planning);
            xCtrlStampOutDefinition1.UserClickOK += xCtrlStampOutDefinition1_UserClickOK;

            // Keeps the group label in step with the module's selection; removed again in
            // clearPanel and by the edit-mode constructor.
            BauabschnittModul._Instance.SelectBauAbschnittElementEvent += SelectBauAbschnittElementChanged;
        }

        /// <summary>
        /// Chains to the default constructor, so the selection handler is already attached before
        /// this body runs.
        /// </summary>
        public xctrlBasisBauabschnittTeilflaeche(bool editMode)
            : this()
        {
            this.editMode = editMode;
            this.partAreaToEdit = BauabschnittModul._Instance.CurrentPartArea;

            if (editMode)
            {
                // In edit mode the group stays the one the edited part area belongs to, so
                // selection changes are ignored.
                BauabschnittModul._Instance.SelectBauAbschnittElementEvent -= SelectBauAbschnittElementChanged;
            }

        }

        /// <summary>
        /// Builds a new polyline from the stamp-out control's cut line and makes it the only choice
        /// in the polygon combo.
        /// </summary>
        private void xCtrlStampOutDefinition1_UserClickOK(object sender, EventArgs e)
        {
            if (xCtrlStampOutDefinition1.CutLine != null)
            {
                VolumeDescriptionPolyline polygon = new VolumeDescriptionPolyline();

                // The name is the next part number, an underscore and the line name, e.g. number 3
                // and line "A" give "3_A".
                string number = BauabschnittModul._Instance.GetNextPartNumber(ebene).ToString();

                string polyName = number + "_" + xCtrlStampOutDefinition1.LineName;

                polygon.Polyline = xCtrlStampOutDefinition1.CutLine;
                polygon.Displayname = polyName;

                // Clearing drops the spatial-criteria polygons loaded in LoadValues, leaving only
                // the new cut line selectable.
                comboBoxEdit_RKPolygon.Properties.Items.Clear();

                AddAndSelectToComboBox(polygon, comboBoxEdit_RKPolygon);

                if (BauabschnittModul._Instance.IsExisting(ebene, polyName))
                {
                    if (garvotorMessageBox.ShowMessage("Der Name '" + polyName + "' ist bereits im gleichen Bauabschnitt vorhanden. Möchten sie die Eingabe mit dem gleichen Namen fortfahren?", null) == DialogResult.No)
                    {
                        // Declining leaves the new polygon selected but does not copy its name
                        // into the name box.
                        return;
                    }
                }

                textEdit_Name.Text = polyName;
            }
        }

        /// <summary>
        /// Any exception while loading images is swallowed, so the buttons simply show no icon.
        /// </summary>
        private void setIcons()
        {
            try
            {
                simpleButton_Okay.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage("Checkmark", true, 24, 24);
                simpleButton_Abort.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage("Close", true, 24, 24);
            }
            catch
            {
            }
        }

        private void clearPanel()
        {
            // Unsubscribe before the dock panel is cleared, so the module no longer calls into
            // this control once it is removed.
            BauabschnittModul._Instance.SelectBauAbschnittElementEvent -= SelectBauAbschnittElementChanged;
            MainForm._Instance.clearControlsDockPanel(false);
        }

        /// <summary>
        /// Runs from Load: fills the polygon list, sets default dates and, in edit mode, overwrites
        /// everything with the stored part area.
        /// </summary>
        private void LoadValues()
        {
            comboBoxEdit_RKPolygon.Properties.Items.Clear();

            textEdit_RKGroup.Text = ebene?.Name ?? string.Empty;

            List<selectElementBase> selects = new List<selectElementBase>();
            foreach (GARVOTOR_RK rK in GARVOTOR_RKs._Instance.RKList)
            {
                foreach (GARVOTOR_RK_Polygon polygon in rK._PolygonList)
                {
                    // Display text is the polygon name, two spaces, and its owner's name in
                    // brackets.
                    selects.Add(new selectElementBase(polygon, polygon._Name + "  (" + rK._Name + ")"));
                }
            }

            comboBoxEdit_RKPolygon.Properties.Items.AddRange(selects);

            // A new area starts where the module's last end date lies.
            dateEdit_StartDate.DateTime = BauabschnittModul._Instance.GetLastEndDate();
            SetEndDate();

            if (this.editMode)
            {
                LoadControlsFrom(partAreaToEdit);
            }
        }

        /// <summary>
        /// End equals start plus the duration editor's value when the box is checked, otherwise
        /// plus one day; e.g. start 08:00 with duration 1.12:00:00 gives 20:00 on the following
        /// day.
        /// </summary>
        private void SetEndDate()
        {
            TimeSpan timespan = new TimeSpan(1, 0, 0, 0);
            dateEdit_EndDate.DateTime = dateEdit_StartDate.DateTime;
            if (checkEditTimeSpan.Checked)
            {
                timespan = timeSpanEdit1.TimeSpan;
            }

            dateEdit_EndDate.DateTime = this.dateEdit_EndDate.DateTime.Add(timespan);
        }

        private void LoadControlsFrom(Bauabschnitt_PartArea partAreaToEdit)
        {
            if (partAreaToEdit == null) return;

            textEdit_Name.Text = partAreaToEdit.IText;
            // Sets the display text first, so the stored name shows even if no matching item is
            // found below.
            comboBoxEdit_RKPolygon.Text = partAreaToEdit.Polyline.Displayname;

            VolumeDescriptionPolyline_RK t_RKPolygon = partAreaToEdit.Polyline as VolumeDescriptionPolyline_RK;
            if (t_RKPolygon != null)
            {
                bool addNewPolyline = false;

                // Items are matched by reference against the polygon the stored RK polyline points
                // to.
                GARVOTOR_RK_Polygon polyline = t_RKPolygon.GetRaeumlichesKriterium();
                //iterating through the items in the combobox edit
                foreach (var item in comboBoxEdit_RKPolygon.Properties.Items)
                {
                    selectElementBase t_SelectElement = item as selectElementBase;
                    if (t_SelectElement != null)
                    {
                        GARVOTOR_RK_Polygon t_Polygon = t_SelectElement.InternalObject as GARVOTOR_RK_Polygon;
                        if (t_Polygon != null && t_Polygon == polyline)
                        {
                            comboBoxEdit_RKPolygon.SelectedItem = t_SelectElement;
                            // True here means a matching item was found, so nothing needs to be
                            // added.
                            addNewPolyline = true;
                            break;
                        }
                    }
                }

                if (!addNewPolyline)
                {
                    AddAndSelectToComboBox(t_RKPolygon, comboBoxEdit_RKPolygon);
                }

            }
            else
            {
                VolumeDescriptionPolyline t_ModePoly = partAreaToEdit.Polyline;
                if (t_ModePoly != null)
                {
                    AddAndSelectToComboBox(t_ModePoly, comboBoxEdit_RKPolygon);
                }
            }

            // Setting the start date fires dateEdit_StartDate_EditValueChanged; with the duration
            // box checked, setting the duration below also recomputes the end from start plus
            // duration.
            dateEdit_StartDate.DateTime = partAreaToEdit.IStartDate;
            dateEdit_EndDate.DateTime = partAreaToEdit.IFinishDate;
            timeSpanEdit1.TimeSpan = partAreaToEdit.IDuration;
            colorEditArea.Color = partAreaToEdit.PartColor;
        }

        /// <summary>
        /// Relies on SaveValues having run just before; duration and colour are read straight from
        /// the controls instead.
        /// </summary>
        private void SaveTo(Bauabschnitt_PartArea partArea)
        {
            if (partArea == null) return;

            partArea.IText = this.name;

            if (this.rk_Polygon == null)
            {
                partArea.Polyline = polygon; ;
            }
            else
            {
                // Each save wraps the chosen RK polygon in a new VolumeDescriptionPolyline_RK.
                partArea.Polyline = new VolumeDescriptionPolyline_RK(rk_Polygon);
            }

            partArea.IStartDate = startDate;
            partArea.IFinishDate = endDate;
            partArea.IDuration = timeSpanEdit1.TimeSpan;
            partArea.PartColor = colorEditArea.Color;
        }

        private void SaveValues()
        {
            if (comboBoxEdit_RKPolygon.SelectedItem is selectElementBase t_SelectElemt)
            {
                if (t_SelectElemt.InternalObject is GARVOTOR_RK_Polygon t_RKPoly)
                { 
                    // An empty name box falls back to the selected polygon's own name.
                    this.name = textEdit_Name.Text == string.Empty ? t_RKPoly._Name : textEdit_Name.Text;

                    rk_Polygon = t_RKPoly;
                    polygon = null;
                }
                else if (t_SelectElemt.InternalObject is VolumeDescriptionPolyline t_Poly)
                {
                    this.name = textEdit_Name.Text == string.Empty ? t_Poly.Displayname : textEdit_Name.Text;

                    rk_Polygon = null;

                    // Renames the polyline object held by the combo item itself, not a copy of it.
                    t_Poly.Displayname = name;
                    polygon = t_Poly;
                }
                else
                {
                    // For any other item type the polygon fields keep their previous values.
                    this.name = textEdit_Name.Text == string.Empty ? comboBoxEdit_RKPolygon.Text : textEdit_Name.Text;
                }
            }
            else
            {
                this.name = textEdit_Name.Text == string.Empty ? comboBoxEdit_RKPolygon.Text : textEdit_Name.Text;
            }

            // Snapshot before OK can shift the editors.
            startDate = dateEdit_StartDate.DateTime;
            endDate = dateEdit_EndDate.DateTime;
        }

        private void ValidateDateEdit()
        {
        }

        private void SelectBauAbschnittElementChanged(object sender, EventArgs e)
        {
            ebene = BauabschnittModul._Instance.CurrentPlainGroup;

            textEdit_RKGroup.Text = ebene?.Name ?? string.Empty;
        }

        /// <summary>
        /// Checks run in order: polygon chosen, category chosen, end not before start, name not
        /// empty; the first failure stops without saving anything.
        /// </summary>
        private void simpleButton_Okay_Click(object sender, EventArgs e)
        {
            if (ComboRK_HasError())
            {
                return;
            }


            if (layers.Count == 0)
            {
                comboCategories.ErrorText = "Mindestens eine Konstruktionselementkategorie muss ausgewählt werden.";
                return;
            }

            if (dateEdit_EndDate.DateTime < dateEdit_StartDate.DateTime)
            {
                // The answer is not used; the user must correct the dates and press OK again.
                DialogResult t_Result = garvotorMessageBox.ShowMessage("Der eingegebene Enddatum liegt vor dem Startdatum. Die Eingabe ist nicht korrekt. Erneut eingeben.","", null);
                return;
            }

            if (textEdit_Name.Text == string.Empty)
            {
                DialogResult t_Result = garvotorMessageBox.ShowMessage("Der Name des Bauabschnittes darf nicht leer sein. Die Eingabe ist nicht korrekt. Erneut eingeben.","", null);
                return;
            }


            SaveValues();

            Bauabschnitt_PartArea partArea = null;
            if (!editMode)
            {
                // Reuses an area of the same name in the group if one exists, otherwise creates
                // one.
                partArea = BauabschnittModul._Instance.GetOrCreatePartArea(ebene, name);
                BauabschnittModul._Instance.SetCurrentObject(partArea);

                SaveTo(partArea);

                // This shifts the date fields to the next interval. The cut and hour calculation
                // below use the dates saved before the shift.
                SetDataForNewArea();
            }
            else
            {
                SaveTo(partAreaToEdit);
                partAreaToEdit.Update(true);

                partArea = partAreaToEdit;
            }

            Dictionary<ComponentTypeCategories, List<Bauabschnitt_ConstructionProperty>> objectList;
            // Selection or cutting failing returns before the tree, graphics and Gantt refresh.
            if (!LocalBauabschnittUI.TrySelectObjects(partArea.Polyline.Polyline, layers, out objectList))
            {
                return;
            }

            // Uses the startDate snapshot, not the already-shifted editor value.
            if (!LocalBauabschnittUI.TryCutOutParts(string.Empty, startDate, partArea.Polyline.Polyline, objectList))
            {
                return;
            }

            int registeredWorkingHours = Bauabschnitt_PartArea.GetRegisteredWorkingHours(startDate, endDate);
            // A positive value is read as time still missing, and the user is asked whether to
            // move the end date by it.
            double calculatedHours = partArea.GetCalculatedExcecutionTime().TotalHours;
            // Haben sich Zeiten geändert?
            if (calculatedHours > 0)
            {
                // Nachfragen ob Dauer angepasst werden soll
                if (garvotorMessageBox.ShowMessage("Die in der Arbeitswesensliste eingestellte Zeit für " + registeredWorkingHours.ToString() + " Arbeitstage ist nicht ausreichend." + Environment.NewLine +
                    "Die Zeit muss um " + fennoNor.garvotorFormat.format(calculatedHours, 1) + " Stunden verschoben werden.\r\nSoll die Differenz berücksichtigt werden?", null) == DialogResult.Yes)
                {
                    partArea.SetEndDateByActivity(calculatedHours);
                }
            }

            DataBauabschnittTool.RefreshNodeData(false);
            xctrlBauabschnitte._Instance.ReloadNodes();
            xctrlBauabschnitte._Instance.SetCurrentFocusedNodeByObject(partArea);
            xctrlBauabschnitte._Instance.RefreshPropertyGrid();

            // Redraws the module's current group into the temporary graphics layer.
            BauabschnittModul._Instance.CurrentPlainGroup.drawObject(baseModuleInterface._Instance.graphicConnection.TGL);
            baseModuleInterface._Instance.graphicConnection.RedrawTemp();

            bool uiResult = BauabschnittUI._Instance.Gantt_SetStartDatePartArea(BauabschnittModul._Instance.CurrentMainGroup, partArea);

            // Create mode keeps the panel open so the next area can follow straight away.
            if (editMode)
            {
                clearPanel();
            }
        }

        /// <summary>
        /// Moves the date window forward by its own length; e.g. with the duration box unchecked,
        /// 08:00 to 20:00 becomes 20:00 to 08:00 on the next day.
        /// </summary>
        private void SetDataForNewArea()
        {
            TimeSpan timeSpan = this.dateEdit_EndDate.DateTime - this.dateEdit_StartDate.DateTime;

            this.dateEdit_StartDate.DateTime = this.dateEdit_EndDate.DateTime;
            this.dateEdit_EndDate.DateTime = this.dateEdit_EndDate.DateTime + timeSpan;
            // Tells the stamp-out control to prepare for the next cut.
            xCtrlStampOutDefinition1.SetForNextStation();
        }

        private void simpleButton_Abort_Click(object sender, EventArgs e)
        {
            clearPanel();
        }

        /// <summary>
        /// The random colour is set before LoadValues, so edit mode replaces it with the stored
        /// colour.
        /// </summary>
        private void xctrlBasisBauabschnittTeilflaeche_Load(object sender, EventArgs e)
        {
            this.colorEditArea.Color = RandomColor.GetRandomColor();

            comboCategories.Properties.Items.Clear();
            enumListCat = new OwnEnumValues(typeof(ComponentTypeCategories));
            // Each enum value becomes a combo item, which comboCategories_SelectedIndexChanged
            // casts back to its enum.
            foreach (OwnEnumValue value in enumListCat.EnumValues)
            {
                int cat = comboCategories.Properties.Items.Add(value);
            }

            LoadValues();
        }

        /// <summary>
        /// Appends the wrapped polyline and selects it, so SelectedItem is non-null and
        /// ComboRK_HasError passes.
        /// </summary>
        private void AddAndSelectToComboBox(VolumeDescriptionPolyline polyline, ComboBoxEdit comboBox)
        {
            selectElementBase poly = new selectElementBase(polyline, polyline.Displayname);
            int r = comboBox.Properties.Items.Add(poly);
            comboBox.SelectedIndex = comboBox.Properties.Items.IndexOf(poly);
        }

        /// <summary>
        /// Lets the user draw a line, stores it as a 2D polyline, and returns false when drawing
        /// was not completed.
        /// </summary>
        private bool pickPolyline(VolumeDescriptionPolyline voldescriptionPolyline)
        {
            // Aufzeichnen neuer Begrenzungslinien
            CommonDataNamedLine polyLine = new CommonDataNamedLine();
            if (baseModuleLineEdit._Instance.CreateNewLineLocal(false, false, false, false, true, polyLine))
            {
                voldescriptionPolyline.Polyline = polyLine.CreateArcPolyline3D(5, 0.02, false).Create2DPolyline();
                return true;
            }
            return false;
        }

        private void dateEdit_EndDate_Validated(object sender, EventArgs e)
        {
            ResetErrorFor(dateEdit_EndDate);
        }

        private void dateEdit_StartDate_Validated(object sender, EventArgs e)
        {
            ResetErrorFor(dateEdit_StartDate);
        }

        private void comboBoxEdit_RKPolygon_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Cancelling keeps focus in the combo until a polygon is selected.
            e.Cancel = ComboRK_HasError();
        }

        private bool ComboRK_HasError()
        {
            bool ret = false;
            // A typed text with no matching item leaves SelectedIndex at -1, which counts as an
            // error.
            if (comboBoxEdit_RKPolygon.SelectedIndex < 0 || comboBoxEdit_RKPolygon.SelectedItem == null)
            {
                SetErrorFor(comboBoxEdit_RKPolygon, "Wert muss gesetzt werden.");
                ret = true;
            }
            return ret;
        }

        private void comboBoxEdit_RKPolygon_Validated(object sender, EventArgs e)
        {
            ResetErrorFor(comboBoxEdit_RKPolygon);
        }

        private void comboBoxEdit_RKPolygon_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        private void butSelect_Click(object sender, EventArgs e)
        {
            VolumeDescriptionPolyline polygon = new VolumeDescriptionPolyline();

            string name;
            // The returned name is not used; unlike the cut-line path, the existing combo items
            // remain.
            polygon.Polyline = TC_LineEdit3D.selectPolyline("Bauabschnitt Abgrenzungslinie auswählen", out name);
            AddAndSelectToComboBox(polygon, comboBoxEdit_RKPolygon);
        }

        private void dateEdit_StartDate_SelectionChanged(object sender, EventArgs e)
        {
            DateTime date = this.dateEdit_StartDate.DateTime;
            if (this.dateEdit_EndDate.DateTime < date)
            {
                // Only corrects an end that lies before the new start, setting it to one day after
                // the start.
                this.dateEdit_EndDate.DateTime = date.AddDays(1);
            }
        }

        private void SetErrorFor(BaseEdit edit, string errorMessage)
        {
            dXErrorProvider.SetError(edit, errorMessage,DevExpress.XtraEditors.DXErrorProvider.ErrorType.Critical);
        }

        private void ResetErrorFor(BaseEdit edit)
        {
            // An empty message removes the error icon from the editor.
            dXErrorProvider.SetError(edit, string.Empty, DevExpress.XtraEditors.DXErrorProvider.ErrorType.Information);
        }

        private void comboCategories_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Clears the error set by OK when no category had been chosen.
            this.comboCategories.ErrorText = "";
            layers.Clear();
            layers.Add((ComponentTypeCategories)((OwnEnumValue)comboCategories.SelectedItem).EnumerationValue);
        }

        private void dateEdit_StartDate_EditValueChanged(object sender, EventArgs e)
        {
            SetEndateByEvent();
        }

        /// <summary>
        /// Called by changes to the start date and to the duration; has no effect while the
        /// duration box is unchecked.
        /// </summary>
        private void SetEndateByEvent()
        {
            if (checkEditTimeSpan.Checked)
            {
                dateEdit_EndDate.DateTime = dateEdit_StartDate.DateTime.Add(timeSpanEdit1.TimeSpan);
            }
        }

        private void timeSpanEdit1_EditValueChanged(object sender, EventArgs e)
        {
            SetEndateByEvent();
        }

    }
}
