/*
 * Provides a panel for creating a storey offset in one of two ways: method index 0 shifts by a
 * typed height and needs a wall layer, while method index 1 picks a direction and a floor or
 * ceiling layer from the active storey's ground plates. On Load, setValues fills the direction
 * list, applies numeric masks and loads both layer selectors, and only then is the floor
 * selector's event wired. The method combo switches which layout items and tab page are shown, and
 * the OK button validates every input before calling createGeschossversatz and refreshing the
 * panel through setValues.
 */
using DevExpress.Data;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using garvotor_Imagemanagement;
using fennoNor;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using evneVio;
using zendaZa;
using static solsaBex.garvotor_interface_oberbauten3D_Definition;
using DevExpress.XtraLayout.Utils;
using solsaBex;
using DevExpress.XtraLayout;

namespace evmeVia
{
    public partial class xctrlGeschossversatzDefinieren : DevExpress.XtraEditors.XtraUserControl
    {
        public xctrlGeschossversatzDefinieren() {
            InitializeComponent();
            setIcons();
        }

        private void setIcons()
        {
            simpleButtonOK.ImageOptions.Image = Management._Instance.GetImage("FUND_ORIGIN_64x64.png", true, 24, 24);
        }

        /// <summary>
        /// Set while fillComboBox replaces the direction items, so the direction handler does not
        /// call setAutoHeightShift and rewrite the offset text during the refill.
        /// </summary>
        bool isSettingDS = false;

        #region Public Method
        /// <summary>
        /// True means method index 0, the typed height shift. Setting it changes the method combo's
        /// index, which runs its SelectedIndexChanged handler and updates the layout.
        /// </summary>
        public bool DefaultHeightShift
        {
            get
            {
                if (comboBoxEditVersatzmethode.SelectedIndex == 0)
                    return true;
                else
                    return false;
            }
            set
            {
                if (value == true)
                    comboBoxEditVersatzmethode.SelectedIndex = 0;
                else
                    comboBoxEditVersatzmethode.SelectedIndex = 1;
            }
        }
        #endregion

        #region Eventhandling
        /// <summary>
        /// Events are subscribed after setValues and outside it, so the setValues call that follows
        /// each successful creation does not add a second SelectLayerEvent handler.
        /// </summary>
        private void xctrlGeschossversatzDefinieren_Load(object sender, EventArgs e)
        {
            setValues();

            initializeEvents();
        }

        private void setValues()
        {
            fillComboBox();
            // Picks the direction from the sign of the current offset. For example, "0" gives
            // index 1, because only positive values select index 0.
            selectVersatzrichtung();

            textEditHoehenversatz.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            textEditHoehenversatz.Properties.Mask.EditMask = "f2";
            textEditHoehenversatz.Properties.Mask.UseMaskAsDisplayFormat = true;

            textEditBodenstaerke.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            textEditBodenstaerke.Properties.Mask.EditMask = "f2";
            textEditBodenstaerke.Properties.Mask.UseMaskAsDisplayFormat = true;

            // Only plate types found in the active storey are offered: a HB_GeoBoden maps to
            // Bodenbelag and any other plate to Decke. Duplicates are skipped, so the list holds
            // at most two types and is empty when the storey has no plates.
            xctrlLayerSelectionMauerwerk.loadLayerData(HB_ObjectType.Wand);
            HB_ObjectType oType = HB_ObjectType.Bodenbelag;
            List<HB_ObjectType> someObjectTypes = new List<HB_ObjectType>();
            List<HB_GeoPlatte> gPlatten = Fachkonzept._Instance._HBData._ActGeschoss.GetGroundList();

            foreach (HB_GeoPlatte hbGp in gPlatten)
            {
                if (hbGp is HB_GeoBoden)
                    oType = HB_ObjectType.Bodenbelag;
                else
                    oType = HB_ObjectType.Decke;

                if (!someObjectTypes.Contains(oType))
                    someObjectTypes.Add(oType);

            }

            xctrlLayerSelectionDecke.loadLayerData(someObjectTypes);


            // Preselects the layer linked to the first plate, if that plate has a link.
            if (gPlatten.Count > 0)
            {
                if (gPlatten[0]._LayerModelLink != null)
                    xctrlLayerSelectionDecke.SelectLayer(gPlatten[0]._LayerModelLink._InternalGuid);
            }

            
        }
        private void fillComboBox()
        {
            isSettingDS = true;
            // Replaces the designer's fixed items with the description of each OffsetDirection
            // value. Elsewhere the selected index is cast straight back to the enum, which is only
            // correct while the enum's values run 0, 1, … in this order.
            comboBoxEditVersatzrichtung.Properties.Items.Clear();
            Array arr = typeof(HB_HeightOffset.OffsetDirection).GetEnumValues();
            foreach (object o in arr)
            {
                HB_HeightOffset.OffsetDirection dir = (HB_HeightOffset.OffsetDirection)o;
                comboBoxEditVersatzrichtung.Properties.Items.Add(dir.GetDescription());
            }
            isSettingDS = false;
        }
        private void selectVersatzrichtung()
        {
            if (double.Parse(textEditHoehenversatz.Text) > 0)
                comboBoxEditVersatzrichtung.SelectedIndex = 0;
            else
                comboBoxEditVersatzrichtung.SelectedIndex = 1;
        }
        private void initializeEvents()
        {
            xctrlLayerSelectionDecke.SelectLayerEvent += xctrlLayerSelectionDecke_SelectLayerEvent;
        }

        /// <summary>
        /// Keeps the layout matched to the method. The height field and wall tab are shown only for
        /// index 0, and the direction, thickness and floor tab only for index 1. Switching to index
        /// 1 also refreshes the thickness from the selected floor layer.
        /// </summary>
        private void comboBoxEditVersatzmethode_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (DefaultHeightShift)
            {
                lc_comboBoxEditVersatzrichtung.Visibility = LayoutVisibility.Never;
                lc_textEditHoehenversatz.Visibility = LayoutVisibility.Always;
                lc_labelControlHoehenversatz_Unit.Visibility = LayoutVisibility.Always;
                lc_textEditBodenstaerke.Visibility = LayoutVisibility.Never;
                lc_labelControlBodenstaerke_Unit.Visibility = LayoutVisibility.Never;
                xtraTabPageBoden.PageVisible = false;
                xtraTabPageMauerwerk.PageVisible = true;
            }
            else
            {
                lc_comboBoxEditVersatzrichtung.Visibility = LayoutVisibility.Always;
                lc_textEditHoehenversatz.Visibility = LayoutVisibility.Never;
                lc_labelControlHoehenversatz_Unit.Visibility = LayoutVisibility.Never;
                lc_textEditBodenstaerke.Visibility = LayoutVisibility.Always;
                lc_labelControlBodenstaerke_Unit.Visibility = LayoutVisibility.Always;
                xtraTabPageBoden.PageVisible = true;
                xtraTabPageMauerwerk.PageVisible = false;
                performSelectLayerEvent();
            }
            resetOffsetError();
        }

        private void comboBoxEditVersatzrichtung_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!isSettingDS)
                setAutoHeightShift();
        }

        /// <summary>
        /// Editing the offset re-derives the direction from its sign and clears a stale error once
        /// the value is acceptable.
        /// </summary>
        private void textEditHoehenversatz_EditValueChanged(object sender, EventArgs e)
        {
            selectVersatzrichtung();
            resetOffsetError();
        }

        /// <summary>
        /// Only clears the error and never sets one. It clears it under the same condition the OK
        /// button accepts: the text parses, and either the method is the floor method or the offset
        /// is non-zero.
        /// </summary>
        private void resetOffsetError()
        {
            double offset = 0;

            if (double.TryParse(textEditHoehenversatz.Text, out offset))
            {
                if (DefaultHeightShift && offset != 0 || !DefaultHeightShift)
                    textEditHoehenversatz.ErrorText = "";
            }
        }

        /// <summary>
        /// Runs every check before deciding, so all problems are marked at once. The checks are: at
        /// least one ground plate in the storey, a non-zero offset for the wall method, a floor
        /// layer for the floor method, and a wall layer for the wall method. A selector's error is
        /// removed whenever its own check passes.
        /// </summary>
        private void simpleButtonOK_Click(object sender, EventArgs e)
        {
            garvotor_interface_oberbauten3D_oberbau oberbauBoden = xctrlLayerSelectionDecke.GetSelectedLayerDef();
            garvotor_interface_oberbauten3D_oberbau oberbauMauerwerk = xctrlLayerSelectionMauerwerk.GetSelectedLayerDef();
            // Starts true and is cleared by every failed check; the offset is only created while
            // it stays true.
            bool keinFehler = true;
            double offset = 0;

            if (Fachkonzept._Instance._HBData._ActGeschoss.GetGroundList().Count == 0)
            {
                MessageBox.Show("Im Geschoss ist mindestens eine Deck/Bodenplatte zu definieren.", "Fehler beim Anlegen des Rohbaus.", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                keinFehler = false;
            } 

            if (double.TryParse(textEditHoehenversatz.Text, out offset))
            {
                if (DefaultHeightShift && offset == 0)
                {
                    textEditHoehenversatz.ErrorText = "Der Versatz muss für den Mauerwerksversatz von Null verschieden sein.";
                    textEditHoehenversatz.ErrorIconAlignment = ErrorIconAlignment.MiddleLeft;
                    keinFehler = false;
                }
                else
                    textEditHoehenversatz.ErrorText = "";
            }

            if (!DefaultHeightShift && oberbauBoden == null)
            {
                xctrlLayerSelectionDecke.setError();
                keinFehler = false;
            }
            else
                xctrlLayerSelectionDecke.removeError();

            if (DefaultHeightShift && oberbauMauerwerk == null)
            {
                xctrlLayerSelectionMauerwerk.setError();
                keinFehler = false;
            }
            else
                xctrlLayerSelectionMauerwerk.removeError();


               
            if (keinFehler)
            {
                // The floor method passes the direction and the floor layer's ID. The wall method
                // passes the signed offset and the wall layer's ID.
                if (!DefaultHeightShift)
                    Fachkonzept._Instance.createGeschossversatz((HB_HeightOffset.OffsetDirection)comboBoxEditVersatzrichtung.SelectedIndex, oberbauBoden.ID);
                else
                    Fachkonzept._Instance.createGeschossversatz(double.Parse(textEditHoehenversatz.Text), oberbauMauerwerk.ID);

                // Reloads the combo, masks, layer lists and direction so the panel reflects the
                // storey after the change.
                setValues();
            }
        }

        private void xctrlLayerSelectionDecke_SelectLayerEvent(object sender, EventArgs e)
        {
            performSelectLayerEvent();
        }

        /// <summary>
        /// Shows the selected floor layer's thickness, or 0 when no layer is selected.
        /// </summary>
        private void performSelectLayerEvent()
        {
            garvotor_interface_oberbauten3D_oberbau oberbau = xctrlLayerSelectionDecke.GetSelectedLayerDef();

            if (oberbau != null)
                textEditBodenstaerke.Text = oberbau.IF_GetDicke().ToString();
            else
                textEditBodenstaerke.Text = 0.ToString();
        }

        /// <summary>
        /// Forces the offset's sign to match the chosen direction: index 0 makes it non-negative
        /// and index 1 makes it non-positive. For example, 1.5 with index 1 becomes -1.5. Text that
        /// does not parse is left unchanged, because the exception is swallowed.
        /// </summary>
        private void setAutoHeightShift()
        {
            try
            {
                double offset = double.Parse(textEditHoehenversatz.Text);

                if (comboBoxEditVersatzrichtung.SelectedIndex == 0)
                {
                    if (offset < 0) offset *= -1;
                }
                else
                {
                    if (offset > 0) offset *= -1;
                }

                textEditHoehenversatz.Text = offset.ToString();
            }catch (Exception)
            { }
        }
        #endregion

        #region Dispose
        /// <summary>
        /// Disposes the designer's component container before the base control's cleanup.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null) components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion
    }
}
