/*
 * Lets the user pick cloud lines one after another and removes each from the project, while
 * Backspace adds removed lines back, newest first. ToolFunction runs a selection loop through the
 * input handler and pushes every picked line onto an undo stack before asking the project to
 * remove it; OnProcessKeyData is registered as the key handler and pops that stack.
 */
using System.Collections.Generic;
using System.Windows.Forms;

using renreTra.Functions;
using renreTra.DataStructures;
using renreTra.UserInterface;
using torvaRel;
using valtenia.VectorGeometry;

namespace renreTra.Functions
{
    public class ToolLine_DeleteLine : ToolLineBase
    {
        private class LastLineDeleted
        {
            public ICloudLine cline;
            public LastLineDeleted(ICloudLine cline)
            {
                this.cline = cline;
            }
        }

        /// <summary>
        /// Undo history of picked lines, newest on top. It lives as long as the tool object, so
        /// entries carry over between runs of ToolFunction.
        /// </summary>
        private Stack<LastLineDeleted> _lastchanges = new Stack<LastLineDeleted>();
        public ToolLine_DeleteLine()
        {

            // Marker at the bottom of the stack. OnProcessKeyData stops when Peek returns null, so
            // this entry is never popped and Peek never runs on an empty stack.
            _lastchanges.Push(null); //dummy
        }

        public void DeleteLine()
        {
            PerformToolFunction();
        }

        protected override void ToolFunction()
        {
            InputHandlerInteractive inputHandler = this.GetInputHandler();
            inputHandler.AddSelectionByType(typeof(ICloudLine));

            inputHandler.SetKeyEventFunction(this.OnProcessKeyData);

            inputHandler.DisplayMessage(this.GetStringTable().GetString(Languages.LanguageResources.MSG_ToolLine_DeleteLine_SelectLine, Languages.LanguageUsage.AppMessage));

            while (true)
            {
                ICloudLine cloudLine = this.SelectObject() as ICloudLine;
                // The as cast yields null both when SelectObject returns nothing and when the
                // picked object is not an ICloudLine; either way the tool ends.
                if (cloudLine == null)
                {
                    break;
                }

                this._lastchanges.Push(new LastLineDeleted(cloudLine));
                // A false result ends the loop; on success the view is redrawn and the prompt asks
                // for the next line.
                if (PointCloudApplication.Instance.Project.RemoveLineDefinition(cloudLine))
                {
                    this.RedrawTemp();
                    inputHandler.DisplayMessage(this.GetStringTable().GetString(Languages.LanguageResources.MSG_gbAll_ObjectDeleted, Languages.LanguageUsage.AppMessage) + AbortButton +
                                                this.GetStringTable().GetString(Languages.LanguageResources.MSG_ToolLine_DeleteLine_Select, Languages.LanguageUsage.AppMessage));
                }
                else
                {
                    break;
                }
            }
        }

        /// <summary>
        /// OnProcessKeyData().
        /// </summary>
        /// <param name="inputHandler">Inputhandler</param>
        /// <param name="e">Eventargs</param>
        private void OnProcessKeyData(InputHandlerInteractive inputHandler, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == System.Windows.Forms.Keys.Back)
            {
                if (this._lastchanges.Peek() != null)
                {
                    // Each Backspace restores one deletion; repeated presses walk back through
                    // earlier ones until the marker is on top.
                    var lastchange = this._lastchanges.Pop();
                    PointCloudApplication.Instance.Project.AddLine(lastchange.cline);

                    this.RedrawTemp();
                }
            }
        }
    }

}
