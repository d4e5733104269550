/*
 * Holds a set of measurement formulas as static FormattableFunc objects, each pairing a text
 * template with numbered placeholders and a delegate that computes the value. IniFormulas builds
 * all of them for a given number of decimals, and the static constructor calls it with 3, so every
 * formula exists before first use. Inside each delegate every operand is rounded with R to
 * Precision decimals before the arithmetic and the result is rounded again. FormatString and R
 * both depend on the shared precision field, which IniFormulas sets before building anything.
 */
using talneRa;
using Expressions;

namespace solvino
{
    public static class FormulaCollection
    {
        static FormulaCollection()
        {
            precision = 3;
            IniFormulas(3);
        }

        /// <summary>
        /// Changed only by IniFormulas; FormatString and every delegate read it through Precision,
        /// the delegates at call time rather than when they were built.
        /// </summary>
        static int precision;

        public static int Precision
        {
            get { return precision; }
        }

        /// <summary>
        /// Setters are private, so the formulas can only be replaced by calling IniFormulas.
        /// </summary>
        public static FormattableFunc<double, double> CircleArea { get; private set; }
        public static FormattableFunc<double, double, double> Cylinder { get; private set; }
        public static FormattableFunc<double, double, double> Rectangle { get; private set; }
        public static FormattableFunc<double, double, double, double> RectangleWithDeduction { get; private set; }
        public static FormattableFunc<double, double, double, double, double> QuaderWithDeduction { get; private set; }
        public static FormattableFunc<double, double, double, double> Quader { get; private set; }
        public static FormattableFunc<double, double, double, double, double> AverageQuader { get; private set; }
        public static FormattableFunc<double, double, double, double, double> DiffQuader { get; private set; }
        public static FormattableFunc<double, double, double, double> DiffRectangle { get; private set; }
        public static FormattableFunc<double, double, double, double> AdditionalRectangle { get; private set; }
        public static FormattableFunc<double, double, double, double> AverageRectangle { get; private set; }
        public static FormattableFunc<double, double, double, double, double> TrapezoidalVolume { get; private set; }
        public static FormattableFunc<double, double, double, double, double> TrapezoidalArea { get; private set; }
        public static FormattableFunc<double, double, double, double, double> SupportPartB { get; private set; }
        public static FormattableFunc<double, double, double> Average { get; private set; }
        public static FormattableFunc<double, double, double, double> PlusMinus { get; private set; }
        public static FormattableFunc<double, double, double> Plus { get; private set; }
        public static FormattableFunc<double, double, double> Minus { get; private set; }
        public static FormattableFunc<double, double, double, double> MinusMinus { get; private set; }
        public static FormattableFunc<double, double, double> Multiplicate { get; private set; }
        public static FormattableFunc<double, double, double> Divide { get; private set; }

        /// <summary>
        /// Rebuilds every formula, not just the precision, because both the placeholder width in
        /// the templates and the rounding inside the delegates depend on it; changing precision
        /// without calling this would leave the old text templates.
        /// </summary>
        // Labels of the formula values (named by 006), after what they measure.
        public const string LaengeBOE = "Länge";
        /// <summary>
        /// Holds the same text as LaengeBOE, so the two labels print identically.
        /// </summary>
        public const string laengeBrz = "Länge";
        public const string Breite = "Breite";
        public const string Tiefe = "Tiefe";
        public const string TiefeOben = "Tiefe oben";
        public const string TiefeUnten = "Tiefe unten";

        public static void IniFormulas(int newPrecision)
        {
            // Set first because FormatString, called while the templates below are built, pads to
            // this width. Until a property is reassigned below, its old delegate already rounds
            // with the new value while its template still has the old width.
            precision = newPrecision;
            // The template shows the argument twice as the two factors; π appears only in the
            // delegate, not in the text.
            string str = "Kreisfläche = " + FormatString(0) + " * " + FormatString(0);
            CircleArea = new FormattableFunc<double, double>(str, 
                delegate (double a)
                {
                    return R(3.141592653589793 * R(a, Precision) * R(a, Precision), Precision);
                }, ", Formelergebnis = ", System.Globalization.CultureInfo.CurrentCulture);
            // Computes π·a²·b; as with CircleArea, the template lists a twice and b once without
            // π.
            Cylinder = new FormattableFunc<double, double, double>("Kreisfläche = " + FormatString(0) + " * " + FormatString(0) + " * " + FormatString(1), 
                (double a, double b) =>
                {
                    return R(3.141592653589793 * R(a, Precision) * R(a, Precision) * R(b, Precision), Precision);
                }, ", Formelergebnis = ", System.Globalization.CultureInfo.CurrentCulture);
            // Operands are rounded before multiplying: with precision 3, Rectangle(1.23456, 2)
            // multiplies the three-decimal value of 1.23456 by 2, not 1.23456 itself, and the
            // product is rounded again.
            Rectangle = new FormattableFunc<double, double, double>(FormatString(0) + " * " + FormatString(1),
                (double a, double b) =>
                {
                    return R(R(a, Precision) * R(b, Precision), Precision);
                }, ", Formelergebnis = ", System.Globalization.CultureInfo.CurrentCulture);
            RectangleWithDeduction = new FormattableFunc<double, double, double, double> ("(" + FormatString(0) + " * " + FormatString(1) + ")" + " - " + FormatString(2),
                (double a, double b, double c) =>
                {
                    return R(R(a, Precision) * R(b, Precision) - R(c, Precision), Precision);
                }, ", Formelergebnis = ", System.Globalization.CultureInfo.CurrentCulture);
            // Placeholder 2 appears twice because c multiplies both the full block and the
            // deduction: a=2, b=3, c=0.5, d=1 gives 2*3*0.5 - 1*0.5 = 2.5.
            QuaderWithDeduction = new FormattableFunc<double, double, double, double, double>("(" + FormatString(0) + " * " + FormatString(1) + " * " + FormatString(2) +")" + " - (" + FormatString(3) + " * " + FormatString(2) + ")",
                (double a, double b, double c, double d) =>
                {
                    // The outer rounding here calls IF.CommercialRound directly instead of going
                    // through R and its decimal conversion, as several formulas below also do.
                    return IF.CommercialRound(R(a, Precision) * R(b, Precision) * R(c, Precision) - R(d, Precision) * R(c, Precision), Precision);
                }, ", Formelergebnis = ", System.Globalization.CultureInfo.CurrentCulture);
            Quader = new FormattableFunc<double, double, double, double>(FormatString(0) + " * " + FormatString(1) + " * " + FormatString(2),
                (double a, double b, double c) =>
                {
                    return R(R(a, Precision) * R(b, Precision) * R(c, Precision), Precision);
                }, ", Formelergebnis = ", System.Globalization.CultureInfo.CurrentCulture);
            // There is no lower bound: if d exceeds c the result is negative, e.g. a=2, b=1,
            // c=0.5, d=0.8 gives 2*1*(-0.3) = -0.6.
            DiffQuader = new FormattableFunc<double, double, double, double, double>(FormatString(0) + " * " + FormatString(1) + " * (" + FormatString(2) + " - " + FormatString(3) + ")",
                (double a, double b, double c, double d) =>
                {
                    return R(R(a, Precision) * R(b, Precision) * (R(c, Precision) - R(d, Precision)), Precision);
                }, ", Formelergebnis = ", System.Globalization.CultureInfo.CurrentCulture);
            // The last two operands are averaged before multiplying: a=2, b=3, c=1, d=2 gives
            // 2*3*1.5 = 9.
            AverageQuader = new FormattableFunc<double, double, double, double, double>(FormatString(0) + " * " + FormatString(1) + " * ((" + FormatString(2) + " + " + FormatString(3) + ")/2)" ,
                (double a, double b, double c, double d) =>
                {
                    return IF.CommercialRound(R(a, Precision) * R(b, Precision) * ((R(c, Precision) + R(d, Precision)) / 2), Precision);
                }, ", Formelergebnis = ", System.Globalization.CultureInfo.CurrentCulture);
            // a times the difference of b and c: a=4, b=2.5, c=0.5 gives 4*2 = 8.
            DiffRectangle = new FormattableFunc<double, double, double, double>(FormatString(0) + " * (" + FormatString(1) + " - " + FormatString(2) + ")",
                (double a, double b, double c) =>
                {
                    return IF.CommercialRound(R(a, Precision) * (R(b, Precision) - R(c, Precision)), Precision);
                }, ", Formelergebnis = ", System.Globalization.CultureInfo.CurrentCulture);
            AdditionalRectangle = new FormattableFunc<double, double, double, double>(FormatString(0) + " * (" + FormatString(1) + " + " + FormatString(2) + ")",
                (double a, double b, double c) =>
                {
                    return IF.CommercialRound(R(a, Precision) * (R(b, Precision) + R(c, Precision)), Precision);
                }, ", Formelergebnis = ", System.Globalization.CultureInfo.CurrentCulture);
            // a times the mean of b and c: a=4, b=1, c=2 gives 4*1.5 = 6.
            AverageRectangle = new FormattableFunc<double, double, double, double>(FormatString(0) + " * ((" + FormatString(1) + " + " + FormatString(2) + ") / 2)", 
                (double a, double b, double c) =>
                {
                    return IF.CommercialRound(R(a, Precision) * ((R(b, Precision) + R(c, Precision)) / 2), Precision);
                }, ", Formelergebnis = ", System.Globalization.CultureInfo.CurrentCulture);
            // Same quantity as AverageQuader, but both template and delegate divide the whole
            // product by 2 instead of averaging first.
            TrapezoidalVolume = new FormattableFunc<double, double, double, double, double>(FormatString(0) + " * " + FormatString(1) + " * (" + FormatString(2) + " + " + FormatString(3) + ") / 2",
                (double a, double b, double c, double d) =>
                {
                    return IF.CommercialRound(R(a, Precision) * R(b, Precision) * (R(c, Precision) + R(d, Precision)) / 2, Precision);
                },", Formelergebnis = ", System.Globalization.CultureInfo.CurrentCulture); 
            // d is added to the mean of b and c before multiplying by a: a=2, b=1, c=3, d=0.5
            // gives 2*((1+3)/2 + 0.5) = 5.
            TrapezoidalArea = new FormattableFunc<double, double, double, double, double>(FormatString(0) + " * ((" + FormatString(1) + " + " + FormatString(2) + ") / 2 + " + FormatString(3) + ")",
                (double a, double b, double c, double d) =>
                {
                    return IF.CommercialRound(R(a, Precision) * ((R(b, Precision) + R(c, Precision)) / 2 + R(d, Precision)), Precision);
                }, ", Formelergebnis = ", System.Globalization.CultureInfo.CurrentCulture);
            // d is subtracted from the product b*c, then the difference is scaled by a: a=2, b=3,
            // c=4, d=5 gives 2*(12-5) = 14.
            SupportPartB = new FormattableFunc<double, double, double, double, double>(FormatString(0) + " * ((" + FormatString(1) + " * " + FormatString(2) + ") - " + FormatString(3) + ")",
                (double a, double b, double c, double d) =>
                {
                    return R(R(a, Precision) * (R(b, Precision) * R(c, Precision) - R(d, Precision)), Precision);
                }, ", Formelergebnis = ", System.Globalization.CultureInfo.CurrentCulture);
            // Both operands are rounded before averaging: a=1, b=2 gives 1.5.
            Average = new FormattableFunc<double, double, double>("("+ FormatString(0) +" + " + FormatString(1) + ")" + " / 2",
                delegate (double a, double b)
                {
                    return IF.CommercialRound((R(a, Precision) + R(b, Precision)) / 2, Precision);
                }, ", Formelergebnis = ", System.Globalization.CultureInfo.CurrentCulture);
            // Evaluated left to right as (a + b) - c: 5, 2, 3 gives 4.
            PlusMinus = new FormattableFunc<double, double, double, double>(FormatString(0) + " + " + FormatString(1) + " - " + FormatString(2),
                delegate (double a, double b, double c)
                {
                    return R(R(a, Precision) + R(b, Precision) - R(c, Precision), Precision);
                }, ", Formelergebnis = ", System.Globalization.CultureInfo.CurrentCulture);
            Plus = new FormattableFunc<double, double, double>(FormatString(0) + " + " + FormatString(1),
                delegate (double a, double b)
                {
                    return R(R(a, Precision) + R(b, Precision), Precision);
                }, ", Formelergebnis = ", System.Globalization.CultureInfo.CurrentCulture);
            Minus = new FormattableFunc<double, double, double>(FormatString(0) + " - " + FormatString(1),
                delegate (double a, double b)
                {
                    return R(R(a, Precision) - R(b, Precision), Precision);
                }, ", Formelergebnis = ", System.Globalization.CultureInfo.CurrentCulture);
            // Evaluated left to right as (a - b) - c: 10, 3, 2 gives 5.
            MinusMinus = new FormattableFunc<double, double, double, double>(FormatString(0) + " - " + FormatString(1) + " - " + FormatString(2),
                (double a, double b, double c) =>
                {
                    return R(R(a, Precision) - R(b, Precision) - R(c, Precision), Precision);
                }, ", Formelergebnis = ", System.Globalization.CultureInfo.CurrentCulture);
            Multiplicate = new FormattableFunc<double, double, double>(FormatString(0) + " * " + FormatString(1),
                delegate (double a, double b)
                {
                    return R(R(a, Precision) * R(b, Precision), Precision);
                }, ", Formelergebnis = ", System.Globalization.CultureInfo.CurrentCulture);
            // If b rounds to zero at Precision decimals, the double division yields infinity or
            // NaN, and the outer R then throws OverflowException, because converting either to
            // decimal throws.
            Divide = new FormattableFunc<double, double, double>(FormatString(0) + " / " + FormatString(1),
                delegate (double a, double b)
                {
                    return R(R(a, Precision) / R(b, Precision), Precision);
                }, ", Formelergebnis = ", System.Globalization.CultureInfo.CurrentCulture);
        }

        /// <summary>
        /// Builds a placeholder with Precision decimals: with precision 3 and index 1 this gives
        /// "{1:0.000}".
        /// </summary>
        private static string FormatString(int counter)
        {
            // The width 5 counts '{', one index digit, ':', '0' and '.', so PadRight adds exactly
            // Precision zeros; every index used in this class is a single digit, which that width
            // requires.
            return ("{" + counter + ":0.").PadRight(5 + Precision, '0') + "}";
        }

        /// <summary>
        /// Extension method on double that converts to decimal so IF.CommercialRound rounds a
        /// decimal value, then converts back. The explicit double-to-decimal cast throws
        /// OverflowException for NaN, infinity or magnitudes beyond decimal's range, so a delegate
        /// fed such a value throws instead of returning.
        /// </summary>
        private static double R(this double d, int p)
        {
            return (double)IF.CommercialRound((decimal)d, p);
        }
    }
}
