/*
 * Bundles six GARVOTOR_PositionList instances, one for each Typ except Formel, and gives access to
 * them through properties and through the IF_ methods of
 * garvotor_interface_oberbauten3D_PositionAccess. Every getter returns the live list object, so
 * callers that add or remove positions change the group itself. DefineSerializationData passes the
 * lists to the serialization callback, and how many it passes depends on the version the callback
 * reports. ClearPositionsLists empties five of the lists in place.
 */
using caldero;
using System.ComponentModel;
using solsaBex;

namespace torviVik
{
    public class GARVOTOR_PositionListGroup : SerializationInterface, garvotor_interface_node_iconname, garvotor_interface_oberbauten3D_PositionAccess
    {
        /// <summary>
        /// Each list starts empty with the Typ matching its field, so a new group has all six
        /// ready. The public setters below can replace a list with any list, whatever its Typ.
        /// </summary>
        private GARVOTOR_PositionList positionList_Oberflaeche = new GARVOTOR_PositionList(GARVOTOR_PositionList.Typ.Oberflaeche);
        private GARVOTOR_PositionList positionList_Volumen = new GARVOTOR_PositionList(GARVOTOR_PositionList.Typ.Volumen);
        private GARVOTOR_PositionList positionList_Unterseite = new GARVOTOR_PositionList(GARVOTOR_PositionList.Typ.Unterseite);
        private GARVOTOR_PositionList positionList_Laenge = new GARVOTOR_PositionList(GARVOTOR_PositionList.Typ.Laenge);
        private GARVOTOR_PositionList positionList_Stueck = new GARVOTOR_PositionList(GARVOTOR_PositionList.Typ.Stueck);

        private GARVOTOR_PositionList positionList_MittlereFlaeche = new GARVOTOR_PositionList(GARVOTOR_PositionList.Typ.MittlereFlaeche);

        public GARVOTOR_PositionListGroup()
        {
        }

        [Category("Objektdaten"), ReadOnly(true), Browsable(false)]
        public GARVOTOR_PositionList _PositionList_Oberflaeche
        {
            get
            {
                return positionList_Oberflaeche; ;
            }
            set
            {
                positionList_Oberflaeche = value;
            }
        }

        [Category("Objektdaten"), ReadOnly(true), Browsable(false)]
        public GARVOTOR_PositionList _PositionList_Volumen
        {
            get
            {
                return positionList_Volumen;
            }
            set
            {
                positionList_Volumen = value;
            }
        }
        [Category("Objektdaten"), ReadOnly(true), Browsable(false)]
        public GARVOTOR_PositionList _PositionList_Unterseite
        {
            get
            {
                return positionList_Unterseite; ;
            }
            set
            {
                positionList_Unterseite = value;
            }
        }
        [Category("Objektdaten"), ReadOnly(true), Browsable(false)]
        public GARVOTOR_PositionList _PositionList_Laenge
        {
            get
            {
                return positionList_Laenge; ;
            }
            set
            {
                positionList_Laenge = value;
            }
        }
        [Category("Objektdaten"), ReadOnly(true), Browsable(false)]
        public GARVOTOR_PositionList _PositionList_Stueck
        {
            get
            {
                return positionList_Stueck; ;
            }
            set
            {
                positionList_Stueck = value;
            }
        }
        /// <summary>
        /// Other code in this assembly can read this list, but only this class can replace it;
        /// callers outside the assembly reach it through IF_GetPositionlistMittlereFlaeche.
        /// </summary>
        [Category("Objektdaten"), ReadOnly(true), Browsable(false)]
        internal GARVOTOR_PositionList _PositionList_MittlereFlaeche 
        {
            get
            {
                return positionList_MittlereFlaeche;
            }
            private set 
            { 
                positionList_MittlereFlaeche = value;
            }
        }

        public string GetNodeIconName()
        {
            return _Resources.S.Oberbauten_32;
        }
        public virtual void DefineSerializationData(SerializationCallback cb)
        {
            // Registers version 4, then the branch on cb.SerializationVersion decides how many
            // lists go through the callback. Each AddObject result is cast back and replaces its
            // field.
            cb.HandleVersion(4);

            // Every newer version keeps the same order and appends its lists after the older ones:
            // version 1 has Oberflaeche and Volumen, 2 adds Unterseite, 3 adds Laenge and Stueck,
            // and 4 adds MittlereFlaeche.
            if (cb.SerializationVersion == 4)
            {
                positionList_Oberflaeche = (GARVOTOR_PositionList)cb.AddObject(positionList_Oberflaeche);
                positionList_Volumen = (GARVOTOR_PositionList)cb.AddObject(positionList_Volumen);
                positionList_Unterseite = (GARVOTOR_PositionList)cb.AddObject(positionList_Unterseite);
                positionList_Laenge = (GARVOTOR_PositionList)cb.AddObject(positionList_Laenge);
                positionList_Stueck = (GARVOTOR_PositionList)cb.AddObject(positionList_Stueck);
                positionList_MittlereFlaeche = (GARVOTOR_PositionList)cb.AddObject(positionList_MittlereFlaeche);

            }
            else if (cb.SerializationVersion == 3)
            {
                positionList_Oberflaeche = (GARVOTOR_PositionList)cb.AddObject(positionList_Oberflaeche);
                positionList_Volumen = (GARVOTOR_PositionList)cb.AddObject(positionList_Volumen);
                positionList_Unterseite = (GARVOTOR_PositionList)cb.AddObject(positionList_Unterseite);
                positionList_Laenge = (GARVOTOR_PositionList)cb.AddObject(positionList_Laenge);
                positionList_Stueck = (GARVOTOR_PositionList)cb.AddObject(positionList_Stueck);
            }
            else if (cb.SerializationVersion == 2)
            {
                // With version 2, for example, three calls run, and Laenge, Stueck and
                // MittlereFlaeche keep the lists they already held; a version outside 1 to 4 makes
                // no call at all.
                positionList_Oberflaeche = (GARVOTOR_PositionList)cb.AddObject(positionList_Oberflaeche);
                positionList_Volumen = (GARVOTOR_PositionList)cb.AddObject(positionList_Volumen);
                positionList_Unterseite = (GARVOTOR_PositionList)cb.AddObject(positionList_Unterseite);
            }
            else if (cb.SerializationVersion == 1)
            {
                positionList_Oberflaeche = (GARVOTOR_PositionList)cb.AddObject(positionList_Oberflaeche);
                positionList_Volumen = (GARVOTOR_PositionList)cb.AddObject(positionList_Volumen);
            }

        }

        /// <summary>
        /// These return the same objects as the properties, typed as the interface, so changes made
        /// through them reach this group.
        /// </summary>
        public garvotor_interface_oberbauten3D_PositionList IF_GetPositionlistVolumen()
        {
            return positionList_Volumen;
        }
        public garvotor_interface_oberbauten3D_PositionList IF_GetPositionlistOberflaeche()
        {
            return positionList_Oberflaeche;
        }
        public garvotor_interface_oberbauten3D_PositionList IF_GetPositionlistUnterseite()
        {
            return positionList_Unterseite;
        }
        public garvotor_interface_oberbauten3D_PositionList IF_GetPositionlistLaenge()
        {
            return positionList_Laenge;
        }
        public garvotor_interface_oberbauten3D_PositionList IF_GetPositionlistStueck()
        {
            return positionList_Stueck;
        }
        public garvotor_interface_oberbauten3D_PositionList IF_GetPositionlistMittlereFlaeche()
        {
            return positionList_MittlereFlaeche;
        }
        /// <summary>
        /// Empties the Oberflaeche, Volumen, Unterseite, Laenge and Stueck lists through
        /// ClearPositions, so the list objects and their Typ stay; positionList_MittlereFlaeche is
        /// left as it is.
        /// </summary>
        public void ClearPositionsLists()
        {
            this.positionList_Oberflaeche.ClearPositions();
            this.positionList_Volumen.ClearPositions();
            this.positionList_Unterseite.ClearPositions();
            this.positionList_Laenge.ClearPositions();
            this.positionList_Stueck.ClearPositions();
        }
    }
}
