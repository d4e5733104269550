/*
 * Lets the user pick an element in an interactive view and turns it into a CommonDataNamedLine, a
 * list of vertices in which each vertex carries a radius, plus a flag saying whether the result
 * may be linked. TryExtractLine enables layer selection and asks the picker for an element. A
 * filter admits only sources whose flag is set, and holding Shift inverts the set. After the pick,
 * it dispatches on the element's type to one of the From* converters. Guiding-line sources that
 * offer several lines prompt a second pick among them. CAD hatches go through a converter shared
 * by all calls.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using GeometrieManager;
using solsaBex;
using solvino.zalroRia.BMMacros;
using lorlaZa;
using fennoNor.Extensions.Generic;

namespace zendaZa.Interactive
{
    public static class LineExtractor
    {
        /// <summary>
        /// Created once by the static constructor and used by both hatch converters.
        /// </summary>
        static readonly BralaVel.CAD_ConversionTool _cadConverter;

        static LineExtractor()
        {
            _cadConverter = new BralaVel.CAD_ConversionTool();
        }
        /// <summary>
        /// Every loop whose area is large enough is appended to the same result, so several loops
        /// become one continuous vertex list. For example, two kept loops of four curves each give
        /// 5 + 5 = 10 points.
        /// </summary>
        private static global::torvaRel.CommonDataNamedLine FromHatchSolid(BralaVel.CAD_HatchSolid hatchSolid)
        {
            var result = new global::torvaRel.CommonDataNamedLine();

            foreach (BralaVel.CAD_HatchLoop l in hatchSolid.LoopList)
            {
                var tl = _cadConverter.ConvertHatchLoop(l);

                var pl = tl.CreatePolylineWithArc();
                pl.ClearSegmentsByAngle();

                // The absolute value lets the area pass whichever sign CalculateArea gives. Loops
                // with an area of 0.1 or less contribute no points at all.
                if (Math.Abs(pl.CalculateArea()) > 0.1)
                {
                    // Converting in polyline and back destroys lots of informations
                    var pl_cc = new GeoConnectedCurve();
                    pl_cc.AddCurvesStart();
                    pl_cc.AddCurvesAddPolylinePoints(pl);

                    // Each curve contributes only its start point. An arc's radius is stored on
                    // that start vertex, and straight curves get 0.
                    foreach (var gC in pl_cc.CurveList)
                    {
                        var r = 0d;

                        if (gC is GeoArc)
                            r = (gC as GeoArc).RADIUS;

                        var p = gC.GetStartpoint();
                        result.AddPoint(p.X, p.Y, p.Z, r);
                    }

                    // The end point closes the list, because the loop above adds only start
                    // points. Three curves therefore give four points.
                    var p2 = pl_cc.GetEndpoint();
                    result.AddPoint(p2.X, p2.Y, p2.Z, 0);
                }
            }

            return result;
        }

        /// <summary>
        /// Same conversion as one loop of FromHatchSolid. A loop that is too small yields an empty
        /// line rather than null.
        /// </summary>
        private static global::torvaRel.CommonDataNamedLine FromHatchLoop(BralaVel.CAD_HatchLoop hatchLoop)
        {
            var result = new global::torvaRel.CommonDataNamedLine();

            var tl = _cadConverter.ConvertHatchLoop(hatchLoop);

            var pl = tl.CreatePolylineWithArc();
            pl.ClearSegmentsByAngle();

            if (Math.Abs(pl.CalculateArea()) > 0.1)
            {
                // Converting in polyline and back destroys lots of informations
                var pl_cc = new GeoConnectedCurve();
                pl_cc.AddCurvesStart();
                pl_cc.AddCurvesAddPolylinePoints(pl);
                foreach (var gC in pl_cc.CurveList)
                {
                    var r = 0d;

                    if (gC is GeoArc)
                        r = (gC as GeoArc).RADIUS;

                    var p = gC.GetStartpoint();
                    result.AddPoint(p.X, p.Y, p.Z, r);
                }

                var p2 = pl_cc.GetEndpoint();
                result.AddPoint(p2.X, p2.Y, p2.Z, 0);
            }

            return result;
        }
        /// <summary>
        /// Unlike the hatch paths, there is no area check. Arc radii are kept on each curve's start
        /// vertex, and the end vertex is appended with radius 0.
        /// </summary>
        private static global::torvaRel.CommonDataNamedLine FromConnectedCurve(BralaVel.CAD_ConnectedCurve connectedCurve)
        {
            var result = new global::torvaRel.CommonDataNamedLine();

            BralaVel.CAD_Vertex_3D p = null;
            foreach (BralaVel.CAD_Curve c in connectedCurve.CurveList)
            {
                var radius = 0d;

                if (c is BralaVel.CAD_Arc)
                    radius = (c as BralaVel.CAD_Arc).Radius;

                p = c.GetStartVertex();
                result.AddPoint(p.X, p.Y, p.Z, radius);
            }

            p = connectedCurve.GetEndVertex();
            result.AddPoint(p.X, p.Y, p.Z, 0);

            return result;
        }
        /// <summary>
        /// Vertices are copied with radius 0, so any arc information in the polyline is not carried
        /// over.
        /// </summary>
        private static global::torvaRel.CommonDataNamedLine FromPolyLine(BralaVel.CAD_Polyline polyLine)
        {
            var result = new global::torvaRel.CommonDataNamedLine();

            foreach (InterfacePointBase p in polyLine.Vertices)
                result.AddPoint(p.X, p.Y, p.Z, 0);

            return result;
        }
        private static global::torvaRel.CommonDataNamedLine FromLine(BralaVel.CAD_Line line)
        {
            var result = new global::torvaRel.CommonDataNamedLine();

            var p1 = result.AddPoint(line.StartVertex.X, line.StartVertex.Y, line.StartVertex.Z, 0);
            var p2 = result.AddPoint(line.EndVertex.X, line.EndVertex.Y, line.EndVertex.Z, 0);

            return result;
        }
        /// <summary>
        /// Handles the five CAD types that the pick filter in TryExtractLine admits. Any other CAD
        /// type throws.
        /// </summary>
        private static global::torvaRel.CommonDataNamedLine FromCAD(BralaVel.CAD_Data_Base cadElement)
        {
            switch (cadElement)
            {
                case BralaVel.CAD_HatchSolid h:
                    return FromHatchSolid(h);
                case BralaVel.CAD_HatchLoop h:
                    return FromHatchLoop(h);
                case BralaVel.CAD_ConnectedCurve h:
                    return FromConnectedCurve(h);
                case BralaVel.CAD_Polyline h:
                    return FromPolyLine(h);
                case BralaVel.CAD_Line h:
                    return FromLine(h);
                default: throw new ArgumentException();
            }
        }
        /// <summary>
        /// Returns null when the object's line is not a CommonDataNamedLine. TryExtractLine then
        /// reports failure.
        /// </summary>
        private static global::torvaRel.CommonDataNamedLine FromGM(garvotor_interface_gmObjectBase gmObject)
            => gmObject.IF_GetCommonDataNamedLine() as global::torvaRel.CommonDataNamedLine;
        /// <summary>
        /// Builds one named guiding line per macro point identity. Each takes the identity's name
        /// and the vertices of the guiding line mapped to its Guid. Identities with no guiding line
        /// are dropped by NotNull before the choice is made.
        /// </summary>
        private static global::torvaRel.CommonDataNamedLine FromBmMacroLine(BmMacroLine macroLine, IElementPicker args, out bool linkable)
        {
            var lDs=macroLine.Macro.PointIdentities
                .Values
                .Select(pI =>
                {
                    if (  !macroLine.PointToGuidingLines.TryGetValue(pI.Guid, out var line))
                        return null;
                    return new global::torvaRel.CommonDataNamedLine()
                    {
                        VertexList = line.PL
                            .Select(p => new global::torvaRel.CommonDataLineVertex((InterfacePointBase)p))
                            .ToList(),
                        Name = pI.Name
                    };
                })
                .NotNull()
                .Select(l => new GuidingLine(l, false));
            return FromGuidingLines(lDs.AsReadOnly(), args, out linkable);
        }
        private static global::torvaRel.CommonDataNamedLine FromGuided(IGuidingLines guidingLines,
            IElementPicker args, out bool linkable)
        {
            return FromGuidingLines(guidingLines.GetGuidingLines(), args, out linkable);
        }
        /// <summary>
        /// No lines gives null. Exactly one line is returned without prompting, together with its
        /// Linkable flag. With several lines the user chooses, and cancelling gives null with
        /// linkable left false.
        /// </summary>
        private static global::torvaRel.CommonDataNamedLine FromGuidingLines(IReadOnlyList<GuidingLine> guidingLines, IElementPicker picker, out bool linkable)
        {
            linkable = false;
            if (guidingLines.Count == 0)
                return null;
            if (guidingLines.Count == 1)
            {
                linkable = guidingLines[0].Linkable;
                return guidingLines[0].Line;
            }

            // The preview clears and un-highlights the temporary layer, draws every candidate and
            // redraws, so all options are visible while the user picks.
            var choice = picker.PickElement<GuidingLine>("Linie auswählen", d =>
            {
                var lDC = d.GC.TGL;
                lDC.Clear();
                lDC.StopHighlightMode();
                foreach (var guidingLine in guidingLines)
                    guidingLine.drawObject(lDC);
                d.GC.RedrawTemp();
            }, null, true);
            if (choice == null)
                return null;
            linkable = choice.Linkable;
            return choice.Line;
        }
        /// <summary>
        /// Returns true with a non-null line on success. It returns false when nothing is picked,
        /// when a guiding-line choice is cancelled or when conversion yields null. mouseMove and
        /// onKey are passed through to the picker.
        /// </summary>
        public static bool TryExtractLine(IElementPicker picker, GuidingLineSources sources,out global::torvaRel.CommonDataNamedLine line,out bool linkable, Action<graphicInteractiveContext.DraggingData> mouseMove=null, graphicInteractiveContext.CallOnKeyEventDelegate onKey = null)
        {
            var pickTypes = new[]
                {
                typeof(BralaVel.CAD_Data_Base), typeof(global::torvaRel.CommonDataNamedLine),
                typeof(garvotor_interface_gmObjectBase), typeof(BmMacroLine),
                typeof(IGuidingLines)
            };
            // Selection is enabled only for the duration of PickElement and disabled right after
            // it.
            caltaBex.projectCadLayerTool._Instance.PerformEnableSelection();
            var choice = picker.PickElement("Element auswählen",
                d =>
                {
                    d.InteractiveContext.LocalInputHandler.ClearLastSelectedObject();
                    mouseMove?.Invoke(d);
                }, o =>
                {
                    var actualSources = sources;
                    // Shift flips every bit of the flags. With sources set to CAD only, holding
                    // Shift admits every other source and rejects CAD.
                    if (((Keys)Control.ModifierKeys).HasFlag(Keys.Shift))
                        actualSources = (GuidingLineSources)~(uint)actualSources;
                    switch (o)
                    {
                        case IGuidingLines g:
                            // This case is tested first, so an object that implements
                            // IGuidingLines is filtered by its own Source, even if it also matches
                            // a later type. It is also rejected when it has no guiding lines.
                            return actualSources.HasFlag(g.Source) && g.HasGuidingLines;
                        case BralaVel.CAD_HatchSolid _:
                        case BralaVel.CAD_HatchLoop _:
                        case BralaVel.CAD_ConnectedCurve _:
                        case BralaVel.CAD_Polyline _:
                        case BralaVel.CAD_Line _:
                            return actualSources.HasFlag(GuidingLineSources.CAD);
                        case global::torvaRel.CommonDataNamedLine _:
                            return actualSources.HasFlag(GuidingLineSources.LineSource);
                        case BmMacroLine _:
                            return actualSources.HasFlag(GuidingLineSources.EasyBmMacro);
                        case garvotor_interface_gmObjectBase g:
                            // GM objects are offered only when they expose a CommonDataNamedLine,
                            // the same cast FromGM relies on.
                            return actualSources.HasFlag(GuidingLineSources.EasyGM) &&
                                   g.IF_GetCommonDataNamedLine() is global::torvaRel.CommonDataNamedLine;
                        default:
                            return false;
                    }
                }, pickTypes,onKey);
            caltaBex.projectCadLayerTool._Instance.PerformDisableSelection();
            // Case order mirrors the filter. linkable is false for CAD elements and true for named
            // lines and GM objects. Guided and macro sources take it from the chosen guiding line.
            switch (choice)
            {
                case IGuidingLines g:
                    line = FromGuided(g,picker, out linkable);
                    if (line == null)
                        return false;
                    break;
                case BralaVel.CAD_Data_Base cad:
                    line = FromCAD(cad);
                    linkable = false;
                    break;
                case global::torvaRel.CommonDataNamedLine namedLine:
                    line = namedLine;
                    linkable = true;
                    break;
                case garvotor_interface_gmObjectBase gm:
                    line = FromGM(gm);
                    linkable = true;
                    break;
                case BmMacroLine l:
                    line = FromBmMacroLine(l,picker, out linkable);
                    if (line == null)
                        return false;
                    break;
                // A null choice means the pick ended without an element.
                case null:
                    linkable = false;
                    line = null;
                    return false;
                default:
                    throw new InvalidOperationException();
            }

            // Catches a null from FromGM, and any other converter result that is null.
            if (line == null)
            {
                linkable = false;
                return false;
            }
            return true;
        }

    }
}
