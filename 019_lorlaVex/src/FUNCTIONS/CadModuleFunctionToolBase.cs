using GeometrieManager;
using lorlaZa;
using System.Collections.Generic;
using torvaRel;
using solsaBex;
using galnono;
using valtenia;
using valtenia.VectorGeometry;

namespace lorlaVex.FUNCTIONS
{
    /// <summary>
    /// Base Class for all cadDatatools
    /// </summary>
    public class CadModuleFunctionToolBase : garvotor_interface_drawable
    {
        public CadModuleFunctionToolBase()
        {

        }

        /// <summary>
        /// The default draws nothing and reports success; derived tools override it to draw their
        /// own preview.
        /// </summary>
        public virtual bool drawObject(localDisplayList GL)
        {
            return true;
        }

        /// <summary>
        /// Receives the picked parent objects, such as the whole curve owning a picked segment.
        /// </summary>
        public virtual void SetData(List<object> objectList)
        { }



        /// <summary>
        /// entnimmt Daten aus dem Container und zeichnet
        /// </summary>
        public virtual void RefreshData()
        { }



    }
}
