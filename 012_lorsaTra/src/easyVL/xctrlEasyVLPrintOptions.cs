/*
 * Lets the user pick print flags, a print date, quantity filters and a calculation flag, and hands
 * them over as a brisaVia.PrintOptions object. The Options property copies a PrintOptions object
 * into the editors on set and copies the editors back into it on every get. Filter turns four
 * check boxes into quantityFilter flags. The check-box handlers keep "all" exclusive of the
 * specific filters and enable each filter's combo box only while its box is checked. Load fills
 * the combo boxes from shared instance lists. The OK handler clears isCanceled before closing, so
 * the caller can tell the two buttons apart.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using brisaVia;
using dradaLin;
using sytaTec;
using static sytaTec.Kostentraeger;

namespace lorsaTra.easyVL
{
    public partial class xctrlEasyVLPrintOptions : garvotorControlBase
    {
        /// <summary>
        /// Backing object for Options; the getter creates it when null.
        /// </summary>
        private brisaVia.PrintOptions options;
        /// <summary>
        /// Starts true, so any close except through OK reads as canceled.
        /// </summary>
        public bool isCanceled = true;
        public xctrlEasyVLPrintOptions() : base()
        {
            InitializeComponent();
            // The field has no initializer, so this runs on construction; going through the setter
            // overwrites the designer's initial check states with the values of the new
            // PrintOptions.
            if(options == null)
            Options = new brisaVia.PrintOptions();
            // Stores the height that ResetToOriginalHeight restores at the start of SetVisibility.
            SetOriginalHeight(Height);
            SetIcons();
        }
        
        /// <summary>
        /// Each read writes the current editor state into the same stored instance and returns it,
        /// so an earlier returned reference changes on the next read.
        /// </summary>
        public brisaVia.PrintOptions Options
        {
            get 
            {
                if (options == null)
                {
                    options = new brisaVia.PrintOptions();
                }

                // A direct cast, unlike the as casts below, throws when the selected item is not a
                // buildingPeriod.
                options.Period = (buildingPeriod)comboBoxEditPeriod.SelectedItem;
                // Branch comes from the combo box text, not its selected item.
                options.Branch = comboBoxEditBranch.Text;
                Traeger cb = comboBoxEditCostBearer.SelectedItem as Traeger;
                // With no cost bearer selected, the object keeps its previous CostBearer instead
                // of clearing it; Location below behaves the same way.
                if(cb != null)
                {
                    options.CostBearer = cb;
                }
                 Garvotor_Location loc = comboBoxEditLocation.SelectedItem as Garvotor_Location;
                if (loc != null)
                {
                    options.Location = loc;
                }
                // Read from the filter check boxes; the combo boxes only supply the values.
                options.Filter = Filter;
                options.isPart = checkEditParts.Checked;
                options.isQuantity = checkEditQuantitys.Checked;
                options.isMeasurement = checkEditMeasurement.Checked;
                options.createAllwaysVolumes = checkEditCreateAllwaysModels.Checked;
                options.printDate = dateEditPrintdate.DateTime;
                return options;
            }
            set 
            {
                // A null value leaves the editors untouched but still clears the stored object, so
                // the next get builds a fresh one.
                if(value != null)
                {
                    comboBoxEditPeriod.SelectedItem = value.Period;
                    comboBoxEditBranch.SelectedItem = value.Branch;
                    comboBoxEditCostBearer.SelectedItem = value.CostBearer;
                    comboBoxEditLocation.SelectedItem = value.Location;
                    // The Filter setter only switches boxes on, so boxes that are already checked
                    // stay checked.
                    Filter = value.Filter;
                    checkEditParts.Checked = value.isPart;
                    checkEditQuantitys.Checked = value.isQuantity;
                    checkEditMeasurement.Checked = value.isMeasurement;
                    checkEditCreateAllwaysModels.Checked = value.createAllwaysVolumes;
                    dateEditPrintdate.DateTime = value.printDate;
                }
                options = value;
            }
        }

        /// <summary>
        /// Example: Period and Location checked gives period | location; no specific box checked
        /// gives all. checkEditAll itself is never read here.
        /// </summary>
        public quantityFilter Filter
        {
            get 
            {
                quantityFilter t = quantityFilter.none;
                if(checkEditPeriod.Checked)
                {
                    t |= quantityFilter.period;
                }
                if(checkEditBranch.Checked)
                {
                    t |= quantityFilter.branch;
                }
                if(checkEditCostBearer.Checked)
                {
                    t |= quantityFilter.costBearer;
                }
                if (checkEditLocation.Checked)
                {
                    t |= quantityFilter.location;
                }
                if (t.Equals(quantityFilter.none))
                {
                    return quantityFilter.all;
                }
                else
                {
                    return t;
                }
            }
            set 
            {
                // The all flag wins: checking All makes its handler clear the four specific boxes,
                // and any other flags in value are ignored.
                if (value.HasFlag(quantityFilter.all))
                {
                    checkEditAll.Checked = true;
                    return;
                }

                if (value.HasFlag(quantityFilter.period))
                {
                    checkEditPeriod.Checked = true;
                }
                if (value.HasFlag(quantityFilter.branch))
                {
                    checkEditBranch.Checked = true;
                }
                if (value.HasFlag(quantityFilter.costBearer))
                {
                    checkEditCostBearer.Checked = true;
                }
                if (value.HasFlag(quantityFilter.location))
                {
                    checkEditLocation.Checked = true;
                }
            
            }
        }

        /// <summary>
        /// Loads 24x24 images for the OK and Cancel buttons from the shared image manager by key.
        /// </summary>
        private void SetIcons()
        {
            simpleButtonOK.ImageOptions.Image = (System.Drawing.Image)garvotor_Imagemanagement.Management._Instance.GetImage("FF_light_16x16_18803", true, 24, 24);
            simpleButtonCancel.ImageOptions.Image = (System.Drawing.Image)garvotor_Imagemanagement.Management._Instance.GetImage("FF_light_16x16_52790", true, 24, 24);
        }

        /// <summary>
        /// Restores the height first so each call starts from the full layout. Each filter's check
        /// box and combo box are shown or hidden as a pair.
        /// </summary>
        public void SetVisibility(PrintVisibilityOptions visibility)
        {
            ResetToOriginalHeight();
            this.SetVisibility(lcg_Print, visibility.ShowPrintOptions);
            this.SetVisibility(lcg_Filter, visibility.ShowFilterOptions);
            this.SetVisibility((new List<(DevExpress.XtraLayout.BaseLayoutItem, bool)>() { (lci_checkEditPeriod, visibility.ShowPeriodFilter), (lci_comboBoxEditPeriod, visibility.ShowPeriodFilter) }), 0);
            this.SetVisibility((new List<(DevExpress.XtraLayout.BaseLayoutItem, bool)>() { (lci_checkEditBranch, visibility.ShowBranchFilter), (lci_comboBoxEditBranch, visibility.ShowBranchFilter) }), 0);
            this.SetVisibility((new List<(DevExpress.XtraLayout.BaseLayoutItem, bool)>() { (lci_checkEditCostBearer, visibility.ShowCostBearerFilter), (lci_comboBoxEditCostBearer, visibility.ShowCostBearerFilter) }), 0);
            this.SetVisibility((new List<(DevExpress.XtraLayout.BaseLayoutItem, bool)>() { (lci_checkEditLocation, visibility.ShowLocationFilter), (lci_comboBoxEditLocation, visibility.ShowLocationFilter) }), 0);
            this.SetVisibility(lcg_Calc, visibility.ShowCalcOptions);

            this.SetVisibility((new List<(DevExpress.XtraLayout.BaseLayoutItem, bool)>() { (lci_simpleButtonOK, visibility.ShowOK), (lci_simpleButtonCancel, visibility.ShowCancel) }), 0);

        }

        /// <summary>
        /// Items are appended to the combo boxes here, after the constructor has already run the
        /// Options setter. Any combo box still without a selection then gets its first entry.
        /// </summary>
        private void xctrlEasyVLPrintOptions_Load(object sender, EventArgs e)
        {
            comboBoxEditPeriod.Properties.Items.AddRange(buildingPeriodContainer._Instance.PeriodList);
            comboBoxEditBranch.Properties.Items.AddRange(SupplyPipes._Instance.GetBranchList());
            comboBoxEditCostBearer.Properties.Items.AddRange(sytaTec.Kostentraeger._Instance._KostentraegerBasis);
            comboBoxEditLocation.Properties.Items.AddRange(sytaTec.Garvotor_Locations.Instance.LocationList);
            if(comboBoxEditPeriod.SelectedItem == null)
            {
                comboBoxEditPeriod.SelectedIndex = 0;
            }

            if(comboBoxEditBranch.SelectedItem == null)
            {
                comboBoxEditBranch.SelectedIndex = 0;
            }
            if(comboBoxEditCostBearer.SelectedItem == null)
            {
                comboBoxEditCostBearer.SelectedIndex = 0;
            }
            if(comboBoxEditLocation.SelectedItem == null)
            {
                comboBoxEditLocation.SelectedIndex = 0;
            }
        }
        private void disableFilter()
        {
            
            comboBoxEditPeriod.Enabled = false;
            comboBoxEditBranch.Enabled = false;
            comboBoxEditCostBearer.Enabled = false;
            comboBoxEditLocation.Enabled = false;
        }

        /// <summary>
        /// Checking All clears the four specific boxes, and their handlers disable the combo boxes.
        /// Unchecking All while nothing else is checked checks it again, so at least one of the
        /// five boxes stays checked.
        /// </summary>
        private void checkEditAll_CheckedChanged(object sender, EventArgs e)
        {
            if(checkEditAll.Checked == true)
            {
                checkEditPeriod.Checked = false;
                checkEditBranch.Checked = false;
                checkEditCostBearer.Checked = false;
                checkEditLocation.Checked = false;
                return;
            }

            if(IsNothingChecked())
            {
                checkEditAll.Checked = true;
                return;
            }
        }

        /// <summary>
        /// Checking Period unchecks All. All's handler then finds Period checked and does nothing.
        /// If Period was the last box checked, unchecking it checks All again. The combo box
        /// follows the box's state. The Branch, CostBearer and Location handlers below repeat this
        /// pattern.
        /// </summary>
        private void checkEditPeriod_CheckedChanged(object sender, EventArgs e)
        {
            if(checkEditPeriod.Checked == true)
            {
                checkEditAll.Checked = false;
            }

            if (IsNothingChecked())
            {
                checkEditAll.Checked = true;
            }
            comboBoxEditPeriod.Enabled = checkEditPeriod.Checked;
        }
        private void checkEditBranch_CheckedChanged(object sender, EventArgs e)
        {
            if (checkEditBranch.Checked == true)
            {
                checkEditAll.Checked = false;
            }

            if (IsNothingChecked())
            {
                checkEditAll.Checked = true;
            }
            comboBoxEditBranch.Enabled = checkEditBranch.Checked;
        }
        private void checkEditCostBearer_CheckedChanged(object sender, EventArgs e)
        {
            if (checkEditCostBearer.Checked == true)
            {
                checkEditAll.Checked = false;
            }

            if (IsNothingChecked())
            {
                checkEditAll.Checked = true;
            }
            comboBoxEditCostBearer.Enabled = checkEditCostBearer.Checked;
        }
        private void checkEditLocation_CheckedChanged(object sender, EventArgs e)
        {
            if (checkEditLocation.Checked == true)
            {
                checkEditAll.Checked = false;
            }

            if (IsNothingChecked())
            {
                checkEditAll.Checked = true;
            }
            comboBoxEditLocation.Enabled = checkEditLocation.Checked;
        }

        /// <summary>
        /// True only when all five filter boxes, All included, are unchecked.
        /// </summary>
        private bool IsNothingChecked()
        {
            if (!checkEditAll.Checked &&
                !checkEditPeriod.Checked &&
                !checkEditBranch.Checked &&
                !checkEditCostBearer.Checked &&
                !checkEditLocation.Checked)
            {
                return true;
            }
            return false;
        }

        private void simpleButtonOK_Click(object sender, EventArgs e)
        {
            // Set before closing so the caller sees the confirmation once the form has closed.
            isCanceled = false;
            garvotorForm.CloseForm(this);
        }

        private void simpleButtonCancel_Click(object sender, EventArgs e)
        {
            // Leaves isCanceled at its current value, true unless OK was pressed earlier.
            garvotorForm.CloseForm(this);

        }
    }
}
