namespace Root.Reports {
	/// <summary>
	/// Source: 28.2 Catalog, AcroSpec_1.7.pdf / Kap. 28.2 Katalog
	/// </summary>
	public enum PageLayout {
		/// <summary>
		/// Display one page at a time.
		/// </summary>
		SinglePage,

		/// <summary>
		/// Display the pages in one column.
		/// </summary>
		OneColumn,

		/// <summary>
		/// Display the pages in two columns, with oddnumbered pages on the left.
		/// </summary>
		TwoColumnLeft,

		/// <summary>
		/// Display the pages in two columns, with oddnumbered pages on the right
		/// </summary>
		TwoColumnRight
	}
}
