/*
 * Nested enum of pick modes that editor modes pass to PickPoint, as DeletePoint does with OnPoint
 * when it needs the hovered vertex rather than an arbitrary position.
 */
using System.Windows.Forms;
using drareTra;
using solvino;
using valtenia.VectorGeometry;
using DevExpress.Utils;
using lorlaZa;
using fennoNor.Extensions.Generic;
using static alveRo.Control3D;

namespace lorsaTra.Common.TriangulationEditor
{
    partial class TriangulationEditor
    {
        public abstract partial class BaseEditorMode : IEditorMode
        {
            protected enum PointPick
            {
                Free,
                OnEdge,
                OnPoint
            }
        }
    }
}
