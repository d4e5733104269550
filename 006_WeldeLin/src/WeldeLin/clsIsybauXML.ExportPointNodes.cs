/*
 * Builds the ISYBAU XML node entries for a connection object (hA) during export.
 * CreatePointOrManhole either points back to an already known node (the attached manhole, or the
 * node buffered for a parent connector) or writes a new facility group with name, role, status and
 * geo points. For the plain connection point case it hands off to CreatePointNode. The new
 * facility group is kept in the facilityElement field, and CreatePointNode and AddLocation append
 * to that field, so they only write to the right place after CreatePointOrManhole has set it for
 * the current connection. Smaller helpers map the inflow flag and connection kind to codes, write
 * point and cover blocks, and make buffer names unique.
 */
using GeometrieManager;
using solvino;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json.Schema;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml.Linq;
using System.Xml.Schema;

namespace WeldeLin
{
    public sealed partial class clsIsybauXML
    {
        /// <summary>
        /// Returns the node link that pipes use to reference this connection, or null when no node
        /// can be found. isZulauf selects the inflow end of the connection; otherwise its junction
        /// with a pipe is exported. MovedConnectingPoint is set only when a new junction point is
        /// written for a non-inflow connection, and stays null on every early return.
        /// </summary>
        NodeLink CreatePointOrManhole (
            XElement stammdatenKollectiv,
            GarvotorHausanschluss hA,
            IsybauVersions isybauVersion,
            string coordSys,
            bool isZulauf,
            bool writeDrain,
            bool useIsybauNameConnector,
            string separator,
            Dictionary<GarvotorHausanschluss, exportBufferConn> exportList,
            out GeoPoint3D MovedConnectingPoint
			)
        {
            // An out parameter must be assigned on every path, including the early returns below.
            MovedConnectingPoint = null;
            if ( !isZulauf )
            {
                // A junction that sits directly at a manhole gets no point of its own; the
                // manhole's ISYBAU name becomes the node.
                if ( hA.ParentConnector == null && hA._IsAtManhole )
                {
                    // With no manhole linked, the pipe is the only remaining reference; without
                    // one the connection is reported and skipped.
                    if ( hA.ConnectedManhole == null )
                    {
                        if ( hA.Haltung == null )
                        {
                            GARVOTOR_errorList._Instance.addError ( $"Der Anschluss {hA} liegt weder an einem Schacht, noch ist er einem Anschluss zugeordnet." );
                            return null;
                        }
                        hA.Haltung.GetConnectorStartCoord ( hA, false );
                    }
                    return new NodeLink ( )
                    {
                        Nodename = hA.ConnectedManhole.isybauName,
                        NodeType = IsybauNodeTypes.Schacht
                    };
                }
            }
            // A connection hanging off a parent connector that ends in a manhole reuses the upper
            // node link already buffered for that parent.
            if ( !isZulauf )
            {
                if ( hA.ParentConnector != null && hA.ParentConnector.endManhole != null )
                {
                    // The parent must have been exported earlier, so that its buffer entry exists
                    // in exportList.
                    if ( exportList.ContainsKey ( hA.ParentConnector ) )
                    {
                        return exportList[hA.ParentConnector].upperNodeLink;
                    }
					// If the parent is not in the list yet, no link is returned and nothing is
					// written for this connection.
					return null;
                }
            } // see parent connector version

            string pointName = "";
            bool hasManhole = false;
            // A positive manhole diameter is the only thing that marks the end as a manhole; zero
            // or a negative value means a plain point.
            if ( hA.ManholeDiam > 0 )
            {
                hasManhole = true;
            }
            // Stored in the field because CreatePointNode and AddLocation write their groups under
            // this facility element.
            facilityElement = AddGroup ( stammdatenKollectiv, "<Anlage>" );
            XElement activeGroup = facilityElement;
            string prefix = GetPointIdent ( hA, isZulauf );
            string isybauName = IsybauTools.TestIsybauName ( hA, useIsybauNameConnector );
            // Example: prefix "AP" and running number 12 give the identifier "AP12".
            string pointIdent = prefix + hA.IsybauLfdNummer;
            string hName = hA.IsybauNameHaltung;

            // Shortens the pipe name so that it and the identifier fit in 29 characters. Example:
            // a 27-character pipe name plus "AP12" makes 31, so the pipe name is cut to 25, and
            // with a one-character separator the point name has 30 characters.
            if ( ( hName.Length + pointIdent.Length ) > 29 )
            {
                hName = hName.Substring ( 0, 29 - pointIdent.Length );
            }

            if ( isZulauf )
            {
                pointName = isybauName;
            }
            else
            {
                // Only junction points get the composed name; inflow points keep their tested
                // ISYBAU name without any shortening.
                pointName = hName + separator + pointIdent;
            }
            // The name is still written when it is too long; the user only gets a warning. This
            // happens with a separator longer than one character or a long inflow name.
            if ( pointName.Length > 30 )
            {
                GARVOTOR_errorList._Instance.addError ( $"{hA.ToString ( )} wird in der Datei als \"Hausanschluss\" exportiert. Der für diesen Anschluss generierte Anschlusspunktname \"{pointName}\" wird von der externen Software eventuell nicht gelesen werden können. Sollte dies zu Fehlern führen, ändern Sie den Betreiberrelevanten Identifikator des Hausanschluss und exportieren Sie erneut." );
            }

            AddNode ( activeGroup, "<Name>", pointName, false );
            AddNode ( activeGroup, "<Rolle>", "2", false);
            AddStatusAndDate ( activeGroup, hA );
            AddNode ( activeGroup, "<Schmutzwasser>", getSewerType(hA.entwaesserungsType), false );
            activeGroup = AddGroup ( activeGroup, "<GeoPunkte>" );
            XElement p3d = null;
            string s = "<Vorhanden>", e = "<Ende>";
            IsybauNodeTypes nodeType = IsybauNodeTypes.Anschlusspunkt;
            // An inflow end with a manhole diameter is written here in full and returns directly;
            // every other case goes to CreatePointNode below.
            if ( hasManhole && isZulauf )
            {
                // Only an undetermined connection kind, or a street drain when writeDrain is set,
                // is written as a manhole. Other kinds with a diameter stay connection points.
                if ( hA.anschlussType == GarvotorHausanschluss.haTypeList.Unbestimmt ||
                    ( hA.anschlussType == GarvotorHausanschluss.haTypeList.Strassenablauf &&
                    writeDrain ) )
                {
                    nodeType = IsybauNodeTypes.Schacht;
                    AddNode ( activeGroup, "<Typ>", GetNodeTypeString ( nodeType ), false );
                    XElement pipeGroup = AddGroup ( activeGroup, "<ArtSO>" );
                    // A circular end component gives cover form R; every other component type
                    // gives E.
                    CoverForm cForm = CoverForm.R;
                    if ( hA.ComponentType != EndComponentType.circle )
                    {
                        cForm = CoverForm.E;
                    }
                    // The 2006 and 2013 formats share one manhole block layout, and all other
                    // versions use the 2017 block, which also writes into the geo point group.
                    if ( isybauVersion == IsybauVersions.ISYBAU_2006 || isybauVersion == IsybauVersions.ISYBAU_2013 )
                    {
                        AddManholeData_06_13 ( pipeGroup, hA.endManhole, true, isybauVersion, cForm );
                    }
                    else
                    {
                        AddManholeDataBlock_17 ( activeGroup, pipeGroup, hA.endManhole, true, isybauVersion );
                    }
                    AddLocation ( activeGroup, hA );
                }
                else
                {
                    // In the point case the defaults of s and e are replaced, so the ground point
                    // is marked GOK and the bottom point SE.
                    nodeType = IsybauNodeTypes.Anschlusspunkt;
                    AddNode ( activeGroup, "<Typ>", GetNodeTypeString ( nodeType ), false );
                    activeGroup = AddGroup ( activeGroup, "<ArtPG>" );
                    AddNode ( activeGroup, "<Daten>", prefix, false );
                    s = PointAttribSewers.GOK.ToString ( );
                    e = PointAttribSewers.SE.ToString ( );
                }

                // The actual state group hangs on the facility element and not on the nested
                // group, so it is a sibling of the master data.
                activeGroup = AddGroup ( facilityElement, "<Zustand_Ist>" );
                p3d = activeGroup;
                AddNode ( activeGroup, "<Bemerkung>", "", false );
                AddNode ( activeGroup, "<GeoObjektart>", GetGeoObjektart ( hA, isZulauf ), false );
                AddGeoOjectTypeBlock ( activeGroup, GeoObjekttyp.P );
                XElement zi = AddGroup ( activeGroup, "<zustButton_GeoPunkt>" );
                activeGroup = AddGroup ( zi, "<GeoPunkte>" );
                XElement spi = activeGroup;
                activeGroup = AddGroup ( activeGroup, "<sia405_base_GeoPunkt>" );
                // The first point is the end point at bottom height with the end attribute e.
                // Coordinates here use two decimals, while AddPointObject writes three.
                AddNode ( activeGroup, "<Rechtswert>", FormatedString ( hA.EndPoint.X, 2 ), false );
                AddNode ( activeGroup, "<Hochwert>", FormatedString ( hA.EndPoint.Y, 2 ), false );
                AddNode ( activeGroup, "<Hoehe>", FormatedString ( hA.HoeheSohleEnde, 2 ), false );
                AddNode ( activeGroup, "<Punktart>", e, false );
                AddNode ( activeGroup, "<ArtGelaendeTechn>", "", false );
                AddNode ( activeGroup, "<ArtGelaendeTopo>", "", false );

                // The second point shares the X and Y of the first but takes the ground height at
                // the pipe axis end, with attribute s.
                activeGroup = AddGroup ( spi, "<sia405_base_GeoPunkt>" );
                AddNode ( activeGroup, "<Rechtswert>", FormatedString ( hA.EndPoint.X, 2 ), false );
                AddNode ( activeGroup, "<Hochwert>", FormatedString ( hA.EndPoint.Y, 2 ), false );
                AddNode ( activeGroup, "<Hoehe>", FormatedString ( hA.PipeAxis3D.EndPoint.GelHoehe, 2 ), false );
                AddNode ( activeGroup, "<Punktart>", s, false );
                AddNode ( activeGroup, "<ArtGelaendeTechn>", "", false );
                AddNode ( activeGroup, "<ArtGelaendeTopo>", "", false );
                WriteCoordsSys ( p3d, isybauVersion, coordSys );
                return new NodeLink ( )
                {
                    Nodename = pointName,
                    NodeType = nodeType
                };
            }

            GeoPoint3D point3d = null;
            GeoPoint3D punktGok = null;

            // An inflow uses its end point, and also gets a ground level point when a ground
            // height above zero is known. A junction uses its connecting point.
            if ( isZulauf )
            {
                point3d = hA.EndPoint;
                // A ground height of zero or less counts as unknown, so only one point is written.
                if ( hA.EndPoint.GelHoehe > 0 )
                {
                    punktGok = new GeoPoint3D ( hA.EndPoint.X, hA.EndPoint.Y, hA.EndPoint.GelHoehe );
                }
            } // Isybau schreibt bei Abzweigen den mündungspunkt an der Haltungsachse
            else
            {
                // A new point is made from the coordinates, so the projection below moves this
                // copy and leaves hA.ConnectingPoint unchanged.
                MovedConnectingPoint = new GeoPoint3D ( hA.ConnectingPoint.X , hA.ConnectingPoint.Y , hA.ConnectingPoint.Z );
                // Only a connection without a parent connector is projected, and only when it has
                // a pipe; otherwise the copy keeps the original coordinates.
                if ( hA.ParentConnector == null )
                {
                    if ( hA.Haltung != null )
                    {
                        // The point is moved onto the pipe axis through the ref argument; station
                        // and foot point are not used here.
                        hA.Haltung.getPerpendicularPointOnPipeAxis ( ref MovedConnectingPoint, out double station, out GeoPoint perpendicularPoint, true, false );
                    }
                }
                point3d = MovedConnectingPoint;
            }
            IsybauPoint lowerPoint = new IsybauPoint ( ) {
                InternalPoint = point3d,
                PointAttrib = GetPointAttribSewer ( hA, isZulauf )
            };
            IsybauPoint upperPoint = null;
            if ( punktGok != null )
            {
                upperPoint = new IsybauPoint ( ) {
                    InternalPoint = punktGok,
                    PointAttrib = PointAttribSewers.GOK
                };
            }
            // activeGroup is still the geo point group opened under the facility, so
            // CreatePointNode writes type and point data into it.
            return CreatePointNode ( activeGroup, hA, lowerPoint, upperPoint, isybauVersion, coordSys, prefix, pointName, GetGeoObjektart ( hA, isZulauf ) );
        }

        /// <summary>
        /// Writes a connection point node and always returns it with type Anschlusspunkt. nodeName
        /// becomes both the returned name and the remark of the state group. upperPoint may be
        /// null; lowerPoint must not be.
        /// </summary>
        NodeLink CreatePointNode (
            XElement activeGroup,
            GarvotorHausanschluss  hA,
            IsybauPoint lowerPoint,
            IsybauPoint upperPoint,
            IsybauVersions isybauVersion,
            string coordSys,
            string pointIdent,
            string nodeName,
            string geoObjectType)
        {
            IsybauNodeTypes nodeType = IsybauNodeTypes.Anschlusspunkt;


            AddNode ( activeGroup, "<Typ>", GetNodeTypeString ( nodeType ), false );
            activeGroup = AddGroup ( activeGroup, "<ArtPG>" );
            AddNode ( activeGroup, "<Daten>", pointIdent, false );

            if(hA != null)
            {
                // Connection data is only added for ISYBAU 2017, for a connection joined to a
                // sewer, and for ident "AP", which GetPointIdent returns only for non-inflow ends.
                if(hA.IsConnctedToSewer() && isybauVersion == IsybauVersions.ISYBAU_2017)
                {
                    if ( pointIdent == "AP")
                    {
                        AddConnectionData ( activeGroup , hA );
                    }
                }
            }

            // Needs facilityElement to be set by the caller for the current connection, since the
            // state group is attached there.
            XElement p3d = AddGroup ( facilityElement, "<Zustand_Ist>" );
            AddNode ( p3d, "<Bemerkung>", nodeName, false );
            AddNode ( p3d, "<GeoObjektart>", geoObjectType, false );
            AddGeoOjectTypeBlock ( p3d, GeoObjekttyp.P );
            XElement zi = AddGroup ( p3d, "<zustButton_GeoPunkt>" );
            XElement gi = AddGroup ( zi, "<GeoPunkte>" );
            XElement sp = AddGroup ( gi, "<sia405_base_GeoPunkt>" );
            // The lower point is written first; the optional ground point follows as a second
            // point in the same list.
            AddPointObject ( sp, lowerPoint.InternalPoint, lowerPoint.PointAttrib.ToString ( ) );
            if ( upperPoint != null )
            {
                sp = AddGroup ( gi, "<sia405_base_GeoPunkt>" );
                AddPointObject ( sp, upperPoint.InternalPoint, upperPoint.PointAttrib.ToString ( ) );
            }
            // The coordinate system is written into the state group after its points.
            WriteCoordsSys ( p3d, isybauVersion, coordSys );
            return new NodeLink ( ) {
                Nodename = nodeName,
                NodeType = nodeType
            };
        }

        /// <summary>
        /// Writes the georeference block with the given geo object type as the canton reference
        /// type; the remaining values are fixed.
        /// </summary>
        void AddGeoOjectTypeBlock ( XElement activeGroup, GeoObjekttyp type )
        {
            AddNode ( activeGroup, "<ArtGeorefKanton>", type.ToString ( ), false );
            AddNode ( activeGroup, "<ArtGeorefGemeinde>", "", false );
            AddNode ( activeGroup, "<BezugsflaecheLageGenauigk>", "<unbekannt>", false );
            AddNode ( activeGroup, "<BezugsflaecheHoehenGenauigk>", "<unbekannt>", false);
        }

        /// <summary>
        /// Writes one point with X, Y and Z to three decimals and the given point attribute; the
        /// terrain fields stay empty.
        /// </summary>
        void AddPointObject (XElement pointGroup, GeoPoint3D p3D, string pointAttribut )
        {
            AddNode ( pointGroup, "<Rechtswert>", FormatedString ( p3D.X, 3 ), false );
            AddNode ( pointGroup, "<Hochwert>", FormatedString ( p3D.Y, 3 ), false );
            AddNode ( pointGroup, "<Hoehe>", FormatedString ( p3D.Z, 3 ), false );
            AddNode ( pointGroup, "<Punktart>", pointAttribut, false );
            AddNode ( pointGroup, "<ArtGelaendeTechn>", "", false );
            AddNode ( pointGroup, "<ArtGelaendeTopo>", "", false );
        }

        /// <summary>
        /// Links a connection point to its pipe by name, station along the pipe and nozzle type.
        /// </summary>
        void AddConnectionData ( XElement group, GarvotorHausanschluss connector )
        {
            // Without a pipe there is nothing to reference, so no block is written at all.
            if ( connector.Haltung == null )
            {
                return;
            }
            // The invert type is always written empty.
            string sohlenart = "";
            XElement amj_Connection = AddGroup ( group, "<AmJ_Hausanschlussdaten>" );
            AddNode ( amj_Connection, "<Name>", connector.Haltung.isybauName, false );
            AddNode ( amj_Connection, "<WKanSohlenart>", sohlenart, false );
            // The station is read from the unprojected connecting point of the connector, rounded
            // to two decimals.
            AddNode ( amj_Connection, "<WKanStationierung>", FormatedString ( connector.ConnectingPoint.Station, 2 ), false );
            AddNode ( amj_Connection, "<ArtKanalanschluss>", connector.GetNozzleType ( ), false );
        }

        string GetPointAttribSewerString ( GarvotorHausanschluss  hA, bool isZulauf)
        {
            return GetPointAttribSewer ( hA, isZulauf).ToString ( );
        }

        /// <summary>
        /// Non-inflow ends are AP; an inflow is SE for a street drain and GA for any other kind.
        /// GetPointIdent follows the same rule for the identifier.
        /// </summary>
        PointAttribSewers GetPointAttribSewer ( GarvotorHausanschluss  hA, bool isZulauf)
        {
            PointAttribSewers pa = PointAttribSewers.AP;
            if(isZulauf)
            {
                if(hA.anschlussType == GarvotorHausanschluss.haTypeList.Strassenablauf )
                {
                    pa = PointAttribSewers.SE;
                }
                else
                {
                    pa = PointAttribSewers.GA;
                }
            }
            return pa;
        }

        string GetPointIdent( GarvotorHausanschluss  hA, bool isZulauf)
        {
            PointIdentification pi = PointIdentification.AP;
            if (isZulauf)
            {
                if (hA.anschlussType == GarvotorHausanschluss.haTypeList.Strassenablauf)
                {
                    pi = PointIdentification.SE;
                }
                else
                {
                    pi = PointIdentification.GA;
                }
            }
            return pi.ToString();
        }

        /// <summary>
        /// Returns the numeric value of the geo object type as text, not its name. Junctions always
        /// get the branch and nozzle type, whatever their kind.
        /// </summary>
        string GetGeoObjektart ( GarvotorHausanschluss  hA, bool isZulauf)
        {
            GeoObjectType geoID = GeoObjectType.Anschlusspunkt_Allgemein;

            if ( isZulauf )
            {
                if ( hA.anschlussType == GarvotorHausanschluss.haTypeList.Strassenablauf )
                {
                    geoID = GeoObjectType.Anschlusspunkt_Straßenablauf_SE;
                }
                else
                {
                    geoID = GeoObjectType.Gebäudeanschluss_GA;
                }
            }
            else
            {
                geoID = GeoObjectType.Anschlusspunkt_Abzweig_Stutzen;
            }
            return( ( int )geoID).ToString();
        }

        /// <summary>
        /// Writes a round cover whose cover diameter and clear diameter are both the given value,
        /// rounded to two decimals.
        /// </summary>
        void AddManholeCap ( XElement activeGroup, double diameter, IsybauVersions version)
        {
            AddNode ( activeGroup, "<ArtZugangsoeffnung>", "<rund>", false );
            AddNode ( activeGroup, "<DetailAbdeckung>", "<unbekannt>", false );
            AddNode ( activeGroup, "<DurchmesserAbdeckung>", FormatedString ( diameter , 2), false );
            AddNode ( activeGroup, "<DurchmesserLichtRand>", FormatedString ( diameter , 2), false );
            AddNode ( activeGroup, "<Befestigung>", "<unbekannt>", false );
            AddNode ( activeGroup, "<AbdeckungHinterfuellt>", "<unbekannt>", false );
            // Cover position and step irons are left out of the block for ISYBAU 2017.
            if ( version != IsybauVersions.ISYBAU_2017 )
            {
                AddNode ( activeGroup, "<LageDeckelAbweichend>", "<unbekannt>", false );
                AddNode ( activeGroup, "<Steigeisen>", "<unbekannt>", false );
            }
            AddNode ( activeGroup, "<Ueberdeckt>", "<unbekannt>", false );
        }

        /// <summary>
        /// Adds the traffic location under facilityElement, not under the group passed in, which is
        /// only reassigned here.
        /// </summary>
        void AddLocation ( XElement activeGroup, weldelinObjekt kO)
        {
            // Written when at least one of street name and street key is non-empty; both nodes are
            // then written, even if one is empty.
            if ( kO.Strassenname != string.Empty || kO.Strassenschluessel != string.Empty )
            {
                activeGroup = AddGroup ( facilityElement, "<Verkehrslage>" );
                AddNode ( activeGroup, "<Schluessel>", kO.Strassenschluessel, true );
                AddNode ( activeGroup, "<Bezeichnung>", kO.Strassenname, true );
            }
        }

        /// <summary>
        /// Adds newBuffer under a name not yet in pipeBuffers, renaming it when needed, and returns
        /// false if no free name is found.
        /// </summary>
        bool TestDoubleNames ( Dictionary<string, isybauBufferObject> pipeBuffers, isybauBufferObject newBuffer )
        {
            int counter = 0;
            while ( pipeBuffers.ContainsKey ( newBuffer.objektBezeichnung ) )
            {
                counter++;
                // Suffixes pile up on the previous name. Example: "K1" becomes "K1_1", then
                // "K1_1_2", and so on.
                newBuffer.objektBezeichnung += $"_{counter}";
                // The eleventh suffix is appended but never tested. The buffer then keeps that
                // changed name even though it is not added to the dictionary.
                if ( counter > 10 )
                {
                    DialogResult dResult = garvotorMessageBox.ShowMessage( $"Es ist nicht möglich für diesen Kanal eind eindeutigeb Namen im Sachdatenmodell zu finden. Bitte überprüfen Sie die \"projektBezeichnung\".","Fehler", null);
                    return false;
                }
            }
            // The loop has ruled out a clash, so Add cannot fail on a duplicate key here.
            pipeBuffers.Add ( newBuffer.objektBezeichnung , newBuffer );
            return true;
        }
    } // class
} // Namespace
