/*
 * Shows one grid row per position with its OZ and short description, plus an editable style column
 * backed by a combo box. SetColumns wraps each position in a StyleGridDataFormat, fills the combo
 * with all styles and binds the wrappers to the grid. Picking a style in the combo writes it
 * through the wrapper into the position's style link. SetColumns must run before any selection
 * change, since the handler indexes _source.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using torvaRel;
using sytaTec;
using ObreDex;
using veltaNia.garvotor_styleManagement.UserInterface;

namespace veltaNia.garvotor_styleManagement.UserInterface
{
    public partial class xctrlStyleAssigningGrid : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// Same order as the grid's data source, so a data source index from the view indexes this
        /// list directly.
        /// </summary>
        List<StyleGridDataFormat> _source;
        public xctrlStyleAssigningGrid()
        {
            InitializeComponent();
        }

        public void SetColumns(List<KeyValuePair<PositionStufe, List<GARVOTORStyle>>> data)
        {
            // Only each pair's key is read; the style lists in the values are ignored.
            _source = data
              .Select(d => new StyleGridDataFormat(d.Key))
              .ToList();

            var allStyles = CommonDataStyleConnection._Instance.GetGMStyles();
            repositoryItemComboBox1.Items.AddRange(allStyles);

            gridControlStyles.DataSource = _source;
        }

        public class StyleGridDataFormat
        {
            readonly PositionStufe _pos;

            public StyleGridDataFormat(PositionStufe pos)
            {
                _pos = pos;
                OZ = pos.ValueOZ;
                ShortDescription = pos.Kurztext;
            }

            public string OZ { get; private set; }
            public string ShortDescription { get; private set; }
            public GARVOTORStyle Style
            {
                get
                {
                    return _pos.StyleLink.GetStyle();
                }
                set
                {
                    // Skips SetLink when the chosen style equals the current one.
                    if (value == this.Style) return;
                    _pos.StyleLink.SetLink(value);
                }
            }
        }

        private void repositoryItemComboBox1_SelectedValueChanged(object sender, EventArgs e)
        {
            var selectedRow = gridViewStyles.GetSelectedRows();
            if(selectedRow.Length != 1)
            {
                return;
            }
            // Converts the view row handle to the list index, because sorting can reorder grid
            // rows.
            var dataIndex = gridViewStyles.ViewRowHandleToDataSourceIndex(selectedRow[0]);
            var comboBox = sender as DevExpress.XtraEditors.ComboBoxEdit;
            if(comboBox != null)
            {
                var newStyleForPosition = comboBox.SelectedItem as GARVOTORStyle;
                // A cleared or non-style selection leaves the position's style unchanged.
                if(newStyleForPosition != null)
                {
                    _source[dataIndex].Style = newStyleForPosition;
                }
            }
            else
            {
                throw new ArgumentException("Selected object is no DevExpress ComboBoxEdit.");
            }
        }

        private void simpleButtonClose_Click(object sender, EventArgs e)
        {
            // Closes the hosting form, not just this control.
            this.ParentForm.Close();
        }
    }
}
