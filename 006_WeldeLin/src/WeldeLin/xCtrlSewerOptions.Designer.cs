using System;
using System.Windows.Forms;

namespace WeldeLin
{
    public partial class xCtrlSewerOptions : DevExpress.XtraEditors.XtraUserControl
    {
        private bool setValues()
        {
            double workingSpace = 0d;
            double fromDN, dickeAuflagerHausanschl, dickeAuflagerRohr, dickeAuflagerSchacht, dickeUeberScheitel, verbaustaerke, verbauUeberstand, pitSlope, cutBack, minDistOK;
            if (checkBoxMidDepth.Checked && cB_MeterSection.Checked)
            {
                garvotorMessageBox.ShowMessage(
                    A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(357394) + Environment.NewLine +
                    A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(357507) + Environment.NewLine + Environment.NewLine +
                    A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(357596),
                    A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(357681), fenreNo.IconTypes.Error, null);
                return false;
            }
            if (!double.TryParse(textBoxArbeitsraumSchacht.Text, out workingSpace))
            {
                garvotorMessageBox.ShowMessage(A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(357698), A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(357681), fenreNo.IconTypes.Error, null);
                return false;
            }
            if (!double.TryParse(textBoxFromDN.Text, out fromDN))
            {
                garvotorMessageBox.ShowMessage(A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(358010), A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(357681), fenreNo.IconTypes.Error, null);
                return false;
            }
            if (!double.TryParse(textBoxAuflagerhausanschluss.Text, out dickeAuflagerHausanschl))
            {
                garvotorMessageBox.ShowMessage(A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(358089), A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(357681), fenreNo.IconTypes.Error, null);
                return false;
            }
            if (!double.TryParse(textBoxAuflagerRohr.Text, out dickeAuflagerRohr))
            {
                garvotorMessageBox.ShowMessage(A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(358176), A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(357681), fenreNo.IconTypes.Error, null);
                return false;
            }
            if (!double.TryParse(textBoxAuflagerSchacht.Text, out dickeAuflagerSchacht))
            {
                garvotorMessageBox.ShowMessage(A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(358245), A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(357681), fenreNo.IconTypes.Error, null);
                return false;
            }
            if (!double.TryParse(textBoxDickeScheitel.Text, out dickeUeberScheitel))
            {
                garvotorMessageBox.ShowMessage(A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(358320), A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(357681), fenreNo.IconTypes.Error, null);
                return false;
            }
            if (!double.TryParse(textBoxThicknessPitLining.Text, out verbaustaerke))
            {
                garvotorMessageBox.ShowMessage(A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(358401), A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(357681), fenreNo.IconTypes.Error, null);
                return false;
            }
            if (!double.TryParse(textBoxProtrusionPitLining.Text, out verbauUeberstand))
            {
                garvotorMessageBox.ShowMessage(A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(358474), A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(357681), fenreNo.IconTypes.Error, null);
                return false;
            }
            if (!double.TryParse(textBoxPitSlope.Text, out pitSlope))
            {
                garvotorMessageBox.ShowMessage(A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(358553), A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(357681), fenreNo.IconTypes.Error, null);
                return false;
            }
            if (!double.TryParse(textBoxCutback.Text, out cutBack))
            {
                garvotorMessageBox.ShowMessage(A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(358630), A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(357681), fenreNo.IconTypes.Error, null);
                return false;
            }
            if (!double.TryParse(textBoxMinHDiff.Text, out minDistOK))
            {
                garvotorMessageBox.ShowMessage(A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(358731), A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(357681), fenreNo.IconTypes.Error, null);
                return false;
            }
            if (WeldeLin.Get().optArbeitsraumSchacht != workingSpace && WeldeLin.Get().Anzahl_Schaechte > 0)
            {
                if (garvotorMessageBox.ShowMessage(A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(357840), null) == DialogResult.Yes)
                {
                    WeldeLin.Get().updateDrainWorkspace(workingSpace);
                }
            }
            WeldeLin.Get().optArbeitsraumSchacht = workingSpace;
            WeldeLin.Get().optFromDiameter = (double)nUD_fromDiameter.Value;
            WeldeLin.Get().optVOBmode = (vobModus)((fennoNor.OwnEnumValue)cbVOB.SelectedItem).EnumerationValue;
            WeldeLin.Get().optFromDN = fromDN;
            WeldeLin.Get().optDickeAuflagerHausanschl = dickeAuflagerHausanschl;
            WeldeLin.Get().optDickeAuflagerRohr = dickeAuflagerRohr;
            WeldeLin.Get().optDickeAuflagerSchacht = dickeAuflagerSchacht;
            WeldeLin.Get().optDickeUeberScheitel = dickeUeberScheitel;
            WeldeLin.Get().optVerbaustaerke = verbaustaerke;
            WeldeLin.Get().optVerbauUeberstand = verbauUeberstand;
            WeldeLin.Get().optPitSlope = pitSlope;
            WeldeLin.Get().optCutBack = cutBack;
            WeldeLin.Get().optMinDistOK = minDistOK;
            getRadioGroups();
            WeldeLin.Get().ModuleOptions.IsAutomaticManholeFall = cbAutoFall.Checked ? WeldeLin.garvotor_Decision.ja : WeldeLin.garvotor_Decision.nein;
            WeldeLin.Get().isShoringEN = checkBoxShoringEN.Checked;
            WeldeLin.Get().isManholeFill = cbFillManhEver.Checked;
            WeldeLin.Get().isManholeSubstract = cbSubstMAnhole.Checked;
            WeldeLin.Get().isShoringDouble = cBShoringDouble.Checked;
            WeldeLin.Get().isPitSub = checkBoxPitSub.Checked;
            WeldeLin.Get().isSeparateSupport = checkBoxSeparateSupport.Checked;
            WeldeLin.Get().isSeparateCover = checkBoxSeparateCover.Checked;
            WeldeLin.Get().ConsiderRecessConnector = checkBoxPipeRecess.Checked;
            WeldeLin.Get().auflagerTypHaDicke = checkSupportConn.Checked;
            WeldeLin.Get().addSpecialPositionsPipeZone();
            WeldeLin.Get().EvaluateComboSupportAngle(comboBoxSupportAngle);
            WeldeLin.Get().isPositionAtObjects = checkBoxPositions.Checked;
            WeldeLin.Get().IsHorizontalCut = checkBoxHorizontal.Checked;
            WeldeLin.Get().isCutFromMidDepth = checkBoxMidDepth.Checked;
            WeldeLin.Get().isCoverFromMidDepth = checkBoxMidDepthCover.Checked;
            WeldeLin.Get().isCoverInPipe = checkBoxCoverInPipe.Checked;
            WeldeLin.Get().isMeterAsSection = cB_MeterSection.Checked;
            WeldeLin.Get().isManholePit = cBmanholePitPipe.Checked;
            WeldeLin.Get().isManholePitConn = cBmanholePitConn.Checked;
            WeldeLin.Get().optIsAushubNurBisSohle = checkBoxExcavationModeBottom.Checked;
            WeldeLin.Get().isCoverAsBonus = checkBoxCoverAsBonus.Checked;
            WeldeLin.Get().optIsAushubWieHaltung = checkBoxPosFromPipe.Checked;
            WeldeLin.Get().isPipeZoneDeduction = cbPipeZone.Checked;
            WeldeLin.Get().basePartDynamic = checkBoxBasePartDynamic.Checked;
            WeldeLin.Get().coverLength = (ObjektLength)cbCoverlength.SelectedIndex;
            WeldeLin.Get().supportLength = (ObjektLength)cbSupportLength.SelectedIndex;
            WeldeLin.Get().pipeLength = (ObjektLength)cbPipeLength.SelectedIndex;
            WeldeLin.Get().isPipeOZSections = checkBoxPipeSection.Checked;
            if (comboOKCalculation.SelectedItem == null)
            {
                comboOKCalculation.ErrorText = A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(39351);
            }
            if (comboUKCalculation.SelectedItem == null)
            {
                comboUKCalculation.ErrorText = A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(39351);
            }
            if (comboOKCalculation.ErrorText != string.Empty || comboUKCalculation.ErrorText != string.Empty)
            {
                return false;
            }
            WeldeLin.Get().UpperPipeCalcLimit = (UpperPipeCalcLimits)((fennoNor.OwnEnumValue)comboOKCalculation.SelectedItem).EnumerationValue;
            WeldeLin.Get().LowerPipeCalcLimit = (LowerPipeCalcLimits)((fennoNor.OwnEnumValue)comboUKCalculation.SelectedItem).EnumerationValue;
            if (chkBoxPitLining2012.Checked)
            {
                WeldeLin.Get().is4124Neu = true;
                if (!double.TryParse(textBoxProtrusionPitLining2.Text, out WeldeLin.Get().optVerbauUeberstand2))
                {
                    garvotorMessageBox.ShowMessage(A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(358893), A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(56172), fenreNo.IconTypes.Error, null);
                    return false;
                }
            }
            else
            {
                WeldeLin.Get().is4124Neu = false;
            }
            WeldeLin.Get().ManholeShoringType = (ManholeShoringTypes)comboBoxManholeCover.SelectedIndex;
            WeldeLin.Get().ClearAllTrenchsStations();
            return true;
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            ParentForm.Close();
        }

        private void buttonPreview_Click(object sender, EventArgs e)
        {
            if (!setValues())
            {
                return;
            }
            kanalModuleInterface._Instance.clearFilters(false);
            WeldeLin.Get().CreateAllQuantitiesWithProgress(true, true);
        }

        private void radioButtonZone_CheckedChanged(object sender, EventArgs e)
        {
            if (checkButtonZone.Checked)
            {
                checkBoxSeparateSupport.Enabled = false;
                checkBoxSeparateSupport.Checked = false;
                comboBoxSupportAngle.Enabled = false;
                checkBoxSeparateCover.Enabled = false;
                checkBoxSeparateCover.Checked = false;
                checkEditTabelle.Enabled = false;
                return;
            }
            checkBoxSeparateSupport.Enabled = true;
            comboBoxSupportAngle.Enabled = true;
            checkBoxSeparateCover.Enabled = true;
            checkEditTabelle.Enabled = true;
        }

        private void checkBoxCoverAsBonus_CheckedChanged(object sender, EventArgs e)
        {
            bool enabled = !checkBoxCoverAsBonus.Checked;
            checkEditUmmantelungFest.Enabled = enabled;
            checkEditUmmantelungTabelle.Enabled = enabled;
            checkButtonZone.Enabled = enabled;
            checkBoxSeparateCover.Enabled = enabled;
        }

        private void cBmanholePitPipe_CheckedChanged(object sender, EventArgs e)
        {
            if (cbSupportLength.SelectedIndex == 2 && cBmanholePitPipe.Checked)
            {
                garvotorMessageBox.ShowMessage(A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(358998), A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(56172), fenreNo.IconTypes.Error, null);
            }
            if (cbCoverlength.SelectedIndex == 2 && cBmanholePitPipe.Checked)
            {
                garvotorMessageBox.ShowMessage(A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(359220), A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(56172), fenreNo.IconTypes.Error, null);
            }
            nUD_fromDiameter.Enabled = cBmanholePitPipe.Checked;
        }

        private void checkBoxLayer_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBoxHorizontal.Checked && checkBoxMidDepth.Checked)
            {
                checkBoxMidDepth.Checked = false;
                checkBoxMidDepthAlt.Checked = true;
            }
        }

        private void checkBoxMidDepth_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBoxHorizontal.Checked && checkBoxMidDepth.Checked)
            {
                checkBoxHorizontal.Checked = false;
                checkBoxVertikal.Checked = true;
            }
        }

        private void radioButtonNoDrainPit_CheckedChanged(object sender, EventArgs e)
        {
            testCoverInPipeStatus();
        }

        private void checkBoxCoverAsM_CheckedChanged(object sender, EventArgs e)
        {
            testCoverInPipeStatus();
        }

        private void checkEditKonstanteDicke_CheckedChanged(object sender, EventArgs e)
        {
            textBoxAuflagerRohr.Enabled = checkEditKonstanteDicke.Checked;
        }

        private void buttonOn_Click(object sender, EventArgs e)
        {
            double slope = 0d;
            if (!double.TryParse(textBoxPitSlope.Text, out slope))
            {
                garvotorMessageBox.ShowMessage(A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(359466), A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(117), (IWin32Window)null);
                return;
            }
            if (garvotorMessageBox.ShowMessage(A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(359539), null) == DialogResult.Yes)
            {
                WeldeLin.Get().setPipeSlope(true, slope);
            }
        }

        private void buttonOf_Click(object sender, EventArgs e)
        {
            if (garvotorMessageBox.ShowMessage(A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(359675), null) == DialogResult.Yes)
            {
                WeldeLin.Get().setPipeSlope(false, 0d);
            }
        }

        private void simpleButtonClose_Click(object sender, EventArgs e)
        {
            if (setValues())
            {
                kanalUserInterface._Instance.SetButtonPositionAtObject();
                ParentForm.Close();
            }
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            if (setValues())
            {
                kanalUserInterface._Instance.SetButtonPositionAtObject();
            }
        }

        private void cbVOB_SelectedIndexChanged(object sender, EventArgs e)
        {
            textBoxFromDN.Enabled = (vobModus)((fennoNor.OwnEnumValue)cbVOB.SelectedItem).EnumerationValue == vobModus.fromDN;
        }

        private void comboBoxSupportAngle_SelectedIndexChanged(object sender, EventArgs e)
        {
            textEditAngle.Text = comboBoxSupportAngle.Text;
        }

        private void checkBoxSeparateSupport_CheckedChanged(object sender, EventArgs e)
        {
            checkBoxPipeRecess.Enabled = checkBoxSeparateSupport.Checked;
            checkBoxPipeRecess.Checked = checkBoxSeparateSupport.Checked;
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
