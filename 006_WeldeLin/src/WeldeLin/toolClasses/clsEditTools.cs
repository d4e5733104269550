/*
 * Bulk editing for a sewer network. It selects, filters, edits and deletes the manholes, pipes and
 * connectors held in the three dictionaries that WeldeLin.Get() exposes. No object list is kept
 * here. Each object's isSelected flag is the only shared state, and it links the two groups of
 * methods. The selection methods (polygon, date, material/diameter, multi-filter, select/deselect
 * all) only set or clear these flags. The setters, copy helpers, 3D refresh and deleteSelected
 * then walk the dictionaries again and act on whichever objects are flagged. So a caller selects
 * first and edits second, then calls drawTemp or DrawNet to redraw.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using GeometrieManager;
using solsaBex;
using solvino;
using lorlaZa;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using System.Xml.Schema;
using System.Xml.Serialization;

namespace WeldeLin.toolClasses //WeldeLin
{
    /// <summary>
    /// Singleton tool: the private constructor means the only instance comes from _Instance. Every
    /// public operation reads live data from WeldeLin.Get() on each call, so results always reflect
    /// the current dictionaries.
    /// </summary>
    public sealed class clsEditTools : isl_interface_Sewer_EditTool
    {

        /// <summary>
        /// Holds the single instance. It stays null until _Instance is first read.
        /// </summary>
        private static clsEditTools instance;

        private clsEditTools() { }

        /// <summary>
        /// Creates the instance lazily on first access and returns the same object on every later
        /// access.
        /// </summary>
        public static clsEditTools _Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new clsEditTools();
                }

                return instance;
            }
        }

        /*AUTO PROPERTIES*/

        public int SelectedObjects => countSeletedObj();

        /// <summary>
        /// Recounted on each read by walking every pipe, so the cost grows with network size.
        /// </summary>
        public int selectedPipes => countSelPipes();

        /// <summary>
        /// Stops at the first selected connector. An empty connector dictionary yields false.
        /// </summary>
        public bool hasSelectedConnectors
        {
            get
            {
                foreach (GarvotorHausanschluss con in WeldeLin.Get().dictConnectors.Values)
                {
                    if (con.isSelected) return true;
                }

                return false;
            }
        }


        /* FUNCTIONS */

        private int countSeletedObj()
        {
            // Adds up selected manholes, selected pipes (via countSelPipes) and selected
            // connectors. For example, 2 manholes, 3 pipes and 1 connector give 6.
            int count = 0;

            foreach (GarvotorSchacht sh in WeldeLin.Get().dictManholes.Values)
            {
                if (sh.isSelected) count++;
            }

            count += countSelPipes();
            foreach (GarvotorHausanschluss con in WeldeLin.Get().dictConnectors.Values)
            {
                if (con.isSelected) count++;
            }

            return count;
        }

        /// <summary>
        /// Counts only pipes whose isSelected flag is set. An empty dictionary returns 0.
        /// </summary>
        public int countSelPipes()
        {
            int count = 0;

            foreach (GarvotorHaltung h in WeldeLin.Get().dictPipes.Values)
            {
                if (h.isSelected) count++;
            }

            return count;
        }

        /// <summary>
        /// countSelConnectors
        /// </summary>
        /// <returns></returns>
        public int countSelConnectors()
        {
            // Same counting pattern as countSelPipes, applied to the connector dictionary.
            int count = 0;

            foreach (GarvotorHausanschluss con in WeldeLin.Get().dictConnectors.Values)
            {
                if (con.isSelected) count++;
            }

            return count;
        }

        /// <summary>
        /// countSelManholes
        /// </summary>
        /// <returns></returns>
        public int countSelManholes()
        {
            // Same counting pattern, applied to the manhole dictionary.
            int count = 0;

            foreach (GarvotorSchacht sch in WeldeLin.Get().dictManholes.Values)
            {
                if (sch.isSelected) count++;
            }

            return count;
        }

        /// <summary>
        /// Short-circuits in the order manholes, pipes, connectors and returns on the first hit, so
        /// it is cheaper than comparing countSeletedObj() with 0.
        /// </summary>
        public bool hasSelectedObjects
        {
            get
            {
                foreach (GarvotorSchacht sh in WeldeLin.Get().dictManholes.Values)
                {
                    if (sh.isSelected) return true;
                }

                foreach (GarvotorHaltung h in WeldeLin.Get().dictPipes.Values)
                {
                    if (h.isSelected) return true;
                }

                foreach (GarvotorHausanschluss con in WeldeLin.Get().dictConnectors.Values)
                {
                    if (con.isSelected) return true;
                }

                return false;
            }
        }


        /// <summary>
        /// Collects the selected objects as weldelinObjekt in a fixed order: manholes first, then
        /// pipes, then connectors. A new list is built on every call, so later changes to the flags
        /// do not affect a list already returned.
        /// </summary>
        private List<weldelinObjekt> listOfSeleted()
        {
            List<weldelinObjekt> list = new List<weldelinObjekt>();

            foreach (GarvotorSchacht sh in WeldeLin.Get().dictManholes.Values)
            {
                if (sh.isSelected) list.Add((weldelinObjekt)sh);
            }

            foreach (GarvotorHaltung h in WeldeLin.Get().dictPipes.Values)
            {
                if (h.isSelected) list.Add((weldelinObjekt)h);
            }

            foreach (GarvotorHausanschluss con in WeldeLin.Get().dictConnectors.Values)
            {
                if (con.isSelected) list.Add((weldelinObjekt)con);
            }

            return list;
        }

        /// <summary>
        /// Deletes every flagged object. The selection is captured once up front, so deletions made
        /// during the loops do not change which objects are visited.
        /// </summary>
        public void deleteSelected()
        {
            // Snapshot of the selection taken before anything is deleted. Both passes below
            // iterate this list, not the live dictionaries.
            List<weldelinObjekt> objList = listOfSeleted();

            foreach (weldelinObjekt kO in objList)
            {
                // The exact runtime type is compared, so a subclass of GarvotorHaltung would not
                // match here and would not be deleted.
                if (kO.GetType().Equals(typeof(GarvotorHaltung)))
                {
                    bool success = WeldeLin.Get().DeletePipe((GarvotorHaltung)kO);
                }

                // Runs once for every selected object, whatever its type, including manholes that
                // this pass does not delete.
                WeldeLin.Get().RefreshPipeSources();

                if (kO.GetType().Equals(typeof(GarvotorHausanschluss)))
                {
                    bool success = WeldeLin.Get().delConnector((GarvotorHausanschluss)kO, true);
                }
            }

            // Manholes are removed only in this second pass, after all selected pipes and
            // connectors have been handled by the first loop.
            foreach (weldelinObjekt kO in objList)
            {
                if (kO.GetType().Equals(typeof(GarvotorSchacht)))
                {
                    bool success = WeldeLin.Get().DeleteManhole((GarvotorSchacht)kO);
                }
            }

            // Reports any collected errors once, after all deletions. DrawNet then redraws the
            // whole network.
            bool succ = errorTool.ShowErrors("50709", true, false);
            WeldeLin.Get().DrawNet();
        }

        /// <summary>
        /// Rebuilds the full selection list on each call and compares with Equals. An object counts
        /// as marked only if its own isSelected flag is set.
        /// </summary>
        public bool isMarked(weldelinObjekt kO)
        {
            foreach (weldelinObjekt obj in listOfSeleted())
            {
                if (kO.Equals(obj)) return true;
            }

            return false;
        }

        /// <summary>
        /// The filter chooses which kinds are touched: 0 means all, 1 manholes, 2 pipes, 3
        /// connectors. This numbering differs from deSelectByType and selectByFilter. isSelection
        /// true selects and false deselects. Objects outside the polygon keep their current flag.
        /// </summary>
        public void selectInsidePolygon(int filter, bool isSelection)
        {
            graphicInteractiveContext gIC;
            IFGeometricCurveComplex polygon;

            // Opens an interactive graphics context for the user to draw the polygon. It is closed
            // after the selection work, whether or not a polygon was picked.
            gIC = kanalModuleInterface.GraficSoureSewerModule.CreateInteractiveContext();

            polygon = new GeoObjectPolyline();

            // If picking is cancelled or fails, no flags change, but the context is still closed
            // and the temporary drawing refreshed below.
            if (gIC.PickPolygon(polygon, false, 0))
            {
                GeoToolInside tool = new GeoToolInside();

                // The picked polyline becomes the boundary that CheckPointInside tests against for
                // every object below.
                bool success = tool.AddLine((GeoObjectPolyline)polygon);

                if (filter == 1 || filter == 0)
                {
                    //manholes
                    foreach (GarvotorSchacht sh in WeldeLin.Get().dictManholes.Values)
                    {
                        // A manhole is tested by its centre point only.
                        if (tool.CheckPointInside(sh.Schachtmitte))
                        {
                            sh.isSelected = isSelection;
                        }
                    }
                }

                if (filter == 2 || filter == 0)
                {
                    //pipes
                    foreach (GarvotorHaltung ha in WeldeLin.Get().dictPipes.Values)
                    {
                        // A pipe counts as inside only when both its start and its end lie in the
                        // polygon. A pipe crossing the boundary is left unchanged.
                        if (tool.CheckPointInside(ha.Haltungsanfang))
                        {
                            if (tool.CheckPointInside(ha.Haltungsende))
                            {
                                ha.isSelected = isSelection;
                            }
                        }
                    }
                }

                if (filter == 3 || filter == 0)
                {
                    //connectors
                    foreach (GarvotorHausanschluss anschluss in WeldeLin.Get().dictConnectors.Values)
                    {
                        // Connectors likewise need both their connecting point and end point
                        // inside.
                        if (tool.CheckPointInside(anschluss.ConnectingPoint) && tool.CheckPointInside(anschluss.EndPoint))
                        {
                            anschluss.isSelected = isSelection;
                        }
                    }
                }
            }

            // Closing the context and calling drawTemp show the new selection state.
            gIC.CloseContext();
            drawTemp();
        }

        /// <summary>
        /// Clears the flag on every manhole, pipe and connector. It does not redraw.
        /// </summary>
        public void deSelectAll()
        {
            foreach (GarvotorSchacht sh in WeldeLin.Get().dictManholes.Values)
            {
                sh.isSelected = false;
            }

            foreach (GarvotorHaltung hal in WeldeLin.Get().dictPipes.Values)
            {
                hal.isSelected = false;
            }

            foreach (GarvotorHausanschluss con in WeldeLin.Get().dictConnectors.Values)
            {
                con.isSelected = false;
            }
        }


        /// <summary>
        /// 
        /// </summary>
        /// <param name="type"> 0- Schacht, 1- Haltung, 2- Anschluss</param>
        public void deSelectByType(int type)
        {
            // Type 0 means manholes, 1 pipes, 2 connectors. Any other value leaves all flags
            // untouched.
            switch (type)
            {
                case 0:
                    foreach (GarvotorSchacht sh in WeldeLin.Get().dictManholes.Values)
                    {
                        sh.isSelected = false;
                    }
                    break;
                case 1:
                    foreach (GarvotorHaltung hal in WeldeLin.Get().dictPipes.Values)
                    {
                        hal.isSelected = false;
                    }
                    break;
                case 2:
                    foreach (GarvotorHausanschluss con in WeldeLin.Get().dictConnectors.Values)
                    {
                        con.isSelected = false;
                    }
                    break;
                default:
                    break;
            }

        }

        /// <summary>
        /// Clears only connectors and leaves manhole and pipe selections as they are.
        /// </summary>
        public void deSelectAllConnectors()
        {
            foreach (GarvotorHausanschluss anschluss in WeldeLin.Get().dictConnectors.Values)
            {
                anschluss.isSelected = false;
            }
        }

        /// <summary>
        /// Sets the flag on every object of all three kinds. It does not redraw.
        /// </summary>
        public void selectAll()
        {
            foreach (GarvotorSchacht sh in WeldeLin.Get().dictManholes.Values)
            {
                sh.isSelected = true;
            }

            foreach (GarvotorHaltung hal in WeldeLin.Get().dictPipes.Values)
            {
                hal.isSelected = true;
            }

            foreach (GarvotorHausanschluss con in WeldeLin.Get().dictConnectors.Values)
            {
                con.isSelected = true;
            }
        }

        /// <summary>
        /// Adds matching connectors to the selection. Connectors whose IsTopSoilNew differs keep
        /// their current flag; they are not cleared.
        /// </summary>
        public void filterConnByType(bool isNewTopSoil)
        {
            foreach (GarvotorHausanschluss anschluss in WeldeLin.Get().dictConnectors.Values)
            {
                if (anschluss.IsTopSoilNew == isNewTopSoil) anschluss.isSelected = true;
            }
        }

        /// <summary>
        /// Adds every object that has a real completion date, per selectObjByAnyDate, to the
        /// existing selection. Nothing is deselected.
        /// </summary>
        public void selectWithDate()
        {
            foreach (GarvotorSchacht sh in WeldeLin.Get().dictManholes.Values)
            {
                selectObjByAnyDate(sh);
            }

            foreach (GarvotorHaltung hal in WeldeLin.Get().dictPipes.Values)
            {
                selectObjByAnyDate(hal);
            }

            foreach (GarvotorHausanschluss con in WeldeLin.Get().dictConnectors.Values)
            {
                selectObjByAnyDate(con);
            }
        }

        /// <summary>
        /// The complement of selectWithDate: adds objects whose completion year is 1900 or earlier.
        /// It also never clears existing flags.
        /// </summary>
        public void selectWithOutDate()
        {
            foreach (GarvotorSchacht sh in WeldeLin.Get().dictManholes.Values)
            {
                selectObjMissingDate(sh);
            }

            foreach (GarvotorHaltung hal in WeldeLin.Get().dictPipes.Values)
            {
                selectObjMissingDate(hal);
            }

            foreach (GarvotorHausanschluss con in WeldeLin.Get().dictConnectors.Values)
            {
                selectObjMissingDate(con);
            }
        }

        /// <summary>
        /// Selects objects whose actual completion date lies in the inclusive range start..end.
        /// Pipes are handled specially so their end manholes join the selection.
        /// </summary>
        public void selectByDate(DateTime start, DateTime end)
        {
            foreach (GarvotorSchacht sh in WeldeLin.Get().dictManholes.Values)
            {
                selectObjByDate(sh, start, end);
            }

            foreach (GarvotorHaltung hal in WeldeLin.Get().dictPipes.Values)
            {
                // After this call a pipe may be selected either because of the date or because it
                // was already selected. Both cases go on to the manhole check.
                selectObjByDate(hal, start, end);
                //ckeck manholes
                if (hal.isSelected == false) continue;

                // Each unselected end manhole of a selected pipe produces a message box and is
                // then selected. Since its flag is then set, a manhole shared by several pipes is
                // announced only once in this pass.
                testManhole(hal.ToString(), hal.Manhole1);
                testManhole(hal.ToString(), hal.Manhole2);
            }

            foreach (GarvotorHausanschluss con in WeldeLin.Get().dictConnectors.Values)
            {
                selectObjByDate(con, start, end);
            }
        }

        /// <summary>
        /// Shows a blocking message naming the pipe and manhole before selecting the manhole. The
        /// dialog result is not used, so the user cannot decline. Already selected manholes are
        /// skipped silently.
        /// </summary>
        private void testManhole(string pipeName, GarvotorSchacht manHole)
        {
            if (manHole.isSelected == false)
            {
                DialogResult result = garvotorMessageBox.ShowMessage("Bei dieser Haltung" + pipeName + "\r\n" + manHole + " ist auch gebaut worden!", "Achtung");
                manHole.isSelected = true;
            }
        }

        /// <summary>
        /// Both bounds are inclusive, and the comparison uses the full DateTime including time of
        /// day. For example, end = 31.12 at 00:00 excludes a completion at 31.12 10:00. Objects
        /// outside the range keep their current flag.
        /// </summary>
        public void selectObjByDate(weldelinObjekt kO, DateTime start, DateTime end)
        {
            if (kO.TotalFinalizationReal >= start)
            {
                if (kO.TotalFinalizationReal <= end)

                    kO.isSelected = true;
            }
        }

        /// <summary>
        /// A year above 1900 counts as a real date. Default values such as DateTime.MinValue (year
        /// 1) are treated as no date.
        /// </summary>
        public void selectObjByAnyDate(weldelinObjekt kO)
        {
            if (kO.TotalFinalizationReal.Year > 1900)
            {

                kO.isSelected = true;
            }

        }

        /// <summary>
        /// Uses the same threshold as selectObjByAnyDate, so every object falls into exactly one of
        /// the two. For example, year 1900 is missing and year 1901 has a date.
        /// </summary>
        public void selectObjMissingDate(weldelinObjekt kO)
        {
            if (kO.TotalFinalizationReal.Year < 1901)
            {

                kO.isSelected = true;
            }
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="type"> 0- Schacht, 1- Haltung, 2- Anschluss</param>
        /// <param name="material">
        /// </param>
        /// <param name="diameter"></param>
        public void selectByFilter(int type, string material, double diameter)
        {
            // Unlike the other select helpers, this overwrites the flag of every object of the
            // chosen type: matches become selected and all others are deselected. Type 0 means
            // manholes, 1 pipes, 2 connectors. Other values change nothing.
            switch (type)
            {
                case 0:
                    // The manhole base diameter is multiplied by 1000 before the text comparison.
                    // For example, 1.0 becomes "1000" and can then match a diameter filter of
                    // 1000. Pipes and connectors compare their stored width or diameter without
                    // scaling.
                    double buffer = 0;

                    foreach (GarvotorSchacht sh in WeldeLin.Get().dictManholes.Values)
                    {
                        buffer = sh.BasisDurchmesser * 1000;
                        if (searchTool.containsTwoFilters(sh.Material, material, buffer.ToString(), diameter.ToString()))
                        {
                            sh.isSelected = true;
                        }
                        else
                        {
                            sh.isSelected = false;
                        }
                    }
                    break;
                case 1:

                    foreach (GarvotorHaltung hal in WeldeLin.Get().dictPipes.Values)
                    {
                        // Pipes are matched on Breite, the same field that setPipeRohrAuswahl
                        // fills from the DN column.
                        if (searchTool.containsTwoFilters(hal.Material, material, hal.Breite.ToString(), diameter.ToString()))
                        {
                            hal.isSelected = true;
                        }
                        else
                        {
                            hal.isSelected = false;
                        }
                    }
                    break;
                case 2:
                    foreach (GarvotorHausanschluss con in WeldeLin.Get().dictConnectors.Values)
                    {
                        // Both sides are turned into text with ToString before being compared, so
                        // the match depends on how the numbers format, not on their numeric value.
                        if (searchTool.containsTwoFilters(con.Material, material, con.Durchmesser.ToString(), diameter.ToString()))
                        {
                            con.isSelected = true;
                        }
                        else
                        {
                            con.isSelected = false;
                        }
                    }
                    break;

                default:
                    break;
            }
        }


        /// <summary>
        /// SelectByMultibleFilter
        /// </summary>
        /// <param name="type">Schacht, Haltung, Anschluß StraßenkappenAnschluß</param>
        /// <param name="filterList"></param>
        public void SelectByMultibleFilter(FilterObjectTypes type, List<(IFilter<IFilterObject> filterAttribute, bool continueAfterMatch)> filterList)
        {
            // Starts as an empty list, so an unhandled type leaves nothing to iterate and the call
            // changes no flags.
            IEnumerable<IFilterObject> filterObjects = new List<IFilterObject>();

            switch (type)
            {
                case FilterObjectTypes.Schacht:
                    filterObjects = WeldeLin.Get().dictManholes.Values;
                    break;
                case FilterObjectTypes.Haltung:
                    filterObjects = WeldeLin.Get().dictPipes.Values;
                    break;
                case FilterObjectTypes.Anschluß:
                    filterObjects = WeldeLin.Get().dictConnectors.Values;
                    break;
                case FilterObjectTypes.SchachtAnAnschluß:
                    // For this type the candidates come from getManholesAtConnectors instead of a
                    // dictionary.
                    filterObjects = WeldeLin.Get().getManholesAtConnectors();
                    break;
                default:
                    break;
            }

            // Every candidate's selection is recomputed, so objects that fail the filters are
            // deselected.
            foreach (IFilterObject f in filterObjects)
            {
                SelectByMultibleFilter(f, filterList);
            }
        }


        private void SelectByMultibleFilter(IFilterObject filterObject, List<(IFilter<IFilterObject> filterAttribute, bool continueAfterMatch)> filterList)
        {
            // Only entries whose continueAfterMatch is true are passed on. Entries with false are
            // dropped and take no part in the check.
            IFilter<IFilterObject>[] filterArray = filterList.Where(f => f.continueAfterMatch).Select(f => f.filterAttribute).ToArray();

            // Overwrites the selection with the outcome of searchTool.IsValid against the
            // remaining filters. It sets the IsSelected property of the filter interface, not
            // isSelected.
            filterObject.IsSelected = searchTool.IsValid(filterObject, filterArray);
        }

        /// <summary>
        /// RefreshAll3DPresentations
        /// </summary>
        public void RefreshAll3DPresentations()
        {
            // Rebuilds 3D output only for selected objects. Unselected objects keep their current
            // presentation.
            foreach (GarvotorSchacht sh in WeldeLin.Get().dictManholes.Values)
            {
                if (sh.isSelected) sh.Refresh3DPresentation();
            }

            foreach (GarvotorHaltung hal in WeldeLin.Get().dictPipes.Values)
            {
                if (!hal.isSelected) continue;

                // A selected pipe rebuilds its own 3D pipe and, when it has a SecondPipe, that one
                // as well.
                hal.CreateREB_Pipe3D();

                if (hal.SecondPipe != null) hal.SecondPipe.createREB_Pipe3D();
            }

            foreach (GarvotorHausanschluss con in WeldeLin.Get().dictConnectors.Values)
            {
                // Connectors rebuild their 3D pipe with the flag set to true.
                if (con.isSelected) con.createREB_Pipe3D(true);
            }

        }

        #region Interface-Elemente
        /// <summary>
        /// addSelectedObject
        /// </summary>
        /// <param name="kO"></param>
        public void addSelectedObject(weldelinObjekt kO)
        {
            // Sets the flag only. It neither clears other selections nor redraws.
            kO.isSelected = true;
        }

        /// <summary>
        /// selectObject
        /// </summary>
        /// <param name="isSelected"></param>
        public void selectObject(bool isSelected)
        {
            // Applies the flag to whatever SelectObjects returns for these arguments, then redraws
            // the temporary view once at the end.
            foreach (weldelinObjekt sh in WeldeLin.Get().SelectObjects(false, SewerObjetsFilterTypes.all, true))
            {
                sh.isSelected = isSelected;

            }


            drawTemp();
        }

        /// <summary>
        /// setManholeWallThickness
        /// </summary>
        /// <param name="thickness"></param>
        public void setManholeWallThickness(double thickness)
        {
            // Each selected manhole gets the new thickness and immediately rebuilds its symbolic
            // 3D, so the display follows the new wall.
            foreach (GarvotorSchacht sh in WeldeLin.Get().dictManholes.Values)
            {
                if (sh.isSelected == false) continue;
                sh.Wandstaerke = thickness;
                sh.CreateSymbolic3D();
            }
        }

        public void setManholeGefälle(double gefälle)
        {
            foreach (GarvotorSchacht sh in WeldeLin.Get().dictManholes.Values)
            {
                if (sh.isSelected == false) continue;
                // Manholes with automatic fall are skipped, so a fixed fall value is written only
                // where the fall is set by hand.
                if (sh.IsAutomaticFall) continue;
                sh.FixFall = gefälle;
            }
        }

        /// <summary>
        /// Writes one text property to all selected manholes. Properties not handled here are
        /// ignored without error.
        /// </summary>
        public void setManholeStringProperty(string globalValue, SchachtProperties property)
        {
            foreach (GarvotorSchacht sh in WeldeLin.Get().dictManholes.Values)
            {
                if (sh.isSelected == false) continue;

                switch (property)
                {
                    case SchachtProperties.Gerinnetyp:
                        sh.GerinneTyp = globalValue;
                        break;
                    case SchachtProperties.MaterialUnterteil:
                        sh.Material = globalValue;
                        break;
                    case SchachtProperties.MaterialAufbau:
                        sh.MatTopSection = globalValue;
                        break;

                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// Same pattern for the boolean manhole properties. Switching GefälleAutomatisch on here
        /// makes later setManholeGefälle calls skip those manholes.
        /// </summary>
        public void setManholeBoolProperty(bool globalValue, SchachtProperties property)
        {
            foreach (GarvotorSchacht sh in WeldeLin.Get().dictManholes.Values)
            {
                if (sh.isSelected == false) continue;

                switch (property)
                {
                    case SchachtProperties.Altbestand:
                        sh.IsExisting = globalValue;
                        break;
                    case SchachtProperties.Übergangsplatte:
                        sh.HasPanel = globalValue;
                        break;
                    case SchachtProperties.GefälleAutomatisch:
                        sh.IsAutomaticFall = globalValue;
                        break;

                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// Assigns the drainage type to every selected manhole.
        /// </summary>
        public void setManholeEntwässerungstyp(entwTypeList typ)
        {
            foreach (GarvotorSchacht sh in WeldeLin.Get().dictManholes.Values)
            {
                if (sh.isSelected) sh.entwaesserungsType = typ;
            }
        }

        /// <summary>
        /// Numeric property setter for selected manholes. Only the listed properties have an
        /// effect.
        /// </summary>
        public void setManholeProperty(double globalValue, SchachtProperties property)
        {
            foreach (GarvotorSchacht sh in WeldeLin.Get().dictManholes.Values)
            {
                if (sh.isSelected == false) continue;

                switch (property)
                {
                    case SchachtProperties.Arbeitsraum:
                        sh.Arbeitsraum = globalValue;
                        break;
                    case SchachtProperties.Bodenstäke:
                        sh.Bodenstaerke = globalValue;
                        break;
                    case SchachtProperties.Deckeldurchmesser:
                        // Cover diameter is rounded to 3 decimals, so 0.62549 is stored as 0.625.
                        sh.DeckelDurchmesser = Math.Round(globalValue, 3);
                        break;
                    case SchachtProperties.Sohlhöhe:
                        ((GeoPoint)sh.Schachtmitte).Z = Math.Round(globalValue, 3);
                        break;
                    case SchachtProperties.Schachtdurchmesser:
                        // Changes the base diameter without rebuilding the 3D presentation.
                        // RefreshAll3DPresentations does that rebuild.
                        sh.BasisDurchmesser = globalValue;
                        break;
                    case SchachtProperties.Beschriftungswinkel:
                        sh.beschriftungWinkel = globalValue;
                        break;
                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// Shortcut equivalent to setManholeBoolProperty(true, Altbestand).
        /// </summary>
        public void setManholeToExisting()
        {
            foreach (GarvotorSchacht sh in WeldeLin.Get().dictManholes.Values)
            {
                if (sh.isSelected == false) continue;

                sh.IsExisting = true;
            }
        }

        /// <summary>
        /// Copies one catalogue row (columns OZ, Hersteller, ID, Laibung, Sohle, Scheitel, DN, H,
        /// Profil, Material) onto every selected pipe. The row is parsed again for each pipe. If a
        /// numeric column does not parse, int.Parse or double.Parse throws, and pipes processed
        /// earlier in the loop are already changed.
        /// </summary>
        public void setPipeRohrAuswahl(DataRow selectedRohrHaltungRow)
        {
            foreach (GarvotorHaltung hal in WeldeLin.Get().dictPipes.Values)
            {
                if (hal.isSelected == false) continue;

                // Werte aus Tabelle (SelBarrel) an Selektiertem Object (Haltung) vergeben //
                hal.PipeOZ = selectedRohrHaltungRow["OZ"].ToString();
                hal.PipeManufactor = selectedRohrHaltungRow["Hersteller"].ToString();
                hal.PipeID = int.Parse(selectedRohrHaltungRow["ID"].ToString());
                hal.WandstaerkeKaempfer = double.Parse(selectedRohrHaltungRow["Laibung"].ToString());
                hal.WandstaerkeSohle = double.Parse(selectedRohrHaltungRow["Sohle"].ToString());
                hal.WandstaerkeScheitel = double.Parse(selectedRohrHaltungRow["Scheitel"].ToString());
                // The DN column goes to Breite and H goes to Hoehe. This Breite is what
                // selectByFilter compares for pipes.
                hal.Breite = double.Parse(selectedRohrHaltungRow["DN"].ToString());
                hal.Hoehe = double.Parse(selectedRohrHaltungRow["H"].ToString());
                // The profile text is converted to a profile type through
                // WeldeLin.getProfileTypByString.
                hal.profilTyp = WeldeLin.Get().getProfileTypByString(selectedRohrHaltungRow["Profil"].ToString());
                hal.Material = selectedRohrHaltungRow["Material"].ToString();

            }
        }

        /// <summary>
        /// Assigns the drainage type to every selected pipe.
        /// </summary>
        public void setPipeEntwässerungstyp(entwTypeList typ)
        {
            foreach (GarvotorHaltung hal in WeldeLin.Get().dictPipes.Values)
            {
                if (hal.isSelected)
                {
                    hal.EntwaesserungsType = typ;
                }
            }
        }

        /// <summary>
        /// Writes the same slope to every selected pipe.
        /// </summary>
        public void setPipeNeigung(double neigung)
        {
            foreach (GarvotorHaltung hal in WeldeLin.Get().dictPipes.Values)
            {
                if (hal.isSelected)
                {
                    hal.Neigung = neigung;
                }
            }
        }

        /// <summary>
        /// An explicit trench width switches the pipe out of norm-width mode.
        /// </summary>
        public void SetPipePitWidth(double breite)
        {
            foreach (GarvotorHaltung hal in WeldeLin.Get().dictPipes.Values)
            {
                if (hal.isSelected)
                {
                    hal.Grabenbreite = breite;
                    hal.IsENWidth = false;
                }
            }
        }

        /// <summary>
        /// Returns to norm-width mode and resets the stored width to 0. This is the reverse of
        /// SetPipePitWidth.
        /// </summary>
        public void SetPipePitWidthModeNorm()
        {
            foreach (GarvotorHaltung hal in WeldeLin.Get().dictPipes.Values)
            {
                if (hal.isSelected)
                {
                    hal.IsENWidth = true;
                    hal.Grabenbreite = 0;
                }
            }
        }

        /// <summary>
        /// Boolean pipe properties for the selected pipes. Values not listed here change nothing.
        /// </summary>
        public void setPipeBoolProperty(bool globalValue, HaltungProperties property)
        {
            foreach (GarvotorHaltung hal in WeldeLin.Get().dictPipes.Values)
            {
                if (hal.isSelected == false) continue;

                switch (property)
                {
                    case HaltungProperties.Wasserhaltung:
                        hal.IsWaterDrainige = globalValue;
                        break;
                    case HaltungProperties.Altbestand:
                        hal.IsExisting = globalValue;
                        break;
                    case HaltungProperties.ImmerVerbaut:
                        hal.IgnoreDin4124 = globalValue;
                        break;
                    case HaltungProperties.Doppelgraben:
                        hal._IsHalfCover = globalValue;
                        break;
                    case HaltungProperties.HöheAnfangFixieren:
                        hal.IsStartElevFix = globalValue;
                        break;
                    case HaltungProperties.HöheEndeFixieren:
                        hal.IsEndElevFix = globalValue;
                        break;

                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// Sets the connector type on every selected connector.
        /// </summary>
        public void setConnectorTyp(GarvotorHausanschluss.haTypeList typ)
        {
            foreach (GarvotorHausanschluss con in WeldeLin.Get().dictConnectors.Values)
            {
                if (con.isSelected)
                {
                    con.anschlussType = typ;
                }
            }
        }

        /// <summary>
        /// Sets the fitting type on every selected connector.
        /// </summary>
        public void setConnectorFormstückTyp(GarvotorHausanschluss.formStueckTypeList typ)
        {
            foreach (GarvotorHausanschluss con in WeldeLin.Get().dictConnectors.Values)
            {
                if (con.isSelected)
                {
                    con.stutzenType = typ;
                }
            }
        }

        public void setConnectorGrabenbreite(double breite, bool IsNormWidth)
        {
            foreach (GarvotorHausanschluss con in WeldeLin.Get().dictConnectors.Values)
            {
                if (con.isSelected)
                {
                    // A width of 0 leaves the stored trench width unchanged, but IsNormWidth is
                    // still written. For example, (0, true) only switches to norm width.
                    if (breite != 0)
                        con.HaGrabenbreite = breite;
                    con.IsNormWidth = IsNormWidth;
                }
            }
        }

        /// <summary>
        /// Boolean connector properties. Only Altbestand and Wasserhaltung are handled.
        /// </summary>
        public void setConnectorBoolProperty(bool globalValue, AnschlussProperties property)
        {
            foreach (GarvotorHausanschluss con in WeldeLin.Get().dictConnectors.Values)
            {
                if (con.isSelected == false) continue;

                switch (property)
                {
                    case AnschlussProperties.Altbestand:
                        con.IsExisting = globalValue;
                        break;
                    case AnschlussProperties.Wasserhaltung:
                        con.IsDewatering = globalValue;
                        break;


                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// Copies material, DN and manufacturer from the selected catalogue row to every selected
        /// connector. A DN that is not an integer makes Int32.Parse throw.
        /// </summary>
        public void setConnectorRohrAuswahl(DataRow selectedRohrAnschlußRow)
        {
            foreach (GarvotorHausanschluss con in WeldeLin.Get().dictConnectors.Values)
            {
                if (con.isSelected)
                {
                    con.Material = selectedRohrAnschlußRow["Material"].ToString();
                    con.Durchmesser = Int32.Parse(selectedRohrAnschlußRow["DN"].ToString());
                    con.PipeManufactor = selectedRohrAnschlußRow["Hersteller"].ToString();
                } //end if
            } //end foreach
        }

        /// <summary>
        /// Adds the pavement to selected pipes and connectors and counts successful additions. It
        /// fails with a message only when nothing at all is selected. A selection of only manholes
        /// passes that check but adds nothing, and the method still returns true.
        /// </summary>
        public bool copyPavement(garvotor_interface_oberbauten3D_sewerPavement pV, int objectType, bool isOld, bool overWrite, out string msg, weldelinObjekt parentKO = null)
        {
            msg = "";
            int count = 0;

            if (countSeletedObj() == 0)
            {
                msg = "es sind keine Objekte selektiert worden";
                return false;
            }


            // Passed by reference, so a value set while processing one pipe carries over to the
            // next pipe.
            bool tieferlegen = false;
            //GarvotorHaltung
            foreach (GarvotorHaltung hal in WeldeLin.Get().dictPipes.Values)
            {
                if (hal.isSelected)
                {
                    //Pavement Trench erzeugen
                    if (hal.addPavement(pV, isOld, overWrite, ref tieferlegen, parentKO)) count++;
                    // Runs for every selected pipe, even when addPavement returned false.
                    hal.setExtendetOptions();
                }
            }

            // Reset so that state left by the pipe loop does not carry into the connectors.
            tieferlegen = false;

            //GarvotorHausanschluss
            foreach (GarvotorHausanschluss con in WeldeLin.Get().dictConnectors.Values)
            {
                if (con.isSelected)
                {
                    if (con.addPavement(pV, isOld, overWrite, ref tieferlegen, parentKO)) count++;
                }
            }

            // The count covers pipes and connectors together. True is returned even when the count
            // is 0.
            msg = "In " + count.ToString() + " Datensätze wurde der Deckname entsprechend gesetzt";
            return true;
        }

        /// <summary>
        /// Decides whether a numeric field may be written. A value below 0.001 counts as empty and
        /// is always overwritten; larger values only when overWrite is set.
        /// </summary>
        private bool isOverwrite(double oldVal, bool overWrite)
        {
            if (oldVal < 0.001) return true;
            if (oldVal > 0.001)
            {
                if (overWrite) return true;
            }
            return false;
        }
        /// <summary>
        /// Text version: an empty string may always be written. Any other value only when overWrite
        /// is set.
        /// </summary>
        private bool isOverwrite(string oldVal, bool overWrite)
        {
            if (oldVal == string.Empty) return true;
            if (oldVal != string.Empty)
            {
                if (overWrite) return true;
            }
            return false;
        }

        /// <summary>
        /// copyProperty
        /// </summary>
        /// <param name="val"></param>
        /// <param name="kF"></param>
        /// <param name="overWrite"></param>
        /// <param name="msg"></param>
        /// <returns></returns>
        public bool copyProperty(string val, kopierFunktion kF, bool overWrite, out string msg)
        {
            // msg stays empty on every early return except the no-selection case.
            msg = "";
            int count = 0;

            if (countSeletedObj() == 0)
            {
                msg = "es sind keine Objekte selektiert worden";
                return false;
            }

            double value = 0;
            switch (kF)
            {
                // Only selected pipes whose Manhole2 is an end manhole are updated. The overwrite
                // test reads PitProlongation, but the value is written to
                // GrabenverlaengerungEndeFormel as a formula string.
                case kopierFunktion.pipePitExt:
                    foreach (GarvotorHaltung hal in WeldeLin.Get().dictPipes.Values)
                    {
                        if (!hal.isSelected) continue;

                        if (!hal.Manhole2.IsEndManhole) continue;

                        if (isOverwrite(hal.PitProlongation, overWrite))
                        {
                            hal.GrabenverlaengerungEndeFormel = val;
                            count++;
                        }
                    }
                    break;
                // For the start extension, the existing formula text is checked and replaced as
                // text, without parsing.
                case kopierFunktion.connPitExtStart:
                    foreach (GarvotorHausanschluss con in WeldeLin.Get().dictConnectors.Values)
                    {
                        if (!con.isSelected) continue;

                        if (isOverwrite(con.GrabenverlaengerungAnfFormel, overWrite))
                        {
                            con.GrabenverlaengerungAnfFormel = val;
                            count++;
                        }
                    }
                    break;
                case kopierFunktion.connPitExt:
                    // For this case val must be a number. Otherwise the method returns false with
                    // an empty msg before touching any connector.
                    if (!double.TryParse(val, out value)) return false;

                    foreach (GarvotorHausanschluss con in WeldeLin.Get().dictConnectors.Values)
                    {
                        if (!con.isSelected) continue;

                        if (isOverwrite(con.PitProlongation, overWrite))
                        {
                            // The parsed number is written back as text, so the stored formula is
                            // the normalised form, e.g. "1.50" becomes "1.5".
                            con.GrabenverlaengerungEndeFormel = value.ToString();
                            count++;
                        }
                    }
                    break;
               
                default:
                    break;
            }

            msg = "In " + count.ToString() + " Datensätze wurde der Deckname entsprechend gesetzt";
            // Only for pipe extensions, the message lists how many selected objects were not
            // written. The base is SelectedObjects, which also counts selected manholes and
            // connectors. For example, 5 selected and 3 written gives 2.
            if(kF == kopierFunktion.pipePitExt)
            {
                int selObjCount = this.SelectedObjects;
                if (count < selObjCount)
                {
                    int diff = selObjCount - count;

                    msg += diff.ToString() + " Objekte werden ausgeschlossen da:" + "\r\n"
                        + "- sie am Anfang der Haltung liegen" + "\r\n"
                        + "- bereits eine GV vorhanden ist. (aktivieren Sie 'überschreiben')";
                }
            }

            return true;
        }

        /// <summary>
        /// Asks the user for one point, either by clicking an existing point object or by entering
        /// a coordinate. Only X and Y are filled. Returns null when nothing is given or closing the
        /// context fails.
        /// </summary>
        private GeoPoint pickPoint(string Msgtext)
        {
            GeoPoint p = new GeoPoint();

            graphicInteractiveContext interactiveContext;

            interactiveContext = kanalModuleInterface.GraficSoureSewerModule.CreateInteractiveContext();
            interactiveContext.InitSelection();
            interactiveContext.AddSelectionByType(typeof(InterfacePointBase));
            interactiveContext.DisplayText(Msgtext);

            InputKind InputGet = interactiveContext.InputCoordAndSelect();

            switch (InputGet)
            {
                case InputKind.InputSelect:
                    // A snapped point object keeps its exact coordinates, while a free coordinate
                    // is rounded to 3 decimals.
                    InterfacePointBase p2 = (InterfacePointBase)interactiveContext.SelectedObject;
                    p.X = p2.X;
                    p.Y = p2.Y;
                    break;

                case InputKind.InputCoord:
                    p.X = Math.Round(interactiveContext.SelectedCoordX, 3);
                    p.Y = Math.Round(interactiveContext.SelectedCoordY, 3);
                    break;


                case InputKind.InputNothing:
                    return null;

                default:
                    // Any other input kind returns the point as it stands at that moment, before
                    // the close step below.
                    return p;
            }



            try
            {
                interactiveContext.CloseContextOnly();
            }
            catch
            {
                return null;
            }

            return p;
        }

        /// <summary>
        /// Lets the user pick two points, draws them as a magenta line with a label in the
        /// temporary layer, and returns the direction from the first point to the second. -1 means
        /// either pick was cancelled.
        /// </summary>
        public double getNewAngle(string firstMssg, string displayText)
        {
            // The temporary graphics are cleared first, so only this line and label remain after
            // the redraw.
            kanalModuleInterface.GraficSoureSewerModule.TGL.Clear();

            GeoPoint p1, p2;

            p1 = this.pickPoint(firstMssg);
            // The second pick is requested even when the first was cancelled. The null checks come
            // only after both picks.
            p2 = this.pickPoint("Finden Sie die 2. Position");

            if (p1 == null) return -1;
            if (p2 == null) return -1;

            kanalModuleInterface.GraficSoureSewerModule.TGL.AddAdaptiveModesOff();

            kanalModuleInterface.GraficSoureSewerModule.TGL.AddColorDef(Color.Magenta);
            kanalModuleInterface.GraficSoureSewerModule.TGL.AddLine2D(p1, p2, 0.001);
            kanalModuleInterface.GraficSoureSewerModule.TGL.AddTextOnLine2D(displayText, p1, p2, 0.8, 1, true, false, true, true);


            kanalModuleInterface.GraficSoureSewerModule.RedrawTemp();

            // The direction is computed by GeoTool.CoordDirection from the X/Y values only.
            return GeoTool.Get().CoordDirection(p1.X, p1.Y, p2.X, p2.Y);
        }

        /// <summary>
        /// setStreetName
        /// </summary>
        /// <param name="strName"></param>
        /// <param name="strKey"></param>
        public void setStreetName(string strName, string strKey)
        {
            // Sets street name and key on selected manholes and pipes. Connectors are not changed.
            foreach (GarvotorSchacht sh in WeldeLin.Get().dictManholes.Values)
            {
                if (sh.isSelected)
                {
                    sh.Strassenname = strName;
                    sh.Strassenschluessel = strKey;
                }
            }

            foreach (GarvotorHaltung hal in WeldeLin.Get().dictPipes.Values)
            {
                if (hal.isSelected)
                {
                    hal.Strassenname = strName;
                    hal.Strassenschluessel = strKey;
                }
            }
        }

        /// <summary>
        /// Redraws the network in the temporary drawing mode. Selection methods call it so flag
        /// changes become visible.
        /// </summary>
        public void drawTemp()
        {
            WeldeLin.Get().drawNetTempMode();
        }


        #endregion

        #region Interface-Functions

        /// <summary>
        /// Interface adapter. Note the swapped argument order: the interface takes isSelection
        /// first, selectInsidePolygon takes filter first.
        /// </summary>
        public void IF_SelectPolygon(bool isSelection, int filter = 0)
        {
            selectInsidePolygon(filter, isSelection);
        }

        public void IF_AddSelectedObject(isl_interface_Sewer obj)
        {
            // The cast requires a weldelinObjekt. Any other implementation of the interface throws
            // InvalidCastException.
            addSelectedObject((weldelinObjekt)obj);
        }

        public bool IF_IsMarked(isl_interface_Sewer obj)
        {
            // Same cast requirement as IF_AddSelectedObject. The check itself goes through
            // isMarked.
            return isMarked((weldelinObjekt)obj);
        }

        public bool IF_CopyPavement(garvotor_interface_oberbauten3D_sewerPavement pV, bool isOld, bool overWrite, out string msg, int objectType = 0, isl_interface_Sewer parentObj = null)
        {
            // A null parentObj stays null through the cast and reaches copyPavement as the default
            // parent.
            return copyPavement(pV, objectType, isOld, overWrite, out msg, (weldelinObjekt)parentObj);
        }
        #endregion

    } // class end
} // nameSpace end
