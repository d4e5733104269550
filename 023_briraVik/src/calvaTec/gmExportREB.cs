/*
 * Passes selected area objects in Triangulation or HorizonCut mode to a DGM exporter, which
 * computes a horizon for each, and writes each resulting horizon as an OKSTRA XML file into a
 * folder the user picks. If no selected object qualifies, it counts qualifying area objects in the
 * rest of the project and shows a message naming the required modes. At the end it reports how
 * many files were written.
 */
using DevExpress.Utils;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using bridaVik;
using calvaTec.DataStructures;
using calvaTec.FunctionsExport;
using caltaBex;
using fennoNor;
using fenreNo;
using solvino;

namespace calvaTec
{

    /// <summary>
    /// Übergabeklasse, die den Begriff "Export" einschließt, 
    /// allerdings gemeint ist, dass der Anwender z.B. an den Tunnel die Rebschichten übergibt.
    /// So heisst die Klasse nur so......
    /// </summary>
    public class gmExportREB
    {
        #region Constructor

        public gmExportREB()
        {

        }
        #endregion // Constructor
        public void Perform()
        {
            // Es wird an einem aktiven Objekt ein Horizont berechnet. Danach folgen Auswahldialoge.
            List<gmObjectBase> liste = gmModuleInterface._Instance.GetActiveObjectList();

            // Only area objects from the active selection are considered; any other object types
            // are dropped here.
            var aa = liste
                .Where(x => x is gmObjectArea)
                .ToList();


            var bb = aa.Where(x => x.AreaCalculationMode == gmObjectBase.AreaCalculationModeDef.Triangulation || x.AreaCalculationMode == gmObjectBase.AreaCalculationModeDef.HorizonCut).ToList();

            #region keine freigegebenen Objekte, da REB berechnet werden soll
            // None of the selected area objects uses a supported mode, so the export is not
            // started and the user only gets guidance.
            if (bb.Count == 0)
            {
                // Collects the project's area objects that are not in the active selection, to
                // tell the user whether suitable candidates exist elsewhere.
                List<gmObjectBase> libele = gmModuleInterface._Instance.GetCompleteObjectList(false);
                libele = libele.Where(x => x is gmObjectArea).ToList();
                foreach (gmObjectBase oo in liste)
                {
                    libele.Remove(oo);
                }
                List<gmObjectBase> mogl = libele
                .Where(x => x.AreaCalculationMode == gmObjectBase.AreaCalculationModeDef.Triangulation || x.AreaCalculationMode == gmObjectBase.AreaCalculationModeDef.HorizonCut)
                .ToList();
                string ergherr = "";

                // Picks the extra hint: with 3 unselected area objects of which 2 qualify, message
                // 41075 gets 3 and 2. With several unselected objects and exactly one qualifying,
                // 41221 gets only the total. With exactly one unselected object that qualifies,
                // 41367 is used. Any other combination adds no hint.
                if (libele.Count > 1)
                {
                    if (mogl.Count > 1)
                    {
                        ergherr = string.Format(CATR.strCATR(41075), libele.Count, mogl.Count);
                    }
                }

                if (libele.Count > 1 && mogl.Count == 1)
                {
                    ergherr = string.Format(CATR.strCATR(41221), libele.Count);
                }
                else
                    if (libele.Count == 1 && mogl.Count == 1)
                    ergherr = CATR.strCATR(41367);

                // The base text inserts the enum descriptions of both supported modes, so the
                // message follows those descriptions.
                string ausg = CATR.strCATR(41448) +   EnumTools.GetDescriptionFromEnumVal(gmObjectBase.AreaCalculationModeDef.Triangulation)+CATR.strCATR(41573) 
                    + EnumTools.GetDescriptionFromEnumVal(gmObjectBase.AreaCalculationModeDef.HorizonCut)+ CATR.strCATR(41590);
                if (ergherr != "")
                {
                    ausg += Environment.NewLine + Environment.NewLine + ergherr;
                }

                garvotorMessageBox.ShowMessage(ausg, CATR.strCATR(41595));
                return;
            }
            #endregion // Abgleich ob relevante Objekte vorhanden sind bzw ob freigegebene Objekte vohanden sind

            FolderBrowserDialog _dlg = new FolderBrowserDialog();
            _dlg.Description = CATR.strCATR(41664);
            // The dialog starts in the current master project's folder.
            _dlg.SelectedPath = projectManagermentInterface._Instance.CurrentMasterProject.ProjectPath;
            if (_dlg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                int count_hor = 0;
                gmObjectBase lastExported = null;

                // Each qualifying object gets a fresh exporter set to take the top layer, so no
                // settings carry over between objects.
                foreach (gmObjectBase liele in bb)
                {
                    gmExportToDGM _dgmExporter = new gmExportToDGM();
                    _dgmExporter.UebergabeNachDGMHorizontEinstellung = gmExportToDGM.EnumUebergabeNachDGMHorizontEinstellung.undefined;
                    _dgmExporter.UebergabeNachDGMSchichtenWahl = gmExportToDGM.EnumUebergabeNachDGMSchichtenWahl.obersteSchicht;
                    _dgmExporter.PerformSingleObject(liele);
                    // Objects for which no horizon was computed are skipped and not counted.
                    if (_dgmExporter.CurrentHorizon is not null)
                    {
                        DgmExportREB rebExporter = new DgmExportREB();
                        gmWorkObject work = gmModuleInterface._Instance.GetWorkObject(liele);
                        // The first position's ValueOZ is passed along if the work object has any
                        // positions. Otherwise an empty string is used.
                        string utls = "";
                        if (work.GetPositionList().Count != 0)
                            utls = work.GetPositionList()[0].ValueOZ;
                        // The file name is the object's CPI name plus "-OKSTRA.xml" in the chosen
                        // folder, so two objects with the same CPI name target the same path.
                        rebExporter.RepairAndExportHorizon(_dgmExporter.CurrentHorizon
                            , System.IO.Path.Combine(_dlg.SelectedPath, liele.GetCPIName()) + "-OKSTRA.xml"
                            , liele.GetCPIName(), utls, false);
                        count_hor++;
                        lastExported = liele;
                    }
                }

                // Exactly one file names the exported object. Any other count, including zero,
                // uses the formatted count message.
                if (count_hor == 1) // nur ein REB wurde geschrieben
                { garvotorMessageBox.ShowMessage(CATR.strCATR(41819) + lastExported.GetDisplayName() + CATR.strCATR(41862), CATR.strCATR(41889), IconTypes.Information, null);  }
                else   // mehr als ein REB wurde geschrieben
                { garvotorMessageBox.ShowMessage( string.Format(CATR.strCATR(41926), count_hor),  CATR.strCATR(41889), IconTypes.Information, null);}
            }
        }

    }
}
