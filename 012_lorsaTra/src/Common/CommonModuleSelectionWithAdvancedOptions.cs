/*
 * Module selection dialog that adds a property grid for one global options object beside the
 * per-module list. Both constructors hand the modules to the base class and then bind the options
 * into the grid, which this class makes visible.
 */
using DevExpress.XtraVerticalGrid;
using caltaBex;
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace lorsaTra.Common
{
    public class CommonModuleSelectionWithAdvancedOptions<TSelection, TOptions>
        : CommonModuleSelectionWithOptions<TSelection> where TSelection : IModuleSelection where TOptions : class
    {
        public CommonModuleSelectionWithAdvancedOptions(IEnumerable<ModuleBase> modules,
            Func<ModuleBase, TSelection> factoryMethod, TOptions options) : base(modules, factoryMethod)
        {
            GlobalOptions = options;
            SetupPropertyGrid(options);
        }

        public CommonModuleSelectionWithAdvancedOptions(List<TSelection> moduleOptions,
            TOptions options) : base(moduleOptions)
        {
            GlobalOptions = options;
            SetupPropertyGrid(options);
        }

        public TOptions GlobalOptions { get; }

        private void SetupPropertyGrid(TOptions options)
        {
            // Null options throw ArgumentNullException, so the dialog cannot be built without an
            // options object.
            this.propertyGridControlGlobalOptions.SelectedObject =
                options ?? throw new ArgumentNullException(nameof(options));
            this.layoutControlItemPropertyGrid.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;

            if (options is INotifyPropertyChanged changed)
            {
                // Any property change refreshes every row, so that dependent values show their new
                // state, such as OffsetType after it replaces the offset object. BeginDataUpdate
                // and EndDataUpdate batch the refresh.
                changed.PropertyChanged += (s, e) =>
                {
                    this.propertyGridControlGlobalOptions.BeginDataUpdate();
                    this.propertyGridControlGlobalOptions.RefreshAllProperties();
                    this.propertyGridControlGlobalOptions.EndDataUpdate();
                };
            }
        }

    }
}
