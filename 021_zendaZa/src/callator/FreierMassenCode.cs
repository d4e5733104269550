/*
 * Builds quantity takeoff output for 3D volume objects, in two classes. VolumeObjectFree filters a
 * component's QTO rule into per-quantity lists of bill-of-quantities positions at construction.
 * Its writeFormula and writeResult each run the same validity check and container preparation,
 * then walk those lists in a fixed order, pulling area values from a printBuffer. writeFormula
 * emits formula lines, including per-hole deductions judged by the VOB rules. writeResult emits
 * plain values and adds them to each position's running sum. The obsolete volumeObject derives a
 * volume from the mean of two triangulated areas times a thickness.
 */
using System;
using zendaZa;
using solvino;
using garvotor_icons;
using ralvelin;
using fennoNor;
using zalroRia;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using static zendaZa.garvotor_d11Export.garvotor_VOB_Rules;

namespace callator
{
    /// <summary>
    /// Each instance is tied to one VolumeObject3D and the rule it was built from; the position
    /// lists are fixed after construction, while the object reference can be replaced when an
    /// extended container is created.
    /// </summary>
    public class VolumeObjectFree : mengenObj
    {
        /// <summary>
        /// Not readonly, because TestOrCreateExtendedContainer takes it by ref and may swap in
        /// another object.
        /// </summary>
        private VolumeObject3D _volumeObject;
        /// <summary>
        /// Volume captured at construction; writeResult uses this snapshot, whereas writeFormula
        /// reads VolumeObject._Volumen live.
        /// </summary>
        private readonly double _volume;
        /// <summary>
        /// When false, every hole is written as a deduction without asking the VOB rules.
        /// </summary>
        private readonly bool _useVOB = true;
        /// <summary>
        /// 3D length of the container's length representation, or 0 when it has none.
        /// </summary>
        private readonly double _length;
        /// <summary>
        /// Stays at the enum default when the volume object has no ComponentType; it is passed to
        /// isCalculation for every hole.
        /// </summary>
        private readonly solsaBex.garvotor_interface_oberbauten3D_Definition.GewerkTyp Gewerk;

        #region Positions
        private readonly List<lvPosition> _countPositions = new List<lvPosition>();
        private readonly List<lvPosition> _upperAreaPositions = new List<lvPosition>();
        private readonly List<lvPosition> _midAreaPositions = new List<lvPosition>();
        private readonly List<lvPosition> _lowerAreaPositions = new List<lvPosition>();
        private readonly List<lvPosition> _innerSidePositions = new List<lvPosition>();
        private readonly List<lvPosition> _outerSidePositions = new List<lvPosition>();
        private readonly List<lvPosition> _frontPositions = new List<lvPosition>();
        private readonly List<lvPosition> _volumePositions = new List<lvPosition>();
        private readonly List<lvPosition> _lengthPositions = new List<lvPosition>();
        #endregion
        /// <summary>
        /// Lazy iterator: each rule entry becomes a position carrying its OZ, unit and short text,
        /// and is yielded only if testOZ accepts it for this object name. testOZ also fills
        /// pos.OzOutput. Rejected entries are dropped silently, so a list can end up empty.
        /// </summary>
        private IEnumerable<lvPosition> ToPositions(IEnumerable<ozLinkQTO> outerOZ)
        {
            foreach (var oz in outerOZ)
            {
                var pos = new lvPosition
                {
                    oz = oz.OZ,
                    unit = oz.Unit,
                    ShortText = oz.ShortText,
                };

                if (exportD11._Instance.testOZ(oz.OZ, ObjectName, out pos.OzOutput))
                {
                    yield return pos;
                }
            }
        }

        /// <summary>
        /// The AddRange calls enumerate ToPositions at once, so every testOZ check happens here,
        /// once per rule entry.
        /// </summary>
        public VolumeObjectFree(ComponentQtoRule qtoRule, VolumeObject3D ext_v3D)
        {
            _countPositions.AddRange(ToPositions(qtoRule.CountOZ));
            _upperAreaPositions.AddRange(ToPositions(qtoRule.UpperOZ));
            _midAreaPositions.AddRange(ToPositions(qtoRule.MidAreaOZ));
            _lowerAreaPositions.AddRange(ToPositions(qtoRule.LowerOZ));
            _innerSidePositions.AddRange(ToPositions(qtoRule.InnerSideOZ));
            _outerSidePositions.AddRange(ToPositions(qtoRule.OuterSideOZ));
            _frontPositions.AddRange(ToPositions(qtoRule.FrontOZ));
            _volumePositions.AddRange(ToPositions(qtoRule.VolumeOZ));
            _lengthPositions.AddRange(ToPositions(qtoRule.LengthOZ));

            _volumeObject = ext_v3D;
            _volume = ext_v3D._Volumen;
            // Ensures an extended triangulation exists before _Container is cast to
            // TriangulationContainerExtended below; the cast would throw if the container were of
            // another type.
            TriangulationContainerExtended extCont = ext_v3D.AssureExtendedTriangulation();
            TriangulationContainerExtended container = (TriangulationContainerExtended)ext_v3D._Container;
            _length = container.LengthRepresentation == null ? 0 : container.LengthRepresentation.GetLength3D();

            // Overrides the field initializer's true with the rule's setting.
            _useVOB = qtoRule.UseVOB;
            if (ext_v3D.ComponentType != null)
            {
                Gewerk = ext_v3D.ComponentType.Gewerk;
            }

        }
        public VolumeObject3D VolumeObject
        {
            get { return _volumeObject; }
        }

        /// <summary>
        /// Builds a new read-only list on every call, in this order: count, upper, mid, lower,
        /// inner side, outer side, front, volume, length. A position present in several lists
        /// appears once per list.
        /// </summary>
        public IReadOnlyList<lvPosition> AllQtoPositions
        {
            get
            {
                return _countPositions
                        .Concat(_upperAreaPositions)
                        .Concat(_midAreaPositions)
                        .Concat(_lowerAreaPositions)
                        .Concat(_innerSidePositions)
                        .Concat(_outerSidePositions)
                        .Concat(_frontPositions)
                        .Concat(_volumePositions)
                        .Concat(_lengthPositions)
                            .ToList()
                            .AsReadOnly();
            }
        }

        /// <summary>
        /// Writes the mean of top and bottom area as a formula, e.g. top 12 and bottom 10 give
        /// 0.5*(12+10) = 11. Nothing is written, and no message shown, if either value is missing.
        /// pBuffer is not used.
        /// </summary>
        private void calcMidArea(ref printBuffer pBuffer, lvPosition lP, printBufferItem pI1, printBufferItem pI2)
        {
            if (pI1 != null)
            {
                if (pI2 != null)
                {
                    writeComment(lP, fullName + " - Mittelfläche:");
                    writeFormula91(lP, "0.5*(" + pI1.value.format(3) + "+" + pI2.value.format(3) + ")", Datenart11.Kennzeichen.leer);
                }
            }
        }

        /// <summary>
        /// Writes one area-type quantity using the shared rebCont. An unset formula (0) becomes 91,
        /// and only under 91 is val1 overwritten with the buffer value; any other formula keeps its
        /// existing operands. A missing value shows a message box and skips the position.
        /// </summary>
        private void calcGroup(ref printBuffer pBuffer, lvPosition lP, printBufferItem pI, QuantityTypes typeDef)
        {
            if (pI != null)
            {
                writeComment(lP, fullName + " - " + pI.name);
                if (pBuffer.rebCont.Formula == 0)
                {
                    pBuffer.rebCont.Formula = 91;
                }

                if (pBuffer.rebCont.Formula == 91)
                {
                    pBuffer.rebCont.val1 = pI.value;
                }

                writeFormulaXY(lP, pBuffer.rebCont, typeDef, false, typeDef.ToString());
            }
            else
            {
                garvotorMessageBox.ShowMessage("Fehlender Wert beim berechnen der Untermenge: " + lP.oz + " " + typeDef.ToString() + " wird weggelassen", "mir fehlt ein Bewehrungscontainer", null);

            }
        }

        /// <summary>
        /// Returns false, after logging an info entry, when the object lacks a component type or a
        /// QTO rule. An unclosed volume with volume positions only logs, to the D11 error list or
        /// the info list depending on isD11, and still returns true.
        /// </summary>
        public static bool testCorrectVolume(VolumeObject3D v3D, bool isD11)
        {
            if (v3D.ComponentType == null)
            {
                GARVOTOR_errorList._Instance.addInfo("Der Komponenten-Typ existiert nicht für das Objekt: " + v3D._Name);
                return false;
            }

            if (v3D.ComponentType.QTORule == null)
            {
                GARVOTOR_errorList._Instance.addInfo("Die QTO-Regel " + v3D.ComponentType.Description + " hat keine Positionen für: " + v3D._Name + " -> wird ignoriert");
                return false;
            }

            if (v3D.ComponentType.QTORule.HasVolumePosition())
            {
                if (v3D.volumeState != VolumeObject3D.closeStatus.closed)
                {
                    string message = "Das Volumen wird nicht korrect berechnet, da die Box-Position verändert wird: ";
                    if(isD11)
                    {
                        exportD11._Instance.addError(message, v3D._Name);
                    }
                    else
                    {
                        GARVOTOR_errorList._Instance.addInfo(message + " hat keine Positionen für: " + v3D._Name);
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Emits formula lines for every position: upper, mid, outer side plus holes, inner side,
        /// front, lower, volume plus holes, then length. One rebCont is shared by all steps, so a
        /// formula set in one step carries into the next.
        /// </summary>
        public override bool writeFormula()
        {
            if (!testCorrectVolume(VolumeObject, true))
            {
                return false;
            }
            
            printBuffer pBuffer = new printBuffer(objectName, "");
            pBuffer.rebCont = new RebContainer();
            // On failure of TestOrCreateExtendedContainer nothing is written and false is
            // returned; on success _volumeObject may now refer to a different object.
            if (TC_QTO_VolumeObjects.TestOrCreateExtendedContainer(ref _volumeObject))
            {
                // Fills pBuffer with the area values per QuantityTypes; the later getValueByType
                // calls return null for types it did not provide.
                TC_QTO_VolumeObjects.prepareQTO((TriangulationContainerExtended)VolumeObject._Container, ref pBuffer);
                TriangulationContainerExtended actCont = (TriangulationContainerExtended)VolumeObject._Container;

                printBufferItem newItem = null;
                foreach(var pos in _upperAreaPositions)
                {
                    newItem = pBuffer.getValueByType(QuantityTypes.Top);
                    calcGroup(ref pBuffer, pos, newItem, QuantityTypes.Top);
                }
                foreach (var pos in _midAreaPositions)
                {
                    // Mid-area positions need both top and bottom; calcMidArea writes nothing when
                    // either is null.
                    newItem = pBuffer.getValueByType(QuantityTypes.Top);
                    printBufferItem pI2 = pBuffer.getValueByType(QuantityTypes.Bottom);
                    calcMidArea(ref pBuffer, pos,  newItem, pI2);
                }
                foreach (var pos in _outerSidePositions)
                {
                    newItem = pBuffer.getValueByType(QuantityTypes.SideOuter);
                    calcGroup(ref pBuffer, pos, newItem, QuantityTypes.SideOuter);
                    // Hole deductions follow each outer-side position's own formula so they are
                    // listed under it.
                    writeHoles(pos, actCont, pBuffer, QuantityTypes.SideOuter);
                }
                foreach (var pos in _innerSidePositions)
                {
                    newItem = pBuffer.getValueByType(QuantityTypes.SideInner);
                    calcGroup(ref pBuffer, pos, newItem, QuantityTypes.SideInner);
                }
                foreach (var pos in _frontPositions)
                {
                    newItem = pBuffer.getValueByType(QuantityTypes.SideFront);
                    calcGroup(ref pBuffer, pos, newItem, QuantityTypes.SideFront);
                     
                }
                foreach (var pos in _lowerAreaPositions)
                {
                    newItem = pBuffer.getValueByType(QuantityTypes.Bottom);
                    calcGroup(ref pBuffer, pos, newItem, QuantityTypes.Bottom);
                }
                foreach (var pos in _volumePositions)
                {
                    writeComment(pos, fullName + " Volumen");
                    // Under formula 91 val1 becomes the object's current volume; under any other
                    // formula the operands left from earlier steps are reused.
                    if (pBuffer.rebCont.Formula == 91)
                    {
                        pBuffer.rebCont.val1 = VolumeObject._Volumen;
                    }
                    writeFormulaXY(pos, pBuffer.rebCont, QuantityTypes.Volume, false, fullName);
                    writeHoles(pos, actCont, pBuffer, QuantityTypes.Volume);
                }

                foreach (var pos in _lengthPositions)
                {
                    writeComment(pos, fullName + " Länge");
                    // Length always switches rebCont to formula 91 with val1 = _length, so this
                    // loop runs last and does not depend on earlier state.
                    pBuffer.rebCont.val1 = _length;
                    pBuffer.rebCont.Formula = 91;
                    writeFormulaXY(pos, pBuffer.rebCont, QuantityTypes.Length, false, fullName);
                }
                return true;
            }
            return false;
        }

        /// <summary>
        /// Writes one deduction per hole in the container, numbered from 1 in list order, as a
        /// formula-4 container. For volume the hole dimensions are length, height and the thickness
        /// from pBuffer.rebCont. For areas they are length and height in val1 and val3. Nothing is
        /// written when there are no holes.
        /// </summary>
        private void writeHoles(lvPosition lP, TriangulationContainerExtended actCont, printBuffer pBuffer, QuantityTypes volDef)
        {
            if (actCont.ListOfHoles.Count > 0)
            {
                int newCounter = 1;
                RebContainer newHoleCont;
                string newHoleName = "";
                double excludedValue = 0;
                bool bIsCalculated = true;


                // Label used before the excluded value in the skip comment; it becomes
                // "Grundfläche: " only for volume deductions.
                string sExcludText = "Volumen: ";

                if (volDef == QuantityTypes.Volume)
                {
                    sExcludText = "Grundfläche: ";
                }
                // Each hole gets a fresh container, so values from the previous hole do not carry
                // over.
                foreach (TriangulationContainerHole actHole in actCont.ListOfHoles)
                {
                    newHoleCont = new RebContainer();

                    if (volDef == QuantityTypes.Volume)
                    {
                        newHoleCont.val1 = actHole.Length;
                        newHoleCont.val2 = actHole.Height;
                        newHoleCont.val3 = pBuffer.rebCont.getThickness();
                    }
                    else
                    {
                        newHoleCont.val1 = actHole.Length;
                        newHoleCont.val3 = actHole.Height;
                    }

                    newHoleCont.Formula = 4;

                    newHoleName = " - Abzug " + newCounter.ToString();

                    //Flag wird immer auf true gesetzt, wenn nicht mit der VOB gerechnet wird.
                    if(_useVOB)
                    {
                        if (volDef == QuantityTypes.Volume)
                        {
                            // Volume case passes all three dimensions, e.g. length 1.2, height 0.8
                            // and thickness 0.3. isCalculation decides whether to deduct and
                            // returns the quantity via excludedValue.
                            bIsCalculated = isCalculation(newHoleCont.val1, newHoleCont.val2, newHoleCont.val3, Gewerk, out excludedValue);
                        }
                        else
                        {
                            // Area case passes length and height with 0 as the third dimension.
                            bIsCalculated = isCalculation(newHoleCont.val1, newHoleCont.val3, 0, Gewerk, out excludedValue);
                        }
                        
                        
                    }

                    // A deduction is written as a formula with the flag true. A skipped one
                    // produces two comment lines: the notice with the hole name, then the label
                    // and excludedValue formatted with format(3).
                    if (bIsCalculated)
                    {

                        writeComment(lP, newHoleName);
                        writeFormulaXY(lP, newHoleCont, volDef, true, newHoleName);
                    }
                    else
                    {
                        writeComment(lP, "Der folgende Abzug wird von VOB-Seite nicht berechnet: " + newHoleName);
                        writeComment(lP, sExcludText + excludedValue.format(3));
                    }

                    newCounter++;
                }
            }
        }

        /// <summary>
        /// Writes results rather than formulas and adds each written value to posSumValue, so
        /// repeated calls keep accumulating. The order differs from writeFormula: count, upper,
        /// outer, mid, inner, front, lower, volume, length. Holes are not handled here.
        /// </summary>
        public override bool writeResult()
        {
            if (!testCorrectVolume(VolumeObject, true))
            {
                return false;
            }
            
            printBuffer pBuffer = new printBuffer(objectName, "");

            if (TC_QTO_VolumeObjects.TestOrCreateExtendedContainer(ref _volumeObject))
            {
               TC_QTO_VolumeObjects.prepareQTO((TriangulationContainerExtended)VolumeObject._Container, ref pBuffer);

                printBufferItem newItem;

                foreach (var pos in _countPositions)
                {
                    writeCount(pos);
                    // Each call counts the object once, so a count position's sum equals the
                    // number of times it was written.
                    pos.posSumValue++;
                }

                newItem = null;
                foreach (var pos in _upperAreaPositions)
                {
                    newItem = pBuffer.getValueByType(QuantityTypes.Top);
                    pos.posSumValue += writeArea(pos, newItem);
                }
                foreach (var pos in _outerSidePositions)
                {
                    newItem = pBuffer.getValueByType(QuantityTypes.SideOuter);
                    pos.posSumValue += writeArea(pos, newItem);
                }
                foreach (var pos in _midAreaPositions)
                {
                    // getMidValue supplies the mid area here, whereas writeFormula builds it from
                    // top and bottom.
                    newItem = pBuffer.getMidValue();
                    pos.posSumValue += writeArea(pos, newItem);
                }
                foreach (var pos in _innerSidePositions)
                {
                    newItem = pBuffer.getValueByType(QuantityTypes.SideInner);
                    pos.posSumValue += writeArea(pos, newItem);
                }
                foreach (var pos in _frontPositions)
                {
                    newItem = pBuffer.getValueByType(QuantityTypes.SideFront);
                    pos.posSumValue += writeArea(pos, newItem);
                }
                foreach (var pos in _lowerAreaPositions)
                {
                    newItem = pBuffer.getValueByType(QuantityTypes.Bottom);
                    pos.posSumValue += writeArea(pos, newItem);
                }
                foreach (var pos in _volumePositions)
                {
                    // Uses the volume captured at construction, not the possibly replaced object's
                    // current volume.
                    pos.posSumValue += writeVolume(pos, _volume);
                }

                foreach (var pos in _lengthPositions)
                {
                    pos.posSumValue += WriteLength(pos, _length);
                }
                return true;
            }
            return false;
        }

        /// <summary>
        /// Copy of AllQtoPositions, so callers can change the list without affecting this object.
        /// </summary>
        public override List<lvPosition> getAllPositions()
        {
            return AllQtoPositions.ToList();
        }

        /// <summary>
        /// Writes the fixed formula "1"; the Datenart11 created here is not used further.
        /// </summary>
        private void writeCount(lvPosition actPos)
        {
            Datenart11 da11 = new Datenart11(cLink);
            writeComment(actPos, fullName + " - Anzahl");
            writeFormula91(actPos, "1", Datenart11.Kennzeichen.leer);
        }

        /// <summary>
        /// Returns 0 without writing anything when the buffer has no value for the type, leaving
        /// the position's sum unchanged.
        /// </summary>
        private double writeArea(lvPosition actPos, printBufferItem pI)
        {
            if (pI != null)
            {
                writeComment(actPos, fullName + " - " + pI.name);
                writeFormula91(actPos, pI.value.format(3) + " m²", Datenart11.Kennzeichen.leer);
                return pI.value;
            }
            return 0;
        }

        private double writeVolume(lvPosition actPos, double vol)
        {
            writeComment(actPos, fullName + " Volumen");
            string aus = writeFormula91(actPos, vol.format(3) + " m³", Datenart11.Kennzeichen.leer);
            return vol ;
        }

        private double WriteLength(lvPosition actPos, double length)
        {
            writeComment(actPos, fullName + " Länge");
            writeFormula91(actPos, length.format(3) + " m³", Datenart11.Kennzeichen.leer);
            return length;
        }
    }

    /// <summary>
    /// Derives one volume from an upper and a lower triangulated area and a thickness, writing it
    /// to a single volume position. LvPosList must not be null, because the position queries read
    /// it directly.
    /// </summary>
    [Obsolete]
    class volumeObject : mengenObj
    {
        private triangleArea lowerArea;      // Triangulierung der Dreiecke
        private triangleArea upperArea;
        private double thickness;
        private lvPosition volumePos;
        private List<lvPosition> LvPosList;
        private double area1;
        private double area2;

        public volumeObject( triangleArea upperArea, // Triangulierung der Dreiecke der oberen Fläche
                                                     triangleArea lowerArea, // Triangulierung der Dreiecke der unteren Fläche
                                                     double thickness, // Dicke Thickness
                                                     string objectName, 
                                                     lvPosition volumePos, 
                                                     List<lvPosition> LvPosList)
        {
            objektType = da11Typ.hb;
            this.lowerArea = lowerArea; 
            this.upperArea = upperArea; 
            this.thickness = thickness; 
            this.objectName = objectName; 
            this.volumePos = volumePos; 
            this.LvPosList = LvPosList; 
            // Both totals are computed once here; later changes to the triangle areas are not
            // reflected.
            area1 = upperArea.getTotalArea();
            area2 = lowerArea.getTotalArea(); 
            cLink = upperArea.cLink;   
        }
        /// <summary>
        /// Suffix for positions measured in tonnes ("t"); empty for every other unit.
        /// </summary>
        public string volumeUnit
        {
            get
            {
                if (volumePos.unit == "t")
                {
                    return " (mit spez. Gewicht)";
                }
                return "";
            }
        }
        /// <summary>
        /// Text form of the mean-area volume in exportD11.d11Format, with the specific weight
        /// appended as a factor for tonne positions; it mirrors the arithmetic of totalValueVolume.
        /// </summary>
        public string volumeFormula
        {
            get
            {
                string f = exportD11.d11Format;
                string ausg = "0.5*(" + String.Format(f, area1) + " + " + String.Format(f, area2) + ") * " + String.Format(f, thickness);
                if (volumePos.unit == "t")
                {
                    ausg = ausg + "*" + String.Format(f, volumePos.specificWeight);
                }
                ausg = ausg + " " ;
                return ausg;
            }
        }
        /// <summary>
        /// Mean of the two areas times thickness, e.g. areas 10 and 6 with thickness 0.5 give 4.
        /// For tonnes it is further multiplied by the specific weight, so 2.4 gives 9.6.
        /// </summary>
        public double totalValueVolume
        {
            get
            {
                if (volumePos.unit == "t")
                {
                    // A zero weight opens a modal dialog on read. The entered value is stored on
                    // the position and, when found, on the LV stage, so later reads do not prompt
                    // again unless 0 was entered.
                    if (volumePos.specificWeight == 0)
                    {
                        frmSpecificWeight frmS = new frmSpecificWeight(volumePos.ShortText);
                        DialogResult dr = frmS.ShowDialog();
                        volumePos.specificWeight = frmS.specWeight;
                        sytaTec.PositionStufe actStufe = sytaTec.Leistungsverzeichnis.Instance.GetStufe(volumePos.oz);
                        if (actStufe != null)
                        {
                            actStufe.SpezifischesGewicht = frmS.specWeight;    // wird der Wert auch ins LV eingetragen
                        }
                    }
                    return (area1 + area2) / 2 * thickness * volumePos.specificWeight;
                }
                else
                {
                    return (area1 + area2) / 2 * thickness;
                }
            }
        }
        public triangleArea LowerArea
        {
            get
            {
                return lowerArea;
            }
        }
        public triangleArea UpperArea
        {
            get
            {
                return upperArea;
            }
        }
        public double Thickness
        {
            get
            {
                return thickness;
            }
        }
        /// <summary>
        /// Volume position first, when set, followed by the entries of LvPosList in order.
        /// </summary>
        public override List<lvPosition> getAllPositions()
        {
            List<lvPosition> L = new List<lvPosition>();
            if (volumePos != null)
            {
                L.Add(volumePos);
            }
            foreach (lvPosition L1 in LvPosList)
            {
                L.Add(L1);
            }

            return L;
        }
        /// <summary>
        /// Falls back to the first list entry's OZ, then to an empty string when there are no
        /// positions.
        /// </summary>
        public override string getMainPositionOZ()
        {
            if (volumePos != null)
            {
                return volumePos.oz;
            }
            else if (LvPosList.Count > 0)
            {
                return LvPosList[0].oz;
            }
            return "";
        }
        public override bool hasAnyPosition()
        {
            if (volumePos != null)
            {
                return true;
            }
            else if (LvPosList.Count > 0)
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// Writes the upper then the lower area formula, stopping with false at the first failure.
        /// writeResult's result is ignored, so success returns true.
        /// </summary>
        public override bool writeFormula()
        {
            if (!upperArea.writeFormula(false))
            {
                return false;
            }
            else if (!lowerArea.writeFormula(false))
            {
                return false;
            }
            else
            {
                bool b = writeResult();
            }
            return true;
        }
        /// <summary>
        /// Writes any extra comments and the name, then one formula-91 line built from
        /// totalValueVolume. For tonne positions reading it may prompt for a weight.
        /// </summary>
        public override bool writeResultSimple(lvPosition actPos)
        {
            writeAdditionalComments(actPos);
            writeComment(actPos, fullName);
            string aus = actPos.getDA11Formula91(this.totalValueVolume, true, true);
            string aus2 = writeFormula91(actPos, aus, Datenart11.Kennzeichen.leer);
            return true;
        }
         /// <summary>
         /// Writes a star-flagged header comment cut to 50 characters by getMaxStringLength, then
         /// the formula line. posSumValue is assigned rather than added, so repeated calls do not
         /// accumulate.
         /// </summary>
         public override bool writeResult()
        {
            Datenart11 da11Mitte_1 = new Datenart11(cLink);
            Datenart11 vComment = new Datenart11(cLink);
            string errCode = "";
            da11Mitte_1.position = this.volumePos;
            da11Mitte_1.objectName = this.fullName;
            da11Mitte_1.flag = Datenart11.Kennzeichen.Stern;
            da11Mitte_1.commentText = exportTools._Instance.getMaxStringLength("Volumenermittlung Zeichnungselement: " + fullName, 50);
            bool b = da11Mitte_1.createDA11Line(false, out errCode, true);
            this.volumePos.posSumValue = this.totalValueVolume;
            vComment.position = volumePos;
            vComment.objectName = this.fullName;
            vComment.flag = Datenart11.Kennzeichen.leer;
            vComment.description = "";
            vComment.formula = "Mittlere Fläche * Dicke";
            vComment.strValue = this.volumeFormula;
            vComment.createDA11Line(false, out errCode, true);

            return true;
        }
        /// <summary>
        /// Always false; this class produces no formula-12 output.
        /// </summary>
        public override bool writeFormula12(System.IO.StreamWriter sw)
        {
            return false;
        }
    }
}
