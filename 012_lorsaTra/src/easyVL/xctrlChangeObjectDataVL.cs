/*
 * A panel of DevExpress editors that changes label (position flag) options and trench and
 * pipe-type values on every pipe returned by SupplyPipes._Instance.GetActivePipes() in one step.
 * The constructor puts each editor into one of two dictionaries keyed by control name. When OK is
 * clicked, the changed editors reported by the base class are split along those dictionaries and
 * turned into a PosFlagOptionsVLTransfer and a ChangedObjectDataBaseTransfer. Both objects go to
 * each active pipe, and then the graphics are refreshed once. Only fields whose editors changed
 * are filled in; the rest stay at the transfer objects' defaults. Each clearable text field, and
 * the background color, has a small reset button that starts hidden and is shown by that field's
 * change handler.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraLayout;

using torvaRel;
using brisaVia;

namespace lorsaTra.easyVL
{
    /// <summary>
    /// Members called here but not defined here (GetChangedEditors, AskUserForConsent, SetCursor,
    /// ClosePanel, ReceiveAllEditors, the RegisterAndSetup helpers and the reset and visibility
    /// helpers) come from xctrlEditObjectDataBase.
    /// </summary>
    public class xctrlChangeObjectDataVL : Common.xctrlEditObjectDataBase
    {
        /// <summary>
        /// InitializeComponent must run first because it creates every editor field used below.
        /// Each editor is then registered in exactly one dictionary, and that choice decides which
        /// transfer object its change lands in. The pipe type and the six trench fields count as
        /// values; the text size, the display combos, the comment and the color count as
        /// description. Registration uses the control's designer Name, and Dictionary.Add throws on
        /// a repeated key, so two editors must never share a Name.
        /// </summary>
        public xctrlChangeObjectDataVL()
        {
            this.InitializeComponent();

            SetUpComboboxEditPipeTypeOption(comboBoxEdit_PipeType);
            RegisterValueEditControl(comboBoxEdit_PipeType);

            RegisterAndSetupTextEdit(textEdit_Textsize);
            RegisterDescriptionEditControl(textEdit_Textsize);

            SetUpComboboxEditDisplayOption(comboBoxEdit_Name);
            RegisterDescriptionEditControl(comboBoxEdit_Name);

            SetUpComboboxEditLengthOption(comboBoxEdit_Length);
            RegisterDescriptionEditControl(comboBoxEdit_Length);

            SetUpComboboxEditDisplayOption(comboBoxEdit_OuterDiameter);
            RegisterDescriptionEditControl(comboBoxEdit_OuterDiameter);

            SetUpComboboxEditDisplayOption(comboBoxEdit_Material);
            RegisterDescriptionEditControl(comboBoxEdit_Material);

            RegisterAndSetupTextEdit(textEdit_FreeComment);
            RegisterDescriptionEditControl(textEdit_FreeComment);

            SetUpComboboxEditDisplayOption(comboBoxEdit_Background);
            RegisterDescriptionEditControl(comboBoxEdit_Background);

            RegisterAndSetupColorEdit(colorEdit_BackgroundColor);
            RegisterDescriptionEditControl(colorEdit_BackgroundColor);
            // Read after RegisterAndSetupColorEdit, so defaultColor holds whatever the color
            // editor shows after setup rather than only the designer's Color.Empty.
            defaultColor = colorEdit_BackgroundColor.Color;


            RegisterAndSetupTextEdit(textEdit_SingleTrench);
            RegisterValueEditControl(textEdit_SingleTrench);

            RegisterAndSetupTextEdit(textEdit_MultibranchTrench);
            RegisterValueEditControl(textEdit_MultibranchTrench);

            RegisterAndSetupTextEdit(textEdit_Percentage);
            RegisterValueEditControl(textEdit_Percentage);

            RegisterAndSetupTextEdit(textEdit_ThicknessCover);
            RegisterValueEditControl(textEdit_ThicknessCover);

            RegisterAndSetupTextEdit(textEdit_ThicknessInStock);
            RegisterValueEditControl(textEdit_ThicknessInStock);

            RegisterAndSetupTextEdit(textEdit_CutBack);
            RegisterValueEditControl(textEdit_CutBack);
        }

        /// <summary>
        /// Every clear button uses the same cancel image. All images are requested at 24 by 24 from
        /// the shared image manager.
        /// </summary>
        protected override void setIcons()
        {
            but_Okay.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage("check.png", true, 24, 24);
            but_Abort.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage("abort.png", true, 24, 24);
            but_ResetBackgroundColorPick.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage("eraser.png", true, 24, 24);
            but_TextsizeClear.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage("cancel.png", true, 24, 24);
            but_SingleTrenchClear.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage("cancel.png", true, 24, 24);
            but_MultibranchTrenchClear.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage("cancel.png", true, 24, 24);
            but_PercentageClear.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage("cancel.png", true, 24, 24);
            but_ThicknessCoverClear.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage("cancel.png", true, 24, 24);
            but_ThicknessInStockClear.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage("cancel.png", true, 24, 24);
            but_CutBackClear.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage("cancel.png", true, 24, 24);
        }

        /// <summary>
        /// ReceiveAllEditors filters the changed editors against each dictionary, so an editor that
        /// changed but was never registered reaches neither transfer object.
        /// </summary>
        protected override void ApplyChanges(List<BaseEdit> changedEditors)
        {
            List<BaseEdit> changedDescriptionEditors;
            ReceiveAllEditors(changedEditors, _descriptionEditControlsDictionary, out changedDescriptionEditors);
            List<BaseEdit> changedValueEditors;
            ReceiveAllEditors(changedEditors, _valueEditControlsDictionary, out changedValueEditors);

            SupplyPipe.PosFlagOptionsVLTransfer posFlagOptions = CreateDataForPosFlagExchange(changedDescriptionEditors);
            SupplyPipe.ChangedObjectDataBaseTransfer changedVLObjectData = CreateDataForVLDataExchange(changedValueEditors);

            foreach (SupplyPipe supplyPipe in SupplyPipes._Instance.GetActivePipes())
            {
                // A fresh list is built for each pipe, but it holds the same two transfer
                // instances, so every active pipe receives identical change data.
                List<solsaBex.IGlobelDataTransferable> list = new List<solsaBex.IGlobelDataTransferable>() { posFlagOptions, changedVLObjectData };
                supplyPipe.SetChangedObjectData(list);
            }

            // Runs once after all pipes are updated rather than once per pipe.
            Fachkonzept._Instance.RefreshGraphics();
        }

        /// <summary>
        /// Keyed by the control's Name; the dictionary entry is what later routes a change into
        /// PosFlagOptionsVLTransfer.
        /// </summary>
        private void RegisterDescriptionEditControl(BaseEdit comboBoxEdit)
        {
            _descriptionEditControlsDictionary.Add(comboBoxEdit.Name, comboBoxEdit);
        }

        /// <summary>
        /// Keyed by the control's Name; the dictionary entry is what later routes a change into
        /// ChangedObjectDataBaseTransfer.
        /// </summary>
        private void RegisterValueEditControl(BaseEdit comboBoxEdit)
        {
            _valueEditControlsDictionary.Add(comboBoxEdit.Name, comboBoxEdit);
        }


        /// <summary>
        /// The choices are the values of Fachkonzept's SupplyPipeTypeList, widened to object only
        /// to suit the shared setup helper. CreateDataForVLDataExchange reads the choice back as a
        /// SupplyPipeType.
        /// </summary>
        private void SetUpComboboxEditPipeTypeOption(ComboBoxEdit comboBoxEdit)
        {
            List<object> list = Fachkonzept._Instance._SPT.SupplyPipeTypeList.Values.OfType<object>().ToList();

            RegisterAndSetupComboboxEdit(comboBoxEdit, list);
        }

        /// <summary>
        /// The setup receives typeof(VisibleState), and CreateDataForPosFlagExchange unboxes
        /// SelectedItem as VisibleState, so the enum passed here and the cast there must stay the
        /// same type.
        /// </summary>
        private void SetUpComboboxEditDisplayOption(ComboBoxEdit comboBoxEdit)
        {
            RegisterAndSetupComboboxEdit(comboBoxEdit, typeof(VisibleState));
        }

        /// <summary>
        /// Same pairing as the display option, with LengthLabelState; comboBoxEdit_Length's
        /// SelectedItem is unboxed as that enum.
        /// </summary>
        private void SetUpComboboxEditLengthOption(ComboBoxEdit comboBoxEdit)
        {
            RegisterAndSetupComboboxEdit(comboBoxEdit, typeof(LengthLabelState));
        }

        /// <summary>
        /// Each if-block copies one editor into the transfer object only when that editor appears
        /// in the changed list. With no changed description editors, the object is returned with
        /// every field at its default.
        /// </summary>
        private SupplyPipe.PosFlagOptionsVLTransfer CreateDataForPosFlagExchange(List<BaseEdit> changedPosFlagEditors)
        {
            SupplyPipe.PosFlagOptionsVLTransfer posFlagOptions = new SupplyPipe.PosFlagOptionsVLTransfer();

            if (changedPosFlagEditors.Contains(textEdit_Textsize))
            {
                // Text is the masked display string, shown with the "f" format. For example, 2.5
                // shows as "2.50" under a culture with '.' as decimal separator, and double.Parse,
                // using the current culture, turns it back into 2.5.
                posFlagOptions.Textsize = double.Parse(textEdit_Textsize.Text);
            }
            if (changedPosFlagEditors.Contains(comboBoxEdit_Name))
            {
                posFlagOptions.DisplayPosFlagName = (VisibleState)comboBoxEdit_Name.SelectedItem;
            }
            if (changedPosFlagEditors.Contains(comboBoxEdit_Length))
            {
                posFlagOptions.DisplayPosFlagLength = (LengthLabelState)comboBoxEdit_Length.SelectedItem;
            }
            if (changedPosFlagEditors.Contains(comboBoxEdit_OuterDiameter))
            {
                posFlagOptions.DisplayPosFlagOuterDiameter = (VisibleState)comboBoxEdit_OuterDiameter.SelectedItem;
            }
            if (changedPosFlagEditors.Contains(comboBoxEdit_Material))
            {
                posFlagOptions.DisplayPosFlagMaterial = (VisibleState)comboBoxEdit_Material.SelectedItem;
            }
            if (changedPosFlagEditors.Contains(textEdit_FreeComment))
            {
                posFlagOptions.FreeComment = textEdit_FreeComment.Text;
            }
            if (changedPosFlagEditors.Contains(comboBoxEdit_Background))
            {
                posFlagOptions.DisplayPosFlagBackground = (VisibleState)comboBoxEdit_Background.SelectedItem;
            }
            if (changedPosFlagEditors.Contains(colorEdit_BackgroundColor))
            {
                // Color is read directly from the editor, so a color reset to the default also
                // counts as a change if the base class reports the editor as changed.
                posFlagOptions.PosFlagColor = colorEdit_BackgroundColor.Color;
            }
            return posFlagOptions;
        }

        /// <summary>
        /// Same pattern as the description data: only changed value editors are copied, and the
        /// rest stay at the defaults of ChangedObjectDataBaseTransfer.
        /// </summary>
        private SupplyPipe.ChangedObjectDataBaseTransfer CreateDataForVLDataExchange(List<BaseEdit> changedVLObjectEditors)
        {
            SupplyPipe.ChangedObjectDataBaseTransfer changedVLObjectData = new SupplyPipe.ChangedObjectDataBaseTransfer();


            if (changedVLObjectEditors.Contains(comboBoxEdit_PipeType))
            {
                // The "as" cast yields null when EditValue is not a SupplyPipeType, instead of
                // throwing.
                changedVLObjectData.PipeType = (comboBoxEdit_PipeType.EditValue as SupplyPipeType);
            }
            if (changedVLObjectEditors.Contains(textEdit_SingleTrench))
            {
                changedVLObjectData.SingleTrench = double.Parse(textEdit_SingleTrench.Text);
            }
            if (changedVLObjectEditors.Contains(textEdit_MultibranchTrench))
            {
                changedVLObjectData.MultibranchTrench = double.Parse(textEdit_MultibranchTrench.Text);
            }
            if (changedVLObjectEditors.Contains(textEdit_Percentage))
            {
                // Unlike the other numeric fields, this one parses EditValue.ToString() rather
                // than Text. Its mask is "f0", so it holds whole numbers; for example, an entry of
                // 15 yields 15.0.
                changedVLObjectData.Percentage = double.Parse(textEdit_Percentage.EditValue.ToString());
            }
            if (changedVLObjectEditors.Contains(textEdit_ThicknessCover))
            {
                changedVLObjectData.ThicknessCover = double.Parse(textEdit_ThicknessCover.Text);
            }
            if (changedVLObjectEditors.Contains(textEdit_ThicknessInStock))
            {
                changedVLObjectData.ThicknessInStock = double.Parse(textEdit_ThicknessInStock.Text);
            }
            if (changedVLObjectEditors.Contains(textEdit_CutBack))
            {
                changedVLObjectData.CutBack = double.Parse(textEdit_CutBack.Text);
            }

            return changedVLObjectData;
        }

        /// <summary>
        /// With no changed editors, or with any answer other than Yes, the method returns before
        /// anything is applied, and the panel stays open with the edits kept. Only a Yes runs
        /// ApplyChanges under a wait cursor and then closes the panel.
        /// </summary>
        private void but_Okay_Click(object sender, EventArgs e)
        {
            List<BaseEdit> changedEditors = GetChangedEditors();
            if (changedEditors.Count == 0)
            {
                return;
            }

            DialogResult dialogResult = AskUserForConsent();
            if (DialogResult.Yes != dialogResult)
            {
                return;
            }

            SetCursor(Cursors.WaitCursor);
            ApplyChanges(changedEditors);
            SetCursor(Cursors.Default);

            ClosePanel();
        }

        /// <summary>
        /// Closes without applying anything; no change data is built.
        /// </summary>
        private void but_Abort_Click(object sender, EventArgs e)
        {
            ClosePanel();
        }

        /// <summary>
        /// Fires on user modification of the color and reveals the reset button next to it.
        /// </summary>
        private void colorEdit_BackgroundColor_Modified(object sender, EventArgs e)
        {
            setColorRestButtonVisible(lci_ResetBackgroundColorPick);
        }

        /// <summary>
        /// The base helper receives both the editor and its layout item, so it can reset the value
        /// and hide the button.
        /// </summary>
        private void but_ResetBackgroundColorPick_Click(object sender, EventArgs e)
        {
            resetColorEdit(colorEdit_BackgroundColor, lci_ResetBackgroundColorPick);
        }

        /// <summary>
        /// Only shows the clear button for non-empty text and never hides it. Hiding is left to
        /// resetTextEdit through the clear button. The six other TextChanged handlers below follow
        /// the same pattern.
        /// </summary>
        private void textEdit_Textsize_TextChanged(object sender, EventArgs e)
        {
            if (textEdit_Textsize.Text != string.Empty)
            {
                setTextRestButtonVisible(lci_TextsizeClear);
            }
        }

        /// <summary>
        /// Each clear button passes its own editor and layout item to resetTextEdit; the other
        /// clear handlers below differ only in that pair.
        /// </summary>
        private void but_TextsizeClear_Click(object sender, EventArgs e)
        {
            resetTextEdit(textEdit_Textsize, lci_TextsizeClear);
        }

        private void textEdit_SingleTrench_TextChanged(object sender, EventArgs e)
        {
            if (textEdit_SingleTrench.Text != string.Empty)
            {
                setTextRestButtonVisible(lci_SingleTrenchClear);
            }
        }

        private void but_SingleTrenchClear_Click(object sender, EventArgs e)
        {
            resetTextEdit(textEdit_SingleTrench, lci_SingleTrenchClear);
        }

        private void textEdit_MultibranchTrench_TextChanged(object sender, EventArgs e)
        {
            if (textEdit_MultibranchTrench.Text != string.Empty)
            {
                setTextRestButtonVisible(lci_MultibranchTrenchClear);
            }
        }

        private void but_MultibranchTrenchClear_Click(object sender, EventArgs e)
        {
            resetTextEdit(textEdit_MultibranchTrench, lci_MultibranchTrenchClear);
        }

        private void textEdit_Percentage_TextChanged(object sender, EventArgs e)
        {
            if (textEdit_Percentage.Text != string.Empty)
            {
                setTextRestButtonVisible(lci_PercentageClear);
            }
        }

        private void but_PercentageClear_Click(object sender, EventArgs e)
        {
            resetTextEdit(textEdit_Percentage, lci_PercentageClear);
        }

        private void textEdit_ThicknessCover_TextChanged(object sender, EventArgs e)
        {
            if (textEdit_ThicknessCover.Text != string.Empty)
            {
                setTextRestButtonVisible(lci_ThicknessCoverClear);
            }
        }

        private void but_ThicknessCoverClear_Click(object sender, EventArgs e)
        {
            resetTextEdit(textEdit_ThicknessCover, lci_ThicknessCoverClear);
        }

        private void textEdit_ThicknessInStock_TextChanged(object sender, EventArgs e)
        {
            if (textEdit_ThicknessInStock.Text != string.Empty)
            {
                setTextRestButtonVisible(lci_ThicknessInStockClear);
            }
        }

        private void but_ThicknessInStockClear_Click(object sender, EventArgs e)
        {
            resetTextEdit(textEdit_ThicknessInStock, lci_ThicknessInStockClear);
        }

        private void textEdit_CutBack_TextChanged(object sender, EventArgs e)
        {
            if (textEdit_CutBack.Text != string.Empty)
            {
                setTextRestButtonVisible(lci_CutBackClear);
            }
        }

        private void but_CutBackClear_Click(object sender, EventArgs e)
        {
            resetTextEdit(textEdit_CutBack, lci_CutBackClear);
        }

        /// <summary>
        /// Releases the designer component container when disposing, then lets the base class
        /// dispose the controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            DevExpress.Utils.SuperToolTip superToolTip1 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem1 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip2 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem2 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip3 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem3 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip4 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem4 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip5 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem5 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip6 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem6 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip7 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem7 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip8 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem8 = new DevExpress.Utils.ToolTipItem();
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.comboBoxEdit_PipeType = new DevExpress.XtraEditors.ComboBoxEdit();
            this.but_CutBackClear = new DevExpress.XtraEditors.SimpleButton();
            this.but_ThicknessInStockClear = new DevExpress.XtraEditors.SimpleButton();
            this.but_ThicknessCoverClear = new DevExpress.XtraEditors.SimpleButton();
            this.but_PercentageClear = new DevExpress.XtraEditors.SimpleButton();
            this.but_MultibranchTrenchClear = new DevExpress.XtraEditors.SimpleButton();
            this.but_SingleTrenchClear = new DevExpress.XtraEditors.SimpleButton();
            this.but_TextsizeClear = new DevExpress.XtraEditors.SimpleButton();
            this.textEdit_CutBack = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_ThicknessInStock = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_ThicknessCover = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Percentage = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_MultibranchTrench = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_SingleTrench = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Textsize = new DevExpress.XtraEditors.TextEdit();
            this.but_ResetBackgroundColorPick = new DevExpress.XtraEditors.SimpleButton();
            this.but_Abort = new DevExpress.XtraEditors.SimpleButton();
            this.but_Okay = new DevExpress.XtraEditors.SimpleButton();
            this.colorEdit_BackgroundColor = new DevExpress.XtraEditors.ColorEdit();
            this.comboBoxEdit_Background = new DevExpress.XtraEditors.ComboBoxEdit();
            this.textEdit_FreeComment = new DevExpress.XtraEditors.TextEdit();
            this.comboBoxEdit_Material = new DevExpress.XtraEditors.ComboBoxEdit();
            this.comboBoxEdit_OuterDiameter = new DevExpress.XtraEditors.ComboBoxEdit();
            this.comboBoxEdit_Length = new DevExpress.XtraEditors.ComboBoxEdit();
            this.comboBoxEdit_Name = new DevExpress.XtraEditors.ComboBoxEdit();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.lcg_Description = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lci_BackgroundColor = new DevExpress.XtraLayout.LayoutControlItem();
            this.lci_Name = new DevExpress.XtraLayout.LayoutControlItem();
            this.lci_Length = new DevExpress.XtraLayout.LayoutControlItem();
            this.lci_OuterDiameter = new DevExpress.XtraLayout.LayoutControlItem();
            this.lci_Material = new DevExpress.XtraLayout.LayoutControlItem();
            this.lci_FreeComment = new DevExpress.XtraLayout.LayoutControlItem();
            this.lci_Background = new DevExpress.XtraLayout.LayoutControlItem();
            this.lci_ResetBackgroundColorPick = new DevExpress.XtraLayout.LayoutControlItem();
            this.lci_Textsize = new DevExpress.XtraLayout.LayoutControlItem();
            this.lci_TextsizeClear = new DevExpress.XtraLayout.LayoutControlItem();
            this.lcg_Trench = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lci_SingleTrench = new DevExpress.XtraLayout.LayoutControlItem();
            this.lci_MultibranchTrench = new DevExpress.XtraLayout.LayoutControlItem();
            this.lci_Percentage = new DevExpress.XtraLayout.LayoutControlItem();
            this.lci_ThicknessCover = new DevExpress.XtraLayout.LayoutControlItem();
            this.lci_ThicknessInStock = new DevExpress.XtraLayout.LayoutControlItem();
            this.lci_CutBack = new DevExpress.XtraLayout.LayoutControlItem();
            this.lci_SingleTrenchClear = new DevExpress.XtraLayout.LayoutControlItem();
            this.lci_MultibranchTrenchClear = new DevExpress.XtraLayout.LayoutControlItem();
            this.lci_PercentageClear = new DevExpress.XtraLayout.LayoutControlItem();
            this.lci_ThicknessCoverClear = new DevExpress.XtraLayout.LayoutControlItem();
            this.lci_ThicknessInStockClear = new DevExpress.XtraLayout.LayoutControlItem();
            this.lci_CutBackClear = new DevExpress.XtraLayout.LayoutControlItem();
            this.lcg_Actions = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem16 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem15 = new DevExpress.XtraLayout.LayoutControlItem();
            this.lcg_Identification = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lci_PipeType = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_PipeType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_CutBack.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_ThicknessInStock.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_ThicknessCover.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Percentage.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_MultibranchTrench.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_SingleTrench.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Textsize.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.colorEdit_BackgroundColor.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Background.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_FreeComment.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Material.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_OuterDiameter.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Length.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Name.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcg_Description)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_BackgroundColor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_Name)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_Length)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_OuterDiameter)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_Material)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_FreeComment)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_Background)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_ResetBackgroundColorPick)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_Textsize)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_TextsizeClear)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcg_Trench)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_SingleTrench)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_MultibranchTrench)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_Percentage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_ThicknessCover)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_ThicknessInStock)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_CutBack)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_SingleTrenchClear)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_MultibranchTrenchClear)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_PercentageClear)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_ThicknessCoverClear)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_ThicknessInStockClear)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_CutBackClear)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcg_Actions)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem16)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem15)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcg_Identification)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_PipeType)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.AllowCustomization = false;
            this.layoutControl1.Controls.Add(this.comboBoxEdit_PipeType);
            this.layoutControl1.Controls.Add(this.but_CutBackClear);
            this.layoutControl1.Controls.Add(this.but_ThicknessInStockClear);
            this.layoutControl1.Controls.Add(this.but_ThicknessCoverClear);
            this.layoutControl1.Controls.Add(this.but_PercentageClear);
            this.layoutControl1.Controls.Add(this.but_MultibranchTrenchClear);
            this.layoutControl1.Controls.Add(this.but_SingleTrenchClear);
            this.layoutControl1.Controls.Add(this.but_TextsizeClear);
            this.layoutControl1.Controls.Add(this.textEdit_CutBack);
            this.layoutControl1.Controls.Add(this.textEdit_ThicknessInStock);
            this.layoutControl1.Controls.Add(this.textEdit_ThicknessCover);
            this.layoutControl1.Controls.Add(this.textEdit_Percentage);
            this.layoutControl1.Controls.Add(this.textEdit_MultibranchTrench);
            this.layoutControl1.Controls.Add(this.textEdit_SingleTrench);
            this.layoutControl1.Controls.Add(this.textEdit_Textsize);
            this.layoutControl1.Controls.Add(this.but_ResetBackgroundColorPick);
            this.layoutControl1.Controls.Add(this.but_Abort);
            this.layoutControl1.Controls.Add(this.but_Okay);
            this.layoutControl1.Controls.Add(this.colorEdit_BackgroundColor);
            this.layoutControl1.Controls.Add(this.comboBoxEdit_Background);
            this.layoutControl1.Controls.Add(this.textEdit_FreeComment);
            this.layoutControl1.Controls.Add(this.comboBoxEdit_Material);
            this.layoutControl1.Controls.Add(this.comboBoxEdit_OuterDiameter);
            this.layoutControl1.Controls.Add(this.comboBoxEdit_Length);
            this.layoutControl1.Controls.Add(this.comboBoxEdit_Name);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.Root = this.Root;
            this.layoutControl1.Size = new System.Drawing.Size(350, 554);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // comboBoxEdit_PipeType
            // 
            this.comboBoxEdit_PipeType.Location = new System.Drawing.Point(159, 45);
            this.comboBoxEdit_PipeType.Name = "comboBoxEdit_PipeType";
            this.comboBoxEdit_PipeType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit_PipeType.Size = new System.Drawing.Size(150, 20);
            this.comboBoxEdit_PipeType.StyleController = this.layoutControl1;
            this.comboBoxEdit_PipeType.TabIndex = 35;
            // 
            // but_CutBackClear
            // 
            this.but_CutBackClear.Location = new System.Drawing.Point(287, 471);
            this.but_CutBackClear.Name = "but_CutBackClear";
            this.but_CutBackClear.Size = new System.Drawing.Size(22, 20);
            this.but_CutBackClear.StyleController = this.layoutControl1;
            toolTipItem1.Text = "zurücksetzen";
            superToolTip1.Items.Add(toolTipItem1);
            this.but_CutBackClear.SuperTip = superToolTip1;
            this.but_CutBackClear.TabIndex = 34;
            this.but_CutBackClear.Click += new System.EventHandler(this.but_CutBackClear_Click);
            // 
            // but_ThicknessInStockClear
            // 
            this.but_ThicknessInStockClear.Location = new System.Drawing.Point(287, 447);
            this.but_ThicknessInStockClear.Name = "but_ThicknessInStockClear";
            this.but_ThicknessInStockClear.Size = new System.Drawing.Size(22, 20);
            this.but_ThicknessInStockClear.StyleController = this.layoutControl1;
            toolTipItem2.Text = "zurücksetzen";
            superToolTip2.Items.Add(toolTipItem2);
            this.but_ThicknessInStockClear.SuperTip = superToolTip2;
            this.but_ThicknessInStockClear.TabIndex = 33;
            this.but_ThicknessInStockClear.Click += new System.EventHandler(this.but_ThicknessInStockClear_Click);
            // 
            // but_ThicknessCoverClear
            // 
            this.but_ThicknessCoverClear.Location = new System.Drawing.Point(287, 423);
            this.but_ThicknessCoverClear.Name = "but_ThicknessCoverClear";
            this.but_ThicknessCoverClear.Size = new System.Drawing.Size(22, 20);
            this.but_ThicknessCoverClear.StyleController = this.layoutControl1;
            toolTipItem3.Text = "zurücksetzen";
            superToolTip3.Items.Add(toolTipItem3);
            this.but_ThicknessCoverClear.SuperTip = superToolTip3;
            this.but_ThicknessCoverClear.TabIndex = 32;
            this.but_ThicknessCoverClear.Click += new System.EventHandler(this.but_ThicknessCoverClear_Click);
            // 
            // but_PercentageClear
            // 
            this.but_PercentageClear.Location = new System.Drawing.Point(287, 399);
            this.but_PercentageClear.Name = "but_PercentageClear";
            this.but_PercentageClear.Size = new System.Drawing.Size(22, 20);
            this.but_PercentageClear.StyleController = this.layoutControl1;
            toolTipItem4.Text = "zurücksetzen";
            superToolTip4.Items.Add(toolTipItem4);
            this.but_PercentageClear.SuperTip = superToolTip4;
            this.but_PercentageClear.TabIndex = 31;
            this.but_PercentageClear.Click += new System.EventHandler(this.but_PercentageClear_Click);
            // 
            // but_MultibranchTrenchClear
            // 
            this.but_MultibranchTrenchClear.Location = new System.Drawing.Point(287, 375);
            this.but_MultibranchTrenchClear.Name = "but_MultibranchTrenchClear";
            this.but_MultibranchTrenchClear.Size = new System.Drawing.Size(22, 20);
            this.but_MultibranchTrenchClear.StyleController = this.layoutControl1;
            toolTipItem5.Text = "zurücksetzen";
            superToolTip5.Items.Add(toolTipItem5);
            this.but_MultibranchTrenchClear.SuperTip = superToolTip5;
            this.but_MultibranchTrenchClear.TabIndex = 30;
            this.but_MultibranchTrenchClear.Click += new System.EventHandler(this.but_MultibranchTrenchClear_Click);
            // 
            // but_SingleTrenchClear
            // 
            this.but_SingleTrenchClear.Location = new System.Drawing.Point(287, 351);
            this.but_SingleTrenchClear.Name = "but_SingleTrenchClear";
            this.but_SingleTrenchClear.Size = new System.Drawing.Size(22, 20);
            this.but_SingleTrenchClear.StyleController = this.layoutControl1;
            toolTipItem6.Text = "zurücksetzen";
            superToolTip6.Items.Add(toolTipItem6);
            this.but_SingleTrenchClear.SuperTip = superToolTip6;
            this.but_SingleTrenchClear.TabIndex = 29;
            this.but_SingleTrenchClear.Click += new System.EventHandler(this.but_SingleTrenchClear_Click);
            // 
            // but_TextsizeClear
            // 
            this.but_TextsizeClear.Location = new System.Drawing.Point(287, 114);
            this.but_TextsizeClear.Name = "but_TextsizeClear";
            this.but_TextsizeClear.Size = new System.Drawing.Size(22, 20);
            this.but_TextsizeClear.StyleController = this.layoutControl1;
            toolTipItem7.Text = "zurücksetzen";
            superToolTip7.Items.Add(toolTipItem7);
            this.but_TextsizeClear.SuperTip = superToolTip7;
            this.but_TextsizeClear.TabIndex = 28;
            this.but_TextsizeClear.Click += new System.EventHandler(this.but_TextsizeClear_Click);
            // 
            // textEdit_CutBack
            // 
            this.textEdit_CutBack.Location = new System.Drawing.Point(159, 471);
            this.textEdit_CutBack.Name = "textEdit_CutBack";
            this.textEdit_CutBack.Properties.Mask.EditMask = "f";
            this.textEdit_CutBack.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.textEdit_CutBack.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.textEdit_CutBack.Size = new System.Drawing.Size(124, 20);
            this.textEdit_CutBack.StyleController = this.layoutControl1;
            this.textEdit_CutBack.TabIndex = 27;
            this.textEdit_CutBack.TextChanged += new System.EventHandler(this.textEdit_CutBack_TextChanged);
            // 
            // textEdit_ThicknessInStock
            // 
            this.textEdit_ThicknessInStock.Location = new System.Drawing.Point(159, 447);
            this.textEdit_ThicknessInStock.Name = "textEdit_ThicknessInStock";
            this.textEdit_ThicknessInStock.Properties.Mask.EditMask = "f";
            this.textEdit_ThicknessInStock.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.textEdit_ThicknessInStock.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.textEdit_ThicknessInStock.Size = new System.Drawing.Size(124, 20);
            this.textEdit_ThicknessInStock.StyleController = this.layoutControl1;
            this.textEdit_ThicknessInStock.TabIndex = 26;
            this.textEdit_ThicknessInStock.TextChanged += new System.EventHandler(this.textEdit_ThicknessInStock_TextChanged);
            // 
            // textEdit_ThicknessCover
            // 
            this.textEdit_ThicknessCover.Location = new System.Drawing.Point(159, 423);
            this.textEdit_ThicknessCover.Name = "textEdit_ThicknessCover";
            this.textEdit_ThicknessCover.Properties.Mask.EditMask = "f";
            this.textEdit_ThicknessCover.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.textEdit_ThicknessCover.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.textEdit_ThicknessCover.Size = new System.Drawing.Size(124, 20);
            this.textEdit_ThicknessCover.StyleController = this.layoutControl1;
            this.textEdit_ThicknessCover.TabIndex = 25;
            this.textEdit_ThicknessCover.TextChanged += new System.EventHandler(this.textEdit_ThicknessCover_TextChanged);
            // 
            // textEdit_Percentage
            // 
            this.textEdit_Percentage.Location = new System.Drawing.Point(159, 399);
            this.textEdit_Percentage.Name = "textEdit_Percentage";
            this.textEdit_Percentage.Properties.Mask.EditMask = "f0";
            this.textEdit_Percentage.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.textEdit_Percentage.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.textEdit_Percentage.Size = new System.Drawing.Size(124, 20);
            this.textEdit_Percentage.StyleController = this.layoutControl1;
            this.textEdit_Percentage.TabIndex = 24;
            this.textEdit_Percentage.TextChanged += new System.EventHandler(this.textEdit_Percentage_TextChanged);
            // 
            // textEdit_MultibranchTrench
            // 
            this.textEdit_MultibranchTrench.Location = new System.Drawing.Point(159, 375);
            this.textEdit_MultibranchTrench.Name = "textEdit_MultibranchTrench";
            this.textEdit_MultibranchTrench.Properties.Mask.EditMask = "f";
            this.textEdit_MultibranchTrench.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.textEdit_MultibranchTrench.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.textEdit_MultibranchTrench.Size = new System.Drawing.Size(124, 20);
            this.textEdit_MultibranchTrench.StyleController = this.layoutControl1;
            this.textEdit_MultibranchTrench.TabIndex = 23;
            this.textEdit_MultibranchTrench.TextChanged += new System.EventHandler(this.textEdit_MultibranchTrench_TextChanged);
            // 
            // textEdit_SingleTrench
            // 
            this.textEdit_SingleTrench.Location = new System.Drawing.Point(159, 351);
            this.textEdit_SingleTrench.Name = "textEdit_SingleTrench";
            this.textEdit_SingleTrench.Properties.Mask.EditMask = "f";
            this.textEdit_SingleTrench.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.textEdit_SingleTrench.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.textEdit_SingleTrench.Size = new System.Drawing.Size(124, 20);
            this.textEdit_SingleTrench.StyleController = this.layoutControl1;
            this.textEdit_SingleTrench.TabIndex = 22;
            this.textEdit_SingleTrench.TextChanged += new System.EventHandler(this.textEdit_SingleTrench_TextChanged);
            // 
            // textEdit_Textsize
            // 
            this.textEdit_Textsize.Location = new System.Drawing.Point(159, 114);
            this.textEdit_Textsize.Name = "textEdit_Textsize";
            this.textEdit_Textsize.Properties.Mask.EditMask = "f";
            this.textEdit_Textsize.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.textEdit_Textsize.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.textEdit_Textsize.Size = new System.Drawing.Size(124, 20);
            this.textEdit_Textsize.StyleController = this.layoutControl1;
            this.textEdit_Textsize.TabIndex = 21;
            this.textEdit_Textsize.TextChanged += new System.EventHandler(this.textEdit_Textsize_TextChanged);
            // 
            // but_ResetBackgroundColorPick
            // 
            this.but_ResetBackgroundColorPick.Location = new System.Drawing.Point(288, 282);
            this.but_ResetBackgroundColorPick.Name = "but_ResetBackgroundColorPick";
            this.but_ResetBackgroundColorPick.Size = new System.Drawing.Size(21, 20);
            this.but_ResetBackgroundColorPick.StyleController = this.layoutControl1;
            toolTipItem8.Text = "zurücksetzen";
            superToolTip8.Items.Add(toolTipItem8);
            this.but_ResetBackgroundColorPick.SuperTip = superToolTip8;
            this.but_ResetBackgroundColorPick.TabIndex = 20;
            this.but_ResetBackgroundColorPick.Click += new System.EventHandler(this.but_ResetBackgroundColorPick_Click);
            // 
            // but_Abort
            // 
            this.but_Abort.Location = new System.Drawing.Point(168, 540);
            this.but_Abort.Name = "but_Abort";
            this.but_Abort.Size = new System.Drawing.Size(141, 22);
            this.but_Abort.StyleController = this.layoutControl1;
            this.but_Abort.TabIndex = 19;
            this.but_Abort.Text = "Abbrechen";
            this.but_Abort.Click += new System.EventHandler(this.but_Abort_Click);
            // 
            // but_Okay
            // 
            this.but_Okay.Location = new System.Drawing.Point(24, 540);
            this.but_Okay.Name = "but_Okay";
            this.but_Okay.Size = new System.Drawing.Size(140, 22);
            this.but_Okay.StyleController = this.layoutControl1;
            this.but_Okay.TabIndex = 18;
            this.but_Okay.Text = "OK";
            this.but_Okay.Click += new System.EventHandler(this.but_Okay_Click);
            // 
            // colorEdit_BackgroundColor
            // 
            this.colorEdit_BackgroundColor.EditValue = System.Drawing.Color.Empty;
            this.colorEdit_BackgroundColor.Location = new System.Drawing.Point(159, 282);
            this.colorEdit_BackgroundColor.Name = "colorEdit_BackgroundColor";
            this.colorEdit_BackgroundColor.Properties.AutoHeight = false;
            this.colorEdit_BackgroundColor.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.colorEdit_BackgroundColor.Size = new System.Drawing.Size(125, 20);
            this.colorEdit_BackgroundColor.StyleController = this.layoutControl1;
            this.colorEdit_BackgroundColor.TabIndex = 11;
            this.colorEdit_BackgroundColor.Modified += new System.EventHandler(this.colorEdit_BackgroundColor_Modified);
            // 
            // comboBoxEdit_Background
            // 
            this.comboBoxEdit_Background.Location = new System.Drawing.Point(159, 258);
            this.comboBoxEdit_Background.Name = "comboBoxEdit_Background";
            this.comboBoxEdit_Background.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit_Background.Properties.CustomItemDisplayText += new DevExpress.XtraEditors.CustomItemDisplayTextEventHandler(this.comboBoxEdit_Properties_CustomItemDisplayText);
            this.comboBoxEdit_Background.Properties.CustomDisplayText += new DevExpress.XtraEditors.Controls.CustomDisplayTextEventHandler(this.comboBoxEdit_Properties_CustomDisplayText);
            this.comboBoxEdit_Background.Size = new System.Drawing.Size(150, 20);
            this.comboBoxEdit_Background.StyleController = this.layoutControl1;
            this.comboBoxEdit_Background.TabIndex = 10;
            // 
            // textEdit_FreeComment
            // 
            this.textEdit_FreeComment.Location = new System.Drawing.Point(159, 234);
            this.textEdit_FreeComment.Name = "textEdit_FreeComment";
            this.textEdit_FreeComment.Size = new System.Drawing.Size(150, 20);
            this.textEdit_FreeComment.StyleController = this.layoutControl1;
            this.textEdit_FreeComment.TabIndex = 9;
            // 
            // comboBoxEdit_Material
            // 
            this.comboBoxEdit_Material.Location = new System.Drawing.Point(159, 210);
            this.comboBoxEdit_Material.Name = "comboBoxEdit_Material";
            this.comboBoxEdit_Material.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit_Material.Properties.CustomItemDisplayText += new DevExpress.XtraEditors.CustomItemDisplayTextEventHandler(this.comboBoxEdit_Properties_CustomItemDisplayText);
            this.comboBoxEdit_Material.Properties.CustomDisplayText += new DevExpress.XtraEditors.Controls.CustomDisplayTextEventHandler(this.comboBoxEdit_Properties_CustomDisplayText);
            this.comboBoxEdit_Material.Size = new System.Drawing.Size(150, 20);
            this.comboBoxEdit_Material.StyleController = this.layoutControl1;
            this.comboBoxEdit_Material.TabIndex = 8;
            // 
            // comboBoxEdit_OuterDiameter
            // 
            this.comboBoxEdit_OuterDiameter.Location = new System.Drawing.Point(159, 186);
            this.comboBoxEdit_OuterDiameter.Name = "comboBoxEdit_OuterDiameter";
            this.comboBoxEdit_OuterDiameter.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit_OuterDiameter.Properties.CustomItemDisplayText += new DevExpress.XtraEditors.CustomItemDisplayTextEventHandler(this.comboBoxEdit_Properties_CustomItemDisplayText);
            this.comboBoxEdit_OuterDiameter.Properties.CustomDisplayText += new DevExpress.XtraEditors.Controls.CustomDisplayTextEventHandler(this.comboBoxEdit_Properties_CustomDisplayText);
            this.comboBoxEdit_OuterDiameter.Size = new System.Drawing.Size(150, 20);
            this.comboBoxEdit_OuterDiameter.StyleController = this.layoutControl1;
            this.comboBoxEdit_OuterDiameter.TabIndex = 7;
            // 
            // comboBoxEdit_Length
            // 
            this.comboBoxEdit_Length.Location = new System.Drawing.Point(159, 162);
            this.comboBoxEdit_Length.Name = "comboBoxEdit_Length";
            this.comboBoxEdit_Length.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit_Length.Properties.CustomItemDisplayText += new DevExpress.XtraEditors.CustomItemDisplayTextEventHandler(this.comboBoxEdit_Properties_CustomItemDisplayText);
            this.comboBoxEdit_Length.Properties.CustomDisplayText += new DevExpress.XtraEditors.Controls.CustomDisplayTextEventHandler(this.comboBoxEdit_Properties_CustomDisplayText);
            this.comboBoxEdit_Length.Size = new System.Drawing.Size(150, 20);
            this.comboBoxEdit_Length.StyleController = this.layoutControl1;
            this.comboBoxEdit_Length.TabIndex = 6;
            // 
            // comboBoxEdit_Name
            // 
            this.comboBoxEdit_Name.Location = new System.Drawing.Point(159, 138);
            this.comboBoxEdit_Name.Name = "comboBoxEdit_Name";
            this.comboBoxEdit_Name.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit_Name.Properties.CustomItemDisplayText += new DevExpress.XtraEditors.CustomItemDisplayTextEventHandler(this.comboBoxEdit_Properties_CustomItemDisplayText);
            this.comboBoxEdit_Name.Properties.CustomDisplayText += new DevExpress.XtraEditors.Controls.CustomDisplayTextEventHandler(this.comboBoxEdit_Properties_CustomDisplayText);
            this.comboBoxEdit_Name.Size = new System.Drawing.Size(150, 20);
            this.comboBoxEdit_Name.StyleController = this.layoutControl1;
            this.comboBoxEdit_Name.TabIndex = 5;
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.emptySpaceItem1,
            this.lcg_Description,
            this.lcg_Trench,
            this.lcg_Actions,
            this.lcg_Identification});
            this.Root.Name = "Root";
            this.Root.Size = new System.Drawing.Size(333, 596);
            this.Root.TextVisible = false;
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.AllowHotTrack = false;
            this.emptySpaceItem1.Location = new System.Drawing.Point(0, 566);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(313, 10);
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // lcg_Description
            // 
            this.lcg_Description.ExpandButtonVisible = true;
            this.lcg_Description.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lci_BackgroundColor,
            this.lci_Name,
            this.lci_Length,
            this.lci_OuterDiameter,
            this.lci_Material,
            this.lci_FreeComment,
            this.lci_Background,
            this.lci_ResetBackgroundColorPick,
            this.lci_Textsize,
            this.lci_TextsizeClear});
            this.lcg_Description.Location = new System.Drawing.Point(0, 69);
            this.lcg_Description.Name = "lcg_Description";
            this.lcg_Description.Size = new System.Drawing.Size(313, 237);
            this.lcg_Description.Text = "Info";
            // 
            // lci_BackgroundColor
            // 
            this.lci_BackgroundColor.Control = this.colorEdit_BackgroundColor;
            this.lci_BackgroundColor.Location = new System.Drawing.Point(0, 168);
            this.lci_BackgroundColor.MaxSize = new System.Drawing.Size(0, 24);
            this.lci_BackgroundColor.MinSize = new System.Drawing.Size(180, 24);
            this.lci_BackgroundColor.Name = "lci_BackgroundColor";
            this.lci_BackgroundColor.Size = new System.Drawing.Size(264, 24);
            this.lci_BackgroundColor.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lci_BackgroundColor.Text = "Hintergundfarbe";
            this.lci_BackgroundColor.TextSize = new System.Drawing.Size(123, 13);
            // 
            // lci_Name
            // 
            this.lci_Name.Control = this.comboBoxEdit_Name;
            this.lci_Name.Location = new System.Drawing.Point(0, 24);
            this.lci_Name.Name = "lci_Name";
            this.lci_Name.Size = new System.Drawing.Size(289, 24);
            this.lci_Name.Text = "Name";
            this.lci_Name.TextSize = new System.Drawing.Size(123, 13);
            // 
            // lci_Length
            // 
            this.lci_Length.Control = this.comboBoxEdit_Length;
            this.lci_Length.Location = new System.Drawing.Point(0, 48);
            this.lci_Length.Name = "lci_Length";
            this.lci_Length.Size = new System.Drawing.Size(289, 24);
            this.lci_Length.Text = "Längenangabe";
            this.lci_Length.TextSize = new System.Drawing.Size(123, 13);
            // 
            // lci_OuterDiameter
            // 
            this.lci_OuterDiameter.Control = this.comboBoxEdit_OuterDiameter;
            this.lci_OuterDiameter.Location = new System.Drawing.Point(0, 72);
            this.lci_OuterDiameter.Name = "lci_OuterDiameter";
            this.lci_OuterDiameter.Size = new System.Drawing.Size(289, 24);
            this.lci_OuterDiameter.Text = "Außendurchmesser";
            this.lci_OuterDiameter.TextSize = new System.Drawing.Size(123, 13);
            // 
            // lci_Material
            // 
            this.lci_Material.Control = this.comboBoxEdit_Material;
            this.lci_Material.Location = new System.Drawing.Point(0, 96);
            this.lci_Material.Name = "lci_Material";
            this.lci_Material.Size = new System.Drawing.Size(289, 24);
            this.lci_Material.Text = "Material";
            this.lci_Material.TextSize = new System.Drawing.Size(123, 13);
            // 
            // lci_FreeComment
            // 
            this.lci_FreeComment.Control = this.textEdit_FreeComment;
            this.lci_FreeComment.Location = new System.Drawing.Point(0, 120);
            this.lci_FreeComment.Name = "lci_FreeComment";
            this.lci_FreeComment.Size = new System.Drawing.Size(289, 24);
            this.lci_FreeComment.Text = "Freier Kommentar";
            this.lci_FreeComment.TextSize = new System.Drawing.Size(123, 13);
            // 
            // lci_Background
            // 
            this.lci_Background.Control = this.comboBoxEdit_Background;
            this.lci_Background.Location = new System.Drawing.Point(0, 144);
            this.lci_Background.Name = "lci_Background";
            this.lci_Background.Size = new System.Drawing.Size(289, 24);
            this.lci_Background.Text = "Hintergrund";
            this.lci_Background.TextSize = new System.Drawing.Size(123, 13);
            // 
            // lci_ResetBackgroundColorPick
            // 
            this.lci_ResetBackgroundColorPick.Control = this.but_ResetBackgroundColorPick;
            this.lci_ResetBackgroundColorPick.Location = new System.Drawing.Point(264, 168);
            this.lci_ResetBackgroundColorPick.Name = "lci_ResetBackgroundColorPick";
            this.lci_ResetBackgroundColorPick.Size = new System.Drawing.Size(25, 24);
            this.lci_ResetBackgroundColorPick.TextSize = new System.Drawing.Size(0, 0);
            this.lci_ResetBackgroundColorPick.TextVisible = false;
            this.lci_ResetBackgroundColorPick.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            // 
            // lci_Textsize
            // 
            this.lci_Textsize.Control = this.textEdit_Textsize;
            this.lci_Textsize.Location = new System.Drawing.Point(0, 0);
            this.lci_Textsize.MaxSize = new System.Drawing.Size(0, 24);
            this.lci_Textsize.MinSize = new System.Drawing.Size(180, 24);
            this.lci_Textsize.Name = "lci_Textsize";
            this.lci_Textsize.Size = new System.Drawing.Size(263, 24);
            this.lci_Textsize.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lci_Textsize.Text = "Texthöhe";
            this.lci_Textsize.TextSize = new System.Drawing.Size(123, 13);
            // 
            // lci_TextsizeClear
            // 
            this.lci_TextsizeClear.Control = this.but_TextsizeClear;
            this.lci_TextsizeClear.Location = new System.Drawing.Point(263, 0);
            this.lci_TextsizeClear.MaxSize = new System.Drawing.Size(26, 24);
            this.lci_TextsizeClear.MinSize = new System.Drawing.Size(26, 24);
            this.lci_TextsizeClear.Name = "lci_TextsizeClear";
            this.lci_TextsizeClear.Size = new System.Drawing.Size(26, 24);
            this.lci_TextsizeClear.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lci_TextsizeClear.TextSize = new System.Drawing.Size(0, 0);
            this.lci_TextsizeClear.TextVisible = false;
            this.lci_TextsizeClear.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            // 
            // lcg_Trench
            // 
            this.lcg_Trench.ExpandButtonVisible = true;
            this.lcg_Trench.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lci_SingleTrench,
            this.lci_MultibranchTrench,
            this.lci_Percentage,
            this.lci_ThicknessCover,
            this.lci_ThicknessInStock,
            this.lci_CutBack,
            this.lci_SingleTrenchClear,
            this.lci_MultibranchTrenchClear,
            this.lci_PercentageClear,
            this.lci_ThicknessCoverClear,
            this.lci_ThicknessInStockClear,
            this.lci_CutBackClear});
            this.lcg_Trench.Location = new System.Drawing.Point(0, 306);
            this.lcg_Trench.Name = "lcg_Trench";
            this.lcg_Trench.Size = new System.Drawing.Size(313, 189);
            this.lcg_Trench.Text = "Trench calculation";
            // 
            // lci_SingleTrench
            // 
            this.lci_SingleTrench.Control = this.textEdit_SingleTrench;
            this.lci_SingleTrench.Location = new System.Drawing.Point(0, 0);
            this.lci_SingleTrench.MaxSize = new System.Drawing.Size(0, 24);
            this.lci_SingleTrench.MinSize = new System.Drawing.Size(180, 24);
            this.lci_SingleTrench.Name = "lci_SingleTrench";
            this.lci_SingleTrench.Size = new System.Drawing.Size(263, 24);
            this.lci_SingleTrench.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lci_SingleTrench.Text = "Single trench [m]";
            this.lci_SingleTrench.TextSize = new System.Drawing.Size(123, 13);
            // 
            // lci_MultibranchTrench
            // 
            this.lci_MultibranchTrench.Control = this.textEdit_MultibranchTrench;
            this.lci_MultibranchTrench.Location = new System.Drawing.Point(0, 24);
            this.lci_MultibranchTrench.MaxSize = new System.Drawing.Size(0, 24);
            this.lci_MultibranchTrench.MinSize = new System.Drawing.Size(180, 24);
            this.lci_MultibranchTrench.Name = "lci_MultibranchTrench";
            this.lci_MultibranchTrench.Size = new System.Drawing.Size(263, 24);
            this.lci_MultibranchTrench.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lci_MultibranchTrench.Text = "Multibranch trench [m]";
            this.lci_MultibranchTrench.TextSize = new System.Drawing.Size(123, 13);
            // 
            // lci_Percentage
            // 
            this.lci_Percentage.Control = this.textEdit_Percentage;
            this.lci_Percentage.Location = new System.Drawing.Point(0, 48);
            this.lci_Percentage.MaxSize = new System.Drawing.Size(0, 24);
            this.lci_Percentage.MinSize = new System.Drawing.Size(180, 24);
            this.lci_Percentage.Name = "lci_Percentage";
            this.lci_Percentage.Size = new System.Drawing.Size(263, 24);
            this.lci_Percentage.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lci_Percentage.Text = "Percentage [%]";
            this.lci_Percentage.TextSize = new System.Drawing.Size(123, 13);
            // 
            // lci_ThicknessCover
            // 
            this.lci_ThicknessCover.Control = this.textEdit_ThicknessCover;
            this.lci_ThicknessCover.Location = new System.Drawing.Point(0, 72);
            this.lci_ThicknessCover.MaxSize = new System.Drawing.Size(0, 24);
            this.lci_ThicknessCover.MinSize = new System.Drawing.Size(180, 24);
            this.lci_ThicknessCover.Name = "lci_ThicknessCover";
            this.lci_ThicknessCover.Size = new System.Drawing.Size(263, 24);
            this.lci_ThicknessCover.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lci_ThicknessCover.Text = "Thickness cover [%]";
            this.lci_ThicknessCover.TextSize = new System.Drawing.Size(123, 13);
            // 
            // lci_ThicknessInStock
            // 
            this.lci_ThicknessInStock.Control = this.textEdit_ThicknessInStock;
            this.lci_ThicknessInStock.Location = new System.Drawing.Point(0, 96);
            this.lci_ThicknessInStock.MaxSize = new System.Drawing.Size(0, 24);
            this.lci_ThicknessInStock.MinSize = new System.Drawing.Size(180, 24);
            this.lci_ThicknessInStock.Name = "lci_ThicknessInStock";
            this.lci_ThicknessInStock.Size = new System.Drawing.Size(263, 24);
            this.lci_ThicknessInStock.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lci_ThicknessInStock.Text = "Thickness in stock [%]";
            this.lci_ThicknessInStock.TextSize = new System.Drawing.Size(123, 13);
            // 
            // lci_CutBack
            // 
            this.lci_CutBack.Control = this.textEdit_CutBack;
            this.lci_CutBack.Location = new System.Drawing.Point(0, 120);
            this.lci_CutBack.MaxSize = new System.Drawing.Size(0, 24);
            this.lci_CutBack.MinSize = new System.Drawing.Size(180, 24);
            this.lci_CutBack.Name = "lci_CutBack";
            this.lci_CutBack.Size = new System.Drawing.Size(263, 24);
            this.lci_CutBack.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lci_CutBack.Text = "Cut  back [%]";
            this.lci_CutBack.TextSize = new System.Drawing.Size(123, 13);
            // 
            // lci_SingleTrenchClear
            // 
            this.lci_SingleTrenchClear.Control = this.but_SingleTrenchClear;
            this.lci_SingleTrenchClear.Location = new System.Drawing.Point(263, 0);
            this.lci_SingleTrenchClear.MaxSize = new System.Drawing.Size(26, 24);
            this.lci_SingleTrenchClear.MinSize = new System.Drawing.Size(26, 24);
            this.lci_SingleTrenchClear.Name = "lci_SingleTrenchClear";
            this.lci_SingleTrenchClear.Size = new System.Drawing.Size(26, 24);
            this.lci_SingleTrenchClear.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lci_SingleTrenchClear.TextSize = new System.Drawing.Size(0, 0);
            this.lci_SingleTrenchClear.TextVisible = false;
            this.lci_SingleTrenchClear.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            // 
            // lci_MultibranchTrenchClear
            // 
            this.lci_MultibranchTrenchClear.Control = this.but_MultibranchTrenchClear;
            this.lci_MultibranchTrenchClear.Location = new System.Drawing.Point(263, 24);
            this.lci_MultibranchTrenchClear.MaxSize = new System.Drawing.Size(26, 24);
            this.lci_MultibranchTrenchClear.MinSize = new System.Drawing.Size(26, 24);
            this.lci_MultibranchTrenchClear.Name = "lci_MultibranchTrenchClear";
            this.lci_MultibranchTrenchClear.Size = new System.Drawing.Size(26, 24);
            this.lci_MultibranchTrenchClear.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lci_MultibranchTrenchClear.TextSize = new System.Drawing.Size(0, 0);
            this.lci_MultibranchTrenchClear.TextVisible = false;
            this.lci_MultibranchTrenchClear.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            // 
            // lci_PercentageClear
            // 
            this.lci_PercentageClear.Control = this.but_PercentageClear;
            this.lci_PercentageClear.Location = new System.Drawing.Point(263, 48);
            this.lci_PercentageClear.MaxSize = new System.Drawing.Size(26, 24);
            this.lci_PercentageClear.MinSize = new System.Drawing.Size(26, 24);
            this.lci_PercentageClear.Name = "lci_PercentageClear";
            this.lci_PercentageClear.Size = new System.Drawing.Size(26, 24);
            this.lci_PercentageClear.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lci_PercentageClear.TextSize = new System.Drawing.Size(0, 0);
            this.lci_PercentageClear.TextVisible = false;
            this.lci_PercentageClear.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            // 
            // lci_ThicknessCoverClear
            // 
            this.lci_ThicknessCoverClear.Control = this.but_ThicknessCoverClear;
            this.lci_ThicknessCoverClear.Location = new System.Drawing.Point(263, 72);
            this.lci_ThicknessCoverClear.MaxSize = new System.Drawing.Size(26, 24);
            this.lci_ThicknessCoverClear.MinSize = new System.Drawing.Size(26, 24);
            this.lci_ThicknessCoverClear.Name = "lci_ThicknessCoverClear";
            this.lci_ThicknessCoverClear.Size = new System.Drawing.Size(26, 24);
            this.lci_ThicknessCoverClear.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lci_ThicknessCoverClear.TextSize = new System.Drawing.Size(0, 0);
            this.lci_ThicknessCoverClear.TextVisible = false;
            this.lci_ThicknessCoverClear.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            // 
            // lci_ThicknessInStockClear
            // 
            this.lci_ThicknessInStockClear.Control = this.but_ThicknessInStockClear;
            this.lci_ThicknessInStockClear.Location = new System.Drawing.Point(263, 96);
            this.lci_ThicknessInStockClear.MaxSize = new System.Drawing.Size(26, 24);
            this.lci_ThicknessInStockClear.MinSize = new System.Drawing.Size(26, 24);
            this.lci_ThicknessInStockClear.Name = "lci_ThicknessInStockClear";
            this.lci_ThicknessInStockClear.Size = new System.Drawing.Size(26, 24);
            this.lci_ThicknessInStockClear.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lci_ThicknessInStockClear.TextSize = new System.Drawing.Size(0, 0);
            this.lci_ThicknessInStockClear.TextVisible = false;
            this.lci_ThicknessInStockClear.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            // 
            // lci_CutBackClear
            // 
            this.lci_CutBackClear.Control = this.but_CutBackClear;
            this.lci_CutBackClear.Location = new System.Drawing.Point(263, 120);
            this.lci_CutBackClear.MaxSize = new System.Drawing.Size(26, 24);
            this.lci_CutBackClear.MinSize = new System.Drawing.Size(26, 24);
            this.lci_CutBackClear.Name = "lci_CutBackClear";
            this.lci_CutBackClear.Size = new System.Drawing.Size(26, 24);
            this.lci_CutBackClear.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lci_CutBackClear.TextSize = new System.Drawing.Size(0, 0);
            this.lci_CutBackClear.TextVisible = false;
            this.lci_CutBackClear.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            // 
            // lcg_Actions
            // 
            this.lcg_Actions.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem16,
            this.layoutControlItem15});
            this.lcg_Actions.Location = new System.Drawing.Point(0, 495);
            this.lcg_Actions.Name = "lcg_Actions";
            this.lcg_Actions.Size = new System.Drawing.Size(313, 71);
            this.lcg_Actions.Text = "OK";
            // 
            // layoutControlItem16
            // 
            this.layoutControlItem16.Control = this.but_Abort;
            this.layoutControlItem16.Location = new System.Drawing.Point(144, 0);
            this.layoutControlItem16.Name = "layoutControlItem16";
            this.layoutControlItem16.Size = new System.Drawing.Size(145, 26);
            this.layoutControlItem16.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem16.TextVisible = false;
            // 
            // layoutControlItem15
            // 
            this.layoutControlItem15.Control = this.but_Okay;
            this.layoutControlItem15.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem15.Name = "layoutControlItem15";
            this.layoutControlItem15.Size = new System.Drawing.Size(144, 26);
            this.layoutControlItem15.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem15.TextVisible = false;
            // 
            // lcg_Identification
            // 
            this.lcg_Identification.ExpandButtonVisible = true;
            this.lcg_Identification.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lci_PipeType});
            this.lcg_Identification.Location = new System.Drawing.Point(0, 0);
            this.lcg_Identification.Name = "lcg_Identification";
            this.lcg_Identification.Size = new System.Drawing.Size(313, 69);
            this.lcg_Identification.Text = "Identification";
            // 
            // lci_PipeType
            // 
            this.lci_PipeType.Control = this.comboBoxEdit_PipeType;
            this.lci_PipeType.Location = new System.Drawing.Point(0, 0);
            this.lci_PipeType.Name = "lci_PipeType";
            this.lci_PipeType.Size = new System.Drawing.Size(289, 24);
            this.lci_PipeType.Text = "Typ";
            this.lci_PipeType.TextSize = new System.Drawing.Size(123, 13);
            // 
            // xctrlChangeObjectDataVL
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl1);
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "xctrlChangeObjectDataVL";
            this.Size = new System.Drawing.Size(350, 554);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_PipeType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_CutBack.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_ThicknessInStock.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_ThicknessCover.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Percentage.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_MultibranchTrench.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_SingleTrench.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Textsize.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.colorEdit_BackgroundColor.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Background.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_FreeComment.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Material.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_OuterDiameter.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Length.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Name.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcg_Description)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_BackgroundColor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_Name)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_Length)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_OuterDiameter)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_Material)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_FreeComment)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_Background)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_ResetBackgroundColorPick)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_Textsize)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_TextsizeClear)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcg_Trench)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_SingleTrench)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_MultibranchTrench)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_Percentage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_ThicknessCover)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_ThicknessInStock)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_CutBack)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_SingleTrenchClear)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_MultibranchTrenchClear)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_PercentageClear)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_ThicknessCoverClear)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_ThicknessInStockClear)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_CutBackClear)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcg_Actions)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem16)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem15)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcg_Identification)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_PipeType)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
        #region Description and Value Edit Controls by Dictionaries
        /// <summary>
        /// Editors whose changes become position-flag options. Membership, not the control type,
        /// decides routing; for example, textEdit_Textsize is a text field but sits here.
        /// </summary>
        private Dictionary<string, BaseEdit> _descriptionEditControlsDictionary = new Dictionary<string, BaseEdit>();
        /// <summary>
        /// Editors whose changes become pipe-type and trench values in
        /// ChangedObjectDataBaseTransfer.
        /// </summary>
        private Dictionary<string, BaseEdit> _valueEditControlsDictionary = new Dictionary<string, BaseEdit>();
        #endregion

        private System.ComponentModel.IContainer components;
        private LayoutControl layoutControl1;
        private LayoutControlGroup Root;
        private EmptySpaceItem emptySpaceItem1;
        private ComboBoxEdit comboBoxEdit_Material;
        private ComboBoxEdit comboBoxEdit_OuterDiameter;
        private ComboBoxEdit comboBoxEdit_Length;
        private ComboBoxEdit comboBoxEdit_Name;
        private LayoutControlItem lci_Name;
        private LayoutControlItem lci_Length;
        private LayoutControlItem lci_OuterDiameter;
        private LayoutControlItem lci_Material;
        private ColorEdit colorEdit_BackgroundColor;
        private ComboBoxEdit comboBoxEdit_Background;
        private TextEdit textEdit_FreeComment;
        private LayoutControlGroup lcg_Description;
        private LayoutControlItem lci_BackgroundColor;
        private LayoutControlItem lci_FreeComment;
        private LayoutControlItem lci_Background;
        private LayoutControlGroup lcg_Trench;
        private SimpleButton but_Okay;
        private LayoutControlItem layoutControlItem15;
        private SimpleButton but_Abort;
        private LayoutControlItem layoutControlItem16;
        private LayoutControlGroup lcg_Actions;
        private SimpleButton but_ResetBackgroundColorPick;
        /// <summary>
        /// Starts with Visibility Never in the designer and becomes visible only through
        /// setColorRestButtonVisible after the color is modified.
        /// </summary>
        private LayoutControlItem lci_ResetBackgroundColorPick;
        private TextEdit textEdit_Textsize;
        private LayoutControlItem lci_Textsize;
        private TextEdit textEdit_CutBack;
        private TextEdit textEdit_ThicknessInStock;
        private TextEdit textEdit_ThicknessCover;
        private TextEdit textEdit_Percentage;
        private TextEdit textEdit_MultibranchTrench;
        private TextEdit textEdit_SingleTrench;
        private LayoutControlItem lci_SingleTrench;
        private LayoutControlItem lci_MultibranchTrench;
        private LayoutControlItem lci_Percentage;
        private LayoutControlItem lci_ThicknessCover;
        private LayoutControlItem lci_ThicknessInStock;
        private LayoutControlItem lci_CutBack;
        private SimpleButton but_TextsizeClear;
        /// <summary>
        /// Like the other clear-button items in the trench group, it starts hidden and is shown by
        /// its text field's TextChanged handler.
        /// </summary>
        private LayoutControlItem lci_TextsizeClear;
        private SimpleButton but_SingleTrenchClear;
        private LayoutControlItem lci_SingleTrenchClear;
        private SimpleButton but_MultibranchTrenchClear;
        private LayoutControlItem lci_MultibranchTrenchClear;
        private SimpleButton but_PercentageClear;
        private LayoutControlItem lci_PercentageClear;
        private SimpleButton but_ThicknessCoverClear;
        private LayoutControlItem lci_ThicknessCoverClear;
        private SimpleButton but_ThicknessInStockClear;
        private LayoutControlItem lci_ThicknessInStockClear;
        private SimpleButton but_CutBackClear;
        private LayoutControlItem lci_CutBackClear;
        private ComboBoxEdit comboBoxEdit_PipeType;
        private LayoutControlGroup lcg_Identification;
        private LayoutControlItem lci_PipeType;
    }
}
