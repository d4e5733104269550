/*
 * A horizon-picker control: on load it reads the horizon list from the module interface, drops the
 * excluded ones, and offers them in up to two combo boxes and a checked list, depending on
 * SelectReferenceHorizon and SelectHorizonteCount. The Load handler first hides every layout item
 * and then shows only the controls the mode needs. It then builds AllItems once and fills the
 * visible controls from it. Choosing in the first combo rebuilds the second combo and the list, so
 * the reference horizon cannot be picked twice. The caller reads the result through
 * GetSelectedHorizons and IsCancelled after the parent form closes.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraLayout;
using DevExpress.XtraLayout.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using static lorsaTra.SurfaceManagement;

namespace lorsaTra
{
    public partial class xctrleasyDGMAuswahlHorizonte : DevExpress.XtraEditors.XtraUserControl
    {
        #region Properties

        /// <summary>
        /// When true, the first combo box holds a separate reference horizon, returned ahead of the
        /// other picks.
        /// </summary>
        public bool SelectReferenceHorizon = false;
        /// <summary>
        /// Read only in the Load handler and the ItemCheck handler, so it must be set before the
        /// control loads. A value of 1 without a reference horizon shows a single combo box, and
        /// values above 2 allow more checks in the list.
        /// </summary>
        public int SelectHorizonteCount = 2; // Number of Horizons allowed to chose. 0 equals all horizons

        public bool IsCancelled = false; // true if the user has clicked the cancel button

        /// <summary>
        /// Filtered with List.Contains, so an entry is only excluded if it equals a horizon
        /// returned by GetHorizonList.
        /// </summary>
        public List<bridaVik.DataStructures.dgmHorizon> NotToDisplayList = new List<bridaVik.DataStructures.dgmHorizon>(); // List of Horizons which should not be displayed at all

        /// <summary>
        /// Filled once on load, so the same wrapper objects sit in every control and can be
        /// compared by reference.
        /// </summary>
        private List<bridaVik.DataStructures.dgmSelectionBase> AllItems = new List<bridaVik.DataStructures.dgmSelectionBase>(); // List with all Horizons which will be loaded into the exposed combobox and the listbox

        /// <summary>
        /// All three flags are reset to false on load and then set again from the mode.
        /// </summary>
        private bool IsFirstComboActive = true;
        private bool IsSecondComboActive = true;
        private bool IsListboxActive = true;

        #endregion Properties
        #region Constructor

        ///<summary> (Constructor) </summary>
        public xctrleasyDGMAuswahlHorizonte()
        {
            InitializeComponent();
            this.AutoSize = true;
            this.AutoSizeMode = AutoSizeMode.GrowAndShrink;
        }

        #endregion Constructor
        #region Methods

        /// <summary>
        /// Enforces the count limit in the list. When a check pushes CheckedItemsCount past
        /// SelectHorizonteCount, a message is shown and that item is unchecked again. A limit of 0
        /// skips the test, and unchecking is never blocked.
        /// </summary>
        private void checkedListBoxControlHorizonte_ItemCheck(object sender, DevExpress.XtraEditors.Controls.ItemCheckEventArgs e)
        {
            if (e.State == CheckState.Checked)
            {
                if (SelectHorizonteCount > 0)
                {
                    if (checkedListBoxControlHorizons.CheckedItemsCount > SelectHorizonteCount)
                    {
                        // Cancel since the horizon count would be maiximized
                        DialogResult result = MessageBox.Show("OwnControl::LangID0012 " + SelectHorizonteCount.ToString() + " ::OwnControl::LangID0까ECK", "OwnControl::LangID0005", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        checkedListBoxControlHorizons.Items[e.Index].CheckState = CheckState.Unchecked;
                    }
                }
            }
        }

        /// <summary>
        /// Mode table: with a reference horizon and a count of 2, two combo boxes are shown; with a
        /// reference horizon and any other count, one combo box plus the list. Without a reference
        /// horizon, a count of 1 shows one combo box and anything else shows the list.
        /// </summary>
        private void xctrleasyDGMAuswahlHorizonte_Load(object sender, EventArgs e)
        {
            this.setIcons();
            layoutControlMain.BeginUpdate();

            lc_comboBoxEditHorizonONE.Visibility = LayoutVisibility.Never;
            lc_comboBoxEditHorizonTWO.Visibility = LayoutVisibility.Never;
            lc_checkedListBoxControlHorizonte.AllowHide = true;
            // AllowHide is set so the list's layout item can be hidden here.
            lc_checkedListBoxControlHorizonte.Visibility = LayoutVisibility.Never;
            lc_but_select_all.Visibility = LayoutVisibility.Never;
            lc_but_unselect_all.Visibility = LayoutVisibility.Never;

            IsFirstComboActive = false;
            IsSecondComboActive = false;
            IsListboxActive = false;

            layoutControlMain.EndUpdate();

            // Re-lays out the parent form so it can resize to the controls that stay visible.
            this.ParentForm.PerformLayout();

            // Decide, which items should be displayed:
            if (SelectReferenceHorizon == true)
            {
                IsFirstComboActive = true;
                lc_comboBoxEditHorizonONE.Text = "OwnControl::LangID0418";
                
                if (SelectHorizonteCount == 2)
                {
                    lc_comboBoxEditHorizonTWO.Text = "OwnControl::LangID0420";
                    IsSecondComboActive = true;
                }
                else
                {
                    IsListboxActive = true;
                }
            }
            else
            {
                if (SelectHorizonteCount == 1)
                {
                    IsFirstComboActive = true;
                }
                else
                {
                    IsListboxActive = true;
                }
            }

            if (IsFirstComboActive == true)
            {
                lc_comboBoxEditHorizonONE.Visibility = LayoutVisibility.Always;
            }
            
            if (IsSecondComboActive == true)
            {
                emptySpaceItemTWO.Visibility = LayoutVisibility.Always;
                lc_comboBoxEditHorizonTWO.Visibility = LayoutVisibility.Always;
            }
            
            if (IsListboxActive == true)
            {
                // The caption uses a different text for an unlimited list than for one with a
                // fixed count.
                if (SelectHorizonteCount == 0)
                {
                    lc_checkedListBoxControlHorizonte.Text = "OwnControl::LangID0248";
                }
                else
                {
                    lc_checkedListBoxControlHorizonte.Text = "OwnControl::LangID0414" + SelectHorizonteCount.ToString() + "OwnControl::LangID0415";
                }
                lc_checkedListBoxControlHorizonte.Visibility = LayoutVisibility.Always;

                // Select-all and unselect-all buttons appear only when no small limit applies.
                // With the default count of 2 they stay hidden, so the user checks the two items
                // by hand.
                if (SelectHorizonteCount == 0 || SelectHorizonteCount > 2)
                {
                    lc_but_select_all.Visibility = LayoutVisibility.Always;
                    lc_but_unselect_all.Visibility = LayoutVisibility.Always;
                }

            }

            // Load all nesseccary Items
            this.LoadAllItems();
            // AllItems must be loaded before the controls are filled, since all three loaders read
            // from it.
            this.LoadFirstComboBox();
            this.LoadSecondComboBox();
            this.LoadListbox();
        }

        private void LoadAllItems()
        {

            this.AllItems.Clear();
            // Each horizon is wrapped in a new dgmSelectionBase, which is what the controls hold
            // and what GetSelectedHorizons returns.
            foreach (bridaVik.DataStructures.dgmHorizon item in bridaVik.dgmModuleInterface._Instance.GetHorizonList())
            {
                if (!NotToDisplayList.Contains(item))
                {
                    this.AllItems.Add(new bridaVik.DataStructures.dgmSelectionBase(item));
                }
            }
        }

        private void LoadFirstComboBox()
        {
            // The items are cleared even when the combo is inactive, so a hidden combo stays
            // empty.
            comboBoxEditHorizonONE.Properties.Items.Clear();
            if (IsFirstComboActive == false) return;

            foreach (bridaVik.DataStructures.dgmSelectionBase item in this.AllItems)
            {
                int index = comboBoxEditHorizonONE.Properties.Items.Add(item);
            }
        }

        private void LoadSecondComboBox()
        {
            comboBoxEditHorizonTWO.Properties.Items.Clear();
            // The == compares object references. A second choice that matches the first is
            // cleared, because the first combo's item is left out of the second combo's list.
            if (comboBoxEditHorizonTWO.EditValue != null && comboBoxEditHorizonTWO.EditValue == comboBoxEditHorizonONE.EditValue)
            {
                comboBoxEditHorizonTWO.EditValue = null;
            }
            if (IsSecondComboActive == false) return;

            foreach (bridaVik.DataStructures.dgmSelectionBase item in this.AllItems)
            {
                // Skips the wrapper chosen in the first combo, matched by reference.
                if (comboBoxEditHorizonONE.EditValue != (object)item)
                {
                    int index = comboBoxEditHorizonTWO.Properties.Items.Add(item);
                }
            }
        }

        private void LoadListbox()
        {
            // Rebuilding the list drops all of its current checks, so changing the first combo
            // resets what the user has checked.
            checkedListBoxControlHorizons.Items.Clear();
            if (IsListboxActive == false) return;

            foreach (bridaVik.DataStructures.dgmSelectionBase item in this.AllItems)
            {
                if (comboBoxEditHorizonONE.EditValue != (object)item)
                {
                    checkedListBoxControlHorizons.Items.Add(item);
                }
            }
        }

        /// <summary>
        /// The result is ordered: first combo, then second combo, then checked list items. It is
        /// empty when nothing has been chosen.
        /// </summary>
        public List<bridaVik.DataStructures.dgmSelectionBase> GetSelectedHorizons()
        {
            List<bridaVik.DataStructures.dgmSelectionBase> lstHorizons = new List<bridaVik.DataStructures.dgmSelectionBase>();
            if (comboBoxEditHorizonONE.EditValue != null)
            {
                lstHorizons.Add((bridaVik.DataStructures.dgmSelectionBase)comboBoxEditHorizonONE.EditValue);
            }
            if (comboBoxEditHorizonTWO.EditValue != null)
            {
                lstHorizons.Add((bridaVik.DataStructures.dgmSelectionBase)comboBoxEditHorizonTWO.EditValue);
            }
            // Get checked Items
            foreach (CheckedListBoxItem item in checkedListBoxControlHorizons.CheckedItems)
            {
                lstHorizons.Add((bridaVik.DataStructures.dgmSelectionBase)item.Value);
            }

            return lstHorizons;
        }

        private void setIcons()
        {
            this.but_Select.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage( "SolviNo.BasicRenderSurface.bSetze_aktiv.png", true, 24, 24);
            this.but_Cancel.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage( "SolviNo.BasicRenderSurface.bClose.png", true, 24, 24);
        }

        private void but_Cancel_Click(object sender, EventArgs e)
        {
            IsCancelled = true;
            // Clearing the list removes the checked items from the result, but combo values stay
            // set, so callers need IsCancelled to tell a cancel apart from a selection.
            checkedListBoxControlHorizons.Items.Clear();
            Functions.CloseParentForm(this, true);
        }

        private void but_Auswaehlen_Click(object sender, EventArgs e)
        {
            // The list is kept here so that GetSelectedHorizons can still read the checks after
            // the form closes.
            Functions.CloseParentForm(this, false);
        }

        /// <summary>
        /// The second combo and the list both leave out the first combo's value, so both are
        /// rebuilt when it changes.
        /// </summary>
        private void comboBoxEditHorizonONE_SelectedValueChanged(object sender, EventArgs e)
        {
            this.LoadSecondComboBox();
            this.LoadListbox();
        }

        private void comboBoxEditHorizonTWO_SelectedValueChanged(object sender, EventArgs e)
        {
            this.LoadListbox();
        }

        private void but_select_all_Click(object sender, EventArgs e)
        {
            checkedListBoxControlHorizons.CheckAll();
        }

        private void but_unselect_all_Click(object sender, EventArgs e)
        {
            checkedListBoxControlHorizons.UnCheckAll();
        }

        #endregion Methods
    }
}
