/*
 * Copies files on behalf of a task and records each target path, so that a later rollback can
 * delete them. Callers clear the record with StartFileCopyWithRollback, then call
 * CopyFileFromToWithRollback or AddTargetFilename for each file, and call RollbackCopiedFiles if
 * the batch must be undone.
 */
using fennoNor.garvotor_fileManager;
using System.Collections.Generic;
using System.IO;

namespace solvino.garvotor_taskManager
{
    public class FileSystemTaskTool
    {
        private taskDescriptionBase UsedTask = null;
        private List<string> CopiedFiles = new List<string>();
        public FileSystemTaskTool(taskDescriptionBase task)
        {
            UsedTask = task;
        }

        public void StartFileCopyWithRollback()
        {
            CopiedFiles.Clear();
        }

        public int GetCopiedFilesCount()
        {
            return CopiedFiles.Count;
        }
        
        /// <summary>
        /// Returns true only when every recorded file that still exists was deleted; files already
        /// missing are skipped, not counted as failures. The record is not cleared afterwards.
        /// </summary>
        public bool RollbackCopiedFiles()
        {
            int failCount = 0;
            foreach (string s in CopiedFiles)
            {
                if (File.Exists(s))
                {
                    if (!FileSystemTool.DeleteFile(s))
                    {
                        failCount++;
                    }
                }
            }
            return failCount == 0;
        }

        public void AddTargetFilename(string targetfilename)
        {
            CopiedFiles.Add(targetfilename);
        }
        public bool CopyFileFromToWithRollback(string sourcefilename, string targetfilename)
        {
            // The target is recorded before it is opened, so a partly written or cancelled copy
            // can still be removed by rollback.
            CopiedFiles.Add(targetfilename);
            using (BinaryReader r = new BinaryReader(File.Open(sourcefilename,FileMode.Open,FileAccess.Read,FileShare.Read)))
            {
                // FileMode.CreateNew throws IOException if the target already exists.
                using (BinaryWriter w = new BinaryWriter(File.Open(targetfilename, FileMode.CreateNew, FileAccess.Write, FileShare.Delete)))
                {
                    // Data is copied in 1024-byte chunks, and cancellation is checked after each
                    // written chunk. A cancel returns false and leaves the partial file on disk.
                    byte[] buffer = new byte[1024];
                    int buffersize;

                    while ((buffersize = r.Read(buffer, 0, buffer.Length)) > 0)
                    {
                        w.Write(buffer, 0, buffersize);
                        if (UsedTask.IsTaskCancelled()) { return false; }
                    }
                }
            }
            // Only after a complete copy are the source and target sizes compared.
            if (!FileSystemTool.CheckFilesForSameSize(sourcefilename, targetfilename)) { return false; }
            return true;
        }
    }
}
