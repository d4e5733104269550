/*
 * Holds the time offset data of an activity in a nested serializable class: a start offset and an
 * end offset, each with a direction, plus an editing span with a stretch or compress mode. Three
 * internal constructors fill one side, both sides, or both sides plus the editing pair; any part
 * not given keeps TimeSpan.Zero and the enum value 0, nichtDefiniert. DefineSerializationData
 * exchanges the offsets and directions with a SerializationCallback. Public properties with
 * ComponentModel attributes expose all six fields under the category Zeit for property-grid style
 * editing.
 */
using caldero;
using fennoNor;
using System;
using System.ComponentModel;

namespace evlero
{
    /// <summary>
    /// Zeitversatzdaten
    /// </summary>
    public static class TimeOffSetBase
    {


        /// <summary>
        /// Generische Daten des Zeitversatzes einer Aktivität
        /// </summary>
        public class TimeOffSetInfo: SerializationInterface
        {
            /// <summary>
            /// Offsets applied at the start and at the end of the activity; timeEditing is a
            /// separate span that belongs with terminZeitbearbeitung. All three default to
            /// TimeSpan.Zero.
            /// </summary>
            private TimeSpan timeOffSetStart;
            private TimeSpan timeOffSetEnd;
            private TimeSpan timeEditing;

            /// <summary>
            /// Directions for the two offsets and the editing mode; a freshly built instance has
            /// nichtDefiniert in each, since that member is 0.
            /// </summary>
            private Timedirection zeitrichtungStart;
            private Timedirection zeitrichtungEnd;
            private Timeediting terminZeitbearbeitung;

            /// <summary>
            /// öffentlicher default Konstruktor
            /// </summary>
            public TimeOffSetInfo() 
            { 
            }

            /// <summary>
            /// Zeitversatz mit Richtungsangabe.
            /// </summary>
            internal TimeOffSetInfo(bool isStart, TimeSpan timeOffSet, Timedirection zeitrichtung = Timedirection.nichtDefiniert) 
            {
               // Only one side is filled: new TimeOffSetInfo(true, TimeSpan.FromHours(4),
               // Timedirection.plus) gives a four-hour start offset marked plus, while the end
               // offset stays TimeSpan.Zero with nichtDefiniert.
               if (isStart)
                {
                    timeOffSetStart = timeOffSet;
                    zeitrichtungStart = zeitrichtung;
                }
                else
                {
                    timeOffSetEnd = timeOffSet;
                    zeitrichtungEnd = zeitrichtung;
                }
            }
            /// <summary>
            /// Start und Enddatumszeitversatz
            /// </summary>
            internal TimeOffSetInfo(TimeSpan timeOffSetStart, TimeSpan timeOffSetEnd, 
                Timedirection zeitrichtungStart = Timedirection.nichtDefiniert, Timedirection zeitrichtungEnd = Timedirection.nichtDefiniert)
            {
                // Sets both offsets and both directions; the editing span and mode keep their
                // defaults, Zero and nichtDefiniert.
                this.timeOffSetStart = timeOffSetStart;
                this.zeitrichtungStart = zeitrichtungStart;
                this.timeOffSetEnd = timeOffSetEnd;
                this.zeitrichtungEnd = zeitrichtungEnd;
            }

            /// <summary>
            /// Fills all six fields; with the optional arguments left out, both directions and the
            /// editing mode are nichtDefiniert.
            /// </summary>
            internal TimeOffSetInfo(TimeSpan timeOffSetStart, TimeSpan timeOffSetEnd, TimeSpan timeEditing,
                Timedirection zeitrichtungStart = Timedirection.nichtDefiniert, Timedirection zeitrichtungEnd = Timedirection.nichtDefiniert, Timeediting terminZeitbearbeitung = Timeediting.nichtDefiniert)
            {
                this.timeOffSetStart = timeOffSetStart;
                this.zeitrichtungStart = zeitrichtungStart;
                this.timeOffSetEnd = timeOffSetEnd;
                this.zeitrichtungEnd = zeitrichtungEnd;
                this.timeEditing = timeEditing;
                this.terminZeitbearbeitung = terminZeitbearbeitung;
            }

            #region
            /// <summary>
            /// Virtual, so a derived type can extend the exchange; each field is passed to the
            /// callback and the returned value is assigned back to that field.
            /// </summary>
            public virtual void DefineSerializationData(SerializationCallback cb)
            {
                // Registers 1 as the version; the block below runs only when the callback reports
                // version 1, so under any other version no field is changed.
                cb.HandleVersion(1);
                if (cb.SerializationVersion == 1) 
                {
                    // Handled in this order: start offset, end offset, start direction, end
                    // direction; each result replaces the field.
                    this.timeOffSetStart = cb.AddTimeSpan(this.timeOffSetStart);
                    this.timeOffSetEnd = cb.AddTimeSpan(this.timeOffSetEnd);
                    // Directions pass through AddEnum as int and are cast back; in C# a cast from
                    // an int with no matching member does not fail, so an unknown number ends up
                    // in the field as it is.
                    this.zeitrichtungStart = (Timedirection)cb.AddEnum((int)this.zeitrichtungStart);
                    this.zeitrichtungEnd = (Timedirection)cb.AddEnum((int)this.zeitrichtungEnd);
                }
            }


            /// <summary>
            /// Enum für die Zeitversatzrichtung
            /// </summary>
            [Description("Die Zeitversatzrichtung")]
            [TypeConverter(typeof(SelroRo))]
            public enum Timedirection
            {
                /// <summary>
                /// keine Zeitrichtung, Zeitspanne hat noch keine Richtung
                /// </summary>
                [Description("keine Zeitrichtung, Zeitspanne hat noch keine Richtung")]
                nichtDefiniert = 0,

                /// <summary>
                /// Positive Zeitrichtung, addiere die Zeitspanne
                /// </summary>
                [Description("Positive Zeitrichtung, addiere die Zeitspanne")]
                plus = 1,

                /// <summary>
                /// Negative Zeitrichtung, substrahiere die Zeitspanne
                /// </summary>
                [Description("Negative Zeitrichtung, substrahiere die Zeitspanne")]
                minus = 2,
            }


            /// <summary>
            /// Für die Stauchung oder Streckung
            /// </summary>
            [Description("Streckung/Stauchung")]
            [TypeConverter(typeof(SelroRo))]
            public enum Timeediting
            {
                /// <summary>
                /// keine Zeitbearbeitung
                /// </summary>
                [Description("keine Zeitbearbeitung")]
                nichtDefiniert = 0,

                /// <summary>
                /// gestaucht
                /// </summary>
                [Description("gestaucht")]
                stauchung = 1,

                /// <summary>
                /// gestreckt
                /// </summary>
                [Description("gestreckt")]
                streckung = 2,
            }
            #endregion


            /// <summary>
            /// Zeitversatz
            /// </summary>
            [DisplayName("Startdatum Zeitversatz")]
            [Category("Zeit")]
            [Browsable(true)]
            [Description("Zeitversatz des Vorgangs1")]
            public TimeSpan _TimeOffSetStart
            {
                get
                {
                    return timeOffSetStart;
                }
                // The setter stores the value without any check, so a negative TimeSpan is
                // accepted; the same holds for every property below.
                set
                {
                    timeOffSetStart = value;
                }
            }

            /// <summary>
            /// Zeitversatz
            /// </summary>
            [DisplayName("Enddatum Zeitversatz")]
            [Category("Zeit")]
            [Browsable(true)]
            [Description("Zeitversatz des Vorgangs2")]
            public TimeSpan _TimeOffSetEnd
            {
                get
                {
                    return timeOffSetEnd;
                }
                set
                {
                    timeOffSetEnd = value;
                }
            }

            /// <summary>
            /// Zeitrichtung 
            /// </summary>
            [DisplayName("Startdatum Zeitrichtung")]
            [Category("Zeit")]
            [Browsable(true)]
            [Description("Zeitversatz des Vorgangs3")]
            public Timedirection _ZeitrichtungStart
            {
                get
                {
                    return zeitrichtungStart;
                }
                set
                {
                    zeitrichtungStart = value;
                }
            }

            /// <summary>
            /// Zeitrichtung
            /// </summary>
            [DisplayName("Enddatum Zeitrichtung")]
            [Category("Zeit")]
            [Browsable(true)]
            [Description("Zeitversatz des Vorgangs4")]
            public Timedirection _ZeitrichtungEnd
            {
                get
                {
                    return zeitrichtungEnd;
                }
                set
                {
                    zeitrichtungEnd = value;
                }
            }


            /// <summary>
            /// Zeitbearbeitung
            /// </summary>
            [DisplayName("Enddatum Zeitrichtung")]
            [Category("Zeit")]
            [Browsable(true)]
            [Description("Zeitbearbeitung des Vorgangs")]
            public TimeSpan _TimeEditing
            {
                get
                {
                    return timeEditing;
                }
                // Sets only the span; the mode in _TerminZeitbearbeitung is a separate property
                // and is not adjusted here.
                set
                {
                    timeEditing = value;
                }
            }

            /// <summary>
            /// Zeitbearbeitung
            /// </summary>
            [DisplayName("Enddatum Zeitrichtung")]
            [Category("Zeit")]
            [Browsable(true)]
            [Description("Zeitversatz des Vorgangs5")]
            public Timeediting _TerminZeitbearbeitung
            {
                get
                {
                    return terminZeitbearbeitung;
                }
                // Stores the mode as given; nothing in this class combines it with _TimeEditing or
                // the offsets.
                set
                {
                    terminZeitbearbeitung = value;
                }
            }
        }
    }
}
