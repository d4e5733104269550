/*
 * Wraps three native HASP dongle calls: one checks whether a license can be detached, one detaches
 * a feature's license and one attaches a license for a recipient. It also has a test for the
 * Thales license types. Each wrapper reports a non-zero native status as false, with the status
 * code in error.
 */
using System;
using System.Runtime.InteropServices;

namespace easyLC
{
    public class LicenseJsonData
    {
        public LicenseJsonData() { }
        public string LicenceId { get; set; }
        public LicenseType Type { get; set; }
    }

    public static class DongleHelper
    {
        #region definitionen

        //HASP-Dongle

        private const string vendorCodeForLicenseTransfer = "VENDOR_CODE_PLACEHOLDER";

        #region imports

        /// <summary>
        /// All three imports use the same DLL and the cdecl convention; info is passed by ref and
        /// read back only by IsDongleDetachable.
        /// </summary>
        [DllImport("hasp_windows_x64_104126.dll", CallingConvention = CallingConvention.Cdecl)]

        //Credits für den Vendor auf den Dongle übertragen
        static extern int hasp_detach(string scope, string format, string vendorCode, ref string info);


        [DllImport("hasp_windows_x64_104126.dll", CallingConvention = CallingConvention.Cdecl)]

        //Credits vom Vendor auf einen neuen Dongle des Kunden übertragen
        static extern int hasp_attach(string scope, string format, string vendorCode, ref string info);


        [DllImport("hasp_windows_x64_104126.dll", CallingConvention = CallingConvention.Cdecl)]

        //Lese Dongle Informationen
        static extern int hasp_get_info(string scope, string format, string vendorCode, ref string info);

        #endregion
        #endregion


        #region extensions

        /// <summary>
        /// True only for the five Thales types listed; every other LicenseType gives false.
        /// </summary>
        public static bool IsThalesLicense(this LicenseType type)
        {
            switch (type)
            {
                case LicenseType.Thales_EP:
                case LicenseType.Thales_Net10:
                case LicenseType.Thales_Net50:
                case LicenseType.Thales_Net250:
                case LicenseType.Thales_SL_Seat:
                    return true;
                default:
                    return false;
            }
        }

        #endregion


        /// <summary>
        /// A zero status alone is not enough: the returned info must contain the exact text
        /// remaining="1", and a null info gives false.
        /// </summary>
        public static bool IsDongleDetachable(out string error)
        {
            error = null;
            string info = null;

            string scope = "<dongle type='14'/>";
            string format = "<detachstatus action='detach' filter='check_detachable_count'/>";

            int status = hasp_get_info(scope, format, vendorCodeForLicenseTransfer, ref info);

            if (status != 0)
            {
                error = string.Format("Error while query dongle state. Error code {0}.", status);
                return false;
            }

            return info?.Contains("remaining=\"1\"") ?? false;
        }

        public static bool TryDetachLicense(string featureId, TimeSpan duration, out string error)
        {
            error = null;
            // featureId is placed into the scope text as given, without escaping.
            string scope = "<haspscope><feature id=\"" + featureId + "\" /></haspscope>";
            string format = "<detach action=\"ack\">";
            string info = null;

            // Success is judged only by status 0; the info text is never read.
            int status = hasp_detach(scope, format, vendorCodeForLicenseTransfer, ref info);

            if (status != 0)
            {
                error = string.Format("Error while detach license. Error code {0}.", status);
                return false;
            }

            return true;
        }

        public static bool TryAttachLicense(string recipientId, out string error)
        {
            error = null;
            string scope = "<dongle type='14'/>";
            // recipientId is placed into the attach format as given; only the status decides
            // success.
            string format = "<attach target_spec=\"" + recipientId + "\" action=\"update\">";
            string info = null;

            int status = hasp_attach(scope, format, vendorCodeForLicenseTransfer, ref info);

            if (status != 0)
            {
                error = string.Format("Error while attach license. Error code {0}.", status);
                return false;
            }

            return true;
        }
    }
}
