/*
 * Runs a print preview dialog: it reads the chosen printer's paper sizes into a sorted list and
 * combo box, turns the selected size into paper and printable dimensions, and draws pages through
 * the graphic view while printing. Changing the printer reloads the sizes. LoadPaperData maps the
 * combo selection back to the printer's own size list through the stored PaperIndexNr, so
 * LoadPaperSizes must run first. GetPrintPaperMode values below 2 mean sheet paper, which can
 * print a chosen page or a run of pages; higher values mean roll paper, where the job never
 * continues past one page.
 */
using System;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace GraphicManager_EQPPLT
{
    /// <summary>
    /// Dialog for the print preview
    /// </summary>
    public partial class PrintPreviewForm : Form
    {
        /// <summary>
        /// Event handler for printing a page
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DesignerPrintPreviewForm_PrintPage (object sender, PrintPageEventArgs e)
        {
            // Stays false unless a sheet-mode print reports another page, so roll paper always
            // ends the job after this page.
            bool isValid = false;

            bool isPaperSheet = this.GetPrintPaperMode () < 2;

            // No selection is treated as entry 0, which prints from the first start entry onward.
            if (this.v52O6WERmR.SelectedIndex < 0)
            {
                this.v52O6WERmR.SelectedIndex = 0;
            }

            this.VsPfD24cQy.SaveViewAndDocument (e.Graphics);

            if (isPaperSheet)
            {
                // Page positioning is skipped while aOMfznPJP8 is set; it is cleared at the end,
                // so it affects only one call.
                if (!this.aOMfznPJP8)
                {
                    int pageStart;
                    // True whenever an entry above 0 is chosen; entry n reads its start from
                    // i2oOO2CdNP[n - 1], e.g. entry 3 uses i2oOO2CdNP[2].
                    bool hasNextPage = this.v52O6WERmR.SelectedIndex > 0;

                    if (hasNextPage)
                    {
                        // Seitenstart setzen
                        pageStart = this.i2oOO2CdNP[this.v52O6WERmR.SelectedIndex - 1];
                    }
                    else
                    {
                        // Seitenstart setzen
                        pageStart = this.i2oOO2CdNP[0];
                    }

                    // OnPrintPage's result decides whether another page follows.
                    isValid = this.OnPrintPage (pageStart, this.PageCounter, hasNextPage);

                    // bei einer einzeln gewählten Seite folgen keine weiteren Seiten
                    if (this.v52O6WERmR.SelectedIndex > 0)
                    {
                        isValid = false;
                    }
                }
            }
            else if (!this.IsInPrintMode)
            {
                // Roll paper outside print mode still calls OnPrintPage with zero start and
                // counter, but its result is ignored.
                this.OnPrintPage (0, 0, false);
            }

            // Druckanbindung des Graphic Views
            this.VsPfD24cQy.OnPrintPageForDrawing (e.Graphics, false);

            // Flags are reset and the counter advanced after every page, whichever branch ran.
            e.HasMorePages = isValid;
            this.myHOx1F1Zn = false;
            this.PageCounter++;
            this.aOMfznPJP8 = false;
        }


        /// <summary>
        /// ein refresh anstossen, falls Drucker geändert worden ist
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PrinterComboBox_SelectedIndexChanged (object sender, EventArgs e)
        {
            // The printer name is set first because LoadPaperSizes reads the sizes from these
            // printer settings.
            this.hfofX7RSs1.PrinterSettings.PrinterName = this.j04OWP7E9u.SelectedItem.ToString ();

            LoadPaperSizes ();

            SetRefresh ();
        }


        #region Papierblatt

        /// <summary>
        /// einlesen der verfügbaren Papiergrößen
        /// </summary>
        public void LoadPaperSizes ()
        {
            this.CiROs9sJT4.Clear ();
            this.cGiOfL5uUB = 0;

            int paperIndex = 0;

            foreach (PaperSize p in this.hfofX7RSs1.PrinterSettings.PaperSizes)
            {
                var printerPaperSize = new PaperSizeStruct ();

                // Sizes come in hundredths of an inch; dividing by 100 and multiplying by 2.54
                // gives centimetres, e.g. 827 becomes 21.01.
                double width = Math.Round ((double)p.Width / 100.0 * 2.540, 2);
                double height = Math.Round ((double)p.Height / 100.0 * 2.540, 2);

                printerPaperSize.PaperName = p.PaperName;
                printerPaperSize.PaperSizeText = "Breite=" + width + " cm, Höhe=" + height + " cm";
                // Keeps the position in the printer's own list, since sorting reorders CiROs9sJT4
                // and LoadPaperData needs this position to find the real size.
                printerPaperSize.PaperIndexNr = paperIndex;
                // cGiOfL5uUB ends as the length of the longest paper name.
                this.cGiOfL5uUB = Math.Max (this.cGiOfL5uUB, printerPaperSize.PaperName.Length);

                this.CiROs9sJT4.Add (printerPaperSize);
                paperIndex++;
            }

            this.CiROs9sJT4.Sort ();

            this.n50OCCixvj.Items.Clear ();

            foreach (PaperSizeStruct paperSizeStruct in this.CiROs9sJT4)
            {
                this.n50OCCixvj.Items.Add (paperSizeStruct.PaperName + "   - " + paperSizeStruct.PaperSizeText);
            }

            // Selects the first sorted entry, which needs at least one reported paper size.
            this.n50OCCixvj.SelectedIndex = 0;
        }
        #endregion Papierblatt


        #region SetRefresh
        private void SetRefresh ()
        {
        }
        #endregion SetRefresh


        /// <summary>
        /// Übernimmt das gewählte Papierformat und berechnet die Papiermaße
        /// </summary>
        public void LoadPaperData ()
        {
            // Nothing is recalculated while CQRf5OCFXb is false.
            if (!this.CQRf5OCFXb)
            {
                return;
            }

            // The combo index points into the sorted list, whose PaperIndexNr leads back to the
            // printer's collection.
            this.hfofX7RSs1.DefaultPageSettings.PaperSize = this.hfofX7RSs1.PrinterSettings.PaperSizes[this.CiROs9sJT4[this.n50OCCixvj.SelectedIndex].PaperIndexNr];

            bool isRollenpapier = this.GetPrintPaperMode () >= 2;

            if (isRollenpapier)
            {
                int width = this.hfofX7RSs1.DefaultPageSettings.PaperSize.Width;
                int height = this.hfofX7RSs1.DefaultPageSettings.PaperSize.Height;

                // Starting from the chosen size, width and height each grow to the largest value
                // found, possibly taken from different formats.
                foreach (PaperSize paperSize1 in this.hfofX7RSs1.PrinterSettings.PaperSizes)
                {
                    if (paperSize1.Width > width)
                    {
                        width = paperSize1.Width;
                    }

                    bool isHigher = paperSize1.Height > height;
                    if (isHigher)
                    {
                        height = paperSize1.Height;
                    }
                }

                // The roll page uses that width and three times that height, e.g. 1169 by 1654
                // becomes 1169 by 4962.
                this.hfofX7RSs1.DefaultPageSettings.PaperSize = new PaperSize ("ROLLENPAPIER", width, height * 3);
            }

            // In landscape, width and height are swapped so the values follow the page as it lies.
            if (this.hfofX7RSs1.DefaultPageSettings.Landscape)
            {
                // Hundredths of an inch divided by 10 and multiplied by 2.54 give millimetres,
                // e.g. 827 gives about 210.06.
                this.PaperHeight = (double)this.hfofX7RSs1.DefaultPageSettings.PaperSize.Width / 10 * 2.54;
                this.PaperWidth = (double)this.hfofX7RSs1.DefaultPageSettings.PaperSize.Height / 10 * 2.54;
                this.PrintableHeight = (double)this.hfofX7RSs1.DefaultPageSettings.PrintableArea.Width / 10 * 2.54;
                this.PrintableWidth = (double)this.hfofX7RSs1.DefaultPageSettings.PrintableArea.Height / 10 * 2.54;
            }
            else
            {
                this.PaperWidth = (double)this.hfofX7RSs1.DefaultPageSettings.PaperSize.Width / 10 * 2.54;
                this.PaperHeight = (double)this.hfofX7RSs1.DefaultPageSettings.PaperSize.Height / 10 * 2.54;
                this.PrintableWidth = (double)this.hfofX7RSs1.DefaultPageSettings.PrintableArea.Width / 10 * 2.54;
                this.PrintableHeight = (double)this.hfofX7RSs1.DefaultPageSettings.PrintableArea.Height / 10 * 2.54;
            }

            this.BaseZoom = (double)this.tdDOyvimh1.Zoom;
        }


        /// <summary>
        /// Event handler for reloading the paper data
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="eventArgs"></param>
        private void PrintPreviewControl_ZoomChanged (object sender, EventArgs eventArgs)
        {
            // Recomputes paper and printable sizes and takes the new zoom as BaseZoom.
            this.LoadPaperData ();
            SetRefresh ();
        }


        /// <summary>
        /// Event hander for track bar value changing event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TrackBar_ValueChanged (object sender, EventArgs e)
        {
            // Track bar value 30 gives zoom 1.0, i.e. 100 percent; 15 gives 0.5.
            this.tdDOyvimh1.Zoom = (double)this.mCyOTJ3Kfa.Value / 30.0;
        }
    }
}
