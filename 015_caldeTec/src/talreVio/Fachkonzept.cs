using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Linq.Expressions;
using System.Windows.Forms;

using solsaBex;

using ObreDex;

using caldero;

using fennoNor.fenreNo;

using fenreNo;

namespace talreVio
{
    public partial class Fachkonzept
    {
        /// <summary>
        /// Name of the folder below the project base path that holds the local legend files.
        /// </summary>
        public const string LOCAL_PATH_SUPPLEMENT = "Legenden";

        /// <summary>
        /// Compared case-sensitively with Path.GetExtension, so only files ending exactly in ".SLD"
        /// count as legends.
        /// </summary>
        public const string FILE_EXTENSION = ".SLD";

        private string _configPath = WelvaNix.Pfade._Instance._KonfigurationspfadLegenden;

        private string _localPath = "";


        /// <summary>
        /// Replaced as a whole by NewLegend, LoadLegend, ImportVorlage and ClearData, so do not
        /// keep references to it across those calls.
        /// </summary>
        public Data CurrentData = new Data();

        /// <summary>
        /// Throws when no implementation has been registered in the ImplementationContainer, so
        /// callers never receive null.
        /// </summary>
        public static Fachkonzept _Instance
        {
            get
            {
                Fachkonzept implementation = ImplementationContainer<Fachkonzept>.Instance.Implementation;
                return implementation ?? throw new NullReferenceException(); ;
            }
        }

        public string ConfigPath
        {
            get { return _configPath; }
            set { _configPath = value; }
        }

        /// <summary>
        /// An empty value means "not set": the getter then falls back to the project base path plus
        /// LOCAL_PATH_SUPPLEMENT. Setting "" restores that default.
        /// </summary>
        public string LocalPath
        {
            get
            {
                if (_localPath != string.Empty) return _localPath;
                else return InterfaceProjectManagement.Instance.IF_GetProjectBasePath() + "\\" + LOCAL_PATH_SUPPLEMENT;
            }
            set
            {
                _localPath = value;
            }
        }

        /// <summary>
        /// Reads and deserializes every legend file in ConfigPath on each access, so cache the
        /// result if it is needed more than once.
        /// </summary>
        public List<GARVOTOR_Legend> ConfigLegendList
        {
            get
            {
                return loadLegendList(ConfigPath);
            }
        }


        /// <summary>
        /// Gibt alle Legenden zurück die innerhalb des Sonderverzeichnises Legenden liegen
        /// </summary>
        public List<GARVOTOR_Legend> LocalLegendList
        {
            // Like ConfigLegendList, this hits the disk on every access.
            get
            {
                return loadLegendList(LocalPath);
            }
        }

        #region Methods abstract

        /// <summary>
        /// Methode aktiviert alle benötigten Buttons der Legendenbearbeitung, KEINE IMPLEMENTATION DIESE METHODE IST ABSTRAKT
        /// </summary>
        public virtual void SetButtonsEnabled()
        {

        }

        /// <summary>
        /// Methode deaktiviert alle Buttons der Legendenbearbeitung, KEINE IMPLEMENTATION DIESE METHODE IST ABSTRAKT
        /// </summary>
        public virtual void SetButtonsDisabled()
        {

        }

        /// <summary>
        /// Methode um Informationen anzuzeigen, KEINE IMPLEMENTATION DIESE METHODE IST ABSTRAKT
        /// </summary>
        /// <param name="text">Angezeigter Text</param>
        public virtual void SetInformationLabel(string text)
        {

        }

        /// <summary>
        /// Methode zur Aktualisierung der TreeList, KEINE IMPLEMENTATION DIESE METHODE IST ABSTRAKT
        /// </summary>
        public virtual void UpdateTreeList()
        {

        }

        /// <summary>
        /// Setzt das SelectedObject auf dem PropertyGrid Property, KEINE IMPLEMENTATION DIESE METHODE IST ABSTRAKT
        /// </summary>
        /// <param name="selectedObject">Selektiertes Objekt</param>
        public virtual void SetPropertyGrid(object selectedObject)
        {

        }

        /// <summary>
        /// Methode zum Schließen des ControlContainer
        /// </summary>
        public virtual void CloseDockPanel()
        {

        }

        /// <summary>
        /// Öffnet das Legendenformular für das eigentliche Symbol
        /// </summary>
        public virtual void ShowLegendForm()
        {

        }

        /// <summary>
        /// The hooks in this region do nothing here and are meant to be overridden by the UI. The
        /// base returns false and Cancel, so without an override every question counts as declined.
        /// </summary>
        public virtual void OpenCreateLegend()
        {

        }

        public virtual void OpenEditLegend()
        {

        }

        public virtual bool OpenQuestionMessage(string message)
        {
            return false;
        }

        /// <summary>
        /// Methode um eine Fragen mit Abbrechen Option zu öffnen, KEINE IMPLEMENTATION DIESE METHODE IST ABSTRAKT
        /// </summary>
        /// <param name="message">Nachricht</param>
        /// <returns>Abgebender DialogResult</returns>
        public virtual DialogResult OpenQuestionMessageWithCancelButton(string message)
        {
            return DialogResult.Cancel;
        }

        public virtual void OpenErrorMessage(string message)
        {

        }

        public virtual void OpenCreateLegendObject()
        {

        }

        public virtual void SetOptions()
        {

        }

        public virtual string OpenSelectData(garvotor_definition_DataProcessingMode mode)
        {
            return "";
        }
        #endregion

        /// <summary>
        /// Berechnet die Legende neu, aktualisiert TreeList und Buttons, zeichnet alles neu und hebt das selektierte Objekt hervor
        /// </summary>
        public void RefreshAll()
        {
            // Order matters: the geometry must be recalculated before drawing, and the highlight
            // goes last so the redraw does not paint over it.
            refreshData();
            DrawFunctions._Instance.DrawAll();
            DrawFunctions._Instance.HighlightObject(CurrentData.CurrentLegend, CurrentData.CurrentObject);
        }

        /// <summary>
        /// Zeichnet neu und setzt/aktiviert das selektierte Objekt wieder
        /// </summary>
        public void RefreshDataAndSelection()
        {
            // Same as RefreshAll but without DrawAll, for changes that do not need a full redraw.
            refreshData();
            DrawFunctions._Instance.HighlightObject(CurrentData.CurrentLegend, CurrentData.CurrentObject);
        }

        /// <summary>
        /// Berechnet die Geometrie neu und aktualisiert die TreeList
        /// </summary>
        private void refreshData()
        {
            CalculateLegend();
            UpdateTreeList();
            updateButtons();
        }

        /// <summary>
        /// Setzt sämtliche Daten auf null, ausser die des Configs
        /// </summary>
        public void ClearData()
        {
            CurrentData = new Data();
        }

        /// <summary>
        /// Berechnet die Geometrie der aktuelle Legende neu
        /// </summary>
        public void CalculateLegend()
        {
            if (CurrentData.CurrentLegend != null) 
                CurrentData.CurrentLegend.CalculateMe();
        }

        /// <summary>
        /// Aktiviert/Deaktiviert die ButtonsFunktionalitati
        /// </summary>
        private void updateButtons()
        {
            // Everything is disabled first so that an override of SetButtonsEnabled only needs to
            // switch on the buttons valid for the current state.
            SetButtonsDisabled();
            SetButtonsEnabled();
        }

        /// <summary>
        /// Standard Methode für die Zuweisung des selectierten Objektes, diese ist auch die einzig richtige
        /// </summary>
        /// <param name="selectedObject">Selektiertes Objekt</param>
        /// <param name="redraw">Redraw an- oder ausschalten</param>
        public void SelectObject(object selectedObject, bool redraw)
        {
            // Null keeps the current selection and only refreshes.
            if (selectedObject != null)
            {
                // Anything that is not a legend object is ignored, and even the refresh is
                // skipped.
                if (!(selectedObject is GARVOTOR_LegendObject)) return;
                CurrentData.CurrentObject = (GARVOTOR_LegendObject)selectedObject;
                SetPropertyGrid(CurrentData.CurrentObject);
            }
            if (redraw) RefreshAll();
            else RefreshDataAndSelection();
        }

        #region File handling comands like new, load save and also import / export
        /// <summary>
        /// Öffnet einen Dialog zur Angebung der Legendenangaben
        /// </summary>
        public void NewLegend()
        {
            // Returns without changes when the user cancels the save prompt.
            if (!saveChanges()) return;
            CurrentData = new Data();
            RefreshAll();
            OpenCreateLegend();
        }

        /// <summary>
        /// Das Laden der Legende aus dem Lokalen Verzeichnis
        /// </summary>
        public void LoadLegend()
        {
            if (!saveChanges()) return;
            if (!Directory.Exists(this.LocalPath))
            {
                DirectoryInfo di = Directory.CreateDirectory(this.LocalPath);
            }

            String resultPath = OpenSelectData(garvotor_definition_DataProcessingMode.Laden);
            if (resultPath != string.Empty)
            {
                if (Path.GetExtension(resultPath) == FILE_EXTENSION)
                {
                    // The style check runs before CurrentData is replaced, so a rejected file
                    // leaves the open legend untouched.
                    if (!this.CheckLoad(resultPath)) return;
                    this.CurrentData = new Data();
                    this.CurrentData.CurrentLegend = new GARVOTOR_Legend();
                    this.CurrentData.OldLegend = new GARVOTOR_Legend();
                    SerializationTool s = new SerializationTool();
                    // The file is read twice into two separate instances. OldLegend becomes an
                    // independent snapshot that hasChanged compares against, so edits to
                    // CurrentLegend never touch it.
                    if (s.ReadFromFile(this.CurrentData.CurrentLegend, resultPath, true, false))
                    {
                        if (s.ReadFromFile(this.CurrentData.OldLegend, resultPath, true, false))
                        {
                            this.CurrentData.IsLegendSaved = true;
                        }
                        else OpenErrorMessage("Beim Laden ist ein Fehler aufgetreten, überprüfen Sie den Pfad:\n" + resultPath);
                    }
                    else OpenErrorMessage("Beim Laden ist ein Fehler aufgetreten, überprüfen Sie den Pfad:\n" + resultPath);
                    // Also runs after a failed read, showing whatever was deserialized into the
                    // fresh legend.
                    RefreshAll();
                    DrawFunctions._Instance.ZoomAll();
                }
            }
        }

        /// <summary>
        /// Speichert die Legende im lokalen Verzeichnis, hat das Speicherobjekt noch keinen Pfad, wird zunaechst die Speicherroutine ausgeloest
        /// </summary>
        public void SaveLegend()
        {
            if (this.CurrentData.CurrentLegend == null) return;
            if (!Directory.Exists(this.LocalPath))
            {
                DirectoryInfo di = Directory.CreateDirectory(this.LocalPath);
            }
            // The user picks a path when the legend was never saved or has no name. Otherwise it
            // is written over LocalPath\Name.SLD without asking.
            bool selectNewPath = !this.CurrentData.IsLegendSaved;
            if (this.CurrentData.CurrentLegend.Name == String.Empty) selectNewPath = true;
            String resultPath = "";
            if (selectNewPath)
            {
                resultPath = OpenSelectData(garvotor_definition_DataProcessingMode.Speichern);
            }
            else
            {
                resultPath = this.LocalPath + "\\" + this.CurrentData.CurrentLegend.Name + FILE_EXTENSION;
            }

            if (resultPath != string.Empty)
            {
                // The name is taken from the chosen file so that the next save finds the same file
                // without a dialog.
                this.CurrentData.CurrentLegend.Name = Path.GetFileNameWithoutExtension(resultPath);
                this.CurrentData.OldLegend = new GARVOTOR_Legend();
                SerializationTool s = new SerializationTool();
                if (s.WriteToFile(this.CurrentData.CurrentLegend, resultPath))
                {
                    // The snapshot is re-read from the file just written, so it matches what is on
                    // disk rather than the object in memory.
                    if (s.ReadFromFile(this.CurrentData.OldLegend, resultPath, true, false))
                    {
                        this.CurrentData.IsLegendSaved = true;
                    }
                    else OpenErrorMessage("Beim Speichern ist ein Fehler aufgetreten, Pfad:\n" + resultPath);
                }
                else OpenErrorMessage("Beim Speichern ist ein Fehler aufgetreten, Pfad:\n" + resultPath);
            }
        }

        /// <summary>
        /// Importiert eine Vorlage von einem lokalen Pfad um diese zu analisieren und zu Bearbeitet
        /// </summary>
        public void ImportVorlage()
        {
            if (!saveChanges()) return;
            if (!Directory.Exists(this.ConfigPath))
            {
                DirectoryInfo di = Directory.CreateDirectory(this.ConfigPath);
            }
            String resultPath = OpenSelectData(garvotor_definition_DataProcessingMode.Import);
            if (resultPath != string.Empty)
            {
                if (Path.GetExtension(resultPath) == FILE_EXTENSION)
                {
                    if (!this.CheckLoad(resultPath)) return;
                    // Unlike LoadLegend, OldLegend stays null and IsLegendSaved stays false.
                    // saveChanges then treats the template as a new legend, and SaveLegend asks
                    // for a path instead of overwriting the template.
                    this.CurrentData = new Data();
                    this.CurrentData.CurrentLegend = new GARVOTOR_Legend();

                    if (!new SerializationTool().ReadFromFile(this.CurrentData.CurrentLegend, resultPath, true, false))
                    {
                        OpenErrorMessage("Beim Laden ist ein Fehler aufgetreten, überprüfen Sie den Pfad:\n" + resultPath);
                    }

                    RefreshAll();
                    DrawFunctions._Instance.ZoomAll();
                }
            }
        }

        /// <summary>
        /// Speichert die Legende in einem vom Anwender gewünschten Ordner
        /// </summary>
        public void ExportVorlage()
        {
            if (this.CurrentData.CurrentLegend == null) return;
            if (!Directory.Exists(this.ConfigPath))
            {
                Directory.CreateDirectory(this.ConfigPath);
            }
            string resultPath = OpenSelectData(garvotor_definition_DataProcessingMode.Export);
            if (resultPath != string.Empty)
            {
                // Renames the current legend after the export file. OldLegend and IsLegendSaved
                // are not updated, so the export does not count as a save.
                this.CurrentData.CurrentLegend.Name = Path.GetFileNameWithoutExtension(resultPath);
                SerializationTool s = new SerializationTool();

                // Failures are detected only through exceptions here, while SaveLegend checks
                // WriteToFile's return value.
                try
                {
                    s.WriteToFile(this.CurrentData.CurrentLegend, resultPath);
                }
                catch (Exception)
                {
                    this.OpenErrorMessage("Beim Speichern ist ein Fehler aufgetreten");
                }
            }
        }
        #endregion

        /// <summary>
        /// Fragt vor dem Schließen nach, ob ungespeicherte Änderungen gespeichert werden sollen
        /// </summary>
        /// <returns>False wenn das Schließen abgebrochen wurde</returns>
        public bool CloseForm()
        {
            // False only when the user chose Cancel in the save prompt.
            return saveChanges();
        }

        /// <summary>
        /// Prüft ob innerhalb einer Legende alle benutzen StyleObjekte im aktuellen Project existieren
        /// </summary>
        /// <param name="path">Speicherpfad der Legende</param>
        /// <returns>True wenn alle Stylereferenzen innerhalb des Projekts existieren</returns>
        public bool CheckLoad(string path)
        {
            return CheckLoad(path, true);
        }
        /// <summary>
        /// Prüft ob innerhalb einer Legende alle benutzen StyleObjekte im aktuellen Project existieren
        /// </summary>
        /// <param name="path">Speicherpfad der Legende</param>
        /// <param name="isMessageOutput">Output if true</param>
        /// <returns>True wenn alle Stylereferenzen innerhalb des Projekts existieren</returns>
        public bool CheckLoad(string path, bool isMessageOutput)
        {
            // The legend is loaded into TempLegend just for the check and cleared afterwards on
            // both outcomes, so the current legend is never touched.
            CurrentData.TempLegend = new GARVOTOR_Legend();
            SerializationTool s = new SerializationTool();
            if (s.ReadFromFile(CurrentData.TempLegend, path, true, false))
            {
                foreach (GARVOTOR_LegendObject symbol in CurrentData.TempLegend.ObjectList)
                {
                    if (symbol is GARVOTOR_LegendSymbol)
                    {
                        // A null style means the symbol refers to a style that cannot be resolved
                        // in the current project. The first such symbol ends the check.
                        if (((GARVOTOR_LegendSymbol)symbol).GetStyle() == null)
                        {
                            if (isMessageOutput) OpenErrorMessage("In der Legende werden Styles benutzt die in diesem Projekt nicht vorhanden sind!");
                            CurrentData.TempLegend = null;
                            return false;
                        }
                    }
                }
                CurrentData.TempLegend = null;
                return true;
            }
            // A file that cannot be read returns false without any message, even when
            // isMessageOutput is true.
            return false;
        }

        /// <summary>
        /// Lädt alle Legenden eines Verzeichnises in eine Liste
        /// </summary>
        /// <param name="sDir">Legendenverzeichniss</param>
        /// <returns>0 bis n Legenden die in einer Liste Legenden referenziert sind</returns>
        private List<GARVOTOR_Legend> loadLegendList(string sDir)
        {
            // Returns an empty list when the directory does not exist. Unreadable files are
            // skipped silently.
            List<GARVOTOR_Legend> legends = new List<GARVOTOR_Legend>();
            if (Directory.Exists(sDir))
            {
                DirectoryInfo fileList = new DirectoryInfo(sDir);
                foreach (FileInfo f in fileList.GetFiles())
                {
                    string configPath = sDir + "\\" + f.Name;
                    if (f.Extension == FILE_EXTENSION)
                    {
                        GARVOTOR_Legend legend = new GARVOTOR_Legend();
                        SerializationTool s = new SerializationTool();
                        if (s.ReadFromFile(legend, configPath, true, false))
                        {
                            legends.Add(legend);
                        }
                    }
                }
            }
            return legends;
        }

        /// <summary>
        /// Speichert die aktuelle Legende, hat sich an der Legende nichts geändert wird nicht gespeichert.
        /// Diese Methode wird vorm exit oder onclose des Formulars benötigt
        /// </summary>
        private bool saveChanges()
        {
            // Returns false when the user cancels or a save asked for did not happen. Every other
            // path, including no open legend, allows the caller to continue.
            if (CurrentData.CurrentLegend != null)
            {
                // Without a snapshot the legend counts as unsaved even if it was never edited.
                // No lets the caller go on, Yes only once the legend is saved; no Cancel is offered.
                if (CurrentData.OldLegend == null)
                {
                    // Neue Legende die noch nicht gespeichert wurde.
                    if (fenreNo.Message.ShowMessageBoxYesNo("Legende wurde bearbeitet aber noch nicht gespeichert!\nAktuelle Legende speichern?", "Speichern", IconTypes.Frage) == fenreNo.Message.DialogResult.Yes)
                    {
                        this.SaveLegend();
                        return this.CurrentData.IsLegendSaved;
                    }
                    else return true;
                }
                else if (hasChanged(CurrentData.CurrentLegend, CurrentData.OldLegend))
                {
                    // Legende wurde bearbeitet und muss gespeichert werden.
                    DialogResult result = OpenQuestionMessageWithCancelButton("Legende wurde bearbeitet aber noch nicht gespeichert!\nAktuelle Legende speichern?");
                    // Any result other than Yes, No or Cancel falls through to the final return
                    // true.
                    switch (result)
                    {
                        case DialogResult.Yes:
                            SaveLegend();
                            return true;
                        case DialogResult.No:
                            return true;
                        case DialogResult.Cancel:
                            return false;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Recursive comparison of two IProperties objects through the properties each one reports.
        /// Properties are paired by index, so both GetProperties lists must have the same order.
        /// Pairs whose PropertyInfo differs are skipped. Values that are not IProperties count as
        /// unchanged.
        /// </summary>
        private bool hasChanged(object currentObject, object oldObject)
        {
            if (!(currentObject is IProperties) || !(oldObject is IProperties)) return false;

            IProperties temp = (IProperties)currentObject;
            IProperties old = (IProperties)oldObject;
            List<System.Reflection.PropertyInfo> tempProperties = temp.GetProperties();
            List<System.Reflection.PropertyInfo> oldProperties = old.GetProperties();

            for (int i = 0; i < tempProperties.Count; i++)
            {
                System.Reflection.PropertyInfo tempProp = tempProperties[i];
                System.Reflection.PropertyInfo oldProp = oldProperties[i];
                if (tempProp.Equals(oldProp))
                {
                    object tempObject = tempProp.GetValue(currentObject, null);
                    object oldObject1 = oldProp.GetValue(oldObject, null);

                    if (tempObject is System.Collections.IList)
                    {
                        // Lists are compared element by element in order. A different count counts
                        // as a change, and so does reordering whenever the elements differ.
                        var tmpList = (tempObject as System.Collections.Generic.IEnumerable<object>).Cast<object>().ToList();
                        var oldList = (oldObject1 as System.Collections.Generic.IEnumerable<object>).Cast<object>().ToList();

                        if (tmpList.Count == oldList.Count)
                        {
                            for (int x = 0; x < tmpList.Count; x++)
                            {
                                if (hasChanged(tmpList[x], oldList[x]))
                                    return true;
                            }
                        }
                        else return true;
                    }
                    else if (tempObject is IProperties)
                    {
                        if (hasChanged(tempObject, oldObject1)) return true;
                    }
                    else if (tempObject is GARVOTORStyleLink)
                    {
                        // Style links compare only their internal reference ID, so two link
                        // instances pointing to the same style count as equal.
                        GARVOTORStyleLink tmp = (GARVOTORStyleLink)tempObject;
                        GARVOTORStyleLink oldLink = (GARVOTORStyleLink)oldObject1;
                        if (!tmp.GetInternalReferenceID().Equals(oldLink.GetInternalReferenceID())) return true;
                    }
                    else if (!object.Equals(tempObject, oldObject1))
                        return true;
                }
            }


            return false;
        }

        /// <summary>
        /// Erstellt eine neue Legende
        /// </summary>
        /// <param name="captionName">Titel der Legende</param>
        /// <param name="textSize">TextSize in Metern (fix)</param>
        /// <param name="textAlignment">Ausrichtung des Titel</param>
        /// <param name="width">Fixe Breite der Legende in Meter</param>
        /// <param name="columnCount">Anzahl der Spalten</param>
        /// <param name="rowHeight">Zeilenhöhe der einzelne Symbole</param>
        public void CreateLegend(string captionName, double textSize, GARVOTOR_LegendObject.Alignment textAlignment, double width, int columnCount, double rowHeight)
        {
            GARVOTOR_Legend legend = new GARVOTOR_Legend();
            legend.CaptionObj = new GARVOTOR_LegendText(captionName, textSize, textAlignment);
            // A new caption always starts with automatic text size. EditLegend does not set this
            // flag on the caption it replaces.
            legend.CaptionObj.IsAutoTextSize = true;
            legend.Width = width;
            legend.ColumnCount = columnCount;
            legend.RowHeight = rowHeight;
            CurrentData.CurrentLegend = legend;
            RefreshAll();
        }

        /// <summary>
        /// Erstelle ein Legendenobjekt
        /// </summary>
        /// <param name="obj">Legendensympol</param>
        /// <param name="style">Designvorgabe basiert auf dem GARVOTOR_Stylekonzept das in WelvaNix genutzt wird</param>
        /// <param name="texttype">TextType (Stilname, Stilnummer, Eigener Text)</param>
        /// <param name="textAlignment">TextAlignment</param>
        /// <param name="textSize">Textsize in M</param>
        /// <param name="isAutoTextSize">Berechnung der TextSize über das Legendenengine</param>
        private void CreateLegendSymbol(GARVOTOR_LegendSymbol obj, GARVOTORStyle style, GARVOTOR_LegendObject.Styletext texttype, GARVOTOR_LegendObject.Alignment textAlignment = GARVOTOR_LegendObject.Alignment.Links,
            double textSize = 1.0, bool isAutoTextSize = false)
        {
            // Without an open legend the symbol is silently dropped.
            if (CurrentData.CurrentLegend == null)return;
            // The name is chosen before the symbol is added, so the symbol does not count itself
            // when the next number is computed.
            obj.Name = GetNextObjectName(obj.GetType());
            obj.SetStyle(style);
            obj.TextType = texttype;
            obj.TextAlignment = textAlignment;
            obj.TextSize = textSize;
            obj.IsAutoTextSize = isAutoTextSize;
            // Links the symbol back to its owning legend before it enters ObjectList.
            obj.SetSymbolReference(CurrentData.CurrentLegend);
            CurrentData.CurrentLegend.AddObject(obj);
            // Selecting with redraw recalculates the whole legend, so the new symbol is laid out
            // and highlighted at once.
            SelectObject(obj, true);
        }
        /// <summary>
        /// Erstellt ein Flächensymbol
        /// </summary>
        /// <param name="style">Stylevorgabe .skin</param>
        /// <param name="texttype">Texttype der Legende (bspw. Stilname)</param>
        /// <param name="textAlignment">Textausrichtung</param>
        /// <param name="textSize">Textsize</param>
        /// <param name="isAutoTextSize">Autom. Textsize bei Rechtsklick im PropertyGrid (nicht von Bedeutung)</param>
        public void CreateLegendArea(GARVOTORStyle style = null, GARVOTOR_LegendObject.Styletext texttype = GARVOTOR_LegendObject.Styletext.Stilname, GARVOTOR_LegendObject.Alignment textAlignment = GARVOTOR_LegendObject.Alignment.Links,
            double textSize = 1.0, bool isAutoTextSize = false)
        {
            // A null style is passed on to SetStyle unchanged.
            CreateLegendSymbol(new GARVOTOR_LegendArea(), style, texttype, textAlignment, textSize, isAutoTextSize);
        }

        public void CreateLegendLine(GARVOTORStyle style = null, GARVOTOR_LegendObject.Styletext texttype = GARVOTOR_LegendObject.Styletext.Stilname, GARVOTOR_LegendObject.Alignment textAlignment = GARVOTOR_LegendObject.Alignment.Links,
            double textSize = 1.0, bool isAutoTextSize = false)
        {
            CreateLegendSymbol(new GARVOTOR_LegendLine(), style, texttype, textAlignment, textSize, isAutoTextSize);
        }

        public void CreateLegendPoint(GARVOTORStyle style = null, GARVOTOR_LegendObject.Styletext texttype = GARVOTOR_LegendObject.Styletext.Stilname, GARVOTOR_LegendObject.Alignment textAlignment = GARVOTOR_LegendObject.Alignment.Links,
            double textSize = 1.0, bool isAutoTextSize = false)
        {
            CreateLegendSymbol(new GARVOTOR_LegendPoint(), style, texttype, textAlignment, textSize, isAutoTextSize);
        }

        /// <summary>
        /// Bearbeitet die aktuelle Legende
        /// </summary>
        /// <param name="captionName">Titel der Legende</param>
        /// <param name="textSize">TextSize in Meter (fix)</param>
        /// <param name="textAlignment">TextAlignment des Titels</param>
        /// <param name="width">Fixe Breite der Legende in Meter</param>
        /// <param name="columnCount">Anzahl der Spalten</param>
        /// <param name="rowHeight">Zeilenhöhe</param>
        public void EditLegend(string captionName, double textSize, GARVOTOR_LegendObject.Alignment textAlignment, double width, int columnCount, double rowHeight)
        {
            // Assumes an open legend. The caption is replaced by a new object, so settings changed
            // on the old caption are not carried over.
            GARVOTOR_Legend legend = this.CurrentData.CurrentLegend;
            legend.CaptionObj = new GARVOTOR_LegendText(captionName, textSize, textAlignment);
            legend.Width = width;
            legend.ColumnCount = columnCount;
            legend.RowHeight = rowHeight;
            RefreshAll();
        }

        /// <summary>
        /// Die aktuelle Legende wird gelöscht, achtnung, die Liste wird hierbei nicht leer gemacht, diese Methode löscht nur die aktuell geladene Legende
        /// </summary>
        public void DeleteLegend()
        {
            if (CurrentData.CurrentLegend == null) return;
            if (OpenQuestionMessage("Wollen sie die aktuelle Legende wirklich entfernen?"))
            {
                // Only the legend in memory is dropped. No file is deleted, and the selection and
                // OldLegend are kept.
                CurrentData.CurrentLegend = null;
                RefreshAll();
            }
        }

        /// <summary>
        /// Das ausgewählte Legendenobjekt wird gelöscht
        /// </summary>
        public void DeleteLegendObject()
        {
            if (CurrentData.CurrentLegend == null) return;
            if (CurrentData.CurrentObject == null) return;
            if (OpenQuestionMessage("Wollen sie " + CurrentData.CurrentObject.ToString() + " wirklich entfernen?"))
            {
                // The neighbour is determined before removal, because afterwards the selected
                // object can no longer be found in the list.
                GARVOTOR_LegendObject legendObject = (GARVOTOR_LegendObject)getNextObjectInList(CurrentData.CurrentObject, CurrentData.CurrentLegend.ObjectList);
                bool removeEnable = CurrentData.CurrentLegend.ObjectList.Remove(CurrentData.CurrentObject);
                // If the list is now empty, null is passed and the removed object stays as
                // CurrentObject.
                SelectObject(legendObject, true);
            }
        }

        /// <summary>
        /// Hilfsmethode um das selektierte Element eine Listen zu finden, dannach wird versucht das nachfolgende auf der Liste zu finden
        /// konnte ein nachfolgender in der Liste nicht gefunden werden, wird das vorhergehende zurückgegeben
        /// </summary>
        /// <param name="selectedObject">Selektiertes Objekt was den Suchindex gibt</param>
        /// <param name="list">Liste die es zuprüfen gilt</param>
        /// <returns></returns>
        private object getNextObjectInList(object selectedObject, System.Collections.IList list)
        {
            // Matches by reference, not Equals. Example: for list [A, B, C], selecting B gives C,
            // selecting C gives B, and a single element gives null.
            for (int i = 0; i < list.Count; i++)
            {
                if (list[i] == selectedObject)
                {
                    if (i + 1 < list.Count) return list[i + 1];
                    else if (i - 1 >= 0) return list[i - 1];
                    else return null;
                }
            }
            return null;
        }

        /// <summary>
        /// Legendensymbole brauchen eine eindeutige Referenz, somit nimmt die Legende die letzte Referenz + 1
        /// </summary>
        /// <param name="type">Objekttye eines Layers</param>
        /// <returns></returns>
        public string GetNextObjectName(System.Type type)
        {
            // Names are numbered per concrete symbol type: the highest numeric name of that type
            // plus one. Example: names "1", "3" and "Rot" give "4". Non-numeric names are ignored.
            // An empty legend gives "1". With no legend the result is "0".
            int key = 0;
            if (CurrentData.CurrentLegend != null)
            {
                foreach (GARVOTOR_LegendObject sym in CurrentData.CurrentLegend.ObjectList)
                {
                    if (type == sym.GetType())
                    {
                        int sumKey = 0;
                        bool succesParse = int.TryParse(sym.Name, out sumKey);
                        if (succesParse && sumKey > key) key = sumKey;
                    }
                }
                key++;
            }
            return key.ToString();
        }

        public static class PropertyHelper<T>
        {
            /// <summary>
            /// Accepts only a lambda whose body is a member access such as l =&gt; l.ID. Anything
            /// else throws InvalidOperationException. A field selector throws InvalidCastException.
            /// </summary>
            public static System.Reflection.PropertyInfo GetProperty<TValue>(Expression<Func<T, TValue>> selector)
            {
                Expression body = selector;
                if (body is LambdaExpression)
                {
                    body = ((LambdaExpression)body).Body;
                }
                switch (body.NodeType)
                {
                    case ExpressionType.MemberAccess:
                        return (System.Reflection.PropertyInfo)((MemberExpression)body).Member;
                    default:
                        throw new InvalidOperationException();
                }
            }
        }
    }
}
