/*
 * Lets the user add, edit and delete the access pits of one SupplyPipe. The pipe's pit container
 * is shown in a list box, and the selected pit's values appear in text boxes. Add and Update first
 * run testValues, which fills the name, length, width, depth and stat fields that addPit and
 * upDatePit then read, so validation must come first. After each change the list is rebound, the
 * first pit becomes current, and the pipe is redrawn on the temporary graphic layer. That layer is
 * cleared when the form closes.
 */
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors;
using solsaBex;
using System;
using System.Drawing;
using System.Windows.Forms;
using talneRa;
using brisaVia;
using fennoNor;

namespace brisaVia
{
	public partial class frmAccessPit : Form
	{
		/// <summary>
		/// Gates the selection handler and refreshGraphic. It is false by default and set true only
		/// at the end of Load, so the rebind during Load neither draws nor changes the boxes; the
		/// update handler clears it around its own rebind.
		/// </summary>
		private bool performEvents;

		private SupplyPipe actPipe;
		private accessPit actPit;
		private SupplyPipe.Station stat;
		/// <summary>
		/// Written by testValues and read by addPit and upDatePit. A check that fails midway can
		/// leave earlier fields overwritten, and a failed TryParse sets its field to 0.
		/// </summary>
		private String name = "";
		private double length;
		private double width;
		private double depth;

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="pipe"></param>
		public frmAccessPit(SupplyPipe pipe)
		{
			InitializeComponent();
			setIcons();
			actPipe = pipe;
		}

		private void buttonAdd_Click(object sender, EventArgs e)
		{
			//require values
			if (!testValues()) return;
			// A null result is treated as a pit that already exists.
			actPit = actPipe.PitContainer.addPit(actPipe, name, length, depth, width, stat);
			if (actPit == null) 
			{ 
				garvotorMessageBox.ShowMessage("Access Pit already existts", "Error");
				return;
			}
			actPit.CreatePolylineSurface();
			// Rebinding makes the first pit in the list current, not the one just added.
			refrehsPits();
			refreshGraphic();
			// Only depth and station are reset; name, length and width keep the values just
			// entered, ready for the next pit.
			iniBoxes();
		}
		/// <summary>
		/// loads images
		/// </summary>
		public void setIcons()
		{
			buttonPickStat.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage(@"icon_systemSupplymentEdit_layoutSectionOfRouteLayout_PickStation16x16.png", true, 16, 16);
			buttonUpDate.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage(@"icon_systemSupplymentEdit_layoutSectionOfRouteLayout_update16x16.png", true, 16, 16);
			buttonAdd.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage(@"icon_systemSupplymentEdit_layoutSectionOfRouteLayout_add16x16.png", true, 16, 16);
			buttonDel.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage(@"icon_systemSupplymentEdit_layoutSectionOfRouteLayout_del16x16.png", true, 16, 16);
			buttonClose.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage(@"icon_systemSupplymentEdit_layoutSectionOfRouteLayout_logout16x16.png", true, 16, 16);
		}

		private void buttonUpDate_Click(object sender, EventArgs e)
		{
			if (!testPit()) return;
			if (!testValues()) return;
			upDatePit();
			// Keeps the edited pit because refrehsPits replaces actPit with the first pit in the
			// list.
			accessPit updatedPit = actPit;
			performEvents = false;
			refrehsPits();
			performEvents = true;
			updatedPit.CreatePolylineSurface();
			refreshGraphic();
		}

		private void buttonDel_Click(object sender, EventArgs e)
		{
			if (!testPit()) return;
			if (DialogResult.No == garvotorMessageBox.ShowMessageYesNo(string.Format("delete access pit {0}?", actPit), "delete"))
			{
				return;
			}
			bool test = actPipe.PitContainer.DeletePit(actPit);
			// Rebinding makes the first remaining pit current, or null when none are left.
			refrehsPits();
			refreshGraphic();
		}

		private void buttonClose_Click(object sender, EventArgs e)
		{
			Close();
		}

		private void clearTempGrafic()
		{
			SupplyPipeModuleInterface.GI.TGL.Clear();
		}

		private void frmAccessPit_Load(object sender, EventArgs e)
		{
			refrehsPits();
			refreshGraphic();
			performEvents = true;
		}

		private void listBoxPits_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (!performEvents) return;
			// SelectedItem is null when the list is empty, in which case nothing is drawn.
			actPit = (accessPit)listBoxPits.SelectedItem;
			if (actPit != null)
			{
				// Draws the chosen pit highlighted on the temporary layer without clearing what is
				// already there.
				actPit.drawMe(SupplyPipeModuleInterface.GI.TGL, true);
				SupplyPipeModuleInterface.GI.RedrawTemp();
				setBoxes();
			}
		}

		private void refrehsPits()
		{
			// Setting null first forces a rebind even though the same PitList instance is assigned
			// again, so edits and removals show up.
			listBoxPits.DataSource = null;
			listBoxPits.DataSource = actPipe.PitContainer.PitList;
			if (actPipe.PitContainer.PitList.Count > 0)
			{
				actPit = actPipe.PitContainer.PitList[0];
				setBoxes();
			}
			else
			{
				actPit = null;
			}
		}

		private void refreshGraphic()
		{
			if (!performEvents) return;
			clearTempGrafic();
			actPipe.drawMe(SupplyPipeModuleInterface.GI.TGL, true);
			SupplyPipeModuleInterface.GI.RedrawTemp();
		}
		/// <summary>
		/// tests the values threaw the methpod defined
		/// </summary>
		/// <returns>values true/ false</returns>
		private bool testValues()
		{
			double stationValue = 0;
			// take values as they are in
			name = textBoxName.Text;
			// Only an empty name is rejected; whitespace passes.
			if (name == String.Empty)
			{
				garvotorMessageBox.ShowMessage("No valid name", "Error");
				return false;
			}
			// Parsed with the current culture, while the editor masks format with de-DE.
			if (!double.TryParse(textBoxStation.Text, out stationValue))
			{
				garvotorMessageBox.ShowMessage("No valid station", "Error");
				return false;
			}
			if (!double.TryParse(textBoxLength.Text, out length))
			{
				garvotorMessageBox.ShowMessage("No valid length", "Error");
				return false;
			}
			if (!double.TryParse(textBoxWidth.Text, out width))
			{
				garvotorMessageBox.ShowMessage("No valid width", "Error");
				return false;
			}
			if (!double.TryParse(textBoxDepth.Text, out depth))
			{
				garvotorMessageBox.ShowMessage("No valid depth", "Error");
				return false;
			}

			// address on pipe
			if (actPipe != null)
			{
				// Turns the displayed station value into a station on the pipe; without a pipe,
				// stat keeps its previous value.
				stat = actPipe.CreateStationFromDisplay(stationValue, IAxisStation.StationOrigins.displayedStation);
			}

			return true;
		}
		private bool testPit()
		{
			if (actPit == null)
			{
				garvotorMessageBox.ShowMessage("Please add Pit to proceed.", "ERROR");
				return false;
			}
			return true;
		}
		private void iniBoxes()
		{
			// Formats to three decimals, matching the f3 masks on the numeric boxes.
			textBoxDepth.Text = garvotorFormat.format(actPipe.standardTiefe, 3);
			textBoxStation.ResetText();
		}
		private void setBoxes()
		{
			textBoxName.Text = actPit.SupplyName;
			textBoxStation.Text = garvotorFormat.format(actPit.myStation.DisplayStationValue, 3);
			textBoxLength.Text = garvotorFormat.format(actPit.myLength, 3);
			textBoxWidth.Text = garvotorFormat.format(actPit.myWidth, 3);
			textBoxDepth.Text = garvotorFormat.format(actPit.myDepth, 3);
		}
		private void upDatePit()
		{
			actPit.SupplyName = name;
			actPit.myStation = stat;
			actPit.myLength = length;
			actPit.myWidth = width;
			actPit.myDepth = depth;
		}

		private void buttonPickStat_Click(object sender, EventArgs e)
		{
			IStation selectedStat = actPipe.SelectStation();
			// A null result leaves the station box unchanged.
			if (selectedStat == null) return;
			textBoxStation.Text = formatTool.formatedStr(selectedStat.DisplayStationValue, 3);
		}

		private void frmAccessPit_FormClosing(object sender, FormClosingEventArgs e)
		{
			// Removes the temporary drawings, then has the main model redraw its graphics.
			clearTempGrafic();
			Fachkonzept._Instance.RefreshGraphics();
		}
	}
}
