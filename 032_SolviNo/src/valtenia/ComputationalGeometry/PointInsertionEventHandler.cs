namespace valtenia.ComputationalGeometry
{
	/// <summary>
	/// Defines a method that is about to handle the PointInsertion-Event.
	/// </summary>
	public delegate void PointInsertionEventHandler(object sender, DelaunayTriangulation2d.PointInsertionEventArg e);
}
