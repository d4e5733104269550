using System;
using DevExpress.XtraGrid.Columns;

namespace lorsaTra.Basis.Filter.UI {
    /// <summary>
    /// Provides an specific argument type for the <see cref="xctrlVolumeObject3DFilterGrid.EndBatchOperation"/> event.
    /// The <see cref="SpecificColumn"/> provides an direct accesor to the column <i>triggering</i> the multi-selection.
    /// </summary>
    public class BatchEndEventArgs : EventArgs {

        /// <summary>
        /// Keeps the column that triggered the batch operation. The value is read-only for the
        /// lifetime of these arguments.
        /// </summary>
        public BatchEndEventArgs(GridColumn specific) {
            SpecificColumn = specific;
        }

        /// <summary>
        /// Returns the <see cref="GridColumn"/> concrete which has been involved.
        /// </summary>
        public GridColumn SpecificColumn { get; }
    }

}
