/*
 * Collects numeric helpers: powers-of-ten tolerances with a combined absolute and relative
 * equality test, degree-radian factors, a quaternion built from longitude and latitude, sign and
 * clamp helpers, signed-normal byte mapping and power-of-two utilities. Every member is static and
 * keeps no state.
 */
using System;
using OblaVo.Maths.Three;
using System.Numerics;

namespace OblaVo.Maths;

public static class OblaVoEpsilons {
	public const double eps1 = 1e-1;
	public const double eps2 = 1e-2;
	public const double eps3 = 1e-3;
	public const double eps4 = 1e-4;
	public const double eps5 = 1e-5;
	public const double eps6 = 1e-6;
	public const double eps7 = 1e-7;
	public const double eps8 = 1e-8;
	public const double eps9 = 1e-9;
	public const double eps10 = 1e-10;
	public const double eps11 = 1e-11;
	public const double eps12 = 1e-12;
	public const double eps13 = 1e-13;
	public const double eps14 = 1e-14;
	public const double eps15 = 1e-15;
	public const double eps16 = 1e-16;
	public const double eps17 = 1e-17;
	public const double eps18 = 1e-18;
	public const double eps19 = 1e-19;
	public const double eps20 = 1e-20;
	public const double eps21 = 1e-21;

	/// <summary>
	/// Equal if the gap is within the absolute epsilon or within the relative epsilon times the
	/// larger magnitude; 100 vs 100.5 with relative 0.01 gives 0.5 &lt;= 1.005, so true. With both
	/// epsilons left at zero, only identical values match.
	/// </summary>
	public static bool isEqquals(double left, double right
		, double relativeEpsilon = 0, double absoluteEpsilon = 0) {
		double difference = Math.Abs(left - right);
		return difference <= absoluteEpsilon ||
			difference <= relativeEpsilon * Math.Max(Math.Abs(left), Math.Abs(right));
	}
}
public class OblaVoMath {
	public const double PI = Math.PI;
	public const double toRadian = (Math.PI / 180);
	public const double toDegree = (180 / Math.PI);
	public static double rad2deg(double radians) =>
		radians * toDegree;

	public static double deg2rad(double degrees) =>
		degrees * toRadian;

	public const double squareRoot2 = 1.4142135623730951;

	//----------------------------------------------------
	public const double tolerenceMeter = 0.010;

	//----------------------------------------------------
	public static QuaternionD getCmGlobeRotate(double longitudeDeg, double latitudeDeg) {
		// Turns -(180 - longitude) degrees about the Y axis into a quaternion, then combines it
		// with a -latitude turn about X; both angles are narrowed to float first.
		var upQ = new QuaternionD(new Vector3D(0, +1, 0), (float)(-(180-longitudeDeg) * toRadian)); //GIS Z UP 기준 ED숫자 회전.(backward)
		var northQ = new QuaternionD(new Vector3D(1, 0, 0), (float)(-latitudeDeg * toRadian)); //backward
		return upQ*northQ;
	}

	public static double sign(double value) {
		value = value;
		// Zero returns the input itself, so -0.0 stays -0.0 instead of becoming 1 or -1.
		if (value == 0.0)
			return value;
		return value > 0.0 ? 1 : -1;
	}

	/// <summary>
	/// Unlike sign, zero maps to 1.
	/// </summary>
	public static double signNotZero(double value) {
		if (value < 0.0) {
			return -1.0;
		}
		return 1.0;
	}

	/// <summary>
	/// Maps [-1, 1] onto [0, rangeMax] after clamping; 0 gives Math.Round(127.5) = 128 under the
	/// default to-even rounding.
	/// </summary>
	public static double toSNorm(double value, double rangeMax = 255) {
		return Math.Round((clamp(value, -1.0, 1.0) * 0.5 + 0.5) * rangeMax);
	}
	/// <summary>
	/// Inverse mapping for 0..255: 128 gives 128/255*2-1 ≈ 0.0039, not exactly 0.
	/// </summary>
	public static double fromSNorm(double value) {
		return clamp(value, 0.0, 255.0) / 255.0 * 2.0 - 1.0;
	}

	public static double clamp(double value, double min, double max) {
		if (value < min)
			return min;
		if (value > max)
			return max;
		return value;
	}

	public static int nextPow2(int v) {
		// Rounds up through logarithms: 5 gives log2 ≈ 2.32, ceiling 3, result 8.
		return (int)Math.Pow(2, Math.Ceiling(Math.Log(v) / Math.Log(2)));
	}

	public static uint nextPowerOfTwo(uint x) {
		// Zero is returned unchanged.
		if (x == 0) return x;
		// Decrementing first keeps exact powers unchanged: 8 becomes 7, smears to 7 and returns 8,
		// while 5 becomes 4, smears to 7 and returns 8. Inputs above 2^31 smear to all ones, so
		// the +1 wraps to 0.
		--x;
		x |= x >> 1;
		x |= x >> 2;
		x |= x >> 4;
		x |= x >> 8;
		x |= x >> 16;
		return x + 1;
	}

	public static bool isPowerOfTwo(int x) {
		// x & (x-1) clears the lowest set bit, so the result is zero only when a single bit is
		// set.
		return x > 0 && ((x & (x - 1)) == 0);
	}
}
