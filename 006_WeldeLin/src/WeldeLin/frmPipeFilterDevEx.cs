/*
 * Lets the user choose which pipes, manholes and connectors go into clsNavigationToolPipe's
 * filter. The choice is made by hand or by selecting objects from a criterion (cost bearer and/or
 * date), the finalized state or the current AZ value. Load fills three checked lists from
 * WeldeLin.Get() and restores the stored mode; the four mode check edits share one radio group and
 * drive EnableCtrls, which shows or hides layout items and locks the lists. Selection helpers
 * change list check states, and some also write the filter as they go. Closing writes all three
 * lists into the filter, asks for confirmation where the result is empty or partial and may
 * cancel, then derives printPeriod from the checked finalized objects. State is shared through the
 * WeldeLin.Get() fields ObjectFilterType, SelectedKTID, isQT_FilterKT, isQT_FilterDate and
 * printPeriod, plus the guards isLoaded and filterAll.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using garvotor_Imagemanagement;
using sytaTec;
using gardeZo;
using fenreNo;

namespace WeldeLin
{
	/// <summary>
	/// Keeps no object selection of its own: the selection lives in the list check states until
	/// FormClosing or one of the selection helpers copies it into clsNavigationToolPipe.
	/// </summary>
	public class frmPipeFilterDevEx : XtraForm
	{
		/// <summary>
		/// Counts checked items passed to the filter by SetPipesFilter and setManholesFilter, but
		/// not by setConnectorsFilter. Callers reset it to 0 before a pass, and
		/// setPipeWithManholeFilter turns it into its return value.
		/// </summary>
		private int counterSelected;

		/// <summary>
		/// Set in Load when the cost-unit combo holds at least two items; in criterion mode it
		/// decides whether the cost-bearer combo is shown.
		/// </summary>
		private bool hasCostUnits;

		/// <summary>
		/// Set in Load when WeldeLin.Get().hasAnyFinalDates() is true; in criterion mode it decides
		/// whether the date check box is shown.
		/// </summary>
		private bool hasFinalDates;

		/// <summary>
		/// True when either of the two flags above is set; it enables the criterion check edit and
		/// shows the filter button in criterion mode.
		/// </summary>
		private bool hasAnyCrit;

		/// <summary>
		/// Stays false during Load, so the guarded handlers (criterion mode, date pickers, both
		/// combos) ignore the programmatic changes made there.
		/// </summary>
		private bool isLoaded;

		/// <summary>
		/// While false, checkBoxAll's handler does not push its state onto the pipe list;
		/// setByDateAndKT lowers it only around its own checkBoxAll change.
		/// </summary>
		private bool filterAll = true;
		private System.ComponentModel.IContainer components;

		private DevExpress.XtraLayout.LayoutControl layoutControl1;

		private DevExpress.XtraLayout.LayoutControlGroup Root;

		private CheckEdit checkEditFinal;

		private CheckEdit checkEditAZ;

		private CheckEdit checkEditCriterium;

		private CheckEdit checkEditManuell;

		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;

		private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;

		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;

		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;

		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;

		private DateEdit datePickerEnd;

		private DateEdit datePickerStart;

		private DevExpress.XtraLayout.LayoutControlItem layoutControlItemStartDatum;

		private DevExpress.XtraLayout.LayoutControlItem layoutControlItemEndDatum;

		private ComboBoxEdit comboBoxAZ;

		private ComboBoxEdit comboBoxCostUnits;

		private DevExpress.XtraLayout.LayoutControlItem layoutControlItemKostenträger;

		private DevExpress.XtraLayout.LayoutControlItem layoutControlItemAZ;

		private CheckedListBoxControl checkedListBoxConnectors;

		private CheckedListBoxControl checkedListBoxManhole;

		private CheckedListBoxControl checkedListBoxPipes;

		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem9;

		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem10;

		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem11;

		private SimpleButton buttonSetFilter;

		private SimpleButton buttonClose;

		private SimpleButton buttonSetDepending;

		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem12;

		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem13;

		private DevExpress.XtraLayout.LayoutControlItem layoutControlItemButtonFilter;

		private CheckEdit checkBoxDate;

		private DevExpress.XtraLayout.LayoutControlItem layoutControlItemDatum;

		private CheckEdit checkBoxOnlyWithoutAZ;

		private CheckEdit cBsyncConn;

		private CheckEdit checkBoxAll;

		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem16;

		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem17;

		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem18;

		private CheckEdit checkAllConnectors;

		private CheckEdit checkAllManholes;

		private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;

		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;

		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;

		private SimpleButton butResetFilter;

		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;

		public frmPipeFilterDevEx()
		{
			// InitializeComponent must run first because setIcons assigns images to buttons it
			// creates.
			InitializeComponent();
			setIcons();
		}

		public void setIcons()
		{
			// The image is wrapped in a Bitmap so GetHicon can supply a handle for the form icon.
			var ic = new System.Drawing.Bitmap(Management._Instance.GetImage(frmIDs.frmNavigationToolsPipe, true, 24, 24));
			this.Icon
				= System.Drawing.Icon.FromHandle(ic.GetHicon());

			this.buttonSetFilter.ImageOptions.Image    = Management._Instance.GetImage(frmIDs.frmNavigationToolsPipe, true, 24, 24);
			this.butResetFilter.ImageOptions.Image    = Management._Instance.GetImage("icoRefresh", true, 24, 24);
			this.buttonSetDepending.ImageOptions.Image = Management._Instance.GetImage("icoChart", true, 24, 24);
			this.buttonClose.ImageOptions.Image        = Management._Instance.GetImage("icoArrowTurnLeft", true, 24, 24);
		}

		/// <summary>
		/// Both properties only read through to the WeldeLin singleton; the code writes the flags
		/// there directly.
		/// </summary>
		public bool hasDateFilter => WeldeLin.Get().isQT_FilterDate;

		public bool hasKTFilter => WeldeLin.Get().isQT_FilterKT;

		/// <summary>
		/// Maps the stored ObjectFilterType onto one of the four mode check edits. Because they
		/// share RadioGroupIndex 0, checking one unchecks the others and raises their
		/// CheckedChanged handlers, which call EnableCtrls and may rewrite ObjectFilterType. The
		/// value all matches no branch, so the current check, checkEditManuell by designer default,
		/// stays as it is.
		/// </summary>
		private void SetAllCheckStates()
		{
			if (WeldeLin.Get().ObjectFilterType == ObjectFilterTypes.manuell)
			{
				checkEditManuell.Checked = true;
			}
			else if (WeldeLin.Get().ObjectFilterType == ObjectFilterTypes.ctriterium)
			{
				checkEditCriterium.Checked = true;
			}
			else if (WeldeLin.Get().ObjectFilterType == ObjectFilterTypes.finalized)
			{
				checkEditFinal.Checked = true;
			}
			else if (WeldeLin.Get().ObjectFilterType == ObjectFilterTypes.az)
			{
				checkEditAZ.Checked = true;
			}
			// Setting checkBoxDate raises its handler, which shows or hides the date pickers and
			// writes the value back to isQT_FilterDate.
			checkBoxDate.Checked = WeldeLin.Get().isQT_FilterDate;
		}

		/// <summary>
		/// Fills the combos and lists from the shared WeldeLin state and restores the saved mode.
		/// isLoaded stays false until the end, so handlers guarded by it ignore the changes made
		/// here.
		/// </summary>
		private void frmPipeFilter_Load(object sender, EventArgs e)
		{
			// The items are added while isLoaded is false, so the combo's handler does not touch
			// SelectedKTID. With zero or one item the combo is disabled and cost-unit selection
			// counts as unavailable.
			comboBoxCostUnits.Properties.Items.AddRange(sytaTec.Kostentraeger._Instance._KostentraegerBasisDisplay);
			if (comboBoxCostUnits.Properties.Items.Count < 2)
			{
				comboBoxCostUnits.Enabled = false;
			}
			else
			{
				hasAnyCrit = true;
				hasCostUnits = true;
			}
			comboBoxAZ.Properties.Items.AddRange(GARVOTOR_Abrechnungszeitraume._Instance._AZList);
			if (WeldeLin.Get().hasAnyFinalDates())
			{
				hasAnyCrit = true;
				hasFinalDates = true;
			}
			checkEditCriterium.Enabled = hasAnyCrit;
			checkedListBoxPipes.DisplayMember = "HRName";
			checkedListBoxManhole.DisplayMember = "HRName";
			checkedListBoxConnectors.DisplayMember = "HRName";
			bool setCheck = false;
			int iItem = 0;
			int count = 0;
			int actual = 0;
			// Only objects whose IsExisting is false are listed. count tallies listed pipes and
			// actual tallies those already in the filter. When they match, checkBoxAll is ticked,
			// and that includes the case of no listed pipes, where 0 equals 0.
			foreach (GarvotorHaltung value in WeldeLin.Get().dictPipes.Values)
			{
				if (!value.IsExisting)
				{
					count++;
					setCheck = clsNavigationToolPipe.isPipeFiltered(value);
					if (setCheck)
					{
						actual++;
					}
					iItem = checkedListBoxPipes.Items.Add(value);
					checkedListBoxPipes.SetItemChecked(iItem, setCheck);
				}
			}
			if (actual == count)
			{
				checkBoxAll.Checked = true;
			}
			// The manhole list starts from clsNavigationToolPipe.FilterListManhole, not from every
			// manhole in WeldeLin.
			FillManholeList(isAll: false);
			foreach (GarvotorHausanschluss value2 in WeldeLin.Get().dictConnectors.Values)
			{
				if (!value2.IsExisting)
				{
					int n= checkedListBoxConnectors.Items.Add(value2, clsNavigationToolPipe.isConnFiltered(value2));
				}
			}
			// With no stored cost bearer, the stored mode is restored. Otherwise the form is
			// locked to criterion mode for that cost bearer: both criterion and manual check edits
			// and the combo are disabled, and selByCostUnit checks the matching objects and writes
			// each list to the filter. ObjectFilterType and EnableCtrls are set explicitly because
			// the criterion handler ignores the change while isLoaded is false.
			if (WeldeLin.Get().SelectedKTID == Guid.Empty)
			{
				ResetFilter();
			}
			else
			{
				checkEditCriterium.Checked = true;
				WeldeLin.Get().ObjectFilterType = ObjectFilterTypes.ctriterium;
				checkEditCriterium.Enabled = false;
				checkEditManuell.Enabled = false;
				EnableCtrls(resetCostUnit: false);
				Kostentraeger.Basis basis = Kostentraeger._Instance.FindBasis(WeldeLin.Get().SelectedKTID);
				comboBoxCostUnits.SelectedItem = basis;
				comboBoxCostUnits.Enabled = false;
				selByCostUnit();
			}
			// Ticking these boxes raises their unguarded handlers, which check every item in the
			// matching list.
			if (clsNavigationToolPipe.AllManholesChecked())
			{
				checkAllManholes.Checked = true;
			}
			if (clsNavigationToolPipe.AllPipesChecked())
			{
				checkBoxAll.Checked = true;
			}
			if (clsNavigationToolPipe.AllConnectorsChecked())
			{
				checkAllConnectors.Checked = true;
			}
			isLoaded = true;
		}

		/// <summary>
		/// Serves both Load and the reset button. It re-applies the stored mode and rebuilds the
		/// layout without clearing SelectedKTID.
		/// </summary>
		private void ResetFilter()
		{
			SetAllCheckStates();
			EnableCtrls(resetCostUnit: false);
		}

		/// <summary>
		/// Rebuilds the manhole list from scratch. isAll picks WeldeLin.Get().manHoles or
		/// clsNavigationToolPipe.FilterListManhole as source, and each item's check comes from
		/// isManholeFiltered by its Nummer.
		/// </summary>
		private void FillManholeList(bool isAll)
		{
			checkedListBoxManhole.Items.Clear();
			if (isAll)
			{
				foreach (GarvotorSchacht manHole in WeldeLin.Get().manHoles)
				{
					int n= checkedListBoxManhole.Items.Add(manHole, clsNavigationToolPipe.isManholeFiltered(manHole.Nummer));
				}
			}
			else
			{
				foreach (GarvotorSchacht filterListManhole in clsNavigationToolPipe.FilterListManhole)
				{
					checkedListBoxManhole.Items.Add(filterListManhole, clsNavigationToolPipe.isManholeFiltered(filterListManhole.Nummer));
				}
			}
		}

		/// <summary>
		/// Resynchronises existing manhole checks with the filter in both directions, without
		/// rebuilding the list.
		/// </summary>
		private void setManholeDataChecked()
		{
			for (int i = 0; i < checkedListBoxManhole.Items.Count; i++)
			{
				checkedListBoxManhole.SetItemChecked(i, clsNavigationToolPipe.isManholeFiltered(((GarvotorSchacht)checkedListBoxManhole.Items[i].Value).Nummer));
			}
		}

		/// <summary>
		/// Same as above for connectors; setDependingFilters uses it so the list shows the
		/// connector filter as it stands afterwards.
		/// </summary>
		private void setConnectorDataChecked()
		{
			for (int i = 0; i < checkedListBoxConnectors.Items.Count; i++)
			{
				checkedListBoxConnectors.SetItemChecked(i, clsNavigationToolPipe.isConnFiltered((GarvotorHausanschluss)checkedListBoxConnectors.Items[i].Value));
			}
		}

		/// <summary>
		/// Writes the pipe checks into the filter, then rebuilds the manhole list from
		/// FilterListManhole as it stands after that write. This pass only sets checks to true. It
		/// returns whether at least one pipe was checked: three checked pipes give counterSelected
		/// 3 and true, none gives false.
		/// </summary>
		private bool setPipeWithManholeFilter()
		{
			counterSelected = 0;
			SetPipesFilter();
			FillManholeList(isAll: false);
			for (int i = 0; i < checkedListBoxManhole.Items.Count; i++)
			{
				if (clsNavigationToolPipe.isManholeFiltered(((GarvotorSchacht)checkedListBoxManhole.Items[i].Value).Nummer))
				{
					checkedListBoxManhole.SetItemChecked(i, value: true);
				}
			}
			if (counterSelected == 0)
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// Checks the modes in the order finalized, az, criterion, manual; with none checked the
		/// result is all. The shared radio group normally leaves at most one checked.
		/// </summary>
		private ObjectFilterTypes GetFilterType()
		{
			ObjectFilterTypes result = ObjectFilterTypes.all;
			if (checkEditFinal.Checked)
			{
				result = ObjectFilterTypes.finalized;
			}
			else if (checkEditAZ.Checked)
			{
				result = ObjectFilterTypes.az;
			}
			else if (checkEditCriterium.Checked)
			{
				result = ObjectFilterTypes.ctriterium;
			}
			else if (checkEditManuell.Checked)
			{
				result = ObjectFilterTypes.manuell;
			}
			return result;
		}

		/// <summary>
		/// RefreshPipeFilter runs once before the loop with the sync flag, then each checked pipe
		/// is added with the same flag and the current mode. counterSelected grows by one per pipe,
		/// so the caller must reset it first.
		/// </summary>
		private void SetPipesFilter()
		{
			clsNavigationToolPipe.RefreshPipeFilter(cBsyncConn.Checked);
			ObjectFilterTypes type = GetFilterType();
			for (int i = 0; i < checkedListBoxPipes.Items.Count; i++)
			{
				if (checkedListBoxPipes.GetItemChecked(i))
				{
					clsNavigationToolPipe.AddPipeToFilter((GarvotorHaltung)checkedListBoxPipes.Items[i].Value, cBsyncConn.Checked, type);
					counterSelected++;
				}
			}
		}

		/// <summary>
		/// Clears the manhole filter and re-adds each checked manhole; unchecked manholes end up
		/// outside the filter.
		/// </summary>
		private void setManholesFilter()
		{
			clsNavigationToolPipe.ClearManholeFilter();
			for (int i = 0; i < checkedListBoxManhole.Items.Count; i++)
			{
				if (checkedListBoxManhole.GetItemChecked(i))
				{
					clsNavigationToolPipe.addManholeToFilterDictonary((GarvotorSchacht)checkedListBoxManhole.Items[i].Value);
					counterSelected++;
				}
			}
		}

		/// <summary>
		/// Clears the connector filter and re-adds each checked connector. Unlike the other two
		/// writers it leaves counterSelected alone.
		/// </summary>
		private void setConnectorsFilter()
		{
			clsNavigationToolPipe.ClearConnFilter();
			for (int i = 0; i < checkedListBoxConnectors.Items.Count; i++)
			{
				if (checkedListBoxConnectors.GetItemChecked(i))
				{
					clsNavigationToolPipe.addConnToFilter((GarvotorHausanschluss)checkedListBoxConnectors.Items[i].Value);
				}
			}
		}

		/// <summary>
		/// With resetCostUnit, SelectedKTID is cleared and the combo moves to index 0. If the index
		/// changes after load, the combo handler then writes that entry's _IDSelected back into
		/// SelectedKTID. printPeriod is reset to MinValue on both ends for every mode change, and
		/// if no mode is checked nothing else changes.
		/// </summary>
		private void EnableCtrls(bool resetCostUnit)
		{
			if (resetCostUnit)
			{
				WeldeLin.Get().SelectedKTID = Guid.Empty;
				comboBoxCostUnits.SelectedIndex = 0;
			}
			WeldeLin.Get().printPeriod = new buildingPeriodSewer(DateTime.MinValue, DateTime.MinValue);
			if (checkEditManuell.Checked)
			{
				// Manual mode: the lists become editable, every criterion, date, AZ and
				// filter-button item is hidden, and connector sync is enabled and switched on.
				setListBoxesEnabled(isActive: true);
				layoutControlItemKostenträger.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
				layoutControlItemButtonFilter.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
				layoutControlItemStartDatum.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
				layoutControlItemEndDatum.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
				layoutControlItemDatum.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
				layoutControlItemAZ.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
				setSyncChecker(isActive: true);
			}
			else if (checkEditCriterium.Checked)
			{
				// Criterion mode clears every check and locks the lists before the user picks
				// criteria, so SetFilter starts from an empty selection.
				CheckAllItems(isEnabled: false);
				setListBoxesEnabled(isActive: false);
				if (hasCostUnits)
				{
					layoutControlItemKostenträger.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
				}
				else
				{
					layoutControlItemKostenträger.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
				}
				if (hasAnyCrit)
				{
					layoutControlItemButtonFilter.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
				}
				else
				{
					layoutControlItemButtonFilter.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
				}
				// The date pickers stay hidden in both branches until checkBoxDate is ticked.
				// Unchecking it here also clears isQT_FilterDate through its handler.
				if (hasFinalDates)
				{
					layoutControlItemStartDatum.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
					layoutControlItemEndDatum.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
					layoutControlItemDatum.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
					checkBoxDate.Checked = false;
				}
				else
				{
					layoutControlItemStartDatum.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
					layoutControlItemEndDatum.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
					layoutControlItemDatum.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
					checkBoxDate.Checked = false;
				}
				layoutControlItemAZ.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
				setSyncChecker(isActive: false);
			}
			else if (checkEditFinal.Checked)
			{
				// Finalized and AZ modes differ only in the AZ combo's visibility; both show the
				// filter button and lock everything through setOtherStatus.
				layoutControlItemKostenträger.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
				layoutControlItemButtonFilter.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
				layoutControlItemStartDatum.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
				layoutControlItemEndDatum.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
				layoutControlItemDatum.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
				layoutControlItemAZ.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
				setOtherStatus();
			}
			else if (checkEditAZ.Checked)
			{
				layoutControlItemKostenträger.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
				layoutControlItemButtonFilter.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
				layoutControlItemStartDatum.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
				layoutControlItemEndDatum.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
				layoutControlItemDatum.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
				layoutControlItemAZ.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
				setOtherStatus();
			}
		}

		/// <summary>
		/// Unchecks every list item, locks the lists and disables the cost-bearer combo, the date
		/// pickers and connector sync. The selection helpers later set checks on these read-only
		/// lists from code.
		/// </summary>
		private void setOtherStatus()
		{
			CheckAllItems(isEnabled: false);
			setListBoxesEnabled(isActive: false);
			comboBoxCostUnits.Enabled = false;
			datePickerStart.Enabled = false;
			datePickerEnd.Enabled = false;
			setSyncChecker(isActive: false);
		}

		private void setListBoxesEnabled(bool isActive)
		{
			checkedListBoxPipes.ReadOnly = !isActive;
			checkedListBoxManhole.ReadOnly = !isActive;
			checkedListBoxConnectors.ReadOnly = !isActive;
		}

		/// <summary>
		/// Enabled and checked move together, so leaving manual mode also turns sync off, and
		/// SetPipesFilter then passes false.
		/// </summary>
		private void setSyncChecker(bool isActive)
		{
			cBsyncConn.Enabled = isActive;
			cBsyncConn.Checked = isActive;
		}

		private void frmPipeFilter_FormClosing(object sender, FormClosingEventArgs e)
		{
			// The three lists are written in the order pipes, manholes, connectors. The pipe write
			// calls RefreshPipeFilter before the later checks on filter contents.
			counterSelected = 0;
			SetPipesFilter();
			setManholesFilter();
			setConnectorsFilter();
			if (!clsNavigationToolPipe.HasExportData())
			{
				// The Yes and No buttons are relabelled through a DynamicLocalizer. No cancels the
				// close and keeps the dialog open; Yes checks every list item and sets
				// ObjectFilterType to all.
				DialogResult dialogResult = garvotorMessageBox.ShowMessage("Es sind keine Haltungen für die Navigation ausgewählt,"
				                                                      + Environment.NewLine + Environment.NewLine
				                                                      + "sollen alle Haltungen in der Navigation angezeigt werden?" + Environment.NewLine
				                                                      + "(Bei Drücken von Abbrechen bleibt der Navigations-Dialog geöffnet)", "Navigation",
				                                              new DialogResult[2]
				                                              {
					                                              DialogResult.Yes, DialogResult.No
				                                              }, IconTypes.Frage,
				                                              new DynamicLocalizer(
					                                              Localizer.Active)
				                                              {
					                                              [StringId.XtraMessageBoxYesButtonText]
						                                              = "Alles",
					                                              [StringId.XtraMessageBoxNoButtonText]
						                                              = "Abbrechen"
				                                              });
				if (dialogResult == DialogResult.No)
				{
					e.Cancel = true;
				}
				else
				{
					CheckAllItems(isEnabled: true);
					WeldeLin.Get().ObjectFilterType = ObjectFilterTypes.all;
				}
			}
			else
			{
				// With a non-empty filter, the mode currently checked in the form becomes the
				// stored ObjectFilterType.
				WeldeLin.Get().ObjectFilterType = GetFilterType();
			}
			// The prompts run in sequence even after an earlier one cancelled, so the user can
			// meet several. This one asks only when pipes are in the filter but no manholes are.
			if (clsNavigationToolPipe.HasPipeData() && !clsNavigationToolPipe.HasManholeData() && garvotorMessageBox.ShowMessageYesNo("Es sind keine Schächte für die Navigation ausgewählt, sollen alle Schächte in der Navigation angezeigt werden?", "Navigation", null) == DialogResult.No)
			{
				e.Cancel = true;
			}
			// Asks only when the AZ list is not empty and the filter contains objects that have an
			// AZ value; No cancels the close.
			if (GARVOTOR_Abrechnungszeitraume._Instance._AZList.Count > 0 && clsNavigationToolPipe.containsObjectsWithAZ() && garvotorMessageBox.ShowMessageYesNo("Es sind Abrechnungszeiträume für Objekte vorhanden. Diese werden nicht in den Export übernommen. Trotzdem exportieren?", "Navigation", null) == DialogResult.No)
			{
				e.Cancel = true;
			}
			// Runs whether or not the close was cancelled, so printPeriod always reflects the
			// checked lists at this point.
			setPeriodByObjects();

		}

		private void buttonClose_Click(object sender, EventArgs e)
		{
			Close();
		}

		/// <summary>
		/// These helpers only change check states; nothing reaches clsNavigationToolPipe until a
		/// filter writer or FormClosing runs.
		/// </summary>
		private void checkAllPipeItems(bool isEnabled)
		{
			for (int i = 0; i < checkedListBoxPipes.Items.Count; i++)
			{
				checkedListBoxPipes.SetItemChecked(i, isEnabled);
			}
		}

		private void checkAllManholeItems(bool isEnabled)
		{
			for (int i = 0; i < checkedListBoxManhole.Items.Count; i++)
			{
				checkedListBoxManhole.SetItemChecked(i, isEnabled);
			}
		}

		private void checkAllConnectorItems(bool isEnabled)
		{
			for (int i = 0; i < checkedListBoxConnectors.Items.Count; i++)
			{
				checkedListBoxConnectors.SetItemChecked(i, isEnabled);
			}
		}

		private void CheckAllItems(bool isEnabled)
		{
			checkAllPipeItems(isEnabled);
			checkAllManholeItems(isEnabled);
			checkAllConnectorItems(isEnabled);
		}

		/// <summary>
		/// Ignored during Load. Afterwards the selected item is cast to Kostentraeger.Basis and its
		/// _IDSelected becomes the shared SelectedKTID.
		/// </summary>
		private void comboBoxCostUnits_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (isLoaded)
			{
				WeldeLin.Get().SelectedKTID = ((Kostentraeger.Basis)comboBoxCostUnits.SelectedItem)._IDSelected;
			}
		}

		/// <summary>
		/// For each list in turn, it checks exactly the objects whose GetSignificantCostBearerID
		/// equals SelectedKTID and unchecks the rest. It then writes that list to the filter before
		/// moving to the next list.
		/// </summary>
		private void selByCostUnit()
		{
			bool isChecked           = false;
			for (int i = 0; i < checkedListBoxPipes.Items.Count; i++)
			{
				Guid SIGID = ((GarvotorHaltung)checkedListBoxPipes.Items[i].Value).GetSignificantCostBearerID();
				isChecked = SIGID.Equals(WeldeLin.Get().SelectedKTID);
				checkedListBoxPipes.SetItemChecked(i, isChecked);
			}
			SetPipesFilter();
			for (int j = 0; j < checkedListBoxManhole.Items.Count; j++)
			{
				Guid sIGID = ((GarvotorSchacht)checkedListBoxManhole.Items[j].Value).GetSignificantCostBearerID();
				isChecked = sIGID.Equals(WeldeLin.Get().SelectedKTID);
				checkedListBoxManhole.SetItemChecked(j, isChecked);
			}
			setManholesFilter();
			for (int k = 0; k < checkedListBoxConnectors.Items.Count; k++)
			{
				Guid sIGID2 = ((GarvotorHausanschluss)checkedListBoxConnectors.Items[k].Value).GetSignificantCostBearerID();
				isChecked = sIGID2.Equals(WeldeLin.Get().SelectedKTID);
				checkedListBoxConnectors.SetItemChecked(k, isChecked);
			}
			setConnectorsFilter();
		}

		private void buttonSetFilter_Click(object sender, EventArgs e)
		{
			SetFilter();
		}

		/// <summary>
		/// Branches on the stored ObjectFilterType, not on the check edits. In criterion mode,
		/// isQT_FilterKT is recomputed from SelectedKTID. isQT_FilterDate is only raised here; it
		/// is lowered through checkBoxDate's handler.
		/// </summary>
		private void SetFilter()
		{
			var      setCheck = false;
			var      selMsg   = "Auswahl: ";
			if (WeldeLin.Get().ObjectFilterType == ObjectFilterTypes.ctriterium)
			{
				WeldeLin.Get().isQT_FilterKT = false;
				if (WeldeLin.Get().SelectedKTID != Guid.Empty)
				{
					selMsg                                                                                           += "Kostenträger";
					// isQT_FilterKT is cleared above and set here only while a cost bearer is
					// selected.
					WeldeLin.Get().isQT_FilterKT                                                                     =  true;
				}

				if (checkBoxDate.Checked)
				{
					// printPeriod is taken from the two pickers before setByDateAndKT runs its
					// isInPeriod checks.
					WeldeLin.Get().printPeriod = new buildingPeriodSewer(datePickerStart.DateTime, datePickerEnd.DateTime);
					selMsg                     += !WeldeLin.Get().isQT_FilterKT ? "Datum" : " Datum";
					WeldeLin.Get().isQT_FilterDate = true;
				}

				// With neither criterion active, a warning is shown and no check state changes.
				if (!WeldeLin.Get().isQT_FilterKT && !WeldeLin.Get().isQT_FilterDate)
				{
					var dialogResult = garvotorMessageBox.ShowMessage
						               ("Es ist weder ein Datum noch ein Kostenträger für die Auswahl gewählt.", "Warnung", IconTypes.Warnung);
					return;
				}

				setByDateAndKT(setCheck);
			}
			else
			{
				if (WeldeLin.Get().ObjectFilterType == ObjectFilterTypes.finalized)
				{
					// Finalized mode adds the ready objects to the checks and then writes pipes
					// and manholes at once through setDependingFilters.
					setFinalized();
					setDependingFilters();
				}
				else
				{
					if (WeldeLin.Get().ObjectFilterType == ObjectFilterTypes.az)
					{
						// AZ mode only marks checks; the filter is written when the form closes.
						setByAZ();
					}
				}
			}
		}

		/// <summary>
		/// Scans checked objects that pass TestIsFinalized. checkEnd keeps the earliest
		/// TotalFinalizationReal and checkStart the latest, starting from now plus 1000 days and
		/// now minus 1000 days. Two such objects finalized 30 and 5 days ago give checkEnd = now-30
		/// and checkStart = now-5, and the period is built as (now-30, now-5).
		/// </summary>
		private void setPeriodByObjects()
		{
			var checkEnd =  DateTime.Now.AddDays(1000);
			var checkStart =  DateTime.Now.AddDays(-1000);
			var isModified              = false;
			for (int i = 0; i < checkedListBoxPipes.Items.Count; i++)
			{
				if (checkedListBoxPipes.GetItemChecked(i))
				{
					if (((GarvotorHaltung)checkedListBoxPipes.Items[i].Value).TestIsFinalized())
					{
						var pipeFin = ((GarvotorHaltung)checkedListBoxPipes.Items[i].Value).TotalFinalizationReal;
						isModified = true;
						if (pipeFin < checkEnd)
						{
							checkEnd = pipeFin;
						}

						if (pipeFin > checkStart)
						{
							checkStart = pipeFin;
						}
					}
				}
			}

			for (int i = 0; i < checkedListBoxManhole.Items.Count; i++)
			{
				if (checkedListBoxManhole.GetItemChecked(i))
				{
					if (((GarvotorSchacht)checkedListBoxManhole.Items[i].Value).TestIsFinalized())
					{
						var manFin = ((GarvotorSchacht)checkedListBoxManhole.Items[i].Value).TotalFinalizationReal;
						isModified = true;
						if (manFin < checkEnd)
						{
							checkEnd = manFin;
						}

						if (manFin > checkStart)
						{
							checkStart = manFin;
						}

					}
				}
			}

			for (int i = 0; i < checkedListBoxConnectors.Items.Count; i++)
			{
				if (checkedListBoxConnectors.GetItemChecked(i))
				{
					if (((GarvotorHausanschluss)checkedListBoxConnectors.Items[i].Value).TestIsFinalized())
					{
						var conFin = ((GarvotorHausanschluss)checkedListBoxConnectors.Items[i].Value).TotalFinalizationReal;
						isModified = true;
						if (conFin < checkEnd)
						{
							checkEnd = conFin;
						}

						if (conFin > checkStart)
						{
							checkStart = conFin;
						}
					}
				}
			}

			// Without any finalized checked object the period becomes (now minus one day, now),
			// because the arguments are passed end first.
			if (!isModified)
			{
				checkStart = DateTime.Now;
				checkEnd  = checkStart.AddDays(-1);
			}

			WeldeLin.Get().printPeriod = new buildingPeriodSewer(checkEnd, checkStart);

		}

		/// <summary>
		/// Checks items whose AzID equals clsNavigationToolPipe.currentAZ and never unchecks any.
		/// Entering AZ mode already cleared the lists through setOtherStatus.
		/// </summary>
		private void setByAZ()
		{
			for (int i = 0; i < checkedListBoxPipes.Items.Count; i++)
			{
				if (((GarvotorHaltung)checkedListBoxPipes.Items[i].Value).AzID == clsNavigationToolPipe.currentAZ)
				{
					checkedListBoxPipes.SetItemChecked(i, value: true);
				}
			}
			for (int j = 0; j < checkedListBoxManhole.Items.Count; j++)
			{
				if (((GarvotorSchacht)checkedListBoxManhole.Items[j].Value).AzID == clsNavigationToolPipe.currentAZ)
				{
					checkedListBoxManhole.SetItemChecked(j, value: true);
				}
			}
			for (int k = 0; k < checkedListBoxConnectors.Items.Count; k++)
			{
				if (((GarvotorHausanschluss)checkedListBoxConnectors.Items[k].Value).AzID == clsNavigationToolPipe.currentAZ)
				{
					checkedListBoxConnectors.SetItemChecked(k, value: true);
				}
			}
		}

		/// <summary>
		/// Casts each item to the common weldelinObjekt base so one test serves all three lists. It
		/// only adds checks where IsReadyButNotCalculated is true.
		/// </summary>
		private void setFinalized()
		{
			var iCount               = checkedListBoxPipes.Items.Count;
			var i                    = 0;
			while (i < iCount)
			{
				if (((weldelinObjekt)checkedListBoxPipes.Items[i].Value).IsReadyButNotCalculated())
				{
					checkedListBoxPipes.SetItemChecked(i, value: true);
				}
				i++;
			}
			var iCount1              = checkedListBoxManhole.Items.Count;
			var k                    = 0;
			while (k < iCount1)
			{
				if (((weldelinObjekt)checkedListBoxManhole.Items[k].Value).IsReadyButNotCalculated())
				{
					checkedListBoxManhole.SetItemChecked(k, value: true);
				}
				k++;
			}
			var iCount2              = checkedListBoxConnectors.Items.Count;
			var l                    = 0;
			while (l < iCount2)
			{
				if (((weldelinObjekt)checkedListBoxConnectors.Items[l].Value).IsReadyButNotCalculated())
				{
					checkedListBoxConnectors.SetItemChecked(l, value: true);
				}
				l++;
			}
		}

		/// <summary>
		/// For every item the check is set explicitly. With the cost bearer alone it must match;
		/// with the date alone the object must be isInPeriod; with both it must be in the period
		/// and match. The setCheck argument is overwritten per item, so its passed value has no
		/// effect. Each list is written to the filter before the next list is evaluated.
		/// </summary>
		private void setByDateAndKT(bool setCheck)
		{
			var iCount = checkedListBoxPipes.Items.Count;
			var i           = 0;
			while (i < iCount)
			{
				setCheck = false;
				if (WeldeLin.Get().isQT_FilterKT && !WeldeLin.Get().isQT_FilterDate)
				{
					var sIGID = ((GarvotorHaltung)checkedListBoxPipes.Items[i].Value).GetSignificantCostBearerID();
					if (sIGID.Equals(WeldeLin.Get().SelectedKTID))
					{
						setCheck = true;
					}
				}
				else if (!WeldeLin.Get().isQT_FilterKT)
				{
					if (WeldeLin.Get().isQT_FilterDate)
					{
						if (((GarvotorHaltung)checkedListBoxPipes.Items[i].Value).isInPeriod())
						{
							setCheck = true;
						}
					}
				}
				else if (WeldeLin.Get().isQT_FilterKT && WeldeLin.Get().isQT_FilterDate && ((GarvotorHaltung)checkedListBoxPipes.Items[i].Value).isInPeriod())
				{
					var sIGID = ((GarvotorHaltung)checkedListBoxPipes.Items[i].Value).GetSignificantCostBearerID();
					if (sIGID.Equals(WeldeLin.Get().SelectedKTID))
					{
						setCheck = true;
					}
				}
				checkedListBoxPipes.SetItemChecked(i, setCheck);
				// filterAll is lowered only around the checkBoxAll change and restored right
				// after, so clearing checkBoxAll here does not uncheck the pipes through its
				// handler.
				filterAll = false;
				checkBoxAll.Checked = false;
				filterAll = true;
				i++;
			}
			SetPipesFilter();
			var iCount1 = checkedListBoxManhole.Items.Count;
			var k = 0;
			while (k < iCount1)
			{
				setCheck = false;
				if (WeldeLin.Get().isQT_FilterKT && !WeldeLin.Get().isQT_FilterDate)
				{
					var sIGID = ((GarvotorSchacht)checkedListBoxManhole.Items[k].Value).GetSignificantCostBearerID();
					if (sIGID.Equals(WeldeLin.Get().SelectedKTID))
					{
						setCheck = true;
					}
				}
				else if (!WeldeLin.Get().isQT_FilterKT)
				{
					if (WeldeLin.Get().isQT_FilterDate)
					{
						if (((GarvotorSchacht)checkedListBoxManhole.Items[k].Value).isInPeriod())
						{
							setCheck = true;
						}
					}
				}
				else if (WeldeLin.Get().isQT_FilterKT && WeldeLin.Get().isQT_FilterDate && ((GarvotorSchacht)checkedListBoxManhole.Items[k].Value).isInPeriod())
				{
					var sIGID = ((GarvotorSchacht)checkedListBoxManhole.Items[k].Value).GetSignificantCostBearerID();
					if (sIGID.Equals(WeldeLin.Get().SelectedKTID))
					{
						setCheck = true;
					}
				}
				checkedListBoxManhole.SetItemChecked(k, setCheck);
				k++;
			}
			setManholesFilter();
			var iCount2 = checkedListBoxConnectors.Items.Count;
			var l = 0;
			while (l < iCount2)
			{
				setCheck = false;
				if (WeldeLin.Get().isQT_FilterKT && !WeldeLin.Get().isQT_FilterDate)
				{
					var sIGID = ((GarvotorHausanschluss)checkedListBoxConnectors.Items[l].Value).GetSignificantCostBearerID();
					if (sIGID.Equals(WeldeLin.Get().SelectedKTID))
					{
						setCheck = true;
					}
				}
				else if (!WeldeLin.Get().isQT_FilterKT)
				{
					if (WeldeLin.Get().isQT_FilterDate)
					{
						if (((GarvotorHausanschluss)checkedListBoxConnectors.Items[l].Value).isInPeriod())
						{
							setCheck = true;
						}
					}
				}
				else if (WeldeLin.Get().isQT_FilterKT && WeldeLin.Get().isQT_FilterDate && ((GarvotorHausanschluss)checkedListBoxConnectors.Items[l].Value).isInPeriod())
				{
					var sIGID = ((GarvotorHausanschluss)checkedListBoxConnectors.Items[l].Value).GetSignificantCostBearerID();
					if (sIGID.Equals(WeldeLin.Get().SelectedKTID))
					{
						setCheck = true;
					}
				}
				checkedListBoxConnectors.SetItemChecked(l, setCheck);
				l++;
			}
			setConnectorsFilter();
		}

		private void buttonSet_Click(object sender, EventArgs e)
		{
			setDependingFilters();
		}

		/// <summary>
		/// The pipe write also rebuilds and rechecks the manholes. Connectors are written from the
		/// list only while sync is off. Either way their checks are then refreshed from
		/// clsNavigationToolPipe.
		/// </summary>
		private void setDependingFilters()
		{
			var flag = setPipeWithManholeFilter();
				if (!cBsyncConn.Checked)
				{
					setConnectorsFilter();
				}
				setConnectorDataChecked();
		}

		/// <summary>
		/// Pushes the All box onto every pipe unless filterAll is lowered.
		/// </summary>
		private void checkBoxAll_CheckedChanged(object sender, EventArgs e)
		{
			if (filterAll)
			{
				checkAllPipeItems(checkBoxAll.Checked);
			}
		}

		/// <summary>
		/// Fires on both check and uncheck. After load it clears the cost bearer, rebuilds the
		/// layout and disables buttonSetDepending, and only a check stores the criterion mode.
		/// </summary>
		private void radioButtonCriterium_CheckedChanged(object sender, EventArgs e)
		{
			if (!isLoaded)
			{
			}
			else
			{
				EnableCtrls(resetCostUnit: true);
				buttonSetDepending.Enabled = false;
				if (checkEditCriterium.Checked)
				{
					WeldeLin.Get().ObjectFilterType = ObjectFilterTypes.ctriterium;
				}
			}
		}

		/// <summary>
		/// After load, editing either picker ticks checkBoxDate, which shows both pickers and sets
		/// isQT_FilterDate.
		/// </summary>
		private void datePickerStart_ValueChanged(object sender, EventArgs e)
		{
			if (!isLoaded)
			{
			}
			else
			{
				checkBoxDate.Checked = true;
			}
		}

		private void datePickerEnd_ValueChanged(object sender, EventArgs e)
		{
			if (!isLoaded)
			{
			}
			else
			{
				checkBoxDate.Checked = true;
			}
		}

		/// <summary>
		/// Not guarded by isLoaded, so it also runs when SetAllCheckStates restores the finalized
		/// mode during Load.
		/// </summary>
		private void radioButtonFinal_CheckedChanged(object sender, EventArgs e)
		{
			EnableCtrls(resetCostUnit: false);
			buttonSetDepending.Enabled = false;
			if (checkEditFinal.Checked)
			{
				WeldeLin.Get().ObjectFilterType = ObjectFilterTypes.finalized;
			}
		}

		private void radioButtonAZ_CheckedChanged(object sender, EventArgs e)
		{
			EnableCtrls(resetCostUnit: false);
			buttonSetDepending.Enabled = false;
			if (checkEditAZ.Checked)
			{
				WeldeLin.Get().ObjectFilterType = ObjectFilterTypes.az;
			}
		}

		/// <summary>
		/// currentAZ holds the selected period's Nummer as a string; a null selection leaves it
		/// unchanged.
		/// </summary>
		private void comboBoxAZ_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (!isLoaded)
			{
			}
			else if (comboBoxAZ.SelectedItem != null)
			{
				clsNavigationToolPipe.currentAZ = ((GARVOTOR_Abrechnungszeitraume.GARVOTOR_Abrechnungszeitraum)comboBoxAZ.SelectedItem).Nummer.ToString();
			}
		}

		/// <summary>
		/// Fires on uncheck too; ObjectFilterType is set to manuell only when this box is
		/// checked.
		/// </summary>
		private void checkEditManuell_CheckedChanged(object sender, EventArgs e)
		{
			buttonSetDepending.Enabled = true;
			if (checkEditManuell.Checked)
			{
				WeldeLin.Get().ObjectFilterType = ObjectFilterTypes.manuell;
			}
		}

		/// <summary>
		/// Unguarded: every change, including those in EnableCtrls and SetAllCheckStates, toggles
		/// both picker items and mirrors the value into isQT_FilterDate.
		/// </summary>
		private void checkBoxDate_CheckedChanged(object sender, EventArgs e)
		{
			if (checkBoxDate.Checked)
			{
				layoutControlItemStartDatum.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
				layoutControlItemEndDatum.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
			}
			else
			{
				layoutControlItemStartDatum.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
				layoutControlItemEndDatum.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
			}
			WeldeLin.Get().isQT_FilterDate = checkBoxDate.Checked;
		}

		/// <summary>
		/// Both All boxes act on their list only and write nothing to the filter.
		/// </summary>
		private void checkAllManholes_CheckedChanged(object sender, EventArgs e)
		{
			checkAllManholeItems(checkAllManholes.Checked);
		}

		private void checkAllConnectors_CheckedChanged(object sender, EventArgs e)
		{
			checkAllConnectorItems(checkAllConnectors.Checked);
		}

		private void butResetFilter_Click(object sender, EventArgs e)
		{
			this.ResetFilter();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Builds the layout. The four mode check edits share RadioGroupIndex 0 and
		/// checkEditManuell starts checked. cBsyncConn and checkBoxOnlyWithoutAZ start true, the
		/// criterion, date, AZ and filter-button items start hidden, and the form is TopMost
		/// without a control box. Load and FormClosing are wired last.
		/// </summary>
		private void InitializeComponent()
		{
			DevExpress.Utils.SuperToolTip superToolTipDate = new DevExpress.Utils.SuperToolTip();
			DevExpress.Utils.ToolTipItem toolTipItemDate = new DevExpress.Utils.ToolTipItem();
			DevExpress.Utils.SuperToolTip superToolTipFinal = new DevExpress.Utils.SuperToolTip();
			DevExpress.Utils.ToolTipItem toolTipItemFinal = new DevExpress.Utils.ToolTipItem();
			DevExpress.Utils.SuperToolTip superToolTipAZ = new DevExpress.Utils.SuperToolTip();
			DevExpress.Utils.ToolTipItem toolTipItemAZ = new DevExpress.Utils.ToolTipItem();
			DevExpress.Utils.SuperToolTip superToolTipCriterium = new DevExpress.Utils.SuperToolTip();
			DevExpress.Utils.ToolTipItem toolTipItemCriterium = new DevExpress.Utils.ToolTipItem();
			this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
			this.checkAllConnectors = new CheckEdit();
			this.checkAllManholes = new CheckEdit();
			this.checkBoxOnlyWithoutAZ = new CheckEdit();
			this.cBsyncConn = new CheckEdit();
			this.checkBoxAll = new CheckEdit();
			this.checkBoxDate = new CheckEdit();
			this.buttonSetFilter = new SimpleButton();
			this.buttonClose = new SimpleButton();
			this.buttonSetDepending = new SimpleButton();
			this.checkedListBoxConnectors = new CheckedListBoxControl();
			this.checkedListBoxManhole = new CheckedListBoxControl();
			this.checkedListBoxPipes = new CheckedListBoxControl();
			this.comboBoxAZ = new ComboBoxEdit();
			this.comboBoxCostUnits = new ComboBoxEdit();
			this.datePickerEnd = new DateEdit();
			this.datePickerStart = new DateEdit();
			this.checkEditFinal = new CheckEdit();
			this.checkEditAZ = new CheckEdit();
			this.checkEditCriterium = new CheckEdit();
			this.checkEditManuell = new CheckEdit();
			this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
			this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItemStartDatum = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItemKostenträger = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItemAZ = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItem9 = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItem12 = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItem13 = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItemButtonFilter = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItemEndDatum = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItemDatum = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItem10 = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItem11 = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItem16 = new DevExpress.XtraLayout.LayoutControlItem();
			this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
			this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
			this.layoutControlItem17 = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItem18 = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
			this.butResetFilter = new SimpleButton();
			this.layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
			((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
			this.layoutControl1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.checkAllConnectors.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.checkAllManholes.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.checkBoxOnlyWithoutAZ.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.cBsyncConn.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.checkBoxAll.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.checkBoxDate.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.checkedListBoxConnectors)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.checkedListBoxManhole)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.checkedListBoxPipes)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxAZ.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxCostUnits.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.datePickerEnd.Properties.CalendarTimeProperties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.datePickerEnd.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.datePickerStart.Properties.CalendarTimeProperties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.datePickerStart.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEditFinal.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEditAZ.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEditCriterium.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEditManuell.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItemStartDatum)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItemKostenträger)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItemAZ)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem12)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem13)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItemButtonFilter)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItemEndDatum)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItemDatum)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem10)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem11)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem16)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem17)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem18)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).BeginInit();
			this.SuspendLayout();
			// 
			// layoutControl1
			// 
			this.layoutControl1.AllowCustomization = false;
			this.layoutControl1.Controls.Add(this.butResetFilter);
			this.layoutControl1.Controls.Add(this.checkAllConnectors);
			this.layoutControl1.Controls.Add(this.checkAllManholes);
			this.layoutControl1.Controls.Add(this.checkBoxOnlyWithoutAZ);
			this.layoutControl1.Controls.Add(this.cBsyncConn);
			this.layoutControl1.Controls.Add(this.checkBoxAll);
			this.layoutControl1.Controls.Add(this.checkBoxDate);
			this.layoutControl1.Controls.Add(this.buttonSetFilter);
			this.layoutControl1.Controls.Add(this.buttonClose);
			this.layoutControl1.Controls.Add(this.buttonSetDepending);
			this.layoutControl1.Controls.Add(this.checkedListBoxConnectors);
			this.layoutControl1.Controls.Add(this.checkedListBoxManhole);
			this.layoutControl1.Controls.Add(this.checkedListBoxPipes);
			this.layoutControl1.Controls.Add(this.comboBoxAZ);
			this.layoutControl1.Controls.Add(this.comboBoxCostUnits);
			this.layoutControl1.Controls.Add(this.datePickerEnd);
			this.layoutControl1.Controls.Add(this.datePickerStart);
			this.layoutControl1.Controls.Add(this.checkEditFinal);
			this.layoutControl1.Controls.Add(this.checkEditAZ);
			this.layoutControl1.Controls.Add(this.checkEditCriterium);
			this.layoutControl1.Controls.Add(this.checkEditManuell);
			this.layoutControl1.Dock = DockStyle.Fill;
			this.layoutControl1.Location = new System.Drawing.Point(0, 0);
			this.layoutControl1.Name = "";
			this.layoutControl1.Root = this.Root;
			this.layoutControl1.Size = new System.Drawing.Size(873, 591);
			this.layoutControl1.TabIndex = 0;
			this.layoutControl1.Text = "";
			// 
			// checkAllConnectors
			// 
			this.checkAllConnectors.Location = new System.Drawing.Point(584, 450);
			this.checkAllConnectors.Name = "";
			this.checkAllConnectors.Properties.Caption = "";
			this.checkAllConnectors.Properties.CheckBoxOptions.Style = (CheckBoxStyle)14;
			this.checkAllConnectors.Properties.CheckBoxOptions.SvgColorUnchecked = System.Drawing.Color.Gray;
			this.checkAllConnectors.Size = new System.Drawing.Size(277, 22);
			this.checkAllConnectors.StyleController = this.layoutControl1;
			this.checkAllConnectors.TabIndex = 23;
			this.checkAllConnectors.CheckedChanged += new EventHandler(this.checkAllConnectors_CheckedChanged);
			// 
			// checkAllManholes
			// 
			this.checkAllManholes.Location = new System.Drawing.Point(294, 450);
			this.checkAllManholes.Name = "";
			this.checkAllManholes.Properties.Caption = "";
			this.checkAllManholes.Properties.CheckBoxOptions.Style = (CheckBoxStyle)14;
			this.checkAllManholes.Properties.CheckBoxOptions.SvgColorUnchecked = System.Drawing.Color.Gray;
			this.checkAllManholes.Size = new System.Drawing.Size(286, 22);
			this.checkAllManholes.StyleController = this.layoutControl1;
			this.checkAllManholes.TabIndex = 22;
			this.checkAllManholes.CheckedChanged += new EventHandler(this.checkAllManholes_CheckedChanged);
			// 
			// checkBoxOnlyWithoutAZ
			// 
			this.checkBoxOnlyWithoutAZ.EditValue = true;
			this.checkBoxOnlyWithoutAZ.Location = new System.Drawing.Point(438, 503);
			this.checkBoxOnlyWithoutAZ.Name = "";
			this.checkBoxOnlyWithoutAZ.Properties.Caption = "";
			this.checkBoxOnlyWithoutAZ.Properties.CheckBoxOptions.Style = (CheckBoxStyle)14;
			this.checkBoxOnlyWithoutAZ.Properties.CheckBoxOptions.SvgColorUnchecked = System.Drawing.Color.Gray;
			this.checkBoxOnlyWithoutAZ.Size = new System.Drawing.Size(417, 22);
			this.checkBoxOnlyWithoutAZ.StyleController = this.layoutControl1;
			this.checkBoxOnlyWithoutAZ.TabIndex = 21;
			// 
			// cBsyncConn
			// 
			this.cBsyncConn.EditValue = true;
			this.cBsyncConn.Location = new System.Drawing.Point(18, 503);
			this.cBsyncConn.Name = "";
			this.cBsyncConn.Properties.Caption = "";
			this.cBsyncConn.Properties.CheckBoxOptions.Style = (CheckBoxStyle)14;
			this.cBsyncConn.Properties.CheckBoxOptions.SvgColorUnchecked = System.Drawing.Color.Gray;
			this.cBsyncConn.Size = new System.Drawing.Size(416, 22);
			this.cBsyncConn.StyleController = this.layoutControl1;
			this.cBsyncConn.TabIndex = 20;
			// 
			// checkBoxAll
			// 
			this.checkBoxAll.Location = new System.Drawing.Point(12, 450);
			this.checkBoxAll.Name = "";
			this.checkBoxAll.Properties.Caption = "";
			this.checkBoxAll.Properties.CheckBoxOptions.Style = (CheckBoxStyle)14;
			this.checkBoxAll.Properties.CheckBoxOptions.SvgColorUnchecked = System.Drawing.Color.Gray;
			this.checkBoxAll.Size = new System.Drawing.Size(278, 22);
			this.checkBoxAll.StyleController = this.layoutControl1;
			this.checkBoxAll.TabIndex = 19;
			this.checkBoxAll.CheckedChanged += new EventHandler(this.checkBoxAll_CheckedChanged);
			// 
			// checkBoxDate
			// 
			this.checkBoxDate.Location = new System.Drawing.Point(12, 38);
			this.checkBoxDate.Name = "";
			this.checkBoxDate.Properties.Caption = "";
			this.checkBoxDate.Properties.CheckBoxOptions.Style = (CheckBoxStyle)14;
			this.checkBoxDate.Properties.CheckBoxOptions.SvgColorUnchecked = System.Drawing.Color.Gray;
			this.checkBoxDate.Size = new System.Drawing.Size(849, 22);
			this.checkBoxDate.StyleController = this.layoutControl1;
			toolTipItemDate.Text = "";
			superToolTipDate.Items.Add(toolTipItemDate);
			this.checkBoxDate.SuperTip = superToolTipDate;
			this.checkBoxDate.TabIndex = 18;
			this.checkBoxDate.CheckedChanged += new EventHandler(this.checkBoxDate_CheckedChanged);
			// 
			// buttonSetFilter
			// 
			this.buttonSetFilter.Location = new System.Drawing.Point(12, 136);
			this.buttonSetFilter.Name = "";
			this.buttonSetFilter.Size = new System.Drawing.Size(422, 22);
			this.buttonSetFilter.StyleController = this.layoutControl1;
			this.buttonSetFilter.TabIndex = 17;
			this.buttonSetFilter.Text = "";
			this.buttonSetFilter.Click += new EventHandler(this.buttonSetFilter_Click);
			// 
			// buttonClose
			// 
			this.buttonClose.Location = new System.Drawing.Point(438, 557);
			this.buttonClose.Name = "";
			this.buttonClose.Size = new System.Drawing.Size(423, 22);
			this.buttonClose.StyleController = this.layoutControl1;
			this.buttonClose.TabIndex = 16;
			this.buttonClose.Text = "";
			this.buttonClose.Click += new EventHandler(this.buttonClose_Click);
			// 
			// buttonSetDepending
			// 
			this.buttonSetDepending.Location = new System.Drawing.Point(12, 557);
			this.buttonSetDepending.Name = "";
			this.buttonSetDepending.Size = new System.Drawing.Size(422, 22);
			this.buttonSetDepending.StyleController = this.layoutControl1;
			this.buttonSetDepending.TabIndex = 15;
			this.buttonSetDepending.Text = "";
			this.buttonSetDepending.Click += new EventHandler(this.buttonSet_Click);
			// 
			// checkedListBoxConnectors
			// 
			this.checkedListBoxConnectors.CheckOnClick = true;
			this.checkedListBoxConnectors.Location = new System.Drawing.Point(584, 162);
			this.checkedListBoxConnectors.Name = "";
			this.checkedListBoxConnectors.Size = new System.Drawing.Size(277, 284);
			this.checkedListBoxConnectors.StyleController = this.layoutControl1;
			this.checkedListBoxConnectors.TabIndex = 14;
			// 
			// checkedListBoxManhole
			// 
			this.checkedListBoxManhole.CheckOnClick = true;
			this.checkedListBoxManhole.Location = new System.Drawing.Point(294, 162);
			this.checkedListBoxManhole.Name = "";
			this.checkedListBoxManhole.Size = new System.Drawing.Size(286, 284);
			this.checkedListBoxManhole.StyleController = this.layoutControl1;
			this.checkedListBoxManhole.TabIndex = 13;
			// 
			// checkedListBoxPipes
			// 
			this.checkedListBoxPipes.CheckOnClick = true;
			this.checkedListBoxPipes.Location = new System.Drawing.Point(12, 162);
			this.checkedListBoxPipes.Name = "";
			this.checkedListBoxPipes.Size = new System.Drawing.Size(278, 284);
			this.checkedListBoxPipes.StyleController = this.layoutControl1;
			this.checkedListBoxPipes.TabIndex = 12;
			// 
			// comboBoxAZ
			// 
			this.comboBoxAZ.Location = new System.Drawing.Point(154, 112);
			this.comboBoxAZ.Name = "";
			this.comboBoxAZ.Properties.Buttons.AddRange(new EditorButton[] {
			new EditorButton(ButtonPredefines.Combo)});
			this.comboBoxAZ.Size = new System.Drawing.Size(707, 20);
			this.comboBoxAZ.StyleController = this.layoutControl1;
			this.comboBoxAZ.TabIndex = 11;
			this.comboBoxAZ.SelectedIndexChanged += new EventHandler(this.comboBoxAZ_SelectedIndexChanged);
			// 
			// comboBoxCostUnits
			// 
			this.comboBoxCostUnits.Location = new System.Drawing.Point(154, 88);
			this.comboBoxCostUnits.Name = "";
			this.comboBoxCostUnits.Properties.Buttons.AddRange(new EditorButton[] {
			new EditorButton(ButtonPredefines.Combo)});
			this.comboBoxCostUnits.Size = new System.Drawing.Size(707, 20);
			this.comboBoxCostUnits.StyleController = this.layoutControl1;
			this.comboBoxCostUnits.TabIndex = 10;
			this.comboBoxCostUnits.SelectedIndexChanged += new EventHandler(this.comboBoxCostUnits_SelectedIndexChanged);
			// 
			// datePickerEnd
			// 
			this.datePickerEnd.EditValue = null;
			this.datePickerEnd.Location = new System.Drawing.Point(580, 64);
			this.datePickerEnd.Name = "";
			this.datePickerEnd.Properties.Buttons.AddRange(new EditorButton[] {
			new EditorButton(ButtonPredefines.Combo)});
			this.datePickerEnd.Properties.CalendarTimeProperties.Buttons.AddRange(new EditorButton[] {
			new EditorButton(ButtonPredefines.Combo)});
			this.datePickerEnd.Properties.TextEditStyle = TextEditStyles.HideTextEditor;
			this.datePickerEnd.Size = new System.Drawing.Size(281, 20);
			this.datePickerEnd.StyleController = this.layoutControl1;
			this.datePickerEnd.TabIndex = 9;
			this.datePickerEnd.EditValueChanged += new EventHandler(this.datePickerEnd_ValueChanged);
			// 
			// datePickerStart
			// 
			this.datePickerStart.EditValue = null;
			this.datePickerStart.Location = new System.Drawing.Point(154, 64);
			this.datePickerStart.Name = "";
			this.datePickerStart.Properties.Buttons.AddRange(new EditorButton[] {
			new EditorButton(ButtonPredefines.Combo)});
			this.datePickerStart.Properties.CalendarTimeProperties.Buttons.AddRange(new EditorButton[] {
			new EditorButton(ButtonPredefines.Combo)});
			this.datePickerStart.Properties.TextEditStyle = TextEditStyles.HideTextEditor;
			this.datePickerStart.Size = new System.Drawing.Size(280, 20);
			this.datePickerStart.StyleController = this.layoutControl1;
			this.datePickerStart.TabIndex = 8;
			this.datePickerStart.EditValueChanged += new EventHandler(this.datePickerStart_ValueChanged);
			// 
			// checkEditFinal
			// 
			this.checkEditFinal.Location = new System.Drawing.Point(438, 12);
			this.checkEditFinal.Name = "";
			this.checkEditFinal.Properties.Caption = "";
			this.checkEditFinal.Properties.CheckBoxOptions.Style = (CheckBoxStyle)14;
			this.checkEditFinal.Properties.CheckBoxOptions.SvgColorUnchecked = System.Drawing.Color.Gray;
			this.checkEditFinal.Properties.RadioGroupIndex = 0;
			this.checkEditFinal.Size = new System.Drawing.Size(210, 22);
			this.checkEditFinal.StyleController = this.layoutControl1;
			toolTipItemFinal.Text = "";
			superToolTipFinal.Items.Add(toolTipItemFinal);
			this.checkEditFinal.SuperTip = superToolTipFinal;
			this.checkEditFinal.TabIndex = 7;
			this.checkEditFinal.TabStop = false;
			this.checkEditFinal.CheckedChanged += new EventHandler(this.radioButtonFinal_CheckedChanged);
			// 
			// checkEditAZ
			// 
			this.checkEditAZ.Location = new System.Drawing.Point(652, 12);
			this.checkEditAZ.Name = "";
			this.checkEditAZ.Properties.Caption = "";
			this.checkEditAZ.Properties.CheckBoxOptions.Style = (CheckBoxStyle)14;
			this.checkEditAZ.Properties.CheckBoxOptions.SvgColorUnchecked = System.Drawing.Color.Gray;
			this.checkEditAZ.Properties.RadioGroupIndex = 0;
			this.checkEditAZ.Size = new System.Drawing.Size(209, 22);
			this.checkEditAZ.StyleController = this.layoutControl1;
			toolTipItemAZ.Text = "";
			superToolTipAZ.Items.Add(toolTipItemAZ);
			this.checkEditAZ.SuperTip = superToolTipAZ;
			this.checkEditAZ.TabIndex = 6;
			this.checkEditAZ.TabStop = false;
			this.checkEditAZ.CheckedChanged += new EventHandler(this.radioButtonAZ_CheckedChanged);
			// 
			// checkEditCriterium
			// 
			this.checkEditCriterium.Location = new System.Drawing.Point(228, 12);
			this.checkEditCriterium.Name = "";
			this.checkEditCriterium.Properties.Caption = "";
			this.checkEditCriterium.Properties.CheckBoxOptions.Style = (CheckBoxStyle)14;
			this.checkEditCriterium.Properties.CheckBoxOptions.SvgColorUnchecked = System.Drawing.Color.Gray;
			this.checkEditCriterium.Properties.RadioGroupIndex = 0;
			this.checkEditCriterium.Size = new System.Drawing.Size(206, 22);
			this.checkEditCriterium.StyleController = this.layoutControl1;
			toolTipItemCriterium.Text = "";
			superToolTipCriterium.Items.Add(toolTipItemCriterium);
			this.checkEditCriterium.SuperTip = superToolTipCriterium;
			this.checkEditCriterium.TabIndex = 5;
			this.checkEditCriterium.TabStop = false;
			this.checkEditCriterium.CheckedChanged += new EventHandler(this.radioButtonCriterium_CheckedChanged);
			// 
			// checkEditManuell
			// 
			this.checkEditManuell.EditValue = true;
			this.checkEditManuell.Location = new System.Drawing.Point(12, 12);
			this.checkEditManuell.Name = "";
			this.checkEditManuell.Properties.Caption = "";
			this.checkEditManuell.Properties.CheckBoxOptions.Style = (CheckBoxStyle)14;
			this.checkEditManuell.Properties.CheckBoxOptions.SvgColorUnchecked = System.Drawing.Color.Gray;
			this.checkEditManuell.Properties.RadioGroupIndex = 0;
			this.checkEditManuell.Size = new System.Drawing.Size(212, 22);
			this.checkEditManuell.StyleController = this.layoutControl1;
			this.checkEditManuell.TabIndex = 4;
			this.checkEditManuell.CheckedChanged += new EventHandler(this.checkEditManuell_CheckedChanged);
			// 
			// Root
			// 
			this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
			this.Root.GroupBordersVisible = false;
			this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
			this.layoutControlItem1,
			this.layoutControlItemStartDatum,
			this.layoutControlItemKostenträger,
			this.layoutControlItemAZ,
			this.layoutControlItem9,
			this.layoutControlItem12,
			this.layoutControlItem13,
			this.layoutControlItemButtonFilter,
			this.layoutControlItem2,
			this.layoutControlItem4,
			this.layoutControlItem3,
			this.layoutControlItemEndDatum,
			this.layoutControlItemDatum,
			this.layoutControlItem10,
			this.layoutControlItem11,
			this.layoutControlItem16,
			this.emptySpaceItem1,
			this.layoutControlGroup1,
			this.layoutControlItem5,
			this.layoutControlItem6,
			this.layoutControlItem7});
			this.Root.Name = "";
			this.Root.Size = new System.Drawing.Size(873, 591);
			this.Root.TextVisible = false;
			// 
			// layoutControlItem1
			// 
			this.layoutControlItem1.Control = this.checkEditManuell;
			this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
			this.layoutControlItem1.Name = "";
			this.layoutControlItem1.Size = new System.Drawing.Size(216, 26);
			this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
			this.layoutControlItem1.TextVisible = false;
			// 
			// layoutControlItemStartDatum
			// 
			this.layoutControlItemStartDatum.Control = this.datePickerStart;
			this.layoutControlItemStartDatum.Location = new System.Drawing.Point(0, 52);
			this.layoutControlItemStartDatum.Name = "";
			this.layoutControlItemStartDatum.Size = new System.Drawing.Size(426, 24);
			this.layoutControlItemStartDatum.Text = "";
			this.layoutControlItemStartDatum.TextSize = new System.Drawing.Size(130, 13);
			this.layoutControlItemStartDatum.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
			// 
			// layoutControlItemKostenträger
			// 
			this.layoutControlItemKostenträger.Control = this.comboBoxCostUnits;
			this.layoutControlItemKostenträger.Location = new System.Drawing.Point(0, 76);
			this.layoutControlItemKostenträger.Name = "";
			this.layoutControlItemKostenträger.Size = new System.Drawing.Size(853, 24);
			this.layoutControlItemKostenträger.Text = "";
			this.layoutControlItemKostenträger.TextSize = new System.Drawing.Size(130, 13);
			this.layoutControlItemKostenträger.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
			// 
			// layoutControlItemAZ
			// 
			this.layoutControlItemAZ.Control = this.comboBoxAZ;
			this.layoutControlItemAZ.Location = new System.Drawing.Point(0, 100);
			this.layoutControlItemAZ.Name = "";
			this.layoutControlItemAZ.Size = new System.Drawing.Size(853, 24);
			this.layoutControlItemAZ.Text = "";
			this.layoutControlItemAZ.TextSize = new System.Drawing.Size(130, 13);
			this.layoutControlItemAZ.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
			// 
			// layoutControlItem9
			// 
			this.layoutControlItem9.Control = this.checkedListBoxPipes;
			this.layoutControlItem9.Location = new System.Drawing.Point(0, 150);
			this.layoutControlItem9.Name = "";
			this.layoutControlItem9.Size = new System.Drawing.Size(282, 288);
			this.layoutControlItem9.TextSize = new System.Drawing.Size(0, 0);
			this.layoutControlItem9.TextVisible = false;
			// 
			// layoutControlItem12
			// 
			this.layoutControlItem12.Control = this.buttonSetDepending;
			this.layoutControlItem12.Location = new System.Drawing.Point(0, 545);
			this.layoutControlItem12.Name = "";
			this.layoutControlItem12.Size = new System.Drawing.Size(426, 26);
			this.layoutControlItem12.TextSize = new System.Drawing.Size(0, 0);
			this.layoutControlItem12.TextVisible = false;
			// 
			// layoutControlItem13
			// 
			this.layoutControlItem13.Control = this.buttonClose;
			this.layoutControlItem13.Location = new System.Drawing.Point(426, 545);
			this.layoutControlItem13.Name = "";
			this.layoutControlItem13.Size = new System.Drawing.Size(427, 26);
			this.layoutControlItem13.TextSize = new System.Drawing.Size(0, 0);
			this.layoutControlItem13.TextVisible = false;
			// 
			// layoutControlItemButtonFilter
			// 
			this.layoutControlItemButtonFilter.Control = this.buttonSetFilter;
			this.layoutControlItemButtonFilter.Location = new System.Drawing.Point(0, 124);
			this.layoutControlItemButtonFilter.Name = "";
			this.layoutControlItemButtonFilter.Size = new System.Drawing.Size(426, 26);
			this.layoutControlItemButtonFilter.TextSize = new System.Drawing.Size(0, 0);
			this.layoutControlItemButtonFilter.TextVisible = false;
			this.layoutControlItemButtonFilter.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
			// 
			// layoutControlItem2
			// 
			this.layoutControlItem2.Control = this.checkEditCriterium;
			this.layoutControlItem2.Location = new System.Drawing.Point(216, 0);
			this.layoutControlItem2.Name = "";
			this.layoutControlItem2.Size = new System.Drawing.Size(210, 26);
			this.layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
			this.layoutControlItem2.TextVisible = false;
			// 
			// layoutControlItem4
			// 
			this.layoutControlItem4.Control = this.checkEditFinal;
			this.layoutControlItem4.Location = new System.Drawing.Point(426, 0);
			this.layoutControlItem4.Name = "";
			this.layoutControlItem4.Size = new System.Drawing.Size(214, 26);
			this.layoutControlItem4.TextSize = new System.Drawing.Size(0, 0);
			this.layoutControlItem4.TextVisible = false;
			// 
			// layoutControlItem3
			// 
			this.layoutControlItem3.Control = this.checkEditAZ;
			this.layoutControlItem3.Location = new System.Drawing.Point(640, 0);
			this.layoutControlItem3.Name = "";
			this.layoutControlItem3.Size = new System.Drawing.Size(213, 26);
			this.layoutControlItem3.TextSize = new System.Drawing.Size(0, 0);
			this.layoutControlItem3.TextVisible = false;
			// 
			// layoutControlItemEndDatum
			// 
			this.layoutControlItemEndDatum.Control = this.datePickerEnd;
			this.layoutControlItemEndDatum.Location = new System.Drawing.Point(426, 52);
			this.layoutControlItemEndDatum.Name = "";
			this.layoutControlItemEndDatum.Size = new System.Drawing.Size(427, 24);
			this.layoutControlItemEndDatum.Text = "";
			this.layoutControlItemEndDatum.TextSize = new System.Drawing.Size(130, 13);
			this.layoutControlItemEndDatum.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
			// 
			// layoutControlItemDatum
			// 
			this.layoutControlItemDatum.Control = this.checkBoxDate;
			this.layoutControlItemDatum.Location = new System.Drawing.Point(0, 26);
			this.layoutControlItemDatum.Name = "";
			this.layoutControlItemDatum.Size = new System.Drawing.Size(853, 26);
			this.layoutControlItemDatum.TextSize = new System.Drawing.Size(0, 0);
			this.layoutControlItemDatum.TextVisible = false;
			this.layoutControlItemDatum.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
			// 
			// layoutControlItem10
			// 
			this.layoutControlItem10.Control = this.checkedListBoxManhole;
			this.layoutControlItem10.Location = new System.Drawing.Point(282, 150);
			this.layoutControlItem10.Name = "";
			this.layoutControlItem10.Size = new System.Drawing.Size(290, 288);
			this.layoutControlItem10.TextSize = new System.Drawing.Size(0, 0);
			this.layoutControlItem10.TextVisible = false;
			// 
			// layoutControlItem11
			// 
			this.layoutControlItem11.Control = this.checkedListBoxConnectors;
			this.layoutControlItem11.Location = new System.Drawing.Point(572, 150);
			this.layoutControlItem11.Name = "";
			this.layoutControlItem11.Size = new System.Drawing.Size(281, 288);
			this.layoutControlItem11.TextSize = new System.Drawing.Size(0, 0);
			this.layoutControlItem11.TextVisible = false;
			// 
			// layoutControlItem16
			// 
			this.layoutControlItem16.Control = this.checkBoxAll;
			this.layoutControlItem16.Location = new System.Drawing.Point(0, 438);
			this.layoutControlItem16.Name = "";
			this.layoutControlItem16.Size = new System.Drawing.Size(282, 26);
			this.layoutControlItem16.TextSize = new System.Drawing.Size(0, 0);
			this.layoutControlItem16.TextVisible = false;
			// 
			// emptySpaceItem1
			// 
			this.emptySpaceItem1.AllowHotTrack = false;
			this.emptySpaceItem1.Location = new System.Drawing.Point(0, 523);
			this.emptySpaceItem1.Name = "";
			this.emptySpaceItem1.Size = new System.Drawing.Size(853, 22);
			this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
			// 
			// layoutControlGroup1
			// 
			this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
			this.layoutControlItem17,
			this.layoutControlItem18});
			this.layoutControlGroup1.Location = new System.Drawing.Point(0, 464);
			this.layoutControlGroup1.Name = "";
			this.layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(3, 3, 3, 3);
			this.layoutControlGroup1.Size = new System.Drawing.Size(853, 59);
			this.layoutControlGroup1.Text = "";
			// 
			// layoutControlItem17
			// 
			this.layoutControlItem17.Control = this.cBsyncConn;
			this.layoutControlItem17.Location = new System.Drawing.Point(0, 0);
			this.layoutControlItem17.Name = "";
			this.layoutControlItem17.Size = new System.Drawing.Size(420, 26);
			this.layoutControlItem17.TextSize = new System.Drawing.Size(0, 0);
			this.layoutControlItem17.TextVisible = false;
			// 
			// layoutControlItem18
			// 
			this.layoutControlItem18.Control = this.checkBoxOnlyWithoutAZ;
			this.layoutControlItem18.Location = new System.Drawing.Point(420, 0);
			this.layoutControlItem18.Name = "";
			this.layoutControlItem18.Size = new System.Drawing.Size(421, 26);
			this.layoutControlItem18.TextSize = new System.Drawing.Size(0, 0);
			this.layoutControlItem18.TextVisible = false;
			// 
			// layoutControlItem5
			// 
			this.layoutControlItem5.Control = this.checkAllManholes;
			this.layoutControlItem5.Location = new System.Drawing.Point(282, 438);
			this.layoutControlItem5.Name = "";
			this.layoutControlItem5.Size = new System.Drawing.Size(290, 26);
			this.layoutControlItem5.TextSize = new System.Drawing.Size(0, 0);
			this.layoutControlItem5.TextVisible = false;
			// 
			// layoutControlItem6
			// 
			this.layoutControlItem6.Control = this.checkAllConnectors;
			this.layoutControlItem6.Location = new System.Drawing.Point(572, 438);
			this.layoutControlItem6.Name = "";
			this.layoutControlItem6.Size = new System.Drawing.Size(281, 26);
			this.layoutControlItem6.TextSize = new System.Drawing.Size(0, 0);
			this.layoutControlItem6.TextVisible = false;
			// 
			// butResetFilter
			// 
			this.butResetFilter.Location = new System.Drawing.Point(438, 136);
			this.butResetFilter.Name = "";
			this.butResetFilter.Size = new System.Drawing.Size(423, 22);
			this.butResetFilter.StyleController = this.layoutControl1;
			this.butResetFilter.TabIndex = 24;
			this.butResetFilter.Text = "";
			this.butResetFilter.Click += new EventHandler(this.butResetFilter_Click);
			// 
			// layoutControlItem7
			// 
			this.layoutControlItem7.Control = this.butResetFilter;
			this.layoutControlItem7.Location = new System.Drawing.Point(426, 124);
			this.layoutControlItem7.Name = "";
			this.layoutControlItem7.Size = new System.Drawing.Size(427, 26);
			this.layoutControlItem7.TextSize = new System.Drawing.Size(0, 0);
			this.layoutControlItem7.TextVisible = false;
			// 
			// frmPipeFilterDevEx
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(873, 591);
			this.ControlBox = false;
			this.Controls.Add(this.layoutControl1);
			this.Name = "";
			this.Text = "";
			this.TopMost = true;
			this.FormClosing += new FormClosingEventHandler(this.frmPipeFilter_FormClosing);
			this.Load += new EventHandler(this.frmPipeFilter_Load);
			((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
			this.layoutControl1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.checkAllConnectors.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.checkAllManholes.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.checkBoxOnlyWithoutAZ.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.cBsyncConn.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.checkBoxAll.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.checkBoxDate.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.checkedListBoxConnectors)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.checkedListBoxManhole)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.checkedListBoxPipes)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxAZ.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxCostUnits.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.datePickerEnd.Properties.CalendarTimeProperties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.datePickerEnd.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.datePickerStart.Properties.CalendarTimeProperties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.datePickerStart.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEditFinal.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEditAZ.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEditCriterium.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEditManuell.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItemStartDatum)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItemKostenträger)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItemAZ)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem12)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem13)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItemButtonFilter)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItemEndDatum)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItemDatum)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem10)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem11)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem16)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem17)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem18)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).EndInit();
			this.ResumeLayout(false);
		}
	}
}
