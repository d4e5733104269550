/*
 * Bundles the options for one line-editing session. Either a named line or a wall is fixed at
 * construction, and mutable flags plus a nested style-option object say which functions and style
 * controls the session offers. Nothing here acts on the options; callers only read them through
 * the properties.
 */
using lorlaZa;
using torvaRel;
using solsaBex;
using GeometrieManager;

namespace ixderen.LineDataFunctions
{
    /// <summary>
    /// Klasse zur einmaligen Adresszuweisung für die externen Callfunktionen
    /// </summary>
    public class EditLineSettings
    {
        /// <summary>
        /// Set only by the line constructor. It stays null when the object was built for a wall,
        /// just as _editWall stays null when it was built for a line.
        /// </summary>
        private CommonDataNamedLine _editLine;
        private solsaBex.garvotor_interface_HB_Bauteil _editWall;
        private lorlaZa.garvotor_interface_drawable _highlightObject;
        /// <summary>
        /// Created eagerly, so StyleSettings is non-null by default with all four of its flags
        /// false.
        /// </summary>
        private EditLineStyleSettings _styleSettings = new EditLineStyleSettings();
        /// <summary>
        /// Only appending and arc functions are on by default; every other flag starts false.
        /// _isRBWallMode has no setter and becomes true only through the wall constructor.
        /// </summary>
        private bool _allowAppendFunction = true, _showArcFunctions = true, _showExtendedFunctions, _showExtendedFunctionsOnlyDirection, _allowHeightInput, _useTempMode, _isCADMode, _isRBWallMode;

        public EditLineSettings(CommonDataNamedLine editLine)
        {
            this._editLine = editLine;
        }
        public EditLineSettings(solsaBex.garvotor_interface_HB_Bauteil editWall)
        {
            this._editWall = editWall;
            this._isRBWallMode = true;
        }

        public CommonDataNamedLine EditLine { get { return this._editLine; } }
        public solsaBex.garvotor_interface_HB_Bauteil EditWall { get { return this._editWall; } }
        public lorlaZa.garvotor_interface_drawable HighlightObject { get { return this._highlightObject; } set { this._highlightObject = value; } }
        public bool IsRBWallMode { get { return this._isRBWallMode; } }

        /// <summary>
        /// The setter replaces the whole object, so one style instance can be shared by several
        /// settings objects.
        /// </summary>
        public EditLineStyleSettings StyleSettings { get { return this._styleSettings; } set { this._styleSettings = value; } }

        public bool AllowAppendFunction { get { return this._allowAppendFunction; } set { this._allowAppendFunction = value; } }
        public bool ShowArcFunctions { get { return this._showArcFunctions; } set { this._showArcFunctions = value; } }
        public bool ShowExtendedFunctions { get { return this._showExtendedFunctions; } set { this._showExtendedFunctions = value; } }
        public bool ShowExtendedFunctionsOnlyDirection { get { return this._showExtendedFunctionsOnlyDirection; } set { this._showExtendedFunctionsOnlyDirection = value; } }
        public bool AllowHeightInput { get { return this._allowHeightInput; } set { this._allowHeightInput = value; } }
        public bool UseTempMode { get { return this._useTempMode; } set { this._useTempMode = value; } }
        public bool IsCADMode { get { return this._isCADMode; } set { this._isCADMode = value; } }
    }
    /// <summary>
    /// Holds four style flags, all false until a caller sets them.
    /// </summary>
    public class EditLineStyleSettings
    {
        bool _showLineStyle, _showSurfaceStyle, _allowLabeling, _allowLinegroupEditing;

        public EditLineStyleSettings()
        {

        }

        public bool ShowLineStyle { get { return this._showLineStyle; } set { this._showLineStyle = value; } }
        public bool ShowSurfaceStyle { get { return this._showSurfaceStyle; } set { this._showSurfaceStyle = value; } }
        public bool AllowLabeling { get { return this._allowLabeling; } set { this._allowLabeling = value; } }
        public bool AllowLinegroupEditing { get { return this._allowLinegroupEditing; } set { this._allowLinegroupEditing = value; } }
    }
}
