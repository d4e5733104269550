/*
 * Holds numeric values at stations for one text row and draws each as a tick, with its station and
 * its value written vertically inside the row box. Before drawing, setHeaderboxHigth measures the
 * formatted texts to size the row height and the minimum gap between ticks. drawValue then pushes
 * each tick right of the previous one by at least that gap. Box extents come from the first and
 * last entries, so the list order matters.
 */
using lorlaZa;
using System;
using System.Collections.Generic;
using System.Drawing;

namespace ELRILIN
{
    public class garvotor_textRowValueAtStat : garvotor_textRow
    {
        private List<garvotor_ValueAtStaion> valueList;

        /// <summary>
        /// Minimum horizontal gap between consecutive ticks, set by setHeaderboxHigth, which draw
        /// calls before placing any value.
        /// </summary>
        private double higthStationText;
        /// <summary>
        /// List sorted by value, shared stations are possible, neighbooring of the same station must have the same value.
        /// </summary>
        #region constructors and initializer

        public garvotor_textRowValueAtStat()
        {
            valueList = new System.Collections.Generic.List<garvotor_ValueAtStaion>();
        }
        #endregion

        #region functions

        #region getter_setter
        public List<garvotor_ValueAtStaion> _ObjectList
        {
            get
            {
                return valueList;
            }

            set
            {
                valueList = value;
            }
        }
        #endregion

        public void addValue(double station, double val)
        {
            garvotor_ValueAtStaion addValAtStation = new garvotor_ValueAtStaion();
            addValAtStation.Val = val;
            addValAtStation.Station = station;
            valueList.Add(addValAtStation);
        }

        public List<garvotor_ValueAtStaion> cloneObjectList()
        {
            List<garvotor_ValueAtStaion> clone = new List<garvotor_ValueAtStaion>();
            foreach (var val in valueList)
            {
                clone.Add(val.createDeepCopy());
            }
            return clone;
        }

        public garvotor_textRowValueAtStat createCopy()
        {
            return new garvotor_textRowValueAtStat { _InternalName = _InternalName, _ObjectList = cloneObjectList(), _IsUserRow = _IsUserRow, _LineText = _LineText, _Position = _Position, _TextHight = _TextHight, _TextHightHeader = _TextHightHeader };
        }

        public override double getEndOfBox()
        {
            if(valueList.Count > 0)
            {
                return valueList[(valueList.Count - 1)].Station;
            }
            return 0;
        }

        public override double getStartOfBox()
        {
            if (valueList.Count > 0)
            {
                return valueList[0].Station;
            }
            return 0;
        }

        public override double getEndOfHeaderBox()
        {
            if (valueList.Count > 0)
            {
                // The header ends left of the first value by the world length that toWorld returns
                // for 10.
                return valueList[0].Station - AllProfiles._Instance.toWorld(10);
            }
            return 0;
        }

        public void setHeaderboxHigth()
        {
            string txt = "";
            Higth = minHigth;

            double maxStatText = 0;
            double maxValText = 0;
            SizeF txtBoxSizeStat = new SizeF();
            SizeF txtBoxSizeVal = new SizeF();
            // Measures the formatted station and value text of every entry and keeps the widest of
            // each.
            foreach (var entry in valueList)
            {
                txt = string.Format(getPrintFormat(), entry.Station);
                txtBoxSizeStat = GL.MeasureText(_TextHight, txt);
                txt = string.Format(getPrintFormat(), entry.Val);
                txtBoxSizeVal = GL.MeasureText(_TextHight, txt);
                if (txtBoxSizeStat.Width > maxStatText)
                {
                    maxStatText = txtBoxSizeStat.Width;
                }

                if (txtBoxSizeVal.Width > maxValText)
                {
                    maxValText = txtBoxSizeVal.Width;
                }
            }

            // The texts are drawn vertically, so their widths add up to the row height: the widest
            // station text plus the widest value text, plus 20 percent; for example 3.0 and 2.5
            // give 6.6.
            Higth = (maxStatText + maxValText) * 1.2d;
            // The gap is the height of the last measured station text, which is the width a
            // vertical label takes up.
            higthStationText = txtBoxSizeStat.Height;
        }


        public override void clear()
        {
            valueList.Clear();
        }

        public override void sortEntrys()
        {
            valueList.Sort();
        }
        /// <summary>
        /// Draw onload
        /// </summary>
        public override bool draw(double minHigth)
        {
            // Starting at -99 means a first value at a station below -99 plus the gap is pushed
            // right as well.
            double oldStat = -99d;
            if(valueList.Count == 0)
            {
                return false;
            }

            if (_PositionY == 0d)
            {
                _PositionY = System.Math.Round(minHigth, 0) - 1d;
            }
            GL.AddColorDef(System.Drawing.Color.Black, System.Drawing.Color.Black);

            // Must run before drawBox and drawValue, since both read Higth and drawValue also
            // reads higthStationText.
            setHeaderboxHigth();

            //Zeichnet die Boxen (Höhe, Station etc.)
            drawBox(GL, _StartBox, _BoxLength);

            //Zeichnet den Anfang des Boxkästchen
            drawHeader(GL, false);

            foreach (var entry in valueList)
            {
                drawValue(GL, entry, oldStat);
                // Carries the pushed position, not the real station, so the gap accumulates
                // through crowded runs of values.
                oldStat = entry.StationToDraw;
            }
            return true;
        }

        private void drawValue(localDisplayList GL, garvotor_ValueAtStaion vS, double oldStat)
        {
            vS.StationToDraw = vS.Station;
            // Same push rule as in the profile group: a previous tick at 10, a gap of 0.6 and a
            // station of 10.3 put the tick at 10.6.
            if (vS.StationToDraw - oldStat < higthStationText)
            {
                vS.StationToDraw = oldStat + higthStationText;
            }

            GL.AddLine2D(vS.StationToDraw, _PositionY, vS.StationToDraw, _PositionY - Higth, _LineWidth);
            
            // The station goes into the lower half and the value into the upper half; the text
            // shows the real station even when the tick was moved.
            GL.AddTextOnLine2D(string.Format(getPrintFormat(), vS.Station), vS.StationToDraw, textY_Bottom, vS.StationToDraw, textY_Middel, _TextHight, 3,false);
            GL.AddTextOnLine2D(string.Format(getPrintFormat(), vS.Val), vS.StationToDraw, textY_Middel, vS.StationToDraw, _PositionY, _TextHight, 3, false);
        }
        #endregion
    }
}
