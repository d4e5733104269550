/*
 * Holds named objects at stations for one text row and draws each name centered on its station
 * inside the row box. The box extents come from the first and last objects in list order, so the
 * list has to be ordered first, as sortEntrys does. draw sets position and height, then uses the
 * base row's drawBox and drawHeader before placing the names.
 */
using lorlaZa;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;

namespace ELRILIN
{
    public class garvotor_textRowTextAtStat : garvotor_textRow
    {
        private List<garvotor_objectAtStation> objectList;
        /// <summary>
        /// List sorted by station
        /// Only one object can stand at the same station
        /// </summary>
        #region constructors and initializer

        public garvotor_textRowTextAtStat()
        {
            objectList = new System.Collections.Generic.List<garvotor_objectAtStation>();
        }
        #endregion

        #region functions

        #region getter_setter
        public List<garvotor_objectAtStation> _ObjectList
        {
            get
            {
                return objectList;
            }

            set
            {
                objectList = value;
            }
        }
        #endregion

        public void addObject(double station, string objName)
        {
            garvotor_objectAtStation addObject = new garvotor_objectAtStation();
            addObject._Name = objName;
            addObject._Station = station;
            objectList.Add(addObject);
        }

        public List<garvotor_objectAtStation> cloneObjectList()
        {
            List<garvotor_objectAtStation> clone = new List<garvotor_objectAtStation>();
            foreach (var obj in objectList)
            {
                // Builds a new list from the createDeepCopy result of each object.
                clone.Add(obj.createDeepCopy());
            }
            return clone;
        }

        public garvotor_textRowTextAtStat createCopy()
        {
            // Only the listed properties are carried over; any other setting keeps its default in
            // the copy.
            return new garvotor_textRowTextAtStat { _InternalName = _InternalName, _ObjectList = cloneObjectList(), _IsUserRow = _IsUserRow, _LineText = _LineText, _Position = _Position, _TextHight = _TextHight, _TextHightHeader = _TextHightHeader };
        }

        public override double getEndOfBox()
        {
            if(objectList.Count > 0)
            {
                // The box reaches past the last station by half the measured name width plus 20
                // percent; for example station 50 and width 4 give 52.4.
                SizeF txtSize = GL.MeasureText(_TextHight, objectList[(objectList.Count - 1)]._Name);
                return objectList[(objectList.Count - 1)]._Station + txtSize.Width / 2f * 1.2d;
            }

            // An empty row reports 0 for all three of its extents.
            return 0;
        }

        public override double getStartOfBox()
        {
            if(objectList.Count > 0)
            {
                SizeF txtSize = GL.MeasureText(_TextHight, objectList[0]._Name);
                return objectList[0]._Station - txtSize.Width / 2F * 1.2d;
            }
            return 0;
        }

        public override double getEndOfHeaderBox()
        {
            if(objectList.Count > 0)
            {
                // The header box ends one unit left of the first object's station.
                return objectList[0]._Station - 1;
            }
            return 0;
        }

        public override void clear()
        {
            objectList.Clear();
        }

        public override void sortEntrys()
        {
            objectList.Sort();
        }

        public override bool draw(double minHigth)
        {
            if (objectList.Count == 0)
            {
                return false;
            }

            // A zero position counts as unset and is placed one unit below the rounded minimum
            // height.
            if (_PositionY == 0d)
            {
                _PositionY = System.Math.Round(minHigth, 0) - 1d;
            }

            GL.AddColorDef(System.Drawing.Color.Black, System.Drawing.Color.Black);

            // Row height is 1.2 times the larger of the text and header text heights; for example
            // 0.5 and 0.4 give 0.6.
            Higth = System.Math.Max(_TextHight, _TextHightHeader) * 1.2d;

            //Zeichnet die Boxen (Höhe, Station etc.)
            drawBox(GL, _StartBox, _BoxLength);

            //Zeichnet den Anfang der Boxkästchen
            drawHeader(GL, false);

            foreach (garvotor_objectAtStation obj in objectList)
            {
                // Each name is laid on the bottom text line over a two-unit span centered on its
                // station.
                GL.AddTextOnLine2D(obj._Name, obj._Station - 1, textY_Bottom, obj._Station + 1, textY_Bottom, _TextHight, 2, false);
            }
            
            return true;
        }
        #endregion
    }
}
