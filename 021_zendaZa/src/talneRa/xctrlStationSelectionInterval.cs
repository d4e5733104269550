/*
 * A panel for choosing stations by interval. The user enters a start station, an end station and a
 * spacing, either by typing or by using the pick buttons, and the panel turns them into stations
 * on the current axis. SetData runs the base setup first, then applies the base's decimal format
 * to all three editors and shows or hides the add button. GetSelectedStations reads the editors,
 * converts display values into axis values and asks the axis for the stations in the range. Every
 * edit raises the selection-changed notification. ClearSelection resets the editors inside a
 * CallInputControlling(false)/(true) pair.
 */
using DevExpress.Data.Mask;
using DevExpress.XtraEditors.Mask;
using solsaBex;
using fennoNor;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace talneRa
{
    public class xctrlStationSelectionInterval : xctrlStationSelectionBase
    {
        #region private fields
        /// <summary>
        /// Container that Dispose releases when it is not null.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraEditors.TextEdit textEditStartStation;
        private DevExpress.XtraLayout.LayoutControlItem lci_textEditStartStation;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraEditors.TextEdit textEditInterval;
        private DevExpress.XtraEditors.TextEdit textEditEndStation;
        private DevExpress.XtraLayout.LayoutControlItem lci_textEditEndStation;
        private DevExpress.XtraLayout.LayoutControlItem lci_textEditInterval;
        private DevExpress.XtraEditors.SimpleButton simpleButtonStartStation;
        private DevExpress.XtraLayout.LayoutControlItem lci_simpleButtonStartStation;
        private DevExpress.XtraEditors.SimpleButton simpleButtonEndStation;
        private DevExpress.XtraLayout.LayoutControlItem lci_simpleButtonEndStation;
        private DevExpress.XtraEditors.SimpleButton simpleButtonAddStations;
        private DevExpress.XtraLayout.LayoutControlItem lci_simpleButtonAddStations;
        #endregion

        public xctrlStationSelectionInterval()
        {
            InitializeComponent();
            InitializeData();
        }

        #region overrides
        protected override void SetIcons()
        {
            // Both pick buttons use the same 24x24 station image.
            simpleButtonStartStation.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage("station.h32.png", true, 24, 24);
            simpleButtonEndStation.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage("station.h32.png", true, 24, 24);
            simpleButtonAddStations.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage("Add_green.h32.png", true, 24, 24);
        }

        public override bool SetData(IAxisObject axis, StationSelectionSettings settings)
        {
            // The base result is returned unchanged. The masks set here replace the "{default}"
            // signature from InitializeComponent with _decimalFormat.
            bool input = base.SetData(axis, settings);
            textEditStartStation.Properties.MaskSettings.Set("MaskManagerSignature", _decimalFormat);
            textEditEndStation.Properties.MaskSettings.Set("MaskManagerSignature", _decimalFormat);
            textEditInterval.Properties.MaskSettings.Set("MaskManagerSignature", _decimalFormat);
            lci_simpleButtonAddStations.Visibility = settings.ShowAddButton ? DevExpress.XtraLayout.Utils.LayoutVisibility.Always : DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            // The spacer is shown and hidden together with the add button.
            emptySpaceItem1.Visibility = lci_simpleButtonAddStations.Visibility;
            return input;
        }

        public override Dictionary<Control, CheckControlsInput.ValueType> GetControlValues()
        {
            // Validation rules: both station fields must be filled, and the interval must be
            // filled and positive.
            return new Dictionary<Control, CheckControlsInput.ValueType>()
            {
                {textEditStartStation, CheckControlsInput.ValueType.NonEmpty },
                {textEditEndStation, CheckControlsInput.ValueType.NonEmpty },
                {textEditInterval, CheckControlsInput.ValueType.NonEmptyPositive }
            };
        }

        public override IEnumerable<IAxisStation> GetSelectedStations(bool callError = false)
        {
            // With both stations empty, no stations are returned. With only one filled, its value
            // is used for both bounds. For example, start 100 and an empty end give the range 100
            // to 100.
            if (textEditStartStation.EditValue == null && textEditEndStation.EditValue == null)
                return new List<IAxisStation>();

            // The casts rely on the masks' DecimalType of double, so EditValue is either null or a
            // boxed double.
            double startStationValue = textEditStartStation.EditValue != null ? (double)textEditStartStation.EditValue : (double)textEditEndStation.EditValue;
            double endStationValue = textEditEndStation.EditValue != null ? (double)textEditEndStation.EditValue : (double)textEditStartStation.EditValue;
            // An empty interval is passed on as 0 and left to GetIntervalStations.
            double interval = textEditInterval.EditValue != null ? (double)textEditInterval.EditValue : 0d;

            if (_currentAxis == null)
                return new List<IAxisStation>();

            // The editors show display station values, so both bounds are converted to axis values
            // before the query.
            startStationValue = _currentAxis.TransformDisplayStationValueToAxis(startStationValue);
            endStationValue = _currentAxis.TransformDisplayStationValueToAxis(endStationValue);

            // callError is passed straight through to the axis.
            return _currentAxis.GetIntervalStations(startStationValue, endStationValue, interval, callError);
        }
        #endregion

        #region private methods
        private void simpleButtonStartStation_Click(object sender, EventArgs e)
        {
            // The field is emptied before picking so it holds no stale value. This also raises
            // EditValueChanged, and through it the selection-changed notification.
            textEditStartStation.EditValue = null;
            SelectStation(textEditStartStation);
        }

        private void simpleButtonEndStation_Click(object sender, EventArgs e)
        {
            textEditEndStation.EditValue = null;
            SelectStation(textEditEndStation);
        }

        private void Editor_EditValueChanged(object sender, EventArgs e)
        {
            // Shared handler wired to all three editors in InitializeComponent.
            CallSelectionChanged();
        }

        private void simpleButtonAddStations_Click(object sender, EventArgs e)
        {
            CallStationAdding();
        }

        protected override void ClearSelection()
        {
            // All three resets happen between these two calls; input controlling is switched back
            // on only after the last one.
            CallInputControlling(false);
            textEditStartStation.EditValue = null;
            textEditEndStation.EditValue = null;
            textEditInterval.EditValue = null;
            CallInputControlling(true);
        }

        /// <summary> 
        /// Die verwendeten Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                    components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: the station editors sit beside their pick buttons, the interval editor
        /// spans the full width, and the spacer fills the rows above the add button. Each editor
        /// uses a numeric mask of type double.
        /// </summary>
        private void InitializeComponent()
        {
            DevExpress.Utils.SuperToolTip superToolTip1 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem1 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem1 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip2 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem2 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem2 = new DevExpress.Utils.ToolTipItem();
            this.simpleButtonAddStations = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonEndStation = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonStartStation = new DevExpress.XtraEditors.SimpleButton();
            this.textEditInterval = new DevExpress.XtraEditors.TextEdit();
            this.textEditEndStation = new DevExpress.XtraEditors.TextEdit();
            this.textEditStartStation = new DevExpress.XtraEditors.TextEdit();
            this.lci_textEditStartStation = new DevExpress.XtraLayout.LayoutControlItem();
            this.lci_textEditEndStation = new DevExpress.XtraLayout.LayoutControlItem();
            this.lci_textEditInterval = new DevExpress.XtraLayout.LayoutControlItem();
            this.lci_simpleButtonStartStation = new DevExpress.XtraLayout.LayoutControlItem();
            this.lci_simpleButtonEndStation = new DevExpress.XtraLayout.LayoutControlItem();
            this.lci_simpleButtonAddStations = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditInterval.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditEndStation.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditStartStation.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_textEditStartStation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_textEditEndStation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_textEditInterval)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_simpleButtonStartStation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_simpleButtonEndStation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_simpleButtonAddStations)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.simpleButtonAddStations);
            this.layoutControl1.Controls.Add(this.simpleButtonEndStation);
            this.layoutControl1.Controls.Add(this.simpleButtonStartStation);
            this.layoutControl1.Controls.Add(this.textEditInterval);
            this.layoutControl1.Controls.Add(this.textEditEndStation);
            this.layoutControl1.Controls.Add(this.textEditStartStation);
            this.layoutControl1.Margin = new System.Windows.Forms.Padding(4);
            this.layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(-1150, 351, 812, 500);
            this.layoutControl1.Size = new System.Drawing.Size(366, 167);
            // 
            // Root
            // 
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lci_textEditStartStation,
            this.lci_textEditEndStation,
            this.lci_textEditInterval,
            this.lci_simpleButtonStartStation,
            this.lci_simpleButtonEndStation,
            this.lci_simpleButtonAddStations,
            this.emptySpaceItem1});
            this.Root.Size = new System.Drawing.Size(366, 167);
            // 
            // simpleButtonAddStations
            // 
            this.simpleButtonAddStations.Location = new System.Drawing.Point(12, 133);
            this.simpleButtonAddStations.Name = "simpleButtonAddStations";
            this.simpleButtonAddStations.Size = new System.Drawing.Size(342, 22);
            this.simpleButtonAddStations.StyleController = this.layoutControl1;
            this.simpleButtonAddStations.TabIndex = 9;
            this.simpleButtonAddStations.Text = "Hinzufügen";
            this.simpleButtonAddStations.Click += new System.EventHandler(this.simpleButtonAddStations_Click);
            // 
            // simpleButtonEndStation
            // 
            this.simpleButtonEndStation.Location = new System.Drawing.Point(332, 36);
            this.simpleButtonEndStation.Name = "simpleButtonEndStation";
            this.simpleButtonEndStation.Size = new System.Drawing.Size(22, 20);
            this.simpleButtonEndStation.StyleController = this.layoutControl1;
            toolTipTitleItem1.Text = "Hinweise:";
            toolTipItem1.Text = "1. Bitte gewünschte Station in einem der geöffneten Fensters doppelklicken.\r\n2. Sta" +
    "tions-Wert kann durch überschreiben auch ohne Link ermittelt werden.";
            superToolTip1.Items.Add(toolTipTitleItem1);
            superToolTip1.Items.Add(toolTipItem1);
            this.simpleButtonEndStation.SuperTip = superToolTip1;
            this.simpleButtonEndStation.TabIndex = 8;
            this.simpleButtonEndStation.Click += new System.EventHandler(this.simpleButtonEndStation_Click);
            // 
            // simpleButtonStartStation
            // 
            this.simpleButtonStartStation.Location = new System.Drawing.Point(332, 12);
            this.simpleButtonStartStation.Name = "simpleButtonStartStation";
            this.simpleButtonStartStation.Size = new System.Drawing.Size(22, 20);
            this.simpleButtonStartStation.StyleController = this.layoutControl1;
            toolTipTitleItem2.Text = "Hinweise:";
            toolTipItem2.Text = "1. Bitte gewünschte Station in einem der geöffneten Fensters doppelklicken.\r\n2. Sta" +
    "tions-Wert kann durch überschreiben auch ohne Link ermittelt werden.";
            superToolTip2.Items.Add(toolTipTitleItem2);
            superToolTip2.Items.Add(toolTipItem2);
            this.simpleButtonStartStation.SuperTip = superToolTip2;
            this.simpleButtonStartStation.TabIndex = 7;
            this.simpleButtonStartStation.Click += new System.EventHandler(this.simpleButtonStartStation_Click);
            // 
            // textEditInterval
            // 
            this.textEditInterval.Location = new System.Drawing.Point(83, 60);
            this.textEditInterval.Name = "textEditInterval";
            this.textEditInterval.Properties.AutoHeight = false;
            this.textEditInterval.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.textEditInterval.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.NumericMaskManager));
            this.textEditInterval.Properties.MaskSettings.Set("MaskManagerSignature", "{default}");
            this.textEditInterval.Properties.MaskSettings.Set("DecimalType", typeof(double));
            this.textEditInterval.Size = new System.Drawing.Size(271, 20);
            this.textEditInterval.StyleController = this.layoutControl1;
            this.textEditInterval.TabIndex = 6;
            this.textEditInterval.EditValueChanged += new System.EventHandler(this.Editor_EditValueChanged);
            // 
            // textEditEndStation
            // 
            this.textEditEndStation.Location = new System.Drawing.Point(83, 36);
            this.textEditEndStation.Name = "textEditEndStation";
            this.textEditEndStation.Properties.AutoHeight = false;
            this.textEditEndStation.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.textEditEndStation.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.NumericMaskManager));
            this.textEditEndStation.Properties.MaskSettings.Set("MaskManagerSignature", "{default}");
            this.textEditEndStation.Properties.MaskSettings.Set("DecimalType", typeof(double));
            this.textEditEndStation.Size = new System.Drawing.Size(245, 20);
            this.textEditEndStation.StyleController = this.layoutControl1;
            this.textEditEndStation.TabIndex = 5;
            this.textEditEndStation.EditValueChanged += new System.EventHandler(this.Editor_EditValueChanged);
            // 
            // textEditStartStation
            // 
            this.textEditStartStation.Location = new System.Drawing.Point(83, 12);
            this.textEditStartStation.Name = "textEditStartStation";
            this.textEditStartStation.Properties.AutoHeight = false;
            this.textEditStartStation.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.textEditStartStation.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.NumericMaskManager));
            this.textEditStartStation.Properties.MaskSettings.Set("MaskManagerSignature", "{default}");
            this.textEditStartStation.Properties.MaskSettings.Set("DecimalType", typeof(double));
            this.textEditStartStation.Size = new System.Drawing.Size(245, 20);
            this.textEditStartStation.StyleController = this.layoutControl1;
            this.textEditStartStation.TabIndex = 4;
            this.textEditStartStation.EditValueChanged += new System.EventHandler(this.Editor_EditValueChanged);
            // 
            // lci_textEditStartStation
            // 
            this.lci_textEditStartStation.Control = this.textEditStartStation;
            this.lci_textEditStartStation.Location = new System.Drawing.Point(0, 0);
            this.lci_textEditStartStation.Name = "lci_textEditStartStation";
            this.lci_textEditStartStation.Size = new System.Drawing.Size(320, 24);
            this.lci_textEditStartStation.Text = "Start Station:";
            this.lci_textEditStartStation.TextSize = new System.Drawing.Size(59, 13);
            // 
            // lci_textEditEndStation
            // 
            this.lci_textEditEndStation.Control = this.textEditEndStation;
            this.lci_textEditEndStation.Location = new System.Drawing.Point(0, 24);
            this.lci_textEditEndStation.Name = "lci_textEditEndStation";
            this.lci_textEditEndStation.Size = new System.Drawing.Size(320, 24);
            this.lci_textEditEndStation.Text = "End Station:";
            this.lci_textEditEndStation.TextSize = new System.Drawing.Size(59, 13);
            // 
            // lci_textEditInterval
            // 
            this.lci_textEditInterval.Control = this.textEditInterval;
            this.lci_textEditInterval.Location = new System.Drawing.Point(0, 48);
            this.lci_textEditInterval.Name = "lci_textEditInterval";
            this.lci_textEditInterval.Size = new System.Drawing.Size(346, 24);
            this.lci_textEditInterval.Text = "Interval [m]:";
            this.lci_textEditInterval.TextSize = new System.Drawing.Size(59, 13);
            // 
            // lci_simpleButtonStartStation
            // 
            this.lci_simpleButtonStartStation.Control = this.simpleButtonStartStation;
            this.lci_simpleButtonStartStation.Location = new System.Drawing.Point(320, 0);
            this.lci_simpleButtonStartStation.Name = "lci_simpleButtonStartStation";
            this.lci_simpleButtonStartStation.Size = new System.Drawing.Size(26, 24);
            this.lci_simpleButtonStartStation.TextSize = new System.Drawing.Size(0, 0);
            this.lci_simpleButtonStartStation.TextVisible = false;
            // 
            // lci_simpleButtonEndStation
            // 
            this.lci_simpleButtonEndStation.Control = this.simpleButtonEndStation;
            this.lci_simpleButtonEndStation.Location = new System.Drawing.Point(320, 24);
            this.lci_simpleButtonEndStation.Name = "lci_simpleButtonEndStation";
            this.lci_simpleButtonEndStation.Size = new System.Drawing.Size(26, 24);
            this.lci_simpleButtonEndStation.TextSize = new System.Drawing.Size(0, 0);
            this.lci_simpleButtonEndStation.TextVisible = false;
            // 
            // lci_simpleButtonAddStations
            // 
            this.lci_simpleButtonAddStations.Control = this.simpleButtonAddStations;
            this.lci_simpleButtonAddStations.Location = new System.Drawing.Point(0, 121);
            this.lci_simpleButtonAddStations.MaxSize = new System.Drawing.Size(0, 26);
            this.lci_simpleButtonAddStations.MinSize = new System.Drawing.Size(113, 26);
            this.lci_simpleButtonAddStations.Name = "lci_simpleButtonAddStations";
            this.lci_simpleButtonAddStations.Size = new System.Drawing.Size(346, 26);
            this.lci_simpleButtonAddStations.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lci_simpleButtonAddStations.TextSize = new System.Drawing.Size(0, 0);
            this.lci_simpleButtonAddStations.TextVisible = false;
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.AllowHotTrack = false;
            this.emptySpaceItem1.Location = new System.Drawing.Point(0, 72);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(346, 49);
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // xctrlStationSelectionInterval
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "xctrlStationSelectionInterval";
            this.Size = new System.Drawing.Size(366, 167);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditInterval.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditEndStation.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditStartStation.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_textEditStartStation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_textEditEndStation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_textEditInterval)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_simpleButtonStartStation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_simpleButtonEndStation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_simpleButtonAddStations)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
