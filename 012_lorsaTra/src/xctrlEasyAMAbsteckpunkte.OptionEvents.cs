/*
 * Reacts to the option controls of the staking-point panel by showing, hiding or enabling layout
 * items based on a combo box's text or a check state. A change of distance type or track width
 * goes to setStationBorders, which fills the from and to station boxes either from the selected
 * track width or from the current axis. Toggling point picking switches the panel between an
 * active and an inactive look. Checking it starts a free pick on the current axis, and unchecking
 * it closes the module's interactive graphics context. Checking cross slope recomputes
 * hasSlopeError by testing the left and right main slopes of currentAxisObject.
 */
using static AchsManager.Data;
using DevExpress.XtraEditors;
using lorsaTra;
using braleMex;
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using caltaBex;

namespace lorsaTra
{
    public partial class xctrlEasyAMAbsteckpunkte : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// "Achsabstand" shows the axis distance item, "Spurkanten" shows the track width item, and
        /// empty text hides both. Any other text leaves their visibility as it was. Station borders
        /// are recomputed in every case, because only "Spurkanten" takes them from a track width.
        /// </summary>
        private void comboBoxEditAbstandsart_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (comboBoxEditAbstandsart.Text == "Achsabstand")
            {
                layoutControlItemAchsAbstand.Visibility =  DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                layoutControlItemSpurbreite.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            }
            else if(comboBoxEditAbstandsart.Text == "Spurkanten")
            {
                layoutControlItemAchsAbstand.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                layoutControlItemSpurbreite.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
            }
            else if (comboBoxEditAbstandsart.Text == "")
            {
                layoutControlItemAchsAbstand.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                layoutControlItemSpurbreite.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            }

            setStationBorders();
        }

        /// <summary>
        /// While checked, the distance item and the second staking group are hidden and the compute
        /// button is disabled, so no calculation can start during picking. Unchecking restores all
        /// three.
        /// </summary>
        private void checkButtonPunktPicken_CheckedChanged(object sender, EventArgs e)
        {
            if (checkButtonPunktPicken.Checked)
            {
                layoutControlGroup1.Text = "Aktiviert";
                checkButtonPunktPicken.ImageOptions.Image = _punktPickenChecked;
                layoutControlItem15.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                layoutControlGroupAbsteckpunkte2.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                 barButtonItemAbsteckPunkteRechnen.Enabled = false;
               
                double d = xRibbonEasyAM_Achsen._Instance.pickPointFree(currentAxisObject, "Absteckpunkte");
            }
            else
            {
                layoutControlGroup1.Text = "Inaktiv";
                checkButtonPunktPicken.ImageOptions.Image = _punktPickenUnChecked;
                // Only the inactive branch resets the group caption color to black.
                layoutControlGroup1.AppearanceGroup.ForeColor = Color.Black;
                layoutControlItem15.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                layoutControlGroupAbsteckpunkte2.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                barButtonItemAbsteckPunkteRechnen.Enabled = true;

                //interactiv-modus beenden
                //Modul holen
                ModuleBase m = AchsManager.amModuleInterface._Instance;
                // Closing goes through the module's graphic connection, not through the ribbon
                // instance that started the pick.
                m.graphicConnection.CloseInteractiveContext();
            }
        }

        /// <summary>
        /// The line-extension group's visibility, enabled state and expansion always change
        /// together, so the three never disagree.
        /// </summary>
        private void checkButtonSekundärerPunkt_CheckedChanged(object sender, EventArgs e)
        {
            if (checkButtonSekundärerPunkt.Checked)
            {
                layoutControlGroupVerlängernLinie.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                layoutControlGroupVerlängernLinie.Enabled = true;
                layoutControlGroupVerlängernLinie.Expanded = true;
            }
            else
            {
                layoutControlGroupVerlängernLinie.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                layoutControlGroupVerlängernLinie.Enabled = false;
                layoutControlGroupVerlängernLinie.Expanded =false;
            }
        }


        /// <summary>
        /// The interval group is shown only while calculation stations are unchecked.
        /// </summary>
        private void checkEditBerechnungsstationen_CheckedChanged(object sender, EventArgs e)
        {
            if(checkEditBerechnungsstationen.Checked)
            {
                layoutControlGroupIntervall.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            }
            else
            {
                layoutControlGroupIntervall.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
            }
        }

        private void comboBoxEditSpurbreiten_SelectedIndexChanged(object sender, EventArgs e)
        {
            setStationBorders();
        }

        /// <summary>
        /// Example: track width items starting at 100 whose last item has EndStation 250 give 100
        /// to 250. If that last EndStation is -1 and its StartStation is 300, the result is 100 to
        /// 300. When the type is not "Spurkanten" or the selection is no AxisTrackWidth (null fails
        /// the is test), the axis's first and last station values are used. This needs a non-empty
        /// station list, and ElementAt(0) needs at least one track width item.
        /// </summary>
        private void setStationBorders()
        {
            double locVonStation = 0.0;
            double locBisStation = 0.0;
            bool trackWidthExists = false;

            if (comboBoxEditAbstandsart.Text == "Spurkanten")
            {
                if (comboBoxEditSpurbreiten.SelectedItem is AchsManager.Data.AxisTrackWidth)
                {
                    trackWidthExists = true;
                    AchsManager.Data.AxisTrackWidth tw = (AchsManager.Data.AxisTrackWidth)comboBoxEditSpurbreiten.SelectedItem;
                    locVonStation = tw.TrackWidthItemList.ElementAt(0).StartStation;
                    // Only an item with two values carries an EndStation (-1 otherwise); any
                    // other last item marks the end by its StartStation.
                    if (tw.TrackWidthItemList.Last().EndStation != -1)
                    {
                        locBisStation = tw.TrackWidthItemList.Last().EndStation;
                    }
                    else
                    {
                        locBisStation = tw.TrackWidthItemList.Last().StartStation;
                    }
                }
            }

            if (!trackWidthExists)
            {
                locVonStation = currentAxisObject.InternalAxis.AxisStations[0].StationValue; ;
                locBisStation = currentAxisObject.InternalAxis.AxisStations.Last().StationValue;
            }

            // Rounds to three decimals, so 12.34567 shows as 12.346. ToString follows the current
            // culture.
            textEditVonStation.Text = Math.Round(locVonStation, 3).ToString();
            textEditBisStation.Text = Math.Round(locBisStation, 3).ToString();
        }

        /// <summary>
        /// The flag is cleared first so an earlier failure does not linger. Unchecking therefore
        /// leaves it false.
        /// </summary>
        private void checkEditQuerneigung_CheckedChanged(object sender, EventArgs e)
        {
            //reset
            hasSlopeError = false;
            
            if (checkEditQuerneigung.Checked)
            {
                //Neigung Objektvorschub links
                AxisTrackSlope locSlope = currentAxisObject.getMainSlope(true) as AxisTrackSlope;
                // getMainSlope(true) gives the left side and false gives the right. A result that
                // is not an AxisTrackSlope becomes null through as and is reported as missing.
                testUsedSlope(locSlope, "links");
                //Neigung Objektvorschub rechts
                locSlope = currentAxisObject.getMainSlope(false) as AxisTrackSlope;
                testUsedSlope(locSlope, "rechts");
            }
        }
        /// <summary>
        /// Only a null slope shows the message and sets the flag. A valid slope never clears it, so
        /// a failing left side stays flagged even when the right side passes.
        /// </summary>
        private void testUsedSlope(AxisTrackSlope usedSlope, string side)
        {
            //keine Querneigung
            if (usedSlope == null)
            {
                System.Windows.Forms.DialogResult dialogresult = garvotorMessageBox.ShowMessage("Achse '" + side + "' hat keine gültige Querneigung!", "Hinweis", null);
                hasSlopeError = true;
            }
        }

        /// <summary>
        /// Designer components are disposed only when disposing is true, as in a Dispose() call,
        /// before the base control releases its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
    }
}
