/*
 * Represents one triangle of a navigation surface, defined by three NavigationPoints. It is
 * serialized as version, points A, B and C, then base data. When the triangle is active,
 * drawObject outlines it in a dashed style. Under the Flaechen filter it also draws in black each
 * side that coincides with a line of the parent component's polylines. Inactive triangles emit
 * only the adaptive-mode setting and no geometry.
 */
using System;
using GeometrieManager;
using caldero;
using lorlaZa;


namespace privanex
{
    public class NavigationTriangle : NavigationObject, SerializationInterface, garvotor_interface_drawable
    {

        #region Attribute
        /// <summary>
        /// triangleNumber is not among the serialized values.
        /// </summary>
        private int triangleNumber;
        private NavigationPoint pointA = new NavigationPoint();
        private NavigationPoint pointB = new NavigationPoint();
        private NavigationPoint pointC = new NavigationPoint();
        private NavigationSurface parentSurface;

        #endregion Attribute
        
        #region Interfaces

        #region SerializationInterface
        public override void DefineSerializationData(SerializationCallback cb)
        {
            cb.HandleVersion(1);
            cb.AddObject(pointA);
            cb.AddObject(pointB);
            cb.AddObject(pointC);
            base.DefineSerializationData(cb);
        }
        #endregion SerializationInterface

        #region garvotor_interface_drawable
        public NavigationPoint PointA
        {
            get { return pointA; }
            set { pointA = value; }
        }

        public NavigationPoint PointB
        {
            get { return pointB; }
            set { pointB = value; }
        }

        public NavigationPoint PointC
        {
            get { return pointC; }
            set { pointC = value; }
        }

        public int TriangleNumber
        {
            get { return triangleNumber; }
            set { triangleNumber = value; }
        }
        public bool drawObject(localDisplayList GL)
        {
            GL.AddAdaptiveModesOff();

            if (_IsActive)
            {


                // One style object is added twice, first in gray and then with the active border
                // colour, before the outline; a single RemoveLineStyle follows the outline.
                ObreDex.GARVOTORStyleLine activeStyle = new ObreDex.GARVOTORStyleLine();
                activeStyle.Linienstrich = System.Drawing.Drawing2D.DashStyle.Dash;
                activeStyle.Linienfarbe = System.Drawing.Color.Gray;
                activeStyle.Linienbreite = lineWidth;
                GL.AddLineStyle(activeStyle);

                activeStyle.Linienfarbe = NavigationData._Instance.ActiveColorBorder;
                GL.AddLineStyle(activeStyle);

                // Only the X and Y of the three corners go into the outline, so Z plays no part in
                // this drawing.
                GeoObjectPolyline polyline = new GeoObjectPolyline();

                polyline.AddPoint(pointA._X, pointA._Y);
                polyline.AddPoint(pointB._X, pointB._Y);
                polyline.AddPoint(pointC._X, pointC._Y);

                GL.AddPolyline2D(polyline);

                GL.RemoveLineStyle();

                // Only the Flaechen filter adds side lines; with any other filter just the dashed
                // outline is drawn.
                switch (NavigationData._Instance.FilterGraphics)
                {
                    case displayFilter.Flaechen:
                        {
                            GL.AddColorDef(System.Drawing.Color.Black);


                            // Any exception in the loops, such as a null parent component or line
                            // list, is swallowed. Sides already drawn stay drawn, and the
                            // remaining lines are skipped.
                            try
                            {
                                // Every line of every polyline in the parent component is tested
                                // against all three sides in both directions. For example, a line
                                // from B to A passes the first test and draws side A–B, and a side
                                // matched by several lines is drawn once per match.
                                foreach (NavigationPolyLine pl in _ParentComponent._LineList)
                                {
                                    foreach (NavigationLine nl in pl.NavigationLineList)
                                    {

                                        if ((nl.StartPoint == pointA && nl.EndPoint == pointB) || (nl.StartPoint == pointB && nl.EndPoint == pointA))
                                        {
                                            GL.AddLine2D(pointA._X, pointA._Y, pointB._X, pointB._Y);
                                        }

                                        if ((nl.StartPoint == pointB && nl.EndPoint == pointC) || (nl.StartPoint == pointC && nl.EndPoint == pointB))
                                        {
                                            GL.AddLine2D(pointB._X, pointB._Y, pointC._X, pointC._Y);
                                        }

                                        if ((nl.StartPoint == pointA && nl.EndPoint == pointC) || (nl.StartPoint == pointC && nl.EndPoint == pointA))
                                        {
                                            GL.AddLine2D(pointC._X, pointC._Y, pointA._X, pointA._Y);
                                        }
                                    }

                                }
                                
                            }
                            catch (Exception){ }
                            break;
                        }
                }



            }



            // Returns true on every path, active or not.
            return true;
        }

        #endregion garvotor_interface_drawable

        #endregion Interfaces 

        #region Constructors
        public NavigationTriangle()
        {
        }

        /// <summary>
        /// Replaces the default corner points with the given ones; the triangle number is left at
        /// 0.
        /// </summary>
        public NavigationTriangle(NavigationPoint pointA, NavigationPoint pointB, NavigationPoint pointC)
        {
            this.pointA = pointA;
            this.pointB = pointB;
            this.pointC = pointC;
        }
        #endregion Constructors
    } // NavigationTriangle
} // namespace privanex
