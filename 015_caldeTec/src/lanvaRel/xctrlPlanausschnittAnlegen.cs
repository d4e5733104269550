/*
 * A dialog control that collects the settings for a plot frame: name, sheet format, frame format,
 * width, height, scale, draw order and visibility setting. It starts empty for a new frame, or
 * pre-filled from an existing PlotFrame when built with the second constructor. On Load the combo
 * boxes are filled first and their values selected afterwards, because selection needs the items
 * to be present. Validating handlers use the error provider to reject a duplicate or blank name
 * and a non-numeric or zero number, and the format combo shows or hides the width and height rows.
 * The host reads the public properties once IsApplied is set.
 */
namespace lanvaRel
{
    using DevExpress.XtraEditors;
    using DevExpress.XtraLayout;
    using DevExpress.XtraLayout.Utils;
    using garvotor_Imagemanagement;
    using jalraLia;
    using torvaRel;
    using static solsaBex.garvotor_definition_planrahmen;
    using solvino.drareTra;
    using caltaBex;
    using fennoNor.garvotor_Extensions.Generic;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Linq;
    using System.Windows.Forms;

    public partial class xctrlPlanausschnittAnlegen : XtraUserControl, IClosableControl
    {
        /// <summary>
        /// Set only by the PlotFrame constructor. It decides whether SelectDataSource pre-fills
        /// from that frame and whether the frame's own name passes the duplicate-name check.
        /// </summary>
        private bool _isEditMode;
        private PlotFrame _editablePlotFrame;
        /// <summary>
        /// Kept so it can be put first in the draw-order list, used as the fallback selection, and
        /// mapped back to null by DrawOrder.
        /// </summary>
        private CommonDataDrawOrder _defaultDrawOrder;

        public xctrlPlanausschnittAnlegen()
        {
            InitializeComponent();
            InitializeIcons();
        }

        /// <summary>
        /// Chaining to this() builds the controls and icons first. The frame is only stored here
        /// and is read later, when Load runs.
        /// </summary>
        public xctrlPlanausschnittAnlegen(PlotFrame plotFrame) : this()
        {
            _editablePlotFrame = plotFrame;
            _isEditMode = true;
        }

        public event Action CloseRequested;

        public string FrameName => textEditName.Text;
        /// <summary>
        /// These casts unbox EditValue directly, so a field must hold a double, as the numeric
        /// validators require. An empty field would make the cast throw.
        /// </summary>
        public double FrameWidth => (double)textEditBreite.EditValue;
        public double FrameHeight => (double)textEditHoehe.EditValue;
        public double FrameScale => (double)textEditMassstab.EditValue;
        /// <summary>
        /// A cast of an empty selection (null) to the enum throws, so a format must be selected
        /// before this is read.
        /// </summary>
        public PlotFormat SheetFormat => (PlotFormat)comboBoxEditFormat.SelectedItem;
        public PlotRahmenFormat FrameFormat => (PlotRahmenFormat)comboBoxEditRahmen.SelectedItem;

        public CommonDataDrawOrder DrawOrder
        {
            get
            {
                // Returns null both when no draw order is selected and when the default order is
                // selected, so callers treat the default as "no specific order".
                if (!(comboBoxEditDrawOrder.SelectedItem is CommonDataDrawOrder drawOrder) || drawOrder.IsDefaultOrder)
                {
                    return null;
                }

                return drawOrder;
            }
        }

        public CommonDataVisibilitySetting VisibilitySetting
        {
            get
            {
                // The placeholder string is not a CommonDataVisibilitySetting, so selecting
                // "<Aktuelle Einstellung>" yields null.
                if (!(comboBoxEditVisibilitySetting.SelectedItem is CommonDataVisibilitySetting visibilitySetting))
                {
                    return null;
                }

                return visibilitySetting;
            }
        }

        public bool IsApplied { get; set; }

        private void InitializeIcons()
        {
            AcceptButton.ImageOptions.Image = Management._Instance.GetImage("ok_16.png", true, 24, 24);
            CancelButton.ImageOptions.Image = Management._Instance.GetImage("cancel_16.png", true, 24, 24);
        }

        private void xctrlPlanausschnittAnlegen_Load(object sender, EventArgs e)
        {
            // Items must exist before SelectDataSource assigns SelectedItem values.
            InitializeDataSource();
            SelectDataSource();
        }

        private void InitializeDataSource()
        {
            // Fetched before the combo is filled because it is prepended at index 0 of the
            // draw-order list.
            _defaultDrawOrder = projectManagermentInterface._Instance.CurrentMasterProject.DrawOrderSource.GetDefaultDrawOrder();

            comboBoxEditFormat.Properties.Items.AddRange(Enum.GetValues(typeof(PlotFormat)));
            comboBoxEditRahmen.Properties.Items.AddRange(Enum.GetValues(typeof(PlotRahmenFormat)));

            comboBoxEditDrawOrder.Properties.Items.AddRange(((IEnumerable<CommonDataDrawOrder>)projectManagermentInterface._Instance.CurrentMasterProject.DrawOrderSource.GetDrawOrders()).Prepend(_defaultDrawOrder).ToArray());

            // The placeholder string is the first visibility item and is the fallback selection in
            // SelectDataSource. The index returned by Add is discarded.
            var _ = comboBoxEditVisibilitySetting.Properties.Items.Add(@"<Aktuelle Einstellung>");
            comboBoxEditVisibilitySetting.Properties.Items.AddRange(((IEnumerable<CommonDataVisibilitySetting>)projectManagermentInterface._Instance.CurrentMasterProject.VisibilitySettingSource.GetSettings()).ToArray());
        }

        private void SelectDataSource()
        {
            // These defaults are written first, so fields hidden by a fixed format still hold
            // doubles. Edit mode overwrites only what the format lets the user set: for freiHoehe
            // only the height is replaced and the width stays 210.
            textEditBreite.EditValue = 210.0;
            textEditHoehe.EditValue = 297.0;

            if (_isEditMode)
            {
                textEditName.Text = _editablePlotFrame._Name;
                textEditMassstab.EditValue = _editablePlotFrame._Scale;
                if (_editablePlotFrame._PlotFormat == PlotFormat.freiHoeheUndBreite)
                {
                    textEditBreite.EditValue = _editablePlotFrame.Width;
                    textEditHoehe.EditValue = _editablePlotFrame.Height;
                }
                else if (_editablePlotFrame._PlotFormat == PlotFormat.freiHoehe)
                {
                    textEditHoehe.EditValue = _editablePlotFrame.Height;
                }

                // Assigning the format raises SelectedValueChanged, which sets the width and
                // height row visibility for that format.
                comboBoxEditFormat.SelectedItem = _editablePlotFrame._PlotFormat;
                comboBoxEditRahmen.SelectedItem = _editablePlotFrame._PlotRahmenFormat;
                comboBoxEditDrawOrder.SelectedItem = _editablePlotFrame.DrawOrder;
                comboBoxEditVisibilitySetting.SelectedItem = _editablePlotFrame.VisibilitySetting;
            }
            else
            {
                textEditMassstab.EditValue = 1000.0;
                comboBoxEditFormat.SelectedItem = PlotFormat.freiHoeheUndBreite;
                comboBoxEditRahmen.SelectedItem = PlotRahmenFormat.withOutline;
                // In create mode a draw order is preselected only in custom draw-order mode.
                // Otherwise it stays null and takes the fallback below.
                if (SurfaceConnection_Module.GI.MainDataSource.CustomDrawOrderSettings.IsCustomDrawOrderMode)
                {
                    comboBoxEditDrawOrder.SelectedItem = SurfaceConnection_Module.GI.MainDataSource.CustomDrawOrderSettings.DrawOrder;
                }

                comboBoxEditVisibilitySetting.SelectedItem = projectManagermentInterface._Instance.CurrentMasterProject.VisibilitySettingSource.InternalData.CurrentSetting;
            }

            // Covers both modes, including an edited frame whose DrawOrder is null.
            if (comboBoxEditDrawOrder.SelectedItem == null)
            {
                comboBoxEditDrawOrder.SelectedItem = _defaultDrawOrder;
            }

            if (comboBoxEditVisibilitySetting.SelectedItem == null)
            {
                comboBoxEditVisibilitySetting.SelectedItem = @"<Aktuelle Einstellung>";
            }
        }

        /// <summary>
        /// Formatiert die Form nachdem diese Instanz in die Form geladen wurde.
        /// </summary>
        /// <param name="form">The form.</param>
        public void PostInit(XtraForm form)
        {
            // Runs whenever position/size of any elements in layoutControl1 are updated
            layoutControl1.LayoutUpdate += (x, y) =>
            {
                // Resizing the client area to the root's minimum size makes the form shrink or
                // grow as rows are hidden or shown.
                form.ClientSize = layoutControl1.Root.MinSize;
            };

            // Configures the form.
            form.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            form.MinimizeBox = false;
            form.MaximizeBox = false;
            form.IconOptions.ShowIcon = false;
        }

        private void AcceptButton_Click(object sender, EventArgs e)
        {
            // Only the flag is set here; unlike cancel, CloseRequested is not raised.
            IsApplied = true;
        }

        private void CancelButton_Click(object sender, EventArgs e)
        {
            IsApplied = false;
            CloseRequested?.Invoke();
        }

        private void comboBoxEditFormat_SelectedValueChanged(object sender, EventArgs e)
        {
            // freiHoehe shows only the height row, freiHoeheUndBreite shows both rows, and any
            // other format hides both.
            if (SheetFormat == PlotFormat.freiHoehe)
            {
                lc_textEditBreite.Visibility = LayoutVisibility.Never;
                lc_textEditHoehe.Visibility = LayoutVisibility.Always;
            }
            else if (SheetFormat == PlotFormat.freiHoeheUndBreite)
            {
                lc_textEditBreite.Visibility = LayoutVisibility.Always;
                lc_textEditHoehe.Visibility = LayoutVisibility.Always;
            }
            else
            {
                lc_textEditBreite.Visibility = LayoutVisibility.Never;
                lc_textEditHoehe.Visibility = LayoutVisibility.Never;
            }
        }

        private void textEditName_Validating(object sender, CancelEventArgs e)
        {
            var textEdit = sender as TextEdit;
            // A name already used as a key is rejected, except in edit mode when it equals the
            // edited frame's own name, so an unchanged name passes.
            if (PlotFrames._Instance._ListOfWindows.ContainsKey(textEdit.Text))
            {
                if (!_isEditMode || (_isEditMode && !_editablePlotFrame._Name.Equals(textEdit.Text)))
                {
                    dxErrorProvider.SetError(textEdit, @"Planausschnitt mit dieses Namen existiert bereits.");
                    e.Cancel = true;
                    return;
                }
            }

            if (string.IsNullOrWhiteSpace(textEdit.Text))
            {
                dxErrorProvider.SetError(textEdit, @"Wert darf nicht leer sein.");
                e.Cancel = true;
                return;
            }

            // ClearErrors removes the errors of every control, not only this one.
            dxErrorProvider.ClearErrors();
        }

        private void textEditNumeric_Validating(object sender, CancelEventArgs e)
        {
            var textEdit = sender as TextEdit;
            var value = textEdit.EditValue;
            // A value that is not a double, such as an empty field, is rejected, and so is an
            // exact zero.
            if (value is double result)
            {
                // Only an exact zero is rejected: 0.0 fails while -5.0 passes.
                if (result == 0)
                {
                    dxErrorProvider.SetError(textEdit, @"Wert muss ungleich 0 sein.");
                    e.Cancel = true;
                    return;
                }
            }
            else
            {
                dxErrorProvider.SetError(textEdit, @"Wert muss eine Zahl sein.");
                e.Cancel = true;
                return;
            }

            dxErrorProvider.ClearErrors();
        }

        private void comboBoxEditEnum_Properties_CustomDisplayText(object sender, DevExpress.XtraEditors.Controls.CustomDisplayTextEventArgs e)
        {
            // An enum value with a DescriptionAttribute is shown as its description. Other enum
            // values keep their default text, and non-enum values are left unchanged.
            if (e.Value is Enum item)
            {
                if (item.TryGetAttribute(out DescriptionAttribute attribute))
                {
                    e.DisplayText = attribute.Description;
                }
            }
        }

        private void comboBoxEditEnum_Properties_CustomItemDisplayText(object sender, CustomItemDisplayTextEventArgs e)
        {
            // Same mapping as the handler above, applied to dropdown items instead of the edit box
            // text.
            if (e.Value is Enum item)
            {
                if (item.TryGetAttribute(out DescriptionAttribute attribute))
                {
                    e.DisplayText = attribute.Description;
                }
            }
        }
    }
}
