/*
 * Links two HB_GuidSchicht references and stores the Side of the first one plus an angle in
 * degrees, and reads or writes them through the caldero serialization callback. Version 2 data
 * stores the two references as nullable objects. Version 1 data holds only bare GUIDs, which are
 * wrapped in new HB_GuidSchicht instances after reading. getSideByPutzGuid works out the second
 * reference's side as the opposite of sidePutz1, so only the first side is ever stored.
 */
using System;

namespace evneVio
{
    public class HB_PutzLink : caldero.SerializationInterface
    {
        public enum Side
        {
            links = 0,
            rechts = 1
        }

        private HB_GuidSchicht putzLink1 = new HB_GuidSchicht();
        private HB_GuidSchicht putzLink2 = new HB_GuidSchicht();
        /// <summary>
        /// Only the side of putzLink1 is kept; the side of putzLink2 is always taken as the
        /// opposite one.
        /// </summary>
        private HB_PutzLink.Side sidePutz1;
        private double winkelGrad;

        public HB_PutzLink()
        {
        }

        public HB_GuidSchicht _PutzLink1
        {
            get { return putzLink1; }
            set { putzLink1 = value; }
        }

        public HB_GuidSchicht _PutzLink2
        {
            get { return putzLink2; }
            set { putzLink2 = value; }
        }

        public HB_PutzLink.Side _SidePutz1
        {
            get { return sidePutz1; }
            set { sidePutz1 = value; }
        }

        public double _WinkelGrad
        {
            get { return winkelGrad; }
            set { winkelGrad = value; }
        }

        #region SerializationInterface Members

        public virtual void DefineSerializationData(caldero.SerializationCallback cb)
        {
            // The branches below go by the version the callback reports, so version 1 data is
            // still read with its older GUID-only layout.
            cb.HandleVersion(2);

            int ver = cb.SerializationVersion;
            // These start as empty GUIDs and only get stored values when a version 1 stream is
            // read.
            Guid putzGUID1 = new Guid();
            Guid putzGUID2 = new Guid();
            if (cb.SerializationVersion == 2)
            {
                putzLink1 = cb.AddObjectNullable(putzLink1) as HB_GuidSchicht;
                putzLink2 = cb.AddObjectNullable(putzLink2) as HB_GuidSchicht;
                sidePutz1 = (HB_PutzLink.Side)cb.AddEnum((int)sidePutz1);
                cb.AddDouble(ref winkelGrad);
            }
            else if (cb.SerializationVersion == 1)
            {
                putzGUID1 = cb.AddGUID(putzGUID1);
                putzGUID2 = cb.AddGUID(putzGUID2);
                sidePutz1 = (Side)cb.AddEnum((int)sidePutz1);
                cb.AddDouble(ref winkelGrad);
            }
            // Only when reading data older than version 2 are the links rebuilt from the GUIDs
            // read above; version 2 reads have already set putzLink1 and putzLink2 directly.
            if (cb.IsReadMode() && ver < 2)
            {
                putzLink1 = new HB_GuidSchicht(putzGUID1);
                putzLink2 = new HB_GuidSchicht(putzGUID2);
            }
        }

        #endregion // ISerializationInterface Members

        /// <summary>
        /// Methode, die mit help der PutzGuid der Side zurück gibt.
        /// </summary>
        /// <param name="putzID"></param>
        /// <returns></returns>
        public HB_PutzLink.Side getSideByPutzGuid(Guid putzID)
        {
            // Any GUID other than putzLink1's, whether it is putzLink2's or an unrelated one, gets
            // the opposite of sidePutz1. For example, with sidePutz1 = links, asking with
            // putzLink2's GUID returns rechts.
            if (putzLink1._InternalGuid == putzID)
            {
                return sidePutz1;
            }
            else
            {
                if (sidePutz1 == HB_PutzLink.Side.links)
                {
                    return HB_PutzLink.Side.rechts;
                }
                else
                {
                    return HB_PutzLink.Side.links;
                }
            }
        }

        /// <summary>
        /// Labor-Putz1 abfragen
        /// </summary>
        /// <returns>HB_Schicht</returns>
        public HB_Schicht GetPutz1()
        {
            // Resolves the layer through the HB_GuidSchicht link; putzLink1 must not be null here,
            // which is possible after a version 2 read because that read uses AddObjectNullable.
            return putzLink1.GetSchicht();
        }

        /// <summary>
        /// Labor-Putz2 abfragen
        /// </summary>
        /// <returns>HB_Schicht</returns>
        public HB_Schicht GetPutz2()
        {
            return putzLink2.GetSchicht();
        }
    }
}
