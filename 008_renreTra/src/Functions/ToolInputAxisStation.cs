/*
 * Collects stations along a given axis interactively. In each loop round the user picks a point,
 * whose station on the axis is looked up. A second pick is then projected onto a long cross line
 * at that station, and its distance from the line's center point becomes the station's width on
 * both sides. Each station's line and center point are stored in Stations and shown as temporary
 * graphics. The loop ends when a pick returns null. DraggingMove draws a yellow preview that
 * depends on _PickMode and _SavedStation, both of which ToolFunction sets before each pick.
 */
using GeometrieManager;
using static dalnoRix.EQPAxisTool;
using torvaRel;
using renreTra.DataStructures;
using renreTra.UserInterface;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using static GeometrieManager.GeoTool;

namespace renreTra.Functions
{
    public class ToolInputAxisStation : ToolBaseClass
    {
        /// <summary>
        /// Written by ToolFunction once a station is found and read by DraggingMove in Width mode,
        /// so the preview follows the current station.
        /// </summary>
        double _SavedStation = 0;

        private enum PickMode
        {
            None,
            Station,
            Width
        }
        /// <summary>
        /// Shared by the pick loop and the drag callback; it switches what the preview shows.
        /// </summary>
        PickMode _PickMode = PickMode.Station;

        EQPTAxisDef _axis = new EQPTAxisDef();
        /// <summary>
        /// Every station pick is pushed with its mode, including picks that give no station.
        /// </summary>
        Stack<(PickMode Mode, ICloudPoint Point)> _PointStack = new Stack<(PickMode Mode, ICloudPoint Point)>();


        internal List<Cloud_Axis.Stations> Stations { get; private set; } = new List<Cloud_Axis.Stations>();

        public ToolInputAxisStation(EQPTAxisDef axis) : base()
        {
            // A null axis is rejected at once, because every pick and preview depends on it.
            _axis = axis ?? throw new ArgumentNullException(nameof(axis));
        }

        public void PickStations()
        {
            
            PerformToolFunction();
        }

        protected override void ToolFunction()
        {
            // The callbacks are registered before the first pick so the preview is live during
            // SelectCloudPoint.
            GetInputHandler().SetDraggingFunction(DraggingMove);
            GetInputHandler().SetKeyEventFunction(processKeyData);
            GetInputHandler().DisplayMessage("Nullpunkt Axis auswählen!" + AbortButton + " zum beenden.");

            while (true)
            {
                //Pick Station
                _PickMode = PickMode.Station;
                // Null ends the whole tool; the stations gathered so far stay in Stations.
                ICloudPoint p0 = SelectCloudPoint();
                if (p0 == null)
                    return;
                _PointStack.Push((_PickMode, p0));
                GeoPoint3D p = new GeoPoint3D(p0.X, p0.Y, p0.Z);
                p0 = null;
                double station;
                // A point that gives no station is skipped and a new station is picked.
                bool foundStation = _axis.GetStationByPoint(p, out station);
                if (!foundStation)
                    continue;
                GeoTool tool = GeoTool.Get();
                // Large fixed extent for the cross line, so the second pick can be measured well
                // away from the axis.
                double width = 1000;
                double height = 1000;

                GeoLine l1stline = new GeoLine(); GeoPoint out1stpoint = new GeoPoint();
                _SavedStation = station; //Input
                //need point and station
                _axis.CreateLineAtStationWithBiSection(station, width, height, ref l1stline, ref out1stpoint);

                //pick the orthogonal
                _PickMode = PickMode.Width;
                // Yields null on cancel, which ends the tool even though a station value was
                // already found.
                ICloudPoint p2 = SelectCloudPoint(); //WARNING: DraggingMove is influenced by _PickMode for the size of the Bandbreite
                if (p2 == null)
                    return;
                GeoPoint3D pp2 = new GeoPoint3D(p2.X, p2.Y, p2.Z);
                p2 = null;
                GeoPoint ponl1stline = new GeoPoint();
                double dummy = 0;
                // Projects the second pick onto the cross line; the result says whether the
                // projection hit it.
                var foundstation = l1stline.GetNearestPoint(pp2, ref ponl1stline, out dummy);
                double distance = 0;
                // Only an absolute meet sets the width. For example, center (100, 50) and
                // projection (100, 53.5) give 3.5. Any other result leaves 0, giving a zero width
                // station.
                switch (foundstation)
                {
                    case MeetPointDef.MeetAbsolute: 
                        {
                            distance = tool.PointDistance(out1stpoint, ponl1stline);
                            break;
                        }
                    case MeetPointDef.MeetNot: 
                        {
                            break;
                        }
                    case MeetPointDef.MeetRelative: 
                        {
                            break;
                        }
                    case MeetPointDef.MeetUndefined: 
                        {
                            break;
                        }
                }
                // Rebuilds the line with the measured width on both sides and overwrites l1stline
                // and out1stpoint. The station is added whatever this call returns.
                bool foundLine2nd = _axis.CreateLineAtStation(station, distance, distance, ref l1stline, ref out1stpoint); 
                // The first pick is kept as the source point, and the width is stored as both
                // abscissa and ordinate.
                Stations.Add(new Cloud_Axis.Stations() { stationValue = station, interfacePointSource = p, abscissaValue = distance, ordinateValue = distance, stationLine = l1stline, stationCenterPoint = out1stpoint });

                CommonDataNamedLine cln = new CommonDataNamedLine();
                GeoPoint start = l1stline.GetStartpoint(); GeoPoint end = l1stline.GetEndpoint();
                cln.AddVertex(start.X, start.Y, start.Z);
                cln.AddVertex(end.X, end.Y, end.Z);
                GetInputHandler().AddToTGL(new CloudLine(cln));
                CloudPointNamed cdp = new CloudPointNamed();
                // Coordinates are narrowed to float for the named point.
                cdp.SetCoord((float)out1stpoint.X, (float)out1stpoint.Y, (float)out1stpoint.Z);
                GetInputHandler().AddToTGL(cdp);
                RedrawTemp();

                GetInputHandler().DisplayMessage("Nächste Station auswählen!" + AbortButton + " zum beenden.");
            }


        }

        private void processKeyData(InputHandlerInteractive sender, KeyEventArgs e)
        {
            Keys key = e.KeyCode;
        }

        /// <summary>
        /// Called during mouse movement with the canvas. The mouse screen position is converted to
        /// world coordinates, and only X and Y are kept for axis lookups.
        /// </summary>
        void DraggingMove(garvotor_drawingCanvas canvas)
        {
            double curpos;
            GeoPoint outpoint = new GeoPoint();
            GeoLine line = new GeoLine();
            double width = 1000;
            double height = 1000;
            float mousex, mousey;

            canvas.GetCurrentMouseCoord(out mousex, out mousey);
            GeoPoint mousepoint = new GeoPoint(mousex, mousey);


            Double x, y, z;
            // Mouse coordinates are truncated to whole pixels before the conversion.
            canvas.CoordTransformOUT((int)mousex, (int)mousey, out x, out y, out z);
            GeoPoint testp = new GeoPoint(x, y);

            Color Pickcolor = Color.Yellow;
            switch (_PickMode)
            {
                //if nothing is picked still, then just the nearest station axis will be displayed
                case PickMode.Station:
                    {
                        // While picking a station, a short 30 unit cross line marks where the
                        // current mouse position would land on the axis.
                        height = width = 30;
                        if (_axis.GetStationByPoint(testp, out curpos))
                        {
                            if (_axis.CreateLineAtStationWithBiSection(curpos, width, height, ref line, ref outpoint))
                                canvas.DrawLineWCS(line.GetStartpoint(), line.GetEndpoint(), Pickcolor, 1f);

                        }
                        break;
                    }
                //After the first point is picked
                case PickMode.Width:
                    {
                        // Repeats ToolFunction's width measurement at the saved station, using the
                        // mouse in place of the second pick. The preview therefore matches the
                        // line that a click would store.
                        if (_axis.CreateLineAtStationWithBiSection(_SavedStation, width, height, ref line, ref outpoint))
                        {
                            GeoPoint prepoint = new GeoPoint();
                            double dummy = 0;
                            var tststate =line.GetNearestPoint(testp, ref prepoint,out dummy);
                            bool Success = false;
                            double distance = 0;
                            switch (tststate)
                            {
                                case MeetPointDef.MeetAbsolute:
                                    {
                                        distance = GeoTool.Get().PointDistance(outpoint, prepoint);
                                        if (_axis.CreateLineAtStation(_SavedStation, distance, distance, ref line, ref outpoint))
                                                Success = true;  
                                        break;
                                    }
                                case MeetPointDef.MeetNot:
                                    {
                                        break;
                                    }
                                case MeetPointDef.MeetRelative:
                                    {
                                        break;
                                    }
                                case MeetPointDef.MeetUndefined:
                                    {
                                        break;
                                    }
                            }
                            // Only an absolute meet that also rebuilds the line is drawn;
                            // otherwise the preview stays empty.
                            if (Success)
                            {
                                canvas.DrawLineWCS(line.GetStartpoint(), line.GetEndpoint(), Pickcolor, 1f);
                            }
                        }
                        break;
                    }
                // None mode draws no preview.
                default: break;
            }

        }
    }
}
