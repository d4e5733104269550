/*
 * Holds the placement points and four lists of linked positions (volume, upper, lower and lateral
 * area) for a parameterized volume, and stores them through the serialization callback. When
 * writing, each position list is reduced to posLink objects that carry only the position's GUID.
 * When reading, those GUIDs are looked up in the global GUID reference tool to recover the live
 * PositionStufe objects. GetQuantityList joins four overridable per-area lists, all empty here, so
 * subclasses supply the actual quantities. createTessalation, draw2D and getVolumeObj are likewise
 * empty hooks for subclasses.
 */
using GeometrieManager;
using callator;
using lorlaZa;
using sytaTec;
using caldero;
using fennoNor;
using zalroRia;
using System;
using System.Collections.Generic;

//Base for parameterize 2D to 3D -> 3D volume

namespace zendaZa
{
    //simple reference for serialization of positionStufe
    public class posLink : SerializationInterface
    {
        /// <summary>
        /// GUID of the referenced PositionStufe; it stays Guid.Empty until getList fills it or a
        /// read replaces it.
        /// </summary>
        public Guid myID = Guid.Empty;

        #region SerializationInterface Members
        /// <summary>
        /// Parameterless so getList can create an empty link first and then set its ID.
        /// </summary>
        public posLink()
        {
        }


        void SerializationInterface.DefineSerializationData(SerializationCallback cb)
        {
            // Version 1 of the link format holds nothing but the GUID.
            cb.HandleVersion(1);
            myID = cb.AddGUID(myID);
        }
        #endregion
    }

    public abstract class Parameter_Base: SerializationInterface, garvotor_Interface_GM_Container
    {
        public GeoPoint3D TranslationPoint;
        public GeoPoint3D RotationPoint;
        public GeoPoint3D TranslationPointDest;
        public GeoPoint3D RotationPointDest;

        public GeoOffset TranslationPointOffset;
        public GeoOffset RotationPointOffset;

        /// <summary>
        /// Starts as a fresh ComponentBase, so ToString has an object to read from unless the
        /// setter replaces it.
        /// </summary>
        private ComponentBase myParent = new ComponentBase();

        public List<PositionStufe> volumePos = new List<PositionStufe>();
        public List<PositionStufe> UpperAreaPos = new List<PositionStufe>();
        public List<PositionStufe> LowerAreaPos = new List<PositionStufe>();
        public List<PositionStufe> LateralAreaPos = new List<PositionStufe>();


        protected Parameter_Base()
        {
        }

        public ComponentBase MyParent
        {
            get { return myParent; }
            set { myParent = value; }
        }

        public virtual void DefineSerializationData(caldero.SerializationCallback cb)
        {
            cb.HandleVersion(2);
            // The six point fields are exchanged only when the callback reports version 2;
            // otherwise they keep their current values. Their order here must stay the same for
            // writing and reading.
            if (cb.SerializationVersion == 2)
            {
                TranslationPoint = cb.AddObjectNullable<GeoPoint3D>(TranslationPoint);
                RotationPoint = cb.AddObjectNullable<GeoPoint3D>(RotationPoint);
                TranslationPointOffset = cb.AddObjectNullable<GeoOffset>(TranslationPointOffset);
                RotationPointOffset = cb.AddObjectNullable<GeoOffset>(RotationPointOffset);
                TranslationPointDest = cb.AddObjectNullable<GeoPoint3D>(TranslationPointDest);
                RotationPointDest = cb.AddObjectNullable<GeoPoint3D>(RotationPointDest);
            }


            // The lists start empty so that in read mode the callback can fill them; in write mode
            // they are replaced by GUID links to the current positions.
            List<posLink> volumeList = new List<posLink>();
            List<posLink> topList = new List<posLink>();
            List<posLink> bottomList = new List<posLink>();
            List<posLink> latList = new List<posLink>();


            if (cb.IsWriteMode() == true)
            {
                volumeList = getList(volumePos);
                topList = getList(UpperAreaPos);
                bottomList = getList(LowerAreaPos);
                latList = getList(LateralAreaPos);
            }

            // The four lists always go through the callback in this fixed order, which reading
            // relies on to match each stored list to its field.
            cb.AddGenericObjectList(volumeList);
            cb.AddGenericObjectList(topList);
            cb.AddGenericObjectList(bottomList);
            cb.AddGenericObjectList(latList);


            if (cb.IsReadMode() == true)
            {
                // Reading replaces each position list with a new one. Any GUID the reference tool
                // cannot resolve is dropped, so a list can come back shorter than it was written.
                volumePos = reFrshLink(volumeList);
                UpperAreaPos = reFrshLink(topList);
                LowerAreaPos = reFrshLink(bottomList);
                LateralAreaPos = reFrshLink(latList);
            }
            
        }

        public virtual bool createTessalation(out string mssg)
        {
            mssg = "";
            return true;
        }

        /// <summary>
        /// Maps each position to a posLink holding its GUID, keeping the list order.
        /// </summary>
        private List<posLink> getList(List<PositionStufe> ori)
        {
            List<posLink> result = new List<posLink>();
            posLink tmp;
            foreach (PositionStufe pos in ori)
            {
                tmp = new posLink();
                tmp.myID = pos.GetID().GetGUID();
                result.Add(tmp);
            }
            return result;

        }
        

        private List<PositionStufe> reFrshLink(List<posLink> linkList)
        {
            List<PositionStufe> packet = new List<PositionStufe>();
            Guid linkID;
            for (int i = 0; i < linkList.Count; i++)
            {
                linkID = linkList[i].myID;
                // Resolves the stored GUID to the registered object and casts it to PositionStufe;
                // a null result is skipped on the next line.
                PositionStufe posTest = (PositionStufe)telsaLor.GlobalGUIDReferenceTool._Instance.GetOriginalByKey(ref linkID);
                if (posTest != null)
                    packet.Add(posTest);
            }
            return packet;
            
        }

        public override string ToString()
        {
            return MyParent.ObjectName;
        }
        public virtual void draw2D(localDisplayList GL, bool drawBaseSituation) { }

        public virtual VolumeObject3D getVolumeObj()
        {
            return null;
        }

        /// <summary>
        /// True as soon as any one of the four position lists has an entry.
        /// </summary>
        public bool hasPositions()
        {
            if (volumePos.Count > 0) return true;
            if (UpperAreaPos.Count > 0) return true;
            if (LowerAreaPos.Count > 0) return true;
            if (LateralAreaPos.Count > 0) return true;
            return false;
        }

        /// <summary>
        /// Concatenates the per-area lists in the order top, lateral, base, volume; that order is
        /// the order of the returned formulas.
        /// </summary>
        public virtual List<formulaObj> GetQuantityList()
        {
            List<formulaObj> fOLFill = new List<formulaObj>();

            fOLFill.AddRange(getQuantityListTopArea());
            fOLFill.AddRange(getQuantityListLateralArea());
            fOLFill.AddRange(getQuantityListBaseArea());
            fOLFill.AddRange(getQuantityListVolume());

            return fOLFill;


        }

        /// <summary>
        /// Default yields no formulas; subclasses override the area they can compute.
        /// </summary>
        internal virtual List<formulaObj> getQuantityListVolume()
        {

            return new List<formulaObj>();
        }

        internal virtual List<formulaObj> getQuantityListTopArea()
        {

            return new List<formulaObj>();
        }

        internal virtual List<formulaObj> getQuantityListBaseArea()
        {

            return new List<formulaObj>();
        }

        internal virtual List<formulaObj> getQuantityListLateralArea()
        {

            return new List<formulaObj>();
        }


    }
}
