/*
 * Lets the user pick one style per position when a position has several candidate styles, and runs
 * that choice over a whole list of positions. The static ShowDialog walks the position/style pairs
 * in order: it skips pairs with no styles, links single-style pairs at once, and, in interactive
 * mode, shows a picker for pairs with several styles. Each picker records the user's decision in
 * three flags set by its buttons. The loop reads these flags after the form closes and then links
 * the style, skips the position or stops. The ItemChecking and ItemCheck handlers work together so
 * the list keeps one checked entry, and the links made are then listed in an assignment grid.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using sytaTec;
using ObreDex;
using garvotor_Imagemanagement;
using veltaNia.garvotor_styleManagement.UserInterface;
using fenreNo;
using solvino;
using solvino.drareTra;

namespace veltaNia.isl_styleManagement.UserInterface
{
    public partial class xctrlStylePicker : DevExpress.XtraEditors.XtraUserControl
    {



        /// <summary>
        /// The order of this list matches the rows of the checked list, so a checked row index maps
        /// straight back to a style.
        /// </summary>
        private readonly List<GARVOTORStyle> _availableStyles;
        private readonly PositionStufe _postion;

        private bool _accepted;
        private bool _aborted;
        private bool _skip;

        /// <summary>
        /// Used only to tell the user, in the abort confirmation, how many positions would be left
        /// undone.
        /// </summary>
        private int _picksLeft;


        public xctrlStylePicker()
        {
            _accepted = false;
            _aborted = false;
            _skip = false;    

            InitializeComponent();
            setIcons();
        }

        public xctrlStylePicker(List<GARVOTORStyle> items, PositionStufe position, int picksLeft): this()
        {
            _availableStyles= items;
            _picksLeft = picksLeft;
            _postion = position;

            labelControlShortSummary.Text = "Position: " + position.Kurztext;
            memoEditLongSummary.Text = position.Langtext;

            // Max throws on an empty list, so the caller must pass at least one style; ShowDialog
            // only builds a picker for lists with more than one.
            int maxLength = _availableStyles.Max(s => s.ToString().Length);
            checkedListBoxControlStyles.DataSource =
                _availableStyles.Select(s => (NormedTab(s.ToString(), maxLength) + "[" + s.BuzzWordString + "]")).ToArray();

            // Starting with the first row checked means SelectedStyle has an index to read even if
            // the user accepts without clicking a row.
            checkedListBoxControlStyles.SetItemChecked(0, true);
        }

        public bool Accepted { get { return _accepted; } }
        public bool Aborted { get { return _aborted; } }
        public bool Skip { get { return _skip; } }

        public IReadOnlyList<GARVOTORStyle> Styles {get { return _availableStyles.AsReadOnly();}}
        /// <summary>
        /// Reads the first checked row; the two check handlers keep exactly one row checked, so
        /// this is the user's single choice.
        /// </summary>
        public GARVOTORStyle SelectedStyle { get { return _availableStyles[checkedListBoxControlStyles.CheckedIndices[0]]; } }
        

        private void setIcons()
        {
            simpleButtonAccept.Image = Management._Instance.GetImage("accept", true, 24, 24);
            simpleButtonAbortAll.Image = Management._Instance.GetImage("delete", true, 24, 24);
            simpleButtonSkip.Image = Management._Instance.GetImage("chevronright", true, 24, 24);
        }

        /// <summary>
        /// Pads text to one character past the longest entry, so the bracketed buzzwords start at
        /// the same column, e.g. "abc" with longest 7 becomes "abc" plus 5 spaces.
        /// </summary>
        private string NormedTab(string text, int longest, char c = ' ')
        {
            return text + new string(c, longest - text.Length+1);
        }

        private void simpleButtonAccept_Click(object sender, EventArgs e)
        {
            _accepted = true;
            _aborted = false;
            _skip = false;
            this.ParentForm.Close();
        }

        private void simpleButtonAbortAll_Click(object sender, EventArgs e)
        {
            // Answering No returns before any flag changes, so the picker stays open and the user
            // can keep choosing.
            DialogResult reAction = garvotorMessageBox.ShowMessage(string.Format("Es verbleiben {0} Positionen zu stilisieren. Trotzdem abbrechen?", _picksLeft), "Abbrechen mit Rückfrage", new[] { DialogResult.Yes, DialogResult.No }, IconTypes.Frage);
            if (reAction == DialogResult.No)
                return;

            _accepted = false;
            _aborted = true;
            _skip = false;
            this.ParentForm.Close();
        }

        /// <summary>
        /// Only a newly checked row matters here: it clears every other row so the list behaves
        /// like a single choice.
        /// </summary>
        private void checkedListBoxControlStyles_ItemCheck(object sender, DevExpress.XtraEditors.Controls.ItemCheckEventArgs e)
        {
            if (e.State != CheckState.Checked)
                return;

            CheckedListBoxControl cblbc = sender as CheckedListBoxControl;
            if (cblbc != null)
            {
                // The ItemChecking handler is detached while clearing, because it cancels any
                // change away from Checked and would block these programmatic unchecks.
                cblbc.ItemChecking -= checkedListBoxControlStyles_ItemChecking;
                for (int I = 0; I < _availableStyles.Count; I++)
                    if (I != e.Index)
                        cblbc.SetItemChecked(I, false);
                cblbc.ItemChecking += checkedListBoxControlStyles_ItemChecking;
            }
            else
                throw new ArgumentException("ItemCheck event was sent from a non-(isl CheckedListboxControl), sender-object");
        }

        /// <summary>
        /// Blocks unchecking the current row, so the choice can only move by checking a different
        /// row.
        /// </summary>
        private void checkedListBoxControlStyles_ItemChecking(object sender, DevExpress.XtraEditors.Controls.ItemCheckingEventArgs e)
        {
            if (e.OldValue == CheckState.Checked)
                e.Cancel = true;
        }

        private void labelControl_SizeChanged(object sender, EventArgs e)
        {
            layoutControlGroup2.Height = labelControlShortSummary.Height + LayoutControlLongSummary.Height;
        }

        private void labelControlShortSummary_SizeChanged(object sender, EventArgs e)
        {
            // Sizes the top layout to fit the short label plus the long-text item, so it grows as
            // the label wraps vertically.
            layoutControl2.Height = labelControlShortSummary.Height + LayoutControlLongSummary.Height;
        }

        public void UpdateSize()
        {
            ClientSize = layoutControl1.MinimumSize;
        }

        public static void ShowDialog
            (IWin32Window owner
            ,IReadOnlyList<KeyValuePair<PositionStufe,List<GARVOTORStyle>>> allPositionStylePairs)
        {
            #region queryByMsg
            // The localizer changes the captions of the Yes and No buttons for this box only; a
            // Yes result turns on interactive picking below.
            DialogResult queryRes = garvotorMessageBox.ShowMessage(
                "Allen im Leistungsverzeichnis vertretenen Positionen wurden als Templates bzw. Bausteine konzipierte LV.Styles zugeordnet." + System.Environment.NewLine +
                "Sollen für die jeweiligen Templates bzw. Bausteine Materiallisteneinträge angelegt werden? (Ja)" + System.Environment.NewLine +
                "Die späteren Zuordnungen können in jedem Fall in der LV.Maske angepasst werden.",
                "Auswertung Templates zu Positionen",
                new[] { DialogResult.Yes, DialogResult.No },
                IconTypes.Information,
                new DynamicLocalizer(DevExpress.XtraEditors.Controls.Localizer.Active) 
                { 
                    [DevExpress.XtraEditors.Controls.StringId.XtraMessageBoxYesButtonText] = "Nein für alle",
                    [DevExpress.XtraEditors.Controls.StringId.XtraMessageBoxNoButtonText] = "Nein"
                },
                null);
            #endregion
            #region Query user if he wants to use habd steering mode for template assignement
            bool manualMode = queryRes == DialogResult.Yes;
            List<KeyValuePair<PositionStufe, List<GARVOTORStyle>>> updatedStyles = new List<KeyValuePair<PositionStufe, List<GARVOTORStyle>>>();

            // Stops early when every pair is empty, since the loop would then link nothing.
            if (!allPositionStylePairs.Any(p => p.Value.Count > 0))
            {
                DialogResult message = garvotorMessageBox.ShowMessage("alle bereitgestellten Positionsstile sind leer", "LV.Style-Zuordnungen");
                return;
            }
            int successfullAssociations = 0;
            int index = -1;

            // Counts only pairs that need a choice; the window title shows this number,
            // decremented after each picker.
            int remaining =  allPositionStylePairs
                .Count(p => p.Value.Count > 1);
            foreach (var pair in allPositionStylePairs)
            {
                index++;

                PositionStufe ps = pair.Key;
                List<GARVOTORStyle> stylePath = pair.Value;
                if(stylePath.Count == 0)
                    continue;

                // A single candidate is linked without asking, in either mode.
                if (stylePath.Count == 1) 
                {
                    ps.StyleLink.SetLink(stylePath[0]);
                    updatedStyles.Add(new KeyValuePair<PositionStufe, List<GARVOTORStyle>>(ps, stylePath));
                    successfullAssociations++;
                }
                else if(stylePath.Count > 1 && manualMode) //interactive mode
                {
                    // Counts the current pair and all pairs after it, including empty and
                    // single-style ones, e.g. 5 pairs at index 2 gives 3.
                    int remainingTemplates = allPositionStylePairs.Count - index;
                    var frm = new xctrlStylePicker(stylePath, ps, remainingTemplates);
                    frm.ShowForm(string.Format("Reihe:{0} ({1})", ps.ValueOZ, remaining--), owner, true);
                    frm.UpdateSize();

                    // If the form closes without any button, none of the flags is set, and the
                    // loop moves on without linking this pair.
                    if (frm.Accepted)
                    {
                        ps.StyleLink.SetLink(frm.SelectedStyle);
                        updatedStyles.Add(new KeyValuePair<PositionStufe, List<GARVOTORStyle>>(ps, stylePath));
                        successfullAssociations++;
                    }
                    else if (frm.Skip)
                        continue;
                    else if (frm.Aborted) 
                        break;
                }
            }
            #endregion

            // Only pairs that were actually linked go to the grid; skipped, aborted or unchosen
            // pairs are left out.
            if(successfullAssociations > 0)
            {
                xctrlStyleAssigningGrid acontrol = new xctrlStyleAssigningGrid();
                using (garvotorForm frm = new garvotorForm("Stilzuordnungen", false, false, acontrol))
                {
                    acontrol.SetColumns(updatedStyles);
                    DialogResult done = frm.ShowDialog(owner);


                }
            }
            else if(!manualMode) 
            {
                // In interactive mode, zero links is the user's own outcome, so this hint only
                // appears in automatic mode.
                DialogResult showHint = garvotorMessageBox.ShowMessage("Die automatische Zuordnung von Stilen konnte für keine der vorhandenen Positionen vorgenommen werden." + System.Environment.NewLine +
                       "Die einzige Übereinstimmungsbedingung ist: nur dann werden Stile zugeordnet, werden wenn es sich um einen Einzelstil mit Baustein-Token handelt und dieser ist bisher noch nicht als ein Position gefunden worden.",
                       "LV.Style-Zuordnungen");
            }

        }

        /// <summary>
        /// Like the other buttons, this sets exactly one flag before closing, so the caller sees a
        /// single outcome.
        /// </summary>
        private void simpleButtonSkip_Click(object sender, EventArgs e)
        {
            _accepted = false;
            _aborted = false;
            _skip = true;
            this.ParentForm.Close();
        }
    }
}
