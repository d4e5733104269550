/*
 * Holds one drawing layer's naming, grouping, export and visibility settings as settable
 * properties, sorts layers by name, and builds the text shown for a layer from its display name or
 * name plus an optional comment.
 */
using System;
using System.Text;

namespace lorlaZa
{
	public class DrawingLayer: IComparable<DrawingLayer>
	{
		String name = "";
		String category = "";

		Object key = null;
		/// <summary>
		/// Unlike the other strings, module has no initializer and starts as null.
		/// </summary>
		String module;

		String displayName = "";
		String comment = "";
		bool isDWGEXPORT_Layer = false;
		String dWGEXPORT_LayerName = "";
		String layerTreeMain = "";
		String layerTreeEntry = "";

		bool isVisible = true;
		public DrawingLayer()
		{
		}

		public string Name
		{
			get => name;
			set
			{
				name = value;
			}
		}

		public string Category
		{
			get => category;
			set
			{
				category = value;
			}
		}

		public Object Key
		{
			get => key;
			set
			{
				key = value;
			}
		}

		public String Module
		{
			get => module;
			set
			{
				module = value;
			}
		}

		public String Comment
		{
			get => comment;
			set
			{
				comment = value;
			}
		}
		public bool IsDWGEXPORT_Layer
		{
			get => isDWGEXPORT_Layer;
			set
			{
				isDWGEXPORT_Layer = value;
			}
		}
		public String DWGEXPORT_LayerName
		{
			get => dWGEXPORT_LayerName;
			set
			{
				dWGEXPORT_LayerName = value;
			}
		}
		public String LayerTreeMain
		{
			get => layerTreeMain;
			set
			{
				layerTreeMain = value;
			}
		}
		public String LayerTreeEntry
		{
			get => layerTreeEntry;
			set
			{
				layerTreeEntry = value;
			}
		}

		public bool IsVisible
		{
			get => isVisible;
			set
			{
				isVisible = value;
			}
		}

		/// <summary>
		/// Orders layers by name using culture-sensitive string comparison; a null other or a null
		/// name throws.
		/// </summary>
		public int CompareTo(DrawingLayer other)
		{
			return name.CompareTo(other.Name);
		}

		public override String ToString()
		{
			return GetDisplayName();
		}

		public string GetDisplayName()
		{
			StringBuilder sb = new StringBuilder();
			// An empty display name falls back to name, so name "Walls" with comment "old" gives
			// "Walls  ·-·-·  old".
			if (displayName.Length > 0)
			{
				sb.Append(displayName);
			}
			else
			{
				sb.Append(name);
			}
			// Length is read directly, so setting Comment to null makes this throw.
			if (comment.Length > 0)
			{
				sb.Append("  "+"·-·-·  " + comment);
			}
			return sb.ToString();			
		}
	}
}
