/*
 * Registers AppDomain resolve handlers that supply an assembly stored as a decoded manifest
 * resource of the executing assembly. The static constructor hooks both events first and then
 * loads the name built by getQualifiedAssemblyname. That load reaches the AssemblyResolve handler,
 * which reads the matching resource, decodes it and loads the bytes, and the result is kept in
 * _thisAssembly. The ResourceResolve handler then answers resource requests from that loaded
 * assembly.
 */
using System;
using System.IO;
using System.Reflection;

namespace EmbeddedAssemblies
{
    class EmbeddedAssemblyLoader
    {
        private static readonly Assembly _thisAssembly;

        static EmbeddedAssemblyLoader()
        {           
           AppDomain.CurrentDomain.ResourceResolve += currentDomain_ResourceResolve;       
           AppDomain.CurrentDomain.AssemblyResolve += currentDomain_AssemblyResolve;

           System.Reflection.Assembly ass  = System.Reflection.Assembly.GetExecutingAssembly();
           string assStr = getQualifiedAssemblyname(ass);
           // Both handlers must be registered before this load, because the requested name carries
           // the marker suffix and can only be resolved by currentDomain_AssemblyResolve.
           _thisAssembly = System.Reflection.Assembly.Load(assStr);                         
                      
        }

        /// <summary>
        /// Has no body; calling it only forces the static constructor to run.
        /// </summary>
        internal static void Initialize()
        {
        }

        private static Assembly currentDomain_AssemblyResolve(object sender, ResolveEventArgs args)
        {
            System.Reflection.Assembly ass = System.Reflection.Assembly.GetExecutingAssembly();
            string assStr = getQualifiedAssemblyname(ass);

            if (args.Name.StartsWith(assStr))
            {
                System.IO.Stream stream = ass.GetManifestResourceStream(assStr);
                byte[] assData = EmbeddedResourceDecoder.Decode(3940415342 - 3940415245, stream);

                var retAss = System.Reflection.Assembly.Load(assData);
                return retAss;
            }

            return null;
        }

        private static string getQualifiedAssemblyname(Assembly ass)
        {
            string assStr = ass.FullName;

            int idx = assStr.IndexOf(',');
            if (idx >= 0)   assStr = assStr.Substring(0, idx);

            return assStr + '&' + '&';
        }

        private static Assembly currentDomain_ResourceResolve(object sender, ResolveEventArgs args)
        {
            if (_thisAssembly != null)
            {
                foreach (string resName in _thisAssembly.GetManifestResourceNames())
                {
                    if (resName == args.Name)
                    {
                        return _thisAssembly;
                    }
                }
                return null;
            }
            else
            {
                return _thisAssembly;
            }            
        }
    }
}
