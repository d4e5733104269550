namespace valtenia.ComputationalGeometry
{
	/// <summary>
	/// Defines a type definition for triangulation verticies.
	/// </summary>
	internal enum TriangulationVertexType
	{
		/// <summary>
		/// Values are explicit, so reordering members keeps their integer values unchanged.
		/// </summary>
		Boundary=0,
		Triangulation=1,
		Constraint=2
	}
}
