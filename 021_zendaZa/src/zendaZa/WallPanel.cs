using caldero;

using System.Security.Cryptography;


using GeometrieManager; //GeoBasis
using galnono;
using valtenia.VectorGeometry;

namespace zendaZa
{
    /// <summary>
    /// Ein Panel ist ein Base-Wrapper
    /// Ein CubePanel
    /// </summary>
    public class WallPanel : ComponentBase
    {
        public bool isFix;
        public bool isCompensate;
        public double height;

        //bis zur äußersten Schicht ausfüllen
        public bool doRepeat = false;

        public WallPanel()
            : base()
        {
        }

        public override void DefineSerializationData(SerializationCallback cb)
        {
            // The order of the fields is the file format: height, isFix, doRepeat, isCompensate.
            // Changing it breaks existing files.
            cb.HandleVersion(1);
            cb.AddDouble(ref height);
            cb.AddBool(ref isFix);
            cb.AddBool(ref doRepeat);
            cb.AddBool(ref isCompensate);
            base.DefineSerializationData(cb);
        }

        public override string ToString()
        {
            if (myMaterial != null)
            {
                return ObjectName + ": "+ myMaterial._Bezeichnung;
            }
            return ObjectName;
        }

        /// <summary>
        /// für den 3D-Nachweis werden die Panels einmal dimensioniert bevor sie verteilt werden
        /// </summary>
        /// <param name="length">in global z-Richtung</param>
        /// <param name="width">in global x-Richtung</param>
        /// <returns>das erste Panel, welches eingemittelt ist und in Längen, Breiten,Achsen vielfach herunterrepliziert werden kann</returns>
        public virtual SegmentBufferObj getSegmentDef(double length, double width)
        {
            var ret = new Parameter_Cube();
            ret.length = length;
            ret.width = width;
            ret.height= height;
            return new SegmentBufferObj(this.ObjectName, myMaterial, ret) ;
        }

    }

}
