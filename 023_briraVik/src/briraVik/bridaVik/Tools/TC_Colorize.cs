/*
 * Colour scale for horizons. It keeps a list of steps sorted by value and maps a value to the
 * colour of the band it falls in. It paints each used triangle into the module's temporary
 * graphics, coloured by centre height or by slope in degrees according to mode. The scale is saved
 * and read through the serialisation tool as the mode followed by the step list.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;

using fennoNor;
using ObreDex;
using System.Drawing;
using System.Runtime.CompilerServices;
using solvino.zalroRia;

using zendaZa;

using valtenia.VectorGeometry;
using bridaVik;
using bridaVik.DataStructures;

namespace briraVik.bridaVik.Tools
{
    public class TC_Colorize : caldero.SerializationInterface
    {
        public static string fileExt = "ColorizeDef";
        /// <summary>
        /// Slope is measured against this upward vector; triangleVector is scratch storage
        /// overwritten by every getSlope call.
        /// </summary>
        private Vector3d referenceVector = new Vector3d(0, 0, 1);
        private Vector3d triangleVector;
        /// <summary>
        /// addStep keeps this ascending, but readData does not re-sort, so the order stored in the
        /// file is used as read.
        /// </summary>
        private List<ColorizeStep> stepList = new List<ColorizeStep>();
        public displayColorMode mode = displayColorMode.height;

        public ReadOnlyCollection<ColorizeStep> StepList
        {
            get { return stepList.AsReadOnly(); }
        }

        public void readData(string fileName)
        {
            caldero.SerializationTool serializer = new caldero.SerializationTool();
            if (serializer.ReadFromFile(this, fileName, true, false) == false)
            {
                System.Windows.Forms.DialogResult dr = global::garvotorMessageBox.ShowMessage("Error reading colorize file :" + fileName,"Error"); 
                return;
            }
        }

        /// <summary>
        /// A false result from WriteToFile returns silently; only exceptions are shown to the user.
        /// </summary>
        public void saveData(string fileName)
        {
            caldero.SerializationTool serializer = new caldero.SerializationTool();
            try
            {
                if (serializer.WriteToFile(this, fileName) == false)
                {
                    return;
                }
            }
            catch (Exception e)
            {
                global::garvotorMessageBox.ShowMessage(e.Message, "Error");
            }
        }

        /// <summary>
        /// Throws for an index outside the list.
        /// </summary>
        public ColorizeStep actStep(int c)
        {
            return stepList[c];
        }

        public void addStep(double stepval, Color stepCol)
        {
            stepList.Add(new ColorizeStep(stepval, stepCol));
            SortList();
        }

        public void SortList()
        {
            stepList.Sort();
        }

        /// <summary>
        /// Removes by reference, which leaves the remaining order, and so the sorting, intact.
        /// </summary>
        public void delStep(ColorizeStep step)
        {
            stepList.Remove(step);
        }

        /// <summary>
        /// Example steps 0 Green, 10 Yellow, 20 Red: -3 → Green, 5 → Green, 10 → Yellow, 25 → Red.
        /// An empty list throws on stepList[0]. Magenta is returned only when no band matches, for
        /// example for NaN or for an unsorted list.
        /// </summary>
        public Color getColByValue(double step)
        {
            if (step < stepList[0].Stepval) return stepList[0].StepCol;
            if (step >= stepList.Last().Stepval) return stepList.Last().StepCol;
            else
            {
                for (int i = 1; i < stepList.Count; i++)
                {
                    if (step >= stepList[i - 1].Stepval)
                    {
                        if (step < stepList[i].Stepval)
                        {
                            return stepList[i - 1].StepCol;
                        }
                    }
                }
            }
            return Color.Magenta;
        }

        /// <summary>
        /// Gives "min° - max" over the used triangles. With no used triangles, the untouched
        /// double.MaxValue and double.MinValue are formatted instead.
        /// </summary>
        public string getSlopeRange(dgmHorizon horizon)
        {
           double minval = double.MaxValue;
            double maxval = double.MinValue;
            double tmp_valslope = 0;
            foreach (Triangle t in horizon.GetTriangleList())
            {
                    if (t.IsCurrentlyUsedTriangle == true)
                    {
                        tmp_valslope = getSlope(t);
                        if (tmp_valslope > maxval)
                        {
                            maxval = tmp_valslope;
                        }
                        if (tmp_valslope < minval)
                        {
                            minval = tmp_valslope;
                        }
                    }
            }

            return garvotorFormat.format(minval, 2) + "° - " +
                garvotorFormat.format(maxval, 2);
        }

        /// <summary>
        /// Angle between the unit normal and vertical, converted to degrees: a flat triangle with
        /// normal (0, 0, 1) gives 0, and a 45° tilt gives 45.
        /// </summary>
        private double getSlope(Triangle tri)
        {
                triangleVector = tri.NormalVector.Normalize();
                return 180 / Math.PI * Math.Abs(Vector3d.Angle(referenceVector, triangleVector));
        }

        /// <summary>
        /// Clears the temporary graphics, colours each used triangle by centre Z or slope through
        /// getColByValue, and redraws once at the end. An empty step list throws on the first used
        /// triangle.
        /// </summary>
        public void createColors(dgmHorizon horizon)
        {
            double d = 0;
            dgmModuleInterface._Instance.graphicConnection.TGL.Clear();
            dgmModuleInterface._Instance.graphicConnection.EnablePrintTempGraphic();

            System.Drawing.Color lineColor = Color.Green;


            dgmModuleInterface._Instance.graphicConnection.TGL.AddBorderFillModes(true, true);
            foreach (Triangle t in horizon.GetTriangleList())
            {
                    if (t.IsCurrentlyUsedTriangle == true)
                    {
                        if (mode == displayColorMode.height)
                            d = t.Center.Z;
                        else
                            d = getSlope(t);
                        lineColor = getColByValue(d);
                        dgmModuleInterface._Instance.graphicConnection.TGL.AddTriangleWithColor2DONLY(t, lineColor);
                    }
            }
            dgmModuleInterface._Instance.graphicConnection.RedrawTemp();

      }
        public void DefineSerializationData(caldero.SerializationCallback cb)
        {
            cb.HandleVersion(1);
            // The mode is written before the step list under version 1; readers depend on this
            // order.
            mode = (displayColorMode)cb.AddEnum((int)mode);
            cb.AddGenericObjectList(stepList);
        }

        }
}
