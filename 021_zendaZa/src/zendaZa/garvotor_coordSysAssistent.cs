/*
 * Static helpers that recognise, store and apply a project's coordinate system from the digit
 * counts of coordinates. AnalyseCoordSystemByExtends reads the screen extents to classify them as
 * local, UTM or Gauss-Krüger, and writes digit counts into the project site data.
 * AnalyseCoordSystemInProject then stores the detected system and stripe there. GetTransformmode
 * asks the user how an import should be placed. CreateExactOffset, IniTranslationParam and
 * MovePoint strip leading digits so that coordinates of different lengths line up.
 * TryGetSiteCoordinatesLatLon reprojects the screen centre to WGS84, and that feeds the
 * scale-factor and stretching texts. The static fields are shared state: IniTranslationParam must
 * run before MovePoint, and the analysis sets leftPartX.
 */
using DotSpatial.Projections;
using GeometrieManager;
using WelvaNix;
using solsaBex;
using zendaZa.isl_coordsysTools;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using static zendaZa.MessageTransmitTools;
using DevExpress.XtraEditors.Controls;
using fennoNor;
using static lorlaZa.graphicDataSource;
using solvino.drareTra;
using fenreNo;
using ralvelin;
using caltaBex;


namespace zendaZa
{
    public static class Garvotor_coordSysAssistent
    {

        /// <summary>
        /// Holds the first two digits of the last analysed minimum east value, parsed in
        /// AnalyseCoordSystemByExtends. The stripe and Gauss-Krüger decisions that follow read it
        /// from here.
        /// </summary>
        static int leftPartX = 0;
        /// <summary>
        /// Read by GetStripeIndex. Inside AnalyseCoordSystemByExtends, the out parameter of the
        /// same name hides this field, so the assignments in that method go to the parameter.
        /// </summary>
        static string signX_Str = "";

        /// <summary>
        /// Offsets set by IniTranslationParam and subtracted by MovePoint. They start at 0, so
        /// MovePoint returns its input unchanged until IniTranslationParam has run.
        /// </summary>
        static double importOffsetX = 0;
        static double importOffsetY = 0;

        /// <summary>
        /// Returns the digit count of the minimum east value and gives the north count through the
        /// out value. For example, MinPoint (32512345.6, 5712345.1) gives 8 east and 7 north.
        /// </summary>
        public static int GetEastOffsetsProject(GeoExtents projetExtends, out int northOffset)
        {
            northOffset = GetPredecimalLength(projetExtends.MinPoint.Y);
            return GetPredecimalLength(projetExtends.MinPoint.X);
        }

        /// <summary>
        /// Tests whether a point lies within toleranceMeter of the centre of the current view. With
        /// no project data the method returns true and distance stays double.MaxValue.
        /// </summary>
        public static bool CheckInProjectScope(InterfacePointBase point, double toleranceMeter, out double distance)
        {
            distance = double.MaxValue;
            if (!projectManagermentInterface._Instance.HasData()) return true;
            GeoExtents ext = GetScreenExtends();
            if (ext == null) return false;


            // A view centre below 1000 in east is replaced by the extents of the project's volume
            // objects. The distance is then measured to the data rather than to a near-origin
            // view.
            if (ext.CenterPoint.X < 1000)
            {
                GeoExtents3D e = projectManagermentInterface._Instance.GetFuzzyVolumeObjectExtents();
                ext.Set(e);
            }


            distance = ext.CenterPoint.Distance2DTo(point);

            // Example: a tolerance of 500 and a centre distance of 320 returns true, while a
            // distance of 620 returns false with distance set to 620.
            if (distance > toleranceMeter) return false;

            return true;
        }



        /// <summary>
        /// Creates empty extents and lets the data source module fill them with the visible area in
        /// world coordinates.
        /// </summary>
        public static GeoExtents GetScreenExtends()
        {
            GeoExtents ext = new GeoExtents();
            StandardDataSourceModule.GetScreenExtentsInWorldcoordinates(ext);
            return ext;
        }

        /// <summary>
        /// Returns false as soon as either minimum coordinate of the view is negative.
        /// </summary>
        public static bool CheckCoordExtends()
        {
            GeoExtents ext = GetScreenExtends();
            if (ext.MinPoint.X < 0 || ext.MinPoint.Y < 0) return false;
            return true;
        }

        /// <summary>
        /// The user need not decide only when the project already uses Gauss-Krüger or UTM and the
        /// recognition was probablyGK, probablyUTM or shure. Every other combination returns true.
        /// </summary>
        public static bool MustUserDecide(RecognitionStates recognitionState)
        {
            if (Projekt._Instance._Projektinformationen._ProjektBaustelleInformationen._CoordinateSystemEnum == coordSystem.Gauss_Kruger_System || Projekt._Instance._Projektinformationen._ProjektBaustelleInformationen._CoordinateSystemEnum == coordSystem.UTM_System)
            {
                if ((recognitionState == RecognitionStates.probablyGK) || (recognitionState == RecognitionStates.probablyUTM) || (recognitionState == RecognitionStates.shure))
                    return false;
            }

            return true;

        }

        /// <summary>
        /// Decides how an import is placed relative to the project. When the systems match, no
        /// dialog is shown. Otherwise a question box with buttons chosen by the situation is shown,
        /// and a second confirmation follows when No is chosen.
        /// </summary>
        public static Transformmode GetTransformmode(coordSystem importCoord, GeoExtents projectExt, GeoExtents dwgExt, string systemInfo, string importInfo)
        {
            string sMssg = "";
            // The same system on both sides needs only an offset shift, so the method returns
            // before any text is built.
            if (importCoord == Projekt._Instance._Projektinformationen._ProjektBaustelleInformationen._CoordinateSystemEnum) return Transformmode.offset;

            // This default is what Yes, or any answer other than No and Cancel, ends in.
            Transformmode ret = Transformmode.layer;

            bool hasSystem = Projekt._Instance._Projektinformationen._ProjektBaustelleInformationen.HasCoordinateSystem();
            bool hasUtmGk = importCoord == coordSystem.UTM_System || importCoord == coordSystem.Gauss_Kruger_System;

            string inputOutPut = $"{TextvarianteLocalizer.Translate(-42441)}{Environment.NewLine}{TextvarianteLocalizer.Translate(79988)}{importInfo}{Environment.NewLine}{TextvarianteLocalizer.Translate(-42429)}{systemInfo}{Environment.NewLine}";
            string asUTM = TextvarianteLocalizer.Translate(58215);
            string asLocal = TextvarianteLocalizer.Translate(62948);

            //displayStates
            DialogResult[] btnDisplayed = null;
            DynamicLocalizer dynLoc = null;


            // The project has a system but the import is neither UTM nor GK. Only Yes and Cancel
            // are offered, with relabelled captions.
            if (hasSystem && !hasUtmGk)
            {
                sMssg = inputOutPut + $"{Environment.NewLine}" + asUTM + Environment.NewLine;
                btnDisplayed = new DialogResult[] { DialogResult.Yes, DialogResult.Cancel };
                dynLoc = new DynamicLocalizer(Localizer.Active)
                {
                    [StringId.XtraMessageBoxYesButtonText] = TextvarianteLocalizer.Translate(-42547),
                    [StringId.XtraMessageBoxCancelButtonText] = TextvarianteLocalizer.Translate(-42505),
                };


            }
            else if (!hasSystem && hasUtmGk)
            {
                // The project has no system but the import is UTM or GK. Only No and Cancel are
                // offered.
                sMssg = $"{inputOutPut}{asLocal}{Environment.NewLine}";
                btnDisplayed = new DialogResult[] { DialogResult.No, DialogResult.Cancel };
                dynLoc = new DynamicLocalizer(Localizer.Active)
                {
                    [StringId.XtraMessageBoxNoButtonText] = TextvarianteLocalizer.Translate(-42519),
                    [StringId.XtraMessageBoxCancelButtonText] = TextvarianteLocalizer.Translate(-42505),
                };

            }
            else
            {   //auch im zweifel hat projekt recht
                // Both have a system, or neither has one. The text adds the drawing's and the
                // project's minimum east values to three decimals, and all three buttons are
                // offered.
                sMssg = $"{inputOutPut}{TextvarianteLocalizer.Translate(-42463)}{garvotorFormat.format(dwgExt.MinPoint.X, 3)}{TextvarianteLocalizer.Translate(-41531)}{garvotorFormat.format(projectExt.MinPoint.X, 3)}{Environment.NewLine}{Environment.NewLine}{asLocal}{Environment.NewLine}" +
                   $"{TextvarianteLocalizer.Translate(-42505)}{asUTM}{TextvarianteLocalizer.Translate(58915)}";

                btnDisplayed = new DialogResult[] { DialogResult.Yes, DialogResult.No, DialogResult.Cancel };
                dynLoc = new DynamicLocalizer(Localizer.Active)
                {
                    [StringId.XtraMessageBoxYesButtonText] = TextvarianteLocalizer.Translate(-42547),
                    [StringId.XtraMessageBoxNoButtonText] = TextvarianteLocalizer.Translate(-42519),
                    [StringId.XtraMessageBoxCancelButtonText] = TextvarianteLocalizer.Translate(-42505),
                };
            }

            DialogResult subAnswer;
            var answer = garvotorMessageBox.ShowMessage(sMssg, Strings.UnGereimtheit, btnDisplayed, IconTypes.Frage, dynLoc);


            // No opens a second box that names the project system. A No there cancels the whole
            // import; any other answer selects project mode.
            if (answer == DialogResult.No)
            {
                subAnswer = garvotorMessageBox.ShowMessage(TextvarianteLocalizer.Translate(56825) + systemInfo + TextvarianteLocalizer.Translate(58240) + Environment.NewLine + Environment.NewLine
                    + TextvarianteLocalizer.Translate(58399)
                    );

                if (subAnswer == DialogResult.No)
                {
                    return Transformmode.cancel;
                }

                ret = Transformmode.project;
            }
            else if (answer == DialogResult.Cancel)
            {
                ret = Transformmode.no;
            }


            return ret;

        }



        /// <summary>
        /// Returns the project's stored description of its system together with the enum
        /// description of the import system.
        /// </summary>
        public static void GetSytemsInfo(coordSystem importCoord, out string systemInfo, out string importInfo)
        {
            systemInfo = Projekt._Instance._Projektinformationen._ProjektBaustelleInformationen._CoordinateSystemDescription;
            importInfo = EnumTools.GetDescriptionFromEnumVal(importCoord);
        }

        /// <summary>
        /// Chooses an east prefix from the digit count of xVal. With 7 digits it returns "0000000".
        /// With 6 digits the zone is padded to 8 characters, so zone 32 gives "32000000". Any other
        /// count gives "5200000".
        /// </summary>
        public static string GetEastOffsetUTM(double xVal, int Zone)
        {

            int predecimal = GetPredecimalLength(xVal);

            if (predecimal == 7) return "0000000";
            if (predecimal == 6) return Zone.ToString().PadRight(8, '0');

            return "5200000";
        }

        /// <summary>
        /// For 7 or other digit counts it returns "5200000". With 6 digits the zone is padded to 7
        /// characters, so zone 3 gives "3000000".
        /// </summary>
        public static string GetEastOffsetGK(double xVal, int Zone)
        {
            int predecimal = GetPredecimalLength(xVal);

            if (predecimal == 7) return "5200000";
            if (predecimal == 6) return Zone.ToString().PadRight(7, '0');
            return "5200000";

        }

        /// <summary>
        /// Counts the characters of the truncated integer. For example, 5712345.9 gives 7, 0.4
        /// gives "0" and so 1, and -12.5 gives "-12" and so 3, because the sign is counted.
        /// </summary>
        public static int GetPredecimalLength(double valToTest)
        {
            return ((int)(valToTest)).ToString().Length;
        }

        /// <summary>
        /// Takes the east and north values of the point and sets both import offsets from them.
        /// </summary>
        public static void IniTranslationParam(InterfacePointBase testPoint)
        {
            IniTranslationParam(testPoint.X, testPoint.Y);

        }

        /// <summary>
        /// Each offset holds as many trailing digits of the project offset as the import value has
        /// integer digits. See GetLocalOffset.
        /// </summary>
        public static void IniTranslationParam(double importX, double importY)
        {
            importOffsetX = GetLocalOffset(GetPredecimalLength(importX), true);
            importOffsetY = GetLocalOffset(GetPredecimalLength(importY), false);
        }

        /// <summary>
        /// Returns the last coordlength digits of the project's east or north offset, or 0 when the
        /// import value has as many digits as the offset or more. For example, OffsetRechts
        /// 32500000 (8 digits) and a 6-digit import give Substring(2, 6) = "500000", so 500000.
        /// </summary>
        private static double GetLocalOffset(int coordlength, bool isEast)
        {
            long iOffsetVal = 0;

            if (isEast)
                iOffsetVal = Projekt._Instance._Projektinformationen._ProjektBaustelleInformationen.OffsetRechts;

            else
                iOffsetVal = Projekt._Instance._Projektinformationen._ProjektBaustelleInformationen.OffsetHoch;

            //soll mit string zugewiesen werden, auch wenn var max int haben könnte

            int xLengthLocal = iOffsetVal.ToString().Length;

            //coordlength ist für import
            int intLenthDif = xLengthLocal - coordlength;
            // A difference of zero or less means the import already carries the full prefix, so
            // nothing is removed.
            if (intLenthDif > 0)
            {

                garvotorFormat.TryParse(iOffsetVal.ToString().Substring(intLenthDif, xLengthLocal - intLenthDif), out double resultingX);
                return resultingX;
            }

            return 0;
        }


        /// <summary>
        /// Subtracts the offsets stored by IniTranslationParam. Example: an import east of 512345.0
        /// with an offset of 500000 becomes 12345.0.
        /// </summary>
        public static void MovePoint(double xIn, double yIn, out double xOut, out double yOut)
        {
            xOut = xIn - importOffsetX;
            yOut = yIn - importOffsetY;
        }

      
        


        /// <summary>
        /// Maps a value to a stripe in bands of width 6: [0,6) gives 31, [6,12) gives 32 and
        /// [12,18) gives 33, so 9.7 gives 32. Outside these bands the method returns false, leaves
        /// stripe at int.MinValue and sets an English message.
        /// </summary>
        public static bool TryGetUtmStripeByEast(double eastValue, out int stripe, out string mssg)
        {
           
            stripe = int.MinValue;
            mssg = "";
            if (eastValue >= 0 && eastValue < 6)
            {
                stripe = 31;
            }
            else if (eastValue >= 6 && eastValue < 12)
            {
                stripe = 32;
            }
            else if (eastValue >= 12 && eastValue < 18)
            {
                stripe = 33;
            }
            else
            {
                mssg = "East value is out off UTM spectrum";
                return false;
            }
           
            return true;
        }

        /// <summary>
        /// Refuses when the project already has data, or when a system is already set; that second
        /// case returns false with an empty message. Otherwise, for stripe 32 or 33 with an
        /// assigned EPSG code, it stores UTM with 6 east and 7 north digits and saves the project.
        /// </summary>
        public static bool TryCreateUtmByStripe(bool isEpsg, int crsDefValue, out string mssg)
        {
            mssg = "";
            if (projectManagermentInterface._Instance.HasData() )
            {
                mssg = "The project already has a coordinate system" + Environment.NewLine +
                    "the project must be closed first" + Environment.NewLine +
                                                "there are no changes to be made in the project";
                return false;
            }

            ProjectSiteData siteData = Projekt._Instance._Projektinformationen._ProjektBaustelleInformationen;
            if (siteData._CoordinateSystemEnum != coordSystem.NotAssigned) return false;

            EPSG_Codes codes;
            // When isEpsg is false, crsDefValue is taken as the stripe. When it is true, it is
            // read as an EPSG number, and an unknown number shows a message box and yields -1.
            int newStripe = GetEpsgByValue(isEpsg, crsDefValue, out codes);
            // Example: isEpsg false with 33 gives stripe 33 and Zone_33_ohneKZ, so the project is
            // created. A value of 31 fails the stripe test and returns false with an empty
            // message.
            if ((newStripe != 32 && newStripe != 33) || codes == EPSG_Codes.unAssigned) return false;
            mssg = string.Format( TextvarianteLocalizer.Translate(64707),
                coordSystem.UTM_System, newStripe, codes.GetDescription());
            // This writes the site data and saves the project at once, so a true result means the
            // project file already holds UTM.
            CreateProjectCrs(siteData, coordSystem.UTM_System, newStripe, 6, 7, codes);
            return true;
        }

        /// <summary>
        /// returns stripeIndex 
        /// </summary>
        /// <param name="isEpsg"></param>
        /// <param name="crsDefValue"></param>
        /// <param name="epsgCode"></param>
        /// <returns></returns>
        public static int GetEpsgByValue( bool isEpsg, int crsDefValue, out EPSG_Codes epsgCode  )
        {
            // Returns the stripe together with the matching code. On the non-EPSG path the code is
            // looked up for UTM with 6 east and 7 north digits, so only 32 and 33 yield a code and
            // other values leave it unAssigned.
            int intStripe = 0;
            if (!isEpsg) 
            {
                   intStripe = crsDefValue;
                TryGetEPSG_Code(coordSystem.UTM_System, crsDefValue, 6, 7, out epsgCode);
            }
            else
            {
               
                intStripe = GetStripeByEpsg(crsDefValue, out epsgCode);
            }
            return intStripe;
        }

        /// <summary>
        /// Checks the project against an import in a fixed order and returns the first conflict it
        /// finds. The order is: EPSG present, system is UTM, stripe equal, east digit count equal.
        /// Only when all pass does it return UtmCrs.
        /// </summary>
        public static ProjectCrsApplicability GetProjectState(ProjectSiteData siteData, string description, int importStripeValue, int allowedPredecimal, out int epsgProject, out string mssg)
        {
            mssg = "";
           
            // When the stored EPSG text is not an integer, epsgProject is 0 and mssg holds the
            // parse hint.
            if (!HasEpsg(out epsgProject, out mssg)) return ProjectCrsApplicability.NoCrsInProject;

            if (siteData.HasGeoCoordinateSystem())
            {
                if (siteData._CoordinateSystemEnum != coordSystem.UTM_System)
                {
                    // A geodetic system other than UTM sets epsgProject to -1 so that callers
                    // cannot use the parsed number.
                    epsgProject = -1;
                    mssg = "Project is not UTM: " + siteData._CoordinateSystemDescription + Environment.NewLine +
                        "Layer " + description + " is not used. ";
                    return ProjectCrsApplicability.InvalidProjectCrs;

                }
            }

            // A stripe of 0 or less counts as unset and skips the comparison. Example: a project
            // stripe of 32 and an import of 33 return InvalidProjectEpsg.
            if (siteData._CoordinateStripe > 0)
            {
                if (siteData._CoordinateStripe != importStripeValue)
                {
                    mssg = "Project crs state (stripe value) is in conflict" + Environment.NewLine +
                        string.Format("Project stripe is: {0}" + Environment.NewLine +
                    "Import({1}) stipe value is {2}", siteData._CoordinateStripe, description, importStripeValue, description);
                    return ProjectCrsApplicability.InvalidProjectEpsg;

                }
            }

            // A PredecimalEast of 0 counts as unset. A different non-zero count returns
            // ZoneNumberMissing.
            if (siteData.PredecimalEast != 0)
            {
                if (siteData.PredecimalEast != allowedPredecimal)
                {
                    mssg = "Project crs state (predecimal east value) is in conflict" + Environment.NewLine +
                        string.Format("Project stripe is: {0}" + Environment.NewLine +
                    "Import{1}) stipe value is {2}", siteData.PredecimalEast, description, allowedPredecimal);
                    return ProjectCrsApplicability.ZoneNumberMissing;
                }
            }



            return ProjectCrsApplicability.UtmCrs;
        }

        /// <summary>
        /// Writes the system, stripe, both digit counts and the EPSG description string into the
        /// site data. It then saves the current project, so each call persists immediately.
        /// </summary>
        public static void CreateProjectCrs(ProjectSiteData siteData, coordSystem system, int stripe, int preDecimalEast, int preDecimalNorth, EPSG_Codes ePSG)
        {

            siteData._CoordinateSystemEnum = system;
            siteData._CoordinateStripe = stripe;
            siteData.PredecimalEast = preDecimalEast;
            siteData.PredecimalNorth = preDecimalNorth;
            siteData.EPSG = ePSG.GetDescription();
            Projekt.SaveCurrentProject();
        }

        /// <summary>
        /// Finds the enum value whose description equals the number as text. Gauss-Krüger codes
        /// give stripes 2 to 5, and both UTM variants of a zone give 32 or 33.
        /// </summary>
        public static int GetStripeByEpsg(int epsg, out EPSG_Codes epsgCode)
        {
            epsgCode = EnumTools.GetENumValueFromDescription<EPSG_Codes>(epsg.ToString());
            switch ( epsgCode)
            {
                case EPSG_Codes.Streifen_2_mitKZ: return 2;

                case EPSG_Codes.Streifen_3_mitKZ: return 3;

                case EPSG_Codes.Streifen_4_mitKZ: return 4;

                case EPSG_Codes.Streifen_5_mitKZ: return 5;

                case EPSG_Codes.Zone_32_ohneKZ:
                case EPSG_Codes.Zone_32_mitKZ: return 32;

                case EPSG_Codes.Zone_33_ohneKZ:
                case EPSG_Codes.Zone_33_mitKZ: return 33;

                // For any other code the user sees a message naming the number, and -1 is
                // returned. Callers such as TryCreateUtmByStripe reject -1 by its stripe value.
                default:
                    var dRes= garvotorMessageBox.ShowMessage(string.Format( TextvarianteLocalizer.Translate(64978), epsg),
                        TextvarianteLocalizer.Translate(48589));
                    return -1;
            }
        }

        /// <summary>
        /// Looks up a code from the system, stripe and digit counts. It returns false only for UTM
        /// with a north count other than 7. Every other case returns true, even when retCode stays
        /// unAssigned, so callers must check retCode.
        /// </summary>
        public static bool TryGetEPSG_Code(coordSystem systemToTest, int stripeIndex, int preDecimalEast, int preDecimalNorth, out EPSG_Codes retCode)
        {
            retCode = EPSG_Codes.unAssigned;

           
            if (systemToTest == coordSystem.UTM_System)
            {
                // Example: UTM, stripe 33, 8 east and 7 north gives Zone_33_mitKZ. With 6 east it
                // gives Zone_33_ohneKZ. With 7 east it returns true but unAssigned.
                if (preDecimalNorth != 7) return false;
            }


            switch (systemToTest)
            {

                case coordSystem.Gauss_Kruger_System:

                    // Gauss-Krüger needs 7 east digits and a stripe from 2 to 5. Any other
                    // combination leaves unAssigned.
                    if (preDecimalEast == 7)
                    {
                        if (stripeIndex == 2) retCode = EPSG_Codes.Streifen_2_mitKZ;
                        else if (stripeIndex == 3) retCode = EPSG_Codes.Streifen_3_mitKZ;
                        else if (stripeIndex == 4) retCode = EPSG_Codes.Streifen_4_mitKZ;
                        else if (stripeIndex == 5) retCode = EPSG_Codes.Streifen_5_mitKZ;
                    }

                    break;
                case coordSystem.UTM_System:

                    if (preDecimalEast == 8)
                    {
                        if (stripeIndex == 32) retCode = EPSG_Codes.Zone_32_mitKZ;
                        else if (stripeIndex == 33) retCode = EPSG_Codes.Zone_33_mitKZ;
                    }
                    else if(preDecimalEast == 6)
                    {
                        if (stripeIndex == 32) retCode = EPSG_Codes.Zone_32_ohneKZ;
                        else if (stripeIndex == 33) retCode = EPSG_Codes.Zone_33_ohneKZ;
                    }

                     
                    break;
               
            }

            return true;

        }


        /// <summary>
        /// Returns the prefix that separates the longer integer part from the shorter one. The
        /// value is positive when the project value is longer and negative when the import is
        /// longer. Example: project 32512345.7 and import 512345.1 give GetOffset(32512345, 8, 6),
        /// so 32000000. Equal lengths return 0.
        /// </summary>
        public static double CreateExactOffset(double valProject, double valImport)
        {
            int intProj = (int)valProject;
            int intImport = (int)valImport;
            string sProj = intProj.ToString();
            string sImp = intImport.ToString();


            int len1 = sProj.Length;
            int len2 = sImp.Length;

            if (len1 > len2)
            {
                return GetOffset(intProj, len1, len2);
            }
            else if (len1 < len2)
            {
                return -1 * GetOffset(intImport, len2, len1);
            }

            return 0;

        }

        /// <summary>
        /// Keeps the leading lengthLen - lenghtShort digits and pads them with zeros to lengthLen.
        /// For example, 32512345 with lengths 8 and 6 gives "32" and then "32000000". A failed
        /// parse returns 0.
        /// </summary>
        private static double GetOffset(int significantVal, int lengthLen, int lenghtShort)
        {
            double retVal = 0;
            bool blT = double.TryParse(significantVal.ToString().Substring(0, lengthLen - lenghtShort).PadRight(lengthLen, '0'), out retVal);
            return retVal;
        }

        /// <summary>
        /// Keeps the restDigits digits that end at the decimal point. It fails when the value has
        /// fewer integer digits, and returns the value unchanged, fraction included, when the
        /// counts are equal.
        /// </summary>
        private static bool TryGetShortenedValue(double valToCut, int restDigits, out double result)
        {
            result = 0d;
            // The digit count comes from the logarithm. For example, 32512345.6 has log10 of about
            // 7.512, which rounds up to 8.
            int predecimal = (int)Math.Ceiling(Math.Log10(valToCut));
            if (predecimal < restDigits) return false;
            if (predecimal == restDigits)
            {
                result = valToCut;
                return true;
            }

            // Continuing the example with restDigits 6: Substring(2, 6) of "32512345.6" is
            // "512345", so the result is 512345. The parse result is not checked, and the method
            // returns true.
            bool bRes = double.TryParse(valToCut.ToString().Substring(predecimal - restDigits, restDigits), out result);
            return true;
        }



        /// <summary>
        /// Converts the screen centre to WGS84. A project EPSG code of 25832 or 25833 requires an
        /// east value of at most 6 digits. Any other code is first substituted by stripe, and when
        /// a UTM code results the east value is shortened to 6 digits. On every failure the method returns false, leaves
        /// both coordinates at 0 and adds a hint to mssg.
        /// </summary>
        static public bool TryGetSiteCoordinatesLatLon(bool isSet, out double latitude, out double longitude, out string mssg)
        {
            latitude = 0; longitude = 0;
            mssg = "";
            string xtr = Environment.NewLine + TextvarianteLocalizer.Translate(64751);
            // When the caller has not marked the project information as set, it is loaded before
            // the EPSG text is read.
            if (!isSet)
            {
                bool b= Projekt.LoadCurrentProjektInformations();
            }

            if (Projekt._Instance._Projektinformationen._ProjektBaustelleInformationen.EPSG == "")
            {
                mssg = $"{TextvarianteLocalizer.Translate(64856)}{xtr}";
                return false;
            }

            GeometrieManager.GeoExtents extends = GetScreenExtends();

            // The view centre is the only point converted. The empty array is passed as the z
            // values, and the reprojection writes into xy.
            double[] xy = new double[] { extends.CenterPoint.X, extends.CenterPoint.Y };
            double[] dd = new double[] { };



            int epsg;
            if (!HasEpsg(out epsg, out  mssg))
            {
                mssg = mssg + xtr;
                return false;
            }

            // Other codes go through SubstitudeEPSG. If the substitute is still not one of the two
            // UTM codes, xy is reprojected unshortened with that code.
            if (!(epsg == 25832|| epsg == 25833))
            {
                epsg = SubstitudeEPSG(epsg, out double eastOffset);
                if (epsg == 25832 || epsg == 25833)
                {
                    if (!TryGetShortenedValue(xy[0], 6, out double shortVal))
                    {
                        mssg = $"{TextvarianteLocalizer.Translate(64931)}{xtr}";
                        return false;
                    }

                    xy[0] = shortVal;
                }
            }
            else
            {
                // For a stored UTM code the east value must already be short. For example,
                // 32512345.6 has 8 digits and is refused, with the code and the count in the
                // message.
                int precEait = GetPredecimalLength(xy[0]);
                if (precEait > 6)
                {
                    mssg = string.Format( TextvarianteLocalizer.Translate(64996), epsg, precEait) + xtr;
                    return false;
                }
            }

            ProjectionInfo pKoordSys = null;
            try
            {
                 // FromEpsgCode throws for numbers it does not know. The exception is turned into
                 // a false result with a message naming the code.
                 pKoordSys = ProjectionInfo.FromEpsgCode(epsg);
            }
            catch 
            {
                mssg = string.Format( TextvarianteLocalizer.Translate(65140), epsg)+ xtr;
                return false;
            }
            
            ProjectionInfo pWGS84 = ProjectionInfo.FromEpsgCode(4326);

            // Converts one point starting at index 0. Afterwards xy[0] holds the longitude and
            // xy[1] the latitude.
            Reproject.ReprojectPoints(xy, dd, pKoordSys, pWGS84, 0, 1);
            longitude = xy[0];
            latitude = xy[1];

            // Only longitude is tested. An infinite value resets both outputs to 0 and reports
            // failure.
            if (double.IsInfinity(longitude))
            {
                mssg = $"{TextvarianteLocalizer.Translate(65282)}{xtr}";
                longitude = 0; latitude = 0;
                return false;
            }
            return true;


        }

        /// <summary>
        /// Parses the stored EPSG text. On failure, epsg is 0 and mssg gets the localized hint.
        /// </summary>
        public static bool HasEpsg(out int epsg, out string mssg)
        {
            mssg = "";
          
            if(!int.TryParse( Projekt._Instance._Projektinformationen._ProjektBaustelleInformationen.EPSG, out epsg))
            {
                mssg = TextvarianteLocalizer.Translate(65411);
                return false;
            }
       

            return true;
        }

        /// <summary>
        /// Codes with more than four digits are returned unchanged. A shorter code is replaced by
        /// project stripe 32 or 33 with the matching east offset, so a four-digit code with stripe
        /// 33 gives 25833 and 33000000. Other stripes return the input.
        /// </summary>
        static public int SubstitudeEPSG(int epsgProject, out double offsetEast)
        {
            offsetEast = 0;
            if (epsgProject.ToString().Length > 4) return epsgProject;

           
            int zone = Projekt._Instance._Projektinformationen._ProjektBaustelleInformationen._CoordinateStripe;

            if (zone == 32)
            {
                offsetEast = 32000000;
                return 25832;
              
            }
            else if (zone == 33)
            {
                offsetEast = 33000000;
               
                return 25833;
            }

            return epsgProject;
        }



        /// <summary>
        /// Runs the extent analysis on the current view and copies the detected system and stripe
        /// into the site data without saving. The map is hidden only when recognition is undefined.
        /// The analysis has also written the digit counts into the site data.
        /// </summary>
        public static bool AnalyseCoordSystemInProject(bool isPDF, out string mssg, out string mssg2, out bool showMap)
        {
            showMap = true;

            ProjectSiteData siteData = Projekt._Instance._Projektinformationen._ProjektBaustelleInformationen;
            bool bRes;
            coordSystem sCoord;
            int stripeIndex;
            string signStr;
            RecognitionStates rS;
           
            bRes = AnalyseCoordSystemByExtends(GetScreenExtends(), isPDF, out signStr, out sCoord, out stripeIndex, out rS, out mssg, out mssg2);

            siteData._CoordinateSystemEnum = sCoord;
            siteData._CoordinateStripe = stripeIndex;

            if (rS == RecognitionStates.undefined) showMap = false;

            return bRes;

        }

        /// <summary>
        /// Supplies the fixed texts for a local system and marks the result as shure, so callers
        /// treat it as settled.
        /// </summary>
        static coordSystem GetLocalCoordSystem(out RecognitionStates recognitionState, out string mssg, out string mssg2)
        {
            mssg = TextvarianteLocalizer.Translate(65476);
            mssg2 = TextvarianteLocalizer.Translate(65564);
            recognitionState = RecognitionStates.shure;
            return coordSystem.Lokales_System;
        }

        /// <summary>
        /// Classifies extents by the integer digit counts of the minimum corner. Along the way it
        /// stores those counts in the project site data and sets leftPartX. A true result means the
        /// system is settled. False means it is undecided or only probable, as given by
        /// recognitionState.
        /// </summary>
        public static bool AnalyseCoordSystemByExtends(GeoExtents ext, bool isPDF, out string signX_Str, out coordSystem systemCoord, out int stripeIndex, out RecognitionStates recognitionState, out string mssg, out string mssg2)
        {
            mssg = "";
            mssg2 = "";
            systemCoord = coordSystem.NotAssigned;
            stripeIndex = 0;
            recognitionState = RecognitionStates.shure;
            signX_Str = "";
            // Coordinates below 100 in either axis are taken as local. This returns before any
            // digit count is written to the project.
            if (ext.MinPoint.X < 100 || ext.MinPoint.Y < 100)
            {
                systemCoord= GetLocalCoordSystem(out recognitionState, out mssg, out mssg2);
                return true;
            }


            int preDecimalX = (int)ext.MinPoint.X; ;
            int preDecimalY = (int)ext.MinPoint.Y;

            signX_Str = preDecimalX.ToString();
            // Fewer than 6 east digits, such as 45123, are also local.
            if (signX_Str.Length < 6)
            {
                systemCoord = GetLocalCoordSystem(out recognitionState, out mssg, out mssg2);
                return true;
            }

            string sY = preDecimalY.ToString();




            // These writes happen on every path past this point, including the ones that return
            // false.
            Projekt._Instance._Projektinformationen._ProjektBaustelleInformationen.PredecimalEast = signX_Str.Length;
            Projekt._Instance._Projektinformationen._ProjektBaustelleInformationen.PredecimalNorth = sY.Length;

            // The first two digits of the east value, for example 32 from 32512345. An east value
            // of 7 digits, such as 4512345, gives 45.
            int.TryParse(signX_Str.Substring(0, 2), out leftPartX);





            // More than 7 east digits is UTM only when the first digit is 3 and north has 7
            // digits. The stripe then comes from the first two east digits.
            if (signX_Str.Length > 7)
            {
                // Example: 32512345 east with 5712345 north gives UTM stripe 32 with shure. An
                // 8-digit value not starting with 3, or a north count other than 7, is undecided.
                if (signX_Str.Substring(0, 1) == "3")
                {
                    if (sY.Length == 7)
                    {
                        mssg = TextvarianteLocalizer.Translate(65642);
                        mssg2 = TextvarianteLocalizer.Translate(65681) + leftPartX.ToString();
                        systemCoord = coordSystem.UTM_System;
                        stripeIndex = leftPartX;
                        return true;
                    }

                }


                mssg = TextvarianteLocalizer.Translate(65760);
                mssg2 = TextvarianteLocalizer.Translate(65912);

                systemCoord = coordSystem.NotAssigned;

                recognitionState = RecognitionStates.undesitetUTM_orGK;
                stripeIndex = 0;

                return false;

            }


            else // (signX_Str.Length <= 7)
            {

                if (signX_Str.Length == 7 && sY.Length == 7)
                {
                    if (leftPartX > 0)
                    {

                        // With 7 east and 7 north digits, a two-digit prefix above 35 is read as
                        // GK and the stripe is its first digit, so 45 gives 4. A prefix
                        // below 25 is read as UTM stripe 32. A prefix from 25 to 35 stays
                        // undecided.
                        if (leftPartX > 35)
                        {
                            mssg = TextvarianteLocalizer.Translate(66124);
                            mssg2 = TextvarianteLocalizer.Translate(66241);


                            systemCoord = coordSystem.Gauss_Kruger_System;
                            stripeIndex = int.Parse(leftPartX.ToString().Substring(0, 1));
                            return true;

                        }
                        else if (leftPartX < 25)
                        {
                            mssg = TextvarianteLocalizer.Translate(66362);
                            mssg2 = TextvarianteLocalizer.Translate(66461);
                            systemCoord = coordSystem.UTM_System;
                            stripeIndex = 32;
                            return true;

                        }
                        else
                        {

                            // Prefixes from 25 to 35 return false with NotAssigned, stripe 3 and
                            // the undecided state.
                            mssg = TextvarianteLocalizer.Translate(65760);
                            mssg2 = TextvarianteLocalizer.Translate(66584);
                            systemCoord = coordSystem.NotAssigned;
                            stripeIndex = 3;
                            recognitionState = RecognitionStates.undesitetUTM_orGK;
                            return false;
                        }

                    }



                }

                else if (signX_Str.Length == 6 && sY.Length == 7)
                {
                    // Six east and seven north digits are treated as probable UTM without a zone
                    // prefix. The stripe stays 0 and the result is false, so the user is asked.
                    mssg = TextvarianteLocalizer.Translate(66720);
                    mssg2 = TextvarianteLocalizer.Translate(66936);
                    systemCoord = coordSystem.UTM_System;
                    recognitionState = RecognitionStates.probablyUTM;

                    return false;
                }
                else if (signX_Str.Length == 6)
                {
                    // Six digits in both axes are decided by the first east digit, so 512345 with
                    // a first digit of 5 falls in the 4 to 6 band.
                    if (sY.Length == 6)
                    {
                        int tInt;
                        bool b = int.TryParse(signX_Str.Substring(0, 1), out tInt);

                        // A first digit outside 4 to 6, such as 312345, is probable UTM. A digit
                        // inside the band is left undefined.
                        if (tInt < 4 || tInt > 6)
                        {
                            mssg = TextvarianteLocalizer.Translate(67140);
                            mssg2 = TextvarianteLocalizer.Translate(67304);

                            systemCoord = coordSystem.UTM_System;
                            recognitionState = RecognitionStates.probablyUTM;
                            return false;

                        }
                        else
                        {
                            mssg = TextvarianteLocalizer.Translate(65760);
                            mssg2 = TextvarianteLocalizer.Translate(67462);

                            systemCoord = coordSystem.NotAssigned;
                            recognitionState = RecognitionStates.undefined;
                            stripeIndex = 0;
                            return false;
                        }
                    }

                }

                //Letzter Check
                mssg = TextvarianteLocalizer.Translate(65760);
                // Reached by all counts not handled above, for example 7 east with 6 north, or 6
                // east with 8 north. A PDF import falls back to a local system and is accepted;
                // any other import stays undecided.
                mssg2 = TextvarianteLocalizer.Translate(67614) + signX_Str + TextvarianteLocalizer.Translate(25659) + sY;
                if (isPDF)
                {
                    systemCoord = coordSystem.Lokales_System;
                    stripeIndex = 0;
                    recognitionState = RecognitionStates.undefined;
                    return true;

                }
                else
                {
                    mssg = TextvarianteLocalizer.Translate(65760);
                    mssg2 = TextvarianteLocalizer.Translate(67614) + signX_Str + TextvarianteLocalizer.Translate(25659) + sY;
                    systemCoord = coordSystem.NotAssigned;

                    recognitionState = RecognitionStates.undesitetUTM_orGK;
                    stripeIndex = 0;
                    return false;

                }


            }



            return false;
        }

        /// <summary>
        /// Parses the first count characters of the field signX_Str. A failed parse gives 0.
        /// </summary>
        private static int GetStripeIndex(int count)
        {
            int ires = 0;
            bool b = int.TryParse(signX_Str.Substring(0, count), out ires);
            return ires;
        }

        /// <summary>
        /// Scales the deviation from 1 by 10000. For example, 0.9996 gives 4.0 and 1.0001 gives
        /// -1.0.
        /// </summary>
        public static double GetStretchError(double stretch)
        {
            return (1 - stretch) * 10000;

        }

        /// <summary>
        /// Builds the localized stretching text. The factors come from GetStretchFactorAtCenterUtm,
        /// which may itself show a message box. An elevation above 0 adds an elliptic factor, shown
        /// to 5 decimals, and the error of centre times elliptic factor.
        /// </summary>
        public static string GetProjectStretchingText(double projectMidElevation, bool IsJustSetted)
        {
            string otr = Environment.NewLine + TextvarianteLocalizer.Translate(67622); ;
            double stretcCenter = GetStretchFactorAtCenterUtm(IsJustSetted, out double stretchLeft, out double stretchRight, out double radiusLocal);

            double ellipticStretchFaktor = 1.0;

            if (projectMidElevation > 0)
            {
                ellipticStretchFaktor = UtmTools.GetEllipticElevationScale(projectMidElevation, radiusLocal);

                otr = Environment.NewLine + string.Format( TextvarianteLocalizer.Translate(67770),
                    garvotorFormat.format(ellipticStretchFaktor, 5), Environment.NewLine,
                    garvotorFormat.format(GetStretchError(stretcCenter * ellipticStretchFaktor), 1), TextvarianteLocalizer.Translate(67879));

            }

            string atter = "";
            // When the factors at the left and right view edges differ by less than 0.2, only the
            // centre error is shown. Otherwise the left, centre and right errors are all listed.
            if (Math.Abs(stretchRight - stretchLeft) < 0.2)
            {
                atter =  string.Format(TextvarianteLocalizer.Translate(67884), garvotorFormat.format(GetStretchError(stretcCenter), 1), otr);
            }
            else
            {
                atter = TextvarianteLocalizer.Translate(67947) +
                    garvotorFormat.format(GetStretchError(stretchLeft), 1) +
                    otr +
                    Environment.NewLine + TextvarianteLocalizer.Translate(68141) +
                    garvotorFormat.format(GetStretchError(stretcCenter), 1) + TextvarianteLocalizer.Translate(68162) +
                    garvotorFormat.format(GetStretchError(stretchRight), 1) + otr;
            }

            return string.Format( TextvarianteLocalizer.Translate(68196), Environment.NewLine, Environment.NewLine,
                atter, Environment.NewLine, Environment.NewLine, TextvarianteLocalizer.Translate(68285), Environment.NewLine,
                TextvarianteLocalizer.Translate(68385));

        }


        /// <summary>
        /// isUTM follows the project system. The centre factor is computed in every case, because
        /// its radius feeds the elliptic factor. hasEllipticStretch is true when that factor
        /// differs from 1.
        /// </summary>
        public static double  GetStretchFactorAtCenterByCrs(double projectMidElevationKilometer, out bool isUTM, out bool hasEllipticStretch)
        {
            isUTM = true;
            hasEllipticStretch = false;
            isUTM = Projekt._Instance._Projektinformationen._ProjektBaustelleInformationen._CoordinateSystemEnum == coordSystem.UTM_System;
            double stretcCenter = GetStretchFactorAtCenterUtm(false, out double stretchLeft, out double stretchRight, out double radiusLocal);

            double ellipticStretchFaktor = UtmTools.GetEllipticElevationScale(projectMidElevationKilometer, radiusLocal);
            if (ellipticStretchFaktor != 1) hasEllipticStretch = true;
            // UTM returns the product of both factors. Any other system returns the elliptic
            // factor alone.
            if (isUTM)
            {
                return stretcCenter * ellipticStretchFaktor;
            }
            return( ellipticStretchFaktor);
          
           
        }


        private static double GetStretchFactorAtCenterUtm(bool isSet, out double stretchLeft, out double stretchRight, out double radiusGrs80)
        {

            // This fallback radius is kept when the WGS84 conversion fails. That failure is
            // reported to the user, and the computation then goes on.
            radiusGrs80 = 6383; //reiin als fallback für Deutschland (kleine fehler in Ö möglich)


            if (!TryGetSiteCoordinatesLatLon(isSet, out double latitude, out double longitude, out string mssg))
                {
                DialogResult btn0 = garvotorMessageBox.ShowMessage(TextvarianteLocalizer.Translate(68433) + Environment.NewLine  + mssg,
                    TextvarianteLocalizer.Translate(68585));
                }
            else
            {
                radiusGrs80 = UtmTools.GetLocalRadiusKilometer(latitude);
            }

            GeoExtents ext = GetScreenExtends();

            // The factors are taken at the minimum, middle and maximum east of the view, all at
            // its middle north.
            double xMid = (ext.MaxPoint.X + ext.MinPoint.X) / 2;
            double toppY = (ext.MaxPoint.Y + ext.MinPoint.Y) / 2;

            stretchLeft = GetStretchFactorAtEast(ext.MinPoint.X, toppY, radiusGrs80);
            stretchRight = GetStretchFactorAtEast(ext.MaxPoint.X, toppY, radiusGrs80);


            return GetStretchFactorAtEast(xMid, toppY, radiusGrs80);
        }

        /// <summary>
        /// Computes a scale factor from the east value in kilometres. Example: 32512345 rounds to
        /// "32512345", keeps "512345" and becomes 512.345. With a radius of 6383 this gives (1 +
        /// 152.40 / 81485378) × 0.9996 ≈ 0.9996019, an error of about 3.98.
        /// </summary>
        private static double GetStretchFactorAtEast(double east, double middleNorth, double radiusGrs80)
        {

            string shJustEast = Math.Round(east).ToString();
            int leftMove = 0;
            // Longer values keep only their last six digits, so a zone prefix does not change the
            // distance. Values of six digits or fewer are used as given, fraction included.
            if (shJustEast.Length > 6)
            {
                leftMove = shJustEast.Length - 6;
                shJustEast = shJustEast.Substring(leftMove, 6);
                double.TryParse(shJustEast, out east);
            }

            east = east / 1000;
            return (1 + (((east - 500) * (east - 500)) / (2 * radiusGrs80 * radiusGrs80))) * 0.9996;



        }

        /// <summary>
        /// Takes the second and third characters of the seven-digit UTM value. For example,
        /// longitude 9 gives 2500000, so "50" and then 50.
        /// </summary>
        private static int GetUTM_XLeft_SIX(double longitude)
        {
            int xResValue = 0;
            bool b = int.TryParse(GetUTM_X_Seven(longitude).ToString().Substring(1, 2), out xResValue);
            return xResValue;
        }

        /// <summary>
        /// The same for the Gauss-Krüger value. For example, longitude 9 gives 3500000, so "50" and
        /// then 50.
        /// </summary>
        private static int GetGaussXLeft_SIX(double longitude)
        {
            int xResValue = 0;
            bool b = int.TryParse(GetGaussX(longitude).ToString().Substring(1, 2), out xResValue);
            return xResValue;

        }



        /// <summary>
        /// Picks a base and a central longitude for bands of 3 degrees centred at 6, 9, 12 and 15.
        /// It then adds 100000 per 1.5 degrees from the centre, plus 500000. For example, 10 gives
        /// 3000000 + 66666.67 + 500000 = 3566666.67.
        /// </summary>
        public static double GetGaussX(double longitude)
        {
            double resultingX = 0;
            double isAntiClockWakeOf90Deg = 0;
            if (longitude > 4.5 && longitude <= 7.5)
            {
                resultingX = 2000000;
                isAntiClockWakeOf90Deg = 6;
            }
            else if (longitude > 7.5 && longitude <= 10.5)
            {
                resultingX = 3000000;
                isAntiClockWakeOf90Deg = 9;
            }
            else if (longitude > 10.5 && longitude <= 13.5)
            {
                resultingX = 4000000;
                isAntiClockWakeOf90Deg = 12;
            }
            else if (longitude > 13.5 && longitude <= 16.5)
            {
                resultingX = 5000000;
                isAntiClockWakeOf90Deg = 15;
            }

            // Outside 4.5 to 16.5 both the base and the centre stay 0. For example, longitude 3
            // gives 200000 + 500000 = 700000.
            double totalAngle = longitude - isAntiClockWakeOf90Deg;
            resultingX = resultingX + (totalAngle / 1.5) * 100000 + 500000;


            return resultingX;
        }

        /// <summary>
        /// Maps an east value linearly back to a longitude inside four ranges, and returns -1 for
        /// values between or beyond them.
        /// </summary>
        public static double GetLongitudeFromGK_X(double GK_X)
        {
            double resultingLong = 0;
            double fromInnerWakeAngle = 0;
            double toInnerWakeAngle = 0;
            double zoneWidth = 0;
            double ZoneFirstNameVal = 0;
            // Every value up to 2600000 uses the first range, so 2550000 gives 6 + 1.5 / 100000 ×
            // 50000 = 6.75. In the second range, 3500000 gives 7.5 + 3 / 200000 × 100000 = 9.
            if (GK_X <= 2600000)
            {
                fromInnerWakeAngle = 6;
                toInnerWakeAngle = 7.5;
                ZoneFirstNameVal = 100000;
                zoneWidth = 2500000;

            }
            else if (GK_X >= 3400000 && GK_X <= 3600000)
            {
                fromInnerWakeAngle = 7.5;
                toInnerWakeAngle = 10.5;
                ZoneFirstNameVal = 200000;
                zoneWidth = 3400000;


            }
            else if (GK_X >= 4400000 && GK_X <= 4600000)
            {
                fromInnerWakeAngle = 10.5;
                toInnerWakeAngle = 13.5;
                ZoneFirstNameVal = 200000;
                zoneWidth = 4400000;

            }
            else if (GK_X >= 5400000 && GK_X <= 5500000)
            {
                fromInnerWakeAngle = 13.5;
                toInnerWakeAngle = 15;
                ZoneFirstNameVal = 100000;
                zoneWidth = 5400000;

            }
            // A divisor still at 0 marks a value outside all ranges, such as 3000000, and gives
            // -1.
            if (ZoneFirstNameVal != 0)
            {

                resultingLong = fromInnerWakeAngle + (toInnerWakeAngle - fromInnerWakeAngle) / ZoneFirstNameVal * (GK_X - zoneWidth);
            }
            else return -1;
            return resultingLong;
        }

        /// <summary>
        /// Picks a base of 1, 2 or 3 million and a central longitude of 3, 9 or 15 for the bands
        /// (3,6], (6,12] and (12,15]. It then adds 200000 per 3 degrees from the centre, plus
        /// 500000. Other longitudes use 0 for both.
        /// </summary>
        public static double GetUTM_X_Seven(double longitude)
        {
            double retVal = 0;
            double centralMeridian = 0;
            if (longitude > 3 && longitude <= 6)
            {
                retVal = 1000000;
                centralMeridian = 3;
            }
            else if (longitude > 6 && longitude <= 12)
            {
                retVal = 2000000;
                centralMeridian = 9;
            }
            else if (longitude > 12 && longitude <= 15)
            {
                retVal = 3000000;
                centralMeridian = 15;
            }

            // Example: 9.75 gives 2000000 + 0.25 × 200000 + 500000 = 2550000.
            retVal = retVal + ((longitude - centralMeridian) / 3) * 200000 + 500000;
            return retVal;
        }





        /// <summary>
        /// Removes the leading prefix digit and then shifts by 400000 depending on it. For example,
        /// 2600000 gives 600000. A "1" prefix subtracts 400000 and a "3" prefix adds it.
        /// </summary>
        public static double GetUTM_X_SixZone32(double longitude)
        {

            // Example: longitude 5 gives 1633333.33. Its prefix "1" removes 1000000 and then
            // 400000 more, so the result is 233333.33.
            double seven = GetUTM_X_Seven(longitude);
            string sSeven = seven.ToString().Substring(0, 1);
            double remove2FirstsNumners;
            bool br = double.TryParse(sSeven.PadRight(7, '0'), out remove2FirstsNumners);
            seven -= remove2FirstsNumners;
            if (sSeven == "1")
            {
                seven -= 400000;
            }
            else if (sSeven == "3")
            {
                seven += 400000;
            }

            
            return seven;
        }

        /// <summary>
        /// Fills only the lists that the system calls for: both for NotAssigned, UTM only for UTM,
        /// GK only for Gauss-Krüger. For any other system both remain null.
        /// </summary>
        public static void GetAllExpectedCoords(coordSystem cSystem, GeoPoint center, out List<PickedNeedle> expectedUTM, out List<PickedNeedle> expectedGK)
        {
            expectedUTM = null;
            expectedGK = null;

            switch (cSystem)
            {
                case coordSystem.NotAssigned:
                    expectedUTM = GetAllUTM32(center);
                    expectedGK = GetGK_AsUTM32(center);
                    break;
                case coordSystem.UTM_System:
                    expectedUTM = GetAllUTM32(center);
                    break;
                case coordSystem.Gauss_Kruger_System:
                    expectedGK = GetGK_AsUTM32(center);
                    break;
            }
        }

        /// <summary>
        /// When north has 6 digits, 5000000 is added to the centre north reached through each
        /// needle. The same list instance is returned.
        /// </summary>
        private static List<PickedNeedle> TestPreDecimalNorth(List<PickedNeedle> origion, int preDecimalNorth)
        {
            List<PickedNeedle> tester = origion;
            foreach (PickedNeedle needle in origion)
            {
                PickedNeedle pn = needle;
                string sTest = pn.CenterPoint.Y.ToString();

                if (preDecimalNorth == 6)
                {
                    pn.CenterPoint.Y += 5000000;
                }

            }
            return tester;
        }


        /// <summary>
        /// Builds two candidate zone-32 points from a UTM point: the east value with its prefix
        /// removed, and the same point 400000 further east.
        /// </summary>
        public static List<PickedNeedle> GetAllUTM32(GeoPoint pointUTM)
        {
            List<PickedNeedle> retVal = new List<PickedNeedle>();
            GeoPoint remover = null;

            int dCButt = GetPredecimal(pointUTM.X);
            int dCButtRec =GetPredecimal( pointUTM.Y);
            int res = 0;
            // Either axis with fewer than 6 digits returns the empty list.
            if (dCButt < 6 || dCButtRec < 6) return retVal;
            // Example: 32512345.6 has 8 digits, so "32" padded to "32000000" is parsed and
            // negated, and east becomes 512345.6.
            if (dCButt > 6)
            {
                if (int.TryParse(pointUTM.X.ToString().Substring(0, dCButt-6).PadRight(dCButt, '0'), out res))
                {
                    res *= -1;
                }
            }

            remover = new GeoPoint(pointUTM.X + res, pointUTM.Y);
            retVal.Add(new PickedNeedle(remover, TextvarianteLocalizer.Translate(68851), true));
            // The second candidate for the example sits at 912345.6 east. Both candidates then get
            // the north adjustment.
            retVal.Add(new PickedNeedle(new GeoPoint(remover.X + 400000, remover.Y), TextvarianteLocalizer.Translate(68876), true));
            
            return TestPreDecimalNorth (retVal, dCButtRec);
        }

        /// <summary>
        /// Same digit count as GetPredecimalLength: the characters of the truncated integer, sign
        /// included.
        /// </summary>
        private static int GetPredecimal(double coordValue)
        {
            return ((int)coordValue).ToString().Length;
        }

        /// <summary>
        /// Converts a Gauss-Krüger point into zone-32 candidates through its longitude. Either axis
        /// with fewer than 6 digits returns the empty list, and 8 or more east digits give no
        /// candidate.
        /// </summary>
        public static List<PickedNeedle> GetGK_AsUTM32(GeoPoint pointGK)
        {
            List<PickedNeedle> retVal = new List<PickedNeedle>();
            GeoPoint inputPoint;
            int dK = GetPredecimal(pointGK.X);
            int dKR = GetPredecimal(pointGK.Y);
            if (dK < 6 || dKR < 6) return retVal;
            // Seven digits carry the stripe, so there is one candidate. For example, 3500000 gives
            // longitude 9 and then GetUTM_X_SixZone32(9) = 500000.
            if (dK == 7)
            {
                inputPoint = new GeoPoint();
                inputPoint.X = GetUTM_X_SixZone32(GetLongitudeFromGK_X(pointGK.X));
                inputPoint.Y = pointGK.Y;
                retVal.Add(new PickedNeedle(inputPoint, TextvarianteLocalizer.Translate(2786), false));
            }
            else if (dK == 6)
            {
                // Without a stripe prefix, each of the stripes 2 to 5 is tried and one candidate
                // is added for each.
                retVal.Add(GetSinglePointAsUTM(pointGK, 2));
                retVal.Add(GetSinglePointAsUTM(pointGK, 3));
                retVal.Add(GetSinglePointAsUTM(pointGK, 4));
                retVal.Add(GetSinglePointAsUTM(pointGK, 5));

            }
             return TestPreDecimalNorth(retVal, dKR);

        }

        /// <summary>
        /// Adds the stripe as a millions prefix before converting. For example, 500000 with zone 3
        /// gives 3500000, then longitude 9, then 500000. With zone 2 it gives 2500000, then
        /// longitude 6, then 300000.
        /// </summary>
        public static PickedNeedle GetSinglePointAsUTM(GeoPoint pointGK, int Zone)
        {
            GeoPoint inputPoint = new GeoPoint();
            double what = GetLongitudeFromGK_X(pointGK.X + Zone * 1000000);
            inputPoint.X = GetUTM_X_SixZone32(what);
            inputPoint.Y = pointGK.Y;

            return new PickedNeedle(inputPoint, TextvarianteLocalizer.Translate(68898) + Zone.ToString(), false);
        }

    }
}
