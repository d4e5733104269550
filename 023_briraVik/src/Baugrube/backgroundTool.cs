/*
 * Turns an object the user picks in the CAD view into a closed 2D GeoObjectPolyline. It also
 * reports whether the object has one common height. pickBackGroundLine makes layers selectable and
 * runs an interactive selection loop. It passes each selected object to CreatePolyByLayerObject,
 * which dispatches on the object's type and collects X/Y points. That method compares every
 * point's Z with the first point's Z against zTolerance, and it rejects input with arcs or fewer
 * than three points. It also asks the user whether an open outline should be closed.
 */
using valtenia.VectorGeometry;
using torvaRel;
using solsaBex;
using solvino;
using lorlaZa;
using ralvelin;
using caltaBex;
using galnono;
using zalroRia;
using System;
using System.Windows.Forms;
using BralaVel;
using calvaTec.DataStructures;
using bridaVik.DataStructures;
using GeometrieManager;
using Baugrube;

namespace Baugrube
{
    /// <summary>
    /// All members are static, and zTolerance is shared by every height check below.
    /// </summary>
    public static class backgroundTool
    {
        /// <summary>
        /// Toleranz für den Unterschied in Höhenwerten
        /// </summary>
        public static double zTolerance = 0.010; // [m]
        /// <summary>
        /// Z and isZCorrect always come from the most recent selection. They are reset to 0 and
        /// true up front so that cancelling without any pick still leaves them defined.
        /// </summary>
        public static GeoObjectPolyline pickBackGroundLine(string objectDescr, out double Z, out bool isZCorrect)
        {
            Z = 0;
            isZCorrect = true;
            GeoObjectPolyline polyline = null;
            //set layer sebelectable and so on
            projectCadLayerTool._Instance.PerformEnableSelection();
            //select object
            graphicInteractiveContext context = bgModuleInterface._Instance.graphicConnection.CreateInteractiveContext();
            context.InitSelectionByType();
            context.AddSelectionByTypes(typeof(BralaVel.CAD_Data_Base), typeof(garvotor_interface_CAD_complexCurve), typeof(torvaRel.CommonDataNamedLine), typeof(gmObjectArea));
            context.DisableSelectionCheckModeActive();
            // The loop runs until the input is anything other than a selection. Each pick
            // overwrites the result, so the last pick is the one returned, including null if that
            // pick was rejected.
            while (true)
            {
                context.DisplayText("Bitte wählen Sie die " + objectDescr + " der Baugrube aus (Polylinie, Band, Baugruben-Polylinie)");
                if (context.SelectObject() != InputKind.InputSelect)
                {
                    break;
                }
                polyline = CreatePolyByLayerObject(context.SelectedObject, out Z, out isZCorrect);
            }
            // The context is closed and selection is disabled again whatever was picked.
            context.CloseContext();
            //disable selection again
            projectCadLayerTool._Instance.PerformDisableSelection();
            return polyline;
        }


        /// <summary>
        /// Z is the height of the first vertex, and every vertex is compared against that height,
        /// not against its neighbour. For example, heights 100.000, 100.008 and 100.012 give a
        /// difference of 0.012 at the last vertex, which is above 0.010, so isZCorrect becomes
        /// false. An empty vertex list gives an empty polyline with Z = 0.
        /// </summary>
        private static GeoObjectPolyline getPL_FromNamedLine(CommonDataNamedLine namedline, out double Z, out bool isZCorrect)
        {
            GeoObjectPolyline poly = new GeoObjectPolyline();
            Z = 0;
            isZCorrect = true;
            if (namedline.VertexList.Count > 0)
            {
                Z = namedline.VertexList[0].Z;
                foreach (CommonDataLineVertex vertex in namedline.VertexList)
                {
                    poly.PL.Add(new GeoPoint(vertex.X, vertex.Y));
                    if (Math.Abs(Z - vertex.Z) > zTolerance)
                    {
                        isZCorrect = false;
                    }
                }
            }
            return poly;
        }


        /// <summary>
        /// pickt ein Objekt und erzeugt eine GeoPolyline. Testet wird auf CommonDataNamedLine,CAD_ConnectedCurve,CAD_Polyline 
        /// </summary>
        public static GeoObjectPolyline CreatePolyByLayerObject(object original, out double Z, out bool isZCorrect)
        {
            GeoObjectPolyline polyline = new GeoObjectPolyline();
            Z = 0;
            isZCorrect = true;
            // An area is handled through its internal line's named line. If the area has no
            // internal line, the polyline stays empty and is rejected below by the three-point
            // check.
            if (original is gmObjectArea)
            {
                gmInternalLine line = ((gmObjectArea)original).GetInternalLine();
                if (line != null)
                {
                    polyline = getPL_FromNamedLine(line.CommonLineObject.GetCommonDataNamedLine(), out Z, out isZCorrect);
                }
            }
            else if (original is CommonDataNamedLine)
            {
                polyline = getPL_FromNamedLine((CommonDataNamedLine)original, out Z, out isZCorrect);
            }
            else if (original is CAD_ConnectedCurve)
            {
                CAD_ConnectedCurve curve = (CAD_ConnectedCurve)original;
                // With two or fewer curves nothing is collected, so the empty result fails the
                // three-point check. Any arc rejects the whole object before any point is added.
                if (curve.CurveList.Count > 2)
                {
                    foreach (CAD_Curve c in curve.CurveList)
                    {
                        if (c is CAD_Arc)
                        {
                            DialogResult dr = garvotorMessageBox.ShowMessage("Sie haben eine Polylinie mit einem Bogen ausgewählt. Bitte wandeln Sie die Polylinie zuerst in eine Polylinie mit Linien ohne Bögen um.", "");
                            return null;
                        }
                    }
                    // Only the first line contributes its start point. After that each line adds
                    // its end point, so three connected lines give four points. Only end vertices
                    // are checked against the first start height.
                    int lineNr = 0;
                    foreach (CAD_Curve c in curve.CurveList)
                    {
                        if (c is CAD_Line)
                        {
                            CAD_Line line = c as CAD_Line;
                            if (lineNr == 0)
                            {
                                Z = line.StartVertex.Z;
                                polyline.PL.Add(new GeoPoint(line.StartVertex.X, line.StartVertex.Y));
                            }
                            polyline.PL.Add(new GeoPoint(line.EndVertex.X, line.EndVertex.Y));
                            if (Math.Abs(Z - line.EndVertex.Z) > zTolerance)
                            {
                                isZCorrect = false;
                            }
                            lineNr++;
                        }
                    }
                }

            }

            else if (original is CAD_Polyline)
            {
                CAD_Polyline curve = (CAD_Polyline)original;
                // Each vertex is cast to CAD_Vertex_3D so that its Z can be read, and the first
                // vertex sets the reference height.
                if (curve.Vertices.Count > 2)
                {
                    Z = ((CAD_Vertex_3D)curve.Vertices[0]).Z;
                    foreach (CAD_Vertex_3D vertex in curve.Vertices)
                    {
                        polyline.PL.Add(new GeoPoint(vertex.X, vertex.Y));
                        if (Math.Abs(Z - vertex.Z) > zTolerance)
                        {
                            isZCorrect = false;
                        }
                    }
                }
            }
            else
            {
                // Any other type is refused with a message naming its runtime type.
                DialogResult dr = garvotorMessageBox.ShowMessage("Sie haben einen nicht erlaubten Objekttyp (" + original.GetType().ToString() + ") ausgewählt. Wählen Sie eine Polylinie oder ein Band. ", "Achtung");
                return null;
            }
            if (polyline != null)
            {
                // Fewer than three points cannot form an area, so the user is told and null is
                // returned.
                if (polyline.PL.Count < 3)
                {
                    DialogResult dr = garvotorMessageBox.ShowMessage("Das Objekt besteht aus weniger als drei Messpunkten. ", "Achtung");
                    return null;
                }
                else
                {
                    // An open outline is closed only if the user agrees. Answering No makes the
                    // result null.
                    if (!polyline.isClosed())
                    {
                        if (garvotorMessageBox.ShowMessage("Die Polylinie wird nicht am Anfang ist nicht gleich dem Ende von der Polylinie. Soll die Polylinie geschlossen werden?") == DialogResult.No)
                        {
                            polyline = null;
                        }
                        else
                        {
                            polyline.Close();
                        }
                    }
                }
            }
            // A height mismatch only raises a warning. The polyline is still returned, and the
            // caller learns of the mismatch through isZCorrect.
            if (!isZCorrect)
            {
                DialogResult dr = garvotorMessageBox.ShowMessage("Die Polylinie hat an verschiedenen Stellen unterschiedliche Höhen, die weiter als 1cm auseinander liegen. Die Polylinie muß gerade sein.!", "Achtung");
            }

            return polyline;
        }
    }
}
