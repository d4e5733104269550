/*
 * Edits one volume-cut definition between two horizons. On load, LoadData fills both horizon lists
 * from the module's horizon list, then either picks defaults or copies every setting from the
 * shared cutdef. OK writes the editor values back into cutdef, creating one if needed, and adds it
 * to the project's cut list when it is not already there. It then reloads the cut-list control and
 * closes the parent form. One CheckedChanged handler is shared by the REB-export box, the
 * result-horizon box and the three print boxes, and keeps them consistent.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using bridaVik;
using bridaVik.DataStructures;
using pelveNo;
using sytaTec;
using fennoNor;

namespace lorsaTra.easyDGM
{
	public partial class xctrleasyDGMVerschneidung : DevExpress.XtraEditors.XtraUserControl
	{
		#region public attributes

		/// <summary>
		/// A null value means a new definition. A caller that edits an existing one must set this
		/// before Load, because LoadData reads it and OK writes into that same object.
		/// </summary>
		public bridaVik.DataStructures.dgmCutDefinition cutdef;

		#endregion

		#region private attributes

		/// <summary>
		/// This is a re-entry guard. The shared handler sets other check boxes, and each of those
		/// raises CheckedChanged again; without the guard that nested call would run the rules a
		/// second time.
		/// </summary>
		private bool checkEdit_EXPORT_REB_EventRunning = false;

		#endregion

		#region constructors

		public xctrleasyDGMVerschneidung()
		{
			InitializeComponent();

			setIcons();
			cutdef = null;
		}

		private void setIcons()
		{
			simpleButton_OK.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage("Images.Ok24", true, 24, 24);
			simpleButton_CANCEL.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage("Images.Quit24", true, 24, 24);
		}

		#endregion

		#region events



		private void xctrleasyDGMVerschneidung_Load(object sender, EventArgs e)
		{
			LoadData();
		}

		public void LoadData()
		{
			checkEdit_EXPORT_REB_EventRunning = false;

			foreach (dgmHorizon horizon in dgmModuleInterface._Instance.GetHorizonList())
			{
				comboBoxEdit_HORIZON_ONE.Properties.Items.Add(horizon);
				comboBoxEdit_HORIZON_TWO.Properties.Items.Add(horizon);
			}

			if (fennoNor.fenreNo.BetaINI.NoFileExists() == true)
			{
				layoutControlItem23.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
				layoutControlItem24.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
			}

			// The horizons are only pre-selected when there are at least two; with exactly one
			// horizon, neither list gets a selection.
			if (comboBoxEdit_HORIZON_ONE.Properties.Items.Count > 1)
			{
				if (cutdef == null)
				{
					comboBoxEdit_HORIZON_ONE.SelectedIndex = 0;
				}
				else
				{
					comboBoxEdit_HORIZON_ONE.SelectedItem = cutdef.HorizonOne;
				}

			}

			if (comboBoxEdit_HORIZON_TWO.Properties.Items.Count > 1)
			{
				if (cutdef == null)
				{
					// For a new definition, horizon two defaults to the last entry, so it differs
					// from horizon one.
					comboBoxEdit_HORIZON_TWO.SelectedIndex = comboBoxEdit_HORIZON_TWO.Properties.Items.Count - 1;
				}
				else
				{
					comboBoxEdit_HORIZON_TWO.SelectedItem = cutdef.HorizonTwo;
				}
			}


			if (cutdef == null)
			{
				comboBoxEdit_CALC_MODE.SelectedIndex = 0;
				comboBoxEdit_RESULT_MODE.SelectedIndex = 0; ;
			}
			else
			{
				// The combo index and the CutPerformModeDef enum value are used interchangeably,
				// so the combo's item order must match the enum order.
				comboBoxEdit_CALC_MODE.SelectedIndex = (int)cutdef.CutPerformMode;
				comboBoxEdit_RESULT_MODE.SelectedIndex = cutdef.ResultMode;

				textEdit_POS_ABTRAG.Text = cutdef.PositionAbtrag;
				textEdit_POS_AUFTRAG.Text = cutdef.PositionAuftrag;
				textEdit_NAME_BERICHT.Text = cutdef.CalculationName;

				// Each assignment below can fire the shared CheckedChanged handler, so a later box
				// can change ones set earlier and the order of these lines matters.
				checkEdit_PRINT_PRISMENLISTE_PUNKTHOEHEN.Checked = cutdef.PRINT_Prismenliste_Punkthoehen;
				checkEdit_PRINT_PRISMENLISTE_PUNKTNUMMERN.Checked = cutdef.PRINT_Prismenliste_Punktnummern;
				checkEdit_PRINT_PUNKTLISTE.Checked = cutdef.PRINT_Punktliste;

				checkEdit_CREATE_RESULTHORIZONS.Checked = cutdef.CreateResultHorizons;
				checkEdit_CREATE_MODIFIEDHORIZONS.Checked = cutdef.CreateModifiedOriginalHorizons;
				checkEdit_OriginalHorizonKennziffer.Checked = cutdef.OriginalHorizonKennziffer;
				checkEdit_EXPORT_REB.Checked = cutdef.EXPORT_REBFiles;
				checkEdit_EXPORT_OKSTRA.Checked = cutdef.EXPORT_OKSTRA;
				checkEdit_DISPLAY3D.Checked = cutdef.DisplayResultViewer3D;
				checkEdit_REMOVESMALLHULLS.Checked = cutdef.RemoveSmallHulls;

				textEdit_REMOVESMALLHULLSPERCENT.Text = cutdef.RemoveSmallHullsPercentValue.ToString();

			}
		}

		private void simpleButton_OK_Click_1(object sender, EventArgs e)
		{
			if (cutdef == null)
			{
				cutdef = new bridaVik.DataStructures.dgmCutDefinition();
			}

			// A missing selection gives a null horizon here rather than an error.
			cutdef.HorizonOne = (dgmHorizon)comboBoxEdit_HORIZON_ONE.SelectedItem;
			cutdef.HorizonTwo = (dgmHorizon)comboBoxEdit_HORIZON_TWO.SelectedItem;

			try
			{
				// If the setter throws, the exception is ignored and the field keeps its previous
				// value.
				cutdef.PositionAbtrag = textEdit_POS_ABTRAG.Text;
			}
			catch
			{
			}
			try
			{
				cutdef.PositionAuftrag = textEdit_POS_AUFTRAG.Text;
			}
			catch
			{
			}
			try
			{
				cutdef.CalculationName = textEdit_NAME_BERICHT.Text;
			}
			catch
			{
			}

			cutdef.CutPerformMode = (dgmCutDefinition.CutPerformModeDef)comboBoxEdit_CALC_MODE.SelectedIndex;
			cutdef.ResultMode = comboBoxEdit_RESULT_MODE.SelectedIndex;

			// When an existing definition is being edited, it is already in the list, and this
			// check keeps it from being added a second time. Because the list holds this same
			// object, the assignments below still reach the listed entry.
			if (dgmProjectData._Instance.VolumeCutList.Contains(cutdef) == false)
			{
				dgmProjectData._Instance.VolumeCutList.Add(cutdef);
			}

			cutdef.PRINT_Prismenliste_Punkthoehen = checkEdit_PRINT_PRISMENLISTE_PUNKTHOEHEN.Checked;
			cutdef.PRINT_Prismenliste_Punktnummern = checkEdit_PRINT_PRISMENLISTE_PUNKTNUMMERN.Checked;
			cutdef.PRINT_Punktliste = checkEdit_PRINT_PUNKTLISTE.Checked;
			cutdef.CreateResultHorizons = checkEdit_CREATE_RESULTHORIZONS.Checked;
			cutdef.CreateModifiedOriginalHorizons = checkEdit_CREATE_MODIFIEDHORIZONS.Checked;
			cutdef.OriginalHorizonKennziffer = checkEdit_OriginalHorizonKennziffer.Checked;
			cutdef.EXPORT_REBFiles = checkEdit_EXPORT_REB.Checked;
			cutdef.EXPORT_OKSTRA = checkEdit_EXPORT_OKSTRA.Checked;
			cutdef.DisplayResultViewer3D = checkEdit_DISPLAY3D.Checked;
			cutdef.RemoveSmallHulls = checkEdit_REMOVESMALLHULLS.Checked;

			double prz;
			// Parsing uses the current culture. For example, "5" gives 5.0; text that is not a
			// number leaves the earlier percentage in place.
			if (double.TryParse(textEdit_REMOVESMALLHULLSPERCENT.Text, out prz))
			{
				cutdef.RemoveSmallHullsPercentValue = prz;
			}
			else
			{
				int ipr;
				if (int.TryParse(textEdit_REMOVESMALLHULLSPERCENT.Text, out ipr))
				{
					cutdef.RemoveSmallHullsPercentValue = (double)ipr;
				}

			}


			xctrlEasyDGMVerschneidungen._Instance.LoadData();
			SurfaceManagement.Functions.CloseParentForm(this, false);
		}

		private void simpleButton_CANCEL_Click_1(object sender, EventArgs e)
		{
			// Closes the form without writing anything into cutdef.
			SurfaceManagement.Functions.CloseParentForm(this, true);
		}

		private void comboBoxEdit_HORIZON_ONE_SelectedIndexChanged(object sender, EventArgs e)
		{

		}

		private void simpleButton_SELPOS_ABTRAG_Click(object sender, EventArgs e)
		{
			// The text box changes only when the dialog returns true; it then shows the chosen
			// position's ValueOZ.
			if (pelveNo.Functions._Instance.ShowSinglePositionsauswahlDialog(true, out PositionStufe pos))
			{
				textEdit_POS_ABTRAG.Text = pos.ValueOZ;
			}
		}

		private void simpleButton_SELPOS_AUFTRAG_Click(object sender, EventArgs e)
		{
			if (pelveNo.Functions._Instance.ShowSinglePositionsauswahlDialog(true, out PositionStufe pos))
			{
				textEdit_POS_AUFTRAG.Text = pos.ValueOZ;
			}
		}

		private void checkEdit_EXPORT_REB_CheckedChanged(object sender, EventArgs e)
		{
			if (checkEdit_EXPORT_REB_EventRunning == true)
			{
				return;
			}

			checkEdit_EXPORT_REB_EventRunning = true;

			// With REB export on, checking REB clears the print and result-horizon boxes, and
			// checking any of those boxes clears REB instead. With REB export off, unchecking
			// result horizons clears the three print boxes, and any checked print box turns result
			// horizons back on.
			if (checkEdit_EXPORT_REB.Checked == true)
			{
				if (sender.Equals(checkEdit_EXPORT_REB) == true)
				{
					checkEdit_PRINT_PRISMENLISTE_PUNKTHOEHEN.Checked = false;
					checkEdit_PRINT_PRISMENLISTE_PUNKTNUMMERN.Checked = false;
					checkEdit_PRINT_PUNKTLISTE.Checked = false;
					checkEdit_CREATE_RESULTHORIZONS.Checked = false;

				}
				else
				{
					checkEdit_EXPORT_REB.Checked = false;
				}
			}
			else
			{
				if (sender.Equals(checkEdit_EXPORT_REB) == true)
				{

				}
				else if (sender.Equals(checkEdit_CREATE_RESULTHORIZONS) && checkEdit_CREATE_RESULTHORIZONS.Checked == false)
				{
					checkEdit_PRINT_PRISMENLISTE_PUNKTHOEHEN.Checked = false;
					checkEdit_PRINT_PRISMENLISTE_PUNKTNUMMERN.Checked = false;
					checkEdit_PRINT_PUNKTLISTE.Checked = false;

				}
				else
				{
					if (checkEdit_PRINT_PRISMENLISTE_PUNKTHOEHEN.Checked == true || checkEdit_PRINT_PRISMENLISTE_PUNKTNUMMERN.Checked == true || checkEdit_PRINT_PUNKTLISTE.Checked == true)
					{
						checkEdit_CREATE_RESULTHORIZONS.Checked = true;
					}
				}

			}

			checkEdit_EXPORT_REB_EventRunning = false;
		}

		#endregion
	}
}
