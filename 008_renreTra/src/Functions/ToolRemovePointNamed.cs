/*
 * Interactive tool that removes named points picked one at a time from the project, and lets
 * Backspace put the most recent ones back. ToolFunction keeps selecting until nothing is picked or
 * a removal fails, pushing each picked point on the undo stack before removing it; CallKeyEvent
 * pops that stack and re-adds the point to the project.
 */
using System.Collections.Generic;

using renreTra.DataStructures;
using renreTra.UserInterface;

namespace renreTra.Functions
{
    internal class ToolRemovePointNamed : ToolPointBase
    {
        private class UndoObject
        {
            internal ICloudPointNamed undoPoint;

            public UndoObject(ICloudPointNamed pnamed)
            {
                this.undoPoint = pnamed;
            }
        }

        private System.Collections.Generic.Stack<UndoObject> undoList =
            new Stack<UndoObject>();

        public ToolRemovePointNamed()
        {
            // A null sentinel sits at the bottom of the stack, so Peek in CallKeyEvent never hits
            // an empty stack and undo stops once every removal is restored.
            this.undoList.Push(null);
        }

        public void StartPointTool()
        {
            PerformToolFunction();
        }

        protected override void ToolFunction()
        {
            InputHandlerInteractive inpHandler = GetInputHandler();
            inpHandler.AddSelectionByType(typeof(ICloudPointNamed));

            inpHandler.SetKeyEventFunction(this.CallKeyEvent);
            inpHandler.DisplayMessage(global::StringTable.Get(11160));

            while (true)
            {
                ICloudPointNamed pnamed = SelectObject() as ICloudPointNamed;
                if (pnamed == null)
                {
                    break;
                }

                // Pushed before the removal so the point is still held for undo once the project
                // drops it.
                this.undoList.Push(new UndoObject(pnamed));

                if (!PointCloudApplication.Instance.Project.RemovePointNamed(pnamed))
                    break;

                RedrawAll();

                inpHandler.DisplayMessage(global::StringTable.Get(11239));
            }
        }

        protected override void CallKeyEvent(InputHandlerInteractive inputhandler, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == System.Windows.Forms.Keys.Back)
            {
                if (this.undoList.Peek() != null)
                {
                    UndoObject undo = this.undoList.Pop();

                    PointCloudApplication.Instance.Project.AddPointNamed(undo.undoPoint);

                    RedrawAll();
                }
            }
        }


    }
}
