/*
 * Represents a straight navigation line between two NavigationPoints. It is serialized as its
 * start and end points, followed by the base-class data. drawObject emits the line into a
 * localDisplayList, choosing colour and markers from several inputs: the line's active flag,
 * whether highlighting is running, whether this line is the selected destination, and the shared
 * UI status in NavigationData._Instance. Only some branches call SetConnectedObject, which ties
 * the emitted geometry to this line.
 */
using GeometrieManager;
using caldero;
using lorlaZa;
using System.Drawing;

namespace privanex
{
    public class NavigationLine : NavigationObject, SerializationInterface, garvotor_interface_drawable
    {
        /// <summary>
        /// Both endpoints default to new points, so a line built with the parameterless constructor
        /// still has endpoint objects to serialize and draw.
        /// </summary>
        private NavigationPoint startPoint = new NavigationPoint();
        private NavigationPoint endPoint = new NavigationPoint();
        private NavigationPolyLine parentLine;

        #region Interfaces

        #region SerializationInterface
        /// <summary>
        /// Order is version, start point, end point, then base data; reading has to follow the same
        /// order.
        /// </summary>
        public override void DefineSerializationData(SerializationCallback cb)
        {
            cb.HandleVersion(1);
            cb.AddObject(startPoint);
            cb.AddObject(endPoint);
            base.DefineSerializationData(cb);
        }
        #endregion SerializationInterface

        #region garvotor_interface_drawable
        public NavigationPoint StartPoint
        {
            get { return startPoint; }
            set { startPoint = value; }
        }
        public NavigationPoint EndPoint
        {
            get { return endPoint; }
            set { endPoint = value; }
        }
        public bool drawObject(localDisplayList GL)
        {
            // Border/fill modes, line width and adaptive mode are set before any branch, so every
            // branch below starts from the same drawing state.
            GL.AddBorderFillModes(false, false);

            GL.AddLineWidth(lineWidth);
            GL.AddAdaptiveModesOff();

            // For an active line at most one branch applies, and a UI status not listed below adds
            // no geometry beyond the state set above.
            if (_IsActive)
            {
                // During highlighting only the name label is emitted at the start point's X/Y; no
                // line is drawn and nothing is connected.
                if (GL.PerformingHighlight)
                {
                    GL.AddText2D("Linie: " + _Name, startPoint._InternalGeoPoint.X, startPoint._InternalGeoPoint.Y, diameterPointActive);
                } else if (this == NavigationData._Instance.CurrentSelectedDestinationObject)
                {

                    // The selected destination is shown as two filled green points at its ends,
                    // each 0.5 larger than diameterPointActive; the segment itself is not drawn
                    // here.
                    GL.AddBorderFillModes(false, true);
                    GL.AddColorDef(System.Drawing.Color.Green);
                    GL.AddLineWidth(lineWidth + 0.2);
                    GL.AddPoint3D(startPoint._InternalGeoPoint, diameterPointActive + 0.5);
                    GL.AddPoint3D(endPoint._InternalGeoPoint, diameterPointActive + 0.5);


                } else if (NavigationData._Instance.CurrentUIStatus == garvotor_naviConnection.UIStatus.None)
                {
                    // With no UI step in progress the line is drawn in the active border colour
                    // and connected to this object.
                    GL.AddColorDef(NavigationData._Instance.ActiveColorBorder);
                    GL.AddLine3D(startPoint._X, startPoint._Y, startPoint._Z, endPoint._X, endPoint._Y, endPoint._Z);
                    GL.SetConnectedObject(this);

                } else if (NavigationData._Instance.CurrentUIStatus == garvotor_naviConnection.UIStatus.SelectStartPoint || NavigationData._Instance.CurrentUIStatus == garvotor_naviConnection.UIStatus.SelectEndPoint || NavigationData._Instance.CurrentUIStatus == garvotor_naviConnection.UIStatus.SelectDriectionPoint || NavigationData._Instance.CurrentUIStatus == garvotor_naviConnection.UIStatus.FinishedNavigation)
                {
                    // While start, end or direction points are being selected, or once navigation
                    // has finished, the line is drawn in the inactive colour and is not connected
                    // to this object.
                    GL.AddColorDef(NavigationData._Instance.InactiveColor);
                    GL.AddLine3D(startPoint._X, startPoint._Y, startPoint._Z, endPoint._X, endPoint._Y, endPoint._Z);
                }else if (NavigationData._Instance.CurrentUIStatus == garvotor_naviConnection.UIStatus.StopTrace)
                {
                    // In StopTrace the line keeps the active border colour but, unlike the None
                    // case, is not connected.
                    GL.AddColorDef(NavigationData._Instance.ActiveColorBorder);
                    GL.AddLine3D(startPoint._X, startPoint._Y, startPoint._Z, endPoint._X, endPoint._Y, endPoint._Z);
                }else if (NavigationData._Instance.CurrentUIStatus == garvotor_naviConnection.UIStatus.SelectDirectionLine)
                {
                    // While a direction line is being selected, the line turns green and is
                    // connected to this object.
                    GL.AddColorDef(System.Drawing.Color.Green);
                    GL.AddLine3D(startPoint._X, startPoint._Y, startPoint._Z, endPoint._X, endPoint._Y, endPoint._Z);
                    GL.SetConnectedObject(this);
                }
            }
            else
            {
                // Inactive lines always use the inactive colour and are still connected, unlike
                // the greyed-out active branch above.
                GL.AddColorDef(NavigationData._Instance.InactiveColor);
                GL.AddLine3D(startPoint._X, startPoint._Y, startPoint._Z, endPoint._X, endPoint._Y, endPoint._Z);
                GL.SetConnectedObject(this);


            }


            // Returns true on every path.
            return true;
        }

        #endregion garvotor_interface_drawable

        #endregion Interfaces 

        #region Constructors
        public NavigationLine()
        {
        }
        
        /// <summary>
        /// Replaces the default endpoint objects with the given points.
        /// </summary>
        public NavigationLine(NavigationPoint startpoint, NavigationPoint endpoint)
        {
            startPoint = startpoint;
            endPoint = endpoint;
        }
	    #endregion Constructors
    } // NavigationLine
} // namespace privanex
