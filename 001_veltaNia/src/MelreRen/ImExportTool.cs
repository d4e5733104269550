using DevExpress.XtraBars;
using LineDataFunctions = ixderen.LineDataFunctions;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Windows.Forms;
using ixderen;
using sytaTec;
using WelvaNix;
using BralaVel;
using torvaRel;
using solsaBex;
using solvino;
using caltaBex;
using telsaLor;
using ObreDex;
using fennoNor;
using fennoNor.Extensions.Generic;
using zalroRia;
using fenreNo;
using talneRa;
using zendaZa;

namespace MelreRen
{
    /// <summary>
    /// Base for the XML import and export of styles and materials. Subclasses supply paths, dialogs
    /// and the data to read or write; the defaults refuse every action, so a plain instance never
    /// loads or saves.
    /// </summary>
    public class ImExportTool
    {
        public enum ImExportMode
        {
            Style,
            Material
        }

        /// <summary>
        /// Filled by DeserializeData and read by LoadData afterwards; each subclass replaces it
        /// with a fresh instance before appending, so only duplicates from the latest import are
        /// listed.
        /// </summary>
        protected DublicateStyleInfo dublicateInfo = new DublicateStyleInfo();

		public ImExportTool() {}
        public virtual string ConfigPath { get { return ""; } }
        public virtual string FileName { get { return ""; } }
        public virtual string FileExtension { get { return ""; } }
        public virtual ImExportMode Mode { get { return ImExportMode.Style; } }
        public virtual string Description { get { return ""; } }

        protected virtual bool openLoadDialog(out string path) { path = ""; return false; }
        protected virtual bool openSaveDialog(out string path) { path = ""; return false; }
        protected virtual bool hasData() { return false; }
        protected virtual DialogResult showOverWriteWarningMessage() { return DialogResult.Cancel; }
		public virtual bool DeserializeData(string filepath) { return false; }
        /// <summary>
        /// Writes a new StyleManagement filled by defineExportData, not the live instance. Any
        /// exception is swallowed and reported only as false.
        /// </summary>
        public virtual bool SerializeData(string filepath)
		{
            var result = true;
            try
            {
				var oSerializer = new caldero.SerializationTool();
                var oStyleManagement = new StyleManagement();
                defineExportData(oStyleManagement);
				oSerializer.WriteToFile(oStyleManagement, filepath);
            }
            catch
            {
                result = false;
            }

            return result;
        }

        protected virtual void defineExportData(StyleManagement styleManagement) { }

		#region --- Load & Save functions ---

		/// <summary>
		/// Returns false when no file is picked or the user cancels the overwrite question;
		/// otherwise true, even if DeserializeData failed.
		/// </summary>
		public bool LoadData()
		{
            bool bOverwrite = false;
            string filepath = "";

            if (openLoadDialog(out filepath))
            {
                if(hasData())
				{
					// Wenn Stile im Arbeitsbereich vorhanden sind, muss der Anwender gefragt werden, ob überschrieben werden soll
					var messageForm = new frmMessageStyleImport(this.Mode);
                    messageForm.StartPosition = FormStartPosition.CenterParent;
					var dr = messageForm.ShowDialog();
                    // Any answer other than Overwrite or Abbruch, including closing the form,
                    // falls through as an append.
                    if(messageForm._SelectedValue == frmMessageStyleImport.ReturnValue.Overwrite)
                    {
                        bOverwrite = true;
                    }
                    else if(messageForm._SelectedValue == frmMessageStyleImport.ReturnValue.Ergaenzen)
                    {
                        // Überschreiben wird nicht ausgeführt, vorhandene Stile bleiben erhalten
                    }
                    else if(messageForm._SelectedValue == frmMessageStyleImport.ReturnValue.Abbruch)
                    {
                        // Dies ist abzufangen, weil in der Methode DeserializeData ggf. ein Einlesen der Stile 
                        // unnnötigerweise gestartet wird
                        return false;
                    }
				}

                // Cleanup runs before DeserializeData so entries still in use are kept and the
                // imported data can replace the rest.
                if(bOverwrite)
                {
                    // Vor dem Überschreiben Steusurstile von Positionen löschen, um Referenzfehler bei den LV-Positionen zu vermeiden
                    // Prüfen, ob Stile in den anderen Modulen von deren Stiltabellen entfernt werden können, falls sie dort nicht gebraucht werden. 
                    if(Mode == ImExportMode.Material)
                    {
                        StyleManagement._Instance.CleanUpMaterialData(Used3DStylesInStorageGuids());
                    }
                    else
                    {
                        // Only surface styles used by LV positions and line, measure and text
                        // styles used in CAD are passed as in use.
                        StyleManagement._Instance.CleanUpStyleData(UsedSurfaceStyleGuidsLV(), UsedLineStyleGuids(), UsedMeasureStyleGuids(), UsedTextStyleGuids());
                    }
                }

				var bSuccess = DeserializeData(filepath);

				#region Dublikatanzeige
				// Shown even when DeserializeData failed, as long as duplicates were recorded
				// before the exception.
				if (dublicateInfo.DublicateList.Count != 0)
                {
                    // Description starts with a space, so the title reads correctly after "in".
                    var f = new garvotorForm("Doppelte Stile in" + Description, false, true);
					var control = new xctrlDublikatAnzeige(this.dublicateInfo);
					control.Dock = DockStyle.Fill;

                    f.AddControl(control);
					var result = f.ShowDialog();
				}
				#endregion

                // Runs after every import, whether it overwrote or appended.
                StyleManagement._Instance.RefreshGlobalMaterialLinks();
            }
			else {
				return false;
			}

			return true;
		}

        /// <summary>
        /// Liefert die von den LV-Positionen verwendeten Stile als konsolidiertes Set (d.h. doppelte Werte werden zu einem zusammengefasst)
        /// </summary>
        public HashSet<Guid> UsedSurfaceStyleGuidsLV()
        {
            var positions = Leistungsverzeichnis.Instance.GetAllPositions();

            // Only real positions with a resolvable style count; the style is cast to
            // BaseClassReferenceGUID to read its Guid, so a style of another type throws.
            return positions
                .Where(p => p.IsPosition && p.StyleLink.GetStyle() != null)
                .Select(m => ((BaseClassReferenceGUID)m.StyleLink.GetStyle()).GetID().GetGUID())
                .ToHashSet();
        }

        /// <summary>
        /// Liefert die von den CAD-Linien verwendeten Linienstile als konsolidiertes Set (d.h. doppelte Werte werden zu einem zusammengefasst)
        /// </summary>
        public HashSet<Guid> UsedLineStyleGuids()
        {
            var lines = LineDataFunctions.baseModuleLineEdit._Instance.GetAllLines();

            return lines
                .Where(m => m.LineStyle != null)
                .Select(m => ((BaseClassReferenceGUID)m.LineStyle).GetID().GetGUID())
                .ToHashSet();
        }

        /// <summary>
        /// Liefert die von den CAD-Maßen verwendeten Maßstile als konsolidiertes Set (d.h. doppelte Werte werden zu einem zusammengefasst)
        /// </summary>
        public HashSet<Guid> UsedMeasureStyleGuids()
        {
            var measures = baseModuleInterface._Instance.GetAllMeasures();

            return measures
                .Where(m => m.CurrentStyle != null)
                .Select(m => ((BaseClassReferenceGUID)m.CurrentStyle).GetID().GetGUID())
                .ToHashSet();
        }

        /// <summary>
        /// Liefert die von den CAD-Texten der Textlayer verwendeten Textstile als konsolidiertes Set (d.h. doppelte Werte werden zu einem zusammengefasst)
        /// </summary>
        public HashSet<Guid> UsedTextStyleGuids()
        {
            var layers = projectCadLayerTool._Instance.GetTextLayerEntryList();

            // Null entries are removed before the cast, because StyleText is read on each text.
            return layers
                .SelectMany(layer => layer.CadLayer.CADObjectList
                .OfType<CAD_Text>()
                .NotNull())
                .Where(t => t.StyleText != null)
                .Select(t => ((BaseClassReferenceGUID)t.StyleText).GetID().GetGUID())
                .ToHashSet();
        }

        /// <summary>
        /// Liefert die von den 3D-Volumenobjekten (inkl. Papierkorb) verwendeten Materialien als konsolidiertes Set (d.h. doppelte Werte werden zu einem zusammengefasst)
        /// </summary>
        public static HashSet<Guid> Used3DStylesInStorageGuids()
        {
            // Alle VolumeObject3DStorageItems fetchen, dann Mengen bilden
            var alleItemsAnyState = VolumeObjectStorage.Default.FetchItemsOfAllTypes().ToList();
            // Trash can items are included, so a material used only by a deleted volume object
            // still counts as used.
            alleItemsAnyState.AddRange(VolumeObjectStorage.Default.TrashCan.FetchItemsOfAllTypes().ToList());
            return alleItemsAnyState
                .Where(m => m.VolumeObject3D != null && m.VolumeObject3D._Material != null)
                .Select(m => ((BaseClassReferenceGUID)m.VolumeObject3D._Material).GetID().GetGUID())
                .ToHashSet();
        }

        #endregion


        /// <summary>
        /// Writes straight to ConfigPath with no dialog; the base ConfigPath is empty.
        /// </summary>
        public bool SaveData() {
            if (SerializeData(ConfigPath))
                return true;

            return false;
        }

        public bool SaveDataAs() {
            string filepath = "";
            if (openSaveDialog(out filepath)) {
                if (SerializeData(filepath))
                    return true;
            }
            return false;
        }
    }
}
