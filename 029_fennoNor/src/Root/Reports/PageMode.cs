namespace Root.Reports {

	/// <summary>
	/// Source: 31.20 How Reports can be affected
	/// AcroSpec_1.7.pdf
	/// </summary>
	public enum PageMode {
		/// <summary>
		/// Neither document outline nor thumbnail images visible
		/// </summary>
		UseNone,

		/// <summary>
		/// Document outline visible
		/// </summary>
		UseOutlines,

		/// <summary>
		/// Thumbnail images visible
		/// </summary>
		UseThumbs,

		/// <summary>
		/// Full-screen mode, with no menu bar, window controls or any other window visible
		/// </summary>
		FullScreen
	}

}
