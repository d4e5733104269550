namespace GARVOTOR_pickPointModule
{
	//*******************************CLASS commonPickPointGroup
	/// <summary>
	/// Gruppe der Auswertungspunkte im Projektbaum.
	/// </summary>
	public static class commonPickPointGroup
	{
		/// <summary>
		/// Name des Knotens der Auswertungspunkte im Projektbaum.
		/// </summary>
		public const string NodeGroupName = "AUSWERTUNGSPUNKTE";
	}
}
