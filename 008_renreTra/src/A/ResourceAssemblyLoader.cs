/*
 * Loads a companion assembly stored as an encoded manifest resource of the running assembly, and
 * serves it through AppDomain resolve events. The first use of the class runs the static
 * constructor, which hooks both events before calling Assembly.Load, so OnAssemblyResolve can
 * answer that load by decoding the resource. Later resource lookups are answered by
 * OnResourceResolve from the loaded assembly.
 */
using System;
using System.IO;
using System.Reflection;

namespace A
{
    class ResourceAssemblyLoader
    {
static ResourceAssemblyLoader()
{
  AppDomain.CurrentDomain.ResourceResolve += OnResourceResolve;
  AppDomain.CurrentDomain.AssemblyResolve += OnAssemblyResolve;
  Assembly thisAssmbly = Assembly.GetExecutingAssembly();
  string resourceName = GetResourceName(thisAssmbly);
  s_resourceAssembly = Assembly.Load(resourceName);
}
public ResourceAssemblyLoader()
{
}
/// <summary>
/// The body is empty; calling it is enough to make the runtime run the static constructor first.
/// </summary>
internal static void Initialize()
{}
private static Assembly OnAssemblyResolve(object sender, ResolveEventArgs args)
{
  Assembly thisAssmbly = Assembly.GetExecutingAssembly();
  string resourceName = GetResourceName(thisAssmbly);
  // The match is by prefix, so a full display name that starts with the resource name is also
  // handled; any other name returns null and is left to other handlers.
  if (args.Name.StartsWith(resourceName))
  {
    Stream stream = thisAssmbly.GetManifestResourceStream(resourceName);
    byte[] bytes = ResourceStreamDecoder.Decode(97L, stream);
    return Assembly.Load(bytes);
  }
  return (Assembly) null;
}
/// <summary>
/// Takes the simple name (the part of FullName before the first comma) and appends a fixed suffix;
/// the same string is both the resource name and the requested assembly name.
/// </summary>
private static string GetResourceName(Assembly assembly)
{
  string fullName = assembly.FullName;
  int length = fullName.IndexOf(',');
  if (length >= 0)
    fullName = fullName.Substring(0, length);
  return fullName + "&&";
}
private static Assembly OnResourceResolve(object sender, ResolveEventArgs args)
{
  // Returns the loaded assembly only when it holds a resource whose name exactly equals the
  // requested name.
  if (s_resourceAssembly != (Assembly) null)
  {
    foreach (string manifestResourceName in s_resourceAssembly.GetManifestResourceNames())
    {
      if (manifestResourceName == args.Name)
        return s_resourceAssembly;
    }
    return (Assembly) null;
  }
  return s_resourceAssembly;
}

static readonly Assembly s_resourceAssembly;
    }
}
