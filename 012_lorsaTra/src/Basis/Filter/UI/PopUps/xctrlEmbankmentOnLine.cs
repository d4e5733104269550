/*
 * Lets the user turn a picked line into a 3D embankment volume and add it to a volume storage. A
 * caller chains WithStorage and WithLinePrePick after construction and can then read InitSuccess
 * to learn whether the initial pick worked. The CurrentLine setter keeps the label and the create
 * button in step with the chosen line. CreateEmbankment checks the offset options, triangulates an
 * offset surface from the line's vertices with LineOffsetTriangulator, and stores the result.
 * UiMeshValidator shows a triangle mesh in a maximized editor dialog and returns the triangles as
 * they stand once it closes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;
using lorsaTra.Basis.Filter.Util;
using static lorsaTra.Basis.Filter.Util.EmbankmentAdapters;
using torvaRel;
using solvino;
using ObreDex;
using fennoNor.garvotor_common;
using zalroRia;
using valtenia.VectorGeometry;
using solvino.zalroRia;
using zendaZa;
using Point = valtenia.VectorGeometry.Point;
using TriangulationEditor = lorsaTra.Common.TriangulationEditor.TriangulationEditor;


namespace lorsaTra.Basis.Filter.UI.PopUps
{

    /// <summary>
    ///     Editor to create an embankment on the slope of a pre-selected line
    /// </summary>
    [ToolboxItem( false )]
    public partial class xctrlEmbankmentOnLine : xctrlLineOffsetOptions
    {
        #region Fields

        VolumeObjectStorage _storage;

        CommonDataNamedLine _currenLine;

        /// <summary>
        /// One static instance is passed to SetSelectedOptions in every constructor, so every
        /// instance of this control gets the same options object.
        /// </summary>
        protected static OptionsAdapter _sessionOptions = new OptionsAdapter();

        #endregion


        #region Constructors

        /// <summary>
        ///     Default constructor
        /// </summary>
        public xctrlEmbankmentOnLine()
        {
            // Must run before CurrentLine is assigned, because the setter writes to controls
            // created here.
            InitializeComponent();

            SetSelectedOptions(_sessionOptions);

            // Going through the setter shows "No line pre-selected" and disables the create button
            // until a line is picked.
            CurrentLine = null;
            InitSuccess     = true;
        }

        #endregion


        #region Properties

        /// <summary>
        /// With a line, the label shows its Name and creation is enabled; with null, creation is
        /// disabled.
        /// </summary>
        CommonDataNamedLine CurrentLine
        {
            get => _currenLine;
            set
            {
                _currenLine = value;

                if (value is null)
                {
                    labelControlCurrentLine.Text    = @"No line pre-selected";
                    simpleButtonCreateEmbankment.Enabled = false;
                    return;
                }

                labelControlCurrentLine.Text    = _currenLine.Name;
                simpleButtonCreateEmbankment.Enabled = true;
            }
        }
        /// <summary>
        /// Set to true by the constructor and cleared only when the pick in WithLinePrePick fails.
        /// </summary>
        public bool InitSuccess { get; private set; }

        /// <summary>
        ///     True once a volume was created and added to the storage
        /// </summary>
        public bool Result { get; private set; }

        #endregion


        #region Operations

        #region Set

        /// <summary>
        /// CreateEmbankment adds its new volume to the storage given here.
        /// </summary>
        public xctrlEmbankmentOnLine WithStorage(VolumeObjectStorage storage)
        {
            _storage = storage;
            return this;
        }

        public xctrlEmbankmentOnLine WithLinePrePick()
        {
            if (VolumeObjectFilterUIUtilities.TryPickLine(out var line))
            {
                CurrentLine = line;
                return this;
            }

            // The control is still returned so the chain goes on; the caller checks InitSuccess.
            InitSuccess = false;
            return this;
        }

        #endregion


        #region Event

        private void simpleButtonCreateEmbankment_Click(object sender, EventArgs e) => CreateEmbankment();

        private void CreateEmbankment()
        {

            // On invalid options the message is shown and nothing is created, so Result keeps its
            // value.
            if (!_options.CheckValid(out var error))
            {
                var _ = garvotorMessageBox.ShowMessage(error, "Invalid options", this);
                return;
            }

            // For example, an angle of 30 and a height of 2 give "<line> 30° 2m " followed by the
            // direction's display string.
            var title = $"{CurrentLine} {_options.AngleDeg}° {_options.Height}m {GetDisplayString(_options.Direction)}";

            var vo = new VolumeObject3D
            {
                _Name     = title, 
                _Material = new GARVOTORMaterial
                {
                    _Farbe        = Color.Lime, 
                    _Transparenz = 40
                }
            };

            var data = CurrentLine.VertexList.Select(v => new Point(v)).ToList();

            // The offset triangulation is built from the vertex points; its points are then
            // converted to TriangulationPoint by the factory before being applied to the volume's
            // container.
            vo._Container.ApplyData(
                MeshMedic.AssurePointOfType(
                    LineOffsetTriangulator.Offset(
                        data,
                        Angle.FromDEG(_options.AngleDeg),
                        _options.ToOffsetOptions(new CustomExport(title), this)),
                    new DynamicPointFactory<TriangulationPoint>(() => new TriangulationPoint())));

            _storage.AddVolumeObject(vo, true);
            // Set only after the volume is in the storage.
            Result = true;
        }

        private void simpleButtonPickNewLine_Click(object sender, EventArgs e)
        {
            // A cancelled or failed pick keeps the previous line.
            if (VolumeObjectFilterUIUtilities.TryPickLine(out var line))
                CurrentLine = line;
        }

        #endregion

        #endregion

        /// <summary>
        /// Shows the offset mesh with its points in an editor, so the triangles can be checked and
        /// changed before use.
        /// </summary>
        private sealed class UiMeshValidator : LineOffsetTriangulator.IResultMeshValidator
        {
            private readonly IWin32Window _owner;

            public UiMeshValidator(IWin32Window owner) => _owner = owner;

            public IReadOnlyList<Triangle> ValidateMesh(IReadOnlyList<Triangle> triangles,
                                                        IReadOnlyList<Point>    points)
            {
                var con = new TriangulationContainer();
                con.ApplyData( triangles );

                var ted = new TriangulationEditor()
                {
                    Dock = DockStyle.Fill
                }.AddEditable(
                        con,
                        "Validation", Color.DarkGreen,
                        0.6, -1);

                ted = ted.AddPoints(points, "Points", true, true).UpdateEditor();
                var tedVal                = ted.WithValidationMode();


                // Disposed when ValidateMesh returns, after the modal dialog has closed.
                using var frm = new XtraForm
                {
                    Size = ted.Size, ShowInTaskbar = true, Text = "Validate Offset Triangulation", 
                    WindowState = FormWindowState.Maximized
                };
                // Applying changes in the editor closes the dialog and ends ShowDialog.
                ted.ChangesApplied += () => frm.Close();
                frm.Controls.Add(ted);
                frm.ShowDialog(_owner);


                // Read from the container after the dialog closes, so any edits made in the editor
                // are included.
                return con.EnumerateAllTriangles().ToList().AsReadOnly();
            }
        }
    }
}
