/*
 * Builds a double from keystrokes as text. Each key press edits a candidate copy of the text and
 * keeps it only if it is empty or still parses as a double, so key input never leaves unparseable
 * text in String. Value parses String on demand, and Clear or the Delete key return to the
 * no-value state.
 */
using torvaRel;
using solsaBex;
using lorlaZa;
using fennoNor.garvotor_common;
using System;
using System.Collections.Generic;

namespace zendaZa.Interactive
{
    public sealed class InteractiveDoubleBuilder : IInteractiveValue<double>
    {
        public InteractiveDoubleBuilder(string name)
        {
            String = string.Empty;
            Name = name;
        }

        public InteractiveDoubleBuilder(string name, double value) : this(name)
        {
            // Uses the current culture format, like typed separators.
            String = value.ToString();
        }

        public string String { get; private set; }

        public string Name { get; }

        public string DisplayString => Name + ": " + (HasValue ? String : "<< Zum Setzen Eingabe >>");

        /// <summary>
        /// Empty or whitespace text counts as no value. DisplayString then shows the placeholder,
        /// and Value must not be read, since double.Parse throws on empty text.
        /// </summary>
        public bool HasValue => !string.IsNullOrWhiteSpace(String);

        public double Value => double.Parse(String);

        private void Transform(System.Windows.Forms.Keys modifier)
        {
            var tryString = String;

            if (modifier == System.Windows.Forms.Keys.Back)
            {
                // Backspace on empty text is ignored, which avoids calling Remove with index -1.
                if (tryString.Length == 0)
                    return;

                tryString = tryString.Remove(tryString.Length - 1);
            }
            else if (modifier == System.Windows.Forms.Keys.Delete)
            {
                tryString = string.Empty;
            }
            else if (modifier >= System.Windows.Forms.Keys.D0 && modifier <= System.Windows.Forms.Keys.D9)
            {
                // The digit key codes are consecutive, so D7 minus D0 gives 7 and appends "7"; the
                // numpad branch below works the same way.
                tryString += ((int)modifier - (int)System.Windows.Forms.Keys.D0).ToString();
            }
            else if (modifier >= System.Windows.Forms.Keys.NumPad0 && modifier <= System.Windows.Forms.Keys.NumPad9)
            {
                tryString += ((int)modifier - (int)System.Windows.Forms.Keys.NumPad0).ToString();
            }
            else if (modifier == System.Windows.Forms.Keys.Oemcomma || modifier == System.Windows.Forms.Keys.Decimal)
            {
                // Both comma and numpad decimal keys append the current culture's decimal separator.
                tryString += System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator;
            }

            // Empty text is accepted so the field can be cleared. Any other candidate that fails
            // to parse is dropped and String stays as it was, while keys not handled above leave
            // the candidate unchanged.
            if (tryString != string.Empty && !double.TryParse(tryString, out _))
                return;

            String = tryString;
        }

        public void KeyPress(System.Windows.Forms.KeyEventArgs args)
        {
            Transform(args.KeyCode);
        }

        public object GetValue() => Value;

        public void Clear() => String = string.Empty;
    }
}
