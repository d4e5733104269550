/*
 * Describes a navigable surface built from triangles, plus a hull outline kept as a 2D polyline, a
 * 3D polyline and a horizon object. Only the triangle list and the base-class data are serialized.
 * drawObject checks four cases in a fixed order, and the first that matches returns: a highlight
 * label, a red component highlight, the selected destination, then the display filter from
 * NavigationData._Instance. Triangles are added through the two addNavigationTriangle overloads
 * and draw themselves, while the surface adds the hull outline around them.
 */
using System;
using System.Collections.Generic;
using GeometrieManager;
using caldero;
using lorlaZa;
using System.ComponentModel;
using briraVik;
using fennoNor;
using bridaVik.DataStructures;

namespace privanex
{
    public class NavigationSurface : NavigationObject, SerializationInterface, garvotor_interface_drawable
    {

        #region Attribute
        /// <summary>
        /// The horizon and both hull polylines start empty and are not filled by this class;
        /// callers set them through the properties.
        /// </summary>
        private dgmHorizon surfaceHorizon = new dgmHorizon();
        private GeoObjectPolyline3D hullPolyline3D = new GeoObjectPolyline3D();
        private GeoObjectPolyline hullPolyline = new GeoObjectPolyline();
        private List<NavigationTriangle> navigationTriangleList = new List<NavigationTriangle>();
        #endregion Attribute
        
        #region Interfaces

        #region SerializationInterface
        /// <summary>
        /// Writes version, then the triangle list, then base data; the hull polylines and the
        /// horizon are not handed to the callback.
        /// </summary>
        public override void DefineSerializationData(SerializationCallback cb)
        {
            cb.HandleVersion(1);
            cb.AddGenericObjectList(navigationTriangleList);
            base.DefineSerializationData(cb);
        }
        #endregion SerializationInterface

        #region garvotor_interface_drawable

        /// <summary>
        /// Browsable(false) hides the list from the property grid, so only the read-only count
        /// below is shown there.
        /// </summary>
        [Description("Dreiecksliste"),
        DisplayName("Dreiecksliste"),
        Category("Eigenschaften"),
        Browsable(false)]
        public List<NavigationTriangle> _NavigationTriangleList
        {
            get { return navigationTriangleList; }
            set { navigationTriangleList = value; }
        }

        [Description("Anzahl Dreiecke"),
        DisplayName("Anzahl Dreiecke"),
        Category("Eigenschaften"),
        ReadOnly(true)]
        public int NavigationTriangleListCount
        {
            get
            {
                // Returns 0 instead of throwing when the list has been replaced with null through
                // the setter.
                if (navigationTriangleList != null)
                    return navigationTriangleList.Count;
                else
                    return 0;
            }
        }

        public GeoObjectPolyline HullPolyline
        {
            get { return hullPolyline; }
            set { hullPolyline = value; }
        }

        public dgmHorizon SurfaceHorizon
        {
            get { return surfaceHorizon; }
            set { surfaceHorizon = value; }
        }

        public GeoObjectPolyline3D HullPolyline3D
        {
            get { return hullPolyline3D; }
            set { hullPolyline3D = value; }
        }

        public bool drawObject(localDisplayList GL)
        {
            GL.AddBorderFillModes(false, false);
            GL.AddAdaptiveModesOff();

            GL.AddLineWidth(lineWidth);

            if (GL.PerformingHighlight)
            {
                // Highlight mode is stopped while the label and outline are emitted and restarted
                // before returning, so these primitives are added outside highlight mode.
                GL.StopHighlightMode();
                GeoPoint centerpoint = new GeoPoint();
                // The name label is centred on the gravity point computed from the 2D hull.
                HullPolyline.CalculateGravityPoint(ref centerpoint);
                GL.AddAdaptiveModesOff();
                GL.AddBorderFillModes(true,true);
                GL.AddColorDef(System.Drawing.Color.Black, System.Drawing.Color.Black);
                GL.AddText2D("Fläche: " + _Name, centerpoint.X, centerpoint.Y, 0.075);
               
                GL.AddColorDef(System.Drawing.Color.DarkOrange, System.Drawing.Color.DarkOrange);
                GL.AddPolyline2D(HullPolyline, 0.01, 60.0);


                GL.StartHighlightMode();
                return true;
            }

            // When this surface's parent component is the one chosen for highlighting, triangles
            // and hull are drawn in red and the method returns before the destination and filter
            // checks. The null test keeps a surface whose parentComponent is null from matching
            // when nothing is selected.
            if (NavigationData._Instance.CurrentSelectedComponentObjectForHighlight != null && NavigationData._Instance.CurrentSelectedComponentObjectForHighlight == parentComponent)
            {
                GL.AddColorDef(System.Drawing.Color.Red, System.Drawing.Color.Red);
                foreach (NavigationTriangle navitri in _NavigationTriangleList)
                {
                    navitri.drawObject(GL);
                }

                GL.AddAdaptiveModesOff();
                GL.AddBorderFillModes(true, true);
                GL.AddPolyline2D(hullPolyline, 0.02, 60.0);
                GL.SetConnectedObject(this);
                return true;
            }

            // The destination surface fills its triangles with the active fill colour. Its hull
            // turns dark orange when the current position lies on the surface, and otherwise uses
            // the active border colour.
            if (this == NavigationData._Instance.CurrentSelectedDestinationObject)
            {
                
                GL.AddColorDef(NavigationData._Instance.ActiveColorFill, NavigationData._Instance.ActiveColorFill); 

                foreach (NavigationTriangle navitri in _NavigationTriangleList)
                {
                    navitri.drawObject(GL);
                }

                GL.AddAdaptiveModesOff();
                GL.AddBorderFillModes(true, true);

                if (NavigationData._Instance.IsCurrentPositionOnSurface)
                {
                    GL.AddColorDef(System.Drawing.Color.DarkOrange, System.Drawing.Color.DarkOrange);
                }
                else
                {
                    GL.AddColorDef(NavigationData._Instance.ActiveColorBorder, NavigationData._Instance.ActiveColorFill);
                }

                GL.AddPolyline2D(hullPolyline, 0.02, 60.0);
                GL.SetConnectedObject(this);
                return true;
            }


            // Reached only when none of the cases above returned. A filter value not listed here
            // emits only the initial mode settings and no geometry.
            switch (NavigationData._Instance.FilterGraphics)
            {
                case(displayFilter.alles):
                case(displayFilter.Fixpunkte):
                    {
                        GL.AddColorDef(NavigationData._Instance.ActiveColorFill); //Flaeche
                        
                        // With grouping enabled, only the triangles are wrapped in a group tied to
                        // this surface; the hull outline is drawn after StopGroup and lies outside
                        // it.
                        if (NavigationData._Instance.GroupDisplayItemsForSelection)
                            GL.StartGroup(this);

                        foreach (NavigationTriangle navitri in _NavigationTriangleList)
                        {
                            navitri.drawObject(GL);
                        }

                        if (NavigationData._Instance.GroupDisplayItemsForSelection)
                            GL.StopGroup();

                        GL.AddColorDef(NavigationData._Instance.ActiveColorBorder, NavigationData._Instance.ActiveColorFill); //Flaeche

                        // This branch uses the object's lineWidth, while the other hull outlines
                        // pass a fixed 0.02.
                        GL.AddPolyline2D(hullPolyline, lineWidth, 60.0);
                        GL.SetConnectedObject(this);
                        break;
                    }

                case(displayFilter.Flaechen):
                case(displayFilter.FlaecheName):
                    {
                        // Flaechen outlines every surface, while FlaecheName outlines only the
                        // surface stored as FilterSurface; triangles are not drawn in either case.
                        if (NavigationData._Instance.FilterGraphics == displayFilter.Flaechen || (NavigationData._Instance.FilterGraphics == displayFilter.FlaecheName && this == NavigationData._Instance.FilterSurface))
                        {
                            GL.AddAdaptiveModesOff();
                            GL.AddBorderFillModes(true, true);

                            GL.AddColorDef(NavigationData._Instance.ActiveColorBorder, NavigationData._Instance.ActiveColorFill); //Flaeche

                            GL.AddPolyline2D(HullPolyline, 0.02, 40.0);

                            GL.SetConnectedObject(this);
                        }
                        break;
                    }

            }


                // Returns true on every path.
                return true;
        }


        #endregion garvotor_interface_drawable

        #endregion Interfaces

        #region Constructors
        public NavigationSurface()
        {
        }
        #endregion Constructors
        
        #region Methods
        /// <summary>
        /// Appends without checking for null or duplicates, and does not link the triangle back to
        /// this surface.
        /// </summary>
        public void addNavigationTriangle(NavigationTriangle navigationTriangle)
        {
            navigationTriangleList.Add(navigationTriangle);
        }

        public void addNavigationTriangle(NavigationPoint pointA, NavigationPoint pointB, NavigationPoint pointC)
        {
           // Wraps the three points in a new triangle whose TriangleNumber stays at its default of
           // 0.
           NavigationTriangle triangle = new NavigationTriangle(pointA,pointB,pointC);
            navigationTriangleList.Add(triangle);
        }
        #endregion Methods
    } // NavigationSurface
} // namespace privanex
