/*
 * Defines the default visibility checker: every Check method returns false, and subclasses
 * override these methods with real tests against the connected view. It also supplies the
 * text-size rule those subclasses use, a fixed readable minimum of 4 and a scale factor taken from
 * ConnectedView. The scale factor falls back to 1 when no view is attached.
 */
using solsaBex;

namespace lorlaZa.ImplementationSKIA
{
    internal class SkiaVisibilityCheckGraphic
    {

 
        public SkiaGraphicDataView ConnectedView { get; set; }

        /// <summary>
        /// The threshold is compared with the text size times GlobalTextSizeFactor. With a factor
        /// of 1, any size below 4 counts as unreadable.
        /// </summary>
        public double MinimumTextSize
        {
            get { return 4; }
        }

        public float GlobalTextSizeFactor
        {
            get
            {
                if (ConnectedView == null)
                {
                    return 1;
                }

                return ConnectedView.ViewTextSizeFactor;
            }
        } 

        /// <summary>
        /// With no override, every object is reported as not visible.
        /// </summary>
        internal virtual bool CheckTriangleVisible(InterfacePointBase vertex1, InterfacePointBase vertex2, InterfacePointBase vertex3)
        {
            return false;
        }

        internal virtual  bool CheckTextVisible(displayObjectText2D textobj)
        {
            return false;
        }

        internal virtual bool CheckTextVisible(displayObjectTextOnLine2D textobj)
        {
            return false;
        }

        internal virtual bool CheckArcVisible(displayObjectArc2D arc)
        {
            return false;
        }

        internal virtual bool CheckCircleVisible(displayObjectCircle2D circle2D)
        {

            return false;
        }

        internal virtual bool CheckPolylineVisible(displayObjectPolyline2D displayobj)
        {
            return false;
        }

        internal virtual bool CheckConnectedCurveVisible(displayObjectConnectedCurve2D displayobj)
        {
            return false;
        }

        internal virtual bool CheckLineVisible(displayObjectLine3D line)
        {
            return false;
        }

        internal virtual bool CheckPointVisible(InterfacePointBase vertex1)
        {
            return false;
        }

        internal virtual bool CheckRectangleVisible(displayObjectRectangle2D rec)
        {
            return false;
        }
    }
}
