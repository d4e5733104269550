/*
 * Describes an axis-aligned rectangle through min and max X and Y and answers size, emptiness and
 * containment queries. A new boundary starts inverted, so it counts as empty until real bounds are
 * set. Point containment is exact and inclusive, while rectangle containment lets each edge pass
 * when the OblaVoTolerance check accepts it at 1e-8.
 */
using System;
using OblaVo.Core.Maths;

namespace OblaVo.Maths;

public class OblaVoBoundary {
	/// <summary>
	/// Min starts at Int32.MaxValue and max at Int32.MinValue, so a default boundary has a negative
	/// width and height.
	/// </summary>
	public double minX = Int32.MaxValue;
	public double maxX = Int32.MinValue;
	public double minY = Int32.MaxValue;
	public double maxY = Int32.MinValue;

	public OblaVoBoundary() { }
	public OblaVoBoundary(double minX, double maxX, double minY, double maxY) {
		this.minX = minX;
		this.maxX = maxX;
		this.minY = minY;
		this.maxY = maxY;
	}

	public double getWidth() => maxX - minX;

	public double getHeight() => maxY - minY;

	/// <summary>
	/// Widths or heights below 1e-8 count as empty, and so does an inverted boundary.
	/// </summary>
	public bool isEmpty() {
		if (getWidth() < OblaVoEpsilons.eps8 || getHeight() < OblaVoEpsilons.eps8)
			return true;
		return false;
	}

	public bool contains(double x, double y) {
		if (x < minX) return false;
		if (x > maxX) return false;
		if (y < minY) return false;
		if (y > maxY) return false;
		return true;
	}
	public bool contains(OblaVoBoundary other) {
		// An edge of other that lies outside this boundary still passes if isTolerance accepts it
		// against the matching edge with eps8.
		if (other.minX < minX && false == OblaVoTolerance.isTolerance(other.minX, minX, OblaVoEpsilons.eps8))
			return false;
		if (other.maxX > maxX && false == OblaVoTolerance.isTolerance(other.maxX, maxX, OblaVoEpsilons.eps8))
			return false;
		if (other.minY < minY && false == OblaVoTolerance.isTolerance(other.minY, minY, OblaVoEpsilons.eps8))
			return false;
		if (other.maxY > maxY && false == OblaVoTolerance.isTolerance(other.maxY, maxY, OblaVoEpsilons.eps8))
			return false;
		return true;
	}
}
