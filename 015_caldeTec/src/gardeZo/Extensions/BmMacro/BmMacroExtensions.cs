/*
 * Turns the layer build-up of a GARVOTOR_Oberbau into points, lines and edges of a BmMacro at one
 * station. The layers go into a VolumeLayerTool, which computes a sample station for the macro's
 * width; for each layer there, GetSidePoints picks two corners of its cross-section polyline on
 * the chosen side. Each corner becomes a macro point placed by a relative offset from the point
 * created just before it, and edges join them layer after layer, with shared corners reused.
 */
using valtenia.VectorGeometry;
using GeometrieManager;
using solvino.drareTra;
using solvino.zalroRia.BMMacros;
using torviVik;
using zalroRia;
using System.Collections.Generic;
using System.Linq;

namespace gardeZo.Extensions.BmMacro
{
    using BmMacro = solvino.zalroRia.BMMacros.BmMacro;

    public static class BmMacroExtensions
    {
        public static void ImportLayerMacro(this solvino.zalroRia.BMMacros.BmMacro bmMacro, GARVOTOR_Oberbau layerMacro, BmMacro.PointIdentity insertPoint, LayerMacroSides side,
            string angleExpression)
        {
            // Uses the first station of the macro's Stations dictionary; Enumerable.First throws
            // InvalidOperationException when it is empty.
            ImportLayerMacro(bmMacro, bmMacro.Stations.Values.First(), layerMacro, insertPoint, side, angleExpression);
        }

        public static void ImportLayerMacro(this solvino.zalroRia.BMMacros.BmMacro bmMacro, BmMacro.Station currentStation, GARVOTOR_Oberbau layerMacro, BmMacro.PointIdentity insertPoint, LayerMacroSides side,
            string angleExpression)
        {
            VolumeLayerTool layerTool = new VolumeLayerTool();
            foreach (var item in layerMacro.SchichtenList)
            {
                layerTool.AddLayer(item);
            }
            // The layer polylines are computed for the width Breite; First below throws if this
            // yields no layer.
            layerTool.CalculateSampleStation(layerMacro.Breite);
            var firstStationLayer = layerTool.SampleStation.LayerAtStationList.First();
            var (leftPoint, rightPoint) = GetSidePoints(firstStationLayer, side);
            var lastPoint = leftPoint.ToValteniaPoint();
            var insertPointIdentity = insertPoint;
            var lastPointIdentity = insertPoint;
            // Two helper lines through the insert point: firstLine at 6gon, with angleExpression
            // added in gon when non-empty, and differentDistanceLine at angleExpression alone, or
            // an empty expression when it is null.
            var firstLine = new BmMacro.LineConstruction.LineAngle(bmMacro.GetNextLineConstructionName(), bmMacro,
                insertPoint, string.IsNullOrEmpty(angleExpression) ? "6gon" : "6gon+"+angleExpression+"gon", null);
            var differentDistanceLine = new BmMacro.LineConstruction.LineAngle(bmMacro.GetNextLineConstructionName(), bmMacro,
                insertPoint, angleExpression ?? "", null);
            bmMacro.AddLine(firstLine);
            bmMacro.AddLine(differentDistanceLine);

            // Points are matched by exact coordinates, so corners differing only by rounding get
            // separate macro points. The first layer's left corner maps to the insert point, so
            // the first pass creates no point and no connecting edge for it.
            Dictionary<Point, BmMacro.PointIdentity> registeredPoints = new Dictionary<Point, BmMacro.PointIdentity>(Point.ExactPointEquality);
            var (firstLeftPoint, _) = GetSidePoints(firstStationLayer, side);
            registeredPoints[firstLeftPoint.ToValteniaPoint()] = insertPointIdentity;
            foreach (var item in layerTool.SampleStation.LayerAtStationList)
            {
                var (leftPoint2, rightPoint3) = GetSidePoints(item, side);
                // leftVector runs from the previous right corner (at first, the first left corner,
                // giving a zero vector) to this left corner; rightVector runs from left to right
                // corner.
                var leftVector = leftPoint2.ToValteniaPoint() - lastPoint;
                lastPoint = leftPoint2.ToValteniaPoint();
                var rightVector = rightPoint3.ToValteniaPoint() - leftPoint2.ToValteniaPoint();
                lastPoint = rightPoint3.ToValteniaPoint();
                
                BmMacro.PointIdentity newLeftPoint;
                if (!registeredPoints.TryGetValue(leftPoint2.ToValteniaPoint(), out newLeftPoint))
                {
                    // The offset starts at insertPointIdentity, the point placed just before, and
                    // receives angleExpression as given, null included.
                    var leftPointOffset = new BmMacro.PointConstruction.RelativeOffset(currentStation, insertPointIdentity,
                        leftVector, angleExpression);
                    newLeftPoint = bmMacro.AddNewPointToAllStations(currentStation, null, leftPointOffset);
                    registeredPoints.Add(leftPoint2.ToValteniaPoint(), newLeftPoint);
                }
                insertPointIdentity = newLeftPoint;

                if (!registeredPoints.TryGetValue(rightPoint3.ToValteniaPoint(), out var newRightPoint))
                {
                    var rightPointOffset = new BmMacro.PointConstruction.RelativeOffset(currentStation, insertPointIdentity,
                        rightVector, angleExpression);
                    newRightPoint = bmMacro.AddNewPointToAllStations(currentStation, null, rightPointOffset);
                    registeredPoints.Add(rightPoint3.ToValteniaPoint(), newRightPoint);
                    
                    // Only for a new right corner lying right of its left corner: a line from it
                    // at 6gon, tied to differentDistanceLine, is cut with firstLine, and an edge
                    // joins the corner to that intersection.
                    if (rightVector.X > 0)
                    {
                         var intersectionLine = new BmMacro.LineConstruction.LineAngle(bmMacro.GetNextLineConstructionName(), bmMacro,
                            newRightPoint, "6gon", differentDistanceLine);
                        bmMacro.AddLine(intersectionLine);

                        var intersectionPoint = new BmMacro.PointConstruction.LineIntersection(currentStation, firstLine, intersectionLine, newRightPoint);
                        var newIntersectionPoint = bmMacro.AddNewPointToAllStations(currentStation, null, intersectionPoint);
                        
                        var intersectionEdge = new BmMacro.EdgeConstruction.TwoPoints(bmMacro.GetNextEdgeConstructionName(), newRightPoint, newIntersectionPoint, bmMacro);
                        bmMacro.AddEdge(intersectionEdge);
                    }
                }
                insertPointIdentity = newRightPoint;
                
                // Joins the previous right corner to this left corner unless both resolved to the
                // same point through the coordinate dictionary.
                if (!lastPointIdentity.Equals(newLeftPoint))
                {
                    var connectingEdge =  new BmMacro.EdgeConstruction.TwoPoints(bmMacro.GetNextEdgeConstructionName(), lastPointIdentity, newLeftPoint, bmMacro);
                    bmMacro.AddEdge(connectingEdge);
                }
                
                var newEdge =  new BmMacro.EdgeConstruction.TwoPoints(bmMacro.GetNextEdgeConstructionName(), newLeftPoint, newRightPoint, bmMacro);
                bmMacro.AddEdge(newEdge);
                
                lastPointIdentity = newRightPoint;
            }
        }

        private static (Point leftPoint, Point rightPoint) GetSidePoints(VolumeLayerTool.VolumeLayerToolData.StationOnAxis.LayerAtStation stationLayer,
            LayerMacroSides side)
        {
            GeoObjectPolyline polyline = stationLayer.LayerSheetLine;
            GeoPoint pl1 = polyline.PL[0];
            GeoPoint pl2 = polyline.PL[1];
            GeoPoint pl3 = polyline.PL[2];
            GeoPoint pl4 = polyline.PL[3];
            
            // Needs at least four polyline points; Left returns (PL[3], PL[0]), Right (PL[2],
            // PL[1]), and any other value falls to Right through default.
            switch (side)
            {
                case LayerMacroSides.Left:
                    return (pl4.ToValteniaPoint(), pl1.ToValteniaPoint());
                default:
                case LayerMacroSides.Right:
                    return (pl3.ToValteniaPoint(), pl2.ToValteniaPoint());
            }
        }
    }
}
