/*
 * Lets the user view, create, edit and delete the profile conditions held in
 * TallaZo.dynamicCrossProfile._Instance._ListOfConditions, using a grid and a form whose fields
 * depend on the condition type. setDataSource fills the combos from the RQ type and operator
 * dictionaries and from the profile's horizons, reference points and variables, then binds the
 * grid to the condition list. Focusing a grid row loads that condition into currentCondition and
 * the editors. New and Edit enter an editing mode tracked by isNew and isEdit, detach the
 * row-focus handler and enable Save and Discard. Save validates the input, writes it into
 * currentCondition, appends the condition only when it is new and returns to a read-only view.
 * Discard re-attaches the focus handler and reloads the focused row.
 */
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace quaveNia
{
	public class xctrlBedingungen : XtraUserControl
	{
		/// <summary>
		/// True between New and Save or Discard; in enableControlsByType it makes the type-specific
		/// editors start enabled and empty instead of loading from currentCondition.
		/// </summary>
		private bool isNew;

		/// <summary>
		/// True between Edit and Save or Discard; editors are enabled but keep the values loaded
		/// from currentCondition. When both flags are false the form is a read-only view.
		/// </summary>
		private bool isEdit;

		/// <summary>
		/// Either the condition object taken from the focused grid row, or a fresh object created
		/// by New. Save writes the editor values into whichever object this holds.
		/// </summary>
		private TallaZo.GARVOTOR_profileCondition currentCondition = null;

		private IContainer components = null;

		private DevExpress.XtraLayout.LayoutControl layoutControl1;

		private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;

		private ComboBoxEdit comboBoxEditHorizont1;

		private ComboBoxEdit comboBoxEditPunkt1;

		private ComboBoxEdit comboBoxEditOperator;

		private ComboBoxEdit comboBoxEditPunkt2;

		private ComboBoxEdit comboBoxEditTyp;

		private DevExpress.XtraEditors.TextEdit textEditBezeichnung;

		private DevExpress.XtraLayout.LayoutControlItem layoutControlItemBezeichnung;

		private DevExpress.XtraLayout.LayoutControlItem layoutControlItemTyp;

		private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroupWerte;

		private DevExpress.XtraLayout.LayoutControlItem layoutControlItemHorizont1;

		private DevExpress.XtraLayout.LayoutControlItem layoutControlItemPunkt1;

		private DevExpress.XtraLayout.LayoutControlItem layoutControlItemOperator;

		private DevExpress.XtraLayout.LayoutControlItem layoutControlItemPunkt2;

		private DevExpress.XtraBars.BarManager barManager1;

		private DevExpress.XtraBars.Bar bar2;

		private DevExpress.XtraBars.BarDockControl barDockControlTop;

		private DevExpress.XtraBars.BarDockControl barDockControlBottom;

		private DevExpress.XtraBars.BarDockControl barDockControlLeft;

		private DevExpress.XtraBars.BarDockControl barDockControlRight;

		private DevExpress.XtraGrid.GridControl gridControlBedingungen;

		private DevExpress.XtraGrid.Views.Grid.GridView gridViewBedingungen;

		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;

		private DevExpress.XtraBars.BarButtonItem barButtonItemNewBedingung;

		private DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider dxErrorProviderBedingungen;

		private DevExpress.XtraEditors.TextEdit textEditWertBedingung;

		private DevExpress.XtraLayout.LayoutControlItem layoutControlItemWertBedingung;

		private DevExpress.XtraBars.BarButtonItem barButtonItemEditBedingung;

		private DevExpress.XtraBars.BarButtonItem barButtonItemSaveBedingung;

		private DevExpress.XtraBars.BarButtonItem barButtonItemDiscradBedingung;

		private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroupCurrentCondition;

		private DevExpress.XtraBars.BarButtonItem barButtonItemDeleteCondition;

		private DevExpress.XtraEditors.SimpleButton simpleButtonPickPoint1;

		private DevExpress.XtraEditors.SimpleButton simpleButtonPickPoint2;

		/// <summary>
		/// Hosts the pick button for point 2 (simpleButtonPickPoint2); its visibility is switched
		/// together with layoutControlItemPunkt2.
		/// </summary>
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;

		/// <summary>
		/// Hosts the pick button for point 1 (simpleButtonPickPoint1); its visibility is switched
		/// together with layoutControlItemPunkt1.
		/// </summary>
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;

		private DevExpress.XtraEditors.SimpleButton simpleButtonPickHorizon;

		/// <summary>
		/// Hosts the horizon pick button (simpleButtonPickHorizon); its visibility is switched
		/// together with layoutControlItemHorizont1.
		/// </summary>
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;

		private ComboBoxEdit comboBoxEditVariable2;

		private ComboBoxEdit comboBoxEditVariable1;

		private DevExpress.XtraLayout.LayoutControlItem layoutControlItemVariable1;

		private DevExpress.XtraLayout.LayoutControlItem layoutControlItemVariable2;

		public xctrlBedingungen()
		{
			this.InitializeComponent();
			// Must come after InitializeComponent, because setImages assigns images to bar items
			// and buttons that only exist once InitializeComponent has created them.
			this.setImages();
		}

		private string getTextFromConditionType(TallaZo.conditionType type)
		{
			// Reverse lookup over the type dictionary: returns the first key whose value equals
			// type, or "" when no entry maps to it. The cost grows with the number of dictionary
			// entries.
			foreach (KeyValuePair<string, TallaZo.conditionType> keyValuePair in RQ._Instance._DictBedingungsstypen)
			{
				if (keyValuePair.Value == type)
				{
					return keyValuePair.Key;
				}
			}
			return "";
		}

		private TallaZo.conditionType getSelectedBedingungstyp()
		{
			string text = this.comboBoxEditTyp.Text;
			// The dictionary indexer throws KeyNotFoundException for text that is not a key. The
			// combo uses DisableTextEditor and is filled from these keys, and callers reject empty
			// text before calling this method.
			return RQ._Instance._DictBedingungsstypen[text];
		}

		private string getTextFromOperationType(TallaZo.conditionOperator type)
		{
			// Same reverse lookup as getTextFromConditionType, applied to the operator dictionary;
			// yields "" when no operator text matches.
			foreach (KeyValuePair<string, TallaZo.conditionOperator> keyValuePair in RQ._Instance._DictOperationstypen)
			{
				if (keyValuePair.Value == type)
				{
					return keyValuePair.Key;
				}
			}
			return "";
		}

		private TallaZo.conditionOperator getSelectedOperationtyp()
		{
			string text = this.comboBoxEditOperator.Text;
			// Same key lookup as getSelectedBedingungstyp. Save only calls it after
			// checkForValidInput has rejected an empty operator.
			return RQ._Instance._DictOperationstypen[text];
		}

		/// <summary>
		/// Must run before the user picks a type, because the combos start empty. Each list is
		/// cleared before it is refilled, so calling this again does not duplicate entries.
		/// </summary>
		public void setDataSource()
		{
			this.comboBoxEditTyp.Properties.Items.Clear();
			foreach (string item in RQ._Instance._DictBedingungsstypen.Keys)
			{
				this.comboBoxEditTyp.Properties.Items.Add(item);
			}
			this.comboBoxEditHorizont1.Properties.Items.Clear();
			// The leading empty entry lets the horizon field be blank. checkForValidInput rejects
			// a blank horizon for pointHorizonVertDist.
			this.comboBoxEditHorizont1.Properties.Items.Add("");
			this.comboBoxEditHorizont1.Properties.Items.AddRange(TallaZo.dynamicCrossProfile._Instance._ListOfSortedActiveHorizons.ToArray());
			this.comboBoxEditPunkt1.Properties.Items.Clear();
			// Both point combos and both variable combos are filled from the same profile lists,
			// so either slot can name any reference point or variable.
			this.comboBoxEditPunkt1.Properties.Items.AddRange(TallaZo.dynamicCrossProfile._Instance._ListOfRefPoints.ToArray());
			this.comboBoxEditPunkt2.Properties.Items.Clear();
			this.comboBoxEditPunkt2.Properties.Items.AddRange(TallaZo.dynamicCrossProfile._Instance._ListOfRefPoints.ToArray());
			this.comboBoxEditVariable1.Properties.Items.Clear();
			this.comboBoxEditVariable1.Properties.Items.AddRange(TallaZo.dynamicCrossProfile._Instance._listOfUserVariables.ToArray());
			this.comboBoxEditVariable2.Properties.Items.Clear();
			this.comboBoxEditVariable2.Properties.Items.AddRange(TallaZo.dynamicCrossProfile._Instance._listOfUserVariables.ToArray());
			this.comboBoxEditOperator.Properties.Items.Clear();
			foreach (string item2 in RQ._Instance._DictOperationstypen.Keys)
			{
				this.comboBoxEditOperator.Properties.Items.Add(item2);
			}
			// Setting the data source to null first means the next assignment is a real change,
			// even when the list object is the same as before.
			this.gridControlBedingungen.DataSource = null;
			this.gridControlBedingungen.DataSource = TallaZo.dynamicCrossProfile._Instance._ListOfConditions;
			// Columns are looked up by field-name string. The ones named here are hidden and one
			// gets a caption, so only the remaining fields show in the grid.
			this.gridViewBedingungen.Columns[typeof(int).ToString()].Visible = false;
			this.gridViewBedingungen.Columns[typeof(TallaZo.conditionType).ToString()].Visible = false;
			this.gridViewBedingungen.Columns[typeof(TallaZo.conditionOperator).ToString()].Visible = false;
			this.gridViewBedingungen.Columns[typeof(double).ToString()].Visible = false;
			this.gridViewBedingungen.Columns[typeof(string).ToString()].Visible = false;
			this.gridViewBedingungen.Columns[typeof(bool).ToString()].Visible = false;
			this.gridViewBedingungen.Columns[typeof(double).ToString()].Caption = typeof(double).ToString();
			this.gridViewBedingungen.Columns[typeof(bool).ToString()].Visible = false;
			this.gridViewBedingungen.Columns[typeof(bool).ToString()].Visible = false;
			this.gridViewBedingungen.Columns[typeof(bool).ToString()].Visible = false;
			this.gridViewBedingungen.Columns[typeof(bool).ToString()].Visible = false;
			this.gridViewBedingungen.Columns[typeof(bool).ToString()].Visible = false;
			this.gridViewBedingungen.Columns[typeof(double).ToString()].Caption = typeof(double).ToString();
		}

		/// <summary>
		/// With isReset true, clears the horizon, point, operator and value texts and hides every
		/// type-specific layout item, without touching Enabled. With false, it only disables the
		/// editors and keeps their values visible; Save uses this so the saved condition stays
		/// readable.
		/// </summary>
		private void disableAllTypeControls(bool isReset)
		{
			if (isReset)
			{
				this.comboBoxEditHorizont1.ResetText();
				this.layoutControlItemHorizont1.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
				this.layoutControlItem4.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
				this.comboBoxEditPunkt1.ResetText();
				this.layoutControlItemPunkt1.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
				this.layoutControlItem3.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
				this.comboBoxEditPunkt2.ResetText();
				this.layoutControlItemPunkt2.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
				this.layoutControlItem2.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
				this.comboBoxEditOperator.ResetText();
				this.layoutControlItemOperator.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
				this.textEditWertBedingung.ResetText();
				this.layoutControlItemWertBedingung.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
				this.layoutControlItemVariable1.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
				this.layoutControlItemVariable2.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
				return;
			}
			this.comboBoxEditHorizont1.Enabled = false;
			this.simpleButtonPickHorizon.Enabled = false;
			this.comboBoxEditPunkt1.Enabled = false;
			this.simpleButtonPickPoint1.Enabled = false;
			this.comboBoxEditPunkt2.Enabled = false;
			this.simpleButtonPickPoint2.Enabled = false;
			this.comboBoxEditOperator.Enabled = false;
			this.textEditWertBedingung.Enabled = false;
			this.comboBoxEditVariable1.Enabled = false;
			this.comboBoxEditVariable2.Enabled = false;
		}

		/// <summary>
		/// The focus handler is detached so that clicking in the grid cannot replace the unsaved
		/// object. Choosing a type afterwards fires comboBoxEditTyp_SelectedIndexChanged, which
		/// shows that type's fields empty because isNew is true.
		/// </summary>
		private void barButtonItemNewBedingung_ItemClick(object sender, ItemClickEventArgs e)
		{
			this.gridViewBedingungen.FocusedRowChanged -= new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.gridViewBedingungen_FocusedRowChanged);
			this.currentCondition = new TallaZo.GARVOTOR_profileCondition();
			this.enableBarButtons(0);
			this.isNew = true;
			this.isEdit = false;
			this.textEditBezeichnung.Enabled = true;
			this.textEditBezeichnung.ResetText();
			this.comboBoxEditTyp.Enabled = true;
			this.comboBoxEditTyp.ResetText();
		}

		/// <summary>
		/// Clears earlier errors and then checks every required field instead of stopping at the
		/// first failure, so all missing inputs are marked at once. Returns true only when no error
		/// was set.
		/// </summary>
		private bool checkForValidInput()
		{
			this.dxErrorProviderBedingungen.ClearErrors();
			if (this.textEditBezeichnung.Text.Trim() == "")
			{
				this.dxErrorProviderBedingungen.SetError(this.textEditBezeichnung, "Bitte Namen eingeben!");
			}
			else if (!this.isEdit || !(this.currentCondition._Name == this.textEditBezeichnung.Text.Trim()))
			{
				// The uniqueness check is skipped only while editing with an unchanged name.
				// Otherwise an edited condition would be tested against its own existing name.
				bool flag = TallaZo.dynamicCrossProfile._Instance.checkForValidCondition(this.textEditBezeichnung.Text.Trim());
				if (!flag)
				{
					this.dxErrorProviderBedingungen.SetError(this.textEditBezeichnung, "Bezeichnung entweder schon vorhanden oder ist eine zu verwendende Prüfgröße");
				}
			}
			if (this.comboBoxEditTyp.Text.Trim() == "")
			{
				this.dxErrorProviderBedingungen.SetError(this.comboBoxEditTyp, "Bitte Typ auswählen!");
			}
			else
			{
				TallaZo.conditionType selectedBedingungstyp = this.getSelectedBedingungstyp();
				// Required fields per type: a horizon type needs horizon, point 1, operator and
				// value; the two point-distance types and the slope type need both points,
				// operator and value.
				switch (selectedBedingungstyp)
				{
				case TallaZo.conditionType.pointHorizonVertDist:
					if (this.comboBoxEditHorizont1.Text.Trim() == "")
					{
						this.dxErrorProviderBedingungen.SetError(this.comboBoxEditHorizont1, "Bitte Horizont auswählen!");
					}
					if (this.comboBoxEditPunkt1.Text.Trim() == "")
					{
						this.dxErrorProviderBedingungen.SetError(this.comboBoxEditPunkt1, "Bitte Punkt auswählen!");
					}
					if (this.comboBoxEditOperator.Text.Trim() == "")
					{
						this.dxErrorProviderBedingungen.SetError(this.comboBoxEditOperator, "Bitte Operator auswählen!");
					}
					if (this.textEditWertBedingung.Text.Trim() == "")
					{
						this.dxErrorProviderBedingungen.SetError(this.textEditWertBedingung, "Bitte Wert eingeben!");
					}
					break;
				case TallaZo.conditionType.pointPointVertDist:
				case TallaZo.conditionType.pointPointHorDist:
					if (this.comboBoxEditPunkt1.Text.Trim() == "")
					{
						this.dxErrorProviderBedingungen.SetError(this.comboBoxEditPunkt1, "Bitte Punkt auswählen!");
					}
					if (this.comboBoxEditPunkt2.Text.Trim() == "")
					{
						this.dxErrorProviderBedingungen.SetError(this.comboBoxEditPunkt2, "Bitte Punkt auswählen!");
					}
					if (this.comboBoxEditOperator.Text.Trim() == "")
					{
						this.dxErrorProviderBedingungen.SetError(this.comboBoxEditOperator, "Bitte Operator auswählen!");
					}
					if (this.textEditWertBedingung.Text.Trim() == "")
					{
						this.dxErrorProviderBedingungen.SetError(this.textEditWertBedingung, "Bitte Wert eingeben!");
					}
					break;
				case TallaZo.conditionType.pointPointSlope:
					if (this.comboBoxEditPunkt1.Text.Trim() == "")
					{
						this.dxErrorProviderBedingungen.SetError(this.comboBoxEditPunkt1, "Bitte Punkt auswählen!");
					}
					if (this.comboBoxEditPunkt2.Text.Trim() == "")
					{
						this.dxErrorProviderBedingungen.SetError(this.comboBoxEditPunkt2, "Bitte Punkt auswählen!");
					}
					if (this.comboBoxEditOperator.Text.Trim() == "")
					{
						this.dxErrorProviderBedingungen.SetError(this.comboBoxEditOperator, "Bitte Operator auswählen!");
					}
					if (this.textEditWertBedingung.Text.Trim() == "")
					{
						this.dxErrorProviderBedingungen.SetError(this.textEditWertBedingung, "Bitte Wert eingeben!");
					}
					break;
				// The nested switch covers the variable types. variableValue needs variable 1,
				// value and operator; variableVariable needs both variables and operator. Any
				// other type adds no field errors here.
				default:
					switch (selectedBedingungstyp)
					{
					case TallaZo.conditionType.variableValue:
						if (this.comboBoxEditVariable1.Text.Trim() == "")
						{
							this.dxErrorProviderBedingungen.SetError(this.comboBoxEditVariable1, "Bitte Variable auswählen!");
						}
						if (this.textEditWertBedingung.Text.Trim() == "")
						{
							this.dxErrorProviderBedingungen.SetError(this.textEditWertBedingung, "Bitte Wert eingeben!");
						}
						if (this.comboBoxEditOperator.Text.Trim() == "")
						{
							this.dxErrorProviderBedingungen.SetError(this.comboBoxEditOperator, "Bitte Operator auswählen!");
						}
						break;
					case TallaZo.conditionType.variableVariable:
						if (this.comboBoxEditVariable1.Text.Trim() == "")
						{
							this.dxErrorProviderBedingungen.SetError(this.comboBoxEditVariable1, "Bitte Variable auswählen!");
						}
						if (this.comboBoxEditVariable2.Text.Trim() == "")
						{
							this.dxErrorProviderBedingungen.SetError(this.comboBoxEditVariable2, "Bitte Variable auswählen!");
						}
						if (this.comboBoxEditOperator.Text.Trim() == "")
						{
							this.dxErrorProviderBedingungen.SetError(this.comboBoxEditOperator, "Bitte Operator auswählen!");
						}
						break;
					}
					break;
				}
			}
			return !this.dxErrorProviderBedingungen.HasErrors;
		}

		/// <summary>
		/// Fires both on user choice and when a focused row sets SelectedItem, so the field layout
		/// always follows the current type.
		/// </summary>
		private void comboBoxEditTyp_SelectedIndexChanged(object sender, EventArgs e)
		{
			this.enableControlsByType();
		}

		/// <summary>
		/// Every image is requested at 24×24. The three pick buttons share the same icon.
		/// </summary>
		public void setImages()
		{
			this.barButtonItemNewBedingung.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage("newfile.png", true, 24, 24);
			this.barButtonItemEditBedingung.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage("edit.png", true, 24, 24);
			this.barButtonItemSaveBedingung.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage("save.png", true, 24, 24);
			this.barButtonItemDiscradBedingung.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage("cancel.png", true, 24, 24);
			this.barButtonItemDeleteCondition.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage("delete.png", true, 24, 24);
			this.simpleButtonPickPoint1.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage("pick_1.png", true, 24, 24);
			this.simpleButtonPickPoint2.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage("pick_1.png", true, 24, 24);
			this.simpleButtonPickHorizon.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage("pick_1.png", true, 24, 24);
		}

		/// <summary>
		/// Rebuilds the values area for the selected type. It hides and clears everything, makes
		/// the group visible and expanded, then shows the type's items. In new mode the editors are
		/// enabled and emptied and the method returns early. Otherwise they are enabled (edit) or
		/// disabled (view), and filled from currentCondition when one exists. An empty type text
		/// leaves the area unchanged.
		/// </summary>
		private void enableControlsByType()
		{
			// Guards getSelectedBedingungstyp, whose dictionary lookup would throw on an empty
			// key.
			if (this.comboBoxEditTyp.Text == "")
			{
				return;
			}
			TallaZo.conditionType selectedBedingungstyp = this.getSelectedBedingungstyp();
			this.disableAllTypeControls(true);
			this.layoutControlGroupWerte.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
			this.layoutControlGroupWerte.Expanded = true;
			switch (selectedBedingungstyp)
			{
			case TallaZo.conditionType.pointHorizonVertDist:
				this.layoutControlItemHorizont1.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
				this.layoutControlItem4.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
				this.layoutControlItemPunkt1.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
				this.layoutControlItem3.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
				this.layoutControlItemOperator.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
				this.layoutControlItemWertBedingung.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
				if (this.isNew)
				{
					this.comboBoxEditHorizont1.Enabled = true;
					this.simpleButtonPickHorizon.Enabled = true;
					this.comboBoxEditHorizont1.ResetText();
					this.comboBoxEditPunkt1.Enabled = true;
					this.simpleButtonPickPoint1.Enabled = true;
					this.comboBoxEditPunkt1.ResetText();
					this.comboBoxEditOperator.Enabled = true;
					this.comboBoxEditOperator.ResetText();
					this.textEditWertBedingung.Enabled = true;
					this.textEditWertBedingung.ResetText();
					return;
				}
				if (this.isEdit)
				{
					this.comboBoxEditHorizont1.Enabled = true;
					this.simpleButtonPickHorizon.Enabled = true;
					this.comboBoxEditPunkt1.Enabled = true;
					this.simpleButtonPickPoint1.Enabled = true;
					this.comboBoxEditOperator.Enabled = true;
					this.textEditWertBedingung.Enabled = true;
				}
				else
				{
					this.comboBoxEditHorizont1.Enabled = false;
					this.simpleButtonPickHorizon.Enabled = false;
					this.comboBoxEditPunkt1.Enabled = false;
					this.simpleButtonPickPoint1.Enabled = false;
					this.comboBoxEditOperator.Enabled = false;
					this.textEditWertBedingung.Enabled = false;
				}
				if (this.currentCondition != null)
				{
					// The stored horizon number is shown as plain text, e.g. _HorizonKZ 3 shows
					// "3". Save later parses at most the first two characters of this text back
					// into a number.
					this.comboBoxEditHorizont1.Text = this.currentCondition._HorizonKZ.ToString();
					this.comboBoxEditPunkt1.Text = this.currentCondition._Point1;
					this.comboBoxEditOperator.SelectedItem = this.getTextFromOperationType(this.currentCondition._CondOperator);
					this.textEditWertBedingung.Text = this.currentCondition._Value1.ToString();
					return;
				}
				break;
			case TallaZo.conditionType.pointPointVertDist:
			case TallaZo.conditionType.pointPointHorDist:
				// Moves the operator row below point 2 so that both point rows stand together. The
				// move is not undone when another type is chosen later.
				this.rearrangeControls();
				this.layoutControlItemPunkt1.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
				this.layoutControlItem3.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
				this.layoutControlItemPunkt2.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
				this.layoutControlItem2.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
				this.layoutControlItemOperator.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
				this.layoutControlItemWertBedingung.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
				if (this.isNew)
				{
					this.comboBoxEditPunkt1.Enabled = true;
					this.simpleButtonPickPoint1.Enabled = true;
					this.comboBoxEditPunkt1.ResetText();
					this.comboBoxEditPunkt2.Enabled = true;
					this.simpleButtonPickPoint2.Enabled = true;
					this.comboBoxEditPunkt2.ResetText();
					this.comboBoxEditOperator.Enabled = true;
					this.comboBoxEditOperator.ResetText();
					this.textEditWertBedingung.Enabled = true;
					this.textEditWertBedingung.ResetText();
					return;
				}
				if (!this.isEdit)
				{
					this.comboBoxEditPunkt1.Enabled = false;
					this.simpleButtonPickPoint1.Enabled = false;
					this.comboBoxEditPunkt2.Enabled = false;
					this.simpleButtonPickPoint2.Enabled = false;
					this.comboBoxEditOperator.Enabled = false;
					this.textEditWertBedingung.Enabled = false;
				}
				else
				{
					this.comboBoxEditPunkt1.Enabled = true;
					this.simpleButtonPickPoint1.Enabled = true;
					this.comboBoxEditPunkt2.Enabled = true;
					this.simpleButtonPickPoint2.Enabled = true;
					this.comboBoxEditOperator.Enabled = true;
					this.textEditWertBedingung.Enabled = true;
				}
				if (this.currentCondition != null)
				{
					this.comboBoxEditPunkt1.Text = this.currentCondition._Point1;
					this.comboBoxEditPunkt2.Text = this.currentCondition._Point2;
					this.comboBoxEditOperator.SelectedItem = this.getTextFromOperationType(this.currentCondition._CondOperator);
					this.textEditWertBedingung.Text = this.currentCondition._Value1.ToString();
					return;
				}
				break;
			case TallaZo.conditionType.pointPointSlope:
				this.rearrangeControls();
				this.layoutControlItemPunkt1.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
				this.layoutControlItem3.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
				this.layoutControlItemPunkt2.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
				this.layoutControlItem2.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
				this.layoutControlItemOperator.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
				this.layoutControlItemWertBedingung.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
				if (this.isNew)
				{
					this.comboBoxEditPunkt1.Enabled = true;
					this.simpleButtonPickPoint1.Enabled = true;
					this.comboBoxEditPunkt1.ResetText();
					this.comboBoxEditPunkt2.Enabled = true;
					this.simpleButtonPickPoint2.Enabled = true;
					this.comboBoxEditPunkt2.ResetText();
					this.comboBoxEditOperator.Enabled = true;
					this.comboBoxEditOperator.ResetText();
					this.textEditWertBedingung.Enabled = true;
					this.textEditWertBedingung.ResetText();
					return;
				}
				if (this.isEdit)
				{
					this.comboBoxEditPunkt1.Enabled = true;
					this.simpleButtonPickPoint1.Enabled = true;
					this.comboBoxEditPunkt2.Enabled = true;
					this.simpleButtonPickPoint2.Enabled = true;
					this.comboBoxEditOperator.Enabled = true;
					this.textEditWertBedingung.Enabled = true;
				}
				else
				{
					this.comboBoxEditPunkt1.Enabled = false;
					this.simpleButtonPickPoint1.Enabled = false;
					this.comboBoxEditPunkt2.Enabled = false;
					this.simpleButtonPickPoint2.Enabled = false;
					this.comboBoxEditOperator.Enabled = false;
					this.textEditWertBedingung.Enabled = false;
				}
				if (this.currentCondition != null)
				{
					this.comboBoxEditPunkt1.Text = this.currentCondition._Point1;
					this.comboBoxEditPunkt2.Text = this.currentCondition._Point2;
					this.comboBoxEditOperator.SelectedItem = this.getTextFromOperationType(this.currentCondition._CondOperator);
					// For the slope type, the value field shows _SlopeVal rather than _Value1;
					// Save writes it back to the same member.
					this.textEditWertBedingung.Text = this.currentCondition._SlopeVal.ToString();
					return;
				}
				break;
			// variableValue shows variable 1, operator and value, and no point or horizon items.
			case TallaZo.conditionType.variableValue:
				this.layoutControlItemVariable1.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
				this.layoutControlItemWertBedingung.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
				this.layoutControlItemOperator.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
				if (this.isNew)
				{
					this.comboBoxEditVariable1.Enabled = true;
					this.comboBoxEditVariable1.ResetText();
					this.comboBoxEditOperator.Enabled = true;
					this.comboBoxEditOperator.ResetText();
					this.textEditWertBedingung.Enabled = true;
					this.textEditWertBedingung.ResetText();
					return;
				}
				if (this.isEdit)
				{
					this.comboBoxEditVariable1.Enabled = true;
					this.textEditWertBedingung.Enabled = true;
					this.comboBoxEditOperator.Enabled = true;
				}
				else
				{
					this.comboBoxEditVariable1.Enabled = false;
					this.textEditWertBedingung.Enabled = false;
					this.comboBoxEditOperator.Enabled = false;
				}
				if (this.currentCondition != null)
				{
					this.comboBoxEditVariable1.Text = this.currentCondition._Variable1.ToString();
					this.textEditWertBedingung.Text = this.currentCondition._Value1.ToString();
					this.comboBoxEditOperator.SelectedItem = this.getTextFromOperationType(this.currentCondition._CondOperator);
					return;
				}
				break;
			// variableVariable compares two variables and has no value field, so
			// textEditWertBedingung stays hidden.
			case TallaZo.conditionType.variableVariable:
				this.layoutControlItemVariable1.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
				this.layoutControlItemVariable2.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
				this.layoutControlItemOperator.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
				if (this.isNew)
				{
					this.comboBoxEditVariable1.Enabled = true;
					this.comboBoxEditVariable1.ResetText();
					this.comboBoxEditOperator.Enabled = true;
					this.comboBoxEditOperator.ResetText();
					this.comboBoxEditVariable2.Enabled = true;
					this.comboBoxEditVariable2.ResetText();
					return;
				}
				if (this.isEdit)
				{
					this.comboBoxEditVariable1.Enabled = true;
					this.comboBoxEditVariable2.Enabled = true;
					this.comboBoxEditOperator.Enabled = true;
				}
				else
				{
					this.comboBoxEditVariable1.Enabled = false;
					this.comboBoxEditVariable2.Enabled = false;
					this.comboBoxEditOperator.Enabled = false;
				}
				if (this.currentCondition != null)
				{
					this.comboBoxEditVariable1.Text = this.currentCondition._Variable1.ToString();
					this.comboBoxEditVariable2.Text = this.currentCondition._Variable2.ToString();
					this.comboBoxEditOperator.SelectedItem = this.getTextFromOperationType(this.currentCondition._CondOperator);
					return;
				}
				break;
			// Any other type leaves the values group visible but with every item hidden after the
			// reset above.
			default:
				return;
			}
		}

		/// <summary>
		/// Indicator 0 is editing mode: only Save and Discard are enabled. Indicator 1 is view
		/// mode: New is on, Save and Discard are off, and Edit depends on the current selection.
		/// Any other value changes nothing, and the Delete button is never touched here.
		/// </summary>
		private void enableBarButtons(int indicator)
		{
			if (indicator == 0)
			{
				this.barButtonItemNewBedingung.Enabled = false;
				this.barButtonItemEditBedingung.Enabled = false;
				this.barButtonItemSaveBedingung.Enabled = true;
				this.barButtonItemDiscradBedingung.Enabled = true;
				return;
			}
			if (indicator != 1)
			{
				return;
			}
			this.barButtonItemNewBedingung.Enabled = true;
			// Edit is offered only when a condition is selected and the list is non-empty.
			if (this.currentCondition != null && TallaZo.dynamicCrossProfile._Instance._ListOfConditions.Count > 0)
			{
				this.barButtonItemEditBedingung.Enabled = true;
			}
			else
			{
				this.barButtonItemEditBedingung.Enabled = false;
			}
			this.barButtonItemSaveBedingung.Enabled = false;
			this.barButtonItemDiscradBedingung.Enabled = false;
		}

		/// <summary>
		/// Loads the focused row into currentCondition and shows its name and type. Setting
		/// SelectedItem can fire SelectedIndexChanged, and enableControlsByType is called
		/// explicitly as well. Discard calls this with null arguments, which works because e is not
		/// read.
		/// </summary>
		private void gridViewBedingungen_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
		{
			this.currentCondition = (this.gridViewBedingungen.GetFocusedRow() as TallaZo.GARVOTOR_profileCondition);
			if (this.currentCondition != null)
			{
				this.textEditBezeichnung.Text = this.currentCondition._Name;
				this.comboBoxEditTyp.SelectedItem = this.getTextFromConditionType(this.currentCondition._Type);
				this.enableControlsByType();
			}
		}

		private void gridViewBedingungen_KeyDown(object sender, KeyEventArgs e)
		{
			// Only acts when the grid reports a focused row handle other than -1. It removes
			// currentCondition, which is the focused row while the focus handler is attached.
			if (e.KeyCode == Keys.Delete && (sender as DevExpress.XtraGrid.Views.Grid.GridView).FocusedRowHandle != -1)
			{
				TallaZo.dynamicCrossProfile._Instance._ListOfConditions.Remove(this.currentCondition);
				this.gridControlBedingungen.RefreshDataSource();
				// Once the list is empty, the name and type are cleared. enableControlsByType then
				// returns at its empty-type check.
				if (TallaZo.dynamicCrossProfile._Instance._ListOfConditions.Count == 0)
				{
					this.textEditBezeichnung.ResetText();
					this.comboBoxEditTyp.ResetText();
					this.enableControlsByType();
				}
			}
		}

		/// <summary>
		/// Inside one BeginUpdate/EndUpdate pair, places the operator item directly below point 2.
		/// With the designer layout (point 1 at y 26, operator at 56, point 2 at 82) the order
		/// becomes point 1, point 2, operator.
		/// </summary>
		public void rearrangeControls()
		{
			this.layoutControlGroupWerte.BeginUpdate();
			this.layoutControlItemOperator.Move(this.layoutControlItemPunkt2, DevExpress.XtraLayout.Utils.InsertType.Bottom);
			this.layoutControlGroupWerte.EndUpdate();
		}

		/// <summary>
		/// Does nothing unless validation passes. Type and name are always written; the remaining
		/// members are written per type, so members belonging to other types keep their earlier
		/// values.
		/// </summary>
		private void barButtonItemSaveBedingung_ItemClick(object sender, ItemClickEventArgs e)
		{
			if (!this.checkForValidInput())
			{
				return;
			}
			TallaZo.conditionType selectedBedingungstyp = this.getSelectedBedingungstyp();
			this.currentCondition._Type = selectedBedingungstyp;
			this.currentCondition._Name = this.textEditBezeichnung.Text.Trim();
			switch (selectedBedingungstyp)
			{
			case TallaZo.conditionType.pointHorizonVertDist:
				// At most the first two characters of the horizon text are parsed as its number;
				// a non-numeric entry throws, including the empty item added at the top of the
				// list.
				this.currentCondition._HorizonKZ = int.Parse(this.comboBoxEditHorizont1.Text.Substring(0, Math.Min(2, this.comboBoxEditHorizont1.Text.Length)));
				this.currentCondition._Point1 = this.comboBoxEditPunkt1.Text;
				this.currentCondition._CondOperator = this.getSelectedOperationtyp();
				// Dots are turned into commas before the current-culture double.Parse. For
				// example, "1.25" becomes "1,25", which a culture with a comma decimal separator
				// reads as 1.25.
				this.currentCondition._Value1 = double.Parse(this.textEditWertBedingung.Text.Trim().Replace(".", ","));
				break;
			case TallaZo.conditionType.pointPointVertDist:
			case TallaZo.conditionType.pointPointHorDist:
				this.currentCondition._Point1 = this.comboBoxEditPunkt1.Text;
				this.currentCondition._Point2 = this.comboBoxEditPunkt2.Text;
				this.currentCondition._CondOperator = this.getSelectedOperationtyp();
				this.currentCondition._Value1 = double.Parse(this.textEditWertBedingung.Text.Trim().Replace(".", ","));
				break;
			case TallaZo.conditionType.pointPointSlope:
				this.currentCondition._SlopeVal = double.Parse(this.textEditWertBedingung.Text.Trim().Replace(".", ","));
				this.currentCondition._Point1 = this.comboBoxEditPunkt1.Text;
				this.currentCondition._Point2 = this.comboBoxEditPunkt2.Text;
				this.currentCondition._CondOperator = this.getSelectedOperationtyp();
				break;
			default:
				switch (selectedBedingungstyp)
				{
				case TallaZo.conditionType.variableValue:
					this.currentCondition._Variable1 = this.comboBoxEditVariable1.Text;
					this.currentCondition._CondOperator = this.getSelectedOperationtyp();
					this.currentCondition._Value1 = double.Parse(this.textEditWertBedingung.Text.Trim().Replace(".", ","));
					break;
				case TallaZo.conditionType.variableVariable:
					this.currentCondition._Variable1 = this.comboBoxEditVariable1.Text;
					this.currentCondition._Variable2 = this.comboBoxEditVariable2.Text;
					this.currentCondition._CondOperator = this.getSelectedOperationtyp();
					break;
				}
				break;
			}
			// Only new conditions are appended. An edited condition is the object taken from the
			// grid row, so the assignments above already changed the listed object.
			if (this.isNew)
			{
				TallaZo.dynamicCrossProfile._Instance.addCondition(this.currentCondition);
			}
			this.textEditBezeichnung.Enabled = false;
			this.comboBoxEditTyp.Enabled = false;
			// The editors are disabled but keep their values, so the saved condition stays on
			// screen.
			this.disableAllTypeControls(false);
			this.gridControlBedingungen.RefreshDataSource();
			// Re-attaches the handler that New or Edit detached, so that grid focus drives the
			// form again.
			this.gridViewBedingungen.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.gridViewBedingungen_FocusedRowChanged);
			// The flags are cleared before the refresh below, so enableControlsByType runs in view
			// mode: editors disabled and filled from currentCondition.
			this.isNew = false;
			this.isEdit = false;
			if (TallaZo.dynamicCrossProfile._Instance._ListOfConditions.Count == 1)
			{
				this.enableControlsByType();
			}
			// Runs last, so the Edit button state reflects the saved currentCondition.
			this.enableBarButtons(1);
		}

		private void barButtonItemEditBedingung_ItemClick(object sender, ItemClickEventArgs e)
		{
			// Without a selected condition there is nothing to edit, and the mode stays unchanged.
			if (this.currentCondition == null)
			{
				return;
			}
			this.gridViewBedingungen.FocusedRowChanged -= new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.gridViewBedingungen_FocusedRowChanged);
			this.isNew = false;
			this.isEdit = true;
			this.enableBarButtons(0);
			this.textEditBezeichnung.Enabled = true;
			this.comboBoxEditTyp.Enabled = true;
			// With isEdit set, this enables the type's editors and reloads them from
			// currentCondition, so edits always start from the stored values.
			this.enableControlsByType();
		}

		private void barButtonItemDiscradBedingung_ItemClick(object sender, ItemClickEventArgs e)
		{
			// Re-attaches the focus handler that New or Edit detached before the Discard button
			// became available.
			this.gridViewBedingungen.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.gridViewBedingungen_FocusedRowChanged);
			this.isNew = false;
			this.isEdit = false;
			this.textEditBezeichnung.Enabled = false;
			this.comboBoxEditTyp.Enabled = false;
			// Replaces currentCondition with the focused grid row, which drops any unsaved new
			// object. When no row is focused, currentCondition becomes null and the name and type
			// are cleared below.
			this.gridViewBedingungen_FocusedRowChanged(sender, null);
			if (this.currentCondition == null)
			{
				this.textEditBezeichnung.ResetText();
				this.comboBoxEditTyp.ResetText();
			}
			this.enableControlsByType();
			this.enableBarButtons(1);
			this.dxErrorProviderBedingungen.ClearErrors();
		}

		/// <summary>
		/// Removes the selected condition from the shared list and refreshes the grid. When the
		/// list becomes empty, the name and type fields are cleared.
		/// </summary>
		private void barButtonItemDeleteCondition_ItemClick(object sender, ItemClickEventArgs e)
		{
			if (this.currentCondition == null)
			{
				return;
			}
			TallaZo.dynamicCrossProfile._Instance._ListOfConditions.Remove(this.currentCondition);
			this.gridControlBedingungen.RefreshDataSource();
			if (TallaZo.dynamicCrossProfile._Instance._ListOfConditions.Count == 0)
			{
				this.textEditBezeichnung.ResetText();
				this.comboBoxEditTyp.ResetText();
				this.enableControlsByType();
			}
		}

		private void simpleButtonPickPoint1_Click(object sender, EventArgs e)
		{
			string text = "";
			// Starts an interactive pick in the graphics view. getPickedPoint returns the picked
			// point's name through text, and that name is written into the combo even when it is
			// empty.
			lorlaZa.graphicInteractiveContext graphicInteractiveContext = quaveNia.Graphic.Components._Instance.GI.CreateInteractiveContext();
			TallaZo.GARVOTOR_ProfilePoint garvotor_ProfilePoint = TallaZo.dynamicCrossProfile._Instance.getPickedPoint(graphicInteractiveContext, graphicInteractiveContext.TGL, out text);
			// Redraws the context's temporary graphics after the pick.
			graphicInteractiveContext.RedrawTemp();
			this.comboBoxEditPunkt1.Text = text;
		}

		private void simpleButtonPickPoint2_Click(object sender, EventArgs e)
		{
			string text = "";
			// Same interactive pick as for point 1, with the result written into the point 2
			// combo.
			lorlaZa.graphicInteractiveContext graphicInteractiveContext = quaveNia.Graphic.Components._Instance.GI.CreateInteractiveContext();
			TallaZo.GARVOTOR_ProfilePoint garvotor_ProfilePoint = TallaZo.dynamicCrossProfile._Instance.getPickedPoint(graphicInteractiveContext, graphicInteractiveContext.TGL, out text);
			graphicInteractiveContext.RedrawTemp();
			this.comboBoxEditPunkt2.Text = text;
		}

		private void simpleButtonPickHorizon_Click(object sender, EventArgs e)
		{
			lorlaZa.graphicInteractiveContext graphicInteractiveContext = quaveNia.Graphic.Components._Instance.GI.CreateInteractiveContext();
			// The picked horizon object is selected in the combo only when a horizon was hit. An
			// empty pick leaves the current selection unchanged.
			TallaZo.GARVOTOR_Horizon garvotor_Horizon = TallaZo.dynamicCrossProfile._Instance.getPickedHorizon(graphicInteractiveContext, graphicInteractiveContext.TGL);
			graphicInteractiveContext.RedrawTemp();
			if (garvotor_Horizon != null)
			{
				this.comboBoxEditHorizont1.SelectedItem = garvotor_Horizon;
			}
		}

		/// <summary>
		/// Disposes the designer container, which owns barManager1 and the error provider, before
		/// the base class disposal.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Builds the designer layout. It wires the focus, Delete-key, type-change and button
		/// handlers. The type and operator combos are set to DisableTextEditor, so their text
		/// always comes from the list items. Most value editors start disabled, the values group
		/// starts hidden until a type is chosen, and the grid is read-only.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
			this.comboBoxEditVariable2 = new DevExpress.XtraEditors.ComboBoxEdit();
			this.barManager1 = new DevExpress.XtraBars.BarManager(this.components);
			this.bar2 = new DevExpress.XtraBars.Bar();
			this.barButtonItemNewBedingung = new DevExpress.XtraBars.BarButtonItem();
			this.barButtonItemEditBedingung = new DevExpress.XtraBars.BarButtonItem();
			this.barButtonItemSaveBedingung = new DevExpress.XtraBars.BarButtonItem();
			this.barButtonItemDiscradBedingung = new DevExpress.XtraBars.BarButtonItem();
			this.barButtonItemDeleteCondition = new DevExpress.XtraBars.BarButtonItem();
			this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
			this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
			this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
			this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
			this.comboBoxEditVariable1 = new DevExpress.XtraEditors.ComboBoxEdit();
			this.simpleButtonPickHorizon = new DevExpress.XtraEditors.SimpleButton();
			this.simpleButtonPickPoint1 = new DevExpress.XtraEditors.SimpleButton();
			this.simpleButtonPickPoint2 = new DevExpress.XtraEditors.SimpleButton();
			this.textEditWertBedingung = new DevExpress.XtraEditors.TextEdit();
			this.gridControlBedingungen = new DevExpress.XtraGrid.GridControl();
			this.gridViewBedingungen = new DevExpress.XtraGrid.Views.Grid.GridView();
			this.comboBoxEditHorizont1 = new DevExpress.XtraEditors.ComboBoxEdit();
			this.comboBoxEditPunkt1 = new DevExpress.XtraEditors.ComboBoxEdit();
			this.comboBoxEditOperator = new DevExpress.XtraEditors.ComboBoxEdit();
			this.comboBoxEditPunkt2 = new DevExpress.XtraEditors.ComboBoxEdit();
			this.comboBoxEditTyp = new DevExpress.XtraEditors.ComboBoxEdit();
			this.textEditBezeichnung = new DevExpress.XtraEditors.TextEdit();
			this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
			this.layoutControlGroupWerte = new DevExpress.XtraLayout.LayoutControlGroup();
			this.layoutControlItemPunkt1 = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItemOperator = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItemPunkt2 = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItemWertBedingung = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItemHorizont1 = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItemVariable1 = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItemVariable2 = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlGroupCurrentCondition = new DevExpress.XtraLayout.LayoutControlGroup();
			this.layoutControlItemBezeichnung = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItemTyp = new DevExpress.XtraLayout.LayoutControlItem();
			this.dxErrorProviderBedingungen = new DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider(this.components);
			((System.ComponentModel.ISupportInitialize)this.layoutControl1).BeginInit();
			this.layoutControl1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)this.comboBoxEditVariable2.Properties).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.barManager1).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.comboBoxEditVariable1.Properties).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.textEditWertBedingung.Properties).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.gridControlBedingungen).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.gridViewBedingungen).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.comboBoxEditHorizont1.Properties).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.comboBoxEditPunkt1.Properties).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.comboBoxEditOperator.Properties).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.comboBoxEditPunkt2.Properties).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.comboBoxEditTyp.Properties).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.textEditBezeichnung.Properties).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.layoutControlGroup1).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.layoutControlGroupWerte).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.layoutControlItemPunkt1).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.layoutControlItemOperator).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.layoutControlItemPunkt2).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.layoutControlItemWertBedingung).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.layoutControlItemHorizont1).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.layoutControlItem2).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.layoutControlItem3).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.layoutControlItem4).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.layoutControlItemVariable1).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.layoutControlItemVariable2).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.layoutControlItem1).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.layoutControlGroupCurrentCondition).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.layoutControlItemBezeichnung).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.layoutControlItemTyp).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.dxErrorProviderBedingungen).BeginInit();
			base.SuspendLayout();
			this.layoutControl1.AllowCustomization = false;
			this.layoutControl1.Controls.Add(this.comboBoxEditVariable2);
			this.layoutControl1.Controls.Add(this.comboBoxEditVariable1);
			this.layoutControl1.Controls.Add(this.simpleButtonPickHorizon);
			this.layoutControl1.Controls.Add(this.simpleButtonPickPoint1);
			this.layoutControl1.Controls.Add(this.simpleButtonPickPoint2);
			this.layoutControl1.Controls.Add(this.textEditWertBedingung);
			this.layoutControl1.Controls.Add(this.gridControlBedingungen);
			this.layoutControl1.Controls.Add(this.comboBoxEditHorizont1);
			this.layoutControl1.Controls.Add(this.comboBoxEditPunkt1);
			this.layoutControl1.Controls.Add(this.comboBoxEditOperator);
			this.layoutControl1.Controls.Add(this.comboBoxEditPunkt2);
			this.layoutControl1.Controls.Add(this.comboBoxEditTyp);
			this.layoutControl1.Controls.Add(this.textEditBezeichnung);
			this.layoutControl1.Dock = DockStyle.Fill;
			this.layoutControl1.Location = new Point(0, 28);
			this.layoutControl1.Margin = new Padding(3, 4, 3, 4);
			this.layoutControl1.Name = "layoutControl1";
			this.layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new Rectangle(610, 371, 250, 350);
			this.layoutControl1.Root = this.layoutControlGroup1;
			this.layoutControl1.Size = new Size(364, 687);
			this.layoutControl1.TabIndex = 0;
			this.layoutControl1.Text = "layoutControl1";
			this.comboBoxEditVariable2.Location = new Point(122, 272);
			this.comboBoxEditVariable2.Margin = new Padding(3, 4, 3, 4);
			this.comboBoxEditVariable2.MenuManager = this.barManager1;
			this.comboBoxEditVariable2.Name = "comboBoxEditVariable2";
			this.comboBoxEditVariable2.Properties.Buttons.AddRange(new EditorButton[]
			{
				new EditorButton(ButtonPredefines.Combo)
			});
			this.comboBoxEditVariable2.Size = new Size(215, 22);
			this.comboBoxEditVariable2.StyleController = this.layoutControl1;
			this.comboBoxEditVariable2.TabIndex = 18;
			this.barManager1.Bars.AddRange(new DevExpress.XtraBars.Bar[]
			{
				this.bar2
			});
			int dockControl = this.barManager1.DockControls.Add(this.barDockControlTop);
			int dockControl2 = this.barManager1.DockControls.Add(this.barDockControlBottom);
			int dockControl3 = this.barManager1.DockControls.Add(this.barDockControlLeft);
			int dockControl4 = this.barManager1.DockControls.Add(this.barDockControlRight);
			this.barManager1.Form = this;
			this.barManager1.Items.AddRange(new BarItem[]
			{
				this.barButtonItemNewBedingung,
				this.barButtonItemEditBedingung,
				this.barButtonItemSaveBedingung,
				this.barButtonItemDiscradBedingung,
				this.barButtonItemDeleteCondition
			});
			this.barManager1.MainMenu = this.bar2;
			this.barManager1.MaxItemId = 9;
			this.bar2.BarName = "Tools";
			this.bar2.DockCol = 0;
			this.bar2.DockRow = 0;
			this.bar2.DockStyle = BarDockStyle.Top;
			this.bar2.LinksPersistInfo.AddRange(new LinkPersistInfo[]
			{
				new LinkPersistInfo(this.barButtonItemNewBedingung),
				new LinkPersistInfo(this.barButtonItemEditBedingung),
				new LinkPersistInfo(this.barButtonItemSaveBedingung, true),
				new LinkPersistInfo(this.barButtonItemDiscradBedingung),
				new LinkPersistInfo(this.barButtonItemDeleteCondition, true)
			});
			this.bar2.OptionsBar.MultiLine = true;
			this.bar2.OptionsBar.UseWholeRow = true;
			this.bar2.Text = "Tools";
			this.barButtonItemNewBedingung.Hint = "Neue Bedingung einlesen";
			this.barButtonItemNewBedingung.Id = 0;
			this.barButtonItemNewBedingung.Name = "barButtonItemNewBedingung";
			this.barButtonItemNewBedingung.ItemClick += new ItemClickEventHandler(this.barButtonItemNewBedingung_ItemClick);
			this.barButtonItemEditBedingung.Hint = "Ausgewählte Bedingung editieren";
			this.barButtonItemEditBedingung.Id = 5;
			this.barButtonItemEditBedingung.Name = "barButtonItemEditBedingung";
			this.barButtonItemEditBedingung.ItemClick += new ItemClickEventHandler(this.barButtonItemEditBedingung_ItemClick);
			this.barButtonItemSaveBedingung.Hint = "Änderungen bzw. neue Bedingung speichern";
			this.barButtonItemSaveBedingung.Id = 6;
			this.barButtonItemSaveBedingung.Name = "barButtonItemSaveBedingung";
			this.barButtonItemSaveBedingung.ItemClick += new ItemClickEventHandler(this.barButtonItemSaveBedingung_ItemClick);
			this.barButtonItemDiscradBedingung.Hint = "Änderungen bzw. neue Bedingung verwerfen";
			this.barButtonItemDiscradBedingung.Id = 7;
			this.barButtonItemDiscradBedingung.Name = "barButtonItemDiscradBedingung";
			this.barButtonItemDiscradBedingung.ItemClick += new ItemClickEventHandler(this.barButtonItemDiscradBedingung_ItemClick);
			this.barButtonItemDeleteCondition.Hint = "Ausgewählte Bedingung löschen";
			this.barButtonItemDeleteCondition.Id = 8;
			this.barButtonItemDeleteCondition.Name = "barButtonItemDeleteCondition";
			this.barButtonItemDeleteCondition.ItemClick += new ItemClickEventHandler(this.barButtonItemDeleteCondition_ItemClick);
			this.barDockControlTop.CausesValidation = false;
			this.barDockControlTop.Dock = DockStyle.Top;
			this.barDockControlTop.Location = new Point(0, 0);
			this.barDockControlTop.Manager = this.barManager1;
			this.barDockControlTop.Margin = new Padding(3, 4, 3, 4);
			this.barDockControlTop.Size = new Size(364, 28);
			this.barDockControlBottom.CausesValidation = false;
			this.barDockControlBottom.Dock = DockStyle.Bottom;
			this.barDockControlBottom.Location = new Point(0, 715);
			this.barDockControlBottom.Manager = this.barManager1;
			this.barDockControlBottom.Margin = new Padding(3, 4, 3, 4);
			this.barDockControlBottom.Size = new Size(364, 0);
			this.barDockControlLeft.CausesValidation = false;
			this.barDockControlLeft.Dock = DockStyle.Left;
			this.barDockControlLeft.Location = new Point(0, 28);
			this.barDockControlLeft.Manager = this.barManager1;
			this.barDockControlLeft.Margin = new Padding(3, 4, 3, 4);
			this.barDockControlLeft.Size = new Size(0, 687);
			this.barDockControlRight.CausesValidation = false;
			this.barDockControlRight.Dock = DockStyle.Right;
			this.barDockControlRight.Location = new Point(364, 28);
			this.barDockControlRight.Manager = this.barManager1;
			this.barDockControlRight.Margin = new Padding(3, 4, 3, 4);
			this.barDockControlRight.Size = new Size(0, 687);
			this.comboBoxEditVariable1.Location = new Point(122, 160);
			this.comboBoxEditVariable1.Margin = new Padding(3, 4, 3, 4);
			this.comboBoxEditVariable1.MenuManager = this.barManager1;
			this.comboBoxEditVariable1.Name = "comboBoxEditVariable1";
			this.comboBoxEditVariable1.Properties.Buttons.AddRange(new EditorButton[]
			{
				new EditorButton(ButtonPredefines.Combo)
			});
			this.comboBoxEditVariable1.Size = new Size(215, 22);
			this.comboBoxEditVariable1.StyleController = this.layoutControl1;
			this.comboBoxEditVariable1.TabIndex = 17;
			this.simpleButtonPickHorizon.Enabled = false;
			this.simpleButtonPickHorizon.Location = new Point(312, 298);
			this.simpleButtonPickHorizon.Margin = new Padding(3, 4, 3, 4);
			this.simpleButtonPickHorizon.Name = "simpleButtonPickHorizon";
			this.simpleButtonPickHorizon.Size = new Size(25, 26);
			this.simpleButtonPickHorizon.StyleController = this.layoutControl1;
			this.simpleButtonPickHorizon.TabIndex = 16;
			this.simpleButtonPickHorizon.Visible = false;
			this.simpleButtonPickHorizon.Click += new EventHandler(this.simpleButtonPickHorizon_Click);
			this.simpleButtonPickPoint1.Enabled = false;
			this.simpleButtonPickPoint1.Location = new Point(312, 186);
			this.simpleButtonPickPoint1.Margin = new Padding(3, 4, 3, 4);
			this.simpleButtonPickPoint1.Name = "simpleButtonPickPoint1";
			this.simpleButtonPickPoint1.Size = new Size(25, 26);
			this.simpleButtonPickPoint1.StyleController = this.layoutControl1;
			this.simpleButtonPickPoint1.TabIndex = 15;
			this.simpleButtonPickPoint1.Click += new EventHandler(this.simpleButtonPickPoint1_Click);
			this.simpleButtonPickPoint2.Enabled = false;
			this.simpleButtonPickPoint2.Location = new Point(312, 242);
			this.simpleButtonPickPoint2.Margin = new Padding(3, 4, 3, 4);
			this.simpleButtonPickPoint2.Name = "simpleButtonPickPoint2";
			this.simpleButtonPickPoint2.Size = new Size(25, 26);
			this.simpleButtonPickPoint2.StyleController = this.layoutControl1;
			this.simpleButtonPickPoint2.TabIndex = 14;
			this.simpleButtonPickPoint2.Click += new EventHandler(this.simpleButtonPickPoint2_Click);
			this.textEditWertBedingung.Enabled = false;
			this.textEditWertBedingung.Location = new Point(122, 328);
			this.textEditWertBedingung.Margin = new Padding(3, 4, 3, 4);
			this.textEditWertBedingung.MenuManager = this.barManager1;
			this.textEditWertBedingung.Name = "textEditWertBedingung";
			this.textEditWertBedingung.Properties.DisplayFormat.FormatString = "#,###.00";
			this.textEditWertBedingung.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
			this.textEditWertBedingung.Size = new Size(215, 22);
			this.textEditWertBedingung.StyleController = this.layoutControl1;
			this.textEditWertBedingung.TabIndex = 13;
			this.gridControlBedingungen.EmbeddedNavigator.Margin = new Padding(3, 5, 3, 5);
			this.gridControlBedingungen.Location = new Point(14, 368);
			this.gridControlBedingungen.MainView = this.gridViewBedingungen;
			this.gridControlBedingungen.Margin = new Padding(3, 4, 3, 4);
			this.gridControlBedingungen.MenuManager = this.barManager1;
			this.gridControlBedingungen.Name = "gridControlBedingungen";
			this.gridControlBedingungen.Size = new Size(336, 305);
			this.gridControlBedingungen.TabIndex = 12;
			this.gridControlBedingungen.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[]
			{
				this.gridViewBedingungen
			});
			this.gridViewBedingungen.DetailHeight = 431;
			this.gridViewBedingungen.GridControl = this.gridControlBedingungen;
			this.gridViewBedingungen.Name = "gridViewBedingungen";
			this.gridViewBedingungen.OptionsBehavior.ReadOnly = true;
			this.gridViewBedingungen.OptionsView.ShowGroupPanel = false;
			this.gridViewBedingungen.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.gridViewBedingungen_FocusedRowChanged);
			this.gridViewBedingungen.KeyDown += new KeyEventHandler(this.gridViewBedingungen_KeyDown);
			this.comboBoxEditHorizont1.Enabled = false;
			this.comboBoxEditHorizont1.Location = new Point(122, 298);
			this.comboBoxEditHorizont1.Margin = new Padding(3, 4, 3, 4);
			this.comboBoxEditHorizont1.Name = "comboBoxEditHorizont1";
			this.comboBoxEditHorizont1.Properties.AutoHeight = false;
			this.comboBoxEditHorizont1.Properties.Buttons.AddRange(new EditorButton[]
			{
				new EditorButton(ButtonPredefines.Combo)
			});
			this.comboBoxEditHorizont1.Size = new Size(186, 26);
			this.comboBoxEditHorizont1.StyleController = this.layoutControl1;
			this.comboBoxEditHorizont1.TabIndex = 11;
			this.comboBoxEditPunkt1.Enabled = false;
			this.comboBoxEditPunkt1.Location = new Point(122, 186);
			this.comboBoxEditPunkt1.Margin = new Padding(3, 4, 3, 4);
			this.comboBoxEditPunkt1.Name = "comboBoxEditPunkt1";
			this.comboBoxEditPunkt1.Properties.AutoHeight = false;
			this.comboBoxEditPunkt1.Properties.Buttons.AddRange(new EditorButton[]
			{
				new EditorButton(ButtonPredefines.Combo)
			});
			this.comboBoxEditPunkt1.Size = new Size(186, 26);
			this.comboBoxEditPunkt1.StyleController = this.layoutControl1;
			this.comboBoxEditPunkt1.TabIndex = 10;
			this.comboBoxEditOperator.Enabled = false;
			this.comboBoxEditOperator.Location = new Point(122, 216);
			this.comboBoxEditOperator.Margin = new Padding(3, 4, 3, 4);
			this.comboBoxEditOperator.Name = "comboBoxEditOperator";
			this.comboBoxEditOperator.Properties.Buttons.AddRange(new EditorButton[]
			{
				new EditorButton(ButtonPredefines.Combo)
			});
			this.comboBoxEditOperator.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
			this.comboBoxEditOperator.Size = new Size(215, 22);
			this.comboBoxEditOperator.StyleController = this.layoutControl1;
			this.comboBoxEditOperator.TabIndex = 9;
			this.comboBoxEditPunkt2.Enabled = false;
			this.comboBoxEditPunkt2.Location = new Point(122, 242);
			this.comboBoxEditPunkt2.Margin = new Padding(3, 4, 3, 4);
			this.comboBoxEditPunkt2.Name = "comboBoxEditPunkt2";
			this.comboBoxEditPunkt2.Properties.AutoHeight = false;
			this.comboBoxEditPunkt2.Properties.Buttons.AddRange(new EditorButton[]
			{
				new EditorButton(ButtonPredefines.Combo)
			});
			this.comboBoxEditPunkt2.Size = new Size(186, 26);
			this.comboBoxEditPunkt2.StyleController = this.layoutControl1;
			this.comboBoxEditPunkt2.TabIndex = 7;
			this.comboBoxEditTyp.Enabled = false;
			this.comboBoxEditTyp.Location = new Point(122, 80);
			this.comboBoxEditTyp.Margin = new Padding(3, 4, 3, 4);
			this.comboBoxEditTyp.Name = "comboBoxEditTyp";
			this.comboBoxEditTyp.Properties.Buttons.AddRange(new EditorButton[]
			{
				new EditorButton(ButtonPredefines.Combo)
			});
			this.comboBoxEditTyp.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
			this.comboBoxEditTyp.Size = new Size(215, 22);
			this.comboBoxEditTyp.StyleController = this.layoutControl1;
			this.comboBoxEditTyp.TabIndex = 5;
			this.comboBoxEditTyp.SelectedIndexChanged += new EventHandler(this.comboBoxEditTyp_SelectedIndexChanged);
			this.textEditBezeichnung.Enabled = false;
			this.textEditBezeichnung.Location = new Point(122, 54);
			this.textEditBezeichnung.Margin = new Padding(3, 4, 3, 4);
			this.textEditBezeichnung.Name = "textEditBezeichnung";
			this.textEditBezeichnung.Size = new Size(215, 22);
			this.textEditBezeichnung.StyleController = this.layoutControl1;
			this.textEditBezeichnung.TabIndex = 4;
			this.layoutControlGroup1.CustomizationFormText = "Root";
			this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
			this.layoutControlGroup1.GroupBordersVisible = false;
			this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[]
			{
				this.layoutControlGroupWerte,
				this.layoutControlItem1,
				this.layoutControlGroupCurrentCondition
			});
			this.layoutControlGroup1.Name = "Root";
			this.layoutControlGroup1.Size = new Size(364, 687);
			this.layoutControlGroup1.TextVisible = false;
			this.layoutControlGroupWerte.CustomizationFormText = "Werte der Bedingung";
			this.layoutControlGroupWerte.ExpandButtonVisible = true;
			this.layoutControlGroupWerte.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[]
			{
				this.layoutControlItemPunkt1,
				this.layoutControlItemOperator,
				this.layoutControlItemPunkt2,
				this.layoutControlItemWertBedingung,
				this.layoutControlItemHorizont1,
				this.layoutControlItem2,
				this.layoutControlItem3,
				this.layoutControlItem4,
				this.layoutControlItemVariable1,
				this.layoutControlItemVariable2
			});
			this.layoutControlGroupWerte.Location = new Point(0, 106);
			this.layoutControlGroupWerte.Name = "layoutControlGroupWerte";
			this.layoutControlGroupWerte.Size = new Size(340, 248);
			this.layoutControlGroupWerte.Text = "Werte";
			this.layoutControlGroupWerte.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
			this.layoutControlItemPunkt1.Control = this.comboBoxEditPunkt1;
			this.layoutControlItemPunkt1.CustomizationFormText = "Punkt 1";
			this.layoutControlItemPunkt1.Location = new Point(0, 26);
			this.layoutControlItemPunkt1.Name = "layoutControlItemPunkt1";
			this.layoutControlItemPunkt1.Size = new Size(285, 30);
			this.layoutControlItemPunkt1.Text = "Punkt 1";
			this.layoutControlItemPunkt1.TextSize = new Size(92, 16);
			this.layoutControlItemOperator.Control = this.comboBoxEditOperator;
			this.layoutControlItemOperator.CustomizationFormText = "layoutControlItem4";
			this.layoutControlItemOperator.Location = new Point(0, 56);
			this.layoutControlItemOperator.Name = "layoutControlItemOperator";
			this.layoutControlItemOperator.Size = new Size(314, 26);
			this.layoutControlItemOperator.Text = "Operator";
			this.layoutControlItemOperator.TextSize = new Size(92, 16);
			this.layoutControlItemPunkt2.Control = this.comboBoxEditPunkt2;
			this.layoutControlItemPunkt2.CustomizationFormText = "layoutControlItem2";
			this.layoutControlItemPunkt2.Location = new Point(0, 82);
			this.layoutControlItemPunkt2.Name = "layoutControlItemPunkt2";
			this.layoutControlItemPunkt2.Size = new Size(285, 30);
			this.layoutControlItemPunkt2.Text = "Punkt 2";
			this.layoutControlItemPunkt2.TextSize = new Size(92, 16);
			this.layoutControlItemWertBedingung.Control = this.textEditWertBedingung;
			this.layoutControlItemWertBedingung.CustomizationFormText = "Wert";
			this.layoutControlItemWertBedingung.Location = new Point(0, 168);
			this.layoutControlItemWertBedingung.Name = "layoutControlItemWertBedingung";
			this.layoutControlItemWertBedingung.Size = new Size(314, 26);
			this.layoutControlItemWertBedingung.Text = "Wert";
			this.layoutControlItemWertBedingung.TextSize = new Size(92, 16);
			this.layoutControlItemHorizont1.Control = this.comboBoxEditHorizont1;
			this.layoutControlItemHorizont1.CustomizationFormText = "Horizont 1";
			this.layoutControlItemHorizont1.Location = new Point(0, 138);
			this.layoutControlItemHorizont1.Name = "layoutControlItemHorizont1";
			this.layoutControlItemHorizont1.Size = new Size(285, 30);
			this.layoutControlItemHorizont1.Text = "Horizont";
			this.layoutControlItemHorizont1.TextSize = new Size(92, 16);
			this.layoutControlItemHorizont1.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
			this.layoutControlItem2.Control = this.simpleButtonPickPoint2;
			this.layoutControlItem2.CustomizationFormText = "layoutControlItem2";
			this.layoutControlItem2.Location = new Point(285, 82);
			this.layoutControlItem2.MaxSize = new Size(29, 30);
			this.layoutControlItem2.MinSize = new Size(29, 30);
			this.layoutControlItem2.Name = "layoutControlItem2";
			this.layoutControlItem2.Size = new Size(29, 30);
			this.layoutControlItem2.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.layoutControlItem2.TextSize = new Size(0, 0);
			this.layoutControlItem2.TextVisible = false;
			this.layoutControlItem3.Control = this.simpleButtonPickPoint1;
			this.layoutControlItem3.CustomizationFormText = "layoutControlItem3";
			this.layoutControlItem3.Location = new Point(285, 26);
			this.layoutControlItem3.MaxSize = new Size(29, 30);
			this.layoutControlItem3.MinSize = new Size(29, 30);
			this.layoutControlItem3.Name = "layoutControlItem3";
			this.layoutControlItem3.Size = new Size(29, 30);
			this.layoutControlItem3.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.layoutControlItem3.TextSize = new Size(0, 0);
			this.layoutControlItem3.TextVisible = false;
			this.layoutControlItem4.Control = this.simpleButtonPickHorizon;
			this.layoutControlItem4.CustomizationFormText = "layoutControlItem4";
			this.layoutControlItem4.Location = new Point(285, 138);
			this.layoutControlItem4.MaxSize = new Size(29, 30);
			this.layoutControlItem4.MinSize = new Size(29, 30);
			this.layoutControlItem4.Name = "layoutControlItem4";
			this.layoutControlItem4.Size = new Size(29, 30);
			this.layoutControlItem4.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.layoutControlItem4.TextSize = new Size(0, 0);
			this.layoutControlItem4.TextVisible = false;
			this.layoutControlItemVariable1.Control = this.comboBoxEditVariable1;
			this.layoutControlItemVariable1.CustomizationFormText = "Variable";
			this.layoutControlItemVariable1.Location = new Point(0, 0);
			this.layoutControlItemVariable1.Name = "layoutControlItemVariable1";
			this.layoutControlItemVariable1.Size = new Size(314, 26);
			this.layoutControlItemVariable1.Text = "Variable";
			this.layoutControlItemVariable1.TextSize = new Size(92, 16);
			this.layoutControlItemVariable2.Control = this.comboBoxEditVariable2;
			this.layoutControlItemVariable2.CustomizationFormText = "Variable";
			this.layoutControlItemVariable2.Location = new Point(0, 112);
			this.layoutControlItemVariable2.Name = "layoutControlItemVariable2";
			this.layoutControlItemVariable2.Size = new Size(314, 26);
			this.layoutControlItemVariable2.Text = "Variable";
			this.layoutControlItemVariable2.TextSize = new Size(92, 16);
			this.layoutControlItem1.Control = this.gridControlBedingungen;
			this.layoutControlItem1.CustomizationFormText = "layoutControlItem1";
			this.layoutControlItem1.Location = new Point(0, 354);
			this.layoutControlItem1.Name = "layoutControlItem1";
			this.layoutControlItem1.Size = new Size(340, 309);
			this.layoutControlItem1.TextSize = new Size(0, 0);
			this.layoutControlItem1.TextVisible = false;
			this.layoutControlGroupCurrentCondition.CustomizationFormText = "Bedingung";
			this.layoutControlGroupCurrentCondition.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[]
			{
				this.layoutControlItemBezeichnung,
				this.layoutControlItemTyp
			});
			this.layoutControlGroupCurrentCondition.Location = new Point(0, 0);
			this.layoutControlGroupCurrentCondition.Name = "layoutControlGroupCurrentCondition";
			this.layoutControlGroupCurrentCondition.Size = new Size(340, 106);
			this.layoutControlGroupCurrentCondition.Text = "Bedingung";
			this.layoutControlItemBezeichnung.Control = this.textEditBezeichnung;
			this.layoutControlItemBezeichnung.CustomizationFormText = "Bezeichnung";
			this.layoutControlItemBezeichnung.Location = new Point(0, 0);
			this.layoutControlItemBezeichnung.Name = "layoutControlItemBezeichnung";
			this.layoutControlItemBezeichnung.Size = new Size(314, 26);
			this.layoutControlItemBezeichnung.Text = "Bezeichnung";
			this.layoutControlItemBezeichnung.TextSize = new Size(92, 16);
			this.layoutControlItemTyp.Control = this.comboBoxEditTyp;
			this.layoutControlItemTyp.CustomizationFormText = "Typ";
			this.layoutControlItemTyp.Location = new Point(0, 26);
			this.layoutControlItemTyp.Name = "layoutControlItemTyp";
			this.layoutControlItemTyp.Size = new Size(314, 26);
			this.layoutControlItemTyp.Text = "Typ";
			this.layoutControlItemTyp.TextSize = new Size(92, 16);
			this.dxErrorProviderBedingungen.ContainerControl = this;
			base.AutoScaleDimensions = new SizeF(7f, 16f);
			base.AutoScaleMode = AutoScaleMode.Font;
			this.AutoSize = true;
			base.Controls.Add(this.layoutControl1);
			base.Controls.Add(this.barDockControlLeft);
			base.Controls.Add(this.barDockControlRight);
			base.Controls.Add(this.barDockControlBottom);
			base.Controls.Add(this.barDockControlTop);
			base.Margin = new Padding(3, 4, 3, 4);
			base.Name = "uctrlBedingungen";
			base.Size = new Size(364, 715);
			((System.ComponentModel.ISupportInitialize)this.layoutControl1).EndInit();
			this.layoutControl1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)this.comboBoxEditVariable2.Properties).EndInit();
			((System.ComponentModel.ISupportInitialize)this.barManager1).EndInit();
			((System.ComponentModel.ISupportInitialize)this.comboBoxEditVariable1.Properties).EndInit();
			((System.ComponentModel.ISupportInitialize)this.textEditWertBedingung.Properties).EndInit();
			((System.ComponentModel.ISupportInitialize)this.gridControlBedingungen).EndInit();
			((System.ComponentModel.ISupportInitialize)this.gridViewBedingungen).EndInit();
			((System.ComponentModel.ISupportInitialize)this.comboBoxEditHorizont1.Properties).EndInit();
			((System.ComponentModel.ISupportInitialize)this.comboBoxEditPunkt1.Properties).EndInit();
			((System.ComponentModel.ISupportInitialize)this.comboBoxEditOperator.Properties).EndInit();
			((System.ComponentModel.ISupportInitialize)this.comboBoxEditPunkt2.Properties).EndInit();
			((System.ComponentModel.ISupportInitialize)this.comboBoxEditTyp.Properties).EndInit();
			((System.ComponentModel.ISupportInitialize)this.textEditBezeichnung.Properties).EndInit();
			((System.ComponentModel.ISupportInitialize)this.layoutControlGroup1).EndInit();
			((System.ComponentModel.ISupportInitialize)this.layoutControlGroupWerte).EndInit();
			((System.ComponentModel.ISupportInitialize)this.layoutControlItemPunkt1).EndInit();
			((System.ComponentModel.ISupportInitialize)this.layoutControlItemOperator).EndInit();
			((System.ComponentModel.ISupportInitialize)this.layoutControlItemPunkt2).EndInit();
			((System.ComponentModel.ISupportInitialize)this.layoutControlItemWertBedingung).EndInit();
			((System.ComponentModel.ISupportInitialize)this.layoutControlItemHorizont1).EndInit();
			((System.ComponentModel.ISupportInitialize)this.layoutControlItem2).EndInit();
			((System.ComponentModel.ISupportInitialize)this.layoutControlItem3).EndInit();
			((System.ComponentModel.ISupportInitialize)this.layoutControlItem4).EndInit();
			((System.ComponentModel.ISupportInitialize)this.layoutControlItemVariable1).EndInit();
			((System.ComponentModel.ISupportInitialize)this.layoutControlItemVariable2).EndInit();
			((System.ComponentModel.ISupportInitialize)this.layoutControlItem1).EndInit();
			((System.ComponentModel.ISupportInitialize)this.layoutControlGroupCurrentCondition).EndInit();
			((System.ComponentModel.ISupportInitialize)this.layoutControlItemBezeichnung).EndInit();
			((System.ComponentModel.ISupportInitialize)this.layoutControlItemTyp).EndInit();
			((System.ComponentModel.ISupportInitialize)this.dxErrorProviderBedingungen).EndInit();
			base.ResumeLayout(false);
			base.PerformLayout();
		}
	}
}
