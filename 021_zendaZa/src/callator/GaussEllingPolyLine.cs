using System;
using ralvelin;
using solvino;

namespace callator
{
    /// <summary>
    /// This class would represent a physical object as an area. Beside the area it had non physical attributes as station name,... 
    /// </summary>
    public class GaussEllingPolyLine : mengenObj
    {
        double stationSurfaceArea;
        public double StationSurfaceArea
        {
            get { return stationSurfaceArea; }
            set { stationSurfaceArea = value; }
        }
        double stationCenterDistance;
        public double StationCenterDistance
        {
            get { return stationCenterDistance; }
            set { stationCenterDistance = value; }
        }
        double stationCorrectionFactor;
        public double StationCorrectionFactor
        {
            get { return stationCorrectionFactor; }
            set { stationCorrectionFactor = value; }
        }
        double stationRadius;
        public double StationRadius
        {
            get { return stationRadius; }
            set { stationRadius = value; }
        }
        double stationName;
        public double StationName
        {
            get { return stationName; }
            set { stationName = value; }
        }

        public double Length3D { get; internal set; }

        public string lastPageNum = "";
        public bool isGlobalElling = true;

        /// <summary>
        /// Because on creation time its not sure what the physical object will return, set DA11 type to unbekannt - unknown 
        /// </summary>
        public GaussEllingPolyLine()
        {
            objektType = da11Typ.unbekannt;
        }

        /// <summary>
        /// Calculate the stations area. 
        /// </summary>
        /// <returns></returns>
        public double getTotalArea()
        {
            return getEllingArea();
        }


        /// <summary>
        /// The da11 line count needed for this object. Not rows of objekt
        /// </summary>
        /// <returns>da11 lines needed to Print </returns>
        public override int getTotalPrintRows()
        {
            // Sums the polyline points, the arcs and the result rows, so it counts output lines
            // and not the points or rows of the object itself.
            return ObjectPolyLine.PL.Count + ArcList.Count +  getResultPrintRows();
        }

        /// <summary>
        /// Lines needed for Position printing
        /// </summary>
        /// <param name="pos"></param>
        /// <returns></returns>
        public override int getSumPrintRows(lvPosition pos)
        {
            // One base row is always counted; the units "km" and "m3" each add one more, matched
            // without regard to case.
            int rows = 1; //for the last 7 line
            if (pos.unit.ToLower() == "km")
                rows++;
            if (pos.unit.ToLower() == "m3")
                rows++;
            return rows;
        }

        /// <summary>
        /// Lines needed to print coordinates
        /// </summary>
        /// <returns>da11 Rows for listing surface coordinates of this station</returns>
        public override int getListPrintRows()
        {
            // One listing row is counted per polyline point. writeFormula packs two points into
            // each line, so this count is higher than the number of lines written.
            return ObjectPolyLine.PL.Count;

        }

        /// <summary>
        /// Writes the whole formula (da11 listing) of the station's surface coordinates
        /// </summary>
        /// <returns></returns>
        public override bool writeFormula()
        {
            double offsetX, offsetY;
            string formula = "67210"; //a virtual formula only for coordinate listing
            string descriptionPrefix = "€";
            bool hasOffset = false;
            string freeSurfaceText = "";

            string pageNumber = "";

            // An empty polyline writes nothing and returns false without logging an error.
            if (ObjectPolyLine.PL.Count == 0)
            {
                return false;
            }
            // Two points, or three points that close on themselves, cannot describe an area, so
            // the object is rejected with an error.
            if ((ObjectPolyLine.PL.Count == 3 && ObjectPolyLine.isClosed()) ||
                ObjectPolyLine.PL.Count == 2)
            {
                exportD11._Instance.addError("keinen Kreis gefunden!", ObjectName);
                return false;
            }
            if (!hasAnyPosition())
            {
                exportD11._Instance.addError("keine LV-Position vorhanden!", ObjectName);
                return false;
            }

            // If no coordinate offset can be found, the object is rejected before any output line
            // is written.
            if (!exportTools._Instance.getCoordOffset(ObjectPolyLine, out offsetX, out offsetY, out hasOffset))
            {
                exportD11._Instance.addError("keine Y-Koordinaten haben", ObjectName);
                return false;
            }
            Datenart11 da;
            // Only the first direct position is used for every line. hasAnyPosition above is what
            // keeps this index valid.
            lvPosition lP = lvPosListDirect[0]; //the main position

            // The description and offset comment lines are only written when isBRZ_Free is off.
            if (!exportD11._Instance.isBRZ_Free)
            {
                writeComment(lP, "Description: " + descriptionPrefix + fullName);
                if (hasOffset)
                {
                    writeComment(lP, "Koord.Offset In X: " + offsetX.ToString());
                    writeComment(lP, "Koord.Offset In Y: " + offsetY.ToString());
                }
            }
            //write related freetexts to String above
            bool fr = exportTools._Instance.getIsfactors(lP, out freeSurfaceText, true, false); 
            // The polyline is closed here, so PL.Count can grow by one after the earlier checks.
            // The loop below reads the new count.
            if (!ObjectPolyLine.isClosed())
            {
                ObjectPolyLine.Close();
            }


            // foreach point~number create a da11 line 
            for (int i = 0; i < ObjectPolyLine.PL.Count; i = i + 2)
            {
                da = new Datenart11(cLink);
                da.position = lP;
                da.objectName = fullName;
                da.formula = formula;
                da.flag = Datenart11.Kennzeichen.leer;
                double x1 = ObjectPolyLine.PL[i].X;
                double y1 = ObjectPolyLine.PL[i].Y;
                // When an offset exists, both points on the line are shifted by the same offset as
                // the comment lines report.
                if (hasOffset)
                {
                    x1 -= offsetX;
                    y1 -= offsetY;
                }
                da.valueList.Add(x1);
                da.valueList.Add(y1);
                // With an odd point count the last line gets only one point, and this check keeps
                // PL[i + 1] inside the list.
                if (i < ObjectPolyLine.PL.Count - 1) //needed for last values
                {
                    double x2 = ObjectPolyLine.PL[i + 1].X;
                    double y2 = ObjectPolyLine.PL[i + 1].Y;
                    if (hasOffset)
                    {
                        x2 -= offsetX;
                        y2 -= offsetY;
                    }
                    da.valueList.Add(x2);
                    da.valueList.Add(y2);
                }

                bool isLastLine = false;
                // is there a last line? H at H
                if (i > ObjectPolyLine.PL.Count - 3)
                {
                    isLastLine = true;
                    da.flag = Datenart11.Kennzeichen.H;
                }
                da.description = "Stationsfläche";
                // pageNumber is overwritten on every pass, so after the loop it holds the number
                // of the last line written.
                bool wS = da.createDA11Line(isLastLine, out pageNumber, true);
            }


            // Global objects register their last page number for formula 23. Other objects keep it
            // in lastPageNum.
            if (isGlobalElling)
            {
                // stationName is a double and is passed on as a number.
                Formula23PageNumberValue pnv = new Formula23PageNumberValue(pageNumber, stationName, lvPosListDirect[0]);

                exportD11._Instance.ListD11_Formula23.Add(pnv);
            }
            else
            {
                lastPageNum = pageNumber;
            }
            return true;
        }
    }
}
