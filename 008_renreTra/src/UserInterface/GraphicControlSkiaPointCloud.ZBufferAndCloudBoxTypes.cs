/*
 * Holds nested helper types for the point cloud control: a command that zooms to given extents, a
 * per-pixel z-buffer record, and bookkeeping for drawing a cloud's boxes in parallel.
 * CloudRanges.TaskPcPointRangeInternal walks Ranges, where each range covers an inclusive span of
 * indices into BoxList. For each box in a range it calls the control's DrawBoxAddZBufferPoints,
 * writing into the shared byte buffer. A pass with skipCount of zero resets the visibility flags
 * and records which ranges drew something. Passes with a nonzero skipCount only revisit ranges
 * marked visible, so a zero pass must run first.
 */
using System.Collections.Generic;
using System.Collections.Concurrent;
using System.Drawing.Imaging;
using System.Windows.Forms;
using System.Threading.Tasks;
using SkiaSharp;
using SkiaSharp.Views.Desktop;
using renreTra.DataStructures;

namespace renreTra.UserInterface
{
	public unsafe partial class GraphicControlSkiaPointCloud : UserControl, IGraphicControl
	{
		private partial class ZoomToExtentsCommand : ViewCommand
		{
			public Extents3D Extents
			{
				get { return c7840def68dbee81a2aeb11c3ec0a5661; }
				set { c7840def68dbee81a2aeb11c3ec0a5661 = value; }
			}

			public override void Execute()
			{
				// The scale is set to 1 before the zoom call, so the zoom starts from unit scale
				// rather than from the current scale.
				OnControl.ViewSettings.DrawingScale = 1f;
				OnControl.ZoomToViewExtents(Extents, false);
			}
		}

		public class ZBufferPoint
		{
			public float SelectedPointX { get; set; }
			public float SelectedPointY { get; set; }
			public float SelectedPointZ { get; set; }
			public byte ColorR { get; set; }
			public byte ColorG { get; set; }
			public byte ColorB { get; set; }
			public bool HasSelectedPoint { get; set; }
			public bool HasCloudPoint { get; set; }

			public bool HasFilledPixel { get; set; }
			public int FilledPixelLoop { get; set; }
			public ushort FilterIndex { get; set; }
			public ushort Intensity { get; set; }
			public float ViewPlaneZ { get; set; }
			public int Counter { get; set; }

			public void ClearSelection()
			{
				HasSelectedPoint = false;
			}

			public void SetSelection(ICloudPoint point, DisplaySettings.DisplayColorValuesDefinition displaycolors)
			{
				HasSelectedPoint = true;
				SelectedPointX = (float)point.X;
				SelectedPointY = (float)point.Y;
				SelectedPointZ = (float)point.Z;

				// PrimaryColorValues takes the point's original colors; every other setting takes
				// its current colors.
				if (displaycolors == DisplaySettings.DisplayColorValuesDefinition.PrimaryColorValues)
				{
					ColorR = point.OriginalColorR;
					ColorG = point.OriginalColorG;
					ColorB = point.OriginalColorB;
				}
				else
				{
					ColorR = point.ColorR;
					ColorG = point.ColorG;
					ColorB = point.ColorB;
				}
			}

			public void SetSelection(float xc, float yc, float zc, byte colorR, byte colorG, byte colorB)
			{
				HasSelectedPoint = true;
				SelectedPointX = xc;
				SelectedPointY = yc;
				SelectedPointZ = zc;
				ColorR = colorR;
				ColorG = colorG;
				ColorB = colorB;
			}
		}

		private class PointRange
		{
			/// <summary>
			/// The two indices are inclusive bounds into CloudRanges.BoxList, so a range from 0 to
			/// 3 covers four boxes.
			/// </summary>
			public int IndexFrom { get; set; } = -1;
			public int IndexTo { get; set; } = -1;
			public long PointCount { get; set; } = 0;
			public bool HasVisibleBoxes { get; set; } = false;
		}

		private class CloudRanges
		{
			public ISinglePointCloud PointCloud { get; set; }
			public bool HasVisibleRanges { get; set; } = false;

			public List<PointRange> Ranges { get; private set; } = new List<PointRange>();

			public List<CloudBox> BoxList { get; set; } = new List<CloudBox>();

			public unsafe void TaskPcPointRangeInternal(GraphicControlSkiaPointCloud cont, int skipCount, int MaximumDegreeOfParallelism_Outer, long currentDrawLoopCounter, int sw, byte* buffer, int byteCount)
			{
				// Inactive clouds are skipped on every pass, and highlighted clouds are skipped on
				// passes whose skipCount is above 1.
				if (!PointCloud.RuntimeIsActive)
					return;
				if (PointCloud.HighlightIsActive && skipCount > 1)
					return;
				if (skipCount == 0)
					HasVisibleRanges = false;
				else if (!HasVisibleRanges)
					return;
				ParallelOptions po = new ParallelOptions() { MaxDegreeOfParallelism = MaximumDegreeOfParallelism_Outer };

				// Ranges are drawn concurrently, up to MaximumDegreeOfParallelism_Outer at a time.
				// A cancel or restart stops the loop, and no error is raised.
				ParallelLoopResult loopResult = Parallel.ForEach(Ranges, po, (range, loopState) =>
				{
					if (cont.HasDrawingCancelledOrRestart())
					{
						loopState.Stop();
						return;
					}

					if (skipCount == 0)
						range.HasVisibleBoxes = false;
					else if (!range.HasVisibleBoxes)
						return;

					for (int iBox = range.IndexFrom; iBox <= range.IndexTo; iBox++)
					{
						if (cont.HasDrawingCancelledOrRestart())
							break;
						CloudBox box = BoxList[iBox];
						var cloudIndex = currentDrawLoopCounter;
						// A true result means the box contributed to the buffer. The range and the
						// cloud are then marked visible, so later nonzero passes revisit them.
						if (cont.DrawBoxAddZBufferPoints(box, buffer, false, false, sw, cloudIndex, PointCloud.HighlightIsActive, byteCount))
						{
							range.HasVisibleBoxes = true;
							HasVisibleRanges = true;
							// Boxes are counted only on the zero pass, so later passes do not
							// count the same boxes again.
							if (skipCount == 0)
								cont.CurrentVisibleBoxCounter++;
						}
					}
				});
			}

			public void SetBoxesInvisible()
			{
				// IsVisible is copied into IsActive for every box, so any box that was not drawn
				// becomes inactive on the original box.
				BoxList.ForEach((p) => p.OriginalBox.IsActive = p.IsVisible);
			}
		}

		private class CloudBox
		{
			public bool IsVisible { get; set; }
			public long DrawLoopCounter { get; set; }
			public ICloudBox OriginalBox { get; set; }

			/// <summary>Rectangle of the box on the screen, set by IsBoxOnScreen.</summary>
			public SKRect ScreenRect { get; set; }

			/// <summary>
			/// The flag is read from and written to OriginalBox rather than stored here.
			/// </summary>
			public bool WasVisible
			{
				get { return OriginalBox.WasVisible; }
				set { OriginalBox.WasVisible = value; }
			}

			public CloudBox(ICloudBox originalBox)
			{
				OriginalBox = originalBox;
			}
		}

		private class Coordinates
		{
			public float XC { get; set; }
			public float YC { get; set; }
		}
	}
}
