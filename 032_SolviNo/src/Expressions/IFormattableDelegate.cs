/*
 * Declares a function contract, covariant in its result type, that takes untyped arguments and can
 * render a call as text.
 */
using System;

namespace Expressions
{
  /// <summary>
  /// Eine Funktion mit Ergebnistyp und string-Methoden
  /// </summary>
  public interface IFormattableDelegate<out TReturnType>
  {
    string Name { get; }

    Type[] ParameterTypes { get; }

    string FormatNames(string[] names);

    string FormatValues(object[] values);

    TReturnType WeakInvoke(params object[] args);

    TReturnType WeakEval(out string nameFormat, out string valueFormat, params (string, object)[] paramerters);
  }

}
