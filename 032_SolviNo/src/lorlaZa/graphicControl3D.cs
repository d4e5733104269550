using acadGraphicNetInterface;
using garvotor_interimInterfaces;
using zalroRia;
using alveRo;
using mpUtil;
using SharpDX.Mathematics.Interop;
using SkiaSharp.Views.Desktop;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Media.Imaging;
using static GeometrieManager;

namespace lorlaZa
{
    public partial class graphicControl3D : System.Windows.Forms.UserControl
    {

        #region Private Members

        /// <summary>
        /// Created once per control. GetDataView returns this same instance each time and sets its
        /// back link.
        /// </summary>
        public LocalGraphicDataView localDataView = new LocalGraphicDataView();

        #endregion
        public graphicControl3D()
        {
            this.InitializeComponent();
        }
        /// <summary>
        /// Adds the model without buffer tracking or a coordinate system, then redraws straight
        /// away. The returned model is not kept, so it cannot be removed or hidden individually
        /// later.
        /// </summary>
        public void AddTriangulatedModel(TriangulationContainer tc, Color col, double opacity)
        {
            ViewerModelBase picturebase = internalGraphicControl3D.GetViewerInterface().AddTriangulatedModel(tc, col, opacity, false, null);
            internalGraphicControl3D.GetViewerInterface().RedrawAll();
        }


        public void SetExtentsClippedMode3D(GeoExtents ext)
        {
            internalGraphicControl3D.SetExtentsClippedMode3D(ext);
        }


        public graphicDataView GetDataView()
        {
            localDataView.myControl = this;
            return localDataView;
        }

        /// <summary>
        /// Data view that turns the display lists of all modules into models for the 3D viewer.
        /// Buffered objects keep links to their viewer models, so later redraws can remove, hide or
        /// show just those models instead of rebuilding them.
        /// </summary>
        public class LocalGraphicDataView : graphicDataView
        {
            public graphicControl3D myControl;
            #region additional Member
            /// <summary>
            /// This is static, so a coordinate system set while drawing one list also applies to
            /// the GetCoord helpers and to every other instance. RedrawAll does not reset it, so it
            /// carries over between redraws.
            /// </summary>
            private static galnono.CoordinateSystemTool.CoordinateSystem3D currentCoordSys = null;
            private bool useHighlightMode = false;
            private displayListMode3D.ModeDef currentMode3D;
            #endregion
            #region additional Member
            private alveRo.ViewerInterface3D viewer = null;
            private System.Drawing.Color triangleColor = System.Drawing.Color.Brown;
            #endregion additional Member

            #region additional static routines
            /// <summary>
            /// Fills in the given point, then applies the current coordinate system if one is set.
            /// Without one, the values are copied unchanged.
            /// </summary>
            public static void GetCoord(double xc, double yc, ref GeoPoint point)
            {
                point.X = xc; point.Y = yc;
                if (currentCoordSys != null)
                    currentCoordSys.TransformOut(point);
            }
            public static void GetCoord(solsaBex.InterfacePointBase oldpoint, ref GeoPoint point)
            {
                point.X = oldpoint.X; point.Y = oldpoint.Y;
                if (currentCoordSys != null)
                    currentCoordSys.TransformOut(point);
            }

            #endregion

            public LocalGraphicDataView()
                : base()
            {
            }

            /// <summary>
            /// This reads through myControl, so it only works after GetDataView has set the back
            /// link.
            /// </summary>
            public alveRo.ViewerInterface3D Viewer
            {
                get
                {
                    return myControl.internalGraphicControl3D.GetViewerInterface();
                }
            }

            public override void SetExtentsClippedMode3D(GeoExtents ext)
            {
                myControl.SetExtentsClippedMode3D(ext);
            }
            /// <summary>
            /// NOTE all locations from design can not be used for 3D alone
            /// because they need often extra calcualtion based on current size
            /// so spatialGeometry still used
            /// 
            /// NOTE: this routine needs lots of testing if design should be used, because of
            /// different problems
            /// </summary>
            public override void RedrawAll()
            {
                // When the global visibility check is on, the view only redraws while the 3D view
                // is the active one. Otherwise it returns without touching the viewer.
                if (IsGlobalVisibilityCheckEnabled)
                {
                    if (graphicDataSource.GetCurrentActiveView() != graphicDataSource.CurrentActiveViewDefinition.Only3D)
                    {
                        return;
                    }
                }
                

                // The drawing state is reset before every pass. Highlight, colour and mode values
                // left by earlier lists must not carry into this one.
                viewer = this.myControl.internalGraphicControl3D.GetViewerInterface();
                viewer.Clear();
                useHighlightMode = false;
                triangleColor = System.Drawing.Color.Brown;
                // With this starting mode, triangles, coordinate systems, colours and highlight
                // entries are ignored. This holds until a list sets NoTriangulation or
                // AddTriangulationOnly3D through a mode entry.
                currentMode3D = displayListMode3D.ModeDef.AddTriangulationAllways;
                // look for all lists
                foreach (graphicDataSourceModule graphicmodule in dataSource.ModuleList)
                {
                    
                    // Static lists are drawn with no buffer, so their models are not tracked for
                    // removal or visibility changes.
                    foreach (localDisplayList lochandle in graphicmodule.StaticDisplayLists)
                    {
                        if (lochandle.ModuleGraphic == null)
                            lochandle.ModuleGraphic = graphicmodule;
                        drawLocalDisplayList(lochandle, null);
                    }
                    // Indexes are collected first and removed after the loop, so removing items
                    // does not shift the entries still being visited.
                    List<int> removeFromBuffer = new List<int>();
                    for (int bufferloop = 0; bufferloop < graphicmodule.ListOfBufferedObjects.Count; bufferloop++)
                    {
                        displayBufferedObject objectBuffOwn = (displayBufferedObject)graphicmodule.ListOfBufferedObjects[bufferloop];
                        DrawDataBuffer beforeBuffered = objectBuffOwn.GetDrawDataBuffer();

                        // The viewer models of removed objects are queued for deletion in every
                        // case. The entry leaves the buffer only when it is not in the recycle
                        // bin.
                        if (beforeBuffered.RemoveNextTime == true)
                        {
                            if (beforeBuffered.ConnectionList3D != null)
                            {
                                if (beforeBuffered.ConnectionList3D.Count > 0)
                                {
                                    foreach (displayBufferedObjectConnection3D connectModel in beforeBuffered.ConnectionList3D)
                                    {
                                        viewer.RemoveListOfModel.Add((ViewerModelBase)connectModel);
                                    }
                                }
                            }

                            if (!beforeBuffered.IsInRecycleBin)
                            {
                                removeFromBuffer.Add(bufferloop);
                            }
                            continue;
                        }

                        // for 3D it is not enough to say visibility and deactivation excludes each other
                        // there could be transparenzy and for the new tool to implement there could be also
                        // some "type" changed, so we have now a visibility, and an deactivation, later
                        // a transparency, ...

                        if (graphicDataSource.ForceCompleteRefresh3D)
                        {
                            // A forced refresh marks only visible objects for a full rebuild.
                            // Hidden ones keep their current models.
                            if (beforeBuffered.GetIsCurrentVisible())
                            {
                                beforeBuffered.RedrawNextTime3D = true;
                            }
                        }


                        // Unchanged objects are not rebuilt. Only a change in visibility is passed
                        // on, by showing or hiding the models already linked to them.
                        if (!beforeBuffered.HasToRedraw3D())
                        {
                            // only check if there a difference to last time drawing, visibility changed
                            // only visibility needs a change, deactivation flag does not need any change
                            // so show remains enabled

                            if (beforeBuffered.GetVisibilityChanged())
                            {
                                beforeBuffered.ResetVisibilityChanged();

                                if (beforeBuffered.ConnectionList3D != null)
                                {
                                    if (beforeBuffered.ConnectionList3D.Count > 0)
                                    {
                                        foreach (displayBufferedObjectConnection3D connectModel in beforeBuffered.ConnectionList3D)
                                        {
                                            displayBufferedObjectConnection3D coreConnectedObject = (displayBufferedObjectConnection3D)connectModel;
                                            if (coreConnectedObject != null)
                                            {
                                                if (beforeBuffered.GetIsCurrentVisible())
                                                    viewer.SetVisibleListOfModel.Add((ViewerModelBase)coreConnectedObject);
                                                else
                                                    viewer.SetInvisibleListOfModel.Add((ViewerModelBase)coreConnectedObject);
                                            }
                                        }
                                    }
                                }
                            }
                            continue;
                        }

                        // A hidden object that is waiting for a redraw keeps its models, only
                        // hidden. It is not rebuilt until it becomes visible again.
                        if (!beforeBuffered.GetIsCurrentVisible())
                        {
                            if (beforeBuffered.ConnectionList3D != null)
                            {
                                if (beforeBuffered.ConnectionList3D.Count > 0)
                                {
                                    foreach (displayBufferedObjectConnection3D connection3DObject in beforeBuffered.ConnectionList3D)
                                    {
                                        if (connection3DObject != null)
                                        {
                                            viewer.SetInvisibleListOfModel.Add((ViewerModelBase)connection3DObject);
                                        }
                                    }
                                }
                            }
                        }
                        else if (beforeBuffered.HasToRedraw3D())
                        {
                            // The object's own 3D list is regenerated only when a redraw is
                            // requested. Otherwise the cached list is replayed into new models
                            // below.
                            if (beforeBuffered.RedrawNextTime3D)
                            {
                                beforeBuffered.OwnGL3D.Clear();
                                if (beforeBuffered.OwnGL3D.ModuleGraphic == null)
                                    beforeBuffered.OwnGL3D.ModuleGraphic = graphicmodule;
                                beforeBuffered.OwnGL3D.CurrentObjectNode = beforeBuffered.CurrentObjectNode;
                                // Special mode is switched on only while drawObject runs and is
                                // switched off straight after. Other drawing into OwnGL3D must not
                                // see it.
                                beforeBuffered.OwnGL3D.IsSpecialMode3D = true; //local3D has it zoom (ext) independent point of view, local3D controls necesssary current circumstance (alias drawing mode)
                                bool procRes = objectBuffOwn.ConnectedObject.drawObject(beforeBuffered.OwnGL3D);
                                beforeBuffered.OwnGL3D.IsSpecialMode3D = false; // reset the special mode
                                beforeBuffered.RedrawNextTime3D = false;
                            }

                            // remove all existing buffered connections (so it will be drawn again)
                            if (beforeBuffered.ConnectionList3D != null)
                            {
                                if (beforeBuffered.ConnectionList3D.Count > 0)
                                {
                                    foreach (displayBufferedObjectConnection3D connectModel in beforeBuffered.ConnectionList3D)
                                    {
                                        viewer.RemoveListOfModel.Add((ViewerModelBase)connectModel);
                                    }
                                }
                            }
                            beforeBuffered.ClearConnection3D();
                            this.drawLocalDisplayList(beforeBuffered.OwnGL3D, beforeBuffered);
                        }
                    }

                    // The loop runs from the highest index down, so each recorded index still
                    // points at its original entry when it is removed.
                    for (int removeLoop = removeFromBuffer.Count - 1; removeLoop >= 0; removeLoop--)
                    {
                        graphicmodule.ListOfBufferedObjects.RemoveAt(removeFromBuffer[removeLoop]); // begin to the end
                    }
                }
                // The forced refresh is cleared only after every module has been processed, so it
                // applies to all of them once.
                graphicDataSource.ForceCompleteRefresh3D = false;


                if (IsGlobalVisibilityCheckEnabled)
                {
                    viewer.SetVisibilityControlOn();
                }
                else
                {
                    viewer.SetVisibilityControlOff();
                }

                viewer.RedrawAll();
            }


            /// <summary>
            /// Replays one display list into the viewer. Mode, colour, highlight and
            /// coordinate-system entries change state for the entries after them in order. When
            /// mainbuffer is given, each model created is linked to it and uses a geometric update.
            /// </summary>
            private void drawLocalDisplayList(localDisplayList displaylist, DrawDataBuffer mainbuffer)
            {
                if (displaylist.listOfObjects3D.Count == 0)
                {
                    return;
                }

                bool withGeometricUpdate = false;

                if (mainbuffer != null)
                {
                    withGeometricUpdate = true;
                }

                foreach (displayListVisibleObjectBase obj in displaylist.listOfObjects3D)
                {
                    // Triangle height mode entries, single 3D triangles and nested buffered
                    // objects are skipped. Buffered objects are drawn from their own buffer in
                    // RedrawAll.
                    if (obj is displayListTriangleModeHeight)
                    {
                        continue;
                    }

                    if (obj is displayBufferedObject)
                    {
                        continue;  // own object, not to handle here
                    }

                    displayListMode3D modeObject = obj as displayListMode3D;
                    if (modeObject != null)
                    {
                        currentMode3D = modeObject.CurrentMode;
                        continue;
                    }

                    if (obj is displayListHightlightMode)
                    {
                        // Highlight state changes only in the triangulating modes. While highlight
                        // is on, colour entries are ignored, so the highlight colour stays in
                        // effect.
                        if (currentMode3D == displayListMode3D.ModeDef.NoTriangulation || currentMode3D == displayListMode3D.ModeDef.AddTriangulationOnly3D)
                        {
                            if (((displayListHightlightMode)obj).HightlightMode)
                            {
                                useHighlightMode = true;
                            }
                            else
                            {
                                useHighlightMode = false;
                            }
                        }
                        continue;
                    }

                    if (obj is displayListColorDef)
                    {
                        if (currentMode3D == displayListMode3D.ModeDef.NoTriangulation || currentMode3D == displayListMode3D.ModeDef.AddTriangulationOnly3D)
                        {
                            if (!useHighlightMode)
                            {
                                displayListColorDef colordef = (displayListColorDef)obj;
                                triangleColor = colordef.FillColor;
                            }
                        }
                        continue;
                    }

                    if (obj is displayObjectTriangle3D)
                    {
                        continue;
                    }


                    // Triangle containers and calculations are drawn only in the two triangulating
                    // modes. Lines, prefabs, edges, points and billboards are drawn in every mode.
                    displayObjectTriangleContainer3D triobject2 = obj as displayObjectTriangleContainer3D;
                    if (triobject2 != null)
                    {
                        if (currentMode3D == displayListMode3D.ModeDef.NoTriangulation || currentMode3D == displayListMode3D.ModeDef.AddTriangulationOnly3D)
                        {
                            ViewerModelBase picturebase = this.viewer.AddTriangulatedModel(triobject2.Container, this.triangleColor, triobject2.Opacity, withGeometricUpdate, currentCoordSys, triobject2.DrawGroupByType, triobject2.AdditionalOffsetZ);
                            picturebase.ConnectedObject = obj.GetConnectedObject();
                            if (mainbuffer != null)
                            {
                                mainbuffer.AddConnection3D(picturebase);
                            }
                        }
                        continue;
                    }



                    displayObjectTriangleCalculation3D triobject = obj as displayObjectTriangleCalculation3D;
                    if (triobject != null)
                    {
                        if (currentMode3D == displayListMode3D.ModeDef.NoTriangulation || currentMode3D == displayListMode3D.ModeDef.AddTriangulationOnly3D)
                        {
                            // Textured calculations always use full opacity, unlike containers,
                            // which use their own Opacity value.
                            ViewerModelBase picturebase = this.viewer.AddTriangulatedModelTexture(triobject.Calculation, this.triangleColor, 1.0, withGeometricUpdate, currentCoordSys);
                            picturebase.ConnectedObject = obj.GetConnectedObject();
                            if (mainbuffer != null)
                            {
                                mainbuffer.AddConnection3D(picturebase);
                            }
                        }
                        continue;
                    }

                    if (obj is displayListCoordSys)
                    {
                        if (currentMode3D == displayListMode3D.ModeDef.NoTriangulation || currentMode3D == displayListMode3D.ModeDef.AddTriangulationOnly3D)
                        {
                            displayListCoordSys listobject = (displayListCoordSys)obj;
                            currentCoordSys = listobject.CoordSys;
                        }
                        continue;
                    }


                    displayObjectLine3D obj2 = obj as displayObjectLine3D;
                    if (obj2 != null)
                    {
                        // Lines take the current triangle colour and ignore the coordinate system.
                        // They are also not given a connected object.
                        ViewerModelBase linebase = this.viewer.AddSingleLine(obj2.Vertex1, obj2.Vertex2, obj2.Width, triangleColor, 1.0, withGeometricUpdate);
                        if (mainbuffer != null)
                        {
                            mainbuffer.AddConnection3D(linebase);
                        }
                        continue;
                    }

                    displayObjectGroup groupobj2 = obj as displayObjectGroup;
                    if (groupobj2 != null)
                    {
                        // A group is flattened into a temporary list that is drawn recursively
                        // with the same buffer. Mode, colour and coordinate-system changes inside
                        // the group stay in effect after it.
                        localDisplayListImplementation loclib = new localDisplayListImplementation();
                        foreach (displayListVisibleObjectBase showobject in groupobj2.listOfObjects3D)
                        {
                            // Each child takes the group's connected object, so picking any child
                            // model points back to the group's owner.
                            bool procRes = showobject.SetConnectedObject(groupobj2.GetConnectedObject());
                        }
                        loclib.AppendObjectsToList3D(groupobj2.listOfObjects3D);
                        this.drawLocalDisplayList(loclib, mainbuffer);
                        continue;
                    }

                    DisplayObjectModelPrefab preobj2 = obj as DisplayObjectModelPrefab;
                    if (preobj2 != null)
                    {
                        ViewerModelPrefab picturebase = this.viewer.AddModelPrefab(preobj2, withGeometricUpdate);
                        if (mainbuffer != null)
                        {
                            mainbuffer.AddConnection3D(picturebase);
                        }
                        continue;
                    }

                    DisplayObjectEdgeCollection3D edgeobj2 = obj as DisplayObjectEdgeCollection3D;
                    if (edgeobj2 != null)
                    {
                        ViewerModelEdgeCollection3D edgeCollectionBase = this.viewer.AddEdgeCollection3D(edgeobj2, withGeometricUpdate);
                        if (mainbuffer != null)
                        {
                            mainbuffer.AddConnection3D(edgeCollectionBase);
                        }
                        continue;
                    }


                    DisplayObjectPointCollection3D pointobj2 = obj as DisplayObjectPointCollection3D;
                    if (pointobj2 != null)
                    {
                        ViewerModelPointCollection3D pointCollectionBase = this.viewer.AddPoint3D(pointobj2, withGeometricUpdate);
                        if (mainbuffer != null)
                        {
                            mainbuffer.AddConnection3D(pointCollectionBase);
                        }
                        continue;
                    }


                    DisplayObjectBillboard billboardobj2 = obj as DisplayObjectBillboard;
                    if (billboardobj2 != null)
                    {
                        ViewerModelBillboard billboardBase = this.viewer.AddBillboard(billboardobj2, withGeometricUpdate);
                        if (mainbuffer != null)
                        {
                            mainbuffer.AddConnection3D(billboardBase);
                        }
                        continue;
                    }
                }

            }

        }
    }



    /// <summary>
    /// Extension tool for Drawing Bitmap -> WPF BitmapImage conversion
    /// </summary>
    public static class ImageTool
    {
        /// <summary>
        /// Converts the bitmap by encoding it as PNG into memory. Any alpha channel is kept.
        /// </summary>
        public static BitmapImage ToBitmapImage(this Bitmap bitmap)
        {
            using (var ms = new System.IO.MemoryStream())
            {
                bitmap.Save(ms, System.Drawing.Imaging.ImageFormat.Png);
                // The stream must be rewound after Save, or BitmapImage would read from the end
                // and get no data.
                ms.Position = 0;

                var image = new BitmapImage();
                image.BeginInit();
                image.StreamSource = ms;
                // OnLoad decodes the image fully during EndInit, so the image stays valid after
                // the using block disposes the stream.
                image.CacheOption = BitmapCacheOption.OnLoad;
                image.EndInit();
                image.Freeze(); // wichtig: thread-safe machen
                return image;
            }
        }
    }
}
