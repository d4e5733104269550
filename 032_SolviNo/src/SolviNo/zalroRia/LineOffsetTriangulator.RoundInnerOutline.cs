using solvino.drareTra;
using System;
using System.Collections.Generic;

namespace solvino.zalroRia
{
    using global::valtenia.VectorGeometry;

    public static partial class LineOffsetTriangulator
    {
        private sealed partial class RoundInnerOutline : RoundOutline
        {
            /// <summary>
            /// Berechnet die runden Zwischenknoten für <paramref name="p1"/>-<paramref name="p2"/>-<paramref name="p3"/>
            /// und ersetzt diese Knoten in den <see cref="RoundOutline.RoundPoint"/>-Daten, sowie in den diversen Verzeichnissen
            /// </summary>
            /// <param name="p1">Startpunkt der zu untersuchenden Linie</param>
            /// <param name="p2">Mittelpunkt der zu untersuchenden Linie</param>
            /// <param name="p3">Endpunkt der zu untersuchenden Linie</param>
            private void CalculateRounded(Point p1, Point p2, Point p3, double anglePerSection)
            {


                Vector3d startToCenter = (p1 - p2).ToVector3d();
                Vector3d endToCenter = (p3 - p2).ToVector3d();
                double angle = Vector3d.Angle(startToCenter, endToCenter);
                // Angle between the two legs at p2, in radians from 0 to pi. Corners wider than
                // the threshold are nearly straight and are passed through as p2 unchanged.
                if (angle > _angleThreshold)
                {
                    //Falls der Winkel zwischen den Stichstrecken sehr klein ist, oder p2
                    //zwischen p1 und p3 liegt ignorieren wir die Anomalität
                    _effectivePoints.Add(p2);
                    return;
                }
                // The arc touches each leg at some distance from p2, so legs shorter than the
                // minimum length keep the sharp corner.
                if (startToCenter.Norm < _minLength || endToCenter.Norm < _minLength)
                {
                    //Falls eine Teillinie kleiner als der Minimalabstand ist, müssen wir nicht runden
                    _effectivePoints.Add(p2);
                    return;
                }
                //Richtung des Mittelpunkts des roundtrips ist die durchschnittsrichtung der beiden Stichstrecken
                Vector3d roundCenterDirection = startToCenter.Normalize() + endToCenter.Normalize();
                // The arc centre is placed at radius / sin(angle/2) from p2 along the bisector.
                // For example, radius 2 and a 90° corner give 2 / sin 45° ≈ 2.83.
                roundCenterDirection = roundCenterDirection.Normalize();
                //Der Abstand des Mittelpunkts des Roundtrips ist der Radius divided durch den Sinus des Halben Winkels zwischen den Stichstrecken
                double roundCenterLength = _radius / Math.Sin(angle / 2d);
                //Position des Mittelpunkts des roundtrips
                Point roundCenter = p2 + roundCenterDirection * roundCenterLength;
                //Die Endpunkte des Round Trips sind die Lotpunkte des Mittelpunkts auf den Stichstrecken
                Point roundStartPoint = roundCenter.PseudoPerdendicularOn(new Edge(p1, p2)).EndPoint;
                // The arc's end points are the feet of the perpendiculars from the centre onto the
                // two legs, so the arc is tangent to both edges.
                Point roundEndPoint = roundCenter.PseudoPerdendicularOn(new Edge(p2, p3)).EndPoint;
                //colinearität des Roundings ist abhängig vom Winkel des Roundings
                //Liegt der Mittelpunkt nicht im gleichen Halbkreis wie die Stichstrecken,
                //ignorieren wir das Rounding
                if ((Vector3d.Cross(startToCenter.Invert().Normalize(), endToCenter.Normalize())).Z < 0 == (_dir == HorizontalOffsetDirection.Right))
                {
                    // The corner turns towards the side opposite the offset direction (sign of the
                    // cross product's Z), so it is kept sharp.
                    _effectivePoints.Add(p2);
                    return;
                }
                //Winkel des roundtrips
                double roundAngle = Vector3d.Angle((roundCenter - roundStartPoint).ToVector3d(), (roundCenter - roundEndPoint).ToVector3d());

                // Number of arc pieces, each spanning at most anglePerSection. For example, a 90°
                // arc with 30° per section gives 3 pieces, so 2 inner points lie between start and
                // end.
                int countSection = (int)Math.Floor(roundAngle / anglePerSection);
                // Negative so the rotation runs from the start tangent point towards the end
                // tangent point about the bisector axis.
                double rotatedAngle = -(roundAngle / countSection);

                // roundCenterDir is rotated step by step. Each iteration turns it by rotatedAngle
                // from its previous value, so the angles add up.
                var roundCenterDir = (roundStartPoint - roundCenter).ToVector3d().Normalize();
                _effectivePoints.Add(roundStartPoint);
                var tmpEffectivesList = new List<Point> { roundStartPoint };
                // Vektor der die Winkelhalbierende zwischen den beiden Stichstrecken darstellt.
                var angleBisector = Vector3d.Cross(startToCenter.Normalize(), endToCenter.Normalize()).Normalize();
                // countSection - 1 inner points; the start and end tangent points are added
                // outside the loop.
                for (int i = 0; i < countSection - 1; i++)
                {

                    /** 
                     * Bisektrix = Der Winkelhalbierende im Winkel zwischen zwei Stichstrecken
                     * roundCenterDir = Richtungsvektor auf den Mittelpunkt der Rundung
                     */
                    var ortho = Vector3d.Cross(angleBisector, roundCenterDir);
                    /**
                     * Mathematische Hintergründe:
                     * https://en.wikipedia.org/wiki/Rodrigues%27_rotation_formula
                     * Wichtig: Weil beide Einheitsvektoren sind muss man (1-cos(rotatedAngle)) durch cos(theta) ersetzen
                     */
                    roundCenterDir = angleBisector * Vector3d.Dot(angleBisector, roundCenterDir)
                        + Vector3d.Cross(ortho * Math.Cos(rotatedAngle), angleBisector)
                        + ortho * Math.Sin(rotatedAngle);
                    //Wir müssen noch normalisieren, damit wir Imaginäre Werte durch Rundungsfehler verhindern.
                    roundCenterDir = roundCenterDir.Normalize();
                    // Every arc point lies exactly one radius from the arc centre.
                    var addPoint = roundCenter + roundCenterDir * _radius;
                    tmpEffectivesList.Add(addPoint);
                    _effectivePoints.Add(addPoint);
                }
                tmpEffectivesList.Add(roundEndPoint);
                _effectivePoints.Add(roundEndPoint);
                // Dictionary.Add throws if the same corner p2 is rounded twice. Each corner must
                // be processed only once.
                _originalToRound.Add(p2, new RoundPoint(p2, roundCenter, new Edge(roundStartPoint, roundEndPoint), tmpEffectivesList));
                foreach (Point item in tmpEffectivesList)
                {
                    // Every replacement point, including both tangent points, maps back to p2.
                    // This lets triangles and source edges be translated back to the corner later.
                    _pointToOriginal.Add(item, p2);
                }
            }
        }
    }
}
