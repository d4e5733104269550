using System;

namespace SolviNo
{
    internal class AssemblyInfoAttribute : Attribute
    {
        public AssemblyInfoAttribute(string str)
        {
            //ignore
        }
    }
    class EmbeddedAssemblyResolver
    {
        static readonly System.Reflection.Assembly embeddedAssembly;
        static EmbeddedAssemblyResolver()
        {
            // Both handlers are registered before the Assembly.Load below, because that load goes
            // through OnAssemblyResolve and would fail without it.
            AppDomain.CurrentDomain.ResourceResolve += OnResourceResolve;
            AppDomain.CurrentDomain.AssemblyResolve += OnAssemblyResolve;

            var executingAssembly = System.Reflection.Assembly.GetExecutingAssembly();
            var embeddedName = GetEmbeddedAssemblyName(executingAssembly);
            embeddedAssembly = System.Reflection.Assembly.Load(embeddedName);
        }
        /// <summary>
        /// Empty on purpose: calling it runs the static constructor, which registers the handlers
        /// and loads the embedded assembly.
        /// </summary>
        internal static void Initialize()
        {

        }
        static System.Reflection.Assembly OnAssemblyResolve(object sender, ResolveEventArgs args)
        {
            var executingAssembly = System.Reflection.Assembly.GetExecutingAssembly();
            var embeddedName = GetEmbeddedAssemblyName(executingAssembly);
            // The requested full name carries version and culture after the simple name, so only
            // its start is compared.
            if (args.Name.StartsWith(embeddedName))
            {
                System.IO.Stream resourceStream = executingAssembly.GetManifestResourceStream(embeddedName);
                byte[] assemblyBytes = ResourceDecoder.Decode(97, resourceStream);
                return System.Reflection.Assembly.Load(assemblyBytes);
            }
            return null;
        }
        static string GetEmbeddedAssemblyName(System.Reflection.Assembly assembly)
        {
            var name = assembly.FullName;
            int commaIndex = name.IndexOf(',');
            if (commaIndex >= 0)
            {
                name = name.Substring(0, commaIndex);
            }
            // The executing assembly's simple name plus "&&" serves as both the assembly name and
            // the manifest resource name.
            return name + '&' + '&';
        }
        static System.Reflection.Assembly OnResourceResolve(object sender, ResolveEventArgs args)
        {
            // Returns the embedded assembly only when it lists the requested resource; otherwise
            // null.
            if (embeddedAssembly != null)
            {
                foreach (var resourceName in embeddedAssembly.GetManifestResourceNames())
                    if (resourceName == args.Name)
                        return embeddedAssembly;
                return null;
            }
            return embeddedAssembly;
        }
    }
}
