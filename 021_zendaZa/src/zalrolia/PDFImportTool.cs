/*
 * Imports a PDF as CAD layers, one per page. An external convert.exe runs twice on a background
 * thread: first with -dpi to write an XML description of the vector content, then with -images to
 * render PNG pages at a resolution lowered so the longer page side stays within MaxBitmapSize
 * pixels. CallImport sets the path fields, prepares the temp folder and XML file, and runs that
 * export through StartExternalImport while pumping UI messages. It then walks the PNGs whose names
 * start with the PDF's name. For each PNG it rereads the shared XML file and turns the path
 * commands of the matching page into 2D lines, or, with ImportVectorData off, into a frame around
 * the page size. It places the PNG as an image spanning the page extents and records the result as
 * a PDFImportPage.
 */
using GeometrieManager;
using WelvaNix;
using BralaVel;
using ralvelin;
using fenreNo;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using System.Xml;

namespace zalrolia
{
    /// <summary>
    /// One instance holds the paths and results of one import at a time; each CallImport overwrites
    /// the path fields and clears ImportedPagesPDF, so results of an earlier call must be taken
    /// before the next call.
    /// </summary>
    public class PDFImportTool
    {

        /// <summary>
        /// Replaced by a new layer for each PNG page inside CallImport; after the call it refers to
        /// the layer of the last page handled.
        /// </summary>
        private CAD_ObjectLayer _currentCadLayer = null;

        /// <summary>
        /// Set to the given path even when that file does not exist, just before CallImport returns
        /// false for it.
        /// </summary>
        public string FilePathCompletePDF { set; get; } = string.Empty;

        /// <summary>
        /// Holds the same path as FilePathCompletePDF once the file is known to exist; it is the
        /// value placed into both converter command lines.
        /// </summary>
        public string PDFFilePath { set; get; } = string.Empty;

        /// <summary>
        /// Page rectangle from (0,0) to the image_size values of the XML, recreated for each page
        /// and used by AddSingleBitmap to place the PNG; if no image_size element is read for a
        /// page it stays a freshly constructed GeoExtents.
        /// </summary>
        public GeoExtents ExtentsPDF { get; set; }

        /// <summary>
        /// Upper bound in pixels for the longer page side of the rendered bitmap; importExternal
        /// lowers the dpi when MaxDPI would exceed it.
        /// </summary>
        public int MaxBitmapSize { get; set; } = 8000;

        /// <summary>
        /// Resolution used for the vector export and the starting point for the bitmap resolution.
        /// </summary>
        public int MaxDPI { get; set; } = 350;

        public int VectorCleanMinCount { get; set; } = 10000;

        /// <summary>
        /// Filled by CallImport with one entry per PNG found; cleared at the start of every
        /// CallImport, even one that then returns false for a missing file.
        /// </summary>
        public List<PDFImportPage> ImportedPagesPDF { get; } = new List<PDFImportPage>();

        /// <summary>
        /// All of these are set by CallImport before the export thread starts, and the export
        /// methods and XML readers read them, so calling ImportPDF on its own would run convert.exe
        /// and XmlReader with empty paths.
        /// </summary>
        private string _pdfToolPath = string.Empty;
        private string _pdfDllPath = string.Empty;
        private string _pdfTempPath = string.Empty;
        private string _pdfVectorFilePath = string.Empty;
        /// <summary>
        /// PDF file name without extension, used as the prefix that selects this PDF's page PNGs in
        /// the images folder.
        /// </summary>
        private string _pdfNameOfFile = string.Empty;
        private string _pdfImageSourceFile = string.Empty;
        private string _pdfImageTargetFile = string.Empty;
        private string _projectPath = string.Empty;

        public PDFImportTool()
        {
        }

        /// <summary>
        /// When true, path data of each page becomes lines; when false, only a black frame built
        /// from image_size is added.
        /// </summary>
        public bool ImportVectorData { get; set; }

        /// <summary>
        /// Segments whose 2D length is not greater than this are dropped; with the default 0, every
        /// segment that passed the 0.001 distance check is kept.
        /// </summary>
        public double VectorRemoveMaxLength { get; set; }

        /// <summary>
        /// Entry point of the worker thread started in StartExternalImport; any exception from the
        /// export is swallowed, so the thread ends quietly and CallImport goes on with whatever
        /// PNGs exist.
        /// </summary>
        public void ImportPDF()
        {
            try
            {
                //Import nach external
                importExternal();
            }
            catch
            {
                // Do nothing
            }

        }

        private void importExternal()
        {
            // The vector export runs first because the bitmap resolution depends on the page size
            // it writes into the XML. Example: image_size 2500,1800 with MaxDPI 350 gives 2500 /
            // 72 * 350 ≈ 12153 pixels, above 8000, so dpi becomes (int)(350 * 8000 / 12153) = 230.
            int dpi = MaxDPI;

            int res = importExternalVECTOR(dpi);

            GeoExtents extentsLocalPDF = new GeoExtents();
            // If the extents cannot be read, no bitmap export runs at all.
            if (LoadVectorExtents(extentsLocalPDF))
            {
                // The longer side decides, so both width and height stay within MaxBitmapSize;
                // dividing by 72 treats the image_size values as units of 1/72 inch.
                double limitW = Math.Max(extentsLocalPDF.GetWidth(), extentsLocalPDF.GetHeight());
                double neededW = limitW / 72.0 * dpi;
                if (neededW > MaxBitmapSize)
                {
                    double scaleFactor = ((double)MaxBitmapSize) / neededW;
                    // The int cast truncates, so the resulting pixel size ends at or just below
                    // MaxBitmapSize rather than above it.
                    dpi = (int)((double)dpi * scaleFactor);
                }
                res = importExternalBITMAP(dpi);
            }
        }



        /// <summary>
        /// Runs convert.exe from the tool folder hidden and without the shell, and blocks until it
        /// exits; returns the exit code, or the dpi passed in if starting or waiting threw, after a
        /// message box.
        /// </summary>
        private int importExternalVECTOR(int dpi)
        {
            int value = dpi;
            string imagesFile = _pdfToolPath + @"\convert.exe";
            // The mode flag is followed by one string joined with backslashes from the tool
            // folder, the converter subfolder, the PDF path, the XML path and the dpi.
            string imagesArgs = " -dpi " + _pdfToolPath + @"\" + _pdfDllPath + @"\" + PDFFilePath + @"\" + _pdfVectorFilePath + @"\" + dpi.ToString() + " -imageformat PNG -excluded_images_listfile";

            try
            {
                //Create a new process and start it.
                Process cmd = new Process();
                cmd.EnableRaisingEvents = true;
                cmd.StartInfo.Arguments = imagesArgs;
                cmd.StartInfo.FileName = imagesFile;
                cmd.StartInfo.CreateNoWindow = true;
                cmd.StartInfo.UseShellExecute = false;
                // A missing convert.exe makes Start throw, which lands in the catch below and
                // shows the message box.
                bool exitCode = cmd.Start();
                Application.DoEvents();
                // Blocks this worker thread until convert.exe finishes; meanwhile
                // StartExternalImport keeps the UI thread pumping messages.
                cmd.WaitForExit();
                // ExitCode is read only after WaitForExit has returned, when the process has
                // ended.
                value = cmd.ExitCode;
            }
            catch (Exception ex)
            {
                DialogResult result1 = System.Windows.Forms.MessageBox.Show("Error in importExternalVECTOR : " + ex.Message);
            }

            return value;

        }

        /// <summary>
        /// Same process handling as importExternalVECTOR, but passes -images and the PNG name
        /// pattern of the images folder so the converter renders the pages at the dpi chosen in
        /// importExternal.
        /// </summary>
        private int importExternalBITMAP(int dpi)
        {
            int value = dpi;
            string imagesFile = _pdfToolPath + @"\convert.exe";
            string imagesArgs = " -images " + _pdfToolPath + @"\" + _pdfDllPath + @"\" + PDFFilePath + @"\" + _pdfImageSourceFile + @"\" + dpi.ToString() + " -imageformat PNG -excluded_images_listfile";

            try
            {
                //Create a new process and start it.
                Process cmd = new Process();
                cmd.EnableRaisingEvents = true;
                cmd.StartInfo.Arguments = imagesArgs;
                cmd.StartInfo.FileName = imagesFile;
                cmd.StartInfo.CreateNoWindow = true;
                cmd.StartInfo.UseShellExecute = false;
                bool exitCode = cmd.Start();
                Application.DoEvents();
                cmd.WaitForExit();
                value = cmd.ExitCode;
            }
            catch (Exception ex)
            {
                DialogResult result1 = System.Windows.Forms.MessageBox.Show("Error in importExternalVECTOR : " + ex.Message);
            }

            return value;

        }


        //Laden Extents
        private bool LoadVectorExtents(GeoExtents extentsPDF)
        {
            // Stays false unless an image_size element is found; if reading or parsing throws, a
            // message box is shown, the error is logged and false is returned, which makes
            // importExternal skip the bitmap export.
            bool result = false;

            try
            {
                using (XmlReader xmlReader = XmlReader.Create(_pdfVectorFilePath))
                {
                    while (xmlReader.Read())
                    {
                        // We only want to deal with the start elements (the ones with a name)
                        if (xmlReader.IsStartElement())
                        {
                            string value = xmlReader.GetAttribute("value");
                            string type = xmlReader.GetAttribute("type");

                            // Now we can check the names of the elements and call other methods as appropriate.
                            if (xmlReader.Name.CompareTo("image_size") == 0)
                            {
                                // The value attribute holds width,height as integers; a decimal
                                // value or a missing comma makes int.Parse or the index throw and
                                // the method return false.
                                string[] coords = xmlReader.GetAttribute("value").Split(',');

                                extentsPDF.Init();
                                // Extending by the origin first makes the rectangle always start
                                // at (0,0), whatever the page size.
                                bool ok0 = extentsPDF.ExtendByCoord(0, 0);
                                extentsPDF.ExtendByCoord(int.Parse(coords[0]), int.Parse(coords[1]));
                                result = true;
                                // Only the first image_size counts; sizes of later pages are not
                                // read.
                                break;
                            }
                        }
                    }
                    xmlReader.Close();
                }
            }
            catch (Exception ex)
            {
                DialogResult result1 = System.Windows.Forms.MessageBox.Show("Error in LoadVectorExtends : " + ex.Message);
                Logger.Current.Error(ex, "", new object[0]);
            }

            return result;
        }

        private void StartExternalImport()
        {
            // Blocks the caller until the export thread ends, polling every 100 ms and pumping
            // Windows messages so the progress bar and window keep repainting; as a background
            // thread it does not keep the process alive on exit.
            Thread m_importThread = new Thread(new ThreadStart(ImportPDF));
            m_importThread.IsBackground = true;

            m_importThread.Start();

            while (m_importThread.IsAlive)
            {
                Thread.Sleep(100);
                Application.DoEvents();
            }
        }


        public bool CallImport(string projectpath)
        {
            // Lets the user pick a .pdf file; cancelling returns false without touching
            // ImportedPagesPDF or any path.
            OpenFileDialog fd = new OpenFileDialog();

            fd.Title = "Import PDF-file";
            fd.Filter = "PDF-Files(*.pdf)|*.pdf";

            if (fd.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                return CallImport(fd.FileName, projectpath);
            }
            else
            {
                return false;
            }

        }

        public bool CallImport(string filepath, string projectpath)
        {
            // Order matters: paths are set, folder and XML file are ensured, the export runs to
            // completion, and only then are the PNGs listed and the XML read once per PNG.
            ImportedPagesPDF.Clear();

            FilePathCompletePDF = filepath;
            // A missing file returns before the progress bar starts, so that path needs no
            // StopProgressBar.
            if (!File.Exists(filepath))
            {
                return false;
            }

            ixderen.baseModuleInterface._Instance.graphicConnection.StartProgressBar("Import PDF-file", null, null, null);


            // All converter input and output lives under the configuration folder, shared by every
            // import, not under the project.
            _pdfToolPath = Pfade._Instance._Konfigurationspfad + "\\zalroLiaImport";
            PDFFilePath = filepath;
            _projectPath = projectpath;
            _pdfDllPath = _pdfToolPath + @"\PDFToImageTool";
            _pdfTempPath = _pdfToolPath + "\\images";
            _pdfVectorFilePath = _pdfToolPath + "\\_XMLDATA.xml";
            _pdfNameOfFile = Path.GetFileNameWithoutExtension(PDFFilePath);
            // Wildcard pattern handed to the bitmap export; the page loop below uses the same
            // prefix and .png extension.
            _pdfImageSourceFile = _pdfToolPath + "\\images\\" + _pdfNameOfFile + @"*.png";

            //Create TempFolder
            if (!Directory.Exists(_pdfTempPath))
            {
                DirectoryInfo di = Directory.CreateDirectory(_pdfTempPath);

            }
            //Check if File exists
            if (!File.Exists(_pdfVectorFilePath))
            {
                // Creates an empty XML file if none exists; the using closes the stream from
                // File.Create at once, so this process does not keep the file open.
                using (File.Create(_pdfVectorFilePath)) { }
            }
            StartExternalImport();

            // Pages are the PNGs whose names start with the PDF name; files with the same prefix
            // left in the folder by earlier imports are picked up too, since nothing here deletes
            // them.
            string[] fileEntries = Directory.GetFiles(_pdfTempPath, _pdfNameOfFile + "*.png");

            // pageindex counts PNGs in the order GetFiles returns them, starting at 1, and is
            // matched against the page elements of the XML. isinpageindex lives outside the loop,
            // so its value carries into the next page until a root or page element sets it again.
            int pageindex = 1;
            bool isinpageindex = false;
            foreach (var file in fileEntries)
            {
                string sFileName = Path.GetFileNameWithoutExtension(file);

                // Target path under the project's Pdf folder; it is stored in the bitmap and the
                // page entry, but this method does not copy the PNG there.
                _pdfImageTargetFile = _projectPath + @"\Pdf\" + Path.GetFileName(file);

                // cadl only collects this page's lines; they are moved into _currentCadLayer after
                // parsing, behind the bitmap.
                CAD_ObjectLayer cadl = new CAD_ObjectLayer();
                _currentCadLayer = new CAD_ObjectLayer();
                _currentCadLayer.FileName = sFileName;

                CAD_Line_2D cadLine = null;

                int zaehl = 0;
                double pathopacity = 1;
                bool isvisible = true;
                // Updated by RGB elements and applied to every line created after that on this
                // page.
                Color borderColor = Color.Black;
                ExtentsPDF = new GeoExtents();

                // Points of the path being built; they become lines on C (closed) or on the next M
                // (open).
                List<CAD_Vertex_3D> verticesL = new List<CAD_Vertex_3D>();
                
                bool removecyan = true;
                try
                {
                    // The same XML file is read from the start for every PNG; only the page
                    // selection differs.
                    using (XmlReader xmlReader = XmlReader.Create(_pdfVectorFilePath))
                    {
                        while (xmlReader.Read())
                        {
                            if (ImportVectorData)
                            {
                                // We only want to deal with the start elements (the ones with a name)
                                if (xmlReader.IsStartElement())
                                {
                                    if (xmlReader.Name.CompareTo("page") == 0)
                                    {
                                        // The page element's height attribute, parsed as an
                                        // integer, is compared with pageindex; a value that does
                                        // not parse leaves isinpageindex unchanged.
                                        if (int.TryParse(xmlReader.GetAttribute("height"), out int pageNumber))
                                        {
                                            isinpageindex = (pageNumber == pageindex);
                                        }

                                    }
                                    else if  (xmlReader.Name.CompareTo("root") == 0)
                                    {
                                        // Elements after root and before any page element count as
                                        // part of every page.
                                        isinpageindex = true;
                                    }

                                    if (!isinpageindex)
                                    {
                                        // Elements outside the selected page are skipped entirely,
                                        // so their paths and colors do not affect this page's
                                        // lines.
                                        continue;
                                    }

                                    string value = xmlReader.GetAttribute("value");
                                    string type = xmlReader.GetAttribute("type");

                                    // Now we can check the names of the elements and call other methods as appropriate.

                                    if (xmlReader.Name.CompareTo("polyStart") == 0)
                                    {
                                        isvisible = true;
                                    }
                                    else if (xmlReader.Name.CompareTo("polyCurve") == 0)
                                    {
                                        isvisible = true;
                                    }
                                    else if (xmlReader.Name.CompareTo("polyClose") == 0)
                                    {
                                        isvisible = true;
                                    }
                                    else if (xmlReader.Name.CompareTo("image_size") == 0)
                                    {
                                        string[] coords = xmlReader.GetAttribute("value").Split(',');

                                        // Within the selected page, image_size resets ExtentsPDF,
                                        // and a later image_size replaces an earlier one.
                                        ExtentsPDF.Init();
                                        bool ok0 = ExtentsPDF.ExtendByCoord(0, 0);
                                        bool ok = ExtentsPDF.ExtendByCoord(int.Parse(coords[0]), int.Parse(coords[1]));
                                    }
                                    else if (xmlReader.Name.CompareTo("polyLine") == 0)
                                    {
                                        if (isvisible)
                                        {
                                            // C closes the path: each pair of consecutive points
                                            // farther apart than 0.001 becomes a line, then the
                                            // last point is joined back to the first. Example:
                                            // points (0,0), (10,0), (10,5) give (0,0)-(10,0),
                                            // (10,0)-(10,5) and the closing (10,5)-(0,0).
                                            if (type.CompareTo("C") == 0)
                                            {
                                                if (pathopacity > 0.9 && verticesL.Count > 0)
                                                {
                                                    for (int i = 1; i < verticesL.Count; i++)
                                                    {
                                                        if (GeoTool.Get().CoordDistance2D(verticesL[i - 1].X, verticesL[i - 1].Y, verticesL[i].X, verticesL[i].Y) > 0.001)
                                                        {
                                                            cadLine = new CAD_Line_2D();
                                                            cadLine.StartVertex.X = verticesL[i - 1].X;
                                                            cadLine.StartVertex.Y = verticesL[i - 1].Y;
                                                            cadLine.EndVertex.X = verticesL[i].X;
                                                            cadLine.EndVertex.Y = verticesL[i].Y;
                                                            cadLine.SetBorderColor(borderColor);
                                                            // Lines are created hidden; only the length filter
                                                            // below decides whether they are kept.
                                                            cadLine.SetIsVisible(false);

                                                            if (removecyan)
                                                            {
                                                                {
                                                                    // Segments no longer than VectorRemoveMaxLength are
                                                                    // dropped here.
                                                                    if (cadLine.GetLength2D() > VectorRemoveMaxLength)
                                                                    {
                                                                        cadl.Add(cadLine);
                                                                    }
                                                                }
                                                            }
                                                        }

                                                    }

                                                    if (GeoTool.Get().CoordDistance2D(verticesL[verticesL.Count-1].X, verticesL[verticesL.Count-1].Y, verticesL[0].X, verticesL[0].Y) > 0.001)
                                                    {
                                                        cadLine = new CAD_Line_2D();
                                                        cadLine.StartVertex.X = verticesL[verticesL.Count - 1].X;
                                                        cadLine.StartVertex.Y = verticesL[verticesL.Count - 1].Y;
                                                        cadLine.EndVertex.X = verticesL[0].X;
                                                        cadLine.EndVertex.Y = verticesL[0].Y;

                                                        cadLine.SetBorderColor(borderColor);
                                                        cadLine.SetIsVisible(false);

                                                        if (removecyan)
                                                        {
                                                            {
                                                                if (cadLine.GetLength2D() > VectorRemoveMaxLength)
                                                                {
                                                                    cadl.Add(cadLine);
                                                                }
                                                            }
                                                        }
                                                    }

                                                    // Cleared only after emitting, so the next path
                                                    // starts empty.
                                                    verticesL.Clear();
                                                }
                                            }

                                            else if (type.CompareTo("M") == 0)
                                            {
                                                // M starts a new subpath: pending points are first
                                                // emitted as an open polyline without a closing
                                                // segment, then the move target becomes the first
                                                // point.
                                                if (verticesL.Count > 0)
                                                {

                                                    if (pathopacity > 0.9)
                                                    {
                                                        for (int i = 1; i < verticesL.Count; i++)
                                                        {
                                                            if (GeoTool.Get().CoordDistance2D(verticesL[i - 1].X, verticesL[i - 1].Y, verticesL[i].X, verticesL[i].Y) > 0.001)
                                                            {
                                                                cadLine = new CAD_Line_2D();
                                                                cadLine.StartVertex.X = verticesL[i - 1].X;
                                                                cadLine.StartVertex.Y = verticesL[i - 1].Y;
                                                                cadLine.EndVertex.X = verticesL[i].X;
                                                                cadLine.EndVertex.Y = verticesL[i].Y;
                                                                cadLine.SetBorderColor(borderColor);
                                                                cadLine.SetIsVisible(false);

                                                                if (removecyan)
                                                                {
                                                                    {
                                                                        if (cadLine.GetLength2D() > VectorRemoveMaxLength)
                                                                        {
                                                                            cadl.Add(cadLine);
                                                                        }
                                                                    }
                                                                }
                                                            }
                                                        }
                                                    }
                                                    verticesL.Clear();
                                                }


                                                // Coordinates are parsed with the invariant culture,
                                                // so the XML must use a dot as the decimal
                                                // separator; a value with fewer than two parts adds
                                                // no point.
                                                string[] coords = value.Split(',');
                                                if (coords.Length >= 2)
                                                {
                                                    CAD_Vertex_3D vert = new CAD_Vertex_3D(double.Parse(coords[0], CultureInfo.InvariantCulture),
                                                        double.Parse(coords[1], CultureInfo.InvariantCulture),
                                                        0);
                                                    verticesL.Add(vert);
                                                }
                                            }

                                            else if (type.CompareTo("L") == 0)
                                            {
                                                // L appends one point to the current path.
                                                string[] coords = value.Split(',');
                                                if (coords.Length >= 2)
                                                {
                                                    CAD_Vertex_3D vert = new CAD_Vertex_3D(double.Parse(coords[0], CultureInfo.InvariantCulture),
                                                        double.Parse(coords[1], CultureInfo.InvariantCulture),
                                                        0);
                                                    verticesL.Add(vert);
                                                }
                                            }
                                            else if (type.CompareTo("c") == 0)
                                            {
                                                // c lists several x,y pairs, all added as plain
                                                // points, so a curve becomes a polyline through its
                                                // listed points; an odd number of values makes
                                                // coords[i + 1] throw, ending this page's parse in
                                                // the empty catch below while keeping the lines
                                                // found so far.
                                                string[] coords = value.Split(',');
                                                for (int i = 0; i < coords.Length; i += 2)
                                                {
                                                    CAD_Vertex_3D vert = new CAD_Vertex_3D(double.Parse(coords[i], CultureInfo.InvariantCulture),
                                                        double.Parse(coords[i + 1], CultureInfo.InvariantCulture),
                                                        0);
                                                    verticesL.Add(vert);
                                                }
                                            }

                                        }
                                    }
                                    // RGB is checked on every element that passed the page filter,
                                    // whatever its name.
                                    if (type != null)
                                    {
                                        if (type.CompareTo("RGB") == 0)
                                        {
                                            string[] rgbs = value.Split(',');
                                            // Four values are needed: red, green, blue and
                                            // opacity; fewer leave borderColor unchanged.
                                            if (rgbs.Length > 3)
                                            {
                                                // The color parts are cut to whole numbers before
                                                // use, so for values between 0 and 1 anything below
                                                // 1 counts as 0.
                                                double red = (int)double.Parse(rgbs[0], CultureInfo.InvariantCulture);
                                                double green = (int)double.Parse(rgbs[1], CultureInfo.InvariantCulture);
                                                double blue = (int)double.Parse(rgbs[2], CultureInfo.InvariantCulture);
                                                double opacity = double.Parse(rgbs[3], CultureInfo.InvariantCulture);

                                                // Each channel is (1 - component) * (1 - opacity) *
                                                // 255. Example: 0,0,0,0 gives 255,255,255; 1,1,1,0
                                                // gives 0,0,0; 0,0,0,0.5 gives 127,127,127. Inputs
                                                // outside 0..1 yield channels outside 0..255, which
                                                // make Color.FromArgb throw and end this page's
                                                // parse.
                                                int r = (int)((1.0 - red) * (1 - opacity) * 255.0);
                                                int g = (int)((1.0 - green) * (1 - opacity) * 255.0);
                                                int b = (int)((1.0 - blue) * (1 - opacity) * 255.0);

                                                borderColor = Color.FromArgb(r, g, b);

                                                int limit = 240;
                                                // A color with every channel above 240, i.e. nearly
                                                // white, is replaced by cyan for the lines that
                                                // follow.
                                                if ((r > limit) && (g > limit) && (b > limit))
                                                {
                                                    removecyan = true;
                                                    borderColor = Color.Cyan;
                                                }
                                                else
                                                {
                                                    removecyan = true;
                                                }
                                            }
                                        }
                                    }

                                }


                            }
                            else
                            {
                                // Without vector import, every image_size element in the file,
                                // regardless of page, resets ExtentsPDF and adds another black
                                // frame of four lines around it.
                                if (xmlReader.IsStartElement())
                                {
                                    string value = xmlReader.GetAttribute("value");
                                    string type = xmlReader.GetAttribute("type");
                                    // Now we can check the names of the elements and call other methods as appropriate.
                                    if (xmlReader.Name.CompareTo("image_size") == 0)
                                    {
                                        string[] coords = xmlReader.GetAttribute("value").Split(',');

                                        ExtentsPDF.Init();
                                        bool ok0 = ExtentsPDF.ExtendByCoord(0, 0);
                                        bool ok = ExtentsPDF.ExtendByCoord(int.Parse(coords[0]), int.Parse(coords[1]));

                                        // Edges are added bottom, right, top, left, each ending
                                        // where the next starts; unlike vector lines they stay
                                        // visible and skip the length filter.
                                        cadLine = new CAD_Line_2D();
                                        cadLine.StartVertex.X = ExtentsPDF.MinPoint.X;
                                        cadLine.StartVertex.Y = ExtentsPDF.MinPoint.Y;
                                        cadLine.EndVertex.X = ExtentsPDF.MaxPoint.X;
                                        cadLine.EndVertex.Y = ExtentsPDF.MinPoint.Y;
                                        cadLine.SetBorderColor(Color.Black);
                                        cadl.Add(cadLine);

                                        cadLine = new CAD_Line_2D();
                                        cadLine.StartVertex.X = ExtentsPDF.MaxPoint.X;
                                        cadLine.StartVertex.Y = ExtentsPDF.MinPoint.Y;
                                        cadLine.EndVertex.X = ExtentsPDF.MaxPoint.X;
                                        cadLine.EndVertex.Y = ExtentsPDF.MaxPoint.Y;
                                        cadLine.SetBorderColor(Color.Black);
                                        cadl.Add(cadLine);

                                        cadLine = new CAD_Line_2D();
                                        cadLine.StartVertex.X = ExtentsPDF.MaxPoint.X;
                                        cadLine.StartVertex.Y = ExtentsPDF.MaxPoint.Y;
                                        cadLine.EndVertex.X = ExtentsPDF.MinPoint.X;
                                        cadLine.EndVertex.Y = ExtentsPDF.MaxPoint.Y;
                                        cadLine.SetBorderColor(Color.Black);
                                        cadl.Add(cadLine);

                                        cadLine = new CAD_Line_2D();
                                        cadLine.StartVertex.X = ExtentsPDF.MinPoint.X;
                                        cadLine.StartVertex.Y = ExtentsPDF.MaxPoint.Y;
                                        cadLine.EndVertex.X = ExtentsPDF.MinPoint.X;
                                        cadLine.EndVertex.Y = ExtentsPDF.MinPoint.Y;
                                        cadLine.SetBorderColor(Color.Black);
                                        cadl.Add(cadLine);
                                    }
                                }

                            }
                            zaehl++;
                        }
                        // Points still pending when the document ends, such as a path with no
                        // final C or M, are not turned into lines.
                        xmlReader.Close();
                    }
                }
                catch (Exception)
                {
                }


                bool showAll = false;
                // The notice below is shown only when ImportVectorData is on and this page ended
                // with no lines.
                if (cadl.CADObjectList.Count == 0)
                {
                    showAll = ImportVectorData;
                }

                //Modify Layer
                _currentCadLayer.Category = "PDF";
                _currentCadLayer.IsControlledLayer = true;
                _currentCadLayer.IsControlReady = false;
                _currentCadLayer.GlobalScaleUnit = 3;

                // The bitmap enters the layer's object list before the lines of cadl are appended,
                // so it comes first in that list; its file path is the project target and its
                // preview path the PNG in the images folder.
                CAD_ImageContainer_Position bitmapPath = AddSingleBitmap(_currentCadLayer, ExtentsPDF, _pdfImageTargetFile, sFileName, file);
                _currentCadLayer.CADObjectList.AddRange(cadl.CADObjectList);
                PDFImportPage pDFImportPage = new PDFImportPage(_currentCadLayer, bitmapPath, sFileName, file, _pdfImageTargetFile);

                ImportedPagesPDF.Add(pDFImportPage);
                // Advances once per PNG, keeping the next file matched to the next page element.
                pageindex++;

                if (showAll)
                {
                    // Shown once for each page without lines, so a multi-page PDF without vectors
                    // raises one box per page.
                    MessageInterface.Instance.ShowMessageBox("Keine Vektordaten vorhanden.", "Es können keine Vektordaten angezeigt werden. Die eingelesene PDF-Datei enthält keine Vektordaten.", IconTypes.Information);
                }

            }
            ixderen.baseModuleInterface._Instance.graphicConnection.StopProgressBar();

            // True when at least one PNG became a page, whether or not any vector lines were
            // found.
            return ImportedPagesPDF.Any();
        }



        /// <summary>
        /// xml Lesbar machen
        /// </summary>
        /// <returns></returns>
        private string CleanAmpersandXML()
        {
            string text = File.ReadAllText(_pdfVectorFilePath);
            // Every & followed by digits, optional whitespace and ; becomes one double quote, e.g.
            // "&12 ;" turns into a single " character; the whole file is read into memory,
            // rewritten in place, and the cleaned text is returned as well.
            string cleanText = Regex.Replace(text, @"\&\d+\s*;", "\"");
            File.WriteAllText(_pdfVectorFilePath, cleanText);
            return cleanText;
        }

        /// <summary>
        /// Static and independent of instance state: builds an image container spanning the extents
        /// with its insert point at the minimum corner, sets its paths, calls LoadImageFile, adds
        /// it to the layer's object list and returns it so the caller can keep a reference.
        /// </summary>
        public static CAD_ImageContainer_Position AddSingleBitmap(CAD_ObjectLayer layer, GeoExtents extentsPDF, string filePath, string fileName, string previewFilePath)
        {
            CAD_ImageContainer_Position bitmapPath = new CAD_ImageContainer_Position();

            bitmapPath.Vertex1.X = extentsPDF.MinPoint.X;
            bitmapPath.Vertex1.Y = extentsPDF.MinPoint.Y;
            bitmapPath.Vertex2.X = extentsPDF.MaxPoint.X;
            bitmapPath.Vertex2.Y = extentsPDF.MaxPoint.Y;
            bitmapPath.InsertPoint.X = extentsPDF.MinPoint.X;
            bitmapPath.InsertPoint.Y = extentsPDF.MinPoint.Y;

            bitmapPath.FilePath = filePath;
            bitmapPath.FileName = fileName;
            bitmapPath.PreviewFilePath = previewFilePath;

            bitmapPath.Description = "PDF:" + bitmapPath.FileName + ".bmp";

            bitmapPath.LoadImageFile();

            int addindex = layer.CADObjectList.Add(bitmapPath);

            return bitmapPath;
        }



    }
}
