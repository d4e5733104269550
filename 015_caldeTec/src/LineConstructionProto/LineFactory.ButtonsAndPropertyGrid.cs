/*
 * Switches the active line-creation control per category and shows that control's options in the
 * category's property grid. A selection request from a button is passed to SelectFactoryControl.
 * That method clears and unselects the control previously stored for the same category in
 * _activeModes. It then binds the new control's Options to the grid, sizes the grid to its visible
 * rows, and records and selects the new control. Separately, horizon combo-box editors are built
 * for property-grid cells.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraLayout;
using DevExpress.XtraLayout.Utils;
using DevExpress.XtraVerticalGrid;
using zendaZa.Interactive;
using solsaBex;
using lorlaZa;
using fennoNor.Extensions.Generic;
using zendaZa.ixderen.LineDataFunctions;

namespace LineConstructionProto
{
    public partial class LineFactory : XtraUserControl, ILineCreationToolModuleConnection, ILineCreationToolPointProvider, ILineFactory, ILineFactoryEvents
    {
        #region Methoden

        private void FitContent(PropertyGridControl propertyGrid)
        {
            // Walks every row recursively through ChildRows and adds up the heights of the visible
            // ones; for example, three visible 20-pixel rows give 60 + 12 = 72.
            int height = propertyGrid.TraverseTreeStructure(g => g.Rows, r => r, r => r.ChildRows).Where(r => r.Visible).Sum(r => r.Height)+12;//hinzugefügt, da es nicht die richtige Größe errechnet hat
            // Setting the minimum and maximum to the same height keeps the layout from stretching
            // or shrinking the grid, while a width of 0 leaves the width unconstrained.
            propertyGrid.MaximumSize = new System.Drawing.Size(0, height);
            propertyGrid.MinimumSize = new System.Drawing.Size(0, height);
            propertyGrid.Height =height;
        }

        private void SelectFactoryControl(ILineFactoryControl<IOptions> button)
        {

            //hier Änderung das Button hinzugefügt wird falls schon vorhanden wird er Deaktiviert
            if (_activeModes.TryGetValue(button.Options.Category, out var oldButton))
            {
                // A null entry means no control is active for this category, so nothing is cleaned
                // up and selection continues.
                if (oldButton == null) ;
                else if (oldButton.Equals(button))
                {
                    // Reselecting the control that is already active returns at once, so its
                    // entered values are kept.
                    return;
                }
                else
                {
                    // Clears the interactive values of the control being replaced before it is
                    // told it is unselected.
                    oldButton.Options.InteractiveValues.ForEach(i => { i.Clear(); });
                    oldButton.ControlUnselected();
                    _activeModes[button.Options.Category] = null;
                }
            }

            // The dictionary indexer throws if no grid is registered for this category, and the
            // grid's control must be a PropertyGridControl.
            var grid = _propertyGridControls[button.Options.Category];
            if (button.Options.ShowGrid)
            {
                var propertyGrid = grid.Control as PropertyGridControl;
                // Detaching the object and clearing the rows first makes the grid build its rows
                // from the new options only.
                propertyGrid.SelectedObject = null;
                propertyGrid.Rows.Clear();
                propertyGrid.SelectedObject = button.Options;
                FitContent(propertyGrid);
                grid.Visibility = LayoutVisibility.Always;
            }
            else
            {
                grid.Visibility = LayoutVisibility.Never;
            }
            _activeModes[button.Options.Category] = button;
            button.ControlSelected();


            fl?.Invoke();
        }

        #endregion Methoden

        #region Buttons

        public void FactoryButtonRequestSelection(object sender, EventArgs e)
        {
            // The sender must be the requesting control itself, because any other type fails this
            // cast.
            SelectFactoryControl((ILineFactoryControl<IOptions>)sender);
        }

        #endregion Buttons

        #region PropertyGrid

        public RepositoryItemComboBox CreateHorizonRepo(IEnumerable<isl_interface_dgmHorizon> horizons) => CreateHorizonRepo(horizons, _graphicDataSource);

        public static RepositoryItemComboBox CreateHorizonRepo(IEnumerable<isl_interface_dgmHorizon> horizons, graphicDataSourceModule graphics)
        {
            // Null or empty input yields an empty, read-only combo box, and HideTextEditor lets
            // users only pick listed items.
            bool valid = horizons != null && horizons.Any();
            var repo = new RepositoryItemComboBox
            {
                TextEditStyle = TextEditStyles.HideTextEditor,
            };
            if (valid)
            {
                repo.Items.AddRange(horizons.ToArray());
            }
            else
            {
                repo.ReadOnly = true;
            }
            return repo;
        }

        #endregion PropertyGrid
    }
}
