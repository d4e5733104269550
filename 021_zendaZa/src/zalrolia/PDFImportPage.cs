/*
 * Represents one imported PDF page as a CAD layer plus a positioned image, together with the paths
 * of its rendered bitmap. The name and file name read and write the layer, and the angle reads and
 * writes the image. The file methods delete, move or copy the bitmap at PDFImageSourcePath. The
 * nested PropertyPDFImportPage shows scale, name and rotation in a property grid and writes each
 * change straight into the page.
 */
using BralaVel;
using solsaBex;
using lorlaZa;
using caldero;
using fennoNor.garvotor_fileManager;
using Newtonsoft.Json;
using System;
using System.ComponentModel;

namespace zalrolia
{
    public class PDFImportPage : isl_interface_property
    {
        private CAD_ObjectLayer _cadLayer;
        private CAD_ImageContainer_Position _pdfImage;


        /// <summary>
        /// Maßstab der Seite
        /// </summary>
        public double PageScale { get; set; } = 100;

        /// <summary>
        /// Layer and image are stored without checks, and the members that use them dereference
        /// them with no null check, except ClearPreviewData.
        /// </summary>
        public PDFImportPage(CAD_ObjectLayer layer, CAD_ImageContainer_Position image, string bitmapFileNameOnly, string bitmapFilePath, string pdfImageTargetFile)
        {
            _cadLayer = layer;
            _pdfImage = image;
            PDFImageFileName = bitmapFileNameOnly;
            PDFImageSourcePath= bitmapFilePath;
            PDFImageTargetPath = pdfImageTargetFile;
        }

        public string PDFImageSourcePath { get; set; }

        public string PDFImageTargetPath { get; set; }
        public string PDFImageFileName { get; set; }

        /// <summary>
        /// The rotation in radians. Only the property-grid setter keeps it in step with PDFAngle,
        /// which is in degrees.
        /// </summary>
        public double PageAngle { get; set; }
        public bool IsSelected { get; set; }

        public string DisplayName 
        { 
            get
            {
                return _cadLayer.GetDisplayName();
            }
            set
            {
                _cadLayer.DisplayName = value;
            }
        }

        public string FileName
        {
            get
            {
                return _cadLayer.FileName;
            }
            set
            {
                _cadLayer.FileName = value;
            }
        }

        public void drawObject(lorlaZa.localDisplayList GL)
        {
            var result = _cadLayer.drawObject(GL);
        }


        public double PDFAngle
        {
            get { return _pdfImage.Angle; }
            set { _pdfImage.Angle = value; }
        }

        public garvotor_interface_Bitmap GetInternalBitmap()
        {
            return _pdfImage.InternalBitmap;
        }

        public override string ToString()
        {
            return _cadLayer.FileName;
        }

        public CAD_ObjectLayer GetCADLayerCopy()
        {
            // Returns whatever SerializationTool.DeepClone produces from the layer, not the held
            // layer itself.
            return SerializationTool.DeepClone(_cadLayer);
        }

        public void DeletePreviewImage()
        {
            var result = FileSystemTool.DeleteFile(PDFImageSourcePath);
        }

        public void MoveImageToProject()
        {
            // Only the directory part of PDFImageTargetPath is passed, so the file name in that
            // path plays no part here.
            var result = FileSystemTool.MoveFileByCopyAndDelete(PDFImageSourcePath, System.IO.Path.GetDirectoryName(PDFImageTargetPath));
        }

        public void CopyImageToProject()
        {
            FileSystemTool.CopyFileToDirectory(PDFImageSourcePath, System.IO.Path.GetDirectoryName(PDFImageTargetPath), false);
        }

        public void ClearPreviewData()
        {
           // The null-conditional call makes this do nothing when no image was given.
           _pdfImage?.ClearPreviewData();
        }





        public garvotor_interface_graphicInteractivePropertyData GetPropertyData(garvotor_interface_property_data info)
        {

            // The info argument is not read, and each call wraps this page in a new property
            // object.
            return graphicInteractivePropertyData.Create(new PropertyPDFImportPage(this));
        }

        /// <summary>
        /// Class-Definition für Eigenschaftenfenster
        /// </summary>
        [DefaultPropertyAttribute("")]
        public class PropertyPDFImportPage : graphicInteractivePropertyDataBase
        {
            PDFImportPage _currentDataObject;

            public PropertyPDFImportPage(PDFImportPage dataObject)
            {
                _currentDataObject = dataObject;
            }



            [Description("Maßstab der Seite")]
            [Category("Import")]
            [DisplayName("Maßstab")]
            public double PageScale
            {
                get
                {
                    return _currentDataObject.PageScale;
                }
                set
                {
                    _currentDataObject.PageScale= value;
                }
            }

            [Description("Name der Seite")]
            [Category("Import")]
            [DisplayName("Bezeichnung")]
            public string DisplayName
            {
                get
                {
                    return _currentDataObject.DisplayName;
                }
                set
                {
                    _currentDataObject.DisplayName = value;
                }
            }

            [Category("Import")]
            [Description("Winkel der Seitendrehung")]
            [DisplayName("Drehwinkel")]
            public double PDFAngle
            {
                get { return _currentDataObject.PDFAngle; }
                set
                {
                    // The C# remainder keeps the sign: 450 becomes 90, 720 becomes 0, and -90
                    // stays -90.
                    value %= 360;
                    _currentDataObject.PDFAngle = value;
                    // Converts degrees to radians for PageAngle: 90 gives 90 / 180 × π ≈ 1.5708.
                    _currentDataObject.PageAngle = value / 180.0 * Math.PI;
                }
            }

            /// <summary>
            /// Each setter above writes straight into the page, so there is nothing left to apply
            /// here.
            /// </summary>
            public override void SaveChanges()
            {
            }
        }
    }
}
