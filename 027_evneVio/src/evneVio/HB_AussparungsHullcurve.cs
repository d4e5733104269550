/*
 * Holds the outline of a recess that belongs to a storey and returns copies of it converted into
 * another object's coordinate system. Each vertex is transformed first by the parent storey's
 * coordinate system and then by the target's 3D system. Serialization writes version 2, which
 * stores the outline and the parent link object. Version 1 data stored only a bare parent Guid,
 * which is wrapped into a link after the base class data has been read.
 */
using System;
using GeometrieManager;
using torvaRel;
using lorlaZa;
using caldero;
using System.ComponentModel;
using solsaBex;

namespace evneVio
{
    /// <summary>
    /// Diese Klasse beinhaltet die Aussparungs HullCurve des HB_Geschosses
    /// </summary>

    public class HB_AussparungsHullcurve : HB_ObjectBase, SerializationInterface
    {
        /// <summary>
        /// GetActualHullcurve hands out this same instance, so changes made through it change the
        /// stored outline.
        /// </summary>
        private CommonDataNamedLine hullcurveMain = new CommonDataNamedLine();
        private HB_GuidGeschoss parentLink = new HB_GuidGeschoss();
        #region Constructor
        public HB_AussparungsHullcurve(CommonDataNamedLine hullcurve, System.Guid parentID)
        {
            name = "Wand_Aussparung";
            hullcurveMain = hullcurve;
            parentLink = new HB_GuidGeschoss(parentID);
        }
        #endregion Constructor

        #region properties
        [ReadOnly(true), Browsable(false), Category("Objektdaten")]
        public CommonDataNamedLine _HullcurveMain { get { return hullcurveMain; } set { hullcurveMain = value; } }

        [ReadOnly(true), Browsable(false), Category("Objektdaten"), DisplayName("Eltern-Link"), Description("Link zum übergeordneten Eltern Objekt")]
        public HB_GuidGeschoss _ParentLink { 
            get { return parentLink; }
            set { parentLink = value; }
        }
        #endregion properties

        #region functions
        public override HB_Geschoss GetParentGeschoss() { 
            return parentLink.GetGeschoss();
        }

        public override CommonDataNamedLine GetTransformedAussparungsLine(HB_interface_coordSystemObject coordSystem_Object)
        {
            // The transform changes vertices in place, so a copy is passed to keep the stored
            // outline untouched.
            return GetTransformedCustomAussparungsLine(hullcurveMain.CreateCopy(), coordSystem_Object);
        }
        /// <summary>
        /// Works on the passed line itself and returns that same instance, so a caller passing its
        /// own line sees it changed. The two transforms are applied per vertex in this order:
        /// storey system first, then the target's 3D system.
        /// </summary>
        public override CommonDataNamedLine GetTransformedCustomAussparungsLine(CommonDataNamedLine line, HB_interface_coordSystemObject coordSystem_Object)
        {
            HB_Geschoss parentGeschoss = GetParentGeschoss();
            foreach (CommonDataLineVertex p in line.VertexList)
            {
                parentGeschoss._CoordSys.TransformIn(p);
                coordSystem_Object._CoordSys3D.TransformIn(p);
            }
            return line;
        }
        public override CommonDataNamedLine GetActualHullcurve()
        { 
            return hullcurveMain;
        }

        #endregion functions

        #region serialization
        public override void DefineSerializationData(SerializationCallback cb)
        {
            cb.HandleVersion(2);
            // The version read for this class is kept before the base class runs, so the legacy
            // check below tests this class's version.
            int remainingVersion = cb.SerializationVersion;
            // Only version 1 data fills this; otherwise it stays Guid.Empty and is never used.
            System.Guid parentGeschossID = new System.Guid();
            if (cb.SerializationVersion == 2)
            {
                // The value returned here is assigned to hullcurveMain. On read, the stored
                // outline replaces whatever the constructor set.
                hullcurveMain = cb.AddObjectNullable<CommonDataNamedLine>(hullcurveMain);
                parentLink = cb.AddObjectNullable<HB_GuidGeschoss>(parentLink);
            }
            // Version 1
            else if (cb.SerializationVersion == 1)
            {
                hullcurveMain = cb.AddObjectNullable<CommonDataNamedLine>(hullcurveMain);
                parentGeschossID = cb.AddGUID(parentGeschossID);
            }
            base.DefineSerializationData(cb);
            SerializationVersion = remainingVersion;
            // On write or on version 2 data the link was already handled above. Only version 1
            // data needs its bare Guid turned into a link object.
            if (cb.IsReadMode() && SerializationVersion < 2)
            {
                parentLink = new HB_GuidGeschoss(parentGeschossID);
            }
        }
        #endregion serialization
    }
}
