/*
 * A docked WinForms panel that creates a new Bauabschnitt main group or changes the name and type
 * of the current one. The host calls IPrepareControlForDockPanel, which fills the type, template
 * and source combos, then either loads the group being edited or resets to the "new" choice. On
 * Okay, SaveValues copies the name and type into fields. Depending on mode and choice, a group is
 * then cloned from a source, fetched or created by name (optionally with template levels), or
 * updated in place. The section tree is reloaded and focused on that group, and the panel is
 * cleared.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.DXErrorProvider;
using zendaZa.garvotor_bauabschnitte;
using solvino;
using garvotor_Imagemanagement;
using fennoNor;
namespace lorsaTra.Basis;

public class xctrlBasisBauabschnittVariante : XtraUserControl, MainForm.IControlFormAddToDockEvent
{
	/// <summary>
	/// Member order must match the radio items built in InitializeComponent, because
	/// RadioGroupSelection casts the selected index straight to this enum.
	/// </summary>
	private enum CreationMethod
	{
		[Description("Neue Variante")]
		createNew,
		[Description("Kopie einer bestehenden Variante")]
		copyFromExisting
	}

	/// <summary>
	/// Holds the name between SaveValues and SaveTo, so SaveValues must run first.
	/// </summary>
	private string name = string.Empty;

	/// <summary>
	/// Stays false until LoadValues has filled the combos. This keeps the first programmatic type
	/// selection from copying the type text into the name box.
	/// </summary>
	private bool fireEvents;

	/// <summary>
	/// Set only by the bool constructor; the parameterless one leaves it false and mainGrouptoEdit
	/// null.
	/// </summary>
	private bool editMode;

	private Bauabschnitt_MainGroup mainGrouptoEdit;

	/// <summary>
	/// Type chosen by SaveValues and written by SaveTo; the clone path reads the combo directly
	/// instead.
	/// </summary>
	private Bauabschnitt_VarianteType type;

	/// <summary>
	/// Enum types whose values are offered in the type combo; AddEnumeration walks them in list
	/// order.
	/// </summary>
	private List<Type> enumerations = new List<Type> { typeof(Bauabschnitt_VarianteType) };

	private DXErrorProvider dXErrorProvider = new DXErrorProvider();

	private DevExpress.XtraLayout.LayoutControl layoutControl1;

	private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;

	private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_VarianteType;

	private DevExpress.XtraEditors.TextEdit textEdit_VarianteName;

	private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;

	private DevExpress.XtraEditors.SimpleButton simpleButton_Abort;

	private DevExpress.XtraEditors.SimpleButton simpleButton_Okay;

	private DevExpress.XtraEditors.RadioGroup radioGroupCreationMethod;

	private DevExpress.XtraEditors.ComboBoxEdit comboSource;

	private DevExpress.XtraEditors.ComboBoxEdit comboTemplate;

	private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;

	private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;

	private DevExpress.XtraLayout.LayoutControlItem lciTemplate;

	private DevExpress.XtraLayout.LayoutControlItem lci_VarianteType;

	private DevExpress.XtraLayout.LayoutControlItem lci_VarianteName;

	private DevExpress.XtraLayout.LayoutControlItem lciSource;

	private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;

	private IContainer components = null;

	/// <summary>
	/// Index 0 maps to createNew and 1 to copyFromExisting. An index of -1 maps to neither, so
	/// checks against createNew treat it like a copy.
	/// </summary>
	private CreationMethod RadioGroupSelection => (CreationMethod)radioGroupCreationMethod.SelectedIndex;

	public xctrlBasisBauabschnittVariante()
	{
		InitializeComponent();
		setIcons();
	}

	public xctrlBasisBauabschnittVariante(bool editMode)
		: this()
	{
		this.editMode = editMode;
		// The group is captured once here; a later change of CurrentMainGroup does not affect this
		// panel.
		mainGrouptoEdit = BauabschnittModul._Instance.CurrentMainGroup;
	}

	/// <summary>
	/// If an image lookup throws, the exception is swallowed and the buttons keep their text
	/// without icons.
	/// </summary>
	private void setIcons()
	{
		try
		{
			simpleButton_Okay.ImageOptions.Image = Management._Instance.GetImage("m8_ok_24", true, 24, 24);
			simpleButton_Abort.ImageOptions.Image = Management._Instance.GetImage("m9_close_24", true, 24, 24);
		}
		catch
		{
		}
	}

	private void clearPanel()
	{
		MainForm._Instance.clearControlsDockPanel(false);
	}

	/// <summary>
	/// The name is cleared before fillCombos so the type combo's change handler sees an empty name.
	/// In edit mode, the creation choice and both combos are locked.
	/// </summary>
	private void LoadValues()
	{
		textEdit_VarianteName.Text = string.Empty;
		fillCombos();
		if (editMode)
		{
			LoadControlsFrom(mainGrouptoEdit);
			radioGroupCreationMethod.Enabled = false;
			comboTemplate.Enabled = false;
			comboSource.Enabled = false;
		}
		else
		{
			radioGroupCreationMethod.SelectedIndex = 0;
			comboTemplate.Enabled = false;
			comboSource.Enabled = true;
		}
		fireEvents = true;
		SetControlVisibility(editMode);
	}

	/// <summary>
	/// Edit mode hides the template, source and creation-method rows; otherwise all three are
	/// shown.
	/// </summary>
	private void SetControlVisibility(bool editMode)
	{
		if (editMode)
		{
			lciTemplate.Visibility = (lciSource.Visibility = (layoutControlItem5.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never));
		}
		else
		{
			lciTemplate.Visibility = (lciSource.Visibility = (layoutControlItem5.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always));
		}
	}

	private void SaveValues()
	{
		name = textEdit_VarianteName.Text;
		// The type is set only when the selected item wraps this enum type; any other selection
		// falls back to Sonstiges.
		if (comboBoxEdit_VarianteType.SelectedItem is selectElementEnum selectElementEnum && selectElementEnum.EnumType == typeof(Bauabschnitt_VarianteType))
		{
			try
			{
				// The display name is parsed back as an enum description. If no member matches,
				// the type falls back to Sonstiges instead of aborting the save.
				type = EnumTools.GetENumValueFromDescription<Bauabschnitt_VarianteType>(selectElementEnum.Displayname);
			}
			catch (ArgumentException)
			{
				type = Bauabschnitt_VarianteType.Sonstiges;
			}
		}
		else
		{
			type = Bauabschnitt_VarianteType.Sonstiges;
		}
	}

	private void fillCombos()
	{
		comboBoxEdit_VarianteType.Properties.Items.Clear();
		AppendAllEnumerationToCombobox();
		// Index 0 is the lowest enum value, or the first one not filtered out.
		comboBoxEdit_VarianteType.SelectedIndex = 0;
		comboTemplate.Properties.Items.Clear();
		// "(kein)" is the no-template entry; the Okay handler compares the combo text against this
		// same string.
		comboTemplate.Properties.Items.Add("(kein)");
		comboTemplate.Properties.Items.AddRange(TC_buildingProcessLevelTemplate.getAllTemplates());
		comboSource.Properties.Items.Clear();
		foreach (Bauabschnitt_MainGroup mainGroup in BauabschnittData._Instance.MainGroupList)
		{
			comboSource.Properties.Items.Add(mainGroup);
		}
	}

	internal void AppendAllEnumerationToCombobox()
	{
		List<selectElementEnum> elementEnums = new List<selectElementEnum>();
		// Once a main group of billing type exists, Abrechnung is left out of the offered types.
		if (BauabschnittModul._Instance.IsOneMainGroupTypeOfBilling())
		{
			List<OwnEnumValue> ignoreList = new List<OwnEnumValue>();
			ignoreList.Add(new OwnEnumValue(Bauabschnitt_VarianteType.Abrechnung));
			AddEnumeration(elementEnums, ignoreList);
		}
		else
		{
			AddEnumeration(elementEnums, null);
		}
		comboBoxEdit_VarianteType.Properties.Items.AddRange(elementEnums);
	}

	/// <summary>
	/// A null ignore list is treated as empty, so every value of every type in enumerations is
	/// added.
	/// </summary>
	private void AddEnumeration(List<selectElementEnum> elementEnums, List<OwnEnumValue> ignoreList = null)
	{
		ignoreList = ignoreList ?? new List<OwnEnumValue>();
		foreach (Type enumType in enumerations)
		{
			foreach (OwnEnumValue ownEnumValue in GetListEnum(enumType))
			{
				if (!ignoreEnumeValues(ignoreList, ownEnumValue))
				{
					elementEnums.Add(new selectElementEnum(ownEnumValue, ownEnumValue.ToString(), enumType));
				}
			}
		}
	}

	/// <summary>
	/// Linear scan. Equals on the boxed enum values matches only the same enum type with the same
	/// value.
	/// </summary>
	private bool ignoreEnumeValues(List<OwnEnumValue> ignoreList, OwnEnumValue enumValue)
	{
		foreach (OwnEnumValue ignore in ignoreList)
		{
			if (enumValue.EnumerationValue.Equals(ignore.EnumerationValue))
			{
				return true;
			}
		}
		return false;
	}

	/// <summary>
	/// Enum.GetValues returns the values sorted by their underlying number, and the combo keeps
	/// that order.
	/// </summary>
	public static List<OwnEnumValue> GetListEnum(Type typeOfEnumeration)
	{
		List<OwnEnumValue> list = new List<OwnEnumValue>();
		foreach (Enum value in Enum.GetValues(typeOfEnumeration))
		{
			list.Add(new OwnEnumValue(value));
		}
		return list;
	}

	/// <summary>
	/// True only when both arguments wrap an OwnEnumValue and their EnumerationValue fields are
	/// equal.
	/// </summary>
	protected bool pruefeEnumerantionWertUndSetzteCheckedFlagge(selectElementEnum newValue, object valueOption)
	{
		if (newValue.InternalObject is OwnEnumValue && valueOption is OwnEnumValue o && ((OwnEnumValue)newValue.InternalObject).EnumerationValue.Equals(o.EnumerationValue))
		{
			return true;
		}
		return false;
	}

	/// <summary>
	/// Entry point called by the dock host; it reloads the panel state on every call.
	/// </summary>
	public void IPrepareControlForDockPanel()
	{
		LoadValues();
	}

	/// <summary>
	/// Toggles which of the two combos is editable, so only one is enabled at a time.
	/// </summary>
	private void radioGroup1_SelectedIndexChanged(object sender, EventArgs e)
	{
		if (RadioGroupSelection == CreationMethod.createNew)
		{
			comboTemplate.Enabled = false;
			comboSource.Enabled = true;
		}
		else
		{
			comboTemplate.Enabled = true;
			comboSource.Enabled = false;
		}
	}

	private void simpleButton_Okay_Click(object sender, EventArgs e)
	{
		// Checks here use ErrorText and return early, so nothing is saved until the name is set
		// and, when copying, a source is chosen.
		if (textEdit_VarianteName.Text == "")
		{
			textEdit_VarianteName.ErrorText = "Geben Sie bitte einen Namen an.";
			return;
		}
		if (RadioGroupSelection == CreationMethod.copyFromExisting && comboSource.SelectedIndex < 0)
		{
			comboSource.ErrorText = "Geben Sie bitte eine Bauabschnittsvariante an, die Sie kopieren möchten.";
			return;
		}
		SaveValues();
		if (comboBoxEdit_VarianteType.SelectedItem is selectElementEnum newValue)
		{
			pruefeEnumerantionWertUndSetzteCheckedFlagge(newValue, new OwnEnumValue(Bauabschnitt_VarianteType.Sonstiges));
		}
		Bauabschnitt_MainGroup bauabschnitt_MainGroup = null;
		if (!editMode)
		{
			if (RadioGroupSelection == CreationMethod.copyFromExisting)
			{
				Bauabschnitt_MainGroup bauabschnitt_MainGroup2 = (Bauabschnitt_MainGroup)comboSource.SelectedItem;
				if (bauabschnitt_MainGroup2 != null)
				{
					// A local that shadows the type field. It takes the enum value straight from
					// the selected combo item rather than from SaveValues' description lookup.
					Bauabschnitt_VarianteType type = (Bauabschnitt_VarianteType)((OwnEnumValue)((selectElementEnum)comboBoxEdit_VarianteType.SelectedItem).InternalObject).EnumerationValue;
					// The start of the billing period is fetched through an out parameter and
					// passed into the clone.
					pelveNo.Functions._Instance.GetStartOfBillingPeriod(out var billingStart);
					bauabschnitt_MainGroup = BauabschnittModul._Instance.CloneMainGroup(bauabschnitt_MainGroup2, textEdit_VarianteName.Text, type, billingStart);
				}
			}
			else
			{
				// Looks up or creates a group by the entered name. SaveTo then overwrites its name
				// and type.
				bauabschnitt_MainGroup = BauabschnittModul._Instance.GetOrCreateMainGroup(name);
				SaveTo(bauabschnitt_MainGroup);
				if (comboTemplate.Text != "(kein)")
				{
					bauabschnitt_MainGroup.AddLevels(comboTemplate.Text);
				}
			}
		}
		else
		{
			SaveTo(mainGrouptoEdit);
			bauabschnitt_MainGroup = mainGrouptoEdit;
		}
		// Node data is refreshed before the tree reloads, so the reloaded nodes can include the
		// new or changed group when focus is set.
		DataBauabschnittTool.RefreshNodeData(false);
		xctrlBauabschnitte._Instance.ReloadNodes();
		xctrlBauabschnitte._Instance.SetCurrentFocusedNodeByObject(bauabschnitt_MainGroup);
		xctrlBauabschnitte._Instance.RefreshPropertyGrid();
		clearPanel();
	}

	private void LoadControlsFrom(Bauabschnitt_MainGroup group)
	{
		if (group != null)
		{
			textEdit_VarianteName.Text = group.Name;
			// A match needs the same enum type and a display name equal to the value's ToString.
			// If the value was left out of the list, as Abrechnung can be, an item is appended and
			// selected so the current type still shows.
			if (!selectItemCombobox(comboBoxEdit_VarianteType, group.Type))
			{
				selectElementEnum item = new selectElementEnum(new OwnEnumValue(group.Type), group.Type.GetDescription(), group.Type.GetType());
				comboBoxEdit_VarianteType.Properties.Items.Add(item);
				comboBoxEdit_VarianteType.SelectedItem = item;
			}
		}
	}

	private bool selectItemCombobox(DevExpress.XtraEditors.ComboBoxEdit combo, object enumValue)
	{
		bool result = false;
		foreach (object entry in combo.Properties.Items)
		{
			if (entry is selectElementEnum item && item.EnumType == enumValue.GetType() && item.Displayname == enumValue.ToString())
			{
				combo.SelectedItem = item;
				return true;
			}
		}
		return result;
	}

	/// <summary>
	/// A null group is ignored. Otherwise name and type are copied from the fields set by
	/// SaveValues.
	/// </summary>
	private void SaveTo(Bauabschnitt_MainGroup group)
	{
		if (group != null)
		{
			group.Name = name;
			group.Type = type;
		}
	}

	/// <summary>
	/// The Abort button has CausesValidation off, so cancelling works even while the name is empty.
	/// </summary>
	private void simpleButton_Abort_Click(object sender, EventArgs e)
	{
		clearPanel();
	}

	private void textEdit_VarianteName_Validating(object sender, CancelEventArgs e)
	{
		bool cancel = false;
		// Setting Cancel keeps focus in the editor until a name is entered; Validated then clears
		// the marker.
		if (textEdit_VarianteName.Text == string.Empty)
		{
			SetErrorFor(textEdit_VarianteName, "Geben Sie bitte einen Namen ein.");
			cancel = true;
		}
		e.Cancel = cancel;
	}

	private void textEdit_VarianteName_Validated(object sender, EventArgs e)
	{
		ResetErrorFor(textEdit_VarianteName);
	}

	private void comboBoxEdit_VarianteType_Validating(object sender, CancelEventArgs e)
	{
		bool cancel = false;
		// Both checks are needed: SelectedIndex can be negative while the item is null, and typed
		// text does not count as a selection.
		if (comboBoxEdit_VarianteType.SelectedIndex < 0 || comboBoxEdit_VarianteType.SelectedItem == null)
		{
			SetErrorFor(comboBoxEdit_VarianteType, "Bitte wählen Sie den Typ der Variante aus.");
			cancel = true;
		}
		e.Cancel = cancel;
	}

	private void comboBoxEdit_VarianteType_Validated(object sender, EventArgs e)
	{
		ResetErrorFor(comboBoxEdit_VarianteType);
	}

	private void SetErrorFor(DevExpress.XtraEditors.BaseEdit edit, string errorMessage)
	{
		dXErrorProvider.SetError(edit, errorMessage, DevExpress.XtraEditors.DXErrorProvider.ErrorType.Critical);
	}

	private void ResetErrorFor(DevExpress.XtraEditors.BaseEdit edit)
	{
		// An empty message clears the error marker for this editor.
		dXErrorProvider.SetError(edit, string.Empty, DevExpress.XtraEditors.DXErrorProvider.ErrorType.Information);
	}

	private void textEdit_VarianteName_EditValueChanged(object sender, EventArgs e)
	{
		textEdit_VarianteName.ErrorText = "";
	}

	private void comboBoxEdit_VarianteType_SelectedIndexChanged(object sender, EventArgs e)
	{
		// Fills an empty name with the type text, but only after LoadValues has set fireEvents.
		if (fireEvents && textEdit_VarianteName.Text == "")
		{
			textEdit_VarianteName.Text = comboBoxEdit_VarianteType.Text;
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
	/// Builds the layout and wires all event handlers. The radio items are added in the same order
	/// as CreationMethod.
	/// </summary>
	private void InitializeComponent()
	{
		layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
		radioGroupCreationMethod = new DevExpress.XtraEditors.RadioGroup();
		comboSource = new DevExpress.XtraEditors.ComboBoxEdit();
		comboTemplate = new DevExpress.XtraEditors.ComboBoxEdit();
		simpleButton_Abort = new DevExpress.XtraEditors.SimpleButton();
		simpleButton_Okay = new DevExpress.XtraEditors.SimpleButton();
		comboBoxEdit_VarianteType = new DevExpress.XtraEditors.ComboBoxEdit();
		textEdit_VarianteName = new DevExpress.XtraEditors.TextEdit();
		layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
		emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
		layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
		layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
		lciTemplate = new DevExpress.XtraLayout.LayoutControlItem();
		lci_VarianteType = new DevExpress.XtraLayout.LayoutControlItem();
		lci_VarianteName = new DevExpress.XtraLayout.LayoutControlItem();
		lciSource = new DevExpress.XtraLayout.LayoutControlItem();
		layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
		((System.ComponentModel.ISupportInitialize)layoutControl1).BeginInit();
		layoutControl1.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)radioGroupCreationMethod.Properties).BeginInit();
		((System.ComponentModel.ISupportInitialize)comboSource.Properties).BeginInit();
		((System.ComponentModel.ISupportInitialize)comboTemplate.Properties).BeginInit();
		((System.ComponentModel.ISupportInitialize)comboBoxEdit_VarianteType.Properties).BeginInit();
		((System.ComponentModel.ISupportInitialize)textEdit_VarianteName.Properties).BeginInit();
		((System.ComponentModel.ISupportInitialize)layoutControlGroup1).BeginInit();
		((System.ComponentModel.ISupportInitialize)emptySpaceItem1).BeginInit();
		((System.ComponentModel.ISupportInitialize)layoutControlItem2).BeginInit();
		((System.ComponentModel.ISupportInitialize)layoutControlItem1).BeginInit();
		((System.ComponentModel.ISupportInitialize)lciTemplate).BeginInit();
		((System.ComponentModel.ISupportInitialize)lci_VarianteType).BeginInit();
		((System.ComponentModel.ISupportInitialize)lci_VarianteName).BeginInit();
		((System.ComponentModel.ISupportInitialize)lciSource).BeginInit();
		((System.ComponentModel.ISupportInitialize)layoutControlItem5).BeginInit();
		SuspendLayout();
		layoutControl1.AllowCustomization = false;
		layoutControl1.Controls.Add(radioGroupCreationMethod);
		layoutControl1.Controls.Add(comboSource);
		layoutControl1.Controls.Add(comboTemplate);
		layoutControl1.Controls.Add(simpleButton_Abort);
		layoutControl1.Controls.Add(simpleButton_Okay);
		layoutControl1.Controls.Add(comboBoxEdit_VarianteType);
		layoutControl1.Controls.Add(textEdit_VarianteName);
		layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
		layoutControl1.Location = new System.Drawing.Point(0, 0);
		layoutControl1.Name = "layoutControl1";
		layoutControl1.Root = layoutControlGroup1;
		layoutControl1.Size = new System.Drawing.Size(326, 336);
		layoutControl1.TabIndex = 0;
		layoutControl1.Text = "layoutControl1";
		radioGroupCreationMethod.Location = new System.Drawing.Point(91, 12);
		radioGroupCreationMethod.Name = "radioGroupCreationMethod";
		radioGroupCreationMethod.Properties.Columns = 2;
		radioGroupCreationMethod.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[2]
		{
			new DevExpress.XtraEditors.Controls.RadioGroupItem(false, "Neue Variante", true, null, "Neue Variante"),
			new DevExpress.XtraEditors.Controls.RadioGroupItem(true, "Kopie einer bestehenden Variante", true, null, "Kopie einer bestehenden Variante")
		});
		radioGroupCreationMethod.Size = new System.Drawing.Size(223, 28);
		radioGroupCreationMethod.StyleController = layoutControl1;
		radioGroupCreationMethod.TabIndex = 10;
		radioGroupCreationMethod.SelectedIndexChanged += new System.EventHandler(radioGroup1_SelectedIndexChanged);
		comboSource.Location = new System.Drawing.Point(91, 116);
		comboSource.Name = "comboSource";
		comboSource.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[1]
		{
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)
		});
		comboSource.Size = new System.Drawing.Size(223, 20);
		comboSource.StyleController = layoutControl1;
		comboSource.TabIndex = 9;
		comboTemplate.Location = new System.Drawing.Point(91, 92);
		comboTemplate.Name = "comboTemplate";
		comboTemplate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[1]
		{
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)
		});
		comboTemplate.Size = new System.Drawing.Size(223, 20);
		comboTemplate.StyleController = layoutControl1;
		comboTemplate.TabIndex = 8;
		simpleButton_Abort.CausesValidation = false;
		simpleButton_Abort.Location = new System.Drawing.Point(165, 140);
		simpleButton_Abort.Name = "simpleButton_Abort";
		simpleButton_Abort.Size = new System.Drawing.Size(149, 22);
		simpleButton_Abort.StyleController = layoutControl1;
		simpleButton_Abort.TabIndex = 7;
		simpleButton_Abort.Text = "Abbrechen";
		simpleButton_Abort.Click += new System.EventHandler(simpleButton_Abort_Click);
		simpleButton_Okay.Location = new System.Drawing.Point(12, 140);
		simpleButton_Okay.Name = "simpleButton_Okay";
		simpleButton_Okay.Size = new System.Drawing.Size(149, 22);
		simpleButton_Okay.StyleController = layoutControl1;
		simpleButton_Okay.TabIndex = 6;
		simpleButton_Okay.Text = "Okay";
		simpleButton_Okay.Click += new System.EventHandler(simpleButton_Okay_Click);
		comboBoxEdit_VarianteType.Location = new System.Drawing.Point(91, 68);
		comboBoxEdit_VarianteType.Name = "comboBoxEdit_VarianteType";
		comboBoxEdit_VarianteType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[1]
		{
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)
		});
		comboBoxEdit_VarianteType.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
		comboBoxEdit_VarianteType.Size = new System.Drawing.Size(223, 20);
		comboBoxEdit_VarianteType.StyleController = layoutControl1;
		comboBoxEdit_VarianteType.TabIndex = 5;
		comboBoxEdit_VarianteType.SelectedIndexChanged += new System.EventHandler(comboBoxEdit_VarianteType_SelectedIndexChanged);
		comboBoxEdit_VarianteType.Validating += new System.ComponentModel.CancelEventHandler(comboBoxEdit_VarianteType_Validating);
		comboBoxEdit_VarianteType.Validated += new System.EventHandler(comboBoxEdit_VarianteType_Validated);
		textEdit_VarianteName.Location = new System.Drawing.Point(91, 44);
		textEdit_VarianteName.Name = "textEdit_VarianteName";
		textEdit_VarianteName.Size = new System.Drawing.Size(223, 20);
		textEdit_VarianteName.StyleController = layoutControl1;
		textEdit_VarianteName.TabIndex = 4;
		textEdit_VarianteName.EditValueChanged += new System.EventHandler(textEdit_VarianteName_EditValueChanged);
		textEdit_VarianteName.Validating += new System.ComponentModel.CancelEventHandler(textEdit_VarianteName_Validating);
		textEdit_VarianteName.Validated += new System.EventHandler(textEdit_VarianteName_Validated);
		layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
		layoutControlGroup1.GroupBordersVisible = false;
		layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[8] { emptySpaceItem1, layoutControlItem2, layoutControlItem1, lciTemplate, lci_VarianteType, lci_VarianteName, lciSource, layoutControlItem5 });
		layoutControlGroup1.Name = "Root";
		layoutControlGroup1.Size = new System.Drawing.Size(326, 336);
		layoutControlGroup1.TextVisible = false;
		emptySpaceItem1.AllowHotTrack = false;
		emptySpaceItem1.Location = new System.Drawing.Point(0, 154);
		emptySpaceItem1.Name = "emptySpaceItem1";
		emptySpaceItem1.Size = new System.Drawing.Size(306, 162);
		emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
		layoutControlItem2.Control = simpleButton_Abort;
		layoutControlItem2.Location = new System.Drawing.Point(153, 128);
		layoutControlItem2.Name = "layoutControlItem2";
		layoutControlItem2.Size = new System.Drawing.Size(153, 26);
		layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
		layoutControlItem2.TextVisible = false;
		layoutControlItem1.Control = simpleButton_Okay;
		layoutControlItem1.Location = new System.Drawing.Point(0, 128);
		layoutControlItem1.Name = "layoutControlItem1";
		layoutControlItem1.Size = new System.Drawing.Size(153, 26);
		layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
		layoutControlItem1.TextVisible = false;
		lciTemplate.Control = comboTemplate;
		lciTemplate.Location = new System.Drawing.Point(0, 80);
		lciTemplate.Name = "lciTemplate";
		lciTemplate.Size = new System.Drawing.Size(306, 24);
		lciTemplate.Text = "Baustellen-Struktur:";
		lciTemplate.TextSize = new System.Drawing.Size(75, 13);
		lci_VarianteType.Control = comboBoxEdit_VarianteType;
		lci_VarianteType.Location = new System.Drawing.Point(0, 56);
		lci_VarianteType.Name = "lci_VarianteType";
		lci_VarianteType.Size = new System.Drawing.Size(306, 24);
		lci_VarianteType.Text = "Bauabschnitts-Typ:";
		lci_VarianteType.TextSize = new System.Drawing.Size(75, 13);
		lci_VarianteName.Control = textEdit_VarianteName;
		lci_VarianteName.Location = new System.Drawing.Point(0, 32);
		lci_VarianteName.Name = "lci_VarianteName";
		lci_VarianteName.Size = new System.Drawing.Size(306, 24);
		lci_VarianteName.Text = "Name:";
		lci_VarianteName.TextSize = new System.Drawing.Size(75, 13);
		lciSource.Control = comboSource;
		lciSource.Location = new System.Drawing.Point(0, 104);
		lciSource.Name = "lciSource";
		lciSource.Size = new System.Drawing.Size(306, 24);
		lciSource.Text = "Baustellen-Struktur:";
		lciSource.TextSize = new System.Drawing.Size(75, 13);
		layoutControlItem5.Control = radioGroupCreationMethod;
		layoutControlItem5.Location = new System.Drawing.Point(0, 0);
		layoutControlItem5.MaxSize = new System.Drawing.Size(0, 32);
		layoutControlItem5.MinSize = new System.Drawing.Size(133, 32);
		layoutControlItem5.Name = "layoutControlItem5";
		layoutControlItem5.Size = new System.Drawing.Size(306, 32);
		layoutControlItem5.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
		layoutControlItem5.Text = " ";
		layoutControlItem5.TextSize = new System.Drawing.Size(75, 13);
		base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
		base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		base.Controls.Add(layoutControl1);
		base.Name = "xctrlBauabschnittNew";
		base.Size = new System.Drawing.Size(326, 336);
		((System.ComponentModel.ISupportInitialize)layoutControl1).EndInit();
		layoutControl1.ResumeLayout(false);
		((System.ComponentModel.ISupportInitialize)radioGroupCreationMethod.Properties).EndInit();
		((System.ComponentModel.ISupportInitialize)comboSource.Properties).EndInit();
		((System.ComponentModel.ISupportInitialize)comboTemplate.Properties).EndInit();
		((System.ComponentModel.ISupportInitialize)comboBoxEdit_VarianteType.Properties).EndInit();
		((System.ComponentModel.ISupportInitialize)textEdit_VarianteName.Properties).EndInit();
		((System.ComponentModel.ISupportInitialize)layoutControlGroup1).EndInit();
		((System.ComponentModel.ISupportInitialize)emptySpaceItem1).EndInit();
		((System.ComponentModel.ISupportInitialize)layoutControlItem2).EndInit();
		((System.ComponentModel.ISupportInitialize)layoutControlItem1).EndInit();
		((System.ComponentModel.ISupportInitialize)lciTemplate).EndInit();
		((System.ComponentModel.ISupportInitialize)lci_VarianteType).EndInit();
		((System.ComponentModel.ISupportInitialize)lci_VarianteName).EndInit();
		((System.ComponentModel.ISupportInitialize)lciSource).EndInit();
		((System.ComponentModel.ISupportInitialize)layoutControlItem5).EndInit();
		ResumeLayout(false);
	}
}
