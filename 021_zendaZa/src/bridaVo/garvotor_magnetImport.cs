/*
 * Reads a Magnet site XML file into a shared static point, line and code container and fills
 * project information from its header elements. startImport reads codes, then points, and joins
 * points into lines by their stakeout station ID. It then drops points already covered by the last
 * logged import, lines with fewer than two points, and points outside the project height range,
 * and finally sets the project coordinate system. finishImport should follow a successful
 * startImport, because it writes the import log from the same static container. Each startImport
 * clears whatever the previous one left.
 */
using System;
using System.Collections.Generic;
using System.Management;
using System.Windows.Forms;
using System.Xml.Linq;
using System.Drawing;
using System.Drawing.Text;
using System.Globalization;

using WelvaNix;

using System.Web;
using System.Linq;
using System.Data.SqlClient;
using System.Text.RegularExpressions;
using zendaZa.bridaVo;
using DevExpress.XtraVerticalGrid.Rows;
using valtenia.VectorGeometry;
using DevExpress.Utils.Extensions;
using fennoNor;

namespace bridaVo
{
    public static class garvotor_magnetImport
    {

        /// <summary>
        /// Maps the first attribute of a PointCodeIDEntry to its code. It is filled while reading
        /// PointCodes and read by getCodeByID.
        /// </summary>
        static Dictionary<string,surveyCode> codeDict = new Dictionary<string, surveyCode>(); 
        /// <summary>
        /// Maps a stakeout station ID to its line, so points sharing an ID are collected into one
        /// line in document order.
        /// </summary>
        static Dictionary<string, surveyLine> lineDict = new Dictionary<string, surveyLine>();
        static dataContainer _data = new dataContainer();

        /// <summary>
        /// Exposes the shared container, so callers read the result here after startImport.
        /// </summary>
        public static dataContainer Data
        {
            get
            {
                return _data;
            }
        }

        #region import, die eine neue SurveyPoints und SurveyCode Liste einliest und als neuen SurveyPointContainer ersetzt

        /// <summary>
        /// Returns false with a message in mssg when the file is missing, when no points remain
        /// after filtering, or when the coordinate system cannot be set. A load error shows a
        /// message box instead and leaves mssg empty.
        /// </summary>
        public static bool startImport(string fileName, out magnetProjectInfo projectInfo, out string mssg)
        {
            mssg = "";
            projectInfo = new magnetProjectInfo();
            //wenn die Datei nicht existiert -> Abruch des Imports
            if (!System.IO.File.Exists(fileName))
            {
                mssg = "Die vorhanden Datei: " + fileName + " existiert nicht bzw es wurde keine Datei zum importieren ausgewählt";
                return false;
            }
            //log laden, ob es schon vorhanden ist. 
            garvotor_interface_ImportLog highestValueLog = new importLog();
            // The logged last import number is used here only for the message when nothing
            // remains, because the filtering step reads the log again itself.
            bool _isSetLog = surveyLog._Instance.HighestPointValueLog(ref highestValueLog);

            surveyPoint lastSurveyPoint = null; 
            
            XElement xdoc;

            try
            {
                #region open file

                xdoc = XElement.Load(fileName);

            }
            catch (Exception ex)
            {
                DialogResult dgr = garvotorMessageBox.ShowMessage(ex.Message, "Daten importieren");
                return false;
            } 

            #endregion

            // Only direct children of the root are examined, and each section below handles one
            // kind of child.
            var docElements = xdoc.Elements();

            double _double = 0;

            // The dictionaries and the container are static, so they must be emptied before each
            // file or data from an earlier import would carry over.
            codeDict.Clear();
            lineDict.Clear();
            _data.Clear();

            

            foreach (var item in docElements)
            {
                #region PCF Version und Serial Number

                // A field is filled only while it still equals an empty string, so the first Point
                // and the first software_version found win.
                if (item.Name.LocalName == "pocketControllerConfiguration")
                { 
                    foreach (var subItem in item.Descendants())
                    {
                        // read pocketcontroller serialnumber and software version

                        if (subItem.Name.LocalName == "Point" && projectInfo.serialnumber == "")
                            projectInfo.serialnumber = subItem.Value;

                        if (subItem.Name.LocalName == "software_version" && projectInfo.version == "")
                            projectInfo.version = subItem.Value;
                    }
                }

                #endregion

                #region grid ermitteln info from: sql Site  SiteProperties tag
                // projectName keeps the first Value found, while User, CreationTime and the Scale
                // Item keep the last one found.
                if (item.Name.LocalName == "SiteProperties")
                {
                    foreach (var subItem in item.Descendants())
                    {
                        if (subItem.Name.LocalName == "Value" && projectInfo.projectName == "")
                            projectInfo.projectName = subItem.Value;

                        if (subItem.Name.LocalName == "User")
                            projectInfo.surveyorName = subItem.Value;

                        if (subItem.Name.LocalName == "CreationTime")
                            projectInfo.creationTime = subItem.Value;

                        // gridName takes the first Value element under transformationType once an
                        // Item is present there, and it later decides the coordinate system and
                        // stripe.
                        if (subItem.Name.LocalName == "transformationType")
                        {
                            // descend to find the first Value tag
                            foreach (var subItem1 in subItem.Descendants())
                            {
                                if (subItem1.Name.LocalName == "Item")
                                {
                                    foreach (var subSubItem1 in subItem.Descendants())
                                    {
                                        if (subSubItem1.Name.LocalName == "Value")
                                        {
                                            projectInfo.gridName = subSubItem1.Value;
                                            break;
                                        }
                                    }
                                }
                            }
                        }

                        if (subItem.Name.LocalName == "Scale")
                        {
                            foreach (var subItem2 in subItem.Descendants())
                            {
                                if (subItem2.Name.LocalName == "Item")
                                {
                                    projectInfo.distanceUnit = subItem2.Value; // also possible to check attribute NominalValue
                                }
                            }
                        }



                    }
                }
                #endregion

                string codeID = "";
                surveyCode actCode=null;


                #region codes auslesen

                // Each PointCodeIDEntry's first attribute is the key, its Item gives the code text
                // and DescriptionLineType gives the line type. A repeated ID makes Dictionary.Add
                // throw an ArgumentException, which is not caught here.
                if (item.Name.LocalName == "PointCodes")
                {
                    foreach (var subItem in item.Descendants())
                        if (subItem.Name.LocalName == "PointCodeIDEntry")
                        {
                            codeID = subItem.FirstAttribute.Value;
                            foreach (var subItem1 in subItem.Descendants())
                            {
                                if (subItem1.Name.LocalName == "Item")
                                {
                                    actCode = new surveyCode();
                                    actCode.PointCode = subItem1.Value;
                                    codeDict.Add(codeID, actCode);
                                }


                                if (subItem1.Name.LocalName == "DescriptionLineType")
                                {
                                    actCode.SetType(subItem1.Value);
                                }
                            }

                        }
                }
                #endregion

                // actTyype lives across all points of one PointEntries element. getCodeByID
                // changes it only for a known code ID, so a point with an unknown code passes the
                // previous point's type on to AddLine.
                lineType actTyype = lineType.undefined;

                #region punkte auslesen

                // Codes are looked up in codeDict here, so PointCodes has to come before
                // PointEntries in the file, or every point gets the empty code.
                if (item.Name.LocalName == "PointEntries")
                {
                    foreach (var subItem in item.Descendants())
                    {
                        if (subItem.Name.LocalName == "PointEntry")
                        {
                            lastSurveyPoint = new surveyPoint();
                            // The point is added to the container before its values are read, and
                            // the same object is then filled in place.
                            _data.PointList.AddPoint(lastSurveyPoint);
                            foreach (var subItem1 in subItem.Descendants())
                            {
                                if (subItem1.Name.LocalName == "PointCodeEntry")
                                {
                                    var list = subItem1.Descendants();
                                    if (list != null)
                                    {
                                        foreach (var subitem2 in list)
                                        {
                                            if (subitem2.Name.LocalName == "PointCodeID")
                                            {
                                                // PointCodeID must come before
                                                // ConstructionStakeoutStationID, because AddLine
                                                // uses the code and the type set here.
                                                lastSurveyPoint.Code = getCodeByID(subitem2.FirstAttribute.Value, ref actTyype);
                                            }

                                            if (subitem2.Name.LocalName == "ConstructionStakeoutStationID")
                                            {
                                                AddLine(subitem2.Value, actTyype, lastSurveyPoint);
                                            }
                                        }
                                    }

                                }
                                if (subItem1.Name.LocalName == "DescriptionEntry")
                                {
                                    // get description 
                                    var list = subItem1.Descendants();
                                    if (list != null)
                                    {
                                        foreach (var subItem2 in list)
                                        {
                                            if (subItem2.Name.LocalName == "Item")
                                                lastSurveyPoint.Name = subItem2.Value; // this tag should not exist twice

                                            if (subItem2.Name.LocalName == "Coordinates")
                                            {
                                                // get single tags with attribute value 
                                                var onlyItems = list.Descendants();
                                                if (onlyItems != null)
                                                {
                                                    foreach (var coordItem in onlyItems)
                                                    {
                                                        if (coordItem.Name.LocalName == "Coordinate")
                                                        {
                                                            var valueItems = list.Descendants();
                                                            if (valueItems != null)
                                                            {
                                                                // get Nordwert, Ostwert und Höhe
                                                                foreach (var subItem2ii in valueItems)
                                                                {
                                                                    if (subItem2ii.Name.LocalName == "Nordwert")
                                                                    {
                                                                        // A decimal comma becomes a point before parsing.
                                                                        // For example "5432,1234" becomes 5432.1234 and
                                                                        // rounds to 5432.123. The parse uses the invariant
                                                                        // culture. Values that fail to parse keep the
                                                                        // default.
                                                                        string rawSecondPartNW = subItem2ii.Value.Replace(",", ".");
                                                                        if (double.TryParse(rawSecondPartNW, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out _double))
                                                                            lastSurveyPoint.Y = System.Math.Round(_double, 3);
                                                                    }
                                                                    // Nordwert goes to Y and Ostwert to X, and Height
                                                                    // goes to Z. Each is parsed and rounded the same
                                                                    // way.
                                                                    if (subItem2ii.Name.LocalName == "Ostwert")
                                                                    {
                                                                        string rawSecondPartOST = subItem2ii.Value.Replace(",", ".");
                                                                        if (double.TryParse(rawSecondPartOST, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out _double))
                                                                            lastSurveyPoint.X = System.Math.Round(_double, 3);
                                                                    }
                                                                    if (subItem2ii.Name.LocalName == "Height")
                                                                    {
                                                                        string rawSecondPartQuote = subItem2ii.Value.Replace(",", ".");
                                                                        if (double.TryParse(rawSecondPartQuote, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out _double))
                                                                            lastSurveyPoint.Z = System.Math.Round(_double, 3);
                                                                    }
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                            }

                                        }
                                    }

                                }
                            }

                        }
                    }

                }
                #endregion

                // These lists are rebuilt from the dictionaries after every top-level element, so
                // after the loop they hold all the lines and codes of the file.
                _data.LineList = lineDict.Values.ToList<surveyLine>();
                _data.CodeList = codeDict.Values.ToList<surveyCode>();

            }

            // neuer import überprüfungs methoden 

            deletePointAndLineUnderLastPointValue();
            DeleteLiniesWithLessThenTwoPoints();

            List<surveyPoint> notImportedPoints = new List<surveyPoint>();
            // This height filter removes points and also takes them out of the lines that hold them.
            removePointHeightCheck(ref notImportedPoints);

            // hier mssg und return = false weil import von magnet weder eine File Import willkür noch ein mehr oder weniger abgeglichener import 
            // sein sollte, welcher weiter angewendet im abstimmung werden könnte. 
            if (_data.PointList.InternalPointList.Count == 0)
            {
                mssg = "Entweder gibt es keine neues Linien in der Magnet Datei oder sie waren höher als das gesetzte maximum." + Environment.NewLine;
                mssg = mssg + $"Magnet Datei wurde bis zum Punkt des letztes Importes mit dem Punktwert {highestValueLog.IF_LastImportNumber} abgefragt";
                return false;
            }

            // This runs only when points remain, and its message replaces mssg.
            if (!setGlobalImportData(projectInfo, out mssg))
            {
                return false;
            }
            return true;
        }

        #endregion

        #region Linien mit weniger als zwei Punkten löschen
       
        /// <summary>
        /// Lines are gathered first and removed afterwards, because removing from LineList inside
        /// its own foreach would throw.
        /// </summary>
        private static void DeleteLiniesWithLessThenTwoPoints()
        {
            List<surveyLine> dellines = new List<surveyLine>();
            foreach (var item in _data.LineList)
            {
                if (item.PointList.Count < 2) dellines.Add(item);
            }
            foreach (var item in dellines)
            {
                _data.LineList.Remove(item);
            }
        }

        #endregion

        #region importlog und lastimportnumber aktualisieren 

        /// <summary>
        /// This logs whatever the static container holds at the moment of the call, so it belongs
        /// after a successful startImport.
        /// </summary>
        public static void finishImport(magnetProjectInfo projectInfo)
        {
            createLogOfImport(projectInfo);
        }


        #endregion
        
        #region coordinatsystem und Stripenumber setzen

        private static bool setGlobalImportData(magnetProjectInfo projectInfo, out string mssg)
        {
            mssg = "";
            WelvaNix.coordSystem _system = new WelvaNix.coordSystem();
            // int.MinValue marks that no stripe was found in the grid name.
            int stripe = int.MinValue;

            getCoorSystemAndStripeNumber(projectInfo.gridName, ref _system, ref stripe);

            // The derived system and stripe are passed straight on, and the result and message of
            // TrySetCoordSystem become the result here.
            return Projekt._Instance._Projektinformationen._ProjektBaustelleInformationen.TrySetCoordSystem(_system, stripe, "EPSG:3857", out mssg);

        }

        #endregion

        #region points not included in min or max height

        /// <summary>
        /// removes points which are not in the hight range
        /// </summary>
        /// <param name="notImportedPoints"></param>
        private static void removePointHeightCheck(ref List<surveyPoint> notImportedPoints)
        {
            notImportedPoints = new List<surveyPoint>();
            // A missing project or height limit, or a limit equal to zero, switches the height
            // filter off.
            double? maxZ = Projekt._Instance?._Projektinformationen?._ProjektBaustelleInformationen?._MaxZ;
            double? minZ = Projekt._Instance?._Projektinformationen?._ProjektBaustelleInformationen?._MinZ;

            if (maxZ == null || minZ == null) return;

            if (maxZ == 0 || minZ == 0) return;

            // The bounds count as outside. With minZ 100 and maxZ 500, Z values of 100 and 500 are
            // removed and 250 is kept. ToList takes a snapshot, so points can be removed inside
            // the loop.
            foreach (var pkt in _data.PointList.InternalPointList.Where(x => x.Z <= minZ.Value || x.Z >= maxZ.Value).ToList())
            {
                removePointsAndLinesFromDataContainerLists(new List<surveyPoint> { pkt });
            }
        }

        #endregion

        #region such neue punkte um den letzten importPunktwert abzufragen und abgleich automatisch anzuwenden

        private static void deletePointAndLineUnderLastPointValue()
        {
            garvotor_interface_ImportLog highestValueLog = new importLog();
            bool _isSetLog = surveyLog._Instance.HighestPointValueLog(ref highestValueLog);

            // Point IDs are compared by their first run of digits, so "P0042" gives 42. An ID with
            // no digits, or a number that does not fit in an int, is kept.
            if (highestValueLog.IF_IsSetLastImportNumber)
            {
                // For example, with a last import number of 42, "P0040" gives 40 and is removed,
                // while "P0043" gives 43 and stays. A null number makes <= false, which is why IDs
                // without a number stay.
                Regex zahlwert = new Regex(@"\d+");

                // Verwende LINQ, um zu prüfen, ob die Zahl im zahlwert kleiner oder gleich highestValueLog.IF_LastImportNumber ist
                List<surveyPoint> _forDelPoints = _data.PointList.InternalPointList
                    .Where(x => getPointNumber(zahlwert, x.ID) <= highestValueLog.IF_LastImportNumber)
                    .ToList();
                removePointsAndLinesFromDataContainerLists(_forDelPoints);

            }
        }

        /// <summary>
        /// Match returns an empty value when there is no digit, and TryParse then fails, so the
        /// result is null. A digit run too long for an int also gives null.
        /// </summary>
        private static int? getPointNumber(Regex zahlwert, string id)
        {
            int number;
            if (int.TryParse(zahlwert.Match(id).Value, out number))
                return number;
            return null;
        }

        /// <summary>
        /// removes points from point list and also lines the point is included.
        /// also checks to remove lines with less than two points afterwards
        /// </summary>
        /// <param name="existingPoints"></param>
        public static void removePointsAndLinesFromDataContainerLists(List<surveyPoint> existingPoints)
        {
            foreach (var point in existingPoints)
            {
                // ToList takes the matching lines first, so removing the point does not change the
                // sequence being iterated.
                foreach (var item in _data.LineList.Where(y => y.PointList.Contains(point)).ToList()) //den zu löschenden Punkt aus allen Linien entfernen, in denen er enthalten ist
                {
                    item.PointList.Remove(point);
                }
                _data.PointList.RemovePoint(point);
            }

            // This runs once after all points are gone, so every line reduced below two points by
            // any of them is dropped.
            DeleteLiniesWithLessThenTwoPoints();
        }

        #endregion

        #region Dataimport beenden - Importlog erstellen

        /// <summary>
        /// Log für gemessene Punkte
        /// </summary>
        private static void createLogOfImport(magnetProjectInfo projectInfo)
        {

            // With no points nothing is logged, so the previous LastImportNumber stays in effect.
            if (_data.PointList.InternalPointList.Count == 0)
            {
                return;
            }

            // The highest number found in the point IDs becomes LastImportNumber.
            int highestPointValue = int.MinValue;
            Regex zahlwert = new Regex(@"\d+");
            foreach (var pkt in _data.PointList.InternalPointList)
            {
                int? number = getPointNumber(zahlwert, pkt.ID);
                if (number.HasValue && number.Value > highestPointValue)
                    highestPointValue = number.Value;
            }

            string grid = projectInfo.gridName;

            WelvaNix.coordSystem _system = new WelvaNix.coordSystem();
            int stripe = int.MinValue;
            getCoorSystemAndStripeNumber(grid, ref _system, ref stripe);

            importLog log = new importLog()
            {
                CoordinateSystem = fennoNor.EnumTools.GetDescriptionFromEnumVal(_system),
                DateImport = DateTime.Now,
                MeasurePerson = projectInfo.surveyorName,
                IdController = projectInfo.serialnumber,
                TeilplanName = caltaBex.projectManagermentInterface._Instance.CurrentMasterProject.ProjectFileNameWithoutExtension ?? "",
            };

            // Stripe and last number are written only when found, so the int.MinValue marker never
            // reaches the log.
            if (stripe != int.MinValue)
                log.CoordinateStripe = stripe;

            if (highestPointValue != int.MinValue) log.LastImportNumber = highestPointValue;

            bool _reVal = surveyLog._Instance.AddImportLog(log);
        }

        private static void getCoorSystemAndStripeNumber(string grid, ref WelvaNix.coordSystem coordSystemEnum, ref int stripeNumber)
        {

            // "ETRS" is checked before "Gau", so a name with both gives UTM. A name with neither
            // leaves the system as passed in.
            if (grid.Contains("ETRS"))
                coordSystemEnum = WelvaNix.coordSystem.UTM_System;
            else if (grid.Contains("Gau"))
                coordSystemEnum = WelvaNix.coordSystem.Gauss_Kruger_System;


            // The Z must start its own word. "UTM Z32" gives "Z32", Substring(1) drops the Z and
            // the stripe is 32, while "ZONE32" does not match.
            Regex regex = new Regex(@"\b(Z(\d+))\b");
            if (regex.IsMatch(grid))
            {
                var rstre = regex.Match(grid);
                stripeNumber = int.Parse(rstre.ToString().Substring(1));
            }

        }

        #endregion
        #region methods




        /// <summary>
        /// Asks for a .site file and hands it to the file-based startImport. A cancelled dialog
        /// returns false with an empty message and a fresh project info.
        /// </summary>
        public static bool startImport(out magnetProjectInfo projectInfo, out string mssg)
        {
            mssg = "";
            projectInfo = new magnetProjectInfo();
            string initialDic = string.Empty;

            OpenFileDialog dlg = new OpenFileDialog();
            dlg.Title = "Magnet-site-Datei finden! Dies Datei sollte über den APS Report von Magnet erstellt worden sein.";
            dlg.Filter = "site Datei (*.site)|*.site";
            try
            {
                initialDic = caltaBex.projectManagermentInterface._Instance.CurrentMasterProject.ProjectPath;
            }
            catch
            {

            }
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                return startImport(dlg.FileName, out projectInfo, out mssg);
            }
            else
            {
                return false;
            }
        }


        /// <summary>
        /// The first point with a given ID creates the line, names it from that point's code and
        /// the ID, and fixes its type. For example, code "KB" and ID "7" give "KB__7". Later points
        /// are only appended.
        /// </summary>
        private static void AddLine(string lineID, lineType lType, surveyPoint refP)
        {
            if (!lineDict.ContainsKey(lineID))
            {
                surveyLine actLine = new surveyLine();
                actLine.Name = refP.Code + "__" + lineID;
                actLine.MyType = lType;
                actLine.AddPoint(refP);
                lineDict.Add(lineID,actLine);
            }
            else
            {
                lineDict[lineID].AddPoint(refP);
            }
        }

        /// <summary>
        /// An unknown ID returns an empty code and leaves actTyype as it was.
        /// </summary>
        private static string getCodeByID(string iD, ref lineType actTyype)
        {
            if (codeDict.ContainsKey(iD))
            {
                actTyype = codeDict[iD].MyType;
                return codeDict[iD].PointCode;
            }
            else
            {
                return "";
            }
        }

        #endregion
    }
}
