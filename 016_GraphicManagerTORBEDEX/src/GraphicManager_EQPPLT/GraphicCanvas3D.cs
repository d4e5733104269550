using GeometrieManager;
using solsabex.geometry;

namespace GraphicManager_EQPPLT
{
    /// <summary>
    /// Classe per la gestione del disegno di oggetti grafici nello spazio
    /// </summary>
    public class GraphicCanvas3D : GraphicCanvas
    {
        /// <summary>
        /// Costruttore di default.
        /// </summary>
        public GraphicCanvas3D()
        {
        }
        /// <summary>
        /// Every point counts as inside the drawing area, whatever its three coordinates, so no
        /// spatial point is excluded.
        /// </summary>
        protected override bool isInDwgArea(xyzPoint pt)
        {
            return true;

        }

        /// <summary>
        /// No point is ever in the plot area here, so plot-area handling never applies.
        /// </summary>
        protected override bool isInPltArea(xyzPoint pt)
        {
            return false;

        }

    }
}
