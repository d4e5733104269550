/*
 * Serves as the common base for 2D curves and supplies neutral defaults that derived curves
 * override. Getters return 0, null, false or an undefined enum value, and setters, transforms and
 * Reverse do nothing. Serialization writes only version 1 and no fields. The three-argument point
 * lookup forwards to the four-argument one, so an override of the latter covers both.
 */
using System;
using valtenia;
using solsaBex;

namespace GeometrieManager
{
    public class GeoCurve : GeoObjectBase, galnono.garvotor_interface_transformable, caldero.SerializationInterface
    {
        public GeoCurve()
            : base()
        {
        }

        public virtual void DefineSerializationData(caldero.SerializationCallback cb)
        {
            cb.HandleVersion(1);
        }

        public virtual void  Transform(galnono.transformationDefinitionBase transform)
        {
            ;
        }
        public virtual void TransformProject(galnono.transformationDefinitionBase transform)
        {
            ;
        }
        public virtual double GetLength()
        {
            return 0f;
        }
        public virtual double GetRadius()
        {
            return 0f;
        }

        /// <summary>
        /// Ermittelt einen Punkt und den Richtungswinkel in Abhängigkeit von der anzugebenden Distanz ohne Toleranz
        /// </summary>
        /// <param name="distvalue"></param>
        /// <param name="pointonline"></param>
        /// <param name="angleonline"></param>
        /// <returns></returns>
        public bool GetPointAndAngleByValue(double distvalue, ref GeoPoint pointonline, ref double angleonline)
        {
            // A tolerance of 0 asks for an exact match; derived curves only need to override the
            // four-argument overload for this call to work.
            return GetPointAndAngleByValue(distvalue, 0, ref pointonline, ref angleonline);
        }

        /// <summary>
        /// Ermittelt einen Punkt in Abhängigkeit von der anzugebenden Distanz
        /// Wenn der Wert größer als das Element ist wird False sonst true zurückgegeben
        /// </summary>
        /// <param name="distvalue"></param>
        /// <param name="pointonline"></param>
        /// <param name="angleonline"></param>
        /// <returns></returns>
        public virtual bool GetPointAndAngleByValue(double distvalue, double tol, ref GeoPoint pointonline, ref double angleonline)
        {
            return false;
        }
        public virtual GeoPoint GetStartpoint()
        {
            return null;
        }
        public virtual void SetStartpoint(GeoPoint point)
        {
            ;
        }
        public virtual GeoPoint GetEndpoint()
        {
            return null;
        }
        public virtual void SetEndpoint(GeoPoint point)
        {
            ;
        }
        public virtual GeoCurve CreateNewCopy()
        {
            return null;
        }
        public virtual void Reverse()
        {
            ;
        }

        public virtual double GetDirectionAngle()
        {
            return 0f;
        }
        public virtual double GetDirectionAngleBackwards()
        {
            return 0f;
        }
        public virtual GeoTool.MeetPointDef GetNearestPoint(InterfacePointBase pickp, ref GeoPoint nearestpoint, out double dist)
        {
            // Without an override no nearest point is found: nearestpoint is left as passed in,
            // dist is Double.MaxValue, and the result is MeetUndefined.
            dist = Double.MaxValue;
            return GeoTool.MeetPointDef.MeetUndefined;
        }
        public virtual GeoTool.SideDef GetPointSide(InterfacePointBase ps)
        {
            return GeoTool.SideDef.SideUndefined;
        }
    }
}
