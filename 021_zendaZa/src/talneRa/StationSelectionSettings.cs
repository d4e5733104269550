/*
 * Holds display options and callback handlers that a station selection control reads when it is
 * set up; xctrlStationSelectionSpecial.SetData reads ShowAddButton and ShowGraphicSpecialStations.
 * All handlers default to null. ShowBar is computed from the three bar button flags rather than
 * stored.
 */
using DevExpress.XtraLayout.Utils;
using solsaBex;

namespace talneRa
{
	public class StationSelectionSettings
	{
		public string DecimalFormat { get; set; } = "f5";
		public bool ShowAxisName { get; set; } = true;

		public bool ShowBarAddButton { get; set; } = true;
		public bool ShowBarMoveButton { get; set; } = true;
		public bool ShowBarRemoveButton { get; set; } = true;

		public Padding OuterPadding { get; set; } = new Padding(10);

		public StationEventHandler StationAdding { get; set; } = null;
		public StationEventHandler StationMoving { get; set; } = null;
		public StationEventHandler StationRemoving { get; set; } = null;
		public StationEventHandler SelectionChanged { get; set; } = null;
		public HeightEventHandler HeightChanged { get; set; } = null;
		public StationSelectionEventHandler StationSelecting { get; set; } = null;
		public ActivationEventHandler InputControlling { get; set; } = null;

		public bool ShowBar
		{
			get
			{
				// True if any one of the three buttons is shown, so hiding the bar requires
				// clearing all three flags.
				return ShowBarAddButton || ShowBarMoveButton || ShowBarRemoveButton;
			}
		}
		public bool ShowGraphicSpecialStations { get; set; } = false;

		public bool ShowAddButton { get; set; } = false;
	}
}
