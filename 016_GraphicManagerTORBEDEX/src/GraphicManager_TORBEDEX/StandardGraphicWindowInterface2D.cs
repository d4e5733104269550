using System;
using System.Windows.Forms;
using System.Threading;
using GeometrieManager;

namespace GraphicManager_TORBEDEX
{
    /// <summary>
    /// Called by the SubApplication i.e., anything when it needs input from the user
    /// or provides feedback to the user
    /// </summary>
    public class StandardGraphicWindowInterface2D : GraphicWindowInterface
    {
        SubApplicationThread apThread = null;

        #region General
        /// <summary>
        /// Set the focus to the graphic window
        /// </summary> 
        public void SetFocus()
        {
            if (myGraphicWindow!=null)
            {
                myGraphicWindow.Focus();
            }
        }

        /// <summary>
        /// Set the graphic window this standard interface is associated with
        /// and the global data GraphicWindow and GraphicCanvas
        /// </summary>
        /// <param name="wn"></param>
        public override void SetWindow(GraphicWindow wn)
        {
            myGraphicWindow = wn;
            // The window keeps a back reference to this interface so its mouse and key events
            // reach the handlers below.
            myGraphicWindow.IF = this;
            // The canvas is taken from the window's GM.DC, so SetWindow must be called before any
            // input function.
            SetData((GraphicCanvas)myGraphicWindow.GM.DC);
        }
        #endregion

        #region Interface User Function
        /// <summary>
        /// Abort(terminate) the current running function
        /// </summary>
        public override void Cancel()
        {           
            RETCODE = false;
            myGraphicWindow.SetDraggingInactive();
            // Resuming with RETCODE false makes the waiting pick or selection return false to the
            // running function.
            apThread.Resume();
        }


        /// <summary>
        /// Cancel a function from current form or dialog
        /// </summary>
        public override void CancelCurrentFunction(bool cleargl)
        {
            // RETCODE is cleared first so any pick or selection call that wakes up because of this
            // cancel reports failure to its caller.
            RETCODE = false;
            apThread.EndWaiting();
            // When called on the worker thread itself, the drawing state is reset here before
            // Abort, because aborting the current thread ends it and the reset below would not
            // run.
            if (SubApplicationThread.InternalThread != null
                && SubApplicationThread.InternalThread.ManagedThreadId == Thread.CurrentThread.ManagedThreadId)
            {
                myGraphicWindow.RemoveDragging();
                myGraphicWindow.SetObjectSelectionModeOff();
                myGraphicWindow.SetPointPickModeOff();
                myGraphicWindow.SetPointSelectionModeOff();
                myGraphicWindow.SetRedrawAll();
                myGraphicWindow.objectSelectionSelectedObject = null;
                GC().InitSelectionByType();
                GC().SetSelectionLayerOff();
                if (cleargl)
                {
                    // The TGL and DGL display lists are emptied only when cleargl is true;
                    // otherwise their contents stay on screen.
                    GC().TGL.GLInit();
                    GC().DGL.GLInit();
                }
                GC().SetDrawMode(GraphicCanvas.DrawMode.Normal);
                ClearUserText();
                myGraphicWindow.CallInvalidation();
                apThread.Abort();
            }
            // On any other thread the worker is aborted first and the window and canvas state are
            // reset afterwards.
            apThread.Abort();

            myGraphicWindow.RemoveDragging();
            myGraphicWindow.SetObjectSelectionModeOff();
            myGraphicWindow.SetPointPickModeOff();
            myGraphicWindow.SetPointSelectionModeOff();
            myGraphicWindow.SetRedrawAll();
            myGraphicWindow.objectSelectionSelectedObject = null;
            GC().InitSelectionByType();
            GC().SetSelectionLayerOff();
            if (cleargl)
            {
                GC().TGL.GLInit();
                GC().DGL.GLInit();
            }
            GC().SetDrawMode(GraphicCanvas.DrawMode.Normal);
            ClearUserText();
            myGraphicWindow.CallInvalidation();
        }

        /// <summary>
        /// Call the user function (event) that is specified, for example
        /// by clicking a button in a dialog
        /// </summary>
        public override void CallSpecialEvent()
        {
            myGraphicWindow.SetPointSelectionModeOff();
            myGraphicWindow.SetPointPickModeOff();
            myGraphicWindow.SetDraggingInactive();
            RETCODE = true;
            // RETCODE true with INPUTOK false tells the resumed function that a dialog button, not
            // a point pick, released it.
            INPUTOK = false;
            apThread.Resume();
        }
        #endregion

        #region Global input functions
        /// <summary>
        /// Called after a dialog/form from the application is closed
        /// to continue with what was interrupted by calling the dialog/form
        /// </summary>
        public override void Resume()
        {
            myGraphicWindow.SetDraggingInactive();
            apThread.Resume();
        }


        /// <summary>
        /// Called by a MouseDown-Event on GraphicWindow - in the sense that
        /// something happened with the graphic that requires evaluation by
        /// the application - and to continue with other tasks such as user input
        /// </summary>
        /// <param name="xcoord">coordinate where the mouse was clicked</param>
        /// <param name="ycoord">coordinate where the mouse was clicked</param>
        // created 03-06-2008
        public override void MouseDown(double xcoord, double ycoord)
        {
            XCOORD = xcoord;
            YCOORD = ycoord;
            SubApplicationThread.xc = xcoord;
            SubApplicationThread.yc = ycoord;
            // RETCODE and the coordinates are set before Resume so the worker, once released,
            // reads a completed point rather than stale values.
            RETCODE = true;
            myGraphicWindow.SetDraggingInactive();
            apThread.Resume();
            // The temporary drawing is refreshed only after the worker has been released, on the
            // thread that handled the mouse event.
            RedrawTemp();
        }

        /// <summary>
        /// Implementation of 
        /// see also <see cref="GraphicWindowInterface.MouseMove(object, MouseEventArgs)"/>.
        /// </summary>
        public override void MouseMove(object sender, MouseEventArgs e)
        {

        }

        /// <summary>
        /// Implementation of 
        /// see also<see cref="GraphicWindowInterface.KeyPress(object, KeyPressEventArgs)"/>
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public override void KeyPress(object sender, KeyPressEventArgs e)
        {
            // Backspace (character code 8) is ignored; only Escape (27) cancels the current
            // function.
            int v = ((int)(e.KeyChar));
            if (v == 8)
            {
                return;
            }

            bool bac = (v == 27);
            // This overload takes no argument, so cleargl is left to the parameterless
            // CancelCurrentFunction.
            if (bac)
                CancelCurrentFunction();
        }

        public override void SelectionEnd()
        {
            // A selection counts as successful only when either a single object or at least one
            // object of a multiple selection exists; an empty selection makes the waiting call
            // return false.
            if (myGraphicWindow.GetSelectedObject() == null && myGraphicWindow.GetSelectedObjects().Count < 1)
            {
                RETCODE = false;
            }
            else
            {
                RETCODE = true;
            }
            myGraphicWindow.SetDraggingInactive();
            apThread.Resume();
            RedrawTemp();
        }

        /// <summary>
        /// Sets the data needed for user call back function
        /// </summary>
        /// <param name="gc"></param>
        public void SetData(GraphicCanvas gc)
        {
            // The canvas and window are stored statically on SubApplicationThread, so every
            // running function shares the most recently set window.
            SubApplicationThread.GC = gc;
            SubApplicationThread.MW = myGraphicWindow;
        }
        #endregion

        #region Interface functions - called by applications

        /// <summary>
        /// Start the thread which executes the calling function
        /// </summary>
        /// <param name="gc"></param>
        public void StartThread(GraphicCanvas gc)
        {
            SubApplicationThread.GC = gc;
            SubApplicationThread.MW = myGraphicWindow;
            apThread.StartThread();
        }


        /// <summary>
        /// Interrupt user callback thread and wait for user input
        /// </summary>
        /// <param name="withselection">If true selected items are returned</param>
        /// <param name="xc">x-coordinate of the selected point</param>
        /// <param name="yc">y-coordinate of the selected point</param>
        /// <returns>True if INPUTOK = OK, if CANCELLED returns False</returns>
        public override bool PickPoint(out double xc, out double yc,bool withselection)
        {
            // INPUTOK is set to true before waiting so that only CallSpecialEvent can turn this
            // wait into a non-pick result.
            INPUTOK = true;
            SetFocus();
            if (withselection)
            {
                myGraphicWindow.SetPointSelectionModeOn();
            }
            else
            {
                myGraphicWindow.SetPointPickModeOn();
            }
            myGraphicWindow.SetDraggingActive();
            // The worker thread blocks here until MouseDown, SelectionEnd, CallSpecialEvent,
            // Resume or Cancel resumes it; XCOORD, YCOORD and RETCODE are read only after that, so
            // they hold what the resuming handler wrote.
            apThread.Suspend();
            myGraphicWindow.SetDraggingInactive();
            xc = XCOORD;
            yc = YCOORD;
            bool retu = RETCODE;
            return retu;
        }

        /// <summary>
        /// Acivate Dragging Of an Object on Processing MouseDown-Event
        /// </summary>
        /// <param name="dogragging"> if false no draggig </param>
        /// <param name="oldx"> initial x-coordinate on dragging</param>
        /// <param name="oldy"> initial y-coordinate on dragging</param>
        /// <param name="xc">x-coordinate of the chosen point, dragging removed </param>
        /// <param name="yc">y-coordinate of the chosen point, dragging removed </param>
        /// <param name="withselection">Shall there be activated selection of a geometry </param>
        public override bool PickPoint(bool dogragging, double oldx, double oldy, out double xc, out double yc, bool withselection)
        {
            // Without dragging no rubber-band line is installed, so RemoveDragging after the wait
            // is skipped as well.
            LineDragging dragDrawing = null;
            INPUTOK = true;
            SetFocus();
            if (withselection)
            {
                myGraphicWindow.SetPointSelectionModeOn();
            }
            else
            {
                myGraphicWindow.SetPointPickModeOn();
            }
            if (dogragging)
            {
                dragDrawing = new LineDragging();
                // The rubber-band line starts at the given previous point and follows the cursor,
                // from oldx, oldy to each new mouse position.
                dragDrawing.StartX = oldx; dragDrawing.StartY = oldy;
                myGraphicWindow.SetDragging(dragDrawing);
            }
            myGraphicWindow.SetDraggingActive();
            apThread.Suspend();
            myGraphicWindow.SetDraggingInactive();
            xc = XCOORD;
            yc = YCOORD;
            if (dogragging)
            {
                // The rubber-band line is removed only after the result is read, so it stays
                // visible until the wait ends.
                myGraphicWindow.RemoveDragging();
            }
            bool tt = RETCODE;
            return tt;
        }


        /// <summary>
        /// Activate interface and wait for selection of a geometry
        /// </summary>
        public override bool SelectObject()
        {
            SetFocus();
            myGraphicWindow.SetObjectSelectionModeOn();
            myGraphicWindow.SetDraggingActive();
            apThread.Suspend();
            myGraphicWindow.SetDraggingInactive();
            // Object selection mode is switched off after the wait, so a later click is not taken
            // as another selection.
            myGraphicWindow.SetObjectSelectionModeOff();
            return RETCODE;
        }

        #region Wait For User Input
        /// <summary>
        /// Wait for the user to enter input into the input window/dialog
        /// </summary>
        /// <param name="ipk">The kind of user input to wait for</param>
        /// <returns>the input kind that was received</returns>
        public override InputKind WaitForInput(InputKind ipk)
        {
            InputKind inputReceived = InputKind.InputNothing;
            SetFocus();
            if (ipk == InputKind.InputPoint)
            {
                myGraphicWindow.SetPointPickModeOn();
            }
            else if (ipk == InputKind.InputSelect)
            {
                myGraphicWindow.SetObjectSelectionModeOn();
            }
            else if (ipk == InputKind.InputSelectMultiple)
            {
                myGraphicWindow.SetMultipleObjectSelectionModeOn(SelectionRadius);
            }
            // FORMCLOSED is cleared before waiting; if it is set while the worker is suspended,
            // the result is InputCancelled whatever RETCODE holds.
            FORMCLOSED = false;
            myGraphicWindow.SetDraggingActive();
            apThread.Suspend();
            myGraphicWindow.SetDraggingInactive();

            if (ipk == InputKind.InputPoint)
            {
                myGraphicWindow.SetPointPickModeOff();
            }
            else if (ipk == InputKind.InputSelect)
            {
                myGraphicWindow.SetObjectSelectionModeOff();
            }
            else if (ipk == InputKind.InputSelectMultiple)
            {
                // Multiple selection is switched off with the same call as single selection.
                myGraphicWindow.SetObjectSelectionModeOff();
            }

            // Cancellation is checked before the requested kind, so a closed form or a cleared
            // RETCODE always gives InputCancelled; a kind other than point, select or multiple
            // select gives InputNothing.
            if (FORMCLOSED)
            {
                inputReceived = InputKind.InputCancelled;
            }
            else if (RETCODE == false)
            {
                inputReceived = InputKind.InputCancelled;
            }
            else if (ipk == InputKind.InputPoint)
            {
                inputReceived = InputKind.InputPoint;
            }
            else if (ipk == InputKind.InputSelect)
            {
                inputReceived = InputKind.InputSelect;
            }
            else if (ipk == InputKind.InputSelectMultiple)
            {
                inputReceived = InputKind.InputSelectMultiple;
            }

            return inputReceived;
        }

        /// <summary>
        /// Waits for user input on dialogs/forms
        /// </summary>
        public override void WaitForDialog()
        {
            FORMCLOSED = false;
            SetFocus();
            myGraphicWindow.SetDraggingActive();
            apThread.Suspend();
            myGraphicWindow.SetDraggingInactive();
        }
        #endregion Wait For User Input

        #region Run(call) An Extra Function in the Design and Overlay Window
        /// <summary>
        /// Call an extra function setting beforehand current function to nothing
        /// </summary>
        /// <param name="recallfunction">this delegate will be called</param>

        public override void CallRunFunction(CallApplicationFunction recallfunction)
        {
            // The running function is cancelled before the new delegate is stored and started, so
            // only one function runs at a time.
            CancelCurrentFunction();                
            SubApplicationThread.recallFunction = recallfunction;
            apThread.StartThread();
        }


        #endregion Run(call) An Extra Function in the Design and Overlay Window

        /// <summary>
        /// Returns true if a main window (not a dialog) can be started
        /// </summary>
        /// <returns>if a main window can be started</returns>
        public override bool StartRunFunction(bool cleargl)
        {
            // A new main function starts only when no subfunction is running; otherwise nothing is
            // cancelled and false is returned.
            if (!SubApplicationThread.IsSubfunctionRunnig)
            {
                CancelCurrentFunction(cleargl);
                // The function is started without its own thread, unlike CallRunFunction.
                apThread.StartWithoutThread();
                return true;
            }
            return false;
        }
        #endregion



        /// <summary>
        /// Rubber-band line for point picking: on each mouse move the DGL list is cleared and one
        /// line is drawn from the fixed start to the cursor, for example start (0, 0) and cursor
        /// (5, 3) give a single line from (0, 0) to (5, 3).
        /// </summary>
        private class LineDragging : GraphicWindowDraggingInterface
        {
            public double StartX;
            public double StartY;
            public override void MouseMove(double oldx, double oldy, double newx, double newy, GraphicCanvas gph)
            {
                // Clearing DGL first keeps only the current segment instead of leaving a trail of
                // lines.
                gph.DGL.GLInit();
                gph.DGL.GLAddLine(StartX, StartY, newx, newy);
            }

        }
    }
}
