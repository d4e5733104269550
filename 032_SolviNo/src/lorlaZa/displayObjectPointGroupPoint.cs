/*
 * A display-list entry for one point of a point group, whose position is read through Original.
 * Those coordinates drive extents, snapping and selection, and the canvas draws the entry through
 * DrawPointGroupPoint, which receives the whole object including the text placement, diameter and
 * line-width fields. Serialization covers only the version and the base data.
 */
using GeometrieManager;
using solsaBex;
using lorlaZa;
using solvino.lorlaZa.Interfaces;
using caldero;
using valtenia.VectorGeometry;
using fennoNor;

namespace lorlaZa
{
    public class displayObjectPointGroupPoint : displayObjectBase3D, garvotor_interface_drawable
    {
        /// <summary>
        /// Must be set before extents, snapping or selection are requested, because those read its
        /// coordinates directly.
        /// </summary>
        public solsaBex.isl_interface_commonDataNamedPoint Original = null;
        public double Diameter = 0;

        public displayObjectPointGroupPoint()
        {
        }

        #region serialization
        /// <summary>
        /// Maintains the definition of the serialization process.
        /// </summary>
        public override void DefineSerializationData(SerializationCallback cb)
        {
            //Versionsnummer:
            byte intBaseVersion = 1;
            cb.HandleVersion(intBaseVersion);

            //BASIS aufrufen
            base.DefineSerializationData(cb);
        }
        #endregion
        #region comps
        public string DisplayText = string.Empty;
        public double TextSize = 1;
        public double TextX = 0;
        public double TextY = 0;
        public double TextRotation = 0;
        public double LineWidth = 0;

        public override void SetMinMax(ref graphicDataSourceModule.Extents2D minmax)
        {
            // Only the X and Y of Original enter the extents.
            minmax.ExtendByCoord(Original.X, Original.Y);
        }
        public override bool IsSelectableByClass()
        {
            return true;
        }
        public override bool DrawToDrawingCanvas(solvino.lorlaZa.Interfaces.GraphicCanvasDrawingInterface canvas)
        {
            return canvas.DrawPointGroupPoint(this);
        }
        public override void GetPointSnapPoints(graphicDataSourceModule.PointSnap2D pointSnap)
        {
            bool dummy = pointSnap.AddSnapPoint(Original);
        }
        /// <summary>
        /// A point exactly at the search radius still counts, and Original is passed along with
        /// this object.
        /// </summary>
        public override void GetSelectionData(graphicDataSourceModule.SelectionData2D selectionData)
        {
            double searchRadius = selectionData.GetSearchRadius();
            if (selectionData.GetPointDistance2DToCursor(Original) <= searchRadius)
            {
                selectionData.AddSelectionObject(this, Original);
            }
        }
        #endregion
    }
}
