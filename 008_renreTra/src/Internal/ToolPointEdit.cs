/*
 * Provides two tools that move existing named points onto picked cloud points and mark them as
 * edited. ToolPointEdit repeats two steps, selecting a named point and then picking a cloud point,
 * until either step is abandoned, and it restores named-point selection after each move.
 * ToolPointModify selects one named point and then moves it on each later pick, but only after the
 * M key has switched it into move mode.
 */
using renreTra.DataStructures;
using renreTra.UserInterface;
using System.Collections.Generic;
using System.Windows.Forms;
using torvaRel;

namespace renreTra.Internal
{
    internal class ToolPointEdit : renreTra.Functions.ToolPointBase
	{
		public ToolPointEdit()
		{
		}

		public void EditPoint()
		{
			PerformToolFunction();
		}

		protected override void ToolFunction()
		{
			GetInputHandler().AddSelectionByType(typeof(renreTra.DataStructures.ICloudPointNamed));
			GetInputHandler().DisplayMessage(StringTable.Get(10666));
			while (true)
			{
				garvotor_selectableObject selectedObject = SelectObject();
				// Anything that is not a named point, including a null result, ends the loop.
				if (!(selectedObject is renreTra.DataStructures.ICloudPointNamed))
				{
					break;
				}
				_currentPoint = (renreTra.DataStructures.ICloudPointNamed)selectedObject;
				Highlight(_currentPoint);
				// Type selection is turned off while the cloud point is picked and turned back on
				// at the end of the iteration for the next named point.
				GetInputHandler().SetSelectionByTypeOff();
				GetInputHandler().DisplayMessage(StringTable.Get(10753) + _currentPoint.Name + StringTable.Get(10768));
				GetInputHandler().SetKeyEventFunction(CallKeyEvent);
				renreTra.DataStructures.ICloudPoint cloudPoint = SelectCloudPoint();
				if (cloudPoint == null)
				{
					break;
				}
				GetInputHandler().ClearHGL();
				_currentPoint.SetCoord(cloudPoint);
				_currentPoint.SetImportStatus(ImportState.IsEdited);
				RedrawAll();
				GetInputHandler().DisplayMessage(StringTable.Get(10753) + _currentPoint.Name + StringTable.Get(10829) + AbortButton + StringTable.Get(10304));
				GetInputHandler().AddSelectionByType(typeof(renreTra.DataStructures.ICloudPointNamed));
			}
			GetInputHandler().DisplayMessage(StringTable.Get(10950));
		}
	}

	internal class ToolPointModify : renreTra.Functions.ToolPointBase
	{
		private enum EditMode
		{
			Select,
			Move
		}

		/// <summary>
		/// Starts in Select, where picks are ignored; CallKeyEvent switches it to Move, and nothing
		/// in this class switches it back.
		/// </summary>
		private EditMode _mode = EditMode.Select;

		private Dictionary<EditMode, Keys> _modeKeys = new Dictionary<EditMode, Keys>
		{
			{
				EditMode.Move,
				Keys.M
			}
		};

		public ToolPointModify()
		{
		}

		public void ModifyPoint()
		{
			PerformToolFunction();
		}

		protected override void ToolFunction()
		{
			GetInputHandler().AddSelectionByType(typeof(renreTra.DataStructures.ICloudPointNamed));
			GetInputHandler().DisplayMessage(StringTable.Get(10989));
			garvotor_selectableObject selectedObject = SelectObject();
			if (!(selectedObject is renreTra.DataStructures.ICloudPointNamed))
			{
				return;
			}
			_currentPoint = (renreTra.DataStructures.ICloudPointNamed)selectedObject;
			Highlight(_currentPoint);
			GetInputHandler().SetSelectionByTypeOff();
			GetInputHandler().DisplayMessage(StringTable.Get(10753) + _currentPoint.Name + StringTable.Get(11074));
			GetInputHandler().SetKeyEventFunction(CallKeyEvent);
			while (true)
			{
				renreTra.DataStructures.ICloudPoint cloudPoint = SelectCloudPoint();
				if (cloudPoint == null)
				{
					break;
				}
				// In Select mode the pick is discarded and the loop waits for the next one.
				EditMode mode = _mode;
				if (mode == EditMode.Move)
				{
					GetInputHandler().ClearHGL();
					_currentPoint.SetCoord(cloudPoint);
					_currentPoint.SetImportStatus(ImportState.IsEdited);
					RedrawAll();
					GetInputHandler().DisplayMessage(StringTable.Get(10753) + _currentPoint.Name + StringTable.Get(11133));
				}
			}
		}

		protected override void CallKeyEvent(InputHandlerInteractive inputhandler, KeyEventArgs e)
		{
			// Looks up the key mapped to Move in _modeKeys, which is M.
			if (e.KeyCode == _modeKeys[EditMode.Move])
            {
				_mode = EditMode.Move;
            }
        }
	}
}
