/*
 * Serves assemblies and resources the runtime cannot find from a compressed assembly embedded in
 * this one. The static constructor hooks both AppDomain events, then loads an assembly by a name
 * built from this assembly's simple name plus "&&". That load is answered by AssemblyResolve,
 * which reads the manifest resource of the same name, decompresses it and loads the bytes.
 * Module_Resolve then answers resource lookups with that loaded assembly. Initialize has an empty
 * body, so calling it only makes sure the static constructor has run.
 */
using System;
using System.IO;
using System.Reflection;

namespace A
{
    internal class Resolver
    {
        /// <summary>
        /// Assembly loaded from the embedded resource in the static constructor; Module_Resolve
        /// searches its resource names.
        /// </summary>
        private static readonly Assembly executingAssembly;

        static Resolver()
        {
            // Both handlers are registered before the Assembly.Load below, because that load only
            // succeeds through AssemblyResolve.
            AppDomain.CurrentDomain.ResourceResolve += new ResolveEventHandler(Resolver.Module_Resolve);
            AppDomain.CurrentDomain.AssemblyResolve += new ResolveEventHandler(Resolver.AssemblyResolve);
            Assembly entryAssembly = Assembly.GetExecutingAssembly();
            string name = Resolver.GetNameSpace(entryAssembly);
            Resolver.executingAssembly = Assembly.Load(name);
        }

        public Resolver()
        {
        }

        internal static void Initialize()
        {
        }

        /// <summary>
        /// Handles only requested names that begin with the "&amp;&amp;"-suffixed prefix; for any
        /// other name it returns null, so the runtime can try other resolvers.
        /// </summary>
        private static Assembly AssemblyResolve(object sender, ResolveEventArgs e)
        {
            Assembly entryAssembly = Assembly.GetExecutingAssembly();
            string str = Resolver.GetNameSpace(entryAssembly);
            if (e.Name.StartsWith(str))
            {
                Stream manifestResourceStream = entryAssembly.GetManifestResourceStream(str);
                // The resource stream and the constant 97 go to Decompressor.Decompress, and the
                // returned bytes are loaded as an assembly.
                byte[] numArray = Decompressor.Decompress(97L, manifestResourceStream);
                return Assembly.Load(numArray);
            }
            return (Assembly) null;
        }

        private static string GetNameSpace(Assembly entryAssembly)
        {
            string fullName = entryAssembly.FullName;
            int length = fullName.IndexOf(',');
            if (length >= 0)
                fullName = fullName.Substring(0, length);
            return fullName + (object) '&' + (object) '&';
        }

        private static Assembly Module_Resolve(object sender, ResolveEventArgs e)
        {
            if (Resolver.executingAssembly != (Assembly) null)
            {
                Assembly executingAssembly = Resolver.executingAssembly;
                // Linear, case-sensitive exact match against every resource name of the loaded
                // assembly.
                foreach (string manifestResourceName in executingAssembly.GetManifestResourceNames())
                {
                    if (manifestResourceName == e.Name)
                        return executingAssembly;
                }
                return (Assembly) null;
            }
            return Resolver.executingAssembly;
        }
    }
}
