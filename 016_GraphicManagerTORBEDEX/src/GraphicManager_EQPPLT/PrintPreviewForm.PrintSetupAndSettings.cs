/*
 * Builds the print setup for a preview form that can print on a fixed sheet or on roll paper.
 * InitPrintPaper resets page counters and, when GetPrintPaperMode() is 2 or more, turns the
 * roll-width text box into a custom PaperSize in hundredths of an inch and converts it back to
 * millimetres for PaperWidth/PaperHeight. CreatePrintPage lays out a page with those sizes. The
 * printer and paper combo boxes, the roll width and the roll length go to a .cfg file named by
 * CreateIniPath when the form closes, and LoadAllSettingsFromFile reads them back.
 */
using System;
using System.Drawing.Printing;
using System.IO;
using System.Runtime.CompilerServices;
using System.Text;
using System.Windows.Forms;

namespace GraphicManager_EQPPLT
{
	public partial class PrintPreviewForm : Form
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void InitPrintPaper()
		{
			// Clears the paging state so the next preview pass starts again from page zero.
			IsInPrintMode = false;
			CurrentPageNumber = 0;
			PrintedCurrentPageNumber = 0;

			GraphicManagerClass.SpecialPaperPrintUsed = false;
			GraphicManagerClass.SpecialPaperPrintStart = false;

			double rollWidth = 0d;

			if (GetPrintPaperMode() >= 2)
			{
				GraphicManagerClass.SpecialPaperPrintUsed = true;
				GraphicManagerClass.SpecialPaperPrintStart = true;

				// The dot is swapped for a comma before parsing with the current culture; if
				// parsing fails, the paper size is left unchanged.
				if (double.TryParse(dCIOpKDd66.Text.Replace('.', ','), out rollWidth))
				{
					// Centimetres to hundredths of an inch, the unit PaperSize uses: 10 cm gives
					// 393.7, stored as 393.
					rollWidth = rollWidth / 2.54 * 100d;

					hfofX7RSs1.PrinterSettings.DefaultPageSettings.Landscape = false;
					// This first size is only provisional: its length is twenty times the width,
					// so 393 wide gives 7860 long.
					hfofX7RSs1.PrinterSettings.DefaultPageSettings.PaperSize = new PaperSize("ROLLENPAPIER", (int)rollWidth, (int)rollWidth * 20);
					hfofX7RSs1.DefaultPageSettings.PaperSize = hfofX7RSs1.PrinterSettings.DefaultPageSettings.PaperSize;

					// Hundredths of an inch back to millimetres: 393 / 10 * 2.54 = 99.82 mm.
					PaperWidth = hfofX7RSs1.DefaultPageSettings.PaperSize.Width / 10d * 2.54;
					PaperHeight = hfofX7RSs1.DefaultPageSettings.PaperSize.Height / 10d * 2.54;
					PrintableWidth = hfofX7RSs1.DefaultPageSettings.PrintableArea.Width / 10d * 2.54;
					PrintableHeight = hfofX7RSs1.DefaultPageSettings.PrintableArea.Height / 10d * 2.54;
					// The printable size is set to the full paper size, so the layout uses the
					// whole roll.
					PrintableWidth = PaperWidth;
					PrintableHeight = PaperHeight;
				}
			}

			// Set for every paper mode, not only roll paper, before the preview is redrawn.
			GraphicManagerClass.SpecialPaperPrintStart = true;
			tdDOyvimh1.InvalidatePreview();

			ToXOwPMZR1.BackColor = NqSfvU4W7L;
			aMiHN9VeDLA0fEmI2V6();

			if (GetPrintPaperMode() < 2)
			{
				return;
			}

			rollWidth = 0d;
			if (!double.TryParse(dCIOpKDd66.Text.Replace('.', ','), out rollWidth))
			{
				return;
			}

			GraphicManagerClass.SpecialPaperPrintUsed = true;
			GraphicManagerClass.SpecialPaperPrintStart = true;

			rollWidth = rollWidth / 2.54 * 100d;
			// FirstMaxPaperHeight / 10 is shown as the roll length and converted to hundredths of
			// an inch: 2540 gives 254 and then 10000.
			int rollLength = (int)(VsPfD24cQy.FirstMaxPaperHeight / 10d / 2.54 * 100d);

			shOOr5IyE5.Text = (VsPfD24cQy.FirstMaxPaperHeight / 10d).ToString();

			hfofX7RSs1.PrinterSettings.DefaultPageSettings.Landscape = false;
			// Replaces the provisional roll size with the same width and the length taken from
			// FirstMaxPaperHeight.
			hfofX7RSs1.PrinterSettings.DefaultPageSettings.PaperSize = new PaperSize("ROLLENPAPIER", (int)rollWidth, rollLength);
			hfofX7RSs1.DefaultPageSettings.PaperSize = hfofX7RSs1.PrinterSettings.DefaultPageSettings.PaperSize;

			PaperWidth = hfofX7RSs1.DefaultPageSettings.PaperSize.Width / 10d * 2.54;
			PaperHeight = hfofX7RSs1.DefaultPageSettings.PaperSize.Height / 10d * 2.54;
			PrintableWidth = hfofX7RSs1.DefaultPageSettings.PrintableArea.Width / 10d * 2.54;
			PrintableHeight = hfofX7RSs1.DefaultPageSettings.PrintableArea.Height / 10d * 2.54;
			PrintableWidth = PaperWidth;
			PrintableHeight = PaperHeight;

			GraphicManagerClass.SpecialPaperPrintStart = true;
			tdDOyvimh1.InvalidatePreview();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void CreatePrintPage()
		{
			// Lays out the content over the printable area starting at the origin, then passes the
			// paper size and the current paper mode to the page setup call below.
			Ix0MB5VDGHEj2VMLnu8(s1EDjUVyyQwKmYIe7FT(iYQdymV3GjaPVc1WWb2(VsPfD24cQy)), 0d, 0d, PrintableWidth, PrintableHeight, 0d);

			W9tyQPVFaYhIIylWO9q(VsPfD24cQy, PaperWidth, PaperHeight, 0, GetPrintPaperMode());
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void PrintSetupButton_Click(object sender, EventArgs e)
		{
			int index = 0;

			PrintDialog pD = new PrintDialog();
			pD.Document = hfofX7RSs1;
			// The dialog result is not checked, so the code below also runs after Cancel.
			pD.ShowDialog();

			// The paper name is read right after the dialog, before LoadPaperSizes rebuilds the
			// paper list.
			string sPaperName = hfofX7RSs1.DefaultPageSettings.PaperSize.PaperName;

			for (int i = 0; i < j04OWP7E9u.Items.Count; i++)
			{
				string sPrinter = j04OWP7E9u.Items[i].ToString();

				// Selects the combo entry whose text exactly matches the chosen printer name; if
				// none matches, the selection stays unchanged.
				if (string.Compare(sPrinter, hfofX7RSs1.DefaultPageSettings.PrinterSettings.PrinterName) == 0)
				{
					j04OWP7E9u.SelectedIndex = index;
					break;
				}

				index++;
			}

			LoadPaperSizes();

			index = 0;

			// Finds the chosen paper by name in the reloaded list and selects it; index follows
			// the list position.
			foreach (var Current in CiROs9sJT4)
			{
				if (string.Compare(Current.mRhODDvfDS, sPaperName) == 0)
				{
					n50OCCixvj.SelectedIndex = index;
					break;
				}

				index++;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void PrintModeRadioButton_CheckedChanged(object sender, EventArgs e)
		{
			S69OglXgBp.Checked = false;
			jjmOEMateF.Checked = true;

			TQZchXVPbDLHXNb0XYA(VsPfD24cQy, Convert.ToDouble(QTxOnx2kXp.Text));
			QAv8ZAVdCoKAAVpCrQ4(VsPfD24cQy, Convert.ToDouble(QTxOnx2kXp.Text));

			SetRefresh();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void PrintModeRadioButton_Click(object sender, EventArgs e)
		{
			S69OglXgBp.Checked = false;
			jjmOEMateF.Checked = true;

			TQZchXVPbDLHXNb0XYA(VsPfD24cQy, Convert.ToDouble(QTxOnx2kXp.Text));
			QAv8ZAVdCoKAAVpCrQ4(VsPfD24cQy, Convert.ToDouble(QTxOnx2kXp.Text));

			SetRefresh();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void PrinterComboBox_SelectedIndexChanged(object sender, EventArgs e)
		{
			LoadPaperData();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void PaperComboBox_SelectedIndexChanged(object sender, EventArgs e)
		{
			LoadPaperData();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void SetStateOk()
		{
			PP7OSLd8Bo.BackColor = FemNmaV5F6BF0VvSSPT();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void SetStateError()
		{
			PP7OSLd8Bo.BackColor = yIEM36VIUaXJaqg4XCe();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void SetStateText(string text)
		{
			PP7OSLd8Bo.Text = text;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void ZoomInButton_Click(object sender, EventArgs e)
		{
			// Both zoom buttons only store the preview's current zoom as BaseZoom.
			BaseZoom = tdDOyvimh1.Zoom;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void ZoomOutButton_Click(object sender, EventArgs e)
		{
			BaseZoom = tdDOyvimh1.Zoom;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void ZoomNormalButton_Click(object sender, EventArgs e)
		{
			LoadPaperData();
			SetRefresh();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private string CreateIniPath()
		{
			string sPath = "";
			StringBuilder Helper = new StringBuilder();

			for (int i = 0; i < MainOptionAxisName.Length; i++)
			{
				char c = MainOptionAxisName[i];

				// Path separators and dots become underscores: axis "X/Y.1" becomes "X_Y_1".
				if (c == '\\' || c == '/' || c == '|' || c == '.')
					c = '_';

				Helper.Append(c);
			}

			// All three option strings must be non-empty, giving for example "C:\P" + "Proj" +
			// "X_Y_1" → "C:\P\Proj_X_Y_1_QPPlot.cfg".
			if (MainOptionProjectPath.Length > 0 & MainOptionProjectName.Length > 0 & MainOptionAxisName.Length > 0)
			{
				sPath = string.Concat(new object[] { MainOptionProjectPath, "\\", MainOptionProjectName, "_", Helper, "_QPPlot.cfg" });
			}
			else
			{
				// Fallback: the directory and extension-less file name of the returned path plus
				// "_QPPlot.cfg", for example "D:\app\tool.exe" → "D:\app\tool_QPPlot.cfg".
				sPath = string.Concat(Path.GetDirectoryName(OR3YBCVEPBUx4KRXj0n(FCSJoiVwN44KDnxOyAx())), "\\", Path.GetFileNameWithoutExtension(OR3YBCVEPBUx4KRXj0n(FCSJoiVwN44KDnxOyAx())), "_QPPlot.cfg");
			}

			return sPath;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void SaveAllSettingsInFile()
		{
			string sPath = "";
			try
			{
				sPath = CreateIniPath();

				GlobalOptions.Rollenlaenge = tTkO0Wf7wN.Text;
				GlobalOptions.PrinterSelectionIndex = j04OWP7E9u.SelectedIndex;
				GlobalOptions.PagesizeSelection = n50OCCixvj.SelectedIndex;
				GlobalOptions.Rollenbreite = dCIOpKDd66.Text;

				GlobalOptions.SaveToFile(sPath);
			}
			catch (Exception ex)
			{
				MessageBox.Show("Fehler beim Speichern der Einstellungen!", "ISL Fehlermeldung", MessageBoxButtons.OK, MessageBoxIcon.Hand);
				// Any failure shows a message box and passes the path, the error text and a
				// version value to the call below.
				GJ9wTCVidYchSyQKJxP(string.Concat(new string[] {"Pfad: ", sPath, ", Text=", ex.Message, ", Version: ", BReBEIVqh84SWF0iPsG().ToString(), ", CFGPATH: ", sPath}));
			}

		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void LoadAllSettingsFromFile()
		{
			string sPath = CreateIniPath();

			try
			{
				GlobalOptions = (PrintOptionsData)VPqGZ0VLG7QKar3ZJGD(sPath);

				dCIOpKDd66.Text = GlobalOptions.Rollenbreite;
				tTkO0Wf7wN.Text = GlobalOptions.Rollenlaenge;
				j04OWP7E9u.SelectedIndex = GlobalOptions.PrinterSelectionIndex;
				// If a stored index is out of range for its combo box, the exception is caught and
				// all options are replaced by defaults, while the text boxes keep the values
				// already loaded.
				n50OCCixvj.SelectedIndex = GlobalOptions.PagesizeSelection;
			}

			catch
			{
				GlobalOptions = new PrintOptionsData();
				// After a failed load, only the roll width gets a default; the other controls keep
				// their current values.
				dCIOpKDd66.Text = "100.00";
			}

		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void PrintPreviewForm_FormClosing(object sender, FormClosingEventArgs e)
		{
			SaveAllSettingsInFile();
			// The close is cancelled, so the form is not disposed; it is then passed to the call
			// below.
			e.Cancel = true;

			WggZH1rSAypO01hOCwg(this);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void RepageButton_Click(object sender, EventArgs e)
		{
			// Each click moves the page offset by one more SideMoveAdd step and clears print mode
			// before redrawing the preview.
			SideMoveOffsetX += SideMoveAdd;
			IsInPrintMode = false;
			tdDOyvimh1.InvalidatePreview();
		}
	}
}
