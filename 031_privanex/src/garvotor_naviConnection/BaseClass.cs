using System.Collections.Generic;

namespace garvotor_naviConnection
{
    /// <summary>
    /// Stand-in for the connection to a total station (a device, not rebuilt): it holds the
    /// device that was last chosen and the device's error codes; no device is ever connected.
    /// </summary>
    public class BaseClass
    {
        public static BaseClass _Instance { get; } = new BaseClass();

        private string lastDeviceEntry = string.Empty;

        public deviceType CurrentActiveDevice { get; set; } = deviceType.Leica;

        public List<Error> errorCodes { get; } = new List<Error>();

        public void setLastDeviceEntry(string entry)
        {
            lastDeviceEntry = entry;
        }

        /// <summary>
        /// Name of the connected device; empty while none is connected.
        /// </summary>
        public string getDeviceName()
        {
            return string.Empty;
        }
    }
}
