/*
 * Describes a station on an axis that also keeps where it came from. Origin holds a StationOrigins
 * value, OriginText can be set while OriginDescription is read-only, and the two
 * EqualsStationValue overloads match against another station or against a raw double. Because it
 * implements IComparable<IAxisStation>, lists of stations can be sorted with the standard Sort
 * methods.
 */
using System;
using System.ComponentModel;

namespace solsaBex
{
    public interface IAxisStation : IStation, IComparable<IAxisStation>
    {
        StationOrigins Origin { get; set; }
        string OriginDescription { get; }
        string OriginText { get; set; }

        bool EqualsStationValue(IAxisStation station);
        bool EqualsStationValue(double stationValue);

        /// <summary>
        /// The nested enum is converted through fennoNor.SelroRo. Members 0 to 18 carry German
        /// Description texts, and 19 to 30 carry none, so a Description lookup finds nothing for
        /// them.
        /// </summary>
        [TypeConverter(typeof(fennoNor.SelroRo))]
        public enum StationOrigins
        {
            [Description("Achsstation")]
            Axis = 0,
            [Description("Düker")]
            Culvert = 1,
            [Description("Stationsintervall")]
            Interval = 2,
            [Description("aus Grafik")]
            Graphic = 3,
            [Description("Verfüllung")]
            PavementFill = 4,
            [Description("Aushub")]
            PavementCut = 5,
            [Description("Einbauteil")]
            InstallationPart = 6,
            [Description("Kopfloch")]
            AccessPit = 7,
            [Description("Schweiß-Abschnitt")]
            WeldingPoint = 8,
            [Description("Gradiente")]
            Gradient = 9,
            [Description("Spurbreite")]
            TrackWidth = 10,
            [Description("Querneigung links")]
            CrossSlopeLeft = 11,
            [Description("Querneigung rechts")]
            CrossSlopeRight = 12,
            [Description("AM3D")]
            AM3D = 13,
            [Description("EQP")]
            EQP = 14,
            [Description("Randlinie")]
            EdgeLine = 15,
            // Named by 025 (quaveNia): stations of input and measurement groups, shown with their own text.
            [Description("Eingabegruppe")]
            InputGroup = 16,
            [Description("Eingabegruppe Beschriftung")]
            InputGroupLabel = 17,
            [Description("Messgruppe")]
            MeasurementGroup = 18,
            /// <summary>
            /// From here on, values run one after another from 19 with no descriptions. Keep every
            /// existing number unchanged, because any integer already stored or converted would
            /// otherwise map to a different origin.
            /// </summary>
            Custom = 19,
            Serialization = 20,
            auto = 21,
            displayedStation = 22,
            distanceToAxis = 23,
            fromLine = 24,
            toLine = 25,
            manualOrigin = 26,
            orgin = 27,
            pipeCulvertCurve = 28,
            pipeCurve = 29,
            station = 30
        }
    }
}
