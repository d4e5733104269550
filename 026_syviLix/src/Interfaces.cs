/*
 * Connects the viewer's main form to the rest of the program through three adapters.
 * UIConnectionLocal forwards each UI request to the FormViewer held in MainFormConnection:
 * messages, combobox fills for reduce areas, axes and control cuts, the edit-data dialogs and the
 * wait indicator. CommonMessageFunctionsUI shows message boxes through garvotorMessageBox and
 * translates Windows Forms dialog results into Message.DialogResult. localDataSourceModule routes
 * both its progress-overlay calls and its older progress-bar calls to one lazily created
 * LocalProgressOverlay, whose default owner is FormViewer._Instance.
 */
#region usings

using renreTra.UserInterface;
using System.ServiceModel.Description;
using System.Windows.Forms;
using renreTra.DataStructures;
using System;
using DevExpress.XtraSplashScreen;
using lorsaTra;
using lorlaZa;
using renreTra;
using System.Drawing;
using System.ComponentModel.Design;
using solvino;
using fenreNo;
using solvino.garvotor_taskManager;
using Message = fenreNo.Message;

#endregion

namespace syviLix
{
    #region Remote-Interfaces

    /// <summary>
    /// main UI-Communication (don't use this as subclass!!! )
    /// subclasses - UIConnectionLocal 
    /// </summary>
    public class UIConnectionLocal : InputHandlerConnectionUI, IPointCloudUI
    {
        #region local

        /// <summary>
        /// Starts as null, and every forwarding method below dereferences it without a check. It
        /// therefore has to be assigned to the running FormViewer before the first call, or that
        /// call throws NullReferenceException.
        /// </summary>
        public FormViewer MainFormConnection = null;
        public void ClearMessage()
        {
            MainFormConnection.ClearText();
        }

        public void DisplayMessage(string text)
        {
            MainFormConnection.DisplayText(text);
        }

        public void BringMainWindowToFront()
        {
            MainFormConnection.BringMainWindowToFront();
        }

        #region ReduceArea

        public void ReduceAreaFillCombobox()
        {
            MainFormConnection.ReduceAreaFillCombobox();
        }

        public void ReduceAreaSetCurrent(CloudReduceBase area)
        {
            MainFormConnection.ReduceAreaSetCurrent(area);
        }

        #endregion

        #region Axis

        public void AxisFillCombobox()
        {
            MainFormConnection.AxisFillCombobox();
        }

        public void AxisSetCurrent(ICloudAxis axis)
        {
            MainFormConnection.AxisSetCurrent(axis);
        }

        #endregion

        #region ControlCut

        public void ControlCutFillCombobox()
        {
            MainFormConnection.ControlCutFillCombobox();
        }

        /// <summary>
        /// Has no access modifier, so it is private. Other code reaches it only through the
        /// explicit InputHandlerConnectionUI implementation further down.
        /// </summary>
        void ControlCutSetCurrent(ICloudControlCut controlCut)
        {
            MainFormConnection.ControlCutSetCurrent(controlCut);
        }

        #endregion

        /// <summary>
        /// opens the editdata-dialog with the actual clouddata
        /// </summary>
        public void ShowPointDataEdit(ICloudPointNamed currentPoint, ICloudPointNamed previousPoint = null)
        {
            MainFormConnection.ShowPointDataEdit(currentPoint, previousPoint);
        }

        /// <summary>
        /// opens the editdata-dialog with the actual linedata
        /// </summary>
        public void ShowLineDataEdit(ICloudLine currentLine, ICloudLine previousLine = null)
        {
            MainFormConnection.ShowLineDataEdit(currentLine, previousLine);
        }

        /// <summary>
        /// Show the editdata-dialog with a given usercontrol-element
        /// </summary>
        public void ShowUserControlEdit(UserControl control, string headertext)
        {
            MainFormConnection.ShowUserControlEdit(control, headertext);
        }

        /// <summary>
        /// closes the actual opened editdata-dialog
        /// </summary>
        public void CloseEditData(bool abort)
        {
            MainFormConnection.CloseEditData(abort);
        }

        /// <summary>
        /// saves the point data to storage
        /// </summary>
        public void SaveEditData(ICloudPointNamed currentPoint)
        {
            MainFormConnection.SavePointEditData(currentPoint);
        }

        /// <summary>
        /// saves the line data to storage
        /// </summary>
        public void SaveEditData(ICloudLine currentLine)
        {
            MainFormConnection.SaveLineEditData(currentLine);
        }

        /// <summary>
        /// An InvalidOperationException from the splash-screen manager is discarded. A call the
        /// manager rejects in its current wait-form state then changes nothing and does not reach
        /// the caller. The three methods that follow use the same pattern.
        /// </summary>
        public void ShowWaitForm()
        {
            try
            {
                MainFormConnection.splashScreenManager_WaitIndicator.ShowWaitForm();
            }
            catch (System.InvalidOperationException)
            {
            }
        }

        public void CloseWaitForm()
        {
            try
            {
                MainFormConnection.splashScreenManager_WaitIndicator.CloseWaitForm();
            }
            catch (System.InvalidOperationException)
            {
            }
        }

        public void SetWaitFormCaption(string caption)
        {
            try
            {
                MainFormConnection.splashScreenManager_WaitIndicator.SetWaitFormCaption(caption);
            }
            catch (System.InvalidOperationException)
            {
            }
        }
        public void SetWaitFormDescription(string description)
        {
            try
            {
                MainFormConnection.splashScreenManager_WaitIndicator.SetWaitFormDescription(description);
            }
            catch (System.InvalidOperationException)
            {
            }
        }
        #endregion  //local interface configuration

        #region InputHandler

        /// <summary>
        /// Explicit interface member that delegates to the private method above. Callers holding
        /// the object as InputHandlerConnectionUI take the same path as the class's own code.
        /// </summary>
        void InputHandlerConnectionUI.ControlCutSetCurrent(ICloudControlCut controlCut)
        {
            ControlCutSetCurrent(controlCut);
        }

        #endregion
    }

    #endregion

    /// <summary>
    /// Adapts the abstract MessageInterface to garvotorMessageBox. Plain calls pass message,
    /// caption and optional icon straight through. Yes/No calls also convert the Windows Forms
    /// result.
    /// </summary>
    public class CommonMessageFunctionsUI : MessageInterface
    {
        public override void ShowMessageBox(string message, string caption)
        {
            garvotorMessageBox.ShowMessage(message, caption);
        }

        public override void ShowMessageBox(string message, string caption, IconTypes iconTypes)
        {
            garvotorMessageBox.ShowMessage(message, caption, iconTypes);
        }

        /// <summary>
        /// Offers exactly the Yes and No buttons. The box's DialogResult is then mapped by
        /// ConvertDialogResult, so callers only ever see Message.DialogResult.
        /// </summary>
        public override Message.DialogResult ShowMessageBoxYesNo(string message, string caption)
        {
            return ConvertDialogResult(garvotorMessageBox.ShowMessage(message, caption,
                new DialogResult[] { DialogResult.Yes, DialogResult.No }));
        }

        public override Message.DialogResult ShowMessageBoxYesNo(string message, string caption, IconTypes iconTypes)
        {
            return ConvertDialogResult(garvotorMessageBox.ShowMessage(message, caption,
                new DialogResult[] { DialogResult.Yes, DialogResult.No }, iconTypes));
        }

        /// <summary>
        /// Maps each Windows Forms DialogResult to the Message.DialogResult member of the same name
        /// by an if/else chain. For example, DialogResult.No makes the No branch set
        /// Message.DialogResult.No. Any value not in the chain leaves the initial None as the
        /// result.
        /// </summary>
        private Message.DialogResult ConvertDialogResult(DialogResult formresult)
        {
            Message.DialogResult result = Message.DialogResult.None;
            if (formresult == DialogResult.Abort)
            {
                result = Message.DialogResult.Abort;
            }
            else if (formresult == DialogResult.Cancel)
            {
                result = Message.DialogResult.Cancel;
            }
            else if (formresult == DialogResult.Ignore)
            {
                result = Message.DialogResult.Ignore;
            }
            else if (formresult == DialogResult.No)
            {
                result = Message.DialogResult.No;
            }
            else if (formresult == DialogResult.None)
            {
                result = Message.DialogResult.None;
            }
            else if (formresult == DialogResult.OK)
            {
                result = Message.DialogResult.OK;
            }
            else if (formresult == DialogResult.Retry)
            {
                result = Message.DialogResult.Retry;
            }
            else if (formresult == DialogResult.Yes)
            {
                result = Message.DialogResult.Yes;
            }
            return result;
        }

		public override void CloseProgressBar()
        {
        }
    }

    #region DataSourceModule

    /// <summary>
    /// the declaration of the message interface, that is set
    /// to the datasourcemodule-implementation
    /// </summary>
    public class localDataSourceModule : graphicDataSourceModule
    {
        /// <summary>
        /// Nested subclass of ProgressOverlay that exists once per process. It is reached only
        /// through Instance, so every overlay call in this module acts on the same object.
        /// </summary>
        private class LocalProgressOverlay : ProgressOverlay
        {
            #region Singleton-Instanz
            private static Lazy<LocalProgressOverlay> _lazyInstance;

            /// <summary>
            /// Public accessor for the singleton instance of LocalProgressOverlay.
            /// </summary>
            public static LocalProgressOverlay Instance => _lazyInstance.Value;

            // Static initializer to ensure the lazy instance is initialized on first use.
            static LocalProgressOverlay()
            {
                // Lazy<T> with no mode argument uses ExecutionAndPublication. Concurrent first
                // reads of Instance therefore still construct exactly one overlay.
                _lazyInstance = new Lazy<LocalProgressOverlay>(() => new LocalProgressOverlay());
            }
            #endregion

            /// <summary>
            /// Overrides the base lookup for a default owner form and returns the static
            /// FormViewer._Instance.
            /// </summary>
            protected override Form GetDefaultOwnerForm() => FormViewer._Instance;
        }
        #region OverlayHandling

        /// <summary>
        /// Start takes the owner before the cancel callback, the reverse of this method's parameter
        /// order. When no owner is given, null is forwarded.
        /// </summary>
        public override IOverlayContainer StartProgressOverlay(string text, ProgressBarCancelCallback cancelcallback = null, Form owner = null)
        {
            return LocalProgressOverlay.Instance.Start(text, owner, cancelcallback);
        }

        /// <summary>
        /// Changes only the text of the shared overlay; it starts nothing on its own.
        /// </summary>
        public override void StepProgressOverlay(string text)
        {
            LocalProgressOverlay.Instance.UpdateText(text);
        }

        public override void StopProgressOverlay()
        {
            LocalProgressOverlay.Instance.Stop();
        }

        #endregion
        public override void SetCancelCallbackProjectStart(taskManager.CancelCallback cb)
        {
            
        }

        #region OlderMethods

        /// <summary>
        /// Older progress-bar API kept as a thin wrapper; the text goes to StepProgressOverlay.
        /// </summary>
        public override void ChangeTextProgressBar(string text)
        {
            StepProgressOverlay(text);
        }

        /// <summary>
        /// The colour argument is not forwarded, so only the text changes, as in the overload
        /// above.
        /// </summary>
        public override void ChangeTextProgressBar(string text, Color col)
        {
            StepProgressOverlay(text);
        }

        /// <summary>
        /// Only text and callback reach StartProgressOverlay. The header is dropped and the owner
        /// argument is replaced by the default null there.
        /// </summary>
        public override void StartProgressBar(string text, string header = null, Form owner = null, ProgressBarCancelCallback callback = null)
        {
            StartProgressOverlay(text, callback);
        }

        /// <summary>
        /// Ends the overlay through the same shared instance that StartProgressBar used.
        /// </summary>
        public override void StopProgressBar()
        {
            StopProgressOverlay();
        }
        #endregion
    }

    #endregion
}
