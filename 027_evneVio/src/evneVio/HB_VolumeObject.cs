/*
 * Wraps a VolumeObject3D so it can be drawn and described in object information. drawObject and
 * GetHullcurve both move the volume's container through the parent 3D system and the object's own
 * 3D system into coordSys. They compute a 2D view or hull there and then undo the steps in
 * mirrored order, so the container is back in its usual placement afterwards. HB_View2D holds the
 * settings that choose between a filled or edge view, the viewing direction or a plane cut, and
 * triangulation labels. Name, material and volume come from the linked component, the volume's
 * original layer definition and the container.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using valtenia.VectorGeometry;
using zalroRia;

namespace evneVio
{
    public class HB_VolumeObject : lorlaZa.garvotor_interface_drawable, fennoNor.selbeLor.garvotor_interface_objectInformation
    {
        /// <summary>
        /// View settings read by drawObject: whether a 2D view is drawn, whether it is filled or
        /// shown as edges, the viewing direction or cut plane, and how triangulation labels look.
        /// </summary>
        public class HB_View2D
        {
            public enum ViewMode
            {
                fromAbove,
                fromUnderneath,
                cutThrough
            }
            private bool draw2D = true;
            private bool fillColor = true;
            private bool showTriangulation = false;
            /// <summary>
            /// Takes the global text size when the instance is created; later changes to the
            /// options do not reach existing instances.
            /// </summary>
            private double triangulationTextSize = BuildingModuleInterface._Instance._InternalOptions.TextSize;
            /// <summary>
            /// Localized default label prefix, with "Volume" as the fallback text.
            /// </summary>
            private string triangulationPrefix = garvotor_multilanguage.TM.GetString("HB_Volume", "Volume");
            private ViewMode mode = ViewMode.fromAbove;
            /// <summary>
            /// Stays null until DefineCutPlain is called; drawObject hands it to the cut view only
            /// in cutThrough mode with fill enabled.
            /// </summary>
            private galnono.PlaneDefinition cutPlain = null;

            public HB_View2D()
            {
            }

            /// <summary>
            /// Soll als Grundlage für eine 2D-Ebene verwendet werden.
            /// </summary>
            public bool _Draw2D
            {
                get { return draw2D; }
                set { draw2D = value; }
            }

            /// <summary>
            /// Füllfarbe
            /// </summary>
            public bool _FillColor
            {
                get { return fillColor; }
                set { fillColor = value; }
            }

            /// <summary>
            /// Zeige Triangulationkanten
            /// </summary>
            public bool _ShowTriangulation
            {
                get { return showTriangulation; }
                set { showTriangulation = value; }
            }

            /// <summary>
            /// Textgröße für TriangulationText
            /// </summary>
            public double _TriangulationTextSize
            {
                get { return triangulationTextSize; }
                set { triangulationTextSize = value; }
            }

            /// <summary>
            /// Prefix für den Triangulationtext
            /// </summary>
            public string _TriangulationPrefix
            {
                get { return triangulationPrefix; }
                set { triangulationPrefix = value; }
            }

            /// <summary>
            /// Sichtweise
            /// </summary>
            public ViewMode _Mode
            {
                get { return mode; }
                set { mode = value; }
            }

            /// <summary>
            /// Ausschnitt
            /// </summary>
            public galnono.PlaneDefinition _CutPlain
            {
                get { return cutPlain; }
                set { cutPlain = value; }
            }

            /// <summary>
            /// Switches to cutThrough and builds the cut plane through the triangle raised by
            /// planeHeight. A null triangle leaves mode and plane unchanged. The caller's triangle
            /// vertices are raised in place, so passing the same triangle again raises it a second
            /// time. For example, vertices at Z = 0 with planeHeight 1.2 give a plane at Z = 1.2.
            /// </summary>
            public void DefineCutPlain(Triangle planeTriangle, double planeHeight)
            {
                if (planeTriangle != null)
                {
                    mode = ViewMode.cutThrough;
                    cutPlain = new galnono.PlaneDefinition();

                    planeTriangle.Vertex1.Z += planeHeight;
                    planeTriangle.Vertex2.Z += planeHeight;
                    planeTriangle.Vertex3.Z += planeHeight;

                    cutPlain.Define3D(planeTriangle.Vertex1, planeTriangle.Vertex2, planeTriangle.Vertex3);
                }
            }
        }

        /// <summary>
        /// Replaced by the constructor argument, so this default instance is only briefly used.
        /// </summary>
        private zalroRia.VolumeObject3D volumeObject = new VolumeObject3D();
        private galnono.CoordinateSystemTool.CoordinateSystem3D coordSys; // h.v.l. Koordinatensystem
        private galnono.CoordinateSystemTool.CoordinateSystem3D coordSys3D; // dreidimensionales Koordinatensystem, hier wird die Transfomation übergeben
        private galnono.CoordinateSystemTool.CoordinateSystem3D parentCoordSys3D; // dreidimensionales Koordinatensystem, hier wird die Transfomation übergeben
        private string name = "";
        private HB_VolumeObject.HB_View2D view2D = new HB_VolumeObject.HB_View2D();
        /// <summary>
        /// The component link; _Name prefers the component's text when this link resolves.
        /// </summary>
        private HB_GuidBauteil bauteilLink = new HB_GuidBauteil(); // Link zum Bauteil

        public HB_VolumeObject(zalroRia.VolumeObject3D volume)
        {
            volumeObject = volume;
        }

        /// <summary>
        /// Returns the linked component's ToString() when GetParentBauteil finds one, and otherwise
        /// the stored name. The setter therefore only changes the fallback text.
        /// </summary>
        public string _Name
        {
            get
            {
                HB_Bauteil bauteil = GetParentBauteil();
                if (bauteil != null)
                {
                    return bauteil.ToString();
                }
                return name;
            }
            set { name = value; }
        }

        public zalroRia.VolumeObject3D _VolumeObject
        {
            get { return volumeObject; }
            set { volumeObject = value; }
        }

        /// <summary>
        /// Available only through the volume's original layer definition; without one the result is
        /// null.
        /// </summary>
        public callator.UserDefinedFormulaContainer _UserDefinedFormulaContainer
        {
            get
            {
                if (volumeObject.OriginalLayerDefinition != null)
                {
                    return (callator.UserDefinedFormulaContainer)volumeObject.OriginalLayerDefinition.IF_GetUserDefinedFormulaContainer();
                }
                return null;
            }
        }

        public galnono.CoordinateSystemTool.CoordinateSystem3D _CoordSys
        {
            get { return coordSys; }
            set { coordSys = value; }
        }

        public galnono.CoordinateSystemTool.CoordinateSystem3D _CoordSys3D
        {
            get { return coordSys3D; }
            set { coordSys3D = value; }
        }

        public galnono.CoordinateSystemTool.CoordinateSystem3D _ParentCoordSys3D
        {
            get { return parentCoordSys3D; }
            set { parentCoordSys3D = value; }
        }

        public HB_VolumeObject.HB_View2D _View2D
        {
            get { return view2D; }
            set { view2D = value; }
        }

        public HB_GuidBauteil _BauteilLink
        {
            get { return bauteilLink; }
            set { bauteilLink = value; }
        }

        /// <summary>
        /// Same source as the formula container; null when there is no original layer definition or
        /// when its material is not a GARVOTORMaterial.
        /// </summary>
        public ObreDex.GARVOTORMaterial _Material
        {
            get
            {
                if (volumeObject.OriginalLayerDefinition != null)
                {
                    return volumeObject.OriginalLayerDefinition.IF_GetMaterial() as ObreDex.GARVOTORMaterial;
                }
                return null;
            }
        }

        #region garvotor_interface_drawable Members

        /// <summary>
        /// Draws nothing unless both coordSys and coordSys3D are set, and returns true in every
        /// case. The 3D body is drawn whenever those systems exist, even with _Draw2D off.
        /// </summary>
        public bool drawObject(lorlaZa.localDisplayList GL)
        {
            if ((coordSys != null) && (coordSys3D != null))
            {
                if (view2D._Draw2D)
                {
                    // Brings the container into coordSys's frame so the 2D view is computed there.
                    // The mirrored sequence after the view is built restores the container, and
                    // the 3D drawing below depends on that restored placement.
                    volumeObject._Container.TransformIN(parentCoordSys3D);
                    volumeObject._Container.TransformIN(coordSys3D);
                    volumeObject._Container.TransformOUT(coordSys);

                    // Additional edges are always shown; the triangulation flag is OR-ed in only
                    // when _ShowTriangulation is set.
                    zalroRia.VolumeObject3D.ViewingOption2D viewingOption = VolumeObject3D.ViewingOption2D.additionalEdges;
                    if (view2D._ShowTriangulation)
                    {
                        viewingOption = VolumeObject3D.ViewingOption2D.additionalEdges | VolumeObject3D.ViewingOption2D.triangulation;
                    }

                    // The filled views use red, and the mode picks the direction or the plane cut.
                    // The cut variant ignores the triangulation options. An unfilled view is
                    // always an edge view in the object colour, whatever the mode.
                    if (view2D._FillColor)
                    {
                        if (view2D._Mode == HB_VolumeObject.HB_View2D.ViewMode.fromAbove)
                        {
                            volumeObject.CalculateNewColoredView2DFromAbove(viewingOption, System.Drawing.Color.Red, view2D._TriangulationTextSize, view2D._TriangulationPrefix);
                        }
                        else if (view2D._Mode == HB_VolumeObject.HB_View2D.ViewMode.fromUnderneath)
                        {
                            volumeObject.CalculateNewColoredView2DFromUnderneath(viewingOption, System.Drawing.Color.Red, view2D._TriangulationTextSize, view2D._TriangulationPrefix);
                        }
                        else if (view2D._Mode == HB_VolumeObject.HB_View2D.ViewMode.cutThrough)
                        {
                            volumeObject.CalculateNewColoredView2DAtPlaneCut(view2D._CutPlain, System.Drawing.Color.Red);
                        }
                    }
                    else
                    {
                        volumeObject.CalculateEdgeView2D(viewingOption, volumeObject.GetObjectColor(), view2D._TriangulationTextSize, view2D._TriangulationPrefix);
                    }
                    volumeObject._Container.TransformIN(coordSys);
                    volumeObject._Container.TransformOUT(coordSys3D);
                    volumeObject._Container.TransformOUT(parentCoordSys3D);

                    // Adaptive modes are switched on only around a filled 2D view and switched off
                    // right after it.
                    if (view2D._FillColor == true)
                    {
                        GL.AddAdaptiveModesOn();
                    }
                    volumeObject.ObjectView2D.IF_DrawObject(GL);
                    if (view2D._FillColor == true)
                    {
                        GL.AddAdaptiveModesOff();
                    }
                }
                GL.AddTriangulationOnly3D();
                GL.AddColorDef3D(volumeObject.GetObjectColor());

                // A layer material with transparency above 0 takes the material-aware 3D-only
                // path. If there is no material, or transparency is 0 or less, the normal
                // container drawing is used.
                bool isDrawn = true;
                ObreDex.GARVOTORMaterial layerMaterial = volumeObject.getLayerMaterial();
                if (layerMaterial != null)
                {
                    if (layerMaterial._Transparenz > 0)
                    {
                        volumeObject._Container.drawObjectOnly3D(GL, this, layerMaterial);
                        isDrawn = false;
                    }
                }
                if (isDrawn == true)
                {
                    volumeObject._Container.drawObject(GL, this);
                }
            }
            return true;
        }

        #endregion // garvotor_interface_drawable Members

        #region garvotor_interface_objectInformation Members

        /// <summary>
        /// Builds a multi-line text from the name (with a line break only if the name is
        /// non-empty), then the material designation on its own line, then the volume. Example:
        /// "Wall\r\nConcrete\r\n12.346 m³".
        /// </summary>
        public void IF_GetObjectInformation(fennoNor.selbeLor.garvotor_interface_objectInformationCallback cb)
        {
            string text = _Name;
            if (text != "")
            {
                text = text + "\r\n";
            }
            if (_Material != null)
            {
                text = text + _Material._Bezeichnung + "\r\n";
            }
            text = text + VolumeAsString();
            cb.IF_SetObjectName(text);
        }

        #endregion // garvotor_interface_objectInformation Members

        /// <summary>
        /// Returns 0.0 when there is no volume object; otherwise the container computes the volume.
        /// </summary>
        public double GetVolume()
        {
            double volume = 0.0;
            if (volumeObject != null)
            {
                volume = volumeObject._Container.CalculateVolume();
            }
            return volume;
        }

        public HB_Bauteil GetParentBauteil()
        {
            return bauteilLink.GetBauteil();
        }

        public string VolumeAsString()
        {
            // Rounds to three decimals, so 12.34567 becomes "12.346 m³"; the number is formatted
            // with the current culture.
            return Math.Round(GetVolume(), 3) + " m³";
        }

        /// <summary>
        /// Returns null when either coordinate system is missing. Otherwise the largest hull is
        /// taken while the container sits in coordSys's frame, so its points are in that frame. The
        /// container is then restored, and the 2D polyline is copied into a 3D polyline wrapped in
        /// a named line.
        /// </summary>
        public torvaRel.CommonDataNamedLine GetHullcurve()
        {
            torvaRel.CommonDataNamedLine namedLine = null;
            if ((coordSys != null) && (coordSys3D != null))
            {
                volumeObject._Container.TransformIN(parentCoordSys3D);
                volumeObject._Container.TransformIN(coordSys3D);
                volumeObject._Container.TransformOUT(coordSys);
                GeometrieManager.GeoObjectPolyline hull = volumeObject.GetLargestHull();
                volumeObject._Container.TransformIN(coordSys);
                volumeObject._Container.TransformOUT(coordSys3D);
                volumeObject._Container.TransformOUT(parentCoordSys3D);

                GeometrieManager.GeoObjectPolyline3D hull3D = new GeometrieManager.GeoObjectPolyline3D();
                hull.AddToPolyline3D(hull3D);
                namedLine = new torvaRel.CommonDataNamedLine();
                namedLine.AddPolyline3D(hull3D);
            }
            return namedLine;
        }

        public List<GeometrieManager.GeoObjectPolyline> GetView2DPolylines()
        {
            // Delegates directly to the volume object; no coordinate transformation is applied
            // here.
            return volumeObject.GetView2DPolylines();
        }
    }
}
