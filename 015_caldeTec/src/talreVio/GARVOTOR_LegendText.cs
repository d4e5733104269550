/*
 * Legend entry that holds a plain text in _name, measures it on a display list and draws it as a
 * single line. The size getters and drawing all read the measured _textSizeF, so CalculateSize
 * must run before they give meaningful results. LegendSymbol builds and measures one of these for
 * its describing text.
 */
using fennoNor;
using lorlaZa;
using GeometrieManager;
using System.Drawing;
using System.Collections.Generic;
using System.Reflection;
using System.Linq.Expressions;
using caldero;

namespace talreVio
{
    public class GARVOTOR_LegendText : GARVOTOR_LegendObject
	{
		protected double _textHeightOffset;
		/// <summary>
		/// Copied from the Options singleton at creation, unless a constructor overrides it.
		/// </summary>
		protected double _textSize = Options._Instance.TableTextSize;
		
		public GARVOTOR_LegendText()
		{
		}

		public GARVOTOR_LegendText(string text)
			:this()
		{
			_name = text;
		}

		public GARVOTOR_LegendText(string text, double size)
			:this(text)
		{
			_textSize = size;
		}

		public GARVOTOR_LegendText(string text, double size, Alignment alignment)
			: this(text, size)
		{
			_alignment = alignment;
		}


		public GeoPoint StartPoint
		{
			get 
			{
				return _startPoint; 
			}
			set 
			{
				_startPoint = value; 
			}
		}

		public double TextSize
		{
			get
			{
				return _textSize;
			}
		    set
		    {
		        _textSize = value;
		    }
		}

		public override string ToString()
		{
			return _name;
		}

		public override string GetText()
		{
			return _name;
		}
        
        public override void CalculateSize(localDisplayList GL)
        {
			_textSizeF = GL.MeasureText(_textSize, GetText());
  
            // The height of a capital H at this size serves as the reference line height; the
            // stored offset turns the measured text height into that value.
            float heighWithoutCaps = GL.MeasureText(_textSize, "H").Height;
			_textHeightOffset = heighWithoutCaps - _textSizeF.Height;
		}

		public override double GetHeight()
		{
			// A 0.25 margin is added to both measured dimensions.
			return (_textSizeF.Height + 0.25);
		}

		public override double GetWidth()
		{
			return (_textSizeF.Width + 0.25);
		}

		protected override bool drawMe(localDisplayList GL, bool isTemp)
		{
			if (!_isVisible)
			{
				return false;
			}

			displayObjectGroup group = GL.StartGroup(this);
			GL.AddAdaptiveModesOff();

			GL.AddBorderFillModes(true, false);
			if (!isTemp)
			{
				GL.AddColorDef(Color.Black);
			}
			else
			{
				GL.AddColorDef(Color.Magenta);
            }

			// The text runs along a baseline from the start point to start plus the measured
			// width.
			GL.AddTextOnLine2D(GetText(), _startPoint.X, _startPoint.Y, _startPoint.X + GetTextWidth(), _startPoint.Y, _textSize, 1, true);
			
			GL.AddColorDef(Color.Transparent);
			GL.AddRectangle(_startPoint.X, _startPoint.Y, _startPoint.X + GetTextWidth(), _startPoint.Y + GetTextHeight(), Options._Instance.TableLineWidth);

			GL.StopGroup();

			return true;
		}

		public override bool drawObject(localDisplayList GL)
		{
			return (drawMe(GL, false));
		}


		#region GARVOTOR_Implementation
        public override void DefineSerializationData(SerializationCallback cb)
        {
            // Version 1 stores the text size ahead of the base class's data.
            cb.HandleVersion(1);
            cb.AddDouble(ref _textSize);
            base.DefineSerializationData(cb);

		}
		public override List<PropertyInfo> GetProperties()
        {
			List<PropertyInfo> list = new List<PropertyInfo>();
			list = base.GetProperties();
			list.Add(Fachkonzept.PropertyHelper<GARVOTOR_LegendText>.GetProperty(x => x.TextSize));

			return list;
        }
        #endregion

        #region torvaRel_GARVOTOR_LegendText

        /// <summary>
        /// The default height is the measured text height plus _textHeightOffset, which equals the
        /// measured height of H; e.g. a text height of 1.8 and an H height of 1.5 give an offset of
        /// −0.3 and a result of 1.5. With actualHeight, 80 % of the measured text height is
        /// returned instead.
        /// </summary>
        public double GetTextHeight(bool actualHeight = false)
		{
            if (actualHeight)
            {
				return _textSizeF.Height * 0.8f;
            }
			return _textSizeF.Height + _textHeightOffset;
		}

		public double GetTextWidth()
		{
			return _textSizeF.Width;
		}

		#endregion
	}
}
