/*
 * Provides the selection and pavement-copy operations for supply pipes. All selection state lives
 * in each pipe's isSelected flag inside SupplyPipes._Instance.DictOfPipes, so every method rescans
 * that dictionary rather than keeping its own list. The IF_ methods cast their interface arguments
 * to SupplyPipe and call the matching method.
 */
using DevExpress.XtraEditors.DXErrorProvider;
using GeometrieManager;
using ixderen;
using ixderen.LineDataFunctions;
using torvaRel;
using solsaBex;
using lorlaZa;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;


namespace brisaVia
{
    public class PipeEditTools : isl_interface_Sewer_EditTool
    {
        /* singelton */
        private static PipeEditTools instance;
        /// <summary>
        /// The constructor is public, so instances besides _Instance can exist; they all see the
        /// same selection state through the pipes.
        /// </summary>
        public PipeEditTools() { }

        public static PipeEditTools _Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new PipeEditTools();

                }

                return instance;
            }
        }

        /* Interface */
        public bool hasSelectedObjects
        {
            get
            {
                // Stops at the first selected pipe it finds.
                foreach (SupplyPipe pipe in SupplyPipes._Instance.DictOfPipes.Values)
                {
                    if (pipe.isSelected)
                    {
                        return true;
                    }
                }
                return false;
            }
        }

        public void deSelectAll()
        {
            foreach (SupplyPipe pipe in SupplyPipes._Instance.DictOfPipes.Values)
            {
                pipe.isSelected = false;
            }
        }

        private int countSeletedObj()
        {
            int count = 0;
            foreach (SupplyPipe pipe in SupplyPipes._Instance.DictOfPipes.Values)
            {
                if (pipe.isSelected)
                {
                    count++;
                }
            }

            return count;
        }

        private List<SupplyPipe> listOfSeleted()
        {
            List<SupplyPipe> seletedList = new List<SupplyPipe>();
            foreach (SupplyPipe pipe in SupplyPipes._Instance.DictOfPipes.Values)
            {
                if (pipe.isSelected)
                {
                    seletedList.Add(pipe);
                }
            }
            return seletedList;
        }

        public void selectPolygon(bool isSelection)
        {
            // interaktiver Kontext auf
            graphicInteractiveContext context = SupplyPipeModuleInterface._Instance.graphicConnection.CreateInteractiveContext();
            // PickPolygon fills this polyline with the user's polygon.
            GeoObjectPolyline polyline = new GeoObjectPolyline();

            // abgleich der einzelnen Punkte des Polygon und prüfe, ob innerhalb 
            if (context.PickPolygon(polyline, false, 0.0))
            {
                GeoToolInside contains = new GeoToolInside();
                bool result = contains.AddLine(polyline);
                bool polygon = false;

                // A pipe matches only when every one of its vertices lies inside the polygon. A
                // pipe without vertices also matches, and pipes that lie partly outside keep their
                // state.
                foreach (SupplyPipe pipe in SupplyPipes._Instance.DictOfPipes.Values)
                {
                    polygon = true;
                    foreach (CommonDataLineVertex point in pipe.VertexList)
                    {
                        if (!contains.CheckPointInside(point))
                        {
                            polygon = false;
                        }

                    }

                    // A true isSelection selects the pipe; false deselects it.
                    if (polygon) pipe.isSelected = isSelection;
                }

            }

            // The interactive context is closed whether or not a polygon was picked.
            context.CloseContext();
        }

        public void addSelectedObject(SupplyPipe pipe)
        {
            pipe.isSelected = true;
        }

        public bool isMarked(SupplyPipe pipe)
        {
            // Builds the full list of selected pipes and compares each entry with Equals.
            foreach (SupplyPipe selectPipe in listOfSeleted())
            {
                if (pipe.Equals(selectPipe))
                {
                    return true;
                }

            }
            return false;
        }

        public bool copyPavement(garvotor_interface_oberbauten3D_sewerPavement pV, bool isOld, bool overWrite, out string msg, SupplyPipe parentPipe = null)
        {
            msg = "";
            int countCopyPipes = 0;

            // With nothing selected, the method stops with a message and returns false. Otherwise
            // it returns true even if no pipe took the pavement.
            if (countSeletedObj() == 0)
            {
                msg = "Es sind keine Versorgungsleitungen ausgewählt.";
                return false;
            }
            // Passed by ref to each AddPavement call, so a value set for one pipe carries over to
            // the next.
            bool pavementFlag = false;
            string retMessage;
            foreach (SupplyPipe pipe in SupplyPipes._Instance.DictOfPipes.Values)
            {
                if (pipe.isSelected)
                {
                    if (pipe.AddPavement(pV, isOld, overWrite, ref pavementFlag, parentPipe, true))
                    {
                        // Counts only pipes where AddPavement reports success. Three selected
                        // pipes with two successes give "2 Versorgungsleitungen wurden mit dieser
                        // Befestigung versehen."; exactly one success uses the singular sentence.
                        countCopyPipes++;
                    }
                }
            }

            retMessage = countCopyPipes.ToString() + " Versorgungsleitungen wurden mit dieser Befestigung versehen.";
            if (countCopyPipes == 1)
            {
                retMessage = " Eine Versorgungsleitung wurde mit dieser Befestigung versehen.";
            }

            msg = "\n Es wurden " + retMessage + "53";
            return true;
        }

        public void IF_SelectPolygon(bool isSelection, int filter = 0)
        {
            selectPolygon(isSelection);
        }

        public void IF_AddSelectedObject(isl_interface_Sewer obj)
        {
            // A direct cast, so an object of another type throws InvalidCastException. In
            // IF_CopyPavement a null parentObj casts to null.
            addSelectedObject((SupplyPipe)obj);
        }

        public bool IF_IsMarked(isl_interface_Sewer obj)
        {
            return isMarked((SupplyPipe)obj);
        }

        public bool IF_CopyPavement(garvotor_interface_oberbauten3D_sewerPavement pV, bool isOld, bool overWrite, out string msg, int objectType = 0, isl_interface_Sewer parentObj = null)
        {
            return copyPavement(pV, isOld, overWrite, out msg, (SupplyPipe)parentObj);
        }
    }
}
