/*
 * Holds an image placed in the drawing between two corner vertices, together with the information
 * needed to find its file. The bitmap is created lazily: GetSkiaBitmap and LoadImageFile create a
 * SkiaBitmap object, and LoadImageFile fills it from the resolved path. Path resolution tries a
 * preview path, the stored path, a shared base folder and the current project folder, each with
 * several extensions. The stored path, file name, description, corners, activity and opacity are
 * handed to the serializer; the bitmap is not.
 */
using System;
using System.IO;
using System.IO.Compression;

using caldero;
using galnono;
using solsaBex;

namespace BralaVel
{
    [Serializable]
    public class CAD_ImageContainer : CAD_Data_Base, SerializationInterface
    {
        /// <summary>
        /// A static folder shared by all instances, used as the second search location in
        /// GetFilePath.
        /// </summary>
        public static string FileBasePath = string.Empty;

        public string FilePath = string.Empty;

        public string FileName = string.Empty;

        /// <summary>
        /// When this is not empty it overrides all other search locations; ClearPreviewData resets
        /// it.
        /// </summary>
        public string PreviewFilePath = String.Empty;

        public string Description = string.Empty;

        public bool IsActive = true;

        public double Opacity = 1.0;	

        /// <summary>
        /// Excluded from serialization, so after loading it stays null until a bitmap is created
        /// again.
        /// </summary>
        [NonSerialized]
        public garvotor_interface_Bitmap InternalBitmap=null;

        public CAD_Vertex_2D Vertex1 = new CAD_Vertex_2D();

        public CAD_Vertex_2D Vertex2 = new CAD_Vertex_2D();

        public CAD_ImageContainer()
        {
            ;
        }

        public override void DefineSerializationData(SerializationCallback cb)
        {
            cb.HandleVersion(1);
            cb.AddString(ref this.FilePath);
            cb.AddString(ref this.FileName);
            cb.AddString(ref this.Description);
            SerializationInterface isi = cb.AddObject(Vertex1);
            SerializationInterface si1 = cb.AddObject(Vertex2);
            cb.AddBool(ref this.IsActive);
            cb.AddDouble(ref this.Opacity);          
        }

        public void ClearPreviewData()
        {
            this.PreviewFilePath = "";
        }

        /// <summary>
        /// Creates an empty bitmap object only if some file path resolves; it does not load the
        /// file, so LoadImageFile is still needed to get pixel data.
        /// </summary>
        public garvotor_interface_Bitmap GetSkiaBitmap()
        {
            if (InternalBitmap == null)
            {
                string tmp;
                bool bret = GetFilePath(out tmp);
                if (bret == true)
                {
                    InstantiateBitmap();
                }
            }
            return this.InternalBitmap;
        }
        

        private void InstantiateBitmap()
        {
            if (this.InternalBitmap == null)
            {
                this.InternalBitmap = new lorlaZa.SkiaBitmap();
            }          
        }

        /// <summary>
        /// Returns true in every case, even when no path resolves; IsImageFileCompleteLoaded tells
        /// whether pixel data is actually present.
        /// </summary>
        internal override bool LoadImageFile()
        {
            if (this.InternalBitmap == null)
            {
                InstantiateBitmap();
            }
            if (this.InternalBitmap.IsBitmapNull() == false)
            {
                return true;
            }
            string tmp;
            bool bret = GetFilePath(out tmp);
            if (bret == true)
            {
                this.InternalBitmap.LoadBitmap(tmp);   
            }
            return true;
        }

        internal override bool IsImageFileCompleteLoaded()
        {
            if (this.InternalBitmap == null)
            {
                return false;
            }
            return !this.InternalBitmap.IsBitmapNull();
        }


        /// <summary>
        /// Search order: the preview path alone if one is set, otherwise FilePath, then
        /// FileBasePath\FileName, then the current master project's folder\FileName. Example: with
        /// FilePath "C:\img\plan" and only "C:\img\plan.png" on disk, the result is that .png path.
        /// </summary>
        public bool GetFilePath(out string completePath)
        {
            if (this.PreviewFilePath.Length > 0)
            {
                return GetFilePath(PreviewFilePath, out completePath);
            }
            if (GetFilePath(this.FilePath, out completePath))
            {
                return true;
            }
            if (GetFilePath(FileBasePath + "\\" + FileName, out completePath))
            {
                return true;
            }
            if (GetFilePath(caltaBex.projectManagermentInterface._Instance.CurrentMasterProject.ProjectPath + "\\" + FileName, out completePath))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Tries basepath as given, then with .jpg, .png, .bmp, .pdf and .tif appended, and returns
        /// the first that exists; on failure completePath is left holding the .tif candidate.
        /// </summary>
        private bool GetFilePath(string basepath, out string completePath)
        {
            completePath = basepath;
            if (System.IO.File.Exists(completePath))
            {
                return true;
            }
            completePath = basepath + ".jpg";
            if (System.IO.File.Exists(completePath))
            {
                return true;
            }
            completePath = basepath + ".png";
            if (System.IO.File.Exists(completePath))
            {
                return true;
            }
            completePath = basepath + ".bmp";
            if (System.IO.File.Exists(completePath))
            {
                return true;
            }
            completePath = basepath + ".pdf";
            if (System.IO.File.Exists(completePath))
            {
                return true;
            }
            completePath = basepath + ".tif";
            if (System.IO.File.Exists(completePath))
            {
                return true;
            }
            return false;
        }

        public override bool drawObject(lorlaZa.localDisplayList displaylist)
        {
            
            // An inactive image is skipped only when the layer-wide DrawImageData switch is off;
            // with that switch on, the image is drawn whatever IsActive says.
            if (caltaBex.projectCadLayerEntry.DrawImageData == false)
            {
                if (IsActive == false)
                {
                    return false;
                }
            }
            // Passes InternalBitmap as it is, which is null if nothing has been created yet, along
            // with the stored FilePath.
            displaylist.AddImageInternal(this.Vertex1.X, this.Vertex1.Y, this.Vertex2.X, this.Vertex2.Y, 5, this.InternalBitmap, this.FilePath);
            return true;
        }
    }


}
