/*
 * Handles the print preview form's buttons, mouse-wheel steps, scale selection and page list.
 * Printing either hands the job straight to the print document or, in roll-paper mode (paper mode
 * 2 or higher), checks the requested length against the printer's printable area, draws once into
 * the preview control, then prints segments in a loop. Each segment's paper length comes from
 * VsPfD24cQy.FirstMaxPaperHeight, and VsPfD24cQy.IsPaperRectangular decides whether another
 * segment follows. The page combo box and the i2oOO2CdNP list are filled together, with combo item
 * 0 reserved for "all pages". CallDrawPage and CallSettings are virtual hooks that do nothing
 * useful here.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.Windows.Forms;



namespace GraphicManager_TORBEDEX
{
	/// <summary>
	/// Zusammenfassung für PrintPreviewForm.
	/// </summary>
	public partial class PrintPreviewForm : Form
	{
		private void btnPrint_Click(object sender, System.EventArgs e)
		{
			GraphicManagerClass.SpecialPaperPrintUsed = false;
			GraphicManagerClass.SpecialPaperPrintStart = false;
			IsInPrintMode = true;
			CurrentPageNumber = 0;
			PrintedCurrentPageNumber = 0;

			if (GetPrintPaperMode() >= 2)
			{
				double rollWidth = 0.0;
				double rollLength = 0.0;
				double requestedLength = 0.0;
				// The text boxes hold centimetres. Replacing '.' with ',' lets a decimal point
				// parse under a comma-decimal culture. Both values become hundredths of an inch
				// for PaperSize, e.g. 21 cm / 2.54 * 100 ≈ 826.
				if (double.TryParse(dCIOpKDd66.Text.Replace('.', ','), out rollWidth) && double.TryParse(tTkO0Wf7wN.Text.Replace('.', ','), out rollLength))
				{
					requestedLength = rollLength;
					rollWidth = rollWidth / 2.54 * 100.0;
					rollLength = rollLength / 2.54 * 100.0;
					hfofX7RSs1.PrinterSettings.DefaultPageSettings.Landscape = false;
					hfofX7RSs1.PrinterSettings.DefaultPageSettings.PaperSize = new PaperSize("ROLLENPAPIER", (int)rollWidth, (int)rollLength);
					hfofX7RSs1.DefaultPageSettings.PaperSize = hfofX7RSs1.PrinterSettings.DefaultPageSettings.PaperSize;
					// Hundredths of an inch / 10 * 2.54 gives millimetres, e.g. 826 → about 209.8
					// mm.
					PaperWidth = hfofX7RSs1.DefaultPageSettings.PaperSize.Width / 10.0 * 2.54;
					PaperHeight = hfofX7RSs1.DefaultPageSettings.PaperSize.Height / 10.0 * 2.54;
					PrintableWidth = hfofX7RSs1.DefaultPageSettings.PrintableArea.Width / 10.0 * 2.54;
					PrintableHeight = hfofX7RSs1.DefaultPageSettings.PrintableArea.Height / 10.0 * 2.54;
					// The printable area just read is replaced by the full paper size, so printer
					// margins are ignored from here on.
					PrintableWidth = PaperWidth;
					PrintableHeight = PaperHeight;
				}

				System.Drawing.RectangleF mPgSize = hfofX7RSs1.DefaultPageSettings.PrintableArea;
				// Printable height goes from hundredths of an inch to centimetres so it can be
				// compared with the typed length. If parsing failed, requestedLength stays 0 and
				// this check passes.
				double printableLength = mPgSize.Height / 100.0 * 2.54;
				if (requestedLength > printableLength)
				{
					MessageBox.Show("Seitenlänge wird von Drucker nicht unterstützt, bitte reduzieren!", "ISL Fehlermeldung", MessageBoxButtons.OK, MessageBoxIcon.Error);
					Refresh();
					return;
				}

				GraphicManagerClass.SpecialPaperPrintUsed = true;
				GraphicManagerClass.SpecialPaperPrintStart = true;
				GraphicCanvas_GDIPlus.PrintGraphicsControl = tdDOyvimh1.CreateGraphics();
				CallDrawPage(0, 0, false);
				// Both flags are set again after the preliminary draw, so the first printed
				// segment starts with them true.
				GraphicManagerClass.SpecialPaperPrintUsed = true;
				GraphicManagerClass.SpecialPaperPrintStart = true;

				bool printNextSegment = true;
				while (printNextSegment)
				{
					printNextSegment = false;
					double segmentWidth = 0.0;
					double segmentLength = 0.0;
					if (double.TryParse(dCIOpKDd66.Text.Replace('.', ','), out segmentWidth))
					{
						segmentWidth = segmentWidth / 2.54 * 100.0;
						hfofX7RSs1.PrinterSettings.DefaultPageSettings.Landscape = false;
						// Sets a provisional paper that is 20 times as long as it is wide, e.g.
						// 826 × 16520, before asking how the drawing splits.
						hfofX7RSs1.PrinterSettings.DefaultPageSettings.PaperSize = new PaperSize("ROLLENPAPIER", (int)segmentWidth, (int)segmentWidth * 20);
						hfofX7RSs1.DefaultPageSettings.PaperSize = hfofX7RSs1.PrinterSettings.DefaultPageSettings.PaperSize;
						PaperWidth = hfofX7RSs1.DefaultPageSettings.PaperSize.Width / 10.0 * 2.54;
						PaperHeight = hfofX7RSs1.DefaultPageSettings.PaperSize.Height / 10.0 * 2.54;
						PrintableWidth = hfofX7RSs1.DefaultPageSettings.PrintableArea.Width / 10.0 * 2.54;
						PrintableHeight = hfofX7RSs1.DefaultPageSettings.PrintableArea.Height / 10.0 * 2.54;
						PrintableWidth = PaperWidth;
						PrintableHeight = PaperHeight;
					}

					// The return value controls whether the loop runs again after this segment is
					// printed.
					bool moreSegments = VsPfD24cQy.IsPaperRectangular(PrintableWidth, PrintableHeight, 0, GetPrintPaperMode());
					segmentWidth = hfofX7RSs1.DefaultPageSettings.PaperSize.Width;
					// FirstMaxPaperHeight / 10 gives centimetres, which then convert to hundredths
					// of an inch, e.g. 500 → 50 cm → 1968. The centimetre value is also shown in
					// shOOr5IyE5.
					segmentLength = (int)(VsPfD24cQy.FirstMaxPaperHeight / 10.0 / 2.54 * 100.0);
					shOOr5IyE5.Text = (VsPfD24cQy.FirstMaxPaperHeight / 10.0).ToString();
					hfofX7RSs1.PrinterSettings.DefaultPageSettings.Landscape = false;
					hfofX7RSs1.PrinterSettings.DefaultPageSettings.PaperSize = new PaperSize("ROLLENPAPIER", (int)segmentWidth, (int)segmentLength);
					hfofX7RSs1.DefaultPageSettings.PaperSize = hfofX7RSs1.PrinterSettings.DefaultPageSettings.PaperSize;
					PaperWidth = hfofX7RSs1.DefaultPageSettings.PaperSize.Width / 10.0 * 2.54;
					PaperHeight = hfofX7RSs1.DefaultPageSettings.PaperSize.Height / 10.0 * 2.54;
					PrintableWidth = hfofX7RSs1.DefaultPageSettings.PrintableArea.Width / 10.0 * 2.54;
					PrintableHeight = hfofX7RSs1.DefaultPageSettings.PrintableArea.Height / 10.0 * 2.54;
					PrintableWidth = PaperWidth;
					PrintableHeight = PaperHeight;
					hfofX7RSs1.Print();

					if (moreSegments)
					{
						// Every segment after the first prints with SpecialPaperPrintStart false.
						GraphicManagerClass.SpecialPaperPrintStart = false;
						printNextSegment = true;
					}
				}
			}
			else
			{
				// Other paper modes print in a single call with the current page settings.
				hfofX7RSs1.Print();
			}
			Refresh();
		}

		private void btnRefresh_Click(object sender, System.EventArgs e)
		{
			SetRefresh();
		}

		private void PrintPreview_MouseWheel(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			MouseWheelFunction(sender, e);
		}

		private void MouseWheelFunction(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			bool up = e.Delta > 0;
			// Wheel up raises the value until it reaches Maximum. Wheel down lowers it, but never
			// below Minimum + 1. dScfYqWyL5 is then called for both directions.
			if (up == true)
			{
				if (mCyOTJ3Kfa.Value < mCyOTJ3Kfa.Maximum)
				{
					mCyOTJ3Kfa.Value += 1;
				}
			}
			else if (mCyOTJ3Kfa.Value > mCyOTJ3Kfa.Minimum + 1)
			{
				mCyOTJ3Kfa.Value -= 1;
			}
			dScfYqWyL5(sender, e);
		}

		/// <summary>
		/// The base version draws nothing and returns false, so btnPrint_Click's preliminary draw
		/// only has an effect when a derived form overrides this.
		/// </summary>
		public virtual bool CallDrawPage(int startpageindex, int pagecounter, bool onePage)	 //onePage if only one page should be Printed
		{
			return false;
		}

		public virtual void CallSettings(PrintOptionsData options)
		{
			MessageBox.Show("Keine speziellen Einstellungen verfügbar!","ISL Meldung", MessageBoxButtons.OK, MessageBoxIcon.Information);
		}

		public void InitPages()
		{
			// Item 0 is always "alle Seiten drucken", so combo index i matches i2oOO2CdNP[i - 1]
			// for pages added afterwards.
			v52O6WERmR.Items.Clear();

			i2oOO2CdNP.Clear();
			v52O6WERmR.Items.Add("alle Seiten drucken");
		}

		public void AddPage(string text)
		{
			// Each id is the list's count before adding, giving 0, 1, 2 and so on. Every call also
			// reselects item 0.
			int id = 0;
			v52O6WERmR.Items.Add(text);
			v52O6WERmR.SelectedIndex = 0;
			id = i2oOO2CdNP.Count;
			i2oOO2CdNP.Add(id);
		}

		public void AddPage(string text, int index)
		{
			// This overload stores the caller's index instead of a sequential id and leaves the
			// selection unchanged.
			v52O6WERmR.Items.Add(text);
			i2oOO2CdNP.Add(index);
		}

		private void cbScale_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// When IsXYTheSame is true, the Y combo is forced to the X combo's row before both
			// scales are read from column 1 of massstab.
			if (IsXYTheSame == true)
			{
				lraOeNuBS2.SelectedIndex = IKpOY6dZMi.SelectedIndex;
			}
			if (IKpOY6dZMi.SelectedIndex >= 0)
			{
				VsPfD24cQy.ScaleX = Convert.ToDouble(massstab[IKpOY6dZMi.SelectedIndex, 1].ToString());
			}
			if (lraOeNuBS2.SelectedIndex >= 0)
			{
				VsPfD24cQy.ScaleY = Convert.ToDouble(massstab[lraOeNuBS2.SelectedIndex, 1].ToString());
			}
			S69OglXgBp.Checked = true;
			jjmOEMateF.Checked = false;
			SetRefresh();
		}

		private void btnZoomReset_Click(object sender, System.EventArgs e)
		{
			tdDOyvimh1.Zoom = BaseZoom;
		}

		private void btnCapture_Click(object sender, System.EventArgs e)
		{
			ScreenCapture sc = new ScreenCapture();
			// Writes the preview control's image as a GIF to a fixed path, overwriting any earlier
			// capture.
			sc.CaptureControlToFile(tdDOyvimh1, @"D:\temp2.gif", ImageFormat.Gif);
		}

		private void btnClose_Click(object sender, System.EventArgs e)
		{
			Close();
		}

		private void btnSettings_Click(object sender, System.EventArgs e)
		{
			// The settings hook runs first so that SetRefresh picks up any changed options.
			CallSettings(GlobalOptions);
			SetRefresh();
		}

		private void btnUpdate_Click(object sender, System.EventArgs e)
		{
			cBvfEIB8Sp();
		}
	}
}
