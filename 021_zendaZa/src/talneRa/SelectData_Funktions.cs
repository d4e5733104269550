using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace talneRa
{
    /// <summary>
    /// File helpers of xctrlSelectData: the files of one type in a folder and their size text.
    /// </summary>
    internal static class SelectData_Funktions
    {
        /// <summary>
        /// Files in path whose name ends with fileExtension, by name. A missing folder gives an
        /// empty list.
        /// </summary>
        public static List<FileInfo> LoadData(string path, string fileExtension)
        {
            DirectoryInfo dir = new DirectoryInfo(path);
            if (!dir.Exists)
                return new List<FileInfo>();
            return dir.GetFiles("*" + fileExtension).OrderBy(f => f.Name).ToList();
        }

        /// <summary>
        /// Size in whole kilobytes, rounded up, e.g. 1500 bytes give "2 KB".
        /// </summary>
        public static string ConvertByteToKBString(long bytes)
        {
            return ((bytes + 1023) / 1024).ToString("N0") + " KB";
        }
    }
}
