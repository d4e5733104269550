/*
 * Declares the abstract contract between the graphics layer and the user interface: progress
 * displays, wait cursors, user and selection text, main window control, input waiting and point
 * picking. Nearly all members are empty virtuals or return neutral values such as false, null, 0,0
 * coordinates or InputCancelled. A derived class picks what to implement. Public fields carry the
 * last coordinates, a return code, a form-closed flag and the selection radius. The few
 * non-virtual members only store, read or forward.
 */
namespace lorlaZa
{
    using System.Drawing;
    using System.Windows.Forms;

    using solvino.lorlaZa;

    public abstract class GraphicToUserInterfaceBaseClass
    {
        #region configurable constants

        /// <summary>
        /// No member of this class assigns XCOORD, YCOORD, SELECTXCOORD, SELECTYCOORD or RETCODE;
        /// callers or derived classes write them.
        /// </summary>
        public double XCOORD;
        public double YCOORD;
        public double SELECTXCOORD;
        public double SELECTYCOORD;
        public bool RETCODE;
        /// <summary>
        /// Starts false and is only read back through HasFormClosed.
        /// </summary>
        public bool FORMCLOSED;
        /// <summary>
        /// Defaults to 1 and is replaced through SetSelectionRadius.
        /// </summary>
        public double SelectionRadius = 1;

        /// <summary>
        /// Null until SetStartInputWaitState stores a state; ClearStartInputWaitState returns it to
        /// null.
        /// </summary>
        public InputWaitState StartInputWaitState;
        /// <summary>
        /// A new instance has InputNothing as its mode, the first enum value and 0, with osnap and
        /// HasData both false. SetState writes both values and sets HasData to true; nothing in
        /// this class sets it back to false.
        /// </summary>
        public class InputWaitState
        {
            public InputKind CurrentInputMode;
            public bool CurrentOsnapMode;
            public bool HasData;

            public InputWaitState()
            {
            }

            public void SetState(InputKind mode, bool osnap)
            {
                this.CurrentInputMode = mode;
                this.CurrentOsnapMode = osnap;
                this.HasData = true;
            }
        }

        #endregion
        #region public interface
        /// <summary>
        /// The base ignores the passed state in both save and set.
        /// </summary>
        public virtual void SaveCurrentInputState(InputWaitState state)
        {
        }

        public virtual void SetCurrentInputState(InputWaitState state)
        {
        }

        /// <summary>
        /// Starts true, and no member here changes it.
        /// </summary>
        public bool INPUTOK = true;

        protected GraphicToUserInterfaceBaseClass()
        {
        }

        public void SetHoveTime(double val)
        {

        }

        /// <summary>
        /// Stores the value as given, so zero or negative radii are accepted.
        /// </summary>
        public void SetSelectionRadius(double value)
        {
            SelectionRadius = value;
        }

        public void SetSelectionWidth(double width)
        {

        }

        public bool HasFormClosed()
        {
            return FORMCLOSED;
        }

        public virtual void DrawCoordText(double xc, double yc, double sxc, double syc)
        {

        }

        public virtual void DrawCoordText(double xc, double yc, double sxc, double syc, string message)
        {

        }

        public virtual void DrawUserText(string text)
        {
        }

        public virtual void SaveLastUserText()
        {
        }

        public virtual void RestoreLastUserText()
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

        /// <summary>
        /// The cancel callback is optional and defaults to null.
        /// </summary>
        public virtual void StartProgressDisplayMarquee(
            string text,
            string header,
            Form owner,
            graphicDataSourceModule.ProgressBarCancelCallback callback = null)
        {
        }

        public virtual void ChangeTextProgressDisplayMarquee(
            string text,
            System.Drawing.Color col)
        {
        }

        public virtual void PushTextProgressDisplayMarquee(
            string text)
        {
        }

        /// <summary>
        /// The error flag defaults to false, so callers may pass only text and color.
        /// </summary>
        public virtual void PushTextProgressDisplayMarquee(
            string text,
            System.Drawing.Color col,
            bool error = false)
        {
        }

        public virtual void PopTextProgressDisplayMarquee()
        {
        }

        public virtual void SetCancelCallbackProjectStart(
            solvino.garvotor_taskManager.taskManager.CancelCallback cb)
        {

        }

        /// <summary>
        /// count and the later step values are passed through unchanged to overrides; the base
        /// ignores them.
        /// </summary>
        public virtual void StartProgressDisplay(string text, int count)
        {

        }

        public virtual void ProgressDisplayStep(string text, int step)
        {

        }

        public virtual void ProgressDisplayStop()
        {

        }

        public virtual void StopProgressDisplayMarquee(Form owner = null)
        {

        }

        /// <summary>
        /// The base returns no overlay container, so callers receive null unless a derived class
        /// overrides this.
        /// </summary>
        public virtual graphicDataSourceModule.IOverlayContainer ProgressOverlayStart(string text, Form owner = null, graphicDataSourceModule.ProgressBarCancelCallback cancelcallback = null)
        {
            return null;
        }

        public virtual void ProgressOverlayChangeText(string text)
        {
        }

        public virtual void ProgressOverlayStop()
        {
        }
        
        public virtual void DisableMainApplication()
        {

        }

        public virtual void EnableMainApplication()
        {

        }
        public virtual void CloseMainApplication()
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

        public virtual void BringMainWindowToFront()
        {

        }

        public virtual void SetSelectionText(string text)
        {

        }

        public virtual void ClearSelectionText()
        {

        }

        public virtual MenuStrip GetMainMenu()
        {
            return null;
        }
        
#region Event handling


        public virtual void Cancel()
        {
        }

        public virtual void EventPointUseOsnapChanged(bool mode)
        {
        }

        public virtual void EventPointUseOsnapChangeAllowed(bool mode)
        {
        }
        

        public virtual void EventInputModeModeChanged(int mode)
        {
        }

        public virtual void EventInputModeChangeAllowed(bool mode)
        {
        }


        /// <summary>
        /// Forwards with cleargl set to true. Overriding the bool overload therefore also changes
        /// what this parameterless call does.
        /// </summary>
        public void CancelCurrentFunction()
        {
            this.CancelCurrentFunction(true);
        }

        public virtual void CancelCurrentFunction(bool cleargl)
        {
        }

        public virtual void CallSpecialEvent()
        {
        }

        public virtual void CancelCurrentInput()
        {
        }

        public virtual void Resume()
        {

        }


#endregion


        public virtual void MouseDown(double xcoord, double ycoord)
        {
        }

        public virtual void MouseMove(object sender, MouseEventArgs e)
        {
        }

        public virtual void KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
        }

        public virtual void SelectionEnd(double xcoord, double ycoord)
        {
        }

        public virtual void PureDraggingEnd(bool retcode)
        {
        }

		/// <summary>
		/// The base reports false, meaning no move was performed.
		/// </summary>
		public virtual bool PerformMouseMove()
		{
            return false;
		}

		public virtual void WaitForEvent()
		{
        }

        /// <summary>
        /// Each PickPoint overload in the base sets both coordinates to 0 and returns false. Check
        /// the return value before using xc and yc.
        /// </summary>
        public virtual bool PickPoint(out double xc, out double yc)
        {
            xc = 0;
            yc = 0;
            return false;
        }


        public virtual bool PickPoint(out double xc, out double yc, bool withselection)
        {
            xc = 0;
            yc = 0;
            return false;
        }

        public virtual bool PickPoint(out double xc, out double yc, bool withselection, bool withchanging)
        {
            xc = 0;
            yc = 0;
            return false;
        }

        /// <summary>
        /// The base ignores the dragging flag and the old coordinates oldx, oldy.
        /// </summary>
        public virtual bool PickPoint(bool dogragging, double oldx, double oldy, out double xc, out double yc, bool withselection)
        {
            xc = 0;
            yc = 0;
            return false;
        }

        public virtual bool SelectObject()
        {
            return false;
        }

        #endregion
        public void SetStartInputWaitState(InputWaitState state)
        {
            this.StartInputWaitState = state;
        }

        public void ClearStartInputWaitState()
        {
            this.StartInputWaitState = null;
        }

        /// <summary>
        /// Both WaitForInput overloads return InputCancelled here, so the base behaves as if input
        /// was cancelled.
        /// </summary>
        public virtual InputKind WaitForInput(InputKind ipk)
        {
            return InputKind.InputCancelled;
        }
        public virtual InputKind WaitForInput(params object[] modilist)
        {
            return InputKind.InputCancelled;
        }

        /// <summary>
        /// InputNothing, with value 0, is the default for any InputKind field left unassigned.
        /// </summary>
        public enum InputKind
        {
            InputNothing,
            InputCancelled,
            InputCoord,
            InputSelect,
            InputSelectMultiple,
            InputSpecialEvent
        }

        /// <summary>
        /// The base returns InputCancelled whatever ipk is passed.
        /// </summary>
        public virtual InputKind SetCurrentWaitForInputMode(InputKind ipk)
        {
            return InputKind.InputCancelled;
        }

        public virtual void SetCurrentUseOsnapMode(bool mode)
        {

        }

        public virtual void WaitForDialog()
        {
        }
    }

}
