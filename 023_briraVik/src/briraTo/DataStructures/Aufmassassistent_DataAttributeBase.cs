/*
 * Defines ten nested enums of selectable attributes and static helpers that classify a value given
 * as an enum type plus a name string. Each enum is displayed through Description texts and the
 * SelroRo type converter. GetAllEnumeration flattens all ten enums into one list via GetListEnum,
 * and GetEnumFromTypeAndValue turns a type-name string and a value string back into a boxed Enum.
 * The three predicates decide whether a value is a list option, a detailed 2D/3D option, or a
 * sub-option and which parent it belongs under. Helpers that parse let Enum.Parse exceptions for
 * unknown names reach the caller.
 */
using caldero;
using fennoNor;
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace briraTo.DataStructures
{
    public class Aufmassassistent_DataAttributeBase : SerializationInterface
    {
        public Aufmassassistent_DataAttributeBase()
        {
        }

        public void DefineSerializationData(SerializationCallback cb)
        {
            // Only the version is exchanged with the callback. The instance has no fields, so it
            // round-trips as nothing but version 1.
            cb.HandleVersion(1);
        }
        //---------------------------------------------------------------------
        #region "AttributdeEnumaration"
        public static bool isListOptionEnumeration(System.Type enumType, string enumValueString)
        {
            // Only Punkt, Linie and DGM can answer true. The string goes through Enum.Parse, which
            // is case-sensitive here and throws ArgumentException for a name that is not defined,
            // so callers must pass an exact member name or a number.
            if (enumType == typeof(Punkt))
            {
                Punkt enumNameWithTestValue = (Punkt)Enum.Parse(enumType, enumValueString);
                // Lage and Hoehe fall through to the final false.
                if (enumNameWithTestValue == Punkt.Punktliste)
                    return true;
            }
            else if (enumType == typeof(Linie))
            {
                Linie enumNameWithTestValue = (Linie)Enum.Parse(enumType, enumValueString);
                if (enumNameWithTestValue == Linie.Punktliste || enumNameWithTestValue == Linie.Laengenliste)
                    return true;
            }
            else if (enumType == typeof(DGM))
            {
                DGM enumNameWithTestValue = (DGM)Enum.Parse(enumType, enumValueString);
                // DGM.Volumen is the one DGM value that is not a list option.
                if (enumNameWithTestValue == DGM.Laengenliste || enumNameWithTestValue == DGM.Punktliste || enumNameWithTestValue == DGM.Flaechenliste)
                    return true;
            }
            // Any other type, including AlleElemente and the 2D/3D sub-enums, ends here without
            // the string being parsed, so an invalid string does not throw for them.
            return false;
        }

        /// <summary>
        /// enumType is compared with Type.ToString(), which gives the full name including the
        /// nesting class, for example
        /// "briraTo.DataStructures.Aufmassassistent_DataAttributeBase+Punkt".
        /// </summary>
        public static Enum GetEnumFromTypeAndValue(string enumType, string enumValueString)
        {
            // The type is matched by string rather than by System.Type, using the full nested
            // name. A string naming none of the ten enums skips every branch and reaches the final
            // null without anything being parsed.
            if (enumType == typeof(AlleElemente).ToString())
            {
                AlleElemente enumName = (AlleElemente)Enum.Parse(typeof(AlleElemente), enumValueString);
                // Each switch returns the parsed value itself, boxed as Enum. Enum.Parse also
                // accepts numeric strings, and a number with no defined member lands in default:
                // for example "9" parses to (AlleElemente)9, matches no case, and returns null.
                switch (enumName)
                {
                    case AlleElemente.Beschreibung:
                        return AlleElemente.Beschreibung;
                    case AlleElemente.Code:
                        return AlleElemente.Code;
                    case AlleElemente.Datum:
                        return AlleElemente.Datum;
                    case AlleElemente.Foto:
                        return AlleElemente.Foto;
                    case AlleElemente.Layer:
                        return AlleElemente.Layer;
                    case AlleElemente.Nummer:
                        return AlleElemente.Nummer;
                    case AlleElemente.Symbol:
                        return AlleElemente.Symbol;
                    default:
                        return null;
                }
            }
            else if (enumType == typeof(Punkt).ToString())
            {
                Punkt enumName = (Punkt)Enum.Parse(typeof(Punkt), enumValueString);
                switch (enumName)
                {
                    case Punkt.Lage:
                        return Punkt.Lage;
                    case Punkt.Hoehe:
                        return Punkt.Hoehe;
                    case Punkt.Punktliste:
                        return Punkt.Punktliste;
                    default:
                        return null;
                }
            }
            else if (enumType == typeof(Linie).ToString())
            {
                // Linie defines only the values 0 and 1, so "2" parses without error but returns
                // null through default.
                Linie enumName = (Linie)Enum.Parse(typeof(Linie), enumValueString);
                switch (enumName)
                {
                    case Linie.Punktliste:
                        return Linie.Punktliste;
                    case Linie.Laengenliste:
                        return Linie.Laengenliste;
                    default:
                        return null;
                }
            }
            else if (enumType == typeof(Linie_Einzellaengen).ToString())
            {
                Linie_Einzellaengen enumName = (Linie_Einzellaengen)Enum.Parse(typeof(Linie_Einzellaengen), enumValueString);
                switch (enumName)
                {
                    case Linie_Einzellaengen.zweiDimensional:
                        return Linie_Einzellaengen.zweiDimensional;
                    case Linie_Einzellaengen.dreiDimensional:
                        return Linie_Einzellaengen.dreiDimensional;
                    default:
                        return null;
                }
            }
            else if (enumType == typeof(Linie_Gesamtlaenge).ToString())
            {
                Linie_Gesamtlaenge enumName = (Linie_Gesamtlaenge)Enum.Parse(typeof(Linie_Gesamtlaenge), enumValueString);
                switch (enumName)
                {
                    case Linie_Gesamtlaenge.zweiDimensional:
                        return Linie_Gesamtlaenge.zweiDimensional;
                    case Linie_Gesamtlaenge.dreiDimensional:
                        return Linie_Gesamtlaenge.dreiDimensional;
                    default:
                        return null;
                }
            }
            else if (enumType == typeof(Linie_Gesamtfläche).ToString())
            {
                Linie_Gesamtfläche enumName = (Linie_Gesamtfläche)Enum.Parse(typeof(Linie_Gesamtfläche), enumValueString);
                switch (enumName)
                {
                    case Linie_Gesamtfläche.zweiDimensional:
                        return Linie_Gesamtfläche.zweiDimensional;
                    case Linie_Gesamtfläche.dreiDimensional:
                        return Linie_Gesamtfläche.dreiDimensional;
                    default:
                        return null;
                }
            }
            else if (enumType == typeof(DGM).ToString())
            {
                DGM enumName = (DGM)Enum.Parse(typeof(DGM), enumValueString);
                switch (enumName)
                {
                    case DGM.Punktliste:
                        return DGM.Punktliste;
                    case DGM.Laengenliste:
                        return DGM.Laengenliste;
                    case DGM.Flaechenliste:
                        return DGM.Flaechenliste;
                    // Volumen is still returned here even though its member is marked
                    // Browsable(false).
                    case DGM.Volumen:
                        return DGM.Volumen;
                    default:
                        return null;
                }
            }
            else if (enumType == typeof(DGM_Einzellaengen).ToString())
            {
                DGM_Einzellaengen enumName = (DGM_Einzellaengen)Enum.Parse(typeof(DGM_Einzellaengen), enumValueString);
                switch (enumName)
                {
                    case DGM_Einzellaengen.zweiDimensional:
                        return DGM_Einzellaengen.zweiDimensional;
                    case DGM_Einzellaengen.dreiDimensional:
                        return DGM_Einzellaengen.dreiDimensional;
                    default:
                        return null;
                }
            }
            else if (enumType == typeof(DGM_Einzelflaechen).ToString())
            {
                DGM_Einzelflaechen enumName = (DGM_Einzelflaechen)Enum.Parse(typeof(DGM_Einzelflaechen), enumValueString);
                switch (enumName)
                {
                    case DGM_Einzelflaechen.zweiDimensional:
                        return DGM_Einzelflaechen.zweiDimensional;
                    case DGM_Einzelflaechen.dreiDimensional:
                        return DGM_Einzelflaechen.dreiDimensional;
                    default:
                        return null;
                }
            }
            else if (enumType == typeof(DGM_Gesamtflaeche).ToString())
            {
                // This is the only 2D/3D sub-enum with more than two members, and all five of its
                // members are mapped back.
                DGM_Gesamtflaeche enumName = (DGM_Gesamtflaeche)Enum.Parse(typeof(DGM_Gesamtflaeche), enumValueString);
                switch (enumName)
                {
                    case DGM_Gesamtflaeche.zweiDimensional:
                        return DGM_Gesamtflaeche.zweiDimensional;
                    case DGM_Gesamtflaeche.dreiDimensional:
                        return DGM_Gesamtflaeche.dreiDimensional;case DGM_Gesamtflaeche.minHoehe:
                        return DGM_Gesamtflaeche.minHoehe;
                    case DGM_Gesamtflaeche.mittlereHoehe:
                        return DGM_Gesamtflaeche.mittlereHoehe;
                    case DGM_Gesamtflaeche.maxHoehe:
                        return DGM_Gesamtflaeche.maxHoehe;
                    default:
                        return null;
                }
            }

            // Reached only when enumType matched none of the ten type names, because every matched
            // branch returns from inside its switch.
            return null;
        }

        /// <summary>
        /// Answers true for 2D/3D choices. The five two-member sub-enums qualify by type alone, and
        /// DGM_Gesamtflaeche qualifies only for zweiDimensional and dreiDimensional. Its true cases
        /// coincide with those of IsSubEnumeration.
        /// </summary>
        public static bool IsDetailedEnumerationInfo(System.Type enumType, string enumValueString)
        {
            // These five checks never look at enumValueString, so any string, even one that is not
            // a member name, yields true.
            if (enumType == typeof(Linie_Einzellaengen)) return true;
            if (enumType == typeof(Linie_Gesamtfläche)) return true;
            if (enumType == typeof(Linie_Gesamtlaenge)) return true;
            if (enumType == typeof(DGM_Einzelflaechen)) return true;
            if (enumType == typeof(DGM_Einzellaengen)) return true;
            if (enumType == typeof(DGM_Gesamtflaeche))
            {
                DGM_Gesamtflaeche enumName = (DGM_Gesamtflaeche)Enum.Parse(enumType, enumValueString);
                // minHoehe, mittlereHoehe and maxHoehe give false. An undefined name throws from
                // Enum.Parse before this test is reached.
                if (enumName == DGM_Gesamtflaeche.zweiDimensional ||  enumName == DGM_Gesamtflaeche.dreiDimensional)
                    return true;
                else
                    return false;
            }
            // Punkt, Linie, DGM, AlleElemente and any other type are never detailed.
            return false;
        }

        /// <summary>
        /// Reports whether a value sits under another enum value and returns that parent through
        /// parentType. The three Linie sub-enums hang under Linie.Laengenliste and the DGM ones
        /// under DGM.Flaechenliste. For example, (typeof(DGM_Gesamtflaeche), "maxHoehe") returns
        /// false with parentType null, while "zweiDimensional" returns true with DGM.Flaechenliste.
        /// </summary>
        public static bool IsSubEnumeration(System.Type enumType, string enumValueString, out Enum parentType)
        {
            // Set before any test, so every false path, including types that are not sub-enums,
            // leaves the out value null.
            parentType = null;
            if (enumType == typeof(Linie_Einzellaengen) || enumType == typeof(Linie_Gesamtfläche) || enumType == typeof(Linie_Gesamtlaenge))
            {
                // Linie_Gesamtfläche is grouped under Laengenliste too, by the same condition as
                // the two length enums.
                parentType = Linie.Laengenliste;
                return true;
            }
            if (enumType == typeof(DGM_Einzelflaechen) || enumType == typeof(DGM_Einzellaengen) || enumType == typeof(DGM_Gesamtflaeche))
            {
                if ( enumType == typeof(DGM_Gesamtflaeche))
                {
                    DGM_Gesamtflaeche enumName = (DGM_Gesamtflaeche)Enum.Parse(enumType, enumValueString);
                    if (enumName == DGM_Gesamtflaeche.zweiDimensional || enumName == DGM_Gesamtflaeche.dreiDimensional)
                    {
                        parentType = DGM.Flaechenliste;
                        return true;
                    }
                    // Height values of DGM_Gesamtflaeche are not sub-options, and parentType stays
                    // null.
                    return false;
                }
                else
                {
                    // DGM_Einzellaengen and DGM_Einzelflaechen both get DGM.Flaechenliste as their
                    // parent, without their value string being parsed.
                    parentType = DGM.Flaechenliste;
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Concatenates every member of the ten enums in a fixed order, from AlleElemente to
        /// DGM_Gesamtflaeche: 7 + 3 + 2 + 2 + 2 + 2 + 4 + 2 + 2 + 5 = 31 entries. Nothing is
        /// filtered, so DGM.Volumen is included despite Browsable(false).
        /// </summary>
        public static List<OwnEnumValue> GetAllEnumeration()
        {
            List<OwnEnumValue> typeValueList = new List<OwnEnumValue>();
            typeValueList.Clear();

            typeValueList.AddRange(GetListEnum(typeof(AlleElemente)));
            typeValueList.AddRange(GetListEnum(typeof(Punkt)));
            typeValueList.AddRange(GetListEnum(typeof(Linie)));
            typeValueList.AddRange(GetListEnum(typeof(Linie_Einzellaengen)));
            typeValueList.AddRange(GetListEnum(typeof(Linie_Gesamtlaenge)));
            typeValueList.AddRange(GetListEnum(typeof(Linie_Gesamtfläche)));
            typeValueList.AddRange(GetListEnum(typeof(DGM)));
            typeValueList.AddRange(GetListEnum(typeof(DGM_Einzellaengen)));
            typeValueList.AddRange(GetListEnum(typeof(DGM_Einzelflaechen)));
            typeValueList.AddRange(GetListEnum(typeof(DGM_Gesamtflaeche)));

            return typeValueList;
        }

        public static List<OwnEnumValue> GetListEnum(System.Type typeOfEnumeration)
        {
            List<OwnEnumValue> typeValueList = new List<OwnEnumValue>();

            // Enum.GetValues returns the members sorted by underlying value, which for these enums
            // with implicit values is declaration order. A type that is not an enum makes it throw
            // ArgumentException.
            foreach (var value in Enum.GetValues(typeOfEnumeration))
            {
                typeValueList.Add(new OwnEnumValue((Enum)value));
            }
            return typeValueList;
        }

        /// <summary>
        /// Unlike the other enums, its members carry no Description attribute.
        /// </summary>
        [TypeConverter(typeof(SelroRo))]
        [Description("Alle Elemente")]
        public enum AlleElemente
        {
            Beschreibung,
            Code,
            Datum,
            Foto,
            Layer,
            Nummer,
            Symbol
        }

        [TypeConverter(typeof(SelroRo))]
        [Description("Punkte")]
        public enum Punkt
        {
            [Description("Lage")]
            Lage,

            /// <summary>
            /// The display text keeps the umlaut that the identifier spells as oe.
            /// </summary>
            [Description("Höhe")]
            Hoehe,

            [Description("Punktliste")]
            Punktliste,
        }

        [TypeConverter(typeof(SelroRo))]
        [Description("Linien")]
        public enum Linie
        {
            [Description("Punktliste")]
            Punktliste,

            [Description("Längenliste")]
            Laengenliste
        }
        /// <summary>
        /// The three Linie sub-enums each offer a 2D and a 3D choice, and IsSubEnumeration treats
        /// all of them as children of Linie.Laengenliste.
        /// </summary>
        [TypeConverter(typeof(SelroRo))]
        [Description("Einzellängen")]
        public enum Linie_Einzellaengen
        {
            [Description("2D")]
            zweiDimensional,
            [Description("3D")]
            dreiDimensional
        }

        [TypeConverter(typeof(SelroRo))]
        [Description("Gesamtlänge")]
        public enum Linie_Gesamtlaenge
        {
            [Description("2D")]
            zweiDimensional,
            [Description("3D")]
            dreiDimensional
        }

        [TypeConverter(typeof(SelroRo))]
        [Description("Gesamtfläche")]
        public enum Linie_Gesamtfläche
        {
            [Description("2D")]
            zweiDimensional,
            [Description("3D")]
            dreiDimensional
        }

        [TypeConverter(typeof(SelroRo))]
        [Description("DGMe")]
        public enum DGM
        {
            [Description("Punktliste")]
            Punktliste,

            [Description("Längenliste")]
            Laengenliste,

            [Description("Flächenliste")]
            Flaechenliste,
            /// <summary>
            /// Volumen is marked Browsable(false) but is still listed by GetAllEnumeration and
            /// mapped by GetEnumFromTypeAndValue. isListOptionEnumeration treats it as not a list
            /// option.
            /// </summary>
            [Description("Volumen")]
            [Browsable(false)]
            Volumen,
        }

        [TypeConverter(typeof(SelroRo))]
        [Description("Einzellängen")]
        public enum DGM_Einzellaengen
        {
            [Description("2D")]
            zweiDimensional,
            [Description("3D")]
            dreiDimensional
        }

        [TypeConverter(typeof(SelroRo))]
        [Description("Einzelflächen")]
        public enum DGM_Einzelflaechen
        {
            [Description("2D")]
            zweiDimensional,
            [Description("3D")]
            dreiDimensional
        }

        /// <summary>
        /// Only the first two members count as detailed and as sub-options of DGM.Flaechenliste.
        /// The three height members return false from both IsDetailedEnumerationInfo and
        /// IsSubEnumeration.
        /// </summary>
        [TypeConverter(typeof(SelroRo))]
        [Description("Gesamtfläche")]
        public enum DGM_Gesamtflaeche
        {
            [Description("2D")]
            zweiDimensional,
            [Description("3D")]
            dreiDimensional,
            [Description("min. Höhe")]
            minHoehe,
            [Description("mit. Höhe")]
            mittlereHoehe,
            [Description("max. Höhe")]
            maxHoehe
        }
        #endregion
        //---------------------------------------------------------------------
    }
}
