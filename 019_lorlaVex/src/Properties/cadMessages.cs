/*
 * Gives typed access to the prompt texts of the CAD editing functions, each property reading its
 * key from the resource lorlaVex.Properties.cadMessages in this assembly. One ResourceManager is
 * created on first use and shared by all properties.
 */
using System.Resources;

namespace lorlaVex.Properties
{
    /// <summary>
    /// Prompts of the CAD editing functions (cadMessages.resx beside this file).
    /// </summary>
    internal class cadMessages
    {
        private static ResourceManager resourceMan;

        internal static ResourceManager ResourceManager
        {
            get
            {
                // Built on the first property read, not when the class is loaded.
                if (resourceMan == null)
                    resourceMan = new ResourceManager("lorlaVex.Properties.cadMessages", typeof(cadMessages).Assembly);
                return resourceMan;
            }
        }

        internal static string setObjects
        {
            // Looked up again on each read for the current UI culture; a missing key gives null.
            get { return ResourceManager.GetString("setObjects"); }
        }

        internal static string setDestinationPoint
        {
            get { return ResourceManager.GetString("setDestinationPoint"); }
        }

        internal static string setSegmentOf
        {
            get { return ResourceManager.GetString("setSegmentOf"); }
        }

        internal static string setBasePoint
        {
            get { return ResourceManager.GetString("setBasePoint"); }
        }

        internal static string setRotatePoint
        {
            get { return ResourceManager.GetString("setRotatePoint"); }
        }

        internal static string setDestinationOrEmpty
        {
            get { return ResourceManager.GetString("setDestinationOrEmpty"); }
        }
    }
}
