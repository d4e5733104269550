// Stand-in for DevExpress CardView: a column view shown as rows on the grid control (one card per row).
using System;
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.Base;

namespace DevExpress.XtraGrid.Views.Card
{
    public class CardView : ColumnView
    {
        public CardView() { OptionsView = new CardOptionsView(); OptionsBehavior = new CardOptionsBehavior(); }
        public CardOptionsView OptionsView { get; }
        public CardOptionsBehavior OptionsBehavior { get; }
        public string CardCaptionFormat { get; set; }
        public int FocusedCardTopFieldIndex { get; set; }

        /// <summary>
        /// Multi-selection is always off here, unlike the DevExpress CardView, where
        /// OptionsSelection.MultiSelect can turn it on.
        /// </summary>
        internal override bool MultiSelectEnabled => false;
        internal override bool CheckBoxSelector => false;
        internal override bool Editable => OptionsBehavior.Editable;
        internal override bool AutoFillColumns => true;

        internal override void ApplyViewOptions(DataGridView g)
        {
            g.RowHeadersVisible = true;
            g.MultiSelect = false;
            g.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            foreach (DataGridViewColumn dc in g.Columns) dc.Frozen = false;
            g.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
        }
    }

    public class CardOptionsView
    {
        public bool ShowEmptyFields { get; set; } = true;
        public bool ShowQuickCustomizeButton { get; set; } = true;
        public bool ShowViewCaption { get; set; }
    }

    public class CardOptionsBehavior
    {
        public bool Editable { get; set; } = true;
        public bool AutoPopulateColumns { get; set; } = true;
    }
}
