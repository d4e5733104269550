/*
 * Imports raster images into a CAD layer and places them in drawing coordinates. GeoInfo reads
 * placement data first from a world file next to the image and then from GeoTIFF tags. bitmapTool
 * copies the image into the project's images folder, loads it in a background task, and derives
 * the corner points from the georeference or from a default 1000-unit width. It then adds an
 * outline polyline and the image to the layer, and later calls move, scale or rotate that image.
 * bitmapRotationTool rotates a whole CAD layer and moves its bounding box's minimum corner back to
 * where it was.
 */
using System;
using System.IO;
using System.Text;
using BralaVel;
using System.Windows.Forms;
using fenreNo;
using GeometrieManager;
using caltaBex;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Data.Common;
using valtenia.VectorGeometry;
using solsaBex;
using torvaRel;
using galnono;
 
namespace melvoRio
{
    /// <summary>
    /// Its two extent fields are replaced by CalculateExtents, so DoFunctionRotate must fill both
    /// before MoveToOldLayerPoint uses them.
    /// </summary>
    public class bitmapRotationTool
    {
        public GeoExtents OldLayerExtents = new GeoExtents();
        public GeoExtents NewLayerExtents = new GeoExtents();


        public bitmapRotationTool()
        {

        }

        /// <summary>
        /// Records ext as the old or new box and then extends it with the XY of lines, 2D lines and
        /// polyline vertices. Other CAD object types add nothing, and a node that is not a layer
        /// entry leaves ext as it is after Init.
        /// </summary>
        public void CalculateExtents(GeoExtents ext,CommonDataObjectNode BaseNode,bool isNew)
        {
            if (isNew)
            {
                NewLayerExtents = ext;
            }
            else
            {
                OldLayerExtents = ext;
            }

            ext.Init();         

            if (BaseNode.InternalObject is projectCadLayerEntry)
            {
                var layer = (projectCadLayerEntry)BaseNode.InternalObject;

                foreach (var cadobject in layer.CadLayer.CADObjectList)
                {
                    if (cadobject is CAD_Line)
                    {
                        var line = (CAD_Line)cadobject;
                        var d = ext.ExtendByCoord(line.StartVertex.X, line.StartVertex.Y);
                        d = ext.ExtendByCoord(line.EndVertex.X, line.EndVertex.Y);

                    }
                    else if (cadobject is CAD_Line_2D)
                    {
                        var line = (CAD_Line_2D)cadobject;
                        var d = ext.ExtendByCoord(line.StartVertex.X, line.StartVertex.Y);
                        d = ext.ExtendByCoord(line.EndVertex.X, line.EndVertex.Y);

                    }
                    else if (cadobject is CAD_Polyline)
                    {
                        var line = (CAD_Polyline)cadobject;
                        // The foreach casts each vertex to CAD_Vertex_3D, so a vertex of another
                        // type throws InvalidCastException.
                        foreach (CAD_Vertex_3D vertex in line.Vertices)
                        {
                            var d = ext.ExtendByCoord(vertex.X, vertex.Y);
                        }

                    }

                }
            }
        }

        /// <summary>
        /// Shifts the layer by the negated minimum of NewLayerExtents so that corner lands on
        /// (0,0). Example: a minimum of (120,45) gives a shift of (-120,-45).
        /// </summary>
        public void MoveToNullpoint(CommonDataObjectNode BaseNode)
        {
            if (BaseNode.InternalObject is projectCadLayerEntry)
            {
                var layer = (projectCadLayerEntry)BaseNode.InternalObject;

                transformationDefinitionMoveRotateScale2D rotTransform = new transformationDefinitionMoveRotateScale2D();
                rotTransform.SetTranslation(NewLayerExtents.MinPoint.X * -1, NewLayerExtents.MinPoint.Y * -1);
                
                BaseNode.Transform(rotTransform);
            }
        }

        /// <summary>
        /// Shifts by old minimum minus new minimum. Example: an old minimum of (100,50) and a
        /// minimum of (-30,20) after rotation give a shift of (130,30).
        /// </summary>
        public void MoveToOldLayerPoint(CommonDataObjectNode BaseNode)
        {
            if (BaseNode.InternalObject is projectCadLayerEntry)
            {
                var layer = (projectCadLayerEntry)BaseNode.InternalObject;


                var x = OldLayerExtents.MinPoint.X - NewLayerExtents.MinPoint.X;
                var y = OldLayerExtents.MinPoint.Y - NewLayerExtents.MinPoint.Y;

                transformationDefinitionMoveRotateScale2D transform = new transformationDefinitionMoveRotateScale2D();
                transform.SetTranslation(x, y);

                BaseNode.Transform(transform);
            }

        }

        /// <summary>
        /// The order matters. Old extents are measured first, the layer is rotated, new extents are
        /// measured, and then the shift restores the lower-left bounding corner to its pre-rotation
        /// position.
        /// </summary>
        public void DoFunctionRotate(double angle, CommonDataObjectNode BaseNode)
        {
            CalculateExtents(OldLayerExtents, BaseNode, false);

            transformationDefinitionMoveRotateScale2D transRot = new transformationDefinitionMoveRotateScale2D();
            transRot.SetRotation( 0, 0,angle);


            BaseNode.Transform(transRot);

            CalculateExtents(NewLayerExtents, BaseNode, true);

            this.MoveToOldLayerPoint(BaseNode);
           
        }
    }


    /// <summary>
    /// Holds georeference values from either reader. The readers shown fill only the raster size,
    /// pixel size, skews, upper-left corner, EPSG and the flag.
    /// </summary>
    public class GeoInfo
    {
        public Dictionary<string, string> Parameters { get; set; } = new Dictionary<string, string>();

        public GeoInfo() { }

        public string Datum { get; set; }
        public double UpperLeftX { get; set; }
        public double UpperLeftY { get; set; }
        public double RasterXSize { get; set; }
        public double RasterYSize { get; set; }
        public double PixelWidth { get; set; }
        public double PixelHeight { get; set; }
        public string ProjectionCoordinateSystem { get; set; }
        public string Projection { get; set; }
        public double XSkew { get; set; }
        public double YSkew { get; set; }
        public bool IsGeoreferenced { get; set; }

        public string EPSG { get; set; }

        /// <summary>
        /// Liest GeoTIFF-Tags aus einer Datei.
        /// </summary>
        /// <param name="filePath">Dateipfad zur TIFF-Datei</param>
        /// <returns>GeoInfo-Objekt mit georeferenzieren Parametern</returns>
        public static GeoInfo FromGeoTiff(string filePath)
        {
            // Starts as not georeferenced. Any exception while reading leaves that flag false,
            // although the raster size may already be set.
            var info = new GeoInfo();
            info.IsGeoreferenced = false;
            try
            {
                var tags = GeoTiffMetaData.Read(filePath);

                info.RasterXSize = tags.Width;
                info.RasterYSize = tags.Height;
                info.IsGeoreferenced = tags.HasGeoreference;

                if (info.IsGeoreferenced)
                {
                    var gt = tags.GeoTransform;
                    // Index order of the six values: upper-left X, pixel width, X skew, upper-left
                    // Y, Y skew, pixel height. The pixel height is kept with its sign here, unlike
                    // in FromWorldFile.
                    info.UpperLeftX = gt[0];
                    info.PixelWidth = gt[1];
                    info.XSkew = gt[2];
                    info.UpperLeftY = gt[3];
                    info.YSkew = gt[4];
                    info.PixelHeight = gt[5];
                    // Stays null when the file carries no EPSG code.
                    info.EPSG = tags.EpsgCode?.ToString();
                }
            }
            catch (Exception ex)
            {
            }

            return info;
        }

        /// <summary>
        /// Liest WorldInfo aus der JGW.
        /// </summary>
        /// <param name="imageFilePath">Dateipfad zur JPG-Datei</param>
        /// <returns>GeoInfo-Objekt mit georeferenzieren Parametern</returns>
        public static GeoInfo FromWorldFile(string imageFilePath)
        {
            var info = new GeoInfo();

            // 1) Den erwarteten .jgw-Pfad bestimmen
            string jgwPath;
            // An empty path, which comes from an unsupported extension, or a missing world file
            // means the image counts as not georeferenced.
            GetWorldFileName(imageFilePath, out jgwPath);
            if (string.IsNullOrEmpty(jgwPath) || !File.Exists(jgwPath))
            {
                info.IsGeoreferenced = false;
                return info;
            }

            try
            {
                // 2) Alle Zeilen (nicht-leere) einlesen
                var lines = File.ReadAllLines(jgwPath, Encoding.GetEncoding("ISO-8859-1"));

                // 3) Zeilen müssen in Reihenfolge enthalten sein:
                //    1) A  = PixelSize X
                //    2) D  = Y-Skew (Zeile 2)
                //    3) B  = X-Skew (Zeile 3)
                //    4) E  = Pixel-Height (negativ)
                //    5) C  = Upper-Left Longitude (Top-Left X)
                //    6) F  = Upper-Left Latitude  (Top-Left Y)
                if (lines.Length >= 6)
                {
                    // The invariant culture makes '.' the decimal separator regardless of the
                    // system locale.
                    var ci = System.Globalization.CultureInfo.InvariantCulture;
                    var numberStyle = System.Globalization.NumberStyles.Any;

                    double pixelWidth, yskew, xskew, pixelHeight, ulx, uly;

                    // Zeile 1 → PixelWidth (A)
                    if (double.TryParse(lines[0], numberStyle, ci, out pixelWidth))
                        info.PixelWidth = pixelWidth;

                    // Zeile 2 → YSkew (D)
                    if (double.TryParse(lines[1], numberStyle, ci, out yskew))
                        info.YSkew = yskew;

                    // Zeile 3 → XSkew (B)
                    if (double.TryParse(lines[2], numberStyle, ci, out xskew))
                        info.XSkew = xskew;

                    // Zeile 4 → PixelHeight (E) – ist meist negativ, wir nehmen den Betrag
                    if (double.TryParse(lines[3], numberStyle, ci, out pixelHeight))
                        info.PixelHeight = Math.Abs(pixelHeight);

                    // Zeile 5 → Upper-Left X (C)
                    if (double.TryParse(lines[4], numberStyle, ci, out ulx))
                        info.UpperLeftX = ulx;

                    // Zeile 6 → Upper-Left Y (F)
                    if (double.TryParse(lines[5], numberStyle, ci, out uly))
                        info.UpperLeftY = uly;

                    // Once six lines exist, the result counts as georeferenced even if a line
                    // failed to parse, and that value stays 0.
                    info.IsGeoreferenced = true;
                }
                else
                {
                    info.IsGeoreferenced = false;
                }
            }
            catch
            {
                info.IsGeoreferenced = false;
            }

            return info;
        }

        /// <summary>
        /// Ermittelt den erwarteten .jgw-Dateinamen anhand des Bild-Dateinamens.
        /// </summary>
        private static void GetWorldFileName(string filepath, out string worldpath)
        {
            // The extension is upper-cased so matching ignores case. Example: plan.tif becomes
            // plan.TFW. Extensions not listed, such as .tiff, leave worldpath empty.
            var ext = Path.GetExtension(filepath).ToUpper();
            var ending = "";

            worldpath = "";

            if (ext.Equals(".JPG"))
            {
                ending = ".JGW";
            }

            else if (ext.Equals(".JPEG"))
            {
                ending = ".JGW";
            }

            else if (ext.Equals(".TIF"))
            {
                ending = ".TFW";
            }

            else if (ext.Equals(".PNG"))
            {
                ending = ".PGW";
            }

            if (ending != "")
            {
                worldpath = filepath.Substring(0, filepath.Length - ext.Length) + ending;
            }
        }

      
    }


    public class bitmapTool
    {
        

        /// <summary>
        /// Layer that receives the outline and the image in CallImport.
        /// </summary>
        public  CAD_ObjectLayer CLAYER_IMAGE;
        /// <summary>
        /// Image container placed by CallImport and moved or scaled by the Set methods below.
        /// </summary>
        public CAD_ImageContainer_Position IMAGE;

        public double rotation;
        private double xOffset;
        private double yOffset;
        private double pixFactorX;
        private double pixFactorY;
        public bool isGeoReferenced; 

        public string selectedFilePath="";





        public bitmapTool()
        {



        }

        /// <summary>
        /// Returns true only when the bitmap loaded and both the outline and the image were added
        /// to imagelayer. Any exception is swallowed and gives false.
        /// </summary>
        public  bool CallImport(string filepath, CAD_ObjectLayer imagelayer)
        {
            var ret = false;
            try
            {

                this.CLAYER_IMAGE = imagelayer;

                // The copy goes to an images subfolder under the project base path and keeps the
                // original file name.
                var targetpath = InterfaceProjectManagement.Instance.IF_GetProjectBasePath() + "\\images\\" +  Path.GetFileName(Path.GetFileName(filepath));

                // An existing file with the same name is replaced, unless it is the source file itself.
                var copied = false;
                // The file is copied unless the source already is the target. In that case copied
                // stays false, so the failure branch never deletes the user's own file.
                if (!File.Exists(targetpath) || !string.Equals(Path.GetFullPath(filepath), Path.GetFullPath(targetpath), StringComparison.OrdinalIgnoreCase))
                { 
                    var overwrite = true;
                    File.Copy(filepath, targetpath, overwrite);
                    copied = true;
                }
                
        
                // Georeference is read from the source path, because a world file sits beside the
                // original image and is not copied. GeoTIFF tags are only consulted when no world
                // file gives a georeference.
                var geoInformation = GeoInfo.FromWorldFile(filepath);

                if (!geoInformation.IsGeoreferenced)
                {
                    geoInformation = GeoInfo.FromGeoTiff(filepath);
                }

                this.isGeoReferenced = geoInformation.IsGeoreferenced;
                this.IMAGE = new CAD_ImageContainer_Position();
                this.IMAGE.FileName = Path.GetFileNameWithoutExtension(targetpath);
                this.IMAGE.Description = targetpath;
                var ext = Path.GetExtension(targetpath);
                // Only FilePath gets an upper-case extension, for example plan.jpg becomes
                // plan.JPG, while FileName and Description keep the original.
                targetpath = targetpath.Substring(0, targetpath.Length - ext.Length) + ext.ToUpper();
                IMAGE.FilePath = targetpath;

                // cancelled starts true and is cleared only when the task reports success, so any
                // failed or aborted load takes the else branch.
                var task = new LoadBitmapsTask();
                task.Image = this.IMAGE;
                task.StandardProgressBarMessage = "Lade Bitmap " + IMAGE.FileName + " bitte warten...";
                task.PerformAsBackgroundTaskAndWait();

                if (!task.cancelled)
                {
                    var pxx = IMAGE.GetSkiaBitmap().Width;
                    var pxy = IMAGE.GetSkiaBitmap().Height;
                    // Example: a 4000×3000 bitmap gives 1.333, so the default rectangle is 1000 ×
                    // 750 units.
                    double aspectRatio = (double)pxx / (double)pxy;

                    if (!this.isGeoReferenced)
                    {
                        this.IMAGE.Vertex1.X = 0;
                        this.IMAGE.Vertex1.Y = 0;
                        {
                            this.IMAGE.Vertex2.X = 1000;
                            this.IMAGE.Vertex2.Y = 1000 / aspectRatio;
                        }
                        this.IMAGE.InsertPoint.X = 0;
                        this.IMAGE.InsertPoint.Y = 0;
                    }
                    else
                    {
                        // Derived from X skew over pixel width. It is only stored in this field,
                        // and the image's Angle is set separately through SetRotation.
                        this.rotation = Math.Atan(geoInformation.XSkew / geoInformation.PixelWidth);

                        // Example: 2000 × 1000 pixels at a pixel size of 0.5 give 1000 × 500
                        // units. Vertex1 is the lower-left corner at upper-left Y minus 500, and
                        // Vertex2 is the upper-right corner. Abs keeps this correct for a negative
                        // GeoTIFF pixel height.
                        var worldWidth  = pxx * geoInformation.PixelWidth;
                        var worldHeight = Math.Abs(pxy * geoInformation.PixelHeight);

                        this.IMAGE.Vertex1.X = geoInformation.UpperLeftX;
                        this.IMAGE.Vertex1.Y = geoInformation.UpperLeftY - worldHeight;

                        this.IMAGE.InsertPoint.X = IMAGE.Vertex1.X;
                        this.IMAGE.InsertPoint.Y = IMAGE.Vertex1.Y;

                        this.IMAGE.Vertex2.X = geoInformation.UpperLeftX + worldWidth;
                        this.IMAGE.Vertex2.Y = geoInformation.UpperLeftY;

                    }

                    // The outline runs lower-left, lower-right, upper-right, upper-left and back
                    // to the first point, so the polygon is closed. It is added to the layer
                    // before the image.
                    CAD_Polyline imageTemplate = new CAD_Polyline();

                    imageTemplate.AddPoint(this.IMAGE.Vertex1.X, this.IMAGE.Vertex1.Y);
                    imageTemplate.AddPoint(this.IMAGE.Vertex2.X, this.IMAGE.Vertex1.Y);
                    var r = imageTemplate.AddPoint(this.IMAGE.Vertex2.X, this.IMAGE.Vertex2.Y);
                    imageTemplate.AddPoint(this.IMAGE.Vertex1.X, this.IMAGE.Vertex2.Y);
                    var p = imageTemplate.AddPoint(this.IMAGE.Vertex1.X, this.IMAGE.Vertex1.Y);

                    CLAYER_IMAGE.Add(imageTemplate);
                    CLAYER_IMAGE.Add(this.IMAGE);


                    ret = true;
                }

                else
                {
                    // Any unsuccessful load ends here. The copy is removed only if this call made
                    // it.
                    MessageInterface.Instance.ShowMessageBox("Fehler beim Lesen/Erstellen der Bilddatei", "Bild zu groß!", IconTypes.Warnung);
                    ret = false;

                    if (copied && File.Exists(targetpath))
                    {
                        File.Delete(targetpath);
                    }                  
                }

            }

            catch(Exception ex)
            {
                ret = false;
            }

            return ret;


        }

        /// <summary>
        /// Its Image field is replaced by the caller with the position container before the task
        /// runs.
        /// </summary>
        private class LoadBitmapsTask : solvino.garvotor_taskManager.taskDescriptionBase
        {
            internal CAD_ImageContainer Image = new CAD_ImageContainer();
            internal bool cancelled = true;
            public override void EventTaskPerformingMainfunction()
            {
                bool loaded = this.Image.LoadImageFile();
            }

            public override void EventAfterTaskPerforming()
            {
               
                    // This is the only place that clears cancelled, so the import proceeds only
                    // when the task framework reports success.
                    if (this.IsTaskSuccessfull())
                    {
                        this.cancelled = false;
                    }
               
                
            }
        }

        /// <summary>
        /// Returns false when the dialog is cancelled or the user declines to overwrite an existing
        /// image.
        /// </summary>
        public bool CallImport(CAD_ObjectLayer imagelayer)
        {
            bool ret = false;

            if (SelectFile())
            {
                ret = CallImport(this.selectedFilePath, imagelayer);
            }

            return ret;
        }


        /// <summary>
        /// Asks for confirmation when a file of the same name already exists in the project's
        /// images folder, and only a Yes answer continues.
        /// </summary>
        bool SelectFile()
        {
            bool ret = false;
            //oeffne explorer
            OpenFileDialog openFileExplorer = new OpenFileDialog();
            openFileExplorer.Title = "Bild auswählen";
            openFileExplorer.Filter = "Bilddatein (*.jpg,*.tif,*.png)|*.jpg;*.jpeg;*.tif;*.png";
            if (openFileExplorer.ShowDialog() == DialogResult.OK)
            {
                //abfrage ob wirklich eingefügt werden soll
                bool userWantsToOverwrite = false;
                var path = InterfaceProjectManagement.Instance.IF_GetProjectBasePath() + "\\images\\" + Path.GetFileName(Path.GetFileName(openFileExplorer.FileName));
                if (!File.Exists(path))
                {
                    userWantsToOverwrite = true;
                }
                else
                {
                    var result = garvotorMessageBox.ShowMessage("Bild gibt es schon im Projekt, Bild überschreiben?");
                    if (result == DialogResult.Yes)
                    {
                        userWantsToOverwrite = true;
                    }
                }

                if (userWantsToOverwrite)
                {
                    this.selectedFilePath = openFileExplorer.FileName;
                    ret = true;
                }
            }

            return ret;
        }

        /// <summary>
        /// Moves the image so its point (px,py) lands on the world point (wx,wy) while keeping its
        /// size. Example: Vertex1 (0,0), Vertex2 (1000,750), p (200,100) and w (5200,3100) give
        /// Vertex1 (5000,3000), Vertex2 (6000,3750) and InsertPoint (5200,3100).
        /// </summary>
        public void SetImageInsertpoint(double px, double py, double wx, double wy)
        {
            var dMx = px - IMAGE.Vertex1.X;
            var dMy = py - IMAGE.Vertex1.Y;

            var dVx = IMAGE.Vertex2.X - IMAGE.Vertex1.X;
            var dVy = IMAGE.Vertex2.Y - IMAGE.Vertex1.Y;

            IMAGE.Vertex1.X = 0 - dMx + wx;
            IMAGE.Vertex1.Y = 0 - dMy + wy;

            IMAGE.Vertex2.X = IMAGE.Vertex1.X + dVx;
            IMAGE.Vertex2.Y = IMAGE.Vertex1.Y + dVy;


            IMAGE.InsertPoint.X = wx;
            IMAGE.InsertPoint.Y = wy;




        }


        /// <summary>
        /// Scales about InsertPoint, so that point keeps its relative place in the image. Example:
        /// InsertPoint (5200,3100), Vertex1 (5000,3000), Vertex2 (6000,3750) and factor 2 give
        /// Vertex1 (4800,2900) and Vertex2 (6800,4400).
        /// </summary>
        public void SetImageScale(double factor)
        {
            var dx1 = (IMAGE.InsertPoint.X - IMAGE.Vertex1.X) * factor - (IMAGE.InsertPoint.X - IMAGE.Vertex1.X);
            var dy1 = (IMAGE.InsertPoint.Y - IMAGE.Vertex1.Y) * factor - (IMAGE.InsertPoint.Y - IMAGE.Vertex1.Y);

            var dx2 = (IMAGE.Vertex2.X - IMAGE.Vertex1.X) * factor; 
            var dy2 = (IMAGE.Vertex2.Y - IMAGE.Vertex1.Y) * factor;

            IMAGE.Vertex1.X = IMAGE.Vertex1.X - dx1;
            IMAGE.Vertex1.Y = IMAGE.Vertex1.Y - dy1;

            IMAGE.Vertex2.X = IMAGE.Vertex1.X + dx2;
            IMAGE.Vertex2.Y = IMAGE.Vertex1.Y + dy2;



        }

        /// <summary>
        /// Scales about InsertPoint along X only, so the width changes and the aspect ratio with
        /// it.
        /// </summary>
        public void SetImageScaleX(double factor)
        {
            var dx1 = (IMAGE.InsertPoint.X - IMAGE.Vertex1.X) * factor - (IMAGE.InsertPoint.X - IMAGE.Vertex1.X);
            var dx2 = (IMAGE.Vertex2.X - IMAGE.Vertex1.X) * factor;

            IMAGE.Vertex1.X = IMAGE.Vertex1.X - dx1;
            IMAGE.Vertex2.X = IMAGE.Vertex1.X + dx2;
 
        }

        /// <summary>
        /// Scales about InsertPoint along Y only, so the height changes and the aspect ratio with
        /// it.
        /// </summary>
        public void SetImageScaleY(double factor)
        {
            var dy1 = (IMAGE.InsertPoint.Y - IMAGE.Vertex1.Y) * factor - (IMAGE.InsertPoint.Y - IMAGE.Vertex1.Y);
            var dy2 = (IMAGE.Vertex2.Y - IMAGE.Vertex1.Y) * factor;

            IMAGE.Vertex1.Y = IMAGE.Vertex1.Y - dy1;
            IMAGE.Vertex2.Y = IMAGE.Vertex1.Y + dy2;

        }

        /// <summary>
        /// Converts radians to degrees for Angle. Example: π/2 becomes 90.
        /// </summary>
        public void SetRotation(double angle)
        {
            this.IMAGE.Angle = (angle * 180 / Math.PI);
        }



        public bool SelectInsertPoint()
        {
            return false;


        }

    }
}
