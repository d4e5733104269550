/*
 * Shows an interactive line-construction tool in the main form's right side panel and hands the
 * finished line to the caller. PickLine builds a LineFactory from the options, subscribes the
 * options' event handlers plus a fallback tooltip to it, wraps it between optional top and bottom
 * control groups, and docks the result. The panel is closed when a line is created and the
 * callback does not ask for another, and also on cancel when CloseOnCancel is set; full cleanup
 * happens when the panel is hidden. PickLineAsync turns the callback into a task by polling, and
 * the synchronous PickLine blocks on that task.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using AsyncBridge;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;
using zendaZa.Interactive;
using torvaRel;
using solvino.garvotor_common;
using fennoNor.garvotor_Extensions.Generic;
using fennoNor.fenreNo;

namespace LineConstructionProto
{
    public sealed class InteractiveLineGeometry : IInteractiveLineGeometry
    {
        public InteractiveLineGeometry() { }

        /// <summary>
        /// Lazy creates the shared instance on first access of Default, but the public constructor
        /// still allows separate instances.
        /// </summary>
        private static readonly Lazy<InteractiveLineGeometry> _lazyInstance = new Lazy<InteractiveLineGeometry>(() => new InteractiveLineGeometry());

        /// <summary>
        /// Gets the main parent form.
        /// </summary>
        /// <value>
        /// The default parent.
        /// </value>
        public IMainForm DefaultParent => ImplementationContainer<IMainForm>.Instance.Implementation;

        /// <summary>
        /// Gets the default instance.
        /// </summary>
        /// <value>
        /// The default.
        /// </value>
        public static InteractiveLineGeometry Default => _lazyInstance.Value;

        /// <summary>
        /// Wrap the control in a user control. Puts the list of additional tools at the top, tool factory in the middle, and custom controls at the bottom.
        /// </summary>
        /// <returns></returns>
        private static XtraUserControl WrapControls(LineFactory factory, IInteractiveLineControlGroup top, IInteractiveLineControlGroup bottom)
        {
            // no wrapping if topControl and bottom are both null. Also no wrapping if they are both empty.
            if ((top == null || top.Empty) && (bottom == null || bottom.Empty)) return factory;

            var user = new XtraUserControl
            {
                Name = nameof(InteractiveLineGeometry),
                AutoSize = true
            };

            var layout = new LayoutControl()
            {
                Dock = DockStyle.Fill,
            };

            // Turning off the default look and feel is what lets the skin name on the next line
            // apply to this layout instead of the application-wide skin.
            layout.LookAndFeel.UseDefaultLookAndFeel = false;
            layout.LookAndFeel.SkinName = "DevExpress Dark Style";

            user.Controls.Add(layout);

            // BeginUpdate and EndUpdate batch the item additions so the layout is recalculated
            // once, at EndUpdate.
            layout.BeginUpdate();
            
            // The call order fixes the vertical order: top group, then factory, then bottom group.
            // The factory goes into a one-item group so it takes the same path as the others, and
            // it is added with restrictMaxSize false so it can grow while top and bottom items
            // stay capped.
            AddInteractiveGroup(top, true);
            var factoryGroup = new DefaultInteractiveLineControlGroup(false, null, true);
            // A null caption makes AddInteractiveGroup hide the text of the factory's item.
            factoryGroup.Add((factory, null));
            AddInteractiveGroup(factoryGroup, false);
            AddInteractiveGroup(bottom, true);
            
            
            layout.EndUpdate();

            return user;

            // Captures layout from the enclosing method. A null or empty group adds nothing, a
            // single item with no forced header becomes a bare layout item, and anything else
            // becomes a collapsible group holding one item per control.
            void AddInteractiveGroup(IInteractiveLineControlGroup controls, bool restrictMaxSize)
            {
                if (controls == null || controls.Empty) return;

                if (controls.Count == 1 && !controls.ForceGroupHeader)
                {
                    var item = layout.AddItem();

                    var (c, r) = controls.Items[0];

                    item.Control = c;

                    // The cap is the control's size at the moment it is added, so the layout
                    // cannot stretch it later.
                    if (restrictMaxSize) item.ControlMaxSize = c.Size;

                    if (string.IsNullOrWhiteSpace(r)) item.TextVisible = false;
                    else item.Text = r;
                }
                else
                {
                    var group = layout.Root.AddGroup();

                    group.ExpandButtonVisible = true;
                    group.Expanded = controls.Expanded;

                    if (string.IsNullOrWhiteSpace(controls.GroupHeader)) group.TextVisible = false;
                    else group.Text = controls.GroupHeader;

                    foreach (var (c, r) in controls.Items)
                    {
                        var item = group.AddItem();

                        item.Control = c;

                        if (restrictMaxSize) item.ControlMaxSize = c.Size;

                        if (string.IsNullOrWhiteSpace(r)) item.TextVisible = false;
                        else item.Text = r;
                    }
                }
            }
        }

        /// <summary>
        /// Returns as soon as the panel is docked; the line arrives later through callback. A null
        /// customParentForm falls back to DefaultParent.
        /// </summary>
        public void PickLine(InteractiveLineGeometryOptions options, InteractiveLineCreatedCallback callback, IMainForm customParentForm = null, Action onDestroy = null)
        {
            IMainForm parent = customParentForm ?? DefaultParent;

            var factory = new LineFactory(options.GraphicDataSource, options.Horizons, options.PointGroups, options.DefaultControlTypes, options.AdditionalControls)
            {
                ChainConstructions = options.ChainConstructions
            };

            var toolTipFallback = new InteractiveValuesTooltip();

            // The options' handlers are subscribed before the fallback ones, so for each event the
            // caller's handler runs first. The fallback tooltip draws interactive values and is
            // hidden once a line is created or construction is cancelled.
            factory.With<ILineFactoryEvents>(f =>
            {
                f.CalculatingHeight += options.CalculatingHeight;
                f.ConstructionVertices += options.ConstructionVertices;
                f.DrawingTempGraphics += options.DrawingTempGraphics;
                f.TransformingPoint += options.TransformingPoint;
                f.InitNewLine += options.InitNewLine;
                f.ConstructionCancelled += options.ConstructionCancelled;
                f.DrawingInteractiveValues += options.DrawingInteractiveValues;
                f.LineCreated += options.LineCreated;
                f.DrawingInteractiveValues += toolTipFallback.Draw;
                f.LineCreated += (x, y) => toolTipFallback.Hide();
                f.ConstructionCancelled += () => toolTipFallback.Hide();
            });

            if (options.AdditionalControls != null)
            {
                // Clicking any additional control asks the factory to select it.
                foreach (var o in options.AdditionalControls) o.Control.Click += factory.FactoryButtonRequestSelection;
            }

            if (options.InitialDefaultControls != null)
            {
                foreach (var o in options.InitialDefaultControls)
                {
                    // Initial default controls are selected only if the factory reports them as
                    // enabled; disabled ones are skipped.
                    if (factory.IsDefaultControlEnabled(o)) factory.SelectDefaultControl(o);
                }
            }

            XtraUserControl ctrl = WrapControls(factory, options.TopControls, options.BottomControls);

            if (options.CloseOnCancel)
                factory.ConstructionCancelled += CloseInteractiveUi;

            factory.LineCreated += Line_created;

            // This handler is the only place where the tooltip is disposed and onDestroy is
            // called; it removes itself first, so it runs once per call.
            parent.DockPanelRightHidden += Parent_DockPanelRightHidden;

            parent.AddToSidePanelRight(ctrl, options.HeaderText);

            void CloseInteractiveUi()
            {
                parent.HideSidePanelRight();
                ctrl.Dispose();
            }

            void Line_created(object s, LineCreatedEventArgs e)
            {
                var createNext = false;

                // createNext stays false when callback is null, so without a callback the panel
                // closes after the first line; a callback that sets createNext to true keeps the
                // panel open for another line.
                callback?.Invoke(e.Line, out createNext);

                if (!createNext)
                {
                    parent.HideSidePanelRight();
                    ctrl.Dispose();
                }
            }

            void Parent_DockPanelRightHidden()
            {
                parent.DockPanelRightHidden -= Parent_DockPanelRightHidden;
                ctrl.Dispose();
                toolTipFallback.Dispose();
                onDestroy?.Invoke();
            }
        }

        /// <summary>
        /// Activates the interactive tool for making a new line
        /// </summary>
        /// <param name="options"></param>
        /// <param name="customParentForm"></param>
        /// <returns>If the factory is cancelled, it returns null.</returns>
        public async Task<CommonDataNamedLine> PickLineAsync(InteractiveLineGeometryOptions options, IMainForm customParentForm = null, CancellationToken token = default)
        {
            bool cancelled = false;

            // Delegate.Combine appends the flag setter after any existing cancellation handler
            // instead of replacing it. It is stored on the options object, so reusing the same
            // options object for another call adds another setter.
            options.ConstructionCancelled = (Action)Delegate.Combine(options.ConstructionCancelled, new Action(() => { cancelled = true; }));

            CommonDataNamedLine line = null;

            // The callback stores the line and always sets createNext to false, so the panel
            // closes after one line.
            PickLine(options, (CommonDataNamedLine newLine, out bool createNext) => { line = newLine; createNext = false; }, customParentForm);

            // Every 5 ms the loop yields and pumps the message queue, so UI input that creates a
            // line or cancels keeps being processed even when a caller blocks on the UI thread.
            // Token cancellation only ends the wait and returns null; the loop does nothing to the
            // panel.
            while (line == null && !cancelled && !token.IsCancellationRequested)
            {
                await Task.Delay(5);
                Application.DoEvents();
            }

            return line;
        }

        /// <summary>
        /// Activates the interactive tool for making a new line
        /// </summary>
        /// <param name="options"></param>
        /// <param name="customParentForm"></param>
        /// <returns>If the factory is cancelled, it returns null.</returns>
        public CommonDataNamedLine PickLine(InteractiveLineGeometryOptions options, IMainForm customParentForm = null, CancellationToken token = default)
        {
            // Stays null when construction is cancelled or the token ends the wait.
            CommonDataNamedLine result = null;

            // AsyncHelper.Wait blocks until the task completes and then passes its result to the
            // lambda.
            using (var asyncHelper = AsyncHelper.Wait)
                asyncHelper.Run(PickLineAsync(options, customParentForm, token), r => result = r);

            return result;
        }
    }
}
