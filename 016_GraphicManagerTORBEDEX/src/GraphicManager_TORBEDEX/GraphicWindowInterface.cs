/*
 * Holds a GraphicWindow and passes redraw, zoom, dragging, selection-layer, selection-type and
 * highlight calls to that window's canvas, which it reaches as myGraphicWindow.GM.DC and mostly
 * casts to GraphicCanvas. It also declares empty virtual hooks for progress, status text, cursors,
 * cancelling, picking points and waiting for input, so subclasses supply that behaviour.
 * myGraphicWindow must be set, normally through SetWindow, before any forwarding method runs,
 * because each one dereferences it. Creating and closing the user form is run on
 * MainFormApplication's thread through Invoke, so SetMainForm must be called first. When that form
 * starts closing, FORMCLOSED is set and Resume is called.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using System.Reflection.Emit;
using System.Runtime.CompilerServices;

namespace GraphicManager_TORBEDEX
{
    public class GraphicWindowInterface
    {
        public delegate void CallApplicationFunction();
        public delegate void CallFormClose();
        /// <summary>
        /// CreateForm uses this to wrap CreateFormMainThread for Control.Invoke, and CloseForm uses
        /// CallFormClose the same way for CloseFormMainThread.
        /// </summary>
        public delegate Form CallFormCreation(Type formclass);

        /// <summary>
        /// Every forwarding method goes through this window, so it must not be null. SetWindow also
        /// sets the window's IF back to this interface, which makes the two refer to each other.
        /// </summary>
        public GraphicWindow myGraphicWindow;

        /// <summary>
        /// These are the results of WaitForInput; the base implementation returns InputCancelled
        /// whatever kind it is asked for.
        /// </summary>
        public enum InputKind
        {
            InputNothing,
            InputCancelled,
            InputPoint,
            InputSelect,
            InputSelectMultiple
        };

        public double XCOORD;
        public double YCOORD;
        public bool RETCODE;
        public bool INPUTOK = true;

        /// <summary>
        /// SetSelectionRadius stores its value here; until that is called it stays 1.
        /// </summary>
        public double SelectionRadius = 1;

        /// <summary>
        /// CreateFormMainThread resets this to false and OnFormClosing sets it to true;
        /// HasFormClosed lets a caller poll it.
        /// </summary>
        public bool FORMCLOSED;

        /// <summary>
        /// Holds only the most recently created user form. A second CreateForm overwrites the
        /// reference without closing the first form, so after that CloseForm reaches only the
        /// newest one.
        /// </summary>
        public Form UserFormApplication;
        /// <summary>
        /// CreateForm and CloseForm call Invoke on this form, so it must be set through SetMainForm
        /// first; if it is null those calls throw NullReferenceException.
        /// </summary>
        public Form MainFormApplication;

        public GraphicWindow WND
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return myGraphicWindow;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetHoveTime(double val)
		{
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetSelectionRadius(double value)
        {
            SelectionRadius = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetSelectionColor(System.Drawing.Color col)
        {
            // The selection colour is set on the window's GM object, so it is global there and is
            // not kept on this interface.
            myGraphicWindow.GM.SetGlobalSelectionColor(col);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool HasFormClosed()
        {
            return FORMCLOSED;
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void SetWindow(GraphicWindow wn)
        {
            myGraphicWindow = wn;
            myGraphicWindow.IF = this;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public GraphicCanvas GC()
        {
            // The cast throws InvalidCastException if the window's DC is not a GraphicCanvas;
            // every method below that casts DC has the same requirement.
            return (GraphicCanvas)myGraphicWindow.GM.DC;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void DrawComplete()
        {
            // The base point is recalculated first, so the full redraw and the zoom that follow
            // both use the updated base point.
            GC().CalculateAndSetBasePoint();

            RedrawAll();

            // set Actuell Ortho View
            ZoomAll();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void RedrawAll()
        {
            // Both flags are set before CallInvalidation so the repaint it triggers sees them.
            // Normal mode is the full draw, unlike the OnlyTemp mode used by RedrawTemp and
            // Highlight.
            myGraphicWindow.GM.DC.OneRedrawCall = true;
            myGraphicWindow.GM.DC.CurrentDrawMode = GraphicCanvas.DrawMode.Normal;
            myGraphicWindow.CallInvalidation();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ZoomAll()
        {
            myGraphicWindow.ZoomAll();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ZoomFactor(double factor)
        {
            myGraphicWindow.ZoomFactor(factor);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void RedrawTemp()
        {
            // Unlike RedrawAll, this switches only the draw mode and leaves OneRedrawCall as it
            // is.
            myGraphicWindow.GM.DC.CurrentDrawMode = GraphicCanvas.DrawMode.OnlyTemp;
            myGraphicWindow.CallInvalidation();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetDragging(GraphicWindowDraggingInterface dg)
        {
            WND.SetDragging(dg);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void RemoveDragging()
        {
            WND.RemoveDragging();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void RemoveDraggingOnly()
        {
            WND.RemoveDraggingOnly();
        }

        /// <summary>
        /// Most members from here down to WaitForDialog are virtual hooks whose base bodies do
        /// nothing or return a fixed value; a subclass overrides them to give them effect.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void DrawCoordText(double xc, double yc, double sxc, double syc)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void DrawUserText(string text)
        {
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void SetMainWindowText(string text)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void SetGlobalProgressOff()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void SetGlobalProgressOn()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void SetProgressOff()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void SetProgressOn()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void StartProgressDisplayMarquee(string text)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void StartProgressDisplay(string text, int count)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void ProgressDisplayStep(string text, int step)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void ProgressDisplayStop()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void ProgressDisplayStopMarquee()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void StartWaitCursor()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void EndWaitCursor()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void ClearUserText()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void Cancel()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void CancelCurrentFunction()
        {
            // The parameterless form always passes true for cleargl.
            CancelCurrentFunction(true);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void CancelCurrentFunction(bool cleargl)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void CallSpecialEvent()
        {
        }

        /// <summary>
        /// OnFormClosing calls this hook after FORMCLOSED has been set.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void Resume()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void MouseDown(double xcoord, double ycoord)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void MouseMove(object sender, MouseEventArgs e)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void KeyPress(object sender, KeyPressEventArgs e)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void SelectionEnd()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void LockModuleSelection()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void UnlockModuleSelection()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void ResetByNewFunction()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual bool PickPoint(out double xc, out double yc, bool withselection)
        {
            // The base reports that no point was picked: it returns false and both outputs are 0.
            xc = 0;
            yc = 0;
            return false;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual bool PickPoint(bool dogragging, double oldx, double oldy, out double xc, out double yc, bool withselection)
        {
            xc = 0;
            yc = 0;
            return false;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual bool SelectObject()
        {
            return false;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual InputKind WaitForInput(InputKind ipk)
        {
            // This ignores ipk, so a caller using only the base class always sees the input as
            // cancelled.
            return InputKind.InputCancelled;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void WaitForDialog()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public GMGeomBase GetSelectedObject()
        {
            return myGraphicWindow.GetSelectedObject();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public List<GMGeomBase> GetSelectedObjects()
        {
            return myGraphicWindow.GetSelectedObjects();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public List<GMGeomBase> GetSelectedObjectsSorted()
        {
            return myGraphicWindow.GetSortedSelectedObjects();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void UseSelectionLayer(object keyobj)
        {
            ((GraphicCanvas)myGraphicWindow.GM.DC).SetSelectionLayerOn(keyobj);
        }


        /// <summary>
        /// The current selection layers are always cleared first, so the call replaces them rather
        /// than adding to them. For example, UseSelectionLayers(a, b) turns all layers off, then
        /// turns on a, then b; with no arguments it leaves no selection layer, the same result as
        /// UseNoSelectionLayer.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void UseSelectionLayers(params object[] layers)
        {
            // remove all current layers
            ((GraphicCanvas)myGraphicWindow.GM.DC).SetSelectionLayerOff();

            // add specified
            foreach (object lay in layers)
            {
                ((GraphicCanvas)myGraphicWindow.GM.DC).SetSelectionLayerOn(lay);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void InitDisplayLayers()
        {
            ((GraphicCanvas)myGraphicWindow.GM.DC).SetDisplayLayerOff();
        }

        /// <summary>
        /// This calls SetDisplayLayerOff once and then SetDisplayLayerOn for each argument, in that
        /// order, so the canvas ends up holding exactly the given layers.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void UseDisplayLayersToSetOff(params object[] layers)
        {
            // remove all current layers
            ((GraphicCanvas)myGraphicWindow.GM.DC).SetDisplayLayerOff();

            // add specified
            foreach (object lay in layers)
            {
                ((GraphicCanvas)myGraphicWindow.GM.DC).SetDisplayLayerOn(lay);
            }
        }

        /// <summary>
        /// Builds the list from the canvas's CurrentDisplayLayers and skips layers with an empty
        /// name. For example, layers named "A", "" and "B" give ["A", "B"]. A layer whose Name is
        /// null makes the Length check throw.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public List<string> GetDisplayLayerNames()
        {
            List<string> retv = new List<string>();

            // add specified
            foreach (GraphicCanvas.DrawingLayer lay in myGraphicWindow.GM.DC.CurrentDisplayLayers)
            {
                if (lay.Name.Length > 0)
                {
                    retv.Add(lay.Name);
                }
            }

            return retv;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void UseNoSelectionLayer()
        {
            ((GraphicCanvas)myGraphicWindow.GM.DC).SetSelectionLayerOff();
        }


        /// <summary>
        /// OR maps to OnOneLayer and the AND method below maps to OnAllLayers.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetSelectionLayerModeOR()
        {
            ((GraphicCanvas)myGraphicWindow.GM.DC).CurrentSelectionLayerMode = GraphicCanvas.SelectionLayerMode.OnOneLayer;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetSelectionLayerModeAND()
        {
            ((GraphicCanvas)myGraphicWindow.GM.DC).CurrentSelectionLayerMode = GraphicCanvas.SelectionLayerMode.OnAllLayers;
        }

        /// <summary>
        /// This clears both the selection layers and the type filter, whereas InitSelectionByType
        /// alone leaves the layers unchanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void InitSelection()
        {
            ((GraphicCanvas)myGraphicWindow.GM.DC).SetSelectionLayerOff();
            ((GraphicCanvas)myGraphicWindow.GM.DC).InitSelectionByType();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void InitSelectionByType()
        {
            ((GraphicCanvas)myGraphicWindow.GM.DC).InitSelectionByType();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetSelectionByTypeOn()
        {
            ((GraphicCanvas)myGraphicWindow.GM.DC).SetSelectionByTypeOn();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetSelectionByTypeOff()
        {
            ((GraphicCanvas)myGraphicWindow.GM.DC).SetSelectionByTypeOff();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void AddSelectionByType(System.Type addtype)
        {
            ((GraphicCanvas)myGraphicWindow.GM.DC).AddSelectionByType(addtype);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void UseSelectionTypes(params object[] addtype)
        {
            ((GraphicCanvas)myGraphicWindow.GM.DC).InitSelectionByType();
            // Each argument is cast to System.Type inside the foreach. An argument that is not a
            // Type throws InvalidCastException at that point, after the types before it have
            // already been added.
            foreach (System.Type lay in addtype)
            {
                ((GraphicCanvas)myGraphicWindow.GM.DC).AddSelectionByType(lay);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void AddSelectionByTypeObject(object selobj)
        {
            ((GraphicCanvas)myGraphicWindow.GM.DC).AddSelectionByTypeObject(selobj);
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        public GMGeomList TGL()
        {
            return ((GraphicCanvas)WND.GM.DC).TGL;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public GMGeomList DGL()
        {
            return ((GraphicCanvas)WND.GM.DC).DGL;
        }


        /// <summary>
        /// Both the temp list and the DGL list are reset without a repaint; ResetGraphics does the
        /// same and then calls RedrawTemp.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void InitGraphics()
        {
            ((GraphicCanvas)WND.GM.DC).TGL.GLInit();
            ((GraphicCanvas)WND.GM.DC).DGL.GLInit();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void InitGraphicsDGL()
        {
            ((GraphicCanvas)WND.GM.DC).DGL.GLInit();
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ResetGraphics()
        {
            ((GraphicCanvas)WND.GM.DC).TGL.GLInit();

            ((GraphicCanvas)WND.GM.DC).DGL.GLInit();

            RedrawTemp();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Highlight(GMGeomBase obj)
        {
            Highlight(obj, true);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Highlight(GMGeomBase obj, bool initGL)
        {
            // With initGL true, DGL is cleared and given a yellow pen and magenta brush. With
            // false, obj is appended to the current DGL and keeps whatever pen and brush modes it
            // already has, so several objects can be highlighted one call at a time.
            if (initGL)
            {
                ((GraphicCanvas)WND.GM.DC).DGL.GLInit();
                ((GraphicCanvas)WND.GM.DC).DGL.GLAddPBModes(GraphicCanvas.PenTypes.PenYellow, GraphicCanvas.BrushTypes.BrushMagenta);
            }
            ((GraphicCanvas)WND.GM.DC).DGL.GLSetAdaptiveSizemodeOff();
            ((GraphicCanvas)WND.GM.DC).DGL.GL.Add(obj);
            ((GraphicCanvas)WND.GM.DC).CurrentDrawMode = GraphicCanvas.DrawMode.OnlyTemp;
            // Only the temporary layer is repainted, because the draw mode was set to OnlyTemp
            // just before.
            WND.CallInvalidation();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Highlight(List<GMGeomBase> objlist)
        {
            // This list form always clears DGL first and uses a black brush instead of magenta.
            // Unlike the single-object form, it does not turn adaptive size mode off.
            WND.GM.DC.DGL.GLInit();
            WND.GM.DC.DGL.GLAddPBModes(GraphicCanvas.PenTypes.PenYellow, GraphicCanvas.BrushTypes.BrushBlack);
            WND.GM.DC.DGL.GL.AddRange(objlist);
            WND.GM.DC.CurrentDrawMode = GraphicCanvas.DrawMode.OnlyTemp;
            WND.CallInvalidation();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void CallRunFunction(CallApplicationFunction recallfunction)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool CancelAndStartRunFunction()
        {
            // The current function is cancelled with cleargl true before a new one is started,
            // also with cleargl true. The base StartRunFunction always returns true.
            CancelCurrentFunction();
            return StartRunFunction();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool StartRunFunction()
        {
            return StartRunFunction(true);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual bool StartRunFunction(bool cleargl)
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Form CreateForm(Type formclass)
        {
            // Invoke runs CreateFormMainThread on the main form's UI thread and waits for it to
            // finish, so the calling thread blocks until the new form has been shown and is then
            // returned to it.
            return (Form)MainFormApplication.Invoke(new CallFormCreation(CreateFormMainThread), new object[] { formclass });
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void CloseForm()
        {
            // This blocks in the same way until CloseFormMainThread has finished on the UI thread.
            MainFormApplication.Invoke(new CallFormClose(CloseFormMainThread));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetMainForm(Form main)
        {
            MainFormApplication = main;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Form CreateFormMainThread(Type formclass)
        {
            // FORMCLOSED is reset before the form exists, so a value of true left from an earlier
            // form cannot be mistaken for this one closing.
            FORMCLOSED = false;
            // Activator.CreateInstance needs a public parameterless constructor on formclass and
            // throws if there is none. Show opens the form non-modally, so this method returns at
            // once.
            UserFormApplication = (Form)Activator.CreateInstance(formclass);
            UserFormApplication.FormClosing += new FormClosingEventHandler(OnFormClosing);
            UserFormApplication.Show();
            return UserFormApplication;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void CloseFormMainThread()
        {
            try
            {

                // If no form has ever been created, nothing happens. The reference is not cleared
                // after closing, so later calls try to close the same form again.
                if (UserFormApplication != null)
                {
                    UserFormApplication.Close();
                }
            }
            catch (System.SystemException)
            {
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        void OnFormClosing(object sender, FormClosingEventArgs e)
        {
            // The flag is set before Resume so anything Resume wakes sees the form as closed. This
            // handler runs whether CloseForm or the user closes the form.
            FORMCLOSED = true;
            Resume();
        }
    }
}
