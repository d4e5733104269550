/*
 * Lets the user edit an existing cloud line interactively. After a line is selected, a loop picks
 * cloud points and applies the current working mode to the line. Meanwhile, key presses switch the
 * mode and mouse movement draws a yellow preview. The key handler and the dragging callback are
 * registered on the input handler before the loop, and they share fields with it: _mode chooses
 * the branch, and _deleteIndex carries the vertex found by the preview over to the next pick.
 * ToolMeasureBase is a separate base class with empty, overridable dragging and key hooks.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using renreTra.DataStructures;
using renreTra.UserInterface;
using solsaBex;
using torvaRel;
using GeometrieManager;

namespace renreTra.Functions
{
	public class ToolChangeLine : ToolLineBase
	{
		private enum eWorkingMode
		{
			None,
			Insert,
			Delete,
			Move,
			Stop
		}

		/// <summary>
		/// One key per mode except None. The same entries build the help messages and drive
		/// ProcessKeyData, so changing a key here changes both.
		/// </summary>
		private Dictionary<eWorkingMode, Keys> dictKeys = new Dictionary<eWorkingMode, Keys>()
		{ { eWorkingMode.Insert, Keys.A }, { eWorkingMode.Delete, Keys.S },
		  { eWorkingMode.Move, Keys.M }, { eWorkingMode.Stop, Keys.L }  }; 

		/// <summary>
		/// Starts in Insert and is not reset when ToolFunction runs again, so a later call
		/// continues in the last chosen mode.
		/// </summary>
		private eWorkingMode _mode = eWorkingMode.Insert;

		/// <summary>
		/// -1 means no vertex is chosen. Only the Delete preview sets it, and a pick in Delete mode
		/// consumes it.
		/// </summary>
		private int _deleteIndex = -1;

		public ToolChangeLine()
		{
		}

		public void ChangeLine()
		{
			PerformToolFunction();
		}

		protected override void ToolFunction()
		{
			// Anything that is not an ICloudLine, including null, ends the tool before any
			// callbacks are registered.
			garvotor_selectableObject aselectableObject = SelectLine();
			if (!(aselectableObject is ICloudLine))
				return;

			// The callbacks are installed before the pick loop, so key presses can change _mode
			// and the preview is drawn while SelectCloudPoint waits for input.
			GetInputHandler().SetSelectionByTypeOff();
			GetInputHandler().SetKeyEventFunction(ProcessKeyData);
			GetInputHandler().SetDraggingFunction(CallDraggingMouseMove);

			_currentLine = (ICloudLine)aselectableObject;
			GetInputHandler().DisplayMessage("Bearbeite Linie: " + _currentLine.GetName() + " (Rechtsklick:'Zurück')");
			Highlight(_currentLine);

			GetInputHandler().DisplayMessage(
				string.Format("'{0}':Einfügen, '{1}':Löschen, '{2}':Verschieben, '{3}':neue Linie",
				dictKeys[eWorkingMode.Insert], dictKeys[eWorkingMode.Delete],
				dictKeys[eWorkingMode.Move], dictKeys[eWorkingMode.Stop]) +
				string.Format("  {0}:'Abbruch'.", Keys.Escape));
			ICloudPoint pickedPoint;
			// The loop runs until SelectCloudPoint returns null. Each picked point is applied in
			// the mode that is current at that moment.
			while ((pickedPoint = SelectCloudPoint()) != null)
			{
				switch (_mode)
				{
					case eWorkingMode.Insert:
						_currentLine.AddPoint(pickedPoint.X, pickedPoint.Y, pickedPoint.Z);
						RedrawTemp();
						GetInputHandler().DisplayMessage("Linien-Endpunkt wählen (Rechtsklick:'Zurück' " + AbortButton + ":'Abbruch')");
						break;
					case eWorkingMode.Delete:
						// In this mode the vertex nearest to the mouse, as found by the dragging
						// preview, is removed.
						IList<CommonDataLineVertex> pointlist1 = _currentLine.GetVertexList();
						// The index comes from the last mouse move. The range check guards against
						// a stale index after the vertex list has changed.
						int ind = _deleteIndex;
						if (ind >= 0 && ind < pointlist1.Count)
							_currentLine.DeletePoint(ind);
						// Resetting it means a second pick without a new preview deletes nothing.
						_deleteIndex = -1;
						RedrawTemp();
						GetInputHandler().DisplayMessage("Linien-Endpunkt wählen (Rechtsklick:'Zurück' " + AbortButton + ":'Abbruch')");
						break;
					case eWorkingMode.Move:
						break;
					case eWorkingMode.Stop:
						IList<CommonDataLineVertex> pointlist2 = _currentLine.GetVertexList();
                        int index = 1;
						_currentLine.DeletePoint(index);
						RedrawTemp();
						break;
					case eWorkingMode.None:
					default:
						GetInputHandler().DisplayMessage(
							string.Format("'{0}':Einfügen, '{1}':Löschen, '{2}':Verschieben, '{3}':neue Linie",
							dictKeys[eWorkingMode.Insert], dictKeys[eWorkingMode.Delete],
							dictKeys[eWorkingMode.Move], dictKeys[eWorkingMode.Stop]) +
							" (" + AbortButton + ":'Abbruch')");
						break;
				}
			}
			return;
		}

		private void ProcessKeyData(InputHandlerInteractive inputHandlerInteractive, KeyEventArgs e)
		{
			// Any key other than the four mapped ones leaves _mode unchanged.
			if (e.KeyCode == dictKeys[eWorkingMode.Stop])
				_mode = eWorkingMode.Stop;
			else if (e.KeyCode == dictKeys[eWorkingMode.Delete])
				_mode = eWorkingMode.Delete;
			else if (e.KeyCode == dictKeys[eWorkingMode.Move])
				_mode = eWorkingMode.Move;
			else if (e.KeyCode == dictKeys[eWorkingMode.Insert])
				_mode = eWorkingMode.Insert;
		}

		public void CallDraggingMouseMove(garvotor_drawingCanvas canvas)
		{
			if (_currentLine != null)
			{
				Color col = Color.Yellow;
				((garvotor_drawableObject)_currentLine).drawObject(canvas);
				float imageX, imageY;
				canvas.GetCurrentMouseCoord(out imageX, out imageY);

				switch (_mode)
				{
					case eWorkingMode.Insert:
						// With no vertices there is no rubber band. Otherwise the preview runs
						// from the last vertex, which is where the next AddPoint extends the line.
						if (_currentLine.GetVertexCount() > 0)
						{
							GeoPoint3D pt3D = new GeoPoint3D(_currentLine.GetLastVertex());
							float tx, ty;
							canvas.CoordTransformIN(pt3D, out tx, out ty);

							canvas.DrawLine(tx, ty, imageX, imageY, col, 1f);
						}
						break;
					case eWorkingMode.Delete:
						if (_currentLine.GetVertexCount() > 0)
						{
							bool ptFound;
							float xLine;
							float yLine;
							float lastX;
							float lastY;
							int ind;

							IList<CommonDataLineVertex> pointlist2 = _currentLine.GetVertexList();
							FindNextMousePosOnLine(canvas, pointlist2, imageX, imageY,
								out ptFound, out lastX, out lastY, out bool isLastPoint, out ind);
							if (ptFound == true)
							{
								_deleteIndex = ind;
								canvas.DrawLine(lastX, lastY, imageX, imageY, col, 1f);
								// The last vertex has no following neighbour, so only the segment
								// from the nearest vertex is drawn.
								if (isLastPoint == false)
								{
									canvas.CoordTransformIN(pointlist2[ind + 1], out xLine, out yLine);
									canvas.DrawLine(xLine, yLine, imageX, imageY, col, 1f);
								}
							}
						}
						break;
					case eWorkingMode.Move:
						// At least two vertices are required so that every branch below has a
						// neighbour at ind - 1 or ind + 1.
						if (_currentLine.GetVertexCount() > 1)
						{
							bool ptFound;
							float xLine;
							float yLine;
							float lastX;
							float lastY;
							int ind;
							IList<CommonDataLineVertex> pointlist2 = _currentLine.GetVertexList();
							FindNextMousePosOnLine(canvas, pointlist2, imageX, imageY,
								out ptFound, out lastX, out lastY, out bool isLastPoint, out ind);
							if (ptFound == true)
							{
								// The first vertex links only to its successor, a middle vertex to
								// both neighbours, and the last vertex only to its predecessor.
								if (ind == 0)
								{
									canvas.CoordTransformIN(pointlist2[ind + 1], out xLine, out yLine);
									canvas.DrawLine(xLine, yLine, imageX, imageY, col, 1f);
								}
								else if (isLastPoint == false)
								{
									canvas.CoordTransformIN(pointlist2[ind - 1], out xLine, out yLine);
									canvas.DrawLine(xLine, yLine, imageX, imageY, col, 1f);
									canvas.CoordTransformIN(pointlist2[ind + 1], out xLine, out yLine);
									canvas.DrawLine(xLine, yLine, imageX, imageY, col, 1f);
								}
								else
								{
									canvas.CoordTransformIN(pointlist2[ind - 1], out xLine, out yLine);
									canvas.DrawLine(xLine, yLine, imageX, imageY, col, 1f);
								}
							}
						}
						break;
					case eWorkingMode.None:
					default:
						break;
				}
			}
		}

		/// <summary>
		/// Finds the vertex nearest the mouse in screen coordinates. It returns that vertex's
		/// screen position and index, and whether it is the final vertex.
		/// </summary>
		private void FindNextMousePosOnLine(garvotor_drawingCanvas canvas, IList<CommonDataLineVertex> pointlist2, float imageX, float imageY,
			out bool ptFound, out float targetX, out float targetY, out bool isLastPoint, out int ind)
		{
			double distTargetProj = double.MaxValue;
			ptFound = false;
			float x, y;
			GeoTool tool = GeoTool.Get();
			double dist;
			double minDist = double.MaxValue;
			targetX = 0.0f;
			targetY = 0.0f;
			isLastPoint = false;
			ind = 0;
			// For an empty list, ptFound stays false and ind stays 0.
			for (int i = 0; i < pointlist2.Count; i++)
			{
				CommonDataLineVertex pt1 = pointlist2[i];
				canvas.CoordTransformIN(pt1, out x, out y);
				dist = tool.CoordDistance2D(x, y, imageX, imageY);
				// distTargetProj is never changed from MaxValue, so this reduces to dist <
				// minDist. The strict comparison keeps the earlier vertex on ties: screen
				// distances 5, 3, 3 give ind 1.
				if (dist < distTargetProj && dist < minDist)
				{
					ptFound = true;
					minDist = dist;
					targetX = x;
                    targetY = y;
					ind = i;
					// Only the final index can set this flag, and it is the last one tested, so
					// the flag is true exactly when the final vertex is the nearest.
					if (i == pointlist2.Count - 1)
						isLastPoint = true;
				}
			}
		}
	}

	public class ToolMeasureBase : ToolBaseClass
	{
		public ToolMeasureBase()
		{
		}

		/// <summary>
		/// Both hooks do nothing here; subclasses override them to react to mouse drags and key
		/// events.
		/// </summary>
		protected virtual void CallDraggingMouseMove(garvotor_drawingCanvas canvas)
		{
		}

		protected virtual void CallKeyEvent(InputHandlerInteractive inputhandler,
			System.Windows.Forms.KeyEventArgs e) { }
	}
}
