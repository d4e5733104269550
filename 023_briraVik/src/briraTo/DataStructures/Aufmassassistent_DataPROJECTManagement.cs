using System.Collections.Generic;

namespace briraTo.DataStructures
{
    /// <summary>
    /// Project-level data provider for the takeoff assistant. The base returns empty results, and
    /// subclasses override the virtual members.
    /// </summary>
    public class Aufmassassistent_DataPROJECTManagement
    {
        public Aufmassassistent_DataPROJECTManagement()
        {

        }
        /// <summary>
        /// Created eagerly and replaceable through the setter, so a derived provider can be
        /// installed globally.
        /// </summary>
        private static Aufmassassistent_DataPROJECTManagement _instance = new Aufmassassistent_DataPROJECTManagement();
        public static Aufmassassistent_DataPROJECTManagement _Instance
        {
            get { return Aufmassassistent_DataPROJECTManagement._instance; }
            set { Aufmassassistent_DataPROJECTManagement._instance = value; }
        }

        /// <summary>
        /// The base always returns a new empty list, never null.
        /// </summary>
        public virtual List<InternalDataOptionObjekt> getDataOption()
        {
            List<InternalDataOptionObjekt> LReturn = new List<InternalDataOptionObjekt>();
            return LReturn;

        }

        public virtual string GetAufmassNodeString()
        {
            return string.Empty;
        }

        /// <summary>
        /// Point code of the terrain model with the given key; the base knows no terrain models.
        /// </summary>
        public virtual string GetDGMPointCode(int dgmKey)
        {
            return string.Empty;
        }

        /// <summary>
        /// Redraws the takeoff data after a change; the base has no graphic.
        /// </summary>
        public virtual void PerformGraphicUpdate()
        {
        }
    }
}
