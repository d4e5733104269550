/*
 * Edits a polar profile point. It fills its combo boxes from shared singletons and loads saved
 * values from the owning point editor's current construction. It checks that the entries are
 * filled in and writes them back into a construction. The construction type stored by
 * setConstructinType sets the captions, which saved values are loaded and the type that is written
 * back. Nearly every method dereferences the owner held in PointControl, and Load wires the
 * buttons and the reference-point combo to the owner's handlers only if that owner is already set.
 * A typical order is setConstructinType, then setConstructionVisibilityAndDatasource,
 * checkForValidInput and changeConstructionValues.
 */
using DevExpress.XtraEditors;
using TallaZo;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using garvotor_Imagemanagement;

namespace quaveNia
{
    public partial class XctrlPolar : DevExpress.XtraEditors.XtraUserControl, IProfileConstructionControl
    {

        #region constructor and dispose
        /// <summary>
        /// The designer layout has to exist before setImages runs, because setImages assigns images
        /// to the buttons and the group it creates.
        /// </summary>
        public XctrlPolar()
        {
            InitializeComponent();
            setImages();
        }
        #endregion

        public XctrlEditPoint PointControl
        {
            get { return pointControl; }
            set { pointControl = value; }
        }
        /// <summary>
        /// The owner stays null until PointControl is assigned; the event handlers and public
        /// methods below use it without a null check.
        /// </summary>
        private XctrlEditPoint pointControl;
        /// <summary>
        /// Stays Polar until setConstructinType is called, so the captions and the type written
        /// back default to the plain polar case.
        /// </summary>
        private GARVOTOR_profilePointConstrType konstruktionstyp = GARVOTOR_profilePointConstrType.Polar;

        /// <summary>
        /// The owner refills the reference-point combo from the horizon that is now selected.
        /// </summary>
        private void comboBoxEditPolarHorizont_SelectedIndexChanged(object sender, EventArgs e)
        {
            pointControl.setPointsComboboxFromHorizonCombobox(comboBoxEditPolarHorizont, comboBoxEditPolarPunkt);
        }

        private void comboBoxEditPolarStrecke_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (comboBoxEditPolarStrecke.SelectedItem is GARVOTOR_TrackWidth) // is a track width -> enable option
            {
                // The gradient option appears only when the chosen distance is a
                // GARVOTOR_TrackWidth item and the selected type is an axis-offset type; every
                // other case falls through and hides it.
                if (pointControl.getSelectedKonstruktionstyp() == GARVOTOR_profilePointConstrType.PolarAchsabstand ||
                    pointControl.getSelectedKonstruktionstyp() == GARVOTOR_profilePointConstrType.PolarAchsabstand_absolut)
                {
                    layoutControlItemPolarGradiente.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                    return;
                }
            }
            // Reached for every other combination. For example, a PolarAbsoluthöhe type with a
            // track-width item selected still hides the option.
            layoutControlItemPolarGradiente.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
        }

        /// <summary>
        /// The group caption image set here is 48x48; setConstructionVisibilityAndDatasource
        /// replaces it with a 24x24 image chosen by type.
        /// </summary>
        public void setImages()
        {
            simpleButtonPolarHorizont.ImageOptions.Image = Management._Instance.GetImage(IS_UI_Resources.PrismRQ48x48_32, true, 24, 24);
            simpleButtonPolarPunkt.Image = Management._Instance.GetImage("cc_prisma_32", true, 24, 24);
            layoutControlGroupPolar.CaptionImage = Management._Instance.GetImage("Profilelement2_32", true, 48, 48);
        }

        /// <summary>
        /// Only stores the type; it takes effect on the next call to
        /// setConstructionVisibilityAndDatasource or changeConstructionValues.
        /// </summary>
        public void setConstructinType(GARVOTOR_profilePointConstrType cType)
        {
            this.konstruktionstyp = cType;
        }
        /// <summary>
        /// Sets the captions for the type, refills all four combos, then copies the saved values
        /// into the editors, but only when the owner's current construction has the same type as
        /// this control.
        /// </summary>
        public void setConstructionVisibilityAndDatasource()
        {
            // The side combo is enabled for every type, including the height types that never
            // restore a side.
            pointControl.cb_Seite.Enabled = true;

            if (konstruktionstyp == GARVOTOR_profilePointConstrType.Polar)
            {
                layoutControlGroupPolar.CaptionImage = Management._Instance.GetImage("Profilelement2_32", true, 24, 24);
                layoutControlGroupPolar.Text = "Polarpunkt";
                layoutControlItemPolarStrecke.Text = "Strecke";
            }
            else if (konstruktionstyp == GARVOTOR_profilePointConstrType.PolarAchsabstand)
            {
                layoutControlGroupPolar.CaptionImage = Management._Instance.GetImage("Achsabstand_32", true, 24, 24);
                layoutControlGroupPolar.Text = "Polarpunkt von Achsenbezug";
                layoutControlItemPolarStrecke.Text = "Achsabstand";
            }
            else if (konstruktionstyp == GARVOTOR_profilePointConstrType.PolarAchsabstand_absolut)
            {
                layoutControlGroupPolar.CaptionImage = Management._Instance.GetImage("Achsabstand_32_b", true, 24, 24);
                layoutControlGroupPolar.Text = "Polarpunkt von Achsenbezug - absolut";
                layoutControlItemPolarStrecke.Text = "Achsabstand_absolut";
            }
            else if (konstruktionstyp == GARVOTOR_profilePointConstrType.PolarAbsoluthöhe)
            {
                layoutControlGroupPolar.CaptionImage = Management._Instance.GetImage("Hoehenabstand_32", true, 24, 24);
                layoutControlGroupPolar.Text = "Polarpunkt von Bezug mit Absoluthöhe";
                layoutControlItemPolarStrecke.Text = "absolute Höhe";
            }
            else
            {
                // Every type other than the four checked above lands here, PolarRelativhöhe among
                // them.
                layoutControlGroupPolar.CaptionImage = Management._Instance.GetImage("Hoehenabstand_32_a", true, 24, 24);
                layoutControlGroupPolar.Text = "Polarpunkt von Bezug mit relativer Höhe";
                layoutControlItemPolarStrecke.Text = "relative Höhe";
            }

            // The unit text chosen here is later turned back into a unit through the owner's
            // getEinheitFromText.
            comboBoxEditPolarNeigungEinheit.Properties.Items.Clear();
            foreach (string ss in RQ._Instance._DictEinheiten.Keys)
            {
                int ii = comboBoxEditPolarNeigungEinheit.Properties.Items.Add(ss);
            }

            comboBoxEditPolarPunkt.Properties.Items.Clear();
            // A leading empty entry, so the field can be left blank; checkForValidInput then
            // reports the blank.
            int il = comboBoxEditPolarPunkt.Properties.Items.Add("");
            comboBoxEditPolarPunkt.Properties.Items.AddRange(TallaZo.dynamicCrossProfile._Instance._ListOfRefPoints.ToArray());

            // Horizonte
            this.comboBoxEditPolarHorizont.Properties.Items.Clear();
            int i1 = this.comboBoxEditPolarHorizont.Properties.Items.Add("");
            foreach (GARVOTOR_Horizon h in TallaZo.dynamicCrossProfile._Instance._ListOfSortedActiveHorizons)
            {
                int ii = this.comboBoxEditPolarHorizont.Properties.Items.Add(h);
            }

            // The distance and slope combos are offered the same variable list.
            comboBoxEditPolarStrecke.Properties.Items.Clear();
            comboBoxEditPolarStrecke.Properties.Items.AddRange(TallaZo.dynamicCrossProfile._Instance._ListOfVariables);

            comboBoxEditPolarNeigung.Properties.Items.Clear();
            comboBoxEditPolarNeigung.Properties.Items.AddRange(TallaZo.dynamicCrossProfile._Instance._ListOfVariables);

            // With no current construction, the editors stay empty after the refill.
            if (pointControl.currentConstruction != null)
            {

                // && binds tighter than ||, so each pair checks that the two types are equal. For
                // example, a PolarAchsabstand control editing a saved Polar construction matches
                // neither branch and leaves the editors blank.
                if (konstruktionstyp == GARVOTOR_profilePointConstrType.Polar
                    && pointControl.currentConstruction._ConstructionType == GARVOTOR_profilePointConstrType.Polar
                    || (konstruktionstyp == GARVOTOR_profilePointConstrType.PolarAchsabstand
                        && pointControl.currentConstruction._ConstructionType == GARVOTOR_profilePointConstrType.PolarAchsabstand)
                    || (konstruktionstyp == GARVOTOR_profilePointConstrType.PolarAchsabstand_absolut
                        && pointControl.currentConstruction._ConstructionType == GARVOTOR_profilePointConstrType.PolarAchsabstand_absolut))
                {
                    #region

                    // user interface for tracks         
                    string bezugsPunkt = "";
                    string strecke = "";
                    string nei = "";

                    GARVOTOR_profilePointConstrType konstr = GARVOTOR_profilePointConstrType.None;
                    GARVOTOR_profileSide side = GARVOTOR_profileSide.links;
                    GARVOTOR_profileUnit unit;

                    bool ok = pointControl.currentConstruction.getPolarDistanceConstruction(out konstr, out side, out bezugsPunkt, out strecke, out nei, out unit);

                    // Text is assigned rather than SelectedItem, so the saved string is shown even
                    // if it matches no list entry.
                    this.comboBoxEditPolarPunkt.Text = bezugsPunkt;
                    this.comboBoxEditPolarStrecke.Text = strecke;
                    // Shows the gradient option only for a saved point with a track width; the checkbox
                    // follows the saved special-case flag.
                    if (pointControl.currentConstruction._MyPoint.hasTrackWidth)
                    {
                        layoutControlItemPolarGradiente.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;

                    }
                    else
                    {
                        layoutControlItemPolarGradiente.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                    }
                    // Assigning Checked raises CheckedChanged when the value changes, which copies
                    // the flag into the owner's _IsCheckBoxGradienteChecked.
                    this.checkEditPolarGradiente.Checked = pointControl.currentConstruction.IsSpecialCaseConstruction;

                    this.comboBoxEditPolarNeigung.Text = nei;
                    // The saved unit enum is mapped back to the display text that the unit combo
                    // lists.
                    comboBoxEditPolarNeigungEinheit.SelectedItem = pointControl.getTextFromEinheit(unit);

                    // Only this distance branch restores the side; the height branch leaves the
                    // side combo unchanged.
                    pointControl.cb_Seite.SelectedItem = pointControl.getTextFromSide(side);

                    #endregion
                }
                else if (konstruktionstyp == GARVOTOR_profilePointConstrType.PolarAbsoluthöhe
                         && pointControl.currentConstruction._ConstructionType == GARVOTOR_profilePointConstrType.PolarAbsoluthöhe
                         || (konstruktionstyp == GARVOTOR_profilePointConstrType.PolarRelativhöhe
                             && pointControl.currentConstruction._ConstructionType == GARVOTOR_profilePointConstrType.PolarRelativhöhe))
                {
                    #region

                    // user interface for height

                    GARVOTOR_profilePointConstrType konstr = GARVOTOR_profilePointConstrType.None;
                    GARVOTOR_profileUnit unit;
                    string bezugsPunkt = "";
                    string strecke = "";
                    string nei = "";

                    // The height branch sets neither the side nor the gradient option's
                    // visibility, so both keep their earlier state.
                    pointControl.currentConstruction.getPolarHightConstruction(
                        out konstr, out bezugsPunkt, out strecke, out nei,
                        out unit);

                    this.comboBoxEditPolarPunkt.Text = bezugsPunkt;
                    this.comboBoxEditPolarStrecke.Text = strecke;
                    this.comboBoxEditPolarNeigung.Text = nei;

                    comboBoxEditPolarNeigungEinheit.SelectedItem = pointControl.getTextFromEinheit(unit);

                    #endregion
                }
            }
        }

        /// <summary>
        /// Checks only that each of the four editors holds non-whitespace text; the values are not
        /// parsed. Each missing entry adds its own error to the provider, and earlier errors are
        /// not cleared here.
        /// </summary>
        public void checkForValidInput(DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider provider)
        {
            // polar distance
            // Bezugspunkt
            if (this.comboBoxEditPolarPunkt.Text.Trim() == "")
            {
                provider.SetError(this.comboBoxEditPolarPunkt, "Es wurde kein Bezugspunkt angegeben");
            }
            // Polarpunkt strecke
            if (this.comboBoxEditPolarStrecke.Text.Trim() == "")
            {
                provider.SetError(this.comboBoxEditPolarStrecke, "Es wurde keine Strecke angegeben!");
            }
            // Polarpunkt neigung
            if (this.comboBoxEditPolarNeigung.Text.Trim() == "")
            {
                provider.SetError(this.comboBoxEditPolarNeigung, "Es wurde keine Neigung angegeben!");
            }
            if (this.comboBoxEditPolarNeigungEinheit.Text.Trim() == "")
            {
                provider.SetError(this.comboBoxEditPolarNeigungEinheit, "Es wurde keine Einheit angegeben!");
            }
        }

        /// <summary>
        /// The side is read from the owner's side combo, and the gradient flag is read from the
        /// checkbox even while that option is hidden.
        /// </summary>
        public void changeConstructionValues(GARVOTOR_ProfileConstruction construction)
        {
            // All types are written through setPolarDistanceConstruction. The type comes from
            // konstruktionstyp.
            bool ok = construction.setPolarDistanceConstruction(pointControl._ProfilePoint,
                konstruktionstyp,
                pointControl.getSideFromText(pointControl.cb_Seite.Text),
                this.comboBoxEditPolarPunkt.Text,
                this.comboBoxEditPolarStrecke.Text,
                this.comboBoxEditPolarNeigung.Text,
                pointControl.getEinheitFromText(this.comboBoxEditPolarNeigungEinheit.Text),
                checkEditPolarGradiente.Checked);
        }

        /// <summary>
        /// If PointControl is still unset when Load fires, both buttons and the reference-point
        /// combo are left without handlers.
        /// </summary>
        private void XctrlPolar_Load(object sender, EventArgs e)
        {
            if (pointControl != null)
            {
                this.simpleButtonPolarHorizont.Click += new System.EventHandler(this.pointControl.simpleButtonSelectHorizon_Click);
                this.simpleButtonPolarPunkt.Click += new System.EventHandler(this.pointControl.simpleButtonBezugspunkt_Click);
                this.comboBoxEditPolarPunkt.SelectedIndexChanged += new System.EventHandler(this.pointControl.comboBoxEditPunkt_SelectedIndexChanged);
            }
        }

        /// <summary>
        /// Keeps the owner's copy of the gradient flag in step with the checkbox.
        /// </summary>
        private void checkEditPolarGradiente_CheckedChanged(object sender, EventArgs e)
        {
            this.pointControl._IsCheckBoxGradienteChecked = checkEditPolarGradiente.Checked;
        }

        /// <summary>
        /// Lets the owner's shared horizon-button handler find the combo that belongs to the
        /// clicked button; any other sender gets null.
        /// </summary>
        public ComboBoxEdit getHorizontComboBox(object sender)
        {
            if (sender == simpleButtonPolarHorizont) { return comboBoxEditPolarHorizont; }
            return null;
        }

        /// <summary>
        /// Text from any other sender is ignored, so only this control's reference-point button
        /// fills the reference-point combo.
        /// </summary>
        public void setBezugsText(object sender, string text)
        {
            if (sender == simpleButtonPolarPunkt) { this.comboBoxEditPolarPunkt.Text = text; }
        }

    }
}
