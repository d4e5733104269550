/*
 * Turns mouse, wheel and keyboard input on the point-cloud view into panning, rotation, zoom,
 * display-setting changes and hover events. Mouse moves read the cursor through
 * TryGetViewMousePosition and compare it with the last processed position held in
 * c4dc3cd2550c6076db663701ba33e17f6/c9e4bcfdef31891b7096d8165a336b70b, which every handled branch
 * refreshes. Double-click and wheel requests are wrapped in CalledRedrawParams objects, pushed
 * onto c5fafeaa0f09866246e62c956764dfe93 with this control attached, and run later by
 * FreeMouseDoubleClickList. View changes go to c1e3df91013903244a13ba044edb65b35, which also
 * supplies DrawingScale for turning pixel offsets into view offsets.
 */
using GeometrieManager;
using solsaBex;
using System;
using System.Windows.Forms;

namespace renreTra.UserInterface
{
    public partial class GraphicControlSkiaPointCloud : UserControl, IGraphicControl
    {
        private void OnControlMouseMove(object sender, MouseEventArgs e)
        {
            // While this flag is set, every mouse move is ignored and the stored positions stay
            // unchanged.
            if (c548dfb8517e5fa6262f762392b03eb62)
            {
                return;
            }

            if (!TryGetViewMousePosition(out System.Drawing.Point point))
            {
                return;
            }

            // A move event at the same pixel as the last processed one does no work, so no redraw
            // or hover update is repeated.
            if (point.X == c4dc3cd2550c6076db663701ba33e17f6 && point.Y == c9e4bcfdef31891b7096d8165a336b70b)
            {
                return;
            }

            SetByFocusEvent();

            // This position is stored before any button check, so it is kept even when a later
            // branch returns early.
            ca2667417ad098ae4d7db83437da926a3 = point.X;
            c1092b6a5d798f4bf6f6867d7d7099e89 = point.Y;

            // In this mode a left drag records the current point in
            // cf8867507059bb095bd72f5a0fa0473f3/c02790ef2fd61a98202ac3af44bf99ee7, sets
            // cf51701a1817660bc54baef2c54755f57 and repaints. It does not update the last
            // position.
            if (c43c36809416889ce9383810b24cc2b47)
            {
                if ((Control.MouseButtons & MouseButtons.Left) == MouseButtons.Left)
                {
                    StartPartialReducedPointsParallel(true);

                    cf8867507059bb095bd72f5a0fa0473f3 = point.X;
                    c02790ef2fd61a98202ac3af44bf99ee7 = point.Y;
                    cf51701a1817660bc54baef2c54755f57 = true;
                    InvalidateGraphicControl();
                    return;
                }
            }

            // Outside that mode a held left button ends handling here, so a left drag never pans
            // and never fires hover events.
            if ((Control.MouseButtons & MouseButtons.Left) == MouseButtons.Left)
            {
                return;
            }
            // Because && binds tighter than ||, this branch runs for the middle button alone, or
            // for the right button held together with Ctrl.
            if ((Control.MouseButtons & MouseButtons.Middle) == MouseButtons.Middle || (Control.MouseButtons & MouseButtons.Right) == MouseButtons.Right
                && (Control.ModifierKeys & Keys.Control) == Keys.Control)
            {
                StartPartialReducedPointsParallel(true);

                bool vis = CheckModAltIsVisible();
                cead359ef3683b7aded8b332e36cb62b1 = true;

                // The pixel delta is divided by DrawingScale to get a view offset, and Y is
                // negated because screen Y grows downward. For example, a move of (+20, +10)
                // pixels at scale 2 moves the view by (10, -5).
                c1e3df91013903244a13ba044edb65b35.MoveViewDefinitionByViewOffset((point.X - c4dc3cd2550c6076db663701ba33e17f6) / c1e3df91013903244a13ba044edb65b35.DrawingScale,
                                                (point.Y - c9e4bcfdef31891b7096d8165a336b70b) / c1e3df91013903244a13ba044edb65b35.DrawingScale * -1d);
                // The raw pixel deltas are also added to
                // c5f86131fdbc41df4ff8115572a757698/c6d8ac7d4330ab8b075d0a2f5d5f6a8e5 as a running
                // pan total.
                c5f86131fdbc41df4ff8115572a757698 += point.X - c4dc3cd2550c6076db663701ba33e17f6;
                c6d8ac7d4330ab8b075d0a2f5d5f6a8e5 += point.Y - c9e4bcfdef31891b7096d8165a336b70b;


                // The last position must be updated before this return. Without it the next move
                // would reapply the whole distance from the old point and the pan would speed up.
                c4dc3cd2550c6076db663701ba33e17f6 = point.X;
                c9e4bcfdef31891b7096d8165a336b70b = point.Y;

                c91f2629e762329ef994f67e28b8d9d80 = true;
                c61081412e86031b1ddccaba0a685c304 = true;
                return;
            }
            else if ((Control.MouseButtons & MouseButtons.Right) == MouseButtons.Right)
            {
                return;
            }

            // Hover handling starts here: the view point is turned into world coordinates, and the
            // navigation cube gets the first chance to handle the move.
            CalculateWorldCoordinatesFromViewCoordinates(point.X, point.Y, out double wX, out double wY, out double wZ);

            IsNavigationCubeSelectionActive = GlobalNavigationCube.MouseMoveEvent(point.X, point.Y, this);
            // The display point is cleared on every hover move. c8720b494fea0ca2536fb4bb3660165f5
            // only receives the move when the navigation cube did not claim it.
            c8720b494fea0ca2536fb4bb3660165f5.ClearDisplayPoint();

            if (!IsNavigationCubeSelectionActive)
            {
                c8720b494fea0ca2536fb4bb3660165f5.EventMouseMove(point.X, point.Y, wX, wY, wZ);
                c7d54bc2cd0c42771357c9bf23bd52dbb = true;
            }
            else
            {
                // redraw the UI when the nav cube changed
                InvalidateGraphicControl();
            }

            c4dc3cd2550c6076db663701ba33e17f6 = point.X;
            c9e4bcfdef31891b7096d8165a336b70b = point.Y;
        }

        /// <summary>
        /// Attaches this control to the request and queues it; nothing runs until
        /// FreeMouseDoubleClickList drains the queue.
        /// </summary>
        private void OnMouseDoubleClickEvent(CalledRedrawParams call)
        {
            call.OnControl = this;
            c5fafeaa0f09866246e62c956764dfe93.Push(call);
        }

        /// <summary>
        /// Queues the wheel request like a double click, then starts a reduced redraw right away.
        /// </summary>
        private void OnGraphicControlMouseWheelEvent(CalledRedrawParams call)
        {
            call.OnControl = this;
            c5fafeaa0f09866246e62c956764dfe93.Push(call);
            StartReducedRedraw(false);
        }

        /// <summary>
        /// Pops and executes queued requests until Count reaches zero; a failed TryPop just retries
        /// the loop.
        /// </summary>
        private void FreeMouseDoubleClickList()
        {
            while (c5fafeaa0f09866246e62c956764dfe93.Count > 0)
            {
                if (c5fafeaa0f09866246e62c956764dfe93.TryPop(out CalledRedrawParams call))
                {
                    call.Execute();
                }
            }
        }

        /// <summary>
        /// Bundles the current and previous pointer positions, the Ctrl state and the
        /// fixed-rotation flag into a CalledRedrawDoubleClick, then stores eX/eY as the new last
        /// position.
        /// </summary>
        private void Fu_ControlMouseDoubleClick_Imp(int eX, int eY, int mouseX, int mouseY, valtenia.VectorGeometry.Point rotationPoint)
        {
            cead359ef3683b7aded8b332e36cb62b1 = true;
            CalledRedrawDoubleClick call = new CalledRedrawDoubleClick
            {
                eX = eX,
                eY = eY,
                lastmouseX = mouseX,
                lastmouseY = mouseY,
                ControlMode = (ModifierKeys & Keys.Control) == Keys.Control,
                FixedRotationMode = c09fbb4f6f9c0347823eb20aa550869b5,
                rotationPoint = rotationPoint
            };
            OnMouseDoubleClickEvent(call);

            c4dc3cd2550c6076db663701ba33e17f6 = eX;
            c9e4bcfdef31891b7096d8165a336b70b = eY;

            c61081412e86031b1ddccaba0a685c304 = true;
        }

        /// <summary>
        /// Rotates the view from the difference between the current and last pointer positions,
        /// using one of three modes: Ctrl gives a view Z roll, fixed-rotation mode gives an angle
        /// about a pivot, and the default gives a world Z turn plus a view X tilt.
        /// </summary>
        private void Fu_ControlMouseDoubleClick(int eX, int eY, int lastMouseX, int lastMouseY, 
            bool ControlKey, bool isFixedRotationMode, valtenia.VectorGeometry.Point rotationPoint)
        {
            double dy = 0;
            double dx = 0;
            double dz = 0;

            // With a threshold of zero, any nonzero pixel difference causes a rotation.
            int mouseThreshold = 0;

            double factorDelta = 0.15;

            // Each pixel of movement is worth 0.15 degrees of rotation. For example, eX=110 and
            // lastMouseX=100 give diff 10 and dz = -1.5.
            double diff = Math.Abs(eX - lastMouseX);

            //get rotation side
            if (ControlKey)
            {
                //rotate only when mouse has moved an amount of pixel 
                if (eX > lastMouseX + mouseThreshold)
                {
                    dz = -factorDelta * diff;
                }
                else if (eX < lastMouseX - mouseThreshold)
                {
                    dz = factorDelta * diff;
                }

                // When rotationPoint is given, the rotation goes about that point; otherwise the
                // overload without a point is used.
                if (rotationPoint is null)
                {
                    c1e3df91013903244a13ba044edb65b35.RotateViewDefinitionViewCS(dx, dy, dz);
                }
                else
                {
                    c1e3df91013903244a13ba044edb65b35.RotateViewDefinitionViewCS(dx, dy, dz, rotationPoint);
                }
                return;
            }


            // The pivot is the pixel position
            // cc4140bf2aba496488913e21240b6397d/ca1bfc3b0e3d1ddbdf0f16a0feebee46d, and the same
            // pair is used as the zoom origin in PerformZoomWheel.
            GeoPoint rotationMousePoint = new GeoPoint(cc4140bf2aba496488913e21240b6397d, ca1bfc3b0e3d1ddbdf0f16a0feebee46d);
            GeoPoint lastMousePoint = new GeoPoint(lastMouseX, lastMouseY);
            GeoPoint mousePoint = new GeoPoint(eX, eY);

            if (isFixedRotationMode)
            {
                // The inner angle at the pivot between the last and current pointer is converted
                // from radians to degrees. Which side of the pivot line the pointer moved to sets
                // the sign.
                double cw = GeoTool.Get().CalculateInnerAngle(lastMousePoint, rotationMousePoint, mousePoint) / Math.PI * 180;

                GeoTool.SideDef test = GeoTool.Get().GetPointSide(rotationMousePoint, lastMousePoint, mousePoint);

                if (test == GeoTool.SideDef.SideLeft)
                {
                    dz = cw;
                }
                else
                {
                    dz = cw * -1;
                }
                cad4b70654fe2cfa3ff8064ea387370f0 = cc4140bf2aba496488913e21240b6397d;
                c4dc7b7853550189546dd8f440dcd5498 = ca1bfc3b0e3d1ddbdf0f16a0feebee46d;
                c24d88e9b8ff86ae5595b7a960d4fdbd8 = eX;
                c4269c71aea5a704f914f0eedc1f52a2e = eY;
                if (rotationPoint is null)
                {
                    c1e3df91013903244a13ba044edb65b35.RotateViewDefinitionViewCS(dx, dy, dz);
                }
                else
                {
                    c1e3df91013903244a13ba044edb65b35.RotateViewDefinitionViewCS(dx, dy, dz, rotationPoint);
                }
                return;
            }

            //get rotation side
            if (eX > lastMouseX + mouseThreshold)
            {
                dz = -factorDelta * diff;
            }
            else if (eX < lastMouseX - mouseThreshold)
            {
                dz = factorDelta * diff;
            }

            // The horizontal rotation direction is flipped depending on how
            // c3804de68e21b2f8410ce8cce8f0d1fcb compares with the pivot's Y.
            if (c3804de68e21b2f8410ce8cce8f0d1fcb < ca1bfc3b0e3d1ddbdf0f16a0feebee46d)
            {
                dz *= -1;
            }

            c1e3df91013903244a13ba044edb65b35.RotateViewByZDefinitionWorldCS(dz, this);

            c24d88e9b8ff86ae5595b7a960d4fdbd8 = lastMouseX;
            c4269c71aea5a704f914f0eedc1f52a2e = lastMouseY;
            this.cffdd078daaaf293de76167b730cd7afe = true;

            // up - down

            dy = 0;
            // The deltas are reset so the second rotation uses only vertical movement. For
            // example, eY=95 and lastMouseY=100 give dx = 0.75.
            dx = 0;
            dz = 0;

            //get rotation side
            if (eY > lastMouseY + mouseThreshold)
            {
                diff = Math.Abs(eY - lastMouseY);
                dx = -factorDelta * diff;
            }
            else if (eY < lastMouseY - mouseThreshold)
            {
                diff = Math.Abs(eY - lastMouseY);
                dx = factorDelta * diff;
            }
            if (rotationPoint is null)
            {
                c1e3df91013903244a13ba044edb65b35.RotateViewDefinitionViewCS(dx, dy, dz);
            }
            else
            {
                c1e3df91013903244a13ba044edb65b35.RotateViewDefinitionViewCS(dx, dy, dz, rotationPoint);
            }
        }

        /// <summary>
        /// Zooms while keeping the point under the cursor fixed. The cursor's offset from the
        /// origin pixel is rescaled and the view is shifted by the difference before DrawingScale
        /// changes.
        /// </summary>
        public void PerformZoomWheel(int eX, int eY, double factor, double delta)
        {
            double dx, dy;

            // A delta of zero falls into the else branch, which zooms out.
            if (delta > 0)
            {
                dx = eX - cc4140bf2aba496488913e21240b6397d;
                dy = eY - ca1bfc3b0e3d1ddbdf0f16a0feebee46d;

                // With factor 1.6 and an offset of 160 pixels, dx = 160/1.6 - 160 = -60. The view
                // moves -60/DrawingScale, and then the scale grows by 1.6.
                dx = dx / factor - dx;
                dy = dy / factor - dy;

                c1e3df91013903244a13ba044edb65b35.MoveViewDefinitionByViewOffset(dx / (double)c1e3df91013903244a13ba044edb65b35.DrawingScale, dy / (double)c1e3df91013903244a13ba044edb65b35.DrawingScale * -1);

                c1e3df91013903244a13ba044edb65b35.DrawingScale *= (float)factor;
            }
            else
            {
                dx = eX - cc4140bf2aba496488913e21240b6397d;
                dy = eY - ca1bfc3b0e3d1ddbdf0f16a0feebee46d;

                // For zooming out the same offset gives 160*1.6 - 160 = 96, and the scale is
                // divided by 1.6.
                dx = dx * factor - dx;
                dy = dy * factor - dy;

                c1e3df91013903244a13ba044edb65b35.MoveViewDefinitionByViewOffset(dx / (double)c1e3df91013903244a13ba044edb65b35.DrawingScale, dy / (double)c1e3df91013903244a13ba044edb65b35.DrawingScale * -1);

                c1e3df91013903244a13ba044edb65b35.DrawingScale /= (float)factor;
            }
        }

        private void Fu_mouseWheel(object sender, MouseEventArgs e)
        {
            if (IsBlockedWaitingMode())
            {
                return;
            }

            if (!TryGetViewMousePosition(out System.Drawing.Point point))
            {
                return;
            }

            // With Ctrl, the wheel steps c7a07f07c80a9a2b169ac2cb70b061922 by one, clamped to
            // 0..100, and then a full redraw follows.
            if ((Control.ModifierKeys & Keys.Control) == Keys.Control)
            {
                if (e.Delta > 0)
                {
                    c7a07f07c80a9a2b169ac2cb70b061922++;
                    if (c7a07f07c80a9a2b169ac2cb70b061922 > 100)
                    {
                        c7a07f07c80a9a2b169ac2cb70b061922 = 100;
                    }
                }
                else
                {
                    c7a07f07c80a9a2b169ac2cb70b061922--;
                    if (c7a07f07c80a9a2b169ac2cb70b061922 < 0)
                    {
                        c7a07f07c80a9a2b169ac2cb70b061922 = 0;
                    }
                }
            }
            else
            {
                // Without Ctrl, the wheel queues a zoom request with factor 1.6 and returns, so
                // the full redraw below is skipped.
                c8720b494fea0ca2536fb4bb3660165f5.ClearDisplayPoint();
                OnGraphicControlMouseWheelComplexData eventData = new OnGraphicControlMouseWheelComplexData
                {
                    eX = point.X,
                    eY = point.Y,
                    factor = 1.6,
                    delta = e.Delta
                };
                OnGraphicControlMouseWheelEvent(eventData);
                return;
            }
            StartRedrawComplete(false);
        }

        private void OnGraphicControlKeyDownEvent(object sender, KeyEventArgs e)
        {
            if (IsBlockedWaitingMode())
            {
                return;
            }

            // With Ctrl, minus and plus step ca167f5dab777305b63eda0e715fb0841 within 0..20,
            // multiply sets it to 20 and divide sets it to 0. Other Ctrl keys do nothing.
            if (e.Control)
            {
                if (e.KeyCode == Keys.OemMinus || e.KeyCode == Keys.Subtract)
                {
                    ca167f5dab777305b63eda0e715fb0841--;
                    if (ca167f5dab777305b63eda0e715fb0841 < 0)
                    {
                        ca167f5dab777305b63eda0e715fb0841 = 0;
                    }
                    StartRedrawComplete(false);
                    return;
                }
                else if (e.KeyCode == Keys.Oemplus || e.KeyCode == Keys.Add)
                {
                    ca167f5dab777305b63eda0e715fb0841++;
                    if (ca167f5dab777305b63eda0e715fb0841 > 20)
                    {
                        ca167f5dab777305b63eda0e715fb0841 = 20;
                    }
                    StartRedrawComplete(false);
                    return;
                }
                else if (e.KeyCode == Keys.Multiply)
                {
                    ca167f5dab777305b63eda0e715fb0841 = 20;
                    StartRedrawComplete(false);
                    return;
                }
                else if (e.KeyCode == Keys.Divide)
                {
                    ca167f5dab777305b63eda0e715fb0841 = 0;
                    StartRedrawComplete(false);
                    return;
                }
            }

            else 
            {
                // Space toggles both navigation overlays together and repaints.
                if (e.KeyCode == Keys.Space)
                {
                    GlobalNavigationCube.ToggleVisibility();
                    GlobalNavigationDistance.ToggleVisibility();
                    InvalidateGraphicControl();
                    return;
                }
                else if(e.KeyCode == Keys.OemMinus || e.KeyCode == Keys.Subtract)
                {
                    ZoomOUT();
                    return;
                }
                else if (e.KeyCode == Keys.Oemplus || e.KeyCode == Keys.Add)
                {
                    ZoomIN();
                    return;
                }
                else if (e.KeyCode == Keys.Home)
                {
                    SetViewOnTOP();
                    return;
                }
                else if (e.KeyCode == Keys.C)
                {
                    ToggleColorModes();
                    return;
                }
                else if (e.KeyCode == Keys.R)
                {
                    ToggleUseRenderingPoints();
                    return;
                }

                // Any key not handled above is passed on to c8720b494fea0ca2536fb4bb3660165f5.
                c8720b494fea0ca2536fb4bb3660165f5.EventKeyDown(e);
            }
        }

        /// <summary>
        /// Arrow keys are caught here instead of in KeyDown, and returning true stops further
        /// processing of them.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == Keys.Left)
            {
                PanningLEFT();
                return true;
            }
            else if (keyData == Keys.Right)
            {
                PanningRIGHT();
                return true;
            }
            else if (keyData == Keys.Up)
            {
                PanningUP();
                return true;
            }
            else if (keyData == Keys.Down)
            {
                PanningDOWN();
                return true;
            }
            else if (keyData == Keys.End)
            {
                // End zooms to fit and then still goes to base processing, unlike the arrow keys.
                ZoomAll();
            }

            // Arrow keys are consumed after panning; other keys keep their normal command
            // processing.
            return base.ProcessCmdKey(ref msg, keyData);
        }
    }
}
