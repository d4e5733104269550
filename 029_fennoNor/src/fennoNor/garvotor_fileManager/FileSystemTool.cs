/*
 * Provides file and directory helpers for deriving path names, copying, moving, deleting and
 * checking files. Most of them are static and report failure as a false or zero result instead of
 * throwing. Copies can be checked by comparing byte lengths through GetFileSize, and the "closed"
 * checks build on CheckFileInUse, which tries an exclusive read open. Folder copies recurse
 * through PerformDeepCopyFromToDirectory and count failures in one static counter, which each pass
 * of DeepCopyFromToDirectory resets and reads, repeating whole passes while errors remain. An
 * instance holds one path, set by SetCompleteFileName, that its instance getters derive names
 * from.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Diagnostics;
using System.Threading;

namespace fennoNor.garvotor_fileManager
{
    public class FileSystemTool
    {
        /// <summary>
        /// Wraps one full path, and ToString yields only its file name part, so "C:\in\a.xml" shows
        /// as "a.xml".
        /// </summary>
        public class FileEntry
        {
            public string CompleteFilePath = string.Empty;

            public FileEntry(string filepath)
            {
                CompleteFilePath = filepath;
            }
            public override string ToString()
            {
                return System.IO.Path.GetFileName(CompleteFilePath);
            }
        }

        /// <summary>
        /// Each unit is the previous one shifted left by ten more bits, which gives 1024, 1048576
        /// and 1073741824 bytes.
        /// </summary>
        const int KILO_SHIFT = 10;
        public const int SIZE_KIB = 1 << KILO_SHIFT;
        public const int SIZE_MIB = 1 << (KILO_SHIFT * 2);
        /// <summary>
        /// The shift is done in int arithmetic and then widened to long, and 1 &lt;&lt; 30 still
        /// fits in an int.
        /// </summary>
        public const long SIZE_GIB = 1 << (KILO_SHIFT * 3);

        /// <summary>
        /// Shared by every deep copy call: each pass resets it, and PerformDeepCopyFromToDirectory
        /// raises it for each failed folder, file or size check.
        /// </summary>
        private static int DeepCopyErrorCounter = 0; 

        public FileSystemTool()
        {
        }

        /// <summary>
        /// Keeps the directory and prefixes the file name, so "C:\a\b.txt" becomes "C:\a\_b.txt".
        /// </summary>
        public static string CreateNewFilenameWithUnderline(string oldfilename)
        {
            string pathname = System.IO.Path.GetDirectoryName(oldfilename);
            string filename = System.IO.Path.GetFileName(oldfilename);
            return System.IO.Path.Combine(pathname, "_" + filename);
        }

        /// <summary>
        /// Set through SetCompleteFileName and read by the instance getters below, so it has to be
        /// set before they are called.
        /// </summary>
        private string _completeFileName = string.Empty;

        public void SetCompleteFileName(string name)
        {
            _completeFileName = name;
        }

        /// <summary>
        /// Returns only the directory part of the stored path, so "C:\data\a.txt" gives "C:\data".
        /// </summary>
        public string GetFilePath()
        {
            string retval = System.IO.Path.GetDirectoryName(_completeFileName);
            return retval;
        }

        /// <summary>
        /// Joins the parts with a literal backslash and a dot, so "C:\data\a.txt" with "csv" gives
        /// "C:\data\a.csv". Pass the extension without a leading dot, because ".csv" would give
        /// "a..csv".
        /// </summary>
        public string GetCompleteFilenameWithOtherExtension(string ext)
        {
            string retval = System.IO.Path.GetDirectoryName(_completeFileName);
            string filename = System.IO.Path.GetFileNameWithoutExtension(_completeFileName);
            return retval + @"\" + filename + "." + ext;
        }

        /// <summary>
        /// Works like GetCompleteFilenameWithOtherExtension, but on the given path instead of the
        /// stored one.
        /// </summary>
        public static string CreateCompleteFilepathWithOtherExtension(string filepath, string ext)
        {
            string retval = System.IO.Path.GetDirectoryName(filepath);
            string filename = System.IO.Path.GetFileNameWithoutExtension(filepath);
            return retval + @"\" + filename + "." + ext;
        }

        /// <summary>
        /// Replaces only the file name, so "C:\data\a.txt" with "b.log" gives "C:\data\b.log".
        /// </summary>
        public string GetCompleteFilenameInSameDirectory(string otherfilename)
        {
            string retval = System.IO.Path.GetDirectoryName(_completeFileName);
            return System.IO.Path.Combine(retval, otherfilename);
        }

        /// <summary>
        /// Takes the parent of its first argument, so "C:\a\b.txt" with "c.txt" gives "C:\a\c.txt",
        /// and a folder path "C:\a\sub" with "c.txt" also gives "C:\a\c.txt".
        /// </summary>
        public static string CreateCompleteFilepathInSameDirectory(string directoryname, string otherfilename)
        {
            string retval = System.IO.Path.GetDirectoryName(directoryname);
            return System.IO.Path.Combine(retval, otherfilename);
        }


        /// <summary>
        /// Copies the file under its own name into the target folder and overwrites an existing
        /// file there. An empty source or target string, or any exception, gives false.
        /// </summary>
        public static bool CopyFileToDirectory(string filetomove, string targetdirectory, bool checkForSuccess = false)
        {
            try
            {
                if (filetomove.Length > 0)
                {
                    if (targetdirectory.Length > 0)
                    {
                        string targetname = System.IO.Path.Combine(targetdirectory, SaveGetFileName(filetomove));
                        System.IO.File.Copy(filetomove, targetname, true);
                        if (checkForSuccess)
                        {
                            // With checkForSuccess, a copy whose length differs from the source,
                            // or whose source or copy is missing, is reported as false even though
                            // the file was written.
                            if (CheckFilesForSameSize(filetomove, targetname) == false)
                            {
                                return false;
                            }
                        }
                        return true;
                    }
                }
            }
            catch
            {
            }
            return false;
        }

        /// <summary>
        /// Returns the part after the last directory separator, so "C:\a\b.txt" gives "b.txt".
        /// </summary>
        public static string SaveGetFileName(string filepath)
        {
            string retval = string.Empty;
            try
            {
                retval = System.IO.Path.GetFileName(filepath);
            }
            catch
            {
                char[] listinalid = System.IO.Path.GetInvalidPathChars();
                foreach (char c in listinalid)
                {
                    string newfilepath = filepath.Replace(c, '_');
                }

                //nicht nachtraeglich den name anzupassen
                retval = Path.GetFileName(filepath);
            }
            return retval;
        }

        /// <summary>
        /// Drops the last extension along with the directory, so "C:\a\b.tar.gz" gives "b.tar".
        /// </summary>
        public static string SaveGetFileNameWithoutExtension(string filepath)
        {
            string retval = string.Empty;
            try
            {
                retval = System.IO.Path.GetFileNameWithoutExtension(filepath);
            }
            catch
            {
                char[] listinalid = System.IO.Path.GetInvalidPathChars();
                foreach (char c in listinalid)
                {
                    string newfilepath = filepath.Replace(c, '_');
                }

                //nicht nachtraeglich den name anzupassen
                retval = Path.GetFileNameWithoutExtension(filepath);
            }
            return retval;
        }

        /// <summary>
        /// Returns the extension without its dot and in upper case, so "report.pdf" gives "PDF". A
        /// name without an extension gives an empty string.
        /// </summary>
        public static string SaveGetFileExtension(string filepath)
        {
            string retval = string.Empty;
            try
            {
                retval = System.IO.Path.GetExtension(filepath);

            }
            catch
            {
                char[] listinalid = System.IO.Path.GetInvalidPathChars();
                foreach (char c in listinalid)
                {
                    string newfilepath = filepath.Replace(c, '_');
                }

                //nicht nachtraeglich den name anzupassen
                retval = Path.GetExtension(filepath);
            }

            // Replace removes every dot, which for a GetExtension result is only the leading one.
            retval = retval.Replace(".", string.Empty);
            retval = retval.ToUpper();

            return retval;
        }


        /// <summary>
        /// Copies to an exact target path and overwrites it. Any exception gives false, and
        /// checkForSuccess adds the length comparison from CheckFilesForSameSize.
        /// </summary>
        public static bool CopyFileFromTo(string filetomove, string targetfilename, bool checkForSuccess = false)
        {
            try
            {
                System.IO.File.Copy(filetomove, targetfilename, true);
                if (checkForSuccess)
                {
                    if (CheckFilesForSameSize(filetomove, targetfilename) == false)
                    {
                        return false;
                    }
                }
            }
            catch
            {
                return false;
            }

            return true;
        }


        /// <summary>
        /// Copies into the target folder, waits until the source can be opened exclusively, and
        /// then deletes the source. If the wait times out, the copy stays, the source is kept and
        /// the result is false.
        /// </summary>
        public static bool MoveFileByCopyAndDelete(string filetomove, string targetdirectory)
        {
            bool retval = false;
            string completepath = System.IO.Path.Combine(targetdirectory, System.IO.Path.GetFileName(filetomove));
            try
            {
                System.IO.File.Copy(filetomove, completepath, true);
                // Deleting a file that another process still holds open would throw, so the wait
                // comes first. WaitUntilFileClosed can block for several minutes.
                if (!WaitUntilFileClosed(filetomove))
                {
                    return false;
                }
                System.IO.File.Delete(filetomove);
                retval = true;
            }
            catch
            {
                retval = false;
            }

            return retval;
        }


        /// <summary>
        /// Strips only a leading dot, so "a.txt" gives "txt". A name without an extension gives an
        /// empty string, and the case is kept, unlike in SaveGetFileExtension.
        /// </summary>
        public static string GetFileExtension(string filename)
        {
            string retval = System.IO.Path.GetExtension(filename);
            if (retval.Length > 1)
            {
                if (retval[0] == '.')
                {
                    retval = retval.Remove(0, 1);
                }
            }
            return retval;
        }

        public static bool FileHasExtension(string filename, string ext)
        {
            bool retval = false;

            // The comparison is case-insensitive through ToUpper, so "A.XML" matches "xml". The
            // ext argument must not carry a dot, because GetFileExtension has removed it on the
            // other side.
            if (ext.ToUpper().CompareTo(GetFileExtension(filename).ToUpper()) == 0)
            {
                retval = true;
            }

            return retval;
        }

        /// <summary>
        /// Looks only at the top level of the folder and matches extensions case-insensitively and
        /// without a dot. With throwexception false, a missing folder yields an empty list.
        /// </summary>
        public static List<string> GetFilelistByExtension(string pathname, string extension, bool throwexception = true)
        {
            List<string> tmResult = new List<string>();

            if (System.IO.Directory.Exists(pathname))
            {
                string[] directoryfilenames = System.IO.Directory.GetFiles(pathname);
                for (int i = 0; i < directoryfilenames.Length; i++)
                {
                    string ext = GetFileExtension(directoryfilenames[i]);
                    if (ext.ToUpper().CompareTo(extension.ToUpper()) == 0)
                    {
                        tmResult.Add(directoryfilenames[i]);
                    }
                }
            }
            else if (throwexception)
            {
                throw new Exception(pathname + " : directory doesn't exist !");
            }

            return tmResult;
        }

        /// <summary>
        /// Uses the same scan as GetFilelistByExtension, but a missing folder always throws and
        /// each match is wrapped in a FileEntry.
        /// </summary>
        public static List<FileEntry> GetFileEntryListByExtension(string pathname, string extension)
        {
            List<FileEntry> tmResult = new List<FileEntry>();

            if (System.IO.Directory.Exists(pathname))
            {
                string[] directoryfilenames = System.IO.Directory.GetFiles(pathname);
                for (int i = 0; i < directoryfilenames.Length; i++)
                {
                    string ext = GetFileExtension(directoryfilenames[i]);
                    if (ext.ToUpper().CompareTo(extension.ToUpper()) == 0)
                    {
                        FileEntry newEntry = new FileEntry(directoryfilenames[i]);
                        tmResult.Add(newEntry);
                    }
                }
            }
            else
            {
                throw new Exception(pathname + " : directory doesn't exist !");
            }

            return tmResult;
        }


        public static bool CheckDirectoryExists(string filepath)
        {
            bool retval = false;

            // An empty string returns false before the file system is touched.
            if (filepath.Length > 0)
            {
                if (System.IO.Directory.Exists(filepath))
                {
                    retval = true;
                }
            }
            return retval;
        }

        /// <summary>
        /// Checks only the shape of the string, not whether the file exists. "C:\a\b" fails the
        /// extension check, and ".txt" fails the name check because its name part is empty.
        /// </summary>
        public static bool IsValidFilename(string filepath, bool checkname = true, bool checkextension = true)
        {
            bool retval = true;
            if (filepath.Length == 0)
            {
                return false;
            }
            if (checkname)
            {
                if (System.IO.Path.GetFileNameWithoutExtension(filepath).Length == 0)
                {
                    return false;
                }
            }
            if (checkextension)
            {
                if (System.IO.Path.GetExtension(filepath).Length == 0)
                {
                    return false;
                }
            }
            return retval;
        }



        public static bool CheckFileExists(string filepath)
        {
            bool retval = false;

            if (filepath.Length > 0)
            {
                if (System.IO.File.Exists(filepath))
                {
                    retval = true;
                }
            }
            return retval;
        }

        /// <summary>
        /// Needs three exclusive opens in a row, about 100 ms apart, so a writer that briefly lets
        /// go of the file is less likely to be mistaken for a finished one. A free file costs at
        /// least about 200 ms here.
        /// </summary>
        public static bool CheckFileExistsAndClosed(string filepath)
        {
            bool retval = false;
            if (filepath.Length > 0)
            {
                if (System.IO.File.Exists(filepath))
                {
                    if (CheckFileInUse(filepath) == false)
                    {
                        Thread.Sleep(100);
                        if (CheckFileInUse(filepath) == false)
                        {
                            Thread.Sleep(100);
                            if (CheckFileInUse(filepath) == false)
                            {
                                retval = true;
                            }
                        }
                    }
                }
            }

            return retval;
        }

        /// <summary>
        /// GetFileSize also returns zero when it cannot read the length, so a file whose size
        /// cannot be read is treated as empty here.
        /// </summary>
        public static bool CheckFileExistsAndClosedAndNotEmpty(string filepath)
        {
            if (CheckFileExistsAndClosed(filepath))
            {
                if (GetFileSize(filepath) > 0)
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Returns 0 on any failure, so a missing file and an empty file look the same.
        /// </summary>
        public static long GetFileSize(string filepath)
        {
            long retval = 0;
            try
            {
                FileInfo fi = new FileInfo(filepath);
                retval = fi.Length;
            }
            catch
            {
            }
            return retval;
        }

        /// <summary>
        /// Both files must exist. Equal lengths count as a match even when the contents differ, and
        /// two empty files match.
        /// </summary>
        public static bool CheckFilesForSameSize(string fileONE, string fileTWO)
        {
            try
            {
                if (System.IO.File.Exists(fileONE))
                {
                    if (System.IO.File.Exists(fileTWO))
                    {
                        long sizeOne = GetFileSize(fileONE);
                        long sizeTwo = GetFileSize(fileTWO);
                        if (sizeOne == sizeTwo)
                        {
                            return true;
                        }
                    }
                }
            }
            catch
            {
            }
            return false;
        }

        /// <summary>
        /// Unlike CheckFilesForSameSize, two empty files do not count as a match here.
        /// </summary>
        public static bool CheckFilesForSameSizeAndNotEmpty(string fileONE, string fileTWO)
        {
            try
            {
                if (System.IO.File.Exists(fileONE))
                {
                    if (System.IO.File.Exists(fileTWO))
                    {
                        long sizeOne = GetFileSize(fileONE);
                        long sizeTwo = GetFileSize(fileTWO);
                        if (sizeOne>0 && sizeTwo>0 && sizeOne == sizeTwo)
                        {
                            return true;
                        }
                    }
                }
            }
            catch
            {
            }
            return false;
        }




        /// <summary>
        /// Walks the tree depth first with the check that does not wait. Subfolders are only
        /// visited when every file at this level could be opened, and any exception counts as not
        /// closed.
        /// </summary>
        public static bool CheckAllFilesInDirectoryClosed(string maindirpath)
        {
            bool retval = true;

            try
            {
                string[] allfiles = System.IO.Directory.GetFiles(maindirpath);
                foreach (string filename in allfiles)
                {
                    try
                    {
                        if (CheckFileExistsAndClosedWithoutWait(filename) == false)
                        {
                            retval = false;
                        }
                    }
                    catch
                    {
                        retval = false;
                    }
                }
                // Once a file at this level is busy the result is already false, so the scan of
                // the subtree is skipped.
                if (retval)
                {
                    string[] allsubdirs = System.IO.Directory.GetDirectories(maindirpath);
                    foreach (string dirname in allsubdirs)
                    {
                        try
                        {
                            if (CheckAllFilesInDirectoryClosed(dirname) == false)
                            {
                                retval = false;
                            }
                        }
                        catch
                        {
                            retval = false;
                        }
                    }
                }
            }
            catch
            {
                retval = false;
            }

            return retval;
        }




        /// <summary>
        /// Makes a single exclusive-open attempt with no pauses. Any exception, such as one from a
        /// null path, gives false.
        /// </summary>
        public static bool CheckFileExistsAndClosedWithoutWait(string filepath)
        {
            bool retval = false;

            try
            {
                if (filepath.Length > 0)
                {
                    if (System.IO.File.Exists(filepath))
                    {
                        if (CheckFileInUse(filepath) == false)
                        {
                            retval = true;
                        }
                    }
                }
            }
            catch
            {
            }

            return retval;
        }

        /// <summary>
        /// Tries to open the file for reading with FileShare.None, which fails while any other
        /// handle is open. Every exception, access denied included, counts as in use, and a missing
        /// file counts as not in use.
        /// </summary>
        public static bool CheckFileInUse(string filepath)
        {
            bool retval = false;
            if (System.IO.File.Exists(filepath))
            {
                System.IO.FileStream stream = null;
                try
                {
                    stream = System.IO.File.Open(
                        filepath,
                        System.IO.FileMode.Open,
                        System.IO.FileAccess.Read,
                        System.IO.FileShare.None);
                }
                catch
                {
                    retval = true;
                }
                finally
                {
                    // The stream is closed at once, so the check itself does not keep the file
                    // locked for the caller.
                    if (stream != null)
                    {
                        try
                        {
                            stream.Close();
                        }
                        catch
                        {
                        }
                    }
                }
            }
            return retval;
        }

        /// <summary>
        /// Polls every 500 ms and gives up with false once more than five minutes have passed since
        /// polling began. A missing file returns false at once.
        /// </summary>
        public static bool WaitUntilFileClosed(string filepath)
        {
            bool retval = false;
            if (System.IO.File.Exists(filepath))
            {
                // Holds the moment polling began, and the elapsed time below is measured from it.
                DateTime endTime = System.DateTime.Now;

                do
                {
                    if (FileSystemTool.CheckFileInUse(filepath))
                    {
                        Thread.Sleep(500);
                        TimeSpan delta = System.DateTime.Now - endTime;
                        if (delta.TotalMinutes > 5)
                        {
                            break;
                        }
                    }
                    else
                    {
                        // Pauses another 500 ms even after the file opened freely, so every true
                        // result takes at least half a second.
                        Thread.Sleep(500);
                        retval = true;
                        break;
                    }
                }
                while (true);

            }
            else
            {
                retval = false;
            }

            return retval;
        }

        /// <summary>
        /// Deletes the top-level files one by one and ignores each failure. Subfolders and the
        /// folder itself are only removed when recursive is true, so removedir has no effect on its
        /// own. True means the folder could be listed, not that everything was deleted.
        /// </summary>
        public static bool ClearDirectory(string dirpath, bool recursive = false, bool removedir = false)
        {
            bool retval = false;

            try
            {
                string[] allfiles = System.IO.Directory.GetFiles(dirpath);
                foreach (string filename in allfiles)
                {
                    try
                    {
                        System.IO.File.Delete(filename);
                    }
                    catch
                    {
                    }
                }

                if (recursive)
                {
                    string[] allsubdirs = System.IO.Directory.GetDirectories(dirpath);
                    foreach (string dirname in allsubdirs)
                    {
                        try
                        {
                            // Here recursive is always true, so each subfolder is deleted with all
                            // of its content.
                            System.IO.Directory.Delete(dirname, recursive);
                        }
                        catch
                        {
                        }
                    }
                    if (removedir)
                    {
                        try
                        {
                            System.IO.Directory.Delete(dirpath);
                        }
                        catch
                        {
                        }
                    }
                }

                retval = true;
            }
            catch
            {
            }

            return retval;
        }

        /// <summary>
        /// Removes each subfolder whose whole tree has no file written at or after checktime.
        /// Folders that cannot be checked or deleted are skipped.
        /// </summary>
        public static bool ClearSubDirectoriesOlderThan(string dirpath, DateTime checktime)
        {
            bool retval = false;

            try
            {
                string[] allsubdirs = System.IO.Directory.GetDirectories(dirpath);
                foreach (string dirname in allsubdirs)
                {
                    try
                    {
                        if (CheckAllFilesOlderThan(dirname, checktime))
                        {
                            System.IO.Directory.Delete(dirname, true);
                        }
                    }
                    catch
                    {
                    }
                }
            }
            catch
            {
            }

            return retval;
        }

        public static bool CheckAllFilesOlderThan(string dirpath, DateTime checktime)
        {
            bool retval = true;
            DirectoryInfo di = new DirectoryInfo(dirpath);
            // Stops at the first file that is not older. An empty folder tree counts as older, so
            // empty subfolders are removed by ClearSubDirectoriesOlderThan, and listing exceptions
            // pass up to the caller.
            foreach (FileInfo fi in di.GetFiles())
            {
                if (CheckFileOlderThan(fi, checktime))
                {
                    //DO NOTHING
                }
                else
                {
                    retval = false;
                    break;
                }
            }
            if (retval)
            {
                // Subfolders are only checked when every file at this level passed, because one
                // newer file already decides the result.
                string[] allsubdirs = System.IO.Directory.GetDirectories(dirpath);
                foreach (string dirname in allsubdirs)
                {
                    if (CheckAllFilesOlderThan(dirname, checktime))
                    {
                        //DO NOTHING
                    }
                    else
                    {
                        retval = false;
                        break;
                    }
                }
            }

            return retval;
        }


        /// <summary>
        /// The comparison is strict, so a file written exactly at checktime is not older.
        /// </summary>
        public static bool CheckFileOlderThan(FileInfo fileinfo, DateTime checktime)
        {
            bool retval = false;

            try
            {
                if (fileinfo.LastWriteTime < checktime)
                {
                    retval = true;
                }
            }
            catch
            {
            }
            return retval;
        }

        public static bool DeleteFile(string filepath)
        {
            try
            {
                if (System.IO.File.Exists(filepath))
                {
                    System.IO.File.Delete(filepath);
                    return true;
                }
            }
            catch
            {
            }
            return false;
        }

        public static int DeleteFilesByExtension(string pathname, string ext)
        {
            int retval = 0;

            // A missing folder throws from GetFilelistByExtension, because the default
            // throwexception is used.
            List<string> filelist = GetFilelistByExtension(pathname, ext);
            foreach (string str in filelist)
            {
                bool check = DeleteFile(str);
                // The count goes up for each listed file whether or not its deletion succeeded.
                retval++;
            }

            return retval;
        }

        /// <summary>
        /// An existing folder counts as success, so callers can call this before every write.
        /// </summary>
        public static bool CreateDirectory(string pathname)
        {
            bool retval = false;
            if (System.IO.Directory.Exists(pathname) == false)
            {
                try
                {
                    DirectoryInfo di = System.IO.Directory.CreateDirectory(pathname);
                    retval = true;
                }
                catch
                {
                    retval = false;
                }
            }
            else
            {
                retval = true;
            }

            return retval;
        }

        public static bool MoveDirectory(string source, string target)
        {
            try
            {
                // Tries a plain move first. If that throws, for example across volumes, the source
                // is deep-copied and then removed with ClearDirectory using recursive and
                // removedir.
                System.IO.Directory.Move(source, target);
                return true;
            }
            catch
            {
                // The call with two strings resolves to the overload without flags, which uses
                // size checks and repeats passes until one has no errors.
                if (DeepCopyFromToDirectory(source, target))
                {
                    //complettes source dir
                    ClearDirectory(source, true, true);
                    return true;
                }
            }

            return false;
        }

        public static bool DeepCopyFromToDirectory(string sourcedirectory, string targetdirectory)
        {
            // The result of creating the target is not checked, so a target that cannot be created
            // shows up as copy errors instead.
            bool result = CreateDirectory(targetdirectory);
            DirectoryInfo diSource = new DirectoryInfo(sourcedirectory);
            DirectoryInfo diTarget = new DirectoryInfo(targetdirectory);
            return DeepCopyFromToDirectory(diSource, diTarget);
        }

        public static bool DeepCopyFromToDirectory(string sourcedirectory, string targetdirectory, bool checkFileSize = true, bool repeatWhileError = true)
        {
            // Works like the overload above, but passes the size-check and repeat flags on.
            bool result = CreateDirectory(targetdirectory);
            DirectoryInfo diSource = new DirectoryInfo(sourcedirectory);
            DirectoryInfo diTarget = new DirectoryInfo(targetdirectory);
            return DeepCopyFromToDirectory(diSource, diTarget, checkFileSize, repeatWhileError);
        }


        public static bool DeepCopyFromToDirectory(
            DirectoryInfo source,
            DirectoryInfo target,
            bool checkFileSize = true,
            bool repeatWhileError = true)
        {
            bool retVal = false;

            // Each pass copies the whole tree again with overwrite. With repeatWhileError, the
            // method waits five seconds and repeats for as long as a pass reports errors, and
            // without it a failed pass returns false.
            bool repeat = true;
            while (repeat)
            {
                repeat = false;
                // The counter is shared static state, so it also counts errors from any deep copy
                // running at the same time.
                DeepCopyErrorCounter = 0;

                // Only the counter decides success, because the returned flag is overwritten level
                // by level inside the recursion.
                bool check = PerformDeepCopyFromToDirectory(source, target);
                if (DeepCopyErrorCounter == 0)
                {
                    retVal = true;
                }
                else if (repeatWhileError)
                {
                    repeat = true;
                    System.Threading.Thread.Sleep(5000);
                }
            }

            return retVal;

        }
    /// <summary>
    /// Runs one pass over a single level; subfolders recurse through this method, so an error below
    /// adds to the caller's counter and is retried by the caller's pass.
    /// </summary>
    private static bool PerformDeepCopyFromToDirectory(DirectoryInfo source, DirectoryInfo target, bool checkFileSize = true)
        {
            // Subfolders are handled before the files of this level, and each one is created in
            // the target and then filled recursively.
            bool retVal = true;

            foreach (DirectoryInfo directory in source.GetDirectories())
            {
                try
                {
                    // A failure inside the recursion has already raised the counter, so the caller
                    // relies on DeepCopyErrorCounter rather than on this return value.
                    retVal = PerformDeepCopyFromToDirectory(directory, target.CreateSubdirectory(directory.Name), checkFileSize);
                }
                catch
                {
                    DeepCopyErrorCounter++;
                    retVal = false;
                }
            }

            try
            {
                // A failure to list the files counts as one error for the whole level.
                foreach (FileInfo file in source.GetFiles())
                {
                    try
                    {
                        string copypath = System.IO.Path.Combine(target.FullName, file.Name);
                        // Existing copies are overwritten, so a repeated pass replaces files left
                        // behind by a failed one.
                        FileInfo copyFile = file.CopyTo(copypath, overwrite: true);
                        if (checkFileSize)
                        {
                            try
                            {
                                // Compares the source length with the length read back from the
                                // target path. A failed read there gives 0, which counts as an
                                // error unless the source is also empty.
                                long newSize = file.Length;
                                long copySize = FileSystemTool.GetFileSize(copypath);

                                if (newSize != copySize)
                                {
                                    DeepCopyErrorCounter++;
                                    retVal = false;
                                }
                            }
                            catch
                            {
                                DeepCopyErrorCounter++;
                                retVal = false;
                            }
                        }
                    }
                    catch
                    {
                        DeepCopyErrorCounter++;
                        retVal = false;
                    }
                }
            }
            catch
            {
                DeepCopyErrorCounter++;
                retVal = false;
            }

            return retVal;
        }


        /// <summary>
        /// Returns the local last-write time. For a missing file, FileInfo returns a default time
        /// instead of throwing.
        /// </summary>
        public static System.DateTime GetFileChangeTime(string filepath)
        {
            FileInfo fi = new FileInfo(filepath);
            return fi.LastWriteTime;
        }


        /// <summary>
        /// A missing file gives false.
        /// </summary>
        public static bool CheckFileIsReadOnly(string filepath)
        {
            if (File.Exists(filepath))
            {
                // Create a new FileInfo object.
                FileInfo fInfo = new FileInfo(filepath);

                // Get the FileInfo.Attributes property.
                if (fInfo.IsReadOnly)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Adds the flag with a bitwise OR so the other attributes stay, and a missing file gives
        /// false.
        /// </summary>
        public static bool SetFileReadOnly(string filepath)
        {
            bool retVal = File.Exists(filepath);
            if (retVal)
            {
                FileInfo fInfo = new FileInfo(filepath);
                // Get the FileInfo.Attributes property.
                FileAttributes attributes = fInfo.Attributes;
                // Set the FileInfo.Attributes to include the ReadOnly attribute;
                fInfo.Attributes = attributes | FileAttributes.ReadOnly;
                return true;
            }

            return false;
        }

        /// <summary>
        /// Clears only the read-only bit with AND NOT and leaves the other attributes as they are.
        /// </summary>
        public static bool SetFileReadAndWrite(string filepath)
        {
            bool retVal = File.Exists(filepath);
            if (retVal)
            {
                FileInfo fInfo = new FileInfo(filepath);
                // Get the FileInfo.Attributes property.
                FileAttributes attributes = fInfo.Attributes;
                // Set the FileInfo.Attributes without the ReadOnly attribute;
                fInfo.Attributes = attributes & ~FileAttributes.ReadOnly;
                return true;
            }

            return false;
        }

        /// <summary>
        /// Returns true only when the second file was written strictly later. A missing file
        /// reports a default early time instead of throwing, so a missing first file makes any
        /// existing second file newer.
        /// </summary>
        public static bool CheckSecondFileNewer(string firstfilename, string secondfilename)
        {
            try
            {
                FileInfo fi = new FileInfo(firstfilename);
                FileInfo si = new FileInfo(secondfilename);
                DateTime ftime = fi.LastWriteTime;
                DateTime stime = si.LastWriteTime;

                if (ftime < stime)
                {
                    return true;
                }
            }
            catch
            {
            }
            return false;
        }

        /// <summary>
        /// Returns true when the local copy is missing or the remote one is newer. If the local
        /// file exists and the remote one is missing, nothing is triggered.
        /// </summary>
        public static bool CheckTriggeredByFiles(string localfilename, string remotefilename)
        {
            if (System.IO.File.Exists(localfilename) == false)
            {
                return true;
            }
            if (System.IO.File.Exists(remotefilename))
            {
                if (CheckSecondFileNewer(localfilename, remotefilename))
                {
                    return true;
                }
            }

            return false;
        }


        /// <summary>
        /// Divides the byte length by 1048576, so 3145728 bytes gives 3.0, and a missing file gives
        /// 0.
        /// </summary>
        public static double GetFileSizeInMiB(string filePath)
        {
            if (File.Exists(filePath))
            {
                FileInfo fileInfo = new FileInfo(filePath);

                // Get length in bytes
                long lengthInBytes = fileInfo.Length;

                // Convert to MiB (1 MiB = 1,048,576 bytes)
                return (double)lengthInBytes / (1024.0 * 1024.0); // Just for Information --> 1,048,576;
            }
            return 0;
        }

        /// <summary>
        /// Adds onto the ref values rather than resetting them, so callers start them at zero.
        /// Three files of 512 bytes add 3 and 1536.
        /// </summary>
        public static void GetFileCountAndSize(string dirpath, ref int fileCount, ref double sizeInBytes, bool recursive = true)
        {
            // Files at this level are counted before the method descends. A listing exception
            // passes to the caller and leaves the totals partly added.
            DirectoryInfo di = new DirectoryInfo(dirpath);
            foreach (FileInfo fi in di.GetFiles())
            {
                fileCount++;
                // Sizes are summed as double, so very large totals lose whole-byte precision
                // instead of overflowing.
                sizeInBytes += fi.Length;
            }
            if (recursive)
            {
                string[] allsubdirs = System.IO.Directory.GetDirectories(dirpath);
                foreach (string dirname in allsubdirs)
                {
                    // The same ref variables are passed on, so the subfolder totals add to the
                    // caller's totals.
                    GetFileCountAndSize(dirname, ref fileCount, ref sizeInBytes, true);
                }
            }
        }

        /// <summary>
        /// Opens the path in explorer.exe, which exists on Windows. A path that is neither a folder
        /// nor a file does nothing, and the process object is not used.
        /// </summary>
        public static void StartExplorer(string path)
        {
            if (Directory.Exists(path) || File.Exists(path))
            {
                var newprocess = Process.Start("explorer.exe", path);
            }
        }
    }
}
