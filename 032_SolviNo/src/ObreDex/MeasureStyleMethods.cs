/*
 * Maps a MeasureStyle to a GDI+ dash style: the default value and Solid draw solid, every other
 * value dashed.
 */
using System.Windows.Media.Media3D;

namespace ObreDex
{
	public static class MeasureStyleMethods
	{
		public static System.Drawing.Drawing2D.DashStyle GetDashStyle(this MeasureStyle measureStyle)
		{
			return measureStyle == default(MeasureStyle) || measureStyle == MeasureStyle.Solid ? System.Drawing.Drawing2D.DashStyle.Solid : System.Drawing.Drawing2D.DashStyle.Dash;
		}
	}
}
