/*
 * Lets the user place a catalog symbol interactively: a block reference is created, dragged to a
 * position, rotated, and optionally given a second rotation, with each result stored in a
 * property. The static CallFunction overloads each set up a fresh instance and run it through
 * PerformSingleFunction. They then copy the result properties into out parameters. Only the first
 * overload lets the function insert the symbol into the model and redraw. The others hand the
 * reference back for the caller to insert.
 */
using jaldavex;
using solsaBex;
using lorlaZa;

namespace lorlaVex.FUNCTIONS
{
    public class CadModuleFunctionAddSymbol : CadModuleFunctionBaseClass
    {
        #region data-section
        /// <summary>
        /// When true, PerformingFunction runs an extra optional rotation step after the 2D rotation
        /// and fills Symbol3DRotation. Only the overload with both rotation outputs passes true.
        /// </summary>
        private readonly bool _pickRotation3D;
        #endregion data-section

        #region constructors
        public CadModuleFunctionAddSymbol(bool pickRotation3D)
        {
            _pickRotation3D = pickRotation3D;
        }
        #endregion constructors

        #region properties
        /// <summary>
        /// Gets the file path.
        /// </summary>
        public string FilePath
        {
            get;
            private set;
        }

        /// <summary>
        /// Gets the name of the catalog.
        /// </summary>
        public string CatalogName
        {
            get;
            private set;
        }

        /// <summary>
        /// Gets the name of the symbol.
        /// </summary>
        public string SymbolName
        {
            get;
            private set;
        }

        /// <summary>
        /// Gets the container.
        /// </summary>
        public cadDataModelContainerSimple Container
        {
            get;
            private set;
        }

        /// <summary>
        /// Gets a value indicating whether [use selection by point].
        /// </summary>
        public bool UseSelectionByPoint
        {
            get;
            private set;
        }

        /// <summary>
        /// Gets the result symbol reference.
        /// </summary>
        public cadDataBlockReference2D ResultSymbolReference
        {
            get;
            private set;
        }

        /// <summary>
        /// Gets the insertion point.
        /// </summary>
        public InterfacePointBase InsertionPoint
        {
            get;
            private set;
        }

        /// <summary>
        /// Gets the symbol2 d rotation.
        /// </summary>
        public double Symbol2DRotation
        {
            get;
            private set;
        }

        /// <summary>
        /// Gets the symbol3 d rotation.
        /// </summary>
        public double Symbol3DRotation
        {
            get;
            private set;
        }

        /// <summary>
        /// Gets a value indicating whether [add to cad module].
        /// </summary>
        public bool AddToCadModule
        {
            get;
            private set;
        } = true;
        #endregion properties

        #region function
        /// <summary>
        /// Runs in order: create the symbol, place it, rotate it, optionally collect the 3D
        /// rotation, then optionally insert it. Returns false as soon as the placement or the 2D
        /// rotation is cancelled.
        /// </summary>
        public override bool PerformingFunction()
        {
            // The undo step is pushed before anything is created, so it is recorded even when the
            // user later cancels.
            UndoBaseSolution._Instance.PushActionStep(new ActionStepSymbol());
            // This local shadows the ResultSymbolReference property. The property is assigned from
            // it only after the 2D rotation succeeds, so after a cancel it stays null and the
            // out-parameter overloads return null.
            cadDataBlockReference2D ResultSymbolReference = cadDataConnection._Instance.CreateSymbolWithContainerConnection(this.Container, this.FilePath, this.CatalogName, this.SymbolName);


            graphicInteractiveContext DesignInteractive = IC.GIC;

            // Enter point
            if (UseSelectionByPoint == true)
            {
                // Limits interactive selection to point objects, so the placement can snap onto an
                // existing point.
                DesignInteractive.InitSelection();
                DesignInteractive.AddSelectionByType(typeof(InterfacePointBase));
            }

            // The symbol is moved by coordinates only, in creation mode, until the user confirms.
            // A false result leaves InsertionPoint, both rotations and ResultSymbolReference
            // unset.
            graphicInteractiveTransformation.Instance.SetData(DesignInteractive, ResultSymbolReference, graphicInteractiveTransformation.PerformModeDef.OnlyCoord);
            graphicInteractiveTransformation.Instance.SetCreationMode();
            bool Result = graphicInteractiveTransformation.Instance.Perform();
            if (Result == false)
            {
                return false;
            }
            if (UseSelectionByPoint == true)
            {
                // A snapped named point becomes the insertion point object itself. Otherwise a new
                // point is built from the picked coordinates: picking at (10, 20) with no point
                // under the cursor yields a GeoPoint at 10, 20. Without point selection,
                // InsertionPoint stays null.
                torvaRel.CommonDataNamedPoint fpp = DesignInteractive.SelectedObject as torvaRel.CommonDataNamedPoint;
                if (fpp != null)
                {
                    this.InsertionPoint = fpp;
                }
                else
                {
                    this.InsertionPoint = new GeometrieManager.GeoPoint(DesignInteractive.SelectedCoordX, DesignInteractive.SelectedCoordY);
                }
            }

            // Rotation 2D
            graphicInteractiveTransformation.Instance.SetStandardMode();

            // The rotation pivots about the origin of the symbol's own coordinate system.
            graphicInteractiveRotation.Instance.SetData(DesignInteractive, ResultSymbolReference, ResultSymbolReference.InternalCoordSystem.Origin);
            bool ResultRotation = graphicInteractiveRotation.Instance.Perform(false);
            if (ResultRotation == false)
            {
                return false;
            }
            // The angle is read back from the symbol's coordinate system after the interaction,
            // not from the rotation tool.
            this.Symbol2DRotation = ResultSymbolReference.InternalCoordSystem.Rotation;
            this.ResultSymbolReference = ResultSymbolReference;

            if (_pickRotation3D == true)
            {
                // Rotation 3D
                bool _oldUseCancel = DesignInteractive.UseCancelException;
                // The cancel setting is switched off for this optional step so that cancelling is
                // handled by the false branch below. The previous value is put back afterwards.
                DesignInteractive.UseCancelException = false;

                // The rotation tool is given no object to transform, only the pivot at the
                // symbol's origin.
                graphicInteractiveRotation.Instance.SetData(DesignInteractive, (galnono.garvotor_interface_transformable)null, ResultSymbolReference.InternalCoordSystem.Origin);
                DesignInteractive.DisplayText("Optionale Rotation in die 3. Dimension");
                bool ResultRotation3D = graphicInteractiveRotation.Instance.Perform(false);
                if (ResultRotation3D == true)
                {
                    this.Symbol3DRotation = ResultSymbolReference.InternalCoordSystem.Rotation;
                }
                else
                {
                    // When the 3D step is cancelled, the 3D rotation falls back to the 2D rotation
                    // rather than staying zero.
                    this.Symbol3DRotation = this.Symbol2DRotation;
                }
                DesignInteractive.UseCancelException = _oldUseCancel;
            }
            // AddToCadModule defaults to true, but every overload sets it explicitly. When it is
            // false, the symbol exists yet is not in any model space until the caller adds it.
            if (AddToCadModule == true)
            {
                this.Container.AddToModelSpace(ResultSymbolReference);
                cadDataConnection._Instance.Redraw();
            }

            return true;
        }//public override bool PerformingFunction()

        /// <summary>
        /// Places the symbol in the shared simple model without point snapping and inserts it
        /// there. The success flag is not passed on.
        /// </summary>
        public static void CallFunction(string filepath, string catalogname, string symbolname)
        {
            CadModuleFunctionAddSymbol f1 = new CadModuleFunctionAddSymbol(false);
            f1.FilePath = filepath;
            f1.CatalogName = catalogname;
            f1.SymbolName = symbolname;
            f1.Container = cadDataConnection._Instance.GetSimpleModel();
            f1.AddToCadModule = true;
            f1.UseSelectionByPoint = false;

            bool ok = f1.PerformSingleFunction();
        }//public static void CallFunction(string filepath, string catalogname, string symbolname)

        /// <summary>
        /// Works on the given container but does not insert the symbol. The caller receives the
        /// reference, or null after a cancel, and must add it.
        /// </summary>
        public static void CallFunction(cadDataModelContainerSimple container, string filepath, string catalogname, string symbolname, out cadDataBlockReference2D symbolreference)
        {
            CadModuleFunctionAddSymbol f1 = new CadModuleFunctionAddSymbol(false);
            f1.FilePath = filepath;
            f1.CatalogName = catalogname;
            f1.SymbolName = symbolname;
            f1.Container = container;
            f1.AddToCadModule = false;
            f1.UseSelectionByPoint = false;

            bool ok = f1.PerformSingleFunction();

            symbolreference = f1.ResultSymbolReference;
        }

        /// <summary>
        /// Like the previous overload, but with snapping to existing points. It also returns the
        /// insertion point and the 2D rotation angle.
        /// </summary>
        public static void CallFunction(cadDataModelContainerSimple container, string filepath, string catalogname, string symbolname, out cadDataBlockReference2D symbolreference, out InterfacePointBase insertPoint, out double rotation)
        {
            CadModuleFunctionAddSymbol f1 = new CadModuleFunctionAddSymbol(false);
            f1.FilePath = filepath;
            f1.CatalogName = catalogname;
            f1.SymbolName = symbolname;
            f1.Container = container;
            f1.AddToCadModule = false;
            f1.UseSelectionByPoint = true;

            bool ok = f1.PerformSingleFunction();

            symbolreference = f1.ResultSymbolReference;
            insertPoint = f1.InsertionPoint;
            rotation = f1.Symbol2DRotation;
        }

        /// <summary>
        /// The only overload that enables the 3D step. rotation3D equals rotation2D when that step
        /// is cancelled.
        /// </summary>
        public static void CallFunction(cadDataModelContainerSimple container, string filepath, string catalogname, string symbolname, out cadDataBlockReference2D symbolreference, out InterfacePointBase insertPoint, out double rotation2D, out double rotation3D)
        {
            CadModuleFunctionAddSymbol f1 = new CadModuleFunctionAddSymbol(true);
            f1.FilePath = filepath;
            f1.CatalogName = catalogname;
            f1.SymbolName = symbolname;
            f1.Container = container;
            f1.AddToCadModule = false;
            f1.UseSelectionByPoint = true;

            bool ok = f1.PerformSingleFunction();

            symbolreference = f1.ResultSymbolReference;
            insertPoint = f1.InsertionPoint;
            rotation2D = f1.Symbol2DRotation;
            rotation3D = f1.Symbol3DRotation;
        }
        #endregion function

        #region internal-classes
        internal class ActionStepSymbol : UndoBaseSolution.ActionStepBase
        {
            public override bool Perform()
            {
                return base.Perform();
            }//public override bool perform()

            public override bool Undo(bool undoLinks = true)
            {
                return true;
            }//public override bool undo()
        }//internal class ActionStepSymbol
        #endregion internal-classes
    }//public class CadModuleFunctionAddSymbol
}
