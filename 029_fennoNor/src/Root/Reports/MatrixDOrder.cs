namespace Root.Reports {

	/// <summary>
	/// The ordering of the matrix/translation conversion.
	///
	/// Prepend: The new matrix is first multiplied with the existing matrix, then a translation of (x,y) is done.
	/// Append: The new matrix is multiplied on the right side of the current Matrix, and the translation is not honoured.
	/// </summary>
	public enum MatrixDOrder {
		/// <summary>
		/// Prepend multiplies the new matrix first and then applies the (x,y) translation; Append
		/// ignores the translation.
		/// </summary>
		Prepend,
		Append
	}
}
