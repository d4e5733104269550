/*
 * Lets the user edit display settings that are then applied to every active horizon and its
 * points. The constructor prepares each editor through helpers from the base class and files it in
 * one of two dictionaries, which decides which transfer object its value goes into. When OK is
 * clicked, the base class supplies the changed editors, ApplyChanges splits them by dictionary
 * into a horizon transfer object and a point-option transfer object, hands both to every active
 * horizon, and then redraws once. Each reset button's layout item starts hidden and is shown by
 * the matching Modified or TextChanged handler.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraLayout.Utils;
using DevExpress.XtraPrinting;
using static torvaRel.commonDataPointOptions;
using garvotor_Imagemanagement;
using solsaBex;
using bridaVik;
using bridaVik.DataStructures;
using static bridaVik.DataStructures.dgmHorizon;
using caltaBex;

namespace lorsaTra.easyDGM
{
    public partial class xctrlChangeObjectDataDGM : Common.xctrlEditObjectDataBase
    {
        /// <summary>
        /// InitializeComponent must run first, because it creates the editors and assigns the Name
        /// values that the register methods use as dictionary keys. Every editor is registered in
        /// exactly one dictionary, so that group alone decides which transfer object receives its
        /// value.
        /// </summary>
        public xctrlChangeObjectDataDGM()
        {
            InitializeComponent();
            // The reset, OK and cancel buttons exist only after InitializeComponent, so the icons
            // can be set only after that call.
            setIcons();

            // The triangle name combo uses InterfaceOptionsGlobal.YesNoDef, while the point combos
            // use the YesNoDef brought in by the static import. The casts in the two create
            // methods must match these types, or unboxing SelectedItem fails.
            setUpComboboxEditHorizonOption(comboBoxEdit_DreieckName);
            registerDGMObjectEditControl(comboBoxEdit_DreieckName);

            RegisterAndSetupTextEdit(textEdit_DreieckBeschriftungGroesse);
            registerDGMObjectEditControl(textEdit_DreieckBeschriftungGroesse);

            setUpColorEdit(colorEdit_Dreieckfarbe);
            registerDGMObjectEditControl(colorEdit_Dreieckfarbe);

            setUpColorEdit(colorEdit_Umringfarbe);
            registerDGMObjectEditControl(colorEdit_Umringfarbe);

            setUpComboBoxEditHorizonDisplayMode(comboBoxEdit_Anzeigeart);
            registerDGMObjectEditControl(comboBoxEdit_Anzeigeart);

            // Both point size text edits belong to the point-option group, while the triangle
            // label size edit above belongs to the horizon group.
            RegisterAndSetupTextEdit(textEdit_PunktGroesse);
            registerPointoptionEditControl(textEdit_PunktGroesse);

            RegisterAndSetupTextEdit(textEdit_PunktTextGroesse);
            registerPointoptionEditControl(textEdit_PunktTextGroesse);

            setUpComboboxEditPointOption(comboBoxEdit_Punktname);
            registerPointoptionEditControl(comboBoxEdit_Punktname);

            setUpComboboxEditPointOption(comboBoxEdit_Punkthoehe);
            registerPointoptionEditControl(comboBoxEdit_Punkthoehe);

            setUpComboboxEditPointOption(comboBoxEdit_Punktcode);
            registerPointoptionEditControl(comboBoxEdit_Punktcode);

            setUpComboboxEditPointOption(comboBoxEdit_Punktstil);
            registerPointoptionEditControl(comboBoxEdit_Punktstil);

            setUpComboboxEditPointOption(comboBoxEdit_Koordinaten);
            registerPointoptionEditControl(comboBoxEdit_Koordinaten);
        }

        protected override void setIcons()
        {
            // One image instance, requested at 24 by 24, is shared by all five reset buttons.
            Image resetImage = Management._Instance.GetImage("reset.png", true, 24, 24);
            but_ResetDreieckBeschriftungGroesse.ImageOptions.Image = resetImage;
            but_ResetTriangleColorPick.ImageOptions.Image = resetImage;
            but_ResetUmringColorPick.ImageOptions.Image = resetImage;
            but_ResetPunktGroesse.ImageOptions.Image = resetImage;
            but_ResetPunktTextGroesse.ImageOptions.Image = resetImage;

            but_Okay.ImageOptions.Image = Management._Instance.GetImage("accept.png", true, 24, 24);
            but_Abort.ImageOptions.Image = Management._Instance.GetImage("reject.png", true, 24, 24);
        }

        /// <summary>
        /// The horizon transfer object and the point-option transfer object are always created and
        /// always sent together, even if none of a group's editors changed. In that case the object
        /// carries only its default field values.
        /// </summary>
        protected override void ApplyChanges(List<BaseEdit> changedEditors)
        {
            // This empty list is replaced through the out parameter and only declares the
            // variable.
            List<BaseEdit> dgmObjectEditors = new List<BaseEdit>();
            ReceiveAllEditors(changedEditors, dgmObjectEditControlsDictionary, out dgmObjectEditors);
            ChangedObjectDataHorizonTransfer changedObjectData = createDataForDGMHorizonDataExchange(dgmObjectEditors);

            List<BaseEdit> pointOptionObjectEditors = new List<BaseEdit>();
            ReceiveAllEditors(changedEditors, pointOptionEditControlsDictionary, out pointOptionObjectEditors);
            ChangedPointOptionTransfer changedPointOptionData = createDataForPointOptionExchange(pointOptionObjectEditors);

            // Every active horizon receives the same two transfer instances inside one list, and
            // the graphic is refreshed once after all of them are updated.
            dgmModuleInterface._Instance.GetActiveHorizonList().ForEach
                                            (horizon => horizon.SetChangedObjectData(new List<IGlobelDataTransferable>(){ changedObjectData, changedPointOptionData }));

            dgmModuleInterface._Instance.RefreshCompleteGraphic();
        }

        #region FIELDS

        /// <summary>
        /// The keys are control names, and whether a control belongs to a dictionary decides which
        /// transfer object gets its value in ApplyChanges.
        /// </summary>
        private Dictionary<string, BaseEdit> dgmObjectEditControlsDictionary = new Dictionary<string, BaseEdit>();
        private Dictionary<string, BaseEdit> pointOptionEditControlsDictionary = new Dictionary<string, BaseEdit>();

        #endregion

        #region FUNCTIONALITY

        /// <summary>
        /// Accepts any BaseEdit, so text and color editors are registered here as well. A second
        /// control with the same Name makes Dictionary.Add throw ArgumentException.
        /// </summary>
        private void registerDGMObjectEditControl(BaseEdit comboBoxEdit)
        {
            dgmObjectEditControlsDictionary.Add(comboBoxEdit.Name, comboBoxEdit);
        }

        private void registerPointoptionEditControl(BaseEdit comboBoxEdit)
        {
            pointOptionEditControlsDictionary.Add(comboBoxEdit.Name, comboBoxEdit);
        }

        private void setUpColorEdit(ColorEdit colorEdit)
        {
            RegisterAndSetupColorEdit(colorEdit);
        }

        private void setUpComboboxEditPointOption(ComboBoxEdit comboBoxEdit)
        {
            Type selectableYesNoType = typeof(YesNoDef);
            RegisterAndSetupComboboxEdit(comboBoxEdit, selectableYesNoType);
        }

        private void setUpComboboxEditHorizonOption(ComboBoxEdit comboBoxEdit)
        {
            Type selectableYesNoType = typeof(InterfaceOptionsGlobal.YesNoDef);
            RegisterAndSetupComboboxEdit(comboBoxEdit, selectableYesNoType);
        }

        private void setUpComboBoxEditHorizonDisplayMode(ComboBoxEdit comboBoxEdit)
        {
            Type selectableDisplayMode = typeof(dgmHorizonProperty.HorizonDisplayModeType);
            RegisterAndSetupComboboxEdit(comboBoxEdit, selectableDisplayMode);
        }

        /// <summary>
        /// Sets only the fields whose editors changed. A size whose text is blank or whitespace is
        /// skipped and not sent as zero. double.Parse uses the current culture, so with a comma as
        /// decimal separator the text "2,5" becomes 2.5, while text that cannot be parsed throws
        /// FormatException.
        /// </summary>
        private ChangedPointOptionTransfer createDataForPointOptionExchange(List<BaseEdit> pointOptionObjectEditors)
        {
            ChangedPointOptionTransfer transferData = new ChangedPointOptionTransfer();

            if (pointOptionObjectEditors.Contains(comboBoxEdit_Punktname))
                transferData.PointDataTextName = (YesNoDef)comboBoxEdit_Punktname.SelectedItem;

            if (pointOptionObjectEditors.Contains(comboBoxEdit_Punkthoehe))
                transferData.PointDataTextHoehe = (YesNoDef)comboBoxEdit_Punkthoehe.SelectedItem;

            if (pointOptionObjectEditors.Contains(comboBoxEdit_Punktcode))
                transferData.PointDataTextCode = (YesNoDef)comboBoxEdit_Punktcode.SelectedItem;

            if (pointOptionObjectEditors.Contains(comboBoxEdit_Punktstil))
                transferData.PointDataTextPointStyle = (YesNoDef)comboBoxEdit_Punktstil.SelectedItem;

            if (pointOptionObjectEditors.Contains(comboBoxEdit_Koordinaten))
                transferData.PointDataTextPointCoord = (YesNoDef)comboBoxEdit_Koordinaten.SelectedItem;

            if (pointOptionObjectEditors.Contains(textEdit_PunktGroesse))
                if (false == string.IsNullOrWhiteSpace(textEdit_PunktGroesse.Text))
                    transferData.PointDataPointSize = double.Parse(textEdit_PunktGroesse.Text);

            if (pointOptionObjectEditors.Contains(textEdit_PunktTextGroesse))
                if (false == string.IsNullOrWhiteSpace(textEdit_PunktTextGroesse.Text))
                    transferData.PointDataPointTextSize = double.Parse(textEdit_PunktTextGroesse.Text);

            return transferData;
        }

        /// <summary>
        /// Follows the same pattern for the horizon settings: the colors are taken straight from
        /// the color edits, the combos are unboxed to their enum types, and the triangle label size
        /// is parsed only when its text is not blank.
        /// </summary>
        private ChangedObjectDataHorizonTransfer createDataForDGMHorizonDataExchange(List<BaseEdit> dgmObjectEditors)
        {
            ChangedObjectDataHorizonTransfer transferData = new ChangedObjectDataHorizonTransfer();

            if (dgmObjectEditors.Contains(colorEdit_Dreieckfarbe))
                transferData.Dreieckfarbe = colorEdit_Dreieckfarbe.Color;

            if (dgmObjectEditors.Contains(colorEdit_Umringfarbe))
                transferData.Umringfarbe = colorEdit_Umringfarbe.Color;

            if (dgmObjectEditors.Contains(comboBoxEdit_Anzeigeart))
                transferData.DisplayMode = (dgmHorizonProperty.HorizonDisplayModeType)comboBoxEdit_Anzeigeart.SelectedItem;

            if (dgmObjectEditors.Contains(comboBoxEdit_DreieckName))
                transferData.TriangleDataTextName = (InterfaceOptionsGlobal.YesNoDef)comboBoxEdit_DreieckName.SelectedItem;

            if (dgmObjectEditors.Contains(textEdit_DreieckBeschriftungGroesse))
                if (false == string.IsNullOrWhiteSpace(textEdit_DreieckBeschriftungGroesse.Text))
                    transferData.TriangleDataTextSize = double.Parse(textEdit_DreieckBeschriftungGroesse.Text);

            return transferData;
        }

        #endregion

        #region GUI EVENTS

        /// <summary>
        /// If nothing changed, or the user declines consent, the panel stays open without applying
        /// anything. ClosePanel runs only after the changes have been applied.
        /// </summary>
        private void but_Okay_Click(object sender, EventArgs e)
        {
            var changedEditors = GetChangedEditors();
            if (0 == changedEditors.Count)
                return;

            if (DialogResult.Yes != AskUserForConsent())
                return;

            // The wait cursor covers the update of all horizons and the full redraw inside
            // ApplyChanges.
            SetCursor(Cursors.WaitCursor);
            ApplyChanges(changedEditors);
            SetCursor(Cursors.Default);

            ClosePanel();
        }

        private void but_Abort_Click(object sender, EventArgs e)
        {
            ClosePanel();
        }

        /// <summary>
        /// Each reset handler passes the editor together with its layout item, so resetting an
        /// editor can hide the same reset button that its Modified handler made visible.
        /// </summary>
        private void but_ResetTriangleColorPick_Click(object sender, EventArgs e)
        {
            resetColorEdit(colorEdit_Dreieckfarbe, lci_ResetTriangleColorPick);
        }

        /// <summary>
        /// Modified fires when the user edits the color, and this reveals the reset button that the
        /// designer hides by default.
        /// </summary>
        private void colorEdit_Dreieckfarbe_Modified(object sender, EventArgs e)
        {
            setColorRestButtonVisible(lci_ResetTriangleColorPick);
        }

        private void but_ResetUmringColorPick_Click(object sender, EventArgs e)
        {
            resetColorEdit(colorEdit_Umringfarbe, lci_ResetumringColorPick);
        }

        private void colorEdit_Umringfarbe_Modified(object sender, EventArgs e)
        {
            setColorRestButtonVisible(lci_ResetumringColorPick);
        }

        /// <summary>
        /// The reset button is shown only when text is present. Clearing the field by hand does not
        /// hide the button again.
        /// </summary>
        private void textEdit_PunktTextGroesse_TextChanged(object sender, EventArgs e)
        {
            if (textEdit_PunktTextGroesse.Text != string.Empty)
            {
                setTextRestButtonVisible(lci_ResetPunktTextGroesse);
            }
        }

        /// <summary>
        /// The text reset receives the button as well as its layout item, unlike the color reset,
        /// which is given only the layout item.
        /// </summary>
        private void but_ResetPunktTextGroesse_Click(object sender, EventArgs e)
        {
            resetTextEdit(textEdit_PunktTextGroesse, but_ResetPunktTextGroesse, lci_ResetPunktTextGroesse);
        }

        private void textEdit_PunktGroesse_TextChanged(object sender, EventArgs e)
        {
            if (textEdit_PunktGroesse.Text != string.Empty)
            {
                setTextRestButtonVisible(lci_ResetPunktGroesse);
            }
        }

        private void but_ResetPunktGroesse_Click(object sender, EventArgs e)
        {
            resetTextEdit(textEdit_PunktGroesse, but_ResetPunktGroesse, lci_ResetPunktGroesse);
        }

        /// <summary>
        /// Follows the same rule for the triangle label size: any non-empty text reveals its reset
        /// button.
        /// </summary>
        private void textEdit_DreieckBeschriftungGroesse_TextChanged(object sender, EventArgs e)
        {
            if (textEdit_DreieckBeschriftungGroesse.Text != string.Empty)
            {
                setTextRestButtonVisible(lci_ResetDreieckBeschriftungGroesse);
            }
        }

        private void but_ResetDreieckBeschriftungGroesse_Click(object sender, EventArgs e)
        {
            resetTextEdit(textEdit_DreieckBeschriftungGroesse, but_ResetDreieckBeschriftungGroesse, lci_ResetDreieckBeschriftungGroesse);
        }
        #endregion
    }
}
