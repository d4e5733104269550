/*
 * Repeatedly asks the user to select polylines and joins each selection into one new polyline. The
 * new line goes into the simple model, and the source lines can optionally be deleted. The loop
 * ends only when selection returns false, and the method then reports success. GetConnectedLine
 * chains the selected lines in selection order. Each line is turned so that its nearer end meets
 * the growing result, and every appended vertex is a copy. A selection that yields no vertices is
 * skipped without any question.
 */
using lorlaZa;
using torvaRel;
using caltaBex;

namespace lorlaVex.FUNCTIONS
{
    public class CadModuleFunctionConnectLines : CadModuleFunctionBaseClass
    {
        public CadModuleFunctionConnectLines()
        {
        }

        public override bool PerformingFunction()
        {
            cadModuleInteractiveTool _tool = cadModuleInteractiveTool._Instance;
            while (true)
            {
                IC.DisplayText("Bitte Polylinien auswählen !!");

                // Only objects of the special named-line type can be picked. A false result from
                // the selection ends the whole function.
                if (_tool.SelectObjects(typeof(cadDataCurveNamedLineSpecialVersion), false) == false)
                {
                    break;
                }

                cadDataCurveNamedLineSpecialVersion _new = this.GetConnectedLine(_tool);
                // With a single line selected, the pair loop in GetConnectedLine never runs and
                // the result is empty, so the user is prompted again.
                if (_new.InternalLine.VertexList.Count == 0)
                {
                    continue;
                }

                bool deleteline = false;
                // The question is asked once per joined line, before the new line is added to the
                // model.
                if (fenreNo.Message.ShowMessageBoxQuestion("Ursprünglichen Polylinien nach dem Erstellen der neuen Polylinie löschen?", "Nachfrage") == fenreNo.Message.DialogResult.Yes)
                {
                    deleteline = true;
                }
                
                cadDataConnection._Instance.GetSimpleModel().AddToModelSpace(_new);

                if (deleteline == true)
                {
                    // Every selected source line is removed; the result of RemoveObject is not
                    // checked.
                    foreach(cadDataCurveNamedLineSpecialVersion _copied in _tool.SelectedObjectList)
                    {
                        bool yes = _copied.RemoveObject(null);
                    }
                }
                
                cadDataConnection._Instance.Redraw();
                // Besides the CAD redraw, the whole master project graphic is refreshed with
                // recalculation.
                projectManagermentInterface._Instance.CurrentMasterProject.ForceRefreshCompleteGraficWithCalculation();
            }

            return true;
        }

        /// <summary>
        /// Walks consecutive pairs of the selection. The first pair decides the orientation of both
        /// lines; each later pair only decides how the next line is appended to the end of the
        /// result.
        /// </summary>
        private cadDataCurveNamedLineSpecialVersion GetConnectedLine(cadModuleInteractiveTool tool)
        {
            cadDataCurveNamedLineSpecialVersion _new = new cadDataCurveNamedLineSpecialVersion();

            // For n selected lines there are n-1 pairs. A line that was cline2 in one pair is
            // cline1 in the next and is not appended again.
            for (int i = 0; i < tool.SelectedObjectList.Count - 1; i++)
            { 
                cadDataCurveNamedLineSpecialVersion cline1 = (cadDataCurveNamedLineSpecialVersion)tool.SelectedObjectList[i];
                cadDataCurveNamedLineSpecialVersion cline2 = (cadDataCurveNamedLineSpecialVersion)tool.SelectedObjectList[i + 1];

                double dist = 0.0;
                // Reset for every pair. Because the comparisons use strict less-than, ties keep
                // the earlier candidate in the order first-first, first-last, last-first,
                // last-last.
                double min = 9.99999999E8;
                int start1 = 0;
                int start2 = 0;
                // First pair: all four end-to-end distances are compared. With distances 3, 7, 1
                // and 9, the third wins: start1 becomes cline1's last index and start2 becomes 0,
                // so both lines are copied forward.
                if (_new.InternalLine.VertexList.Count == 0)
                {
                    dist = GeometrieManager.GeoTool.Get().PointDistance(cline1.InternalLine.VertexList[0], cline2.InternalLine.VertexList[0]);
                    if (dist < min)
                    {
                        min = dist;
                        start1 = 0;
                        start2 = 0;
                    }
                    dist = GeometrieManager.GeoTool.Get().PointDistance(cline1.InternalLine.VertexList[0], cline2.InternalLine.VertexList[cline2.InternalLine.VertexList.Count - 1]);
                    if (dist < min)
                    {
                        min = dist;
                        start1 = 0;
                        start2 = cline2.InternalLine.VertexList.Count - 1;
                    }
                    dist = GeometrieManager.GeoTool.Get().PointDistance(cline1.InternalLine.VertexList[cline1.InternalLine.VertexList.Count - 1], cline2.InternalLine.VertexList[0]);
                    if (dist < min)
                    {
                        min = dist;
                        start1 = cline1.InternalLine.VertexList.Count - 1;
                        start2 = 0;
                    }
                    dist = GeometrieManager.GeoTool.Get().PointDistance(cline1.InternalLine.VertexList[cline1.InternalLine.VertexList.Count - 1], cline2.InternalLine.VertexList[cline2.InternalLine.VertexList.Count - 1]);
                    if (dist < min)
                    {
                        min = dist;
                        start1 = cline1.InternalLine.VertexList.Count - 1;
                        start2 = cline2.InternalLine.VertexList.Count - 1;
                    }

                    // start1 0 means cline1's first vertex is nearest to cline2, so cline1 is
                    // copied in reverse to bring that end to the join. Each copy takes the negated
                    // radius of its predecessor in the source, and the final copy gets 0. Source
                    // radii [5, 0, 0] become [0, -5, 0].
                    if (start1 == 0)
                    {
                        for (int k = cline1.InternalLine.VertexList.Count - 1; k >= 0; k--)
                        {
                            torvaRel.CommonDataLineVertex copied = cline1.InternalLine.VertexList[k].CreateCopy();
                            if ((k - 1) >= 0)
                            {
                                copied.Radius = cline1.InternalLine.VertexList[k - 1].Radius * -1.0;
                            }
                            else
                            {
                                copied.Radius = 0.0;
                            }
                            _new.InternalLine.VertexList.Add(copied);
                        }
                    }
                    else
                    {
                        for (int k = 0; k < cline1.InternalLine.VertexList.Count; k++)
                        {
                            // The forward path adds copies, so the new line shares no vertex
                            // objects with the source line.
                            torvaRel.CommonDataLineVertex copied = cline1.InternalLine.VertexList[k].CreateCopy();
                            _new.InternalLine.VertexList.Add(copied);
                        }
                    }

                    // cline2 is appended forward from its start, or in reverse from its last
                    // vertex using the same radius rule. The join vertex of each line is kept, so
                    // every joint contributes two vertices.
                    if (start2 == 0)
                    {
                        for (int k = start2; k < cline2.InternalLine.VertexList.Count; k++)
                        {
                            torvaRel.CommonDataLineVertex copied = cline2.InternalLine.VertexList[k].CreateCopy();
                            _new.InternalLine.VertexList.Add(copied);
                        }
                    }
                    else
                    {
                        for (int k = start2; k >= 0; k--)
                        {
                            torvaRel.CommonDataLineVertex copied = cline2.InternalLine.VertexList[k].CreateCopy();
                            if ((k - 1) >= 0)
                            {
                                copied.Radius = cline2.InternalLine.VertexList[k - 1].Radius * -1.0;
                            }
                            else
                            {
                                copied.Radius = 0.0;
                            }
                            _new.InternalLine.VertexList.Add(copied);
                        }
                    }
                }
                else
                {
                    // Later pairs compare only the result's current last vertex with cline2's two
                    // ends; cline1 is already part of the result.
                    dist = GeometrieManager.GeoTool.Get().PointDistance(_new.InternalLine.VertexList[_new.InternalLine.VertexList.Count - 1], cline2.InternalLine.VertexList[0]);
                    if (dist < min)
                    {
                        min = dist;
                        start2 = 0;
                    }
                    dist = GeometrieManager.GeoTool.Get().PointDistance(_new.InternalLine.VertexList[_new.InternalLine.VertexList.Count - 1], cline2.InternalLine.VertexList[cline2.InternalLine.VertexList.Count - 1]);
                    if (dist < min)
                    {
                        min = dist;
                        start2 = cline2.InternalLine.VertexList.Count - 1;
                    }

                    if (start2 == 0)
                    {
                        for (int k = start2; k < cline2.InternalLine.VertexList.Count; k++)
                        {
                            torvaRel.CommonDataLineVertex copied = cline2.InternalLine.VertexList[k].CreateCopy();
                            _new.InternalLine.VertexList.Add(copied);
                        }
                    }
                    else
                    {
                        for (int k = start2; k >= 0; k--)
                        {
                            torvaRel.CommonDataLineVertex copied = cline2.InternalLine.VertexList[k].CreateCopy();
                            if ((k - 1) >= 0)
                            {
                                copied.Radius = cline2.InternalLine.VertexList[k - 1].Radius * -1.0;
                            }
                            else
                            {
                                copied.Radius = 0.0;
                            }
                            _new.InternalLine.VertexList.Add(copied);
                        }
                    }
                }

            }
            // Empty when fewer than two lines were selected.
            return _new;
        }//private cadDataCurveNamedLineSpecialVersion GetConnectedLine(cadModuleInteractiveTool tool)

        public static void CallFunction()
        {
            CadModuleFunctionConnectLines f1 = new CadModuleFunctionConnectLines();

            bool ok = f1.PerformSingleFunction();
        }

    }
}
