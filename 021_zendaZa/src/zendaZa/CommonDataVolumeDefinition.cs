using System;
using System.Collections.Generic;
using System.Linq;
using System.Collections.ObjectModel;

using System.Windows.Forms;
using garvotor_icons;
using lorlaZa;
using caldero;




namespace zendaZa
{
    /// <summary>
    /// singelton!!!
    /// alle Volumes werden zentral gelagert,
    /// damit sie an mehreren Stellen aufgezehrt werden zu können
    /// alle Klumpfäden werden also doppelt definiert
    /// 1. Ausgangsdefinitionfür Drehung
    /// 2. Selektierbar für Koordinatensystem irn WOrld
    /// </summary>
    public class CommonDataVolumeDefinition : SerializationInterface
    {

        private static CommonDataVolumeDefinition _instance;
        private List<ComponentBase> volumeDefList = new List<ComponentBase>();

        private CommonDataVolumeDefinition()
        {

        }



        public static CommonDataVolumeDefinition _Instance
        {
            get
            {
                if (_instance == null)
                {
                    _instance = new CommonDataVolumeDefinition();
                }
                return _instance;
            }
        }

        /// <summary>
        /// Gives a read-only view: callers must add and remove through the methods of this class.
        /// </summary>
        public ReadOnlyCollection<ComponentBase> VolumeDefList
        {
            get
            {
                return this.volumeDefList.AsReadOnly();
            }
        }

        /// <summary>
        /// Checks the name against every other element, leaving out newVol itself, so renaming an
        /// element does not clash with its own name. The match is exact and case-sensitive.
        /// </summary>
        public bool hasSameName(ComponentBase newVol, String nName)
        {
            foreach (ComponentBase vobj in volumeDefList)
            {
                if (!vobj.Equals(newVol)) //über das Aggregat könnten noch Fehler geworfen werden
                {
                    if (vobj.ObjectName.Equals(nName)) return true;
                }
            }
            return false;
        }


        /// <summary>
        /// alle Volumendefinitionen zeichnen
        /// 2D
        /// </summary>
        /// <param name="GL"></param>
        public void draw(localDisplayList GL)
        {
            // If one item throws, the exception is swallowed and the items after it are not drawn.
            try
            {
                foreach (var item in volumeDefList)
                {
                    item.draw2D(GL);
                }
            }
            catch
            { }
        }




        /// <summary>
        /// If the element is already listed, it is replaced at the same position, which keeps the
        /// drawing order. Otherwise it is added to the end. Equality uses Equals.
        /// </summary>
        public void addVolumeDef(ComponentBase newVol)
        {
            //ist es ein "Update" des Elements? 
            Int32 rmvAt = -1;
            if (volumeDefList.Contains(newVol))
            {
                Int32 i = 0;
                foreach (ComponentBase volD1 in volumeDefList)
                {
                    if (volD1.Equals(newVol))
                    {
                        //ersetze es in den gesamten Liste
                        rmvAt = i;
                        break;
                    }
                    i++;
                }
                volumeDefList.RemoveAt(rmvAt);
                volumeDefList.Insert(rmvAt, newVol);

            }
            else //neue im Bereich erzeugter Klumpen
            {
                volumeDefList.Add(newVol);
            }





        }

        public void deleteVolumeDef(ComponentBase volToDel)
        {
            // Removes only the first match; does nothing if the element is not listed.
            Boolean ret = volumeDefList.Remove(volToDel);
        }

        public void DefineSerializationData(SerializationCallback cb)
        {
            cb.HandleVersion(1);

            if (cb.SerializationVersion == 1)
            {
                cb.AddGenericObjectList(volumeDefList);
            }
        }
        
    }
}
