/*
 * Models a layer-shaped body whose volume is the mean of an upper and a lower area times a
 * constant thickness. When the main position is measured in kg, that volume is also multiplied by
 * a specific weight. The area, average-area and volume writers each emit Datenart11 lines. They
 * keep the reference level returned by createDA11Line in area1PageNum, area2PageNum or
 * averageAreaPageNum, so later lines and the volume formula can cite earlier lines instead of
 * repeating numbers. The area lines must therefore be written before writeVolumeResult and
 * writeAdditionalFormulas, whose output reads those stored references.
 */
using System;
using System.Collections.Generic;
using fennoNor;
using BB = callator;

namespace callator
{
    public class volumeObjectLayer : mengenObj
    {
        /// <summary>
        /// Constant layer height; it is the multiplier in totalVolumeValue and in both volume
        /// formula strings.
        /// </summary>
        protected double thickness;
        public    lvPosition mainPos;
        /// <summary>
        /// Positions that receive the volume, the mean area, the area1 value and the area2 value
        /// respectively; getAllPositions, getPosByOZ and hasAnyPosition read all four, so they must
        /// be non-null before those are called, even though the area1 and area2 lists start out
        /// null.
        /// </summary>
        public    List<lvPosition> LvPosListVolume;
        public    List<lvPosition> LvPosListAverageArea;
        public    List<lvPosition> LvPosListUpper    = null;
        public    List<lvPosition> LvPosListLower    = null;
        public    volumeObjectLayer previousLayer;
        /// <summary>
        /// Reference levels of the last line written for area1 and area2; empty until
        /// writeUpperAreaAsRef or writeLowerArea runs, then cited by formulaD11 and
        /// writeAdditionalFormulas.
        /// </summary>
        public String               area1PageNum = "";
        public String               area2PageNum = "";
        /// <summary>
        /// Extra reference levels appended after area1PageNum, separated by semicolons, when the
        /// area1 line is written as a reference.
        /// </summary>
        public List<String>         offsetPageNumList = new List<String>();
        public List<String>         stripePageNumList = new List<String>();
        /// <summary>
        /// Reference level of the mean-area line written as a number, reused by later mean-area
        /// lines.
        /// </summary>
        internal String             averageAreaPageNum { get; set; }
  
        /// <summary>
        /// Picks the main position's value by unit: tonnes and kilograms get the volume, and square
        /// metres get area1, area2 or their mean by geometry type. Any other unit or geometry falls
        /// back to the volume; for example, sqm with AverageArea and areas 100 and 60 gives 80.
        /// </summary>
        protected double MainPosValue {
            get
            {
                switch (mainPos.unit)
                {
                    case _Unit.th:
                    case _Unit.kg:
                        return totalVolumeValue;
                    case _Unit.sqm:
                        switch (mainPos.myGeomType)
                        {
                            case geomType.TopArea:
                                return area1;
                            case geomType.BaseArea:
                                return area2;
                            case geomType.AverageArea:
                                return MidArea;
                            case geomType.Volume:
                            case geomType.Undefined:
                            default:
                                break;
                        }

                        break;
                    default:
                        break;
                }

                return totalVolumeValue;
            }
        }

        public String formulaPrintUpperArea => String.Format(exportD11.d11Format, area1);
        public String formulaPrintLowerArea => String.Format(exportD11.d11Format, area2);
        public String formulaPrintAverageArea => String.Format(exportD11.d11Format, MidArea);

        protected double      prevArea;
        public    double PrevAreaValue => prevArea;
        protected double     area1;

        public double LowerAreaValue => area2;

        public double UpperAreaValue => area1;
        protected double     area2;

        /// <summary>
        /// Arithmetic mean of the two areas, e.g. 100 and 60 give 80; every volume value is built
        /// on it.
        /// </summary>
        internal double MidArea => (UpperAreaValue + LowerAreaValue) / 2;

        public String areaUnit    => "m²";
        /// <summary>
        /// Tonnes when the main position counts kilograms, otherwise cubic metres; mainPos must be
        /// set.
        /// </summary>
        public String volumeUnit
        {
            get
            {
                if (mainPos.unit == _Unit.kg)
                    return "t";
                else
                    return "m³";
            }
        }

        /// <summary>
        /// Mean area times thickness, and also times the specific weight when the main position is
        /// in kg. Areas 100 and 60 with thickness 0.5 give 40, and with specific weight 1.8 give
        /// 72. Without a main position the kg branch is skipped.
        /// </summary>
        public double totalVolumeValue
        {
            get
            {
                if (mainPos?.unit == _Unit.kg)
                {
                    // Reading this getter can open a modal dialog when no specific weight is known
                    // yet. The entered value is stored on mainPos and on the matching
                    // Leistungsverzeichnis stage, so later reads ask again only while the stored
                    // value is still zero.
                    if (mainPos.specificWeight == 0)
                    {
                        frmSpecificWeight fW = new frmSpecificWeight(mainPos.ShortText);

                        var test = fW.ShowDialog();

                        mainPos.specificWeight = fW.specWeight;

                        var pos = sytaTec.Leistungsverzeichnis.Instance.GetStufe(mainPos.oz);
                        if (pos != null)
                        {
                            pos.SpezifischesGewicht = fW.specWeight;
                        }
                    }

                    return ((area1 + area2) / 2) * thickness * mainPos.specificWeight;
                    
                }
                else
                    return ((area1 + area2) / 2) * thickness;
            }
        }
        /// <summary>
        /// Writes the area1 line for actPos. With no earlier reference the value is area1 formatted
        /// to the export precision; otherwise the line cites area1PageNum and each offset
        /// reference, e.g. "12" with offsets "14" and "15" gives "12;14;15;". The new reference
        /// level replaces area1PageNum, so repeated calls chain each line to the one before.
        /// </summary>
        public void writeUpperAreaAsRef(lvPosition actPos, bool hasFactors)
        {
            Datenart11 new_Da11Data   = new Datenart11(cLink);
            String                     strRefLevel = "";
            writeComment(actPos, "Flächenelement ( unten ) in "+fullName);

            actPos.posSumValue = area1;
            new_Da11Data.position   = actPos;
            new_Da11Data.objectName = fullName;
            if (hasFactors == true)
                new_Da11Data.flag = Datenart11.Kennzeichen.H;
            else
                new_Da11Data.flag = Datenart11.Kennzeichen.leer;

            new_Da11Data.description = _Constants.OZ_ANSCHLUSSHOEHE;
            new_Da11Data.formula     = _Constants.SYMBOL_TILDE;

            
            if (area1PageNum != String.Empty)
            {
                new_Da11Data.strValue = area1PageNum;

                foreach(var str in offsetPageNumList)
                {
                    new_Da11Data.strValue += BB._Constants.SYMBOL_SEMICOLON + str;
                }                
            }
            else
            {
                new_Da11Data.strValue = garvotorFormat.format(area1, exportD11._Instance.intD11Precision);
            }

            new_Da11Data.strValue   += _Constants.SYMBOL_SEMICOLON;

            new_Da11Data.createDA11Line(false, out strRefLevel, true);

            area1PageNum = strRefLevel;
        }
        /// <summary>
        /// Always writes area2 as a number and stores the new reference level in area2PageNum for
        /// formulaD11 and writeAdditionalFormulas.
        /// </summary>
        public void writeLowerArea(lvPosition actPos, bool hasFactors)
        {
            Datenart11 new_Da11Data   = new Datenart11(cLink);
            String                     strRefLevel = "";
            writeComment(actPos, "Flächenelement ( oben ) in "+fullName);

            actPos.posSumValue = area2;
            new_Da11Data.position   = actPos;
            new_Da11Data.objectName = fullName;
            if (hasFactors == true)
                new_Da11Data.flag = Datenart11.Kennzeichen.H;
            else
                new_Da11Data.flag = Datenart11.Kennzeichen.leer;
            
            new_Da11Data.description = _Constants.OZ_ANSCHLUSSHOEHE;
            
            
            new_Da11Data.formula  = _Constants.SYMBOL_TILDE;
            new_Da11Data.strValue = garvotorFormat.format(area2, exportD11._Instance.intD11Precision);
            new_Da11Data.strValue += _Constants.SYMBOL_SEMICOLON;

            new_Da11Data.createDA11Line(false, out strRefLevel, true);

            area2PageNum = strRefLevel;
        }

        /// <summary>
        /// Writes the mean area for lvPos. When refPreviousPageNum is set and a mean-area line
        /// already exists, the new line only cites averageAreaPageNum, with the empty flag, and the
        /// stored reference stays unchanged. Otherwise MidArea is written as a number and its
        /// reference level becomes averageAreaPageNum.
        /// </summary>
        protected void writeAverageArea(lvPosition lvPos, bool hasFactors,bool refPreviousPageNum = false)
        {
            Datenart11 new_Da11Data   = new Datenart11(cLink);
            String strRefLevel = "";
            writeComment(lvPos, "Mittelarea in "+fullName);

            double Value = MidArea;
            // Set before either branch so the position carries the mean even when only a reference
            // is written.
            lvPos.posSumValue = Value;

            if (refPreviousPageNum == true)
            {
                if (!String.IsNullOrEmpty(averageAreaPageNum))
                {
                    new_Da11Data.position   = lvPos;
                    new_Da11Data.objectName = fullName;
                    new_Da11Data.flag = Datenart11.Kennzeichen.leer;
                    new_Da11Data.description = _Constants.OZ_ANSCHLUSSHOEHE;
                    new_Da11Data.formula     = _Constants.SYMBOL_TILDE;
                
                    new_Da11Data.strValue    = averageAreaPageNum;
                    new_Da11Data.strValue += _Constants.SYMBOL_SEMICOLON;
                    
                    new_Da11Data.createDA11Line(false,out strRefLevel, true);
                    
                    return;
                }
            }
            
            new_Da11Data.position   = lvPos;
            new_Da11Data.objectName = fullName;
            
            if (hasFactors == true)
                new_Da11Data.flag = Datenart11.Kennzeichen.H;
            else
                new_Da11Data.flag = Datenart11.Kennzeichen.leer;
            
            new_Da11Data.description = _Constants.OZ_ANSCHLUSSHOEHE;
            new_Da11Data.formula     = _Constants.SYMBOL_TILDE;
            new_Da11Data.strValue    = garvotorFormat.format(Value, exportD11._Instance.intD11Precision);
            new_Da11Data.strValue   += _Constants.SYMBOL_SEMICOLON;

            bool erg = new_Da11Data.createDA11Line(false, out strRefLevel, true);
            
            averageAreaPageNum = strRefLevel;
        }

        /// <summary>
        /// Volume formula built from references instead of numbers: the sum of area1PageNum and
        /// area2PageNum, then the formatted thickness, then times the specific weight for kg,
        /// closed by a semicolon. With references "12" and "13" it reads the sum symbol, "12;13;"
        /// and the thickness. The area lines must be written first, otherwise both reference fields
        /// are still empty.
        /// </summary>
        public string formulaD11
        {
            get
            {
                string format = exportD11.d11Format;
			
                string formel = _Constants.SYMBOL_SUM + area1PageNum + BB._Constants.SYMBOL_SEMICOLON + area2PageNum + BB._Constants.SYMBOL_SEMICOLON + String.Format(format,thickness);
                
                if(mainPos.unit == _Unit.kg)
                    formel += _Constants.SYMBOL_MULT + String.Format(format,mainPos.specificWeight);

                formel += _Constants.SYMBOL_SEMICOLON;
                return formel;
            }
        }

        /// <summary>
        /// Collects mainPos when present, then all four lists in this order; every list must be
        /// non-null here.
        /// </summary>
        public override List<lvPosition> getAllPositions()
        {
            List<lvPosition> retList = new List<lvPosition>();
            if (mainPos != null)
                retList.Add(mainPos);
            retList.AddRange(LvPosListVolume);
            retList.AddRange(LvPosListAverageArea);
            retList.AddRange(LvPosListUpper);
            retList.AddRange(LvPosListLower);
            return retList;
        }

        /// <summary>
        /// Falls back to the first position of the volume, mean-area, area1 and area2 lists in that
        /// order, and returns an empty string when all are empty.
        /// </summary>
        public override string getMainPositionOZ()
        {
            if (mainPos != null)
                return mainPos.oz;
            else
            {
                if (LvPosListVolume.Count > 0)
                    return LvPosListVolume[0].oz;
                if (LvPosListAverageArea.Count > 0)
                    return LvPosListAverageArea[0].oz;
                if (LvPosListUpper.Count > 0)
                    return LvPosListUpper[0].oz;
                if (LvPosListLower.Count > 0)
                    return LvPosListLower[0].oz;
            }
            return "";
        }
        public override bool hasAnyPosition()
        {
            if (mainPos != null || 
                LvPosListVolume.Count > 0 || 
                LvPosListAverageArea.Count > 0 ||
                LvPosListUpper.Count > 0 ||
                LvPosListLower.Count > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// For each position of the area2 list (isLower) or the area1 list, writes a star comment
        /// cut to 50 characters and then a line whose value is only that area's stored reference
        /// level plus a semicolon. The area line must already have been written; with an empty
        /// reference the value is just a semicolon.
        /// </summary>
        public void writeAdditionalFormulas(bool isLower)
        {
            string refNum = area1PageNum;
            
            List<lvPosition> vList   = null;
            if(isLower == true)
            {
                vList   = LvPosListLower;
                refNum  = area2PageNum;
            }
            else
            {
                vList   = LvPosListUpper;
                refNum  = area1PageNum;
            }
            
            Datenart11 new_Da11Data   = null;
            String strRefLevel = "";
            
            foreach(var pos in vList)
            {
                Datenart11 da11Kommentar  = new Datenart11(cLink);
                new_Da11Data   = new Datenart11(cLink);
                
                da11Kommentar.position = pos;
                da11Kommentar.objectName = fullName;
                da11Kommentar.flag = Datenart11.Kennzeichen.Stern;
                da11Kommentar.commentText = exportTools._Instance.getMaxStringLength("Additional Formulas In " + fullName, 50);
                bool erg = da11Kommentar.createDA11Line(false, out strRefLevel, true);

                if (isLower == false)
                    pos.posSumValue = area1;
                else
                    pos.posSumValue = area2;
                
                new_Da11Data.position   = pos;
                new_Da11Data.objectName = fullName;
                new_Da11Data.flag = Datenart11.Kennzeichen.leer;
                new_Da11Data.description = _Constants.OZ_ANSCHLUSSHOEHE;
                new_Da11Data.formula     = _Constants.SYMBOL_TILDE;
                new_Da11Data.strValue    = refNum + _Constants.SYMBOL_SEMICOLON;

                erg = new_Da11Data.createDA11Line(false, out strRefLevel, true);
            }
        }
        /// <summary>
        /// Printable counterpart of formulaD11, using the numeric areas instead of reference
        /// levels.
        /// </summary>
        public string formulaPrintVolume => _Constants.SYMBOL_SUM + String.Format(exportD11.d11Format,area1) + BB._Constants.SYMBOL_SEMICOLON + String.Format(exportD11.d11Format, area2) + BB._Constants.SYMBOL_SEMICOLON + String.Format(exportD11.d11Format, thickness) + (mainPos.unit == _Unit.kg ? _Constants.SYMBOL_MULT + String.Format(exportD11.d11Format, mainPos.specificWeight) : "") + _Constants.SYMBOL_SEMICOLON;

        public bool writeVolumeResult()
        {
            return writeVolumeResult(mainPos);
        }

        /// <summary>
        /// Writes a star comment cut to 112 characters, the additional comments and then the volume
        /// formula for volPos. totalVolumeValue is read before formulaD11 is built, so a missing
        /// specific weight is requested and stored before the formula text includes it. Always
        /// returns true.
        /// </summary>
        public bool writeVolumeResult(lvPosition volPos)
        {
            Datenart11 da11Kommentar = new Datenart11(cLink);
            Datenart11 new_Da11Data  = new Datenart11(cLink);
            String strRefLevel = "";
            da11Kommentar.position = volPos;
            da11Kommentar.objectName = fullName;
            da11Kommentar.flag = Datenart11.Kennzeichen.Stern;
            da11Kommentar.commentText = exportTools._Instance.getMaxStringLength("Settlement volume of "+fullName, 112);
            bool erg = da11Kommentar.createDA11Line(false, out strRefLevel, true);
            
            writeAdditionalComments(volPos);

            volPos.posSumValue      = totalVolumeValue;
            
            writeFormula91(volPos, formulaD11, Datenart11.Kennzeichen.leer);

            return true;
        }

        /// <summary>
        /// Returns the first position whose oz equals OZ, searching the direct list and then the
        /// volume, mean-area, area1 and area2 lists; returns null when none matches.
        /// </summary>
        public override lvPosition getPosByOZ(string OZ)
        {
            foreach (var pos in lvPosListDirect)
            {
                if (pos.oz.Equals(OZ))
                {
                    return pos;
                }
            }
            
            foreach (var pos in LvPosListVolume)
            {
                if (pos.oz.Equals(OZ))
                {
                    return pos;
                }
            }
            
            foreach (var pos in LvPosListAverageArea)
            {
                if (pos.oz.Equals(OZ))
                {
                    return pos;
                }
            }
            
            foreach (var pos in LvPosListUpper)
            {
                if (pos.oz.Equals(OZ))
                {
                    return pos;
                }
            }
            
            foreach (var pos in LvPosListLower)
            {
                if (pos.oz.Equals(OZ))
                {
                    return pos;
                }
            }

            return null;
        }
    }
}
