/*
 * Builds new lines for the current project's line source in four ways: picking them interactively,
 * copying a given point list, connecting polylines, or picking a temporary line. Most public entry
 * points put a fresh CommonDataNamedLine into CurrentLine and pass it to an acquisition routine.
 * When that succeeds they set name, style and label visibility, then ask the line tool to refresh
 * node data and the project UI to reload the line group. The CreateNewLineLocal overloads each fix
 * one more flag to a default and forward to a longer overload. The static cancel and restart
 * methods set a shared flag and fire a special event on the graphic connection.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using GeometrieManager;
using ObreDex;


namespace ixderen.LineDataFunctions
    {
    public partial class baseModuleLineEdit
        {

        #region create_new_line

        /// <summary>
        /// create a new line for the line source
        /// no check for Z-Value
        /// </summary>

        public void CreateNewLineForLineSource(string linename, bool useHeightMode)
            {
            // Passing a null style makes the overload below take both style and labeling from the
            // current settings.
            CreateNewLineForLineSource(linename, null, useHeightMode);
            }
            
        public void CreateNewLineForLineSource(string linename, GARVOTORStyleLine linestyle, bool useHeightMode)
            {
            CurrentLine = new torvaRel.CommonDataNamedLine();
            // Going by the overload at 336, this means displayControl false, addtolinedata true,
            // fillmode false, checkZvalue false, onePointAllowed false, useStyle true,
            // fromBackgroundLayer false, plus useHeightMode. Name and style are applied only when
            // acquisition returns true; otherwise CurrentLine stays a fresh, unnamed line.
            if (CreateNewLineLocal(false, true, false, false, false, true, false, useHeightMode, CurrentLine))
                {
                CurrentLine.Name = linename;
                if (linestyle != null)
                    CurrentLine.LineStyle = linestyle;
                else
                    {
                    // An explicit style wins and leaves ShowLabel untouched; only without one do
                    // both style and label visibility come from the current settings.
                    CurrentLine.LineStyle = GetCurrentLineStyle();
                    if (GetCurrentLabelingFlag())
                        CurrentLine.ShowLabel = torvaRel.VisibleState.Enable;
                    else
                        CurrentLine.ShowLabel = torvaRel.VisibleState.Disable;
                    }

                
                // Refreshing after name and style are set lets the node tree and line group list
                // show them.
                baseModuleLineTool._Instance.RefreshNodeData();
                caltaBex.projectManagermentUI._Instance.CallReloadLinegroup();
                }
            }
        public void CreateNewLineForLineSource()
            {
            CurrentLine = new torvaRel.CommonDataNamedLine();
            // Maps to the overload at 332: displayControl true, addtolinedata true, fillmode
            // false, checkZvalue false, onePointAllowed false, useStyle true, fromBackgroundLayer
            // true. Name and style are left to the acquisition itself.
            if (CreateNewLineLocal(true, true, false, false, false, true, true, CurrentLine))
                {
                baseModuleLineTool._Instance.RefreshNodeData();
                caltaBex.projectManagermentUI._Instance.CallReloadLinegroup();
                }
            
            }

        /// <summary>
        /// create a new line by a pointlist (current project)
        /// </summary>
        public void CreateNewLineByPointlist(string lineName, List<torvaRel.CommonDataNamedPoint> points, bool addToLineData = true)
            {
            // No style, no preset line and height mode off, so style, label and Z all come from
            // current settings.
            CreateNewLineByPointlist( lineName, null, points, null, false, addToLineData);
            }

        /// <summary>
        /// Copies the points into vertices, stops if fewer than two result, optionally adds the
        /// line to the current line group, applies name and style, then assigns Z per vertex.
        /// </summary>
        public void CreateNewLineByPointlist(string lineName, GARVOTORStyleLine lineStyle, List<torvaRel.CommonDataNamedPoint> points, torvaRel.CommonDataNamedLine newLine, bool useHeightMode, bool addToLineData)
            {
            // the line
            if (newLine == null)
                CurrentLine = new torvaRel.CommonDataNamedLine();
            else
                CurrentLine = newLine;
            // Each point becomes a vertex through AddNamedPoint; when newLine is given, the points
            // are appended after any vertices it already has.
            foreach (torvaRel.CommonDataNamedPoint point in points)
                {
                torvaRel.CommonDataLineVertex newPoint = CurrentLine.AddNamedPoint(point);
                }
            // With fewer than two vertices, for example one point, the method returns before the
            // line is added, named or styled, though CurrentLine still refers to it.
            if (CurrentLine.VertexList.Count < 2)
                return;

            // add to the current lineData, if this is in place
            if (addToLineData)
                {
                // The line is added only if the master project has a current line group; without
                // one it is not stored, yet the refresh at the end still runs.
                torvaRel.CommonDataLineGroupInternal currentLinegroup = caltaBex.projectManagermentInterface._Instance.CurrentMasterProject.LineSource.CurrentLineGroup;
                if (currentLinegroup != null)
                    {
                    currentLinegroup.LineList.Add(CurrentLine);
                    // Redraws the group's buffer right after adding, so the new line appears.
                    currentLinegroup.GetDrawDataBuffer().Redraw();
                    }
                }

            // node the style
            CurrentLine.Name = lineName;
            if (lineStyle != null)
                CurrentLine.LineStyle = lineStyle;
            else
                {
                // Any exception from reading the current style or labeling flag is swallowed, and
                // the line keeps whatever style it already had.
                try
                    {
                    CurrentLine.LineStyle = GetCurrentLineStyle();
                    if (GetCurrentLabelingFlag())
                        CurrentLine.ShowLabel = torvaRel.VisibleState.Enable;
                    else
                        CurrentLine.ShowLabel = torvaRel.VisibleState.Disable;
                    }
                catch
                    {
                    }
                }


                            
                // set the Z-Values
                
                SetUseHeightMode(useHeightMode);
                // Z-Mode
                foreach (torvaRel.CommonDataLineVertex vertex in CurrentLine.VertexList)
                    {
                    // Reset for each vertex; getHeight fills it through the ref parameter.
                    double height = 0.0;

                    // The returned mode decides the vertex height. IsFix uses the filled value, so
                    // a height of 12.5 sets that vertex's Z to 12.5. ByHorizon queries the horizon
                    // at the vertex's X and Y. Any other mode leaves Z as it was.
                    ZModeDef zMode = getHeight(false, vertex.X, vertex.Y, ref height);
                    if (zMode == ZModeDef.IsFix)
                        {
                        vertex.Z = height;
                        }
                    else if (zMode == ZModeDef.ByHorizon)
                        {
                        vertex.Z = getHeightByHorizon(vertex.X, vertex.Y);
                        }
                    }


                

            // we're done!
            if (addToLineData)
                {
                // UI refresh happens only when the line was meant for line data; a line built just
                // for local use triggers no reload.
                baseModuleLineTool._Instance.RefreshNodeData();
                caltaBex.projectManagermentUI._Instance.CallReloadLinegroup();
                }

            }

        /// <summary>
        /// create a new line by connecting polylines
        /// </summary>
        /// 
        public void CreateNewLineByConnectingPolylines()
            {
            CurrentLine = new torvaRel.CommonDataNamedLine();
            // The third flag false means the connected line gets no style from the current
            // settings.
            if (CreateNewLineLocalByConnectingPolylines(true, true, false, CurrentLine))  // without style
                {
                baseModuleLineTool._Instance.RefreshNodeData();
                caltaBex.projectManagermentUI._Instance.CallReloadLinegroup();
                }

            }
        public void CreateNewLineByConnectingPolylinesWithStyle()
            {
            CurrentLine = new torvaRel.CommonDataNamedLine();
            // Same as above except the third flag is true, so the current style is applied.
            if (CreateNewLineLocalByConnectingPolylines(true, true, true, CurrentLine))  // use the style 
                {
                baseModuleLineTool._Instance.RefreshNodeData();
                caltaBex.projectManagermentUI._Instance.CallReloadLinegroup();
                }
            }
        /// <param name="eliminateOrigin">In this case the polylines will be reversed if needed to have a consistent line layout</param>

        public void CreateNewLineByConnectingPolylines(string linename, bool eliminateOrigin, bool checkTouchingPoints)
            {
            CurrentLine = new torvaRel.CommonDataNamedLine();

            // Display control is off and the line is added to line data; eliminateOrigin and
            // checkTouchingPoints are forwarded unchanged.
            if (CreateNewLineLocalByConnectingPolylines(false, true, false, eliminateOrigin, checkTouchingPoints, CurrentLine))
                {
                CurrentLine.Name = linename;
                // Unlike the point-list method, this always takes the current style, with no
                // override parameter.
                CurrentLine.LineStyle = GetCurrentLineStyle();
                if (GetCurrentLabelingFlag())
                    CurrentLine.ShowLabel = torvaRel.VisibleState.Enable;
                else
                    CurrentLine.ShowLabel = torvaRel.VisibleState.Disable;
                baseModuleLineTool._Instance.RefreshNodeData();
                caltaBex.projectManagermentUI._Instance.CallReloadLinegroup();
                }
            }

        /// <summary>
        /// Static. The flag is set before the event fires, so if firing throws (for example while
        /// _Instance is null) the exception is ignored and the flag stays set.
        /// </summary>
        public static void CancelNewLocalLineCreation()
        {
            try
            {
                cancelLocalLineCreation = true;
                _Instance.GIC.FireSpecialEvent();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Same pattern as cancel, but the shared flag requests a restart of the running
        /// acquisition.
        /// </summary>
        public static void RestartNewLocalLineCreation()
        {
            try
            {
                restartLocalLineCreation = true;
                _Instance.GIC.FireSpecialEvent();
            }
            catch
            {
            }
        }
        /// <summary>
        /// The base module returns 0; being virtual, derived modules can supply their own depth.
        /// </summary>
        public virtual double getDefaultDepth()
            {
            return 0;
            }

        #endregion

        public void CreateNewLine()
        {
            // Runs through the two-flag overload below, which replaces CurrentLine and then
            // reaches the full chain with checkZvalue true.
            if (CreateNewLineLocal(true, true))
            {
                baseModuleLineTool._Instance.RefreshNodeData();
                caltaBex.projectManagermentUI._Instance.CallReloadLinegroup();
            }

            
            
        }

        public bool CreateNewLineLocal(bool displayControl, bool addtolinedata)
        {
            return CreateNewLineLocal(displayControl, addtolinedata, false);
        }

        public bool CreateNewLineLocal(bool displayControl, bool addtolinedata, bool fillmode)
        {
            // Only this overload replaces CurrentLine; the overloads that take a line fill the one
            // passed in.
            CurrentLine = new torvaRel.CommonDataNamedLine();
            return CreateNewLineLocal(displayControl, addtolinedata, fillmode, CurrentLine);
        }
        /// <summary>
        /// Stores the type and layer used for selection; ClearSelectionData resets both to null.
        /// </summary>
        public void SetSelectionData(Type selectType, object selectLayer)
            {
            UseSelectionType = selectType;
            UseSelectionLayer = selectLayer;
            }
        private void ClearSelectionData()
            {
            UseSelectionType = null;
            UseSelectionLayer = null;
            }


        /// <summary>
        /// With forceClosing the 2D polyline is closed if it is not already, and it is returned
        /// whatever Close reports; without it the polyline is returned as created.
        /// </summary>
        public GeoObjectPolyline GetPickedLine2D(bool forceClosing)
            {
            torvaRel.CommonDataNamedLine pickedLine = GetPickedLine();
            if (pickedLine != null)
                {
                if (forceClosing)
                    {
                    GeoObjectPolyline poly = pickedLine.CreatePolyline2D();
                    if (!poly.isClosed())
                        {
                        bool closestatus = poly.Close();
                        }
                    return poly;
                    }
                else
                    return pickedLine.CreatePolyline2D();
                }
            // Null when no line could be picked.
            return null;
            }

        public torvaRel.CommonDataNamedLine GetPickedLine()
        {
            // get a picked line via the calling module
            torvaRel.CommonDataNamedLine pickedLine = new torvaRel.CommonDataNamedLine();
            // The flags are displayControl false, addtolinedata false, fillmode false, checkZvalue
            // false and onePointAllowed true, so the pick never touches line data. The result is
            // judged by vertex count rather than the returned status.
            bool createStatus = _Instance.CreateNewLineLocal(false, false, false, false, true, pickedLine);
            if (pickedLine == null)
                return null;


            // Zero vertices returns null with no message.
            if (pickedLine.VertexList.Count == 0)
                return null;

            // A single vertex shows a message box, and null is returned whatever the user answers.
            if (pickedLine.VertexList.Count < 2)
            {
                DialogResult res = garvotorMessageBox.ShowMessage(
                    "Es wurden nur 1 Punkt ausgewählt ! Soll die Linie erstellt werden ?" + Environment.NewLine +
                    "Es wäre $try again$ zu empfehlen", "punktierte Linie", (IWin32Window)null);
                pickedLine = null;
                return null;
            }


            // show the picked line
            bool drawStatus = pickedLine.drawObject(baseModuleInterface._Instance.graphicConnection.TGL);
            // The picked line is drawn on the TGL graphics, then RedrawTemp makes it visible.
            baseModuleInterface._Instance.graphicConnection.RedrawTemp();
            // return the line
            return pickedLine;
        }




        #region base functions

        #region ******************************* new line acquisition


        /// <summary>
        /// calls the system with checkZvalue switched on
        /// </summary>
        /// 
        public bool CreateNewLineLocal(bool displayControl, bool addtolinedata, bool fillmode, torvaRel.CommonDataNamedLine withline)
        {
            // Entry point of the chain: checkZvalue defaults to true here, while other callers
            // pass false explicitly.
            return CreateNewLineLocal(displayControl, addtolinedata, fillmode, true, withline);  // checkZvalue per default on
        }

        public bool CreateNewLineLocal(bool displayControl, bool addtolinedata, bool fillmode, bool checkZvalue, torvaRel.CommonDataNamedLine withline)
            {
            // onePointAllowed defaults to false, so a single-point pick is not accepted through
            // this path.
            return CreateNewLineLocal(displayControl, addtolinedata, fillmode, checkZvalue, false, withline);
            }
        public bool CreateNewLineLocal(bool displayControl, bool addtolinedata, bool fillmode, bool checkZvalue, bool onePointAllowed, torvaRel.CommonDataNamedLine withline)
            {
            // useStyle defaults to false.
            return CreateNewLineLocal(displayControl, addtolinedata, fillmode, checkZvalue, onePointAllowed, false, withline);

            }
        public bool CreateNewLineLocal(bool displayControl, bool addtolinedata, bool fillmode, bool checkZvalue, bool onePointAllowed, bool useStyle, torvaRel.CommonDataNamedLine withline)
            {
            // fromBackgroundLayer defaults to false.
            return CreateNewLineLocal(displayControl, addtolinedata, fillmode, checkZvalue, onePointAllowed, useStyle, false, withline);
            }


        public bool CreateNewLineLocal(bool displayControl, bool addtolinedata, bool fillmode, bool checkZvalue, bool onePointAllowed, bool useStyle, bool fromBackgroundLayer, torvaRel.CommonDataNamedLine withline)
            {
            // useHeightMode defaults to false.
            return CreateNewLineLocal(displayControl, addtolinedata, fillmode, checkZvalue, onePointAllowed, useStyle, fromBackgroundLayer, false, withline);
            }
        public bool CreateNewLineLocal(bool displayControl, bool addtolinedata, bool fillmode, bool checkZvalue, bool onePointAllowed, bool useStyle, bool fromBackgroundLayer, bool useHeightMode, torvaRel.CommonDataNamedLine withline)
            {
            // allowCloseMode defaults to false.
            return CreateNewLineLocal(displayControl, addtolinedata, fillmode, checkZvalue, onePointAllowed, useStyle, fromBackgroundLayer,  useHeightMode, false, withline);
            }
        public bool CreateNewLineLocal(bool displayControl, bool addtolinedata, bool fillmode, bool checkZvalue, bool onePointAllowed, bool useStyle, bool fromBackgroundLayer, bool useHeightMode, bool allowCloseMode, torvaRel.CommonDataNamedLine withline)
            {
            // useSurfaceStyle defaults to false.
            return CreateNewLineLocal(displayControl, addtolinedata, fillmode, checkZvalue, onePointAllowed, useStyle, fromBackgroundLayer, useHeightMode, allowCloseMode, false, withline);
            }
        public bool CreateNewLineLocal(bool displayControl, bool addtolinedata, bool fillmode, bool checkZvalue, bool onePointAllowed, bool useStyle, bool fromBackgroundLayer, bool useHeightMode, bool allowCloseMode, bool useSurfaceStyle, torvaRel.CommonDataNamedLine withline)
            {
            // Adds two more fixed flags, false then true, before the line. For example,
            // CreateNewLine ends up here with displayControl true, addtolinedata true, checkZvalue
            // true and every other flag false.
            return CreateNewLineLocal(displayControl, addtolinedata, fillmode, checkZvalue, onePointAllowed, useStyle, fromBackgroundLayer, useHeightMode, allowCloseMode, useSurfaceStyle, false, true,  withline);
            }

        #endregion
        #endregion
        }

    }
