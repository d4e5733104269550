/*
 * A DevExpress user control that gathers a legend's caption text, caption text size, caption
 * alignment, total width, column count and row height, and passes them to
 * talreVio.Fachkonzept._Instance as a new legend or as changes to the current one. EditMode picks
 * both the path and the prefill: in edit mode Load copies the current legend into the editors and
 * OK calls EditLegend, otherwise OK calls CreateLegend. Alignment lives in two linked places, four
 * check boxes in a popup and the text of the popup editor. Handlers keep them in step while
 * changeAlignmentValue stops them from re-entering, and OK parses that text back into one enum
 * value.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace belriTec
{
    public partial class xctrlLegendeAnlegen : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// Read only in Load and OK, so it must be set before the control is first shown to take
        /// effect on the prefill.
        /// </summary>
        public bool EditMode = false;
        /// <summary>
        /// Normally true. It is cleared while the popup text is rewritten from code, so that
        /// popupContainerEditAusrichtung_EditValueChanged returns at once instead of rebuilding the
        /// check boxes.
        /// </summary>
        private bool changeAlignmentValue = true;
        public xctrlLegendeAnlegen()
        {
            // The button must exist before setIcons assigns its image.
            InitializeComponent();
            setIcons();
        }

        private void setIcons()
        {
            simpleButtonOK.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage("Icons/Common/accept.ico", true, 24, 24);
        }

        private void xctrlLegendeAnlegen_Load(object sender, EventArgs e)
        {
            // The caption is reset first, so only EditMode decides between the create and edit
            // wording.
            simpleButtonOK.Text = "Anlegen";
            if (EditMode)
            {
                simpleButtonOK.Text = "Bearbeiten";
            }

            // Gives create mode a default of Links and fills the check boxes through the
            // EditValueChanged handler; in edit mode LoadUIValues then overwrites it.
            popupContainerEditAusrichtung.EditValue = talreVio.GARVOTOR_LegendObject.Alignment.Links;
            LoadUIValues();
        }

        private void LoadUIValues()
        {
            // Create mode keeps the global table text size, while edit mode replaces it with the
            // current legend caption's size.
            double textsize = talreVio.Options._Instance.TableTextSize; 
            if (EditMode)
            {
                textEditLegendenueberschrift.Text = talreVio.Fachkonzept._Instance.CurrentData.CurrentLegend.CaptionObj.Name;
                textsize = talreVio.Fachkonzept._Instance.CurrentData.CurrentLegend.CaptionObj.TextSize;
                popupContainerEditAusrichtung.EditValue = talreVio.Fachkonzept._Instance.CurrentData.CurrentLegend.CaptionObj.ObjectAlignment;
                textEditGesamtbreite.Text = talreVio.Fachkonzept._Instance.CurrentData.CurrentLegend.Width.ToString();
                spinEditAnzahlSpalten.Text = talreVio.Fachkonzept._Instance.CurrentData.CurrentLegend.ColumnCount.ToString();
                textEditZeilenhoehe.Text = talreVio.Fachkonzept._Instance.CurrentData.CurrentLegend.RowHeight.ToString();
            }

            // Set outside the branch so the spin editor receives a value in both modes.
            spinEditTextSize.EditValue = textsize;
        }


        /// <summary>
        /// Shared by the width, row height and column count editors. It turns a negative entry
        /// positive and clears an error that simpleButtonOK_Click set once a positive number is
        /// present; zero and non-numeric text leave any error in place.
        /// </summary>
        private void textEditDouble_EditValueChanged(object sender, EventArgs e)
        {
            var textEdit = sender as DevExpress.XtraEditors.TextEdit;
            if (textEdit == null)
                return;

            double result;
            if (double.TryParse(textEdit.Text, out result))
            {
                if (result < 0)
                {
                    // For example, "-2.5" becomes "2.5". Writing Text raises this handler again,
                    // and that second pass clears the error because the value is now positive.
                    textEdit.Text = (result * -1).ToString();
                }
                else if (result > 0)
                {
                    textEdit.ErrorText = "";
                }
            }
        }

        private void simpleButtonOK_Click(object sender, EventArgs e)
        {
            bool allesOk = true;
            double resultDouble = 0;
            // Text that does not parse and a value of exactly zero are both rejected; the error
            // icon stays until textEditDouble_EditValueChanged sees a positive value.
            if (!double.TryParse(textEditGesamtbreite.Text, out resultDouble) || resultDouble == 0)
            {
                textEditGesamtbreite.ErrorText = "Bitte korrekte Zahl eingeben.";
                textEditGesamtbreite.ErrorIconAlignment = ErrorIconAlignment.MiddleLeft;
                allesOk = false;
            }

            if (!double.TryParse(textEditZeilenhoehe.Text, out resultDouble) || resultDouble == 0)
            {
                textEditZeilenhoehe.ErrorText = "Bitte korrekte Zahl eingeben.";
                textEditZeilenhoehe.ErrorIconAlignment = ErrorIconAlignment.MiddleLeft;
                allesOk = false;
            }


            // Both checks run before this test, so each bad field shows its error on the same
            // click.
            if (allesOk)
            {
                // These parse with the current culture, like the checks above; only width and row
                // height were validated before this point.
                double textSize = double.Parse(spinEditTextSize.Text);
                talreVio.GARVOTOR_LegendObject.Alignment alignment = GetAlignmentValue(popupContainerEditAusrichtung.Text);
                double gesamtbreite = double.Parse(textEditGesamtbreite.Text);
                int anzahlSpalten = int.Parse(spinEditAnzahlSpalten.Text);
                double rowHeight = double.Parse(textEditZeilenhoehe.Text);

                if (EditMode)
                {
                    talreVio.Fachkonzept._Instance.EditLegend(textEditLegendenueberschrift.Text, textSize, alignment, gesamtbreite, anzahlSpalten, rowHeight);
                }
                else
                {
                    talreVio.Fachkonzept._Instance.CreateLegend(textEditLegendenueberschrift.Text, textSize, alignment, gesamtbreite, anzahlSpalten, rowHeight);
                }

                // Closes the panel and zooms to everything, so the new or changed legend is in
                // view after either path.
                talreVio.Fachkonzept._Instance.CloseDockPanel();
                talreVio.DrawFunctions._Instance.ZoomAll();

            }
        }

        #region Alignment

        /// <summary>
        /// Splits the display text into single directions and reduces them to one enum value. For
        /// example, "Oben, Links" yields Oben and Links, and GetCombinedAlignment turns them into
        /// ObenLinks, while "Rechts" alone returns Rechts.
        /// </summary>
        private talreVio.GARVOTOR_LegendObject.Alignment GetAlignmentValue(string text)
        {
            var alignments = ConvertTextToAlignments(text);

            switch (alignments.Count())
            {
                case 1:
                    return alignments.First();
                case 2:
                    return GetCombinedAlignment(alignments);
                default:
                    // Three or more directions end up here as Zentriert.
                    return talreVio.GARVOTOR_LegendObject.Alignment.Zentriert;
            }
        }

        /// <summary>
        /// Combines one vertical direction with one horizontal one. Oben is checked before Unten,
        /// so a set holding both is decided by Oben.
        /// </summary>
        private talreVio.GARVOTOR_LegendObject.Alignment GetCombinedAlignment(IEnumerable<talreVio.GARVOTOR_LegendObject.Alignment> alignments)
        {
            if (alignments.Contains(talreVio.GARVOTOR_LegendObject.Alignment.Oben) )
            {
                if(alignments.Contains(talreVio.GARVOTOR_LegendObject.Alignment.Links))
                {
                    return talreVio.GARVOTOR_LegendObject.Alignment.ObenLinks;
                }
                else if (alignments.Contains(talreVio.GARVOTOR_LegendObject.Alignment.Rechts))
                {
                    return talreVio.GARVOTOR_LegendObject.Alignment.ObenRechts;
                }
            }
            else if (alignments.Contains(talreVio.GARVOTOR_LegendObject.Alignment.Unten))
            {
                if (alignments.Contains(talreVio.GARVOTOR_LegendObject.Alignment.Links))
                {
                    return talreVio.GARVOTOR_LegendObject.Alignment.UntenLinks;
                }
                else if (alignments.Contains(talreVio.GARVOTOR_LegendObject.Alignment.Rechts))
                {
                    return talreVio.GARVOTOR_LegendObject.Alignment.UntenRechts;
                }
            }



            // Reached when two directions do not form a vertical-horizontal corner, for example
            // Links together with Rechts.
            return talreVio.GARVOTOR_LegendObject.Alignment.Zentriert;
        }

        /// <summary>
        /// The shown text is built from the check boxes, not from EditValue, so the box text always
        /// mirrors the popup. The flag is cleared meanwhile so that this rebuild does not reset the
        /// boxes.
        /// </summary>
        private void popupContainerEditAusrichtung_QueryDisplayText(object sender, DevExpress.XtraEditors.Controls.QueryDisplayTextEventArgs e)
        {
            changeAlignmentValue = false;
            var alignments = GetCheckedAlignments();
            e.DisplayText = ConvertAlignmentsToText(alignments);
            changeAlignmentValue = true;
        }

        /// <summary>
        /// Yields in the fixed order Oben, Unten, Links, Rechts, which is the order the joined text
        /// takes.
        /// </summary>
        private IEnumerable<talreVio.GARVOTOR_LegendObject.Alignment> GetCheckedAlignments()
        {
            if (checkEditOben.Checked)
                yield return talreVio.GARVOTOR_LegendObject.Alignment.Oben;
            if (checkEditUnten.Checked)
                yield return talreVio.GARVOTOR_LegendObject.Alignment.Unten;
            if (checkEditLinks.Checked)
                yield return talreVio.GARVOTOR_LegendObject.Alignment.Links;
            if (checkEditRechts.Checked)
                yield return talreVio.GARVOTOR_LegendObject.Alignment.Rechts;

            // With no box checked, Zentriert is yielded, so the sequence is never empty.
            if (!checkEditOben.Checked && !checkEditUnten.Checked && !checkEditLinks.Checked && !checkEditRechts.Checked)
                yield return talreVio.GARVOTOR_LegendObject.Alignment.Zentriert;
        }

        /// <summary>
        /// Joins with ", " so that ConvertTextToAlignments can split on the comma and trim each
        /// part back into an enum name.
        /// </summary>
        private string ConvertAlignmentsToText(IEnumerable<talreVio.GARVOTOR_LegendObject.Alignment> alignments)
        {
            switch (alignments.Count())
            {
                case 0:
                    return string.Empty;
                case 1:
                    return alignments.First().ToString();
                default:
                    return string.Join(", ", (alignments.Take(alignments.Count())));
            }
        }

        /// <summary>
        /// Lazy iterator. Each comma-separated part that parses as an enum name is broken into its
        /// single directions, and parts that do not parse are skipped.
        /// </summary>
        private IEnumerable<talreVio.GARVOTOR_LegendObject.Alignment> ConvertTextToAlignments(string text)
        {
            int alignmentCount = 0;
            var alignmentStrings = text.Split(',');

            foreach (var alignmentString in alignmentStrings)
            {
                var trimmedString = alignmentString.Trim();
                talreVio.GARVOTOR_LegendObject.Alignment alignment;
                if (Enum.TryParse(trimmedString, out alignment))
                {
                    foreach (var subAlignment in SplitAlignment(alignment))
                    {
                        alignmentCount += 1;
                        yield return subAlignment;
                    }
                }
            }

            // Counts single directions, not parsed parts. "Zentriert" parses but splits into
            // nothing, so it also lands here and comes back as Zentriert.
            if (alignmentCount == 0)
                yield return talreVio.GARVOTOR_LegendObject.Alignment.Zentriert;
        }

        /// <summary>
        /// Matches enum names by substring. For example, UntenRechts contains "Unten" and "Rechts"
        /// and so yields Unten and then Rechts, while a name that contains none of the four yields
        /// nothing.
        /// </summary>
        private IEnumerable<talreVio.GARVOTOR_LegendObject.Alignment> SplitAlignment(talreVio.GARVOTOR_LegendObject.Alignment alignment)
        {
            if (alignment.ToString().Contains(talreVio.GARVOTOR_LegendObject.Alignment.Oben.ToString()))
                yield return talreVio.GARVOTOR_LegendObject.Alignment.Oben;
            if (alignment.ToString().Contains(talreVio.GARVOTOR_LegendObject.Alignment.Unten.ToString()))
                yield return talreVio.GARVOTOR_LegendObject.Alignment.Unten;
            if (alignment.ToString().Contains(talreVio.GARVOTOR_LegendObject.Alignment.Links.ToString()))
                yield return talreVio.GARVOTOR_LegendObject.Alignment.Links;
            if (alignment.ToString().Contains(talreVio.GARVOTOR_LegendObject.Alignment.Rechts.ToString()))
                yield return talreVio.GARVOTOR_LegendObject.Alignment.Rechts;
        }




        #endregion

        /// <summary>
        /// Makes Oben and Unten, and Links and Rechts, mutually exclusive by disabling the opposite
        /// box while one is checked and re-enabling it when that box is unchecked.
        /// </summary>
        private void checkEditAlignments_CheckedChanged(object sender, EventArgs e)
        {
            var cb = (DevExpress.XtraEditors.CheckEdit)sender;

            if (cb == checkEditOben)
            {
                checkEditUnten.Enabled = true;
                if (cb.Checked == true)
                {
                    checkEditUnten.Enabled = false;
                }
            }
            else if (cb == checkEditUnten)
            {
                checkEditOben.Enabled = true;
                if (cb.Checked == true)
                {
                    checkEditOben.Enabled = false;
                }
            }
            // This is a separate if rather than else-if because each box belongs to only one of
            // the two pairs.
            if (cb == checkEditLinks)
            {
                checkEditRechts.Enabled = true;
                if (cb.Checked == true)
                {
                    checkEditRechts.Enabled = false;
                }
            }
            else if (cb == checkEditRechts)
            {
                checkEditLinks.Enabled = true;
                if (cb.Checked == true)
                {
                    checkEditLinks.Enabled = false;
                }
            }
        }

        /// <summary>
        /// Runs when EditValue changes from code, for example in Load. It rebuilds the check boxes
        /// from the value and then rewrites the text into the joined form.
        /// </summary>
        private void popupContainerEditAusrichtung_EditValueChanged(object sender, EventArgs e)
        {
            if (!this.changeAlignmentValue)
                return;

            // Clearing all boxes first also re-enables any box disabled by its partner, so the new
            // combination can be checked.
            checkEditOben.Checked = false;
            checkEditUnten.Checked = false;
            checkEditLinks.Checked = false;
            checkEditRechts.Checked = false;

            var cb = (DevExpress.XtraEditors.PopupContainerEdit)sender;

            // The enum value is turned into its name and parsed. For example, ObenRechts gives
            // Oben and Rechts, so those two boxes get checked.
            var alignments = ConvertTextToAlignments(cb.EditValue.ToString());           
            foreach (var alignment in alignments)
            {
                switch (alignment)
                {
                    case talreVio.GARVOTOR_LegendObject.Alignment.Oben:
                        checkEditOben.Checked = true;
                        break;
                    case talreVio.GARVOTOR_LegendObject.Alignment.Unten:
                        checkEditUnten.Checked = true;
                        break;
                    case talreVio.GARVOTOR_LegendObject.Alignment.Links:
                        checkEditLinks.Checked = true;
                        break;
                    case talreVio.GARVOTOR_LegendObject.Alignment.Rechts:
                        checkEditRechts.Checked = true;
                        break; 
                    default:
                        break; 
                }
            }

            // The flag is cleared around the write so that the handler returns early if setting
            // Text raises EditValueChanged again.
            changeAlignmentValue = false;
            cb.Text = ConvertAlignmentsToText(alignments);
            changeAlignmentValue = true;
        }
    }
}
