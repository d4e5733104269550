using System;
using System.Globalization;

namespace fennoNor
{
	/// <summary>
	/// Evaluates a formula text such as a quantity formula ("2,5 * (3 + 1)", "sqrt(2) ^ 2", "a &lt;&gt; (0)").
	/// Numbers take a decimal comma or point; operators + - * / ^, comparisons = &lt;&gt; &lt; &gt; &lt;= &gt;= (true = 1),
	/// parentheses and the functions sin, cos, tan, asin, acos, atan, sqrt, abs, round, int, ln, log, exp and the constant pi.
	/// </summary>
	public static class Parser
	{
		/// <summary>
		/// Angle unit of the trigonometric functions: degrees in Normal mode, radians in Radian mode.
		/// </summary>
		public enum Mode
		{
			Normal,
			Radian
		}

		public static bool TryEvaluate(string formula, out double result, Mode mode = Mode.Normal)
		{
			result = 0;
			if (string.IsNullOrWhiteSpace(formula))
				return false;
			try
			{
				var parser = new FormulaReader(formula, mode);
				double value = parser.ReadComparison();
				parser.SkipBlanks();
				if (!parser.AtEnd || double.IsNaN(value) || double.IsInfinity(value))
					return false;
				result = value;
				return true;
			}
			catch (FormatException)
			{
				return false;
			}
		}

		private class FormulaReader
		{
			private readonly string _text;
			private readonly Mode _mode;
			private int _pos;

			public FormulaReader(string text, Mode mode)
			{
				_text = text;
				_mode = mode;
			}

			public bool AtEnd => _pos >= _text.Length;

			public void SkipBlanks()
			{
				while (!AtEnd && char.IsWhiteSpace(_text[_pos]))
					_pos++;
			}

			private bool Take(string token)
			{
				SkipBlanks();
				if (string.CompareOrdinal(_text, _pos, token, 0, token.Length) != 0)
					return false;
				_pos += token.Length;
				return true;
			}

			public double ReadComparison()
			{
				double left = ReadSum();
				if (Take("<>")) return left != ReadSum() ? 1 : 0;
				if (Take("<=")) return left <= ReadSum() ? 1 : 0;
				if (Take(">=")) return left >= ReadSum() ? 1 : 0;
				if (Take("<")) return left < ReadSum() ? 1 : 0;
				if (Take(">")) return left > ReadSum() ? 1 : 0;
				if (Take("=")) return left == ReadSum() ? 1 : 0;
				return left;
			}

			private double ReadSum()
			{
				double value = ReadProduct();
				while (true)
				{
					if (Take("+")) value += ReadProduct();
					else if (Take("-")) value -= ReadProduct();
					else return value;
				}
			}

			private double ReadProduct()
			{
				double value = ReadPower();
				while (true)
				{
					if (Take("*")) value *= ReadPower();
					else if (Take("/")) value /= ReadPower();
					else return value;
				}
			}

			private double ReadPower()
			{
				double value = ReadUnary();
				return Take("^") ? Math.Pow(value, ReadPower()) : value;
			}

			private double ReadUnary()
			{
				if (Take("-")) return -ReadUnary();
				if (Take("+")) return ReadUnary();
				return ReadOperand();
			}

			private double ReadOperand()
			{
				SkipBlanks();
				if (Take("("))
				{
					double inner = ReadComparison();
					if (!Take(")")) throw new FormatException("')' erwartet");
					return inner;
				}
				if (AtEnd) throw new FormatException("Wert erwartet");
				if (char.IsDigit(_text[_pos]) || _text[_pos] == ',' || _text[_pos] == '.')
					return ReadNumber();
				if (char.IsLetter(_text[_pos]))
					return ReadFunction();
				throw new FormatException("unerwartetes Zeichen '" + _text[_pos] + "'");
			}

			private double ReadNumber()
			{
				int start = _pos;
				while (!AtEnd && (char.IsDigit(_text[_pos]) || _text[_pos] == ',' || _text[_pos] == '.'))
					_pos++;
				string number = _text.Substring(start, _pos - start).Replace(',', '.');
				return double.Parse(number, NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture);
			}

			private double ReadFunction()
			{
				int start = _pos;
				while (!AtEnd && char.IsLetter(_text[_pos]))
					_pos++;
				string name = _text.Substring(start, _pos - start).ToLowerInvariant();
				if (name == "pi")
					return Math.PI;
				if (!Take("(")) throw new FormatException("'(' erwartet nach " + name);
				double arg = ReadComparison();
				if (!Take(")")) throw new FormatException("')' erwartet");
				double toRad = _mode == Mode.Radian ? 1 : Math.PI / 180;
				switch (name)
				{
					case "sin": return Math.Sin(arg * toRad);
					case "cos": return Math.Cos(arg * toRad);
					case "tan": return Math.Tan(arg * toRad);
					case "asin": return Math.Asin(arg) / toRad;
					case "acos": return Math.Acos(arg) / toRad;
					case "atan": return Math.Atan(arg) / toRad;
					case "sqrt": return Math.Sqrt(arg);
					case "abs": return Math.Abs(arg);
					case "round": return Math.Round(arg, MidpointRounding.AwayFromZero);
					case "int": return Math.Truncate(arg);
					case "ln": return Math.Log(arg);
					case "log": return Math.Log10(arg);
					case "exp": return Math.Exp(arg);
					default: throw new FormatException("unbekannte Funktion " + name);
				}
			}
		}
	}
}
