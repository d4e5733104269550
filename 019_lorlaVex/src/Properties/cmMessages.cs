/*
 * Gives typed access to the three line-picking prompts, read from the resource
 * lorlaVex.Properties.cmMessages of this assembly through one ResourceManager created on first
 * use.
 */
using System.Resources;

namespace lorlaVex.Properties
{
    /// <summary>
    /// Prompts of the line splitting function (cmMessages.resx beside this file).
    /// </summary>
    internal class cmMessages
    {
        private static ResourceManager resourceMan;

        internal static ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                    resourceMan = new ResourceManager("lorlaVex.Properties.cmMessages", typeof(cmMessages).Assembly);
                return resourceMan;
            }
        }

        internal static string cmModuleFunction_PickFirstLine
        {
            // Each read looks the key up again for the current UI culture; a missing key gives
            // null.
            get { return ResourceManager.GetString("cmModuleFunction_PickFirstLine"); }
        }

        internal static string cmModuleFunction_PickSecondLine
        {
            get { return ResourceManager.GetString("cmModuleFunction_PickSecondLine"); }
        }

        internal static string cmModuleFunction_PickThirdLine
        {
            get { return ResourceManager.GetString("cmModuleFunction_PickThirdLine"); }
        }
    }
}
