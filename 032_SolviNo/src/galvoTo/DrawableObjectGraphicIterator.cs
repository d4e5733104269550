/*
 * Feeds the geometry of a drawable object to a callback instead of rendering it. Perform stores
 * the object and calls its drawObject with an internal display list whose module is set to the
 * standard data source module. That list turns point and line calls into IteratorAddPoint3D and
 * IteratorAddLine3D, and polyline and connected-curve calls into IteratorAddComplexCurve. Every
 * other drawing call does nothing or returns null or false. RegisterCallback must come before
 * Perform, because the forwarding methods call the callback without a null check. The callback is
 * a GraphicCallbackBase subclass that overrides only the notifications it wants.
 */
using System.Collections.Generic;
using System.Drawing.Drawing2D;
using System.Xml.Serialization;
using Color = System.Drawing.Color;


namespace galvoTo
{
    public class DrawableObjectGraphicIterator
    {
        /// <summary>
        /// The object passed to the latest Perform call; each call replaces it.
        /// </summary>
        private lorlaZa.garvotor_interface_drawable  DrawableObject;
        /// <summary>
        /// Kept alongside the display list's own reference; RegisterCallback sets both, so they
        /// stay the same object.
        /// </summary>
        private GraphicCallbackBase GraphicCallback = null;

        /// <summary>
        /// Created once and reused across every Perform call. Its Clear does nothing, so the only
        /// state it carries between calls is its scratch points.
        /// </summary>
        private displayListIteratorBase InternalDisplayList = new displayListIteratorBase();

        public DrawableObjectGraphicIterator()
        {
            
        }

        /// <summary>
        /// The callback may be replaced between Perform calls; the next drawObject pass reports to
        /// the new one. Passing null leaves the forwarding methods nothing to call, so any
        /// forwarded point, line or curve would then throw a NullReferenceException.
        /// </summary>
        public void RegisterCallback(GraphicCallbackBase cb)
        {
            GraphicCallback = cb;
            InternalDisplayList.GraphicCallback = GraphicCallback;
        }

        /// <summary>
        /// Runs synchronously: every notification for obj reaches the callback before this returns,
        /// in the order the drawable issues its drawing calls.
        /// </summary>
        public void Perform(lorlaZa.garvotor_interface_drawable obj)
        {
            DrawableObject = obj;
            PerformStandard();
        }

        private void PerformStandard()
        {
            // The module is assigned before drawObject. A drawable that reads ModuleGraphic from
            // the list it draws into therefore sees the standard data source module, not null on
            // the first run.
            InternalDisplayList.ModuleGraphic = lorlaZa.graphicDataSource.StandardDataSourceModule;
            bool ret  = DrawableObject.drawObject(InternalDisplayList);
        }





        /// <summary>
        /// Receiver for the geometry. Each method is virtual and empty, so a subclass overrides
        /// only the kinds it cares about and the rest are dropped. Widths, colours and other
        /// styling never arrive here, only positions, a point diameter and curve objects.
        /// </summary>
        public class GraphicCallbackBase
        {
            public GraphicCallbackBase()
            {

            }

            /// <summary>
            /// Called for every point overload, 2D and 3D alike. The point is a reused scratch
            /// instance, so copy its coordinates if they must outlive the call.
            /// </summary>
            public virtual void IteratorAddPoint3D(solsaBex.InterfacePointBase point, double diameter)
            {
            
            }
            /// <summary>
            /// Called for every forwarded line. pa and pe are the same two scratch objects on every
            /// call and are overwritten before the next notification.
            /// </summary>
            public virtual void IteratorAddLine3D(solsaBex.InterfacePointBase pa, solsaBex.InterfacePointBase pe)
            {
            
            }
            /// <summary>
            /// Receives polylines and connected curves as whole objects, without copying them or
            /// splitting them into segments.
            /// </summary>
            public virtual void IteratorAddComplexCurve(GeometrieManager.GeoCurve curve)
            {

            }
            public virtual void IteratorAddComplexCurve3D(GeometrieManager.GeoCurve3D curve)
            {
            }

        }


        /// <summary>
        /// Display list that renders nothing. Only point, line, polyline and connected-curve calls
        /// become callback notifications. Arcs, circles, rectangles, triangles, triangulations,
        /// groups, highlight and selection calls are no-ops that return null or false where a
        /// result is expected.
        /// </summary>
        class displayListIteratorBase : lorlaZa.localDisplayList
        {
            public GraphicCallbackBase GraphicCallback;
            private lorlaZa.graphicDataSourceModule currentModuleGraphic;
            public displayListIteratorBase()
            {

            }
            /// <summary>
            /// A plain stored value with no side effects; PerformStandard sets it before each
            /// drawObject pass.
            /// </summary>
            public override lorlaZa.graphicDataSourceModule ModuleGraphic
            {
                get
                {
                    return currentModuleGraphic;
                }
                set
                {
                    currentModuleGraphic = value;
                }
            }
            public override void Clear()
            {
            }
            public override void SetConnectedObject(object connobj)
            {
            }
            /// <summary>
            /// No transform is kept, so later points and lines reach the callback in the
            /// coordinates the drawable passes, not shifted by this origin or rotation.
            /// </summary>
            public override lorlaZa.displayListStartCoordSys2D StartCoordSys2D(double originX, double originY, double rotation)
            {
                return null;
            }

            public override void StopCoordSys2D(lorlaZa.displayListStartCoordSys2D laststart)
            {
            }
            public override void AddTriangulationAllways()
            {
            }
            public override void AddTriangulationOnly3D()
            {
            }
            public override void AddTriangulationOnly2D()
            {
            }
            public override void StartDrawOnTopModule()
            {
            }
            public override void StopDrawOnTopModule()
            {
            }
            public override void AddCoordSys(galnono.CoordinateSystemTool.CoordinateSystem3D coordsys)
            {
            }
            public override void RemoveCoordSys()
            {
            }

            public override lorlaZa.displayObjectGroup StartGroup(object connectedobject)
            {
                return null;
            }

            public override void StopGroup()
            {
            }
            public override void AddModelPrefab(System.Windows.Media.Media3D.Transform3DGroup transform, HelixToolkit.Wpf.SharpDX.Geometry3D model, HelixToolkit.Wpf.SharpDX.Material material, object connectedObject, alveRo.IGroupSpace groupSpace = null, string postEffects = null, SharpDX.Direct3D11.CullMode cullMode = SharpDX.Direct3D11.CullMode.Back, bool flipNormals = false, int depthBias = -100)
            {
            }
            public override void AddPoints3D(IEnumerable<System.Windows.Media.Media3D.Point3D> points, float radius, Color color, object connectedObject, alveRo.IGroupSpace groupSpace = null, bool basePlateRelevant = true)
            {
            }
            public override void AddEdgeCollection3D(IEnumerable<(System.Windows.Media.Media3D.Point3D, System.Windows.Media.Media3D.Point3D)> edges, Color color, double thickness = 1.0, object connectedObject = null, alveRo.IGroupSpace groupSpace = null, DashStyle dashStyle = DashStyle.Solid, alveRo.ArrowTips arrowTip = alveRo.ArrowTips.None, double arrowTipSize = 0.04, bool fixedSize = true, bool xRay = false, bool basePlateRelevant = true)
            {
            }
            public override void AddBillboard3D(IReadOnlyList<alveRo.ViewerTextInfo> texts, HelixToolkit.Wpf.SharpDX.TextureModel texture, IReadOnlyList<alveRo.ViewerImageInfo> images, object connectedObject, alveRo.IGroupSpace groupSpace = null)
            {
            }

            /// <summary>
            /// Scratch start and end points reused by every line overload, so forwarding a line
            /// allocates nothing.
            /// </summary>
            GeometrieManager.GeoPoint3D pointpa = new GeometrieManager.GeoPoint3D();
            GeometrieManager.GeoPoint3D pointpe = new GeometrieManager.GeoPoint3D();

            public override void AddLineWidth(double width)
            {
            }
            public override void SaveLineWidth()
            {
            }
            public override void RestoreLineWidth()
            {
            }
            public override void AddHighlightColor()
            {
            }
            public override void StartOverlayMode()
            {
            }
            public override void StopOverlayMode()
            {
            }
            public override void StartHighlightMode(bool standardMode = false)
            {
            }
            public override void StartHighlightMode(int index)
            {
            }
            public override void StopHighlightMode()
            {
            }
            /// <summary>
            /// Reports that there is no earlier highlight mode to continue.
            /// </summary>
            public override bool ContinueLastHighlightMode()
            {
                return false;
            }
            public override void AddAdaptiveModesOff()
            {
            }
            public override void AddAdaptiveModesOn()
            {
            }
            public override void AddAdaptiveModes(bool sizemode, bool textmode)
            {
            }
            public override void AddBorderFillModes(bool border, bool fill)
            {
            }
            public override void AddBorderFillModes(bool border, bool fill, bool useInHighlightMode)
            {
            }
            /// <summary>
            /// Scratch point shared by all point overloads; each call re-sets it before notifying
            /// the callback.
            /// </summary>
            GeometrieManager.GeoPoint3D pointpp = new GeometrieManager.GeoPoint3D();

            /// <summary>
            /// Only X and Y are written to the scratch point, so a 2D point is reported through the
            /// same 3D notification as a 3D point.
            /// </summary>
            public override void AddPoint2D(double px, double py, double diameter)
            {
                pointpp.setCoord(px, py);
                GraphicCallback.IteratorAddPoint3D(pointpp, diameter);
            }
            /// <summary>
            /// Width is ignored; only the diameter reaches the callback.
            /// </summary>
            public override void AddPoint2D(double px, double py, double diameter, double width)
            {
                pointpp.setCoord(px, py);
                GraphicCallback.IteratorAddPoint3D(pointpp, diameter);
            }
            public override void AddPoint3D(double px, double py, double pz, double diameter)
            {
                pointpp.setCoord(px, py, pz);
                GraphicCallback.IteratorAddPoint3D(pointpp, diameter);
            }
            /// <summary>
            /// Despite the 2D name, this overload copies the vertex's Z as well.
            /// </summary>
            public override void AddPoint2D(solsaBex.InterfacePointBase vertex, double diameter, double width)
            {
                pointpp.setCoord(vertex.X, vertex.Y, vertex.Z);
                GraphicCallback.IteratorAddPoint3D(pointpp, diameter);
            }
            public override void AddPoint3D(double px, double py, double pz, double diameter, double width)
            {
                pointpp.setCoord(px, py, pz);
                GraphicCallback.IteratorAddPoint3D(pointpp, diameter);
            }
            public override void AddPoint3D(solsaBex.InterfacePointBase vertex, double diameter)
            {
                pointpp.setCoord(vertex.X, vertex.Y, vertex.Z);
                GraphicCallback.IteratorAddPoint3D(pointpp, diameter);
            }

            /// <summary>
            /// The 2D coordinate overloads set only X and Y of the scratch points, and the width is
            /// dropped.
            /// </summary>
            public override void AddLine2D(double pax, double pay, double pex, double pey, double width)
            {
                pointpa.setCoord(pax, pay);
                pointpe.setCoord(pex, pey);
                GraphicCallback.IteratorAddLine3D(pointpa, pointpe);
            }
            /// <summary>
            /// Returns null, so the caller gets no display object to modify afterwards.
            /// </summary>
            public override lorlaZa.displayObjectLine3D AddLine2D(double pax, double pay, double pex, double pey)
            {
                pointpa.setCoord(pax, pay);
                pointpe.setCoord(pex, pey);
                GraphicCallback.IteratorAddLine3D(pointpa, pointpe);
                return null;
            }
            /// <summary>
            /// Start and end points are taken from the line through set3D, so the forwarded line
            /// keeps full 3D coordinates.
            /// </summary>
            public override void AddLine2D(GeometrieManager.GeoLine line)
            {
                pointpa.set3D(line.GetStartpoint());
                pointpe.set3D(line.GetEndpoint());
                GraphicCallback.IteratorAddLine3D(pointpa, pointpe);

            }
            public override void AddLine2D(GeometrieManager.GeoLine line, double width)
            {
                pointpa.set3D(line.GetStartpoint());
                pointpe.set3D(line.GetEndpoint());
                GraphicCallback.IteratorAddLine3D(pointpa, pointpe);
            }
            public override void AddLine2D(solsaBex.InterfacePointBase pa, solsaBex.InterfacePointBase pe, double width)
            {
                pointpa.set3D(pa);
                pointpe.set3D(pe);
                GraphicCallback.IteratorAddLine3D(pointpa, pointpe);
            }
            public override void AddLine2D(solsaBex.InterfacePointBase pa, solsaBex.InterfacePointBase pe)
            {
                pointpa.set3D(pa);
                pointpe.set3D(pe);
                GraphicCallback.IteratorAddLine3D(pointpa, pointpe);
            }
            public override void AddLine3D(double pax, double pay, double paz, double pex, double pey, double pez)
            {
                pointpa.setCoord(pax, pay, paz);
                pointpe.setCoord(pex, pey, pez);
                GraphicCallback.IteratorAddLine3D(pointpa, pointpe);
            }
            public override void AddLine3D(solsaBex.InterfacePointBase pa, solsaBex.InterfacePointBase pe)
            {
                pointpa.set3D(pa);
                pointpe.set3D(pe);
                GraphicCallback.IteratorAddLine3D(pointpa, pointpe);
            }

            public override void AddTriangle3D(solsaBex.InterfacePointBase v1, solsaBex.InterfacePointBase v2, solsaBex.InterfacePointBase v3)
            {
            }
            public override void AddTriangle3D(valtenia.VectorGeometry.Point v1, valtenia.VectorGeometry.Point v2, valtenia.VectorGeometry.Point v3)
            {

            }
            public override void AddTriangle3D(valtenia.VectorGeometry.Triangle addtri)
            {
            }
            public override void AddTriangle2DONLY(valtenia.VectorGeometry.Triangle addtri)
            {
            }
            public override void AddTriangulationContainer3D(zalroRia.TriangulationContainer container)
            {
            }
            public override void AddTriangulationContainer3D(zalroRia.TriangulationContainer container, bool drawName, double triangleNameTextSize)
            {
            }

            public override lorlaZa.displayObjectTriangleCalculation3D AddTriangulationCalculation3D(zalroRia.TriangulationNeighbourTool calculation, bool drawName = false, double triangleNameTextSize = 1)
            {
                return null;
            }

            public override void AddRectangle(double xa, double ya, double xe, double ye)
            {
            }
            public override void AddRectangle(double xa, double ya, double xe, double ye, double linewith)
            {
            }



            /// <summary>
            /// Width, and the fix flag of the next overload, are not used; the whole polyline goes
            /// to the callback in one notification.
            /// </summary>
            public override void AddPolyline2D(GeometrieManager.GeoObjectPolyline pline, double width)
            {
                GraphicCallback.IteratorAddComplexCurve(pline);
            }
            public override void AddPolyline2D(GeometrieManager.GeoObjectPolyline pline, double width, bool fix)
            {
                GraphicCallback.IteratorAddComplexCurve(pline);
            }
            public override void AddPolyline2D(GeometrieManager.GeoObjectPolyline pline)
            {
                GraphicCallback.IteratorAddComplexCurve(pline);
            }
            /// <summary>
            /// The close flag, width and fill-mode flag of these overloads are ignored; the curve
            /// object itself is handed over.
            /// </summary>
            public override void AddConnectedCurve2D(GeometrieManager.GeoConnectedCurve curve, double width, bool close)
            {
                GraphicCallback.IteratorAddComplexCurve(curve);
            }
            public override void AddConnectedCurve2D(GeometrieManager.GeoConnectedCurve curve, double width)
            {
                GraphicCallback.IteratorAddComplexCurve(curve);
            }
            public override void AddConnectedCurve2D(GeometrieManager.GeoConnectedCurve curve)
            {
                GraphicCallback.IteratorAddComplexCurve(curve);
            }
            public override void AddConnectedCurve2D(GeometrieManager.GeoConnectedCurve curve, bool forceCheckColorDefinitionAtFillMode)
            {
                GraphicCallback.IteratorAddComplexCurve(curve);
            }
            /// <summary>
            /// Circles and arcs produce no notification, so an object drawn only from them yields
            /// nothing at the callback.
            /// </summary>
            public override void AddCircle2D(double xc, double yc, double radius, double width)
            {
            }
            public override void AddCircle2D(double xc, double yc, double radius)
            {
            }


            public override lorlaZa.displayObjectArc2D AddArc2D(GeometrieManager.GeoArc arc)
            {
                return null;
            }
            public override lorlaZa.displayObjectArc2D AddArc2D(solsaBex.InterfacePointBase pa, solsaBex.InterfacePointBase pe, double radius)
            {
                return null;
            }
            public override lorlaZa.displayObjectArc2D AddArc2D(solsaBex.InterfacePointBase pa, solsaBex.InterfacePointBase pe, double radius, double width)
            {
                return null;
            }
            public override lorlaZa.displayObjectArc2D AddArc2D(double xa, double ya, double xe, double ye, double radius)
            {
                return null;
            }
            public override lorlaZa.displayObjectArc2D AddArc2D(double xa, double ya, double xe, double ye, double radius, double width)
            {
                return null;
            }
            public override void AddDirectDraw2D(lorlaZa.garvotor_interface_drawable_directmode obj)
            {
            }
            /// <summary>
            /// Nested display lists are not walked, so any geometry they contain is not reported.
            /// </summary>
            public override void AddDisplayList(lorlaZa.localDisplayList displaylist, object connectedobj)
            {
            }
            public override void AddAndDrawBufferedObject(lorlaZa.garvotor_interface_bufferedDrawable connectedobj)
            {
            }
            public override void AddBufferedObject(lorlaZa.garvotor_interface_bufferedDrawable connectedobj)
            {
            }
            public override void RemoveBufferedObject(lorlaZa.garvotor_interface_bufferedDrawable connectedobj)
            {
            }

            public override void SetFollowingObjectsToSelectionLayers(List<object> keyobjectlist)
            {
            }

            public override void SetFollowingObjectsToSelectionLayer(object keyobject)
            {
            }

            public override void SetNoObjectsToSelectionLayer()
            {
            }
            /// <summary>
            /// Answers false without touching minmax, so this list computes no extents.
            /// </summary>
            public override bool CallSetMinMax(lorlaZa.graphicDataSourceModule.Extents2D minmax)
            {
                return false;
            }
        }


       
    }
}
