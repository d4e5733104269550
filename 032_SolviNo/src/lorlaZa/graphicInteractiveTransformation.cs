/*
 * Moves a set of transformable drawing objects with the mouse, as a translation in the XY plane,
 * and records the move as one undoable step. SetData fills the object list and the linked-object
 * helper. One of the Perform methods then runs the input loop and installs CallDraggingMouseMove
 * as the dragging callback, which shifts every object by the mouse delta on each move. The base
 * point, last world position, first-call flag and undo step are instance state reset at the start
 * of each Perform call, so calls must not overlap. The nested undo step keeps the base and target
 * points and, on undo, moves the objects back by their difference.
 */
#region Using directives

using DevExpress.Utils.Menu;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using solvino.drareTra;
using static galnono.CoordinateSystemTool;
using fennoNor;
using jaldavex;
using static jaldavex.UndoBaseSolution;
using solsaBex;
using GeometrieManager;

#endregion

namespace lorlaZa
{
	public class graphicInteractiveTransformation
	{
		#region Singleton
		/// <summary>
		/// Shared instance: the object list and undo step set by SetData live here until a Perform
		/// call uses them.
		/// </summary>
		private static graphicInteractiveTransformation _instance = new graphicInteractiveTransformation();
		public static graphicInteractiveTransformation Instance
		{
			get { return _instance; }
		}
		#endregion

		#region Private members
		/// <summary>
		/// OnlyCoord reads a plain coordinate. CoordAndSelect also accepts picking an object, which
		/// the basepoint variant accepts only when the object is a point.
		/// </summary>
		public enum PerformModeDef
		{
			OnlyCoord,
			CoordAndSelect
		}
		private graphicInteractiveContext _gc;
		private List<galnono.garvotor_interface_transformable> _objectList = new List<galnono.garvotor_interface_transformable>();
		private bool _useBasePoint = false;
		/// <summary>
		/// True until the first drag event of a Perform call. That event sets the starting offset,
		/// and later events move by the delta from _lastWorld.
		/// </summary>
		private bool _isFirstCall = true;
		private GeoPoint _lastWorld = new GeoPoint();
		private GeoPoint _basePoint = new GeoPoint();
		private graphicInteractiveLinkedObjects _linkedObjects = new graphicInteractiveLinkedObjects();

		/// <summary>
		/// Undo record of the current operation. The Perform methods set it to null so that the
		/// next SaveStateStart creates a fresh one.
		/// </summary>
		private OneStepDataBase _undoStep;
		private galnono.CoordinateSystemTool.CoordinateSystem3D _transform = new galnono.CoordinateSystemTool.CoordinateSystem3D();

		private bool _isCreationMode = false;

		#endregion

		public graphicInteractiveTransformation()
		{
		}

		#region Public properties
		public PerformModeDef PerformMode { get; set; }
		public bool IsCancelled { get; private set; }
		#endregion

		public void SaveStateStart(GeoPoint basepoint)
		{
			// Guarded so that only one undo step is pushed per operation. The step takes the
			// current object list, so SetData must come first.
			if (this._undoStep == null)
			{
				this._undoStep = new OneStepDataBase(this, basepoint);
				// The comment is set only when the push yields an action; with three objects it
				// reads "Transformation of 3 objects".
				ActionBase action = UndoBaseSolution._Instance.PushActionStep(this._undoStep);
				if(action != null)
				{
					if (this._objectList.Count==1)
					{
						action.Comment = "Transformation";
					}
					else
					{
						action.Comment = "Transformation of " + this._objectList.Count.ToString() + " objects";
					}
					UndoBaseSolution._Instance.PerformUpdateUI();
				}
			}
		}

		public void SaveStateStart()
		{
			if (this._undoStep == null)
			{
				this._undoStep = new OneStepDataBase(this);
				ActionBase action = UndoBaseSolution._Instance.PushActionStep(this._undoStep);
				if (action != null)
				{
					if (this._objectList.Count == 1)
					{
						action.Comment = "Transformation";
					}
					else
					{
						action.Comment = "Transformation of " + this._objectList.Count.ToString() + " objects";
					}
					UndoBaseSolution._Instance.PerformUpdateUI();
				}
			}
		}

		public void SaveStateSource(GeoPoint basepoint)
		{
			// The null-conditional makes this a no-op when no undo step exists.
			this._undoStep?.BasePoint.set(basepoint);
		}

		public void SaveStateTarget(GeoPoint targetpoint)
		{
			this._undoStep?.TargetPoint.set(targetpoint);
		}

		public void SetData(graphicInteractiveContext gc, galnono.garvotor_interface_transformable obj)
		{
			SetData(gc, obj, PerformModeDef.OnlyCoord);
		}

		public void SetData(graphicInteractiveContext gc, galnono.garvotor_interface_transformable obj, PerformModeDef mode)
		{
			// Resets creation mode, so SetCreationMode has to be called after SetData, not before.
			this.SetStandardMode();
			_objectList.Clear();
			_objectList.Add(obj);
			// Collects the linked parents and drawing-control objects of the new list, so they can
			// be redrawn during the move and rebuilt after it.
			this._linkedObjects.AddLinkedParentObjects(this._objectList);
			this._linkedObjects.AddDrawingControlObjects(this._objectList);
			gc.RedrawAll();
			PerformMode = mode;
			_gc = gc;
		}

		public void SetData(graphicInteractiveContext gc, List<object> objlist, PerformModeDef mode)
		{
			this.SetStandardMode();
			_objectList.Clear();
			// Entries that are not transformable are dropped without error; an empty result means
			// dragging moves nothing.
			_objectList.AddRange(objlist.OfType<galnono.garvotor_interface_transformable>());
			this._linkedObjects.AddLinkedParentObjects(this._objectList);
			this._linkedObjects.AddDrawingControlObjects(this._objectList);
			gc.RedrawAll();
			PerformMode = mode;
			_gc = gc;
		}

		public void CallDraggingMouseMove(graphicInteractiveContext.DraggingData dragging)
		{
			// Example with base point (10,5): a first event at (12,8) moves the objects by (2,3),
			// and a next event at (15,8) moves them by (3,0). The total shift is (5,3), which is
			// the pointer minus the base point.
			dragging.DGL.AddAdaptiveModes(false, false);
			{
				if (_isFirstCall)
				{
					if (_isCreationMode)
					{
						// In creation mode the first event moves the objects by the pointer's full
						// world coordinates rather than by an offset.
						_transform.Define2D(dragging.World.X, dragging.World.Y, 0);
					}
					else
					{
						if (_useBasePoint)
						{
							SaveStateTarget(dragging.World);
							_transform.Define2D(dragging.World.X - _basePoint.X, dragging.World.Y - _basePoint.Y, 0);
						}
						else
						{
							// Without a base point the first event only records the start
							// position; movement begins with the second event.
							_transform.Define2D(0, 0, 0);
						}
					}
					_isFirstCall = false;
				}
				else
				{
					SaveStateTarget(dragging.World);
					_transform.Define2D(dragging.World.X - _lastWorld.X, dragging.World.Y - _lastWorld.Y, 0);
				}
				_lastWorld.SetCoord3D(dragging.World);
				dragging.DGL.AddAdaptiveModes(true, false);
				dragging.DGL.AddHighlightColor();
				dragging.DGL.StartHighlightMode(false);
				_transform.GetTransformDefinitionOUT().ClearIdentityCheck();
				InterfaceCommonData.PointLinkUsageDisabled();

				// Each object's graphic buffer is deactivated before it is transformed. The
				// Perform methods call ReactivateBufferedGraphics once input ends.
				_objectList.ForEach(p => dragging.GC.DeactiveGraphicBuffer(p));
				_objectList.ForEach(p => p.Transform(_transform.GetTransformDefinitionOUT()));

				InterfaceCommonData.PointLinkUsageEnabled();
				dragging.DGL.StopHighlightMode();
				dragging.DGL.AddAdaptiveModesOff();
				// After the move, linked objects get their interactive state applied and are
				// drawn, together with the controlled objects, on the same dragging layer.
				_linkedObjects.ApplyObjectStates(ApplyInteractiveObjectStateType.Apply);
				_linkedObjects.DrawAllLinkedObjects(dragging.DGL);
				_linkedObjects.DrawAllControlledObjects(dragging.DGL, true);

			}
		}

		public void SetCreationMode()
		{
			this._isCreationMode = true;
		}

		public void SetStandardMode()
		{
			this._isCreationMode = false;
		}

		public bool Perform()
		{
			// Returns true whatever the input, so callers tell a cancel apart through IsCancelled.
			this.IsCancelled = false;
			this._isFirstCall = true;
			this._useBasePoint = false;
			this._undoStep = null;
			if (this._useBasePoint)
			{
				this.SaveStateStart(_basePoint);
			}
			bool repeat = true;

            while (repeat)
            {
				repeat = false;
				_gc.SetDraggingFunction(CallDraggingMouseMove);
				InputKind ik;

                if (PerformMode == PerformModeDef.OnlyCoord)
                {
					ik = _gc.InputCoord(false);
				}
                else
                {
					ik = _gc.InputCoordAndSelect();
				}
				// A special event re-arms the dragging callback and asks for the coordinate again.
				if(ik == InputKind.InputSpecialEvent)
				{
					this.SaveStateTarget(_basePoint);
					repeat = true;
				}
                else if (ik == InputKind.InputCanceled || ik == InputKind.InputNothing)
                {
					IsCancelled = true;
				}

				_gc.RemoveDraggingFunction();
				_gc.ReactivateBufferedGraphics();
			}
            // Runs whether or not input was cancelled: it rebuilds linked objects, restores
            // visibility and leaves creation mode.
            _linkedObjects.RebuildLinkedObjects();
            _linkedObjects.ObjectVisibilityOn();
            _isCreationMode = false;
			return true;
		}


        private bool selectBasepoint(GeoPoint basepoint = null)
        {
			// With a given point only X and Y are copied. Otherwise the user picks a point, and a
			// failed pick returns false and leaves _basePoint unchanged.
			if(basepoint==null)
            { 
				_gc.DisplayText("Select basepoint");
				if (this._gc.PickOrSelectPoint())
				{
					_basePoint.setCoord(_gc.SelectedCoordX, _gc.SelectedCoordY);
					return true;
				}
            }
            else
            {
				_basePoint.setCoord(basepoint.X, basepoint.Y);
				return true;
			}
			return false;
		}

		private bool selectBasepoint(Type selectiontype, GeoPoint basepoint = null)
		{
			if (basepoint == null)
			{
				_gc.DisplayText("Select basepoint");
				if (this._gc.PickOrSelectPoint(selectiontype))
				{
					_basePoint.setCoord(_gc.SelectedCoordX, _gc.SelectedCoordY);
					return true;
				}
			}
			else
			{
				_basePoint.setCoord(basepoint.X, basepoint.Y);
				return true;
			}
			return false;
		}

		public bool PerformWithBasepointSelection(bool useLinkEditor = false)
		{
			return this.PerformWithKnownBasepointSelection(null, useLinkEditor);
		}
		public bool PerformWithKnownBasepointSelection(GeoPoint basepoint, bool useLinkEditor = false)
		{
			GeoPoint res = new GeoPoint();
			return this.PerformWithKnownBasepointSelection(basepoint, out res, useLinkEditor);
		}
		public bool PerformWithKnownBasepointSelection(GeoPoint basepoint, out GeoPoint resultPoint, bool useLinkEditor = false)
		{
			bool ok = false;
			resultPoint = null;
			this.IsCancelled = false;
			this._isFirstCall = true;
			this._useBasePoint = true;
			this._undoStep = null;
			// The undo step is created here with the previous _basePoint. SaveStateSource below
			// replaces it with the selected point and sets the target equal to it, so an undo
			// before any drag moves nothing.
			this.SaveStateStart(_basePoint);

			if (useLinkEditor)
			{
                InterfaceProjectManagement.Instance.ShowLinkEditor(_linkedObjects, _gc);
			}
			
			// If no base point is obtained, the input loop is skipped, resultPoint stays null and
			// false is returned.
			if(selectBasepoint(basepoint))
			{
				resultPoint = new GeoPoint(_basePoint);
				this.SaveStateSource(_basePoint);
				this.SaveStateTarget(_basePoint);
				bool repeat = true;
				while (repeat)
				{
					repeat = false;
					this._gc.DisplayText("Select point for offset");
					this._gc.SetDraggingFunction(CallDraggingMouseMove);
					switch (PerformMode == PerformModeDef.OnlyCoord ? _gc.InputCoord(false) : _gc.InputCoordAndSelect())
					{
						case InputKind.InputSpecialEvent:
							this.SaveStateTarget(_basePoint);
							repeat = true;
							break;
						case InputKind.InputCoord:
							// resultPoint receives the final pointer position; ok is set only on a
							// coordinate or on a selected point object.
							resultPoint.setCoord(this._gc.selectedCoordX, this._gc.selectedCoordY);
							ok = true;
							break;
						case InputKind.InputSelect:
							// Selecting anything other than a point object ends the loop as
							// cancelled.
							if (this._gc.SelectedObject is InterfacePointBase)
							{
								resultPoint.setCoord(this._gc.selectedCoordX, this._gc.selectedCoordY);
								ok = true;
							}
							else
								IsCancelled = true;
							break;
						case InputKind.InputNothing:
						case InputKind.InputCanceled:
							IsCancelled = true;
							break;
					}
				}
			}
			if (useLinkEditor)
			{
				InterfaceProjectManagement.Instance.CloseLinkEditor();
			}
			_gc.RemoveDraggingFunction();
			_gc.ReactivateBufferedGraphics();
			_linkedObjects.RebuildLinkedObjects();
			_linkedObjects.ObjectVisibilityOn();
			_isCreationMode = false;
			return (ok);
		}
		public bool PerformWithBasepointSelection(System.Type selectiontype)
		{
			return this.PerformWithKnownBasepointSelection(selectiontype, null);
		}

		/// <summary>
		/// Picks both points with the type filter and creates the undo step only once the base
		/// point is known. The target is then updated only by dragging events.
		/// </summary>
		public bool PerformWithKnownBasepointSelection(System.Type selectiontype, GeoPoint basepoint)
		{
			bool ok = false;
			this._isFirstCall = true;
			this.IsCancelled = false;
			this._useBasePoint = true;
			this._undoStep = null;
			if (selectBasepoint(selectiontype, basepoint))
			{
				this.SaveStateStart(_basePoint);
				this._gc.DisplayText("Select point for offset");
				this._gc.SetDraggingFunction(CallDraggingMouseMove);
				if (this._gc.PickOrSelectPoint(selectiontype))
				{
					ok = true;
				}
			}
			_gc.RemoveDraggingFunction();
			_gc.ReactivateBufferedGraphics();
			_linkedObjects.RebuildLinkedObjects();
			_linkedObjects.ObjectVisibilityOn();
			_isCreationMode = false;
			return (ok);
		}



		#region private types
		/// <summary>
		/// Undo step for one interactive move: the wrapped objects plus the start and end points of
		/// the drag.
		/// </summary>
		private class OneStepDataBase : ActionStepBase
		{
			private graphicInteractiveTransformation _transformDefinition;

			public GeoPoint BasePoint { get; set; } = new GeoPoint();
			public GeoPoint TargetPoint { get; set; } = new GeoPoint();

			public OneStepDataBase(graphicInteractiveTransformation transform )
				: base()
			{
				this._transformDefinition = transform;
				AddUndoObjects(transform._objectList);
			}

			public OneStepDataBase(graphicInteractiveTransformation transform, GeoPoint basepoint)
				: base()
			{
				this._transformDefinition = transform;
				AddUndoObjects(transform._objectList);

				this.BasePoint.set(basepoint);
				this.TargetPoint.set(basepoint);
			}

			public override bool Undo(bool undoLinks = true)
			{
				CoordinateSystem3D dt = new CoordinateSystem3D();
				// A base of (10,5) and a target of (15,8) give a translation of (-5,-3), which
				// reverses the whole drag in one step.
				dt.Define2D(BasePoint.X - TargetPoint.X, BasePoint.Y - TargetPoint.Y, 0);
				foreach (UndoObjectWrapper rw in UndoObjects.Values)
				{
					galnono.garvotor_interface_transformable obj = rw.UndoObject as galnono.garvotor_interface_transformable;
					if (obj != null)
						obj.Transform(dt.GetTransformDefinitionOUT());
				}

				// hier Links anpassen
				bool ret = base.Undo(undoLinks);

				// Linked objects are reset through the owning transformation's shared helper, and
				// then the display is refreshed.
				this._transformDefinition._linkedObjects.ApplyObjectStates(ApplyInteractiveObjectStateType.Reset);

				InterfaceProjectManagement.Instance.IF_PerformGraphicRefresh();

				return true;
			}
		}
		#endregion
	}
}
