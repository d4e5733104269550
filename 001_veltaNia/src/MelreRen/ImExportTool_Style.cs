using DevExpress.XtraBars;
using System;
using System.ComponentModel;
using System.Windows.Forms;
using ixderen;
using WelvaNix;
using ObreDex;

namespace MelreRen
{
    public class ImExportTool_Style : ImExportTool
    {
        public ImExportTool_Style() { }

        /// <summary>
        /// Quick save and the overwrite path both go to the styles configuration folder.
        /// </summary>
        public override string ConfigPath { get { return Pfade._Instance._KonfigurationspfadStile; } }
        public override string FileName { get { return "EinheitenPreise"; } }
        public override string FileExtension { get { return ".xml"; } }
        public override ImExportMode Mode { get { return ImExportMode.Style; } }
        public override string Description { get { return " der Tabelle Einheiten-/Preisstile"; } }

        protected override bool openLoadDialog(out string path)
        {
            path = "";
            OpenFileDialog fileDialog = new OpenFileDialog();

            fileDialog.Title = "EinheitenPreise öffnen...";
            fileDialog.InitialDirectory = Pfade._Instance._KonfigurationspfadStile;
            // Both filter entries use the same pattern, so "Alle Dateien" also shows only .xml
            // files.
            fileDialog.Filter = "GARVOTOR-Daten (.garvotor)|*" + FileExtension + "|Alle Dateien (*.*)|*" + FileExtension;
            if (fileDialog.ShowDialog() == DialogResult.OK)
            {
                path = fileDialog.FileName;
                return true;
            }

            return false;
        }

        protected override bool openSaveDialog(out string path)
        {
            path = "";
            var saveFileDialog = new SaveFileDialog();

            saveFileDialog.FileName = FileName + FileExtension;
            saveFileDialog.Filter = "GARVOTOR-Daten (.garvotor)|*" + FileExtension + "|Alle Dateien (*.*)|*" + FileExtension;
            // An empty InitialDirectory leaves the start folder to the dialog.
            saveFileDialog.InitialDirectory = "";
            saveFileDialog.Title = "In Datei sichern...";
            saveFileDialog.CheckPathExists = true;

            if (saveFileDialog.ShowDialog() == DialogResult.OK)
            {
                path = saveFileDialog.FileName;
                return true;
            }

            return false;
        }

        protected override bool hasData()
        {
            return StyleManagement._Instance.HasStyleData();
        }

        /// <summary>
        /// LoadData asks through frmMessageStyleImport instead, so this OK/Cancel box is not used
        /// during an import.
        /// </summary>
        protected override DialogResult showOverWriteWarningMessage()
        {
            string strMsg = "Der Arbeitsbereich enthält bereits Stile." + Environment.NewLine + "Was möchten Sie tun?";
            string strTitle = "Achtung!";

            return garvotorMessageBox.ShowMessage(strMsg, strTitle,
                new DialogResult[] { DialogResult.OK, DialogResult.Cancel }, fenreNo.IconTypes.Warnung);
        }

        /// <summary>
        /// Reads into a separate StyleManagement and then appends its 2D styles to the live
        /// instance, recording name clashes in dublicateInfo. A false return from ReadFromFile or
        /// an exception makes the result false.
        /// </summary>
        public override bool DeserializeData(string filepath)
        {
            var result = true;
            try
            {
                var oStyleManagement = new StyleManagement();
                var b = new caldero.SerializationTool().ReadFromFile(oStyleManagement, filepath, true, false);

                // Reset also when the file fails to read, so no duplicates of an earlier import
                // are shown again.
                dublicateInfo = new DublicateStyleInfo();
                if (!b)
                {
                    return false;
                }
                StyleManagement._Instance.Append2DStyles(oStyleManagement, dublicateInfo);
            }
            catch
            {
                result = false;
            }

            return result;
        }

        public override bool SerializeData(string filepath)
        {
            return base.SerializeData(filepath);
        }

        protected override void defineExportData(StyleManagement styleManagement)
        {
            // Point styles, line styles other than empty ones, and surface styles are exported,
            // each ordered by Bezeichnung.
            foreach (var pointStyle in StyleManagement._Instance.GarvotorPointStyleListOrderByBezeichnung)
            {
                styleManagement.AddPointStyle(pointStyle);
            }
            foreach (var lineStyle in StyleManagement._Instance.GarvotorLineStyleListOrderByBezeichnungWithoutEmptyStyles)
            {
                styleManagement.AddLineStyle(lineStyle);
            }
            foreach (var surfaceStyle in StyleManagement._Instance.GarvotorSurfaceStyleListOrderByBezeichnung)
            {
                styleManagement.AddSurfaceStyle(surfaceStyle);
            }
        }
    }
}
