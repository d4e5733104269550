/*
 * Holds three values of one type, such as vertex indices of a triangle face, with ordered
 * iteration, ordered equality and brace-wrapped text like "{1 2 3}". The array constructor leaves
 * all three at their defaults unless the array has exactly three items.
 */
using System.Collections.Generic;
using System.Globalization;

namespace OblaVo.Three;

public class OblaVoFace<T> {
	public OblaVoFace(T i1, T i2, T i3) {
		this.i1 = i1;
		this.i2 = i2;
		this.i3 = i3;
	}

	public OblaVoFace(T[] iArray3) {
		if (iArray3 != null && iArray3.Length == 3) {
			i1 = iArray3[0];
			i2 = iArray3[1];
			i3 = iArray3[2];
		}
	}

	public T i1;
	public T i2;
	public T i3;

	public IEnumerable<T> values {
		get {
			yield return i1;
			yield return i2;
			yield return i3;
		}
	}

	/// <summary>
	/// Compares position by position, so {1 2 3} and {2 3 1} are not equal.
	/// </summary>
	public bool isValuesEqual(OblaVoFace<T> other) {
		if (other == null) return false;
		if (!i1.Equals(other.i1)) return false;
		if (!i2.Equals(other.i2)) return false;
		if (!i3.Equals(other.i3)) return false;
		return true;
	}

	public override string ToString() =>
		string.Format(CultureInfo.CurrentCulture, "{{{0} {1} {2}}}"
			, i1.ToString(), i2.ToString(), i3.ToString());
}
