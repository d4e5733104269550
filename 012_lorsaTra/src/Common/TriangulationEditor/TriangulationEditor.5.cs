using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Windows.Media.Media3D;
using valtenia.VectorGeometry;
using isl_calc;
using solvino;
using DevExpress.XtraVerticalGrid.Rows;
using drareTra;
using lorlaZa;
using DevExpress.XtraDataLayout;
using alveRo.Control3D;
using alveRo.Meshing;
using alveRo.Tools;

namespace lorsaTra.Common.TriangulationEditor
{
    public partial class TriangulationEditor : BaseTriangulationEditor
    {
        /// <summary>
        /// Groups modes by whether they add or remove triangles.
        /// </summary>
        public enum ModeCategories
        {
            Add,
            Remove
        }

        /// <summary>
        /// Contract for one editing tool; the editor forwards hit tests for mouse moves and clicks
        /// to the active mode.
        /// </summary>
        public interface IEditorMode
        {
            IEditorModeOptions EditorOptions { get; }

            IReadOnlyList<(garvotor_interface_drawable, string)> DisplayItems { get; }

            string ToolTip { get; }
            string ImageKey { get; }
            ModeCategories EditorCategory { get; }

            /// <summary>
            /// Decides which scene objects the ray hit test may return for this mode.
            /// </summary>
            Func<object, bool> GetFilter();
            void UpdateMove(ConnectedRayHitTestResult rayHit);
            /// <summary>
            /// Returns the undo step for the change, or null when nothing was changed.
            /// </summary>
            IUndoRedo MouseDown(ConnectedRayHitTestResult rayHit, System.Windows.Input.MouseEventArgs args);

            /// <summary>
            /// Discards any half-finished input such as picked but unused points.
            /// </summary>
            void Abort();
        }

        public TriangulationEditor()
        {
            InitializeComponent();
        }
    }
}
