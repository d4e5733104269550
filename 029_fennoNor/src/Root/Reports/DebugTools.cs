/*
 * Declares an empty internal sealed class with no members or behavior.
 */
using Root.Reports;
using System.Runtime.Remoting.Metadata.W3cXsd2001;

namespace Root.Reports
{
    internal sealed class DebugTools
    {
    }
}
