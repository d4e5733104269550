/*
 * Models a polyline as an ordered list of NavigationLine segments, with a lazily built list of
 * their distinct endpoints. Only the segment list is serialized; the point list is derived from it
 * on demand. drawObject chooses among three branches using shared state in
 * NavigationData._Instance: the parent component is highlighted, this polyline is selected, or the
 * display filter decides. Some branches also ask every segment to draw itself.
 * drawObjectHighLightOnly is a lighter path that adds just the active segments in orange inside a
 * group.
 */
using System;
using System.Collections.Generic;
using System.Linq;


using caldero;
using System.Drawing;
using lorlaZa;
using System.ComponentModel;

namespace privanex
{
    public class NavigationPolyLine : NavigationObject, SerializationInterface, garvotor_interface_drawable
    {
        /// <summary>
        /// Segments are kept in the order they were added; drawObject places its label at the end
        /// point of the first segment.
        /// </summary>
        List<NavigationLine> navigationLineList = new List<NavigationLine>();
        /// <summary>
        /// Cache filled by getPolyLinePoints or the setter; addNavigationLine does not touch it, so
        /// once built it can fall behind the segment list.
        /// </summary>
        List<NavigationPoint> navigationPointList = new List<NavigationPoint>();

        public override void DefineSerializationData(SerializationCallback cb)
        {
            cb.HandleVersion(1);
            // The point list is not written, so after loading it is rebuilt from the segments by
            // getPolyLinePoints while it is empty.
            cb.AddGenericObjectList(navigationLineList);
            base.DefineSerializationData(cb);
        }

        // ----------------------------------------
        // Liste der Linien
        [System.ComponentModel.Description(" Liniensegmente")]
        [System.ComponentModel.DisplayName("Anzahl Liniensegmente")]
        [System.ComponentModel.Category("Eigenschaften")]
        [System.ComponentModel.Browsable(false)]
        public List<NavigationLine> NavigationLineList
        { get { return this.navigationLineList; } set { this.navigationLineList = value; } }

        // ----------------------------------------
        // Anzahl Linien
        [System.ComponentModel.Description("Anzahl Liniensegmente")]
        [System.ComponentModel.DisplayName("Anzahl Liniensegmente")]
        [System.ComponentModel.Category("Eigenschaften")]
        [System.ComponentModel.ReadOnly(true)]
        public int NavigationLineCount
        {
            get 
            {
                // Returns 0 when the list has been set to null through the setter.
                if (navigationLineList != null)
                {
                    return navigationLineList.Count;
                }
                return 0;
            }
        }

        public List<NavigationPoint> NavigationPointList
        { get { return this.navigationPointList; } set { this.navigationPointList = value; } }

        public List<NavigationPoint> getPolyLinePoints()
        {
            // Built only when empty; once filled, the cached list is returned as it is, even if
            // segments were added later.
            if (this.navigationPointList.Count == 0)
            {
                foreach (NavigationLine navLineUnit in this.navigationLineList)
                {
                    // The start and end of each segment are added in order, skipping any that
                    // List.Contains already finds, so segments A-B and B-C sharing the same B
                    // yield A, B, C.
                    if (!this.navigationPointList.Contains(navLineUnit.StartPoint))
                    {
                        this.navigationPointList.Add(navLineUnit.StartPoint);
                    }
                    if (!this.navigationPointList.Contains(navLineUnit.EndPoint))
                    {
			this.navigationPointList.Add(navLineUnit.EndPoint);
                    }
                }
            }
            return this.navigationPointList;
        }

        public bool drawObject(lorlaZa.localDisplayList GL)
        {
            // Ansichtsmodus setzen
            GL.AddBorderFillModes(true, false);
	    GL.AddAdaptiveModesOff() ;
            GL.AddLineWidth(lineWidth);


            // The label needs at least one segment because it is placed at the first segment's end
            // point, with size 0.15.
            if (GL.PerformingHighlight && this.navigationLineList.Count > 0)
            {
                GL.AddText2D("Polylinie: " + this._Name,
                    this.navigationLineList[0].EndPoint._InternalGeoPoint.X,
                    this.navigationLineList[0].EndPoint._InternalGeoPoint.Y,
                    0.15);
            }

            // The parent component is highlighted: only active segments are drawn, in red at
            // lineWidth + 0.02, and they are grouped when GroupDisplayItemsForSelection is set.
            if (NavigationData._Instance.CurrentSelectedComponentObjectForHighlight != null && NavigationData._Instance.CurrentSelectedComponentObjectForHighlight == parentComponent)
            {
                GL.AddColorDef(System.Drawing.Color.Red);
                GL.AddLineWidth(lineWidth + 0.02);

		if( NavigationData._Instance.GroupDisplayItemsForSelection )
				GL.StartGroup( this ) ;
                foreach (NavigationLine navigationLineInstance in this.navigationLineList)
                {
		    if( navigationLineInstance._IsActive )
			GL.AddLine3D(navigationLineInstance.StartPoint._X,
                                                navigationLineInstance.StartPoint._Y,
                                                navigationLineInstance.StartPoint._Z,
                                                navigationLineInstance.EndPoint._X,
                                                navigationLineInstance.EndPoint._Y,
                                                navigationLineInstance.EndPoint._Z);
                }
		if( NavigationData._Instance.GroupDisplayItemsForSelection )
				GL.StopGroup() ;

                GL.SetConnectedObject(this);


                //darstellung der navigationLinie damit der punkt auch connected wird
                if (!GL.PerformingHighlight)
                {
                    // Segments draw themselves only outside the highlight pass, so a highlight
                    // pass adds only the red lines.
                    foreach (NavigationLine navigationLineInstance in navigationLineList)
                        navigationLineInstance.drawObject(GL);
                }
            }
            else if (NavigationData._Instance.CurrentSelectedPolyLine != null &&
                NavigationData._Instance.CurrentSelectedPolyLine == this)
            {
                // This polyline is the selected one: every segment, active or not, is drawn in red
                // at lineWidth + 0.08, with no grouping and no per-segment draw.
                GL.AddColorDef(System.Drawing.Color.Red);
                GL.AddLineWidth(lineWidth + 0.08);

                foreach (NavigationLine navigationLineInstance in this.navigationLineList)
                {
                    GL.AddLine3D(navigationLineInstance.StartPoint._X,
                        navigationLineInstance.StartPoint._Y,
                        navigationLineInstance.StartPoint._Z,
                        navigationLineInstance.EndPoint._X,
                        navigationLineInstance.EndPoint._Y,
                        navigationLineInstance.EndPoint._Z);
                }

                GL.SetConnectedObject(this);
                
            }
            else
            {

                // Only alles, Fixpunkte, Linien and LinieName get past this switch; any other
                // filter returns at once, leaving only the mode setup and any highlight label.
                switch (NavigationData._Instance.FilterGraphics)
                {

		  case displayFilter.alles: 
                case displayFilter.Fixpunkte : 
                case displayFilter.Linien :
                case displayFilter.LinieName : break ;
			default: return true ;
                }

                // Among the filters that pass, Fixpunkte is the only one that uses
                // ActiveColorBorder.
                if( NavigationData._Instance.FilterGraphics == displayFilter.alles
				|| NavigationData._Instance.FilterGraphics == displayFilter.Linien
				 || NavigationData._Instance.FilterGraphics == displayFilter.LinieName )
                {
                    GL.AddColorDef(System.Drawing.Color.DimGray);
                }
                else
                {
                    GL.AddColorDef(NavigationData._Instance.ActiveColorBorder);
                }

                // Segments are drawn for alles and Linien, and for LinieName only when this is
                // FilterPolyLine; under Fixpunkte the color is set but no segments are added.
                if ( NavigationData._Instance.FilterGraphics == displayFilter.alles
				|| NavigationData._Instance.FilterGraphics == displayFilter.Linien
				|| ( NavigationData._Instance.FilterGraphics == displayFilter.LinieName
					&& this == NavigationData._Instance.FilterPolyLine )   )
                {
                    if ( NavigationData._Instance.GroupDisplayItemsForSelection )
					GL.StartGroup( this ) ;
		    foreach (NavigationLine navigationLineInstance in this.navigationLineList)
                    {
			// Inactive segments are skipped here, as in the highlight branch.
			if( navigationLineInstance._IsActive )
                        GL.AddLine3D(navigationLineInstance.StartPoint._X,
                            navigationLineInstance.StartPoint._Y,
                            navigationLineInstance.StartPoint._Z,

                            navigationLineInstance.EndPoint._X,
                            navigationLineInstance.EndPoint._Y,
                            navigationLineInstance.EndPoint._Z);

                    }

                    if( NavigationData._Instance.GroupDisplayItemsForSelection )
					GL.StopGroup() ;
                    GL.SetConnectedObject(this);

                    // lines are not connected by navigation algorithm
                    // therefore it is mandatory to draw navigaiton lines

                    // darstellung der navigationLinie damit der punkt auch connected wird
                    if (!GL.PerformingHighlight)
                        {
                            foreach (NavigationLine navigationLineInstance in this.navigationLineList)
                                navigationLineInstance.drawObject(GL);
                        }

                }

            }
            // Every path returns true.
            return true;
        }



        /// <summary>
        /// Unlike drawObject, it always groups its segments, never calls SetConnectedObject, sets
        /// neither line width nor adaptive modes, and ignores the display filter.
        /// </summary>
        public bool drawObjectHighLightOnly(lorlaZa.localDisplayList GL)
        {
            Color myColor = System.Drawing.Color.Orange;

            // Ansichtsmodus setzen
            GL.AddBorderFillModes(true, false);
            GL.AddColorDef(myColor);

            GL.StartGroup( this );
            foreach (NavigationLine navigationLineInstance in this.navigationLineList)
            {
		// Inactive segments are skipped.
		if( navigationLineInstance._IsActive )
              GL.AddLine3D( navigationLineInstance.StartPoint._X ,
                         navigationLineInstance.StartPoint._Y,
                         navigationLineInstance.StartPoint._Z,
                         navigationLineInstance.EndPoint._X,
                         navigationLineInstance.EndPoint._Y,
                         navigationLineInstance.EndPoint._Z);
            }
            GL.StopGroup();

	return true ;
        }

        /// <summary>
        /// Appends the segment without updating the cached point list.
        /// </summary>
        public void addNavigationLine(NavigationLine navigationLine)
        {
            this.navigationLineList.Add(navigationLine);
        }

        /// <summary>
        /// Wraps the two points in a new NavigationLine and appends it, again leaving the cached
        /// point list untouched.
        /// </summary>
        public void addNavigationLine(NavigationPoint startpoint, NavigationPoint endpoint)
        {
            NavigationLine newNavigationLine = new NavigationLine(startpoint, endpoint);
            this.navigationLineList.Add(newNavigationLine);
        }

        public NavigationPolyLine()
        {
        }

        /// <summary>
        /// The parent set here is what drawObject compares with the component selected for
        /// highlighting.
        /// </summary>
        public NavigationPolyLine(ComponentObject parent)
        {
            this.parentComponent = parent;
        }
    }
}
