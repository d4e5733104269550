using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;
using DevExpress.XtraVerticalGrid;
using static lorsaTra.Basis.Filter.Util.EmbankmentAdapters;

namespace lorsaTra.Basis.Filter.UI.PopUps
{
    /// <summary>
    /// Common part of the line offset editors: a layout whose first item edits the offset options
    /// in a property grid; the derived editors add their own items to it.
    /// </summary>
    public class xctrlLineOffsetOptions : XtraUserControl
    {
        protected LayoutControl layoutControl1;
        protected LayoutControlGroup Root;
        private readonly PropertyGridControl propertyGridOptions = new PropertyGridControl();

        /// <summary>The options currently edited.</summary>
        protected OptionsAdapter _options;

        public xctrlLineOffsetOptions() : this(null)
        {
        }

        protected xctrlLineOffsetOptions(OptionsAdapter options)
        {
            layoutControl1 = new LayoutControl { Dock = DockStyle.Fill };
            Root = layoutControl1.Root;
            layoutControl1.AddItem("Optionen", propertyGridOptions).TextVisible = false;
            Controls.Add(layoutControl1);
            if (options != null)
            {
                SetSelectedOptions(options);
            }
        }

        protected void SetSelectedOptions(OptionsAdapter options)
        {
            _options = options;
            propertyGridOptions.SelectedObject = options;
        }
    }
}
