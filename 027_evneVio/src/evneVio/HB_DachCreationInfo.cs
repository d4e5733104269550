/*
 * Bundles the inputs for creating or editing a roof: the component, its geometry and, for a new
 * roof, its height and wall layer; the constructor used sets EditMode.
 */
using System;
using torvaRel;

namespace evneVio
{
    public class HB_DachCreationInfo
    {
        public HB_Bauteil Dach;
        public HB_GeoDach GeoDach;
      

        public double Dachhoehe;      

        public bool EditMode;

        /// <summary>
        /// Stays an empty link unless the four-argument constructor replaces it with one built from
        /// the wall layer's ID.
        /// </summary>
        public HB_GuidLayerDef LayerWandLink = new HB_GuidLayerDef();

        public HB_DachCreationInfo()
        { }

        public HB_DachCreationInfo(HB_Bauteil dach, HB_GeoDach geoDach)
        {
            Dach = dach;
            GeoDach = geoDach;
            EditMode = true;
        }

        public HB_DachCreationInfo(HB_Bauteil dach, HB_GeoDach geoDach, double dachhoehe, Guid layerIDWand)
        {
            Dach = dach;
            GeoDach = geoDach;

            Dachhoehe = dachhoehe;           

            LayerWandLink = new HB_GuidLayerDef(layerIDWand);

            EditMode = false;
        }
    }
}
