/*
 * Shows a hover tooltip in the graphics view. On each hover it fills a reused selection list near
 * the world position and collects the name and horizont of every GaussEllingPoint found there. It
 * then draws that text in red into the temporary display list of FlaechenElling.GlobalInstance.gdc
 * and redraws it. When the selection call reports nothing, it clears that list and redraws, which
 * removes the previous tooltip.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using GeometrieManager;
using lorlaZa;
using Microsoft.Win32;
using System.Drawing;


namespace BELVOLIO.Visualisierung
{
    class GraphicWindowInputInterfaceLocal : GraphicInputInterfaceBase
    {

        /// <summary>
        /// Reused between hovers and cleared at the start of each one, so results from earlier
        /// positions never accumulate.
        /// </summary>
        private List<object> sellist = new List<object>();


        // Konstruktor
        public GraphicWindowInputInterfaceLocal()
            : base()
        {
        }

        public override void MouseHover(double mousex, double mousey, double worldx, double worldy)
        {
            try
            {
                bool point_not_found = false;
                sellist.Clear();
                if (this.SelectMultipleObjects(worldx, worldy, 0.2, sellist))
                {
                    string pointinfo = "Punktinformationen: ";
                    try
                    {
                        // Null entries and entries that are not displayListConnectedVisibleObject
                        // are skipped. If no connected object is a GaussEllingPoint, only the
                        // header text is drawn.
                        foreach (object obj in sellist)
                        {
                            if (obj != null)
                            {
                                displayListConnectedVisibleObject dlcvo = obj as displayListConnectedVisibleObject;
                                if (dlcvo != null)
                                {
                                    object force = dlcvo.ConnectedObject;
                                    String[] forceParameter = force.ToString().Split('|');

                                    if (force is GaussEllingPoint)
                                    {
                                        GaussEllingPoint stationPoint = (GaussEllingPoint)force;
                                        // Each match adds one line, so a point named P1 with
                                        // horizont H2 appends "Name: P1 | H: H2".
                                        pointinfo = pointinfo + Environment.NewLine + "Name: " + stationPoint.PointName + " | H: " + stationPoint.HorizontName;
                                    }

                                }
                            }
                        }

                    }
                    catch
                    {

                    }


                    localDisplayList dl = FlaechenElling.GlobalInstance.gdc.TGL;
                    // Clearing first keeps only the current tooltip. Without it, texts from
                    // earlier hovers would pile up in the temporary list.
                    dl.Clear();
                    dl.AddColorDef(Color.Red);
                    dl.AddAdaptiveModesOn();
                    dl.AddText2D(pointinfo, worldx, worldy, 15);

                    FlaechenElling.GlobalInstance.gdc.RedrawTemp();


                    // Setting the flag here skips the clearing branch below, so the tooltip just
                    // drawn stays visible.
                    point_not_found = true;

                }

                // Reached only when the selection call returned false, so any earlier tooltip is
                // erased.
                if (!point_not_found)
                {
                    FlaechenElling.GlobalInstance.gdc.TGL.Clear();
                    FlaechenElling.GlobalInstance.gdc.RedrawTemp();
                }


            }
            catch (Exception exception)
            {
                // Errors surface in a message box instead of propagating out of the mouse handler.
                MessageBox.Show("Fehler beim Mouse Hover: " + exception.Message);
            }
        }



    }
}
