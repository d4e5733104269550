/*
 * Asks the user for a vertex height by offering a list of alternative height options in a small
 * tool window and running a caller-supplied calculation on the selected one. The static GetHeight
 * overloads turn a point or a VertexHeightEventArgs into a TryCalcHeight delegate. They build the
 * window around an AlternativeHeight control, then block while pumping messages until a height is
 * set, a cancel check fires or the window is gone. A height comes from Accept, from the Return
 * key, or from closing the window when the user agrees to fall back to 0. A failed calculation
 * redraws the display list and leaves the window open.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Threading.Tasks;
using System.Windows.Forms;
using AsyncBridge;
using valtenia.VectorGeometry;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;
using DevExpress.XtraLayout.Utils;
using zendaZa.Interactive;
using lorlaZa;
using fennoNor.Extensions.Generic;
using fennoNor.garvotor_Extensions.Generic;
using static LineConstructionProto.LineFactoryControlExtensions;

namespace gardeZo.PolyCreation {
    public class AlternativeHeight : XtraUserControl {
        
        /// <summary>
        /// Returns false when the given options yield no height; the out value is then not
        /// meaningful.
        /// </summary>
        public delegate bool TryCalcHeight(IHeightOptions options, out double height);

        
        /// <summary>
        /// Built from _alternativeOptions in InitLayoutControl; its Current entry supplies the
        /// options that CalcHeight passes to the calculation.
        /// </summary>
        private LineFactoryControlState<IHeightOptions>                      _controlsState;
        private readonly IReadOnlyList<ILineFactoryControl<IHeightOptions>>  _alternativeOptions;
        private readonly TryCalcHeight                                       _calculation;
        private readonly graphicDataSourceModule                             _graphics;
        /// <summary>
        /// Optional; after a failed calculation it draws the caller's graphics back into the
        /// cleared display list.
        /// </summary>
        private readonly Action<localDisplayList>                            _additionalDraw;

        private IContainer components;

        private LayoutControl layoutControl;

        private LayoutControlGroup Root;

        public AlternativeHeight( IReadOnlyList<ILineFactoryControl<IHeightOptions>> alternativeOptions, TryCalcHeight calc,
                                  graphicDataSourceModule graphics, Action<localDisplayList> additionalDraw ) {
            // Must run first, because InitLayoutControl adds its items to the layoutControl
            // created here.
            InitializeComponent();
            _calculation = calc;
            _alternativeOptions = alternativeOptions;
            VertexHeight = default;
            InitLayoutControl();
            _graphics = graphics;
            _additionalDraw = additionalDraw;
        }

        
        public SimpleButton Accept { get; private set; }

        
        /// <summary>
        /// Null until a calculation succeeds or ForceVertexHeight is called; once set, CalcHeight
        /// no longer recalculates and the waiting loop in GetHeight ends.
        /// </summary>
        public double? VertexHeight { get; private set; }


        private void InitLayoutControl() {
            layoutControl.BeginInit();
            _controlsState = layoutControl.AddLineFactoryControls( _alternativeOptions );
            var accept = new SimpleButton { Text = "Accept" };

            Accept = accept;
            // Places the button below the options property grid, on its own row and without a
            // caption.
            var AcceptLayout = layoutControl.AddItem( _controlsState.PropertyGridLayoutItem, InsertType.Bottom );
            AcceptLayout.Control = accept;
            AcceptLayout.StartNewLine = true;
            AcceptLayout.TextVisible = false;
            layoutControl.EndInit();
            // Brings the hosting window to the front when the pointer enters the layout; does
            // nothing while the control has no parent form.
            layoutControl.MouseEnter += ( s, e ) => {
                var f = ParentForm;
                if ( f == null )
                    return;
                f.BringToFront();
            };
            // The result is ignored here; the polling loop in GetHeight sees a success through
            // VertexHeight.
            accept.Click += ( x, y ) => {
                var y2 = CalcHeight();
            };
        }

        /// <summary>
        /// Commits the editor value of the current option; the Return handler stops when this
        /// returns false.
        /// </summary>
        public bool PostEditor() {
            return _controlsState.PostEditor();
        }

        /// <summary>
        /// Sets the height without running the calculation, which also ends the waiting loop.
        /// </summary>
        public void ForceVertexHeight( double h ) {
            VertexHeight = h;
        }
        public bool CalcHeight() {
            if ( VertexHeight.HasValue )
                return true;

            // Disabled so the button cannot start a second run; it is re-enabled only on failure,
            // so after a success it stays off.
            Accept.Enabled = false;
            
            if ( _calculation( _controlsState.Current.Options, out var h ) ) {
                VertexHeight = h;
                return true;
            } else {
                // On failure the display list is cleared and only the additionalDraw output is
                // redrawn before the message appears.
                _graphics.DGL.Clear();
                _additionalDraw?.Invoke( _graphics.DGL );
                _graphics.RedrawAll();
                garvotorMessageBox.ShowMessage( "Calculation impossible", "Alternative Level",null );
                Accept.Enabled = true;
                return false;
            }
        }

        public static double? GetHeight( IReadOnlyList<ILineFactoryControl<IHeightOptions>> alternativeOptions,
                                         Point                                              point, string caption,
                                         int                                                defaultIndex, IWin32Window owner,
                                         graphicDataSourceModule                            graphics, out int? chosenIndex,
                                         Action<localDisplayList>                           additionalDraw = null ) {
            // A null result from CalculateHeight counts as failure, and the cancel check never
            // fires, so only a height or a disposed window ends the wait.
            return GetHeight( alternativeOptions, ( IHeightOptions options, out double height ) => {
                                  var h = options.CalculateHeight( point );
                                  if ( !h.HasValue ) {
                                      height = 0;
                                      return false;
                                  }
                                  height = h.Value;
                                  return true;
                              },
                              caption, defaultIndex, owner, graphics,
                              static () => false, out chosenIndex, additionalDraw);
        }
        
        public static double? GetHeight( IReadOnlyList<ILineFactoryControl<IHeightOptions>> alternativeOptions,
                                         VertexHeightEventArgs                              baseArgs, string caption,
                                         int                                                defaultIndex, IWin32Window owner,
                                         graphicDataSourceModule                            graphics, out int? chosenIndex,
                                         Action<localDisplayList>                           additionalDraw = null ) {
            
            // The calculation writes into this copy; Handled, Height and IsSkipped are read from
            // it, not from baseArgs.
            var args = baseArgs.Copy( false );
            return GetHeight( alternativeOptions, ( IHeightOptions options, out double height ) => {
                                  // The handler stays attached only for one CalculateHeight call,
                                  // so additionalDraw paints into each dragging display list
                                  // without staying subscribed.
                                  options.SubDraw += Draw;
                                  options.CalculateHeight( args );
                                  options.SubDraw -= Draw;

                                  // Handled marks success; otherwise the attempt fails with height
                                  // 0, and IsSkipped on the same copy is the cancel check that
                                  // ends the wait.
                                  if ( args.Handled ) {
                                      height = args.Height;
                                      return true;
                                  }
                                  height = 0;
                                  return false;

                                  void Draw( graphicInteractiveContext.DraggingData d ) {
                                      additionalDraw?.Invoke( d.DGL );
                                  }
                              },
                              caption, defaultIndex, owner, graphics, () => args.IsSkipped, out chosenIndex,
                              additionalDraw );
        }

        public static double? GetHeight( IReadOnlyList<ILineFactoryControl<IHeightOptions>> alternativeOptions,
                                         TryCalcHeight calculation,
                                         string                             caption,
                                         int                                defaultIndex, IWin32Window owner, graphicDataSourceModule graphics,
                                         Func<bool> cancelled,
                                         out int? chosenIndex,
                                         Action<localDisplayList>           additionalDraw = null ) {
            chosenIndex = default;
            // An empty list returns null at once, with chosenIndex null and no window shown.
            if ( alternativeOptions.Count == 0 )
                return null;

            // An out-of-range default falls back to the first option; for example, defaultIndex 5
            // with three options selects index 0.
            if ( !alternativeOptions.InBounds( defaultIndex ) )
                defaultIndex = 0;

            var ctrl = new AlternativeHeight( alternativeOptions, calculation, graphics, additionalDraw ) { Dock = DockStyle.Fill };
            // The window has no close box, and KeyPreview is set so the form sees Return before
            // its child controls do.
            var frm = new XtraForm {
                TopMost = true,
                StartPosition = FormStartPosition.CenterScreen,
                AcceptButton = ctrl.Accept,
                Text = caption,
                FormBorderStyle = FormBorderStyle.SizableToolWindow,
                CloseBox = false,
                Width = 350,
                KeyPreview = true
            };
            frm.Controls.Add( ctrl );
            // Return commits the editor, calculates, and closes only if both steps succeed; a
            // failed step keeps the window open.
            frm.KeyDown += ( s, e ) => {
                if ( e.KeyData != Keys.Return )
                    return;
                if ( !ctrl.PostEditor() )
                    return;
                if ( !ctrl.CalcHeight() )
                    return;
                frm.Close();
            };
            // Closing without a height asks whether to use 0; any answer but Yes cancels the
            // close, while Yes sets the height to 0 and so ends the loop.
            frm.FormClosing += ( s, e ) => {
                if ( ctrl.VertexHeight.HasValue )
                    return;


                if ( garvotorMessageBox.ShowMessageYesNo( "No alternative height selected - specify a fixed height of 0?", "Alternative Levels",
                                                     frm ) != DialogResult.Yes ) {
                    e.Cancel = true;
                    return;
                }

                ctrl.ForceVertexHeight( 0 );
            };
            // Shown modelessly; the default option is selected after showing, and the call then
            // blocks in the loop below.
            frm.Show( owner );
            ctrl._controlsState.Select( alternativeOptions[defaultIndex] );
            // Blocks the caller until Loop completes, while DoEvents inside the loop keeps the
            // window responsive.
            using ( var wait = AsyncHelper.Wait )
                wait.Run( Loop() );
            // Index of the option that was current when the wait ended, matched with Equals.
            chosenIndex = alternativeOptions.FindIndex( o => o.Equals( ctrl._controlsState.Current ) );

            
            return ctrl.VertexHeight;

            // Polls every 5 ms and pumps window messages, stopping when the form is disposed, the
            // cancel check returns true or a height exists, then closes the form; with no height
            // set, closing runs the FormClosing prompt.
            async Task Loop() {
                while ( !frm.IsDisposed ) {
                    if ( cancelled() )
                        break;
                    var h = ctrl.VertexHeight;
                    if ( h.HasValue )
                        break;
                    await Task.Delay( 5 );
                    Application.DoEvents();
                }

                frm.Close();
            }
        }

        /// <inheritdoc />
        protected override void Dispose( bool disposing ) {
            // Disposes the designer components only on explicit disposal, then lets the base class
            // release the control.
            if ( disposing && components != null )
                components.Dispose();

            base.Dispose( disposing );
        }

        /// <summary>
        /// Designer-style setup of a borderless root group filling a 295×178 control;
        /// InitLayoutControl later adds the option controls to it.
        /// </summary>
        private void InitializeComponent() {
            layoutControl = new LayoutControl();
            Root = new LayoutControlGroup();
            layoutControl.BeginInit();
            Root.BeginInit();
            SuspendLayout();
            layoutControl.Dock = DockStyle.Fill;
            layoutControl.Location = new System.Drawing.Point( 0, 0 );
            layoutControl.Name = "layoutControl";
            layoutControl.Root = Root;
            layoutControl.Size = new System.Drawing.Size( 295, 178 );
            layoutControl.TabIndex = 0;
            layoutControl.Text = "layoutControl1";
            Root.EnableIndentsWithoutBorders = DefaultBoolean.True;
            Root.GroupBordersVisible = false;
            Root.Name = "Root";
            Root.Size = new System.Drawing.Size( 295, 178 );
            Root.TextVisible = false;
            AutoScaleDimensions = new System.Drawing.SizeF( 6f, 13f );
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add( layoutControl );
            Name = "HeightSelection";
            Size = new System.Drawing.Size( 295, 178 );
            layoutControl.EndInit();
            Root.EndInit();
            ResumeLayout( false );
        }
    }
}
