// Stand-in for Tmds.ExecFunction: ExecFunction.Run starts the program that is running again as a child
// process, with a marker, the delegate's assembly, type and method and the arguments on its command line. The
// child's Main hands such a command line to ExecFunction.Program.Main, which calls the method. Run waits for
// the child; OnExit gets the ended process, and without OnExit an exit code other than 0 throws.
using System;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.Text;

namespace Tmds.Utils
{
    public class ExecFunctionOptions
    {
        public ProcessStartInfo StartInfo { get; set; } = new ProcessStartInfo();

        public Action<Process> OnExit { get; set; }
    }

    public static class ExecFunction
    {
        private const string Marker = "--exec-function";

        public static bool IsExecFunctionCommand(string[] args)
        {
            return args != null && args.Length >= 4 && args[0] == Marker;
        }

        public static void Run(Action<string[]> action, string[] args = null, Action<ExecFunctionOptions> configure = null)
        {
            MethodInfo method = action.Method;
            var options = new ExecFunctionOptions();
            configure?.Invoke(options);

            Assembly entry = Assembly.GetEntryAssembly();
            string host = entry != null ? entry.Location : Process.GetCurrentProcess().MainModule.FileName;
            var arguments = new StringBuilder();
            ProcessStartInfo startInfo = options.StartInfo;
            if (Type.GetType("Mono.Runtime") != null && host.EndsWith(".exe", StringComparison.OrdinalIgnoreCase))
            {
                // Under Mono the program is started through the runtime that runs this process.
                startInfo.FileName = Process.GetCurrentProcess().MainModule.FileName;
                Append(arguments, host);
            }
            else
            {
                startInfo.FileName = host;
            }
            Append(arguments, Marker);
            Append(arguments, method.DeclaringType.Assembly.Location);
            Append(arguments, method.DeclaringType.FullName);
            Append(arguments, method.Name);
            foreach (string arg in args ?? new string[0])
                Append(arguments, arg);
            startInfo.Arguments = arguments.ToString();

            using (Process process = Process.Start(startInfo))
            {
                process.WaitForExit();
                if (options.OnExit != null)
                    options.OnExit(process);
                else if (process.ExitCode != 0)
                    throw new Exception($"The child process exited with code {process.ExitCode}.");
            }
        }

        private static void Append(StringBuilder arguments, string arg)
        {
            if (arguments.Length > 0)
                arguments.Append(' ');
            if (arg.Length > 0 && arg.IndexOfAny(new[] { ' ', '\t', '"' }) < 0)
            {
                arguments.Append(arg);
                return;
            }
            arguments.Append('"');
            int backslashes = 0;
            foreach (char c in arg)
            {
                if (c == '\\')
                {
                    backslashes++;
                    continue;
                }
                if (c == '"')
                    arguments.Append('\\', backslashes * 2 + 1);
                else
                    arguments.Append('\\', backslashes);
                backslashes = 0;
                arguments.Append(c);
            }
            arguments.Append('\\', backslashes * 2);
            arguments.Append('"');
        }

        public static class Program
        {
            /// <summary>
            /// Runs the method that a command line made by Run names; returns the exit code.
            /// </summary>
            public static int Main(string[] args)
            {
                if (!IsExecFunctionCommand(args))
                    throw new ArgumentException("Not an ExecFunction command line.", nameof(args));
                Assembly assembly = Assembly.LoadFrom(args[1]);
                Type type = assembly.GetType(args[2], true);
                MethodInfo method = type.GetMethod(args[3], BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Static | BindingFlags.Instance);
                object target = method.IsStatic ? null : Activator.CreateInstance(type, true);
                string[] rest = args.Skip(4).ToArray();
                object result = method.Invoke(target, method.GetParameters().Length == 0 ? null : new object[] { rest });
                return result is int code ? code : 0;
            }
        }
    }
}

namespace Tmds.ExecFunction
{
    // The namespace some callers name in a using line (the calls live in Tmds.Utils); nothing of it is called.
    internal static class NamespaceMarker { }
}
