/*
 * Describes an object crossed along a connection line, placed by its center station with its
 * geometry and two position numbers, one for removal and one for reinstallation, and turns it into
 * quantity rows. The properties carry designer attributes for display in a property grid.
 * addExtraQuantitysToGlobalTable and CreateD11orPDF both build a QuantityContainer through
 * GetQuantityObj. GetQuantityObj takes its value text from createFormulaByUnit, which uses the
 * connection's width at the object's station. CompareTo orders objects by station for sorting in
 * connectorObjectsList.
 */
using System;
using WeldeLin;
using static solvino.Einheiten;
using callator;
using System.ComponentModel;

namespace WeldeLin
{
    [System.Serializable]
    public class connectorObjects:IComparable<connectorObjects>
    {
        /// <summary>
        /// Center station of the object; CompareTo, the length lookup in createFormulaByUnit and
        /// the private check all use it.
        /// </summary>
        double station;
        double extraLengthLeft;
        double extraLengthRight;
        double thickness;
        double width;
        double depth;
        double angle;
        string description = "";
        string ozOut = "";
        string ozIn = "";
        /// <summary>
        /// Both decisions default to ja for a new object.
        /// </summary>
        WeldeLin.garvotor_Decision isCrossing = WeldeLin.garvotor_Decision.ja;
        WeldeLin.garvotor_Decision isExtra = WeldeLin.garvotor_Decision.ja;
        /// <summary>
        /// When false, AddExtraPosRowToTable returns before adding any row.
        /// </summary>
        public bool isExport = true;

        public connectorObjects()
        {
            
        }

        /// <summary>
        /// Returns a separate object, so edits to the copy leave this one unchanged.
        /// </summary>
        public connectorObjects createCopy()
        {
            connectorObjects retItem = new connectorObjects();
            retItem.description = description;
            retItem.station = station;
            retItem.extraLengthLeft = extraLengthLeft;
            retItem.extraLengthRight = extraLengthRight;
            retItem.thickness = thickness;
            retItem.width = width;
            retItem.depth = depth;
            retItem.angle = angle;
            retItem.ozOut = ozOut;
            retItem.ozIn = ozIn;
            retItem.isCrossing = isCrossing;
            retItem.isExtra = isExtra;
            return retItem;
        }

        [Description("Abrechnung als Zulage"),
        ReadOnly(false),
        Category("Sonstige")]
        public WeldeLin.garvotor_Decision Zulage
        {
            set
            {
                isExtra = value;
            }
            get
            {
                return isExtra;
            }
        }

        [Description("Querung ja/nein"),
        ReadOnly(false),
        Category("Sonstige")]
        public WeldeLin.garvotor_Decision Querung
        {
            set
            {
                isCrossing = value;
            }
            get
            {
                return isCrossing;
            }
        }

        [Description("Position für den Wiedereinbau"),
        ReadOnly(false),
        Category("Sonstige")]
        public string OZ_Einbau
        {
            set
            {
                ozIn = value;
            }
            get
            {
                return ozIn;
            }
        }

        [Description("Position für das Aufnehmen des Objektes"),
        ReadOnly(false),
        Category("Sonstige")]
        public string OZ_Ausbau
        {
            set
            {
                ozOut = value;
            }
            get
            {
                return ozOut;
            }
        }

        [Description("Tiefe des Objektes unter Gelände. Minuswerte: über Gelände!"),
        ReadOnly(false),
        Category("Geometrie")]
        public double Tiefe
        {
            set
            {
                depth = value;
            }
            get
            {
                return depth;
            }
        }

        [Description("Winkelabweichung zum rechten Winkel, plus gegen Uhrzeigersinn"),
        ReadOnly(false),
        Category("Geometrie")]
        public double Winkel
        {
            set
            {
                angle = value;
            }
            get
            {
                return angle;
            }
        }

        [Description("Breite, in Richtung der Leitung"),
        ReadOnly(false),
        Category("Geometrie")]
        public double Breite
        {
            set
            {
                width = value;
            }
            get
            {
                return width;
            }
        }

        [Description("Dicke"),
        ReadOnly(false),
        Category("Geometrie")]
        public double Dicke
        {
            set
            {
                thickness = value;
            }
            get
            {
                return thickness;
            }
        }

        [Description("Zusatzlänge über den Graben hinaus rechts"),
        ReadOnly(false),
        Category("Geometrie")]
        public double ExtraLaenge_rechts
        {
            set
            {
                extraLengthRight = value;
            }
            get
            {
                return extraLengthRight;
            }
        }

        [Description("Zusatzlänge über den Graben hinaus links"),
        ReadOnly(false),
        Category("Geometrie")]
        public double ExtraLaenge_links
        {
            set
            {
                extraLengthLeft = value;
            }
            get
            {
                return extraLengthLeft;
            }
        }

        [Description("Station des Objektes in der Mitte"),
        ReadOnly(false),
        Category("Geometrie")]
        public double Station
        {
            set
            {
                station = value;
            }
            get
            {
                return station;
            }
        }

        [Description("Beschreibung bzw. Name"),
        ReadOnly(false),
        Category("Sonstige")]
        public string Beschreibung
        {
            set
            {
                description = value;
            }
            get
            {
                return description;
            }
        }

        /// <summary>
        /// Numbers are formatted with the current culture.
        /// </summary>
        public override string ToString()
        {
            return ozOut + ", " + ozIn + ", " + description + " bei " + String.Format("{0}", station);
        }

        #region ICompare Implementation

        /// <summary>
        /// Orders by center station only; ties compare as 0. The argument must not be null.
        /// </summary>
        public int CompareTo(connectorObjects otherStation)
        {
            int retVal = 0;

            if (station < otherStation.station)
            {
                retVal = -1;
            }
            else if (station > otherStation.station)
            {
                retVal = 1;
            }
            return retVal;
        }
        #endregion

        #region creating Table rows
        /// <summary>
        /// The length is the value of conn.getTotalPitWithAtStation at the object's station plus
        /// both extra lengths. Example: 1.0 + 0.5 + 0.5 gives 2, so unit m yields "2", m2 with
        /// width 0.5 yields "2 * 0.5", and m3 with thickness 0.25 yields "2 * 0.5 * 0.25". Unit t
        /// appends " * " and the weight for OZ. Any other unit gives an empty formula, and
        /// isEqualSign appends " = ".
        /// </summary>
        string createFormulaByUnit(string unit, GarvotorHausanschluss conn, string OZ, bool isEqualSign)
        {
            double tmpOff = conn.getTotalPitWithAtStation(station) + extraLengthLeft + extraLengthRight;

            string retVal = "";
            if (unit == Einheit.m.ToString())
            {
                retVal = String.Format("{0}", tmpOff);
            }
            else if (unit == Einheit.m2.ToString())
            {
                retVal = String.Format("{0}", tmpOff) + " * " + String.Format("{0}", width);
            }
            else if (unit == Einheit.m3.ToString() || unit == Einheit.t.ToString())
            {
                retVal = String.Format("{0}", tmpOff) + " * " + String.Format("{0}", width) + " * " + String.Format("{0}", thickness);
                
                if (unit == Einheit.t.ToString())
                {
                    retVal += " * " + WeldeLin.Get().GetWeigthByOZ(OZ).ToString();
                }
            }

            if (isEqualSign)
            {
                retVal += " = ";
            }
            return retVal;
        }

        /// <summary>
        /// Always tries a row for ozOut; a second row for ozIn follows only when Querung is ja.
        /// Both calls stop early when isExport is false.
        /// </summary>
        public void addExtraQuantitysToGlobalTable(GarvotorHausanschluss conn)
        {
            AddExtraPosRowToTable(conn, false);
            if (isCrossing == WeldeLin.garvotor_Decision.ja)
            {
                AddExtraPosRowToTable(conn, true);
            }
        }

        /// <summary>
        /// Handles ozOut and ozIn the same way. Each non-empty number that IsQuantityTakeOff
        /// accepts for this connection's cost unit gets a container whose comment names the object
        /// and the connection. SwitchQuantityPDForD11 then routes that container according to
        /// isPDF.
        /// </summary>
        public void CreateD11orPDF(GarvotorHausanschluss conn, bool isPDF)
        {
            if (!string.IsNullOrEmpty(ozOut))
            {
                if (WeldeLin.Get().IsQuantityTakeOff(ozOut, QtoTypes.ExtraConnector, conn.KostentraegerID))
                {
                    QuantityContainer tmpQuantity = GetQuantityObj(conn, ozOut, true, false);
                    tmpQuantity.D11CommentRow.commentText = String.Format("{0} an {1}", description, conn);
                    tmpQuantity.SwitchQuantityPDForD11(conn, isPDF);
                }
            }

            if (!string.IsNullOrEmpty(ozIn))
            {
                if (WeldeLin.Get().IsQuantityTakeOff(ozIn, QtoTypes.ExtraConnector, conn.KostentraegerID))
                {
                    QuantityContainer tmpQuantity = GetQuantityObj(conn, ozIn, true, true);
                    tmpQuantity.D11CommentRow.commentText = String.Format("{0} an {1}", description, conn);
                    tmpQuantity.SwitchQuantityPDForD11(conn, isPDF);
                }
            }
        }

        /// <summary>
        /// Asks the bill of quantities for the unit of OZ, using m as the default, and passes the
        /// unit's name on.
        /// </summary>
        QuantityContainer GetQuantityObj(GarvotorHausanschluss conn, string OZ, bool isEqualSign, bool isIn)
        {
            Einheit unit = WeldeLin.Get().GetUnitFromLV(OZ, Einheit.m);
            return GetQuantityObj(unit.ToString(), conn, OZ, isEqualSign, isIn);
        }

        /// <summary>
        /// The container itself is created with Einheit.keine; the unit only shapes the formula
        /// text stored in D11valueRow.strValue.
        /// </summary>
        QuantityContainer GetQuantityObj(string unit, GarvotorHausanschluss conn, string OZ, bool isEqualSign, bool isIn)
        {
            QuantityContainer retVal = new QuantityContainer(OZ, Einheit.keine, description, QtoTypes.ExtraConnector, new clsCalculationLink(true), false);
            retVal.D11valueRow.formula = "GARVOTOR1";
            retVal.D11valueRow.strValue = createFormulaByUnit(unit, conn, OZ, isEqualSign);
            return retVal;
        }

        void AddExtraPosRowToTable(GarvotorHausanschluss conn, bool isNew)
        {
            // isNew selects ozIn; otherwise ozOut is used.
            string OZ = ozIn;
            if (!isNew)
            {
                OZ = ozOut;
            }

            if (!isExport) return;

            {                
                Einheit sum_unit = WeldeLin.Get().GetUnitFromLV(OZ, Einheit.m);
                QuantityContainer tmpQuantity = GetQuantityObj(sum_unit.ToString(), conn, OZ, true, isNew);
                string shortText = WeldeLin.Get().GetShortTextByOZ(OZ);

                // When no short text is found, one is built. ozIn gives "<description> versetzen".
                // ozOut gives "Querung von <description>" for a crossing and "<description>
                // wiederherstellen" otherwise.
                if (shortText == "")
                {
                    if (isNew)
                    {
                        shortText = description + " versetzen";
                    }
                    else
                    {
                        if (isCrossing == WeldeLin.garvotor_Decision.ja)
                        {
                            shortText = "Querung von " + description;
                        }
                        else
                        {
                            shortText = description + " wiederherstellen";
                        }
                    }
                }



                // A position without a unit is booked as pieces.
                if (sum_unit == Einheit.keine)
                {
                    sum_unit = Einheit.Stck;
                }


                if (tmpQuantity != null)
                {
                    tmpQuantity.MengeOz = OZ;
                    tmpQuantity.setUnit(sum_unit);
                    tmpQuantity.D11CommentRow.position.ShortText = shortText;                    
                    tmpQuantity.OverrideProsa(description);

                    // A station above 0.001 counts as set. Example: with 5.0 set, an object at 6.2
                    // is marked private and one at 4.0 is not; with 0.0, nothing is marked.
                    if (conn.KostentraegerStation > 0.001)
                    {
                        if (station >= conn.KostentraegerStation)
                        {
                            tmpQuantity.IsPrivate = true;
                        }
                    }

                    double tmpVal;
                    // Only formulas that evaluate to a number are added to the print container.
                    if (tmpQuantity.D11valueRow.getResult(out tmpVal))
                    {
                        double preisgrp = conn.PrintContainer.AddQuantityRowByDa11(tmpQuantity, 0);
                    }
                }
            }
        }
        #endregion
    }
}
