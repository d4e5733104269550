/*
 * Edits the start station, end station and start height offset of the tool's current culvert on a
 * profile line, passing every value through the shared ProfilePipeEditTool. On load the three
 * editors are filled from the tool, given numeric masks, and pushed back once. Each edit clears
 * that field's error and calls SetValues, which forwards the values at once and queues
 * UpdateInputValues to clamp the stations into the line's first-to-last range. The pick buttons
 * hand station selection to the tool, which answers through ApplySelectedStartStation and
 * ApplySelectedEndStation. OK validates all three fields and only then applies the function data.
 */
using DevExpress.XtraEditors;
using ixderen.LineDataFunctions;
using torvaRel;
using talneRa;
using solsaBex;
using garvotor_Imagemanagement;
using brisaVia;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using static A.cd10fb48a1c5f7c531fc7542c542d8740;

namespace lorsaTra.easyVL
{
    public partial class xctrlEasyVLEtageDuekerBearbeiten : DevExpress.XtraEditors.XtraUserControl,
        isl_interface_LaengsschnittFunctionControl
    {
        /// <summary>
        /// True while the control writes editor text itself, so the resulting EditValueChanged
        /// calls to SetValues return without pushing or queueing again.
        /// </summary>
        bool lockEvent;
        /// <summary>
        /// Resolved once from the container; every read and write goes through it, so the tool's
        /// current profile line and culvert decide what each method sees.
        /// </summary>
        private ProfilePipeEditTool _profileLineTool = fennoNor.fenreNo.ImplementationContainer<ProfilePipeEditTool>.Instance.Implementation;

        public xctrlEasyVLEtageDuekerBearbeiten()
        {
            InitializeComponent();

            setIcons();
        }


        /// <summary>
        /// Both pick buttons get the same image and OK gets another, each requested at 24 by 24.
        /// </summary>
        private void setIcons()
        {
            simpleButtonPickVonStation.ImageOptions.Image = Management._Instance.GetImage(c46c92f20195decacad3f1b9a4ae0ad12(89558), true, 24, 24);
            simpleButtonPickBisStation.ImageOptions.Image = Management._Instance.GetImage(c46c92f20195decacad3f1b9a4ae0ad12(89558), true, 24, 24);
            simpleButtonOK.ImageOptions.Image = Management._Instance.GetImage(c46c92f20195decacad3f1b9a4ae0ad12(3304), true, 24, 24);
        }

        /// <summary>
        /// loadValues writes the text under the lock, SetMask then formats it, and SetValues runs
        /// last with the lock released so the loaded values reach the tool once.
        /// </summary>
        private void xctrlEasyVLEtageDuekerBearbeiten_Load(object sender, EventArgs e)
        {
            loadValues();
            SetMask();
            SetValues();
        }

        private void SetMask()
        {
            textEditVonStation.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            textEditVonStation.Properties.Mask.EditMask = c46c92f20195decacad3f1b9a4ae0ad12(13069);
            textEditVonStation.Properties.Mask.UseMaskAsDisplayFormat = true;

            textEditBisStation.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            textEditBisStation.Properties.Mask.EditMask = c46c92f20195decacad3f1b9a4ae0ad12(13069);
            textEditBisStation.Properties.Mask.UseMaskAsDisplayFormat = true;

            textEditDeltaH.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            textEditDeltaH.Properties.Mask.EditMask = c46c92f20195decacad3f1b9a4ae0ad12(13069);
            textEditDeltaH.Properties.Mask.UseMaskAsDisplayFormat = true;
        }

        private void loadValues()
        {
            // In any other function the editors keep the designer default "0".
            if (_profileLineTool.CurrentFunction == baseModuleProfileEdit.ProfileFunction.EditEtageDueker)
            {
                lockEvent = true;

                // Stations are turned into display form before they are written, while the height
                // offset is written as stored.
                textEditVonStation.Text = getDisplayStation(_profileLineTool.CurrentPipeCulvert.IF_GetCurrentStartStation()).ToString();
                textEditBisStation.Text = getDisplayStation(_profileLineTool.CurrentPipeCulvert.IF_GetCurrentEndStation()).ToString();
                textEditDeltaH.Text = _profileLineTool.CurrentPipeCulvert.IF_GetCurrentStartDeltaH().ToString();

                lockEvent = false;
            }
        }

        private void SetValues()
        {
            // This is hit while loadValues or UpdateInputValues set the text.
            if (lockEvent == true)
            {
                return;
            }

            // Schickt ein Event an die UI-Thread-Nachrichtenwarteschlange, was verhindert, dass die Windows Forms-Thread-Sicherheit verletzt wird.
            // Bei der Ausführung kümmert der UI-Thread sich darum, Sache abzuarbeiten und sich so, dass der Wert der Eingabe stimmt.
            BeginInvoke(new MethodInvoker(UpdateInputValues));

            // Pushes the raw, not yet clamped stations to the tool on every edit; the clamped text
            // arrives later through the queued UpdateInputValues, which then pushes it to the tool
            // itself.
            _profileLineTool.SetCurrentPipeCulvertValues(
                getConvertedStation(textEditVonStation).StationValue,
                getConvertedStation(textEditBisStation).StationValue,
                formatTool.ParseValue(textEditDeltaH.Text),
                true);
        }

        /// <summary>
        /// Clamping under the lock matters: setting Text raises EditValueChanged, and without the
        /// lock each clamp would queue another call to this method.
        /// </summary>
        private void UpdateInputValues()
        {
            lockEvent = true;

            UpdateStationValue(textEditVonStation);
            UpdateStationValue(textEditBisStation);

            lockEvent = false;

            _profileLineTool.SetCurrentPipeCulvertValues(
                getConvertedStation(textEditVonStation).StationValue,
                getConvertedStation(textEditBisStation).StationValue,
                formatTool.ParseValue(textEditDeltaH.Text),
                true);
        }

        private void UpdateStationValue(TextEdit textEditStation)
        {
            CommonDataProfileLineStation tmpProfileLineStation = getConvertedStation(textEditStation);

            // The comparison uses StationValue but the write uses DisplayStationValue, because the
            // editor holds display form. For a line from station 0 to 120, a typed 150 becomes the
            // last station's display value; values in range stay untouched.
            if (tmpProfileLineStation.StationValue < _profileLineTool.GetCurrentProfileLine().GetFirstStation().StationValue)
            {
                textEditStation.Text = _profileLineTool.GetCurrentProfileLine().GetFirstStation().DisplayStationValue.ToString();
            }
            else if (tmpProfileLineStation.StationValue > _profileLineTool.GetCurrentProfileLine().GetLastStation().StationValue)
            {
                textEditStation.Text = _profileLineTool.GetCurrentProfileLine().GetLastStation().DisplayStationValue.ToString();
            }
        }

        private void textEditVonStation_EditValueChanged(object sender, EventArgs e)
        {
            // Typing in a field clears the error that a previous OK click left on it.
            textEditVonStation.ErrorText = "";
            SetValues();
        }

        private void textEditBisStation_EditValueChanged(object sender, EventArgs e)
        {
            textEditBisStation.ErrorText = "";
            SetValues();
        }

        private void textEditDeltaH_EditValueChanged(object sender, EventArgs e)
        {
            textEditDeltaH.ErrorText = "";
            SetValues();
        }

        /// <summary>
        /// Only starts the pick in the tool; the chosen station comes back through
        /// ApplySelectedStartStation.
        /// </summary>
        private void simpleButtonPickVonStation_Click(object sender, EventArgs e)
        {
            _profileLineTool.SetFreeStartStationLocal();
        }

        private void simpleButtonPickBisStation_Click(object sender, EventArgs e)
        {
            _profileLineTool.SetFreeEndStationLocal();
        }

        private void simpleButtonOK_Click(object sender, EventArgs e)
        {
            // All three checks run even after one fails, so every invalid field shows its own
            // error at once.
            bool valid = true;
            string tmpInfotext = "";
            List<ProfileSupplyPipeCulvert> tmpCulverts = new List<ProfileSupplyPipeCulvert>();

            // If the current line is not a ProfileSupplyPipe, the culvert list stays empty and the
            // station checks get an empty list.
            ProfileSupplyPipe tmpProfile = _profileLineTool.GetCurrentProfileLine() as ProfileSupplyPipe;

            if (tmpProfile != null)
            {
                tmpCulverts = tmpProfile.GetCulvertList();
            }

            // Any text that parses to exactly zero is rejected as a height offset.
            if (formatTool.ParseValue(textEditDeltaH.Text) == 0d)
            {
                textEditDeltaH.ErrorText = c46c92f20195decacad3f1b9a4ae0ad12(422637);
                textEditDeltaH.ErrorIconAlignment = System.Windows.Forms.ErrorIconAlignment.MiddleLeft;
                valid = false;
            }

            // FreeStationen überprüfen
            if (!_profileLineTool.CheckFreeStation(tmpCulverts, getConvertedStation(textEditVonStation), out tmpInfotext))
            {
                this.textEditVonStation.ErrorText = tmpInfotext;
                this.textEditVonStation.ErrorIconAlignment = System.Windows.Forms.ErrorIconAlignment.MiddleLeft;
                valid = false;
            }
            if (!_profileLineTool.CheckFreeStation(tmpCulverts, getConvertedStation(textEditBisStation), out tmpInfotext))
            {
                this.textEditBisStation.ErrorText = tmpInfotext;
                this.textEditBisStation.ErrorIconAlignment = System.Windows.Forms.ErrorIconAlignment.MiddleLeft;
                valid = false;
            }

            // Nothing is applied unless all three checks passed.
            if (valid)
            {
                _profileLineTool.ApplyFunctionData();
            }
        }

        /// <summary>
        /// Turns editor text into a station through the current line; getDisplayStation goes the
        /// other way.
        /// </summary>
        private CommonDataProfileLineStation getConvertedStation(TextEdit textEditStation)
        {
            return _profileLineTool.GetCurrentProfileLine().ConvertUIStation(textEditStation.Text);
        }
        private double getDisplayStation(double station)
        {
            return _profileLineTool.GetCurrentProfileLine().CallCreateStation(station).DisplayStationValue;
        }

        public double GetStartStation()
        {
            // Reads the editor each time, so it returns the unclamped value until the queued
            // UpdateInputValues has run.
            return getConvertedStation(textEditVonStation).StationValue;
        }

        public double GetEndStation()
        {
            return getConvertedStation(textEditBisStation).StationValue;
        }

        public void ApplySelectedStartStation(bool result, IStation station)
        {
            // When the pick is cancelled, the current editor values are pushed again.
            if (result == false)
            {
                SetValues();
            }
            else
            {
                // Setting Text raises EditValueChanged, so the picked station reaches the tool
                // through SetValues without an explicit call.
                textEditVonStation.Text = station.DisplayStationValue.ToString();
            }
        }

        public void ApplySelectedEndStation(bool result, IStation station)
        {
            if (result == false)
            {
                // When the pick is cancelled, the current editor values are pushed again.
                SetValues();
            }
            else
            {
                // As with the start station, the Text write itself triggers SetValues and the
                // clamping.
                textEditBisStation.Text = station.DisplayStationValue.ToString();
            }
        }
    }
}
