using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;

namespace lorsaTra.easyDGM
{
    /// <summary>
    /// The objects picked in the section of a selection cut: a picked object is added to the
    /// list, picked again it is taken out; the one chosen in the list is highlighted in the
    /// section.
    /// </summary>
    public class xctrleasyDGMAnzeigeSchnittSelektion : DevExpress.XtraEditors.XtraUserControl
    {
        private ListBoxControl listBoxControlSelection;

        public xctrleasyDGMAnzeigeSchnittSelektion()
        {
            Name = "xctrleasyDGMAnzeigeSchnittSelektion";
            listBoxControlSelection = new ListBoxControl { Name = "listBoxControlSelection", Dock = DockStyle.Fill };
            listBoxControlSelection.SelectedIndexChanged += listBoxControlSelection_SelectedIndexChanged;
            Controls.Add(listBoxControlSelection);
        }

        /// <summary>
        /// True when the object is now selected, false when it was selected before and is taken
        /// out.
        /// </summary>
        public bool AddSelectedObject(object object1)
        {
            foreach (ListBoxItem item in listBoxControlSelection.Items)
            {
                if (item.Value == object1)
                {
                    listBoxControlSelection.Items.Remove(item);
                    return false;
                }
            }
            // A picked triangulation is shown by the object it was cut from.
            listBoxControlSelection.Items.Add(new ListBoxItem(object1, Convert.ToString((object1 as zalroRia.TriangulationToolCutCommonData.TriangulationDataContainer)?.OriginalObject)));
            return true;
        }

        public lorsaTra.easyDGM.xctrleasyDGMAnzeigeSchnitt ParentControl { get; set; }

        private void listBoxControlSelection_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (listBoxControlSelection.SelectedItem is ListBoxItem item)
                ParentControl?.HighlightObject(item.Value, true);
        }
    }
}
