/*
 * Groups a list of CAD curve objects into one hatch entity and passes geometric operations on to
 * each of them. Extents, transforms and projection are applied to every element in CurveList, and
 * the inside test succeeds as soon as one element reports inside. The object counts as valid only
 * with at least one curve, and its own drawing adds nothing to the display list.
 */
using System;
using System.Collections;
using GeometrieManager;
using lorlaZa;
using caldero;
using galnono;

namespace BralaVel
{
    [Serializable]
    public class CAD_HatchCurves : CAD_Curve, SerializationInterface
    {
        /// <summary>
        /// Every loop below treats the elements as CAD_Data_Base, so each entry must be of that
        /// type.
        /// </summary>
        public ArrayList CurveList = new ArrayList();

        public CAD_HatchCurves()
        {

        }

        public override void DefineSerializationData(SerializationCallback cb)
        {
            cb.HandleVersion(1);
            cb.AddArrayList(CurveList);
            base.DefineSerializationData(cb);
        }

        public override string ToString()
        {
            return "Hatch Objekt";
        }

        public override bool CheckDataValid()
        {
            if (CurveList.Count > 0) return true;
            return false;
        }


        /// <summary>
        /// Each element widens ext in turn; the per-element results are not used, and the method
        /// returns true even for an empty list.
        /// </summary>
        public override bool GetExtents(GeoExtents ext)
        {
            foreach (CAD_Data_Base  db in CurveList)
            {
                bool btmp = db.GetExtents(ext);
            }
            return true;
        }

        public override void Transform(transformationDefinitionBase transform)
        {
            foreach (CAD_Data_Base db in CurveList)
            {
                db.Transform(transform);
            }
        }

        public override void TransformProject(transformationDefinitionBase transform)
        {
            foreach (CAD_Data_Base db in CurveList)
            {
                db.TransformProject(transform);
            }
        }

        /// <summary>
        /// One element fully inside is enough: with curve A outside and curve B inside the result
        /// is IsInside, and an empty list gives IsOutside.
        /// </summary>
        public override InsideTypeDef CheckInside(GeoToolInside tool)
        {
            InsideTypeDef ret = InsideTypeDef.IsOutside;
            foreach (CAD_Data_Base db in CurveList)
            {
                if (db.CheckInside(tool) == InsideTypeDef.IsInside)
                {
                    ret = InsideTypeDef.IsInside;
                    break;
                }
            }
            return ret;
        }

        public override bool drawObject(localDisplayList displaylist)
        {

            return false;
        }



    }
}
