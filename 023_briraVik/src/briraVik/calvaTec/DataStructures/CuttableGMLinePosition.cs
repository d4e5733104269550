/*
 * Turns a line's position nodes into a profile macro, with one part per visible layer stacked
 * along Z from a shared insertion point. It then puts that macro on a deep clone of the line and
 * splits the clone into construction groups. FromLine builds the macro from the original line
 * first, and MacroFromPositions rejects lines that already have a volume construction. Next,
 * FromLine swaps the clone's volume construction for a simple station built from the original line
 * object and the macro. It then registers the clone as temporary work, builds its object data and
 * only after that hands it to SplitMacro.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ixderen.Koerper3DFunctions;
using torvaRel;
using solvino;
using calvaTec;
using calvaTec.DataStructures;
using caldero;

namespace briraVik.calvaTec.DataStructures
{
 public static class CuttableGMLinePosition
    {
        /// <summary>
        /// Throws ArgumentNullException for a null line, and ArgumentException through
        /// MacroFromPositions when the line already is a volume construction; the groups come back
        /// as a read-only list.
        /// </summary>
        public static IReadOnlyList<CuttableGMLineConstructionGroup> FromLine(gmObjectLine line)
        {
            if (line == null)
            {
                throw new ArgumentNullException(nameof(line));
            }
zendeRa.garvotorProfileMacro macroMain = MacroFromPositions(line);

            // The clone gets a fresh GUID, so the temporary work added below does not carry the
            // source line's identity.
            var lineInternal = SerializationTool.DeepClone(line);
            lineInternal.GetID().SetGUID(Guid.NewGuid());
            // The station takes its line object from the original line and its profile from the
            // macro built above.
            lineInternal.InternalVolumeConstruction =
                new gmObjectLine.gmInternalVolumeConstruction(ToolClassVolumeObjectStation.CreateSimple(
                    line.InternalLine.CommonLineObject,
                    macroMain));

            bool created = gmModuleInterface._Instance.AddTemporaryGmWork(lineInternal);

            lineInternal.BuildObjectData();

           return
                CuttableGMLineConstructionGroup.SplitMacro(lineInternal).ToList().AsReadOnly()
                ;
        }

        /// <summary>
        /// Each visible position node adds one part and its points to a new macro; zAccumulate
        /// carries the base Z from layer to layer. Example: upward thicknesses 0.2 and 0.3 put the
        /// layers at Z 0 and 0.2, and zAccumulate ends at 0.5.
        /// </summary>
        private static zendeRa.garvotorProfileMacro MacroFromPositions(gmObjectLine line)
        {
            var macroMain = new zendeRa.garvotorProfileMacro
            {
                einfuegePunkt = new zendeRa.macroPoint { _Y = 0.0, _Z = 0.0 }
            };

            if (line.IsVolumeConstruction())
            {
                throw new ArgumentException();
            }
            var thicknessNodes = GmPosHelper.GetPositonNodes(line)
                .Select(n => 
            (Node: n, Data: (CommonDataPosition)n.InternalObject)
                ).ToList();

            // Single() throws unless the fresh macro holds exactly one point; each layer's base
            // points are placed relative to it.
            var refPoint = macroMain._MacroPoints.Single().Value;

            double zAccumulate = 0;
            int pId = 0;
            int sId = 0;
            int layer = 0;
            // pId and sId rise across all layers, so point and segment names stay unique within
            // the macro.
            foreach (var (objectNode, posData) in thicknessNodes)
            {
                // Any direction other than Updward stacks the layers toward negative Z.
                double thickness = (
                    line.VolumeStackDirection == gmObjectLine.VolumeStackDirectionDef.Updward)
                    ? posData.Thickness
                    : -posData.Thickness;

                // A hidden node gets no part but still advances Z, so the visible layers after it
                // keep their heights.
                if(!objectNode.IsVisible)
                {
                    zAccumulate += thickness;
                    continue;
                }

                zendeRa.macroPoint pBegin;
                zendeRa.macroPoint pEnd;

                // AreaSide sets the Y span of the layer base. With width 2: Mittig spans -1 to 1,
                // Links spans -2 to 0 and Rechts spans 0 to 2. Any other value throws
                // InvalidOperationException.
                switch (line.AreaSide)
                {
                    case gmObjectLine.AreaSideDef.Mittig:
                        pBegin = new zendeRa.macroPoint()
                        {
                            _FormulaY = (-posData.Width / 2).ToString(),
                            _FormulaZ = zAccumulate.ToString(),
                            _RefPoint = refPoint,
                            _PointName = (pId++).ToString()
                        };
                        pEnd = new zendeRa.macroPoint()
                        {

                            _FormulaY = (posData.Width / 2).ToString(),
                            _FormulaZ = zAccumulate.ToString(),
                            _RefPoint = refPoint,
                            _PointName = (pId++).ToString()
                        };
                        break;
                    case gmObjectLine.AreaSideDef.Links:
                        pBegin = new zendeRa.macroPoint()
                        {
                            _FormulaY = (-posData.Width).ToString(),
                            _FormulaZ = zAccumulate.ToString(),
                            _RefPoint = refPoint,
                            _PointName = (pId++).ToString()
                        };
                        pEnd = new zendeRa.macroPoint()
                        {
                            _FormulaY = (0).ToString(),
                            _FormulaZ = zAccumulate.ToString(),
                            _RefPoint = refPoint,
                            _PointName = (pId++).ToString()
                        };
                        break;
                    case gmObjectLine.AreaSideDef.Rechts:
                        pBegin = new zendeRa.macroPoint()
                        {
                            _FormulaY = (0).ToString(),
                            _FormulaZ = zAccumulate.ToString(),
                            _RefPoint = refPoint,
                            _PointName = (pId++).ToString(),
                        };
                        pEnd = new zendeRa.macroPoint()
                        {
                            _FormulaY = posData.Width.ToString(),
                            _FormulaZ = zAccumulate.ToString(),
                            _RefPoint = refPoint,
                            _PointName = (pId++).ToString()
                        };
                        break;
                    default:
                        throw new InvalidOperationException();
                }
                var mainPart = new zendeRa.partOfMacro
                {
                    _Name = $"regular_line_{layer}_{posData.ReconstructionOZ}",
                    _AreaColor = System.Drawing.Color.Blue
                };

                var mainDimLine = new zendeRa.lineSegment { _Name = (sId++).ToString() };
                mainDimLine._FlaechenList.Add(mainPart);

                // pBegin is linked to the part in every branch below, including the branches where
                // only pBegin is used.
                pBegin.FlaechenList.Add(mainPart);

                // The four points run pBegin, pEnd, pEnd raised by thickness, pBegin raised by
                // thickness, which gives a closed rectangle; the raised points sit relative to
                // their base points with Y offset 0.
                if (posData.Thickness > 0 && posData.Width > 0)
                {
                    mainPart._PointList.Add(pBegin);
                    mainPart._PointList.Add(pEnd);

                    mainPart._PointList.Add(new zendeRa.macroPoint
                    {
                        _FormulaY = "0.0",
                        _FormulaZ = thickness.ToString(),
                        _RefPoint = pEnd,
                        _PointName = (pId++).ToString()
                    });
                    mainPart._PointList.Add(new zendeRa.macroPoint
                    {
                        _FormulaY = "0.0",
                        _FormulaZ = thickness.ToString(),
                        _RefPoint = pBegin,
                        _PointName = (pId++).ToString()
                    });

                    mainDimLine._PointList.Add(pBegin);
                    mainDimLine._PointList.Add(pEnd);
                }
                else
                {
                    // Zero thickness leaves a flat two-point part along Y, and the dimension line
                    // spans the same two points.
                    if (posData.Width > 0)
                    {
                        mainPart._PointList.Add(pBegin);
                        mainPart._PointList.Add(pEnd);

                        mainDimLine._PointList.Add(pBegin);
                        mainDimLine._PointList.Add(pEnd);
                    }
                    else if (posData.Thickness > 0)
                    {
                        mainPart._PointList.Add(pBegin);
                        var pD = new zendeRa.macroPoint()
                        {
                            _FormulaY = "0.0",
                            _FormulaZ = thickness.ToString(),
                            _RefPoint = pBegin,
                            _PointName = (pId++).ToString()
                        };
                        mainPart._PointList.Add(pD);

                        mainDimLine._PointList.Add(pBegin);
                        mainDimLine._PointList.Add(pD);
                    }
                    else
                    {
                        // No dimension line is kept for the stub, so a length-unit position here
                        // is attached to the part below.
                        mainDimLine = null;
                        // The stub's second point is offset only in Y from pBegin; no Z formula is
                        // set for it.
                        mainPart._PointList.Add(pBegin);
                        var pD = new zendeRa.macroPoint()
                        {
                            _FormulaY = 0.1.ToString(),
                            _RefPoint = pBegin,
                            _PointName = (pId++).ToString()
                        };
                        mainPart._PointList.Add(pD);
                    }
                }

                // The unit picks the element that carries the position: m2 goes to pBegin; m goes
                // to the dimension line, or to the part when the line was dropped; m3 and keine go
                // to the part. Any other unit is only logged, and the position is attached to
                // nothing.
                var einheitObj = posData.GetInternalPosition().Einheit._GARVOTOR_Einheit;
                switch (einheitObj)
                {
                    case solvino.Einheiten.Einheit.m2:
                        {
                            pBegin._ListLvPos.Add(posData);
                            break;
                        }
                    case solvino.Einheiten.Einheit.m:
                        {
                            if (mainDimLine != null)
                                mainDimLine._ListLvPos.Add(posData);
                            else
                                mainPart._ListLvPos.Add(posData);
                            break;
                        }
                    case solvino.Einheiten.Einheit.m3 or solvino.Einheiten.Einheit.keine:
                        {
                            mainPart._ListLvPos.Add(posData);
                            break;
                        }
                    default:
                        {
                            GARVOTOR_errorList._Instance.addError($"{line.Name}: einheit zu einheit? {einheitObj}");
                            break;
                        }
                }
                // The macro gets every point of the part, the dimension segment only when one was
                // kept, and then the part itself.
                mainPart._PointList.ForEach(p=>macroMain.addPoint(p));
                if (mainDimLine!= null)
                    macroMain.addSegment(mainDimLine);

                macroMain._MacroParts.Add(mainPart);
                // Z advances by the signed thickness, so the next layer starts on top of this one,
                // or below it for downward stacking.
                zAccumulate += thickness;
            }
            return macroMain;
        }

    }
}
