/*
 * Snaps a point onto one of four rays that leave a shared base point at the base angle and at 90°,
 * 180° and 270° from it. SetData builds the rays, and GetPointOrthogonal asks each ray for a
 * perpendicular foot and keeps the one with the smallest reported distance. Before SetData runs,
 * the list is empty and GetPointOrthogonal returns false.
 */
using solsaBex;
using System;
using System.Collections.Generic;

namespace GeometrieManager
{
    public class GeoToolOrthogonal
    {
        private double BaseAngle;
        private GeoPoint BasePoint = new GeoPoint();
        /// <summary>
        /// Holds the four rays in angle order, rebuilt by each SetData call.
        /// </summary>
        private List<OrthoLine> OrthoLineList = new List<OrthoLine>();

        public GeoToolOrthogonal()
        {
        }

        /// <summary>
        /// Calling this again replaces the earlier rays with four new ones.
        /// </summary>
        public void SetData(InterfacePointBase basepoint, double baseangle)
        {
            OrthoLineList.Clear();
            BasePoint.set(basepoint);
            BaseAngle = baseangle;
            // For example, baseangle 0 gives rays at 0, π/2, π and 3π/2 radians.
            var angleRightOrientiert = Math.PI / 2.0; // 90°
            OrthoLine ol = new OrthoLine();
            ol.SetData(BasePoint, BaseAngle);
            OrthoLineList.Add(ol);
            ol = new OrthoLine();
            ol.SetData(BasePoint, BaseAngle + angleRightOrientiert);
            OrthoLineList.Add(ol);
            ol = new OrthoLine();
            ol.SetData(BasePoint, BaseAngle + angleRightOrientiert * 2);
            OrthoLineList.Add(ol);
            ol = new OrthoLine();
            ol.SetData(BasePoint, BaseAngle + angleRightOrientiert * 3);
            OrthoLineList.Add(ol);
        }

        public Boolean GetPointOrthogonal(InterfacePointBase currentpoint, InterfacePointBase orthopoint)
        {
            // Stays false when no ray accepts the point. The strict comparison keeps the earlier
            // ray on equal distances.
            Boolean rv = false;
            double minDist = double.MaxValue;
            double currentMinDist;
            // Scratch point reused for every ray. The caller's orthopoint is written only on a
            // closer hit, so it is left untouched when the method returns false.
            GeoPoint orthoPoint = new GeoPoint();
            foreach (var ol in OrthoLineList)
            {
                if (ol.GetPointOrthogonal(currentpoint, orthoPoint, out currentMinDist))
                {
                    if (currentMinDist < minDist)
                    {
                        minDist = currentMinDist;
                        orthopoint.X = orthoPoint.X;
                        orthopoint.Y = orthoPoint.Y;
                        rv = true;
                    }
                }
            }
            return rv;
        }

        private class OrthoLine
        {
            public GeoPoint PA = new GeoPoint();
            public GeoPoint PE = new GeoPoint();

            public OrthoLine()
            {
            }

            public void SetData(InterfacePointBase basepoint, double angle)
            {
                PA.set(basepoint);
                // PE is placed 900000 units from PA along the angle, so each ray is a long finite
                // segment.
                Boolean ok = GeoTool.Get().CalculatePointVector(PA, 900000.0, angle, ref PE);
            }

            public Boolean GetPointOrthogonal(InterfacePointBase currentpoint, GeoPoint orthopoint, out double distance)
            {
                Boolean rv = false;
                distance = double.MaxValue;
                // Accepts the point only when the check returns MeetAbsolute. Distance is whatever
                // that check outputs.
                if (GeoTool.MeetPointDef.MeetAbsolute == GeoTool.Get().CheckPointOnLineDistance(PA, PE, currentpoint, ref orthopoint, out distance))
                {
                    rv = true;
                }
                return rv;
            }
        }
    }
}
