/*
 * Edits the finalization records of one GarvotorHaltung for the type chosen in comboType, either
 * as partial sections (from/to metres with from/to dates) or as one total finalization date. Load
 * fills the combo from FinalType, takes a backup list from the pipe, binds the list box to the
 * pipe's list for the current type, and enables the total or the partial layout group according to
 * IsFinalizedReal. Add, change and delete act on the pipe at once, and hasChanges records them so
 * Cancel or a type switch can restore the backup. OK either writes the total date or validates the
 * current partial values, then closes.
 */
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraLayout;
using fennoNor;
using garvotor_Imagemanagement;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using WeldeLin;

namespace WeldeLin;

public class frmFinalizationDevEx : XtraForm
{
	/// <summary>
	/// Supplies the combo's items, built from the FinalType enum.
	/// </summary>
	private OwnEnumValues enumList = new OwnEnumValues(typeof(FinalType));

	/// <summary>
	/// Set by testPartValues from the "Von Metern" box; a failed parse leaves 0.
	/// </summary>
	private double fromStat;

	/// <summary>
	/// Set from the "Bis Metern" box; testPartValues may clamp it to Haltungslaenge after a Yes
	/// answer.
	/// </summary>
	private double toStat;

	private GarvotorHaltung locPipe;

	/// <summary>
	/// The record being edited. It is set by selecting in the list, by a click on a one-entry list,
	/// or by buttonAddPArt; testPartValues copies the form values into it.
	/// </summary>
	private GARVOTOR_Finalization ifs;

	/// <summary>
	/// Snapshot taken on Load and on each type switch, handed to RestoreBackup to undo edits.
	/// </summary>
	private List<GARVOTOR_Finalization> backUpList;

	/// <summary>
	/// Stays false until Load ends, so the combo and list-box handlers ignore changes made while
	/// the form fills itself.
	/// </summary>
	private bool fireEvents;

	private bool hasChanges;

	/// <summary>
	/// Type whose records are shown; it starts at the enum's default value and changes only in
	/// comboType_SelectedIndexChanged.
	/// </summary>
	private FinalType lastType;

	/// <summary>
	/// Replaced on every RefreshList; the handlers read Count and Last() from it.
	/// </summary>
	private ReadOnlyCollection<GARVOTOR_Finalization> localList;

	private IContainer components;

	private LayoutControl layoutControl1;

	private LayoutControlGroup Root;

	private ListBoxControl listBoxFinalisazion;

	private LayoutControlItem layoutControlItem1;

	private LabelControl labelLentght;

	private TextEdit textBoxToStat;

	private TextEdit textBoxFromStat;

	private SimpleButton buttonDel;

	private SimpleButton buttonChange;

	private LayoutControlItem layoutControlItem2;

	private LayoutControlItem layoutControlItem3;

	private LayoutControlItem layoutControlItem4;

	private LayoutControlItem layoutControlItem5;

	private LayoutControlItem layoutControlItem6;

	private SimpleButton buttonAddPArt;

	private SimpleButton buttonFinalize;

	private DateEdit dateTimePickerTo;

	private DateEdit dateTimePickerFrom;

	private LayoutControlItem layoutControlItem7;

	private LayoutControlItem layoutControlItem8;

	private LayoutControlItem layoutControlItem9;

	private LayoutControlItem layoutControlItem10;

	private SimpleButton buttonCancel;

	private SimpleButton buttonOK;

	private DateEdit dateTimePickerFinal;

	private LayoutControlItem layoutControlItem12;

	private LayoutControlItem layoutControlItem13;

	private LayoutControlGroup layoutControlGroupTotal;

	private LayoutControlItem layoutControlItem11;

	private LayoutControlGroup layoutControlGroupPartial;

	private ComboBoxEdit comboType;

	private LayoutControlItem layoutControlItem14;

	/// <summary>
	/// The getter drops the time of day through Date; the setter passes the full value to the
	/// picker.
	/// </summary>
	public DateTime _FinalDate
	{
		get
		{
			return dateTimePickerFinal.DateTime.Date;
		}
		set
		{
			dateTimePickerFinal.DateTime = value;
		}
	}

	/// <summary>
	/// With a null pipe locPipe stays null, and Load then shows only the total group.
	/// </summary>
	public frmFinalizationDevEx(GarvotorHaltung pipe)
	{
		InitializeComponent();
		setIcons();
		if (pipe != null)
		{
			locPipe = pipe;
		}
	}

	public void setIcons()
	{
		Icon = System.Drawing.Icon.FromHandle(new System.Drawing.Bitmap(garvotor_Imagemanagement.Management._Instance.GetImage("img_Finalize", true, 24, 24)).GetHicon());
		((ImageOptions)(object)buttonOK.ImageOptions).Image = garvotor_Imagemanagement.Management._Instance.GetImage("img_close", true, 24, 24);
		((ImageOptions)(object)buttonCancel.ImageOptions).Image = garvotor_Imagemanagement.Management._Instance.GetImage("img_exit", true, 24, 24);
		((ImageOptions)(object)buttonChange.ImageOptions).Image = garvotor_Imagemanagement.Management._Instance.GetImage("img_change", true, 24, 24);
		((ImageOptions)(object)buttonDel.ImageOptions).Image = garvotor_Imagemanagement.Management._Instance.GetImage("img_cancel", true, 24, 24);
		((ImageOptions)(object)buttonFinalize.ImageOptions).Image = garvotor_Imagemanagement.Management._Instance.GetImage("img_ChangeRestored", true, 24, 24);
		((ImageOptions)(object)buttonAddPArt.ImageOptions).Image = garvotor_Imagemanagement.Management._Instance.GetImage("img_add", true, 24, 24);
	}

	private void buttonCancel_Click(object sender, EventArgs e)
	{
		if (hasChanges)
		{
			if (garvotorMessageBox.ShowMessage("Änderungen wurden nicht gespeichert!\nSollen die Änderungen rückgängig gemacht werden?", (IWin32Window)null) == DialogResult.No)
			{
				return;
			}
			// Restores for GetTyp(), the combo's current type, using the backup taken on Load or
			// on the last type switch.
			locPipe.RestoreBackup(backUpList, GetTyp());
		}
		base.DialogResult = DialogResult.Cancel;
		Close();
	}

	private void RefreshList()
	{
		((BaseListBoxControl)listBoxFinalisazion).DataSource = null;
		// DataSource is cleared first so the list box drops the old binding before the fresh
		// collection is bound.
		localList = locPipe.GetRelevantFinalListReal(lastType);
		((BaseListBoxControl)listBoxFinalisazion).DataSource = localList;
	}

	private void buttonOK_Click(object sender, EventArgs e)
	{
		if (locPipe != null)
		{
			// In total mode the date is written and the pipe marked finalized; otherwise the
			// partial values must pass validation before the dialog may close.
			if (((LayoutGroup)layoutControlGroupTotal).Enabled)
			{
				locPipe.TotalFinalizationReal = _FinalDate;
				locPipe.IsFinalizedReal = true;
			}
			else if (!testPartValues())
			{
				return;
			}
		}
		base.DialogResult = DialogResult.OK;
		Close();
	}

	/// <summary>
	/// Returns true at once outside partial mode. Checks run in order: from &gt; to, from == to,
	/// from-date after to-date, to beyond the length. Example: from 12.5, to 10 fails at the first
	/// check. With length 100 and to 120, a Yes sets to 100 and switches to total mode without a
	/// second prompt.
	/// </summary>
	private bool testPartValues()
	{
		if (!((LayoutGroup)layoutControlGroupPartial).Enabled)
		{
			return true;
		}
		// TryParse uses the current culture; text that fails to parse becomes 0.
		double.TryParse(((Control)textBoxFromStat).Text, out fromStat);
		double.TryParse(((Control)textBoxToStat).Text, out toStat);
		if (fromStat > toStat)
		{
			DialogResult dialogResult = garvotorMessageBox.ShowMessage("Der Startwert ist größer als der Endwert!", "Info", null);
			return false;
		}
		if (fromStat == toStat)
		{
			DialogResult dialogResult2 = garvotorMessageBox.ShowMessage("Der Startwert ist gleichgroß wie der Endwert!", "Info", null);
			return false;
		}
		if (dateTimePickerFrom.DateTime > dateTimePickerTo.DateTime)
		{
			DialogResult dialogResult3 = garvotorMessageBox.ShowMessage("Das Startdatum ist jünger als das Endatum!", "Info", null);
			return false;
		}
		if (toStat > locPipe.Haltungslaenge)
		{
			if (garvotorMessageBox.ShowMessage("Der Endwert liegt höher als die Gesamtlänge!\nSoll dieser Abschnitt bis " + dateTimePickerTo.DateTime.ToShortDateString() + " bis zum Ende der Haltung übernommen werden?", "Frage", null) == DialogResult.Yes)
			{
				toStat = locPipe.Haltungslaenge;
				setFinalized(isMessg: false);
			}
			else
			{
				return false;
			}
		}
		// Values reach the record only after every check passed; the pipe then re-checks its list
		// for lastType.
		if (ifs != null)
		{
			ifs.fromDate = dateTimePickerFrom.DateTime;
			ifs.toDate = dateTimePickerTo.DateTime;
			ifs.fromStat = fromStat;
			ifs.toStat = toStat;
		}
		locPipe.testAndEditFinalList(lastType);
		return true;
	}

	private FinalType GetTyp()
	{
		if (comboType.SelectedItem != null)
		{
			return (FinalType)((OwnEnumValue)comboType.SelectedItem).EnumerationValue;
		}
		// With nothing selected the type falls back to FinalType.real.
		return FinalType.real;
	}

	private void frm_Finalization_Load(object sender, EventArgs e)
	{
		((CollectionBase)comboType.Properties.Items).Clear();
		// The combo is filled while fireEvents is still false, so selecting the initial item does
		// not run the type-switch logic.
		comboType.Properties.Items.AddRange(enumList.EnumValues);
		comboType.SelectedItem = enumList.getOwnEnumValue(lastType);
		if (locPipe != null)
		{
			backUpList = locPipe.GetBackUpFinal(GetTyp());
			RefreshList();
			setButtons();
			// Prefills the start of the next section from the last entry's end metres, with three
			// decimals, and its end date, so a new section continues where the previous one ended.
			if (localList.Count > 0)
			{
				((Control)textBoxFromStat).Text = garvotorFormat.format(localList.Last().toStat, 3);
				dateTimePickerFrom.DateTime = localList.Last().toDate;
			}
			((Control)labelLentght).Text = "Haltungslänge: " + locPipe.Haltungslaenge + " (Meter)";
		}
		// An already finalized pipe opens in total mode; otherwise only the partial group is
		// usable.
		if (locPipe == null || locPipe.IsFinalizedReal)
		{
			((LayoutGroup)layoutControlGroupTotal).Enabled = true;
			((LayoutGroup)layoutControlGroupPartial).Enabled = false;
		}
		else
		{
			((LayoutGroup)layoutControlGroupTotal).Enabled = false;
			((LayoutGroup)layoutControlGroupPartial).Enabled = true;
		}
		fireEvents = true;
	}

	private void setButtons()
	{
		if (localList.Count > 0)
		{
			enableButtons(isActive: true);
		}
		else
		{
			enableButtons(isActive: false);
		}
	}

	private void setTextboxes()
	{
		if (ifs != null)
		{
			((Control)textBoxFromStat).Text = ifs.fromStat.ToString();
			((Control)textBoxToStat).Text = ifs.toStat.ToString();
			dateTimePickerFrom.DateTime = ifs.fromDate;
			dateTimePickerTo.DateTime = ifs.toDate;
		}
	}

	private void buttonFinalize_Click(object sender, EventArgs e)
	{
		// If the pipe reports an open end section, its values are shown and a No cancels the
		// switch to total mode.
		if (locPipe.HasOpenSection(out var refGarvotorFinalization) && garvotorMessageBox.ShowMessage("Hinwies!\nEs gibt einen offenen Endabschnitt mit den folgenden Werte:\n" + refGarvotorFinalization.ToString() + "\nWollen Sie trotzdem abschließen?", (IWin32Window)null) == DialogResult.No)
		{
			return;
		}
		setFinalized(isMessg: true);
	}

	/// <summary>
	/// isMessg false skips the confirmation, as testPartValues does after clamping. The to-box gets
	/// the full length, and the final date is set one day after the last section's end date.
	/// </summary>
	private void setFinalized(bool isMessg)
	{
		if (isMessg && garvotorMessageBox.ShowMessage("Hinweis:\nIst ABWASSER gewählt, haben alle Rohrleitungen Abwasser als System!\nIst REGENABWASSER gewählt, werden alle Rohrleitungen minus einer mit dem gewählten System zugewiesen, und der Rest als REGENWASSER!\nWertet die Leitung in der Mitte aus, erhaltet Ihr kein korrektes Ergbeniss!\nSchließt die Leitung FlussAnfang-bis-FlussEnde ab!", (IWin32Window)null) == DialogResult.No)
		{
			return;
		}
		((LayoutGroup)layoutControlGroupTotal).Enabled = true;
		((LayoutGroup)layoutControlGroupPartial).Enabled = false;
		if (locPipe != null)
		{
			((Control)textBoxToStat).Text = locPipe.Haltungslaenge.ToString();
		}
		if (localList.Count > 0)
		{
			dateTimePickerFinal.DateTime = localList.Last().toDate.AddDays(1.0);
		}
		hasChanges = true;
	}

	private void enableButtons(bool isActive)
	{
		((Control)buttonChange).Enabled = isActive;
		((Control)buttonDel).Enabled = isActive;
	}

	private void buttonChange_Click(object sender, EventArgs e)
	{
		if (ifs != null && testPartValues())
		{
			hasChanges = true;
			RefreshList();
		}
	}

	/// <summary>
	/// With a single entry a click may not change the selection, so the record is taken directly
	/// here.
	/// </summary>
	private void listBoxFinalisazion_Click(object sender, EventArgs e)
	{
		if (localList.Count == 1)
		{
			ifs = localList.Last();
		}
	}

	private void listBoxFinalisazion_SelectedIndexChanged(object sender, EventArgs e)
	{
		if (fireEvents && ((BaseListBoxControl)listBoxFinalisazion).SelectedItem != null)
		{
			ifs = (GARVOTOR_Finalization)((BaseListBoxControl)listBoxFinalisazion).SelectedItem;
			setTextboxes();
			// For the last entry the start metres and start date are locked, and only the end can
			// be edited.
			if (ifs.Equals(localList.Last()))
			{
				((Control)textBoxFromStat).Enabled = false;
				((Control)dateTimePickerFrom).Enabled = false;
			}
			else
			{
				((Control)textBoxFromStat).Enabled = true;
				((Control)dateTimePickerFrom).Enabled = true;
			}
		}
	}

	private void buttonDel_Click(object sender, EventArgs e)
	{
		// Without a selected record there is nothing to remove, and only a notice is shown.
		if (ifs == null)
		{
			DialogResult dialogResult = garvotorMessageBox.ShowMessage("Der erste Listeneintrag muss nicht zwingend entfernt werden. (steht ohnehin vorne).", "Frage", null);
			return;
		}
		if (localList.Count == 0)
		{
			return;
		}
		// If removal throws, hasChanges is left as it was and the list is still refreshed.
		try
		{
			locPipe.removeFromFinalList(ifs, lastType);
			hasChanges = true;
		}
		catch
		{
		}
		if (localList.Count == 0)
		{
			enableButtons(isActive: true);
		}
		RefreshList();
	}

	private void comboType_SelectedIndexChanged(object sender, EventArgs e)
	{
		if (!fireEvents)
		{
			return;
		}
		string descriptionFromEnumVal = EnumTools.GetDescriptionFromEnumVal((Enum)(object)lastType);
		if (locPipe != null)
		{
			// The message asks whether to undo, and the backup is restored on Yes. On No the
			// unsaved edits for the old type stay in place while the dialog moves on.
			if (hasChanges && garvotorMessageBox.ShowMessage("Die Änderungen für " + descriptionFromEnumVal + " wurden nicht gespeichert!\nSollen die Änderungen rückgängig gemacht werden?", (IWin32Window)null) == DialogResult.Yes)
			{
				// Uses lastType, still the previous type here, so the undo hits the records the
				// message names.
				locPipe.RestoreBackup(backUpList, lastType);
			}
			// Only after the old type is handled are lastType and its backup switched, and
			// hasChanges reset for the new type.
			lastType = (FinalType)((OwnEnumValue)comboType.SelectedItem).EnumerationValue;
			backUpList = locPipe.GetBackUpFinal(lastType);
			RefreshList();
			setButtons();
			hasChanges = false;
		}
	}

	private void dateTimePickerFinal_EditValueChanged(object sender, EventArgs e)
	{
		// Feeds the picker's value back through the setter, which stores it in the picker again.
		_FinalDate = dateTimePickerFinal.DateTime;
	}

	private void buttonAddPArt_Click(object sender, EventArgs e)
	{
		// A fresh record from the pipe gets the form values through testPartValues before
		// AddFinalPeriod; a refused period shows the pipe's error text and leaves the list
		// unchanged.
		ifs = locPipe.GetNewFinalInstance(lastType);
		if (!testPartValues())
		{
			return;
		}
		if (!locPipe.AddFinalPeriod(ifs, lastType, out var errMsg))
		{
			DialogResult dialogResult = garvotorMessageBox.ShowMessage(errMsg, "Info", null);
			return;
		}
		RefreshList();
		setButtons();
		hasChanges = true;
	}

	/// <summary>
	/// Disposes the designer container, if any, before the base form.
	/// </summary>
	protected override void Dispose(bool disposing)
	{
		if (disposing && components != null)
		{
			components.Dispose();
		}
		base.Dispose(disposing);
	}

	/// <summary>
	/// Builds the layout and wires every handler. Both metre boxes use a numeric mask with three
	/// decimals, and Load is hooked at the end.
	/// </summary>
	private void InitializeComponent()
	{
		layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
		comboType = new DevExpress.XtraEditors.ComboBoxEdit();
		buttonCancel = new DevExpress.XtraEditors.SimpleButton();
		buttonOK = new DevExpress.XtraEditors.SimpleButton();
		dateTimePickerFinal = new DevExpress.XtraEditors.DateEdit();
		buttonAddPArt = new DevExpress.XtraEditors.SimpleButton();
		buttonFinalize = new DevExpress.XtraEditors.SimpleButton();
		dateTimePickerTo = new DevExpress.XtraEditors.DateEdit();
		dateTimePickerFrom = new DevExpress.XtraEditors.DateEdit();
		labelLentght = new DevExpress.XtraEditors.LabelControl();
		textBoxToStat = new DevExpress.XtraEditors.TextEdit();
		textBoxFromStat = new DevExpress.XtraEditors.TextEdit();
		buttonDel = new DevExpress.XtraEditors.SimpleButton();
		buttonChange = new DevExpress.XtraEditors.SimpleButton();
		listBoxFinalisazion = new DevExpress.XtraEditors.ListBoxControl();
		Root = new DevExpress.XtraLayout.LayoutControlGroup();
		layoutControlItem12 = new DevExpress.XtraLayout.LayoutControlItem();
		layoutControlItem13 = new DevExpress.XtraLayout.LayoutControlItem();
		layoutControlGroupTotal = new DevExpress.XtraLayout.LayoutControlGroup();
		layoutControlItem11 = new DevExpress.XtraLayout.LayoutControlItem();
		layoutControlGroupPartial = new DevExpress.XtraLayout.LayoutControlGroup();
		layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
		layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
		layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
		layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
		layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
		layoutControlItem10 = new DevExpress.XtraLayout.LayoutControlItem();
		layoutControlItem9 = new DevExpress.XtraLayout.LayoutControlItem();
		layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
		layoutControlItem8 = new DevExpress.XtraLayout.LayoutControlItem();
		layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
		layoutControlItem14 = new DevExpress.XtraLayout.LayoutControlItem();
		((System.ComponentModel.ISupportInitialize)layoutControl1).BeginInit();
		((System.Windows.Forms.Control)(object)layoutControl1).SuspendLayout();
		((System.ComponentModel.ISupportInitialize)comboType.Properties).BeginInit();
		((System.ComponentModel.ISupportInitialize)dateTimePickerFinal.Properties.CalendarTimeProperties).BeginInit();
		((System.ComponentModel.ISupportInitialize)dateTimePickerFinal.Properties).BeginInit();
		((System.ComponentModel.ISupportInitialize)dateTimePickerTo.Properties.CalendarTimeProperties).BeginInit();
		((System.ComponentModel.ISupportInitialize)dateTimePickerTo.Properties).BeginInit();
		((System.ComponentModel.ISupportInitialize)dateTimePickerFrom.Properties.CalendarTimeProperties).BeginInit();
		((System.ComponentModel.ISupportInitialize)dateTimePickerFrom.Properties).BeginInit();
		((System.ComponentModel.ISupportInitialize)textBoxToStat.Properties).BeginInit();
		((System.ComponentModel.ISupportInitialize)textBoxFromStat.Properties).BeginInit();
		((System.ComponentModel.ISupportInitialize)listBoxFinalisazion).BeginInit();
		((System.ComponentModel.ISupportInitialize)Root).BeginInit();
		((System.ComponentModel.ISupportInitialize)layoutControlItem12).BeginInit();
		((System.ComponentModel.ISupportInitialize)layoutControlItem13).BeginInit();
		((System.ComponentModel.ISupportInitialize)layoutControlGroupTotal).BeginInit();
		((System.ComponentModel.ISupportInitialize)layoutControlItem11).BeginInit();
		((System.ComponentModel.ISupportInitialize)layoutControlGroupPartial).BeginInit();
		((System.ComponentModel.ISupportInitialize)layoutControlItem1).BeginInit();
		((System.ComponentModel.ISupportInitialize)layoutControlItem2).BeginInit();
		((System.ComponentModel.ISupportInitialize)layoutControlItem3).BeginInit();
		((System.ComponentModel.ISupportInitialize)layoutControlItem4).BeginInit();
		((System.ComponentModel.ISupportInitialize)layoutControlItem7).BeginInit();
		((System.ComponentModel.ISupportInitialize)layoutControlItem10).BeginInit();
		((System.ComponentModel.ISupportInitialize)layoutControlItem9).BeginInit();
		((System.ComponentModel.ISupportInitialize)layoutControlItem5).BeginInit();
		((System.ComponentModel.ISupportInitialize)layoutControlItem8).BeginInit();
		((System.ComponentModel.ISupportInitialize)layoutControlItem6).BeginInit();
		((System.ComponentModel.ISupportInitialize)layoutControlItem14).BeginInit();
		((System.Windows.Forms.Control)(object)this).SuspendLayout();
		((System.Windows.Forms.Control)(object)layoutControl1).Controls.Add((System.Windows.Forms.Control)(object)comboType);
		((System.Windows.Forms.Control)(object)layoutControl1).Controls.Add((System.Windows.Forms.Control)(object)buttonCancel);
		((System.Windows.Forms.Control)(object)layoutControl1).Controls.Add((System.Windows.Forms.Control)(object)buttonOK);
		((System.Windows.Forms.Control)(object)layoutControl1).Controls.Add((System.Windows.Forms.Control)(object)dateTimePickerFinal);
		((System.Windows.Forms.Control)(object)layoutControl1).Controls.Add((System.Windows.Forms.Control)(object)buttonAddPArt);
		((System.Windows.Forms.Control)(object)layoutControl1).Controls.Add((System.Windows.Forms.Control)(object)buttonFinalize);
		((System.Windows.Forms.Control)(object)layoutControl1).Controls.Add((System.Windows.Forms.Control)(object)dateTimePickerTo);
		((System.Windows.Forms.Control)(object)layoutControl1).Controls.Add((System.Windows.Forms.Control)(object)dateTimePickerFrom);
		((System.Windows.Forms.Control)(object)layoutControl1).Controls.Add((System.Windows.Forms.Control)(object)labelLentght);
		((System.Windows.Forms.Control)(object)layoutControl1).Controls.Add((System.Windows.Forms.Control)(object)textBoxToStat);
		((System.Windows.Forms.Control)(object)layoutControl1).Controls.Add((System.Windows.Forms.Control)(object)textBoxFromStat);
		((System.Windows.Forms.Control)(object)layoutControl1).Controls.Add((System.Windows.Forms.Control)(object)buttonDel);
		((System.Windows.Forms.Control)(object)layoutControl1).Controls.Add((System.Windows.Forms.Control)(object)buttonChange);
		((System.Windows.Forms.Control)(object)layoutControl1).Controls.Add((System.Windows.Forms.Control)(object)listBoxFinalisazion);
		((System.Windows.Forms.Control)(object)layoutControl1).Dock = System.Windows.Forms.DockStyle.Fill;
		((System.Windows.Forms.Control)(object)layoutControl1).Location = new System.Drawing.Point(0, 0);
		((System.Windows.Forms.Control)(object)layoutControl1).Name = "layoutControl1";
		layoutControl1.Root = Root;
		((System.Windows.Forms.Control)(object)layoutControl1).Size = new System.Drawing.Size(596, 406);
		((System.Windows.Forms.Control)(object)layoutControl1).TabIndex = 0;
		((System.Windows.Forms.Control)(object)layoutControl1).Text = "layoutControl1";
		((System.Windows.Forms.Control)(object)comboType).Location = new System.Drawing.Point(120, 12);
		((System.Windows.Forms.Control)(object)comboType).Name = "comboType";
		((DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit)(object)comboType.Properties).Buttons.AddRange((DevExpress.XtraEditors.Controls.EditorButton[])(object)new DevExpress.XtraEditors.Controls.EditorButton[1]
		{
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)
		});
		((System.Windows.Forms.Control)(object)comboType).Size = new System.Drawing.Size(464, 20);
		((DevExpress.XtraEditors.BaseControl)(object)comboType).StyleController = (DevExpress.XtraEditors.IStyleController)(object)layoutControl1;
		((System.Windows.Forms.Control)(object)comboType).TabIndex = 17;
		comboType.SelectedIndexChanged += new System.EventHandler(comboType_SelectedIndexChanged);
		((System.Windows.Forms.Control)(object)buttonCancel).Location = new System.Drawing.Point(300, 372);
		((System.Windows.Forms.Control)(object)buttonCancel).Name = "buttonCancel";
		((System.Windows.Forms.Control)(object)buttonCancel).Size = new System.Drawing.Size(284, 22);
		((DevExpress.XtraEditors.BaseControl)(object)buttonCancel).StyleController = (DevExpress.XtraEditors.IStyleController)(object)layoutControl1;
		((System.Windows.Forms.Control)(object)buttonCancel).TabIndex = 16;
		((System.Windows.Forms.Control)(object)buttonCancel).Text = "Zurücksetzen in den ursprünglichen Zustand";
		((System.Windows.Forms.Control)(object)buttonCancel).Click += new System.EventHandler(buttonCancel_Click);
		((System.Windows.Forms.Control)(object)buttonOK).Location = new System.Drawing.Point(12, 372);
		((System.Windows.Forms.Control)(object)buttonOK).Name = "buttonOK";
		((System.Windows.Forms.Control)(object)buttonOK).Size = new System.Drawing.Size(284, 22);
		((DevExpress.XtraEditors.BaseControl)(object)buttonOK).StyleController = (DevExpress.XtraEditors.IStyleController)(object)layoutControl1;
		((System.Windows.Forms.Control)(object)buttonOK).TabIndex = 15;
		((System.Windows.Forms.Control)(object)buttonOK).Text = "Änderungen speichern";
		((System.Windows.Forms.Control)(object)buttonOK).Click += new System.EventHandler(buttonOK_Click);
		((DevExpress.XtraEditors.BaseEdit)(object)dateTimePickerFinal).EditValue = null;
		((System.Windows.Forms.Control)(object)dateTimePickerFinal).Location = new System.Drawing.Point(132, 336);
		((System.Windows.Forms.Control)(object)dateTimePickerFinal).Name = "dateTimePickerFinal";
		((DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit)(object)dateTimePickerFinal.Properties).Buttons.AddRange((DevExpress.XtraEditors.Controls.EditorButton[])(object)new DevExpress.XtraEditors.Controls.EditorButton[1]
		{
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)
		});
		((DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit)(object)dateTimePickerFinal.Properties.CalendarTimeProperties).Buttons.AddRange((DevExpress.XtraEditors.Controls.EditorButton[])(object)new DevExpress.XtraEditors.Controls.EditorButton[1]
		{
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)
		});
		((System.Windows.Forms.Control)(object)dateTimePickerFinal).Size = new System.Drawing.Size(440, 20);
		((DevExpress.XtraEditors.BaseControl)(object)dateTimePickerFinal).StyleController = (DevExpress.XtraEditors.IStyleController)(object)layoutControl1;
		((System.Windows.Forms.Control)(object)dateTimePickerFinal).TabIndex = 14;
		((DevExpress.XtraEditors.BaseEdit)(object)dateTimePickerFinal).EditValueChanged += new System.EventHandler(dateTimePickerFinal_EditValueChanged);
		((System.Windows.Forms.Control)(object)buttonAddPArt).Location = new System.Drawing.Point(300, 265);
		((System.Windows.Forms.Control)(object)buttonAddPArt).Name = "buttonAddPArt";
		((System.Windows.Forms.Control)(object)buttonAddPArt).Size = new System.Drawing.Size(272, 22);
		((DevExpress.XtraEditors.BaseControl)(object)buttonAddPArt).StyleController = (DevExpress.XtraEditors.IStyleController)(object)layoutControl1;
		((System.Windows.Forms.Control)(object)buttonAddPArt).TabIndex = 13;
		((System.Windows.Forms.Control)(object)buttonAddPArt).Text = "Diesen Abschnitt zur Liste hinzufügen";
		((System.Windows.Forms.Control)(object)buttonAddPArt).Click += new System.EventHandler(buttonAddPArt_Click);
		((System.Windows.Forms.Control)(object)buttonFinalize).Location = new System.Drawing.Point(24, 265);
		((System.Windows.Forms.Control)(object)buttonFinalize).Name = "buttonFinalize";
		((System.Windows.Forms.Control)(object)buttonFinalize).Size = new System.Drawing.Size(272, 22);
		((DevExpress.XtraEditors.BaseControl)(object)buttonFinalize).StyleController = (DevExpress.XtraEditors.IStyleController)(object)layoutControl1;
		((System.Windows.Forms.Control)(object)buttonFinalize).TabIndex = 12;
		((System.Windows.Forms.Control)(object)buttonFinalize).Text = "EndAbschnitt im 'Gesamt-eingabemodus' abschliessen!...";
		((System.Windows.Forms.Control)(object)buttonFinalize).Click += new System.EventHandler(buttonFinalize_Click);
		((DevExpress.XtraEditors.BaseEdit)(object)dateTimePickerTo).EditValue = null;
		((System.Windows.Forms.Control)(object)dateTimePickerTo).Location = new System.Drawing.Point(408, 241);
		((System.Windows.Forms.Control)(object)dateTimePickerTo).Name = "dateTimePickerTo";
		((DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit)(object)dateTimePickerTo.Properties).Buttons.AddRange((DevExpress.XtraEditors.Controls.EditorButton[])(object)new DevExpress.XtraEditors.Controls.EditorButton[1]
		{
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)
		});
		((DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit)(object)dateTimePickerTo.Properties.CalendarTimeProperties).Buttons.AddRange((DevExpress.XtraEditors.Controls.EditorButton[])(object)new DevExpress.XtraEditors.Controls.EditorButton[1]
		{
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)
		});
		((System.Windows.Forms.Control)(object)dateTimePickerTo).Size = new System.Drawing.Size(164, 20);
		((DevExpress.XtraEditors.BaseControl)(object)dateTimePickerTo).StyleController = (DevExpress.XtraEditors.IStyleController)(object)layoutControl1;
		((System.Windows.Forms.Control)(object)dateTimePickerTo).TabIndex = 11;
		((DevExpress.XtraEditors.BaseEdit)(object)dateTimePickerFrom).EditValue = null;
		((System.Windows.Forms.Control)(object)dateTimePickerFrom).Location = new System.Drawing.Point(132, 241);
		((System.Windows.Forms.Control)(object)dateTimePickerFrom).Name = "dateTimePickerFrom";
		((DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit)(object)dateTimePickerFrom.Properties).Buttons.AddRange((DevExpress.XtraEditors.Controls.EditorButton[])(object)new DevExpress.XtraEditors.Controls.EditorButton[1]
		{
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)
		});
		((DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit)(object)dateTimePickerFrom.Properties.CalendarTimeProperties).Buttons.AddRange((DevExpress.XtraEditors.Controls.EditorButton[])(object)new DevExpress.XtraEditors.Controls.EditorButton[1]
		{
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)
		});
		((System.Windows.Forms.Control)(object)dateTimePickerFrom).Size = new System.Drawing.Size(164, 20);
		((DevExpress.XtraEditors.BaseControl)(object)dateTimePickerFrom).StyleController = (DevExpress.XtraEditors.IStyleController)(object)layoutControl1;
		((System.Windows.Forms.Control)(object)dateTimePickerFrom).TabIndex = 10;
		labelLentght.AllowHtmlString = true;
		((System.Windows.Forms.Control)(object)labelLentght).Location = new System.Drawing.Point(132, 200);
		((System.Windows.Forms.Control)(object)labelLentght).Name = "labelLentght";
		((System.Windows.Forms.Control)(object)labelLentght).Size = new System.Drawing.Size(4, 13);
		((DevExpress.XtraEditors.BaseControl)(object)labelLentght).StyleController = (DevExpress.XtraEditors.IStyleController)(object)layoutControl1;
		((System.Windows.Forms.Control)(object)labelLentght).TabIndex = 9;
		((System.Windows.Forms.Control)(object)labelLentght).Text = " ";
		((System.Windows.Forms.Control)(object)textBoxToStat).Location = new System.Drawing.Point(408, 217);
		((System.Windows.Forms.Control)(object)textBoxToStat).Name = "textBoxToStat";
		((DevExpress.Data.Mask.Internal.MaskSettings<DevExpress.XtraEditors.Mask.MaskType>)(object)textBoxToStat.Properties.MaskSettings).Set("MaskManagerType", (object)typeof(DevExpress.Data.Mask.NumericMaskManager));
		((DevExpress.Data.Mask.Internal.MaskSettings<DevExpress.XtraEditors.Mask.MaskType>)(object)textBoxToStat.Properties.MaskSettings).Set("MaskManagerSignature", (object)"testIsmandatory");
		((DevExpress.Data.Mask.Internal.MaskSettings<DevExpress.XtraEditors.Mask.MaskType>)(object)textBoxToStat.Properties.MaskSettings).Set("mask", (object)"f3");
		((System.Windows.Forms.Control)(object)textBoxToStat).Size = new System.Drawing.Size(164, 20);
		((DevExpress.XtraEditors.BaseControl)(object)textBoxToStat).StyleController = (DevExpress.XtraEditors.IStyleController)(object)layoutControl1;
		((System.Windows.Forms.Control)(object)textBoxToStat).TabIndex = 8;
		((System.Windows.Forms.Control)(object)textBoxFromStat).Location = new System.Drawing.Point(132, 217);
		((System.Windows.Forms.Control)(object)textBoxFromStat).Name = "textBoxFromStat";
		((DevExpress.Data.Mask.Internal.MaskSettings<DevExpress.XtraEditors.Mask.MaskType>)(object)textBoxFromStat.Properties.MaskSettings).Set("MaskManagerType", (object)typeof(DevExpress.Data.Mask.NumericMaskManager));
		((DevExpress.Data.Mask.Internal.MaskSettings<DevExpress.XtraEditors.Mask.MaskType>)(object)textBoxFromStat.Properties.MaskSettings).Set("MaskManagerSignature", (object)"testIsmandatory");
		((DevExpress.Data.Mask.Internal.MaskSettings<DevExpress.XtraEditors.Mask.MaskType>)(object)textBoxFromStat.Properties.MaskSettings).Set("mask", (object)"f3");
		((System.Windows.Forms.Control)(object)textBoxFromStat).Size = new System.Drawing.Size(164, 20);
		((DevExpress.XtraEditors.BaseControl)(object)textBoxFromStat).StyleController = (DevExpress.XtraEditors.IStyleController)(object)layoutControl1;
		((System.Windows.Forms.Control)(object)textBoxFromStat).TabIndex = 7;
		((System.Windows.Forms.Control)(object)buttonDel).Location = new System.Drawing.Point(300, 174);
		((System.Windows.Forms.Control)(object)buttonDel).Name = "buttonDel";
		((System.Windows.Forms.Control)(object)buttonDel).Size = new System.Drawing.Size(272, 22);
		((DevExpress.XtraEditors.BaseControl)(object)buttonDel).StyleController = (DevExpress.XtraEditors.IStyleController)(object)layoutControl1;
		((System.Windows.Forms.Control)(object)buttonDel).TabIndex = 6;
		((System.Windows.Forms.Control)(object)buttonDel).Text = "Eintrag löschen";
		((System.Windows.Forms.Control)(object)buttonDel).Click += new System.EventHandler(buttonDel_Click);
		((System.Windows.Forms.Control)(object)buttonChange).Location = new System.Drawing.Point(24, 174);
		((System.Windows.Forms.Control)(object)buttonChange).Name = "buttonChange";
		((System.Windows.Forms.Control)(object)buttonChange).Size = new System.Drawing.Size(272, 22);
		((DevExpress.XtraEditors.BaseControl)(object)buttonChange).StyleController = (DevExpress.XtraEditors.IStyleController)(object)layoutControl1;
		((System.Windows.Forms.Control)(object)buttonChange).TabIndex = 5;
		((System.Windows.Forms.Control)(object)buttonChange).Text = "Eintrag ändern";
		((System.Windows.Forms.Control)(object)buttonChange).Click += new System.EventHandler(buttonChange_Click);
		((System.Windows.Forms.Control)(object)listBoxFinalisazion).Location = new System.Drawing.Point(24, 69);
		((System.Windows.Forms.Control)(object)listBoxFinalisazion).Name = "listBoxFinalisazion";
		((System.Windows.Forms.Control)(object)listBoxFinalisazion).Size = new System.Drawing.Size(548, 101);
		((DevExpress.XtraEditors.BaseControl)(object)listBoxFinalisazion).StyleController = (DevExpress.XtraEditors.IStyleController)(object)layoutControl1;
		((System.Windows.Forms.Control)(object)listBoxFinalisazion).TabIndex = 4;
		((DevExpress.XtraEditors.BaseListBoxControl)(object)listBoxFinalisazion).SelectedIndexChanged += new System.EventHandler(listBoxFinalisazion_SelectedIndexChanged);
		((System.Windows.Forms.Control)(object)listBoxFinalisazion).Click += new System.EventHandler(listBoxFinalisazion_Click);
		Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
		Root.GroupBordersVisible = false;
		Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[5] { layoutControlItem12, layoutControlItem13, layoutControlGroupTotal, layoutControlGroupPartial, layoutControlItem14 });
		((DevExpress.XtraLayout.BaseLayoutItem)(object)Root).Name = "Root";
		((DevExpress.XtraLayout.BaseLayoutItem)(object)Root).Size = new System.Drawing.Size(596, 406);
		((DevExpress.XtraLayout.BaseLayoutItem)(object)Root).TextVisible = false;
		layoutControlItem12.Control = (System.Windows.Forms.Control)(object)buttonOK;
		((DevExpress.XtraLayout.BaseLayoutItem)(object)layoutControlItem12).Location = new System.Drawing.Point(0, 360);
		((DevExpress.XtraLayout.BaseLayoutItem)(object)layoutControlItem12).Name = "layoutControlItem12";
		((DevExpress.XtraLayout.BaseLayoutItem)(object)layoutControlItem12).Size = new System.Drawing.Size(288, 26);
		((DevExpress.XtraLayout.BaseLayoutItem)(object)layoutControlItem12).TextSize = new System.Drawing.Size(0, 0);
		((DevExpress.XtraLayout.BaseLayoutItem)(object)layoutControlItem12).TextVisible = false;
		layoutControlItem13.Control = (System.Windows.Forms.Control)(object)buttonCancel;
		((DevExpress.XtraLayout.BaseLayoutItem)(object)layoutControlItem13).Location = new System.Drawing.Point(288, 360);
		((DevExpress.XtraLayout.BaseLayoutItem)(object)layoutControlItem13).Name = "layoutControlItem13";
		((DevExpress.XtraLayout.BaseLayoutItem)(object)layoutControlItem13).Size = new System.Drawing.Size(288, 26);
		((DevExpress.XtraLayout.BaseLayoutItem)(object)layoutControlItem13).TextSize = new System.Drawing.Size(0, 0);
		((DevExpress.XtraLayout.BaseLayoutItem)(object)layoutControlItem13).TextVisible = false;
		layoutControlGroupTotal.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[1] { layoutControlItem11 });
		((DevExpress.XtraLayout.BaseLayoutItem)(object)layoutControlGroupTotal).Location = new System.Drawing.Point(0, 291);
		((DevExpress.XtraLayout.BaseLayoutItem)(object)layoutControlGroupTotal).Name = "layoutControlGroupTotal";
		((DevExpress.XtraLayout.BaseLayoutItem)(object)layoutControlGroupTotal).Size = new System.Drawing.Size(576, 69);
		((DevExpress.XtraLayout.BaseLayoutItem)(object)layoutControlGroupTotal).Text = "Gesamttabschluss";
		layoutControlItem11.Control = (System.Windows.Forms.Control)(object)dateTimePickerFinal;
		((DevExpress.XtraLayout.BaseLayoutItem)(object)layoutControlItem11).Location = new System.Drawing.Point(0, 0);
		((DevExpress.XtraLayout.BaseLayoutItem)(object)layoutControlItem11).Name = "layoutControlItem11";
		((DevExpress.XtraLayout.BaseLayoutItem)(object)layoutControlItem11).Size = new System.Drawing.Size(552, 24);
		((DevExpress.XtraLayout.BaseLayoutItem)(object)layoutControlItem11).Text = "Telefaufnahme am :";
		((DevExpress.XtraLayout.BaseLayoutItem)(object)layoutControlItem11).TextSize = new System.Drawing.Size(96, 13);
		layoutControlGroupPartial.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[10] { layoutControlItem1, layoutControlItem2, layoutControlItem3, layoutControlItem4, layoutControlItem7, layoutControlItem10, layoutControlItem5, layoutControlItem8, layoutControlItem6, layoutControlItem9 });
		((DevExpress.XtraLayout.BaseLayoutItem)(object)layoutControlGroupPartial).Location = new System.Drawing.Point(0, 24);
		((DevExpress.XtraLayout.BaseLayoutItem)(object)layoutControlGroupPartial).Name = "layoutControlGroupPartial";
		((DevExpress.XtraLayout.BaseLayoutItem)(object)layoutControlGroupPartial).Size = new System.Drawing.Size(576, 267);
		((DevExpress.XtraLayout.BaseLayoutItem)(object)layoutControlGroupPartial).Text = "Teilabschluss im 'Teil-eingabemodus'";
		layoutControlItem1.Control = (System.Windows.Forms.Control)(object)listBoxFinalisazion;
		((DevExpress.XtraLayout.BaseLayoutItem)(object)layoutControlItem1).Location = new System.Drawing.Point(0, 0);
		((DevExpress.XtraLayout.BaseLayoutItem)(object)layoutControlItem1).Name = "layoutControlItem1";
		((DevExpress.XtraLayout.BaseLayoutItem)(object)layoutControlItem1).Size = new System.Drawing.Size(552, 105);
		((DevExpress.XtraLayout.BaseLayoutItem)(object)layoutControlItem1).TextSize = new System.Drawing.Size(0, 0);
		((DevExpress.XtraLayout.BaseLayoutItem)(object)layoutControlItem1).TextVisible = false;
		layoutControlItem2.Control = (System.Windows.Forms.Control)(object)buttonChange;
		((DevExpress.XtraLayout.BaseLayoutItem)(object)layoutControlItem2).Location = new System.Drawing.Point(0, 105);
		((DevExpress.XtraLayout.BaseLayoutItem)(object)layoutControlItem2).Name = "layoutControlItem2";
		((DevExpress.XtraLayout.BaseLayoutItem)(object)layoutControlItem2).Size = new System.Drawing.Size(276, 26);
		((DevExpress.XtraLayout.BaseLayoutItem)(object)layoutControlItem2).TextSize = new System.Drawing.Size(0, 0);
		((DevExpress.XtraLayout.BaseLayoutItem)(object)layoutControlItem2).TextVisible = false;
		layoutControlItem3.Control = (System.Windows.Forms.Control)(object)buttonDel;
		((DevExpress.XtraLayout.BaseLayoutItem)(object)layoutControlItem3).Location = new System.Drawing.Point(276, 105);
		((DevExpress.XtraLayout.BaseLayoutItem)(object)layoutControlItem3).Name = "layoutControlItem3";
		((DevExpress.XtraLayout.BaseLayoutItem)(object)layoutControlItem3).Size = new System.Drawing.Size(276, 26);
		((DevExpress.XtraLayout.BaseLayoutItem)(object)layoutControlItem3).TextSize = new System.Drawing.Size(0, 0);
		((DevExpress.XtraLayout.BaseLayoutItem)(object)layoutControlItem3).TextVisible = false;
		layoutControlItem4.Control = (System.Windows.Forms.Control)(object)textBoxFromStat;
		((DevExpress.XtraLayout.BaseLayoutItem)(object)layoutControlItem4).Location = new System.Drawing.Point(0, 148);
		((DevExpress.XtraLayout.BaseLayoutItem)(object)layoutControlItem4).Name = "layoutControlItem4";
		((DevExpress.XtraLayout.BaseLayoutItem)(object)layoutControlItem4).Size = new System.Drawing.Size(276, 24);
		((DevExpress.XtraLayout.BaseLayoutItem)(object)layoutControlItem4).Text = "Von Metern";
		((DevExpress.XtraLayout.BaseLayoutItem)(object)layoutControlItem4).TextSize = new System.Drawing.Size(96, 13);
		layoutControlItem7.Control = (System.Windows.Forms.Control)(object)dateTimePickerFrom;
		((DevExpress.XtraLayout.BaseLayoutItem)(object)layoutControlItem7).Location = new System.Drawing.Point(0, 172);
		((DevExpress.XtraLayout.BaseLayoutItem)(object)layoutControlItem7).Name = "layoutControlItem7";
		((DevExpress.XtraLayout.BaseLayoutItem)(object)layoutControlItem7).Size = new System.Drawing.Size(276, 24);
		((DevExpress.XtraLayout.BaseLayoutItem)(object)layoutControlItem7).Text = "Von Telefaufnahme am:";
		((DevExpress.XtraLayout.BaseLayoutItem)(object)layoutControlItem7).TextSize = new System.Drawing.Size(96, 13);
		layoutControlItem10.Control = (System.Windows.Forms.Control)(object)buttonAddPArt;
		((DevExpress.XtraLayout.BaseLayoutItem)(object)layoutControlItem10).Location = new System.Drawing.Point(276, 196);
		((DevExpress.XtraLayout.BaseLayoutItem)(object)layoutControlItem10).Name = "layoutControlItem10";
		((DevExpress.XtraLayout.BaseLayoutItem)(object)layoutControlItem10).Size = new System.Drawing.Size(276, 26);
		((DevExpress.XtraLayout.BaseLayoutItem)(object)layoutControlItem10).TextSize = new System.Drawing.Size(0, 0);
		((DevExpress.XtraLayout.BaseLayoutItem)(object)layoutControlItem10).TextVisible = false;
		layoutControlItem9.Control = (System.Windows.Forms.Control)(object)buttonFinalize;
		((DevExpress.XtraLayout.BaseLayoutItem)(object)layoutControlItem9).Location = new System.Drawing.Point(0, 196);
		((DevExpress.XtraLayout.BaseLayoutItem)(object)layoutControlItem9).Name = "layoutControlItem9";
		((DevExpress.XtraLayout.BaseLayoutItem)(object)layoutControlItem9).Size = new System.Drawing.Size(276, 26);
		((DevExpress.XtraLayout.BaseLayoutItem)(object)layoutControlItem9).TextSize = new System.Drawing.Size(0, 0);
		((DevExpress.XtraLayout.BaseLayoutItem)(object)layoutControlItem9).TextVisible = false;
		layoutControlItem5.Control = (System.Windows.Forms.Control)(object)textBoxToStat;
		((DevExpress.XtraLayout.BaseLayoutItem)(object)layoutControlItem5).Location = new System.Drawing.Point(276, 148);
		((DevExpress.XtraLayout.BaseLayoutItem)(object)layoutControlItem5).Name = "layoutControlItem5";
		((DevExpress.XtraLayout.BaseLayoutItem)(object)layoutControlItem5).Size = new System.Drawing.Size(276, 24);
		((DevExpress.XtraLayout.BaseLayoutItem)(object)layoutControlItem5).Text = "Bis Metern";
		((DevExpress.XtraLayout.BaseLayoutItem)(object)layoutControlItem5).TextSize = new System.Drawing.Size(96, 13);
		layoutControlItem8.Control = (System.Windows.Forms.Control)(object)dateTimePickerTo;
		((DevExpress.XtraLayout.BaseLayoutItem)(object)layoutControlItem8).Location = new System.Drawing.Point(276, 172);
		((DevExpress.XtraLayout.BaseLayoutItem)(object)layoutControlItem8).Name = "layoutControlItem8";
		((DevExpress.XtraLayout.BaseLayoutItem)(object)layoutControlItem8).Size = new System.Drawing.Size(276, 24);
		((DevExpress.XtraLayout.BaseLayoutItem)(object)layoutControlItem8).Text = "Bis Telefaufnahme am:";
		((DevExpress.XtraLayout.BaseLayoutItem)(object)layoutControlItem8).TextSize = new System.Drawing.Size(96, 13);
		layoutControlItem6.Control = (System.Windows.Forms.Control)(object)labelLentght;
		((DevExpress.XtraLayout.BaseLayoutItem)(object)layoutControlItem6).Location = new System.Drawing.Point(0, 131);
		((DevExpress.XtraLayout.BaseLayoutItem)(object)layoutControlItem6).Name = "layoutControlItem6";
		((DevExpress.XtraLayout.BaseLayoutItem)(object)layoutControlItem6).Size = new System.Drawing.Size(552, 17);
		((DevExpress.XtraLayout.BaseLayoutItem)(object)layoutControlItem6).Text = "layoutControlItem6";
		((DevExpress.XtraLayout.BaseLayoutItem)(object)layoutControlItem6).TextSize = new System.Drawing.Size(96, 13);
		layoutControlItem14.Control = (System.Windows.Forms.Control)(object)comboType;
		((DevExpress.XtraLayout.BaseLayoutItem)(object)layoutControlItem14).Location = new System.Drawing.Point(0, 0);
		((DevExpress.XtraLayout.BaseLayoutItem)(object)layoutControlItem14).Name = "layoutControlItem14";
		((DevExpress.XtraLayout.BaseLayoutItem)(object)layoutControlItem14).Size = new System.Drawing.Size(576, 24);
		((DevExpress.XtraLayout.BaseLayoutItem)(object)layoutControlItem14).Text = "Grub für Abschluss";
		((DevExpress.XtraLayout.BaseLayoutItem)(object)layoutControlItem14).TextSize = new System.Drawing.Size(96, 13);
		((System.Windows.Forms.Form)(object)this).AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
		((System.Windows.Forms.Form)(object)this).AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		((System.Windows.Forms.Form)(object)this).ClientSize = new System.Drawing.Size(596, 406);
		((System.Windows.Forms.Control)(object)this).Controls.Add((System.Windows.Forms.Control)(object)layoutControl1);
		((System.Windows.Forms.Control)(object)this).Name = "frmFinalization";
		((System.Windows.Forms.Control)(object)this).Text = "Rohrleitungsabschluss";
		((System.Windows.Forms.Form)(object)this).TopMost = true;
		Load += new System.EventHandler(frm_Finalization_Load);
		((System.ComponentModel.ISupportInitialize)layoutControl1).EndInit();
		((System.Windows.Forms.Control)(object)layoutControl1).ResumeLayout(false);
		((System.ComponentModel.ISupportInitialize)comboType.Properties).EndInit();
		((System.ComponentModel.ISupportInitialize)dateTimePickerFinal.Properties.CalendarTimeProperties).EndInit();
		((System.ComponentModel.ISupportInitialize)dateTimePickerFinal.Properties).EndInit();
		((System.ComponentModel.ISupportInitialize)dateTimePickerTo.Properties.CalendarTimeProperties).EndInit();
		((System.ComponentModel.ISupportInitialize)dateTimePickerTo.Properties).EndInit();
		((System.ComponentModel.ISupportInitialize)dateTimePickerFrom.Properties.CalendarTimeProperties).EndInit();
		((System.ComponentModel.ISupportInitialize)dateTimePickerFrom.Properties).EndInit();
		((System.ComponentModel.ISupportInitialize)textBoxToStat.Properties).EndInit();
		((System.ComponentModel.ISupportInitialize)textBoxFromStat.Properties).EndInit();
		((System.ComponentModel.ISupportInitialize)listBoxFinalisazion).EndInit();
		((System.ComponentModel.ISupportInitialize)Root).EndInit();
		((System.ComponentModel.ISupportInitialize)layoutControlItem12).EndInit();
		((System.ComponentModel.ISupportInitialize)layoutControlItem13).EndInit();
		((System.ComponentModel.ISupportInitialize)layoutControlGroupTotal).EndInit();
		((System.ComponentModel.ISupportInitialize)layoutControlItem11).EndInit();
		((System.ComponentModel.ISupportInitialize)layoutControlGroupPartial).EndInit();
		((System.ComponentModel.ISupportInitialize)layoutControlItem1).EndInit();
		((System.ComponentModel.ISupportInitialize)layoutControlItem2).EndInit();
		((System.ComponentModel.ISupportInitialize)layoutControlItem3).EndInit();
		((System.ComponentModel.ISupportInitialize)layoutControlItem4).EndInit();
		((System.ComponentModel.ISupportInitialize)layoutControlItem7).EndInit();
		((System.ComponentModel.ISupportInitialize)layoutControlItem10).EndInit();
		((System.ComponentModel.ISupportInitialize)layoutControlItem9).EndInit();
		((System.ComponentModel.ISupportInitialize)layoutControlItem5).EndInit();
		((System.ComponentModel.ISupportInitialize)layoutControlItem8).EndInit();
		((System.ComponentModel.ISupportInitialize)layoutControlItem6).EndInit();
		((System.ComponentModel.ISupportInitialize)layoutControlItem14).EndInit();
		((System.Windows.Forms.Control)(object)this).ResumeLayout(false);
	}
}
