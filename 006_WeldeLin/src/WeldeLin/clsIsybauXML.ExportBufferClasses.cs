using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;
using valtenia;
using GeometrieManager;
using solsaBex;
using fennoNor;

namespace WeldeLin
{
    //https://www.isybau.org/
    //http://www.wingis-online.de/wingis/de/community/downloads/2154/datenmodellerweiterung-zur-einbeziehung-unterirdischer-infrastruktur.pdf


    /// <summary>
    /// container class for a ISYBAU-conform data format
    /// this class is used to prepare the data to export them
    /// </summary>
    public class isybauBufferObject
    {
        /// <summary>
        /// This is a plain field container. The defaults are zero, empty strings, type unbekannt
        /// and the current time as baujahr, and they are exported unchanged unless a caller sets
        /// them.
        /// </summary>
        public isybauBufferObject() { }

        public double length = 0;
        /// <summary>
        /// sohlhoehe im Zulauf
        /// </summary>
        public double sohlhoeheZulauf = 0.0;
        /// <summary>
        /// sohlhoehe im Ablauf
        /// </summary>
        public double sohlhoeheAblauf = 0.0;
        public double xZulauf = 0.0;
        public double xAblauf = 0.0;
        public double yZulauf = 0.0;
        public double yAblauf = 0.0;
        public double profilHoehe = 0.0;
        public double profilBreite = 0.0;
        public int profilType = 0;
        public double rechtsSchachtmitte = 0.0;
        public double hochSchachtmitte = 0.0;
        public double zSchachtmitte = 0.0;
        public double rechtsDeckelmitte = 0.0;
        public double hochDeckelmitte = 0.0;
        public double zDeckelmitte = 0.0;

        /// <summary>
        /// der Name des Objektes, eindeutig?
        /// objektBezeichnung
        /// </summary>
        public string objektBezeichnung = "";

        /// <summary>
        /// der Strassenname Ort
        /// strName
        /// </summary>
        public string strName = "";
        /// <summary>
        /// der ? Strassenname Ort
        /// strSchluessel
        /// </summary>
        public string strSchluessel = "";
        /// <summary>
        /// typ
        /// </summary>
        public IsybauObjectTypes typ = IsybauObjectTypes.unbekannt;
        /// <summary>
        /// baujahr
        /// </summary>
        public DateTime baujahr = DateTime.Now;
        /// <summary>
        /// der name des von knotens
        /// die knoten werden als punkte exportiert!
        /// bei schachtversatz nicht korrekt! der versetzte knoten ist nicht geschrieben!
        /// </summary>
        public string knotenZulauf = "";
        /// <summary>
        /// der Name des bis Schachts
        /// </summary>
        public string knotenAblauf = "";

        /// <summary>
        /// material - das nur auf das Sielbild haftet - achtung gewehr!
        /// </summary>
        /// <value>
        /// The material.
        /// </value>
        public string material = "";

        /// <summary>
        /// der eigentliche Entwässerungtyp
        /// </summary>
        /// <remarks>T oder N</remarks>
        public string entwArt = "";

        // für die knotenexporte vor bzw hinterm bzw dazwischen
        /// <summary>
        /// the material of the top sect
        /// </summary>
        /// <value>
        /// The material of manhole top sect
        /// </value>
        public string matTopSect = "";

        /// <summary>
        /// The name of the connection point
        /// </summary>
        /// <value>
        /// The connection point.
        /// </value>
        public string punktkennung = "";

        /// <summary>
        /// Der Knotentyp Zulauf
        /// knotenTypZulauf
        /// </summary>
        public string knotenTypZulauf = "";
        /// <summary>
        /// Der Knotentyp Ablauf
        /// knotenTypAblauf
        /// </summary>
        public string knotenTypAblauf = "";


        public string matBasePart = ""; //der Schachtboden auch material

        /// <summary>
        /// The base part dimensions start at 1.0, not 0, unless they are set.
        /// </summary>
        public double basePartLegth = 1.0;

        public double basePartWidth = 1.0;

        /// <summary>
        /// Die Kanten der Datenhaltung
        /// als Nachfolger oder Vorgänger der Schächte bzw Punkten oder Knoten
        /// </summary>
        public List<IsybauEdge> kanten = new List<IsybauEdge>();


        /// <summary>
        /// The formatted properties always use a dot as the decimal separator with 3 decimals,
        /// whatever the UI culture. For example, 1234.5 becomes "1234.500".
        /// </summary>
        public string formatedZulaufX
        {
            get
            {
                return garvotorFormat.FormatDot(xZulauf, 3);
            }
        }

        public string formatedZulaufY
        {
            get
            {
                return garvotorFormat.FormatDot(yZulauf, 3);
            }
        }

        public string formatedZulaufZ
        {
            get
            {
                return garvotorFormat.FormatDot(sohlhoeheZulauf, 3);
            }
        }

        public string formatedAblaufX
        {
            get
            {
                return garvotorFormat.FormatDot(xAblauf, 3);
            }
        }

        public string formatedAblaufY
        {
            get
            {
                return garvotorFormat.FormatDot(yAblauf, 3);
            }
        }
        public string formatedAblaufZ
        {
            get
            {
                return garvotorFormat.FormatDot(sohlhoeheAblauf, 3);
            }
        }
        /// <summary>
        /// Only the object type is shown, so different objects of the same type display the same
        /// text.
        /// </summary>
        public override string ToString()
        {
            return typ.ToString();
        }

    }

    /// <summary>
    /// The connection between to manholes
    /// </summary>
    public class IsybauEdge
    {

        /// <summary>
        /// A new edge runs from a default point to a default point and carries the placeholder
        /// "NONE_START_TEE" on both ends until a caller sets real values.
        /// </summary>
        public IsybauEdge() { }


        /// <summary>
        /// The start point
        /// </summary>
        public GeoPoint3D start = new GeoPoint3D();

        /// <summary>
        /// The End point
        /// </summary>
        public GeoPoint3D ende = new GeoPoint3D();

        /// <summary>
        /// The filed pointArttibs start
        /// </summary>
        public string PointArrtibStart = "NONE_START_TEE";

        /// <summary>
        /// The filed pointarrtibend
        /// </summary>
        public string PointArrtibEnd = "NONE_START_TEE";

        /// <summary>
        /// Gets the Length
        /// </summary>
        /// <value>
        /// The length.
        /// </value>
        public double length
        {
            // The length is computed from the current start and end on each read, so it reflects
            // any later change to either point, such as a moved connecting point.
            get
            {
                return GeoTool.Get().PointDistance(start, ende);
            }
        }

        /// <summary>
        /// Gets a formatted value of the x coordinate of start with floating point format dot
        /// </summary>
        public string FormatedStartX
        {
            get
            {
                return garvotorFormat.FormatDot(start.X, 3);
            }
        }

        /// <summary>
        /// Gets a formatted value of the y coordinate of start with floating point format dot
        /// </summary>
        public string FormatedStartY
        {
            get
            {
                return garvotorFormat.FormatDot(start.Y, 3);
            }
        }

        /// <summary>
        /// Gets a formatted value of the z coordinate of start with floating point format dot
        /// </summary>
        public string FormatedStartZ
        {
            get
            {
                return garvotorFormat.FormatDot(start.Z, 3);
            }
        }

        /// <summary>
        /// Gets a formatted value of the x coordinate of end with floating point format dot
        /// </summary>
        public string FormatedEndX
        {
            get
            {
                return garvotorFormat.FormatDot(ende.X, 3);
            }
        }

        /// <summary>
        /// Gets a formatted value of the y coordinate of end with floating point format dot
        /// </summary>
        public string FormatedEndY
        {
            get
            {
                return garvotorFormat.FormatDot(ende.Y, 3);
            }
        }

        /// <summary>
        /// Gets a formatted value of the z coordinate of end with floating point format dot
        /// </summary>
        public string FormatedEndZ
        {
            get
            {
                return garvotorFormat.FormatDot(ende.Z, 3);
            }
        }
    }

    /// <summary>
    /// common values to export in base XML format
    /// </summary>
    public class IsybauCommonValues
    {

        /// <summary>
        /// Gets or sets the name of the object.
        /// </summary>
        /// <value>
        /// The name of the object.
        /// </value>
        public string ObjectName { get; set; } = "";

        /// <summary>
        /// Gets or sets the name of the parent.
        /// </summary>
        /// <value>
        /// The name of the parent.
        /// </value>
        public string ParentName { get; set; } = "";

        /// <summary>
        /// Gets or sets if the object will exist or planned
        /// </summary>
        /// <value>
        /// The state true exists, false planned.
        /// </value>
        public bool IsExisting { get; set; } = true;


        /// <summary>
        /// Gets or sets the station isybau.
        /// </summary>
        /// <value>
        /// The station isybau.
        /// </value>
        public Nullable<double> StationISYBAU { get; set; } = null;

        /// <summary>
        /// Gets or sets the construction year.
        /// </summary>
        /// <value>
        /// The construction year.
        /// </value>
        public DateTime ConstructionYear { get; set; } = new DateTime();

        /// <summary>
        /// Gets or sets the type of the sewer.
        /// </summary>
        /// <value>
        /// The type of the sewer.
        /// </value>
        public entwTypeList SewerType { get; set; }

        /// <summary>
        /// Gets or sets the standard material of canal.
        /// </summary>
        /// <value>
        /// The standard material.
        /// </value>
        public string StandardMaterial { get; set; }

        /// <summary>
        /// Gets or sets the type of the manhole.
        /// </summary>
        /// <value>
        /// The type of the manhole.
        /// </value>
        public GarvotorSchacht.schachtTypeList ManholeType { get; set; }

        /// <summary>
        /// Gets or sets target the version.
        /// </summary>
        /// <value>
        /// The Isybau Version.
        /// </value>
        public IsybauVersions Version { get; set; }
    }

    /// <summary>
    /// Container for connection types
    /// </summary>
    public class NodeLink
    {
        /// <summary>
        /// Gets or sets the type of the node.
        /// </summary>
        /// <value>
        /// The type of the node.
        /// </value>
        public IsybauNodeTypes NodeType { get; set; } = IsybauNodeTypes.Anschlusspunkt;

        /// <summary>
        /// Initializes a new instance of the <see cref="NodeLink"/> class.
        /// </summary>
        public NodeLink() { }

        /// <summary>
        /// Gets the name of the node.
        /// </summary>
        /// <value>
        /// The name of the node.
        /// </value>
        public string Nodename { get; set; } = null;
    }

    /// <summary>
    /// Container for manhole and house connection data
    /// </summary>
    public class exportBufferConn
    {
        /// <summary>
        /// The Garvotor house connection
        /// </summary>
        public GarvotorHausanschluss conn = null;

        /// <summary>
        /// node link upper end
        /// </summary>
        public NodeLink upperNodeLink;

        /// <summary>
        /// node link lower end
        /// </summary>
        public NodeLink lowerNodeLink;

        /// <summary>
        /// The moved connting point
        /// </summary>
        public GeoPoint3D MovedConnectingPoint = null;

        /// <summary>
        /// Initializes a new instance of the <see cref="exportBufferConn"/> class.
        /// </summary>
        /// <param name="extConn">The Garvotor house connection.</param>
        public exportBufferConn(GarvotorHausanschluss extConn)
        {
            // Only the connection is set here. upperNodeLink and lowerNodeLink stay null until
            // assigned, and GetIsybauConnector reads both of them.
            conn = extConn;
        }
    }
}
