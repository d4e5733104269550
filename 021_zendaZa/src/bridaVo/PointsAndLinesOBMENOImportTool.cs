/*
 * Imports surveyed points and polylines from an XML file into a new survey container, and can
 * first let the user pick the file in a dialog. The file-path overload loads the XML and runs
 * fixed extraction steps in order: root child nodes, the file-name header, points, lines, then the
 * DGM step. Each step selects elements by checking the names of their ancestors, builds
 * surveyPoint_OBMENO or surveyLine_OBMENO objects, adds one code entry per distinct code to a
 * shared dictionary, and usually records problems in a shared error list instead of throwing.
 * Under a German culture, decimal points in the values it parses are rewritten to commas in the
 * loaded tree first. When at least one point or line was built, the results go into a
 * dataContainer, and photo files named by points are copied from the XML's folder tree into the
 * document folder.
 */
using WelvaNix;
using solvino;
using ralvelin;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml;
using System.Xml.Linq;
using System.Xml.Schema;
using static bridaVo.CommonDataPointAndLineImportErrorMessage;

namespace bridaVo
{
    /// <summary>
    /// Holds all import state in instance fields, so one instance runs one import at a time; each
    /// file import clears the errors and codes and rebuilds the point and line lists.
    /// </summary>
    public class PointsAndLinesOBMENOImportTool
    {
        /// <summary>
        /// Root element of the most recently loaded XML file; every query below starts from it.
        /// </summary>
        private XElement _xmlFile;
        private IEnumerable<XNode> _enumNodes;
        private IEnumerable<XElement> _allLPointQuery;
        private IEnumerable<XElement> _allLineQuery;
        private IEnumerable<XElement> _allDGMQuery;
        /// <summary>
        /// xmlNodes appends to this list and it is never cleared, so repeated imports on one
        /// instance keep nodes from earlier files ahead of the new ones.
        /// </summary>
        private List<XNode> _xmlNodesList;
        /// <summary>
        /// Snapshot of the point elements matched by xmlDataPoints, walked one by one in
        /// pointListForEach.
        /// </summary>
        private List<XElement> _pointXMLList;
        private List<surveyPoint> _allPointList;
        /// <summary>
        /// Snapshot of the line elements matched by xmlDataLines, walked by lineListForEach.
        /// </summary>
        private List<XElement> _lineXMLList;
        private List<surveyLine> _allLineList;
        private List<XElement> _dgmXMLList;
        /// <summary>
        /// Keyed by point or line code, so a code used by many points and lines yields a single
        /// surveyCode in the container.
        /// </summary>
        private Dictionary<string, surveyCode> _allCodeList;
        /// <summary>
        /// Import messages collected instead of exceptions; cleared at the start of each file
        /// import.
        /// </summary>
        private List<CommonDataPointAndLineImportErrorMessage> _errors;
        /// <summary>
        /// Only controls whether xmlDataLines adds its count-mismatch summary; point errors are
        /// recorded either way.
        /// </summary>
        private bool _ignoreErrors;
        /// <summary>
        /// Empty until a dialog selection succeeds; after that the parameterless overloads reuse
        /// this path and show no dialog.
        /// </summary>
        private string _filepath = string.Empty;

        /// <summary>
        /// Creates every collection up front so the import steps can clear and fill them without
        /// null checks.
        /// </summary>
        public PointsAndLinesOBMENOImportTool()
        {
            _xmlNodesList = new List<XNode>();
            _lineXMLList = new List<XElement>();
            _allLineList = new List<surveyLine>();
            _pointXMLList = new List<XElement>();
            _allPointList = new List<surveyPoint>();
            _dgmXMLList = new List<XElement>();
            _allCodeList = new Dictionary<string, surveyCode>();
            _errors = new List<CommonDataPointAndLineImportErrorMessage>();
        }

        /// <summary>
        /// Same as the bool overload with ignoreErrors false, so line count mismatches are
        /// reported.
        /// </summary>
        public ISurveyContainer ImportPointsAndLinesXML()
        {
            return ImportPointsAndLinesXML(false);
        }
        /// <summary>
        /// Returns null when the user cancels the dialog; otherwise the result of the file-path
        /// overload for the chosen or remembered file.
        /// </summary>
        public ISurveyContainer ImportPointsAndLinesXML(bool ignoreErrors)
        {
            if (_filepath == string.Empty)
            {
                var openFileDialog = new System.Windows.Forms.OpenFileDialog();

                openFileDialog.Title = "XML-Datei auswählen";
                openFileDialog.Filter = "XML-Dateien (*.xml)|*.xml";
                string s = string.Empty;
                try
                {
                    // If the desktop path cannot be read, the dialog starts from an empty initial
                    // directory.
                    s = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
                }
                catch { }
                openFileDialog.InitialDirectory = s;

                // The chosen path is stored before importing, so later calls on this instance skip
                // the dialog and reload the same file.
                if (openFileDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    _filepath = openFileDialog.FileName;
                    return ImportPointsAndLinesXML(_filepath, ignoreErrors);
                }
            }
            else
            {
                return ImportPointsAndLinesXML(_filepath, ignoreErrors);
            }
            return null;
        }

        /// <summary>
        /// Errors and codes are reset first, so they only describe this file; points and lines are
        /// reset inside their own steps.
        /// </summary>
        public ISurveyContainer ImportPointsAndLinesXML(string filePath , bool ignoreErrors)
        {
            _errors.Clear();
            _allCodeList.Clear();
            _ignoreErrors = ignoreErrors;
            // A null path becomes an empty string; a missing file or malformed XML throws from
            // here to the caller, after the resets above.
            _xmlFile = XElement.Load(filePath??"");


            writeListsFromXML();
            ISurveyContainer container = null;
            // With no points and no lines the method returns null, not an empty container, and
            // attachments are not looked at.
            if(this._allPointList.Count != 0 || this._allLineList.Count != 0)
            {
                dataContainer data = new dataContainer();
                data.Clear();
                container = data;
                // Points, lines and the distinct codes gathered across both steps are passed into
                // the fresh container in that order.
                data.PointList.AddRangePoint(this._allPointList);
                data.LineList.AddRange(this._allLineList);
                data.CodeList.AddRange(this._allCodeList.Values);
                // Wenn in den entsprechenden Elementen ein Link auf eine Photo Datei gemacht wird, muss diese eingelesen werden
                var photoPoints = _allPointList.OfType<surveyPoint_OBMENO>().Where(p => p.Attachment != string.Empty);
                // Only points whose Attachment differs from the empty string take part, and the
                // copy runs only if there is at least one.
                if (photoPoints.Any()) LoadAttachments(photoPoints, filePath);
            }
            return container;
        }

        /// <summary>
        /// Copies attachment files found under the XML file's folder into the document folder,
        /// adding an error for each file that cannot be copied.
        /// </summary>
        private void LoadAttachments(IEnumerable<surveyPoint_OBMENO> attachedPoints ,string filePath)
        {
            // The set removes duplicates, so a photo shared by several points is searched for
            // once.
            var attachments = attachedPoints.Select(p => p.Attachment).ToHashSet();
            var rootDir  = Path.GetDirectoryName(filePath);
            // nun das erste Vorkommen jeder Extension finden, es wird davon ausgegangen, dass die Dateien alle im gleichen Ordner sind
            var extensions = attachments.Select(a => Path.GetExtension(a)).Distinct();
            // jetzt alle Dateien mit der Extension finden, die bei den attachments angegeben sind und in diese Verzeichnis liegen 
            List<string> filesToCopy = new List<string>();
            // Searches once per distinct extension, recursively under the XML folder, keeping only
            // files whose bare name is in the set; for attachments "a.jpg" and "b.png" this runs
            // two searches with "*.jpg" and "*.png".
            foreach (var item in extensions)
            {
                // Files matching by name in several subfolders are all added, and each is copied
                // to the same target name.
                filesToCopy
                           .AddRange(Directory
                           // im Verzeichnis nach gefundenen Extensions suchen
                           .GetFiles(rootDir, "*" + item, SearchOption.AllDirectories)
                           // Nur Dateien verwenden die in der Liste der attachments sind 
                           .Where(f => attachments.Contains(Path.GetFileName(f))));

            }

            foreach (var path in filesToCopy)
            {
                var source = path;
                // The target keeps only the source file name, so files from different subfolders
                // with one name map to the same target.
                var target = Path.Combine(Pfade._Instance.GetDocumentPath(true), Path.GetFileName(path));
                try
                {
                    // Overwrite is false, so a target that already exists throws and lands in the
                    // catch below instead of replacing the file.
                    File.Copy(source, target, false);
                }
                catch
                {
                    // Any copy failure, including an existing target, is turned into a message
                    // naming the image, and the loop goes on with the next file.
                    _errors.Add(new CommonDataPointAndLineImportErrorMessage("Das Bild: " + Path.GetFileName(source) + " konnte nicht importiert werden."));
                }
            }
        }

        /// <summary>
        /// The order matters: the node snapshot must exist before the file-name scan, and points
        /// run before lines, so codes are added to the shared dictionary in that order.
        /// </summary>
        private void writeListsFromXML()
        {
            xmlNodes();
            xmlDataFileName();
            xmlDataPoints();
            xmlDataLines();
            xmlDataDGM();
        }



        /// <summary>
        /// When the current culture's CompareInfo matches de-DE's, rewrites "." to "," in the first
        /// east, north and elevation values so double.Parse with the current culture reads them as
        /// decimals: "12.5" becomes "12,5" and parses as 12.5, whereas under de-DE "12.5" would
        /// read the dot as a group separator and give 125.
        /// </summary>
        private void preventDataFormatExc(XElement e)
        {
            CultureInfo currentCulture = CultureInfo.CurrentCulture;
            if (CultureInfo.GetCultureInfo("de-DE").CompareInfo == CultureInfo.CurrentCulture.CompareInfo)
            {
                // First throws when an element has no east, north or elevation child; this change
                // only alters the loaded tree, not the file on disk.
                if (e.Descendants(Constants.OPERATOR_EAST).First().Value.Contains("."))
                {
                    e.Descendants(Constants.OPERATOR_EAST).First().Value = e.Descendants(Constants.OPERATOR_EAST).First().Value.Replace(".", ",");
                }
                if (e.Descendants(Constants.OPERATOR_NORTH).First().Value.Contains("."))
                {
                    e.Descendants(Constants.OPERATOR_NORTH).First().Value = e.Descendants(Constants.OPERATOR_NORTH).First().Value.Replace(".", ",");
                }
                if (e.Descendants(Constants.OPERATOR_ELEVATION).First().Value.Contains("."))
                {
                    e.Descendants(Constants.OPERATOR_ELEVATION).First().Value = e.Descendants(Constants.OPERATOR_ELEVATION).First().Value.Replace(".", ",");
                }
            }
        }
        /// <summary>
        /// Same comma rewrite as preventDataFormatExc, applied to the first descendant with the
        /// given name, which must exist or First throws.
        /// </summary>
        private void preventDataFormatExcSingleValue(XElement e, string DescendantsName)
        {
            CultureInfo currentCulture = CultureInfo.CurrentCulture;
            if (CultureInfo.GetCultureInfo("de-DE").CompareInfo == CultureInfo.CurrentCulture.CompareInfo)
            {
                if (e.Descendants(DescendantsName).First().Value.Contains("."))
                {
                    e.Descendants(DescendantsName).First().Value = e.Descendants(DescendantsName).First().Value.Replace(".", ",");
                }
            }
        }
        /// <summary>
        /// Copies only the root's direct child nodes, not deeper descendants.
        /// </summary>
        private void xmlNodes()
        {
            _enumNodes = _xmlFile.Nodes();
            foreach (var node in _enumNodes)
            {
                _xmlNodesList.Add(node);
            }
        }
        /// <summary>
        /// Looks at direct child elements only and stops at the first one whose local name is the
        /// file-name marker.
        /// </summary>
        private void xmlDataFileName()
        {
            foreach (var item in _xmlNodesList)
            {
                if (item is XElement element)
                {
                    if (element.Name.LocalName == Constants.OPERATOR_FILENAME)
                    {
                        string prename = string.Empty;
                        string filename = string.Empty;
                        try
                        {
                            // The value is split on the platform's directory separator, so a path
                            // written with the other separator stays one segment and neither
                            // marker is found.
                            string[] fileFullName = element.Value.Split(Path.DirectorySeparatorChar);
                            // Takes the segment after the last marker segment: for segments [A, M,
                            // P] with M the marker at index 1, the length check 3 - 2 >= 1 holds
                            // and P is chosen; a marker at index 0 or as the last segment gives
                            // nothing.
                            int indexDataprename = Array.LastIndexOf(fileFullName, Constants.PATH_DATS);
                            if (indexDataprename > 0)
                            {
                                if (fileFullName.Length - 2 >= indexDataprename)
                                {
                                    prename = fileFullName[indexDataprename + 1];
                                }
                            }
                            int indexFilename = Array.LastIndexOf(fileFullName, Constants.PATH_DATEN);
                            if (indexFilename > 0)
                            {
                                if (fileFullName.Length - 2 >= indexFilename)
                                {
                                    filename = fileFullName[indexFilename + 1];
                                }
                            }
                        }
                        catch
                        {
                            //we try to get the prename and filename but if something fails we just ignore it
                        }
                        // Returns after the first matching element even if neither name could be
                        // extracted.
                        return;
                    }
                }
            }
        }
        /// <summary>
        /// Points are only imported when both point elements and a max-key header under the point
        /// root exist; otherwise the point list is emptied.
        /// </summary>
        private void xmlDataPoints()
        {
            // The query is lazy, so every Count or foreach re-walks the descendants; names are
            // compared as unqualified XNames, so elements in an XML namespace never match.
            _allLPointQuery = _xmlFile.Descendants(Constants.OPERATOR_POINT)
                                .Where(lines => lines.Parent.Name == Constants.OPERATOR_POINTATTRIBUTS &&
                                                lines.Parent.Parent.Name == Constants.ROOT_POINT);
            var maxKeyOfLines = _xmlFile.Descendants(Constants.ROOT_POINT_MAX)
                                .Where(maxKeyLines => maxKeyLines.Parent.Name == Constants.ROOT_POINT);

            int maxKeyLinesFromHeader = 0;
            if (_allLPointQuery.Count() == 0 || maxKeyOfLines.Count() == 0)
            {
                _allPointList.Clear();
                return;
            }
            else
            {
                // The header number is read with TryParse, so non-numeric text leaves it 0 and
                // does not stop the import.
                bool checkDataTypeForMaxLines = Int32.TryParse(maxKeyOfLines.First().Value.ToString(), out maxKeyLinesFromHeader);

                _pointXMLList.Clear();
                foreach (var element in _allLPointQuery)
                {

                    _pointXMLList.Add(element);
                }
                // Works on the snapshot in _pointXMLList, filled just above.
                pointListForEach();
            }
        }
        /// <summary>
        /// Builds one surveyPoint_OBMENO per point element and adds it even when its key,
        /// attributes or DGM key produced errors.
        /// </summary>
        private void pointListForEach()
        {
            // Any exception not caught by the inner handlers ends the whole loop; points added
            // before it stay in the list and no error message is recorded for it.
            try
            {
                _allPointList.Clear();
                string rootNode = Constants.ROOT_POINT;
                IEnumerable<XElement> keyQuery = null;
                IEnumerable<XElement> polyPointQuery = null;
                IEnumerable<XElement> attributeQuery = null;
                IEnumerable<XElement> dgmIdQuery = null;
                // 1-based position used only in error messages, so the third element reports point
                // 3.
                int _pointCount = 1;

                foreach (var e in _pointXMLList)
                {
                    surveyPoint_OBMENO spa = new surveyPoint_OBMENO();

                    setKeyQueryForSingleElement(out keyQuery, e, rootNode);
                    // Any key count other than exactly one records the key error and leaves the
                    // point without a key; one key is parsed with Int32.Parse, which throws on
                    // non-integer text and ends the loop through the outer catch.
                    if (keyQuery.Count() != 1)
                    {
                        _errors.Add(new CommonDataPointAndLineImportErrorMessage(CommonMessages.ERROR_CREATE_DATA_POINT + _pointCount.ToString() + CommonMessages.ERROR_ALL_KEY));
                    }
                    else if (keyQuery.Count() == 0)
                    {
                        _errors.Add(new CommonDataPointAndLineImportErrorMessage(CommonMessages.ERROR_CREATE_DATA_POINT + _pointCount.ToString() + CommonMessages.ERROR_ALL_KEY_HIN));
                    }
                    else if (keyQuery.Count() == 1)
                    {
                        foreach (var item in keyQuery)
                        {
                            int _key = Int32.Parse(item.Value);
                            spa.ImportKeyInt(_key);

                        }
                    }

                    // Every WGS84 block under the matching attribute path adds a 3D coordinate, so
                    // a point element can import several.
                    setObmenoPointQueryForSingleElement(out polyPointQuery, e, rootNode);
                    foreach (var item in polyPointQuery)
                    {
                        // The comma rewrite must come before the three double.Parse calls, or a
                        // German culture misreads dotted decimals.
                        preventDataFormatExc(item);
                        spa.ImportLinePoint3D(double.Parse(item.Descendants(Constants.OPERATOR_EAST).First().Value),
                                                double.Parse(item.Descendants(Constants.OPERATOR_NORTH).First().Value),
                                                double.Parse(item.Descendants(Constants.OPERATOR_ELEVATION).First().Value));
                    }

                    // A count other than one is recorded as an attribute error, but the loop below
                    // still runs and uses the first block if there is one.
                    setAttributeQueryForSingleElement(out attributeQuery, e, rootNode);
                    if (attributeQuery.Count() != 1)
                    {
                        _errors.Add(new CommonDataPointAndLineImportErrorMessage(CommonMessages.ERROR_CREATE_DATA_POINT + _pointCount.ToString() + CommonMessages.ERROR_ALL_ATTRIBUTE));
                    }
                    foreach (var itemAttribute in attributeQuery)
                    {
                        // Rewrites the name value now because it is parsed as a double further
                        // down in ImportSpecificPointAttribute.
                        preventDataFormatExcSingleValue(itemAttribute, Constants.OPERATOR_NAME);
                        try
                        {
                            // A missing field or a bad date throws here; the exception is caught
                            // and dropped, so the point continues without base attributes and no
                            // error is recorded.
                            spa.ImportBaseAttribute(itemAttribute.Descendants(Constants.OPERATOR_BEMERK).First().Value,
                                                    itemAttribute.Descendants(Constants.OPERATOR_OPERATOR_IDENT).First().Value,
                                                    itemAttribute.Descendants(Constants.OPERATOR_WICKEL_LEN).First().Value,
                                                    itemAttribute.Descendants(Constants.OPERATOR_WICKEL_WIDTH).First().Value,
                                                    itemAttribute.Descendants(Constants.OPERATOR_WICKEL_HEIGTH).First().Value,
                                                    itemAttribute.Descendants(Constants.OPERATOR_WICKEL_TYPE).First().Value,
                                                    DateTime.Parse(itemAttribute.Descendants(Constants.OPERATOR_START_TIME).First().Value),
                                                    DateTime.Parse(itemAttribute.Descendants(Constants.OPERATOR_END_TIME).First().Value));
                        }
                        catch (Exception se)
                        {
                            string stackTrace = se.StackTrace;
                            string message = se.Message;
                        }

                        // Adds a code entry the first time a code appears; later points with that
                        // code reuse it.
                        if (!_allCodeList.TryGetValue(spa.Code,out surveyCode value))
                        {
                            var sCode = new surveyCode
                            {
                                PointCode = spa.Code
                            };
                            _allCodeList.Add(sCode.PointCode, sCode);
                        }

                        try
                        {
                            // Missing accuracy values fall back to "0" and so become 0.0, but a
                            // missing name, measurement method or method description throws; any
                            // exception here is dropped without a message.
                            spa.ImportSpecificPointAttribute(itemAttribute.Descendants(Constants.OPERATOR_NAME).First().Value,
                                                            double.Parse(itemAttribute.Descendants(Constants.OPERATOR_NAME).FirstOrDefault()?.Value ?? "0"),
                                            itemAttribute.Descendants(Constants.OPERATOR_GEO_MEAS_METH).First().Value,
                                            itemAttribute.Descendants(Constants.OPERATOR_GEO_MEAS_METH_DESCRIBE).First().Value,
                                            double.Parse(itemAttribute.Descendants(Constants.OPERATOR_POSITIONAL_ACCURACY)?.FirstOrDefault()?.Descendants(Constants.OPERATOR_HORIZONTAL_ACCURACY)?.FirstOrDefault()?.Value ?? "0"),
                            double.Parse(itemAttribute.Descendants(Constants.OPERATOR_POSITIONAL_ACCURACY)?.FirstOrDefault()?.Descendants(Constants.OPERATOR_VERTICAL_ACCURACY)?.FirstOrDefault()?.Value ?? "0"),
                                            double.Parse(itemAttribute.Descendants(Constants.OPERATOR_POSITIONAL_ACCURACY)?.FirstOrDefault()?.Descendants(Constants.OPERATOR_ITEM_ACCURACY)?.FirstOrDefault()?.Value ?? "0") );
                        }
                        catch (Exception ex)
                        {
                            string stackTrace = ex.StackTrace;
                            string message = ex.Message;
                        }
                        // Only the first attribute block is used, even when several matched.
                        break;
                    }
                    // Exactly one dedicated-area element is expected; none or several record an
                    // error, and a single element without child elements is left alone without an
                    // error.
                    setKeyOfDedicatedDGMForSingleElement(out dgmIdQuery, e, rootNode);
                    if (dgmIdQuery.Count() > 1)
                    {
                        _errors.Add(new CommonDataPointAndLineImportErrorMessage(CommonMessages.ERROR_CREATE_DATA_POINT + _pointCount.ToString() + CommonMessages.ERROR_ALL_KEY));
                    }
                    else if (dgmIdQuery.Count() == 0)
                    {
                        _errors.Add(new CommonDataPointAndLineImportErrorMessage(CommonMessages.ERROR_CREATE_DATA_POINT + _pointCount.ToString() + CommonMessages.ERROR_ALL_KEY_HIN));
                    }
                    else if (dgmIdQuery.First().HasElements)
                    {
                        // A missing or non-integer key inside the dedicated-area element is
                        // recorded as a key error instead of ending the loop.
                        try
                        {
                            string dimDGMItem = dgmIdQuery.First().Descendants(Constants.OPERATOR_KEY).First().Value;
                            int itemKeyDGM = Int32.Parse(dgmIdQuery.First().Descendants(Constants.OPERATOR_KEY).First().Value);
                            spa.ImportKeyOfDedicatedDGM(itemKeyDGM);
                        }
                        catch (Exception)
                        {
                            _errors.Add(new CommonDataPointAndLineImportErrorMessage(CommonMessages.ERROR_CREATE_DATA_POINT + _pointCount.ToString() + CommonMessages.ERROR_ALL_KEY_HIN));
                        }
                    }
                    // The point is added and the counter moves on even if earlier steps recorded
                    // errors for it.
                    _allPointList.Add(spa);
                    _pointCount++;
                }
            }
            catch (Exception ep)
            {
                string stackTrace = ep.StackTrace;
                string message = ep.Message;
            }
        }
        /// <summary>
        /// Same pattern as xmlDataPoints for lines, except that it compares how many line elements
        /// matched with how many lines were built.
        /// </summary>
        private void xmlDataLines()
        {

            // Unlike the point query, only the direct parent's name is checked here.
            _allLineQuery = _xmlFile.Descendants(Constants.OPERATOR_POINT)
                                .Where(lines => lines.Parent.Name == Constants.OPERATOR_LINEATTRIBUTS);
            var maxKeyOfLines = _xmlFile.Descendants(Constants.ROOT_POINT_MAX)
                                .Where(maxKeyLines => maxKeyLines.Parent.Name == Constants.ROOT_LINE);

            int maxKeyLinesFromHeader = 0;
            // Without line elements or a max-key header under the line root, the line list is
            // emptied and no mismatch message is made.
            if (_allLineQuery.Count() == 0 || maxKeyOfLines.Count() == 0)
            {
                _allLineList.Clear();
                return;
            }
            else
            {
                bool checkDataTypeForMaxLines = Int32.TryParse(maxKeyOfLines.First().Value.ToString(), out maxKeyLinesFromHeader);

                _lineXMLList.Clear();
                foreach (var element in _allLineQuery)
                {

                    _lineXMLList.Add(element);
                }
                // errorMsg returns the messages for lines dropped for having too few points.
                lineListForEach(out List<string> errorMsg);

                if (!_ignoreErrors)
                {
                    // Counts differ when lines were dropped or when the loop was cut short by an
                    // exception; for 5 matched elements and 3 built lines the message is formatted
                    // with 3 and 5.
                    if (_allLineQuery.Count() != _allLineList.Count)
                    {
                        StringBuilder sb = new StringBuilder();
                        // Builds a single error entry holding the summary plus each dropped-line
                        // message on its own line.
                        sb.Append(String.Format(Constants.VE0003_Def_in_Header_Lin, _allLineList.Count, _allLineQuery.Count()));

                        if (errorMsg.Count > 0)
                        {
                            foreach (var item in errorMsg)
                            {
                                sb.Append(Environment.NewLine + item);
                            }
                        }
                        _errors.Add(new CommonDataPointAndLineImportErrorMessage(sb.ToString()));
                    }
                }
            }
        }
        private void xmlDataDGM()
        {
        }
        private void dgmListForEach(out List<string> dgmMsg)
        {
            dgmMsg = new List<string>();
        }
        /// <summary>
        /// Builds one surveyLine_OBMENO per line element; lines with fewer than two points are
        /// reported in lineMsg and left out of the list.
        /// </summary>
        private void lineListForEach(out List<string> lineMsg)
        {
            lineMsg = new List<string>();
            // Any exception, such as a missing attribute field or unparsable value, silently ends
            // the whole loop; lines built before it stay in _allLineList.
            try
            {
                _allLineList.Clear();
                string rootNode = Constants.ROOT_LINE;
                IEnumerable<XElement> keyQuery = null;
                IEnumerable<XElement> attributeQuery = null;
                IEnumerable<XElement> polyPointQuery = null;
                IEnumerable<XElement> dgmIdQuery = null;
                int attributCount = 0;

                foreach (var e in _lineXMLList)
                {
                    surveyLine_OBMENO sl = new surveyLine_OBMENO();

                    setKeyQueryForSingleElement(out keyQuery, e, rootNode);
                    var cLine = keyQuery.Count();
                    // Unlike points, every matching key is parsed and imported, with no check that
                    // there is exactly one.
                    foreach (var item in keyQuery)
                    {
                        int _key = Int32.Parse(item.Value);
                        sl.ImportKeyInt(_key);

                    }
                    setAttributeQueryForSingleElement(out attributeQuery, e, rootNode);
                    attributCount = attributeQuery.Count();
                    // Only the first attribute block is used because of the break at the end of
                    // the loop.
                    foreach (var itemAttribute in attributeQuery)
                    {
                        // Not wrapped in a try, so a missing field or bad date ends the whole line
                        // loop.
                        sl.ImportBaseAttribute(itemAttribute.Descendants(Constants.OPERATOR_BEMERK).First().Value,
                                            itemAttribute.Descendants(Constants.OPERATOR_OPERATOR_IDENT).First().Value,
                                            itemAttribute.Descendants(Constants.OPERATOR_WICKEL_LEN).First().Value,
                                            itemAttribute.Descendants(Constants.OPERATOR_WICKEL_WIDTH).First().Value,
                                            itemAttribute.Descendants(Constants.OPERATOR_WICKEL_HEIGTH).First().Value,
                                            itemAttribute.Descendants(Constants.OPERATOR_WICKEL_TYPE).First().Value,
                                            DateTime.Parse(itemAttribute.Descendants(Constants.OPERATOR_START_TIME).First().Value),
                                            DateTime.Parse(itemAttribute.Descendants(Constants.OPERATOR_END_TIME).First().Value));
                        // The comma rewrite happens after the base attributes and before the name
                        // value is parsed as a double.
                        preventDataFormatExcSingleValue(itemAttribute, Constants.OPERATOR_NAME);

                        // Boolean.Parse accepts only "true" or "false" in any casing, so text like
                        // "1" throws and ends the loop.
                        sl.ImportSecificLineAttribute(Boolean.Parse(itemAttribute.Descendants(Constants.OPERATOR_STRUCTURE_LINE).First().Value),
                                                Boolean.Parse(itemAttribute.Descendants(Constants.OPERATOR_CLOSED).First().Value),
                                            Double.Parse(itemAttribute.Descendants(Constants.OPERATOR_POLYLINE_ORIGIN_AREA).First().Descendants(Constants.OPERATOR_AREA).First().Value),
                                            Double.Parse(itemAttribute.Descendants(Constants.OPERATOR_NAME).First().Value));
                        break;
                    }
                    setPolyLinePointQueryForSingleElement(out polyPointQuery, e);
                    // The point list is emptied before the polyline points are added, so the
                    // two-point check below counts only points read from this element.
                    sl.PointList.Clear();
                    foreach (var item in polyPointQuery)
                    {
                        preventDataFormatExc(item);
                        sl.AddPoint3DTolist(Double.Parse(item.Descendants(Constants.OPERATOR_EAST).First().Value),
                                            Double.Parse(item.Descendants(Constants.OPERATOR_NORTH).First().Value),
                                            Double.Parse(item.Descendants(Constants.OPERATOR_ELEVATION).First().Value),
                                            sl.LineCode);
                    }

                    // Registers the line's code in the dictionary shared with the points, so a
                    // code used by both gets one entry.
                    if (!_allCodeList.TryGetValue(sl.LineCode, out surveyCode value))
                    {
                        var sCode = new surveyCode
                        {
                            PointCode = sl.LineCode
                        };
                        _allCodeList.Add(sCode.PointCode, sCode);
                    }

                    // A polyline needs at least two points: 1 point gives 1 - 1 = 0 < 1 and the
                    // line is dropped with a message; 2 points give 1 and it is kept.
                    if (sl.PointList.Count - 1 < 1)
                    {
                        lineMsg.Add(String.Format(Constants.VE0002_Def_in_Header_Lin, sl.Description, sl.KeyInt));//Punktanzahl = 1 bei PolyLine{0} Key = {1} -> Das Element wird nicht angelegt
                    }
                    else
                    {
                        // The dedicated-area key is only read for lines that are kept.
                        setKeyOfDedicatedDGMForSingleElement(out dgmIdQuery, e, rootNode);
                        // Read only when there is exactly one dedicated-area element with child
                        // elements; otherwise the line is added without a DGM key and no error is
                        // recorded.
                        if (dgmIdQuery.Count() <= 1 && dgmIdQuery.Count() != 0 && dgmIdQuery.First().HasElements)
                        {
                            int itemKeyDGM = Int32.Parse(dgmIdQuery.First().Descendants(Constants.OPERATOR_KEY).First().Value);
                            sl.ImportKeyOfDedicatedDGM(itemKeyDGM);
                        }
                        _allLineList.Add(sl);
                    }
                }
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// Selects attribute blocks by their parent, grandparent and great-grandparent names and by
        /// a fifth ancestor whose name is built from the root name; the fourth ancestor is not
        /// checked.
        /// </summary>
        private void setAttributeQueryForSingleElement(out IEnumerable<XElement> query, XContainer e, string rootNode)
        {
            var ParentrootNode = formatForDGMCaseIfNeeded(rootNode);

            // The returned query is lazy and is re-run for each Count and foreach in the callers.
            query = e.Descendants(Constants.OPERATOR_ATTRIBS)
                     .Where(linesAttribute => linesAttribute.Parent.Name == Constants.OPERATOR_POINTATTRIBUTS + rootNode &&
                                             linesAttribute.Parent.Parent.Name == Constants.ROOT_POINT &&
                                             linesAttribute.Parent.Parent.Parent.Name == Constants.OPERATOR_POINT &&
                                             linesAttribute.Parent.Parent.Parent.Parent.Parent.Name == ParentrootNode + Constants.ROOT_POINT + Constants.OPERATOR_XMLEND);
        }
        /// <summary>
        /// Selects key values held under the max-key element of a point, which sits under rootNode
        /// plus ROOT_MAX, with the name of the fourth ancestor built from the root name.
        /// </summary>
        private void setKeyQueryForSingleElement(out IEnumerable<XElement> query, XContainer e, string rootNode)
        {
            var ParentrootNode = formatForDGMCaseIfNeeded(rootNode);

            query = e.Descendants(Constants.OPERATOR_KEY)
                     .Where(linesAttribute => linesAttribute.Parent.Name == Constants.OPERATOR_MAX_KEY &&
                                             linesAttribute.Parent.Parent.Name == Constants.OPERATOR_POINT &&
                                             linesAttribute.Parent.Parent.Parent.Name == rootNode + Constants.ROOT_MAX &&
                                             linesAttribute.Parent.Parent.Parent.Parent.Name == ParentrootNode + Constants.ROOT_POINT + Constants.OPERATOR_XMLEND);
        }
        /// <summary>
        /// Uppercases the root name only when it equals ROOT_DGM; the callers here pass ROOT_POINT
        /// or ROOT_LINE.
        /// </summary>
        private string formatForDGMCaseIfNeeded(string rootNode)
        {
            if (rootNode == Constants.ROOT_DGM)
            {
                return rootNode.ToUpper();
            }
            else
            {
                return rootNode;
            }
        }
        /// <summary>
        /// Selects WGS84 coordinate blocks by their direct parent's name and their fifth ancestor's
        /// name, skipping the ancestors in between.
        /// </summary>
        private void setObmenoPointQueryForSingleElement(out IEnumerable<XElement> query, XElement e, string rootNode)
        {
            var ParentrootNode = formatForDGMCaseIfNeeded(rootNode);

            query = e.Descendants(Constants.OPERATOR_WGS84)
                     .Where(linesAttribute => linesAttribute.Parent.Name == Constants.OPERATOR_POINTATTRIBUTS + rootNode &&
                                             linesAttribute.Parent.Parent.Parent.Parent.Parent.Name == ParentrootNode + Constants.ROOT_POINT + Constants.OPERATOR_XMLEND);
        }
        /// <summary>
        /// Polyline points are matched only by their parent and grandparent names, with no check
        /// against the root name.
        /// </summary>
        private void setPolyLinePointQueryForSingleElement(out IEnumerable<XElement> query, XContainer e)
        {
            query = e.Descendants(Constants.OPERATOR_WGS84)
                     .Where(linesAttribute => linesAttribute.Parent.Name == Constants.OPERATOR_POLYLINE_POINT &&
                                             linesAttribute.Parent.Parent.Name == Constants.OPERATOR_POLYLINE_POINTS);
        }
        /// <summary>
        /// Unlike the other selectors, the outermost name is built from rootNode directly, without
        /// formatForDGMCaseIfNeeded.
        /// </summary>
        private void setKeyOfDedicatedDGMForSingleElement(out IEnumerable<XElement> query, XContainer e, string rootNode)
        {
            query = e.Descendants(Constants.OPERATOR_POINT_DEDICATED_GEOM_AREA)
             .Where(linesAttribute => linesAttribute.Parent.Name == Constants.OPERATOR_POINTATTRIBUTS + rootNode &&
                                     linesAttribute.Parent.Parent.Name == Constants.ROOT_POINT &&
                                     linesAttribute.Parent.Parent.Parent.Name == Constants.OPERATOR_POINT &&
                                     linesAttribute.Parent.Parent.Parent.Parent.Name == rootNode + Constants.ROOT_MAX &&
                                     linesAttribute.Parent.Parent.Parent.Parent.Parent.Name == rootNode + Constants.ROOT_POINT + Constants.OPERATOR_XMLEND);
        }
        /// <summary>
        /// Returns true only if the whole document can be read while checking it against a schema
        /// with an empty target namespace.
        /// </summary>
        private static bool ValidateXmlWithXsd(string xmlUri, string xsdUri)
        {
            try
            {
                XmlReaderSettings settings = new XmlReaderSettings();
                settings.Schemas = new XmlSchemaSet();
                // Loads the schema from the given location; a schema that cannot be loaded throws
                // and makes the method return false.
                settings.Schemas.Add("", xsdUri);
                settings.ValidationType = ValidationType.Schema;

                // With no validation handler set, the first schema error throws while reading, so
                // the empty loop reaching the end means the document passed.
                XmlReader reader = XmlReader.Create(xmlUri, settings);
                while (reader.Read()) ;


                return true;
            }
            catch (Exception)
            {
                // I/O failures and validation failures both give false, so the caller cannot tell
                // them apart.
                return false;
            }
        }
    }
}
