/*
 * Maps free-text unit strings onto the Einheit enum and keeps a serializable list of text-to-unit
 * assignments. AddEinheit first looks for an entry with exactly the same source text and, if none
 * is found, has Parse build one and appends it. The getEinheit overloads return the first entry
 * matching by enum or by text. The unknown and allocated properties split that list by whether the
 * unit is keine, building a new list on each read. Serialization writes the whole list under
 * version 1, and each entry stores its source text followed by its enum value.
 */
using System;
using System.Collections.Generic;

using caldero;
using ralvelin;
using WelvaNix;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace solvino
{
    public class Einheiten : SerializationInterface
    {
        /// <summary>
        /// Both Einheit_Zuweisung and Teilleistung store this enum as its integer value through
        /// AddEnum, so inserting or reordering members changes what saved numbers mean.
        /// </summary>
        public enum Einheit
        {
            keine,
            m, //Längeneinheit
            m2,
            m3,
            Stck, //Stück
            t, //Tonne
            kg,
            h, // Stunden
            d, //Tage
            pau, //Pauschal
            km,
            wo,
            cm,
            mm,
            l //Liter
        }

        /// <summary>
        /// Pairs a unit text as it was found with the enum it resolved to; keine marks a text that
        /// could not be resolved.
        /// </summary>
        public class Einheit_Zuweisung : SerializationInterface
        {
            public string _Old_Einheit = "";
            public Einheit _GARVOTOR_Einheit = Einheit.keine;

            public override string ToString()
            {
                return _GARVOTOR_Einheit.ToString();
            }

            /// <summary>
            /// The key read here is assigned to _Old_Einheit, so a deserialized entry keeps its
            /// old unit text.
            /// </summary>
            public virtual void DefineSerializationData(SerializationCallback cb)
            {
                //Achtung: Serialization Version kann nie erhöht werden!!!!
                cb.SetVersionHandled();

                _Old_Einheit = cb.AddString(_Old_Einheit);
                _GARVOTOR_Einheit = (Einheit)cb.AddEnum((int)_GARVOTOR_Einheit);
            }
        }

        public List<Einheit_Zuweisung> _AllEinheitZuweisungen = new List<Einheit_Zuweisung>();

        public Einheiten()
        {

        }

        public virtual void DefineSerializationData(SerializationCallback cb)
        {
            cb.HandleVersion(1);
            cb.AddGenericObjectList(_AllEinheitZuweisungen);
        }

        /// <summary>
        /// Each read walks all entries and returns a new list, so adding to or removing from the
        /// result leaves _AllEinheitZuweisungen unchanged.
        /// </summary>
        public List<Einheit_Zuweisung> _UnknownEinheitZuweisungen
        {
            get
            {
                List<Einheit_Zuweisung> result = new List<Einheit_Zuweisung>();
                foreach (Einheit_Zuweisung item in _AllEinheitZuweisungen)
                {
                    if (item._GARVOTOR_Einheit == Einheit.keine)
                    {
                        result.Add(item);
                    }
                }
                return result;
            }
        }

        /// <summary>
        /// The complement of _UnknownEinheitZuweisungen: every entry in the list lands in exactly
        /// one of the two.
        /// </summary>
        public List<Einheit_Zuweisung> _AllocatedEinheitZuweisungen
        {
            get
            {
                List<Einheit_Zuweisung> result = new List<Einheit_Zuweisung>();
                foreach (Einheit_Zuweisung item in _AllEinheitZuweisungen)
                {
                    if (item._GARVOTOR_Einheit != Einheit.keine)
                    {
                        result.Add(item);
                    }
                }
                return result;
            }
        }

        /// <summary>
        /// Returns the stored entry when one with that text already exists, otherwise a freshly
        /// parsed entry that is added to the list. On an exception it retries with "",
        /// which Parse maps to keine.
        /// </summary>
        public Einheit_Zuweisung AddEinheit(string Einheit)
        {
            Einheit_Zuweisung result = null;
            try
            {
                // The text match is exact and case-sensitive, so "m" and "M" become two entries
                // even though Parse resolves both to Einheit.m.
                result = getEinheit(Einheit, _AllEinheitZuweisungen);
                if (result == null)
                {
                    result = Parse(Einheit);
                    _AllEinheitZuweisungen.Add(result);
                }
                return result;
            }
            catch
            {
                return AddEinheit("");
            }
        }

        /// <summary>
        /// The listed aliases are compared after ToUpper, so "cbm" gives m3 and "Stk" gives Stck.
        /// Anything else falls back to Enum.TryParse, which matches member names case-sensitively:
        /// "kg" gives kg, but "KG" ends as keine.
        /// </summary>
        public static Einheit_Zuweisung Parse(string einheit)
        {
            Einheit_Zuweisung result = new Einheit_Zuweisung();
            result._Old_Einheit = einheit;
            // A null text yields keine, and _Old_Einheit stays null on the returned entry.
            if (einheit == null)
            {
                result._GARVOTOR_Einheit = Einheit.keine;
                return result;
            }

            if (einheit.ToUpper() == "M" || einheit.ToUpper() == "M1")
            {
                result._GARVOTOR_Einheit = Einheit.m;
            }
            else if (einheit.ToUpper() == "M2")
            {
                result._GARVOTOR_Einheit = Einheit.m2;
            }
            else if (einheit.ToUpper() == "CBM" || einheit.ToUpper() == "M3")
            {
                result._GARVOTOR_Einheit = Einheit.m3;
            }
            else if (einheit.ToUpper() == "STÜCK" || einheit.ToUpper() == "STK" || einheit.ToUpper() == "STCK")
            {
                result._GARVOTOR_Einheit = Einheit.Stck;
            }
            else if (einheit.ToUpper() == "T")
            {
                result._GARVOTOR_Einheit = Einheit.t;
            }
            else if (einheit.ToUpper() == "P")
            {
                result._GARVOTOR_Einheit = Einheit.pau;
            }
            else if (einheit.ToUpper() == "D" || einheit.ToUpper() == "TAG")
            {
                result._GARVOTOR_Einheit = Einheit.d;
            }
            else if (einheit.ToUpper() == "W" || einheit.ToUpper() == "WO")
            {
                result._GARVOTOR_Einheit = Einheit.wo;
            }
            else if (einheit.ToUpper() == "H" || einheit.ToUpper() == "HR")
            {
                result._GARVOTOR_Einheit = Einheit.h;
            }
            else if (Enum.TryParse<Einheit>(einheit, out Einheit ResultEnum))
            {
                result._GARVOTOR_Einheit = ResultEnum;
            }
            else
            {
                result._GARVOTOR_Einheit = Einheit.keine;
            }
            return result;
        }

        public Einheit_Zuweisung getEinheit(Einheit einheit)
        {
            return getEinheit(einheit, _AllEinheitZuweisungen);
        }

        public Einheit_Zuweisung getEinheit(string einheit)
        {
            return getEinheit(einheit, _AllEinheitZuweisungen);
        }

        public Einheit_Zuweisung getEinheit(Einheit einheit, List<Einheit_Zuweisung> zuweisungen)
        {
            // Asking for keine always returns null, even when unresolved entries exist.
            if (einheit != Einheit.keine)//Einheit überhaupt vorhanden
            {
                foreach (Einheit_Zuweisung zuw in zuweisungen)
                {
                    if (zuw._GARVOTOR_Einheit == einheit)
                    {
                        return zuw;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Uses the string == operator, which is ordinal and case-sensitive, and returns the first
        /// hit.
        /// </summary>
        public Einheit_Zuweisung getEinheit(string einheit, List<Einheit_Zuweisung> zuweisungen)
        {
            foreach (Einheit_Zuweisung zuw in zuweisungen)
            {
                if (zuw._Old_Einheit == einheit)
                {
                    return zuw;
                }
            }
            return null;
        }
    }
}
