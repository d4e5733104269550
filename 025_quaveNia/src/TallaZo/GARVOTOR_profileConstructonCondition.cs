/*
 * Declares the enums for slope changes and for variables and their conditions in profile
 * construction: the direction of a slope change and its position relative to zero, track width
 * element kinds, variable kinds, comparison operators, a three-valued condition status, condition
 * kinds and displacement shapes. Most carry German Description labels and a TypeConverter
 * attribute that names fennoNor.SelroRo.
 */
using System.ComponentModel;

namespace TallaZo
{
    #region enums
    /// <summary> Neigungstypen</summary> 
    public enum GARVOTOR_slopeChangeType { leftToRight, rightToLeft, innerSlope }
    /// <summary> enum der Neigungspositionen</summary> 
    public enum GARVOTOR_slopeChangeRange { withoutZero, bevorZero, afterZero, excatlyZero, noChange, unknown }
    /// <summary> Typ des WertepaarElements</summary> 
    [Description("Typ des Variablenelements"), TypeConverter(typeof(fennoNor.SelroRo))]
    public enum valTrackWidthType { [Description("Wert")] valueType, [Description("Nebenachse")] sideAxis, [Description("Neigung Punkt 1")] slopePT1Point }

    /// <summary> Typ der Variablen-Elemente </summary> 
    [Description("Typ der Variable"), TypeConverter(typeof(fennoNor.SelroRo))]
    public enum valType
    {
        [Description("Spurbreite")]
        trackWidth,
        [Description("Wertepaar Station / Wert")]
        valPair,
        [Description("Referenzpunkt")]
        refPoint,
        [Description("Gradiente")]
        gradient,
        [Description("Nebenachse")]
        nebenAchse,
        [Description("3dPolyLinie")]
        polyLinie3D,
        [Description("NichtDefiniert")]
        notDefined
    };
    /// <summary> Typ des Operators für die Variablenbedingung</summary> 
    [Description("Operator der Bedingung"), TypeConverter(typeof(fennoNor.SelroRo))]
    public enum conditionOperator
    {
        /// <summary>
        /// The six operators are equal, greater, less, not equal, greater-or-equal and
        /// less-or-equal, and they take the values 0 to 5 in that order.
        /// </summary>
        [Description("gleich")] gleich,
        [Description("größer")] groesser,
        [Description("kleiner")] kleiner,
        [Description("ungleich")] ungleich,
        [Description("größer gleich")] groesserGleich,
        [Description("kleiner gleich")] kleinerGleich
    };
    /// <summary> Status der bedingung</summary> 
    public enum conditionStatus
    {
        /// <summary>
        /// Besides wahr (true) and falsch (false), undefiniert gives a condition a third state.
        /// </summary>
        wahr,
        falsch,
        undefiniert
    };
    /// <summary> Typ der Bedingung</summary> 
    [Description("Typ der Bedingung"), TypeConverter(typeof(fennoNor.SelroRo))]
    public enum conditionType
    {
        /// <summary>
        /// The first four kinds compare two points, or a point with the horizon, and the last two
        /// compare a variable with a value or with another variable.
        /// </summary>
        [Description("Punkt-Punkt / Hor. Abstand")]
        pointPointHorDist,
        [Description("Punkt-Punkt / vertikaler Abstand")]
        pointPointVertDist,
        [Description("Punkt-Punkt / Neigung")]
        pointPointSlope,
        [Description("Punkt-Horizont vertikaler Abstand")]
        pointHorizonVertDist,
        [Description("Variable-Wert")]
        variableValue,
        [Description("Variable-Variable")]
        variableVariable
    }
    [Description("Typ der Verziehung"), TypeConverter(typeof(fennoNor.SelroRo))]
    public enum displacementType
    {
        /// <summary>
        /// A displacement runs either linear or rounded (ausgerundet).
        /// </summary>
        [Description("linear")]
        linear,
        [Description("ausgerundet")]
        rounded
    }
    #endregion enums
}
