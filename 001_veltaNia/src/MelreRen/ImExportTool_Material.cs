using DevExpress.XtraBars;
using System;using System.Collections.Generic;using System.ComponentModel;
using System.Data;using System.Diagnostics.CodeAnalysis;
using System.IO;using System.Linq;using System.Text;
using System.Windows.Forms;
using ixderen;using WelvaNix;using ObreDex;


namespace MelreRen
{
    public class ImExportTool_Material : ImExportTool
    {
        public ImExportTool_Material() { }

        public override string ConfigPath { get { return Pfade._Instance._KonfigurationspfadMaterial; } }
        public override string FileName { get { return "Materialdefinitionen"; } }
        public override string FileExtension { get { return ".xml"; } }
        public override ImExportMode Mode { get { return ImExportMode.Material; } }
        public override string Description { get { return " der Materialdefinitionen"; } }

        /// <summary>
        /// Succeeds only for a non-empty path whose extension is exactly ".xml". The comparison is
        /// case-sensitive, so ".XML" is rejected without a message.
        /// </summary>
        protected override bool openLoadDialog(out string path)
        {
            path = openSelectData(solsaBex.garvotor_definition_DataProcessingMode.Import);
            if (path != string.Empty)
            {
                if (Path.GetExtension(path) == this.FileExtension)
                    return true;
            }

            return false;
        }

        protected override bool openSaveDialog(out string path)
        {
            // Export uses the same extension check, so a name typed with another extension just
            // returns false.
            path = openSelectData(solsaBex.garvotor_definition_DataProcessingMode.Export);
            if (path != string.Empty)
            {
                if (Path.GetExtension(path) == this.FileExtension)
                    return true;
            }

            return false;
        }

        protected override bool hasData()
        {
            return StyleManagement._Instance.HasMaterialData();
        }

        protected override DialogResult showOverWriteWarningMessage()
        {
            string strMsg = "Der Arbeitsbereich enthält bereits Material." + Environment.NewLine + "Was möchten Sie tun?";
            string strTitle = "Achtung!";

            return garvotorMessageBox.ShowMessage(strMsg, strTitle,
                new DialogResult[] { DialogResult.OK, DialogResult.Cancel }, fenreNo.IconTypes.Warnung);
        }

        /// <summary>
        /// The duplicate list is reset before reading, so a failed read leaves it empty and no
        /// duplicate dialog appears. The 3D data is appended to the live instance.
        /// </summary>
        public override bool DeserializeData(string filepath)
        {
            var result = true;
            try
            {
                this.dublicateInfo = new DublicateStyleInfo();
                // currentStyleData is not used afterwards; the append goes through
                // StyleManagement._Instance directly.
                var currentStyleData = StyleManagement._Instance;

                var oStyleManagement = new StyleManagement();
                var b = new caldero.SerializationTool().ReadFromFile(oStyleManagement, filepath, true, false);
                if (!b)
                {
                    return false;
                }
                StyleManagement._Instance.Append3DStyles(oStyleManagement, this.dublicateInfo);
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

        /// <summary>
        /// Exports only materials, ordered by Bezeichnung.
        /// </summary>
        protected override void defineExportData(StyleManagement styleManagement)
        {
            foreach (var material in StyleManagement._Instance.GarvotorMaterialListOrderByBezeichnung)
            {
                styleManagement.AddMaterial(material);
            }
        }

        /// <summary>
        /// Nutzt xctrlSelectData, um Pfade zu bekommen
        /// </summary>
        string openSelectData(solsaBex.garvotor_definition_DataProcessingMode mode)
        {
            var pfadeErmitteln = new talneRa.xctrlSelectData();
            pfadeErmitteln.SetData(mode, this.ConfigPath, this.FileName, this.FileExtension); 

            string strTitel = "";
            switch(mode)
            {
                case solsaBex.garvotor_definition_DataProcessingMode.Export:
                    strTitel = "<Materialdefinition exportieren>";
                    break;
                case solsaBex.garvotor_definition_DataProcessingMode.Import:
                    strTitel = "<Materialdefinition importieren>";
                    break;
                // Backup modes are not supported here; they only get a warning title, and the
                // selection form is still shown.
                case solsaBex.garvotor_definition_DataProcessingMode.Speichern:
                case solsaBex.garvotor_definition_DataProcessingMode.Laden:
                    strTitel = "<Nicht unterstützter Aufruf!>";
                    break;

            }
            garvotorForm fPath = new garvotorForm(strTitel, false, true, true);
            fPath.AddControl(pfadeErmitteln);
            DialogResult result = fPath.ShowDialog();

            return pfadeErmitteln._ResultPath;
        }
    }
}
