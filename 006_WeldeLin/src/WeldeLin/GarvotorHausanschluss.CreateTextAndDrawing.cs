/*
 * Manages one house connector pipe. It builds the pipe's 3D axis from picked or computed vertices,
 * copies values from a parent connector, creates its end manhole and keeps that manhole in step,
 * reads pit quantities at the end of the pit, builds label text and draws the result. Picked
 * points reach the axis through pickStartPoint or createMiddlePoint, then addPolyVertex and
 * pipeAxis3D. The pit readers all go through getLAstQuantityStat, which also reports problems to
 * the GARVOTOR_errorList singleton. createEndManhole first stamps location and cost-unit context
 * onto the manhole through SyncManholeProperties, and only then places it at EndPoint and rebuilds
 * its 3D symbol.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Drawing;
using System.Windows.Forms;
using System.Xml.Serialization;
using System.Xml.Linq;
using Newtonsoft.Json;
using Newtonsoft.Json.Schema;
using solvino;
using sytaTec;
using fennoNor;
using torvaRel;
using solsaBex;
using solvino.drareTra;
using lorlaZa;
using GeometrieManager;
using dalbetia;
using solvino.CalleVia;

namespace WeldeLin
{
    //##################################################################################################################################################################
    public partial class GarvotorHausanschluss : weldelinObjekt, garvotor_interface_grip, IComparable<GarvotorHausanschluss>, IGlobalChangeable, IRegenerateLocalGraphic, ICalleViaImportUpdatable
    {
        #region methods
        #region init
        /// <summary>
        /// Gives a vertex a vertexSource if it lacks one. refreshOffsetAndDist projects the vertex
        /// onto the pipe axis to get its station and offset, and these are stored with the slope
        /// and the current vertex type. The vertex is then flagged as picked or not, its station is
        /// rounded, and it is appended to the axis point list.
        /// </summary>
        public void addPolyVertex(connVertex cV, double slope, bool isPicked)
        {
            if (cV.vSource == null)
            {
                double station = 0;
                double offset = 0;
                pipeAxis3D.refreshOffsetAndDist(Haltung, new GeoPoint3D(cV.X, cV.Y, cV.Z), Station, ref station, ref offset);
                if (cV.vSource == null)
                {
                    cV.vSource = new vertexSource(station, offset, slope, getVertexType());
                }
            }

            cV.vSource.isPicked = isPicked;
            // Rounds the station to three decimals before the point is stored, so 12.34567 becomes
            // 12.346.
            cV.vStation = Math.Round(cV.vStation, 3);
            pipeAxis3D.addPointToList(cV);
        }

        /// <summary>
        /// Both values come from the end-of-pit quantity records. The cut thickness is returned as
        /// text, and the fill thickness comes back through the out parameter, or "NA" when there
        /// are no fill records.
        /// </summary>
        public string getLastCutThicknessStr(out string fillDepthStr)
        {
            fillDepthStr = GetLastFillThicknessAsStr();
            return WeldeLin.F(getLastcutThickness());
        }

        /// <summary>
        /// Gives the depth of the end-of-pit cut record minus the pavement thickness at that
        /// record's station. For example, a depth of 1.80 with 0.45 of pavement gives 1.35.
        /// </summary>
        public double getLastcutThickness()
        {
            var last = getLAstQuantityStat(false);
            if (last != null)
            {
                double pavementThickness = GetPavementThicknesAtStation(last.station, false, true);
                return last.Depth - pavementThickness;
            }
            // 999 is returned when there are no cut records; getLAstQuantityStat has already
            // logged an error by then.
            return 999;
        }

        public string getPitDepthStr()
        {
            // Reports the raw depth of the end-of-pit cut record, with no pavement deduction, or
            // "NA" when there are no cut records.
            quantityObjAtStation last = getLAstQuantityStat(false);
            if (last != null) return WeldeLin.F(last.Depth);
            return "NA";
        }
        public double getPitDepth()
        {
            // Starts from the depth of the end-of-pit cut record, or 0 when there is none.
            quantityObjAtStation last = getLAstQuantityStat(false);
            double retValue = 0;
            if (last != null) retValue = last.Depth;


            // In planum excavation mode the pavement thickness at the manhole is subtracted, so a
            // depth of 2.10 with 0.30 of pavement gives 1.80.
            if (ExcavationModePlanum) retValue -= getPavementThicknessAtManhole(false, true);

            return retValue;
        }

        public string GetLastFillThicknessAsStr()
        {
            var last = getLAstQuantityStat(true);
            // Fill thickness is the planum fill elevation minus the fill base of the end-of-pit
            // fill record.
            if (last != null) return WeldeLin.F(last.planumElevationFill - last.FillBase);
            return "NA";
        }
        public double lastPitWidth()
        {
            // 999 when there are no cut records. Otherwise the width is taken from the last list
            // entry directly, not from any interpolated record.
            if (getLAstQuantityStat(false) == null) return 999;
            return quantityStationListCut.Last().PitWidth.TotalWidth;
        }

        /// <summary>
        /// Picks the fill or the cut list and returns the record for the end of the pit,
        /// pitEndCalc, using a tolerance of 0.1. A null or empty list logs an error and returns
        /// null. A last station within tolerance is returned as is. A last station before the pit
        /// end logs a warning and is still returned. A last station past the pit end logs a warning
        /// and, when at least two entries exist, is replaced by a record interpolated at
        /// pitEndCalc.
        /// </summary>
        quantityObjAtStation getLAstQuantityStat(bool isFill)
        {
            List<quantityObjAtStation> quantityStationList = null;
            if (isFill)
            {
                quantityStationList = quantityStationListFill;
            }
            else
            {
                quantityStationList = quantityStationListCut;
            }
            // Each call on an empty list adds its own error entry. getLastCutThicknessStr reads
            // both lists, so it can log twice.
            if (quantityStationList == null || quantityStationList.Count() == 0)
            {
                GARVOTOR_errorList._Instance.addError("No pit data for connector: " + Nummer + ". Please open the grading!", ISL_ErrorTyp.Fehler);
                return null;
            }
            // For example, with pitEndCalc 8.00 and a last station of 8.07, the difference is
            // 0.07, which is within 0.1, so the last entry is returned unchanged.
            if (Math.Abs(pitEndCalc - quantityStationList.Last().station) <= 0.1)
            {
                return quantityStationList.Last();
            }
            else if (quantityStationList.Last().station < pitEndCalc - 0.1)
            {
                GARVOTOR_errorList._Instance.addError("Calculated end of pit is beyond calulated range of cross sections. Manhole: " + Nummer + ". Please open the grading!", ISL_ErrorTyp.Warnung);
                return quantityStationList.Last();
            }
            else if (quantityStationList.Last().station > pitEndCalc + 0.1)
            {
                GARVOTOR_errorList._Instance.addError("Calculated end of pit is beyond calulated range of cross sections. Manhole: " + Nummer + ". Please open the grading!", ISL_ErrorTyp.Warnung);
                // With pitEndCalc 10.0 and last stations 9.5 and 10.4, the record is interpolated
                // at 10.0. With a single entry this branch does not return, and the last entry is
                // used below.
                if (quantityStationList.Count >= 2) //linear interpolation at end of pit possible 
                    return quantityObjAtStation.Interpol(pitEndCalc, quantityStationList[quantityStationList.Count - 2], quantityStationList.Last());
            }

            return quantityStationList.Last();  // in den meisten Fällen hier
        }     

        public void SyncManholeProperties()
        {
            // Does nothing without an end manhole. It copies the drainage type, existing flag,
            // finalization value and _BrzOrtID directly, then runs the three location and
            // cost-unit helpers.
            if (endManhole != null)
            {
                endManhole.entwaesserungsType = entwaesserungsType;
                endManhole.IsExisting = IsExisting;
                endManhole.TotalFinalizationReal = TotalFinalizationReal;

                // Ort-Parameter gleichziehen
                endManhole._BrzOrtID = this._BrzOrtID;
                SynchManholeOrtID();
                SynchManholLocationlID();
                SynchManholeKTID();
            }
        }

        /// <summary>
        /// The location comes from the private link when KostentraegerStation &gt; 0, otherwise
        /// from the public link. It is resolved through Garvotor_Locations, and only a location
        /// that is found writes its BrzOrtID onto the manhole link; an unknown id leaves the
        /// manhole unchanged.
        /// </summary>
        public void SynchManholeOrtID()
        {
            if (endManhole != null)
            {
                Guid ortID = this.cLink.GarvotorOrtID;
                if (KostentraegerStation > 0) ortID = this.cLinkPrivate.GarvotorOrtID;

                Garvotor_Location ort = Garvotor_Locations.Instance.GetLocationByID(ortID);
                if(ort != null)
                    endManhole.cLink.BrzOrtID = ort.BrzOrtID;
            }
        }

        /// <summary>
        /// Uses the same rule as SynchManholeOrtID: when KostentraegerStation &gt; 0 the location
        /// id comes from the private link through IF_GetLocationID, otherwise it is copied from the
        /// public link.
        /// </summary>
        public void SynchManholLocationlID()
        {
            if (endManhole != null)
            {
                if (KostentraegerStation > 0)
                    endManhole.cLink.GarvotorOrtID = this.cLinkPrivate.IF_GetLocationID();
                else
                    endManhole.cLink.GarvotorOrtID = this.cLink.GarvotorOrtID;
            }
        }
        public void SynchManholeKTID()
        {
            // hier wird die KTID vom Hausanschluss auf den Schacht kopiert
            if (endManhole != null)
            {
                // A positive KostentraegerStation takes the cost-unit id from the private link and
                // marks the manhole private. Otherwise the public link is used and the private
                // flag is cleared.
                if (KostentraegerStation > 0)
                {
                    endManhole.cLink.IF_SetKTID(this.cLinkPrivate.IF_GetKTID());
                    endManhole.isPrivate = true;
                }
                else
                {
                    endManhole.cLink.IF_SetKTID(this.cLink.IF_GetKTID());
                    endManhole.isPrivate = false;
                }
            }
        }
        /// <summary>
        /// The diameter is applied only when the manhole is first created, so calling again on an
        /// existing manhole keeps its diameter. Its position and context are refreshed on every
        /// call.
        /// </summary>
        public void createEndManhole(double diam)
        {
            if (endManhole == null)
            {
                endManhole = new GarvotorSchacht();
                endManhole.BasisDurchmesser = diam;  // Kommunalvorgabe
            }
            SyncManholeProperties();  // die Ort und KT-Kontextinformationen werden vom HA auf den MH gestempelt    
            // The shaft centre takes the pipe end point including its pipe Z, while the cover
            // centre below uses the ground elevation GelHoehe at the same X and Y.
            endManhole.Schachtmitte.X = EndPoint.X;
            endManhole.Schachtmitte.Y = EndPoint.Y;
            endManhole.Schachtmitte.Z = EndPoint.Z;
            // Copies the centre into the standard shaft, so it must run after Schachtmitte has
            // been filled.
            endManhole.StandardShaft.CenterShaft.SetCoord3D(endManhole.Schachtmitte);

            endManhole.Deckelmitte.X = EndPoint.X;
            endManhole.Deckelmitte.Y = EndPoint.Y;
            endManhole.Deckelmitte.Z = EndPoint.GelHoehe;
            // Both back-links to this connector are set before CreateSymbolic3D rebuilds the
            // manhole geometry.
            endManhole.MassCalculatedAtConn = this;
            endManhole.connectedConn = this;
            endManhole.CreateSymbolic3D();
        }

        /// <summary>
        /// Adds one soil exchange at the pit start PitSub and one at the 2D connector end, both
        /// with the same thickness. Only the end entry is returned.
        /// </summary>
        public GARVOTOR_soilExchange AddTotalSoilExchange(double thickness)
        {
            var soilEx = AddSoilExchange(PitSub, thickness);           // am Anfang
            return AddSoilExchange(HaLaenge2D, thickness);  // am Ende
        }
        public GARVOTOR_soilExchange AddSoilExchange(double station, double thickness)
        {
            // Each call appends a new entry without checking for an existing one at the same
            // station.
            GARVOTOR_soilExchange soilEx = new GARVOTOR_soilExchange("", station, thickness);
            bodenAustausch.Add(soilEx);
            return soilEx;
        }
        #endregion
        #region create

        public bool CopyValuesFromParent(bool connectedToManhole, double startZ)
        {
            // Returns false only when there is no parent connector.
            if (parentConnector == null) return false;

            // The connector start is placed on the parent's end point at the parent's ground
            // elevation, and its Z is then overwritten with startZ.
            bool success = pipeAxis3D.addOrUpdateConnectorPoint(parentConnector.EndPoint, parentConnector.EndPoint.GelHoehe);
            pipeAxis3D.ConnectingPoint.Z = startZ;

            material = parentConnector.Material;
            durchmesser = parentConnector.Durchmesser;
            pipeManufactor = parentConnector.PipeManufactor;
            wandstaerke = parentConnector.Wandstaerke;
            haltung = parentConnector.Haltung;
            // The number gets a "b" suffix, so parent "12" gives "12b".
            nummer = parentConnector.Nummer + "b";
            bezeichnung = parentConnector.Bezeichnung;
            isAtManhole = connectedToManhole;
            
            if (parentConnector.endManhole != null)
            {
                connctedManhole = parentConnector.endManhole;
                // The pit starts at half the parent manhole's pit length, for example 1.2 for 2.4.
                // Without a parent manhole, pitStart keeps its current value.
                pitStart = parentConnector.endManhole.SchachtGrubenLaenge / 2;
            }

            // Array der Bodenaustausche am Anfang und Ende aufstocken
            if (parentConnector.bodenAustausch.Count > 0)
            {
                // When the parent has soil exchanges, the parent's last thickness is applied at
                // this pit start and at this connector's 2D end.
                GARVOTOR_soilExchange bodenAustFirst = new GARVOTOR_soilExchange();
                bodenAustFirst.Station = pitStart;
                bodenAustFirst.Dicke = parentConnector.bodenAustausch.Last().Dicke;
                bodenAustausch.Add(bodenAustFirst);

                GARVOTOR_soilExchange bodenAustLast = new GARVOTOR_soilExchange();
                bodenAustLast.Station = HaLaenge2D;
                bodenAustLast.Dicke = parentConnector.bodenAustausch.Last().Dicke;
                bodenAustausch.Add(bodenAustLast);
            }

            return true;
        }
        /// <summary>
        /// Shifts ConnectingPoint in X and Y by manholeRadius along the angle, then places the end
        /// point further along that same angle. X and Y are shifted before the height check, so a
        /// failed check leaves them moved.
        /// </summary>
        public bool CalcEndPointByAngle(double lengthPipe3D, double manholeRadius, double angle, double zSoil, double zPipe, out string mssg)
        {
            mssg = "";
            double dZ;
            try
            {
                GeoPoint cPoint = new GeoPoint();
                GeoTool.Get().CalculatePointVector(ConnectingPoint, manholeRadius, angle, ref cPoint);
                ConnectingPoint.X = cPoint.X;
                ConnectingPoint.Y = cPoint.Y;

                double lengthPipe2D;
                // The height difference uses the unchanged Z of the connecting point.
                dZ = Math.Abs(zPipe - ConnectingPoint.Z);
                if (dZ > lengthPipe3D)
                {
                    mssg = "Error in Calculation. Pipe is not long enough to reach pipe target level at connector: ";
                    return false;
                }
                // The 2D length follows from the 3D length and the height difference by
                // Pythagoras: a 3D length of 5 with dZ 3 gives 4.
                lengthPipe2D = Math.Sqrt(lengthPipe3D * lengthPipe3D - dZ * dZ);
                GeoPoint cPoint2 = new GeoPoint();
                bool foundCoord = GeoTool.Get().CalculatePointVector(ConnectingPoint, lengthPipe2D, angle, ref cPoint2);
                bool succ = pipeAxis3D.addOrUpdateEndPoint(new GeoPoint3D(cPoint2.X, cPoint2.Y, zPipe), zSoil, zPipe, lengthPipe2D, vertexType.elevation, 0);
            }
            catch (Exception ex)
            {
                // Any exception becomes the returned message with a false result.
                mssg = ex.Message;
                return false;
            }
            return true;
        }

        /// <summary>
        /// to calculate an extrapolated elevation at the connector and the begin of manhole
        /// </summary>
        /// <param name="extraLenght3D"></param>
        /// <param name="manholeRadius"></param>
        /// <param name="zStartNew"></param>
        /// <returns></returns>
        public double GetExtrapolatedEndElevation(double extraLenght3D, double manholeRadius, out double zStartNew)
        {
            zStartNew = 0;
            // With no points the result is -999, and with one point it is that point's Z. In both
            // cases zStartNew stays 0.
            if (pipeAxis3D.pointCounter == 0) return -999;
            if (pipeAxis3D.pointCounter < 2) return pipeAxis3D.PipePolygon.Last().Z;

            // Slope and segment length come from the last two polygon points in the station and
            // elevation plane.
            double zNextToLast = pipeAxis3D.PipePolygon[pipeAxis3D.pointCounter - 2].Z;
            double zEnd = pipeAxis3D.PipePolygon.Last().Z;
            double deltaZ = pipeAxis3D.PipePolygon.Last().Z - zNextToLast;
            double deltaStat = pipeAxis3D.PipePolygon.Last().vStation - pipeAxis3D.PipePolygon[pipeAxis3D.pointCounter - 2].vStation;
            double slope = deltaZ / deltaStat;
            double lenght = Math.Sqrt(deltaZ * deltaZ + deltaStat * deltaStat);

            zStartNew = zEnd;
            if (manholeRadius > 0)
            {
                // For example, Z 100.00 at station 0 and Z 99.70 at station 4 give a slope of
                // -0.075 and a length of about 4.0112. A radius of 0.5 gives zStartNew 99.6625.
                zStartNew = zEnd + manholeRadius * slope;
            }
            // Continuing that example, an extra length of 1 adds -0.30 / 4.0112, which is about
            // -0.0748, returning about 99.5877.
            return zStartNew + deltaZ / lenght * extraLenght3D;
        }

        public double GetManholePitAngleStart()
        {
            // The direction of the first axis segment, from the connecting point to the second
            // point.
            double direAng = (new GeoLine { SP = PipeAxis3D.ConnectingPoint, EP = PipeAxis3D.SecondPoint }).GetDirectionAngle();
            return direAng;
        }
        #endregion
        #region text

        /// <summary>
        /// Builds the label from the enabled display options, joined with " / ". A separator is
        /// added only after something has already been written, and an empty Bezeichnung is
        /// skipped. For example, number "12b" plus a diameter gives "Nummer 12b / DN/ID 150".
        /// </summary>
        string getDisplayText()
        {
            StringBuilder sb = new StringBuilder();
            WeldeLin ilsK = WeldeLin.Get();
            DisplayTextOptionHausanschluss displayText = ilsK.HausanschlussBeschriftungsOptionen;
            char degree = '\u00B0';

            if (displayText.ShowAnschlussNummer)
            {
                if (sb.Length > 0) sb = sb.Append(" / ");
                StringBuilder anschlussnummer = sb.Append("Nummer " + nummer);
            }

            if (displayText.ShowAnschlussbezeichnung)
            {
                if (Bezeichnung != "")
                {
                    if (sb.Length > 0) sb.Append(" / ");
                    StringBuilder anschlussbezeichnung = sb.Append(Bezeichnung);
                }
            }

            if (displayText.ShowAnschlussLaenge2D)
            {
                if (sb.Length > 0) sb = sb.Append(" / ");
                StringBuilder anschlussLaenge2d = sb.Append("L.2D= " + garvotorFormat.format(haLaenge2D, WeldeLin.Precision) + " " + degree);
            }

            if (displayText.ShowAnschlussLaenge3D)
            {
                if (sb.Length > 0) sb = sb.Append(" / ");
                StringBuilder anschlussLaenge3d = sb.Append("L.3D= " + garvotorFormat.format(getLength3D(), WeldeLin.Precision) + " " + degree);
            }

            if (displayText.ShowAnschlussLaengeGemessen)
            {
                if (sb.Length > 0) sb = sb.Append(" / ");
                StringBuilder anschlussLaengeGemessen = sb.Append("L.m= " + garvotorFormat.format(LengthManualTotal, WeldeLin.Precision) + " " + degree);
            }

            if (displayText.ShowAnschlussDimension)
            {
                if (sb.Length > 0) sb = sb.Append(" / ");
                // The diameter is printed without decimals, so 150.4 becomes "150".
                StringBuilder anschlussDimension = sb.Append("DN/ID " + string.Format("{0:0}", durchmesser));
            }

            if (displayText.ShowAnschlussMaterial)
            {
                if (sb.Length > 0) sb = sb.Append(" / ");
                StringBuilder anschlussmaterial = sb.Append(material);
            }
            if (displayText.ShowAnschlussMaterialkuerzel)
            {
                if (sb.Length > 0) sb = sb.Append(" / ");
                // The material short code comes from the ISYBAU 2013 mapping of the material.
                StringBuilder anschlussmaterialKuerzel = sb.Append(ilsK.getMatBezISYBAU(material, IsybauVersions.ISYBAU_2013));
            }

            return sb.ToString();
        }

        #endregion

        #region calculation
        public void testAndCorrectlength(ref double length3D)
        {
            // A length below 0.001 is replaced by the 3D distance from the connecting point to the
            // end point, with the end Z taken 0.8 lower.
            if (length3D < 0.001)
            {
                length3D = GeoTool.Get().CoordDistance3D(ConnectingPoint.X, ConnectingPoint.Y, ConnectingPoint.Z, EndPoint.X, EndPoint.Y, EndPoint.Z - 0.8);
            }
            // Unless the connInclElbow option is set, each fitting with a positive bow length adds
            // that length times its count. For example, 10.0 plus two fittings of 0.15 each gives
            // 10.3.
            if (!WeldeLin.Get().connInclElbow)
            {
                double bogenLng = 0;
                foreach (formstuecke _fst in formstuckList)
                {
                    formstuecke fst = _fst;
                    bogenLng = clsPipeTools.getBowLength(fst.Bezeichnung, pipeID);
                    if (bogenLng > 0)
                    {
                        length3D = length3D + bogenLng * fst.Anzahl;
                    }
                }
            }
        }
        #endregion
        #region Objects
        public void AddFormStueck(double stat, string description, int counter = 1)
        {
            formstuecke fs = new formstuecke();
            fs.Bezeichnung = description;
            fs.Station = stat;
            fs.Anzahl = counter;
            // The fitting position is whatever drawtempFittings returns for the station, and the
            // same call draws the temporary fitting.
            fs.gp = WeldeLin.Get().drawtempFittings(this, stat);
            FormstuckList.Add(fs);
        }

        /// <summary>
        /// Takes an already known point with a count of 1. The drawing call is made only for
        /// display, and the given point is stored.
        /// </summary>
        public void addFormStueck(double stat, GeoPoint gp, string description)
        {
            formstuecke fs = new formstuecke();
            fs.Bezeichnung = description;
            fs.Station = stat;
            fs.Anzahl = 1;
            fs.gp = gp;
            WeldeLin.Get().drawtempFittings(this, gp);
            FormstuckList.Add(fs);
        }
        //##################################################################################################################################################################
        //##################################################################################################################################################################
        #endregion
        #region Interface
        public void CallOnNotification(NotificationBaseClass data)
        {
            // Redraws the end text block, then reads its position and angle back into
            // beschriftungEnde and beschriftungWinkelEnde, so the stored values follow the text
            // block. The returned anchor point is discarded.
            textBlockEnde.GetDrawDataBuffer().Redraw();
            GeoPoint gp = new GeoPoint();
            this.textBlockEnde.GetData(ref gp, ref beschriftungEnde, ref beschriftungWinkelEnde);
        }
        #endregion
        #region drawing
        public void setTextBlock()
        {
            // Does nothing until an end point exists.
            if (EndPoint == null) return;


            // An X of 0 counts as "not yet placed". The label then goes above the end point by 1 +
            // 1.5 × text height, so a text height of 0.2 gives +1.3.
            if (beschriftungEnde.X == 0)
            {
                beschriftungEnde.X = EndPoint.X;
                beschriftungEnde.Y = EndPoint.Y + 1 + 1.5 * WeldeLin.Get().ModuleOptions.TextHeightConnector;

            }

            string ret = "";

            if (WeldeLin.Get().ModuleOptions.IsConnectorOnlyOneText == WeldeLin.garvotor_Decision.ja)  //Appearance => Set to true to draw only one line of text for a connector
            {
                ret = _ConnText + Environment.NewLine;
            }

            if (WeldeLin.Get().ModuleOptions.IsConnectorHeightsText == DisplayOption.Yes) 
            {
                // The prefix is MH when ManholeDiam exceeds 0.001, otherwise KA.
                if (ManholeDiam > 0.001)
                    ret += "MH>> ";
                else
                    ret += "KA>> ";

                ret += WeldeLin.F(EndPoint.GelHoehe);
                ret = ret + Environment.NewLine + "Sohle: " + WeldeLin.F(HoeheSohleEnde);
                // Cover is the ground elevation minus the invert, for example 101.20 - 99.80 =
                // 1.40.
                ret = ret + Environment.NewLine + "Deckung: " + WeldeLin.F(EndPoint.GelHoehe - HoeheSohleEnde) + " m FOK";

                if (WeldeLin.Get().ModuleOptions.IsDrawParts == DisplayOption.Yes)
                {
                    foreach (formstueckZaehler kvp in getFormstueckList(exportD11Option.all))
                    {
                        // Fittings with a count above 1 get a count suffix such as "Bogen 3x";
                        // single fittings show only their name.
                        if (kvp.counter > 1)
                        {
                            ret = ret + Environment.NewLine + kvp.bezeichnung + " " + kvp.counter.ToString() + "x";
                        }
                        else
                        {
                            ret = ret + Environment.NewLine + kvp.bezeichnung;
                        }
                    }
                }
                if (endPosiotionUnknown) ret = ret + Environment.NewLine + "End position is calculated and not measured";
            }

            // Pushes the final text, position, angle and height into the text block, then forces a
            // redraw.
            textBlockEnde.SetData(this.EndPoint, beschriftungEnde, WeldeLin.Get().ModuleOptions.TextHeightConnector, beschriftungWinkelEnde, ret, 0.001, Color.Black);
            textBlockEnde.GetDrawDataBuffer().Redraw();


            return;
        }
        /// <summary>
        /// setzt die Position der Stationsbeschriftung zurück.
        /// </summary>
        public void SetStationTextPositionDefault()
        {
            // Zeroes both coordinates of the station label position.
            beschriftungStation.X = 0;
            beschriftungStation.Y = 0;
        }

        /// <summary>
        /// methode um das objekt zu zeichnen.
        /// </summary>
        /// <param name="GL"></param>
        public bool drawObject(localDisplayList GL)
        {
            // Drawing is delegated to WeldeLin with both flags false; the result is always true.
            WeldeLin.Get().drawConnctor(GL, this, false, false);
            return true;
        }
        /// <summary>
        /// Zeichnet einen "temporären Anschluss" bzw. einen gerade in Bearbeitung befindlichen Anschluß.
        /// </summary>
        public void drawTemp()
        {
            if (PipeAxis3D.hasLines())
            {
                // The first flag tells the drawing routine whether the axis already has line
                // segments.
                WeldeLin.Get().DrawConnctorUnderConstruction(this, true, true);
            }
            else
            {
                WeldeLin.Get().DrawConnctorUnderConstruction(this, false, true);
            }
        }
        #endregion
        #region picking
        /// <summary>
        /// Pickt den Startpunkt des Anschlusses.
        /// </summary>
        /// <returns></returns>
        public bool pickStartPoint(heightMode hMode, bool isNew, double bottomVal, bool isInsert, bool isDrawTemp, out List<connVertex> connVertices, out connVertex newV)
        {
            // newV is returned as null, and connVertices is an empty list when the pick is
            // cancelled.
            newV = null;
            bool success = false;
            connVertices = new List<connVertex>();
            pickPoint currentPickedPoint = null;
            string prompt = "Pick start point for main connector"; // je nach art des anschlusses                   
            // A connector with a parent gets a different prompt.
            if (parentConnector != null) { prompt = "Pick start point for "; }
            currentPickedPoint = WeldeLin.Get().pickPoint(prompt, false);
            if (currentPickedPoint == null) return false;
            try
            {
                // The picked point becomes the connector point with elevation 0. After the
                // optional temporary drawing, the start and end vertices are read back.
                success = pipeAxis3D.addOrUpdateConnectorPoint(currentPickedPoint, 0);
                if (isDrawTemp) drawTemp();
                pipeAxis3D.getStartAndEndPointCoordinates(out connVertices);
            }
            catch (Exception ex)
            {
                // Errors are shown in a message box, and the success value reached so far is
                // returned.
                DialogResult res = garvotorMessageBox.ShowMessage("Error occurred: " + ex.Message, "Error", null);
                return success;
            }
            return success;
        }

        /// <summary>
        /// ergänzt einen Zwischenpunkt.
        /// </summary>
        /// <returns></returns>
        public bool createMiddlePoint(levelType selectedMode, double height, double slope)
        {
            // Works on the point buffered in MidPointBuffer and returns false when nothing is
            // buffered.
            if (this.MidPointBuffer.currentPickedPoint == null) return false;
            connVertex cV = new connVertex();
            cV.set3D(MidPointBuffer.currentPickedPoint);
            if (MidPointBuffer.isInsert)
            {
                // In insert mode the station is measured along the existing axis. Any station at
                // or past the current end point is rejected with a message.
                cV.vStation = pipeAxis3D.getStationAtCoord(cV);
                if (MidPointBuffer.isInsert)
                {
                    if (cV.vStation >= pipeAxis3D.EndPoint.vStation)
                    {
                        System.Windows.Forms.DialogResult dRes = garvotorMessageBox.ShowMessage("You are trying to insert a vertex beyond the current end point.\n Please check your input and try again! ", "no insert possible", null);
                        return false;
                    }
                }
            }
            else
            {
                // Outside insert mode, getNewStation supplies the station for an appended vertex.
                cV.vStation = pipeAxis3D.getNewStation(MidPointBuffer.currentPickedPoint);
            }

            if (selectedMode == levelType.reCalc)
            {
                if (MidPointBuffer.hMode == heightMode.interpol)
                {
                    if (pipeAxis3D.PipePolygon.Count > 1)
                    {
                        // Interpolation needs at least two polygon points; otherwise Z is set to
                        // -99.
                        cV.Z =pipeAxis3D.interPolNewElevation(cV.vStation,cV);
                    }
                    else
                    {
                        cV.Z = -99;
                    }
                }
                else
                {
                    double endStat = pipeAxis3D.getStationOfEnd();
                    // Other height modes take the end elevation computed at the current end
                    // station.
                    cV.Z = pipeAxis3D.getEndElevation(MidPointBuffer.hMode, -0, MidPointBuffer.bottomVal, endStat);
                }
            }
            else if (selectedMode == levelType.top)
            {
                // A top-level input is converted to invert level by subtracting DistTopToBottom
                // from the picked Z.
                cV.Z -= DistTopToBottom;
            }
            else if (selectedMode == levelType.slope)
            {
                connVertex lastOrLinearInterpol = pipeAxis3D.getLastPointByStat(cV.vStation);
                // Z is derived from the nearest earlier vertex at a percent slope. For example, Z
                // 100.00 with a station difference of 5 and a slope of 2 gives 100.10.
                cV.Z = lastOrLinearInterpol.Z + ((cV.vStation - lastOrLinearInterpol.vStation) * slope / 100.0);
            }
            else if (selectedMode == levelType.manualVal)
            {
                cV.Z = height;
            }
            // Z is rounded to three decimals whichever mode was used.
            cV.Z = Math.Round(cV.Z, 3);
            addPolyVertex(cV, slope, true);

            // Stations are recomputed once the vertex is in the list. Inner pipe heights are
            // refreshed only when an end point exists.
            pipeAxis3D.refreshStations();
            if (pipeAxis3D.hasEndPoint())
            {
                bool success = pipeAxis3D.refrehsInnerPipeHeights();
            }
            drawTemp();
            // The finished vertex is stored back in the buffer.
            MidPointBuffer.cV = cV;
            return true;
        }
        #endregion
        #endregion
    }
    //##################################################################################################################################################################
    //##################################################################################################################################################################
}
