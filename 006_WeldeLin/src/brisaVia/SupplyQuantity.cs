/*
 * Wraps a Datenart11 quantity record, usually a da11SupplyBase or da11SupplyPit, as a mengenObj
 * that can be sorted and written as DA11 export lines. The constructor builds a calculation link
 * from the record's location and, for supply records, from the parent pipe's cost carrier and
 * location. Size and station properties read and write the record directly, with 0.0 or NaN
 * standing for missing values. writeResult writes comment lines, then the quantity line, then
 * weight lines for weighted pits. CompareTo orders quantities by position, then by pit and pipe
 * flags, then by stations.
 */
using callator;
using fennoNor;
using System;
using System.Linq;

namespace brisaVia
{
    public class SupplyQuantity : mengenObj, IComparable<SupplyQuantity>
    {
        /// <summary>
        /// Most members read this without a null check, so it must be set first: the parameterless
        /// constructor leaves it unset, and createCopy fills it afterwards.
        /// </summary>
        protected Datenart11 internalQuantity;
        /// <summary>
        /// Set by SupplyQuantityCollection; at equal position, pipe quantities sort before others,
        /// and pipe quantities get no description or comment lines in writeResult and
        /// getTotalPrintRows.
        /// </summary>
        public bool isPipe = false;

        /// <summary>
        /// Used by createItself so that the base copy logic can create an empty instance.
        /// </summary>
        public SupplyQuantity()
        {
            objektType = da11Typ.DA11TYPE_SPAENUNG;
        }

        public SupplyQuantity(Datenart11 quantity)
        {
            objektType = da11Typ.DA11TYPE_SPAENUNG;
            this.internalQuantity = quantity;
            this.objectName = internalQuantity.objectName;

            // Each wrapper gets its own link; SupplyQuantityGroup.writeFormula may later replace
            // it with the group's link.
            cLink = new clsCalculationLink();
            cLink.BrzOrtID = internalQuantity.brzOrtID;
            da11SupplyBase supplyQuantity = quantity as da11SupplyBase;
            // For a record that is not a supply record, the link keeps only BrzOrtID.
            if (supplyQuantity == null)
            {
                return;
            }
            // Cost carrier and location come from the pipe that the record links to.
            cLink.KtID = supplyQuantity.ParentPipe.KostentraegerID;
            cLink.GarvotorOrtID = supplyQuantity.ParentPipe.OrtID;
        }

        public string ObjectName { get { return objectName; } }
        public string description { get { return internalQuantity.description; } }

        /// <summary>
        /// Forwards to the wrapped supply record; on any other record type, a set is ignored and a
        /// get returns null.
        /// </summary>
        public SupplyPipe ParentPipe
        {
            set
            { 
                da11SupplyBase supplyQuantity = internalQuantity as da11SupplyBase;
                if (supplyQuantity != null)
                {
                    supplyQuantity.ParentPipe = value;
                }
            }

            get
            {
                da11SupplyBase supplyQuantity = internalQuantity as da11SupplyBase;
                if(supplyQuantity != null)
                {
                    return supplyQuantity.ParentPipe;
                }
                else
                {
                    return null;
                }
            }
        }

        /// <summary>
        /// The setter replaces the whole position list with one entry, and the getter adds a
        /// default lvPosition when the list is empty, so even a read can change lvPosListDirect.
        /// </summary>
        public lvPosition position
        {
            set
            {
                lvPosListDirect.Clear();
                lvPosListDirect.Add(value);
            }

            get 
            {
                if (lvPosListDirect.Count == 0)
                {
                    lvPosListDirect.Add(new lvPosition());
                }

                if (lvPosListDirect.Count > 0)
                {
                    return lvPosListDirect[0];
                }
                else
                {
                    return null;
                }
            }
        }

        public bool isPitQuantity { get { return internalQuantity is da11SupplyPit; } }
        /// <summary>
        /// NaN when the record is not a supply record, and also when the record never had a station
        /// set, because da11SupplyBase starts with NaN.
        /// </summary>
        public double startStation
        {
            get
            {
                
                da11SupplyBase supplyQuantity = internalQuantity as da11SupplyBase;
                if (supplyQuantity != null)
                {
                    return supplyQuantity.startStation;
                }
                else
                {
                    return double.NaN;
                }
            }
        }
        public double endStation
        {
            get
            {
                da11SupplyBase supplyQuantity = internalQuantity as da11SupplyBase;
                if (supplyQuantity != null)
                {
                    return supplyQuantity.endStation;
                }
                else
                {
                    return double.NaN;
                }
            }
        }

        /// <summary>
        /// Slot 0 of valueList; the setter overwrites it, or appends it when the list is empty, and
        /// the getter gives 0.0 for an empty list.
        /// </summary>
        public double Length
        {
            set
            {                
                if (internalQuantity.valueList.Count > 0)                    
                {
                    internalQuantity.valueList[0] = value;
                }
                else
                {
                    internalQuantity.valueList.Add(value);
                }
            }
            get
            {
                if (internalQuantity.valueList.Count > 0) { return internalQuantity.valueList[0]; }
                else return 0.0;
            }

        }
        /// <summary>
        /// Slot 1 of valueList; an empty list is padded with a 0.0 length first, so setting 3 on []
        /// gives [0.0, 3].
        /// </summary>
        public double Width
        {
            set 
            {
                if (internalQuantity.valueList.Count > 1)
                {
                    internalQuantity.valueList[1] = value;
                }
                else
                {
                    if (internalQuantity.valueList.Count == 0)
                    {
                        internalQuantity.valueList.Add(0.0);
                    }
                    internalQuantity.valueList.Add(value);
                }
            }
            get
            {
                if (internalQuantity.valueList.Count > 1) { return internalQuantity.valueList[1]; }
                else return 0.0;
            }
        }
        /// <summary>
        /// Slot 2 of valueList, with missing lower slots padded with 0.0: [] becomes [0.0, 0.0, t],
        /// and [5] becomes [5, 0.0, t].
        /// </summary>
        public double Thickness
        {
            set           
            {
                if (internalQuantity.valueList.Count > 2)
                {
                    internalQuantity.valueList[2] = value;
                }
                else
                {
                    if (internalQuantity.valueList.Count == 0)
                    {
                        internalQuantity.valueList.Add(0.0);
                        internalQuantity.valueList.Add(0.0);
                    }

                    if (internalQuantity.valueList.Count == 1)
                    {
                        internalQuantity.valueList.Add(0.0);
                    }

                    internalQuantity.valueList.Add(value);
                }
            }
            get
            {
                if (internalQuantity.valueList.Count > 2) { return internalQuantity.valueList[2]; }
                else return 0.0;
            }
        }

        public double Weight { get { return internalQuantity.position.specificWeight; } }

        /// <summary>
        /// Station text, then the record's comment. For non-pit records a ";" separates the two,
        /// and the long form adds "Mengenberechnung: ". For example, short form with both stations
        /// and comment "x" gives " (Sta. &lt;start&gt; - &lt;end&gt;;x".
        /// </summary>
        public string GetCommentText(bool isShort = false)
        {
            string compText = GetStationText(isShort);

            // An empty record comment returns the station text alone; pits always have empty
            // station text, so their result is just the comment.
            if (internalQuantity.commentText != string.Empty)
            {
                if (!isPitQuantity)
                {
                    if (compText != string.Empty)
                    {
                        compText += ";";
                    }

                    if (!isShort)
                    {
                        compText += "Mengenberechnung: ";
                    }
                }

                compText += internalQuantity.commentText;
            }
            return compText;
        }

        /// <summary>
        /// The prefix is added only when both stations exist. With a single station, only its
        /// formatted value is returned, and with none the result is "".
        /// </summary>
        public string GetStationText(bool isShort = false)
        {
            if (isPitQuantity)
            {
                return "";
            }

            string stationTextPre = "";
            string stationText = "";
            int parts = 0;
            if (!double.IsNaN(startStation))
            {
                // Stations are formatted with the export's DA11 precision.
                stationText += garvotorFormat.format(startStation, exportD11._Instance.intD11Precision);
                parts++;
            }

            if (!double.IsNaN(endStation))
            {
                if (stationText != "")
                {
                    stationText += " - ";
                }

                stationText += garvotorFormat.format(endStation, exportD11._Instance.intD11Precision);

                parts++;
            }


            if (stationText != "")
            {
                if (parts == 2)
                {
                    if (isShort)
                    {
                        stationTextPre = " (Sta. ";
                    }
                    else
                    {
                        stationTextPre = "Station: ";
                    }                       
                }
                return stationTextPre + stationText;
            }
            else
            {
                return "";
            }
        }

        #region "IComparable<SupplyQuantity> Member"
        /// <summary>
        /// Tie-break tiers are applied in order, and each runs only while the result is still 0:
        /// position, pit before non-pit, pipe before non-pipe, no stations before stations, then
        /// start and end station.
        /// </summary>
        public int CompareTo(SupplyQuantity other)
        {
            int compareResultParts = internalQuantity.position.CompareTo(other.internalQuantity.position);

            if (compareResultParts == 0)
            {
                // When both are pits or neither is, this tier leaves the result at 0.
                if (this.isPitQuantity && !other.isPitQuantity)
                {
                    compareResultParts = -1;
                }
                else if (other.isPitQuantity)
                {
                    if(!this.isPitQuantity)
                    {
                        compareResultParts = 1;
                    }
                }
            }

            if (compareResultParts == 0) //wenn gleich, dann beachte Flag
            {
                if (this.isPipe && !other.isPipe)
                {
                    compareResultParts = -1;
                }
                else if (other.isPipe && !this.isPipe)
                {
                    compareResultParts = 1;
                }
            }

            if (compareResultParts == 0) //if still same, try within station
            {
                // Only a quantity with both stations NaN counts as having no stations; one with a
                // single station goes to the station comparison, where its missing side is taken
                // as 0.0.
                Boolean thisHasNaNStation = double.IsNaN(this.startStation) && double.IsNaN(this.endStation);
                Boolean otherHasNaNStation = double.IsNaN(other.startStation) && double.IsNaN(other.endStation);

                if (thisHasNaNStation && !otherHasNaNStation)
                {
                    compareResultParts = -1;
                }
                else if (otherHasNaNStation && !thisHasNaNStation)
                {
                    compareResultParts = 1;
                }

                if (compareResultParts == 0) //complete same position -> use station to sort
                {
                    // NaN would make every comparison false, so missing stations are replaced by
                    // 0.0; start NaN and end 5 compares as 0 to 5.
                    double thisStationStart = 0.0;
                    double otherStationStart = 0.0;
                    double thisStationEnd = 0.0;
                    double otherStationEnd = 0.0;

                    if (!double.IsNaN(startStation))
                    {
                        thisStationStart = startStation;
                    }

                    if (!double.IsNaN(other.startStation))
                    {
                        otherStationStart = other.startStation;
                    }

                    if (!double.IsNaN(endStation))
                    {
                        thisStationEnd = endStation;
                    }

                    if (!double.IsNaN(other.endStation))
                    {
                        otherStationEnd = other.endStation;
                    }

                    // Start is compared first and end only breaks ties. A quantity with equal
                    // start and a larger end sorts later, but an earlier start always sorts first
                    // even if its end is larger.
                    if (thisStationStart < otherStationStart)
                    {
                        compareResultParts = -1;
                    }
                    else if (thisStationStart > otherStationStart)
                    {
                        compareResultParts = 1;
                    }
                    else if (thisStationEnd > otherStationEnd)
                    {
                        compareResultParts = 1;
                    }
                    else if (thisStationEnd < otherStationEnd)
                    {
                        compareResultParts = -1;
                    }
                }
            }

            return compareResultParts;
        }
        #endregion

        /// <summary>
        /// Pit: 2 rows, plus 1 when the specific weight is nonzero. Other non-pipe quantities: 1,
        /// plus 1 when GetCommentText is not empty. Pipe quantities: 1.
        /// </summary>
        public override int getTotalPrintRows()
        {
            int rows = 1; //das Objekt selber

            if (isPitQuantity)
            {
                rows = 2; //zusätzlich Grab/Verfüllung
                if (internalQuantity.position.specificWeight != 0.0)
                {
                    rows++;
                }
            }
            else if (!isPipe)
            {
                if (GetCommentText() != string.Empty)
                {
                    rows++; //zusätzlich Kommentar
                }
            }

            return rows;
        }

        /// <summary>
        /// Writes the full formula rather than the results only.
        /// </summary>
        public override bool writeFormula()
        {
            return writeResult(false);
        }

        /// <summary>
        /// Writes additional comments, a name comment and one AUFREMO line. Its formula uses result
        /// x specific weight when the weight is nonzero. Returns true in every case.
        /// </summary>
        public override bool writeResultSimple(lvPosition actPos)
        {
            writeAdditionalComments(actPos);

            writeComment(actPos, fullName);
            string formula = GetFormula(actPos, true);

            string suc = writeFormula91(actPos, formula, Datenart11.Kennzeichen.AUFREMO);

            return true;
        }

        public override bool writeResult()
        {
            return writeResult(true);
        }

        /// <summary>
        /// Writes lines in a fixed order, each built from a new Datenart11 on the same link: pipe
        /// name, type-specific description lines, additional comments, the quantity line, then for
        /// weighted pits a weight comment and a weight line.
        /// </summary>
        public bool writeResult(bool onlyResults)
        {
            string strDescription = "";
            string strQuantity = "";
            string strSpecWeight = "";
            string formelWeight = "";

            Datenart11 da11Object = new Datenart11(cLink);
            da11Object.objectName = this.objectName;
            da11Object.flag = Datenart11.Kennzeichen.Stern;
            da11Object.position = internalQuantity.position;

            // The wrapped record's IDs and location name are overwritten from the link before the
            // quantity line is copied from it, so the written line carries the link's values.
            internalQuantity.brzOrtID = cLink.IF_GetBrzOrtID();
            internalQuantity.ktID = cLink.IF_GetKTID();
            internalQuantity.moID = cLink.IF_GetObjID();
            internalQuantity.locationID = cLink.IF_GetLocationID();
            internalQuantity.ortName = exportD11._Instance.GetOrtNameByID(cLink.IF_GetLocationID());

            // ParentPipe must be set here; the first starred comment is always the pipe's quantity
            // name.
            da11Object.commentText = ParentPipe.GetQuantityName();
            bool comOut = da11Object.createDA11LineVL(false, out formelWeight);

            if (isPitQuantity)
            {
                da11Object = new Datenart11(cLink);
                da11Object.objectName = this.objectName;
                da11Object.flag = Datenart11.Kennzeichen.Stern;
                da11Object.position = internalQuantity.position;

                strSpecWeight = internalQuantity.description;

                // The fill flag is taken from commentText: the last segment when there is no ";",
                // otherwise the second to last. For "a;J;", the split gives ["a","J",""], offset 2
                // selects "J".
                string[] descriptionParts = internalQuantity.description.Split(';');
                strDescription = descriptionParts[0];

                descriptionParts = internalQuantity.commentText.Split(';');
                int offset = 1;
                if (descriptionParts.Length > 1)
                {
                    offset = 2;
                }

                strDescription += ";Verfüllung J/N: " + descriptionParts[descriptionParts.Length - offset];
                // Comment lines are cut to 50 characters by getMaxStringLength.
                da11Object.commentText = exportTools._Instance.getMaxStringLength(strDescription, 50);
                comOut = da11Object.createDA11LineVL(false, out formelWeight);
            }
            else if (!isPipe)
            {
                da11Object = new Datenart11(cLink);
                da11Object.objectName = this.objectName;
                da11Object.flag = Datenart11.Kennzeichen.Stern;
                da11Object.position = internalQuantity.position;

                strSpecWeight = internalQuantity.description;
                strDescription = internalQuantity.description;

                string altText = "";
                int brei = -1;
                // A description over 50 characters that contains "Gewicht m/" is split there. For
                // example, with a 60-character text and the marker at index 40, the trimmed first
                // 40 characters go on one line and the weight part on a second.
                if (strDescription.Length > 50)
                {
                    if (strDescription.Contains("Gewicht m/"))
                    {
                        brei = strDescription.IndexOf("Gewicht m/");
                        if (brei >= 0)
                        {
                            altText = strDescription.Substring(brei, strDescription.Length - brei);
                            strDescription = strDescription.Substring(0, brei).Trim();
                        }
                    }
                }

                da11Object.commentText = exportTools._Instance.getMaxStringLength(strDescription, 50); //kürzt den String bei max. 50 Zeichen
                comOut = da11Object.createDA11LineVL(false, out formelWeight);

                if (altText != string.Empty)
                {
                    da11Object = new Datenart11(cLink);
                    da11Object.objectName = this.objectName;
                    da11Object.flag = Datenart11.Kennzeichen.Stern;
                    da11Object.position = internalQuantity.position;
                    da11Object.commentText = exportTools._Instance.getMaxStringLength(altText, 50); //kürzt den String bei max. 50 Zeichen
                    comOut = da11Object.createDA11LineVL(false, out formelWeight);
                }

                da11Object = new Datenart11(cLink);
                da11Object.objectName = this.objectName;
                da11Object.flag = Datenart11.Kennzeichen.Stern;
                da11Object.position = internalQuantity.position;

                // The short comment text goes next; when it is over 50 characters, only its first
                // two ";" segments are written, each on its own line, and later segments are
                // dropped.
                strDescription = GetCommentText(true);

                altText = "";
                if (strDescription.Length > 50)
                {
                    string[] descriptionParts = strDescription.Split(';');
                    strDescription = descriptionParts[0];
                    if (descriptionParts.Count() > 1)
                    {
                        altText = descriptionParts[1].Trim();
                    }
                }

                if (strDescription != string.Empty)
                {
                    da11Object.commentText = exportTools._Instance.getMaxStringLength(strDescription, 50); //kürzt den String bei max. 50 Zeichen
                    comOut = da11Object.createDA11LineVL(false, out formelWeight);
                }

                if (altText != string.Empty)
                {
                    da11Object = new Datenart11(cLink);
                    da11Object.objectName = this.objectName;
                    da11Object.flag = Datenart11.Kennzeichen.Stern;
                    da11Object.position = internalQuantity.position;
                    da11Object.commentText = exportTools._Instance.getMaxStringLength(altText, 50); //kürzt den String bei max. 50 Zeichen
                    comOut = da11Object.createDA11LineVL(false, out formelWeight);
                }
            }

            writeAdditionalComments(internalQuantity.position);

            // The quantity line comes from a copy of the record with its description cleared, so
            // the wrapped record's description stays intact.
            Datenart11 da11ObjectMenge = internalQuantity.createCopy(false);
            da11ObjectMenge.description = string.Empty;

            // In results-only mode, the formula becomes a plain value followed by "_": totalResult
            // when factor is nonzero, otherwise result, with the factor zeroed so it is not
            // applied again.
            if(onlyResults)
            {
                double quantity = da11ObjectMenge.result;
                if (da11ObjectMenge.factor != 0.0)
                {
                    quantity = da11ObjectMenge.totalResult;
                }

                da11ObjectMenge.factor = 0;
                da11ObjectMenge.formula = "";
                da11ObjectMenge.strValue = exportTools._Instance.formatDefaultStr(quantity) + "_";
            }

            bool suced = da11ObjectMenge.createDA11LineVL(true, out strQuantity);

            // For weighted pits, a kg/m3 comment is written, then an AUFREMO line combining the
            // text returned by the previous createDA11LineVL, "x" and the specific weight.
            if (isPitQuantity && internalQuantity.position.specificWeight != 0.0)
            {
                da11Object = new Datenart11(cLink);
                da11Object.objectName = this.objectName;
                da11Object.flag = Datenart11.Kennzeichen.Stern;
                da11Object.position = internalQuantity.position;

                strSpecWeight = exportTools._Instance.formatDefaultStr(internalQuantity.position.specificWeight);
                strDescription = "Gewicht gesamt(kg) = m3 * kg/m3: " + strSpecWeight + " kg/m3";
                da11Object.commentText = exportTools._Instance.getMaxStringLength(strDescription, 50); //kürzt den String bei max. 50 Zeichen
                comOut = da11Object.createDA11LineVL(false, out formelWeight);

                da11ObjectMenge = new Datenart11(cLink);
                da11ObjectMenge.objectName = this.objectName;
                da11ObjectMenge.flag = Datenart11.Kennzeichen.AUFREMO;
                da11ObjectMenge.position = internalQuantity.position;
                da11ObjectMenge.formula = "";
                da11ObjectMenge.strValue = strQuantity + "x" + strSpecWeight;

                suced = da11ObjectMenge.createDA11LineVL(true, out strQuantity);
            }

            // Returns true whatever the individual line writes reported.
            return true;
        }

        /// <summary>
        /// Writes nothing and returns false, which also makes SupplyQuantityGroup.writeFormula12
        /// return false.
        /// </summary>
        public override bool writeFormula12(System.IO.StreamWriter sw)
        {
            return false;
        }

        public string GetFormula(bool fullFormel = false)
        {
            return GetFormula(this.position, fullFormel);
        }


        /// <summary>
        /// Strips every "_" from the record's formula and appends exactly one. When fullFormel is
        /// set and the weight is nonzero, the formula is replaced by result x weight; result 4 and
        /// weight 1800 gives "4x1800_" as formatted.
        /// </summary>
        public string GetFormula(lvPosition actPos, bool fullFormel = false)
        {
            string formulaResult = "";
            
            bool suced = internalQuantity.getSimpleFormula(out formulaResult);
            formulaResult = formulaResult.Replace("_", "");

            if (fullFormel && internalQuantity.position.specificWeight != 0.0)
            {
                formulaResult = garvotorFormat.format(GetResult(), exportD11._Instance.intD11Precision) + "x" + garvotorFormat.format(internalQuantity.position.specificWeight, exportD11._Instance.intD11Precision);
            }

            formulaResult += "_";

            return formulaResult;
        }

        /// <summary>
        /// totalResult is used when factor is nonzero, otherwise result. With fullResult, it is
        /// multiplied by a nonzero specific weight: result 2, factor 0, weight 1800 gives 3600.
        /// </summary>
        public double GetResult(bool fullResult = false)
        {
            double result = 0.0;

            if (internalQuantity.factor != 0.0)
            {
                result = internalQuantity.totalResult;
            }
            else
            {
                result = internalQuantity.result;
            }
                       
            if (fullResult && internalQuantity.position.specificWeight != 0.0)
            {
                result *= internalQuantity.position.specificWeight;
            }

            return result;
        }

        /// <summary>
        /// The base copy creates the instance through createItself; the wrapped record is then
        /// replaced by the record's own createCopy(false), so the copy does not share it.
        /// </summary>
        public SupplyQuantity createCopy()
        {
            SupplyQuantity quantityCopy = (SupplyQuantity)base.createCopy();

            quantityCopy.internalQuantity = this.internalQuantity.createCopy(false);

            return quantityCopy;
        }

        protected override mengenObj createItself()
        {
            SupplyQuantity quantityCopy = new SupplyQuantity();
            return quantityCopy;
        }
    }
}
