/*
 * Represents a single foundation whose parameters are held in one Parameter_Foundation. That
 * object is returned as the base parameter definition and is serialized before the base component
 * data. ToString adds a label before the parameter object's own text.
 */
using caldero;
using galnono;
using valtenia;
using fennoNor;
using System.Windows.Forms;
using GeometrieManager;

namespace zendaZa
{
    public class SingleFoundation : ComponentBase, SerializationInterface
    {
        Parameter_Foundation myVolumeDef = new Parameter_Foundation();

        public SingleFoundation()
        { }
        public Parameter_Foundation VolCubeDef { get => myVolumeDef; set => myVolumeDef = value; }
        public override Parameter_Base getParamBaseDef()
        {
            return myVolumeDef;
        }

        public override void DefineSerializationData(SerializationCallback cb)
        {
            cb.HandleVersion(1);
            // Assigned back so that loading replaces the parameter object.
            myVolumeDef = (Parameter_Foundation) cb.AddObject( myVolumeDef);

            base.DefineSerializationData(cb);
        }

        public override string ToString()
        {
            return "Single foundation:" + VolCubeDef.ToString();
        }
        bool closeBase = true;// for close or not the base
      
    }
}
