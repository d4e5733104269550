/*
 * Builds the default set of line-construction toolbar buttons for the LineFactory control, and
 * runs the loop that starts interactive constructions. CreateDefaultButtons returns a fixed array
 * in three groups: height options, construction modes and point transforms. Each button couples an
 * options object, a DefaultLineCreationControls value, a caption, an image and a rich tooltip. All
 * buttons report clicks through the same FactoryButtonRequestSelection callback. The two buttons
 * that need DGM horizons share one horizon repository and are enabled only when horizons were
 * supplied. StartConstructionClick repeats ConstructLineInteractive while chaining is on, then may
 * invoke fk when no construction remains active.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using zendaZa.Interactive;
using zendaZa.ixderen.LineDataFunctions;
using solsaBex;
using talneRa;
using ConstructLineOption = zendaZa.Interactive.DefaultLineCreationControls;
using IHeightOptions = zendaZa.Interactive.IHeightOptions;
using ILineFactory = zendaZa.Interactive.ILineFactory;
using ILineFactoryControl = zendaZa.Interactive.ILineFactoryControl;
using ILineFactoryEvents = zendaZa.Interactive.ILineFactoryEvents;
using IOptions = zendaZa.Interactive.IOptions;
using ITransformOptions = zendaZa.Interactive.ITransformOptions;
using TransformVertexPositionEventArgs = zendaZa.Interactive.TransformVertexPositionEventArgs;

namespace LineConstructionProto
{
	public partial class LineFactory : XtraUserControl, ILineCreationToolModuleConnection, ILineCreationToolPointProvider, ILineFactory, ILineFactoryEvents
	{
		/// <summary>
		/// Returns a new array of twelve buttons on every call: four height buttons, five
		/// construction buttons and three transform buttons, in that order. Most options objects
		/// are freshly created per call, so button state is not shared between calls. The exception
		/// is the "Move position" button, which reuses the _defaultTransformOptions field. The
		/// optional horizons argument only affects the two DGM-related buttons.
		/// </summary>
		private IEnumerable<ILineFactoryControl<IOptions>> CreateDefaultButtons(IEnumerable<isl_interface_dgmHorizon> horizons = null)
		{
			Size size = new Size(SIZE, 0);
			// True only when horizons is non-null and has at least one element, so both null and
			// an empty sequence give false. For example, passing an empty list leaves the "Set
			// elevation from DGM surface" and "Connect to intersection geometry with DGM/DTM"
			// buttons disabled through AsEnabled.
			bool hasHorizons = horizons != null && horizons.Any();
			// The repository is created once, even when there are no horizons. The same instance
			// is handed to both DgmHeightOptions and DgmEdgeIntersection, so the two DGM buttons
			// work against one shared horizon source.
			var horizonRepo = CreateHorizonRepo(horizons);

			// The array is ordered by group, and each button gets SIZE as its size and null for
			// the argument after it. The five construction buttons also pass a keyboard shortcut:
			// L for a line, K for a three-point arc, J for a two-point arc, A for attaching to an
			// existing centerline and H for the DGM intersection. The height and transform buttons
			// pass no key. The caption of each shortcut button shows its letter in parentheses, so
			// a changed key must also be changed in the caption text.
			return new ILineFactoryControl<IOptions>[]
			{
				//height options
				new LineFactoryButton<IHeightOptions>(
					new HeightFromOriginalOptions(),
					ConstructLineOption.HeightFromPoint,
					"New elevation",
					GetImage(ConstructLineOption.HeightFromPoint),
					SIZE,
					null,
					FactoryButtonRequestSelection)
				{
					// Every button builds its tooltip the same way: a SuperToolTipSetupArgs with
					// HTML text allowed, a title and contents, turned into a tooltip by
					// CreateTooltip. StringBuilder.AppendLine appends Environment.NewLine after
					// each piece, so contents always end with a line break. Multi-line bullets
					// come either from embedded \r\n sequences or from chained AppendLine calls.
					// The order of the initializer entries does not matter, which is why the
					// attach button can set Title before AllowHtmlText.
					SuperTip = new SuperToolTipSetupArgs
						{
							AllowHtmlText = DefaultBoolean.True,
							Title = { Text = "New elevation" },
							Contents =
							{
								Text = new StringBuilder().AppendLine(
									"- Set a number as height for the points.\r\n- Selecting this button to open a dialog window. There you can enter the desired height in the points coming or from the clipboard."
								).ToString()
							}
						}
						.CreateTooltip()
				},
				new LineFactoryButton<FixedHeightOptions>(
					new FixedHeightOptions(),
					ConstructLineOption.HeightFromUserInput,
					"Fixed elevation",
					GetImage(ConstructLineOption.HeightFromUserInput),
					SIZE,
					null,
					FactoryButtonRequestSelection)
				{
					SuperTip = new SuperToolTipSetupArgs
						{
							AllowHtmlText = DefaultBoolean.True,
							Title = { Text = "Fixed elevation" },
							Contents =
							{
								Text = new StringBuilder().AppendLine(
									"- All points given will get one fixed elevation. This is done in the following two steps:\r\n1. Select a point with an elevation value.\r\n2. Click on any number of points you want this elevation to copy into."
								).ToString()
							}
						}
						.CreateTooltip()
				},
				new LineFactoryButton<IHeightOptions>(
					new HeightFromTextOptions(_graphicDataSource),
					ConstructLineOption.HeightFromText,
					"Text as elevation",
					GetImage(ConstructLineOption.HeightFromText),
					SIZE,
					null,
					FactoryButtonRequestSelection)
				{
					SuperTip = new SuperToolTipSetupArgs
						{
							AllowHtmlText = DefaultBoolean.True,
							Title = { Text = "Text as elevation" },
							Contents =
							{
								Text = new StringBuilder().AppendLine(
									"- Set given text as elevation value for chosen points. This is done in the following two steps:\r\n1. Select a point that has an elevation value.\r\n2. Select any number of text that you want this point elevation to copy into."
								).ToString()
							}
						}
						.CreateTooltip()
				},
				new LineFactoryButton<DgmHeightOptions>(
					new DgmHeightOptions(horizonRepo),
					ConstructLineOption.HeightFromDgm,
					"Set elevation from DGM surface",
					GetImage(ConstructLineOption.HeightFromDgm),
					SIZE,
					null,
					FactoryButtonRequestSelection)
				{
					SuperTip = new SuperToolTipSetupArgs
						{
							AllowHtmlText = DefaultBoolean.True,
							Title = { Text = "Set elevation from DGM surface" },
							Contents =
							{
								Text = new StringBuilder().AppendLine(
									"- Interpolate points elevation from a DGM surface. Available surfaces are made from a design or an original triangle mesh."
								).ToString()
							}
						}
						.CreateTooltip()
				}.AsEnabled(hasHorizons),

				//points given, construction selected
				new LineFactoryButton<IConstructionOptions>(
					new DefaultLineConstruction(),
					ConstructLineOption.ConstructionLine,
					"Construct line from previous points (L)",
					GetImage(ConstructLineOption.ConstructionLine),
					SIZE,
					null,
					FactoryButtonRequestSelection,
					Keys.L)
				{
					SuperTip = new SuperToolTipSetupArgs
						{
							AllowHtmlText = DefaultBoolean.True,
							Title = { Text = "Construct line from previous points" },
							Contents =
							{
								Text = new StringBuilder().AppendLine(
									"- Always line or arc from the last point placed."
								).AppendLine(
									"- This will create a line centerline from the points selected."
								).ToString()
							}
						}
						.CreateTooltip()
				},
				new LineFactoryButton<IConstructionOptions>(
					new Circ3ConstructionOptions(),
					ConstructLineOption.ConstructionCirc3,
					"Construct arc by 3 points selection (K)",
					GetImage(ConstructLineOption.ConstructionCirc3),
					SIZE,
					null,
					FactoryButtonRequestSelection,
					Keys.K)
				{
					SuperTip = new SuperToolTipSetupArgs
						{
							AllowHtmlText = DefaultBoolean.True,
							Title = { Text = "Construct arc by 3 points selection" },
							Contents =
							{
								Text = new StringBuilder().AppendLine(
									"- Draws an arc by selecting three points multiple times in a row."
								).AppendLine("- This will create a line centerline from the points selected.")
								.ToString()
							}
						}
						.CreateTooltip()
				},
				new LineFactoryButton<IConstructionOptions>(
					new Circ2ConstructionOptions(),
					ConstructLineOption.ConstructionCirc2,
					"Construct arc by 2 points selection (J)",
					GetImage(ConstructLineOption.ConstructionCirc2),
					SIZE,
					null,
					FactoryButtonRequestSelection,
					Keys.J)
				{
					SuperTip = new SuperToolTipSetupArgs
						{
							AllowHtmlText = DefaultBoolean.True,
							Title = { Text = "Construct arc by 2 points selection" },
							Contents =
							{
								Text = new StringBuilder().AppendLine(
									"- Draws an arc by selecting two points multiple times in a row."
								).AppendLine("- This will create a line centerline from the points selected.")
								.AppendLine("- This will draw an arc from the last construction point.").ToString()
							}
						}
						.CreateTooltip()
				},
				new LineFactoryButton<IConstructionOptions>(
					new AttachToOtherLineConstructionOptions(),
					ConstructLineOption.ConstructionSegment,
					"Attach points to existing centerlines (A)",
					GetImage(ConstructLineOption.ConstructionSegment),
					SIZE,
					null,
					FactoryButtonRequestSelection,
					Keys.A)
				{
					SuperTip = new SuperToolTipSetupArgs
						{
							Title = { Text = "Attach points to existing centerlines" },
							AllowHtmlText = DefaultBoolean.True,
							Contents =
							{
								Text = new StringBuilder().AppendLine(
									"- Connect to a selection made of a previously placed itemsor selecting geometry lines from any geometry tool."
								).AppendLine(
									"- This will connect the points selected to the existing centerline. This connection is made by selecting one or more points and then selecting a item in one or the respecitve ways."
								).AppendLine("- This will draw a line or arc that will connect the preivous point in a smooth matter (i.e. the direction of the centerline will be kept)"
								).AppendLine("- Using this selection will end the current construction and start a new one afterwards.")
								.ToString()
							}
						}
						.CreateTooltip()
				},
				new LineFactoryButton<IConstructionOptions>(
					new DgmEdgeIntersection(horizonRepo),
					ConstructLineOption.ConstructionDgmEdgeIntersection,
					"Connect to intersection geometry with DGM/DTM (H)",
					GetImage(ConstructLineOption.ConstructionDgmEdgeIntersection),
					SIZE,
					null,
					FactoryButtonRequestSelection,
					Keys.H)
				{
					SuperTip = new SuperToolTipSetupArgs
						{
							AllowHtmlText = DefaultBoolean.True,
							Title = { Text = "Connect to intersection geometry with DGM/DTM" },
							Contents =
							{
								Text = new StringBuilder().AppendLine(
									"- Create a line that intersects the DGM/DTM selected."
								).AppendLine("- The geometry is guaranteed to hit the DGM/DTM surface.").ToString()
							}
						}
						.CreateTooltip()
				}.AsEnabled(hasHorizons),

				//point transforms
				new LineFactoryButton<ITransformOptions>(
					_defaultTransformOptions,
					ConstructLineOption.DirectionFree,
					"Move position",
					GetImage(ConstructLineOption.DirectionFree),
					SIZE,
					null,
					FactoryButtonRequestSelection)
				{
					SuperTip = new SuperToolTipSetupArgs
						{
							AllowHtmlText = DefaultBoolean.True,
							Title = { Text = "Move position" },
							Contents =
							{
								Text = new StringBuilder().AppendLine(
									"- Connect to a selection made of a previous geometry using dragging and geometry points.").ToString()
							}
						}
						.CreateTooltip()
				},
				new LineFactoryButton<ITransformOptions>(
					new RelayTransformOptions(new Action<TransformVertexPositionEventArgs>(OnTransformOutput)),
					ConstructLineOption.DirectionOrthongonal,
					"Offset position by distance and angle",
					GetImage(ConstructLineOption.DirectionOrthongonal),
					SIZE,
					null,
					FactoryButtonRequestSelection)
				{
					// Unlike the other buttons, this one is given an options object that wraps
					// OnTransformOutput as an Action. Transform events for this button are therefore routed
					// back into this control. The "Move position" button instead uses the shared
					// _defaultTransformOptions instance, so that state lives outside this method
					// and is not re-created per call.
					SuperTip = new SuperToolTipSetupArgs
						{
							AllowHtmlText = DefaultBoolean.True,
							Title = { Text = "Offset position by distance and angle" },
							Contents =
							{
								Text = new StringBuilder().AppendLine(
									"- Connect to a selection made of a previous geometry using dragging and geometry points.").AppendLine(
									"- This will move the points point as selected by the polarDistance and horizotalAngle set in Naviswork. To achieve this select a NaviswoNorks section then every second point selected will move the last selected point by the defined map ratio scale. "
								).ToString()
							}
						}
						.CreateTooltip()
				},
				new LineFactoryButton<ITransformOptions>(
					new ContinueAngleTransform(),
					ConstructLineOption.DirectionContinue,
					"Offset position by previous angle and set distance",
					GetImage(ConstructLineOption.DirectionContinue),
					SIZE,
					null,
					FactoryButtonRequestSelection)
				{
					SuperTip = new SuperToolTipSetupArgs
						{
							AllowHtmlText = DefaultBoolean.True,
							Title = { Text = "Offset position by previous angle and set distance" },
							Contents =
							{
								Text = new StringBuilder().AppendLine(
									"- By default the offset is at 0.00m.").AppendLine("- Watch out for the construction settings on the ribbon, they need to be filled in correctly and in metres. Open by clicking on the 'i' and set the 'Draw in design units..' to true."
								).ToString()
							}
						}
						.CreateTooltip()
				},
			};
		}
		
		/// <summary>
		/// Entry point for starting an interactive construction. It reads the ChainConstructions
		/// and ConstructionActive members, which are used here but not set by this method.
		/// </summary>
		private void StartConstructionClick()
		{
			// Because && evaluates left to right, ConstructLineInteractive always runs at least
			// once, even when chaining is off. The loop repeats only while that call returns true
			// and ChainConstructions is still true. ChainConstructions is re-read on each pass, so
			// turning chaining off during a construction ends the loop once that construction
			// returns. A false return from ConstructLineInteractive ends the loop whatever the
			// chaining setting.
			while (ConstructLineInteractive() && ChainConstructions) { }

			// The follow-up below happens only in chaining mode. With chaining off, the method
			// returns right after the single construction above.
			if (ChainConstructions)
			{
				// fk is invoked only when no construction is still active after the loop, and the
				// null-conditional call makes this a no-op when fk is null.
				if (!ConstructionActive) fk?.Invoke();
			}
		}
	}
}
