/*
 * Keeps the welds of one supply pipe as points at stations along the pipe, and draws them with a
 * label for each section between neighbouring welds. weldingPointsContainer owns the list and the
 * parent pipe. New points come in through addWeldingPoint or addGroup, which refuse a station
 * within 0.01 of an existing weld and a number already in use. Drawing gives each point its
 * profile line from the parent's geometry, so the parent must be set first. weldingPoint objects
 * loaded from the older format hold only a raw station value until RestoreStationAfterLoading
 * rebuilds their Station from the parent pipe.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using GeometrieManager;
using torvaRel;
using System.Collections.ObjectModel;
using solsaBex;
using solvino;
using talneRa;
using System.Linq;

namespace brisaVia
{   /// <summary>
    /// Container für alle Schweissstellen einer Leitung.
    /// </summary>
    public class weldingPointsContainer : caldero.SerializationInterface, lorlaZa.garvotor_interface_drawable
    {
        /// <summary>
        /// Pipe whose geometry, diameter, material and station test the container uses. It is null
        /// after the parameterless constructor until CreateCopy assigns it.
        /// </summary>
        private SupplyPipe myParent;

        /// <summary>
        /// Kept in insertion order. Only sortList orders it by station, and both drawing and
        /// getNextNumber depend on that order.
        /// </summary>
        private List<weldingPoint> weldingPointList = new List<weldingPoint>();
        
        /// <summary>
        /// Leaves myParent null, so drawing and station tests fail until a parent is assigned;
        /// CreateCopy assigns it right after using this constructor.
        /// </summary>
        public weldingPointsContainer()
        {
        }
        
        public weldingPointsContainer(SupplyPipe parent)
        {
            myParent = parent;
        }

        public ReadOnlyCollection<weldingPoint> WeldingPointsReadOnly
        {
            get
            {
                // Read-only wrapper over the live list, so callers see later changes but cannot
                // add or remove through it.
                return weldingPointList.AsReadOnly();
            }
        }
        
        public void clearList()
        {
            weldingPointList.Clear();
        }
        
        public void sortList()
        {
            // Uses weldingPoint.CompareTo, which orders points by ascending StationValue.
            weldingPointList.Sort();
        }

        public bool drawObject(lorlaZa.localDisplayList GL)
        {
           // Always draws as non-temporary and always reports success.
           drawMe(GL, false);

          return true;
        }
        
        public void drawMe(lorlaZa.localDisplayList GL, bool isTemp)
        {
            // With no welds nothing is drawn, not even the colour definition.
            if (!weldingPointList.Any())
                return;

            // Half the inner diameter divided by 1000, with 0 when the diameter is unknown; a
            // diameter of 200 gives 0.1.
            double radius = (myParent.InnerDiameter ?? 0) / 2000d;
            double lastStation = 0d;
            // Counts points already drawn, so the first point opens no section and draws no label.
            int count = 0;

            GL.AddColorDef(System.Drawing.Color.Black);

            foreach (weldingPoint wP in weldingPointList)
            {
                // Each draw overwrites the point's profile line at radius + 0.5, so
                // weldingPoint.drawMe shows nothing until the container has drawn once.
                wP.ProfileLine = myParent.getLineAtPipeStation(wP.Station.StationValue, radius + 0.5);
                wP.drawMe(GL, isTemp);
                if (count > 0)
                {
                    // Midpoint between this weld and the one before it in list order; welds at 10
                    // and 30 place the label at station 20 for a section of length 20. The list
                    // must be sorted first, or lengths can come out negative.
                    double middleStation = (wP.Station.StationValue - lastStation) / 2d + lastStation;
                    double sectionLength = wP.Station.StationValue - lastStation;
                    // Label is built from the section length and pipe material, plus the inner
                    // diameter when one is known.
                    string sectionText = sectionLength.ToString("") + "" + myParent.Material;
                    if (myParent.InnerDiameter.HasValue)
                        sectionText = sectionText + string.Format("", myParent.InnerDiameter.Value);
                    drawSectionText(GL, middleStation, sectionText);
                }
                lastStation = wP.Station.StationValue;
                count++;
            }
        }

        private void drawSectionText(lorlaZa.localDisplayList GL, double station, string plotText)
        {
            // Line at the given station with parameter 1. The text is placed past its end point.
            GeoLine stationLine = myParent.getLineAtPipeStation(station, 1d);
            GeoPoint textEnd = new GeoPoint();
            double direction = GeoTool.Get().PointDirection(stationLine.SP, stationLine.EP);
            // Projects a point 1 unit beyond the line's end, in the line's own direction, so the
            // text runs along the line and outward from it.
            GeoTool.Get().CalculatePointVector(stationLine.EP, 1d, direction, ref textEnd);
            GL.AddTextOnLine2D(plotText, stationLine.EP, textEnd, 0.5, 4, false, false, true, true);
        }

        public void addWeldingPoint(weldingPoint wP)
        {
            weldingPointList.Add(wP);
        }
        
        /// <summary>
        /// Delegates entirely to the parent pipe, so it needs myParent to be set.
        /// </summary>
        public bool testPipeStation(SupplyPipe.Station stat)
        {
            return myParent.testStation(stat);
        }

        /// <summary>
        /// Runs all three checks without stopping at the first failure and joins every failed
        /// message, one per line. An end station equal to the start is rejected.
        /// </summary>
        public bool testStationPair(SupplyPipe.Station startStation, SupplyPipe.Station endStation, out string mssg)
        {
            mssg = "";
            bool OK = true;
            if (!testPipeStation(startStation))
            {
                mssg = "Die Anfangsstation liegt nicht auf der Leitung!";
                OK = false;
            }
            if (!testPipeStation(endStation))
            {
                mssg = addMssg(mssg, "Die Endstation liegt nicht auf der Leitung!");
                OK = false;
            }
            if (endStation.StationValue <= startStation.StationValue)
            {
                mssg = addMssg(mssg, "Die Endstation muss hinter der Anfangsstation liegen!");
                OK = false;
            }
            return OK;
        }
        
        private string addMssg(string mssg,string newText)
        {
            // Puts a line break only between messages, so a single message has no leading newline.
            if (mssg != string.Empty)
                mssg = mssg + Environment.NewLine;
            return mssg + newText;
        }
        
        /// <summary>
        /// Places welds from one station to another at normLength spacing plus one at each end.
        /// With start 0, end 25 and length 10, passAtEnd gives 0, 10, 20, 25, so the shorter piece
        /// falls at the end. Without passAtEnd it gives 25, 15, 5, 0, so the shorter piece is at
        /// the start. It stops at the first weld that cannot be added, and welds added before that
        /// stay in the list.
        /// </summary>
        public bool addGroup(SupplyPipe.Station startStation, SupplyPipe.Station endStation, double normLength, bool passAtEnd, DateTime newDate, string welderName, out string mssg)
        {
            mssg = "";
            double addLength = endStation.StationValue - startStation.StationValue;
            
            SupplyPipe.Station newStation = null;
            double newValue = startStation.StationValue;
            
            int multValue = 1;
            // Without passAtEnd the welds are laid from the end station backward, so the step is
            // subtracted.
            if (!passAtEnd) //wenn dann am Anfang, andersrum addieren
            {
                newValue = endStation.StationValue;
                multValue = -1;
            }
            
            // A span exactly equal to normLength skips the loop, and only the two end welds are
            // added.
            while (addLength > normLength)
            {
                newStation = new SupplyPipe.Station(startStation.GetParentPipe()
                                    , newValue, solsaBex.IAxisStation.StationOrigins.WeldingPoint);
                if (!addWeldingPoint(newStation, newDate, welderName, out mssg))
                    return false;
                newValue += normLength * multValue;
                addLength -= normLength;
            }
            
            // Last spaced weld, reached once less than normLength (or exactly normLength) remains.
            newStation = new SupplyPipe.Station(startStation.GetParentPipe()
                                    , newValue, solsaBex.IAxisStation.StationOrigins.WeldingPoint);
            if (!addWeldingPoint(newStation,  newDate, welderName, out mssg))
                return false;

            // Closing weld at the opposite end from where the spacing began.
            newValue = endStation.StationValue;
            if (!passAtEnd)  //wenn dann am Anfang, andersrum addieren
            {
                newValue = startStation.StationValue;
            }

            newStation = new SupplyPipe.Station(startStation.GetParentPipe()
                                    , newValue, solsaBex.IAxisStation.StationOrigins.WeldingPoint);
            if (!addWeldingPoint(newStation, newDate, welderName, out mssg))
                return false;

            return true;
        }
                
        /// <summary>
        /// Appends without sorting. An explicit number must be unused. An empty number is
        /// generated, and the station must keep at least 0.01 from every existing weld.
        /// </summary>
        public bool addWeldingPoint(SupplyPipe.Station station, DateTime newDate, string welderName, out string mssg,string number = "")
        {
            mssg = "";
            if (number.Length > 0)
            {
                if (!testName(number))
                {
                    mssg = "Die Nummer " + number + " ist schon vorhanden!";
                    return false;
                }
            }
            else
            {
                // Starts from the last listed number plus one and counts upward while that number
                // is taken. If the last number is 4 and 5 exists, this yields 6.
                number = getNextNumber();
                int nextInt;
                while (!testName(number) && int.TryParse(number, out nextInt))
                    number = (nextInt + 1).ToString();
            }
            // A gap of exactly 0.01 passes. Only gaps strictly smaller are rejected.
            if (!testStation(station))
            {
                mssg = "An der Station " + formatTool.formatedStr(station.DisplayStationValue, 2) + " gibt es schon eine Schweissstelle (Min-Abstand = 1cm)";
                return false;
            }
            weldingPointList.Add(new weldingPoint(station, newDate, number, welderName));
            return true;
        }
                
               
        /// <summary>
        /// Checks the station before the number and changes nothing when either check fails. An
        /// empty number skips the uniqueness check and is still stored as the point's number.
        /// </summary>
        public bool editWeldingPoint(ref weldingPoint editPoint, SupplyPipe.Station station, DateTime newDate, string welderName,
            string number, out string mssg)
        {
            mssg = "";
            if (!testStation(editPoint, station))
            {
                mssg = "An der Station " + formatTool.formatedStr(station.DisplayStationValue, 2) + " gibt es schon eine Schweissstelle (Min-Abstand = 1cm)";
                return false;
            }
            if (number.Length > 0)
            {
                if (!testName(number, editPoint))
                {
                    mssg = "Die Nummer " + number + " ist schon vorhanden!";
                    return false;
                }
            }
            editPoint.Number = number; 
            // Writes the value into the point's existing Station object rather than replacing it,
            // and leaves the list unsorted.
            editPoint.Station.StationValue = station.StationValue;
            editPoint.Date = newDate;
            editPoint.WelderName = welderName;

            return true;
        }
                
        private bool testName(string newName, weldingPoint editPoint)
        {
            foreach (weldingPoint testP in weldingPointList)
            {
                // weldingPoint does not override Equals, so this skips the edited instance itself
                // by reference.
                if (testP.Equals(editPoint))
                    continue;
                if (newName.Equals(testP.Number))
                    return false;
            }
            return true;
        }
        
        private bool testName(string newName)
        {
            foreach (weldingPoint testP in weldingPointList)
            {
                if (newName.Equals(testP.Number))
                    return false;
            }
            return true;
        }
        
        /// <summary>
        /// Same 0.01 spacing rule as the single-argument version, but ignores the point being
        /// edited so it can keep or nudge its own station.
        /// </summary>
        private bool testStation(weldingPoint wPtoTest, SupplyPipe.Station newStation)
        {
            foreach (weldingPoint testP in weldingPointList)
            {
                if (wPtoTest.Equals(testP))
                    continue;
                if (Math.Abs(newStation.StationValue - testP.Station.StationValue) < 0.01)
                    return false;
            }
            return true;
        }
        
        private bool testStation(SupplyPipe.Station newStation)
        {
            foreach (weldingPoint testP in weldingPointList)
            {
                if (Math.Abs(newStation.StationValue - testP.Station.StationValue) < 0.01)
                    return false;
            }
            return true;

        }
        
        public bool deleteWeldingPoint(weldingPoint pointToDel)
        {
            // Reports success even when the point was not in the list.
            weldingPointList.Remove(pointToDel);
            return true;            
        }
        
        /// <summary>
        /// Looks only at the last entry in list order, not the highest number. A non-numeric last
        /// number, or an empty list, yields "1".
        /// </summary>
        public string getNextNumber()
        {
            string res = "1";
            if (weldingPointList.Count > 0)
            {
                int newInt;
                if (int.TryParse(weldingPointList.Last().Number, out newInt))
                {
                    newInt += 1;
                    res = newInt.ToString();
                }
            }
            return res;
        }

        /// <summary>
        /// Copies into the same parent pipe.
        /// </summary>
        public virtual weldingPointsContainer CreateCopy()
        {
            return CreateCopy(myParent);
        }

        /// <summary>
        /// Deep-copies each point against the given pipe. Profile lines are not copied and are
        /// rebuilt on the next draw.
        /// </summary>
        public virtual weldingPointsContainer CreateCopy(SupplyPipe parentPipe)
        {
            weldingPointsContainer newCont = new weldingPointsContainer();
            newCont.myParent = parentPipe;
                       
            foreach (weldingPoint wP in this.weldingPointList)
            {
                newCont.weldingPointList.Add(wP.CreateCopy(parentPipe));
            }
            return newCont;
        }

        public void DefineSerializationData(caldero.SerializationCallback cb)
        {
            // Container format version 1 stores only the point list; the parent pipe is not
            // serialized and must be set again by the owner.
            cb.HandleVersion(1);
            cb.AddGenericObjectList(weldingPointList);
        }

        public IList GetItemList()
        {
            return weldingPointList;
        }
    }
    
    /// <summary>
    /// Speichert eine einzelne Schweissstelle
    /// </summary>
    public class weldingPoint : caldero.SerializationInterface, IComparable<weldingPoint>, lorlaZa.garvotor_interface_drawable, isl_interface_SplitStationItem
    {
        /// <summary>
        /// Default station so a bare point never holds null after construction; the older loading
        /// path and the station value accessors rely on that.
        /// </summary>
        private SupplyPipe.Station station = new SupplyPipe.Station();
        private DateTime myDate = DateTime.Now;
        private string myNumber = "";
        private string welderName = "";
        private GeometrieManager.GeoLine profileLine;
        /// <summary>
        /// Starts at 2 so points created in code skip the restore step. Loading sets it from the
        /// stream.
        /// </summary>
        private int serializationVersion = 2;
        /// <summary>
        /// Holds the raw station value read from the older format until RestoreStationAfterLoading
        /// turns it into a Station.
        /// </summary>
        private double serializationStationValue;

        public weldingPoint(SupplyPipe.Station newStation, DateTime newDate, string newNumber, string welder)
        {
            station = newStation;
            myDate = newDate;
            myNumber = newNumber;
            welderName = welder;
        }

        public weldingPoint() { }

        public virtual weldingPoint CreateCopy()
        {
            // Passes null as the parent pipe to the station copy.
            return CreateCopy(null);
        }
        
        public virtual weldingPoint CreateCopy(SupplyPipe parentPipe)
        {
            weldingPoint newWP = new weldingPoint();
            newWP.myNumber = myNumber;
            newWP.myDate = myDate;
            newWP.welderName = welderName;
            newWP.station = (SupplyPipe.Station)station.CreateCopy(parentPipe);
            return newWP;
        }

        
        public bool drawObject(lorlaZa.localDisplayList GL)
        {
            drawMe(GL, false);

            return true;
        }
        
        public void drawMe(lorlaZa.localDisplayList GL, bool isTemp)
        {
            // Draws nothing until the container has set the profile line.
            if (profileLine != null)
                GL.AddLine2D(profileLine, 0.1);
        }
        
        public SupplyPipe.Station Station
        {
            get
            {
                return station;
            }
            set
            {
                station = value;
            }
        }
        
        public DateTime Date
        {
            get
            {
                return myDate;
            }
            set
            {
                myDate = value;
            }
        }
        
        public string Number
        {
            get
            {
                return myNumber;
            }
            set
            {
                myNumber = value;
            }
        }
        
        public string WelderName
        {
            get
            {
                return welderName;
            }
            set
            {
                welderName = value;
            }
        }
        
        public GeometrieManager.GeoLine ProfileLine
        {
            get
            {
                return profileLine;
            }
            set
            {
                profileLine = value;
            }
        }
        
        /// <summary>
        /// Orders by StationValue only. Points at the same station compare equal whatever their
        /// number or date.
        /// </summary>
        public int CompareTo(weldingPoint otherPoint)
        {
            int comp = 0;
            if (station.StationValue < otherPoint.station.StationValue)
                comp = -1;
            else if (station.StationValue > otherPoint.station.StationValue)
                comp = 1;
            return comp;
        }

        public override string ToString()
        {
            return "Schweissstelle" + myNumber;
        }

        public void DefineSerializationData(caldero.SerializationCallback cb)
        {
            // Version 2 writes the station object itself. Older data carries only a double, read
            // into serializationStationValue.
            cb.HandleVersion(2);
            serializationVersion = cb.SerializationVersion;

            if (cb.SerializationVersion == 2)
            {
                station = cb.AddObjectNullable(station);
                cb.AddString(ref myNumber);
                cb.AddString(ref welderName);
                myDate = cb.AddDateTime(myDate);
                return;
            }

            //old serialization:
            cb.AddDouble(ref serializationStationValue);
            cb.AddString(ref myNumber);
            cb.AddString(ref welderName);
            myDate = cb.AddDateTime(myDate);
        }

        /// <summary>
        /// Must run after loading, once the parent pipe is known, to turn an older-format value
        /// into a Station. It marks the point as converted even when parentPipe is null, in which
        /// case the station stays as it was and the raw value is not used again.
        /// </summary>
        public void RestoreStationAfterLoading(SupplyPipe parentPipe)
        {
            if (serializationVersion < 2)
            {
                if (parentPipe != null)
                {
                    station = new SupplyPipe.Station(parentPipe, serializationStationValue, solsaBex.IAxisStation.StationOrigins.WeldingPoint);
                }

                serializationVersion = 2;
            }
        }

        /// <summary>
        /// The weld number serves as key for splitting by station.
        /// </summary>
        public object GetKey()
        {
            return myNumber;
        }

        /// <summary>
        /// A weld is a single position, so start and end both return the same station.
        /// </summary>
        public IStation GetStartStation()
        {
            return station;
        }

        public IStation GetEndStation()
        {
            return station;
        }

        public double GetStartStationValue()
        {
            // Recreates a default station if one was set to null, so the value accessors never
            // dereference null.
            if (station == null)
                station = new SupplyPipe.Station();

            return station.StationValue;
        }

        /// <summary>
        /// The parameter hides the field, hence the explicit this.station.
        /// </summary>
        public void SetStartStationValue(double station)
        {
            if (this.station == null)
                this.station = new SupplyPipe.Station();

            this.station.StationValue = station;
        }

        /// <summary>
        /// End and start are the same value for a point item, so these delegate to the start
        /// accessors.
        /// </summary>
        public double GetEndStationValue()
        {
            return GetStartStationValue();
        }

        public void SetEndStationValue(double station)
        {
            SetStartStationValue(station);
        }

        public void UpdateInternalData()
        {
        }
    }
}
