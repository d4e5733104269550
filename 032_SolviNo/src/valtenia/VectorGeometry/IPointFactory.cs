using System;

namespace valtenia.VectorGeometry
{
	/// <summary>
	/// Defines a class that creates instances of specific point-types.
	/// </summary>
	public interface IPointFactory
	{
		/// <summary>
		/// Initializes a new instance of the specified type with the given parameters.
		/// </summary>
		/// <param name="x">The x-value.</param>
		/// <param name="y">The y-value.</param>
		/// <param name="z">The z-value.</param>
		/// <returns>A new instance of the specified type with the given parameters</returns>
		Point CreateInstance(double x, double y, double z);

		/// <summary>
		/// Creates a copy of the given instance.
		/// </summary>
		/// <param name="other">The instance to be copied.</param>
		/// <returns>A copy of the given instance.</returns>
		Point CreateInstance(Point other);

		/// <summary>
		/// Initializes a new instance of the specified type.
		/// </summary>
		/// <returns>A new instance with default values of the specified type.</returns>
		Point CreateInstance();

		/// <summary>
		/// The type of the points to be created.
		/// </summary>
		Type PointType { get; }
	}
}
