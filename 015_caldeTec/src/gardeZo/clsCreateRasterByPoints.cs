using System;

using torvaRel;
using zendeRa;

namespace gardeZo
{
	public static class clsCreateRasterByPoints
	{
		/// <summary>
		/// Bounds are exclusive and angles are not wrapped. With baseAngle 0 and tol 0.02, an angle
		/// of -0.01 matches but 2π-0.01 does not.
		/// </summary>
		static bool testAngle(double baseAngle, double angle, double tol)
		{
			double PIhalf = Math.PI / 2;

			double angle0 = baseAngle;
			double angle90 = baseAngle + PIhalf;
			double angle180 = baseAngle + 2 * PIhalf;
			double angle270 = baseAngle + 3 * PIhalf;

			if (angle > angle0 - tol && angle < angle0 + tol)
				return true;
			if (angle > angle90 - tol)
				if (angle < angle90 + tol)
					return true;
			if (angle > angle180 - tol && angle < angle180 + tol)
				return true;
			if (angle > angle270 - tol && angle < angle270 + tol)
				return true;

			return false;
		}

	}
}
