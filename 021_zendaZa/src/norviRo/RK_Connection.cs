/*
 * Links connection objects to spatial-criterion polygons by point-in-polygon tests and keeps that
 * link together with schedule data. CreateEntryList takes a snapshot of every polygon of every RK
 * as a PolygonEntry, which builds its 2D outline and inside tester once in SetData. The Add
 * methods then scan that list in build order and link the first polygon that contains the point,
 * or that contains every vertex of the line. RKConnectionData stores the link along with AZ, two
 * dates and IsValid, and reads or writes the cost bearer through the linked polygon.
 * CreateEntryList must run before the Add methods, since an empty list matches nothing.
 */
using System;
using System.Collections.Generic;
using GeometrieManager;
using torvaRel;
using solsaBex;
using lorlaZa;
using telsaLor;
using welteRa;
using caldero;

namespace norviRo
{
    /// <summary>
    /// Per-object connection record; IsValid is set to true by RKConnectionTool when a containing
    /// polygon is found and is otherwise left as it was.
    /// </summary>
    public class RKConnectionData: SerializationInterface
    {
        public welteRa.GARVOTOR_RK_Polygon_Link LinkToRK = new welteRa.GARVOTOR_RK_Polygon_Link();
        public int AZ;
        public DateTime FertigstellungSOLL;
        public DateTime FertigstellungIST;
        public bool IsValid; //Zielobjekt gefunden
    
        public RKConnectionData()
        {}

        public void SetLink(GARVOTOR_RK_Polygon rk)
        {
            this.LinkToRK.SetLink(rk);
        }

        /// <summary>
        /// After version 1 the fields go in a fixed order: link, AZ, target date, actual date,
        /// IsValid; reading depends on that same order.
        /// </summary>
        public virtual void DefineSerializationData(SerializationCallback cb)
        {
            cb.HandleVersion(1);
            cb.AddObject(this.LinkToRK);
            cb.AddInt(ref AZ);
            FertigstellungSOLL = cb.AddDateTime(FertigstellungSOLL);
            FertigstellungIST = cb.AddDateTime(FertigstellungIST);
            cb.AddBool(ref IsValid);
        }

        public sytaTec.Kostentraeger.Basis GetKostentraeger()
        {
            sytaTec.Kostentraeger.Basis result = null;

            // Any failure while following the link or casting it is swallowed, so callers get null
            // both when there is no link and when an error occurs.
            try
            {
                InterfaceReferenceGUID pl = LinkToRK.GetLink();
                if (pl != null)
                {
                    result = sytaTec.Kostentraeger._Instance.FindBasis(((GARVOTOR_RK_Polygon)pl)._KostentraegerID);
                }
            }
            catch
            {
            }

            return result;
        }
        /// <summary>
        /// Writes kt.ID into the linked polygon; with no link, a non-polygon link or a null kt the
        /// exception is swallowed and nothing changes.
        /// </summary>
        public void SetKostentraeger(sytaTec.Kostentraeger.Basis kt)
        {
            try
            {
                ((GARVOTOR_RK_Polygon)LinkToRK.GetLink())._KostentraegerID = kt.ID;
            }
            catch
            {
            }
        }
    }



    public class RKConnectionTool
    {
        public List<PolygonEntry> EntryList = new List<PolygonEntry>();

        public RKConnectionTool()
        {
        }

        /// <summary>
        /// Erstellt die EntryListe über die in garvotor_RKs vorhandenen..
        /// </summary>
        public void CreateEntryList()
        {
            // Clearing first lets the list be rebuilt without stale entries; outlines are captured
            // now, so later polygon edits are not seen until this runs again.
            EntryList.Clear();

            List<GARVOTOR_RK> rkList = GARVOTOR_RKs._Instance.RKList;
            foreach (GARVOTOR_RK rk in rkList)
            {
                List<GARVOTOR_RK_Polygon> polys = rk._PolygonList;
                foreach (GARVOTOR_RK_Polygon p in polys)
                {
                    PolygonEntry entry = new PolygonEntry();
                    entry.SetData(p);
                    EntryList.Add(entry);
                }
            }
        }

        /// <summary>
        /// Only the first polygon in build order that contains the point is linked, so with
        /// overlapping polygons the earlier RK or polygon wins; with no match the record is
        /// untouched and false is returned.
        /// </summary>
        public bool AddObjectByPoint(garvotor_rk_connection rkobj, InterfacePointBase checkpoint)
        {
            bool result = false;

            foreach (PolygonEntry ply in EntryList)
            {
                if (ply.CheckInsideComplete(checkpoint))
                {
                    rkobj.GetRKData().SetLink(ply.Original);
                    rkobj.GetRKData().IsValid = true;
                    result = true;
                    break;
                }
            }

            return result;
        }
        /// <summary>
        /// Same first-match rule, but a polygon matches only when every vertex of the line lies
        /// inside it.
        /// </summary>
        public bool AddObjectByCommonLine(garvotor_rk_connection rkobj, CommonDataNamedLine checkline)
        {
            bool result = false;

            foreach (PolygonEntry ply in EntryList)
            {
                if (ply.CheckInsideComplete(checkline))
                {
                    rkobj.GetRKData().SetLink(ply.Original);
                    rkobj.GetRKData().IsValid = true;
                    result = true;
                    break;
                }
            }

            return result;
        }
    }

    public class PolygonEntry
    {
        public GARVOTOR_RK_Polygon Original;
        public GeoObjectPolyline Polygon2D;
        public GeoToolInsideExtended Inside;

        public PolygonEntry()
        {}

        /// <summary>
        /// Builds the 2D outline and inside tester once, so repeated checks reuse them.
        /// </summary>
        public void SetData(GARVOTOR_RK_Polygon rkpolygon)
        {
            this.Original = rkpolygon;
            this.Polygon2D = this.Original._Umring.CreatePolyline2D();
            Inside = new GeoToolInsideExtended();
            bool res = this.Inside.SetLine(this.Polygon2D);
        }

        public bool CheckInsideComplete(InterfacePointBase checkpoint)
        {
            bool result = true;

            if (!Inside.CheckPointInside(checkpoint))
                result = false;

            return result;
        }

        /// <summary>
        /// A line with no vertices passes, because the loop never sets result to false; otherwise
        /// the first vertex outside stops the scan.
        /// </summary>
        public bool CheckInsideComplete(CommonDataNamedLine checkline)
        {
            bool result = true;

            foreach(InterfacePointBase checkpoint in checkline.VertexList)
            {
                if (!Inside.CheckPointInside(checkpoint))
                {
                    result = false;
                    break;
                }
            }

            return result;
        }
    }
}
