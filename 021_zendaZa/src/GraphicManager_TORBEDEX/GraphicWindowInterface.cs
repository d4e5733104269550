/*
 * Facade through which application code drives a GraphicWindow. SetWindow links window and
 * interface both ways and must run before the members that use myGraphicWindow or WND. Non-virtual
 * members forward to the window or its canvas: redraw modes, zoom, selection and display layers,
 * selection by type, the TGL/DGL lists and highlighting. Virtual members are empty or fixed-result
 * hooks for subclasses. CreateForm and CloseForm run form work on the main form's thread through
 * Invoke. SubApplicationThread runs a user function either on a background thread paused with
 * Thread.Suspend/Resume, or inline, where Suspend pumps messages until EndWaiting signals an
 * event.
 */
using System;
using System.Drawing;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Threading;
using GraphicManager_TORBEDEX;

namespace GraphicManager_TORBEDEX
{
	public class GraphicWindowInterface
	{
		//---------------------------------------------------------------------------------
		//---------------------------------------------------------------------------------			
		public enum InputKind { InputNothing, InputCancelled, InputPoint, InputSelect, InputSelectMultiple };
		public delegate void CallApplicationFunction();
		public delegate Form CallFormCreation(Type formclass);
		public delegate void CallFormClose();

		/// <summary>
		/// Null until SetWindow is called; every forwarding member dereferences it.
		/// </summary>
		public GraphicWindow myGraphicWindow;
		public Double XCOORD;
		public Double YCOORD;
		public Boolean RETCODE;
		public bool INPUTOK = true;
		/// <summary>
		/// Set to false when CreateFormMainThread builds a form and to true when that form starts
		/// closing; HasFormClosed reports it.
		/// </summary>
		public bool FORMCLOSED;
		/// <summary>
		/// Starts at 1.0; SetSelectionRadius stores any value without checking it.
		/// </summary>
		public double SelectionRadius = 1.0;
		/// <summary>
		/// Holds the most recent form from CreateFormMainThread; each new call replaces the
		/// reference.
		/// </summary>
		public Form UserFormApplication;
		/// <summary>
		/// CreateForm and CloseForm call Invoke on this form, so SetMainForm must have been called
		/// first.
		/// </summary>
		public Form MainFormApplication;

		public GraphicWindowInterface()
		{
			
		}

		public GraphicWindow WND
		{
			get
			{
				return myGraphicWindow;
			}
		}
		//---------------------------------------------------------------------------------
		//---------------------------------------------------------------------------------
		public void SetHoveTime(double val)
		{
		}

		public void SetSelectionRadius(double value)
		{
			SelectionRadius = value;
		}

		public void SetSelectionColor(Color col)
		{
			myGraphicWindow.GM.SetGlobalSelectionColor(col);
		}

		public Boolean HasFormClosed()
		{
			return FORMCLOSED;
		}
		//---------------------------------------------------------------------------------
		//---------------------------------------------------------------------------------		
		//---------------------------------------------------------------------------------
		public virtual void SetWindow(GraphicWindow wn)
		{
			myGraphicWindow = wn;
			myGraphicWindow.IF = this;
		}

		/// <summary>
		/// The manager's DC is cast to GraphicCanvas on every call.
		/// </summary>
		public GraphicCanvas GC()
		{
			return (GraphicCanvas)myGraphicWindow.GM.DC;
		}

		/// <summary>
		/// Order matters here: the base point is recomputed first, then a full normal redraw is
		/// requested, and then the view zooms to the extents.
		/// </summary>
		public void DrawComplete()
		{
			GC().CalculateAndSetBasePoint();
			RedrawAll();
			ZoomAll();
		}
		//---------------------------------------------------------------------------------
		//---------------------------------------------------------------------------------	
		public void RedrawAll()
		{
			myGraphicWindow.GM.DC.OneRedrawCall = true;
			myGraphicWindow.GM.DC.CurrentDrawMode = GraphicCanvas.DrawMode.Normal;
			myGraphicWindow.CallInvalidation();
		}

		public void ZoomAll()
		{
			myGraphicWindow.ZoomAll();
		}

		public void ZoomFactor(double factor)
		{
			myGraphicWindow.ZoomFactor(factor);
		}

		public void RedrawTemp()
		{
			myGraphicWindow.GM.DC.CurrentDrawMode = GraphicCanvas.DrawMode.OnlyTemp;
			myGraphicWindow.CallInvalidation();
		}

		public void SetDragging(GraphicWindowDraggingInterface dg)
		{
			WND.SetDragging(dg);
		}

		public void RemoveDragging()
		{
			WND.RemoveDragging();
		}

		public void RemoveDraggingOnly()
		{
			WND.RemoveDraggingOnly();
		}
		//---------------------------------------------------------------------------------
		//---------------------------------------------------------------------------------	
		public virtual void DrawCoordText(Double xc, Double yc, Double sxc, Double syc)
		{
		}

		public virtual void DrawUserText(string text)
		{
		}

		public virtual void SetMainWindowText(string text)
		{
		}

		public virtual void SetGlobalProgressOff()
		{
		}

		public virtual void SetGlobalProgressOn()
		{
		}

		public virtual void SetProgressOff()
		{
		}

		public virtual void SetProgressOn()
		{
		}

		public virtual void StartProgressDisplayMarquee(string text)
		{
		}

		public virtual void StartProgressDisplay(string text, int count)
		{
		}

		public virtual void ProgressDisplayStep(string text, int step)
		{
		}

		public virtual void ProgressDisplayStop()
		{
		}

		public virtual void ProgressDisplayStopMarquee()
		{
		}

		public virtual void StartWaitCursor()
		{
		}

		public virtual void EndWaitCursor()
		{
		}

		public virtual void ClearUserText()
		{
		}
		//---------------------------------------------------------------------------------
		//---------------------------------------------------------------------------------	
		public virtual void Cancel()
		{
		}

		/// <summary>
		/// Uses cleargl true; the base overload ignores the flag.
		/// </summary>
		public void CancelCurrentFunction()
		{
            CancelCurrentFunction(true);
		}

        public virtual void CancelCurrentFunction(bool cleargl)
        {
            
        }

		public virtual void CallSpecialEvent()
		{
		}

		public virtual void Resume()
		{
		}
		//---------------------------------------------------------------------------------
		//---------------------------------------------------------------------------------			
		public virtual void MouseDown(double xcoord, double ycoord)
		{
		}

		public virtual void MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
		{
		}

		public virtual void KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
		}

		public virtual void SelectionEnd()
		{
		}

		public virtual void LockModuleSelection()
		{
		}

		public virtual void UnlockModuleSelection()
		{
		}

		public virtual void ResetByNewFunction()
		{
		}
		//---------------------------------------------------------------------------------
		//---------------------------------------------------------------------------------
		public virtual bool PickPoint(out Double xc, out Double yc, bool withselection)
		{
			xc = 0.0;
			yc = 0.0;
			return false;
		}

		public virtual bool PickPoint(bool dogragging, Double oldx, Double oldy, out Double xc, out Double yc,
		  bool withselection)
		{
			xc = 0.0;
			yc = 0.0;
			return false;
		}

		public virtual bool SelectObject()
		{
			return (false);
		}

		public virtual InputKind WaitForInput(InputKind ipk)
		{
			return (InputKind.InputCancelled);
		}
		//---------------------------------------------------------------------------------
		//---------------------------------------------------------------------------------					
		public virtual void WaitForDialog()
		{
		}
		//---------------------------------------------------------------------------------
		//---------------------------------------------------------------------------------				
		public GMGeomBase GetSelectedObject()
		{
			return (myGraphicWindow.GetSelectedObject());
		}

		public List<GMGeomBase> GetSelectedObjects()
		{
			return (myGraphicWindow.GetSelectedObjects());
		}

		public List<GMGeomBase> GetSelectedObjectsSorted()
		{
			return (myGraphicWindow.GetSortedSelectedObjects());
		}
        
        public void UseSelectionLayer(object keyobj)
		{
			myGraphicWindow.GM.DC.SetSelectionLayerOn(keyobj);
        }

        /// <summary>
        /// All selection layers are switched off first, then each argument is switched on in order.
        /// Called with no arguments it matches UseNoSelectionLayer.
        /// </summary>
        public void UseSelectionLayers(params object[] layers)
        {
            myGraphicWindow.GM.DC.SetSelectionLayerOff();
            foreach (object obj in layers)
            {
                myGraphicWindow.GM.DC.SetSelectionLayerOn(obj);
            }
        }

        public void InitDisplayLayers()
        {
            myGraphicWindow.GM.DC.SetDisplayLayerOff();
        }

        /// <summary>
        /// Calls SetDisplayLayerOff once and then SetDisplayLayerOn for each argument, in order.
        /// </summary>
        public void UseDisplayLayersToSetOff(params object[] layers)
        {
            myGraphicWindow.GM.DC.SetDisplayLayerOff();
            foreach (object obj in layers)
            {
                myGraphicWindow.GM.DC.SetDisplayLayerOn(obj);
            }
        }

        /// <summary>
        /// Layers with an empty Name are skipped, and the names keep the order of
        /// CurrentDisplayLayers.
        /// </summary>
        public List<string> GetDisplayLayerNames()
        {
            List<string> lst = new List<string>();
            foreach (GraphicCanvas.DrawingLayer layer in myGraphicWindow.GM.DC.CurrentDisplayLayers)
            {
                if (layer.Name.Length > 0) lst.Add(layer.Name);
            }
            return lst;
        }

        public void UseNoSelectionLayer()
		{
			myGraphicWindow.GM.DC.SetSelectionLayerOff();
		}

		/// <summary>
		/// OnOneLayer mode: the selection matches objects on any one of the enabled layers.
		/// </summary>
		public void SetSelectionLayerModeOR()
		{
			myGraphicWindow.GM.DC.CurrentSelectionLayerMode = GraphicCanvas.SelectionLayerMode.OnOneLayer;
		}

		/// <summary>
		/// OnAllLayers mode: the selection requires objects to be on all enabled layers.
		/// </summary>
		public void SetSelectionLayerModeAND()
		{
			myGraphicWindow.GM.DC.CurrentSelectionLayerMode = GraphicCanvas.SelectionLayerMode.OnAllLayers;
		}
        
		/// <summary>
		/// Resets both filters: layer selection is switched off and the type filter is
		/// reinitialised.
		/// </summary>
		public void InitSelection()
		{
			myGraphicWindow.GM.DC.SetSelectionLayerOff();
			myGraphicWindow.GM.DC.InitSelectionByType();
		}

		public void InitSelectionByType()
		{
			myGraphicWindow.GM.DC.InitSelectionByType();
		}

		public void SetSelectionByTypeOn()
		{
			myGraphicWindow.GM.DC.SetSelectionByTypeOn();
		}

		public void SetSelectionByTypeOff()
		{
			myGraphicWindow.GM.DC.SetSelectionByTypeOff();
		}

		public void AddSelectionByType(Type addtype)
		{
			myGraphicWindow.GM.DC.AddSelectionByType(addtype);
        }

        /// <summary>
        /// The type filter is reset before the types are added. Every argument must be a Type,
        /// because the foreach casts each element and a non-Type throws InvalidCastException.
        /// </summary>
        public void UseSelectionTypes(params object[] addtype)
        {
            myGraphicWindow.GM.DC.InitSelectionByType();
            foreach (Type obj in addtype)
            {
                myGraphicWindow.GM.DC.AddSelectionByType(obj);
            }
        }
       
		public void AddSelectionByTypeObject(object selobj)
		{
			myGraphicWindow.GM.DC.AddSelectionByTypeObject(selobj);
		}
		//---------------------------------------------------------------------------------
		//---------------------------------------------------------------------------------				
		//---------------------------------------------------------------------------------
		public GMGeomList TGL()
		{
			return (WND.GM.DC.TGL);
		}

		public GMGeomList DGL()
		{
			return (WND.GM.DC.DGL);
		}

		public void InitGraphics()
		{
			WND.GM.DC.TGL.GLInit();
			WND.GM.DC.DGL.GLInit();
		}
        
		public void InitGraphicsDGL()
		{
			WND.GM.DC.DGL.GLInit();
		}

		public void ResetGraphics()
		{
			WND.GM.DC.TGL.GLInit();
			WND.GM.DC.DGL.GLInit();
			RedrawTemp();
		}
		//---------------------------------------------------------------------------------
		//---------------------------------------------------------------------------------	
		public void Highlight(GMGeomBase obj)
		{
			Highlight(obj, true);
		}

		/// <summary>
		/// This overload uses a magenta brush and always calls GLSetAdaptiveSizemodeOff, even when
		/// initGL is false. The list overload below uses a black brush and does not make that call.
		/// </summary>
		public void Highlight(GMGeomBase obj, bool initGL)
		{
			if (initGL)
			{
				WND.GM.DC.DGL.GLInit();
				WND.GM.DC.DGL.GLAddPBModes(GraphicCanvas.PenTypes.PenYellow, GraphicCanvas.BrushTypes.BrushMagenta);
			}

			WND.GM.DC.DGL.GLSetAdaptiveSizemodeOff();

			WND.GM.DC.DGL.GL.Add(obj);
			WND.GM.DC.CurrentDrawMode = GraphicCanvas.DrawMode.OnlyTemp;
			WND.CallInvalidation();
		}

		public void Highlight(List<GMGeomBase> objlist)
		{
			WND.GM.DC.DGL.GLInit();
			WND.GM.DC.DGL.GLAddPBModes(GraphicCanvas.PenTypes.PenYellow, GraphicCanvas.BrushTypes.BrushBlack);

			WND.GM.DC.DGL.GL.AddRange(objlist);
			WND.GM.DC.CurrentDrawMode = GraphicCanvas.DrawMode.OnlyTemp;
			WND.CallInvalidation();
		}
		//---------------------------------------------------------------------------------
		//---------------------------------------------------------------------------------				
		//---------------------------------------------------------------------------------
		public virtual void CallRunFunction(CallApplicationFunction recallfunction)
		{
		}

        /// <summary>
        /// Cancels with cleargl true, then starts with cleargl true. It returns the start result,
        /// which is true in the base class.
        /// </summary>
        public bool CancelAndStartRunFunction()
        {
            CancelCurrentFunction();
            return StartRunFunction();
        }
		
		public bool StartRunFunction()
		{
			return StartRunFunction(true);
        }

        public virtual bool StartRunFunction(bool cleargl)
        {
            return (true);
        }
		//---------------------------------------------------------------------------------
		//---------------------------------------------------------------------------------	
		public Form CreateForm(Type formclass)
		{
			return ((Form)MainFormApplication.Invoke(new CallFormCreation(this.CreateFormMainThread), new Object[] { formclass }));
		}

		/// <summary>
		/// Runs the close on the main form's thread in the same way; the returned object is
		/// ignored.
		/// </summary>
		public void CloseForm()
		{
			Object ret = MainFormApplication.Invoke(new CallFormClose(this.CloseFormMainThread));
		}

		public void SetMainForm(Form main)
		{
			MainFormApplication = main;
		}
		
		/// <summary>
		/// Activator.CreateInstance needs a public parameterless constructor on formclass. The form
		/// is shown modeless, and its FormClosing is routed to UserFormClosing before Show.
		/// </summary>
		public Form CreateFormMainThread(Type formclass)
		{
			FORMCLOSED = false;
			UserFormApplication = (Form)(Activator.CreateInstance(formclass));
			UserFormApplication.FormClosing += new FormClosingEventHandler(UserFormClosing);
			UserFormApplication.Show();
			return (UserFormApplication);
		}

		/// <summary>
		/// Does nothing when no form has been created; a SystemException thrown by Close is
		/// swallowed.
		/// </summary>
		public void CloseFormMainThread()
		{
			try
			{
				if (UserFormApplication != null)
				{
					UserFormApplication.Close();
				}
			}
			catch (SystemException) { }
		}

		/// <summary>
		/// The flag is set before Resume, so code resumed by Resume already sees FORMCLOSED as
		/// true.
		/// </summary>
		private void UserFormClosing(object sender, FormClosingEventArgs e)
		{
			FORMCLOSED = true;
			Resume();
		}
	}

	
	//---------------------------------------------------------
	// Class to run a user function threaded
	//---------------------------------------------------------
	public class SubApplicationThread
	{
		/// <summary>
		/// All state is static and shared by every instance; recallFunction must be set before
		/// StartThread.
		/// </summary>
		static public GraphicWindowInterface.CallApplicationFunction recallFunction = null;
		static public Thread InternalThread = null;
		/// <summary>
		/// Selects the path taken by Suspend, Resume and Abort: the threaded path needs both
		/// UseThread and a non-null InternalThread.
		/// </summary>
		static public Boolean UseThread = true;
		static public GraphicCanvas GC = null;
		/// <summary>
		/// The inline Suspend path calls MW.Focus(), so MW must be set before it runs.
		/// </summary>
		static public GraphicWindow MW = null;
		static public Double xc = 0;
		static public Double yc = 0;
		/// <summary>
		/// True while an inline Suspend is waiting. StartWithoutThread refuses to switch modes
		/// while it is set, and Abort clears it.
		/// </summary>
		static public Boolean IsSubfunctionRunnig = false;

		
		public SubApplicationThread()
		{
			
		}

		/// <summary>
		/// Starts non-signaled; as an AutoResetEvent, each Set releases a single WaitOne and then
		/// resets itself.
		/// </summary>
		static AutoResetEvent waitEvent = new AutoResetEvent(false);

		private delegate void MethodDelegate();

		/// <summary>
		/// The thread is a background thread, so it does not keep the process alive.
		/// IsSubfunctionRunnig is not checked here.
		/// </summary>
		public void StartThread()
		{
			UseThread = true;
			InternalThread = new Thread(new ThreadStart(recallFunction.Invoke));
			InternalThread.IsBackground = true;
			InternalThread.Start();
		}

		/// <summary>
		/// Returns false and changes nothing while an inline wait is in progress. Otherwise it
		/// switches to inline mode and drops the thread reference.
		/// </summary>
		public bool StartWithoutThread()
		{
			bool ret = false;

			if (!IsSubfunctionRunnig)
			{
				UseThread = false;
				InternalThread = null;
				ret = true;
			}

			return ret;
		}
		
		public void Suspend()
		{
#pragma warning disable 618
			if (InternalThread != null && UseThread)
			{
				if (InternalThread.IsAlive)
				{
					InternalThread.Suspend();
				}
			}
			else
			{
				IsSubfunctionRunnig = true;

				waitEvent.Reset();

				//Call the method asynchronously.
				MethodDelegate waiter = new MethodDelegate(this.WaitingMethod);
				IAsyncResult waitresult = waiter.BeginInvoke(null, null);

				//Wait for method to finish while processing Windows messages.
				Boolean focusok = MW.Focus();

				Application.DoEvents();

				// Polls every 5 ms and calls DoEvents each time, so UI events, including one that
				// calls Resume, are still handled during the wait.
				while (!waitresult.IsCompleted)
				{
					Thread.Sleep(5);
					Application.DoEvents();
				}

				// Completes the asynchronous call and rethrows any exception from WaitingMethod.
				waiter.EndInvoke(waitresult);

				IsSubfunctionRunnig = false;
			}
#pragma warning restore 618
		}

		/// <summary>
		/// In threaded mode any exception from Thread.Resume is swallowed, for example when the
		/// thread is not suspended. In inline mode the event is signaled, which lets the pending
		/// inline Suspend return.
		/// </summary>
		public void Resume()
		{
#pragma warning disable 618
			if (InternalThread != null && UseThread)
			{
				if (InternalThread.IsAlive)
				{
					try
					{
						InternalThread.Resume();
					}
					catch
					{
					}
				}
			}
			else
			{
				EndWaiting();
			}
#pragma warning restore 618
		}

		/// <summary>
		/// A live worker is resumed before it is aborted, and errors from both calls are ignored.
		/// In inline mode no event is signaled; only the running flag is cleared.
		/// </summary>
		public void Abort()
		{
			if (InternalThread != null)
			{
#pragma warning disable 618
                if (UseThread)
				{
					if (InternalThread.IsAlive)
					{
						// the following resume is important to unlock active threads
						// abort doesn't work otherwise!!
						// resume should do nothing but warn of executed programm lines
						try
						{
							InternalThread.Resume();
						}
						catch
						{
						}
						try
						{
							InternalThread.Abort();
						}
						catch
						{
						}
					}
				}
#pragma warning restore 618
            }

			IsSubfunctionRunnig = false;
		}

		void WaitingMethod()
		{
			// Suspend clears any earlier Set before this starts, so a Resume that arrives before
			// the wait begins is kept.
			Boolean retok = waitEvent.WaitOne();
		}

		public void EndWaiting()
		{
			Boolean retok = waitEvent.Set();
		}

	}
}
