using System;
using System.Drawing;
using GeometrieManager;
using lorlaZa;

namespace WeldeLin
{
	public partial class GarvotorHaltung
	{
		/// <summary>
		/// One vertex of a hatched (DIN 4124) soil layer in the long section: the drawn point, its
		/// depth below the planum and its station.
		/// </summary>
		private class Element
		{
			public GeoPoint left;
			public GeoPoint right;
			public double realDepth;
			public double stationGlobal;
			public double pi;
			public bool isDIN4124Layer;

			public Element(GeoPoint point, double depth, double station, bool isDIN4124)
			{
				left = point;
				right = point;
				realDepth = depth;
				stationGlobal = station;
				isDIN4124Layer = isDIN4124;
			}
		}

		/// <summary>
		/// Zeichnet zwischen zwei Punkten Schraffurstriche: alle <paramref name="distance"/> eine Gruppe
		/// von <paramref name="count"/> Strichen, um den Versatz verschoben; ClosedX zeichnet jeden Strich als Kreuz.
		/// </summary>
		private static void DrawMultipleDithLinesOnGeomline(localDisplayList GL, GeoPoint left, GeoPoint right, double distance, int count, double offsetX, double offsetY, garvotor_enum.DrawMultipleLineOffsetDirection direction, Color color, double lineWidth)
		{
			GL.AddColorDef(color);
			double size = Math.Abs(offsetY);
			double dx = right.X - left.X;
			if (distance <= 0 || size <= 0) return;
			for (double x = left.X; x <= right.X; x += distance)
			{
				for (int k = 0; k < count; k++)
				{
					double px = x + offsetX + k * 2 * size;
					if (px > right.X) break;
					double py = (dx == 0 ? left.Y : left.Y + (px - left.X) / dx * (right.Y - left.Y)) + offsetY;
					GL.AddLine2D(px - size, py - size, px + size, py + size, lineWidth);
					if (direction == garvotor_enum.DrawMultipleLineOffsetDirection.ClosedX)
					{
						GL.AddLine2D(px - size, py + size, px + size, py - size, lineWidth);
					}
				}
			}
		}

		/// <summary>
		/// Zeichnet die Polylinie ein zweites Mal, um den Versatz in X- oder Y-Richtung verschoben.
		/// </summary>
		private static void DrawMultipleDithLinesOnGeomline(localDisplayList GL, GeoObjectPolyline line, double offset, garvotor_enum.DrawMultipleLineOffsetDirection direction, Color color, double lineWidth)
		{
			GL.AddColorDef(color);
			GeoObjectPolyline copy = new GeoObjectPolyline();
			foreach (GeoPoint p in line.PL)
			{
				if (direction == garvotor_enum.DrawMultipleLineOffsetDirection.Y) copy.AddPoint(p.X, p.Y + offset);
				else copy.AddPoint(p.X + offset, p.Y);
			}
			GL.AddPolyline2D(copy, lineWidth);
		}

		/// <summary>
		/// Kleinster Abstand des Punktes von den Segmenten der Polylinie.
		/// </summary>
		private static double PerpendicularDistanceToGeomLine(GeoObjectPolyline line, GeoPoint point)
		{
			double min = double.MaxValue;
			for (int i = 0; i < line.PL.Count; i++)
			{
				GeoPoint a = line.PL[i];
				GeoPoint b = i + 1 < line.PL.Count ? line.PL[i + 1] : a;
				double vx = b.X - a.X, vy = b.Y - a.Y;
				double len2 = vx * vx + vy * vy;
				double t = len2 == 0 ? 0 : Math.Max(0, Math.Min(1, ((point.X - a.X) * vx + (point.Y - a.Y) * vy) / len2));
				double ex = a.X + t * vx - point.X, ey = a.Y + t * vy - point.Y;
				min = Math.Min(min, Math.Sqrt(ex * ex + ey * ey));
			}
			return min;
		}
	}
}
