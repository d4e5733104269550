/*
 * Pairs a strongly typed delegate with a composite format string, so that one function can be
 * called, shown with parameter names or shown with argument values. FormattableDelegate checks the
 * delegate, records its parameter types and compiles an object[] adapter once, at construction.
 * The generic FormattableFunc subclasses, with one to eight parameters, add typed Invoke and Eval.
 * The Eval and WeakEval methods call FormatNames, then FormatValues, then the function, so a wrong
 * count or a repeated name throws before the function runs. Placeholders in the format string are
 * indexed by parameter position, so "{0}" stands for the first parameter.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Text;

namespace Expressions
{
    /// <summary>
    /// Base for all parameter counts; TFunc is the concrete delegate type and TResult must be
    /// exactly its return type.
    /// </summary>
    public class FormattableDelegate<TFunc, TResult> : IFormattableDelegate<TResult>
        where TFunc : System.Delegate
    {
        protected readonly string _formatString;
        protected readonly TFunc _func;
        /// <summary>
        /// Late-bound adapter built by GetWeaklyTypedCompiled; it unpacks an object[] into typed
        /// arguments and calls _func.
        /// </summary>
        protected readonly Func<object[], TResult> _weakFunc;
        /// <summary>
        /// Placeholder labels "1", "2", ... used only by ToString, one per parameter.
        /// </summary>
        protected readonly string[] _defaultNames;
        protected readonly IFormatProvider _formatProvider;
        protected readonly Type[] _paramTypes;


        protected readonly string _name;

        public FormattableDelegate(string formatString,
            TFunc func,
            string name = null,
            IFormatProvider formatProvider = null)
        {
            // A null format string or delegate fails here, so every later member can use both
            // fields without checks.
            _formatString = formatString ?? throw new ArgumentNullException("CMD_FormatStringIsNull");
            _func = func ?? throw new ArgumentNullException("CMD_FuncIsNull");

            // The check is exact type equality on the bound method, not assignability: a
            // Func<object> built over a method that returns string is rejected.
            if (func.Method.ReturnType != typeof(TResult))
                throw new ArgumentException("CMD_WrongReturnType");

            _name = name ?? "";
            // The culture is captured once here; ToString and FormatValues both use it, even if
            // the current culture changes later.
            _formatProvider = formatProvider ?? System.Globalization.CultureInfo.CurrentCulture;
            // This call must come before the next line, because it fills _paramTypes through its
            // out parameter.
            _weakFunc = GetWeaklyTypedCompiled(_func, out _paramTypes);
            // For three parameters this gives {"1","2","3"}.
            _defaultNames = Enumerable.Range(1, _paramTypes.Length).Select(c => $"{c}").ToArray();
        }

        public string Name => _name;

        /// <summary>
        /// Returns a copy, so a caller that edits the array cannot change the stored parameter
        /// types.
        /// </summary>
        public Type[] ParameterTypes => _paramTypes.ToArray();

        public int ParameterCount => _paramTypes.Length;

        public string FormatString => _formatString;



        /// <summary>
        /// With name "add", format "{0}+{1}" and two parameters, the result is "add{1+2}"; a null
        /// name gives "{1+2}".
        /// </summary>
        public override string ToString() => _name + "{" + string.Format(_formatProvider, _formatString, _defaultNames) + "}";




        /// <summary>
        /// Calls the function with a varying number of arguments.
        /// This should only be used in REPL/script type scenarios where the number
        /// of parameters is not known at compile-time.
        /// </summary>
        /// <param name="args"></param>
        /// <returns></returns>
        public TResult WeakInvoke(params object[] args)
        {
            // Both checks run before the adapter is called, so a wrong count never reaches the
            // array indexing inside the compiled lambda.
            if (args == null)
                throw new ArgumentNullException("CMD_ArgsIsNull");

            if (args.Length != ParameterCount)
                throw new ArgumentException("CMD_ArgsIsNull");

            // Each element is converted to its parameter type inside the adapter; an element that
            // cannot be converted makes the call throw there.
            return _weakFunc(args);


        }


        /// <summary>
        /// Fills the placeholders with parameter names instead of values; for "{0}*{1}" and
        /// ("x","y") the result is "x*y".
        /// </summary>
        public string FormatNames(params string[] names)
        {
            if (names == null)
                throw new ArgumentNullException("CMD_ArgsIsNull");

            if (names.Length != ParameterCount)
                throw new ArgumentException("CMD_ArgsIsNull");

            // Names must be unique under default string equality, which is case-sensitive:
            // ("x","x") throws, while ("x","X") passes.
            if (names.Distinct().Count() != names.Length)
                throw new ArgumentException("CMD_ArgsIsNull");

            // Unlike FormatValues, no format provider is passed here, so the current culture at
            // call time applies.
            return String.Format(_formatString, names);
        }

        /// <summary>
        /// Gives the same text as FormatNames, but with the actual values, formatted through the
        /// culture captured at construction.
        /// </summary>
        public string FormatValues(params object[] values)
        {
            if (values == null)
                throw new ArgumentNullException("CMD_ArgsIsNull");

            if (values.Length != ParameterCount)
                throw new ArgumentException("CMD_ArgsIsNull");

            return string.Format(_formatProvider, _formatString, values);
        }


        /// <summary>
        /// Late-bound form of Eval: each tuple carries a name and a value for one parameter, in
        /// parameter order.
        /// </summary>
        public TResult WeakEval(out string nameFormat, out string valueFormat, params (string,object)[] parameters)
        {
            if (parameters == null)
                throw new ArgumentNullException("CMD_ParametersIsNull");

            if (parameters.Length != ParameterCount)
                throw new ArgumentException("CMD_ParametersIsNull");

            var names = new string[parameters.Length];
            var values = new object[parameters.Length];

            for (int i = 0; i < parameters.Length; i++)
            {
                names[i] = parameters[i].Item1;
                values[i] = parameters[i].Item2;
            }

            // Formatting comes first: a duplicate name or a wrong count throws before the function
            // is called.
            nameFormat = FormatNames(names);
            valueFormat = FormatValues(values);
            // Goes through the object[] adapter, because the values are untyped here.
            return _weakFunc(values);
        }




        /// <summary>
        /// Builds and compiles the lambda args =&gt; compiled((P0)args[0], (P1)args[1], ...), where
        /// Pi is the declared type of parameter i.
        /// </summary>
        static Func<object[], TResult> GetWeaklyTypedCompiled(TFunc compiled, out Type[] paramTypes)
        {
            var pars = compiled.Method.GetParameters();

            // These types come from the bound method's declared parameters, and ParameterCount
            // uses them for every count check.
            paramTypes = pars.Select(info => info.ParameterType).ToArray();


            var argsParameter = Expression.Parameter(typeof(object[]), "args");
            var exps = new List<Expression>();

            for (int i = 0; i < pars.Length; i++)
            {
                var type = pars[i].ParameterType;
                // Converting from object unboxes value types and casts reference types, so args[i]
                // must hold a P-typed value or a compatible one.
                var convertExpression = Expression.Convert(Expression.ArrayIndex(argsParameter, Expression.Constant(i)), type);
                exps.Add(convertExpression);
            }


            // The delegate instance is embedded as a constant, so the compiled lambda calls that
            // exact delegate, target included.
            var toCompile = Expression.Lambda<Func<object[], TResult>>(
                Expression.Invoke(Expression.Constant(compiled), exps), argsParameter);

            // Compiling is the costly step; it runs once per instance, in the constructor.
            return toCompile.Compile();

        }


    }


    /// <summary>
    /// One-parameter form; Eval and Invoke call _func directly with typed arguments, without the
    /// object[] adapter.
    /// </summary>
    public class FormattableFunc<T1, TResult> : FormattableDelegate<Func<T1, TResult>, TResult>
    {

        public FormattableFunc(
            string formatString,
            Func<T1, TResult> func,
            string name = null,
            IFormatProvider formatProvider = null) : base(formatString, func, name, formatProvider)
        {
        }

        /// <summary>
        /// With a single name the uniqueness check in FormatNames always passes; the value is boxed
        /// only for formatting.
        /// </summary>
        public TResult Eval(out string nameFormat, out string valueFormat, (string, T1) arg1)
        {


            // Formatting runs before the call, so a format string with a placeholder beyond {0}
            // throws a FormatException before _func runs.
            nameFormat = FormatNames(arg1.Item1);
            valueFormat = FormatValues(arg1.Item2);
            return _func(arg1.Item2);
        }

        public TResult Invoke(T1 value1)
        {
            return _func(value1);
        }






    }


    /// <summary>
    /// Two-parameter form; for "{0}/{1}", ("a",6) and ("b",3) Eval sets nameFormat "a/b" and
    /// valueFormat "6/3", and returns the function's result.
    /// </summary>
    public class FormattableFunc<T1, T2, TResult> : FormattableDelegate<Func<T1, T2, TResult>, TResult>
    {
        public FormattableFunc(
            string formatString,
            Func<T1, T2, TResult> func,
            string name = null,
            IFormatProvider formatProvider = null) : base(formatString, func, name, formatProvider)
        {
        }

        public TResult Eval(
            out string nameFormat, out string valueFormat,
            (string, T1) arg1, (string, T2) arg2)
        {

            // The two names must differ, or FormatNames throws before the function is called.
            nameFormat = FormatNames(arg1.Item1, arg2.Item1);
            valueFormat = FormatValues(arg1.Item2, arg2.Item2);
            return _func(arg1.Item2, arg2.Item2);
        }

        public TResult Invoke(T1 value1, T2 value2)
        {
            return _func(value1, value2);
        }





    }



    /// <summary>
    /// Three-parameter form, with the same Eval order as the two-parameter form: names, then
    /// values, then the call.
    /// </summary>
    public class FormattableFunc<T1, T2, T3, TResult> : FormattableDelegate<Func<T1, T2, T3, TResult>, TResult>
    {
        public FormattableFunc(
            string formatString,
            Func<T1, T2, T3, TResult> func,
            string name = null,
            IFormatProvider formatProvider = null) : base(formatString, func, name, formatProvider)
        {
        }

        public TResult Eval(
            out string nameFormat, out string valueFormat,
            (string, T1) arg1, (string, T2) arg2,
            (string, T3) arg3)
        {

            nameFormat = FormatNames(arg1.Item1, arg2.Item1, arg3.Item1);
            valueFormat = FormatValues(arg1.Item2, arg2.Item2, arg3.Item2);
            return _func(arg1.Item2, arg2.Item2, arg3.Item2);
        }

        public TResult Invoke(T1 value1, T2 value2, T3 value3)
        {
            return _func(value1, value2, value3);
        }





    }
    /// <summary>
    /// Four-parameter form; Invoke skips all formatting and only forwards the typed arguments.
    /// </summary>
    public class FormattableFunc<T1, T2, T3, T4, TResult> : FormattableDelegate<Func<T1, T2, T3, T4, TResult>, TResult>
    {
        public FormattableFunc(
            string formatString,
            Func<T1, T2, T3, T4, TResult> func,
            string name = null,
            IFormatProvider formatProvider = null) : base(formatString, func, name, formatProvider)
        {
        }

        public TResult Eval(
            out string nameFormat, out string valueFormat,
            (string, T1) arg1, (string, T2) arg2,
            (string, T3) arg3, (string, T4) arg4)
        {

            nameFormat = FormatNames(arg1.Item1, arg2.Item1,
                arg3.Item1, arg4.Item1);
            valueFormat = FormatValues(arg1.Item2, arg2.Item2,
                arg3.Item2, arg4.Item2);
            return _func(arg1.Item2, arg2.Item2, arg3.Item2, arg4.Item2);
        }

        public TResult Invoke(T1 value1, T2 value2, T3 value3, T4 value4)
        {
            return _func(value1, value2, value3, value4);
        }



    }



    /// <summary>
    /// Five-parameter form; the placeholders {0} to {4} map to arg1 to arg5.
    /// </summary>
    public class FormattableFunc<T1, T2, T3, T4, T5, TResult> : FormattableDelegate<Func<T1, T2, T3, T4, T5, TResult>, TResult>
    {

        public FormattableFunc(
            string formatString,
            Func<T1, T2, T3, T4, T5, TResult> func,
            string name = null,
            IFormatProvider formatProvider = null) : base(formatString, func, name, formatProvider)
        {
        }

        public TResult Eval(
            out string nameFormat, out string valueFormat,
            (string, T1) arg1, (string, T2) arg2,
            (string, T3) arg3, (string, T4) arg4,
            (string, T5) arg5)
        {

            nameFormat = FormatNames(arg1.Item1, arg2.Item1,
                arg3.Item1, arg4.Item1, arg5.Item1);
            valueFormat = FormatValues(arg1.Item2, arg2.Item2,
                arg3.Item2, arg4.Item2, arg5.Item2);
            return _func(arg1.Item2, arg2.Item2, arg3.Item2, arg4.Item2, arg5.Item2);
        }

        public TResult Invoke(T1 value1, T2 value2, T3 value3, T4 value4, T5 value5)
        {
            return _func(value1, value2, value3, value4, value5);
        }


    }



    /// <summary>
    /// Six-parameter form; the names in all six tuples must be distinct.
    /// </summary>
    public class FormattableFunc<T1, T2, T3, T4, T5, T6, TResult> : FormattableDelegate<Func<T1, T2, T3, T4, T5, T6, TResult>, TResult>
    {
        public FormattableFunc(
             string formatString,
            Func<T1, T2, T3, T4, T5, T6, TResult> func,
            string name = null,
            IFormatProvider formatProvider = null) : base(formatString, func, name, formatProvider)
        {
        }

        public TResult Eval(
            out string nameFormat, out string valueFormat,
            (string, T1) arg1, (string, T2) arg2,
            (string, T3) arg3, (string, T4) arg4,
            (string, T5) arg5, (string, T6) arg6)
        {
            nameFormat = FormatNames(arg1.Item1, arg2.Item1,
                arg3.Item1, arg4.Item1, arg5.Item1, arg6.Item1);
            valueFormat = FormatValues(arg1.Item2, arg2.Item2,
                arg3.Item2, arg4.Item2, arg5.Item2, arg6.Item2);
            return _func(arg1.Item2, arg2.Item2, arg3.Item2, arg4.Item2, arg5.Item2, arg6.Item2);
        }

        public TResult Invoke(T1 value1, T2 value2, T3 value3, T4 value4, T5 value5, T6 value6)
        {


            return _func(value1, value2, value3, value4, value5, value6);
        }



    }


    /// <summary>
    /// Seven-parameter form, which follows the same pattern as the smaller arities.
    /// </summary>
    public class FormattableFunc<T1, T2, T3, T4, T5, T6, T7, TResult> : FormattableDelegate<Func<T1, T2, T3, T4, T5, T6, T7, TResult>, TResult>
    {
        public FormattableFunc(string formatString,
            Func<T1, T2, T3, T4, T5, T6, T7, TResult> func,
            string name = null,
            IFormatProvider formatProvider = null) : base(formatString, func, name, formatProvider)
        {
        }

        public TResult Eval(
            out string nameFormat, out string valueFormat,
            (string, T1) arg1, (string, T2) arg2,
            (string, T3) arg3, (string, T4) arg4,
            (string, T5) arg5, (string, T6) arg6,
            (string, T7) arg7)
        {
            nameFormat = FormatNames(arg1.Item1, arg2.Item1,
                arg3.Item1, arg4.Item1, arg5.Item1, arg6.Item1, arg7.Item1);

            valueFormat = FormatValues(arg1.Item2, arg2.Item2,
                arg3.Item2, arg4.Item2, arg5.Item2, arg6.Item2, arg7.Item2);
            return _func(arg1.Item2, arg2.Item2, arg3.Item2, arg4.Item2, arg5.Item2, arg6.Item2, arg7.Item2);
        }

        public TResult Invoke(T1 value1, T2 value2, T3 value3, T4 value4, T5 value5, T6 value6, T7 value7)
        {


            return _func(value1, value2, value3, value4, value5, value6, value7);
        }




    }

    /// <summary>
    /// Eight-parameter form, the largest arity defined here; WeakInvoke on the base class still
    /// accepts the arguments as an object[] of length eight.
    /// </summary>
    public class FormattableFunc<T1, T2, T3, T4, T5, T6, T7, T8, TResult> : FormattableDelegate<Func<T1, T2, T3, T4, T5, T6, T7, T8, TResult>, TResult>
    {
        public FormattableFunc(string formatString,
            Func<T1, T2, T3, T4, T5, T6, T7, T8, TResult> func,
            string name = null,
            IFormatProvider formatProvider = null) : base(formatString, func, name, formatProvider)

        {
        }


        public TResult Eval(
            out string nameFormat, out string valueFormat,
            (string, T1) arg1, (string, T2) arg2,
            (string, T3) arg3, (string, T4) arg4,
            (string, T5) arg5, (string, T6) arg6,
            (string, T7) arg7, (string, T8) arg8)
        {
            nameFormat = FormatNames(arg1.Item1, arg2.Item1,
                arg3.Item1, arg4.Item1, arg5.Item1,
                arg6.Item1, arg7.Item1, arg8.Item1);

            valueFormat = FormatValues(arg1.Item2, arg2.Item2,
                arg3.Item2, arg4.Item2, arg5.Item2,
                arg6.Item2, arg7.Item2, arg8.Item2);

            // The typed call does not box the values; boxing happens only in the FormatValues call
            // above.
            return _func(arg1.Item2, arg2.Item2, arg3.Item2,
                arg4.Item2, arg5.Item2, arg6.Item2, arg7.Item2, arg8.Item2);
        }

        public TResult Invoke(T1 value1, T2 value2, T3 value3, T4 value4,
            T5 value5, T6 value6, T7 value7, T8 value8)
        {

            return _func(value1, value2, value3, value4, value5, value6, value7, value8);
        }




    }



}
