/*
 * Holds one horizon of a cross-section as a list of points with a position Y and a height Z, plus
 * a second list trimmed to a visible Y range. setLimit either mirrors the full list or cuts it to
 * the range between startLimit and endLimit, adding points at the range ends that
 * GARVOTOR_Calculation.calcInterpolationY interpolates. setLimit takes list neighbours as
 * interpolation partners, so its result matches the geometry when points are stored by ascending
 * Y. Display text and color come from the shared horizon settings, keyed by name, and createCopy
 * and set build deep copies of the points through QP_Punkt.createCopy.
 */
using System.Collections.Generic;
using System.Drawing;

namespace renriRel
{
    public class QP_Horizont
    {
        int horizont_Id;
        string horizontname = "";
        List<QP_Punkt> punktList = new List<QP_Punkt>();
        /// <summary>
        /// Filled only by setLimit. Copies made by createCopy start with this list empty.
        /// </summary>
        List<QP_Punkt> limitedPointList = new List<QP_Punkt>();

        public QP_Horizont(int id, string name)
        {
            horizont_Id = id;
            horizontname = name;
        }

        #region "Properties"

            public int _Horizont_Id
            {
                get { return horizont_Id; }
                set { horizont_Id = value; }
            }


            public string _Horizontname
            {
                get { return horizontname; }
                set { horizontname = value; }
            }


            public List<QP_Punkt> _PunktList
            {
                get { return punktList; }
                set { punktList = value; }
            }

            public List<QP_Punkt> _LimitedPointList
            {
                get { return limitedPointList; }
                set { limitedPointList = value; }
            }

        #endregion


        //******************************************************
        /// <summary>
        /// Override der Standard-ToString - Methode für die bessere Übersicht des Endanwenders. (Leerzeichen und Bemerkung).
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            string completeString = horizontname;
            // The meaning comes from the global settings, so the text changes when those settings
            // change.
            string meaning = getHorizonMeaning();

            if(meaning != "")
            {
                completeString += " - " + meaning;
            }

            return completeString;

        }


        //******************************************************
        /// <summary>
        /// Methode, um die Horizontbemerkung des betreffenden Horizonts aus der Horizontliste der Station auszulesen.
        /// </summary>
        /// <returns></returns>
        public string getHorizonMeaning()
        {
            // The first settings entry whose _Identifier equals the horizon name wins; no match
            // gives "".
            foreach(QP_Horizon h in Fachkonzept._Instance.currentHorizonSettings._HorizonList)
            {
                if(h._Identifier == horizontname)
                {
                    return h._HMeaning;
                }
            }

            return "";

        }


        //******************************************************
        /// <summary>
        /// Methode, um die Horizontfarbe des Horizonts aus der Horizontliste auszulesen.
        /// </summary>
        /// <returns></returns>
        public Color getHorizonColor()
        {
            foreach(QP_Horizon h in Fachkonzept._Instance.currentHorizonSettings._HorizonList)
            {
                if(h._Identifier == _Horizontname)
                {
                    return h._HColor;
                }
            }

            // Fallback color when the settings have no entry for this name.
            return Color.Black;
        }


        //******************************************************
        /// <summary>
        /// Methode, um die limitedPointsList gleich der punktList zu setzen.
        /// </summary>
        public void setLimit()
        {
            // The same point objects are shared between both lists, so editing a point through one
            // list changes it in the other.
            limitedPointList.Clear();
            foreach (QP_Punkt punkt in punktList)
            {
                limitedPointList.Add(punkt);
            }
        }


        //******************************************************
        /// <summary>
        /// Methode begrenzt die Anzahl der Punkte einer Linie anhand der sichtbaren Achse. Dadurch wird das Checken ob Linien zu zeichnen sind 
        /// oder nicht erleichtert und somit die Performance deutlich gesteigert. 
        /// </summary>
        /// <param name="startLimit"></param>
        /// <param name="endLimit"></param>
        public void setLimit(double startLimit, double endLimit)
        {
            QP_Punkt firstInterpolPunkt = null;
            QP_Punkt lastInterpolPunkt = null;
            limitedPointList.Clear();

            // startDiff becomes the point with the largest Y still left of startLimit, starting
            // from a very low sentinel Y. startLimitPunkt is the next entry in the list after it,
            // or null when that point is the last.
            QP_Punkt startDiff = new QP_Punkt(0, "", "", -999999999999, 0);
            QP_Punkt startLimitPunkt = null;
            for(int i = 0; i < _PunktList.Count; i++)
            {
                if(_PunktList[i].Y < startLimit)
                {
                    if(_PunktList[i].Y > startDiff.Y)
                    {
                        startDiff = _PunktList[i];

                        if(i + 1 <= _PunktList.Count - 1)
                        {
                            startLimitPunkt = _PunktList[i+1];
                        }
                        else
                        {
                            startLimitPunkt = null;
                        }
                    }
                }
            }

            // Interpolates Z at startLimit between the last point before the range and its
            // successor: points (0,100) and (10,110) with startLimit 3 give Z 103.
            if(startLimitPunkt != null)
            {
                double interpolZ = GARVOTOR_Calculation.calcInterpolationY(new GeometrieManager.GeoPoint(startDiff.Y, startDiff.Z), new GeometrieManager.GeoPoint(startLimitPunkt.Y, startLimitPunkt.Z), startLimit);
                firstInterpolPunkt = new QP_Punkt(0, "InterpolPunkt", "", startLimit, interpolZ);
            }


            // Mirror image of the start search. endLimitPunkt is the point with the smallest Y
            // right of endLimit, starting from a very high sentinel, and endDiff is the entry
            // before it in the list, or null when it is the first.
            QP_Punkt endDiff = null;
            QP_Punkt endLimitPunkt = new QP_Punkt(0, "", "", 999999999999, 0);
            for (int i = 0; i < _PunktList.Count; i++)
            {
                if(_PunktList[i].Y > endLimit)
                {
                    if(_PunktList[i].Y < endLimitPunkt.Y)
                    {
                        endLimitPunkt = _PunktList[i];
                        if (i - 1 >= 0)
                        {
                            endDiff = _PunktList[i - 1];
                        }
                        else
                        {
                            endDiff = null;
                        }
                    }
                }
            }

            // Interpolated end point: points (20,120) and (30,100) with endLimit 25 give Z 110.
            if(endDiff != null)
            {
                double interpolZ = GARVOTOR_Calculation.calcInterpolationY(new GeometrieManager.GeoPoint(endDiff.Y, endDiff.Z), new GeometrieManager.GeoPoint(endLimitPunkt.Y, endLimitPunkt.Z), endLimit);
                lastInterpolPunkt = new QP_Punkt(0, "InterpolPunkt", "", endLimit, interpolZ);
            }

            if(firstInterpolPunkt != null)
            {
                limitedPointList.Add(firstInterpolPunkt);
            }

            // Here neither a point left of the start with a successor nor a point right of the end
            // with a predecessor was found. The whole list is kept if any point lies inside the
            // range; otherwise the method returns with the limited list empty, since
            // firstInterpolPunkt is always null in this branch.
            if(startLimitPunkt == null && endDiff == null) // Möglicherweise sind die Achsen echt komisch, dass ist hier der eine "ganz" besondere Fall.
            {
                bool useWholePointList = false;
                foreach(QP_Punkt p in punktList)
                {
                    if(p.Y >= startLimit && p.Y <= endLimit)
                    {
                        useWholePointList = true;
                    }
                }
                

                if(useWholePointList == true)
                {
                    startLimitPunkt = punktList[0];
                    endDiff = punktList[punktList.Count - 1];
                }
                else
                {
                    return;
                }
                
            }
            else if(startLimitPunkt == null)
            {
                // Nothing usable lies left of the range, so copying starts at the first point.
                startLimitPunkt = _PunktList[0];
            }
            else if (endDiff == null)
            {
                // Nothing usable lies right of the range, so copying runs to the last point.
                endDiff = _PunktList[_PunktList.Count -1];
            }
            else
            {
                // Both ends are interpolated. If the first inner point already lies beyond
                // endLimit, no original point is inside the range: points at Y 0, 10 and 20 with
                // limits 3 to 7 yield only the interpolated points at 3 and 7.
                if(startLimitPunkt.Y > endLimit)
                {
                    startLimitPunkt = null; // So wird der folgende Foreach-Part nie getriggert. Das ist wie ein Manual-Override.
                }
            }


            // Copies by object identity from startLimitPunkt through endDiff inclusive, because
            // the end check comes after the add. With Y 0, 10, 20 and 30 and limits 5 to 25 the
            // result is interp(5), 10, 20, interp(25).
            bool addPunkt = false;
            foreach(QP_Punkt punkt in punktList)
            {
               if(punkt == startLimitPunkt)
               {
                   addPunkt = true;
               }

               if(addPunkt)
               {
                    limitedPointList.Add(punkt);
               }

               if(punkt == endDiff)
               {
                    addPunkt = false;
               }
            }

            if(lastInterpolPunkt != null)
            {
                limitedPointList.Add(lastInterpolPunkt);
            }
        }


        //******************************************************
        /// <summary>
        /// Methode erstellt eine echte Kopie des Horizonts.
        /// </summary>
        /// <returns></returns>
        public QP_Horizont createCopy()
        {
            // The copy gets new point objects, and its limited list stays empty until setLimit
            // runs.
            QP_Horizont copiedHorizont = new QP_Horizont(_Horizont_Id, _Horizontname);
            copiedHorizont.set(this);
            return copiedHorizont;
        }


        //******************************************************
        /// <summary>
        /// Methode, um die punktList mittels createCopy() anhand von other zu kopieren.
        /// </summary>
        /// <param name="other"></param>
        public void set(QP_Horizont other)
        {
            // Appends to the existing punktList without clearing it, so calling set on a horizon
            // that already has points keeps them and adds the copies after them.
            foreach(QP_Punkt other_punkt in other._PunktList)
            {
                QP_Punkt copiedPunkt = other_punkt.createCopy();
                punktList.Add(copiedPunkt);
            }
        }

    } // End of class QP_Horizont
}
