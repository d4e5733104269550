using System.Resources;

namespace zendaZa.garvotor_common
{
    /// <summary>
    /// Texts of the common building parts (com.resx beside this file).
    /// </summary>
    internal class com
    {
        private static ResourceManager resourceMan;

        internal static ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                    resourceMan = new ResourceManager("zendaZa.garvotor_common.com", typeof(com).Assembly);
                return resourceMan;
            }
        }
    }
}
