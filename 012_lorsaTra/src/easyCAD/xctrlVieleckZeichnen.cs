/*
 * Collects the parameters of a regular polygon (side count, side lengths, rotation, anchor type),
 * writes them into a cadDataNGon2D, lets the user pick the remaining values in the graphic, and
 * then adds the finished polygon to the model. Each side or angle value is either fixed, taken
 * from its text box, or free, to be picked; ProcessInputValue decides which and passes the result
 * to the polygon's setters. The shared _disableChangeEvents flag stops event handlers from running
 * while the code itself changes controls. The picking loop moves through start point, side A with
 * angle, and side B (four sides only); when nothing is left to pick and input ends, the polygon is
 * added and a fresh one is created.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using lorlaVex;

using ixderen;
using zendaZa;
using lorlaZa;
using fenreNo;

using System.Linq;
using solsaBex;
using MelreRen;
using ObreDex;
using fennoNor;
using System.Linq.Expressions;

namespace lorsaTra.easyCAD
{
    /// <summary>
    /// Panel whose controls edit a single polygon object; that object is replaced after each
    /// successful insert.
    /// </summary>
    public class xctrlVieleckZeichnen : XtraUserControl
    {
        #region Members

        /// <summary>
        /// Polygon being built. Values go in through SetSideA, SetSideB and SetAngle as (value,
        /// isFixed) pairs, and InitializeStartValues replaces it with a new instance after every
        /// insert.
        /// </summary>
        private cadDataNGon2D _nGon;
        /// <summary>
        /// While true, ProcessInputValue and the unit combo handler return at once. It is set
        /// during Load and around code-driven toggle changes so those changes do not run the input
        /// logic again.
        /// </summary>
        private bool _disableChangeEvents = false;

        /// <summary>
        /// Angle units offered in the combo box. The Description text is the label shown for each
        /// item.
        /// </summary>
        [TypeConverter(typeof(SelroRo))]
        enum Einheit
        {
            [Description("[Grad]")]
            Grad,

            [Description("[Gon]")]
            Gon
        }

        /// <summary>
        /// Tells ProcessInputValue whether the event came from the text box (NotChanged) or from
        /// the free-pick toggle, and which way the toggle was switched.
        /// </summary>
        private enum CheckEditInputState
        {
            NotChanged,
            ChangedToFalse,
            ChangedToTrue
        }

        /// <summary>
        /// Steps of the graphic picking loop, worked out from the polygon's fix flags by
        /// GetPickingState.
        /// </summary>
        private enum PickingState
        {
            None,
            StartPoint,
            SideA,
            SideB
        }

        #endregion

        #region Constructor

        public xctrlVieleckZeichnen()
        {
            InitializeComponent();

            setIcons();
        }

        void setIcons()
        {
            // Puts a 24x24 pick icon on the button that starts graphic picking.
            simpleButtonEinfuegepunktPicken.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage("cadArbeiten.ico.Pick_ico.ico", true, 24, 24);
        }

        #endregion

        #region Start

        /// <summary>
        /// Events stay suppressed for the whole load. FillControlData selects a combo item, and the
        /// combo handler reads _nGon._Angle, which is not set until InitializeStartValues runs
        /// next.
        /// </summary>
        private void xctrlRechteckZeichnen_Load(object sender, EventArgs e)
        {
            _disableChangeEvents = true;

            FillControlData();
            InitializeStartValues();

            _disableChangeEvents = false;
        }

        private void FillControlData()
        {
            // Replaces the designer's plain string items with typed DisplayComboBoxItem entries,
            // so GetUnit can read the enum value back.
            comboBoxEditDrehwinkel_Einheit.Properties.Items.Clear();

            foreach(var currentEnum in Enum.GetValues(typeof(Einheit)).OfType<Einheit>())
            {
                comboBoxEditDrehwinkel_Einheit.Properties.Items.Add(new DisplayComboBoxItem<Einheit>(currentEnum.GetDescription(), currentEnum));
            }

            // Index 1 is Gon, because the items follow enum order (Grad, Gon).
            comboBoxEditDrehwinkel_Einheit.SelectedIndex = 1;
        }

        /// <summary>
        /// Starts a new polygon with the construction type taken from the current checkboxes. It
        /// then stores the side count and runs the three inputs again so their current values reach
        /// the new object.
        /// </summary>
        private void InitializeStartValues()
        {
            _nGon = new cadDataNGon2D();
            _nGon._ConstructType = GetConstructionType();
            textEditX.Text = "";
            textEditY.Text = "";

            // Must follow the creation of _nGon, because CheckSideCount writes _SideCount into it.
            CheckSideCount();

            InitializeInputValues();
        }

        /// <summary>
        /// The checkboxes are tested in a set order: Schwerpunkt first, then Seitenmitte. Edge is
        /// returned when neither is checked, including when no box is checked.
        /// </summary>
        private cadDataNGon2D.ConstructionType GetConstructionType()
        {
            if (checkEditSchwerpunkt.Checked)
            {
                return cadDataNGon2D.ConstructionType.CenterOfGravity;
            }

            if (checkEditSeitenmitte.Checked)
            {
                return cadDataNGon2D.ConstructionType.CenterOfSegment;
            }

            return cadDataNGon2D.ConstructionType.Edge;            
        }

        /// <summary>
        /// Passes each toggle as the sender, so the input state follows that toggle's current
        /// Checked value. During Load these calls return at once because events are suppressed;
        /// after an insert they set up the new polygon.
        /// </summary>
        private void InitializeInputValues()
        {
            InputControlSideA_EditValueChanged(checkEditSeiteA_FreiPicken, null);
            InputControlSideB_EditValueChanged(checkEditSeiteB_FreiPicken, null);
            InputControlRotation_EditValueChanged(checkEditDrehwinkel_FreiPicken, null);
        }

        /// <summary>
        /// Shows polygon values in the text boxes, converting the stored radians to degrees and
        /// then to gon if gon is selected (for example, π/2 becomes 90 before any gon step).
        /// Writing these texts raises the edit handlers, which feed nonzero values back into _nGon
        /// as fixed.
        /// </summary>
        public void DisplayNGonData(cadDataNGon2D nGon)
        {
            double angleInDegree = nGon._Angle / Math.PI * 180;
            if (GetUnit() == Einheit.Gon)
            {
                angleInDegree = GeometrieManager.GeoTool.Get().ConvertToNGON(angleInDegree);
            }

            textEditX.Text = $"{nGon._StartVertex.X}";
            textEditY.Text = $"{nGon._StartVertex.Y}";
            textEditSeiteA.Text = $"{nGon._SideA}";
            textEditSeiteB.Text = $"{nGon._SideB}";
            textEditDrehwinkel.Text = $"{angleInDegree}";
        }

        #endregion

        #region Inputs
        /// <summary>
        /// The three input handlers below are wired to both the text box and its toggle.
        /// GetFixInputState uses the sender to tell the two apart.
        /// </summary>
        private void InputControlSideA_EditValueChanged(object sender, EventArgs e)
        {
            var inputState = GetFixInputState(sender, checkEditSeiteA_FreiPicken);

            ProcessInputValue(textEditSeiteA, checkEditSeiteA_FreiPicken, _nGon.SetSideA, inputState);
        }

        private void InputControlSideB_EditValueChanged(object sender, EventArgs e)
        {
            var inputState = GetFixInputState(sender, checkEditSeiteB_FreiPicken);

            ProcessInputValue(textEditSeiteB, checkEditSeiteB_FreiPicken, _nGon.SetSideB, inputState);
        }

        private void InputControlRotation_EditValueChanged(object sender, EventArgs e)
        {
            var inputState = GetFixInputState(sender, checkEditDrehwinkel_FreiPicken);

            // The rotation passes the unit combo, so the typed value is converted to radians and
            // the rotation box is only enabled while its value is fixed.
            ProcessInputValue(textEditDrehwinkel, checkEditDrehwinkel_FreiPicken, _nGon.SetAngle, inputState, comboBoxEditDrehwinkel_Einheit);
        }

        /// <summary>
        /// Any sender other than the given toggle counts as a text edit, and the toggle's Checked
        /// state is then ignored.
        /// </summary>
        private CheckEditInputState GetFixInputState(object sender, CheckEdit freeCeckEdit)
        {
            if (sender != freeCeckEdit)
            {
                return CheckEditInputState.NotChanged;
            }

            return freeCeckEdit.Checked == false ? CheckEditInputState.ChangedToFalse : CheckEditInputState.ChangedToTrue;
        }

        /// <summary>
        /// Works out whether the value is fixed, sets the toggle to the opposite (checked means
        /// free), sets the text box's enabled state, and calls the setter with the value. A free
        /// value is passed as 0 with isFixed false.
        /// </summary>
        private void ProcessInputValue(TextEdit valueTextEdit, CheckEdit freeCeckEdit, Action<double, bool> setFunction, CheckEditInputState inputState, ComboBoxEdit unitComboBoxEdit = null)
        {
            if (_disableChangeEvents)
            {
                return;
            }

            var isFixedValue = IsFixedValue(valueTextEdit, inputState, unitComboBoxEdit != null);

            // The toggle is set without raising its handler, which would otherwise call this
            // method again.
            SetCheckEditCheckedWithoutChangeEvent(freeCeckEdit, !isFixedValue);

            // Side text boxes always stay editable. The rotation box is only enabled while the
            // angle is fixed, so an angle can only become fixed by switching its toggle off.
            valueTextEdit.Enabled = unitComboBoxEdit == null ? true : isFixedValue;

            if (setFunction == null)
            {
                return;
            }

            var value = isFixedValue ? GetValue(valueTextEdit, unitComboBoxEdit) : 0;
            setFunction(value, isFixedValue);
        }

        /// <summary>
        /// Rules: text that does not parse (such as "-" or empty) is never fixed. A side of 0 is
        /// not fixed, but a rotation of 0 is. Example: side "5" typed counts as fixed, the same "5"
        /// with the toggle switched on counts as free, and "0" with the toggle switched off stays
        /// free.
        /// </summary>
        private bool IsFixedValue(TextEdit valueTextEdit, CheckEditInputState inputState, bool isRotation = false)
        {
            if (valueTextEdit == null || !double.TryParse(valueTextEdit.Text, out var value))
            {
                return false;
            }

            var fixCondition = value != 0 || isRotation;

            if (inputState == CheckEditInputState.NotChanged)
            {
                return fixCondition;
            }

            return fixCondition && inputState == CheckEditInputState.ChangedToFalse;
        }

        /// <summary>
        /// Changing Checked raises the toggle's EditValueChanged, so the flag is held around the
        /// assignment.
        /// </summary>
        private void SetCheckEditCheckedWithoutChangeEvent(CheckEdit checkEdit, bool isChecked)
        {
            _disableChangeEvents = true;

            checkEdit.Checked = isChecked;

            _disableChangeEvents = false;
        }

        /// <summary>
        /// If parsing fails the value is left at 0. Callers only reach this after IsFixedValue has
        /// already parsed the text.
        /// </summary>
        private double GetValue(TextEdit valueTextEdit, ComboBoxEdit unitComboBoxEdit = null)
        {
            double.TryParse(valueTextEdit.Text, out var value);

            if (unitComboBoxEdit == null)
            {
                return value;
            }

            var unit = GetUnit(unitComboBoxEdit);
            return ConvertAngle(value, unit);
        }

        /// <summary>
        /// Converts gon to degrees first when needed, then degrees to radians. For example, 180
        /// degrees gives π.
        /// </summary>
        private double ConvertAngle(double rotation, Einheit unit)
        {
            if (unit == Einheit.Gon)
            {
                rotation = GeometrieManager.GeoTool.Get().ConvertFromNGON(rotation);
            }

            return rotation * Math.PI / 180;
        }

        private Einheit GetUnit()
        {
            return GetUnit(comboBoxEditDrehwinkel_Einheit);
        }

        /// <summary>
        /// Falls back to Gon when there is no combo or its selected item is not a typed
        /// DisplayComboBoxItem, as with the designer's string items.
        /// </summary>
        private Einheit GetUnit(ComboBoxEdit unitComboBoxEdit)
        {
            if (unitComboBoxEdit != null)
            {
                if (unitComboBoxEdit.SelectedItem is DisplayComboBoxItem<Einheit> currentItem)
                {
                    return currentItem.Value;
                }
            }

            return Einheit.Gon;
        }

        /// <summary>
        /// The three construction checkboxes act as a group: checking one clears the other two and
        /// stores its type. Unchecking a box stores nothing, so all three can be empty while
        /// _ConstructType keeps the last value.
        /// </summary>
        private void checkEditSchwerpunkt_CheckedChanged(object sender, EventArgs e)
        {
            if (checkEditSchwerpunkt.Checked)
            {
                checkEditSeitenmitte.Checked = false;
                checkEditEcke.Checked = false;
                _nGon._ConstructType = cadDataNGon2D.ConstructionType.CenterOfGravity;
            }
        }

        private void checkEditSeitenmitte_CheckedChanged(object sender, EventArgs e)
        {
            if (checkEditSeitenmitte.Checked)
            {
                checkEditSchwerpunkt.Checked = false;
                checkEditEcke.Checked = false;
                _nGon._ConstructType = cadDataNGon2D.ConstructionType.CenterOfSegment;
            }
        }

        private void checkEditEcke_CheckedChanged(object sender, EventArgs e)
        {
            if (checkEditEcke.Checked)
            {
                checkEditSchwerpunkt.Checked = false;
                checkEditSeitenmitte.Checked = false;
                _nGon._ConstructType = cadDataNGon2D.ConstructionType.Edge;
            }
        }

        /// <summary>
        /// Shows the stored angle again in the new unit. _nGon._Angle stays in radians and is not
        /// changed.
        /// </summary>
        private void comboBoxEditDrehwinkel_Einheit_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_disableChangeEvents)
            {
                return;
            }

            double angleInDegree = _nGon._Angle / Math.PI * 180;
            if (GetUnit() == Einheit.Gon)
            {
                angleInDegree = GeometrieManager.GeoTool.Get().ConvertToNGON(angleInDegree);
            }

            // The text is only rewritten when the box is not empty and the angle is fixed (toggle
            // off).
            if (textEditDrehwinkel.Text.Trim() != "" && !checkEditDrehwinkel_FreiPicken.Checked)
            {
                textEditDrehwinkel.Text = $"{angleInDegree}";
            }
        }

        private void textEditSeitenAnzahl_EditValueChanged(object sender, EventArgs e)
        {
            CheckSideCount();
        }

        /// <summary>
        /// Counts of 3 or more are stored. A smaller count puts the last stored count back into the
        /// box (for example, typing 2 after 5 gives "5"), which raises this handler again with a
        /// valid value.
        /// </summary>
        private void CheckSideCount()
        {
            var sideCount = int.Parse(textEditSeitenAnzahl.Text);
            if (sideCount >= 3)
            {
                _nGon._SideCount = sideCount;
            }
            else
            {
                textEditSeitenAnzahl.Text = $"{_nGon._SideCount}";
            }

            if (_nGon._SideCount >= 3)
            {
                // With four sides, the construction group is hidden, side B is shown and side A
                // gets its own label. Any other count shows the group, hides side B and uses a
                // single side-length label.
                var isSquare = _nGon._SideCount == 4;

                layoutControlGroupKonstruktion.SetVisibility(!isSquare);
                lci_textEditSeiteB.SetVisibility(isSquare);
                lci_labelControlSeiteB_Einheit.SetVisibility(isSquare);
                lci_checkEditSeiteB_FreiPicken.SetVisibility(isSquare);

                if (isSquare)
                {
                    lci_textEditSeiteA.Text = "Seite A";
                }
                else
                {
                    lci_textEditSeiteA.Text = "Seitenlänge";
                }
            }
        }

        #endregion

        #region Graphics

        private void simpleButtonEinfuegepunktPicken_Click(object sender, EventArgs e)
        {
            PickGraphicValuesAndCompleteNGon();
        }

        /// <summary>
        /// The start vertex is always picked again, and the side count is read again from the text
        /// box before picking begins.
        /// </summary>
        private void PickGraphicValuesAndCompleteNGon()
        {
            _nGon.fixStartVertex = false;
            _nGon._SideCount = int.Parse(textEditSeitenAnzahl.Text);

            bool isCasceded = false;
            graphicInteractiveContext context = baseModuleInterface._Instance.graphicConnection.CreateInteractiveContext();
            // The polygon's dragging callback is handed to the interactive context for the whole
            // session.
            context.SetDraggingFunction(_nGon.CallDraggingPolygon);
            // Each round shows the prompt for the current state and waits for input. A coordinate
            // marks that step as done and loops; any other input ends the loop.
            while (true)
            {
                var currentState = GetPickingState(_nGon);

                // isCasceded is true only when the last shown state was None, that is, every value
                // was already fixed.
                isCasceded = !GetPickingText(currentState, _nGon._SideCount, out var displayText);

                context.DisplayText(displayText);

                context.AddSelectionByType(typeof(InterfacePointBase));
                InputKind x = context.InputCoordAndSelect();
                if ((x == InputKind.InputCoord) || (x == InputKind.InputCoord))
                {
                    UpdateNGon(_nGon, currentState);
                    continue;
                }
                break;
            }

            // The polygon is only added if input ended while nothing was left to pick.
            if (isCasceded)
            {
                CompleteNGonInModule(_nGon);
            }

            context.CloseContext();
        }

        /// <summary>
        /// Order of steps: start point, then side A with the angle, then side B only for four
        /// sides, then None.
        /// </summary>
        private PickingState GetPickingState(cadDataNGon2D nGon)
        {
            if (!nGon.fixStartVertex)
            {
                return PickingState.StartPoint;
            }

            if (!_nGon.fixSideA || !_nGon.fixAngle)
            {
                return PickingState.SideA;
            }

            if (_nGon._SideCount == 4 && !_nGon.fixSideB)
            {
                return PickingState.SideB;
            }

            return PickingState.None;
        }

        /// <summary>
        /// Returns false only for None, which tells the caller that picking is complete.
        /// </summary>
        private bool GetPickingText(PickingState currentState, int sideCount, out string displayText)
        {
            switch (currentState)
            {
                case PickingState.StartPoint:
                    displayText = garvotorMessageKonstanten.GetValue(garvotorMessageKonstanten.eKeys.Model_Graphic_input_Request_Rectangle_StartPunkt);
                    return true;

                case PickingState.SideA:
                    if (sideCount == 4)
                    {
                        displayText = "Eckpunkt A mit Strecke (SPACE)";
                    }
                    else
                    {
                        displayText = garvotorMessageKonstanten.GetValue(garvotorMessageKonstanten.eKeys.Model_Graphic_input_Request_Rectangle_RPunktX);
                    }

                    return true;

                case PickingState.SideB:
                    displayText = "Freie Seite B mit Strecke (SPACE)";
                    return true;

                default:
                    displayText = garvotorMessageKonstanten.GetValue(garvotorMessageKonstanten.eKeys.Model_Graphic_input_Request_Rectangle_EckeMitUebernahme);
                    return false;
            }
        }

        /// <summary>
        /// Sets the fix flags for the step just confirmed. Side A and the angle are fixed together,
        /// and the values are then shown in the text boxes.
        /// </summary>
        private void UpdateNGon(cadDataNGon2D nGon, PickingState currentState)
        {
            switch (currentState)
            {
                case PickingState.StartPoint:
                    nGon.fixStartVertex = true;
                    break;

                case PickingState.SideA:
                    nGon.fixAngle = nGon.fixSideA = true;
                    DisplayNGonData(nGon);
                    break;

                case PickingState.SideB:
                    nGon.fixSideB = true;
                    DisplayNGonData(nGon);
                    break;
            }
        }

        /// <summary>
        /// Needs a main polygon with at least 3 vertices and at least 3 sides; otherwise it shows
        /// an error message and adds nothing.
        /// </summary>
        private void CompleteNGonInModule(cadDataNGon2D nGon)
        {
            if (nGon == null || nGon._MainPolygon == null || nGon._MainPolygon.InternalLine.VertexList.Count < 3 || nGon._SideCount < 3)
            {
                garvotorMessageBox.ShowMessage(garvotorMessageKonstanten.GetValue(garvotorMessageKonstanten.eKeys.Model_Graphic_input_Request_Rectangle_Fehler));
                return;
            }

            // Line and surface styles come from the embedded style control at the moment of
            // insert.
            nGon._MainPolygon.InternalLine.LineStyle = GetCurrentLineStyle();
            nGon._MainPolygon.InternalLine.SurfaceStyle = GetCurrentSurfaceStyle();
            nGon._MainPolygon.DrawWithConnectedObject = true;

            cadDataConnection._Instance.GetSimpleModel().AddToModelSpace(nGon);
            cadDataConnection._Instance.Redraw();

            // Replaces _nGon so the next drawing does not change the object just added to the
            // model.
            InitializeStartValues();
        }
        #endregion

        #region Methods

        public GARVOTORStyleLine GetCurrentLineStyle()
        {
            // Both style getters pass the request on to the embedded xctrlSurfaceAndLineEnter.
            return xctrlSurfaceAndLineEnter.GetOrCreateLineStyle();
        }

        public GARVOTORStyleSurface GetCurrentSurfaceStyle()
        {
            return xctrlSurfaceAndLineEnter.GetOrCreateSurfaceStyle();
        }

       

        #endregion         
       
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Only the designer container is released; the base class handles the child controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            DevExpress.Utils.SuperToolTip superToolTip1 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem1 = new DevExpress.Utils.ToolTipTitleItem();
			DevExpress.Utils.ToolTipItem toolTipItem1 = new DevExpress.Utils.ToolTipItem();
			DevExpress.Utils.SuperToolTip superToolTip2 = new DevExpress.Utils.SuperToolTip();
			DevExpress.Utils.ToolTipTitleItem toolTipTitleItem2 = new DevExpress.Utils.ToolTipTitleItem();
			DevExpress.Utils.ToolTipItem toolTipItem2 = new DevExpress.Utils.ToolTipItem();
			DevExpress.Utils.SuperToolTip superToolTip3 = new DevExpress.Utils.SuperToolTip();
			DevExpress.Utils.ToolTipTitleItem toolTipTitleItem3 = new DevExpress.Utils.ToolTipTitleItem();
			DevExpress.Utils.ToolTipItem toolTipItem3 = new DevExpress.Utils.ToolTipItem();
			ObreDex.GARVOTORStyleLine xenStyle1 = new ObreDex.GARVOTORStyleLine();
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.checkEditSeiteA_FreiPicken = new DevExpress.XtraEditors.CheckEdit();
            this.checkEditSeiteB_FreiPicken = new DevExpress.XtraEditors.CheckEdit();
            this.checkEditDrehwinkel_FreiPicken = new DevExpress.XtraEditors.CheckEdit();
            this.comboBoxEditDrehwinkel_Einheit = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControlSeiteB_Einheit = new DevExpress.XtraEditors.LabelControl();
            this.labelControlSeiteA_Einheit = new DevExpress.XtraEditors.LabelControl();
            this.labelControlY = new DevExpress.XtraEditors.LabelControl();
            this.labelControlX = new DevExpress.XtraEditors.LabelControl();
            this.textEditDrehwinkel = new DevExpress.XtraEditors.TextEdit();
            this.textEditSeiteB = new DevExpress.XtraEditors.TextEdit();
            this.textEditSeiteA = new DevExpress.XtraEditors.TextEdit();
            this.textEditY = new DevExpress.XtraEditors.TextEdit();
            this.textEditX = new DevExpress.XtraEditors.TextEdit();
            this.simpleButtonEinfuegepunktPicken = new DevExpress.XtraEditors.SimpleButton();
            this.checkEditEcke = new DevExpress.XtraEditors.CheckEdit();
            this.checkEditSeitenmitte = new DevExpress.XtraEditors.CheckEdit();
            this.checkEditSchwerpunkt = new DevExpress.XtraEditors.CheckEdit();
            this.textEditSeitenAnzahl = new DevExpress.XtraEditors.TextEdit();
			this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlGroupDraw = new DevExpress.XtraLayout.LayoutControlGroup();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.lci_textEditDrehwinkel = new DevExpress.XtraLayout.LayoutControlItem();
            this.lci_simpleButtonEinfuegepunktPicken = new DevExpress.XtraLayout.LayoutControlItem();
            this.lci_comboBoxEditDrehwinkel_Einheit = new DevExpress.XtraLayout.LayoutControlItem();
            this.lci_labelControlSeiteB_Einheit = new DevExpress.XtraLayout.LayoutControlItem();
            this.lci_labelControlSeiteA_Einheit = new DevExpress.XtraLayout.LayoutControlItem();
            this.lci_labelControlY = new DevExpress.XtraLayout.LayoutControlItem();
            this.lci_labelControlX = new DevExpress.XtraLayout.LayoutControlItem();
            this.lci_textEditSeiteB = new DevExpress.XtraLayout.LayoutControlItem();
            this.lci_textEditSeiteA = new DevExpress.XtraLayout.LayoutControlItem();
            this.lci_textEditY = new DevExpress.XtraLayout.LayoutControlItem();
            this.lci_textEditX = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroupKonstruktion = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lci_checkEditSchwerpunkt = new DevExpress.XtraLayout.LayoutControlItem();
            this.lci_checkEditSeitenmitte = new DevExpress.XtraLayout.LayoutControlItem();
            this.lci_checkEditEcke = new DevExpress.XtraLayout.LayoutControlItem();
            this.lci_textEditSeitenAnzahl = new DevExpress.XtraLayout.LayoutControlItem();
            this.lci_checkEditDrehwinkel_FreiPicken = new DevExpress.XtraLayout.LayoutControlItem();
            this.lci_checkEditSeiteB_FreiPicken = new DevExpress.XtraLayout.LayoutControlItem();
            this.lci_checkEditSeiteA_FreiPicken = new DevExpress.XtraLayout.LayoutControlItem();
            this.xctrlSurfaceAndLineEnter = new MelreRen.xctrlSurfaceAndLineEnter();
            this.lci_xctrlSurfaceAndLineEnter = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditSeiteA_FreiPicken.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditSeiteB_FreiPicken.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditDrehwinkel_FreiPicken.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditDrehwinkel_Einheit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditDrehwinkel.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditSeiteB.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditSeiteA.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditY.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditX.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditEcke.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditSeitenmitte.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditSchwerpunkt.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditSeitenAnzahl.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupDraw)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_textEditDrehwinkel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_simpleButtonEinfuegepunktPicken)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_comboBoxEditDrehwinkel_Einheit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_labelControlSeiteB_Einheit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_labelControlSeiteA_Einheit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_labelControlY)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_labelControlX)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_textEditSeiteB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_textEditSeiteA)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_textEditY)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_textEditX)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupKonstruktion)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_checkEditSchwerpunkt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_checkEditSeitenmitte)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_checkEditEcke)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_textEditSeitenAnzahl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_checkEditDrehwinkel_FreiPicken)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_checkEditSeiteB_FreiPicken)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_checkEditSeiteA_FreiPicken)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_xctrlSurfaceAndLineEnter)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.AllowCustomization = false;
            this.layoutControl1.Controls.Add(this.checkEditSeiteA_FreiPicken);
            this.layoutControl1.Controls.Add(this.checkEditSeiteB_FreiPicken);
            this.layoutControl1.Controls.Add(this.checkEditDrehwinkel_FreiPicken);
            this.layoutControl1.Controls.Add(this.xctrlSurfaceAndLineEnter);
            this.layoutControl1.Controls.Add(this.comboBoxEditDrehwinkel_Einheit);
            this.layoutControl1.Controls.Add(this.labelControlSeiteB_Einheit);
            this.layoutControl1.Controls.Add(this.labelControlSeiteA_Einheit);
            this.layoutControl1.Controls.Add(this.labelControlY);
            this.layoutControl1.Controls.Add(this.labelControlX);
            this.layoutControl1.Controls.Add(this.textEditDrehwinkel);
            this.layoutControl1.Controls.Add(this.textEditSeiteB);
            this.layoutControl1.Controls.Add(this.textEditSeiteA);
            this.layoutControl1.Controls.Add(this.textEditY);
            this.layoutControl1.Controls.Add(this.textEditX);
            this.layoutControl1.Controls.Add(this.simpleButtonEinfuegepunktPicken);
            this.layoutControl1.Controls.Add(this.checkEditEcke);
            this.layoutControl1.Controls.Add(this.checkEditSeitenmitte);
            this.layoutControl1.Controls.Add(this.checkEditSchwerpunkt);
            this.layoutControl1.Controls.Add(this.textEditSeitenAnzahl);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.Root = this.layoutControlGroup1;
            this.layoutControl1.Size = new System.Drawing.Size(335, 670);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // checkEditSeiteA_FreiPicken
            // 
            this.checkEditSeiteA_FreiPicken.EditValue = true;
            this.checkEditSeiteA_FreiPicken.Location = new System.Drawing.Point(287, 146);
            this.checkEditSeiteA_FreiPicken.Name = "checkEditSeiteA_FreiPicken";
            this.checkEditSeiteA_FreiPicken.Properties.Caption = "";
            this.checkEditSeiteA_FreiPicken.Properties.CheckBoxOptions.Style = DevExpress.XtraEditors.Controls.CheckBoxStyle.SvgToggle4;
            this.checkEditSeiteA_FreiPicken.Size = new System.Drawing.Size(43, 22);
            this.checkEditSeiteA_FreiPicken.StyleController = this.layoutControl1;
            toolTipTitleItem1.Text = "Innenmitte";
			toolTipItem1.AllowHtmlText = DevExpress.Utils.DefaultBoolean.True;
			toolTipItem1.Text = "Vorbelegter Wert";
			superToolTip1.Items.Add(toolTipTitleItem1);
			superToolTip1.Items.Add(toolTipItem1);
			this.checkEditSeiteA_FreiPicken.SuperTip = superToolTip1;
			this.checkEditSeiteA_FreiPicken.TabIndex = 23;
			this.checkEditSeiteA_FreiPicken.EditValueChanged += new System.EventHandler(this.InputControlSideA_EditValueChanged);
			// 
			// checkEditSeiteB_FreiPicken
			// 
			this.checkEditSeiteB_FreiPicken.EditValue = true;
			this.checkEditSeiteB_FreiPicken.Location = new System.Drawing.Point(287, 172);
			this.checkEditSeiteB_FreiPicken.Name = "checkEditSeiteB_FreiPicken";
			this.checkEditSeiteB_FreiPicken.Properties.Caption = "";
			this.checkEditSeiteB_FreiPicken.Properties.CheckBoxOptions.Style = DevExpress.XtraEditors.Controls.CheckBoxStyle.SvgToggle4;
			this.checkEditSeiteB_FreiPicken.Size = new System.Drawing.Size(43, 22);
			this.checkEditSeiteB_FreiPicken.StyleController = this.layoutControl1;
			toolTipTitleItem2.Text = "Innenmitte";
			toolTipItem2.AllowHtmlText = DevExpress.Utils.DefaultBoolean.True;
			toolTipItem2.Text = "Vorbelegter Wert";
			superToolTip2.Items.Add(toolTipTitleItem2);
			superToolTip2.Items.Add(toolTipItem2);
			this.checkEditSeiteB_FreiPicken.SuperTip = superToolTip2;
			this.checkEditSeiteB_FreiPicken.TabIndex = 22;
			this.checkEditSeiteB_FreiPicken.EditValueChanged += new System.EventHandler(this.InputControlSideB_EditValueChanged);
			// 
			// checkEditDrehwinkel_FreiPicken
			// 
			this.checkEditDrehwinkel_FreiPicken.EditValue = true;
			this.checkEditDrehwinkel_FreiPicken.Location = new System.Drawing.Point(287, 198);
			this.checkEditDrehwinkel_FreiPicken.Name = "checkEditDrehwinkel_FreiPicken";
			this.checkEditDrehwinkel_FreiPicken.Properties.Caption = "";
			this.checkEditDrehwinkel_FreiPicken.Properties.CheckBoxOptions.Style = DevExpress.XtraEditors.Controls.CheckBoxStyle.SvgToggle4;
			this.checkEditDrehwinkel_FreiPicken.Size = new System.Drawing.Size(43, 22);
			this.checkEditDrehwinkel_FreiPicken.StyleController = this.layoutControl1;
			toolTipTitleItem3.Text = "Innenmitte";
			toolTipItem3.AllowHtmlText = DevExpress.Utils.DefaultBoolean.True;
			toolTipItem3.Text = "Vorbelegter Wert";
			superToolTip3.Items.Add(toolTipTitleItem3);
			superToolTip3.Items.Add(toolTipItem3);
			this.checkEditDrehwinkel_FreiPicken.SuperTip = superToolTip3;
			this.checkEditDrehwinkel_FreiPicken.TabIndex = 21;
			this.checkEditDrehwinkel_FreiPicken.EditValueChanged += new System.EventHandler(this.InputControlRotation_EditValueChanged);
			// 
			// comboBoxEditDrehwinkel_Einheit
			// 
			this.comboBoxEditDrehwinkel_Einheit.EditValue = "Gon";
			this.comboBoxEditDrehwinkel_Einheit.Location = new System.Drawing.Point(224, 198);
			this.comboBoxEditDrehwinkel_Einheit.Name = "comboBoxEditDrehwinkel_Einheit";
			this.comboBoxEditDrehwinkel_Einheit.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.comboBoxEditDrehwinkel_Einheit.Properties.Appearance.Options.UseFont = true;
			this.comboBoxEditDrehwinkel_Einheit.Properties.AutoHeight = false;
			this.comboBoxEditDrehwinkel_Einheit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.comboBoxEditDrehwinkel_Einheit.Properties.Items.AddRange(new object[] {
            "Grad",
            "Gon"});
			this.comboBoxEditDrehwinkel_Einheit.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			this.comboBoxEditDrehwinkel_Einheit.Size = new System.Drawing.Size(59, 22);
			this.comboBoxEditDrehwinkel_Einheit.StyleController = this.layoutControl1;
			this.comboBoxEditDrehwinkel_Einheit.TabIndex = 19;
			this.comboBoxEditDrehwinkel_Einheit.SelectedIndexChanged += new System.EventHandler(this.comboBoxEditDrehwinkel_Einheit_SelectedIndexChanged);
			// 
			// labelControlSeiteB_Einheit
			// 
			this.labelControlSeiteB_Einheit.Appearance.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelControlSeiteB_Einheit.Appearance.Options.UseFont = true;
			this.labelControlSeiteB_Einheit.Location = new System.Drawing.Point(224, 172);
			this.labelControlSeiteB_Einheit.Name = "labelControlSeiteB_Einheit";
			this.labelControlSeiteB_Einheit.Size = new System.Drawing.Size(59, 22);
			this.labelControlSeiteB_Einheit.StyleController = this.layoutControl1;
			this.labelControlSeiteB_Einheit.TabIndex = 18;
			this.labelControlSeiteB_Einheit.Text = "[m]";
			// 
			// labelControlSeiteA_Einheit
			// 
			this.labelControlSeiteA_Einheit.Appearance.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelControlSeiteA_Einheit.Appearance.Options.UseFont = true;
			this.labelControlSeiteA_Einheit.Location = new System.Drawing.Point(224, 146);
			this.labelControlSeiteA_Einheit.Name = "labelControlSeiteA_Einheit";
			this.labelControlSeiteA_Einheit.Size = new System.Drawing.Size(59, 22);
			this.labelControlSeiteA_Einheit.StyleController = this.layoutControl1;
			this.labelControlSeiteA_Einheit.TabIndex = 17;
			this.labelControlSeiteA_Einheit.Text = "[m]";
			// 
			// labelControlY
			// 
			this.labelControlY.Appearance.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelControlY.Appearance.Options.UseFont = true;
			this.labelControlY.Location = new System.Drawing.Point(224, 122);
			this.labelControlY.Name = "labelControlY";
			this.labelControlY.Size = new System.Drawing.Size(59, 20);
			this.labelControlY.StyleController = this.layoutControl1;
			this.labelControlY.TabIndex = 16;
			this.labelControlY.Text = "[m]";
			// 
			// labelControlX
			// 
			this.labelControlX.Appearance.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelControlX.Appearance.Options.UseFont = true;
			this.labelControlX.Location = new System.Drawing.Point(224, 98);
			this.labelControlX.Name = "labelControlX";
			this.labelControlX.Size = new System.Drawing.Size(59, 20);
			this.labelControlX.StyleController = this.layoutControl1;
			this.labelControlX.TabIndex = 15;
			this.labelControlX.Text = "[m]";
			// 
			// textEditDrehwinkel
			// 
			this.textEditDrehwinkel.EditValue = "-";
			this.textEditDrehwinkel.Enabled = false;
			this.textEditDrehwinkel.Location = new System.Drawing.Point(105, 198);
			this.textEditDrehwinkel.Name = "textEditDrehwinkel";
			this.textEditDrehwinkel.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.NumericMaskManager));
			this.textEditDrehwinkel.Properties.MaskSettings.Set("mask", "D");
			this.textEditDrehwinkel.Properties.MaskSettings.Set("MaskManagerSignature", "allowNull=False");
			this.textEditDrehwinkel.Properties.UseMaskAsDisplayFormat = true;
			this.textEditDrehwinkel.Size = new System.Drawing.Size(115, 20);
			this.textEditDrehwinkel.StyleController = this.layoutControl1;
			this.textEditDrehwinkel.TabIndex = 13;
			this.textEditDrehwinkel.EditValueChanged += new System.EventHandler(this.InputControlRotation_EditValueChanged);
			// 
			// textEditSeiteB
			// 
			this.textEditSeiteB.EditValue = "-";
			this.textEditSeiteB.Location = new System.Drawing.Point(105, 172);
			this.textEditSeiteB.Name = "textEditSeiteB";
			this.textEditSeiteB.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.NumericMaskManager));
			this.textEditSeiteB.Properties.MaskSettings.Set("mask", "D");
			this.textEditSeiteB.Properties.MaskSettings.Set("MaskManagerSignature", "allowNull=False");
			this.textEditSeiteB.Properties.UseMaskAsDisplayFormat = true;
			this.textEditSeiteB.Size = new System.Drawing.Size(115, 20);
			this.textEditSeiteB.StyleController = this.layoutControl1;
			this.textEditSeiteB.TabIndex = 12;
			this.textEditSeiteB.EditValueChanged += new System.EventHandler(this.InputControlSideB_EditValueChanged);
			// 
			// textEditSeiteA
			// 
			this.textEditSeiteA.EditValue = "-";
			this.textEditSeiteA.Location = new System.Drawing.Point(105, 146);
			this.textEditSeiteA.Name = "textEditSeiteA";
			this.textEditSeiteA.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.NumericMaskManager));
			this.textEditSeiteA.Properties.MaskSettings.Set("mask", "D");
			this.textEditSeiteA.Properties.MaskSettings.Set("MaskManagerSignature", "allowNull=False");
			this.textEditSeiteA.Properties.UseMaskAsDisplayFormat = true;
			this.textEditSeiteA.Size = new System.Drawing.Size(115, 20);
			this.textEditSeiteA.StyleController = this.layoutControl1;
			this.textEditSeiteA.TabIndex = 11;
			this.textEditSeiteA.EditValueChanged += new System.EventHandler(this.InputControlSideA_EditValueChanged);
			// 
			// textEditY
			// 
			this.textEditY.Location = new System.Drawing.Point(105, 122);
			this.textEditY.Name = "textEditY";
			this.textEditY.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.NumericMaskManager));
			this.textEditY.Properties.MaskSettings.Set("mask", "D");
			this.textEditY.Properties.MaskSettings.Set("MaskManagerSignature", "allowNull=False");
			this.textEditY.Properties.UseMaskAsDisplayFormat = true;
			this.textEditY.Size = new System.Drawing.Size(115, 20);
			this.textEditY.StyleController = this.layoutControl1;
			this.textEditY.TabIndex = 10;
			// 
			// textEditX
			// 
			this.textEditX.Location = new System.Drawing.Point(105, 98);
			this.textEditX.Name = "textEditX";
			this.textEditX.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.NumericMaskManager));
			this.textEditX.Properties.MaskSettings.Set("mask", "D");
			this.textEditX.Properties.MaskSettings.Set("MaskManagerSignature", "allowNull=False");
			this.textEditX.Properties.UseMaskAsDisplayFormat = true;
			this.textEditX.Size = new System.Drawing.Size(115, 20);
			this.textEditX.StyleController = this.layoutControl1;
			this.textEditX.TabIndex = 9;
			// 
			// simpleButtonEinfuegepunktPicken
			// 
			this.simpleButtonEinfuegepunktPicken.Location = new System.Drawing.Point(5, 224);
			this.simpleButtonEinfuegepunktPicken.Name = "simpleButtonEinfuegepunktPicken";
			this.simpleButtonEinfuegepunktPicken.Size = new System.Drawing.Size(325, 22);
			this.simpleButtonEinfuegepunktPicken.StyleController = this.layoutControl1;
			this.simpleButtonEinfuegepunktPicken.TabIndex = 8;
			this.simpleButtonEinfuegepunktPicken.Text = "Veränderbare Werte in Grafik anpassen";
			this.simpleButtonEinfuegepunktPicken.Click += new System.EventHandler(this.simpleButtonEinfuegepunktPicken_Click);
			// 
			// checkEditEcke
			// 
			this.checkEditEcke.Location = new System.Drawing.Point(218, 62);
			this.checkEditEcke.Name = "checkEditEcke";
			this.checkEditEcke.Properties.Caption = "Ecke";
			this.checkEditEcke.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Standard;
			this.checkEditEcke.Size = new System.Drawing.Size(100, 20);
			this.checkEditEcke.StyleController = this.layoutControl1;
			this.checkEditEcke.TabIndex = 7;
			this.checkEditEcke.CheckedChanged += new System.EventHandler(this.checkEditEcke_CheckedChanged);
			// 
			// checkEditSeitenmitte
			// 
			this.checkEditSeitenmitte.Location = new System.Drawing.Point(108, 62);
			this.checkEditSeitenmitte.Name = "checkEditSeitenmitte";
			this.checkEditSeitenmitte.Properties.Caption = "Seitenmitte";
			this.checkEditSeitenmitte.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Standard;
			this.checkEditSeitenmitte.Size = new System.Drawing.Size(106, 20);
			this.checkEditSeitenmitte.StyleController = this.layoutControl1;
			this.checkEditSeitenmitte.TabIndex = 6;
			this.checkEditSeitenmitte.CheckedChanged += new System.EventHandler(this.checkEditSeitenmitte_CheckedChanged);
			// 
			// checkEditSchwerpunkt
			// 
			this.checkEditSchwerpunkt.EditValue = true;
			this.checkEditSchwerpunkt.Location = new System.Drawing.Point(17, 62);
			this.checkEditSchwerpunkt.Name = "checkEditSchwerpunkt";
			this.checkEditSchwerpunkt.Properties.Caption = "Schwerpunkt";
			this.checkEditSchwerpunkt.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Standard;
			this.checkEditSchwerpunkt.Size = new System.Drawing.Size(87, 20);
			this.checkEditSchwerpunkt.StyleController = this.layoutControl1;
			this.checkEditSchwerpunkt.TabIndex = 5;
			this.checkEditSchwerpunkt.CheckedChanged += new System.EventHandler(this.checkEditSchwerpunkt_CheckedChanged);
			// 
			// textEditSeitenAnzahl
			// 
			this.textEditSeitenAnzahl.EditValue = "4";
			this.textEditSeitenAnzahl.Location = new System.Drawing.Point(105, 5);
			this.textEditSeitenAnzahl.Name = "textEditSeitenAnzahl";
			this.textEditSeitenAnzahl.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.NumericMaskManager));
			this.textEditSeitenAnzahl.Properties.MaskSettings.Set("mask", "N00");
			this.textEditSeitenAnzahl.Properties.MaskSettings.Set("MaskManagerSignature", "allowNull=False");
			this.textEditSeitenAnzahl.Properties.UseMaskAsDisplayFormat = true;
			this.textEditSeitenAnzahl.Size = new System.Drawing.Size(225, 20);
			this.textEditSeitenAnzahl.StyleController = this.layoutControl1;
			this.textEditSeitenAnzahl.TabIndex = 4;
			this.textEditSeitenAnzahl.EditValueChanged += new System.EventHandler(this.textEditSeitenAnzahl_EditValueChanged);
			// 
			// layoutControlGroup1
			// 
			this.layoutControlGroup1.CustomizationFormText = "Draw";
			this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
			this.layoutControlGroup1.GroupBordersVisible = false;
			this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lci_xctrlSurfaceAndLineEnter,
            this.layoutControlGroupDraw});
			this.layoutControlGroup1.Name = "Draw";
			this.layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
			this.layoutControlGroup1.Size = new System.Drawing.Size(335, 670);
			this.layoutControlGroup1.TextVisible = false;
			// 
			// layoutControlGroupDraw
			// 
			this.layoutControlGroupDraw.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.emptySpaceItem1,
            this.lci_textEditDrehwinkel,
            this.lci_simpleButtonEinfuegepunktPicken,
            this.lci_comboBoxEditDrehwinkel_Einheit,
            this.lci_labelControlSeiteB_Einheit,
            this.lci_labelControlSeiteA_Einheit,
            this.lci_labelControlY,
            this.lci_labelControlX,
            this.lci_textEditSeiteB,
            this.lci_textEditSeiteA,
            this.lci_textEditY,
            this.lci_textEditX,
            this.layoutControlGroupKonstruktion,
            this.lci_textEditSeitenAnzahl,
            this.lci_checkEditDrehwinkel_FreiPicken,
            this.lci_checkEditSeiteB_FreiPicken,
            this.lci_checkEditSeiteA_FreiPicken});
            this.layoutControlGroupDraw.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroupDraw.Name = "layoutControlGroupDraw";
            this.layoutControlGroupDraw.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroupDraw.Size = new System.Drawing.Size(335, 323);
            this.layoutControlGroupDraw.TextVisible = false;
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.AllowHotTrack = false;
            this.emptySpaceItem1.Location = new System.Drawing.Point(0, 245);
            this.emptySpaceItem1.MaxSize = new System.Drawing.Size(0, 72);
            this.emptySpaceItem1.MinSize = new System.Drawing.Size(10, 72);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(329, 72);
            this.emptySpaceItem1.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // lci_textEditDrehwinkel
            // 
            this.lci_textEditDrehwinkel.Control = this.textEditDrehwinkel;
            this.lci_textEditDrehwinkel.CustomizationFormText = "Drehwinkel:";
            this.lci_textEditDrehwinkel.Location = new System.Drawing.Point(0, 193);
            this.lci_textEditDrehwinkel.Name = "lci_textEditDrehwinkel";
            this.lci_textEditDrehwinkel.Size = new System.Drawing.Size(219, 26);
            this.lci_textEditDrehwinkel.Text = "Drehwinkel:";
            this.lci_textEditDrehwinkel.TextSize = new System.Drawing.Size(88, 13);
            // 
            // lci_simpleButtonEinfuegepunktPicken
            // 
            this.lci_simpleButtonEinfuegepunktPicken.Control = this.simpleButtonEinfuegepunktPicken;
            this.lci_simpleButtonEinfuegepunktPicken.CustomizationFormText = "layoutControlItem12";
            this.lci_simpleButtonEinfuegepunktPicken.Location = new System.Drawing.Point(0, 219);
            this.lci_simpleButtonEinfuegepunktPicken.Name = "lci_simpleButtonEinfuegepunktPicken";
            this.lci_simpleButtonEinfuegepunktPicken.Size = new System.Drawing.Size(329, 26);
            this.lci_simpleButtonEinfuegepunktPicken.TextSize = new System.Drawing.Size(0, 0);
            this.lci_simpleButtonEinfuegepunktPicken.TextVisible = false;
            // 
            // lci_comboBoxEditDrehwinkel_Einheit
            // 
            this.lci_comboBoxEditDrehwinkel_Einheit.Control = this.comboBoxEditDrehwinkel_Einheit;
            this.lci_comboBoxEditDrehwinkel_Einheit.CustomizationFormText = "layoutControlItem3";
            this.lci_comboBoxEditDrehwinkel_Einheit.Location = new System.Drawing.Point(219, 193);
            this.lci_comboBoxEditDrehwinkel_Einheit.MaxSize = new System.Drawing.Size(63, 0);
            this.lci_comboBoxEditDrehwinkel_Einheit.MinSize = new System.Drawing.Size(63, 22);
            this.lci_comboBoxEditDrehwinkel_Einheit.Name = "lci_comboBoxEditDrehwinkel_Einheit";
            this.lci_comboBoxEditDrehwinkel_Einheit.Size = new System.Drawing.Size(63, 26);
            this.lci_comboBoxEditDrehwinkel_Einheit.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lci_comboBoxEditDrehwinkel_Einheit.TextSize = new System.Drawing.Size(0, 0);
            this.lci_comboBoxEditDrehwinkel_Einheit.TextVisible = false;
            // 
            // lci_labelControlSeiteB_Einheit
            // 
            this.lci_labelControlSeiteB_Einheit.Control = this.labelControlSeiteB_Einheit;
            this.lci_labelControlSeiteB_Einheit.CustomizationFormText = "layoutControlItem7";
            this.lci_labelControlSeiteB_Einheit.Location = new System.Drawing.Point(219, 167);
            this.lci_labelControlSeiteB_Einheit.MaxSize = new System.Drawing.Size(63, 0);
            this.lci_labelControlSeiteB_Einheit.MinSize = new System.Drawing.Size(63, 15);
            this.lci_labelControlSeiteB_Einheit.Name = "lci_labelControlSeiteB_Einheit";
            this.lci_labelControlSeiteB_Einheit.Size = new System.Drawing.Size(63, 26);
            this.lci_labelControlSeiteB_Einheit.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lci_labelControlSeiteB_Einheit.TextSize = new System.Drawing.Size(0, 0);
            this.lci_labelControlSeiteB_Einheit.TextVisible = false;
            // 
            // lci_labelControlSeiteA_Einheit
            // 
            this.lci_labelControlSeiteA_Einheit.Control = this.labelControlSeiteA_Einheit;
            this.lci_labelControlSeiteA_Einheit.CustomizationFormText = "layoutControlItem6";
            this.lci_labelControlSeiteA_Einheit.Location = new System.Drawing.Point(219, 141);
            this.lci_labelControlSeiteA_Einheit.MaxSize = new System.Drawing.Size(63, 0);
            this.lci_labelControlSeiteA_Einheit.MinSize = new System.Drawing.Size(63, 15);
            this.lci_labelControlSeiteA_Einheit.Name = "lci_labelControlSeiteA_Einheit";
            this.lci_labelControlSeiteA_Einheit.Size = new System.Drawing.Size(63, 26);
            this.lci_labelControlSeiteA_Einheit.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lci_labelControlSeiteA_Einheit.TextSize = new System.Drawing.Size(0, 0);
            this.lci_labelControlSeiteA_Einheit.TextVisible = false;
            // 
            // lci_labelControlY
            // 
            this.lci_labelControlY.Control = this.labelControlY;
            this.lci_labelControlY.CustomizationFormText = "layoutControlItem5";
            this.lci_labelControlY.Location = new System.Drawing.Point(219, 117);
            this.lci_labelControlY.MaxSize = new System.Drawing.Size(63, 0);
            this.lci_labelControlY.MinSize = new System.Drawing.Size(63, 15);
            this.lci_labelControlY.Name = "lci_labelControlY";
            this.lci_labelControlY.Size = new System.Drawing.Size(110, 24);
            this.lci_labelControlY.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lci_labelControlY.TextSize = new System.Drawing.Size(0, 0);
            this.lci_labelControlY.TextVisible = false;
            this.lci_labelControlY.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            // 
            // lci_labelControlX
            // 
            this.lci_labelControlX.Control = this.labelControlX;
            this.lci_labelControlX.CustomizationFormText = "layoutControlItem4";
            this.lci_labelControlX.Location = new System.Drawing.Point(219, 93);
            this.lci_labelControlX.MaxSize = new System.Drawing.Size(63, 0);
            this.lci_labelControlX.MinSize = new System.Drawing.Size(63, 15);
            this.lci_labelControlX.Name = "lci_labelControlX";
            this.lci_labelControlX.Size = new System.Drawing.Size(110, 24);
            this.lci_labelControlX.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lci_labelControlX.TextSize = new System.Drawing.Size(0, 0);
            this.lci_labelControlX.TextVisible = false;
            this.lci_labelControlX.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            // 
            // lci_textEditSeiteB
            // 
            this.lci_textEditSeiteB.Control = this.textEditSeiteB;
            this.lci_textEditSeiteB.CustomizationFormText = "Seite B:";
            this.lci_textEditSeiteB.Location = new System.Drawing.Point(0, 167);
            this.lci_textEditSeiteB.Name = "lci_textEditSeiteB";
            this.lci_textEditSeiteB.Size = new System.Drawing.Size(219, 26);
            this.lci_textEditSeiteB.Text = "Seite B:";
            this.lci_textEditSeiteB.TextSize = new System.Drawing.Size(88, 13);
            // 
            // lci_textEditSeiteA
            // 
            this.lci_textEditSeiteA.Control = this.textEditSeiteA;
            this.lci_textEditSeiteA.CustomizationFormText = "Seitenlänge:";
            this.lci_textEditSeiteA.Location = new System.Drawing.Point(0, 141);
            this.lci_textEditSeiteA.Name = "lci_textEditSeiteA";
            this.lci_textEditSeiteA.Size = new System.Drawing.Size(219, 26);
            this.lci_textEditSeiteA.Text = "Seitenlänge:";
            this.lci_textEditSeiteA.TextSize = new System.Drawing.Size(88, 13);
            // 
            // lci_textEditY
            // 
            this.lci_textEditY.Control = this.textEditY;
            this.lci_textEditY.CustomizationFormText = "Y:";
            this.lci_textEditY.Location = new System.Drawing.Point(0, 117);
            this.lci_textEditY.Name = "lci_textEditY";
            this.lci_textEditY.Size = new System.Drawing.Size(219, 24);
            this.lci_textEditY.Text = "Y:";
            this.lci_textEditY.TextSize = new System.Drawing.Size(88, 13);
            this.lci_textEditY.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            // 
            // lci_textEditX
            // 
            this.lci_textEditX.Control = this.textEditX;
            this.lci_textEditX.CustomizationFormText = "X:";
            this.lci_textEditX.Location = new System.Drawing.Point(0, 93);
            this.lci_textEditX.Name = "lci_textEditX";
            this.lci_textEditX.Size = new System.Drawing.Size(219, 24);
            this.lci_textEditX.Text = "X:";
            this.lci_textEditX.TextSize = new System.Drawing.Size(88, 13);
            this.lci_textEditX.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            // 
            // layoutControlGroupKonstruktion
            // 
            this.layoutControlGroupKonstruktion.CustomizationFormText = "Konstruktion:";
            this.layoutControlGroupKonstruktion.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lci_checkEditSchwerpunkt,
            this.lci_checkEditSeitenmitte,
            this.lci_checkEditEcke});
            this.layoutControlGroupKonstruktion.Location = new System.Drawing.Point(0, 24);
            this.layoutControlGroupKonstruktion.Name = "layoutControlGroup1";
            this.layoutControlGroupKonstruktion.Size = new System.Drawing.Size(329, 69);
            this.layoutControlGroupKonstruktion.Text = "Konstruktion:";
            // 
            // lci_checkEditSchwerpunkt
            // 
            this.lci_checkEditSchwerpunkt.Control = this.checkEditSchwerpunkt;
            this.lci_checkEditSchwerpunkt.CustomizationFormText = "layoutControlItem2";
            this.lci_checkEditSchwerpunkt.Location = new System.Drawing.Point(0, 0);
            this.lci_checkEditSchwerpunkt.MaxSize = new System.Drawing.Size(91, 23);
            this.lci_checkEditSchwerpunkt.MinSize = new System.Drawing.Size(91, 23);
            this.lci_checkEditSchwerpunkt.Name = "lci_checkEditSchwerpunkt";
            this.lci_checkEditSchwerpunkt.Size = new System.Drawing.Size(91, 24);
            this.lci_checkEditSchwerpunkt.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lci_checkEditSchwerpunkt.TextSize = new System.Drawing.Size(0, 0);
            this.lci_checkEditSchwerpunkt.TextVisible = false;
            // 
            // lci_checkEditSeitenmitte
            // 
            this.lci_checkEditSeitenmitte.Control = this.checkEditSeitenmitte;
            this.lci_checkEditSeitenmitte.CustomizationFormText = "layoutControlItem3";
            this.lci_checkEditSeitenmitte.Location = new System.Drawing.Point(91, 0);
            this.lci_checkEditSeitenmitte.Name = "lci_checkEditSeitenmitte";
            this.lci_checkEditSeitenmitte.Size = new System.Drawing.Size(110, 24);
            this.lci_checkEditSeitenmitte.TextSize = new System.Drawing.Size(0, 0);
            this.lci_checkEditSeitenmitte.TextVisible = false;
            // 
            // lci_checkEditEcke
            // 
            this.lci_checkEditEcke.Control = this.checkEditEcke;
            this.lci_checkEditEcke.CustomizationFormText = "layoutControlItem1";
            this.lci_checkEditEcke.Location = new System.Drawing.Point(201, 0);
            this.lci_checkEditEcke.Name = "lci_checkEditEcke";
            this.lci_checkEditEcke.Size = new System.Drawing.Size(104, 24);
            this.lci_checkEditEcke.TextSize = new System.Drawing.Size(0, 0);
            this.lci_checkEditEcke.TextVisible = false;
            // 
            // lci_textEditSeitenAnzahl
            // 
            this.lci_textEditSeitenAnzahl.Control = this.textEditSeitenAnzahl;
            this.lci_textEditSeitenAnzahl.CustomizationFormText = "Anzahl der Seiten:";
            this.lci_textEditSeitenAnzahl.Location = new System.Drawing.Point(0, 0);
            this.lci_textEditSeitenAnzahl.Name = "lci_textEditSeitenAnzahl";
            this.lci_textEditSeitenAnzahl.Size = new System.Drawing.Size(329, 24);
            this.lci_textEditSeitenAnzahl.Text = "Anzahl der Seiten:";
            this.lci_textEditSeitenAnzahl.TextSize = new System.Drawing.Size(88, 13);
            // 
            // lci_checkEditDrehwinkel_FreiPicken
            // 
            this.lci_checkEditDrehwinkel_FreiPicken.Control = this.checkEditDrehwinkel_FreiPicken;
            this.lci_checkEditDrehwinkel_FreiPicken.Location = new System.Drawing.Point(282, 193);
            this.lci_checkEditDrehwinkel_FreiPicken.Name = "lci_checkEditDrehwinkel_FreiPicken";
            this.lci_checkEditDrehwinkel_FreiPicken.Size = new System.Drawing.Size(47, 26);
            this.lci_checkEditDrehwinkel_FreiPicken.TextSize = new System.Drawing.Size(0, 0);
            this.lci_checkEditDrehwinkel_FreiPicken.TextVisible = false;
            // 
            // lci_checkEditSeiteB_FreiPicken
            // 
            this.lci_checkEditSeiteB_FreiPicken.Control = this.checkEditSeiteB_FreiPicken;
            this.lci_checkEditSeiteB_FreiPicken.Location = new System.Drawing.Point(282, 167);
            this.lci_checkEditSeiteB_FreiPicken.Name = "lci_checkEditSeiteB_FreiPicken";
            this.lci_checkEditSeiteB_FreiPicken.Size = new System.Drawing.Size(47, 26);
            this.lci_checkEditSeiteB_FreiPicken.TextSize = new System.Drawing.Size(0, 0);
            this.lci_checkEditSeiteB_FreiPicken.TextVisible = false;
            // 
            // lci_checkEditSeiteA_FreiPicken
            // 
            this.lci_checkEditSeiteA_FreiPicken.Control = this.checkEditSeiteA_FreiPicken;
            this.lci_checkEditSeiteA_FreiPicken.Location = new System.Drawing.Point(282, 141);
            this.lci_checkEditSeiteA_FreiPicken.Name = "lci_checkEditSeiteA_FreiPicken";
            this.lci_checkEditSeiteA_FreiPicken.Size = new System.Drawing.Size(47, 26);
            this.lci_checkEditSeiteA_FreiPicken.TextSize = new System.Drawing.Size(0, 0);
            this.lci_checkEditSeiteA_FreiPicken.TextVisible = false;
            // 
            // xctrlSurfaceAndLineEnter
            // 
            xenStyle1.Bezeichnung = "GARVOTORStyleLine";
            xenStyle1.BuzzWordString = "";
            xenStyle1.Ebene = "";
            xenStyle1.Kommentar = "";
            xenStyle1.Linienbreite = 0.1D;
            xenStyle1.LinienCode = "";
            xenStyle1.Linienende = System.Drawing.Drawing2D.LineCap.Flat;
            xenStyle1.Linienfarbe = System.Drawing.Color.Black;
            xenStyle1.Linienstrich = System.Drawing.Drawing2D.DashStyle.Solid;
            xenStyle1.Strichlierungsmuster = null;
            xenStyle1.StyleID = ((long)(0));
            this.xctrlSurfaceAndLineEnter.CurrentLineStyle = xenStyle1;
            this.xctrlSurfaceAndLineEnter.CurrentSurfaceStyle = null;
            this.xctrlSurfaceAndLineEnter.Location = new System.Drawing.Point(2, 325);
            this.xctrlSurfaceAndLineEnter.Name = "xctrlSurfaceAndLineEnter";
            this.xctrlSurfaceAndLineEnter.Size = new System.Drawing.Size(331, 343);
            this.xctrlSurfaceAndLineEnter.TabIndex = 20;
            // 
            // lci_xctrlSurfaceAndLineEnter
            // 
            this.lci_xctrlSurfaceAndLineEnter.Control = this.xctrlSurfaceAndLineEnter;
            this.lci_xctrlSurfaceAndLineEnter.Location = new System.Drawing.Point(0, 323);
            this.lci_xctrlSurfaceAndLineEnter.Name = "lci_xctrlSurfaceAndLineEnter";
            this.lci_xctrlSurfaceAndLineEnter.Size = new System.Drawing.Size(335, 347);
            this.lci_xctrlSurfaceAndLineEnter.TextSize = new System.Drawing.Size(0, 0);
            this.lci_xctrlSurfaceAndLineEnter.TextVisible = false;
            // 
            // xctrlVieleckZeichnen
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl1);
            this.Name = "xctrlVieleckZeichnen";
            this.Size = new System.Drawing.Size(335, 670);
            this.Load += new System.EventHandler(this.xctrlRechteckZeichnen_Load);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.checkEditSeiteA_FreiPicken.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditSeiteB_FreiPicken.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditDrehwinkel_FreiPicken.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditDrehwinkel_Einheit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditDrehwinkel.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditSeiteB.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditSeiteA.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditY.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditX.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditEcke.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditSeitenmitte.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditSchwerpunkt.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditSeitenAnzahl.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupDraw)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_textEditDrehwinkel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_simpleButtonEinfuegepunktPicken)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_comboBoxEditDrehwinkel_Einheit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_labelControlSeiteB_Einheit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_labelControlSeiteA_Einheit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_labelControlY)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_labelControlX)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_textEditSeiteB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_textEditSeiteA)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_textEditY)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_textEditX)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupKonstruktion)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_checkEditSchwerpunkt)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_checkEditSeitenmitte)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_checkEditEcke)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_textEditSeitenAnzahl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_checkEditDrehwinkel_FreiPicken)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_checkEditSeiteB_FreiPicken)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_checkEditSeiteA_FreiPicken)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_xctrlSurfaceAndLineEnter)).EndInit();
            this.ResumeLayout(false);
        }
		#endregion

		/// <summary>
		/// Designer container released in Dispose; it stays null unless the designer creates
		/// components.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		private DevExpress.XtraLayout.LayoutControl layoutControl1;
		private DevExpress.XtraEditors.LabelControl labelControlX;
		private DevExpress.XtraEditors.TextEdit textEditDrehwinkel;
		private DevExpress.XtraEditors.TextEdit textEditSeiteB;
		private DevExpress.XtraEditors.TextEdit textEditSeiteA;
		private DevExpress.XtraEditors.TextEdit textEditY;
		private DevExpress.XtraEditors.TextEdit textEditX;
		private DevExpress.XtraEditors.SimpleButton simpleButtonEinfuegepunktPicken;
		private DevExpress.XtraEditors.CheckEdit checkEditEcke;
		private DevExpress.XtraEditors.CheckEdit checkEditSeitenmitte;
		private DevExpress.XtraEditors.CheckEdit checkEditSchwerpunkt;
		private DevExpress.XtraEditors.TextEdit textEditSeitenAnzahl;
		private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
		private DevExpress.XtraLayout.LayoutControlItem lci_textEditSeitenAnzahl;
		private DevExpress.XtraLayout.LayoutControlItem lci_simpleButtonEinfuegepunktPicken;
		private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroupKonstruktion;
		private DevExpress.XtraLayout.LayoutControlItem lci_checkEditSchwerpunkt;
		private DevExpress.XtraLayout.LayoutControlItem lci_checkEditSeitenmitte;
		private DevExpress.XtraLayout.LayoutControlItem lci_checkEditEcke;
		private DevExpress.XtraLayout.LayoutControlItem lci_textEditX;
		private DevExpress.XtraLayout.LayoutControlItem lci_textEditY;
		private DevExpress.XtraLayout.LayoutControlItem lci_textEditSeiteA;
		private DevExpress.XtraLayout.LayoutControlItem lci_textEditSeiteB;
		private DevExpress.XtraLayout.LayoutControlItem lci_textEditDrehwinkel;
		private DevExpress.XtraLayout.LayoutControlItem lci_labelControlX;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditDrehwinkel_Einheit;
        private DevExpress.XtraEditors.LabelControl labelControlSeiteB_Einheit;
        private DevExpress.XtraEditors.LabelControl labelControlSeiteA_Einheit;
        private DevExpress.XtraEditors.LabelControl labelControlY;
        private DevExpress.XtraLayout.LayoutControlItem lci_labelControlY;
        private DevExpress.XtraLayout.LayoutControlItem lci_labelControlSeiteA_Einheit;
        private DevExpress.XtraLayout.LayoutControlItem lci_labelControlSeiteB_Einheit;
        private DevExpress.XtraLayout.LayoutControlItem lci_comboBoxEditDrehwinkel_Einheit;
        /// <summary>
        /// Embedded editor that supplies the line and surface styles used in CompleteNGonInModule.
        /// </summary>
        private MelreRen.xctrlSurfaceAndLineEnter xctrlSurfaceAndLineEnter;
        private DevExpress.XtraLayout.LayoutControlItem lci_xctrlSurfaceAndLineEnter;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroupDraw;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        /// <summary>
        /// Free-pick toggles: checked means the value is picked in the graphic, unchecked means the
        /// text box value is fixed.
        /// </summary>
        private DevExpress.XtraEditors.CheckEdit checkEditDrehwinkel_FreiPicken;
        private DevExpress.XtraLayout.LayoutControlItem lci_checkEditDrehwinkel_FreiPicken;
        private DevExpress.XtraEditors.CheckEdit checkEditSeiteA_FreiPicken;
        private DevExpress.XtraEditors.CheckEdit checkEditSeiteB_FreiPicken;
        private DevExpress.XtraLayout.LayoutControlItem lci_checkEditSeiteB_FreiPicken;
        private DevExpress.XtraLayout.LayoutControlItem lci_checkEditSeiteA_FreiPicken;
    }
}
