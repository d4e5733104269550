/*
 * Base for legend entries that pair a 2-by-2 style symbol with a describing text. drawMe renders
 * the subclass's drawSymbol output into a separate display list and fits it into the symbol box.
 * In auto text size mode it also calls DrawText, which places the text to the right after a 0.5
 * gap; otherwise the text area is sized from the parent's cell width and multiplier. CalculateSize
 * must run before DrawText, because it creates the text object that DrawText measures and draws.
 * Style resolves through a style link first and falls back to an internally kept style.
 */
using GeometrieManager;
using solsaBex;
using lorlaZa;
using caldero;
using ObreDex;
using fennoNor;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Reflection;

namespace talreVio
{
    public class GARVOTOR_LegendSymbol : GARVOTOR_LegendObject
    {
        /// <summary>
        /// Fallback returned by Style when the link resolves to no style; the Style setter writes
        /// it together with the link.
        /// </summary>
        protected GARVOTORStyle _internalStyle;
        protected Styletext _textType;
        /// <summary>
        /// Rebuilt by every CalculateSize call and null until the first one; while it is null, the
        /// text size helpers return 0.
        /// </summary>
        protected GARVOTOR_LegendText _textObj;
        protected GARVOTORStyleLink _styleLink = new GARVOTORStyleLink();
        protected bool _isTextVisible = true;
        protected Alignment _textAlignment = Alignment.Links;
        /// <summary>
        /// Copied from the Options singleton when the object is created, so a later change to the
        /// table text size does not reach existing symbols.
        /// </summary>
        protected double _textSize = Options._Instance.TableTextSize;

        public GARVOTOR_LegendSymbol()
        {
        }

        public GARVOTORStyleLink StyleLink
        {
            get
            {
                return _styleLink;
            }
            set
            {
                _styleLink = value;
            }
        }
        public GARVOTORStyle Style
        {
            get
            {
                // When the link resolves to null, the internally stored style is returned instead.
                GARVOTORStyle linkedStyle = _styleLink.GetStyle();
                if (linkedStyle == null)
                {
                    linkedStyle = _internalStyle;
                }
                return linkedStyle;
            }
            set
            {
                // Both the link and the fallback are set, so the fallback holds the last assigned
                // style.
                _styleLink.SetLink(value);
                _internalStyle = value;
            }
        }
        public Styletext TextType
        {
            get
            {
                return _textType;
            }
            set
            {
                _textType = value;
            }
        }
        public bool IsTextVisible
        {
            get
            {
                return _isTextVisible;
            }
            set
            {
                _isTextVisible = value;
            }
        }
        public Alignment TextAlignment
        {
            get
            {
                return (_textAlignment);
            }
            set
            {
                _textAlignment = value;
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

        public virtual GARVOTORStyle GetStyle()
        {
            return Style;
        }

        public virtual void SetStyle(GARVOTORStyle style)
        {
            // A null style is ignored and the current style is kept.
            if (style == null)
            {
                return;
            }

            Style = style;
        }

        public virtual void SetSymbolReference(GARVOTOR_Legend currentLegend)
        {
        }

        protected virtual void drawSymbol(localDisplayList GL, bool isTemp)
        {
        }

        public override void CalculateSize(localDisplayList GL)
        {
            // A new text object is built from the current text, size and alignment, so changes to
            // these take effect only after the next CalculateSize.
            _textObj = new GARVOTOR_LegendText(GetText(), _textSize, _textAlignment);
            _textObj.IsAutoTextSize = _isAutoTextSize;
            _textObj.CalculateSize(GL);
        }

        public override double GetHeight()
        {
            // The symbol box is a fixed 2 by 2 units, matching the area the subclasses' drawSymbol
            // methods draw into.
            return 2.0;
        }

        public override double GetWidth()
        {
            // With visible text and a fixed size, the width is the text boundary alone. With auto
            // size it is symbol 2 plus gap 0.5 plus the text boundary, e.g. 2 + 0.5 + 6.5 = 9.
            // When the text is hidden, only the symbol width remains, scaled by the parent
            // multiplier unless auto size is on.
            if (_isTextVisible)
            {
                if (!_isAutoTextSize)
                {
                    return GetTextBoundary().Width;
                }
                else
                {
                    return GetSymbolWidth() + 0.5 + GetTextBoundary().Width;
                }
            }
            else
            {
                if (_isAutoTextSize)
                {
                    return GetSymbolWidth();
                }
                else
                {
                    return GetSymbolWidth() * _parentMultiplier;
                }
            }

        }

        protected override bool drawMe(localDisplayList GL, bool isTemp)
        {
            if (!_isVisible)
            {
                return false;
            }

            displayObjectGroup group = GL.StartGroup(this);
            GL.AddAdaptiveModesOff();

            GeoPoint startpoint = new GeoPoint(_startPoint.X, _startPoint.Y);
            GeoPoint endpoint = new GeoPoint(_startPoint.X + GetSymbolWidth(), _startPoint.Y + GetHeight());

            // The symbol is drawn into its own display list so that the viewport below can scale
            // whatever the subclass draws into the box from the start point to start plus (2, 2),
            // centred.
            localDisplayList localGL = new localDisplayListImplementation();
            localGL.ModuleGraphic = GL.ModuleGraphic;
            drawSymbol(localGL, isTemp);
            localGL.SetViewportRectangle(startpoint, endpoint, 0.0, (int)Alignment.Zentriert, 1.0);
            localGL.ZoomToViewport();
            GL.AddDisplayList(localGL);

            GL.AddBorderFillModes(true, false);
            GL.AddColorDef(Color.Transparent);
            GL.AddRectangle(startpoint.X, startpoint.Y, endpoint.X, endpoint.Y, Options._Instance.TableLineWidth);

            // Only auto text size draws the text together with the symbol; in fixed-size mode this
            // method draws the symbol box alone.
            if (_isTextVisible && _isAutoTextSize)
            {
                DrawText(GL, isTemp);
            }

            GL.StopGroup();

            return true;
        }

        public override void DefineSerializationData(SerializationCallback cb)
        {
            // Each branch lists the fields for one stream version: version 3 adds alignment and
            // text size to the version-2 set, and version 2 adds the style to the version-1 set.
            // Keep each branch's order, since it fixes that version's field sequence; the base
            // data follows in every case.
            cb.HandleVersion(3);
            if (cb.SerializationVersion == 3)
            {
                _styleLink = cb.AddObjectNullable(_styleLink);
                _textType = (Styletext)cb.AddEnum((int)_textType);
                cb.AddBool(ref _isTextVisible);
                // Assigning through Style calls SetLink on the link handled just above and also
                // stores the fallback style.
                Style = cb.AddObjectNullable(Style);
                _textAlignment = (Alignment)cb.AddEnum((int)_textAlignment);
                cb.AddDouble(ref _textSize);
            }
            else if (cb.SerializationVersion == 2)
            {
                _styleLink = cb.AddObjectNullable(_styleLink);
                _textType = (Styletext)cb.AddEnum((int)_textType);
                cb.AddBool(ref _isTextVisible);
                Style = cb.AddObjectNullable(Style);
            }
            else if (cb.SerializationVersion == 1)
            {
                _styleLink = cb.AddObjectNullable(_styleLink);
                _textType = (Styletext)cb.AddEnum((int)_textType);
                cb.AddBool(ref _isTextVisible);
            }
            base.DefineSerializationData(cb);
        }
        public override List<PropertyInfo> GetProperties()
        {
            List<PropertyInfo> list = new List<PropertyInfo>();
            list = base.GetProperties();
            // Exposes Style, TextType and IsTextVisible in addition to the base properties.
            list.Add(Fachkonzept.PropertyHelper<GARVOTOR_LegendSymbol>.GetProperty(x => x.Style));
            list.Add(Fachkonzept.PropertyHelper<GARVOTOR_LegendSymbol>.GetProperty(x => x.TextType));
            list.Add(Fachkonzept.PropertyHelper<GARVOTOR_LegendSymbol>.GetProperty(x => x.IsTextVisible));

            return list;
        }

        #region GARVOTOR_LegendSymbol_TextRelated
        public void DrawText(localDisplayList GL, bool isTemp)
        {
            DrawText(GL, isTemp, 0, 0);
        }

        public void DrawText(localDisplayList GL, bool isTemp, double offsetX, double offsetY)
        {
            if (!_isVisible)
            {
                return;
            }

            // The caller's offsets are applied here first, because offsetX and offsetY are reused
            // below as out parameters for the alignment offset.
            GeoPoint startpoint = new GeoPoint(_startPoint.X + offsetX, _startPoint.Y + offsetY);
            // In auto mode the text rectangle starts after the symbol and a 0.5 gap; e.g. a start
            // of (10, 5) gives a rectangle from (12.5, 5) to (10 + GetWidth(), 7).
            double offsetForAuto = _isAutoTextSize ? GetSymbolWidth() + 0.5 : 0;
            GeoPoint textRectangleStart = new GeoPoint(startpoint.X + offsetForAuto, startpoint.Y);
            GeoPoint textRectangleEnd = new GeoPoint(startpoint.X + GetWidth(), startpoint.Y + GetHeight());

            // Empty text draws nothing, but the outline rectangle below is still added.
            if (_textObj.GetText() != "")
            {
                localDisplayList localGL = new localDisplayListImplementation();
                localGL.ModuleGraphic = GL.ModuleGraphic;
                _textObj.CalculateSize(localGL);

                bool isAligned = CalculateTextAlignOffset(textRectangleStart, textRectangleEnd, out offsetX, out offsetY);

                _textObj.StartPoint = new GeoPoint(textRectangleStart.X + offsetX, textRectangleStart.Y + offsetY);

                // Auto mode draws into the local list so it can be fitted into the text rectangle
                // below; fixed mode draws straight into GL at the aligned position.
                localDisplayList selectedGL = _isAutoTextSize ? localGL : GL;

                if (isTemp)
                {
                    bool worked = _textObj.DrawTemp(selectedGL);
                }
                else
                {
                    bool worked = _textObj.drawObject(selectedGL);
                }

                selectedGL.SetConnectedObject(_textObj);

                if (_isAutoTextSize)
                {
                    localGL.SetViewportRectangle(textRectangleStart, textRectangleEnd, 0.0, (int)_textObj.ObjectAlignment, 1.0);
                    localGL.ZoomToViewport();
                    GL.AddDisplayList(localGL);
                }
            }

            GL.AddBorderFillModes(true, false);
            GL.AddColorDef(Color.Transparent);
            GL.AddRectangle(textRectangleStart.X, textRectangleStart.Y, textRectangleEnd.X, textRectangleEnd.Y, Options._Instance.TableLineWidth);
        }

        /// <summary>
        /// Berechnung des Offsets für Ausrichtung der Texte.
        /// </summary>
        /// <param name="rectangleStart">Der Punkt unten links des umschließenden Rechtecks.</param>
        /// <param name="rectangleEnd">Der Punkt oben rechts des umschließenden Rechtecks.</param>
        /// <param name="offsetX">X-Offset.</param>
        /// <param name="offsetY">Y-Offset.</param>
        /// <returns>false bei automatischer Textgröße, sonst true.</returns>
        private bool CalculateTextAlignOffset(GeoPoint rectangleStart, GeoPoint rectangleEnd, out double offsetX, out double offsetY)
        {
            offsetX = 0;
            offsetY = 0;

            // Auto size returns zero offsets because the viewport fit in DrawText positions the
            // text.
            if (_isAutoTextSize)
            {
                return (false);
            }

            // Texte für horizontale Ausrichtung
            _textObj.ObjectAlignment = _textAlignment;
            double rectangleWidth = Math.Abs(rectangleEnd.X - rectangleStart.X);
            double textWidth = _textObj.GetTextWidth();

            // Text wider than the rectangle is forced to left alignment, which keeps offsetX at 0
            // instead of a negative value.
            if (textWidth > rectangleWidth)
            {
                _textObj.ObjectAlignment = Alignment.Links;
            }

            // Texte für vertikale Ausrichtung
            double rectangleHeight = Math.Abs(rectangleEnd.Y - rectangleStart.Y);
            double textHeight = _textObj.GetTextHeight(false);
            Alignment textAlign = _textObj.ObjectAlignment;

            // Example of the horizontal offset: with a rectangle width of 10 and a text width of
            // 4, left alignments give 0, right alignments give 6, and centred, top and bottom give
            // 3.
            switch (textAlign)
            {
                case Alignment.Links:
                case Alignment.UntenLinks:
                case Alignment.ObenLinks:
                    offsetX = 0.0;
                    break;
                case Alignment.UntenRechts:
                case Alignment.Rechts:
                case Alignment.ObenRechts:
                    offsetX = rectangleWidth - textWidth;
                    break;
                case Alignment.Unten:
                case Alignment.Zentriert:
                case Alignment.Oben:
                    offsetX = (rectangleWidth - textWidth) * 0.5;
                    break;
                default:
                    offsetX = 0.0;
                    break;
            }

            textAlign = _textObj.ObjectAlignment;
            // The vertical offset follows the same rule: bottom gives 0, middle gives half the
            // free height, top gives all of it. With a height of 2 and a text height of 1.2, that
            // is 0, 0.4 or 0.8.
            switch (textAlign)
            {
                case Alignment.Unten:
                case Alignment.UntenLinks:
                case Alignment.UntenRechts:
                    offsetY = 0.0;
                    break;
                case Alignment.Zentriert:
                case Alignment.Rechts:
                case Alignment.Links:
                    offsetY = (rectangleHeight - textHeight) * 0.5;
                    break;
                case Alignment.Oben:
                case Alignment.ObenLinks:
                case Alignment.ObenRechts:
                    offsetY = rectangleHeight - textHeight;
                    break;
                default:
                    offsetY = 0.0;
                    break;
            }

            return (true);
        }

        #endregion
        #region Helper
        public double GetSymbolWidth()
        {
            return 2.0;
        }

        public double GetTextHeight(bool actualHeight = false)
        {
            if (_textObj == null)
            {
                return 0.0;
            }
            return _textObj.GetTextHeight(actualHeight);
        }

        public double GetTextWidth()
        {
            if (_textObj == null)
            {
                return 0.0;
            }
            return _textObj.GetTextWidth();
        }

        /// <summary>
        /// Width of the text area; the height is fixed at the symbol size 2. In auto mode the base
        /// width is 3 (symbol 2 × 1.5) plus spare space in unscaled cell units: with cell 20 and
        /// multiplier 2, the spare space is 20/2 − (2 + 3 + 1.5) = 3.5, for a width of 6.5. In
        /// fixed mode the width is the cell width minus (2 + 1.5) × multiplier, e.g. 20 − 7 = 13,
        /// and the spare term cancels to 0.
        /// </summary>
        public SizeF GetTextBoundary()
        {
            double factor = 1.5;
            double textOffset = 1.5;

            double height = GetSymbolWidth();
            double textAreaWidth = _isAutoTextSize ? GetSymbolWidth() * factor : _parentCellWidth - (GetSymbolWidth() + textOffset) * _parentMultiplier;

            // Without a parent cell width, only the base text area width is returned.
            if (_parentCellWidth == 0)
            {
                return new SizeF((float)textAreaWidth, (float)height);
            }

            double spaceWidth = _isAutoTextSize ? (_parentCellWidth / _parentMultiplier) - (GetSymbolWidth() + textAreaWidth + textOffset) : _parentCellWidth - textAreaWidth - (GetSymbolWidth() + textOffset) * _parentMultiplier;

            // Negative spare space, as in a cell that is too narrow, is clamped to 0.
            if (spaceWidth < 0)
            {
                spaceWidth = 0.0;
            }

            return new SizeF((float)(textAreaWidth + spaceWidth), (float)height);
        }
        #endregion

    }
}
