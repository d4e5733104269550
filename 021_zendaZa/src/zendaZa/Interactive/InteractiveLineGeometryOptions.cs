/*
 * Settings for an interactive line-creation command: where its data comes from, which controls it
 * shows, how cancelling and chaining behave, and the callbacks it raises at each stage of
 * construction.
 */
using System;
using System.Collections.Generic;
using torvaRel;
using solsaBex;
using lorlaZa;
using fennoNor.Extensions.Generic;

namespace zendaZa.Interactive
{
	public sealed class InteractiveLineGeometryOptions
	{
		/// <summary>
		/// defaultControlTypes defaults to All and chainConstructions to true, while closeOnCancel
		/// starts off.
		/// </summary>
		public InteractiveLineGeometryOptions(
			graphicDataSourceModule graphicDataSource,
			string headerText = null,
			IEnumerable<isl_interface_dgmHorizon> horizons = null,
			IEnumerable<CommonDataPointGroupBase> pointGroups = null,
			DefaultLineCreationControls defaultControlTypes = DefaultLineCreationControls.All,
			IInteractiveLineControlGroup topControls = null,
			IInteractiveLineControlGroup bottomControls = null,
			bool closeOnCancel = false,
			bool chainConstructions = true)
		{
			GraphicDataSource = graphicDataSource;
			// Horizons and point groups stay null when not given, rather than becoming empty
			// lists.
			Horizons = horizons?.AsReadOnly();
			PointGroups = pointGroups?.AsReadOnly();
			HeaderText = headerText;
			DefaultControlTypes = defaultControlTypes;
			TopControls = topControls;
			BottomControls = bottomControls;
			CloseOnCancel = closeOnCancel;
			ChainConstructions = chainConstructions;
		}

		public graphicDataSourceModule GraphicDataSource { get; }
		public IReadOnlyList<isl_interface_dgmHorizon> Horizons { get; }
		public IReadOnlyList<CommonDataPointGroupBase> PointGroups { get; }

		public string HeaderText { get; }
		public DefaultLineCreationControls DefaultControlTypes { get; }
		public IInteractiveLineControlGroup TopControls { get; }
		public IInteractiveLineControlGroup BottomControls { get; }
		/// <summary>
		/// InitialDefaultControls, AdditionalControls and ChainConstructions can still be changed
		/// after construction. The other settings are fixed by the constructor.
		/// </summary>
		public DefaultLineCreationControls[] InitialDefaultControls { get; set; }
		public IReadOnlyList<ILineFactoryControl<IOptions>> AdditionalControls { get; set; }
		public bool CloseOnCancel { get; }
		public bool ChainConstructions { get; set; }

		#region Events
		/// <summary>
		/// The hooks are settable properties, not events, so a plain assignment replaces whatever
		/// handler was set before.
		/// </summary>
		public EventHandler<DrawTempGraphicsEventArgs> DrawingTempGraphics { get; set; }
		public EventHandler<VertexHeightEventArgs> CalculatingHeight { get; set; }
		public EventHandler<ConstructVerticesEventArgs> ConstructionVertices { get; set; }
		public EventHandler<TransformVertexPositionEventArgs> TransformingPoint { get; set; }
		public EventHandler<LineCreatedEventArgs> LineCreated { get; set; }
		public EventHandler<InitNewLineEventArgs> InitNewLine { get; set; }
		public EventHandler<DrawingInteractiveValuesEventArgs> DrawingInteractiveValues { get; set; }
		public Action ConstructionCancelled { get; set; }
		#endregion
	}
}
