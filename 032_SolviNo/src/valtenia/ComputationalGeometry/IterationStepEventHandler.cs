namespace valtenia.ComputationalGeometry
{
	/// <summary>
	/// Defines a method that is about to handle the IterationStep-Event.
	/// </summary>
	public delegate void IterationStepEventHandler(object sender, ConformingDelaunayTriangulation2d.IterationStepEventArgs e);
}
