/*
 * Provides a lazily created shared Version object that reports the program's version from the
 * assembly metadata of an executable in the startup directory. The getters return a stored setup
 * string instead when IsInstallation is set. getInstalledVersionArray reads the version recorded
 * in the registry, falling back to the assembly version. getInstalledIntegerVersion joins the
 * leading parts of that result into one integer.
 */
using ralvelin;
using talteVik;
using Microsoft.Win32;
using System;
using System.Windows.Forms;

namespace WelvaNix
{
    public  class Version
    {
        bool isInstallation = false;
        static Version instance = null;
        System.Version actualVersion;
        RegistryTool regTool = new RegistryTool();

        string setupVersionString = string.Empty;

        public Version()
        {
            // Reads the version from the executable file's metadata in the application's startup
            // folder; GetAssemblyName throws if that file is absent or not an assembly.
            actualVersion = System.Reflection.AssemblyName.GetAssemblyName(Application.StartupPath + "/GARVOTOR-baustellenmanager.exe").Version;
        }

        public bool IsInstallation
        {
            get
            {
                return isInstallation;
            }

            set
            {
                isInstallation = value;
            }
        }

        public static Version _Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new Version();
                }
                return instance;
            }
        }


        public int _SetupVersionNumber
        {
            get
            {
                return actualVersion.Major;
            }
        }

        public string _SetupVersionString
        {
            get
            {
                if (isInstallation)
                {
                    return setupVersionString;
                }
                return actualVersion.Major.ToString();
            }
        }

        public string _SetupVersionStringComplete
        {
            get
            {
                if (isInstallation)
                {
                    return setupVersionString;
                }
                return actualVersion.Major.ToString() + "_" + actualVersion.Minor.ToString() + "_" + actualVersion.Build.ToString();
            }
        }

        public System.Version ActualVersion
        {
            get
            {
                return actualVersion;
            }

            set
            {
                actualVersion = value;
            }
        }

        public string[] getInstalledVersionArray()
        {
            try
            {
                // First tries the key named by the program settings, then a key named after
                // _SetupVersionString.
                RegistryKey rk = regTool.OpenSoftwareKeyForRead(@"GARVOTOR/Baustellenmanager/" + ProgramSettings._Instance._RegistryKeyName);
                string val = "";

                if (rk == null)
                {
                    rk = regTool.OpenSoftwareKeyForRead(@"GARVOTOR/Baustellenmanager/" + this._SetupVersionString);
                }

                if (rk != null)
                {
                    try
                    {
                        // Example: a stored "9.0.12" yields {"9","0","12"}. A missing value makes
                        // ToString throw, which selects the assembly version instead.
                        return rk.GetValue("Version").ToString().Split('.');
                    }
                    catch
                    {
                        return actualVersion.ToString().Split('.');
                    }
                }
                if (val.Length > 0)
                {
                    return actualVersion.ToString().Split('.');
                }
                // An empty array means no version was found; getInstalledIntegerVersion turns that
                // into -1.
                return new string[0];
            }
            catch
            {
                return new string[0];
            }
        }

        public int getInstalledIntegerVersion(int count)
        {
            string intAssembied = "";
            string[] assemblyversionInstalled = getInstalledVersionArray();

            if (assemblyversionInstalled.Length > 0)
            {
                // count must not exceed the number of parts, or the indexing throws. Example:
                // {"9","0","12"} with count 2 builds "90".
                for (int i = 0; i < count; i++)
                {
                    intAssembied = intAssembied + assemblyversionInstalled[i];
                }
            }
            // Reached with an empty result when nothing was found or count is 0, giving -1.
            if (intAssembied == "")
            {
                return -1;
            }
            // Int32.Parse throws if a part is not numeric or the joined digits exceed the int
            // range.
            return Int32.Parse(intAssembied);
        }



    }
}
