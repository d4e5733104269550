using GeometrieManager;
using solsabex.geometry;

namespace GraphicManager_EQPPLT
{
    /// <summary>
    /// Classe per la gestione del disegno di oggetti grafici nel piano
    /// </summary>
    public class GraphicCanvas2D : GraphicCanvas
    {
        /// <summary>
        /// Costruttore di default.
        /// </summary>
        public GraphicCanvas2D()
        {
        }

        /// <summary>
        /// Every point counts as inside the drawing area, so no point is excluded, whatever its
        /// coordinates, including points far outside any visible region.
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
