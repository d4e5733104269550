/*
 * Copies one file to a destination path, creates the destination folder first if needed, and
 * returns whether a copy was made.
 */
using System.IO;

namespace OblaVo.AssimpNet.OblaVo
{
    class IoUtils
    {
        public static bool fileCopy(string srcF, string destF, bool overWrite = false)
        {
            if (string.IsNullOrEmpty(srcF))
            {
                return false;
            }
            if (string.IsNullOrEmpty(destF))
            {
                return false;
            }

            if (File.Exists(srcF))
            {

                // A bare name such as "out.obj" has no directory part, so no folder is created and
                // the copy goes to the working directory.
                if (string.IsNullOrEmpty(Path.GetDirectoryName(destF)) == false && Directory.Exists(Path.GetDirectoryName(destF)) == false)
                {
                    Directory.CreateDirectory(Path.GetDirectoryName(destF));
                }
                if (overWrite)
                {
                    File.Copy(srcF, destF, overWrite);
                    return true;
                }
                else
                {
                    // Without overwrite, an existing destination means no copy and a false result.
                    if (File.Exists(destF) == false)
                    {
                        File.Copy(srcF, destF, overWrite);
                        return true;
                    }
                }
            }
            return false;
        }
    }
}
