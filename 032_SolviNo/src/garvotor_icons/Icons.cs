using System.Reflection;
using garvotor_Imagemanagement;

namespace garvotor_icons
{
    /// <summary>
    /// The icon library: the assembly whose resources hold the program's icons. initializeIcons
    /// hands it to the icon service, which then reads every icon from it.
    /// </summary>
    public class Icons
    {
        private static Icons instance;

        public static Icons _Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new Icons();
                }
                return instance;
            }
        }

        public Assembly _Assembly
        {
            get { return typeof(Icons).Assembly; }
        }

        public void initializeIcons()
        {
            Management._Instance.setExecutingAssembly(_Assembly);
        }
    }
}
