/*
 * Lays out a list of line-factory tool controls in a row with a caption above each, puts a
 * property grid on its own line below them, and returns a state object that tracks the selected
 * tool. Each tool's SelectRequested event routes into Select, which unselects the previous tool,
 * selects the new one and loads its options into the grid. The grid's cell editors come from the
 * current tool's options whenever those supply one.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;
using DevExpress.XtraVerticalGrid;
using DevExpress.XtraVerticalGrid.Rows;
using zendaZa.Interactive;

namespace LineConstructionProto
{
    public static class LineFactoryControlExtensions
    {
        /// <summary>
        /// Holds the layout pieces and the tool list; Current stays null until the first successful
        /// Select.
        /// </summary>
        public sealed class LineFactoryControlState<TOptions> where TOptions : IOptions
        {
            public LineFactoryControlState(PropertyGridControl propertyGrid, LayoutControlItem propertyGridLayoutItem, LayoutControlGroup layoutGroup, IReadOnlyList<ILineFactoryControl<TOptions>> all)
            {
                this.Current = null;
                this.PropertyGrid = propertyGrid;
                this.PropertyGridLayoutItem = propertyGridLayoutItem;
                this.LayoutGroup = layoutGroup;
                this.All = all;
            }

            public ILineFactoryControl<TOptions> Current { get; private set; }
            public IReadOnlyList<ILineFactoryControl<TOptions>> All { get; }
            public PropertyGridControl PropertyGrid { get; }
            public LayoutControlItem PropertyGridLayoutItem { get; }
            public LayoutControlGroup LayoutGroup { get; }

            public void Select(object s)
            {
                // A sender that is not a tool of this options type is ignored, and the current
                // selection stays as it is.
                if (!(s is ILineFactoryControl<TOptions> control)) return;

                // The old tool is unselected before the new one is selected.
                Current?.ControlUnselected();

                Current = control;

                Current.ControlSelected();

                // The grid is cleared before the new options are assigned so rows from the
                // previous tool never remain; when ShowGrid is false the grid stays empty.
                PropertyGrid.SelectedObject = null;
                PropertyGrid.Rows.Clear();

                if (Current.Options.ShowGrid)
                {
                    PropertyGridLayoutItem.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;

                    PropertyGrid.SelectedObject = Current.Options;

                    if (Current.Options.MainFieldName != null)
                    {
                        // Rows are looked up by field name; focusing the main field and opening
                        // its editor lets the user type a value right away.
                        PropertyGrid.FocusedRow = PropertyGrid.Rows[Current.Options.MainFieldName];
                        PropertyGrid.ShowEditor();
                    }
                }
            }

            public bool PostEditor()
            {
                return PropertyGrid.PostEditor();
            }
        }

        /// <summary>
        /// Passes the layout control's own AddGroup and AddItem methods as the group and item
        /// factories.
        /// </summary>
        public static LineFactoryControlState<TOptions> AddLineFactoryControls<TOptions>(this LayoutControl layoutControl, IReadOnlyList<ILineFactoryControl<TOptions>> controls) where TOptions : IOptions => AddLineFactoryControls(controls, layoutControl.AddGroup, layoutControl.AddItem);

        public static LineFactoryControlState<TOptions> AddLineFactoryControls<TOptions>(this IReadOnlyList<ILineFactoryControl<TOptions>> controls, Func<LayoutControlGroup> addGroup, Func<DevExpress.XtraLayout.BaseLayoutItem, DevExpress.XtraLayout.Utils.InsertType, LayoutControlItem> additem) where TOptions : IOptions
        {
            LineFactoryControlState<TOptions> state;

            var layoutControlGroup = addGroup();
            // A flowing, borderless, captionless group makes the tools read as a single toolbar
            // row.
            layoutControlGroup.LayoutMode = DevExpress.XtraLayout.Utils.LayoutMode.Flow;
            layoutControlGroup.FlowDirection = FlowDirection.LeftToRight;
            layoutControlGroup.GroupStyle = DevExpress.Utils.GroupStyle.Light;
            layoutControlGroup.GroupBordersVisible = false;
            layoutControlGroup.TextVisible = false;

            foreach (var control in controls)
            {
                var layoutControlItem = layoutControlGroup.AddItem();
                layoutControlItem.Control = control.Control;
                layoutControlItem.Text = control.Text;
                layoutControlItem.TextVisible = true;
                layoutControlItem.TextLocation = DevExpress.Utils.Locations.Top;
                layoutControlItem.AppearanceItemCaption.FontSizeDelta = -2;
                layoutControlItem.AppearanceItemCaption.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
                layoutControlItem.AppearanceItemCaption.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;

                // The control's width is padded by 4 pixels and used as both size and max size,
                // e.g. a 32×32 control gives a 36×32 item.
                var newItemSize = control.Control.Size + new Size(4, 0);

                layoutControlItem.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;

                layoutControlItem.Size = newItemSize;
                layoutControlItem.MaxSize = newItemSize;

                var captionFont = layoutControlItem.AppearanceItemCaption.Font;

                using (var graphics = Graphics.FromHwnd(IntPtr.Zero))
                {
                    // The caption is sized for two lines of the caption font. For a font height of
                    // 11.5 px this gives 23 px, and an item 36 px wide gets a text width of 40 px.
                    // The screen Graphics is used only for this measurement and is then disposed.
                    var mausparameter_HEIGHT  = captionFont.GetHeight(graphics);

                    int mausparameter_RaysAbove = 0;

                    float captionHeightTwoLines = mausparameter_HEIGHT * 2 + mausparameter_RaysAbove;

                    layoutControlItem.TextSize = new Size(layoutControlItem.Size.Width + 4, (int)Math.Ceiling(captionHeightTwoLines));
                }
            }
            
            // additionl space for property grid

            var propertyGrid = new PropertyGridControl
            {
                Name = Guid.NewGuid().ToString(),
            };

            // The grid item is inserted below the tool group, and StartNewLine keeps it from
            // flowing beside the tools.
            var meas = additem(layoutControlGroup, DevExpress.XtraLayout.Utils.InsertType.Bottom);

            meas.Control = propertyGrid;
            meas.TextVisible = false;
            meas.StartNewLine = true;

            // The state must exist before the handlers below are attached, because they capture
            // it.
            state = new LineFactoryControlState<TOptions>(propertyGrid, meas, layoutControlGroup, controls);

            // Runs for each grid cell. With no tool selected the grid's default editor is used;
            // otherwise the current options may supply a repository item by field name and row
            // type, and a null result keeps the default.
            propertyGrid.CustomRecordCellEdit += (x, e) =>
            {
                if (state.Current == null) return;

                var opts = state.Current.Options;

                var repo = opts.GetRepository(e.Row.Properties.FieldName, e.Row.Properties.RowType);

                if (repo != null)
                    e.RepositoryItem = repo;
            };

            // Select casts the sender, so the tool must raise SelectRequested with itself as the
            // sender.
            foreach (var contr in controls)
                contr.SelectRequested += (x, y) => state.Select(x);

            return state;
        }
    }
}
