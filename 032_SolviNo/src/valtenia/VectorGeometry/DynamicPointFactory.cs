using System;

namespace valtenia.VectorGeometry
{
	/// <summary>
	/// Creates points of the type that the given constructor makes.
	/// </summary>
	/// <typeparam name="TPoint">The type of the points to be created.</typeparam>
	public sealed class DynamicPointFactory<TPoint> : IPointFactory where TPoint : Point
	{
		private readonly Func<TPoint> _constructor;

		public DynamicPointFactory(Func<TPoint> constructor)
		{
			_constructor = constructor ?? throw new ArgumentNullException(nameof(constructor));
		}

		public Type PointType => typeof(TPoint);

		public Point CreateInstance()
		{
			return _constructor();
		}

		public Point CreateInstance(double x, double y, double z)
		{
			TPoint point = _constructor();
			point.SetCoord(x, y, z);
			return point;
		}

		public Point CreateInstance(Point other)
		{
			return CreateInstance(other.X, other.Y, other.Z);
		}
	}
}
