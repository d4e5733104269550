/*
 * Edits one formula, comment and optional start and end stations that are shared by every position
 * container in the dictionary passed to LoadDataSource. Loading fills the property list with the
 * properties common to all objects, fills the reference-object list, and copies the reference
 * object's position into the controls. While typing, each formula change is checked for
 * self-reference and for cycles against the reference object, then evaluated against it for the
 * read-only value preview. Apply tests the formula on every object and then writes the same values
 * into every container before raising HideRequest; delete clears the controls and writes those
 * empty values. _selectedObject and _currentPositionDict are the shared state; SelectedPosition is
 * derived from both.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraLayout;
using garvotor_Imagemanagement;
using fennoNor.Extensions.Generic;
using brisaVia;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using callator;
using talneRa;
using DevExpress.XtraEditors.Controls;
using System.Timers;
using DevExpress.Utils;
using solvino;
using selneVo;
using lorsaTra.Properties;

namespace lorsaTra.easyVL
{
    public partial class xctrlEditFormula : XtraUserControl
    {
        /// <summary>
        /// Replaced as a whole by LoadDataSource; it starts as an empty dictionary so
        /// SelectedPosition and the handlers work before any data is loaded.
        /// </summary>
        private IReadOnlyDictionary<ISupplyObject, PositionContainer> _currentPositionDict;
        /// <summary>
        /// Set only by the reference-object combo's SelectedIndexChanged handler;
        /// LoadReferenceObjectsDataSource keeps it when it is still a key of a newly loaded
        /// dictionary.
        /// </summary>
        private ISupplyObject _selectedObject;
        /// <summary>
        /// True while the property list is rebuilt, so clearing and resetting the combo does not
        /// insert anything into the formula.
        /// </summary>
        private bool _updateVariable;
        /// <summary>
        /// Set by every accepted formula edit; LoadExtraPositionValues reads it to see whether
        /// assigning the formula text already caused a recalculation.
        /// </summary>
        private bool _formulaHasChanged;

        /// <summary>
        /// At most one timer is live, because ShowError stops the previous one before creating a
        /// new one.
        /// </summary>
        private System.Timers.Timer _errorTimer;

        #region Events

        /// <summary>
        /// Event triggered when the UserControl want to hide.
        /// </summary>
        public event FormClosingEventHandler HideRequest;

        #endregion

        #region Properties

        /// <summary>
        /// Null when no reference object is chosen or it is not a key of the current dictionary;
        /// validation and change detection treat null as nothing to compare.
        /// </summary>
        private PositionContainer SelectedPosition
        {
            get
            {
                if (_selectedObject == null || !_currentPositionDict.ContainsKey(_selectedObject))
                    return null;    
                return _currentPositionDict[_selectedObject];
            }
        }

        #endregion

        #region Initialization

        /// <summary>
        /// InitializeComponent must run first because the following steps use the designer-created
        /// buttons.
        /// </summary>
        public xctrlEditFormula()
        {
            InitializeComponent();
            InitializeFields();
            InitializeIcons();
        }

        private void InitializeFields()
        {
            _currentPositionDict = new Dictionary<ISupplyObject, PositionContainer>();
        }

        /// <summary>
        /// Setup all icons for all controls
        /// </summary>
        private void InitializeIcons()
        {
            // Both station-select buttons get the same image; every image is requested at 24 by
            // 24.
            buttonSelectStartStation.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage("Mitte_02.bmp", true, 24, 24);
            buttonSelectEndStation.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage("Mitte_02.bmp", true, 24, 24);
            buttonAddProperty.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage("PlusZeichen", true, 24, 24);
            buttonApplyFormula.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage("HakenGruen.ico", true, 24, 24);
            buttonDelFormula.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage("HakenGruenKreuz.ico", true, 24, 24);
        }

        #endregion

        #region Load Data

        /// <summary>
        /// The dictionary is kept by reference, so ApplyFormulaValues later writes into the
        /// caller's containers. The reference objects are loaded before the position values because
        /// selecting the reference item updates _selectedObject through its SelectedIndexChanged
        /// handler, and SelectedPosition depends on it.
        /// </summary>
        public void LoadDataSource(Dictionary<ISupplyObject, PositionContainer> positionDict)
        {
            _currentPositionDict = positionDict;
            LoadVariablesDataSource();
            LoadReferenceObjectsDataSource();
            LoadExtraPositionValues();
        }

        private void LoadVariablesDataSource()
        {
            _updateVariable = true;
            comboBoxEditProperties.Properties.Items.Clear();

            // The query is deferred, so each of the two enumerations below calls GetPropertyList
            // again for every key.
            var properties = _currentPositionDict.Keys.Select(i => i.FormulaManager.GetPropertyList().ListOfProperties.Select(p => new DisplayProperty(p)));

            //display only properties that are contained for every vlObject
            HashSet<DisplayProperty> propertySet = new HashSet<DisplayProperty>(properties.FirstOrDefault() ?? Enumerable.Empty<DisplayProperty>());
            // Each key contributes its own property list, so after this loop only properties
            // present on every selected object remain; with no keys the set starts empty because
            // an empty sequence is used when there is no first property list.
            properties.ForEach(i => propertySet.IntersectWith(i));

            // The intersected set has no order, so the properties are sorted on their inner
            // objects and wrapped again for display.
            var sortedList = UserFormulaManager.SortProperties(propertySet.Select(dp => dp.InternalObject)).Select(p => new DisplayProperty(p)).ToList();
            comboBoxEditProperties.Properties.Items.AddRange(sortedList);
            // With no item selected, and _updateVariable still true, the rebuild inserts nothing
            // into the formula.
            comboBoxEditProperties.SelectedItem = null;

            _updateVariable = false;
        }

        private void LoadReferenceObjectsDataSource()
        {
            // Clearing first means the reference list always matches the current keys exactly.
            comboBoxEditReferenceObject.Properties.Items.Clear();

            //Add the supply objects
            comboBoxEditReferenceObject.Properties.Items.AddRange(_currentPositionDict.Keys.ToArray());

            //Now set selected reference object to a valid value
            comboBoxEditReferenceObject.SelectedItem = _selectedObject != null && _currentPositionDict.ContainsKey(_selectedObject) ? _selectedObject : _currentPositionDict.Keys.FirstOrDefault();
            //Set the visibility of the reference object column
            bool visibility = _currentPositionDict.Count > 1;
            // The combo is shown only for more than one object. Example: one key hides it and sets
            // the value header to the Variable caption; three keys show it and leave the header
            // empty.
            lci_comboBoxEditReferenceObject.SetVisibility(visibility);
            labelControlValueHeader.Text = !visibility ? Resources.Variable : string.Empty;
        }

        /// <summary>
        /// The flag is reset so that an EditValueChanged raised by assigning the formula text can
        /// be detected. If that event already recalculated, the explicit CalculateFormula is
        /// skipped; when the text is unchanged, no event fires and the calculation happens here.
        /// The flag is reset again so that loading does not count as a user change.
        /// </summary>
        private void LoadExtraPositionValues()
        {
            _formulaHasChanged = false;

            //Enable geometry control only if pipes are selected
            bool enableGeoController = _currentPositionDict.Keys.OfType<SupplyPipe>().Count() > 0;
            // The station rows are visible only if at least one key is a SupplyPipe.
            lci_checkEditUseStartStation.SetVisibility(enableGeoController);
            lcg_StartStation.SetVisibility(enableGeoController);
            lci_checkEditUseEndStation.SetVisibility(enableGeoController);
            lcg_EndStation.SetVisibility(enableGeoController);

            //Load position values only if one position is selected
            if (SelectedPosition != null)
            {
                // Setting Checked raises checkEditUseStation_CheckedChanged, which can prefill a
                // station; the EditValue assignments that follow overwrite that prefill with the
                // stored value.
                checkEditUseStartStation.Checked = SelectedPosition.StartStation != null;
                checkEditUseEndStation.Checked = SelectedPosition.EndStation != null;
                textEditStartStation.EditValue = SelectedPosition.StartStation?.DisplayStationValue;
                textEditEndStation.EditValue = SelectedPosition.EndStation?.DisplayStationValue;
                textEditComment.Text = SelectedPosition.Comment;
                memoEditFormula.Text = SelectedPosition.FormulaText;
            }
            else
            {
                // Without a selected position every control is cleared.
                ResetControlValues();
            }

            if (!_formulaHasChanged)
                CalculateFormula();
            _formulaHasChanged = false;
        }

        /// <summary>
        /// Unchecking raises the CheckedChanged handler, which disables the station groups before
        /// their values are cleared.
        /// </summary>
        private void ResetControlValues()
        {
            checkEditUseStartStation.Checked = false;
            checkEditUseEndStation.Checked = false;
            textEditStartStation.EditValue = null;
            textEditEndStation.EditValue = null;
            textEditComment.ResetText();
            memoEditFormula.ResetText();
        }

        #endregion

        #region Eventhandler

        /// <summary>
        /// Works out the station range that all selected pipes share: the largest start and the
        /// smallest end. Example: pipes spanning 0 to 100 and 20 to 80 give 20 and 80. If the
        /// ranges do not overlap (0 to 10 and 20 to 30, so min 20 and max 10), Min and Max swap the
        /// defaults, giving a start of 10 and an end of 20. With no pipes the bounds stay at
        /// double.MinValue and double.MaxValue.
        /// </summary>
        private void checkEditUseStation_CheckedChanged(object sender, EventArgs e)
        {
            double minStation = double.MinValue;
            double maxStation = double.MaxValue;
            torvaRel.CommonDataBaseStation startStation = null, endStation = null;
            foreach (SupplyPipe pipe in _currentPositionDict.Keys.OfType<SupplyPipe>())
            {
                // The returned stations are dereferenced directly, so GetMaxStations must fill
                // both out values for every pipe.
                pipe.GetMaxStations(out startStation, out endStation);
                minStation = Math.Max(minStation, startStation.DisplayStationValue);
                maxStation = Math.Min(maxStation, endStation.DisplayStationValue);
            }

            if (sender.Equals(checkEditUseStartStation))
                CheckStationUse(lcg_StartStation, textEditStartStation, Math.Min(minStation, maxStation), checkEditUseStartStation.Checked);
            else if (sender.Equals(checkEditUseEndStation))
                CheckStationUse(lcg_EndStation, textEditEndStation, Math.Max(minStation, maxStation), checkEditUseEndStation.Checked);
        }

        /// <summary>
        /// Enables or disables the station group. A default is written only into an empty editor,
        /// so unchecking and checking again keeps the value entered earlier; unchecking never
        /// clears it.
        /// </summary>
        private void CheckStationUse(LayoutControlGroup group, TextEdit textEditStation, double station, bool use)
        {
            group.Enabled = use;
            if (use)
            {
                if (textEditStation.EditValue == null)
                    textEditStation.EditValue = station;
            }
        }

        /// <summary>
        /// Closes any running interactive context before a new pick; both buttons share this
        /// handler and the sender decides which editor receives the station.
        /// </summary>
        private void buttonSelectStation_Click(object sender, EventArgs e)
        {
            SupplyPipeModuleInterface.GI.CloseInteractiveContext();

            if (sender.Equals(buttonSelectStartStation))
            {
                SelectStation(textEditStartStation, Resources.VL_InteractiveStation);
            }
            else if (sender.Equals(buttonSelectEndStation))
            {
                SelectStation(textEditEndStation, Resources.VL_InteractiveEndStation);
            }
        }

        /// <summary>
        /// Picks a station interactively on the reference object only, and only when it is a pipe;
        /// for any other object nothing happens.
        /// </summary>
        private void SelectStation(TextEdit textEditStation, string displayText)
        {
            SupplyPipe pipe = _selectedObject as SupplyPipe;
            if (pipe == null)
                return;

            SupplyPipe.Station station = SupplyPipes._Instance.SelectStation(pipe, displayText);
            textEditStation.EditValue = station.DisplayStationValue;
        }

        /// <summary>
        /// Comments are limited to 30 characters: a 31-character value is cancelled, so the editor
        /// keeps its previous text, and an error is shown for 3 seconds.
        /// </summary>
        private void textEditComment_EditValueChanging(object sender, ChangingEventArgs e)
        {
            if (e.NewValue == null || e.NewValue.ToString().Length <= 30)
                return;

            e.Cancel = true;
            ShowError((BaseEdit)sender, Resources.Variable_NameTooLong, 3000);
        }

        /// <summary>
        /// Choosing a property inserts it straight away; buttonAddProperty inserts the current
        /// selection again.
        /// </summary>
        private void comboBoxEditProperties_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_updateVariable)
                return;

            PropertyBase property = ((sender as ComboBoxEdit).SelectedItem as DisplayProperty)?.InternalObject;
            AddPropertyToFormula(property);
        }

        private void buttonAddProperty_Click(object sender, EventArgs e)
        {
            var property = (comboBoxEditProperties.SelectedItem as DisplayProperty)?.InternalObject;
            AddPropertyToFormula(property);
        }

        /// <summary>
        /// Inserts the property name at the caret and pads it with blanks where needed. Example:
        /// text "a+b" with the caret at 1 has 'a' before it and '+' after it, so " X " is inserted,
        /// giving "a X +b", and the caret moves to 4. At position 0 no leading blank is added; at
        /// the end of the text a trailing blank is always added.
        /// </summary>
        private void AddPropertyToFormula(PropertyBase property)
        {
            if (property == null)
            {
                comboBoxEditProperties.ErrorText = Resources.NoValidVariable;
                return;          
            }
            comboBoxEditProperties.ErrorText = string.Empty;

            //Check if the variable need to be surrounded by a blank from left and right
            string displayText = string.Empty;
            string blank = " ";
            var position = memoEditFormula.SelectionStart;
            if (position != 0)
            {
                if (memoEditFormula.Text.Substring(position - 1, 1) != blank)
					displayText += blank;
            }

            displayText += property.Name;

            displayText += (memoEditFormula.Text.Length != position && memoEditFormula.Text.Substring(position, 1) == blank) ? string.Empty : blank;

            // Assigning Text goes through the formula's EditValueChanging validation and
            // EditValueChanged recalculation like a typed edit.
            memoEditFormula.Text = memoEditFormula.Text.Insert(position, displayText);
            memoEditFormula.Focus();
            memoEditFormula.SelectionLength = 0;
            // Placing the caret after the inserted text lets repeated insertions follow one
            // another.
            memoEditFormula.SelectionStart = position + displayText.Length;
        }

        /// <summary>
        /// Only the reference object and the preview change; the editors keep their current values.
        /// </summary>
        private void comboBoxEditReferenceObject_SelectedIndexChanged(object sender, EventArgs e)
        {
            ComboBoxEdit comboEdit = sender as ComboBoxEdit;
            _selectedObject = comboEdit.SelectedItem as ISupplyObject;
            CalculateFormula();
        }

        /// <summary>
        /// This and the item handler below show the same display name for the edit box and the
        /// dropdown entries.
        /// </summary>
        private void comboBoxEditReferenceObject_Properties_CustomDisplayText(object sender, CustomDisplayTextEventArgs e)
        {
            if (e.Value is ISupplyObject vlObject)
                e.DisplayText = (string)vlObject.GetDisplayName();
        }

        private void comboBoxEditReferenceObject_Properties_CustomItemDisplayText(object sender, CustomItemDisplayTextEventArgs e)
        {
            if (e.Value is ISupplyObject vlObject)
                e.DisplayText = (string)vlObject.GetDisplayName();
        }

        /// <summary>
        /// Null passes; a rejected value is cancelled, so the memo keeps its previous text, and the
        /// reason is shown for 3 seconds.
        /// </summary>
        private void memoEditFormula_EditValueChanging(object sender, ChangingEventArgs e)
        {
            if (e.NewValue == null || CheckFormulaPositionProperty(e.NewValue.ToString(), out string errMssg))
                return;
            e.Cancel = true;
            ShowError((BaseEdit)sender, errMssg, 3000);
        }

        /// <summary>
        /// Passes when there is no selected position. Otherwise it walks the reference object's
        /// full formula list, and for each position whose property name occurs in the formula as a
        /// substring it rejects the formula if that position is the selected one itself, or if it
        /// already contains the selected position, which would create a cycle.
        /// </summary>
        private bool CheckFormulaPositionProperty(string formula, out string errMssg)
        {
            errMssg = string.Empty;
            if (SelectedPosition == null)
                return true;

            foreach (PositionContainer posCon in _selectedObject.GetFullFormulaList(true))
            {
                if (formula.Contains(UserFormulaManager.GetPositionPropertyName(posCon.OZ)))
                {
                    if (SelectedPosition.OZ == posCon.OZ)
                    {
                        errMssg = Resources.PositionContainsThemself1 + SelectedPosition.OZ + Resources.PositionContainsThemself2;
                        return false;
                    }
                    else if (posCon.Contains(SelectedPosition, _selectedObject.PositionListContainer.PosList))
                    {
                        errMssg = Resources.ReferencePositionShouldAlreadyContain;
                        return false;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Every accepted edit marks the formula as changed and refreshes the preview.
        /// </summary>
        private void memoEditFormula_EditValueChanged(object sender, EventArgs e)
        {
            _formulaHasChanged = true;
            CalculateFormula();
        }

        /// <summary>
        /// Evaluates the formula against the reference object only. With no reference object, or
        /// when the calculation fails, the preview is empty; on success, spaces in the value text
        /// are shown as the EmptySymbol resource.
        /// </summary>
        private void CalculateFormula()
        {
            string errorText = null;
            var formula = _selectedObject?.FormulaManager.CreateUserFormula(memoEditFormula.Text);
            memoEditFormulaValues.Text = formula?.CalculateFormula(out errorText, true) == true ? formula.ValueText.Replace(" ", Resources.EmptySymbol) : string.Empty;
        }

        #endregion

        #region ErrorHandling

        /// <summary>
        /// Stopping the pending timer keeps an earlier timer from clearing a newer error early.
        /// Example: two errors one second apart leave the second visible for its full 3 seconds.
        /// The hint is placed at the control's screen position.
        /// </summary>
        private void ShowError(BaseEdit control, string errorMessage, double time = 3000)
        {
            if (_errorTimer != null)
                _errorTimer.Stop();

            dxErrorProvider1.SetError(control, errorMessage);
            ToolTipControllerShowEventArgs args = new ToolTipControllerShowEventArgs();
            args.ToolTipImage = DXErrorProvider.GetErrorIconInternal(ErrorType.Critical);
            args.ToolTip = control.ErrorText;
            args.SelectedControl = control;
            args.SuperTip = null;

            toolTipController1.ShowShadow = true;
            toolTipController1.ShowHint(args, control.Parent.PointToScreen(control.Location));

            _errorTimer = new System.Timers.Timer(time);
            _errorTimer.SynchronizingObject = this;
            _errorTimer.Elapsed += new ElapsedEventHandler(errorTimer_Elapsed);
            _errorTimer.Start();
        }

        /// <summary>
        /// Elapsed is marshalled to the UI thread through the timer's SynchronizingObject.
        /// </summary>
        private void errorTimer_Elapsed(object source, ElapsedEventArgs e)
        {
            // Stopping makes the timer fire only once; ClearErrors removes errors from every
            // control, not just the last one.
            _errorTimer.Stop();

            dxErrorProvider1.ClearErrors();
            toolTipController1.ShowShadow = false;
            toolTipController1.HideHint();
        }

        #endregion

        #region Buttonevents

        /// <summary>
        /// Compares the stored values of the reference position with the controls, as strings.
        /// Stations are formatted with the editors' "0.####" mask, so 12.3456789 stored compares as
        /// "12.3457"; an unchecked box and a missing station both become an empty string. Other
        /// positions are not compared.
        /// </summary>
        public bool HasFormulaChanged()
        {
            if (SelectedPosition == null)
                return false;

            string originalPipeMinValue = SelectedPosition.StartStation != null ? SelectedPosition.StartStation.DisplayStationValue.ToString("0.####") : string.Empty;
            string originalPipeMaxValue = SelectedPosition.EndStation != null ? SelectedPosition.EndStation.DisplayStationValue.ToString("0.####") : string.Empty;
            string pipeMinValue = checkEditUseStartStation.Checked ? textEditStartStation.Text : string.Empty;
            string pipeMaxValue = checkEditUseEndStation.Checked ? textEditEndStation.Text : string.Empty;

            return SelectedPosition.FormulaText != memoEditFormula.Text ||
                SelectedPosition.Comment != textEditComment.Text ||
                originalPipeMinValue != pipeMinValue ||
                originalPipeMaxValue != pipeMaxValue;
        }

        /// <summary>
        /// The click discards the result; only the method's side effects matter here.
        /// </summary>
        private void buttonApplyFormula_Click(object sender, EventArgs e)
        {
            SupplyPipeModuleInterface.GI.CloseInteractiveContext();
            var test = ApplyFormula();
        }

        /// <summary>
        /// Nothing is written unless the formula tests cleanly on every object; on failure a modal
        /// message is shown and false is returned without hiding.
        /// </summary>
        public bool ApplyFormula()
        {
            if (!CheckFormula(memoEditFormula.Text))
            {
                frmErrorMessg frmEr = new frmErrorMessg(Resources.ahFehler, Resources.CheckFormulaFailed, true);
                frmEr.setButtonVisibility(false, true);
                DialogResult dia = frmEr.ShowDialog();
                return false;
            }

            ApplyFormulaValues();
            RaiseHideRequest();

            return true;
        }

        private void buttonDelFormula_Click(object sender, EventArgs e)
        {
            SupplyPipeModuleInterface.GI.CloseInteractiveContext();
            DeleteFormula();
        }

        /// <summary>
        /// Writes the cleared control values into every container; unlike apply, it raises no hide
        /// request.
        /// </summary>
        private void DeleteFormula()
        {
            ResetControlValues();
            ApplyFormulaValues();
        }

        /// <summary>
        /// The same formula and comment go to every container. Keys without a parent pipe skip both
        /// the stations and UpdatePositionPropertyValues because of the continue. When a box is
        /// checked, its editor must hold a double for the cast to succeed.
        /// </summary>
        private void ApplyFormulaValues()
        {
            foreach (var kvp in _currentPositionDict)
            {
                kvp.Value.FormulaText = memoEditFormula.Text;
                kvp.Value.Comment = textEditComment.Text;

                var pipe = kvp.Key.GetParentPipe();
                if (pipe == null)
                    continue;

                kvp.Value.StartStation = checkEditUseStartStation.Checked ? pipe.CreateStationFromDisplay((double)textEditStartStation.EditValue) : null;
                kvp.Value.EndStation = checkEditUseEndStation.Checked ? pipe.CreateStationFromDisplay((double)textEditEndStation.EditValue) : null;

                UpdatePositionPropertyValues(kvp.Key);
            }
        }

        /// <summary>
        /// An empty formula always passes. Otherwise the global error list is cleared and the
        /// formula is tested on each object; non-empty messages that start with the error-type
        /// prefix lose the prefix and get the object name inserted before their last character.
        /// Identical messages are kept once, and ForEach is what runs the deferred query.
        /// </summary>
        private bool CheckFormula(string formulaText)
        {
            bool result = true;
            if (formulaText == string.Empty)
                return result;

            GARVOTOR_errorList._Instance.clearErrors();
            _currentPositionDict.Keys
                .Select(vlObj =>
                {
                    vlObj.FormulaManager.TestFormula(formulaText, out string errorMessage);
                    return (vlObj, errorMessage);
                })
                .Where(t => t.errorMessage != string.Empty)
                .Select(t =>
                {
                    string errType = string.Format(Resources.F1114_ErrorText, ISL_ErrorTyp.Fehler);
                    if (t.errorMessage.StartsWith(errType))
                    {
                        t.errorMessage = t.errorMessage.Remove(0, errType.Length);
                        t.errorMessage = t.errorMessage.Insert(t.errorMessage.Length - 1, "; Object name: " + t.vlObj.GetDisplayName());
                    }
                    return t.errorMessage;
                })
                .Distinct()
                .ForEach(e => GARVOTOR_errorList._Instance.addError(e));

            // The result comes only from the shared error list, so it reflects the errors added
            // just above.
            return GARVOTOR_errorList._Instance.hasErrors ? false : true;
        }

        /// <summary>
        /// Refreshes one object's position property values after its containers have been
        /// rewritten.
        /// </summary>
        private void UpdatePositionPropertyValues(ISupplyObject vlObject)
        {
            vlObject.FormulaManager.SetPositionPropertyValues();
        }

        /// <summary>
        /// Raises the event with CloseReason.UserClosing and Cancel false; any Cancel a handler
        /// sets is not read here.
        /// </summary>
        public void RaiseHideRequest()
        {
            if (HideRequest != null)
                HideRequest(this, new FormClosingEventArgs(CloseReason.UserClosing, false));
        }

        #endregion
    }
}
