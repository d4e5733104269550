/*
 * Prepares, and later undoes, what the program expects from an installation: its executable in the
 * start folder and, when a configuration folder is given, path values under a machine-wide
 * registry key. The constructor records every value it overwrites, and Dispose puts those values
 * back, so each instance must be disposed.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Microsoft.Win32;

namespace Program.Tests
{
    /// <summary>
    /// What the installation leaves for the program: its executable beside the start (whose version
    /// names the registry key) and, where given, the configuration and application data folders in
    /// that key. Everything is put back on Dispose.
    /// </summary>
    internal sealed class Installation : IDisposable
    {
        /// <summary>
        /// Set only when this instance made the copy, so Dispose never deletes an executable that
        /// was already there.
        /// </summary>
        private readonly string _copiedExe;
        /// <summary>
        /// Null when no configuration folder was given, and Dispose then leaves the registry alone.
        /// </summary>
        private readonly string _key;
        private readonly object _configBefore;
        private readonly object _dataBefore;

        public Installation(string configFolder = null, string dataFolder = null)
        {
            // When no file exists under this fixed name, the assembly holding WelvaNix.Version is
            // copied there.
            string exe = Path.Combine(Application.StartupPath, "GARVOTOR-baustellenmanager.exe");
            if (!File.Exists(exe))
                File.Copy(typeof(WelvaNix.Version).Assembly.Location, _copiedExe = exe);
            if (configFolder == null)
                return;
            // The key path ends with the setup version number, so each installed version has a key
            // of its own.
            _key = @"SOFTWARE\" + new talteVik.RegistryTool().regPathAeDifPlus + WelvaNix.Version._Instance._SetupVersionNumber;
            using (RegistryKey key = Registry.LocalMachine.CreateSubKey(_key))
            {
                _configBefore = key.GetValue(WelvaNix.Pfade.ConfigName);
                _dataBefore = key.GetValue(WelvaNix.Pfade.AnwendungsdatenName);
                key.SetValue(WelvaNix.Pfade.ConfigName, configFolder);
                if (dataFolder != null)
                    key.SetValue(WelvaNix.Pfade.AnwendungsdatenName, dataFolder);
            }
        }

        public void Dispose()
        {
            if (_copiedExe != null)
                File.Delete(_copiedExe);
            if (_key == null)
                return;
            using (RegistryKey key = Registry.LocalMachine.CreateSubKey(_key))
            {
                Restore(key, WelvaNix.Pfade.ConfigName, _configBefore);
                Restore(key, WelvaNix.Pfade.AnwendungsdatenName, _dataBefore);
            }
        }

        private static void Restore(RegistryKey key, string name, object before)
        {
            // A value that did not exist before is removed rather than left set. Passing false
            // stops DeleteValue from throwing when the value is already gone.
            if (before == null) key.DeleteValue(name, false);
            else key.SetValue(name, before);
        }
    }
}
