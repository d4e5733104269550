/*
 * Wraps an existing VolumeObject3D and reports its volume, formatted with a " M3" suffix, as one
 * "Teilvolumen" formula per entry in volumePos. It yields no formulas when no volume is linked or
 * its volume is zero.
 */
using System.Collections.Generic;
using caldero;
using zalroRia;
using lorlaZa;
using GeometrieManager;
using callator;
using sytaTec;


namespace zendaZa
{
    public class ProxyVolume : Parameter_Base, garvotor_Interface_GM_Container
    {
        /// <summary>
        /// Stays null when built with the parameterless constructor; GetQuantityList then returns
        /// an empty list.
        /// </summary>
        internal VolumeObject3D myVol = null;


        public ProxyVolume()
        {
        }

        public ProxyVolume(VolumeObject3D linkVol)
        {
            myVol = linkVol;        
        }

        public override List<formulaObj> GetQuantityList()
        {
            List<formulaObj> fOLFill = new List<formulaObj>();
            if (myVol != null)
            {
                // A zero volume produces no entries; every volume position otherwise gets the same
                // formatted value.
                if (myVol._Volumen != 0)
                {
                    string exportString = exportD11.formatedStr(myVol._Volumen) + " M3";
                    foreach (PositionStufe myBasePos in volumePos)
                    {
                        formulaObj volFormula = new formulaObj(myBasePos, MyParent.ObjectName, "Teilvolumen", exportString);
                        fOLFill.Add(volFormula);
                    }
                }
            }
            return fOLFill;
        }

       
    }
}
