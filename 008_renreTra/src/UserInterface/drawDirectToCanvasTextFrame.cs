/*
 * Describes a filled, optionally shadowed rectangle with text, drawn in pixel coordinates onto a
 * PointcloudSkiaCanvas. Callers fill it with one of the SetData overloads, either a fixed size or
 * a size measured from the text. They may also pick an anchor cell with SetMatrixPoint and a
 * colour scheme, then call DrawToDrawingCanvas. That method works out the frame's position from
 * XC/YC, the pixel offsets and the anchor cell, then draws the rectangle and the text over it.
 * MatrixPoint and colours persist across SetData calls, since neither overload resets them.
 */
using System;
using System.Drawing;

namespace renreTra.UserInterface
{
	public class drawDirectToCanvasTextFrame
	{
		/// <summary>
		/// The green scheme replaces the Green fill from the field initialiser with DarkGreen, so a
		/// new frame starts dark green.
		/// </summary>
		public drawDirectToCanvasTextFrame()
		{
			this.SetColorSchemeGreen();
		}

		public double XC
		{
			get
			{
				return this.xc;
			}
			set
			{
				this.xc = value;
			}
		}

		public double YC
		{
			get
			{
				return this.yc;
			}
			set
			{
				this.yc = value;
			}
		}

		public double PixelOffsetX
		{
			get
			{
				return this.pixelOffsetX;
			}
			set
			{
				this.pixelOffsetX = value;
			}
		}

		public double PixelOffsetY
		{
			get
			{
				return this.pixelOffsetY;
			}
			set
			{
				this.pixelOffsetY = value;
			}
		}

		public double Width
		{
			get
			{
				return this.width;
			}
			set
			{
				this.width = value;
			}
		}

		public double Height
		{
			get
			{
				return this.height;
			}
			set
			{
				this.height = value;
			}
		}

		/// <summary>
		/// Values 1 to 9 pick a cell of a three-by-three grid read row by row. Columns 2,5,8 and
		/// 3,6,9 shift left by half or all of Width, and rows 4-6 and 1-3 shift by half or all of
		/// Height. Zero, negatives and values above 9 give no anchor shift.
		/// </summary>
		public int MatrixPoint
		{
			get
			{
				return this.matrixPoint;
			}
			set
			{
				this.matrixPoint = value;
			}
		}

		public double TextSize
		{
			get
			{
				return this.textSize;
			}
			set
			{
				this.textSize = value;
			}
		}

		public string TextString
		{
			get
			{
				return this.textString;
			}
			set
			{
				this.textString = value;
			}
		}

		public bool CalculateByText
		{
			get
			{
				return this.calculateByText;
			}
			set
			{
				this.calculateByText = value;
			}
		}

		public bool DrawShadow
		{
			get
			{
				return this.drawShadow;
			}
			set
			{
				this.drawShadow = value;
			}
		}

		public double BorderWidth
		{
			get
			{
				return this.borderWidth;
			}
			set
			{
				this.borderWidth = value;
			}
		}

		/// <summary>
		/// Used as given when a shadow is drawn; without a shadow DrawToDrawingCanvas passes a
		/// third of it, so the default 40 becomes about 13.3.
		/// </summary>
		public double TransparencyPercent
		{
			get
			{
				return this.transparencyPercent;
			}
			set
			{
				this.transparencyPercent = value;
			}
		}

		public Color BorderColor
		{
			get
			{
				return this.borderColor;
			}
			set
			{
				this.borderColor = value;
			}
		}

		public Color FillColor
		{
			get
			{
				return this.fillColor;
			}
			set
			{
				this.fillColor = value;
			}
		}

		public Color ShadowColor
		{
			get
			{
				return this.shadowColor;
			}
			set
			{
				this.shadowColor = value;
			}
		}

		public Color TextColor
		{
			get
			{
				return this.textColor;
			}
			set
			{
				this.textColor = value;
			}
		}

		/// <summary>
		/// Only six schemes are mapped; the yellow-border variants are reachable only by calling
		/// them directly, and an undefined enum value leaves the colours unchanged.
		/// </summary>
		public void SetColorScheme(drawDirectToCanvasTextFrame.ColorSchemeDefinition def)
		{
			switch (def)
			{
			case drawDirectToCanvasTextFrame.ColorSchemeDefinition.ColorSchemeGreen:
				this.SetColorSchemeGreen();
				break;
			case drawDirectToCanvasTextFrame.ColorSchemeDefinition.ColorSchemeGreenLight:
				this.SetColorSchemeGreenLight();
				break;
			case drawDirectToCanvasTextFrame.ColorSchemeDefinition.ColorSchemeRed:
				this.SetColorSchemeRed();
				break;
			case drawDirectToCanvasTextFrame.ColorSchemeDefinition.ColorSchemeBlue:
				this.SetColorSchemeBlue();
				break;
			case drawDirectToCanvasTextFrame.ColorSchemeDefinition.ColorSchemeBlueLight:
				this.SetColorSchemeBlueLight();
				break;
			case drawDirectToCanvasTextFrame.ColorSchemeDefinition.ColorSchemeCyan:
				this.SetColorSchemeCyan();
				break;
			}
		}

		/// <summary>
		/// Each scheme sets border, fill, shadow and text colours plus border width, but never
		/// touches DrawShadow or TransparencyPercent.
		/// </summary>
		public void SetColorSchemeGreen()
		{
			this.BorderColor = Color.DarkGreen;
			this.FillColor = Color.DarkGreen;
			this.ShadowColor = Color.Black;
			this.TextColor = Color.White;
			this.BorderWidth = 0.5;
		}

		public void SetColorSchemeGreenYellowBorder()
		{
			this.BorderColor = Color.Yellow;
			this.FillColor = Color.DarkGreen;
			this.ShadowColor = Color.Black;
			this.TextColor = Color.White;
			this.BorderWidth = 1.0;
		}

		public void SetColorSchemeGreenLight()
		{
			this.BorderColor = Color.Green;
			this.FillColor = Color.LightGreen;
			this.ShadowColor = Color.Black;
			this.TextColor = Color.Black;
			this.BorderWidth = 0.5;
		}

		public void SetColorSchemeRed()
		{
			this.BorderColor = Color.DarkRed;
			this.FillColor = Color.Red;
			this.ShadowColor = Color.Black;
			this.TextColor = Color.White;
			this.BorderWidth = 0.5;
		}

		public void SetColorSchemeRedYellowBorder()
		{
			this.BorderColor = Color.Yellow;
			this.FillColor = Color.Red;
			this.ShadowColor = Color.Black;
			this.TextColor = Color.White;
			this.BorderWidth = 1.0;
		}

		public void SetColorSchemeBlue()
		{
			this.BorderColor = Color.DarkBlue;
			this.FillColor = Color.Blue;
			this.ShadowColor = Color.Black;
			this.TextColor = Color.White;
			this.BorderWidth = 0.5;
		}

		public void SetColorSchemeBlueLight()
		{
			this.BorderColor = Color.Blue;
			this.FillColor = Color.LightBlue;
			this.ShadowColor = Color.Black;
			this.TextColor = Color.White;
			this.BorderWidth = 0.5;
		}

		public void SetColorSchemeCyan()
		{
			this.BorderColor = Color.Blue;
			this.FillColor = Color.Cyan;
			this.ShadowColor = Color.Black;
			this.TextColor = Color.Black;
			this.BorderWidth = 0.5;
		}

		public void SetShadowOff()
		{
			this.DrawShadow = false;
		}

		public bool DrawToDrawingCanvas(PointcloudSkiaCanvas canvas)
		{
			bool result;
			// An anchor of exactly (0,0) counts as unset: nothing is drawn and false is returned,
			// so a frame cannot be placed at the pixel origin.
			if (this.XC == 0.0 && this.YC == 0.0)
			{
				result = false;
			}
			else
			{
				// textInsetX and textInsetY are the text's inset from the frame's left and top edges;
				// both stay 0 for fixed-size frames.
				double textInsetX = 0.0;
				double textInsetY = 0.0;
				double offsetX = this.PixelOffsetX;
				double offsetY = this.PixelOffsetY;
				bool calculateByText = this.CalculateByText;
				if (calculateByText)
				{
					// Width and Height are recomputed on every draw in this mode. Example:
					// TextSize 12 measured as 50 by 14 gives inset 3, Width 50 + 6.6 = 56.6, and
					// Height 14 + 2 = 16 for a single line.
					SizeF sizeF = canvas.MeasureTextSize(this.TextSize, this.TextString);
					textInsetX = this.TextSize / 4.0;
					textInsetY = 0.0;
					// The 2.2 factor leaves the 3-pixel left inset plus a slightly wider 3.6-pixel
					// margin on the right.
					this.Width = sizeF.Width + textInsetX * 2.2;
					this.Height = sizeF.Height;
					// Only text containing Environment.NewLine counts as multi-line; a lone line
					// feed on Windows would still get the extra height.
					bool isSingleLine = !this.TextString.Contains(Environment.NewLine);
					if (isSingleLine)
					{
						this.Height += this.TextSize / 6.0;
					}
				}
				bool hasMatrixPoint = this.MatrixPoint > 0;
				if (hasMatrixPoint)
				{
					bool isMiddleColumn = this.MatrixPoint == 2 || this.MatrixPoint == 5 || this.MatrixPoint == 8;
					if (isMiddleColumn)
					{
						// For MatrixPoint 5 with Width 56.6, offsetX drops by 28.3, centring the
						// frame horizontally on XC.
						offsetX -= this.Width / 2.0;
					}
					else
					{
						bool isRightColumn = this.MatrixPoint == 3 || this.MatrixPoint == 6 || this.MatrixPoint == 9;
						if (isRightColumn)
						{
							offsetX -= this.Width;
						}
					}
					// Rows 4 to 6 centre vertically and rows 1 to 3 shift by the full height; offsetY
					// is subtracted from YC, so a larger value moves the frame up the screen.
					bool isMiddleRow = this.MatrixPoint == 4 || this.MatrixPoint == 5 || this.MatrixPoint == 6;
					if (isMiddleRow)
					{
						offsetY += this.Height / 2.0;
					}
					else
					{
						bool isTopRow = this.MatrixPoint == 1 || this.MatrixPoint == 2 || this.MatrixPoint == 3;
						if (isTopRow)
						{
							offsetY += this.Height;
						}
					}
				}
				// A local copy keeps the stored TransparencyPercent intact, so switching the
				// shadow back on restores the full value.
				double transparencyPercent = this.TransparencyPercent;
				bool noShadow = !this.DrawShadow;
				if (noShadow)
				{
					transparencyPercent = this.TransparencyPercent / 3.0;
				}
				double anchorX = this.XC;
				double anchorY = this.YC;
				// The rectangle must be drawn before the text so the fill does not cover it; the
				// rectangle's y is YC minus offsetY.
				canvas.DrawShadowRectanglePIXEL(anchorX + offsetX, anchorY - offsetY, this.Width, this.Height, this.BorderColor, this.FillColor, this.DrawShadow, this.ShadowColor, this.BorderWidth, transparencyPercent);
				// The text starts at the rectangle's corner shifted right by the inset and not
				// moved vertically, because textInsetY is always 0.
				canvas.DrawTextPIXEL(this.TextString, this.TextSize, anchorX + offsetX + textInsetX, anchorY - offsetY + textInsetY, this.TextColor);
				result = true;
			}
			return result;
		}

		/// <summary>
		/// Turns off text-based sizing so the given width and height are used; any TextString set
		/// earlier is still drawn inside the frame.
		/// </summary>
		public void SetData(double xc, double yc, double width, double height, double offsetx, double offsety)
		{
			this.CalculateByText = false;
			this.XC = xc;
			this.YC = yc;
			this.Width = width;
			this.Height = height;
			this.PixelOffsetX = offsetx;
			this.PixelOffsetY = offsety;
		}

		/// <summary>
		/// Width and Height are left alone here because DrawToDrawingCanvas measures the text and
		/// overwrites them.
		/// </summary>
		public void SetData(double xc, double yc, string text, double textsize, double offsetx, double offsety)
		{
			this.CalculateByText = true;
			this.XC = xc;
			this.YC = yc;
			this.PixelOffsetX = offsetx;
			this.PixelOffsetY = offsety;
			this.TextString = text;
			this.TextSize = textsize;
		}

		public void SetMatrixPoint(int matrixpoint)
		{
			this.MatrixPoint = matrixpoint;
		}

		private double xc;

		private double yc;

		private double pixelOffsetX;

		private double pixelOffsetY;

		private double width;

		private double height;

		private int matrixPoint;

		private double textSize = 8.0;

		private string textString = string.Empty;

		private bool calculateByText;

		private bool drawShadow = true;

		private double borderWidth = 0.5;

		private double transparencyPercent = 40.0;

		private Color borderColor = Color.DarkGreen;

		private Color fillColor = Color.Green;

		private Color shadowColor = Color.Black;

		private Color textColor = Color.White;

		public enum ColorSchemeDefinition
		{
			ColorSchemeGreen,
			ColorSchemeGreenLight,
			ColorSchemeRed,
			ColorSchemeBlue,
			ColorSchemeBlueLight,
			ColorSchemeCyan
		}
	}
}
