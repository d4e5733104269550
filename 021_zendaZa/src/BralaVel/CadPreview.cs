/*
 * Renders symbol previews into bitmaps of a requested size. A symbol is drawn from its stored
 * bitmap when the CAD module supplies one, otherwise from its vector entities. Either way it is
 * scaled by a factor that fits it into the target minus a padding, and then centered. Previews
 * looked up by catalog and symbol name are cached per size, while previews for point styles are
 * rendered again on each call.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using torvaRel;
using solsaBex;
using ObreDex;

namespace BralaVel;

public static partial class CadPreview
{
	/// <summary>
	/// A cache hit returns the same Bitmap object each time, so all callers share it.
	/// </summary>
	private static readonly Dictionary<(string name, string symbolName, int width, int height), Bitmap>
		_renderCache = new();

	public static double CalculateMultiplicator(double leftestX, double lowestY, double rightestX, double heighestY,
		int maxWidth, int maxHeight, int puffer)
	{
		return CalculateMultiplicator(rightestX - leftestX, heighestY - lowestY, maxWidth, maxHeight, puffer);
	}


	/// <summary>
	/// The smaller of the two axis factors is used, so the content fits both ways. Example: content
	/// 10 by 5 in a 200 by 100 target with padding 40 gives 16 and 12, so 12 is returned.
	/// </summary>
	public static double CalculateMultiplicator(double width, double height, int maxWidth, int maxHeight, int puffer)
	{
		var multiWidth = (maxWidth - puffer) / width;
		var multiHeight = (maxHeight - puffer) / height;
		var multiReturn = multiWidth;
		if (multiHeight < multiWidth)
		{
			multiReturn = multiHeight;
		}

		return multiReturn;
	}


	public static void CalculateAndDrawSymbolPreview(Graphics g, string catalogName, string symbolName, int maxWidth,
		int maxHeight)
	{
		var catalogSelection =
			CommonDataSymbolCatalogSelectionTool._Instance.GetCatalogByName(catalogName, true);
		var symbolSelection = new CommonDataSymbolSelection(symbolName);
		// The catalog is looked up by name and the symbol entry is created from the name before
		// the drawing overload runs.
		var symbolBase = catalogSelection.CreateSymbol(symbolSelection);

		CalculateAndDrawSymbolPreview(g, maxWidth, maxHeight, catalogSelection, symbolSelection, symbolBase);
	}


	private static void CalculateAndDrawSymbolPreview(Graphics g, int maxWidth, int maxHeight,
		CommonDataSymbolCatalogSelection catalog, CommonDataSymbolSelection
			symbolSelection, CommonDataSymbolEntryBase symbolBase)
	{
		// A symbol entry that could not be created draws nothing.
		if (symbolBase == null)
		{
			return;
		}

		// Half the padding goes on each side; puffer / 2 and (maxWidth - puffer) / 2 use integer
		// division.
		var puffer = 40;
		double startX = 0;
		double startY = 0;
		double leftestX;
		double lowestY;
		double rightestX;
		double heighestY;
		double multiplicator = 1;
		isl_interface_cadDataSymbolDefinitionInternal? symbolDefinition = null;
		Bitmap? image = InterfaceModuleCAD.Instance.IF_GetSymbolBitmap(catalog, symbolSelection);

		if (image == null)
		{
			symbolDefinition = InterfaceModuleCAD.Instance.IF_GetSymbolDefinition(catalog, symbolSelection);
			if (symbolBase == null && symbolDefinition == null)
			{
				return;
			}

			IList objectList = new List<object>();
			if (symbolDefinition != null)
			{
				objectList = symbolDefinition.IF_GetEntityCollection().IF_GetEntityList();
			}
			else if (symbolBase is CommonDataSymbolCadObject)
			{
				objectList = ((CommonDataSymbolCadObject)symbolBase).ObjectList;
			}

			CalculateSymbolPreviewBoundaries(objectList, out leftestX, out lowestY, out rightestX,
				out heighestY);
			multiplicator = CalculateMultiplicator(leftestX, lowestY, rightestX, heighestY, maxWidth,
				maxHeight, puffer);
			// The first two terms give the target's center, half the scaled width moves to the
			// left edge, and subtracting leftestX times the factor moves the content's own origin
			// there. Example: width 200, padding 40, X bounds 0 to 10 and factor 12 give 20 + 80 -
			// 60 - 0 = 40.
			startX = puffer / 2 + (maxWidth - puffer) / 2 -
			         (rightestX * multiplicator - leftestX * multiplicator) / 2 - leftestX * multiplicator;
			startY = puffer / 2 + (maxHeight - puffer) / 2 -
			         (heighestY * multiplicator - lowestY * multiplicator) / 2 - lowestY * multiplicator;

			DrawSymbolPreview(g, objectList, multiplicator, maxHeight, startX, startY);
		}
		else
		{
			multiplicator = CalculateMultiplicator(image.Width, image.Height, maxWidth, maxHeight, puffer);
			startX = puffer / 2 + (maxWidth - puffer - image.Width * multiplicator) / 2;
			// startY is the bottom edge of the centered image, and the rectangle gets a negative
			// height so it reaches upward from there. Example: height 100, padding 40 and a scaled
			// image height of 60 give 100 - 20 - 0 = 80.
			startY = maxHeight - puffer / 2 - (maxHeight - puffer - image.Height * multiplicator) / 2;

			var w = (int)Math.Round(image.Width * multiplicator);
			var h = (int)Math.Round(image.Height * multiplicator);

			g.DrawImage(image,
				new Rectangle((int)Math.Round(startX),
					(int)Math.Round(startY),
					w, -h));
		}
	}

	public static Image? GetPreviewImage(string catalogName, string symbolName, int maxWidth, int maxHeight)
	{
		// The size is part of the key, so one symbol rendered at two sizes gives two entries.
		if (_renderCache.TryGetValue((catalogName, symbolName, maxWidth, maxHeight), out var image))
		{
			return image;
		}

		var bmap = new Bitmap(maxWidth, maxHeight);
		using (var g = Graphics.FromImage(bmap))
		{
			CalculateAndDrawSymbolPreview(g, catalogName, symbolName, maxWidth, maxHeight);
		}

		_renderCache.Add((catalogName, symbolName, maxWidth, maxHeight), bmap);
		return bmap;
	}

	public static Image? GetPreviewImage(GARVOTORStylePoint pointStyle, int maxWidth, int maxHeight,
		bool drawDummy = true)
	{
		// Symbol holds the catalog and the symbol name separated by a backslash. Without a
		// backslash only a circle placeholder is drawn, and parts after the second are ignored.
		var split = pointStyle.Symbol.Split('\\');
		var catalogName = split[0];
		var symbolName = split.Length > 1 ? split[1] : null;
		var bmap = new Bitmap(maxWidth, maxHeight);
		if (symbolName == null)
		{
			// With drawDummy false, a style without a symbol name yields null.
			if (!drawDummy)
				return null;
			using (var g = Graphics.FromImage(bmap))
			{
				using (var p = new Pen(pointStyle.Punktfarbe))
				{
					// The diameter serves as both width and height, with a padding of 80, so the
					// circle is centered and fits the smaller side of the target.
					var multiplicator = CalculateMultiplicator(0, 0, pointStyle.Durchmesser, pointStyle.Durchmesser,
						maxWidth, maxHeight, 80);
					g.DrawEllipse(p, (int)(maxWidth / 2 - pointStyle.Durchmesser * multiplicator / 2),
						(int)(maxHeight / 2 - pointStyle.Durchmesser * multiplicator / 2),
						(int)(pointStyle.Durchmesser * multiplicator), (int)(pointStyle.Durchmesser * multiplicator));
				}
			}

			return bmap;
		}


		using (var g = Graphics.FromImage(bmap))
		{
			CalculateAndDrawSymbolPreview(g, catalogName, symbolName, maxWidth, maxHeight);
		}

		return bmap;
	}
}
