/*
 * Represents an angle as a public radians field and converts between radians, decimal degrees and
 * degree-minute-second text. Values come in through FromRadians, FromDegrees or the two Parse
 * methods, and go out through getDegree, ToString or the ToStringDms family. Parse and ToStringDms
 * use the Korean unit words 도/분/초, while Parse2 and ToStringDms2 use the ˚ ＇ ＂ marks, so each pair
 * reads the layout the other writes. Every operator returns a new instance; only Normalize changes
 * an angle in place. Parse failures come back as the shared NaN instance, which callers detect
 * with IsNaN.
 */
using System;
using System.Globalization;

namespace OblaVo.Maths;

public class OblaVoAngle {
	/// <summary>
	/// The angles 1°, 10°, 45°, 90°, 180° and 360° expressed in radians, for callers that need them
	/// as constants.
	/// </summary>
	public class Radian {
		public const double rad1   =  0.017453292519943295;
		public const double rad10  =  0.17453292519943295;
		public const double rad45  =  0.7853981633974483;
		public const double rad90  =  1.5707963267948966;
		public const double rad180 =  3.141592653589793;
		public const double rad360 =  6.283185307179586;
	}

	//-----------------------------------------
	public const double PI = Math.PI;
	/// <summary>
	/// Private factors used by getDegree, rad2deg and deg2rad; they hold the same values as
	/// toRadian and toDegree below.
	/// </summary>
	private const double _PIdiv180 = PI / 180;
	private const double _180DivPI = 180 / PI;

	public const double toRadian = (Math.PI / 180);
	public const double toDegree = (180 / Math.PI);

	public double radians;			 // the size of the angle in radians

	//---------------------------------------------------------------------------
	public static readonly OblaVoAngle NaN = FromRadians(Double.NaN);

	/// <summary>
	/// The parameterless constructor leaves radians at its default of 0.
	/// </summary>
	public static readonly OblaVoAngle Zero = new OblaVoAngle();

	//---------------------------------------------------------------------------
	public static OblaVoAngle FromRadians(double radians) =>
		new OblaVoAngle() {
			radians = radians
		};

	/// <summary>
	/// This divides after multiplying, unlike deg2rad, which multiplies by a precomputed factor, so
	/// the two can differ in the last bits.
	/// </summary>
	public static OblaVoAngle FromDegrees(double degrees) =>
		new OblaVoAngle() {
			radians = Math.PI * degrees / 180.0
		};

	// 도
	public double getDegree() =>
		radians * _180DivPI;

	// 라디안(호도법)에서 각도(육십분법)로
	public static double rad2deg(double radians) =>
		radians * _180DivPI;

	// 각도(육십분법)에서 라디안(호도법)으로
	public static double deg2rad(double degrees) =>
		degrees * _PIdiv180;

	/// <summary>
	/// This is the reliable NaN test, because == and Equals both compare a difference that is NaN
	/// and so return false even for NaN against NaN.
	/// </summary>
	public static bool IsNaN(OblaVoAngle a) =>
		Double.IsNaN(a.radians);

	/// <summary>
	/// double.Epsilon is the smallest positive double, so the test holds only when the two radian
	/// values are exactly equal.
	/// </summary>
	public override bool Equals(object obj) {
		if (obj == null || this.GetType() != obj.GetType())
			return false;
		OblaVoAngle pObj = (OblaVoAngle)obj;
		return Math.Abs(this.radians - pObj.radians) < double.Epsilon;
	}

	/// <summary>
	/// Both operands are dereferenced without a null check.
	/// </summary>
	static public bool operator ==(OblaVoAngle a, OblaVoAngle b) =>
		Math.Abs(a.radians - b.radians) < double.Epsilon;

	static public bool operator !=(OblaVoAngle a, OblaVoAngle b) =>
		Math.Abs(a.radians - b.radians) > double.Epsilon;

	/// <summary>
	/// Any comparison that involves a NaN angle returns false.
	/// </summary>
	static public bool operator <(OblaVoAngle a, OblaVoAngle b) =>
		a.radians < b.radians;

	static public bool operator >(OblaVoAngle a, OblaVoAngle b) =>
		a.radians > b.radians;

	/// <summary>
	/// The arithmetic operators build new angles through FromRadians and leave their operands
	/// unchanged.
	/// </summary>
	static public OblaVoAngle operator +(OblaVoAngle a, OblaVoAngle b) =>
		FromRadians(a.radians + b.radians);

	static public OblaVoAngle operator -(OblaVoAngle a, OblaVoAngle b) =>
		FromRadians(a.radians - b.radians);

	static public OblaVoAngle operator *(OblaVoAngle a, double times) =>
		FromRadians(a.radians * times);

	static public OblaVoAngle operator *(double times, OblaVoAngle a) =>
		FromRadians(a.radians * times);

	static public OblaVoAngle operator /(double divisor, OblaVoAngle a) =>
		FromRadians(a.radians / divisor);

	static public OblaVoAngle operator /(OblaVoAngle a, double divisor) =>
		FromRadians(a.radians / divisor);

	/// <summary>
	/// The hash truncates radians scaled by 100000, so 1.5707963 hashes to 157079; exactly equal
	/// angles share a hash.
	/// </summary>
	public override int GetHashCode() =>
		(int)(this.radians * 100000);

	/// <summary>
	/// Shifts by at most one full turn, so 7 rad becomes about 0.7168 rad, while exactly ±2π stays
	/// as it is.
	/// </summary>
	public void Normalize() {
		if (this.radians > 2*Math.PI)
			this.radians -= 2*Math.PI;
		if (this.radians < -2*Math.PI)
			this.radians += 2*Math.PI;
	}

	/// <summary>
	/// Expects degrees, minutes and seconds, each followed by 도, 분 and 초, as in "37도 30분 15초",
	/// which yields 37 + 30/60 + 15/3600 ≈ 37.504167°.
	/// </summary>
	public static OblaVoAngle Parse(string value) {
		string str = value.Trim();

		// 도
		int index = str.IndexOf("도");
		// If a unit word is missing, the result is NaN rather than a partial angle.
		if (index == -1)
			return OblaVoAngle.NaN;
		string degreeText = str.Substring(0, index);
		str = str.Substring(index + 1).Trim();

		// 분
		index = str.IndexOf("분");
		if (index == -1)
			return OblaVoAngle.NaN;
		string minuteText = str.Substring(0, index);
		str = str.Substring(index + 1).Trim();

		// 초
		index = str.IndexOf("초");
		if (index == -1)
			return OblaVoAngle.NaN;
		string secondText = str.Substring(0, index);

		// string → double 변환
		try {
			// double.Parse uses the current culture, and any parse exception is caught below, so
			// the result is NaN.
			double degrees = double.Parse(degreeText);
			double minutes = double.Parse(minuteText);
			double seconds = double.Parse(secondText);

			// 검사
			if (minutes < 0 || minutes >= 60)
				return OblaVoAngle.NaN;
			// Minutes and seconds must each lie in [0, 60); degrees have no range check.
			if (seconds < 0 || seconds >= 60)
				return OblaVoAngle.NaN;

			// A minus sign on degrees applies to the whole angle: "-37도 30분 0초" gives -37.5°,
			// not -36.5°.
			if (degrees < 0 || degreeText.Trim().StartsWith("-"))
				return FromDegrees(degrees - minutes / 60 - seconds / 3600);
			// The StartsWith check above handles "-0도 30분 0초": -0.0 is not below zero, but the
			// text sign still yields -0.5°.
			return FromDegrees(degrees + minutes / 60 + seconds / 3600);
		} catch(Exception) {}

		return OblaVoAngle.NaN;
	}

	/// <summary>
	/// Has the same steps and checks as Parse, but splits on ˚, ＇ and ＂, so "37˚ 30＇15＂" yields
	/// about 37.504167°.
	/// </summary>
	public static OblaVoAngle Parse2(string value) {
		string str = value.Trim();

		// 도
		int index = str.IndexOf("˚");
		if (index == -1)
			return OblaVoAngle.NaN;
		string degreeText = str.Substring(0, index);
		str = str.Substring(index + 1).Trim();

		// 분
		index = str.IndexOf("＇");
		if (index == -1)
			return OblaVoAngle.NaN;
		string minuteText = str.Substring(0, index);
		str = str.Substring(index + 1).Trim();

		// 초
		index = str.IndexOf("＂");
		if (index == -1)
			return OblaVoAngle.NaN;
		string secondText = str.Substring(0, index);

		// string → double 변환
		try {
			double degrees = double.Parse(degreeText);
			double minutes = double.Parse(minuteText);
			double seconds = double.Parse(secondText);

			// 검사
			if (minutes < 0 || minutes >= 60)
				return OblaVoAngle.NaN;
			if (seconds < 0 || seconds >= 60)
				return OblaVoAngle.NaN;

			if (degrees < 0 || degreeText.Trim().StartsWith("-"))
				return FromDegrees(degrees - minutes / 60 - seconds / 3600);
			return FromDegrees(degrees + minutes / 60 + seconds / 3600);
		}
		catch(Exception) {}

		return OblaVoAngle.NaN;
	}

	/// <summary>
	/// Splits the absolute degree value into whole degrees, whole minutes and the remaining
	/// seconds, then restores the sign on the degree part only.
	/// </summary>
	public static string ToStringDms(OblaVoAngle angle) {
		double deg = angle.getDegree();
		double A = Math.Abs(deg);
		// For 37.5125°, the fraction 0.5125 gives m = 30.75, and the fraction of m gives s = 45.
		double m = 60 * (A - Math.Floor(A));
		double s = 60 * (m - Math.Floor(m));
		// The seconds have no format specifier here, so their full double text is printed.
		return string.Format("{0}도 {1}분 {2}초", (int)A* Math.Sign(deg), (int)m, s);
	}

	/// <summary>
	/// Seconds are truncated to an integer, so 37.5125° prints as "37˚ 30＇45＂".
	/// </summary>
	public static string ToStringDms2(OblaVoAngle angle) {
		double deg = angle.getDegree();
		double A = Math.Abs(deg);
		double m = 60 * (A - Math.Floor(A));
		double s = 60 * (m - Math.Floor(m));
		return string.Format("{0}˚ {1}＇{2}＂", (int)A* Math.Sign(deg), (int)m, (int)s);
	}

	/// <summary>
	/// Takes a plain value in degrees, not radians, and prints the seconds with four decimals.
	/// </summary>
	public static string ToStringDms(double angle) {
		double deg = angle;
		double A = Math.Abs(deg);
		double m = 60 * (A - Math.Floor(A));
		double s = 60 * (m - Math.Floor(m));
		return string.Format("{0}도 {1}분 {2:f4}초", (int)A * Math.Sign(deg), (int)m, s);
	}

	/// <summary>
	/// The f4 specifier applies to the truncated integer seconds, so 45 prints as 45.0000.
	/// </summary>
	public static string ToStringDms2(double angle) {
		double deg = angle;
		double A = Math.Abs(deg);
		double m = 60 * (A - Math.Floor(A));
		double s = 60 * (m - Math.Floor(m));
		return string.Format("{0}˚ {1}＇{2:f4}＂", (int)A * Math.Sign(deg), (int)m, (int)s);
	}

	/// <summary>
	/// Works like the static ToStringDms, but prints the seconds with three decimals.
	/// </summary>
	public string ToStringDms() {
		double deg = this.getDegree();
		double A = Math.Abs(deg);
		double m = 60 * (A - Math.Floor(A));
		double s = 60 * (m - Math.Floor(m));
		return string.Format("{0}도 {1}분 {2:f3}초", (int)A* Math.Sign(deg), (int)m, s);
	}

	public string ToStringDms2() {
		double deg = this.getDegree();
		double A = Math.Abs(deg);
		double m = 60 * (A - Math.Floor(A));
		double s = 60 * (m - Math.Floor(m));
		return string.Format("{0}˚ {1}＇{2}＂", (int)A * Math.Sign(deg), (int)m, (int)s);
	}

	/// <summary>
	/// Prints decimal degrees with the invariant culture, so the decimal separator is always '.'.
	/// </summary>
	public override string ToString() =>
		getDegree().ToString(CultureInfo.InvariantCulture);
}
