/*
 * Opens registry keys under HKEY_LOCAL_MACHINE\SOFTWARE and HKEY_CLASSES_ROOT for reading or
 * writing, falling back from the default view to explicit 64-bit and then 32-bit views. The
 * managed RegistryKey.OpenSubKey is tried first. When it fails or returns null, _openSubKey pulls
 * the native handle out of the parent key by reflection, calls RegOpenKeyEx with a view flag, and
 * wraps the result back into a RegistryKey through non-public framework constructors. The public
 * Open methods swallow every exception and return null when no view yields the key, so callers
 * must test for null. _getWindowsProductId reads the Windows ProductId value with a similar
 * fallback.
 */
using System;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Security.Principal;


namespace talteVik
{
    public class RegistryTool
    {
        public static UIntPtr HKEY_LOCAL_MACHINE = new UIntPtr(0x80000002u);
        public static UIntPtr HKEY_CURRENT_USER = new UIntPtr(0x80000001u);

        /// <summary>
        /// Software key of the program settings (by key name) and of a setup version; Version reads the same keys.
        /// </summary>
        public readonly string regPathAll = @"GARVOTOR/Baustellenmanager/";
        /// <summary>
        /// Holds the same value as regPathAll, so both fields name the same key when passed to the
        /// Open methods, which prepend SOFTWARE\ themselves.
        /// </summary>
        public readonly string regPathAeDifPlus = @"GARVOTOR/Baustellenmanager/";

        #region Registry Access

        /// <summary>
        /// Access masks for RegOpenKeyEx; _openSubKey writes the same two numbers as literals
        /// rather than using these members.
        /// </summary>
        private enum RegistryRights
        {
            ReadKey = 131097,
            WriteKey = 131078
        }

        /// <summary>
        /// View flags that _openSubKey ORs into the access mask; None leaves the choice of view to
        /// the calling process.
        /// </summary>
        private enum RegWow64Options
        {
            None = 0,
            KEY_WOW64_64KEY = 0x0100,
            KEY_WOW64_32KEY = 0x0200
        }

        /// <summary>
        /// Returns null without calling Windows when the parent is null or its handle is zero.
        /// Otherwise the access mask is 131078 when writable or 131097 when not, ORed with the view
        /// flag; a read in the 64-bit view therefore asks for 131097 | 0x0100 = 131353. Any nonzero
        /// status from RegOpenKeyEx becomes a Win32Exception rather than a null result.
        /// </summary>
        private Microsoft.Win32.RegistryKey _openSubKey(Microsoft.Win32.RegistryKey parentKey, string subKeyName, bool writable, RegWow64Options options)
        {
            if (null == parentKey || _getRegistryKeyHandle(parentKey) == IntPtr.Zero)
                return null;

            int num = writable ? 131078 : 131097;
            IntPtr phkResult;
            if (RegOpenKeyEx(_getRegistryKeyHandle(parentKey), subKeyName, 0, num | (int)options, out phkResult) != 0)
                throw new System.ComponentModel.Win32Exception();

            return _pointerToRegistryKey((IntPtr)phkResult, writable, false);
        }

        private IntPtr _getRegistryKeyHandle(Microsoft.Win32.RegistryKey registryKey)
        {
            // Reads the RegistryKey's private hkey field by reflection and invokes
            // DangerousGetHandle on it to get the raw native handle. This depends on that private
            // field name existing in the running framework, and the parent key keeps owning the
            // handle.
            return (IntPtr)typeof(Microsoft.Win32.RegistryKey).GetField("hkey", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(registryKey).GetType().GetMethod("DangerousGetHandle").Invoke(typeof(Microsoft.Win32.RegistryKey).GetField("hkey", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(registryKey), null);
        }

        /// <summary>
        /// If the running framework lacks either non-public constructor signature, GetConstructor
        /// yields null and the following Invoke throws; the public Open methods turn such failures
        /// into a null result.
        /// </summary>
        private Microsoft.Win32.RegistryKey _pointerToRegistryKey(IntPtr hKey, bool writable, bool ownsHandle)
        {
            // Create a SafeHandles.SafeRegistryHandle from this pointer - this is a private class
            BindingFlags privateConstructors = BindingFlags.Instance | BindingFlags.NonPublic;
            Type safeRegistryHandleType = typeof(Microsoft.Win32.SafeHandles.SafeHandleZeroOrMinusOneIsInvalid).Assembly.GetType("Microsoft.Win32.SafeHandles.SafeRegistryHandle");
            Type[] safeRegistryHandleConstructorTypes = new Type[] { typeof(IntPtr), typeof(bool) };
            Object safeHandle = safeRegistryHandleType.GetConstructor(privateConstructors, null, safeRegistryHandleConstructorTypes, null).Invoke(new Object[] { hKey, ownsHandle });

            // Create a new Registry key using the private constructor using the SafeRegistryHandle created and passed in
            Type[] registryKeyConstructorTypes = new Type[] { safeRegistryHandleType, typeof(bool) };
            Microsoft.Win32.RegistryKey result = (Microsoft.Win32.RegistryKey)typeof(Microsoft.Win32.RegistryKey).GetConstructor(privateConstructors, null, registryKeyConstructorTypes, null).Invoke(new Object[] { safeHandle, writable });
            return result;
        }

        /// <summary>
        /// Tries three ways in order and stops at the first non-null key: the managed OpenSubKey in
        /// the default view, then _openSubKey in the 64-bit view, then in the 32-bit view. Each
        /// attempt's exception is discarded, so a missing key, denied access or a reflection
        /// failure all just move on to the next attempt. For key "A\B" the path opened is
        /// SOFTWARE\A\B, and null means no view had it.
        /// </summary>
        public Microsoft.Win32.RegistryKey OpenSoftwareKeyForRead(string key)
        {
            Microsoft.Win32.RegistryKey result = null;
            try
            {
                result = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(@"SOFTWARE\" + key, false);
            }
            catch
            {
                result = null;
            }
            if (result == null)
            {
                try
                {
                    result = _openSubKey(Microsoft.Win32.Registry.LocalMachine, @"SOFTWARE\" + key, false, RegWow64Options.KEY_WOW64_64KEY);
                }
                catch
                {
                    result = null;
                }
            }
            if (result == null)
            {
                try
                {
                    result = _openSubKey(Microsoft.Win32.Registry.LocalMachine, @"SOFTWARE\" + key, false, RegWow64Options.KEY_WOW64_32KEY);
                }
                catch
                {
                    result = null;
                }
            }
            return result;
        }

        /// <summary>
        /// Same three-step fallback as OpenSoftwareKeyForRead, but every attempt asks for write
        /// access. A key that exists but cannot be written therefore yields null rather than a
        /// read-only key.
        /// </summary>
        public Microsoft.Win32.RegistryKey OpenSoftwareKeyForWrite(string key)
        {
            Microsoft.Win32.RegistryKey result = null;
            try
            {
                result = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(@"SOFTWARE\" + key, true);
            }
            catch
            {
                result = null;
            }
            if (result == null)
            {
                try
                {
                    result = _openSubKey(Microsoft.Win32.Registry.LocalMachine, @"SOFTWARE\" + key, true, RegWow64Options.KEY_WOW64_64KEY);
                }
                catch
                {
                    result = null;
                }
            }
            if (result == null)
            {
                try
                {
                    result = _openSubKey(Microsoft.Win32.Registry.LocalMachine, @"SOFTWARE\" + key, true, RegWow64Options.KEY_WOW64_32KEY);
                }
                catch
                {
                    result = null;
                }
            }
            return result;
        }


        [DllImport("advapi32.dll", CharSet = CharSet.Auto)]
        public static extern int RegOpenKeyEx(UIntPtr hKey, string subKey, int ulOptions, int samDesired, out UIntPtr hkResult);

        /// <summary>
        /// This overload returns the handle as an int. _openSubKey uses the pointer-sized
        /// overload below.
        /// </summary>
        [DllImport("advapi32.dll", CharSet = CharSet.Auto)]
        public static extern int RegOpenKeyEx(IntPtr hKey, string subKey, int ulOptions, int samDesired, out int phkResult);

        /// <summary>
        /// The overload _openSubKey calls: both handles are IntPtr, so the result can go straight
        /// to _pointerToRegistryKey.
        /// </summary>
        [DllImport("advapi32.dll", CharSet = CharSet.Auto)]
        private static extern int RegOpenKeyEx(IntPtr hKey, string subKey, int ulOptions, int samDesired, out IntPtr phkResult);



        // see http://msdn.microsoft.com/en-us/library/aa384253(VS.85).aspx
        private string _getWindowsProductId()
        {
            string result;
            // First read goes through the default view, and a missing ProductId value becomes an
            // empty string.
            result = ((string)Microsoft.Win32.Registry.LocalMachine.OpenSubKey("SOFTWARE").OpenSubKey("Microsoft").OpenSubKey("Windows NT").OpenSubKey("CurrentVersion").GetValue("ProductId")) ?? string.Empty;
            // An empty result triggers a second read that walks SOFTWARE, Microsoft, Windows NT
            // and CurrentVersion one level at a time in the 64-bit view, which for a 32-bit
            // process can differ from its default view.
            if (result == string.Empty)
            {
                Microsoft.Win32.RegistryKey openSubKey = _openSubKey(Microsoft.Win32.Registry.LocalMachine, @"SOFTWARE", false, RegWow64Options.KEY_WOW64_64KEY);
                Microsoft.Win32.RegistryKey openSubKey2 = _openSubKey(openSubKey, "Microsoft", false, RegWow64Options.KEY_WOW64_64KEY);
                Microsoft.Win32.RegistryKey openSubKey3 = _openSubKey(openSubKey2, "Windows NT", false, RegWow64Options.KEY_WOW64_64KEY);
                string ret_productid = (string)_openSubKey(openSubKey3, "CurrentVersion", false, RegWow64Options.KEY_WOW64_64KEY).GetValue("ProductId");
                // A missing value again becomes an empty string, so the method hands back empty
                // rather than null.
                if (ret_productid == null)
                    ret_productid = string.Empty;
                result = ret_productid;
            }
            return result;
        }

        /// <summary>
        /// Same three-view fallback as OpenSoftwareKeyForRead, applied to the classes root with the
        /// key name used as given, without a SOFTWARE prefix.
        /// </summary>
        public Microsoft.Win32.RegistryKey OpenClassesKeyForRead(string key)
        {
            Microsoft.Win32.RegistryKey result = null;
            try
            {
                result = Microsoft.Win32.Registry.ClassesRoot.OpenSubKey(key, false);
            }
            catch
            {
                result = null;
            }
            if (result == null)
            {
                try
                {
                    result = _openSubKey(Microsoft.Win32.Registry.ClassesRoot, key, false, RegWow64Options.KEY_WOW64_64KEY);
                }
                catch
                {
                    result = null;
                }
            }
            if (result == null)
            {
                try
                {
                    result = _openSubKey(Microsoft.Win32.Registry.ClassesRoot, key, false, RegWow64Options.KEY_WOW64_32KEY);
                }
                catch
                {
                    result = null;
                }
            }
            return result;
        }

        /// <summary>
        /// Write-access counterpart of OpenClassesKeyForRead; returns null when no view grants
        /// write access to the key.
        /// </summary>
        public Microsoft.Win32.RegistryKey OpenClassesKeyForWrite(string key)
        {
            Microsoft.Win32.RegistryKey result = null;
            try
            {
                result = Microsoft.Win32.Registry.ClassesRoot.OpenSubKey(key, true);
            }
            catch
            {
                result = null;
            }
            if (result == null)
            {
                try
                {
                    result = _openSubKey(Microsoft.Win32.Registry.ClassesRoot, key, true, RegWow64Options.KEY_WOW64_64KEY);
                }
                catch
                {
                    result = null;
                }
            }
            if (result == null)
            {
                try
                {
                    result = _openSubKey(Microsoft.Win32.Registry.ClassesRoot, key, true, RegWow64Options.KEY_WOW64_32KEY);
                }
                catch
                {
                    result = null;
                }
            }
            return result;
        }

        #endregion
    }
}
