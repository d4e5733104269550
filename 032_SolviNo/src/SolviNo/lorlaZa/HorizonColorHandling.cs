using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using caldero;

namespace solvino.lorlaZa
{
    /// <summary>
    /// class to handle persistent the horizong color settings used by exchange database
    /// </summary>
    public static class HorizonColorHandling
    {
        /// <summary>
        /// field to hold the application hook color settings
        /// </summary>
        public static HorizonColorManager CurrentHorizonColorManager=null;
        public static string CurrentFilePath = "";

        /// <summary>
        /// method to laod ahorizion color manager data from the given path
        /// </summary>
        /// <param name="filePath">file path to load data from</param>
        /// <param name="mssg">error message, empty if loaded sucessfully</param>
        public static void loadData(string filePath, out string mssg )
        {
            mssg = "";
            // A fresh manager is assigned before reading, so on failure CurrentHorizonColorManager
            // holds an empty or partly read object rather than the previous one.
            CurrentHorizonColorManager = new HorizonColorManager();
            if (!new SerializationTool().ReadFromFile(CurrentHorizonColorManager, filePath, true, false))
            {
                mssg = ResourceReader.getString("HorizonColorHandling_error_loading_horizoncolormanager") + filePath;
            }
        }

        /// <summary>
        /// method to save horizoncolor data under the given path
        /// </summary>
        /// <param name="filePath">path to save data</param>
        /// <param name="mssg">error message, empty if data written sucessfully</param>
        public static void saveData(string filePath,out string mssg)
        {
            SerializationTool tool = new SerializationTool();
            try
            {
                // A false return value of WriteToFile or an exception produces a message.
                bool b = tool.WriteToFile(CurrentHorizonColorManager, filePath);
                if (!b)
                {
                    mssg = "Fehler beim Speichern der Höhenfarben: " + filePath;
                    return;
                }
            }
            catch (Exception ex)
            {
                // On an exception mssg carries the exception text.
                mssg = ex.Message;
                return;
            }
            mssg = "";
        }
    }

    /// <summary>
    /// Implements Compare method to be used for IList sorting of collection Ranges (Binary sorting)
    /// </summary>
    public class RangeComparer : IComparer<ColorStep>
    {
        public RangeComparer() { }
        /// <summary>
        /// Compares two objects and returns a value indicating whether one is less than, equal to, or greater than the other
        /// </summary>
        /// <param name="x">first ColorStep</param>
        /// <param name="y">second ColorStep</param>
        /// <returns></returns>
        public int Compare(ColorStep x, ColorStep y)
        {
             // Orders only by start elevation; ElevationEnd and colour are ignored, so steps with
             // equal starts compare equal.
             return x.Elevation.CompareTo(y.Elevation);
        }
    }

    /// <summary>
    /// Static Class, contains 3 Extensions methods
    /// </summary>
    public static class Extensions
    {
        /// <summary>
        /// Finds a ColorStep containing the given Height.
        /// If there's is no height it returns null.
        /// If there's more than one ColorStep containing the height, 
        /// it returns the last ColorStep which order is bigger. 
        /// </summary>
        /// <param name="ranges">A sorted IList</param>
        /// <param name="height">A Height</param>
        /// <returns> Color Step Containing Height</returns>
        public static ColorStep FindRangeContainingHeight(this IList<ColorStep> ranges, double height)
        {
            // An empty list has no step to contain the height.
            if (ranges.Count == 0)
                return null;
            // The probe step's end is irrelevant; the comparer only looks at Elevation, so i is
            // the first step whose start is at or above height.
            int i = ranges.FindFirstIndexGreaterThanOrEqualTo(new ColorStep(height, height + 1), new RangeComparer());
            // if i is negative, height is first in the collection
            if (i < 0)
                return null;
            // if i is out of range, height is last in the collection
            if (i == ranges.Count)
            {
                var last = ranges[ranges.Count - 1];
                if (last.ContainsPoint(height))
                    return last;
                return null;
            }
            // check if height is in i, else try the i-1 index (it is lesser because the new ColorStep is not included)
            if (ranges[i].ContainsPoint(height))
                return ranges[i];
            // A step starting exactly at height was handled above; otherwise the covering step, if
            // any, starts below height and is the one just before i.
            if (i > 0 && ranges[i - 1].ContainsPoint(height))
                return ranges[i - 1];
            return null;
        }

        /// <summary>
        /// Finds the index of the first item greater than or equal to the specified key.
        /// </summary>
        /// <typeparam name="T">IList's Type</typeparam>
        /// <param name="sortedCollection">A Sorted IList Collection</param>
        /// <param name="key">Key to be Searched</param>
        /// <param name="comparer">Comparer used for the binary search</param>
        public static int FindFirstIndexGreaterThanOrEqualTo<T>(this IList<T> sortedCollection, T key, IComparer<T> comparer)
        {
            int begin = 0;
            int end = sortedCollection.Count;
            while (end > begin)
            {
                // Written as begin plus half the span so the sum cannot overflow int for large
                // counts.
                int index = begin + ((end - begin) / 2);
                var el = sortedCollection[index];
                if (comparer.Compare(el, key) >= 0)
                    end = index;// it's equal or greater. the "end" is not included so passing there it gets an earlier value on the next loop
                else
                    begin = index + 1;// it's lesser. the "begin" is included
            }
            // Returns Count when every element is below key, and 0 when the first is already at or
            // above it; never negative.
            return end;
        }

        /// <summary>
        /// Checks if a given height is contained in a specific ColorStep of Height.
        /// </summary>
        /// <param name="range">ColorStep</param>
        /// <param name="height">Height to check if is contained</param>
        /// <returns></returns>
        public static bool ContainsPoint(this ColorStep range, double height)
        {
            // Ranges are half-open: Elevation belongs to the step, ElevationEnd belongs to the
            // next one.
            return range.Elevation <= height && range.ElevationEnd > height;
        }
    }

    /// <summary>
    /// class to handle the height color mapping of a single horizon
    /// </summary>
    public class HorizonColorManager : SerializationInterface
    {
        //serialisierung der dateiverwaltung
        public const string fileExtension = ".HCM";

        //------------------------------------------------------------------
        // field that holds a descriptiom of the coloring data
        public string Description = "";

        //unique guid to relate colormanager to the right dataset after opening of the application
        public Guid horizonID = Guid.Empty;

        //------------------------------------------------------------------
        // Liste mit allen Farbranges 
        private List<ColorStep> colorList = new List<ColorStep>();

        //------------------------------------------------------------------
        // standardkonstruktor
        public HorizonColorManager() { }
        

        //------------------------------------------------------------------
        // Methode zum Berechnen der Farbe eines gegebenen Höhenwertes
        public Color GetColorByHeight(double zvalue)
        {
            // Gray is returned for heights below the lowest step or when no steps exist.
            Color color = Color.Gray;
            ColorStep cs = colorList.FindRangeContainingHeight(zvalue);
            if (cs != null)
                color = cs.ActColor;

            return color;
        }

        /// <summary>
        /// fluent interface for properties
        /// </summary>
        public System.Collections.ObjectModel.ReadOnlyCollection<ColorStep> ColorList
        {
            get
            {
                // Callers get a read-only view; steps can only be added through addRange, which
                // keeps the list sorted and ends set.
                return colorList.AsReadOnly();
            }
        }

        /// <summary>
        /// define data that have to be serialized
        /// </summary>
        /// <param name="cb"></param>
        public void DefineSerializationData(SerializationCallback cb)
        {
            cb.HandleVersion(1);
            if (cb.SerializationVersion == 1)
            {
                cb.AddString(ref Description);
                cb.AddGenericObjectList(colorList);
                this.horizonID=cb.AddGUID(horizonID);
            }

            if (cb.IsReadMode())
            {
                // ElevationEnd is not serialized, so after reading it must be rebuilt from the
                // loaded Elevations.
                SetColorRanges();
            }
        }

        //------------------------------------------------------------------
        // Methode zum Anlegen eines neuen Range-Abschnittes (bereitstellen der Werte durch den User!)
        public bool addRange(double startZ, double endZ, double step, Color StartCol, Color EndCol,out string mssg)
        {
            mssg = "";
            if (step <= 0 && startZ < endZ)
            {
                mssg = "Die Schrittweite muss größer als null sein.";
                return false;
            }
            // Rejected ranges leave colorList unchanged and return the reason in mssg.
            if (!testOverlapping(startZ, endZ,out mssg))
            {
                return false;
            }
            else
            {
                double end = startZ;
                // Erzeugen der ersten ColorRange...
                ColorStep colRange = new ColorStep()
                {
                    Elevation = startZ,
                    ActColor = StartCol,
                };
                colorList.Add(colRange);
                // Erzeugen der Zwischenwerte (über die gegebene Stepweite)
                while (end < endZ)
                {
                    end = Math.Min(end + step, endZ);
                    colRange = new ColorStep()
                    {
                        Elevation = end,
                        ActColor = interpolBetween(startZ, endZ, end, StartCol, EndCol),
                    };
                    colorList.Add(colRange);
                }

                // Sorting is required because the new range may lie below existing ones; the
                // binary search and SetColorRanges both rely on ascending Elevation.
                colorList.Sort();

                SetColorRanges();
                return true;
            }
           
        }

        private void SetColorRanges()
        {
            if (colorList.Count == 0)
                return;
            // The topmost step has no successor, so it is open-ended upward; every height at or
            // above its Elevation maps to its colour.
            colorList.Last().ElevationEnd = double.MaxValue;
            for (int i = colorList.Count - 2; i >= 0; i--)
            {
                // Each step ends where the next one starts, so the list must be sorted first;
                // steps sharing an Elevation get a zero-width range that ContainsPoint never
                // matches.
                colorList[i].ElevationEnd = colorList[i + 1].Elevation;
            }
        }

        //------------------------------------------------------------------
        // Interpolationsmethode, zur Berechnung der entsprechenden Zwischenwerte von Farben bei gegebener Z-Position
        public Color interpolBetween(double startZ, double endZ, double actZ, Color StartCol, Color EndCol)
        {
            // Interpolieren in den einzelnen Kanälen 
            int red = interpolPrimaryColor(startZ, endZ, actZ, StartCol.R, EndCol.R);
            int green = interpolPrimaryColor(startZ, endZ, actZ, StartCol.G, EndCol.G);
            int blue = interpolPrimaryColor(startZ, endZ, actZ, StartCol.B, EndCol.B); 

            // Zusammensetzen des Arbebkörpers...
            return Color.FromArgb(255, red, green, blue);
        }

        //------------------------------------------------------------------
        // Innrerhalb der interpolbetween Methode verwendet...
        // Berechnung für die einzelnen Primärfarben...
        private int interpolPrimaryColor(double startZ, double endZ, double actZ, int startRGBVal, int endRGBval)
        {
            // Linear in actZ, truncated toward zero. Example: start 0, end 255, actZ 5 in 0..10
            // gives 0 + (int)(127.5) = 127. If startZ equals endZ the division yields infinity or
            // NaN before the cast.
            return startRGBVal + (int)((endRGBval - startRGBVal) * (actZ - startZ) / (endZ - startZ));
        }

        //--------------------------------------------------------------------
        // test if th range crosses the already defined intervalls
        private bool testOverlapping(double start, double end,out string mssg)
        {
            mssg = "";
            if (colorList.Count == 0)
                return true;

            // test: begins the new one in an already defined range?
            if (start <= colorList.Last().Elevation)
            {
                if (start > colorList[0].Elevation)
                {
                    mssg = ResourceReader.getString("HorizonColorHandling_Interval_cant_start_in_range");
                    return false;
                }

            }

            // test: ends the new one in an already defined range?
            if (end >= colorList[0].Elevation)
            {
                if (end < colorList.Last().Elevation)
                {
                    mssg = ResourceReader.getString("HorizonColorHandling_End_cant_start_in_range");
                    return false;
                }

            }

            // test: does the new one enclose the already defined ranges?
            if (start < colorList[0].Elevation && end > colorList[0].Elevation)
            {
                mssg = ResourceReader.getString("HorizonColorHandling_End_cant_start_in_range");
                return false;
            }
            return true;
        }
    }

    // class implementing one range with end/start values and a color for persistent change
    public class ColorStep : SerializationInterface, IComparable<ColorStep>
    {
        double elevation;
        double elevationEnd;
        private Color actColor = Color.Gray;

        public ColorStep() { }
        public ColorStep(double start, double end) { elevation = start; elevationEnd = end; }
   
        public double Elevation { get => elevation; set => elevation = value; }
        public double ElevationEnd { get => elevationEnd; set => elevationEnd= value; }
     
        public Color ActColor { get => actColor; set => actColor = value; }

        public int CompareTo(ColorStep other)
        {
            // Same ordering as RangeComparer, used by colorList.Sort.
            return elevation.CompareTo(other.elevation);
        }

        public void DefineSerializationData(SerializationCallback cb)
        {
            cb.HandleVersion(1);
            if (cb.SerializationVersion == 1)
            {
                // Only the start and colour are stored; the end is derived from the neighbouring
                // step after loading.
                cb.AddDouble(ref elevation);
                cb.AddColor(ref actColor);
            }
        }
    }
}
