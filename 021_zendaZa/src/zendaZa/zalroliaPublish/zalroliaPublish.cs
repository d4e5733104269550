/*
 * Builds a one-page landscape PDF that embeds a 3D PRC model, using the Teigha Publish and PRC
 * libraries. PdfFile, created once on first access, drives the run: CreatePDF asks for a save
 * path, has PrcFile write a PRC file and loads the export and publish modules inside a memory
 * transaction. It then opens the PRC file as a stream, measures its extents and lets
 * CreateDocument lay out the page. The page gets a header with a logo and read-only fields, a body
 * holding the model as an annotation with three named views, and a footer with company text and a
 * second logo; the logos and the variable texts come from PdfInformation. PdfBody reads the stream
 * back through PdfFile._Instance, so it only has a model after CreatePDF has opened one.
 */
using zendaZa.zalroliaPublish.Oda_Common;
using Teigha.Core;
using Teigha.Publish;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using Teigha.PRC;
using System.Windows.Forms;
using System.Reflection;
using prirozo;

namespace zendaZa.zalroliaPublish
{
    /// <summary>
    /// Static, so one list is shared by every caller in the process; the setter swaps the whole
    /// list reference.
    /// </summary>
    public static class PdfModuleNodes
    {
        private static List<global::torvaRel.CommonDataLineGroupInternal> lineGroups = new List<global::torvaRel.CommonDataLineGroupInternal>();

        public static List<global::torvaRel.CommonDataLineGroupInternal> LineGroups
        {
            get { return PdfModuleNodes.lineGroups; }
            set { PdfModuleNodes.lineGroups = value; }
        }
    }

    public class PdfBody
    {

        private OdPage page;
        private OdGsDCRect bodyFrame;

        private OdArtwork artwork;
        private OdAnnotation annotation;
        private OdCADModel model;

        public PdfBody(OdPage _page, OdGsDCRect _bodyFrame)
        {
            this.page = _page;
            this.bodyFrame = _bodyFrame;

        }

        /// <summary>
        /// The steps depend on each other. AddAnnotation hands the model created by SetModel to the
        /// annotation, and CreateViews adds its views to the artwork created just before it. Only
        /// after that is the artwork attached to the annotation.
        /// </summary>
        public void AddPageBody()
        {
            SetModel();
            AddAnnotation();

            artwork = OdArtwork.createObject();

            CreateViews();
            annotation.setArtwork(artwork); // set artwork for annotation.


        }

        private void SetModel()
        {

            model = OdCADModel.createObject();
            // Uses the read stream that CreatePDF opened on the PRC file during the current run;
            // outside CreatePDF the field is still null or holds the stream of an earlier run.
            model.setSource(PdfFile._Instance.PrcStreamBufferRO);


        }

        private void AddAnnotation()
        {

            annotation = OdAnnotation.createObject();

            annotation.setSource(model);
            annotation.setTransparentBackground(false);
            annotation.setBorderWidth(1);
            annotation.setName("PRCAnnotation");

            annotation.setModelTreeVisibility(true);

            // The annotation fills bodyFrame, which CreateDocument sets to x 9–832 and y 30–530,
            // the band between header and footer.
            page.addAnnotation(annotation, bodyFrame);
        }

        /// <summary>
        /// view0 looks from (0,0,1) at the origin with Y up, i.e. straight along the Z axis, in
        /// hidden-line mode. view1 and view2 share one oblique camera. They differ in render mode
        /// (wireframe versus hidden line) and in the extra true argument that view2 passes to
        /// PdfView.
        /// </summary>
        private void CreateViews()
        {
            // Create a view and set a figure name as a target name for button that switches to this view.
            OdGePoint3d cameraPosition = new OdGePoint3d(0, 0, 1);
            OdGeVector3d upVector = OdGeVector3d.kYAxis;

            PdfView view0 = new PdfView("EW", "EW", cameraPosition, upVector);
            // Add parallel view
            view0.AddView(artwork, OdGePoint3d.kOrigin, OdPdfPublish_Camera_Projection.kPdfPublish_Parallel,
                     OdPdfPublish_Rendering_Mode.kPdfPublish_Hidden_Line, OdPdfPublish_Lighting_Mode.kPdfPublish_Lighting_None);

            // Create a second view and set first figure name as a target name for button that switches to this view.
            OdGePoint3d cameraPosition1 = new OdGePoint3d(-0.90612681748501405, -0.37532908821626583, 0.19509553088993711);
            OdGeVector3d upVector1 = new OdGeVector3d(0.1802448331954261, 0.074659669699104833, 0.98078424427943063);

            PdfView view1 = new PdfView("Anderer Blickwinkel", "Anderer Blickwinkel 2", cameraPosition1, upVector1);
            view1.AddView(artwork, OdGePoint3d.kOrigin, OdPdfPublish_Camera_Projection.kPdfPublish_Parallel,
                     OdPdfPublish_Rendering_Mode.kPdfPublish_Wireframe,
                     OdPdfPublish_Lighting_Mode.kPdfPublish_Lighting_None);

            PdfView view2 = new PdfView("Standardansicht", "Standardansicht 3", cameraPosition1, upVector1, true);
            view2.AddView(artwork, OdGePoint3d.kOrigin, OdPdfPublish_Camera_Projection.kPdfPublish_Parallel,
                     OdPdfPublish_Rendering_Mode.kPdfPublish_Hidden_Line, OdPdfPublish_Lighting_Mode.kPdfPublish_Lighting_None);

        }
    }

    /// <summary>
    /// The private constructor and _Instance give one shared object, so the chosen path, the PRC
    /// stream and the extents carry over from one export to the next.
    /// </summary>
    public class PdfFile
    {
        private static PdfFile _instance;
        private const string creatorStr = "garvotor-baustellenmanager";

        private bool isCanceled;

        private MemoryTransaction memoryTransaction;
        private OdGeExtents3d extentsPrc;
        private OdStreamBuf prcStreamBuffer;
        /// <summary>
        /// Relative default used only until the user confirms a save dialog; after that the last
        /// chosen path stays for later runs, including canceled ones.
        /// </summary>
        private string pdfFilePath = "Service Data Sheet.pdf";

        public readonly string AppRoot = Path.GetDirectoryName(Assembly.GetEntryAssembly().Location);

        private PdfFile() { }

        public static PdfFile _Instance
        {
            get
            {
                if (_instance == null)
                {
                    _instance = new PdfFile();

                }
                return _instance;
            }
        }

        public string PdfFilePath
        {
            get
            {
                return this.pdfFilePath;
            }
        }

        public OdGeExtents3d ExtentsPrc
        {
            get { return extentsPrc; }
            set { extentsPrc = value; }
        }

        public OdStreamBuf PrcStreamBufferRO
        {
            get { return prcStreamBuffer; }
        }

        /// <summary>
        /// PDF File initialization
        /// </summary>
        public bool Init()
        {

            // Each call starts a new memory transaction, which CreatePDF stops in its finally
            // block once Init has succeeded. Module loading errors are already shown inside
            // LoadApplications, so this catch reports only failures of activation or of starting
            // the transaction.
            try
            {

                OdaServices.Instance.AssureActivation();

                InitMemoryManagment();

                if (!LoadApplications())
                {
                    return false;
                }
            }
            catch (Exception ex)
            {
                garvotorMessageBox.ShowMessage("App configuration error = " + ex.Message, solvino.Res.FrageMitSuffix, null);
                return false;
            }

            return true;
        }

        private void InitMemoryManagment()
        {
            MemoryManager mm = MemoryManager.GetMemoryManager();
            // Kept in a field so that StopMemoryManagment can later end this same transaction.
            memoryTransaction = mm.StartTransaction();
        }

        /// <summary>
        /// Load PRC and publish application services
        /// </summary>
        private bool LoadApplications()
        {
            try
            {
                // Any exception here is shown once and turned into false, which Init passes on
                // without a second message.
                Globals.odrxDynamicLinker().loadApp("TD_PrcExport", false);
                Globals.odrxDynamicLinker().loadApp("TD_PublishModule", false);
            }
            catch (Exception e)
            {
                DialogResult dialogResult = garvotorMessageBox.ShowMessage("Application loading error = " + e.Message, solvino.Res.FrageMitSuffix, null);
                return false;
            }
            return true;
        }

        public void StopMemoryManagment()
        {
            MemoryManager.GetMemoryManager().StopTransaction(memoryTransaction);
        }

        /// <summary>
        /// Stops every transaction of the memory manager. Errors are only written to the console,
        /// so nothing escapes the finally block in CreatePDF.
        /// </summary>
        public void StopMemoryManagmentComplete()
        {
            try
            {
                MemoryManager.GetMemoryManager().StopAll();
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
        }

        private void SetFilePath(IWin32Window uiOwner)
        {
            // The suggested name is FileInfo.Name of the project path, e.g. "Plan.xyz" for
            // "C:\Daten\Plan.xyz".
            System.Windows.Forms.SaveFileDialog saveFileDialog = new System.Windows.Forms.SaveFileDialog()
            {
                Title = "Save as",
                RestoreDirectory = true,
                FileName = new FileInfo(WelvaNix.Projekt._Instance._Projektpfad).Name,
                Filter = "PDF files (*.pdf)|*.pdf",
                DefaultExt = ".pdf",
                AddExtension = true
            };

            if (saveFileDialog.ShowDialog(uiOwner) == System.Windows.Forms.DialogResult.OK)
            {
                this.pdfFilePath = saveFileDialog.FileName;
                // PrcFileName, read again when the PRC stream is opened, starts from the same
                // path. isCanceled is set on both branches, so an earlier result never carries
                // over.
                PrcFile._Instance.PrcFileName = pdfFilePath;
                isCanceled = false;
            }
            else
                isCanceled = true;
        }

        public void CreatePDF(CpixmlExportTool tool, IWin32Window uiOwner)
        {
            // Stops any running progress bar before the modal save dialog opens.
            caltaBex.projectManagermentInterface._Instance.GraphicConnection.CurrentModule.StopProgressBar();

            SetFilePath(uiOwner);

            if (!isCanceled)
            {
                caltaBex.projectManagermentInterface._Instance.GraphicConnection.CurrentModule.StartProgressBar("CPIXML - PRC Erstellung", null, null, null);

                // Writes the PRC file that is opened below. This call sits outside the try, so its
                // exceptions reach the caller with the progress bar still running.
                PrcFile._Instance.CreatePrcFile(tool);

                // On failure Init has already shown a message. Here only the progress bar is
                // stopped; the finally block's memory cleanup and the PRC deletion after it are
                // skipped.
                if (!Init())
                {
                    caltaBex.projectManagermentInterface._Instance.GraphicConnection.CurrentModule.StopProgressBar();
                    return;
                }

                try
                {
                    // Loads TD_PrcExport again and turns a null module into an OdError, so the
                    // first catch reports it.
                    if (Globals.odrxDynamicLinker().loadApp("TD_PrcExport") is null)
                    {
                        throw new OdError(OdResult.eNotInitializedYet);
                    }

                    // The stream stays in prcStreamBuffer for PdfBody.SetModel, which reads it
                    // through PrcStreamBufferRO.
                    prcStreamBuffer = Globals.odrxSystemServices().createFile(PrcFile._Instance.PrcFileName, FileAccessMode.kFileRead);

                    var prc = PrcFile._Instance.GetPrc();

                    // CreateDocument refuses invalid extents, so a model whose extents are not
                    // valid ends with no PDF and no message.
                    extentsPrc = PRC_Globals.calculateExtents(prc);

                    // Only eOk produces the success text; every other result is silent.
                    if (CreateDocument() == OdResult.eOk)
                    {
                        string str = "PDF Datei wurde eklolgreich erstellt." + System.Environment.NewLine + this.pdfFilePath;
                        caltaBex.projectManagermentInterface._Instance.GraphicConnection.CurrentModule.DisplayText(str);
                    }
                }
                catch (OdError odErr)
                {
                    DialogResult dialogResult = garvotorMessageBox.ShowMessage("PDF file was not created, because of PRC file existing problems: \r\n" + odErr.description(),
                        "Fehler Warnung", fenreNo.IconTypes.Warnung, null);
                }
                catch (Exception ex)
                {
                    DialogResult dialogResult = garvotorMessageBox.ShowMessage("PDF file was not created, because of PRC file existing problems: \r\n" + ex.Message,
                        "Fehler Warnung", fenreNo.IconTypes.Warnung, null);
                }
                finally
                {
                    // Runs after success and after any caught error: stops the bar, ends the
                    // transaction from Init, then stops all remaining ones.
                    caltaBex.projectManagermentInterface._Instance.GraphicConnection.CurrentModule.StopProgressBar();
                    StopMemoryManagment();
                    StopMemoryManagmentComplete();
                }
                // Reached after the try block whether or not the export worked, so the PRC file is
                // removed in both cases; it is not reached when Init fails.
                PrcFile._Instance.DeletePrcFile();
            }
            else
            {
                string str = "Export PRC und PDF wurde abgebrochen.";
                caltaBex.projectManagermentInterface._Instance.GraphicConnection.CurrentModule.DisplayText(str);
            }
        }

        private OdResult CreateDocument()
        {
            // Guards the three inputs that CreatePDF fills in; if any is missing, eInvalidInput is
            // returned before any document object is created.
            if (prcStreamBuffer is null || string.IsNullOrEmpty(pdfFilePath) || !extentsPrc.isValidExtents())
            {
                return OdResult.eInvalidInput;
            }

            OdFile file = OdFile.createObject();
            if (file is null)
            {
                return OdResult.eNotInitializedYet;
            }

            OdDocument doc = OdDocument.createObject();
            doc.setInformation("Civiltools", "", "", "");

            // Add page
            OdPage page = OdPage.createObject();
            page.setOrientation(OdPdfPublish_Page_Orientation.kPdfPublish_Page_Landscape);
            doc.addPage(page);

            // Add page header
            PdfHeader header = new PdfHeader(page);
            header.AddPageHeader(page);

            // Create body frame
            OdGsDCRect bodyFrame = new OdGsDCRect(9, 832, 30, 530);

            // Add body frame
            PdfBody body = new PdfBody(page, bodyFrame);
            // bodyFrame spans x 9–832 and y 30–530, while header rects use y 540–584 and footer
            // rows y 3–25, so the three bands do not overlap. PdfFooter derives its rows from
            // bodyFrame's lower edge, so moving this rectangle also moves the footer.
            body.AddPageBody();

            // Add page footer
            PdfFooter footer = new PdfFooter(page, bodyFrame);
            footer.AddPageFooter();


            OdResult res = OdResult.eOk;
            res = file.exportPdf(doc, this.pdfFilePath);

            return res;
        }

        /// <summary>
        /// Tests filePath against AppRoot first as given, then with "..\" prepended one to seven
        /// times, and returns the first relative form that exists; e.g. "res\a.png" may come back
        /// as "..\..\res\a.png". Returns string.Empty when nothing matches or when
        /// odrxSystemServices is null.
        /// </summary>
        public string CorrectPath(string filePath)
        {
            if (Globals.odrxSystemServices() is not null)
            {
                string path = filePath;
                if (File.Exists(Path.Combine(this.AppRoot, path)))
                {
                    return path;
                }
                else
                {
                    path = path.Insert(0, "..\\");
                    if (File.Exists(Path.Combine(this.AppRoot, path)))
                    {
                        return path;
                    }
                    else
                    {
                        for (uint i = 0; i < 6; ++i)
                        {
                            path = path.Insert(0, "..\\");
                            if (File.Exists(Path.Combine(this.AppRoot, path)))
                            {
                                return path;
                            }
                        }
                    }
                }
            }
            return string.Empty;
        }
    }

    /// <summary>
    /// All positions derive from footerFrame, the body frame passed by CreateDocument. Company
    /// texts go in two rows below it, at y 18–25 and y 9–18, and the second logo with its location
    /// text sits on the right.
    /// </summary>
    class PdfFooter
    {

        private OdPage page;
        private OdGsDCRect footerFrame;
        private OdGsDCRect companyFrame;

        private readonly ushort fontSize = 8;
        private readonly int firstRowStartY = 9;
        private readonly int secondRowStartY = 18;

        public PdfFooter(OdPage _page, OdGsDCRect _footerFrame)
        {
            page = _page;
            footerFrame = _footerFrame;
        }

        public void AddPageFooter()
        {
            CreateCompanySection();
            AddGarvotorSection();
        }

        private void CreateCompanyFrame()
        {
            // With bodyFrame x 9–832 and y 30–530, this gives x 9–19 and y 18–25: a 10-unit slot
            // in the upper row for the sign that AddCopyRightText places first.
            this.companyFrame = new OdGsDCRect(this.footerFrame.m_min.x, this.footerFrame.m_max.x, this.footerFrame.m_min.y, this.footerFrame.m_min.y);

            this.companyFrame.m_max.y = this.footerFrame.m_min.y - 5;
            this.companyFrame.m_min.y = this.secondRowStartY;

            this.companyFrame.m_max.x = this.footerFrame.m_min.x + 10;
        }

        private void AddCopyRightText()
        {
            // A null Firma also passes this test, because only string.Empty is excluded. When the
            // block is skipped, companyFrame keeps the slot set by CreateCompanyFrame.
            if (!string.Equals(PdfInformation._Instance.Firma, string.Empty))
            {
                OdText copyrightSign = OdText.createObject();
                copyrightSign.setSize(this.fontSize);
                copyrightSign.setFont(OdPdfPublish_Text_StandardFontsType.kPdfPublish_Text_Standart_Helvetica);
                string copyRightSign = new string('Ó', 1);

                copyrightSign.setText(copyRightSign);
                this.page.addText(copyrightSign, this.companyFrame);

                // The frame then moves to the right of the sign, up to half the footer width: x
                // 19–416, since 832 / 2 uses integer division.
                this.companyFrame.m_min.x = this.companyFrame.m_max.x;
                this.companyFrame.m_max.x = this.footerFrame.m_max.x / 2;

                OdText copyright = OdText.createObject();
                copyright.setSize(this.fontSize);
                copyright.setText(PdfInformation._Instance.CopyRight);
                this.page.addText(copyright, this.companyFrame);
            }
        }

        private void CreateCompanySection()
        {
            CreateCompanyFrame();
            AddCopyRightText();
            AddCompanyAdress();
            AddCompanyHomepageLink();

        }

        private void AddCompanyAdress()
        {
            if (!string.Equals(PdfInformation._Instance.CompanyAdress, string.Empty))
            {
                this.companyFrame.m_min.x = this.footerFrame.m_min.x;
                // The address goes at the left of the lower row, x 9–220, y 9–18.
                this.companyFrame.m_max.x = 220;

                this.companyFrame.m_min.y = this.firstRowStartY;
                this.companyFrame.m_max.y = this.secondRowStartY;

                OdText companyAdress = OdText.createObject();
                companyAdress.setSize(this.fontSize);
                companyAdress.setText(PdfInformation._Instance.CompanyAdress);
                this.page.addText(companyAdress, this.companyFrame);
            }
        }
        private void AddCompanyHomepageLink()
        {
            // Gated on CompanyAdress, not CompanyUrl, so the link text appears exactly when the
            // address does. Its 40-unit box is centred on x 416, spanning 396–436.
            if (!string.Equals(PdfInformation._Instance.CompanyAdress, string.Empty))
            {
                this.companyFrame.m_min.x = (this.footerFrame.m_max.x / 2) - 20;
                this.companyFrame.m_max.x = (this.footerFrame.m_max.x / 2) + 20;

                this.companyFrame.m_min.y = this.firstRowStartY;
                this.companyFrame.m_max.y = this.secondRowStartY;

                OdText companyHomepage = OdText.createObject();
                companyHomepage.setSize(this.fontSize);
                companyHomepage.setFont(OdPdfPublish_Text_StandardFontsType.kPdfPublish_Text_Standart_HelveticaOblique);

                companyHomepage.setText(PdfInformation._Instance.CompanyUrl);
                this.page.addText(companyHomepage, this.companyFrame);
            }
        }

        /// <summary>
        /// Worked sizes with bodyFrame: the image frame is y 3–30, height 27, and width
        /// Convert.ToInt32(3.954 × 27 = 106.758) = 107, so x 650–757. The factor 3.954 fixes the
        /// logo frame's width-to-height ratio.
        /// </summary>
        private void AddGarvotorSection()
        {
            OdImage garvotorLogo = OdImage.createObject();
            string garvotorLogoPath = PdfInformation._Instance.GarvotorSmallLogoPath;
            garvotorLogo.setFile(garvotorLogoPath);

            OdGsDCRect garvotorImageFrame = new OdGsDCRect();
            garvotorImageFrame.m_min.x = 650;
            garvotorImageFrame.m_max.y = this.footerFrame.m_min.y;

            garvotorImageFrame.m_min.y = 3;
            int garvotorHeight = garvotorImageFrame.m_max.y - garvotorImageFrame.m_min.y;

            int garvotorWidth = Convert.ToInt32(3.954 * garvotorHeight);
            garvotorImageFrame.m_max.x = garvotorImageFrame.m_min.x + garvotorWidth;

            page.addImage(garvotorLogo, garvotorImageFrame);

            // The text frame starts 3 units right of the image, at 760, and runs to 832. The first
            // text uses the upper row, y 18–25; the same frame then drops to the lower row, y
            // 9–18, for the second text.
            OdGsDCRect garvotorLocationFrame = new OdGsDCRect(garvotorImageFrame.m_max.x + 3, 832, this.secondRowStartY, this.footerFrame.m_min.y - 5);
            OdText garvotorLocation_Sw = OdText.createObject();
            garvotorLocation_Sw.setSize(this.fontSize);

            garvotorLocation_Sw.setText("MUSTERSTADT");
            page.addText(garvotorLocation_Sw, garvotorLocationFrame);

            garvotorLocationFrame.m_max.y = this.secondRowStartY;
            garvotorLocationFrame.m_min.y = this.firstRowStartY;

            OdText garvotorLocation_Hl = OdText.createObject();
            garvotorLocation_Hl.setSize(this.fontSize);
            garvotorLocation_Hl.setFont(OdPdfPublish_Text_StandardFontsType.kPdfPublish_Text_Standart_HelveticaOblique);
            garvotorLocation_Hl.setText("");
            page.addText(garvotorLocation_Hl, garvotorLocationFrame);
        }
    }

    class PdfHeader
    {

        private OdPage page;

        public PdfHeader(OdPage _page)
        {
            page = _page;
        }

        private PdfHeader() { }

        /// <summary>
        /// Add header section
        /// </summary>
        public void AddPageHeader(OdPage pPage)
        {
            AddLogo();

            // Both rectangles start at x 332–492, y 564–584; fieldRect is then moved just below,
            // to y 551–561.
            OdGsDCRect topTextRect = new OdGsDCRect(332, 492, 564, 584);
            OdGsDCRect fieldRect = new OdGsDCRect(332, 492, 564, 584);
            fieldRect.m_max.y = topTextRect.m_min.y - 3;
            fieldRect.m_min.y = fieldRect.m_max.y - 10;

            // AddTextFields takes its label rectangle as the first parameter, so with this
            // argument order the labels use y 551–561 and the fields y 564–584.
            AddTextFields(fieldRect, topTextRect);
        }

        private void AddLogo()
        {
            string imagePath = PdfInformation._Instance.CompanyLogoPath;
            OdImage logo = OdImage.createObject();

            try
            {
                // The logo is added only when a path is set. Any exception, from the file or the
                // bitmap, is swallowed, and the header is built without the logo.
                if (!string.IsNullOrEmpty(imagePath))
                {
                    logo.setFile(imagePath);

                    System.Drawing.Bitmap bmpImage = PdfInformation._Instance.CompanyLogo;

                    // The frame's proportions come from the Bitmap, while the drawn picture comes
                    // from imagePath. The box is at most 165 × 44 and anchored at (9, 540).
                    OdGsDCRect logoRect = GetImageRectangle(bmpImage, 165, 44, 9, 540);

                    page.addImage(logo, logoRect);
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Fits the image inside maxWidth × maxHeight while keeping its aspect ratio, anchored at
        /// the start point. With 165 × 44 the limit ratio is 3.75: a 400 × 100 image (ratio 4) gets
        /// height round(165 / 4 = 41.25) = 41, a 200 × 100 image (ratio 2) gets width 88, and a
        /// square image gets 44 × 44.
        /// </summary>
        public OdGsDCRect GetImageRectangle(System.Drawing.Bitmap image, int maxWidth, int maxHeight, int imageStartX, int imageStartY)
        {

            double aspectRatio = image.Width / (double)image.Height;
            if (aspectRatio > (double)maxWidth / maxHeight)
            {
                maxHeight = Convert.ToInt32(Math.Round(maxWidth / aspectRatio, MidpointRounding.AwayFromZero));
            }
            else if (aspectRatio == 1)
            {
                maxWidth = maxHeight;
            }
            else
            {
                maxWidth = Convert.ToInt32(Math.Round(maxHeight * aspectRatio, MidpointRounding.AwayFromZero));
            }

            int endX = imageStartX + maxWidth;
            int endY = imageStartY + maxHeight;

            return new OdGsDCRect(imageStartX, endX, imageStartY, endY);
        }

        /// <summary>
        /// Each field is borderless, left-justified and read-only, and shows the value as its
        /// default; AddTextFields reads that default back to decide whether to place the field.
        /// </summary>
        private OdTextField CreateField(string fieldName, string value)
        {

            OdTextField textField = OdTextField.createObject();
            textField.setName(fieldName); // field name
            textField.setBorder(false);
            textField.setFont(OdPdfPublish_Text_StandardFontsType.kPdfPublish_Text_Standart_HelveticaOblique);
            textField.setTextJustification(OdPdfPublish_Text_Justification.kPdfPublish_Text_Justification_Left);
            textField.setReadOnly(true);
            textField.setDefaultValue(value); // field value

            return textField;
        }

        private OdText CreateLable(string labelText)
        {

            OdText labelCreator = OdText.createObject();
            labelCreator.setSize(8);
            labelCreator.setText(labelText);

            return labelCreator;
        }

        /// <summary>
        /// Walks the three field/label pairs and places only fields whose default value is not
        /// empty. Each placed pair shifts both rectangles 170 to the right (160 wide plus a 10
        /// gap). With all three set, fields sit at x 332–492, 502–662 and 672–832, and each label
        /// starts 2 units right of its field; a skipped pair leaves no gap.
        /// </summary>
        private void AddTextFields(OdGsDCRect topTextRect, OdGsDCRect fieldRect)
        {
            OdTextField copmanyField = CreateField("company_value", PdfInformation._Instance.Author);
            OdTextField projectField = CreateField("project_value", PdfInformation._Instance.ProjectName);
            OdTextField dateField = CreateField("date_value", PdfInformation._Instance.CreationTime);

            OdText copmanyLabel = CreateLable("Erstellt mit Civiltools");
            OdText projectLabel = CreateLable("-");
            OdText dateLabel = CreateLable("Zeitstempel Civiltools");

            Dictionary<OdTextField, OdText> fieldDictionary = new Dictionary<OdTextField, OdText>
            {
                { copmanyField, copmanyLabel },
                { projectField, projectLabel },
                { dateField, dateLabel }
            };

            foreach (var keyValuePair in fieldDictionary)
            {
                string defValue = string.Empty;
                keyValuePair.Key.getDefaultValue(ref defValue);

                if (defValue != string.Empty)
                {

                    page.addTextField(keyValuePair.Key, fieldRect);
                    fieldRect.m_min.x = fieldRect.m_max.x + 10;
                    fieldRect.m_max.x = fieldRect.m_min.x + 160;

                    topTextRect.m_min.x += 2;
                    page.addText(keyValuePair.Value, topTextRect);
                    topTextRect.m_min.x = fieldRect.m_min.x;
                    topTextRect.m_max.x = fieldRect.m_max.x;
                }
            }
        }
    }
}
