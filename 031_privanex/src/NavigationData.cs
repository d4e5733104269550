/*
 * Holds the program's navigation state in one shared object: current and positioning points,
 * selected and calculated destination objects, measured distances and angles, display colours,
 * filter geometry, and the user and device settings. The settings, the recent files and folders,
 * the error codes and the last device are read from and written to a SQLite database through one
 * connection, whose connection string is set only by the DbFileName setter. Assign DbFileName
 * before calling any of the SQLite methods. The radii and the family and component lists go
 * through the serialization callback. LoadFromFile and LoadFromDB then relink each component's
 * points, polylines and surfaces to it and build each surface's horizon and hull polylines.
 */
namespace privanex
{
    using System;
    using System.Collections.Generic;
    using Microsoft.Data.Sqlite;
    using System.Drawing;
    using GeometrieManager;
    using garvotor_naviConnection;
    using zalroRia;
    using fennoNor;
    using garvotor_interface_geoExtents = solsaBex.garvotor_interface_geoExtents;
    using bridaVik.DataStructures;
    using caldero;

    /// <summary>
    /// State container that is handed to the serialization callback as a SerializationInterface.
    /// The shared object lives in the static instance field and is reached through _Instance.
    /// </summary>
    public class NavigationData : SerializationInterface //Singleton
    {
        /// <summary>
        /// Default display colours as RGB triples; the Color properties let callers replace them.
        /// </summary>
        private System.Drawing.Color activeColorBorder = System.Drawing.Color.FromArgb(169, 169, 169);
        private System.Drawing.Color activeColorFill = System.Drawing.Color.FromArgb(190, 190, 190);
        private System.Drawing.Color inactiveColor = System.Drawing.Color.FromArgb(224, 238, 238);
        /// <summary>
        /// Filter geometry that checkPointOfLine and checkPointOfSurface test point names against.
        /// Both methods read it from the shared instance, not from the object they are called on.
        /// </summary>
        private NavigationPolyLine filterPolyLine = new NavigationPolyLine();
        private NavigationSurface filterSurface = new NavigationSurface();
        private bool groupDisplayItemsForSelection = true;
        /// <summary>
        /// List of named point pairs exposed through DistanceList; the shown code only stores and
        /// returns it.
        /// </summary>
        private List<NamedPointEdge> distanceList = new List<NamedPointEdge>();
        /// <summary>
        /// Starts as a new point, but LoadFromDB sets it to null on the object it installs. Code
        /// reading it after that load must allow for null.
        /// </summary>
        private NavigationPoint currentVisibleObjectsCenterPoint = new NavigationPoint();
        private List<NamedPointEdge> currentDistancePointPairs = new List<NamedPointEdge>();
        private List<NavigationComponentFamily> currentSelectedFamilies = new List<NavigationComponentFamily>();
        
        
        /// <summary>
        /// Starts as a new point, but resetData sets it to null, so readers must allow for null
        /// afterwards.
        /// </summary>
        private NavigationPoint informationalObject = new NavigationPoint();
        
        
        private GeoExtents currentVisibleScreenCoords = new GeoExtents();
        private NavigationPoint calculatedDestinationPoint = new NavigationPoint();
        private NavigationPoint calculatedDestinationPointHelper = new NavigationPoint();
        private NavigationLine calculatedDestinationLine = new NavigationLine();
        /// <summary>
        /// The file name is kept separately so the getter can return it. The connection below is
        /// created without a connection string and only receives one when DbFileName is assigned.
        /// </summary>
        private string dbFileName = "";
        /// <summary>
        /// Single connection shared by every SQLite method in this class. Each method opens it and
        /// closes it again before returning, so it is closed between calls.
        /// </summary>
        private SqliteConnection sqliteConnection = new SqliteConnection();
        /// <summary>
        /// readDataFromSQLite appends rows here without clearing the list first.
        /// saveRecentFilesToSQLite replaces the whole recents table with the current contents.
        /// </summary>
        public List<Recent> recentFilesAndFolders { get; set; } = new List<Recent>();
        //nutzereinstellungen im nutzereinstellungsfenster
        private double objectRadius = 50;
        private double objectRadiusEntered = 50;
        private double selectionRadius = 15;
        private double messverzoegerung = 0.5;
        private string stationierungsmodus = "Tachymeter";
        private string messmodus = "Dauer";
        private bool logOutput = true;
        private bool vorschau = true;
        //geräte-parameter im konfigurationsfenster
        private double stabhoehe = 2;
        private BAP_PRISMTYPE prismentyp = BAP_PRISMTYPE.BAP_USER1;
        private string stationierung = "";
        private string stationierungproject = "";
        private string fp2 = "";
        private string fp1 = "";
        /// <summary>
        /// Backing field for _Instance. It stays null until the getter first runs or a caller
        /// assigns an object through the setter.
        /// </summary>
        private static NavigationData instance = null;
        /// <summary>
        /// No initializer, so this is null until assigned; resetData also returns it to null.
        /// </summary>
        private NavigationPoint currentPositionField;
        private NavigationPoint currentPositionBase;
        private NavigationPoint firstPositioningPoint;
        private NavigationPoint secondPositioningPoint;
        private NavigationPoint thirdPositioningPoint;

        /// <summary>
        /// Serialized together with the component list in DefineSerializationData.
        /// getFamilyByString searches this list by FamilienName.
        /// </summary>
        private List<NavigationComponentFamily> familyList = new List<NavigationComponentFamily>();
        /// <summary>
        /// Walked by LoadFromFile and LoadFromDB to restore parent links and surface hulls after
        /// loading.
        /// </summary>
        private List<ComponentObject> navigationComponentList = new List<ComponentObject>();

        private displayFilter filterGraphics;
        private pointSelection pointSelektion;

        private bool isHelmertTransformation;
        private bool isAutoZoomEnabled;
        //distanzen von Stationspunkten auf Felddaten angewendet
        private double firstPointDistance;
        private double firstPointDistance2D;
        private double firstPointCalculatedDistanceZ;
        private double firstPointHorizontalAngle;
        private double firstPointVerticalAngle;


        private double secondPointDistance;
        private double secondPointDistance2D;
        private double secondPointCalculatedDistanceZ;
        private double secondPointHorizontalAngle;
        private double secondPointVerticalAngle;
        //tmp beim mehrzielen: nullrichtung vom gps-gerät
        private double nullDirectionGPSDeviceRadiantArc;
        //gerät auf anfangspunkten abgesetzt? dann ist wert false
        private bool isCurrentPositionOnSurface;
        //aktuell ausgewähltes Zielobjekt, kann ein punktobjekt oder eine linie oder eine fläche sein
        private object currentSelectedDestinationObject;
        /// <summary>
        /// Null until assigned from outside; none of the shown methods set or clear it.
        /// </summary>
        private object nextCalculatedDestinationObject;
        /// <summary>
        /// No initializer, so both point-distance lists are null until a caller assigns them.
        /// </summary>
        private List<Punktdistanz> nextCalculatedPointsDeltaZ;
        private List<Punktdistanz> informationalObjects;
        //aktuell ausgewählte Komponente==grundstruktur, z.b. EFH
        private ComponentObject currentSelectedComponentObject;
        private ComponentObject currentSelectedComponentObjectForHighlight;
        //aktuell ausgewählte Linie
        private NavigationPolyLine currentSelectedPolyLine;
        private object currentSelectedTreeObject;
        private object currentSelectedHighlightObject;
        // immer ein punkt zum navigieren zu diesem:
        private GeoPoint3D componentNavigationPoint;
        private double destinationDistance;
        private double viewPointBaseDistance;
        private double sidewardDistance;
        private double forwardDistance;
        private double viewPointDestinationDistance;
        private double viewPointBaseRadiantArc;
        private double heightDistance;
        /// <summary>
        /// Command fields shared by all SQLite methods. Each method overwrites them with new
        /// commands and disposes them before returning, so they carry nothing from one call to the
        /// next.
        /// </summary>
        private SqliteCommand sqliteCommand;
        private SqliteCommand sqliteCommandDevice;
        private SqliteCommand sqliteCommandRecent;
        private bool tastatur = false;

        private DateTime stationierungdatetime;
        private bool isOnlineMode;
        private UIStatus currentUIStatus;

        public bool IsHelmertTransformation
        {
            get { return this.isHelmertTransformation; }
            set { this.isHelmertTransformation = value; }
        }

        public NavigationPoint CurrentPositionField
        {
            get { return this.currentPositionField; }
            set { this.currentPositionField = value; }
        }

        public NavigationPoint CurrentPositionBase
        {
            get { return this.currentPositionBase; }
            set { this.currentPositionBase = value; }
        }

        public NavigationPoint CurrentVisibleObjectsCenterPoint
        {
            get { return this.currentVisibleObjectsCenterPoint; }
            set { this.currentVisibleObjectsCenterPoint = value; }
        }

        public NavigationPoint FirstPositioningPoint
        {
            get { return this.firstPositioningPoint; }
            set { this.firstPositioningPoint = value; }
        }

        public NavigationPoint SecondPositioningPoint
        {
            get { return this.secondPositioningPoint; }
            set { this.secondPositioningPoint = value; }
        }

        public NavigationPoint ThirdPositioningPoint
        {
            get { return this.thirdPositioningPoint; }
            set { this.thirdPositioningPoint = value; }
        }
        public double FirstPointDistance
        {
            get { return this.firstPointDistance; }
            set { this.firstPointDistance = value; }
        }
        public double FirstPointHorizontalAngle
        {
            get { return this.firstPointHorizontalAngle; }
            set { this.firstPointHorizontalAngle = value; }
        }
        public double SecondPointDistance
        {
            get { return this.secondPointDistance; }
            set { this.secondPointDistance = value; }
        }
        public double SecondPointHorizontalAngle
        {
            get { return this.secondPointHorizontalAngle; }
            set { this.secondPointHorizontalAngle = value; }
        }
        public double NullDirectionGPSDeviceRadiantArc
        {
            get { return this.nullDirectionGPSDeviceRadiantArc; }
            set { this.nullDirectionGPSDeviceRadiantArc = value; }
        }
        public object CurrentSelectedDestinationObject
        {
            get { return this.currentSelectedDestinationObject; }
            set { this.currentSelectedDestinationObject = value; }
        }
        public object CurrentSelectedTreeObject
        {
            get { return this.currentSelectedTreeObject; }
            set { this.currentSelectedTreeObject = value; }
        }
        public object CurrentSelectedHighlightObject
        {
            get { return this.currentSelectedHighlightObject; }
            set { this.currentSelectedHighlightObject = value; }
        }

        public GeoPoint3D ComponentNavigationPoint
        {
            get { return this.componentNavigationPoint; }
            set { this.componentNavigationPoint = value; }
        }
        public double ForwardDistance
        {
            get { return this.forwardDistance; }
            set { this.forwardDistance = value; }
        }
        public double SidewardDistance
        {
            get { return this.sidewardDistance; }
            set { this.sidewardDistance = value; }
        }
        public double HeightDistance
        {
            get { return this.heightDistance; }
            set { this.heightDistance = value; }
        }
        public double ViewPointDestinationDistance
        {
            get { return this.viewPointDestinationDistance; }
            set { this.viewPointDestinationDistance = value; }
        }
        public double DestinationDistance
        {
            get { return this.destinationDistance; }
            set { this.destinationDistance = value; }
        }
        public double ViewPointBaseDistance
        {
            get { return this.viewPointBaseDistance; }
            set { this.viewPointBaseDistance = value; }
        }
        public double ViewPointBaseRadiantArc
        {
            get { return this.viewPointBaseRadiantArc; }
            set { this.viewPointBaseRadiantArc = value; }
        }

        public string DbFileName
        {
            get { return this.dbFileName; }
            // Setting the file name also rewrites the connection string, e.g. "nav.db" becomes
            // "Data Source=nav.db". Do this while the connection is closed; every method here
            // closes it before returning.
            set { this.dbFileName = value; this.sqliteConnection.ConnectionString = "Data Source=" + dbFileName; }
        }
        public bool IsOnlineMode
        {
            get { return this.isOnlineMode; }
            set { this.isOnlineMode = value; }
        }
        public double SelectionRadius
        {
            get { return this.selectionRadius; }
            set { this.selectionRadius = value; }
        }
        public double Messverzoegerung
        {
            get { return this.messverzoegerung; }
            set { this.messverzoegerung = value;  }
        }
        public string Stationierungsmodus
        {
            get { return this.stationierungsmodus; }
            set { this.stationierungsmodus = value; }
        }
        public bool LogOutput
        {
            get { return this.logOutput; }
            set { this.logOutput = value; }
        }

        /// <summary>
        /// The getter creates a NavigationData on first use and returns the same object afterwards.
        /// The setter lets LoadFromDB install a loaded object, which later getter calls then
        /// return.
        /// </summary>
        public static NavigationData _Instance //implementierung des Singleton-Prinzips
        {
            get
            {
                if (instance != null)
                {
                    return instance;
                }
                else
                {
                    instance = new NavigationData();
                    return instance;
                }
            }
            set
            {
                instance = value;
            }
        }

        public List<NamedPointEdge> CurrentDistancePointPairs
        {
            get { return this.currentDistancePointPairs; }
            set { this.currentDistancePointPairs = value; }
        }

        public List<ComponentObject> NavigationComponentList
        {
            get { return this.navigationComponentList; }
            set { this.navigationComponentList = value; }
        }
        public NavigationPoint CalculatedDestinationPoint
        {
            get { return this.calculatedDestinationPoint; }
            set { this.calculatedDestinationPoint = value; }
        }
        public NavigationPoint CalculatedDestinationPointHelper
        {
            get { return this.calculatedDestinationPointHelper; }
            set { this.calculatedDestinationPointHelper = value; }
        }
        public NavigationLine CalculatedDestinationLine
        {
            get { return this.calculatedDestinationLine; }
            set { this.calculatedDestinationLine = value; }
        }
        
        
        public double FirstPointVerticalAngle
        {
            get { return this.firstPointVerticalAngle; }
            set { this.firstPointVerticalAngle = value; }
        }
        public double SecondPointVerticalAngle
        {
            get { return this.secondPointVerticalAngle; }
            set { this.secondPointVerticalAngle = value; }
        }
        public UIStatus CurrentUIStatus
        {
            get { return this.currentUIStatus; }
            set { this.currentUIStatus = value; }
        }
        public ComponentObject CurrentSelectedComponentObject
        {
            get { return this.currentSelectedComponentObject; }
            set { this.currentSelectedComponentObject = value; }
        }
        public NavigationPolyLine CurrentSelectedPolyLine
        {
            get { return this.currentSelectedPolyLine; }
            set { this.currentSelectedPolyLine = value; }
        }

        public NavigationPoint InformationalObject
        {
            get { return this.informationalObject; }
            set { this.informationalObject = value; }
        }
        public bool GroupDisplayItemsForSelection
        {
            get { return this.groupDisplayItemsForSelection; }
            set { this.groupDisplayItemsForSelection = value; }
        }
        public bool IsCurrentPositionOnSurface
        {
            get { return this.isCurrentPositionOnSurface; }
            set { this.isCurrentPositionOnSurface = value; }
        }

        public List<NamedPointEdge> DistanceList
        {
            get { return this.distanceList; }
            set { this.distanceList = value; }
        }
        public displayFilter FilterGraphics
        {
            get { return this.filterGraphics; }
            set { this.filterGraphics = value; }
        }
        public Color ActiveColorBorder
        {
            get { return this.activeColorBorder; }
            set { this.activeColorBorder = value; }
        }
        public Color ActiveColorFill
        {
            get { return this.activeColorFill; }
            set { this.activeColorFill = value; }
        }
        public List<NavigationComponentFamily> FamilyList
        {
            get { return this.familyList; }
            set { this.familyList = value; }
        }
        public GeoExtents CurrentVisibleScreenCoords
        {
            get { return this.currentVisibleScreenCoords; }
            set { this.currentVisibleScreenCoords = value; }
        }
        public Color InactiveColor
        {
            get { return this.inactiveColor; }
            set { this.inactiveColor = value; }
        }
        public string Messmodus
        {
            get { return this.messmodus; }
            set { this.messmodus = value; }
        }
        public bool Vorschau
        {
            get { return this.vorschau; }
            set { this.vorschau = value; }
        }
        public double Stabhoehe
        
        {
            get { return this.stabhoehe; }
            set { this.stabhoehe = value; }
        }
        public BAP_PRISMTYPE Prismentyp
        {
            get { return this.prismentyp; }
            set { this.prismentyp = value; }
        }
        //radius der interaktionssphäre um die position zum objekt-selektieren
        public double ObjectRadius
        {
            get { return this.objectRadius; }
            set { this.objectRadius = value; }
        }
        public double FirstPointDistance2D
        {
            get { return this.firstPointDistance2D; }
            set { this.firstPointDistance2D = value; }
        }
        public double SecondPointDistance2D
        {
            get { return this.secondPointDistance2D; }
            set { this.secondPointDistance2D = value; }
        }
        public double FirstPointCalculatedDistanceZ
        {
            get { return this.firstPointCalculatedDistanceZ; }
            set { this.firstPointCalculatedDistanceZ = value; }
        }
        public double SecondPointCalculatedDistanceZ
        {
            get { return this.secondPointCalculatedDistanceZ; }
            set { this.secondPointCalculatedDistanceZ = value; }
        }
        public object NextCalculatedDestinationObject
        {
            get { return this.nextCalculatedDestinationObject; }
            set { this.nextCalculatedDestinationObject = value; }
        }
        public bool Tastatur
        {
            get { return this.tastatur; }
            set { this.tastatur = value; }
        }
        public NavigationPolyLine FilterPolyLine
        {
            get { return this.filterPolyLine; }
            set { this.filterPolyLine = value; }
        }
        public NavigationSurface FilterSurface
        {
            get { return this.filterSurface; }
            set { this.filterSurface = value; }
        }
        public List<NavigationComponentFamily> CurrentSelectedFamilies
        {
            get { return this.currentSelectedFamilies; }
            set { this.currentSelectedFamilies = value; }
        }
        public string Stationierung
        {
            get { return this.stationierung; }
            set { this.stationierung = value; }
        }
        public string Fp2
        {
            get { return this.fp2; }
            set { this.fp2 = value; }
        }
        public string Fp1
        {
            get { return this.fp1; }
            set { this.fp1 = value; }
        }
        public DateTime Stationierungdatetime
        {
            get { return this.stationierungdatetime; }
            set { this.stationierungdatetime = value; }
        }
        public string Stationierungproject
        {
            get { return this.stationierungproject; }
            set { this.stationierungproject = value; }
        }
        public pointSelection PointSelektion
        {
            get { return this.pointSelektion; }
            set { this.pointSelektion = value; }
        }
        public List<Punktdistanz> NextCalculatedPointsDeltaZ
        {
            get { return this.nextCalculatedPointsDeltaZ; }
            set { this.nextCalculatedPointsDeltaZ = value; }
        }
        public List<Punktdistanz> InformationalObjects
        {
            get { return this.informationalObjects; }
            set { this.informationalObjects = value; }
        }
        public bool IsAutoZoomEnabled
        {
            get { return this.isAutoZoomEnabled; }
            set { this.isAutoZoomEnabled = value; }
        }

        

        public ComponentObject CurrentSelectedComponentObjectForHighlight
        {
            get { return this.currentSelectedComponentObjectForHighlight; }
            set { this.currentSelectedComponentObjectForHighlight = value; }
        }
        

        /// <summary>
        /// Hands version 1 to the callback, then the two radii, then the family list and the
        /// component list. Only these four values are passed to the callback here; settings,
        /// positions, selections and computed distances are not.
        /// </summary>
        public virtual void DefineSerializationData(SerializationCallback cb)
        {
            
            cb.HandleVersion(1);
            cb.AddDouble(this.objectRadius);
            cb.AddDouble(this.selectionRadius);
            cb.AddGenericObjectList(FamilyList);

            cb.AddGenericObjectList(NavigationComponentList);
        }

        
        //clear current positions, selected component and informational object
        public void resetData()
        {
            // Only these four references are cleared. The selected polyline, the destination
            // objects, the filter geometry and all distance and angle values keep their current
            // values.
            this.CurrentPositionBase = null;
            this.CurrentPositionField = null;
            this.CurrentSelectedComponentObject = null;
            this.InformationalObject = null;
        }

        public void readDataFromSQLite()
        {
            // Open and the three ExecuteReader calls come before the try. An exception from them,
            // such as a missing table, reaches the caller, and the default values in the catch
            // below are not applied.
            this.sqliteConnection.Open();

            sqliteCommand = new SqliteCommand(null, sqliteConnection);
            sqliteCommand.CommandText = "SELECT * FROM appsettings";
            SqliteDataReader sqlReader = sqliteCommand.ExecuteReader();

            sqliteCommandDevice = new SqliteCommand(null, sqliteConnection);
            sqliteCommandDevice.CommandText = "SELECT * FROM devicesettings";
            SqliteDataReader sqlReaderDevice = sqliteCommandDevice.ExecuteReader();

            sqliteCommandRecent = new SqliteCommand(null, sqliteConnection);
            sqliteCommandRecent.CommandText = "SELECT * FROM recents";
            SqliteDataReader sqlReaderRecent =sqliteCommandRecent.ExecuteReader();

            try
            {
                sqlReader.Read(); //only the first row is taken which is the desired one
                // double.Parse uses the current culture, so the stored text must use that
                // culture's decimal separator or the outer catch takes over.
                this.selectionRadius = double.Parse(sqlReader["selektionsradius"].ToString());
                this.messverzoegerung = double.Parse(sqlReader["messverzoegerung"].ToString());
                this.stationierungsmodus = sqlReader["statmodus"].ToString();
                // Convert.ToBoolean accepts the integer a bound bool is stored as, where non-zero
                // is true. It also accepts the text True or False.
                this.logOutput = Convert.ToBoolean(sqlReader["logging"]);
                this.messmodus = sqlReader["messmodus"].ToString();
                this.vorschau = Convert.ToBoolean(sqlReader["vorschau"]);

                // Only the first row of devicesettings is used. If the table has no rows, Read
                // returns false, the column indexer throws, and every setting falls back to the
                // values in the catch.
                sqlReaderDevice.Read();
                this.stabhoehe = double.Parse(sqlReaderDevice["stabhoehe"].ToString());
                // Enum.Parse needs a member name of BAP_PRISMTYPE with exact case, or a numeric
                // value. saveDeviceOptionsToSQLite writes the name through Prismentyp.ToString().
                this.prismentyp = (BAP_PRISMTYPE)Enum.Parse(typeof(BAP_PRISMTYPE),sqlReaderDevice["prismentyp"].ToString());
                this.stationierung = sqlReaderDevice["stationierung"].ToString();
                this.fp1= sqlReaderDevice["fp1"].ToString();
                this.fp2= sqlReaderDevice["fp2"].ToString();
                // Parsed with the current culture; text that cannot be parsed throws and sends
                // control to the outer catch.
                this.stationierungdatetime = DateTime.Parse(sqlReaderDevice["stationierungdatetime"].ToString());
                this.stationierungproject = sqlReaderDevice["stationierungproject"].ToString();

                // Failures while reading recents are swallowed here. The app and device settings
                // already assigned stay in place, rows added before the failing row stay in the
                // list, and the rows after it are skipped.
                try
                {
                    while (sqlReaderRecent.Read())
                    {
                        // folder and pinned go through Convert.ToBoolean on text, which accepts
                        // True or False in any case, as saveRecentFilesToSQLite writes them.
                        // recenttime is parsed with the current culture from the text written by
                        // DateTime.ToString.
                        Recent recent = new Recent(sqlReaderRecent["name"].ToString(), Convert.ToBoolean(sqlReaderRecent["folder"].ToString()), Convert.ToBoolean(sqlReaderRecent["pinned"].ToString()), Convert.ToDateTime(sqlReaderRecent["recenttime"].ToString()), sqlReaderRecent["extension"].ToString());
                        this.recentFilesAndFolders.Add(recent);
                    }
                }
                catch { }
                finally
                {
                    // This closes the connection before the outer finally runs. Closing an already
                    // closed SqliteConnection is allowed, so the second Close is harmless.
                    sqliteCommand.Dispose();
                    sqliteConnection.Close();
                }
            }
            catch (Exception e)
            {
                // Any failure while reading appsettings or devicesettings resets every settings
                // field to these fixed values, including fields that were already read
                // successfully. tastatur is reset here too, although it is never read from the
                // database. objectRadius and the recents list are left untouched.
                this.selectionRadius =15;
                this.messverzoegerung =500;
                this.stationierungsmodus = "Tachymeter";
                this.messmodus = "Dauer";
                this.logOutput =true;
                this.vorschau =true;
                this.tastatur =false;
                this.stabhoehe =2;
                this.prismentyp =BAP_PRISMTYPE.BAP_USER1;
                this.stationierung = "";
                this.fp1 = "";
                this.fp2 = "";
                this.stationierungdatetime = new DateTime();
                this.stationierungproject = "";
            }
            finally
            {
                // Runs on both the success path and the fallback path, so the readers are released
                // and the connection ends up closed before returning.
                sqlReader.Dispose();
                sqlReaderDevice.Dispose();
                sqlReaderRecent.Dispose();
                sqliteCommand.Dispose();
                sqliteCommandDevice.Dispose();
                sqliteConnection.Close();
            }
        }

        public void readErrorsFromSQLite()
        {
            string deviceName = "";
            this.sqliteConnection.Open();

            sqliteCommand = new SqliteCommand(null, sqliteConnection);
            // Only the Leica device type selects Leica error codes; every other value of
            // CurrentActiveDevice falls through to Topcon.
            if (BaseClass._Instance.CurrentActiveDevice==deviceType.Leica) //Leica Devices
            {
                deviceName = "Leica";
            }
            else //Topcon Devices
            {
                deviceName = "Topcon";
            }

            // The device name is bound as a parameter, so only rows whose type column equals it
            // exactly are returned.
            sqliteCommand.CommandText = "SELECT * FROM errors WHERE type=@type";
            sqliteCommand.Parameters.Add(new SqliteParameter("@type", deviceName));
            // Open and ExecuteReader run outside the try, so their exceptions reach the caller.
            SqliteDataReader sqlReader = sqliteCommand.ExecuteReader();
            try
            {
                //iterate all error codes of the selected device type
                while (sqlReader.Read())
                {
                    Error error = new Error(sqlReader["id"].ToString(), sqlReader["short"].ToString(), sqlReader["description"].ToString());
                    BaseClass._Instance.errorCodes.Add(error);
                }
            }
            catch (Exception e)
            {
                // A failure on any row ends the loop silently. Codes added before that row stay in
                // the list.
                return;
            }
            finally
            {
                sqliteCommand.Dispose();
                sqliteConnection.Close();
            }
        }

        public void saveDeviceOptionsToSQLite()
        {
            sqliteCommand = new SqliteCommand();
            // Only the row with id 2 is updated. If that row does not exist, the UPDATE changes
            // nothing and raises no error, so nothing is stored.
            sqliteCommand.CommandText = "UPDATE appsettings SET messverzoegerung = @messverzoegerung, selektionsradius = @selektionsradius, statmodus = @statmodus, logging = @logging, messmodus = @messmodus, vorschau = @vorschau WHERE id=2";
            sqliteCommand.Connection = this.sqliteConnection;
            sqliteCommand.Parameters.Add(new SqliteParameter("@messverzoegerung", Messverzoegerung));
            sqliteCommand.Parameters.Add(new SqliteParameter("@selektionsradius", SelectionRadius));
            sqliteCommand.Parameters.Add(new SqliteParameter("@statmodus", Stationierungsmodus));
            sqliteCommand.Parameters.Add(new SqliteParameter("@logging", LogOutput));
            sqliteCommand.Parameters.Add(new SqliteParameter("@messmodus", Messmodus));
            sqliteCommand.Parameters.Add(new SqliteParameter("@vorschau", Vorschau));

            sqliteCommandDevice = new SqliteCommand();
            sqliteCommandDevice.CommandText = "UPDATE devicesettings SET stabhoehe = @stabhoehe, prismentyp = @prismentyp, stationierung = @stationierung, fp1 = @fp1, fp2 = @fp2, stationierungdatetime = @stationierungdatetime, stationierungproject = @stationierungproject WHERE id=2";
            sqliteCommandDevice.Connection = this.sqliteConnection;
            sqliteCommandDevice.Parameters.Add(new SqliteParameter("@stabhoehe", Stabhoehe));
            // The prism type is stored by member name, which lets readDataFromSQLite turn it back
            // into the enum with Enum.Parse.
            sqliteCommandDevice.Parameters.Add(new SqliteParameter("@prismentyp", Prismentyp.ToString()));
            sqliteCommandDevice.Parameters.Add(new SqliteParameter("@stationierung", Stationierung.ToString()));
            sqliteCommandDevice.Parameters.Add(new SqliteParameter("@fp1", Fp1.ToString()));
            sqliteCommandDevice.Parameters.Add(new SqliteParameter("@fp2", Fp2.ToString()));
            sqliteCommandDevice.Parameters.Add(new SqliteParameter("@stationierungdatetime", Stationierungdatetime.ToShortTimeString()));
            sqliteCommandDevice.Parameters.Add(new SqliteParameter("@stationierungproject", Stationierungproject.ToString()));

            // The two updates run one after the other without a transaction. If the second fails,
            // the first stays written. If the first fails, the second is not attempted. Either way
            // the exception is swallowed.
            try
            {
                this.sqliteConnection.Open();

                sqliteCommand.ExecuteNonQuery();
                sqliteCommandDevice.ExecuteNonQuery();
            }
            catch (Exception e) { }
            finally
            {
                sqliteCommand.Dispose();
                sqliteCommandDevice.Dispose();
                sqliteConnection.Close();
            }
        }

        public void saveRecentFilesToSQLite()
        {
            sqliteCommand = new SqliteCommand();
            // Every stored recent is removed first, then each entry in recentFilesAndFolders is
            // inserted again. The table then mirrors the list, in list order.
            sqliteCommand.CommandText = "DELETE from recents";
            sqliteCommand.Connection = this.sqliteConnection;
            // A failure in Open or in the delete is swallowed and the inserts are still attempted.
            // If the connection could not be opened, every insert fails and is swallowed as well,
            // so nothing is written.
            try
            {
                sqliteConnection.Open();
                sqliteCommand.ExecuteNonQuery();
            }
            catch (Exception e) { }
            
            foreach (Recent entry in this.recentFilesAndFolders)
            {
                // The command is reused for every row, so the previous row's values are removed.
                sqliteCommand.Parameters.Clear();
                sqliteCommand.CommandText = "INSERT INTO recents (name, folder, pinned, recenttime, extension) VALUES (@name,@folder,@pinned,@recenttime,@extension)";
                sqliteCommand.Connection = this.sqliteConnection;
                sqliteCommand.Parameters.Add(new SqliteParameter("@name", entry.name));
                // Booleans are stored as the text True or False, the form readDataFromSQLite
                // converts back with Convert.ToBoolean.
                sqliteCommand.Parameters.Add(new SqliteParameter("@folder", entry.isFolder.ToString()));
                sqliteCommand.Parameters.Add(new SqliteParameter("@pinned", entry.isPinned.ToString()));
                sqliteCommand.Parameters.Add(new SqliteParameter("@recenttime", entry.recentTime.ToString()));
                sqliteCommand.Parameters.Add(new SqliteParameter("@extension", entry.extension));
                // Each insert has its own try, so a failing entry is dropped and the remaining
                // entries are still written.
                try { 
                    sqliteCommand.ExecuteNonQuery();
                }
                catch (Exception e) { }
            }

            sqliteCommand.Dispose();
            sqliteConnection.Close();
        }

        public void getDeviceFromSQLite()
        {
            SqliteDataReader sqlReader = null;

            sqliteCommand = new SqliteCommand(null, this.sqliteConnection);
            // The query returns at most one row, the one with the highest id. The loop below
            // therefore runs once, or not at all when the table is empty.
            sqliteCommand.CommandText = "SELECT id,mac, name FROM devices ORDER BY id DESC LIMIT 1";

            try
            {
                this.sqliteConnection.Open();
                sqlReader = sqliteCommand.ExecuteReader();
                string deviceAddress = "";
                string deviceName = "";
                while (sqlReader.Read())
                {
                    deviceAddress = sqlReader["mac"].ToString();
                    deviceName = sqlReader["name"].ToString();
                    
                    // The entry is the address and the name joined by " - ". For example, address
                    // A1 and name B2 give "A1 - B2". On an empty table setLastDeviceEntry is not
                    // called.
                    BaseClass._Instance.setLastDeviceEntry(deviceAddress + " - " + deviceName);
                }
            }
            catch (Exception e)
            {
                // The return still runs the finally block, so the reader and command are disposed
                // and the connection is closed on failure too.
                return;
            }
            finally
            {
                if (sqlReader != null)
                {
                    sqlReader.Dispose();
                }
                sqliteCommand.Dispose();
                sqliteConnection.Close();
            }
        }

        public void saveDeviceToSQLite(string deviceAddress, string deviceName)
        {
            sqliteCommand = new SqliteCommand();
            // Each call adds a new row and never updates an existing one. Saving the same device
            // twice gives two rows, and getDeviceFromSQLite reads back only the one with the
            // highest id.
            sqliteCommand.CommandText = "INSERT INTO devices (mac, name) VALUES (@mac,@name)";
            sqliteCommand.Connection = this.sqliteConnection;
            sqliteCommand.Parameters.Add(new SqliteParameter("@mac", deviceAddress));
            sqliteCommand.Parameters.Add(new SqliteParameter("@name", deviceName));

            try
            {
                this.sqliteConnection.Open();
                sqliteCommand.ExecuteNonQuery();
            }
            catch (Exception e)
            {
                // Failures are swallowed; the caller gets no sign that the device was not stored.
                return;
            }
             finally
            {
                sqliteCommand.Dispose();
                sqliteConnection.Close();
            }
        }

        public void SaveToFile(string filename)
        {
            SerializationTool tool = new SerializationTool();
            // A new SerializationTool writes this object to the given file name.
            tool.WriteToFile(this, filename);
        }
        public void LoadFromDB(NavigationData data)
        {
                // The incoming object's centre point is cleared before it becomes the shared
                // instance. From here on, NavigationData._Instance and data refer to the same
                // object.
                data.CurrentVisibleObjectsCenterPoint = null;
                NavigationData._Instance = data;

                //navigation2-data-objektstruktur gebrauchsfertig machen
                foreach (ComponentObject cur_component in NavigationData._Instance.NavigationComponentList)
                {
                    // Point distances are computed only for components flagged with fixpoints,
                    // through Fachkonzept._Instance.
                    if (cur_component.ContainsFixpoints == true)
                    {
                        //punktdistanzen berechnen
                        Fachkonzept._Instance.calculatePointDistances(cur_component);
                    }
                    foreach (NavigationPoint cur_point in cur_component._PointList)
                    {
                        // Restores the back reference from each point to the component that holds
                        // it; the polyline and surface loops do the same.
                        cur_point._ParentComponent = cur_component;
                    }
                    foreach (NavigationPolyLine cur_polyline in cur_component._LineList)
                    {
                        cur_polyline._ParentComponent = cur_component;
                    }
                    foreach (NavigationSurface cur_surface in cur_component._SurfaceList)
                    {
                        // Every surface goes through the horizon and hull step here, including one
                        // with an empty triangle list. LoadFromFile checks for that case.
                        cur_surface._ParentComponent = cur_component;
                        //create horizon and hull
                        dgmHorizon tingeledangeldongel = new dgmHorizon();
                        // The extents are grown over the X and Y of every triangle corner; Z is
                        // not used here. For example, corners (0,0), (10,0) and (0,5) give extents
                        // from 0 to 10 in X and from 0 to 5 in Y.
                        GeoExtents extenten = new GeoExtents();
                        foreach (NavigationTriangle cur_triangle in cur_surface._NavigationTriangleList)
                        {
                            extenten.ExtendByCoord(cur_triangle.PointA._X, cur_triangle.PointA._Y);
                            extenten.ExtendByCoord(cur_triangle.PointB._X, cur_triangle.PointB._Y);
                            extenten.ExtendByCoord(cur_triangle.PointC._X, cur_triangle.PointC._Y);
                        }
                        // The search data is created from the extents, so the extents must be
                        // complete before any triangle is added in the next loop.
                        tingeledangeldongel.IF_CreateSearchData((garvotor_interface_geoExtents)extenten, 2000);
                        foreach (NavigationTriangle cur_triangle in cur_surface._NavigationTriangleList)
                        {
                            // Each triangle is added with all three coordinates, including Z,
                            // through AddTriangleByPointsWithCheck.
                            tingeledangeldongel.AddTriangleByPointsWithCheck(new valtenia.VectorGeometry.Point(cur_triangle.PointA._X, cur_triangle.PointA._Y, cur_triangle.PointA._Z),
                                     new valtenia.VectorGeometry.Point(cur_triangle.PointB._X, cur_triangle.PointB._Y, cur_triangle.PointB._Z),
                                     new valtenia.VectorGeometry.Point(cur_triangle.PointC._X, cur_triangle.PointC._Y, cur_triangle.PointC._Z));
                        }
                        // The horizon is stored on the surface. PerformCalculateHullData runs
                        // next, and only after it is the outer hull read.
                        cur_surface.SurfaceHorizon = tingeledangeldongel;
                        tingeledangeldongel.PerformCalculateHullData();
                        constrainedTriangulationHull currentHull = tingeledangeldongel.GetOuterHull();
                        // The 3D hull polyline comes from the outer hull, and the 2D hull polyline
                        // is derived from that 3D polyline.
                        cur_surface.HullPolyline3D = currentHull.CreatePolyline3D();
                        cur_surface.HullPolyline = cur_surface.HullPolyline3D.Create2DPolyline();
                    }
                   
                }
            
        }
        public void LoadFromFile(string filename)
        {
            SerializationTool tool = new SerializationTool();
            // Fills this object from the file through SerializationTool.
            tool.ReadFromFile(this, filename);
            
            //navigation2-data-objektstruktur gebrauchsfertig machen
            foreach (ComponentObject cur_component in NavigationData._Instance.NavigationComponentList)
            {
                if (cur_component.ContainsFixpoints == true)
                {
                    //punktdistanzen berechnen
                    Fachkonzept._Instance.calculatePointDistances(cur_component);
                }
                foreach (NavigationPoint cur_point in cur_component._PointList)
                {
                   cur_point._ParentComponent = cur_component;
                }
                foreach (NavigationPolyLine cur_polyline in cur_component._LineList)
                {
                    cur_polyline._ParentComponent = cur_component;
                }
                foreach (NavigationSurface cur_surface in cur_component._SurfaceList)
                {
                    cur_surface._ParentComponent = cur_component;
                    // Surfaces without triangles skip the horizon and hull step. Their
                    // SurfaceHorizon and hull polylines keep whatever values they already had.
                    if(cur_surface._NavigationTriangleList.Count != 0)
                    {
                        //create horizon and hull
                        dgmHorizon horizon = new dgmHorizon();
                        // Same steps as in LoadFromDB: XY extents over all corners, search data
                        // from those extents, then the triangles, then the hull calculation and
                        // the 3D and 2D hull polylines.
                        GeoExtents extenten = new GeoExtents();
                        foreach (NavigationTriangle cur_triangle in cur_surface._NavigationTriangleList)
                {
                    extenten.ExtendByCoord(cur_triangle.PointA._X, cur_triangle.PointA._Y);
                    extenten.ExtendByCoord(cur_triangle.PointB._X, cur_triangle.PointB._Y);
                    extenten.ExtendByCoord(cur_triangle.PointC._X, cur_triangle.PointC._Y);
                }
                        horizon.IF_CreateSearchData((garvotor_interface_geoExtents)extenten, 2000);
                        foreach (NavigationTriangle cur_triangle in cur_surface._NavigationTriangleList)
                {
                    horizon.AddTriangleByPointsWithCheck(new valtenia.VectorGeometry.Point(cur_triangle.PointA._X, cur_triangle.PointA._Y, cur_triangle.PointA._Z),
                             new valtenia.VectorGeometry.Point(cur_triangle.PointB._X, cur_triangle.PointB._Y, cur_triangle.PointB._Z),
                             new valtenia.VectorGeometry.Point(cur_triangle.PointC._X, cur_triangle.PointC._Y, cur_triangle.PointC._Z));
                }
                        cur_surface.SurfaceHorizon = horizon;
                        horizon.PerformCalculateHullData();
                constrainedTriangulationHull currentHull = horizon.GetOuterHull();
                cur_surface.HullPolyline3D = currentHull.CreatePolyline3D();
                cur_surface.HullPolyline = cur_surface.HullPolyline3D.Create2DPolyline();
                    }
                }

                GeoPoint station = new GeoPoint();
            }
            
        }
        /// <summary>
        /// Linear search of this object's familyList with an exact, case-sensitive comparison. With
        /// duplicate names the first match in list order wins. Returns null when nothing matches or
        /// the list is empty.
        /// </summary>
        public NavigationComponentFamily getFamilyByString(string familyName)
        {
            foreach (NavigationComponentFamily cur_family in this.familyList)
            {
                if (cur_family.FamilienName == familyName)
                {
                    return cur_family;
                }
            }
            return null;
        }
        /// <summary>
        /// Compares by point name, not by reference: a point from another component with the same
        /// name also counts. Returns true at the first line whose start or end point has that name,
        /// and false when the shared filter polyline has no lines.
        /// </summary>
        public bool checkPointOfLine(NavigationPoint p)
        {
            foreach (NavigationLine cur_line in NavigationData._Instance.FilterPolyLine.NavigationLineList)
            {
                if (cur_line.StartPoint._Name == p._Name) return true;
                else if (cur_line.EndPoint._Name == p._Name) return true;
            }
            return false;
        }

        /// <summary>
        /// Same name comparison against the three corners of every triangle in the shared filter
        /// surface. Returns false when that surface has no triangles.
        /// </summary>
        public bool checkPointOfSurface(NavigationPoint p)
        {
            foreach (NavigationTriangle cur_triangle in NavigationData._Instance.FilterSurface._NavigationTriangleList)
            {
                
                if (cur_triangle.PointA._Name == p._Name) return true;
                else if (cur_triangle.PointB._Name == p._Name) return true;
                else if (cur_triangle.PointC._Name == p._Name) return true;
            }
            return false;
        }
    }
}
