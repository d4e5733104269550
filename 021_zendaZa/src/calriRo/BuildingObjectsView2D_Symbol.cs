/*
 * Places a catalog symbol in the 2D view at an insertion point, turned toward a second angle
 * point, with an optional text description. The constructor turns the two points into a rotation
 * and links the point style, then InitializeSymbol builds the symbol reference from that style's
 * symbol path. Only the points, rotation and description are serialized, so reading rebuilds the
 * symbol from the linked point style. Each draw pushes the stored position and rotation into the
 * symbol before drawing it, then adds the description as plain rotated text or, while
 * highlighting, as a framed info text.
 */
using System;
using GeometrieManager;
using ObreDex;
using caldero;
using lorlaZa;
using solsaBex;
using torvaRel;
using System.Windows;
using caltaBex;

namespace calriRo
{
    public class BuildingObjectsView2D_Symbol : BuildingObjectsView2D_ObjectBase
    {
        #region Felder

        private GeoPoint3D _insertionPoint;
        /// <summary>
        /// Kept and serialized with the object; drawing uses it only through the direction held in
        /// _rotation.
        /// </summary>
        private GeoPoint3D _anglePoint;
        private double _rotation;
        /// <summary>
        /// Not serialized; it is recreated from the point style in the constructor and when
        /// reading.
        /// </summary>
        private CommonDataSymbolReference _symbol;
        private string _description;

        #endregion

        #region Konstruktoren

        /// <summary>
        /// Leaves _rotation at zero and _symbol unset; reading serialized data through
        /// DefineSerializationData creates the symbol.
        /// </summary>
        public BuildingObjectsView2D_Symbol()
        {
            _insertionPoint = new GeoPoint3D();
            _anglePoint = new GeoPoint3D();
            style = new GARVOTORStyleLink();
        }

        public BuildingObjectsView2D_Symbol(GARVOTORStylePoint pointStyle, GeoPoint3D insertionPoint, GeoPoint3D anglePoint, string description)
        {
            _insertionPoint = insertionPoint;
            _anglePoint = anglePoint;
            style = new GARVOTORStyleLink();
            this._description = description;

            // The rotation is the direction from the insertion point to the angle point. The angle
            // point itself is stored as well.
            _rotation = GeoTool.Get().PointDirection(insertionPoint, anglePoint);
            style.SetLink(pointStyle);
            // The style link is set first, and the symbol is built from the same point style the
            // link now holds.
            _symbol = InitializeSymbol(insertionPoint, _rotation, pointStyle);
        }

        /// <summary>
        /// Resolves the style's global symbol path to a reference; when that reference points at a
        /// CAD data object, it also creates a CAD symbol tied to the current master project's
        /// symbol model and stores it as the internal CAD reference.
        /// </summary>
        private CommonDataSymbolReference InitializeSymbol(InterfacePointBase insertionPoint, double angle, GARVOTORStylePoint pointStyle)
        {
            CommonDataSymbolReference result = CommonDataSymbolCatalogSelectionTool._Instance.CreateReferenceByGlobalSymbolPath(pointStyle.Symbol);
            if (result.ReferencedSymbol is CommonDataSymbolCadDataObject)
            {
                garvotor_interface_cadDataModelContainerSimple model = projectManagermentInterface._Instance.CurrentMasterProject.SymbolSource.GetSimpleModel();
                CommonDataSymbolCatalogSelection catalogSelection = new CommonDataSymbolCatalogSelection();
                CommonDataSymbolSelection symbolSelection = new CommonDataSymbolSelection();
                string[] catalogurl = pointStyle.Symbol.Split('\\');
                // Only a path with exactly one backslash picks a catalog and symbol, e.g.
                // "Trees\Oak" gives catalog "Trees" and symbol "Oak"; any other path keeps the
                // empty selections.
                if (catalogurl.Length == 2)
                {
                    catalogSelection = CommonDataSymbolCatalogSelectionTool._Instance.GetCatalogByName(catalogurl[0], true);
                    symbolSelection = new CommonDataSymbolSelection(catalogurl[1]);
                }

                garvotor_interface_cadDataEntityBase symbol =InterfaceModuleCAD.Instance.IF_CreateSymbolWithContainerConnection(model, catalogSelection, symbolSelection);
                result.InternalCadReference = (isl_interface_cadDataBlockReference2D)symbol;
            }
            return result;
        }
        #endregion

        #region serialization

        public override void DefineSerializationData(SerializationCallback cb)
        {
            base.DefineSerializationData(cb);
            cb.HandleVersion(1);
            // Version 1 is the only layout handled; any other version read stops with an
            // exception.
            if(cb.SerializationVersion == 1)
            {
                cb.AddObject(_insertionPoint);
                SerializationInterface angle = cb.AddObject(_anglePoint);
                cb.AddDouble(ref _rotation);
                cb.AddString(ref _description);
            }
            else
            {
                throw new ArgumentException("unremovable version found");
            }

            // After reading, the symbol is rebuilt from the restored insertion point and rotation;
            // a style that is not a point style aborts the read.
            if (cb.IsReadMode())
            {
                GARVOTORStylePoint pointStyle = style.GetStyle() as GARVOTORStylePoint;
                if (pointStyle != null)
                {
                    _symbol = InitializeSymbol(_insertionPoint, _rotation, pointStyle);
                }
                else
                {
                    throw new InvalidCastException("pointstyle cast failed");
                }
            }
        }
        #endregion
        #region Zeichnen


        public override bool drawObject(localDisplayList GL)
        {
            // Set on every draw so the shared symbol reference always shows this object's stored
            // position and rotation.
            _symbol.SetInsertPointAndRotation(_insertionPoint, _rotation);
            bool result = _symbol.drawObject(GL);

            if (string.IsNullOrWhiteSpace(_description) == false)
            {
                double size = 0.15;
                // The rotation is in radians and the text call takes degrees, e.g. π/2 becomes 90.
                double rotate = _rotation * 180 / Math.PI;
                var graphic = GL.ModuleGraphic;
                double pixel = graphic.ConvertPixelToWorldCoordinates(1);
                double x, y;
                CommonDataNamedPoint nampoint = new CommonDataNamedPoint(_insertionPoint);
                nampoint.CalculateTextInsertPoint(size,out x,out y);
                // While highlighting, highlight mode is paused so the description appears as a
                // green info frame without highlighting, then it is resumed without blur.
                if (GL.PerformingHighlight)
                {

                    GL.StopHighlightMode();
                    GL.AddInfoTextFrame(_description, size, x, y, drawDirectToCanvasTextFrame.ColorSchemeDefinition.ColorSchemeGreen);

                    GL.StartHighlightModeWithBlur(false);
                }
                else
                {
                    GL.AddText2D(_description, x, y, size, rotate);
                }
            }
            // Runs whether or not a description was drawn.
            GL.AddAdaptiveModesOff();

            return result;
        }

        public override void setColorDef(localDisplayList GL)
        {
            base.setColorDef(GL);
        }

        #endregion
    }
}
