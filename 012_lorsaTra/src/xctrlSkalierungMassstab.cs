/*
 * Scales and rotates the plan behind BaseNode from user input, then refreshes the project
 * graphics. Scaling parses the entered scale and derives a factor from the CAD layer's stored
 * GlobalScale and unit. It applies that factor about the layer's lower-left extent corner.
 * Rotation turns the node about the origin and then shifts it so its extent minimum returns to
 * where it was. OldLayerExtents and NewLayerExtents are shared by these steps and refilled on each
 * use. Closing closes the parent form and calls the callback; for an import it then checks
 * coordinates and saves the project.
 */
using System;
using System.Windows.Forms;
using galnono;
using GeometrieManager;
using caltaBex;

namespace lorsaTra
{
    public partial class xctrlSkalierungMassstab : DevExpress.XtraEditors.XtraUserControl
    {

        /// <summary>
        /// Must be set before any button is used. Every transform goes through it, but extents and
        /// scale values are only read when its InternalObject is a projectCadLayerEntry.
        /// </summary>
        public torvaRel.CommonDataObjectNode BaseNode;
        /// <summary>
        /// Reused on every call; CalculateExtents resets it with Init before filling it, so no
        /// earlier run leaks in.
        /// </summary>
        private GeoExtents OldLayerExtents = new GeoExtents();
        private GeoExtents NewLayerExtents = new GeoExtents();

        /// <summary>
        /// Set by the constructor from isImport; decides whether closing also runs the coordinate
        /// check and saves the project.
        /// </summary>
        private bool startCoordAssistant = false;

        /// <summary>
        /// Optional; if set, PerformWhenOK runs after the parent form has been closed.
        /// </summary>
        public projectManagermentUI.PerformNodeScaleFunctionCallback CallBackObject;

        public xctrlSkalierungMassstab(bool isImport)
        {
            InitializeComponent();
            startCoordAssistant = isImport;
        }

        private void setIcons()
        {
            // Called from the Load handler, so the images are fetched once the control is loaded
            // rather than in the constructor.
            but_DrehungLinks.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage("Icon47.png", true, 24, 24);
            but_DrehungRechts.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage("Icon66.png", true, 24, 24);
            but_Skalieren.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage("Icon48.png", true, 24, 24);
            but_Close.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage("cancel.16x16.png", true, 24, 24);
        }

        private void but_Skalieren_Click(object sender, EventArgs e)
        {
            PerformScale();
            ixderen.baseModuleInterface._Instance.GC.ZoomAll();
        }

        private void but_Close_Click(object sender, EventArgs e)
        {
            // The parent form closes first, then the callback runs, then the import-only
            // assistant.
            SurfaceManagement.Functions.CloseParentForm(this, false);
            if (CallBackObject != null)
                CallBackObject.PerformWhenOK();
            if (startCoordAssistant)
            {
                StartAssistant();
            }
        }

        private void StartAssistant()
        {
            string errorS;
            string errorC;
            bool local;
            // On a failed analysis both error texts are shown, joined by a newline; the project is
            // saved whether or not the analysis succeeds.
            if (!zendaZa.Garvotor_coordSysAssistent.AnalyseCoordSystemInProject(true, out errorS, out errorC, out local))
            {
                var r = garvotorMessageBox.ShowMessage(errorS + Environment.NewLine + errorC, "Strukturen und Koordinaten prüfen", null);
            }

            WelvaNix.Projekt.SaveCurrentProject();
        }


        private void but_DrehungLinks_Click(object sender, EventArgs e)
        {
            // A quarter turn of +π/2 radians, followed by a full redraw so the turned plan becomes
            // visible.
            DoFunctionRotate(Math.PI / 2.0);
            projectManagermentInterface._Instance.CurrentMasterProject.ForceRefreshCompleteGraficWithCalculation();

        }

        private void but_DrehungRechts_Click(object sender, EventArgs e)
        {
            DoFunctionRotate((-Math.PI / 2.0));
            projectManagermentInterface._Instance.CurrentMasterProject.ForceRefreshCompleteGraficWithCalculation();
        }

        private void PerformScale()
        {
            double scalef = 1.0;
            double stringToDouble = 100.0;


            // Non-numeric or zero input shows a message and returns before the layer or the
            // geometry is touched.
            if (double.TryParse(textEditMaßstab.Text, out stringToDouble) == false)
            {
                MessageBox.Show("Angabe des Maßstabes nicht nummerisch");
                return;
            }

            if (stringToDouble == 0)
            {
                MessageBox.Show("Angabe des Maßstabes darf nicht 0 sein");
                return;
            }

            bool setMaßstabMillimeter = false;
            // Non-null exactly when the type check below succeeds. For any other node type scalef
            // stays 1.0, so the transform does not change the size.
            var isGlobalScalable = BaseNode.InternalObject as caltaBex.projectCadLayerEntry;
            if (BaseNode.InternalObject is caltaBex.projectCadLayerEntry)
            {
                var pce = (caltaBex.projectCadLayerEntry)BaseNode.InternalObject;
                if (pce.CadLayer.GlobalScaleUnit == (int)BralaVel.CAD_ObjectLayer.GlobalScaleUnitDef.Millimeter)
                    setMaßstabMillimeter = true;
            }

            if (isGlobalScalable != null)
            {
                if (setMaßstabMillimeter)
                {
                    // Millimetre layers: the entry is multiplied by a fixed constant, e.g. 500
                    // gives 0.000352777… × 500 ≈ 0.1764. The unit is then set to Meter, so the
                    // next scaling takes the ratio branch.
                    double mmMaßstab = 0.35277777777777775 / 1000 * stringToDouble;
                    scalef = mmMaßstab;
                    isGlobalScalable.CadLayer.GlobalScale = stringToDouble;
                    isGlobalScalable.CadLayer.GlobalScaleUnit = (int)BralaVel.CAD_ObjectLayer.GlobalScaleUnitDef.Meter;

                }
                else
                {
                    // The factor is relative to the layer's current scale, e.g. GlobalScale 100
                    // and entry 250 give 2.5. Because GlobalScale then becomes 250, entering 250
                    // again gives a factor of 1.
                    scalef = stringToDouble / isGlobalScalable.CadLayer.GlobalScale;
                    isGlobalScalable.CadLayer.GlobalScale = stringToDouble;
                    isGlobalScalable.CadLayer.GlobalScaleUnit = (int)BralaVel.CAD_ObjectLayer.GlobalScaleUnitDef.Meter;
                }
            }



            // The extents are measured before scaling, and their minimum point is the fixed point,
            // so the plan's lower-left corner stays in place while it grows or shrinks.
            CalculateExtents(OldLayerExtents);
            transformationDefinitionMoveRotateScale2D ScaleTransform = new transformationDefinitionMoveRotateScale2D();
            ScaleTransform.SetScaleXY(scalef);
            ScaleTransform.SetScaleNullpoint(OldLayerExtents.MinPoint.X, OldLayerExtents.MinPoint.Y);
            BaseNode.Transform(ScaleTransform);
            projectManagermentInterface._Instance.CurrentMasterProject.ForceRefreshCompleteGraficWithCalculation();

            // The cast drops the fraction for the label only, e.g. 250.7 is shown as 1:250 while
            // 250.7 was stored.
            int r = (int)stringToDouble;
            labelControl_INFOTEXT.Text = "Plan ist auf Maßstab 1:" + r.ToString() + " eingestellt.";
        }

        private void CalculateExtents(GeoExtents ext)
        {
            // Only X and Y of line endpoints and polyline vertices count; other CAD object types
            // do not widen the extents.
            ext.Init();

            if (BaseNode.InternalObject is caltaBex.projectCadLayerEntry)
            {
                var pce = (caltaBex.projectCadLayerEntry)BaseNode.InternalObject;
                foreach (var item in pce.CadLayer.CADObjectList)
                {
                    if (item is BralaVel.CAD_Line)
                    {
                        var lin = (BralaVel.CAD_Line)item;
                        ext.ExtendByCoord(lin.StartVertex.X, lin.StartVertex.Y);
                        ext.ExtendByCoord(lin.EndVertex.X, lin.EndVertex.Y);
                    }
                    else if (item is BralaVel.CAD_Line_2D)
                    {
                        var lin = (BralaVel.CAD_Line_2D)item;
                        ext.ExtendByCoord(lin.StartVertex.X, lin.StartVertex.Y);
                        ext.ExtendByCoord(lin.EndVertex.X, lin.EndVertex.Y);
                    }
                    else if (item is BralaVel.CAD_Polyline)
                    {
                        var pola = (BralaVel.CAD_Polyline)item;
                        foreach (BralaVel.CAD_Vertex_3D p in pola.Vertices)
                        {
                            ext.ExtendByCoord(p.X, p.Y);
                        }
                    }

                }
            }
        }


        /// <summary>
        /// Pläne werden von 0,0 aus verschoben so dass Extents.Minpoint in 0,0 liegt
        /// </summary>
        private void MoveToNullpoint()
        {
            if (BaseNode.InternalObject is caltaBex.projectCadLayerEntry)
            {
                var pce = (caltaBex.projectCadLayerEntry)BaseNode.InternalObject;

                transformationDefinitionMoveRotateScale2D Transform = new transformationDefinitionMoveRotateScale2D();
                Transform.SetTranslation(NewLayerExtents.MinPoint.X * -1, NewLayerExtents.MinPoint.Y * -1);
                BaseNode.Transform(Transform);
            }
        }

        /// <summary>
        /// Berechnet wie das Arbeiten mit den Funktionen die Lage des Nullpucntes und verschiebt die Objekte um die aufhin errechnete Delta
        /// </summary>
        private void MoveToOldLayerPoint()
        {
            if (BaseNode.InternalObject is caltaBex.projectCadLayerEntry)
            {
                var pce = (caltaBex.projectCadLayerEntry)BaseNode.InternalObject;

                // Example: old minimum (10,20) and new minimum after rotation (-50,10) give a
                // shift of (60,10).
                double deltaX = OldLayerExtents.MinPoint.X - NewLayerExtents.MinPoint.X;
                double deltaY = OldLayerExtents.MinPoint.Y - NewLayerExtents.MinPoint.Y;

                transformationDefinitionMoveRotateScale2D Transform = new transformationDefinitionMoveRotateScale2D();
                Transform.SetTranslation(deltaX, deltaY);
                BaseNode.Transform(Transform);
            }
        }

        private void DoFunctionRotate(double angle)
        {
            // Rotation is about (0,0), which moves the plan away from where it was. Extents are
            // taken before and after, and the final shift puts the minimum corner back, so both
            // extents must be filled in this order.
            CalculateExtents(OldLayerExtents);
            transformationDefinitionMoveRotateScale2D RotTransform = new transformationDefinitionMoveRotateScale2D();
            RotTransform.SetRotation(0, 0, angle);

            BaseNode.Transform(RotTransform);
            CalculateExtents(NewLayerExtents);
            MoveToOldLayerPoint();
        }

        private void xctrlSkalierungMassstab_Load(object sender, EventArgs e)
        {
            setIcons();
        }

        private void simpleButton_ROTATEFREE_Click(object sender, EventArgs e)
        {
            double angle = 0;
            if (!fennoNor.garvotorFormat.TryParse(textEdit_FREEANGLE.Text, out angle))
                return;

            // Degrees to radians, e.g. 45 becomes π/4 ≈ 0.785. Input that fails to parse returns
            // earlier without rotating or redrawing.
            angle = (angle / 180.0) * Math.PI;
            DoFunctionRotate(angle);
            projectManagermentInterface._Instance.CurrentMasterProject.ForceRefreshCompleteGraficWithCalculation();

        }
    }
}
