/*
 * Builds DA11 output lines for volume quantities: star-flagged comment lines and formula-91 lines,
 * one per assigned position. volumeObjectSecodaryLayer gets its upper and lower areas and
 * thickness from the caller and its previous area from the layer before it. It writes a header for
 * its main position, or fallback comments, and then a value line for every position in its volume,
 * upper, lower and average-area lists. volumeObjectRectAngle pairs a required inner area with an
 * optional outer area that share one hole list, and volumeObjectRectAngleContainer groups several
 * of them. Both rectangle types implement the same interface and hand most of the work to
 * volumeObjectRectAngleFunctions, passing themselves in.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace callator;

/// <summary>
/// A volume layer that sits below an earlier layer. It reads that layer's lower area once, at
/// construction, as its previous area.
/// </summary>
public class volumeObjectSecodaryLayer : volumeObjectLayer
{
    /// <summary>
    /// lastLayer must not be null because it is dereferenced. A null position list becomes an empty
    /// list, so the foreach loops in the write methods need no null checks.
    /// </summary>
    public volumeObjectSecodaryLayer(volumeObjectLayer lastLayer, double upperArea, double lowerArea,
        double thickness, GmObjectInfo gmObjectInfo, lvPosition mainPosExt, List<lvPosition> LvPosListVolumeExt,
        List<lvPosition> LvPosListUpperExt, List<lvPosition> LvPosListLowerExt,
        List<lvPosition> LvPosListAverageAreaExt, clsCalculationLink cLinkExt)
    {
        objektType = da11Typ.hb;
        this.thickness = thickness;
        objectName = gmObjectInfo.ObjectName;
        SecondName = gmObjectInfo.SecondName;
        StationInfo = gmObjectInfo.StationInfo;
        plotName = gmObjectInfo.PlotName;
        UserComment = gmObjectInfo.UserComment;

        mainPos = mainPosExt;
        LvPosListVolume = LvPosListVolumeExt != null ? LvPosListVolumeExt : new List<lvPosition>();
        LvPosListUpper = LvPosListUpperExt ?? new List<lvPosition>();
        LvPosListLower = LvPosListLowerExt ?? new List<lvPosition>();
        LvPosListAverageArea = LvPosListAverageAreaExt ?? new List<lvPosition>();

        area1 = upperArea;
        // Copies the double value, so a later change to lastLayer's lower area does not reach this
        // layer.
        prevArea = lastLayer.LowerAreaValue;
        previousLayer = lastLayer;
        area2 = lowerArea;
        // Overwrites the plot name taken from gmObjectInfo above, so the previous layer's plot
        // name is the one kept.
        plotName = lastLayer.plotName;
        cLink = cLinkExt;
    }

    public double Thickness => thickness;

    /// <summary>
    /// Cuts the message to maxLength characters and writes it as one star-flagged DA11 line
    /// attached to whatever mainPos holds at call time. Callers therefore set mainPos before
    /// calling, and the return code is discarded.
    /// </summary>
    private void writeSingleLineComment(string message, int maxLength = 50)
    {
        var zw = exportTools._Instance.getMaxStringLength(message, maxLength);
        var da11Line = new Datenart11(cLink)
        {
            position = mainPos,
            objectName = fullName,
            flag = Datenart11.Kennzeichen.Stern,
            commentText = zw
        };
        var rc = da11Line.createDA11Line(false, out _, true);
    }

    /// <summary>
    /// Writes the formula form. With a main position it writes a header cut to 112 characters and
    /// stores MainPosValue on that position before printing it. The list loops print values without
    /// storing them on the positions.
    /// </summary>
    public override bool writeFormula()
    {
        string da11Line;
        var da11 = new Datenart11(cLink);
        var da11Comment = new Datenart11(cLink);

        if (mainPos != null)
        {
            da11.position = mainPos;
            da11.objectName = fullName;
            da11.flag = Datenart11.Kennzeichen.Stern;
            var zw = exportTools._Instance.getMaxStringLength(Functions.N_Kubatur + " " + fullName, 112);
            da11.commentText = zw;
            var rc = da11.createDA11Line(false, out da11Line, true);

            writeAdditionalComments(mainPos);
            mainPos.posSumValue = MainPosValue;
            var fd0 = writeFormula91(mainPos, string.Format(exportD11.d11Format, mainPos.posSumValue));
        }
        else
        {
            // Without a main position, the first upper position, or else the first lower one, is
            // borrowed so the fallback comments have a position to attach to.
            if (LvPosListUpper.Count > 0)
                mainPos = LvPosListUpper[0];
            else if (LvPosListLower.Count > 0)
                mainPos = LvPosListLower[0];
            else
                mainPos = null;

            writeSingleLineComment(Functions.N_Kubatur + " " + fullName);
            // Lists area1 and area2, then the thickness on the next line, each formatted with
            // exportD11.d11Format.
            writeSingleLineComment(Functions.zzHintergrundwert_uerVonNom + " " + string.Format(exportD11.d11Format, area1) + " " + Functions.und + " " + string.Format(exportD11.d11Format, area2));
            writeSingleLineComment(Functions.mu_deren_Differenz + " " + string.Format(exportD11.d11Format, thickness));
            writeAdditionalComments(mainPos);
            // Resets mainPos so that every later call still takes this fallback branch instead of
            // treating the borrowed position as the main one.
            mainPos = null;
        }

        //Volumen
        foreach (var posVolume in LvPosListVolume)
        {
            // Every volume position receives the same totalVolumeValue.
            var fxd0 = writeFormula91(posVolume, string.Format(exportD11.d11Format, totalVolumeValue));
        }

        //Obergeländefläche
        foreach (var posUpperVarea in LvPosListUpper)
        {
            var fd0 = writeFormula91(posUpperVarea, string.Format(exportD11.d11Format, area1));
        }

        //Untergeländefläche
        foreach (var posLowerVarea in LvPosListLower)
        {
            var fd0 = writeFormula91(posLowerVarea, string.Format(exportD11.d11Format, area2));
        }

        //Mittelfläche
        var midArea = MidArea;
        // MidArea is read once before the loop, so every average-area position gets the same
        // value.
        foreach (var posAverageArea in LvPosListAverageArea)
        {
            var fd0 = writeFormula91(posAverageArea, string.Format(exportD11.d11Format, midArea));
        }

        return true;
    }

    /// <summary>
    /// Chooses the area value by the role of actPos. Lower-list membership (matched by oz) or
    /// BaseArea geometry gives LowerAreaValue, upper membership or TopArea gives UpperAreaValue,
    /// and anything else keeps MidArea. The lower test runs first, so a position in both lists gets
    /// the lower value.
    /// </summary>
    public override bool writeResultSimple(lvPosition actPos)
    {
        writeAdditionalComments(actPos);
        writeComment(actPos, Functions.N_Kubatur + " " + fullName);

        var medianArea = MidArea;
        if (actPos != null)
        {
            if (LvPosListLower.Find(x => x.oz == actPos.oz) != null || actPos.myGeomType == geomType.BaseArea)
                medianArea = LowerAreaValue;
            else if (LvPosListUpper.Find(x => x.oz == actPos.oz) != null || actPos.myGeomType == geomType.TopArea)
                medianArea = UpperAreaValue;
            else if (LvPosListAverageArea.Find(x => x.oz == actPos.oz) != null ||
                     actPos.myGeomType == geomType.ReferenceSheet)
                medianArea = MidArea;
        }

        var formel = actPos.getDA11Formula91(medianArea, true, true);
        var fRes = writeFormula91(actPos, formel);

        return true;
    }

    /// <summary>
    /// Same layout as writeFormula, but the header is cut to 50 characters and the fallback writes
    /// only the name line. Each position gets its value stored in posSumValue before that value is
    /// formatted, so the stored and printed numbers agree.
    /// </summary>
    public override bool writeResult()
    {
        string da11Line;
        var da11 = new Datenart11(cLink);
        var da11Comment = new Datenart11(cLink);

        if (mainPos != null)
        {
            da11.position = mainPos;
            da11.objectName = fullName;
            da11.flag = Datenart11.Kennzeichen.Stern;
            var zw = exportTools._Instance.getMaxStringLength(Functions.N_Kubatur + " " + fullName, 50);
            da11.commentText = zw;
            var rc = da11.createDA11Line(false, out da11Line, true);

            writeAdditionalComments(mainPos);
            mainPos.posSumValue = MainPosValue;
            var fd0 = writeFormula91(mainPos, string.Format(exportD11.d11Format, mainPos.posSumValue));
        }
        else
        {
            if (LvPosListUpper.Count > 0)
                mainPos = LvPosListUpper[0];
            else if (LvPosListLower.Count > 0)
                mainPos = LvPosListLower[0];
            else
                mainPos = null;
            writeSingleLineComment(Functions.N_Kubatur + " " + fullName);
            mainPos = null;
        }

        //Volumen
        foreach (var posVolume in LvPosListVolume)
        {
            posVolume.posSumValue = totalVolumeValue;
            var fxd0 = writeFormula91(posVolume, string.Format(exportD11.d11Format, posVolume.posSumValue));
        }

        //Obergeländefläche
        foreach (var posUpperVarea in LvPosListUpper)
        {
            // Uses UpperAreaValue and LowerAreaValue here rather than the raw area1 and area2 that
            // writeFormula prints.
            posUpperVarea.posSumValue = UpperAreaValue;
            var fd0 = writeFormula91(posUpperVarea, string.Format(exportD11.d11Format, posUpperVarea.posSumValue));
        }

        //Untergeländefläche
        foreach (var posLowerVarea in LvPosListLower)
        {
            posLowerVarea.posSumValue = LowerAreaValue;
            var fd0 = writeFormula91(posLowerVarea, string.Format(exportD11.d11Format, posLowerVarea.posSumValue));
        }

        //Mittelfläche
        var midArea = MidArea;
        foreach (var posAverageArea in LvPosListAverageArea)
        {
            posAverageArea.posSumValue = midArea;
            var fd0 = writeFormula91(posAverageArea, string.Format(exportD11.d11Format, posAverageArea.posSumValue));
        }

        return true;
    }

    /// <summary>
    /// Writes nothing to sw and reports false.
    /// </summary>
    public override bool writeFormula12(System.IO.StreamWriter sw)
    {
        return false;
    }
}

/// <summary>
/// Groups several rectangle volumes into one object and takes its calculation link from the first
/// element's inner area.
/// </summary>
public class volumeObjectRectAngleContainer : mengenObj, garvotor_interface_volumeObjectRectAngle
{
    private List<volumeObjectRectAngle> volumeList = new();
    private lvPosition mainPos;

    /// <summary>
    /// LvPosList must not be null. Its first entry becomes mainPos. With an empty volumeList, cLink
    /// is not assigned by this constructor.
    /// </summary>
    public volumeObjectRectAngleContainer(List<volumeObjectRectAngle> volumeList, string objectName, string plotName,
        List<lvPosition> LvPosList, List<subtractArea> holeList)
    {
        objektType = da11Typ.hb;
        this.volumeList = volumeList;
        this.objectName = objectName;
        this.plotName = plotName;
        SArea = holeList;
        if (LvPosList.Count > 0)
            mainPos = LvPosList[0];

        if (volumeList.Count > 0) cLink = volumeList[0].InnerArea.cLink;
    }

    public List<volumeObjectRectAngle> VolumeList { get => volumeList; set => volumeList = value; }

    /// <summary>
    /// Counts one row for each inner and outer area in every element. Deduction rows are added only
    /// for the first element that has each kind of area. Example: two elements, each with an inner
    /// area (2 deductions) and an outer area (1 deduction), give 1+2+1+1 for the first, plus 1+1
    /// for the second, which is 7 rows before the result rows.
    /// </summary>
    public override int getTotalPrintRows()
    {
        var firstInnerArea = true;
        var firstOuterArea = true;

        var iRetRows = 0;

        foreach (var volObj in volumeList)
        {
            if (volObj.InnerArea != null)
            {
                iRetRows++; //Ebene + ev. Angabe außen
                if (firstInnerArea)
                {
                    iRetRows += volObj.InnerArea.SArea.Count; //Abzüge/Zugaben
                    firstInnerArea = false;
                }
            }

            if (volObj.OuterArea != null)
            {
                iRetRows++; //Ebene + ev. Angabe außen
                if (firstOuterArea)
                {
                    iRetRows += volObj.OuterArea.SArea.Count; //Abzüge/Zugaben
                    firstOuterArea = false;
                }
            }
        }

        return iRetRows + getResultPrintRows();
    }

    public override bool writeFormula()
    {
        return volumeObjectRectAngleFunctions.WriteFormula(this);
    }

    /// <summary>
    /// Writes the extra and name comments, then one formula-91 line whose formula comes from the
    /// helper for this position.
    /// </summary>
    public override bool writeResultSimple(lvPosition actPos)
    {
        writeAdditionalComments(actPos);
        writeComment(actPos, Functions.N_Kubatur + " " + fullName);
        var formel = volumeObjectRectAngleFunctions.GetFormula(this, actPos);
        var fRes = writeFormula91(actPos, formel);

        return true;
    }

    public override bool writeResult()
    {
        return volumeObjectRectAngleFunctions.WriteResult(this);
    }

    public override bool writeFormula12(System.IO.StreamWriter sw)
    {
        return false;
    }

    #region garvotor_interface_volumeObjectRectAngle Members

    public string IF_GetFullName()
    {
        return fullName;
    }

    public clsCalculationLink IF_GetCalculationLink()
    {
        return cLink;
    }

    public Guid IF_GetMoID()
    {
        return cLink.IF_GetObjID();
    }

    public List<lvPosition> IF_GetLVPosList()
    {
        return lvPosListDirect;
    }

    public List<subtractArea> IF_GetSAreaList()
    {
        return SArea;
    }

    /// <summary>
    /// Only the first element supplies the main area. It returns null when the list is empty.
    /// </summary>
    public elementArea IF_GetMainArea()
    {
        if (volumeList.Count > 0)
            return volumeList[0].IF_GetMainArea();
        return null;
    }

    /// <summary>
    /// The first element's thickness stands for the whole group, and 0 is returned when the list is
    /// empty.
    /// </summary>
    public double IF_GetThickness()
    {
        if (volumeList.Count > 0)
            return volumeList[0].IF_GetThickness();
        return 0;
    }

    public string IF_GetMeterLengthText()
    {
        return volumeObjectRectAngleFunctions.GetMeterLengthText(this);
    }

    /// <summary>
    /// Adds the element totals, which are already rounded to 3 decimals, and rounds the sum again.
    /// Example: 10.5 + 4.25 gives 14.75.
    /// </summary>
    public double IF_GetTotalInnerArea()
    {
        var resultValue = 0.0;
        foreach (var volObj in volumeList)
            resultValue = resultValue + volObj.IF_GetTotalInnerArea();
        return Math.Round(resultValue, 3);
    }

    public double IF_GetTotalOuterArea()
    {
        var resultValue = 0.0;
        foreach (var volObj in volumeList)
            resultValue = resultValue + volObj.IF_GetTotalOuterArea();
        return Math.Round(resultValue, 3);
    }

    public double IF_GetTotalInnerAreaWithSub(bool isAreaPos)
    {
        return volumeObjectRectAngleFunctions.GetTotalInnerAreaWithSub(this, isAreaPos);
    }

    public double IF_GetTotalOuterAreaWithSub(bool isAreaPos)
    {
        return volumeObjectRectAngleFunctions.GetTotalOuterAreaWithSub(this, isAreaPos);
    }

    public string IF_GetFormula(lvPosition pos, string mainInnerRefPageNumber,
        string mainOuterRefPageNumber)
    {
        return volumeObjectRectAngleFunctions.GetFormula(this, pos, mainInnerRefPageNumber, mainOuterRefPageNumber);
    }

    public string IF_GetFormula(lvPosition pos)
    {
        return volumeObjectRectAngleFunctions.GetFormula(this, pos);
    }

    public double IF_GetTotalValue(lvPosition pos)
    {
        return volumeObjectRectAngleFunctions.GetTotalValue(this, pos);
    }

    /// <summary>
    /// Writes the inner or outer line of every element with its list index and a last-element flag.
    /// Labels are therefore numbered from 1, and only the last line can get the Z flag. Deductions
    /// are written once, after all elements.
    /// </summary>
    public bool IF_WriteFormulaByPos(lvPosition currentPos, ref string mainRefPageNumber,
        bool isFollwingPos, bool isInner)
    {
        elementArea mainArea = null;
        foreach (var volObj in volumeList)
        {
            elementArea currentMainArea;
            // IndexOf returns the first match, so an element listed twice gets the number of its
            // first occurrence.
            var successWrite = volObj.writeFormulaByPos(currentPos, ref mainRefPageNumber, isInner, out currentMainArea,
                volumeList.IndexOf(volObj), volObj == volumeList.Last());
            // Keeps the first non-null area as the one the deductions are written against.
            if (currentMainArea != null && mainArea == null)
                mainArea = currentMainArea;
        }

        // mainArea stays null when no element has the requested area.
        volumeObjectRectAngleFunctions.SubstractArea(mainArea, currentPos, ref mainRefPageNumber, isFollwingPos);

        return true;
    }

    #endregion
}

/// <summary>
///     Volumen linear inner und outer gegeneinander abrechnen
/// </summary>
public class volumeObjectRectAngle : mengenObj, garvotor_interface_volumeObjectRectAngle
{
    /// <summary>
    /// innerArea is required because the constructor dereferences it; outerArea may be null.
    /// </summary>
    private readonly elementArea innerArea;
    private readonly elementArea outerArea;

    private lvPosition mainPos;

    /// <summary>
    /// Gives both areas the plot name and the same hole list and initialises their deductions. Only
    /// the inner area receives LvPosList as its direct positions, and cLink is taken from it.
    /// </summary>
    public volumeObjectRectAngle(elementArea innerArea, elementArea outerArea, string objectName, string plotName,
        List<lvPosition> LvPosList, List<subtractArea> holeList)
    {
        objektType = da11Typ.hb;

        this.innerArea = innerArea;
        this.outerArea = outerArea;
        this.objectName = objectName;
        this.plotName = plotName;
        SArea = holeList;
        if (LvPosList.Count > 0)
            mainPos = LvPosList[0];

        innerArea.plotName = plotName;
        innerArea.SArea = holeList;
        innerArea.iniSubstractAreas();
        innerArea.LvPosListDirect = LvPosList;

        if (outerArea != null)
        {
            outerArea.plotName = plotName;
            outerArea.SArea = holeList;
            outerArea.iniSubstractAreas();
        }

        cLink = innerArea.cLink;
    }

    public elementArea InnerArea => innerArea;
    public elementArea OuterArea => outerArea;

    /// <summary>
    /// Each present area adds one row for its plane and one row per deduction. Example: inner and
    /// outer areas with 2 deductions each give 3+3, which is 6 rows before the result rows.
    /// </summary>
    public override int getTotalPrintRows()
    {
        var iRetRows = 0;

        if (innerArea != null)
        {
            iRetRows += innerArea.SArea.Count; //Abzüge/Zugaben
            iRetRows++; //Ebene + ev. Angabe außen
        }

        if (outerArea != null)
        {
            iRetRows += outerArea.SArea.Count; //Abzüge/Zugaben
            iRetRows++; //Ebene + ev. Angabe außen
        }

        return iRetRows + getResultPrintRows();
    }

    public override bool writeFormula()
    {
        return volumeObjectRectAngleFunctions.WriteFormula(this);
    }

    /// <summary>
    /// Selects the inner or outer area. It returns false without writing when that area is missing,
    /// which happens for an outer request on an object without an outer area.
    /// </summary>
    public bool writeFormulaByPos(lvPosition currentPos, ref string mainRefPageNumber, bool isInner,
        out elementArea currentArea, int subareaIndex = -1, bool isLastSubarea = true)
    {
        currentArea = innerArea;
        if (!isInner) currentArea = outerArea;

        if (currentArea != null)
        {
            var commentAdd = "";
            // With an outer area present, the label is Functions.N_innen or Functions.N_aussen,
            // followed by subareaIndex+1 when an index is given; index 0 yields 1. Without an
            // outer area, only an indexed call gets an N_Ebene label, and otherwise the label is
            // empty.
            if (outerArea != null)
            {
                if (isInner)
                {
                    commentAdd = Functions.N_innen;
                    if (subareaIndex >= 0) commentAdd = Functions.N_innen + " " + (subareaIndex + 1);
                }
                else
                {
                    commentAdd = Functions.N_aussen;
                    if (subareaIndex >= 0) commentAdd = Functions.N_aussen + " " + (subareaIndex + 1);
                }
            }
            else
            {
                if (subareaIndex >= 0) commentAdd = Functions.N_Ebene + " " + (subareaIndex + 1);
            }

            // The Z flag is set only on the last subarea and only when its area has no deductions.
            // Otherwise the line stays unflagged so deduction lines can follow.
            var kennz = Datenart11.Kennzeichen.leer;
            if (isLastSubarea)
                if (currentArea.SArea.Count == 0)
                    kennz = Datenart11.Kennzeichen.Z;

            // lPos is a local passed by ref, and its result is not used afterwards.
            lvPosition lPos = null;
            currentArea.writeResultByPos(currentPos, ref lPos, ref mainRefPageNumber, commentAdd, kennz, false);

            return true;
        }

        return false;
    }

    public override bool writeResultSimple(lvPosition actPos)
    {
        writeAdditionalComments(actPos);
        writeComment(actPos, Functions.N_Kubatur + " " + fullName);
        var formel = volumeObjectRectAngleFunctions.GetFormula(this, actPos);
        var fRes = writeFormula91(actPos, formel);

        return true;
    }

    public override bool writeResult()
    {
        return volumeObjectRectAngleFunctions.WriteResult(this);
    }

    public override bool writeFormula12(System.IO.StreamWriter sw)
    {
        return false;
    }

    #region garvotor_interface_volumeObjectRectAngle Members

    public string IF_GetFullName()
    {
        return fullName;
    }

    public clsCalculationLink IF_GetCalculationLink()
    {
        return cLink;
    }

    public Guid IF_GetMoID()
    {
        return cLink.IF_GetObjID();
    }

    public List<lvPosition> IF_GetLVPosList()
    {
        return lvPosListDirect;
    }

    public List<subtractArea> IF_GetSAreaList()
    {
        return SArea;
    }

    public elementArea IF_GetMainArea()
    {
        return innerArea;
    }

    public double IF_GetThickness()
    {
        return innerArea.Thickness;
    }

    public string IF_GetMeterLengthText()
    {
        return volumeObjectRectAngleFunctions.GetMeterLengthText(this);
    }

    public double IF_GetTotalInnerArea()
    {
        var resultValue = 0.0;
        if (innerArea != null)
            resultValue = resultValue + innerArea.getTotalArea();
        return Math.Round(resultValue, 3);
    }

    /// <summary>
    /// Falls back to the inner area when there is no outer area, so a single-area object reports
    /// the same value for inner and outer.
    /// </summary>
    public double IF_GetTotalOuterArea()
    {
        var resultValue = 0.0;
        if (outerArea != null)
            resultValue = resultValue + outerArea.getTotalArea();
        else if (innerArea != null)
            resultValue = resultValue + innerArea.getTotalArea();
        return Math.Round(resultValue, 3);
    }

    public double IF_GetTotalInnerAreaWithSub(bool isAreaPos)
    {
        return volumeObjectRectAngleFunctions.GetTotalInnerAreaWithSub(this, isAreaPos);
    }

    public double IF_GetTotalOuterAreaWithSub(bool isAreaPos)
    {
        return volumeObjectRectAngleFunctions.GetTotalOuterAreaWithSub(this, isAreaPos);
    }

    public string IF_GetFormula(lvPosition pos, string mainInnerRefPageNumber,
        string mainOuterRefPageNumber)
    {
        return volumeObjectRectAngleFunctions.GetFormula(this, pos, mainInnerRefPageNumber, mainOuterRefPageNumber);
    }

    public string IF_GetFormula(lvPosition pos)
    {
        return volumeObjectRectAngleFunctions.GetFormula(this, pos);
    }

    public double IF_GetTotalValue(lvPosition pos)
    {
        return volumeObjectRectAngleFunctions.GetTotalValue(this, pos);
    }

    /// <summary>
    /// Uses the default index -1 and last flag true, so the line is unnumbered and may get the Z
    /// flag.
    /// </summary>
    public bool IF_WriteFormulaByPos(lvPosition currentPos, ref string mainRefPageNumber,
        bool isFollwingPos, bool isInner)
    {
        elementArea mainArea;
        var successWrite = writeFormulaByPos(currentPos, ref mainRefPageNumber, isInner, out mainArea);

        // When an outer area is requested but missing, mainArea is null here and the helper is
        // still called.
        volumeObjectRectAngleFunctions.SubstractArea(mainArea, currentPos, ref mainRefPageNumber, isFollwingPos);

        return true;
    }

    #endregion
}
