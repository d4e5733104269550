/*
 * Lets the user cut an open complex curve back to where its end segment meets another object, then
 * resets the height of the moved end vertex. PerformTrimFunction binds the interactive tool to the
 * module's graphic and runs a CADModuleFunctionCurveTrim. Its PerformingFunction loops: pick an
 * open curve, pick the end to trim by dragging, optionally add a tangential vertex, then either
 * pick a two-point line or select a cutting object. CADCalculationCurveTrim holds the curve,
 * segment, cursor and offset. These must be set before CalculationOnDrawable intersects the
 * segment, moves its end vertex and applies the offset. The shared HeightInterpolationTool then
 * sets that vertex's Z, and each accepted trim updates the object and registers an undo point.
 */
using System;
using System.Drawing;
using ixderen.LineDataFunctions;
using torvaRel;
using solsaBex;
using galvoTo;
using lorlaZa;
using static lorlaZa.graphicInteractiveContext;
using zalroRia;
using GeometrieManager;

namespace lorlaVex
{
    public static class CadModuleFunctionTrimming
    {
        /// <summary>
        /// Parameterless entry point for the trim command; forwards to the two-flag overload.
        /// </summary>
        public static void PerformTrimFunction()
        {
            CadModuleFunctionTrimming.PerformTrimFunction(onlyLinedata: false, doCutWithOffset: false);
        }

        public static void PerformTrimFunction(bool onlyLinedata, bool doCutWithOffset)
        {
            onlyLinedata = true;
            doCutWithOffset = true;
            InteractiveFunctionTool._Instance.SetModuleGraphic(cadModuleInterface.GI);
            CADModuleFunctionCurveTrim cADModuleFunctionCurveTrim = new CADModuleFunctionCurveTrim();
            // The flags must be set before PerformSingleFunction, since the selection type and the
            // offset prompt read them during the run.
            cADModuleFunctionCurveTrim.SetSpecialCase(onlyLinedata, doCutWithOffset);
            cADModuleFunctionCurveTrim.PerformSingleFunction();
        }

        /// <summary>
        /// Base for interactive CAD functions; adds an end-segment picker driven by a dragging
        /// preview.
        /// </summary>
        public class CADModuleFunctionBase : InteractiveFunctionBase
		{
			public CADModuleFunctionBase()
            {
            }

			/// <summary>
			/// Lets the user choose which end of a curve to work on. While the mouse moves, the end
			/// whose vertex is nearer the cursor is highlighted, with a red rubber line to the
			/// segment's end vertex, and a coordinate input accepts it. Returns true and sets
			/// selseg only when a coordinate was entered and a segment had already been chosen; any
			/// other input returns false.
			/// </summary>
			public bool SelectEndSegment(IFToolClassComplexCurve curve, string message, out IFToolClassComplexCurve.CurveSegment selseg)
            {
				// Stays null until the first dragging callback, so entering a coordinate before
				// any mouse movement yields false.
				IFToolClassComplexCurve.CurveSegment SelectedSegment = null;
				selseg = null;
                base.IC.GIC.SetDraggingFunction(dragging =>
				{
					double distanceToFirst = GeoTool.Get().PointDistance(dragging.World, curve.GetFirstVertex());
					double distanceToLast = GeoTool.Get().PointDistance(dragging.World, curve.GetLastVertex());
					// Ties go to the last segment. At the first end the reversed first segment is
					// used, so that in both cases the later trim acts on the segment's end vertex,
					// the one the rubber line points to.
					if (distanceToFirst < distanceToLast)
					{
						SelectedSegment = curve.GetFirstSegmentReversed();
					}
					else
					{
						SelectedSegment = curve.GetLastSegment();
					}
					dragging.DGL.AddAdaptiveModesOn();
					dragging.DGL.AddLineWidth(3.0);
					dragging.DGL.AddBorderFillModes(border: true, fill: false);
					dragging.DGL.AddColorDef(Color.Red);
					dragging.DGL.AddLine2D(dragging.World, SelectedSegment.EndVertex);
					dragging.DGL.AddHighlightColor();
					SelectedSegment.drawObject(dragging.DGL);
				});
                base.IC.DisplayText(message);
                if (base.IC.GIC.InputCoord(false) == InputKind.InputCoord)
                {
					selseg = SelectedSegment;
                }
                // The dragging callback is removed whether or not input succeeded, so it does not
                // outlive this pick.
                base.IC.GIC.RemoveDraggingFunction();
				return selseg != null;
			}
        }

		/// <summary>
		/// Adds curve selection with an optional restriction to named line objects, plus the flags
		/// that the trim workflow reads.
		/// </summary>
		public class CADModuleFunctionCurveBase : CADModuleFunctionBase
		{
			/// <summary>
			/// When true, only CommonDataNamedLine objects can be picked, both for the curve and
			/// for the cutting object.
			/// </summary>
			protected bool OnlyLineObjects;

			/// <summary>
			/// When true, the user is asked for a cut offset after choosing the cutting object, and
			/// the trim is recomputed with it.
			/// </summary>
			protected bool DoCutWithOffset;

			/// <summary>
			/// Offset handed to the trim tool for each new trim, before any offset prompt replaces
			/// it.
			/// </summary>
			public double ExternCutOffset;

			public CADModuleFunctionCurveBase()
            {
            }

			public void SetSpecialCase(bool onlyLineObjects, bool doCutWithOffset)
			{
				OnlyLineObjects = onlyLineObjects;
				DoCutWithOffset = doCutWithOffset;
			}

			public bool SelectComplexCurve(string message, out IFGeometricCurveComplex selectedcurve)
			{
				// Selection filter: accepts only objects that expose complex curve data whose
				// curve is open, so closed curves cannot be picked for trimming.
				bool CheckObjectSelection(object conObj)
				{
					if (conObj is IFGeometricCurveComplexAccess curveAccess)
					{
						IFToolClassComplexCurve iFToolClassComplexCurve = new IFToolClassComplexCurve((IFGeometricCurveComplexAccess)curveAccess.IFGetComplexCurveData());
						return !iFToolClassComplexCurve.CheckIsClosed();
					}
					return false;
				}
				selectedcurve = null;
				Type type = typeof(IFGeometricCurveComplexAccess);
				// Narrows the allowed type; the filter above still applies.
				if (OnlyLineObjects)
				{
					type = typeof(CommonDataNamedLine);
				}
				base.IC.ClearTemp();
				base.IC.DisplayText(message);
				base.IC.InitSelection(new Type[1] { type });
				base.IC.SetSelectionEventFunction(CheckObjectSelection);
				if (base.IC.SelectObject())
				{
					// The picked object's curve data is fetched and then registered with the
					// interactive context together with that object.
					IFGeometricCurveComplexAccess iFGeometricCurveComplexAccess = (IFGeometricCurveComplexAccess)base.IC.LastSelectedObject;
					selectedcurve = iFGeometricCurveComplexAccess.IFGetComplexCurveData();
					base.IC.RegisterInteractiveObject(base.IC.LastSelectedObject, selectedcurve);
					return true;
				}
				return false;
			}
		}

		/// <summary>
		/// Interactive trim command. Holds the selected curve and its end segment, the first
		/// (curve) and second (cutting) objects, and a CADCalculationCurveTrim that does the
		/// geometry. SelectionFunction computes trims live while the user hovers over candidates.
		/// </summary>
		public class CADModuleFunctionCurveTrim : CADModuleFunctionCurveBase
        {
			public enum VertexTrimModes
			{
				ChangeVertex,
				AddVertex
			}

			public enum ArcTrimModes
			{
				TrimArc,
				AddLine
			}

			public enum FunctionModes
			{
				FreeSelection,
				OnlyLineObjects,
				Line2Points
			}

			/// <summary>
			/// Line2Points replaces object selection with a two-point line picked by the user; the
			/// other modes select a cutting object.
			/// </summary>
			public FunctionModes CurrentFunctionMode;

            /// <summary>
            /// AddVertex first extends the curve with a tangential end vertex and trims the segment
            /// ending there; the default, ChangeVertex, trims the chosen end segment directly.
            /// </summary>
            public VertexTrimModes CurrentVertexTrimMode;

            public ArcTrimModes CurrentArcTrimMode;

            private CADCalculationCurveTrim TrimTool = new CADCalculationCurveTrim();

            private IFGeometricCurveComplex CurveToTrim;

            private IFToolClassComplexCurve ToolCurveToTrim = new IFToolClassComplexCurve();

            private lorlaZa.garvotor_interface_drawable FirstSelectedObject;

            private lorlaZa.garvotor_interface_drawable SecondSelectedObject;

            /// <summary>
            /// The same instance is given to the trim tool on each loop pass, so its mode and
            /// interpolation points apply to both.
            /// </summary>
            public HeightInterpolationTool HeightInterpolation = new HeightInterpolationTool();

            public CADModuleFunctionCurveTrim()
            {
            }

            /// <summary>
            /// Choosing OnlyLineObjects also sets the selection restriction; switching to another
            /// mode later leaves it set.
            /// </summary>
            public void SetFunctionMode(FunctionModes mode)
            {
                CurrentFunctionMode = mode;
                if (CurrentFunctionMode == FunctionModes.OnlyLineObjects)
                {
                    OnlyLineObjects = true;
                }
            }

			public override string GetFunctionName()
            {
                return "Linienkörper abschneiden";
            }

            /// <summary>
            /// Runs trims until the user cancels curve selection, then returns true. Each pass
            /// trims one end of one curve against one cutting object or picked line.
            /// </summary>
            public override bool PerformingFunction()
            {
                // Type allowed for the cutting object; it is only used in the object-selection
                // branch.
                Type type = typeof(lorlaZa.garvotor_interface_drawable);
                if (OnlyLineObjects)
                {
                    type = typeof(CommonDataNamedLine);
                }

                while (SelectComplexCurve("Linienkörper auswählen", out CurveToTrim))
                {
                    TrimTool.HeightInterpolation = HeightInterpolation;
                    ToolCurveToTrim.SetCurve((IFGeometricCurveComplexAccess)CurveToTrim);
                    // Remembered so SelectionFunction can reject the curve itself as its own
                    // cutting object.
                    FirstSelectedObject = (lorlaZa.garvotor_interface_drawable)base.IC.LastSelectedObject;
                    // Clears the previous pass's segment before a new end is chosen.
                    TrimTool.SetTrimSegment(null);
                    if (SelectEndSegment(ToolCurveToTrim, "Segment zum Abschneiden wählen", out IFToolClassComplexCurve.CurveSegment curveSegment))
                    {
                        // The chosen segment's ends are captured now, before the vertex add or
                        // trim changes them, so the new Z follows that segment's slope.
                        HeightInterpolation?.SetInterpolationPoints(curveSegment.StartVertex, curveSegment.EndVertex);
                        if (CurrentVertexTrimMode == VertexTrimModes.AddVertex)
                        {
                            // 0.003 is passed to the tangential vertex add. The end segment is
                            // then looked up again on the altered curve instead of reusing the one
                            // chosen earlier.
                            ToolCurveToTrim.ControlledAddTangentialEndVertexBySegment(curveSegment, 0.003);
                            curveSegment = ToolCurveToTrim.GetEndSegmentBySegment(curveSegment);
                        }

                        // Curve, segment and offset must all be set before CalculationOnDrawable,
                        // which reads them.
                        TrimTool.SetTrimCurve(CurveToTrim);
                        TrimTool.SetTrimSegment(curveSegment);
                        TrimTool.SetCutOffset(ExternCutOffset);
                        if (CurrentFunctionMode == FunctionModes.Line2Points)
                        {
                            GeoPoint startPoint = new GeoPoint();
                            GeoPoint endPoint = new GeoPoint();
                            // The picked points fill startPoint and endPoint; the two-point named
                            // line is built from their X and Y only.
                            if (base.IC.GIC.PickLine2D("Geben Sie die erste Linienposition an", "Geben Sie die zweite Linienposition an", startPoint, endPoint))
                            {
                                CommonDataNamedLine commonDataNamedLine = new CommonDataNamedLine();
                                commonDataNamedLine.AddPoint(startPoint.X, startPoint.Y);
                                commonDataNamedLine.AddPoint(endPoint.X, endPoint.Y);
                                // The second picked point serves as the cursor, so it is the sort
                                // point used in choosing among intersections.
                                TrimTool.SetCursorPosition(endPoint);
                                SecondSelectedObject = commonDataNamedLine;
                                SecondSelectedObject.drawObject(base.IC.TGL);
                                base.IC.RedrawTemp();
                                // On success the end vertex has already been moved. It is redrawn
                                // and gets its new height, and the change is committed with an
                                // undo point.
                                if (TrimTool.CalculationOnDrawable(SecondSelectedObject))
                                {
                                    DrawCurrentData();
                                    IFGeometricCurveVertex vertex = TrimTool.LastTrimSegment.IFGeometricSegmentGetEndVertex();
                                    HeightInterpolation.ChangeHeightValue(vertex);
                                    CallUpdateChangedObject(CurveToTrim);
                                    RegisterUNDOPoint();
                                }
                            }
                        }
                        else
                        {
                            // Otherwise the cutting object is selected with SelectionFunction as
                            // the filter. That filter trims live while hovering, so a confirmed
                            // selection leaves the curve already trimmed at the hover position.
                            base.IC.InitSelection();
                            base.IC.SetSelectionEventFunction(SelectionFunction);
                            base.IC.DisplayText("Geben Sie das Abschneide-Element mit der Maus an");
                            if (base.IC.SelectObject(new Type[1] { type }))
                            {
                                // With offset cutting, the user enters an offset (default 0.001).
                                // It replaces ExternCutOffset, and the trim is recomputed against
                                // the same object.
                                if (DoCutWithOffset)
                                {
                                    double inputOffset = 0.001;
                                    if (baseModuleLineEdit._Instance.InputCutOffset(ref inputOffset, false))
                                    {
                                        TrimTool.SetCutOffset(inputOffset);
                                        if (TrimTool.CalculationOnDrawable(SecondSelectedObject))
                                        {
                                            DrawCurrentData();
                                        }
                                    }
                                }

                                // LastTrimSegment is set by any successful calculation, including
                                // those done while hovering.
                                if (TrimTool.LastTrimSegment != null)
                                {
                                    IFGeometricCurveVertex vertex2 = TrimTool.LastTrimSegment.IFGeometricSegmentGetEndVertex();
                                    HeightInterpolation.ChangeHeightValue(vertex2);
                                    CallUpdateChangedObject(CurveToTrim);
                                    RegisterUNDOPoint();
                                }
                            }
                            else
                            {
                                RegisterUNDOPoint();
                            }

                            // The filter is detached after each selection so it does not act on
                            // later picks.
                            base.IC.RemoveSelectionEventFunction();
                        }
                    }

                    // Full redraw after each pass, whether or not a trim happened.
                    base.IC.RedrawComplete();
                }

                return true;
            }

            /// <summary>
            /// Redraws the temporary layer with the curve and the cutting object highlighted at
            /// line width 3; SecondSelectedObject must be set before calling.
            /// </summary>
            public void DrawCurrentData()
            {
                base.IC.TGL.Clear();
                base.IC.TGL.AddAdaptiveModesOn();
                base.IC.TGL.AddLineWidth(3.0);
                base.IC.TGL.StartHighlightMode(false);
                ((lorlaZa.garvotor_interface_drawable)CurveToTrim).drawObject(base.IC.TGL);
                SecondSelectedObject.drawObject(base.IC.TGL);
                base.IC.TGL.StopHighlightMode();
                base.IC.RedrawTemp();
            }

            /// <summary>
            /// Selection filter for the cutting object. The object must match the current type
            /// restriction, differ from the curve being trimmed and give an intersection at the
            /// current cursor position; only then is it accepted and the preview drawn. A failed
            /// check still leaves SecondSelectedObject set to the candidate.
            /// </summary>
            private bool SelectionFunction(object conObj)
            {
                if ((!OnlyLineObjects && conObj is lorlaZa.garvotor_interface_drawable) || (OnlyLineObjects && conObj is CommonDataNamedLine))
                {
                    SecondSelectedObject = (lorlaZa.garvotor_interface_drawable)conObj;
                    if (FirstSelectedObject == SecondSelectedObject)
                    {
						return false;
                    }

                    // The cursor is refreshed on each call, so intersections are sorted from the
                    // current mouse position.
                    TrimTool.SetCursorPosition(base.IC.GetCurrentCursorPosition());
                    if (TrimTool.CalculationOnDrawable((lorlaZa.garvotor_interface_drawable)conObj))
                    {
                        DrawCurrentData();
                        return true;
                    }
                }

                return false;
            }

            /// <summary>
            /// Computes a trim. It intersects an end segment of ToolTrimCurve with a second object,
            /// moves the segment's end vertex to the first intersection, and changes the curve
            /// length by CutOffset. Results are kept in LastTrimSegment, NEWVertexCoord and
            /// CurveLengthNew.
            /// </summary>
            public class CADCalculationCurveTrim
            {
                public IFToolClassComplexCurve.CurveSegment LastTrimSegment;

                public IFToolClassComplexCurve ToolTrimCurve = new IFToolClassComplexCurve();

                private IFToolClassComplexCurve.CurveSegment ToolTrimSegment;

                private lorlaZa.garvotor_interface_drawable ToolSecondObject;

                private double CutOffset;

                /// <summary>
                /// Length of the trimmed segment after the last successful calculation.
                /// </summary>
                public double CurveLengthNew = 0.0;

                private GeoPoint CursorPosition = new GeoPoint();

                public GeoPoint3D NEWVertexCoord = new GeoPoint3D();

                private IFGeometryIntersectionTool GraphicIntersectionTool = new IFGeometryIntersectionTool();

                public HeightInterpolationTool HeightInterpolation;

                public CADCalculationCurveTrim()
                {
                }

                public void SetTrimCurve(IFGeometricCurveComplex curve)
                {
                    ToolTrimCurve.SetCurve((IFGeometricCurveComplexAccess)curve);
                }

                public void SetTrimSegment(IFToolClassComplexCurve.CurveSegment segment)
                {
                    ToolTrimSegment = segment;
                }

                public void SetCursorPosition(double xc, double yc)
                {
                    CursorPosition.setCoord(xc, yc);
                }

                public void SetCursorPosition(InterfacePointBase cursor)
                {
                    CursorPosition.setCoord(cursor.X, cursor.Y);
                }

                public void SetCutOffset(double offset)
                {
                    CutOffset = offset;
                }

                /// <summary>
                /// With a preset segment, the calculation runs on that segment directly. Without
                /// one, both end segments are measured against the cursor with a search limit of
                /// 5000 and the nearer end is used. If neither end lies within the limit, nothing
                /// changes and false is returned. Example: a cursor 12 from the first end and 40
                /// from the last selects the reversed first segment.
                /// </summary>
                public bool CalculationOnDrawable(lorlaZa.garvotor_interface_drawable drawobj)
                {
                    double firstEndDistance = 0.0;
                    double lastEndDistance = 0.0;
                    double maxDistance = 5000.0;
                    ToolSecondObject = drawobj;
                    if (ToolTrimSegment == null)
                    {
                        IFToolClassComplexCurve.CurveSegment firstSegmentReversed = ToolTrimCurve.GetFirstSegmentReversed();
                        IFToolClassComplexCurve.CurveSegment lastSegment = ToolTrimCurve.GetLastSegment();
                        bool firstEndInRange = firstSegmentReversed.GetDistanceAbsolut(CursorPosition, 0.0, maxDistance, out firstEndDistance);
                        bool lastEndInRange = lastSegment.GetDistanceAbsolut(CursorPosition, 0.0, maxDistance, out lastEndDistance);
                        // Non-short-circuit OR, so both distances are computed before they are
                        // compared.
                        if (firstEndInRange | lastEndInRange)
                        {
                            if (firstEndDistance < lastEndDistance)
                            {
                                return CalculationWithSegment(firstSegmentReversed);
                            }
                            return CalculationWithSegment(lastSegment);
                        }
                    }
                    else
                    {
                        return CalculationWithSegment(ToolTrimSegment);
                    }

                    return false;
                }

                /// <summary>
                /// Uses the cursor as the sort point and takes the first intersection returned. The
                /// end vertex is moved there only when that point is more than 0.01 from the
                /// segment's start vertex; the offset and the recorded results are applied either
                /// way. Returns false if the segment does not meet the object.
                /// </summary>
                public bool CalculationWithSegment(IFToolClassComplexCurve.CurveSegment segment)
                {
                    GraphicIntersectionTool.SetSortPoint(CursorPosition);
                    if (GraphicIntersectionTool.PerformCutOnGraphic(segment, ToolSecondObject, CursorPosition))
                    {
                        IFGeometryIntersectionTool.IntersectionPoint firstPoint = GraphicIntersectionTool.GetFirstPoint();
                        // Example: a cut point 0.005 from the start vertex leaves the end vertex
                        // where it is, since moving it would shrink the segment to near zero
                        // length.
                        if (GeoTool.Get().PointDistance(segment.IFGeometricSegmentGetStartVertex(), firstPoint) > 0.01)
                        {
                            ToolTrimCurve.ControlledVertexChangeWithoutKey(segment.IFGeometricSegmentGetEndVertex(), firstPoint.X, firstPoint.Y, true);
                        }

                        ChangeLengthAtCutpoint(firstPoint);
                        NEWVertexCoord.set(segment.IFGeometricSegmentGetEndVertex());
                        CurveLengthNew = segment.GetSegmentLength();
                        LastTrimSegment = segment;
                        return true;
                    }

                    return false;
                }

                /// <summary>
                /// Applies CutOffset at the curve end nearer the cut point; zero means no length
                /// change. Example: a cut point 2 from the first vertex and 30 from the last puts
                /// the offset in the first length argument, so the curve's start end changes.
                /// </summary>
                private void ChangeLengthAtCutpoint(IFGeometryIntersectionTool.IntersectionPoint cp)
                {
                    if (CutOffset != 0.0)
                    {
                        double distanceToFirst = GeoTool.Get().PointDistance(ToolTrimCurve.GetFirstVertex(), cp);
                        double distanceToLast = GeoTool.Get().PointDistance(ToolTrimCurve.GetLastVertex(), cp);
                        if (distanceToFirst < distanceToLast)
                        {
                            ToolTrimCurve.ControlledChangeLength3D(CutOffset, 0.0, false);
                        }
                        else
                        {
                            ToolTrimCurve.ControlledChangeLength3D(0.0, CutOffset, false);
                        }
                    }
                }
            }
        }
	}
}
