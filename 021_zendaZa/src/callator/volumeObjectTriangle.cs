/*
 * Specialises the layer volume for a triangulated upper surface: area1 comes from the triangle
 * area's total, area2 is a given number and the thickness is constant. writeFormula exports
 * through reference lines, temporarily handing the main position to the upper triangle area so
 * that area exports the surface itself. It then writes the area2 and volume lines. writeResult and
 * writeResultSimple write plain numeric values instead. The per-list loops rely on the reference
 * levels that earlier lines leave in the inherited fields, so the order of the steps matters.
 */
using System.Collections.Generic;
using System.IO;

namespace callator
{
    /// <summary>
    /// Klasse beschreibt ein Volumen mit einer beliebigen dreiecksbasierten Oberfläche und einer gleich dicken Raumhöhe ( z.B: Aushubgraph)
    /// </summary>
    public class volumeObjectTriangle : volumeObjectLayer
    {
        triangleArea upperArea;

 
        /// <summary>
        /// Lists passed as null become empty so the inherited lookup and export loops can iterate
        /// them. area1 and prevArea both take the surface total, and cLink and plotName come from
        /// the upper area, the latter replacing the plot name taken from gmObjectInfo.
        /// </summary>
        public volumeObjectTriangle(triangleArea upperArea, double lowerArea ,double thickness ,GmObjectInfo gmObjectInfo,lvPosition mainPosExt, List<lvPosition> LvPosListVolumeExt = null, List<lvPosition> LvPosListUpperExt = null, List<lvPosition> LvPosListLowerExt = null, List<lvPosition> LvPosListAverageAreaExt = null)
        {
            objektType = da11Typ.hb;
            this.upperArea   = upperArea;
            this.thickness   = thickness;
            objectName       = gmObjectInfo.ObjectName;
            SecondName       = gmObjectInfo.SecondName;
            plotName         = gmObjectInfo.PlotName;
            StationInfo      = gmObjectInfo.StationInfo;
            UserComment      = gmObjectInfo.UserComment;
      
            mainPos  = mainPosExt;
            
            LvPosListVolume       = LvPosListVolumeExt           ?? new List<lvPosition>();
            LvPosListUpper        = LvPosListUpperExt            ?? new List<lvPosition>();
            LvPosListLower        = LvPosListLowerExt            ?? new List<lvPosition>();
            LvPosListAverageArea  = LvPosListAverageAreaExt      ?? new List<lvPosition>();

            prevArea = area1 = upperArea.getTotalArea(); // Layer-Objekte: prevArea == area1 == hoehenFestpunkt
            area2    = lowerArea;
            cLink = upperArea.cLink;
            plotName = upperArea.plotName;
        }

        public double Thickness => thickness;
        public triangleArea UpperArea => upperArea;

        public override bool writeFormula()
        {
            List<lvPosition> savedUpperPosList = null;

            // Triangle 3D: wir exportieren die Fläche aus upperArea, daher brauchen wir einen Datensatz am upperArea-Objekt
            // die Hauptposition wird also lediglich für den DA11-Export am upperArea-Objekt relevant.
            if (mainPos != null)
            {
                // The save list is created only when there are positions to save; with none, the
                // copy loop does nothing and no restore happens.
                if (upperArea.LvPosListDirect.Count > 0)
                {
                    if (savedUpperPosList == null)
                    {
                        savedUpperPosList = new List<lvPosition>();
                    }
                }

                // Zunaechst wird die Liste mit mainPositionen in eine Zwischenliste kopiert
                foreach (lvPosition lvPos in upperArea.LvPosListDirect)
                {
                    savedUpperPosList.Add(lvPos);
                }

                // Dann wird die upperArea-Liste geleert
                upperArea.LvPosListDirect.Clear();

                // und die Hauptposition eingetragen
                upperArea.LvPosListDirect.Add(mainPos);
                // The upper area writes its formula with mainPos as its only direct position; a
                // false result ends the export at once.
                if (!upperArea.writeFormula(false, this))
                {
                    return false;
                }

                
                // Only tonne and kilogram positions get the area2 line and the volume formula
                // here; for other units the main position is served by the upper-area export
                // alone.
                if ((mainPos.unit == _Unit.th) || (mainPos.unit == _Unit.kg))
                {
                    stornoAreas(ref area1PageNum, mainPos);
                    
                    writeLowerArea(mainPos, true);
                    
                    bool erg = writeVolumeResult();
                    
                }
                
                

                // Nach dem Schreiben der Formel werden die Positionen wieder gelöscht und aus der Zwischenliste zurückkopiert
                upperArea.LvPosListDirect.Clear();

                if (savedUpperPosList != null)
                {
                    upperArea.LvPosListDirect.AddRange(savedUpperPosList);
                }
            }

            // Each volume position gets a formula citing the area references current at this
            // point, which stay empty unless earlier output set them.
            foreach(var pos in LvPosListVolume)
            {
                bool erg = writeVolumeResult(pos);
            }

            // Each call replaces area1PageNum with its own line, so with two positions the second
            // cites the first.
            foreach(var pos in LvPosListUpper)
            {
                writeUpperAreaAsRef(pos, false);
            }

            foreach(var pos in LvPosListLower)
            {
                writeLowerArea(pos, false);
            }

            // Only the first mean-area position is written as a number; later ones (i > 0) cite
            // its reference level.
            for (int i = 0; i < LvPosListAverageArea.Count; i++)
            {
                var pos   = LvPosListAverageArea[i];
                
                writeAverageArea(pos, false, i > 0);
            }

            return true;
        }

        /// <summary>
        /// Writes one numeric 3D-area value for actPos. It uses area2 when actPos is in the area2
        /// list by oz or has BaseArea geometry, area1 for the area1 list or TopArea, and the mean
        /// in every other case. With areas 100 and 60, a BaseArea position gets 60 and an unmatched
        /// one gets 80. Always returns true.
        /// </summary>
        public override bool writeResultSimple(lvPosition actPos)
        {
            this.writeAdditionalComments(actPos);

            writeComment(actPos, "3D-Fläche für " + this.fullName);
            
            double value = MidArea;
            
            if (actPos != null)
            {
                if (this.LvPosListLower.Find(x => x.oz == actPos.oz) != null || geomType.BaseArea == actPos.myGeomType)
                {
                    value = LowerAreaValue;
                }
                else if (this.LvPosListUpper.Find(x => x.oz == actPos.oz) != null || geomType.TopArea == actPos.myGeomType)
                {
                    value = UpperAreaValue;
                }
                else if (this.LvPosListAverageArea.Find(x => x.oz == actPos.oz) != null || geomType.AverageArea == actPos.myGeomType)
                {
                    value = MidArea;
                }
            }
            
            
            string formulaD11 = actPos.getDA11Formula91(value, this.isArea, true);

            string refLevel = this.writeFormula91(actPos, formulaD11, Datenart11.Kennzeichen.leer);

            return true;
        }

        /// <summary>
        /// Writes plain numbers rather than references: MainPosValue for the main position, then
        /// the volume, area1, area2 and the mean for the four lists.
        /// </summary>
        public override bool writeResult()
        {
            Datenart11 da11Kommentar = new Datenart11(cLink);
            Datenart11 new_Da11Data  = new Datenart11(cLink);
            string     strRefLevel   = "";
            if (mainPos != null)
            {
                da11Kommentar.position = mainPos;
                da11Kommentar.objectName = fullName;
                da11Kommentar.flag = Datenart11.Kennzeichen.Stern;
                da11Kommentar.commentText =
                    exportTools._Instance.getMaxStringLength("Settlement volume of " + fullName, 50);
                bool erg = da11Kommentar.createDA11Line(false, out strRefLevel, true);
                
                writeAdditionalComments(mainPos);

                mainPos.posSumValue      = MainPosValue;
                string refLevel = this.writeFormula91(mainPos, string.Format(exportD11.d11Format, mainPos.posSumValue), Datenart11.Kennzeichen.leer);
            }
            else
            {
                // Without a main position, the first area1 or area2 position is borrowed only to
                // carry the heading and additional comments. mainPos is reset to null afterwards,
                // so later code still sees no main position.
                this.mainPos = LvPosListUpper.Count > 0 ? LvPosListUpper[0] : LvPosListLower.Count > 0 ? LvPosListLower[0] : null;
                da11Kommentar.position = mainPos;
                da11Kommentar.objectName = fullName;
                da11Kommentar.flag = Datenart11.Kennzeichen.Stern;
                da11Kommentar.commentText =
                    exportTools._Instance.getMaxStringLength("Settlement volume of " + fullName, 50);
                da11Kommentar.createDA11Line(false, out strRefLevel, true);
                
                writeAdditionalComments(mainPos);
                mainPos = null;
            }

            foreach (var pos in LvPosListVolume)
            {
                pos.posSumValue = totalVolumeValue;
                var refItem = this.writeFormula91(pos, string.Format(exportD11.d11Format, pos.posSumValue), Datenart11.Kennzeichen.leer);
            }
            
            foreach (var pos in LvPosListUpper)
            {
                pos.posSumValue = area1;
                writeFormula91(pos, string.Format(exportD11.d11Format, pos.posSumValue), Datenart11.Kennzeichen.leer);
            }

            foreach (var pos in LvPosListLower)
            {
                pos.posSumValue = area2;
                writeFormula91(pos, string.Format(exportD11.d11Format, pos.posSumValue), Datenart11.Kennzeichen.leer);
            }
            
            double Value = MidArea;
            foreach (var pos in LvPosListAverageArea)
            {
                pos.posSumValue = Value;
                writeFormula91(pos, string.Format(exportD11.d11Format, pos.posSumValue), Datenart11.Kennzeichen.leer);
            }

            return true;
        }

        /// <summary>
        /// Writes nothing to sw and returns false.
        /// </summary>
        public override bool writeFormula12(StreamWriter sw)
        {
            return false;
        }
    }
}
