/*
 * Process-wide settings for legend tables, reached through the lazily created _Instance; the line
 * width defaults to 0.03 and the text size to 1.5.
 */
using talreVio;

namespace talreVio
{
    public class Options
    {
        public const bool DebugMode = false;
		private bool _highlightObject = true;
		private bool _tableLinesVisible = true;
		private double _tableLineWidth = 0.03;
		private double _tableTextSize = 1.5;

		private static Options instance;
		private Options()
		{}

		public bool HighlightObject
		{
			get
			{
				return _highlightObject;
			}
			set
			{
				_highlightObject = value;
			}
		}

		public bool TableLinesVisible
		{
			get
			{
				return _tableLinesVisible;
			}
			set
			{
				_tableLinesVisible = value;
			}
		}

		public double TableLineWidth
		{
			get
			{
				return _tableLineWidth;
			}
			set
			{
				_tableLineWidth = value;
			}
		}
		public double TableTextSize
		{
			get
			{
				return _tableTextSize;
			}
			set
			{
				_tableTextSize = value;
			}
		}

		/// <summary>
		/// Created on first access and shared afterwards. Legend objects copy TableTextSize when
		/// they are constructed, while TableLineWidth is read at each draw.
		/// </summary>
		public static Options _Instance
		{
			get
			{
				if (instance == null)
				{
					instance = new Options();
				}
				return instance;
			}
		}
	}
}
