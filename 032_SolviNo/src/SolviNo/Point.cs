using GeometrieManager;
using solvino.lorlaZa;
using solvino.lorlaZa.Interfaces;
using solvino.lorlaZa.Interfaces.CsdManager;
using lorlaZa;
using System;
using System.Drawing;
using static solvino.A.cd10fb48a1c5f7c531fc7542c542d8740;
using solsaBex;
using garvotor_globalObjectManagement;
using lorlaZa.graphicDataSourceModule;
using garvotor_global;

namespace solvino {

    public class PointNullable {

        public PointNullable() { }

        public PointNullable(double x, double y) {
            X = x;
            Y = y;
        }

        public PointNullable(InterfacePointBase point) {
            // A plain 2D GeoPoint sets only X and Y, so Z stays null and HasValues3D is false.
            if (point is GeoPoint geoPoint && !(point is GeoPoint3D)) {
                X = geoPoint.X;
                Y = geoPoint.Y;
                return;
            }
            X = point.X;
            Y = point.Y;
            Z = point.Z;
        }

        public double? X { get; private set; }

        public double? Y { get; private set; }

        public double? Z { get; private set; }

        public void Set3D(InterfacePointBase point) {
            X = point.X;
            Y = point.Y;
            Z = point.Z;
        }

        public void Set2D(InterfacePointBase point) {
            X = point.X;
            Y = point.Y;
        }

        public void SetX(double xValue) {
            X = xValue;
        }

        public void SetY(double yValue) {
            Y = yValue;
        }

        public void SetZ(double zValue) {
            Z = zValue;
        }

        /// <summary>
        /// True only when all three coordinates are set.
        /// </summary>
        public bool HasValues3D {
            get {
                if (X != null) {
                    if (Y != null)
                        return Z != null;

                    return false;
                }

                return false;
            }
        }

        public bool HasValues2D {
            get {
                if (X != null)
                    return Y != null;

                return false;
            }
        }

        public bool HasValueZ => Z != null;

        /// <summary>
        /// If X or Y is missing, the point keeps the default GeoPoint coordinates instead of
        /// throwing.
        /// </summary>
        public GeoPoint ToGeoPoint() {
            GeoPoint geoPoint = new GeoPoint();
            if (HasValues2D) {
                geoPoint.X = X.Value;
                geoPoint.Y = Y.Value;
            }

            return geoPoint;
        }

        public GeoPoint3D ToGeoPoint3D() {
            // Throws unless X, Y and Z are all set.
            if (!HasValues3D)
                throw new Exception(c46c92f20195decacad3f1b9a4ae0ad12(59680));

            return new GeoPoint3D() {
                X = X.Value,
                Y = Y.Value,
                Z = Z.Value
            };
        }
    }

    public class GARVOTOR_PassPoint : GeoPoint3D, GraphicCanvasDrawingObjectInterface, GraphicInputHandlerInterfaceSelection {
        public GARVOTOR_PassPoint() { }
        /// <summary>
        /// Only X and Y are copied; Z keeps the GeoPoint3D default.
        /// </summary>
        public GARVOTOR_PassPoint(GeoPoint p) {
            X = p.X;
            Y = p.Y;
        }
        public bool drawObject(localDisplayList GL) {
            GL.AddDrawDirectToCanvas(this);
            return true;
        }
        public bool DrawToDrawingCanvas(GraphicCanvasDrawingInterface canvas) {
            double radius = 4;
            double borderWidth = 1;
            Color fillcolor = Color.Yellow;

            // The circle is drawn in pixel space, so its 4 px radius stays the same size at any
            // zoom.
            canvas.TransformCoordWorldToPixel(X, Y, out double transparentX, out double transparentY);

            canvas.SetTransparencyPercent(50);
            canvas.SetCurrentBorderFillMode(borderNeeded: true, isNeeded: true);
            // Highlight is checked before dragging, so a point that is both highlighted and
            // dragged is drawn with the highlight colours.
            if (canvas.IsHighlightModeActive()) {
                canvas.SetCurrentColorBorder(Color.Magenta);
                canvas.SetCurrentColorFill(fillcolor);
            } else if (canvas.IsDraggingModeActive()) {
                canvas.SetCurrentColorBorder(Color.Magenta);
                canvas.SetCurrentColorFill(Color.Red);
            } else {
                canvas.SetCurrentColorBorder(Color.DarkBlue);
                canvas.SetCurrentColorFill(fillcolor);
            }
            canvas.SetCurrentLineWidth(borderWidth);
            canvas.DrawShadowON(Color.Black, 50);
            canvas.DrawCirclePIXEL(transparentX, transparentY, radius, borderWidth);
            // Shadow and transparency are switched off after drawing, so the later drawing calls
            // are not affected.
            canvas.DrawShadowOFF();
            canvas.SetTransparencyPercentOFF();
            return true;
        }

        /// <summary>
        /// Selection uses only the 2D distance to the cursor; Z is ignored. A point counts when it
        /// lies inside the search radius, boundary included.
        /// </summary>
        public void IF_GetSelectionData(SelectionData2D selectionData) {
            double distAdd = selectionData.GetSearchRadius();
            double distPoint = selectionData.GetCoordDistance2DToCursor(X, Y);
            if (distPoint <= distAdd) {
                selectionData.AddOriginalObject(X, Y);
            }
        }
    }
}
