/*
 * Maps an existing point-cloud file into memory and reads and writes values through a raw pointer
 * at byte offsets the caller supplies. OpenMemoryFile first reads the version header with an
 * ordinary reader and picks a format reader-writer from the main version number. It then creates a
 * uniquely named mapping over the whole file and pins a pointer to the view. Each Read and Write
 * method dereferences memoryPointer plus the caller's position and advances that position by the
 * size of the value. CloseMemoryFile releases the pointer and disposes the view and the mapping.
 * Every accessor needs a successful OpenMemoryFile first, and the caller must keep positions
 * inside the file's length.
 */
using renreTra.DataStructures;
using System;
using System.Diagnostics;
using System.IO;
using System.IO.MemoryMappedFiles;

namespace renreTra.MemoryFile
{
    public class FileToolMemoryMapping : FileToolBase
    {
        #region Private Member

        private MemoryMappedFile memoryMappedFile;
        private MemoryMappedViewAccessor memoryMappedViewAccessor;
        /// <summary>
        /// Stays unset if the version's main number is neither 1 nor 2.
        /// </summary>
        public FileFormatReaderWriterBase _formatReaderWriter;
        private string fileName = string.Empty;

        private string memoryName = string.Empty;
        /// <summary>
        /// Set by AcquirePointer in OpenMemoryFile; all offsets are counted from the first byte of
        /// the file, header included.
        /// </summary>
        private unsafe byte* memoryPointer = null;

        private FileVersionInfo mFileVersion = new FileVersionInfo();

        //для создания разных имен для файлов в памяти, они не могут быть одинаковые при самотоятельном обращении через процессы
        private static int ProcessCounter = 1;

        #endregion

        #region Public Property

        public FileVersionInfo FileVersion
        {
            get { return mFileVersion; }
            set { mFileVersion = value; }
        }

        #endregion

        #region Constructor

        public unsafe FileToolMemoryMapping()
        {
        }

        #endregion

        public void Flush()
        {
            // Writes changed view pages back to the file; it throws NullReferenceException when no
            // file is open.
            memoryMappedViewAccessor.Flush();
        }

        public override unsafe byte ReadByte(ref long ReaderPosition)
        {
            // The position is an absolute byte offset from the start of the mapping; it is
            // advanced by the width of the value so that sequential calls walk through a record.
            byte res = *(byte*)((long)memoryPointer + ReaderPosition);
            ReaderPosition = ReaderPosition + 1;
            return res;
        }

        public override unsafe void WriteByte(ref long ReaderPosition, byte value)
        {
            *(byte*)((long)memoryPointer + ReaderPosition) = value;
            ReaderPosition += 1;
        }

        public override unsafe short ReadInt16(ref long ReaderPosition)
        {
            short* ptr = (short*)((long)memoryPointer + ReaderPosition);
            short res = *(ptr + 0);
            ReaderPosition = ReaderPosition + 2;
            return res;
        }

        public override unsafe ushort ReadUInt16(ref long ReaderPosition)
        {
            ushort* ptr = (ushort*)((long)memoryPointer + ReaderPosition);
            ushort res = *(ptr + 0);
            ReaderPosition = ReaderPosition + 2;
            return res;
        }

        public override unsafe void WriteUInt16(ref long ReaderPosition, ushort value)
        {
            ushort* ptr = (ushort*)((long)memoryPointer + ReaderPosition);
            *(ptr+0) = value;
            ReaderPosition = ReaderPosition + 2;
        }

        public override unsafe int ReadInt32(ref long ReaderPosition)
        {
            int* ptr = (int*)((long)memoryPointer + ReaderPosition);
            int res = *(ptr + 0);
            ReaderPosition = ReaderPosition + 4;
            return res;
        }

        public override unsafe long ReadInt64(ref long ReaderPosition)
        {
            long* ptr = (long*)((long)memoryPointer + ReaderPosition);
            long res = *(ptr + 0);
            ReaderPosition = ReaderPosition + 8;
            return res;
        }

        public override unsafe float ReadFloat(ref long ReaderPosition)
        {
            float* ptr = (float*)((long)memoryPointer + ReaderPosition);
            float res = *(ptr + 0);
            ReaderPosition = ReaderPosition + 4;
            return res;
        }

        public override unsafe void WriteFloat(ref long ReaderPosition, float value)
        {
            float* ptr = (float*)((long)memoryPointer + ReaderPosition);
            *(ptr + 0) = value;
            ReaderPosition = ReaderPosition + 4;
        }

        public override unsafe double ReadDouble(ref long ReaderPosition)
        {
            double* ptr = (double*)((long)memoryPointer + ReaderPosition);
            double res = *(ptr + 0);
            ReaderPosition = ReaderPosition + 8;
            return res;
        }

        public unsafe bool OpenMemoryFile(string filename)
        {
            fileName = filename;

            //Reading FileVersion
            try
            {
                // A failure here returns before the counter is touched or a mapping is created.
                ReadFileVersion(fileName);
            }
            catch (Exception ex)
            {
                garvotorMessageBox.ShowMessage("Error Opening File: " + ex.Message);
                return false;
            }

            if (FileVersion.VersionNumberMAIN == 1)
                _formatReaderWriter = new FileFormatStandard();
            else if (FileVersion.VersionNumberMAIN == 2)
                _formatReaderWriter = new FileFormatStandardIntensityAndFilterIndex();

            // With process id 4120 and counter 3 the name is "pc_memoryfile_4120_3".
            memoryName = "pc_memoryfile_" + Process.GetCurrentProcess().Id.ToString() + "_" + ProcessCounter.ToString();
            ProcessCounter++;

            try
            {
                // A capacity of 0 makes the mapping as large as the file on disk, and the file
                // must already exist.
                memoryMappedFile = MemoryMappedFile.CreateFromFile(fileName, FileMode.Open, memoryName, 0, MemoryMappedFileAccess.ReadWrite);
                if (memoryMappedFile != null)
                {
                    // Offset 0 and size 0 give a view from the start of the file to its end.
                    memoryMappedViewAccessor = memoryMappedFile.CreateViewAccessor(0, 0, MemoryMappedFileAccess.ReadWrite);
                    if (memoryMappedViewAccessor != null)
                    {
                        // AcquirePointer adds a reference to the view handle that must be balanced
                        // by ReleasePointer in CloseMemoryFile.
                        memoryMappedViewAccessor.SafeMemoryMappedViewHandle.AcquirePointer(ref memoryPointer);

                        return true;
                    }
                }
            }
            catch (Exception ex)
            {
                garvotorMessageBox.ShowMessage("Error Opening File: " + ex.Message);
            }
            return false;
        }

        void ReadFileVersion(string filename)
        {
            // File.Open with this overload allows no sharing, so the using block closes the reader
            // before the mapping opens the same file.
            using (BinaryReader Reader = new BinaryReader(File.Open(filename, FileMode.Open, FileAccess.Read)))
            {
                // ReadString expects the length-prefixed string written by
                // BinaryWriter.Write(string), followed by three Int32 values; for files made by
                // MemoryFileHelperWrite this yields main version 2.
                mFileVersion.VersionComment = Reader.ReadString();
                mFileVersion.VersionNumberMAIN = Reader.ReadInt32();
                mFileVersion.VersionNumberSECOND = Reader.ReadInt32();
                mFileVersion.VersionNumberTHIRD = Reader.ReadInt32();
            }
        }

        public unsafe void CloseMemoryFile()
        {
            // The pointer is released before the handle is closed, so the reference taken in
            // OpenMemoryFile is returned first.
            if ((long)memoryPointer != 0)
            {
                memoryMappedViewAccessor.SafeMemoryMappedViewHandle.ReleasePointer();
                memoryPointer = null;
                memoryMappedViewAccessor.SafeMemoryMappedViewHandle.Close();
            }

            // Each field is set to null after it is disposed, so a second call finds nothing left
            // to do.
            if (memoryMappedViewAccessor != null)
            {
                memoryMappedViewAccessor.Dispose();
                memoryMappedViewAccessor = null;
            }


            if (memoryMappedFile != null)
            {
                memoryMappedFile.Dispose();
                memoryMappedFile = null;
            }
        }

        #region VersionInfo

        #region FileVersionInfo

        /// <summary>
        /// Plain holder for the header values; until ReadFileVersion fills them in, they stay at an
        /// empty comment and zeros.
        /// </summary>
        public class FileVersionInfo
        {
            #region Constructor

            public FileVersionInfo()
            {
            }

            #endregion

            #region Private Members

            private string mVersionComment = string.Empty;
            private int VersionNumberMain = 0;
            private int VersionNumberSecond = 0;
            private int VersionNumberThird = 0;

            #endregion

            #region Public Properties

            public string VersionComment
            {
                get { return mVersionComment; }
                set { mVersionComment = value; }
            }

            public int VersionNumberMAIN
            {
                get { return VersionNumberMain; }
                set { VersionNumberMain = value; }
            }

            public int VersionNumberSECOND
            {
                get { return VersionNumberSecond; }
                set { VersionNumberSecond = value; }
            }

            public int VersionNumberTHIRD
            {
                get { return VersionNumberThird; }
                set { VersionNumberThird = value; }
            }

            #endregion
        }

        #endregion

        #endregion
    }
}
