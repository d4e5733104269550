/*
 * Maintains the shared machine list held by ConstructionMachines.Instance. On load it fills the
 * type, unit and work-type combos from enum value lists, loads the stored data and binds the
 * machine list. Picking a list entry copies that machine into the editors. The add button either
 * writes the editors back into the selected machine (edit mode) or builds a new machine of the
 * class matching the chosen type (add mode). Work types picked in add mode wait in TempWorkTypes
 * until the machine is built. Save calls SaveData and closes the parent form; cancel only closes
 * it.
 */
using DevExpress.Data.Mask;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraLayout;
using zendaZa;
using static solvino.Einheiten;
using fennoNor;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace lorsaTra
{
	public class xCtrlMachineDefinition : XtraUserControl
	{
		/// <summary>
		/// Machine the editors show and edit mode writes into; set by list selection and by
		/// RefreshMachineList, which points it at the first entry.
		/// </summary>
		private ConstructionMachine currentMachine;

		/// <summary>
		/// Type read from the type combo; decides which class CreateMachine builds, and undefined
		/// fails TestInput.
		/// </summary>
		private ConstructionMachineTypes selectedType;

		/// <summary>
		/// Unit read from the unit combo; Einheit.keine counts as no choice in TestInput.
		/// </summary>
		private Einheit selectedUnit;

		private IContainer components;

		private LayoutControl layoutControl1;

		private LayoutControlGroup Root;

		private TextEdit textEditConsumption;

		private TextEdit textEditCost;

		private TextEdit textEditPerformance;

		private TextEdit textEditName;

		private ComboBoxEdit comboMachineType;

		private LayoutControlItem layoutControlItem1;

		private LayoutControlItem layoutControlItem2;

		private LayoutControlItem layoutCtrlPower;

		private LayoutControlItem layoutControlItem4;

		private LayoutControlItem layoutControlItem5;

		private SimpleButton butCancel;

		private SimpleButton butSave;

		private TextEdit textEditCO2;

		private CheckEdit checkIsBurner;

		private ComboBoxEdit comboUnit;

		private LayoutControlItem layoutControlItem6;

		private LayoutControlItem layoutControlItem7;

		private LayoutControlItem layoutControlItem8;

		private LayoutControlItem layoutControlItem9;

		private LayoutControlItem layoutControlItem10;

		private SimpleButton butDelete;

		private SimpleButton butAdd;

		private ListBoxControl listBoxControl1;

		private LayoutControlItem layoutControlItem11;

		private LayoutControlItem layoutControlItem13;

		private LayoutControlItem layoutControlItem14;

		private SimpleButton butAccessoires;

		private TextEdit textEditSpeed;

		private LayoutControlItem layoutControlItem15;

		private LayoutControlItem layoutControlItem16;

		private SimpleButton butDelWorkType;

		private ComboBoxEdit comboWorkTpye;

		private ListBoxControl listBoxWorkTypes;

		private LayoutControlItem layoutControlItem17;

		private LayoutControlItem layoutControlItem18;

		private LayoutControlItem layoutControlItem19;

		private LabelControl labelControl1;

		private CheckEdit checkModeEdit;

		private LayoutControlItem layoutControlItem12;

		private LayoutControlItem layoutControlItem20;

		/// <summary>
		/// Enum wrappers whose EnumValues fill the combos; getOwnEnumValue maps a machine's enum
		/// value back to the matching combo item so SetCntrols can select it.
		/// </summary>
		private OwnEnumValues typeList = new OwnEnumValues(typeof(ConstructionMachineTypes));

		private OwnEnumValues unitList = new OwnEnumValues(typeof(Einheit));

		private OwnEnumValues workTypeList = new OwnEnumValues(typeof(ConstructionWorkTypes));

		/// <summary>
		/// Turned off while the machine list is rebound so selection events raised by the rebinding
		/// do not rewrite the editors.
		/// </summary>
		private bool fireEvents = true;

		/// <summary>
		/// Work types chosen in add mode before the machine exists; AppendWorkTypes moves them onto
		/// the new machine and empties the list.
		/// </summary>
		private List<ConstructionWorkTypes> TempWorkTypes = new List<ConstructionWorkTypes>();

		public xCtrlMachineDefinition()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Closes the hosting form without calling SaveData.
		/// </summary>
		private void butCancel_Click(object sender, EventArgs e)
		{
			base.ParentForm.Close();
		}

		private void butSave_Click(object sender, EventArgs e)
		{
			// The result of SaveData is discarded; the form closes either way.
			_ = ConstructionMachines.Instance.SaveData();
			base.ParentForm.Close();
		}

		private void xCtrlMachineDefinition_Load(object sender, EventArgs e)
		{
			comboMachineType.Properties.Items.AddRange(typeList.EnumValues);
			comboUnit.Properties.Items.AddRange(unitList.EnumValues);
			comboWorkTpye.Properties.Items.AddRange(workTypeList.EnumValues);
			_ = ConstructionMachines.Instance.LoadData();
			RefreshMachineList();
		}

		/// <summary>
		/// Speed becomes editable for transporters and the accessories button is enabled for
		/// excavators; any other type turns both off. A transporter leaves the button as it was,
		/// and an excavator leaves speed as it was.
		/// </summary>
		private void comboType_SelectedIndexChanged(object sender, EventArgs e)
		{
			selectedType = (ConstructionMachineTypes)((OwnEnumValue)comboMachineType.SelectedItem).EnumerationValue;
			switch (selectedType)
			{
			case ConstructionMachineTypes.transporter:
				textEditSpeed.Properties.ReadOnly = false;
				break;
			case ConstructionMachineTypes.excavator:
				butAccessoires.Enabled = true;
				break;
			default:
				butAccessoires.Enabled = false;
				textEditSpeed.Properties.ReadOnly = true;
				break;
			}
		}

		/// <summary>
		/// Checks every field instead of stopping at the first failure, so each bad editor gets its
		/// error text in one pass; name, CO2 and speed are not checked.
		/// </summary>
		private bool TestInput()
		{
			bool result = true;
			if (selectedType == ConstructionMachineTypes.undefined)
			{
				comboMachineType.ErrorText = "input needed";
				result = false;
			}
			if (selectedUnit == Einheit.keine)
			{
				comboUnit.ErrorText = "input needed";
				result = false;
			}
			if (!TestValue(textEditCost))
			{
				result = false;
			}
			if (!TestValue(textEditConsumption))
			{
				result = false;
			}
			if (!TestValue(textEditPerformance))
			{
				result = false;
			}
			return result;
		}

		/// <summary>
		/// Rejects only a value of exactly 0 from GetValue, so 0.00 fails while -1 passes.
		/// </summary>
		private bool TestValue(TextEdit textCtrl)
		{
			if (GetValue(textCtrl) == 0.0)
			{
				textCtrl.ErrorText = "no valid value";
				return false;
			}
			return true;
		}

		/// <summary>
		/// Excavators and transporters get their own subclasses, and the transporter also takes the
		/// speed field; every other type gets the base class built from name and type. All three
		/// branches copy the same common fields and then attach the pending work types.
		/// </summary>
		private ConstructionMachine CreateMachine()
		{
			ConstructionMachine constructionMachine;
			if (selectedType == ConstructionMachineTypes.excavator)
			{
				ConstructionExcavator constructionExcavator = new ConstructionExcavator();
				constructionExcavator.MachineName = textEditName.Text;
				constructionExcavator.MachineType = selectedType;
				constructionExcavator.CostPerHour = GetValue(textEditCost);
				constructionExcavator.FuelConsumtion = GetValue(textEditConsumption);
				constructionExcavator.WorkingPerformance = GetValue(textEditPerformance);
				constructionExcavator.IsBurner = checkIsBurner.Checked;
				constructionExcavator.Co2FootPrint = GetValue(textEditCO2);
				constructionExcavator.PerformanceUnit = selectedUnit;
				constructionMachine = constructionExcavator;
				AppendWorkTypes(constructionMachine);
				return constructionMachine;
			}
			if (selectedType == ConstructionMachineTypes.transporter)
			{
				ConstructionVehicle constructionVehicle = new ConstructionVehicle();
				constructionVehicle.MachineName = textEditName.Text;
				constructionVehicle.MachineType = selectedType;
				constructionVehicle.CostPerHour = GetValue(textEditCost);
				constructionVehicle.FuelConsumtion = GetValue(textEditConsumption);
				constructionVehicle.WorkingPerformance = GetValue(textEditPerformance);
				constructionVehicle.PerformanceUnit = selectedUnit;
				constructionVehicle.IsBurner = checkIsBurner.Checked;
				constructionVehicle.Co2FootPrint = GetValue(textEditCO2);
				constructionVehicle.TransportSpeed = GetValue(textEditSpeed);
				constructionMachine = constructionVehicle;
				AppendWorkTypes(constructionMachine);
				return constructionMachine;
			}
			constructionMachine = new ConstructionMachine(textEditName.Text, selectedType);
			constructionMachine.CostPerHour = GetValue(textEditCost);
			constructionMachine.FuelConsumtion = GetValue(textEditConsumption);
			constructionMachine.WorkingPerformance = GetValue(textEditPerformance);
			constructionMachine.IsBurner = checkIsBurner.Checked;
			constructionMachine.Co2FootPrint = GetValue(textEditCO2);
			constructionMachine.PerformanceUnit = selectedUnit;
			AppendWorkTypes(constructionMachine);
			return constructionMachine;
		}

		/// <summary>
		/// The result of TryAddWorkType is ignored. The pending list is emptied afterwards so the
		/// next new machine starts without entries.
		/// </summary>
		private void AppendWorkTypes(ConstructionMachine newMachine)
		{
			foreach (ConstructionWorkTypes current in TempWorkTypes)
			{
				_ = newMachine.TryAddWorkType(current);
			}
			TempWorkTypes.Clear();
		}

		/// <summary>
		/// Writes the editors into the selected object in place, so the bound list shows the change
		/// after rebinding. Speed is written only when the object is a ConstructionVehicle;
		/// changing the type combo does not change the object's class.
		/// </summary>
		private void ChangeValues()
		{
			if (currentMachine != null)
			{
				currentMachine.MachineName = textEditName.Text;
				currentMachine.MachineType = selectedType;
				currentMachine.CostPerHour = GetValue(textEditCost);
				currentMachine.FuelConsumtion = GetValue(textEditConsumption);
				currentMachine.WorkingPerformance = GetValue(textEditPerformance);
				currentMachine.PerformanceUnit = selectedUnit;
				currentMachine.IsBurner = checkIsBurner.Checked;
				currentMachine.Co2FootPrint = GetValue(textEditCO2);
				if (currentMachine is ConstructionVehicle)
				{
					((ConstructionVehicle)currentMachine).TransportSpeed = GetValue(textEditSpeed);
				}
			}
		}

		/// <summary>
		/// Edit mode (check box on) changes the selected machine; add mode builds a new one, adds
		/// it and resets the editors. Either way the list is rebound, which moves currentMachine to
		/// the first entry.
		/// </summary>
		private void butAdd_Click(object sender, EventArgs e)
		{
			if (TestInput())
			{
				if (checkModeEdit.Checked)
				{
					ChangeValues();
				}
				else
				{
					ConstructionMachines.Instance.AddItem(CreateMachine());
					ResetControls();
				}
				RefreshMachineList();
			}
		}

		/// <summary>
		/// Returns type, unit and the numeric fields to values TestInput rejects, and sets the
		/// combustion box back to checked; name and speed keep their text.
		/// </summary>
		private void ResetControls()
		{
			comboMachineType.SelectedItem = ConstructionMachineTypes.undefined;
			comboUnit.SelectedItem = Einheit.keine;
			textEditCost.EditValue = 0.0;
			textEditConsumption.EditValue = 0.0;
			textEditPerformance.EditValue = 0.0;
			checkIsBurner.Checked = true;
			textEditCO2.EditValue = 0.0;
			listBoxWorkTypes.DataSource = null;
		}

		/// <summary>
		/// Parses the editor's displayed text with the format helper; the parse result flag is
		/// discarded and only the out value is returned.
		/// </summary>
		private double GetValue(TextEdit textCtrl)
		{
			fennoNor.garvotorFormat.TryParse(textCtrl.Text, out var result);
			return result;
		}

		private void butEdit_Click(object sender, EventArgs e)
		{
			if (!TestInput()) {
				return;
			}
			RefreshMachineList();
		}

		/// <summary>
		/// Asks for confirmation; only a No answer stops the delete.
		/// </summary>
		private void butDelete_Click(object sender, EventArgs e)
		{
			if (currentMachine == null)
			{
				_ = garvotorMessageBox.ShowMessage("you have to select a machine ", "Abbrechen", null);
				return;
			}
			if (garvotorMessageBox.ShowMessage($"do you really want to delete {currentMachine.MachineName} ???", null) == System.Windows.Forms.DialogResult.No)
			{
				return;
			}
			ConstructionMachines.Instance.DeleteItem(currentMachine);
			RefreshMachineList();
		}

		/// <summary>
		/// Setting the source to null first forces the list box to reread MachineList. With entries
		/// present, currentMachine becomes the first one without the editors being updated, since
		/// fireEvents is off; with an empty list it keeps its previous value.
		/// </summary>
		private void RefreshMachineList()
		{
			fireEvents = false;
			listBoxControl1.DataSource = null;
			listBoxControl1.DataSource = ConstructionMachines.Instance.MachineList;
			if (ConstructionMachines.Instance.MachineList.Count > 0)
			{
				currentMachine = ConstructionMachines.Instance.MachineList[0];
			}
			fireEvents = true;
		}

		/// <summary>
		/// Also puts the unit's enum name into the power caption, for example "power in [x]" for a
		/// unit named x.
		/// </summary>
		private void comboUnit_SelectedIndexChanged(object sender, EventArgs e)
		{
			selectedUnit = (Einheit)((OwnEnumValue)comboUnit.SelectedItem).EnumerationValue;
			layoutCtrlPower.Text = $"power in [{selectedUnit}]";
		}

		/// <summary>
		/// Edit mode adds the type straight to the selected machine and reports a duplicate; add
		/// mode queues it in TempWorkTypes without a duplicate check. Nothing happens while no
		/// machine is selected.
		/// </summary>
		private void comboWorkTpye_SelectedIndexChanged(object sender, EventArgs e)
		{
			ConstructionWorkTypes constructionWorkTypes = (ConstructionWorkTypes)((OwnEnumValue)comboWorkTpye.SelectedItem).EnumerationValue;
			if (currentMachine != null)
			{
				if (checkModeEdit.Checked)
				{
					if (currentMachine.TryAddWorkType(constructionWorkTypes))
					{
						RefreshWorkTypeList();
						return;
					}
					_ = garvotorMessageBox.ShowMessage("already exists", "Abbrechen", null);
				}
				else
				{
					TempWorkTypes.Add(constructionWorkTypes);
					RefreshWorkTypeList();
				}
			}
		}

		/// <summary>
		/// Shows the selected machine's work types in edit mode and the pending list in add mode;
		/// clearing the source first forces a reread of the same list object.
		/// </summary>
		private void RefreshWorkTypeList()
		{
			listBoxWorkTypes.DataSource = null;
			if (checkModeEdit.Checked)
			{
				if (currentMachine != null)
				{
					listBoxWorkTypes.DataSource = currentMachine.WorkTypes;
				}
			}
			else
			{
				listBoxWorkTypes.DataSource = TempWorkTypes;
			}
		}

		/// <summary>
		/// Runs during rebinding too; currentMachine then still follows the selection, but
		/// SetCntrols skips the editors because fireEvents is off.
		/// </summary>
		private void listBoxControl1_SelectedIndexChanged(object sender, EventArgs e)
		{
			currentMachine = (ConstructionMachine)listBoxControl1.SelectedItem;
			SetCntrols();
		}

		/// <summary>
		/// Copies the machine into every editor. When assigning the combo items changes their
		/// index, their handlers run and update selectedType, selectedUnit and the speed and
		/// accessories state. Speed keeps its old text for machines that are not vehicles.
		/// </summary>
		private void SetCntrols()
		{
			if (fireEvents && currentMachine != null)
			{
				textEditName.EditValue = currentMachine.MachineName;
				comboMachineType.SelectedItem = typeList.getOwnEnumValue(currentMachine.MachineType);
				comboUnit.SelectedItem = unitList.getOwnEnumValue(currentMachine.PerformanceUnit);
				textEditCost.EditValue = currentMachine.CostPerHour;
				textEditConsumption.EditValue = currentMachine.FuelConsumtion;
				textEditPerformance.EditValue = currentMachine.WorkingPerformance;
				checkIsBurner.Checked = currentMachine.IsBurner;
				textEditCO2.EditValue = currentMachine.Co2FootPrint;
				if (currentMachine is ConstructionVehicle)
				{
					textEditSpeed.EditValue = ((ConstructionVehicle)currentMachine).TransportSpeed;
				}
				RefreshWorkTypeList();
			}
		}

		/// <summary>
		/// Only relabels the add button; the mode itself is read from checkModeEdit wherever it
		/// matters.
		/// </summary>
		private void checkModeEdit_CheckedChanged(object sender, EventArgs e)
		{
			if (checkModeEdit.Checked)
			{
				butAdd.Text = "edit machine";
			}
			else
			{
				butAdd.Text = "add machine";
			}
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
		/// Edit mode starts on, since checkModeEdit.EditValue is true and the add button is
		/// labelled to match. The numeric editors use an n2 mask with double values, and the type
		/// and unit combos accept no typed text.
		/// </summary>
		private void InitializeComponent()
		{
			layoutControl1 = new LayoutControl();
			labelControl1 = new LabelControl();
			butDelWorkType = new SimpleButton();
			listBoxWorkTypes = new ListBoxControl();
			butAccessoires = new SimpleButton();
			butDelete = new SimpleButton();
			butAdd = new SimpleButton();
			listBoxControl1 = new ListBoxControl();
			butCancel = new SimpleButton();
			butSave = new SimpleButton();
			Root = new LayoutControlGroup();
			layoutControlItem9 = new LayoutControlItem();
			layoutControlItem10 = new LayoutControlItem();
			layoutControlItem11 = new LayoutControlItem();
			layoutControlItem13 = new LayoutControlItem();
			layoutControlItem16 = new LayoutControlItem();
			layoutControlItem17 = new LayoutControlItem();
			layoutControlItem19 = new LayoutControlItem();
			layoutControlItem14 = new LayoutControlItem();
			layoutControlItem20 = new LayoutControlItem();
			checkModeEdit = new CheckEdit();
			comboWorkTpye = new ComboBoxEdit();
			textEditSpeed = new TextEdit();
			textEditCO2 = new TextEdit();
			checkIsBurner = new CheckEdit();
			comboUnit = new ComboBoxEdit();
			textEditConsumption = new TextEdit();
			textEditCost = new TextEdit();
			textEditPerformance = new TextEdit();
			textEditName = new TextEdit();
			comboMachineType = new ComboBoxEdit();
			layoutControlItem1 = new LayoutControlItem();
			layoutCtrlPower = new LayoutControlItem();
			layoutControlItem4 = new LayoutControlItem();
			layoutControlItem5 = new LayoutControlItem();
			layoutControlItem2 = new LayoutControlItem();
			layoutControlItem6 = new LayoutControlItem();
			layoutControlItem7 = new LayoutControlItem();
			layoutControlItem8 = new LayoutControlItem();
			layoutControlItem15 = new LayoutControlItem();
			layoutControlItem18 = new LayoutControlItem();
			layoutControlItem12 = new LayoutControlItem();
			((ISupportInitialize)layoutControl1).BeginInit();
			layoutControl1.SuspendLayout();
			((ISupportInitialize)listBoxWorkTypes).BeginInit();
			((ISupportInitialize)listBoxControl1).BeginInit();
			((ISupportInitialize)Root).BeginInit();
			((ISupportInitialize)layoutControlItem9).BeginInit();
			((ISupportInitialize)layoutControlItem10).BeginInit();
			((ISupportInitialize)layoutControlItem11).BeginInit();
			((ISupportInitialize)layoutControlItem13).BeginInit();
			((ISupportInitialize)layoutControlItem16).BeginInit();
			((ISupportInitialize)layoutControlItem17).BeginInit();
			((ISupportInitialize)layoutControlItem19).BeginInit();
			((ISupportInitialize)layoutControlItem14).BeginInit();
			((ISupportInitialize)layoutControlItem20).BeginInit();
			((ISupportInitialize)checkModeEdit.Properties).BeginInit();
			((ISupportInitialize)comboWorkTpye.Properties).BeginInit();
			((ISupportInitialize)textEditSpeed.Properties).BeginInit();
			((ISupportInitialize)textEditCO2.Properties).BeginInit();
			((ISupportInitialize)checkIsBurner.Properties).BeginInit();
			((ISupportInitialize)comboUnit.Properties).BeginInit();
			((ISupportInitialize)textEditConsumption.Properties).BeginInit();
			((ISupportInitialize)textEditCost.Properties).BeginInit();
			((ISupportInitialize)textEditPerformance.Properties).BeginInit();
			((ISupportInitialize)textEditName.Properties).BeginInit();
			((ISupportInitialize)comboMachineType.Properties).BeginInit();
			((ISupportInitialize)layoutControlItem1).BeginInit();
			((ISupportInitialize)layoutCtrlPower).BeginInit();
			((ISupportInitialize)layoutControlItem4).BeginInit();
			((ISupportInitialize)layoutControlItem5).BeginInit();
			((ISupportInitialize)layoutControlItem2).BeginInit();
			((ISupportInitialize)layoutControlItem6).BeginInit();
			((ISupportInitialize)layoutControlItem7).BeginInit();
			((ISupportInitialize)layoutControlItem8).BeginInit();
			((ISupportInitialize)layoutControlItem15).BeginInit();
			((ISupportInitialize)layoutControlItem18).BeginInit();
			((ISupportInitialize)layoutControlItem12).BeginInit();
			SuspendLayout();
			layoutControl1.Controls.Add(labelControl1);
			layoutControl1.Controls.Add(checkModeEdit);
			layoutControl1.Controls.Add(butDelWorkType);
			layoutControl1.Controls.Add(comboWorkTpye);
			layoutControl1.Controls.Add(listBoxWorkTypes);
			layoutControl1.Controls.Add(butAccessoires);
			layoutControl1.Controls.Add(textEditSpeed);
			layoutControl1.Controls.Add(butDelete);
			layoutControl1.Controls.Add(butAdd);
			layoutControl1.Controls.Add(listBoxControl1);
			layoutControl1.Controls.Add(butCancel);
			layoutControl1.Controls.Add(butSave);
			layoutControl1.Controls.Add(textEditCO2);
			layoutControl1.Controls.Add(checkIsBurner);
			layoutControl1.Controls.Add(comboUnit);
			layoutControl1.Controls.Add(textEditConsumption);
			layoutControl1.Controls.Add(textEditCost);
			layoutControl1.Controls.Add(textEditPerformance);
			layoutControl1.Controls.Add(textEditName);
			layoutControl1.Controls.Add(comboMachineType);
			layoutControl1.Dock = DockStyle.Fill;
			layoutControl1.Location = new Point(0, 0);
			layoutControl1.Name = "layoutControl1";
			layoutControl1.Root = Root;
			layoutControl1.Size = new Size(428, 536);
			layoutControl1.TabIndex = 0;
			layoutControl1.Text = "layoutControl1";
			labelControl1.Location = new Point(12, 12);
			labelControl1.Name = "labelControl1";
			labelControl1.Size = new Size(70, 22);
			labelControl1.StyleController = layoutControl1;
			labelControl1.TabIndex = 24;
			labelControl1.Text = "mode";
			butDelWorkType.Location = new Point(216, 160);
			butDelWorkType.Name = "butDelWorkType";
			butDelWorkType.Size = new Size(200, 22);
			butDelWorkType.StyleController = layoutControl1;
			butDelWorkType.TabIndex = 22;
			butDelWorkType.Text = "delete work type";
			listBoxWorkTypes.Location = new Point(12, 186);
			listBoxWorkTypes.Name = "listBoxWorkTypes";
			listBoxWorkTypes.Size = new Size(404, 67);
			listBoxWorkTypes.StyleController = layoutControl1;
			listBoxWorkTypes.TabIndex = 20;
			butAccessoires.Appearance.ForeColor = Color.Red;
			butAccessoires.Appearance.Options.UseForeColor = true;
			butAccessoires.Enabled = false;
			butAccessoires.Location = new Point(216, 110);
			butAccessoires.Name = "butAccessoires";
			butAccessoires.Size = new Size(200, 22);
			butAccessoires.StyleController = layoutControl1;
			butAccessoires.TabIndex = 19;
			butAccessoires.Text = "accessories";
			butDelete.Location = new Point(12, 257);
			butDelete.Name = "butDelete";
			butDelete.Size = new Size(200, 22);
			butDelete.StyleController = layoutControl1;
			butDelete.TabIndex = 17;
			butDelete.Text = "delete";
			butDelete.Click += new EventHandler(butDelete_Click);
			butAdd.Location = new Point(216, 257);
			butAdd.Name = "butAdd";
			butAdd.Size = new Size(200, 22);
			butAdd.StyleController = layoutControl1;
			butAdd.TabIndex = 16;
			butAdd.Text = "edit machine";
			butAdd.Click += new EventHandler(butAdd_Click);
			listBoxControl1.Location = new Point(12, 283);
			listBoxControl1.Name = "listBoxControl1";
			listBoxControl1.Size = new Size(404, 215);
			listBoxControl1.StyleController = layoutControl1;
			listBoxControl1.TabIndex = 14;
			listBoxControl1.SelectedIndexChanged += new EventHandler(listBoxControl1_SelectedIndexChanged);
			butCancel.Location = new Point(216, 502);
			butCancel.Name = "butCancel";
			butCancel.Size = new Size(200, 22);
			butCancel.StyleController = layoutControl1;
			butCancel.TabIndex = 13;
			butCancel.Text = "Abbrechen";
			butCancel.Click += new EventHandler(butCancel_Click);
			butSave.Location = new Point(12, 502);
			butSave.Name = "butSave";
			butSave.Size = new Size(200, 22);
			butSave.StyleController = layoutControl1;
			butSave.TabIndex = 12;
			butSave.Text = "save";
			butSave.Click += new EventHandler(butSave_Click);
			Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
			Root.GroupBordersVisible = false;
			Root.Items.AddRange(new BaseLayoutItem[] { layoutControlItem1, layoutCtrlPower, layoutControlItem4, layoutControlItem5, layoutControlItem2, layoutControlItem6, layoutControlItem7, layoutControlItem8, layoutControlItem9, layoutControlItem10, layoutControlItem11, layoutControlItem13, layoutControlItem15, layoutControlItem16, layoutControlItem17, layoutControlItem18, layoutControlItem19, layoutControlItem14, layoutControlItem12, layoutControlItem20 });
			Root.Name = "Root";
			Root.Size = new Size(428, 536);
			Root.TextVisible = false;
			layoutControlItem9.Control = butSave;
			layoutControlItem9.Location = new Point(0, 490);
			layoutControlItem9.Name = "layoutControlItem9";
			layoutControlItem9.Size = new Size(204, 26);
			layoutControlItem9.TextSize = new Size(0, 0);
			layoutControlItem9.TextVisible = false;
			layoutControlItem10.Control = butCancel;
			layoutControlItem10.Location = new Point(204, 490);
			layoutControlItem10.Name = "layoutControlItem10";
			layoutControlItem10.Size = new Size(204, 26);
			layoutControlItem10.TextSize = new Size(0, 0);
			layoutControlItem10.TextVisible = false;
			layoutControlItem11.Control = listBoxControl1;
			layoutControlItem11.Location = new Point(0, 271);
			layoutControlItem11.Name = "layoutControlItem11";
			layoutControlItem11.Size = new Size(408, 219);
			layoutControlItem11.TextSize = new Size(0, 0);
			layoutControlItem11.TextVisible = false;
			layoutControlItem13.Control = butAdd;
			layoutControlItem13.Location = new Point(204, 245);
			layoutControlItem13.Name = "layoutControlItem13";
			layoutControlItem13.Size = new Size(204, 26);
			layoutControlItem13.TextSize = new Size(0, 0);
			layoutControlItem13.TextVisible = false;
			layoutControlItem16.Control = butAccessoires;
			layoutControlItem16.Location = new Point(204, 98);
			layoutControlItem16.Name = "layoutControlItem16";
			layoutControlItem16.Size = new Size(204, 26);
			layoutControlItem16.TextSize = new Size(0, 0);
			layoutControlItem16.TextVisible = false;
			layoutControlItem17.Control = listBoxWorkTypes;
			layoutControlItem17.Location = new Point(0, 174);
			layoutControlItem17.Name = "layoutControlItem17";
			layoutControlItem17.Size = new Size(408, 71);
			layoutControlItem17.TextSize = new Size(0, 0);
			layoutControlItem17.TextVisible = false;
			layoutControlItem19.Control = butDelWorkType;
			layoutControlItem19.Location = new Point(204, 148);
			layoutControlItem19.Name = "layoutControlItem19";
			layoutControlItem19.Size = new Size(204, 26);
			layoutControlItem19.TextSize = new Size(0, 0);
			layoutControlItem19.TextVisible = false;
			layoutControlItem14.Control = butDelete;
			layoutControlItem14.Location = new Point(0, 245);
			layoutControlItem14.Name = "layoutControlItem14";
			layoutControlItem14.Size = new Size(204, 26);
			layoutControlItem14.TextSize = new Size(0, 0);
			layoutControlItem14.TextVisible = false;
			layoutControlItem20.Control = labelControl1;
			layoutControlItem20.Location = new Point(0, 0);
			layoutControlItem20.MinSize = new Size(68, 17);
			layoutControlItem20.Name = "layoutControlItem20";
			layoutControlItem20.Size = new Size(74, 26);
			layoutControlItem20.SizeConstraintsType = SizeConstraintsType.Custom;
			layoutControlItem20.TextSize = new Size(0, 0);
			layoutControlItem20.TextVisible = false;
			checkModeEdit.EditValue = true;
			checkModeEdit.Location = new Point(86, 12);
			checkModeEdit.Name = "checkModeEdit";
			checkModeEdit.Properties.Caption = "edit machine";
			checkModeEdit.Properties.CheckBoxOptions.Style = CheckBoxStyle.SvgToggle1;
			checkModeEdit.Properties.CheckBoxOptions.SvgColorChecked = Color.FromArgb(255, 128, 0);
			checkModeEdit.Properties.CheckBoxOptions.SvgColorUnchecked = Color.Lime;
			checkModeEdit.Size = new Size(330, 22);
			checkModeEdit.StyleController = layoutControl1;
			checkModeEdit.TabIndex = 23;
			checkModeEdit.CheckedChanged += new EventHandler(checkModeEdit_CheckedChanged);
			comboWorkTpye.Location = new Point(99, 160);
			comboWorkTpye.Name = "comboWorkTpye";
			comboWorkTpye.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
			comboWorkTpye.Size = new Size(113, 20);
			comboWorkTpye.StyleController = layoutControl1;
			comboWorkTpye.TabIndex = 21;
			comboWorkTpye.SelectedIndexChanged += new EventHandler(comboWorkTpye_SelectedIndexChanged);
			textEditSpeed.Location = new Point(99, 110);
			textEditSpeed.Name = "textEditSpeed";
			textEditSpeed.Properties.ReadOnly = true;
			textEditSpeed.Size = new Size(113, 20);
			textEditSpeed.StyleController = layoutControl1;
			textEditSpeed.TabIndex = 18;
			textEditCO2.Location = new Point(303, 136);
			textEditCO2.Name = "textEditCO2";
			textEditCO2.Properties.MaskSettings.Set("MaskManagerType", typeof(NumericMaskManager));
			textEditCO2.Properties.MaskSettings.Set("mask", "n2");
			textEditCO2.Properties.MaskSettings.Set("valueType", typeof(double));
			textEditCO2.Size = new Size(113, 20);
			textEditCO2.StyleController = layoutControl1;
			textEditCO2.TabIndex = 11;
			checkIsBurner.Location = new Point(12, 136);
			checkIsBurner.Name = "checkIsBurner";
			checkIsBurner.Properties.Caption = "combustion engine";
			checkIsBurner.Size = new Size(200, 20);
			checkIsBurner.StyleController = layoutControl1;
			checkIsBurner.TabIndex = 10;
			comboUnit.Location = new Point(99, 62);
			comboUnit.Name = "comboUnit";
			comboUnit.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
			comboUnit.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
			comboUnit.Size = new Size(113, 20);
			comboUnit.StyleController = layoutControl1;
			comboUnit.TabIndex = 9;
			comboUnit.SelectedIndexChanged += new EventHandler(comboUnit_SelectedIndexChanged);
			textEditConsumption.Location = new Point(303, 86);
			textEditConsumption.Name = "textEditConsumption";
			textEditConsumption.Properties.MaskSettings.Set("MaskManagerType", typeof(NumericMaskManager));
			textEditConsumption.Properties.MaskSettings.Set("mask", "n2");
			textEditConsumption.Properties.MaskSettings.Set("valueType", typeof(double));
			textEditConsumption.Size = new Size(113, 20);
			textEditConsumption.StyleController = layoutControl1;
			textEditConsumption.TabIndex = 8;
			textEditCost.Location = new Point(99, 86);
			textEditCost.Name = "textEditCost";
			textEditCost.Properties.MaskSettings.Set("MaskManagerType", typeof(NumericMaskManager));
			textEditCost.Properties.MaskSettings.Set("mask", "n2");
			textEditCost.Properties.MaskSettings.Set("valueType", typeof(double));
			textEditCost.Size = new Size(113, 20);
			textEditCost.StyleController = layoutControl1;
			textEditCost.TabIndex = 7;
			textEditPerformance.Location = new Point(303, 62);
			textEditPerformance.Name = "textEditPerformance";
			textEditPerformance.Properties.MaskSettings.Set("MaskManagerType", typeof(NumericMaskManager));
			textEditPerformance.Properties.MaskSettings.Set("mask", "n2");
			textEditPerformance.Properties.MaskSettings.Set("valueType", typeof(double));
			textEditPerformance.Size = new Size(113, 20);
			textEditPerformance.StyleController = layoutControl1;
			textEditPerformance.TabIndex = 6;
			textEditName.Location = new Point(303, 38);
			textEditName.Name = "textEditName";
			textEditName.Size = new Size(113, 20);
			textEditName.StyleController = layoutControl1;
			textEditName.TabIndex = 5;
			comboMachineType.Location = new Point(99, 38);
			comboMachineType.Name = "comboMachineType";
			comboMachineType.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
			comboMachineType.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
			comboMachineType.Size = new Size(113, 20);
			comboMachineType.StyleController = layoutControl1;
			comboMachineType.TabIndex = 4;
			comboMachineType.SelectedIndexChanged += new EventHandler(comboType_SelectedIndexChanged);
			layoutControlItem1.Control = comboMachineType;
			layoutControlItem1.Location = new Point(0, 26);
			layoutControlItem1.Name = "layoutControlItem1";
			layoutControlItem1.Size = new Size(204, 24);
			layoutControlItem1.Text = "machine type";
			layoutControlItem1.TextSize = new Size(75, 13);
			layoutCtrlPower.Control = textEditPerformance;
			layoutCtrlPower.Location = new Point(204, 50);
			layoutCtrlPower.Name = "layoutCtrlPower";
			layoutCtrlPower.Size = new Size(204, 24);
			layoutCtrlPower.Text = "power";
			layoutCtrlPower.TextSize = new Size(75, 13);
			layoutControlItem4.Control = textEditCost;
			layoutControlItem4.CustomizationFormText = "cost";
			layoutControlItem4.Location = new Point(0, 74);
			layoutControlItem4.Name = "layoutControlItem4";
			layoutControlItem4.Size = new Size(204, 24);
			layoutControlItem4.Text = "cost per hour";
			layoutControlItem4.TextSize = new Size(75, 13);
			layoutControlItem5.Control = textEditConsumption;
			layoutControlItem5.CustomizationFormText = "consumption";
			layoutControlItem5.Location = new Point(204, 74);
			layoutControlItem5.Name = "layoutControlItem5";
			layoutControlItem5.Size = new Size(204, 24);
			layoutControlItem5.Text = "fuel consumption";
			layoutControlItem5.TextSize = new Size(75, 13);
			layoutControlItem2.Control = textEditName;
			layoutControlItem2.Location = new Point(204, 26);
			layoutControlItem2.Name = "layoutControlItem2";
			layoutControlItem2.Size = new Size(204, 24);
			layoutControlItem2.Text = "name";
			layoutControlItem2.TextSize = new Size(75, 13);
			layoutControlItem6.Control = comboUnit;
			layoutControlItem6.Location = new Point(0, 50);
			layoutControlItem6.Name = "layoutControlItem6";
			layoutControlItem6.Size = new Size(204, 24);
			layoutControlItem6.Text = "unit";
			layoutControlItem6.TextSize = new Size(75, 13);
			layoutControlItem7.Control = checkIsBurner;
			layoutControlItem7.Location = new Point(0, 124);
			layoutControlItem7.Name = "layoutControlItem7";
			layoutControlItem7.Size = new Size(204, 24);
			layoutControlItem7.TextSize = new Size(0, 0);
			layoutControlItem7.TextVisible = false;
			layoutControlItem8.Control = textEditCO2;
			layoutControlItem8.CustomizationFormText = "CO2";
			layoutControlItem8.Location = new Point(204, 124);
			layoutControlItem8.Name = "layoutControlItem8";
			layoutControlItem8.Size = new Size(204, 24);
			layoutControlItem8.Text = "CO2 footprint";
			layoutControlItem8.TextSize = new Size(75, 13);
			layoutControlItem15.Control = textEditSpeed;
			layoutControlItem15.Location = new Point(0, 98);
			layoutControlItem15.Name = "layoutControlItem15";
			layoutControlItem15.Size = new Size(204, 26);
			layoutControlItem15.Text = "speed";
			layoutControlItem15.TextSize = new Size(75, 13);
			layoutControlItem18.Control = comboWorkTpye;
			layoutControlItem18.Location = new Point(0, 148);
			layoutControlItem18.Name = "layoutControlItem18";
			layoutControlItem18.Size = new Size(204, 26);
			layoutControlItem18.Text = "work type";
			layoutControlItem18.TextSize = new Size(75, 13);
			layoutControlItem12.Control = checkModeEdit;
			layoutControlItem12.Location = new Point(74, 0);
			layoutControlItem12.Name = "layoutControlItem12";
			layoutControlItem12.Size = new Size(334, 26);
			layoutControlItem12.TextSize = new Size(0, 0);
			layoutControlItem12.TextVisible = false;
			AutoScaleDimensions = new SizeF(6f, 13f);
			AutoScaleMode = AutoScaleMode.Font;
			Controls.Add(layoutControl1);
			Name = "xCtrlMachineDefinition";
			Size = new Size(428, 536);
			Load += new EventHandler(xCtrlMachineDefinition_Load);
			((ISupportInitialize)layoutControl1).EndInit();
			layoutControl1.ResumeLayout(false);
			((ISupportInitialize)listBoxWorkTypes).EndInit();
			((ISupportInitialize)listBoxControl1).EndInit();
			((ISupportInitialize)Root).EndInit();
			((ISupportInitialize)layoutControlItem9).EndInit();
			((ISupportInitialize)layoutControlItem10).EndInit();
			((ISupportInitialize)layoutControlItem11).EndInit();
			((ISupportInitialize)layoutControlItem13).EndInit();
			((ISupportInitialize)layoutControlItem16).EndInit();
			((ISupportInitialize)layoutControlItem17).EndInit();
			((ISupportInitialize)layoutControlItem19).EndInit();
			((ISupportInitialize)layoutControlItem14).EndInit();
			((ISupportInitialize)layoutControlItem20).EndInit();
			((ISupportInitialize)checkModeEdit.Properties).EndInit();
			((ISupportInitialize)comboWorkTpye.Properties).EndInit();
			((ISupportInitialize)textEditSpeed.Properties).EndInit();
			((ISupportInitialize)textEditCO2.Properties).EndInit();
			((ISupportInitialize)checkIsBurner.Properties).EndInit();
			((ISupportInitialize)comboUnit.Properties).EndInit();
			((ISupportInitialize)textEditConsumption.Properties).EndInit();
			((ISupportInitialize)textEditCost.Properties).EndInit();
			((ISupportInitialize)textEditPerformance.Properties).EndInit();
			((ISupportInitialize)textEditName.Properties).EndInit();
			((ISupportInitialize)comboMachineType.Properties).EndInit();
			((ISupportInitialize)layoutControlItem1).EndInit();
			((ISupportInitialize)layoutCtrlPower).EndInit();
			((ISupportInitialize)layoutControlItem4).EndInit();
			((ISupportInitialize)layoutControlItem5).EndInit();
			((ISupportInitialize)layoutControlItem2).EndInit();
			((ISupportInitialize)layoutControlItem6).EndInit();
			((ISupportInitialize)layoutControlItem7).EndInit();
			((ISupportInitialize)layoutControlItem8).EndInit();
			((ISupportInitialize)layoutControlItem15).EndInit();
			((ISupportInitialize)layoutControlItem18).EndInit();
			((ISupportInitialize)layoutControlItem12).EndInit();
			ResumeLayout(false);
		}
	}
}
