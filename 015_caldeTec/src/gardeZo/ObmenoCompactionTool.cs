/*
 * Reads an XML export of compaction activities and turns each activity and its measured points
 * into ObmenoCompactionActivity and ObmenoCompactionPoint objects. It then hands them to
 * CompactionProtocolStorage.Default and asks the module instance to refresh its local graphic.
 * TryCreateCompactionProtocolFromFile loads the file, then ProcessXmlFile walks the Activitys
 * element, GetAllActivities reads each item's key and its value/Daten block, and
 * GetCompactionActivity and GetCompactionPoint read child elements by name. Numbers go through
 * GetValue, which falls back to 0.0; dates, booleans and strings are read directly, so a missing
 * element or a bad date or bool throws instead of returning false.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml.Linq;
using GeometrieManager;
using ixderen;
using zendaZa.ixderen.Koerper3DFunctions;
using caltaBex;
using fennoNor;

namespace gardeZo;

public static class ObmenoCompactionTool
{
    #region Konstanten

    private const string DATEN_IDENTIFIER = "Daten";

    private const string LISTEN_IDENTIFIER = "Liste";

    private const string LISTITEM_IDENTIFIER = "item";

    private const string ITEMKEY_IDENTIFIER = "key";

    private const string ITEMVALUE_IDENTIFIER = "value";

    private const string STARTDATE_IDENTIFIER = "StartDatum";

    private const string COMPACTOR_IDENTIFIER = "Verdichter";

    private const string TRADE_IDENTIFIER = "Gewerk";

    private const string MACHINE_IDENTIFIER = "Maschine";

    private const string BALLASTPLAN_IDENTIFIER = "AuflastSoll";

    private const string LENGTH_IDENTIFIER = "Laenge";

    private const string WIDTH_IDENTIFIER = "Breite";

    private const string POINTS_IDENTIFIER = "Punkte";

    private const string POINT_IDENTIFIER = "Punkt";

    private const string KOORD_IDENTIFIER = "Koordinaten";

    private const string DATE_IDENTIFIER = "Datum";

    private const string ISOK_IDENTIFIER = "VerdichtungOK";

    private const string BALLASTREAL_IDENTIFIER = "AuflastIst";

    private const string ANGLE_IDENTIFIER = "DrehWinkel";

    private const string SLOPEANGLE_IDENTIFIER = "SteigungsWinkel";

    private const string FREQUENZY_IDENTIFIER = "Frequenz";

    private const string MODE_IDENTIFIER = "Mode";

    private const string VALUATION_IDENTIFIER = "Bewertung";

    private const string X_IDENTIFIER = "X";

    private const string Y_IDENTIFIER = "Y";

    private const string Z_IDENTIFIER = "Z";

    #endregion Konstanten

    /// <summary>
    /// Returns false when the path is blank, when its directory does not exist or when the XML
    /// cannot be loaded, but a null path throws. Errors during parsing after a successful load are
    /// not caught here and reach the caller.
    /// </summary>
    public static bool TryCreateCompactionProtocolFromFile(string filePath)
    {
        if (filePath == null) throw new ArgumentNullException(nameof(filePath));
        XElement file;
        if (TryLoadXMLFile(filePath, out file) == false) return false;

        if (ProcessXmlFile(file) == false) return false;
        return true;
    }

    /// <summary>
    /// Returns true whenever it finishes; every failure in here surfaces as an exception, not as
    /// false.
    /// </summary>
    private static bool ProcessXmlFile(XElement xmlRoot)
    {
        if (xmlRoot == null) throw new ArgumentNullException(nameof(xmlRoot));

        // If the root has no Activitys child, the null is passed on and GetAllActivities throws
        // ArgumentNullException.
        var xActivitys = xmlRoot.Element("Activitys");

        var singleActivity = GetAllActivities(xActivitys);

        CompactionProtocolStorage.Default.AddActivities(singleActivity);
        ((ModuleBase)baseModuleInterface._Instance).PerformRefreshLocalGraphic();
        return true;
    }

    /// <summary>
    /// Each item child becomes one activity, in document order, keyed by the text of its key
    /// element; no item children gives an empty list, and two items with the same key give two
    /// activities.
    /// </summary>
    private static List<ObmenoCompactionActivity> GetAllActivities(XElement element)
    {
        if (element == null) throw new ArgumentNullException(nameof(element));
        var result = new List<ObmenoCompactionActivity>();

        var activeArray = element.Elements("item");
        foreach (var act in activeArray)
        {
            var value = act.Element("value").Element("Daten");
            var key = act.Element("key").Value;
            var singleActivity = GetCompactionActivity(value, key);
            result.Add(singleActivity);
        }

        return result;
    }

    /// <summary>
    /// A coordinate whose text cannot be parsed becomes 0.0, while a missing X, Y or Z element
    /// throws because GetValue reads its Value.
    /// </summary>
    private static GeoPoint3D GetCenterPoint(XElement element)
    {
        if (element == null) throw new ArgumentNullException(nameof(element));
        return new GeoPoint3D
        {
            X = GetValue(element.Element("X")),

            Y = GetValue(element.Element("Y")),

            Z = GetValue(element.Element("Z"))
        };
    }

    /// <summary>
    /// Only the first item under Koordinaten is used as the point's position, and Mode is kept as
    /// raw text.
    /// </summary>
    private static ObmenoCompactionPoint GetCompactionPoint(XElement element)
    {
        if (element == null) throw new ArgumentNullException(nameof(element));
        var mCP = new ObmenoCompactionPoint();


        mCP.Point = GetCenterPoint(element.Element("Koordinaten").Element("item"));
        mCP.MeasureDate = DateTime.Parse(element.Element("Datum").Value);
        mCP.IsOK = bool.Parse(element.Element("VerdichtungOK").Value);

        mCP.BallastReal = GetValue(element.Element("AuflastIst"));
        mCP.AngleDegree = GetValue(element.Element("DrehWinkel"));

        mCP.Frequency = GetValue(element.Element("Frequenz"));
        mCP.Mode = element.Element("Mode").Value;
        mCP.Valuation = GetValue(element.Element("Bewertung"));
        return mCP;
    }

    private static ObmenoCompactionActivity GetCompactionActivity(XElement element, string activityKey)
    {
        if (element == null) throw new ArgumentNullException(nameof(element));

        // A missing Knotenwert element makes the following loop throw NullReferenceException; an
        // empty one gives an activity with no points.
        var xPoints = element.Element("Knotenwert");
        var points = new List<ObmenoCompactionPoint>();
        foreach (var xPoint in xPoints.Elements("item")) points.Add(GetCompactionPoint(xPoint));

        // DateTime.Parse uses the current culture, so the same date text can parse differently on
        // machines with other regional settings.
        var startDateValue = DateTime.Parse(element.Element("StartDatum").Value);
        var compactor = element.Element("Verdichter").Value;
        var trade = element.Element("Gewerk").Value;
        var usedMachine = element.Element("Maschine").Value;
        var ballastPlan = GetValue(element.Element("AuflastSoll"));
        var length = GetValue(element.Element("Laenge"));
        var width = GetValue(element.Element("Breite"));
        var activity = new ObmenoCompactionActivity(activityKey, startDateValue, compactor, trade, usedMachine,
            ballastPlan, length, width, points);
        return activity;
    }

    /// <summary>
    /// Unparseable text yields 0.0, so a blank field and a real zero look the same to callers; a
    /// null element throws NullReferenceException.
    /// </summary>
    private static double GetValue(XElement element)
    {
        if (garvotorFormat.TryParse(element.Value, out var result)) return result;
        return 0.0;
    }

    private static bool TryLoadXMLFile(string filePath, out XElement file)
    {
        file = null;
        if (string.IsNullOrWhiteSpace(filePath)) return false;
        // A bare file name such as "data.xml" has an empty directory part, which Directory.Exists
        // rejects, so it returns false without trying to load.
        if (System.IO.Directory.Exists(System.IO.Path.GetDirectoryName(filePath)) == false) return false;

        try
        {
            file = XElement.Load(filePath);
        }
        catch
        {
            // Any load failure, such as a missing file in an existing folder or malformed XML,
            // shows this message and returns false.
            var result = garvotorMessageBox.ShowMessage("Fehler beim lesen der Datei.", "Bitte andere XML-Datei nutzen",
                null);
            file = null;
            return false;
        }

        return true;
    }
}
