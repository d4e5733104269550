/*
 * Maps numbers to colours through an ordered list of ranges, each split into equal-width steps
 * that store a colour interpolated between the range's start and end colours. A table is either
 * filled through DefineSerializationData, which each nested type also implements, or built by
 * CreateStandardGradient. Lookup goes from GetColorByValueInRange, which rescales a value onto the
 * table's own bounds, to GetColorByValue, which scans ranges and then steps and takes the first
 * match. Steps are stored rather than computed at lookup, so a range needs CalculateSteps after
 * its bounds, colours or step count change.
 */
using caldero;
using fennoNor;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;

namespace renreTra.UserInterface
{
    using ColorValue = ColorTableDefinition.ColorValue;

    public class ColorTableDefinition : SerializationInterface
    {
        /// <summary>
        /// Only stored and serialized here; no lookup method in this class reads it.
        /// </summary>
        private ColorTableTypeDef m_colorTableType;
        /// <summary>
        /// With m_rangeMaxValue, this is the table's own value span; GetColorByValueInRange maps
        /// input values onto it.
        /// </summary>
        private double m_rangeMinValue;
        private double m_rangeMaxValue;
        private string m_tablename = string.Empty;
        /// <summary>
        /// List order matters for lookup because GetColorByValue returns the first range that
        /// matches.
        /// </summary>
        private List<ColorRange> m_colorRanges = new List<ColorRange>();

        public ColorTableDefinition()
        {
        }

        public ColorTableTypeDef ColorTableType
        {
            get => m_colorTableType;
            set => m_colorTableType = value;
        }

        public double RangeMinValue
        {
            get => m_rangeMinValue;
            set => m_rangeMinValue = value;
        }

        public double RangeMaxValue
        {
            get => m_rangeMaxValue;
            set => m_rangeMaxValue = value;
        }

        public string TableName
        {
            get => m_tablename;
            set => m_tablename = value;
        }

        public IReadOnlyList<ColorRange> ColorRanges => m_colorRanges;

        public void AddColorRange(ColorRange range) => m_colorRanges.Add(range);

        /// <summary>
        /// Orders ranges by ascending RangeMinValue through ColorRange.CompareTo; List.Sort is
        /// unstable, so ranges with equal minimums keep no fixed order.
        /// </summary>
        public void SortColorRanges() => m_colorRanges.Sort();

        /// <summary>
        /// GetColorTableByLink uses this to decide whether to fall back to the standard gradient.
        /// </summary>
        public bool HasData() => m_colorRanges.Any();

        /// <summary>
        /// Replaces all ranges. The argument order does not matter because the bounds are
        /// normalised with Min and Max.
        /// </summary>
        public void CreateStandardGradient(double min, double max)
        {
            RangeMinValue = Math.Min(min, max);
            RangeMaxValue = Math.Max(max, min);
            m_colorRanges.Clear();
            // A span under 0.001 gets one gray range from the minimum to minimum + 0.001, for
            // example 5..5.001 when min = max = 5. A zero-width range would make CalculateSteps
            // build no steps.
            if (RangeMaxValue - RangeMinValue < 0.001)
            {
                ColorRange colorRange = new ColorRange
                {
                    Name = "only one color",
                    RangeMinValue = RangeMinValue,
                    RangeMaxValue = RangeMinValue + 0.001
                };
                colorRange.ColorStart.SetColor(Color.Gray);
                colorRange.ColorEnd.SetColor(Color.Gray);
                colorRange.ColorStepCount = 1;
                colorRange.CalculateSteps();

                m_colorRanges.Add(colorRange);
            }
            else
            {
                // The loop counter advances in steps of 1/255 and runs 255 times (1/255 up to
                // 255/255); the half-step margin in the condition keeps rounding in workval from
                // adding or dropping an iteration. Example: min 0, max 255 gives diff 1 and ranges
                // [0,1], [1,2] … [254,255].
                double colorRange = 1.0 / 255.0;

                double workval = colorRange;
                double startval = RangeMinValue;
                double diff = (RangeMaxValue - RangeMinValue) / 255.0;
                while (workval < 1.0 + colorRange / 2.0)
                {
                    // The colour is sampled at the range's lower bound, so the first range is pure
                    // blue. With limits 0..255, the last range, sampled at 254, is (253,2,0)
                    // rather than full red.
                    Color color = ColorManager.getStandardColorByValue(
                      startval,
                      RangeMinValue,
                      RangeMaxValue);
                    // Start and end colours are equal and there is a single step, so every range
                    // is one flat colour.
                    ColorRange range = new ColorRange
                    {
                        Name = "only one color",
                        RangeMinValue = startval,
                        RangeMaxValue = startval + diff
                    };
                    range.ColorStart.SetColor(color);
                    range.ColorEnd.SetColor(color);
                    range.ColorStepCount = 1;
                    range.CalculateSteps();
                    m_colorRanges.Add(range);
                    workval += colorRange;
                    startval += diff;
                }
                // The summed bounds can end just below the maximum, so the last range ends at it.
                m_colorRanges[m_colorRanges.Count - 1].RangeMaxValue = RangeMaxValue;
                // Step bounds are stored, so the last range's steps must be rebuilt to reach the
                // moved maximum.
                m_colorRanges[m_colorRanges.Count - 1].CalculateSteps();
            }
        }

        /// <summary>
        /// Passes this instance to the tool; DefineSerializationData declares which fields it
        /// fills.
        /// </summary>
        public void ReadFromSerializationFile(string filename)
        {
            SerializationTool serializationTool = new SerializationTool();
            serializationTool.ReadFromFile(this, filename, true, false);
        }

        public void WriteToSerializationFile(string filename)
        {
            SerializationTool serializationTool = new SerializationTool();
            serializationTool.WriteToFile(this, filename);
        }

        /// <summary>
        /// ColorRange does not override Equals here, so the match is by reference, and only the
        /// first occurrence is removed. Returns whether the range was present.
        /// </summary>
        public bool RemoveRange(ColorRange range)
        {
            if (m_colorRanges.Contains(range))
            {
                bool ret = m_colorRanges.Remove(range);
                return true;
            }
            return false;
        }

        /// <summary>
        /// Returns false when there was nothing to clear.
        /// </summary>
        public bool RemoveAllRanges()
        {
            if (m_colorRanges.Count > 0)
            {
                m_colorRanges.Clear();
                return true;
            }
            return false;
        }

        /// <summary>
        /// The sequence of Add calls defines the data layout: version, name, type, bounds, then the
        /// range list, each range writing its own steps and colours.
        /// </summary>
        public void DefineSerializationData(SerializationCallback cb)
        {
            cb.HandleVersion(1);
            TableName = cb.AddString(TableName);
            ColorTableType = (ColorTableTypeDef)cb.AddEnum((int)ColorTableType);
            RangeMinValue = cb.AddDouble(RangeMinValue);
            RangeMaxValue = cb.AddDouble(RangeMaxValue);
            cb.AddGenericObjectList(m_colorRanges);
        }

        /// <summary>
        /// Linearly maps value from rangemin..rangemax onto RangeMinValue..RangeMaxValue. Example:
        /// table 0..255, input range 10..20, value 15 gives ratio 2 and a search value of 127.5. A
        /// value equal to rangemin gives an infinite ratio and so RangeMinValue. An infinite
        /// result, which comes from rangemax equal to rangemin with a different value, is replaced
        /// by 0.0 itself, not by RangeMinValue.
        /// </summary>
        public Color GetColorByValueInRange(double value, double rangemin, double rangemax)
        {
            double ratio = (rangemax - rangemin) / (value - rangemin);
            double searchvalue = RangeMinValue + (RangeMaxValue - RangeMinValue) / ratio;
            if (double.IsInfinity(searchvalue))
                searchvalue = 0.0;
            return GetColorByValue(searchvalue);
        }

        /// <summary>
        /// Both ends are inclusive, so a value on the boundary shared by two ranges takes the
        /// colour of the range earlier in the list. A range with no matching step, for example one
        /// with no steps built, falls through to later ranges. Black is returned when nothing
        /// matches, including for NaN or for values outside every range.
        /// </summary>
        public Color GetColorByValue(double searchvalue)
        {
            foreach (ColorRange range in m_colorRanges)
            {
                if (searchvalue >= range.RangeMinValue && searchvalue <= range.RangeMaxValue)
                {
                    foreach (ColorRangeStep step in range.ColorRangeSteps)
                    {
                        if (searchvalue >= step.StepMinValue && searchvalue <= step.StepMaxValue)
                            return step.ColorStep.GetColor();
                    }
                }
            }
            return Color.Black;
        }

        /// <summary>
        /// Holds only RGB bytes; SetColor drops alpha, and GetColor always returns an opaque
        /// colour. A new instance is black.
        /// </summary>
        public class ColorValue : SerializationInterface
        {
            private byte _r;
            private byte _g;
            private byte _b;

            public ColorValue()
            {
            }

            public byte R
            {
                get => _r;
                set => _r = value;
            }

            public byte G
            {
                get => _g;
                set => _g = value;
            }

            public byte B
            {
                get => _b;
                set => _b = value;
            }

            public void SetColor(Color col)
            {
                R = col.R;
                G = col.G;
                B = col.B;
            }

            public Color GetColor() => Color.FromArgb(255, (int)R, (int)G, (int)B);

            public void DefineSerializationData(SerializationCallback cb)
            {
                cb.HandleVersion(1);
                R = cb.AddByte(R);
                G = cb.AddByte(G);
                B = cb.AddByte(B);
            }
        }

        /// <summary>
        /// One span of values split into ColorStepCount equal steps; CompareTo orders ranges by
        /// their minimum for SortColorRanges.
        /// </summary>
        public class ColorRange : SerializationInterface, IComparable<ColorRange>
        {
            private double m_rangeMinValue;
            private double m_rangeMaxValue;
            /// <summary>
            /// These percent fields and m_rangeMaxPercent are not part of DefineSerializationData,
            /// so they are not kept across a save and load.
            /// </summary>
            private double m_rangeMinPercent;
            private double m_rangeMaxPercent;
            /// <summary>
            /// A count of zero makes CalculateSteps clear the steps and add none, so lookups never
            /// match this range.
            /// </summary>
            private int m_colorStepCount;
            private string m_name = string.Empty;
            private List<ColorRangeStep> m_colorDefs = new List<ColorRangeStep>();
            private ColorValue m_colorStartValue = new ColorValue();
            private ColorValue m_colorEndValue = new ColorValue();

            public ColorRange()
            {
            }

            public string Name
            {
                get => m_name;
                set => m_name = value;
            }

            public double RangeMinValue
            {
                get => m_rangeMinValue;
                set => m_rangeMinValue = value;
            }

            public double RangeMaxValue
            {
                get => m_rangeMaxValue;
                set => m_rangeMaxValue = value;
            }

            public double RangeMinPercent
            {
                get => m_rangeMinPercent;
                set => m_rangeMinPercent = value;
            }

            public double RangeMaxPercent
            {
                get => m_rangeMaxPercent;
                set => m_rangeMaxPercent = value;
            }

            public int ColorStepCount
            {
                get => m_colorStepCount;
                set => m_colorStepCount = value;
            }

            public IReadOnlyList<ColorRangeStep> ColorRangeSteps => m_colorDefs.AsReadOnly();

            public ColorValue ColorStart
            {
                get => m_colorStartValue;
                set => m_colorStartValue = value;
            }

            public ColorValue ColorEnd
            {
                get => m_colorEndValue;
                set => m_colorEndValue = value;
            }

            public int CompareTo(ColorRange other) => RangeMinValue.CompareTo(other.RangeMinValue);

            /// <summary>
            /// The computed steps are serialized too, so a loaded range works for lookup without
            /// calling CalculateSteps.
            /// </summary>
            public void DefineSerializationData(SerializationCallback cb)
            {
                cb.HandleVersion(1);
                Name = cb.AddString(Name);
                RangeMinValue = cb.AddDouble(RangeMinValue);
                RangeMaxValue = cb.AddDouble(RangeMaxValue);
                ColorStepCount = cb.AddInt(ColorStepCount);
                cb.AddGenericObjectList(m_colorDefs);
                cb.AddObject(ColorStart);
                SerializationInterface serializationInterface = cb.AddObject(ColorEnd);
            }

            /// <summary>
            /// Reversed bounds are swapped first. Equal bounds leave the existing steps untouched,
            /// because nothing is cleared. Each step's colour is sampled at the step's centre.
            /// Example: bounds 0..10, two steps, black to white: the steps are [0,5] with grey 63
            /// (at 2.5) and [5,10] with grey 191 (at 7.5), so neither end colour is reached
            /// exactly.
            /// </summary>
            public void CalculateSteps()
            {
                if (RangeMinValue > RangeMaxValue)
                {
                    double tempSwap = RangeMinValue;
                    RangeMinValue = RangeMaxValue;
                    RangeMaxValue = tempSwap;
                }
                if (RangeMinValue < RangeMaxValue)
                {
                    m_colorDefs.Clear();
                    double range = (RangeMaxValue - RangeMinValue) / (double)ColorStepCount;
                    double colorVal = RangeMinValue + range / 2.0;
                    for (int index = 0; index < ColorStepCount; ++index)
                    {
                        ColorRangeStep colorDefinition = new ColorRangeStep();
                        m_colorDefs.Add(colorDefinition);
                        // Bounds are the centre minus and plus half a step. Because colorVal is
                        // accumulated by addition, the last step's upper bound can differ from
                        // RangeMaxValue by rounding.
                        colorDefinition.StepMinValue = colorVal - range / 2.0f;
                        colorDefinition.StepMaxValue = colorVal + range / 2.0f;
                        colorDefinition.ColorDefinitionValue = colorVal;
                        colorDefinition.ColorStep.SetColor(
                          ColorManager.interpolBetween(
                            RangeMinValue, RangeMaxValue,
                            colorVal,
                            ColorStart,
                            ColorEnd));

                        colorVal += range;
                    }
                }
            }
        }

        /// <summary>
        /// One step of a range. Lookups use only ColorStep; CalculateSteps never sets ColorStart or
        /// ColorEnd, so they stay black unless they are set elsewhere or loaded.
        /// </summary>
        public class ColorRangeStep : SerializationInterface, IComparable<ColorRangeStep>
        {
            private double m_stepMinValue;
            private double m_stepMaxValue;
            private double m_colorDefinitionValue;
            private ColorValue m_colorStepValue = new ColorValue();
            private ColorValue m_colorStartValue = new ColorValue();
            private ColorValue m_colorEndValue = new ColorValue();

            public ColorRangeStep()
            {
            }

            public double StepMinValue
            {
                get => m_stepMinValue;
                set => m_stepMinValue = value;
            }

            public double StepMaxValue
            {
                get => m_stepMaxValue;
                set => m_stepMaxValue = value;
            }

            public double ColorDefinitionValue
            {
                get => m_colorDefinitionValue;
                set => m_colorDefinitionValue = value;
            }

            public ColorValue ColorStep
            {
                get => m_colorStepValue;
                set => m_colorStepValue = value;
            }

            public ColorValue ColorStart
            {
                get => m_colorStartValue;
                set => m_colorStartValue = value;
            }

            public ColorValue ColorEnd
            {
                get => m_colorEndValue;
                set => m_colorEndValue = value;
            }

            /// <summary>
            /// Orders steps by their centre value.
            /// </summary>
            public int CompareTo(ColorRangeStep other) => ColorDefinitionValue.CompareTo(other.ColorDefinitionValue);

            public void DefineSerializationData(SerializationCallback cb)
            {
                cb.HandleVersion(1);
                StepMinValue = cb.AddDouble(StepMinValue);
                StepMaxValue = cb.AddDouble(StepMaxValue);
                ColorDefinitionValue = cb.AddDouble(ColorDefinitionValue);
                SerializationInterface serializationInterface1 = cb.AddObject(ColorStep);
                SerializationInterface serializationInterface2 = cb.AddObject(ColorStart);
                SerializationInterface serializationInterface3 = cb.AddObject(ColorEnd);
            }
        }

        /// <summary>
        /// The Description texts are German display labels. The type is serialized as an int
        /// through AddEnum and cast back, so the cast accepts any integer.
        /// </summary>
        [TypeConverter(typeof(SelroRo))]
        public enum ColorTableTypeDef
        {
            [Description("freie Definition")]
            Free,

            [Description("Intensität")]
            Intensity,

            [Description("Z-Höhe")]
            Height_Z,

            [Description("Farbe RGB_L")]
            Color_RGB_L,

            [Description("Farbe RGB_R")]
            Color_RGB_R,

            [Description("Farbe RGB_G")]
            Color_RGB_G,

            [Description("Farbe RGB_B")]
            Color_RGB_B
        }
    }
}
