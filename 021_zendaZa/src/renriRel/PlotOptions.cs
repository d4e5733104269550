/*
 * Holds one shared set of plot and print settings, and writes it to a file and reads it back
 * through the SerializationInterface callbacks. Other code reaches the settings through the lazily
 * created _Instance. The printer and sheet-format getters check the stored values against the
 * installed printers and against the paper sizes Fachkonzept lists before returning them. saveData
 * first folds the horizon groups and per-horizon options currently held by Fachkonzept into the
 * stored lists and then writes the file. loadData reads into this object and pushes the groups and
 * options back into Fachkonzept. DefineSerializationData picks a field sequence by format version,
 * and each older sequence is a prefix of the newest.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using caldero;
using System.Drawing.Printing;

namespace renriRel
{
    /// <summary>
    /// Implements SerializationInterface so that SerializationTool, given this object in saveData
    /// and loadData, can call DefineSerializationData on it.
    /// </summary>
    public class PlotOptions : SerializationInterface
    {
        public PlotOptions() : base()
        {
        }
        /// <summary>
        /// DefineSerializationData stores these values as ints, so the existing members have to
        /// keep their numeric positions or saved files would read back different colours.
        /// </summary>
        public enum colorOption : int
        {
            Farbe_wie_Horizont = 0,
            Farbe_immer_Schwarz
        }
        /// <summary>
        /// Both planHeaderPlacement and legendPlacement store this as its int position through
        /// AddEnum. Inserting a member before existing ones would shift the values read back from
        /// saved files.
        /// </summary>
        public enum Place
        {
            unten_rechts,
            mitte_rechts,
            oben_rechts,
            unten_links,
            oben_links,
            // Named by 025 (quaveNia): no placement.
            NONE
        }
        public enum alignment
        {
            Hochformat,
            Querformat
        }
        /// <summary>
        /// PlotTextTool.placeText branches on this value to translate a picked point. With
        /// ein_Profil_pro_Blatt the picked point is used unchanged.
        /// </summary>
        public enum printMode
        {
            ein_Profil_pro_Blatt,
            Aufteilung_auf_Rolle,
            Aufteilung_auf_Rolle_90_Grad_gedreht
        }

        // Singleton
        private static PlotOptions instance = null;
        /// <summary>
        /// Created on the first read when nothing has been assigned. The setter can replace the
        /// shared object, and after null is assigned the next read creates a fresh default one.
        /// </summary>
        public static PlotOptions _Instance
        {
            get
            {
                if (instance is null)
                {
                    instance = new PlotOptions();
                }
                return instance;
            }
            set
            {
                instance = value;
            }
        }
        // object attributes
        #region "Eigene Attribute"
        private double headerBoxLenght = 0;
        public double _HeaderBoxLenght
        {
            get
            {
                return headerBoxLenght;
            }
            set
            {
                headerBoxLenght = value;
            }
        }
        private double textSizeName = 0.5;
        public double _TextSizeName
        {
            get
            {
                return textSizeName;
            }
            set
            {
                textSizeName = value;
            }
        }
        private double textSizeKZ = 1.0;
        public double _TextSizeKZ
        {
            get
            {
                return textSizeKZ;
            }
            set
            {
                textSizeKZ = value;
            }
        }
        private double uprightLineWidth = 0.01;
        public double _UprightLineWidth
        {
            get
            {
                return uprightLineWidth;
            }
            set
            {
                uprightLineWidth = value;
            }
        }
        private colorOption labelColor = colorOption.Farbe_wie_Horizont;
        public colorOption _LabelColor
        {
            get
            {
                return labelColor;
            }
            set
            {
                labelColor = value;
            }
        }
        private string planHeader = "";
        public string _PlanHeader
        {
            get
            {
                return planHeader;
            }
            set
            {
                planHeader = value;
            }
        }

        private Place planHeaderPlacement = Place.unten_rechts;
        public Place _PlanHeaderPlacement
        {
            get
            {
                return planHeaderPlacement;
            }
            set
            {
                planHeaderPlacement = value;
            }
        }
        /// <summary>
        /// Set to the clock time when the object is constructed. It is not passed to
        /// DefineSerializationData, so it is neither saved nor restored.
        /// </summary>
        private DateTime printDate = System.DateTime.Now;
        public DateTime _PrintDate
        {
            get
            {
                return printDate;
            }
            set
            {
                printDate = value;
            }
        }
        private int firstSheetNumber = 1;
        public int _FirstSheetNumber
        {
            get
            {
                return firstSheetNumber;
            }
            set
            {
                firstSheetNumber = value;
            }
        }

        private Place legendPlacement = Place.oben_rechts;
        public Place _LegendPlacement
        {
            get
            {
                return legendPlacement;
            }
            set
            {
                legendPlacement = value;
            }
        }

        private string printer = "";
        public string _Printer
        {
            get
            {
                // A stored name is kept only if it equals one of the installed printer names.
                // Otherwise the field itself is cleared here, so once this getter has run a later
                // save writes an empty printer name.
                if (printer != "")
                {
                    foreach (var p in PrinterSettings.InstalledPrinters)
                    {
                        if (p.Equals(printer))
                        {
                            return printer;
                        }
                    }
                    printer = "";
                }
                // With no usable stored name, a new PrintDocument supplies the default printer's
                // name. That name is returned but not written into the field.
                if (printer == "")
                {
                    var pd = new PrintDocument();
                    return pd.PrinterSettings.PrinterName;
                }
                return printer;
            }
            set
            {
                printer = value;
            }
        }
        private GARVOTOR_Paper sheetFormat = new GARVOTOR_Paper();
        public GARVOTOR_Paper _SheetFormat
        {
            get
            {
                // _ActPrinter is set from the resolved printer name before the paper-size list is
                // consulted. If it reads back empty, a blank paper object is returned.
                Fachkonzept._Instance._ActPrinter = this._Printer;
                if (Fachkonzept._Instance._ActPrinter == "")
                {
                    return new GARVOTOR_Paper();
                }
                // A stored paper entry is kept only when its ToString text matches that of one of
                // _MyPaperSizes. If none matches, a new paper built from the first listed size is
                // returned while the stored field stays unchanged. With an empty list, a blank
                // paper is returned.
                if (sheetFormat._InternalPaperSizeEntry != null)
                {
                    foreach ( PaperSizeEntry ps in Fachkonzept._Instance._MyPaperSizes)
                    {
                        if (sheetFormat._InternalPaperSizeEntry.ToString() == ps.ToString())
                        {
                            return sheetFormat;
                        }
                    }
                    if (Fachkonzept._Instance._MyPaperSizes.Count > 0)
                    {
                        return new GARVOTOR_Paper(Fachkonzept._Instance._MyPaperSizes[0]);
                    }
                    return new GARVOTOR_Paper();
                }
                else
                {
                    // Without a stored entry, the first listed size is written into the stored
                    // object itself, so it goes into the file on the next save.
                    if (Fachkonzept._Instance._MyPaperSizes.Count > 0)
                    {
                        sheetFormat._InternalPaperSizeEntry = Fachkonzept._Instance._MyPaperSizes[0];
                        return sheetFormat;
                    }
                    return new GARVOTOR_Paper();
                }
                
            }
            set
            {
                sheetFormat = value;
            }
        }
        private alignment sheetAlignment = alignment.Hochformat;
        public alignment _SheetAlignment
        {
            get
            {
                return sheetAlignment;
            }
            set
            {
                sheetAlignment = value;
            }
        }
        private printMode profileSpread = printMode.ein_Profil_pro_Blatt;
        public printMode _ProfileSpread
        {
            get
            {
                return profileSpread;
            }
            set
            {
                profileSpread = value;
            }
        }
        private double rollWidth = 100;
        public double _RollWidth
        {
            get
            {
                return rollWidth;
            }
            set
            {
                rollWidth = value;
            }
        }
        /// <summary>
        /// Not passed to DefineSerializationData, unlike _UseCustomRollLength, which is stored from
        /// version 5 on.
        /// </summary>
        private double rollLength = 0;
        public double _RollLength
        {
            get
            {
                return rollLength;
            }
            set
            {
                rollLength = value;
            }
        }
        private bool useCustomRollLength = false;
        public bool _UseCustomRollLength
        {
            get
            {
                return useCustomRollLength;
            }
            set
            {
                useCustomRollLength = value;
            }
        }
        /// <summary>
        /// Base scale values, 100 each by default, giving a height factor of 1. Neither is
        /// serialized.
        /// </summary>
        private double scaleWidth = 100;
        private double scaleHeight = 100;
        /// <summary>
        /// Divides the base width by the base height and ignores the _NewScale overrides, so 100
        /// and 50 give 2. If either base value is 0 the factor falls back to 1, which also avoids a
        /// division by zero.
        /// </summary>
        public double _Higthfactor
        {
            get
            {
                if (scaleWidth != 0f)
                {
                    if (scaleHeight != 0f)
                    {
                        return scaleWidth / scaleHeight;
                    }
                }
                return 1;
            }
        }
        /// <summary>
        /// Returns _NewScaleWidth when that is non-zero and the base value otherwise, but the
        /// setter always writes the base value. For example, with _NewScaleWidth at 120, setting
        /// this to 80 still reads back 120, while _Higthfactor uses the 80.
        /// </summary>
        public double _ScaleWidth
        {
            get
            {
                if (newScaleWidth != 0f)
                {
                    return newScaleWidth;
                }
                return scaleWidth;
            }
            set
            {
                scaleWidth = value;
            }
        }
        /// <summary>
        /// Works like _ScaleWidth: a non-zero _NewScaleHeight wins on read, and the setter changes
        /// only the base height.
        /// </summary>
        public double _ScaleHeight
        {
            get
            {
                if (newScaleHeight != 0f)
                {
                    return newScaleHeight;
                }
                return scaleHeight;
            }
            set
            {
                scaleHeight = value;
            }
        }
        /// <summary>
        /// 0 means no override; any other value takes precedence in the matching _Scale getter.
        /// Neither override is serialized.
        /// </summary>
        private double newScaleWidth = 0;
        public double _NewScaleWidth
        {
            get
            {
                return newScaleWidth;
            }
            set
            {
                newScaleWidth = value;
            }
        }
        private double newScaleHeight = 0;
        public double _NewScaleHeight
        {
            get
            {
                return newScaleHeight;
            }
            set
            {
                newScaleHeight = value;
            }
        }

        /// <summary>
        /// This flag and the fields below it down to endLimit are not written by
        /// DefineSerializationData, so a file neither saves nor restores them.
        /// </summary>
        private bool isLimitedByRefHorizon = false;
        public bool _IsLimitedByRefHorizon
        {
            get
            {
                return isLimitedByRefHorizon;
            }
            set
            {
                isLimitedByRefHorizon = value;
            }
        }
        private string refHorizon = "";
        public string _RefHorizon
        {
            get
            {
                return refHorizon;
            }
            set
            {
                refHorizon = value;
            }
        }
        private bool isLimited = false;
        public bool _IsLimited
        {
            get
            {
                return isLimited;
            }
            set
            {
                isLimited = value;
            }
        }
        private double startLimit = 0;
        public double _StartLimit
        {
            get
            {
                return startLimit;
            }
            set
            {
                startLimit = value;
            }
        }
        private double endLimit = 0;
        public double _EndLimit
        {
            get
            {
                return endLimit;
            }
            set
            {
                endLimit = value;
            }
        }
        private bool zoomFullscreen = false;
        public bool _ZoomFullscreen
        {
            get
            {
                return zoomFullscreen;
            }
            set
            {
                zoomFullscreen = value;
            }
        }
        private bool highlightHorizon = false;
        public bool _HighlightHorizon
        {
            get
            {
                return highlightHorizon;
            }
            set
            {
                highlightHorizon = value;
            }
        }
        private bool drawSheet = false;
        public bool _DrawSheet
        {
            get
            {
                return drawSheet;
            }
            set
            {
                drawSheet = value;
            }
        }
        /// <summary>
        /// Per-horizon options kept for the file. saveData replaces entries by _Horizontname, and
        /// loadData copies them back into Fachkonzept's groups.
        /// </summary>
        private List<GARVOTOR_HorizontOptions> horizonOptionList = new List<GARVOTOR_HorizontOptions>();
        public List<GARVOTOR_HorizontOptions> _HorizonOptionList
        {
            get
            {
                return horizonOptionList;
            }
            set
            {
                horizonOptionList = value;
            }
        }
        /// <summary>
        /// Stored groupings as lists of horizon names. saveData removes each name it regroups from
        /// the first stored group that holds it and drops groups left empty.
        /// </summary>
        private List<GARVOTOR_easyHorizontGroup> horizonGroupList = new List<GARVOTOR_easyHorizontGroup>();
        public List<GARVOTOR_easyHorizontGroup> _HorizonGroupList
        {
            get
            {
                return horizonGroupList;
            }
            set
            {
                horizonGroupList = value;
            }
        }
        /// <summary>
        /// Texts placed with PlotTextTool. placeText adds to this list on the shared instance, and
        /// DeleteText removes from it.
        /// </summary>
        private List<GARVOTOR_Text> textList = new List<GARVOTOR_Text>();
        public List<GARVOTOR_Text> _TextList
        {
            get
            {
                return textList;
            }
            set
            {
                textList = value;
            }
        }

        private ObreDex.SerializationConnectionSTYLES styleConnection = new ObreDex.SerializationConnectionSTYLES();
        public ObreDex.SerializationConnectionSTYLES _StyleConnection
        {
            get
            {
                return styleConnection;
            }
            set
            {
                styleConnection = value;
            }
        }
        #endregion "private Attribute"
        #region "Serialisierung"
        /// <summary>
        /// Calls the callback's HandleVersion with 5 and then branches on the version it reports.
        /// Version 1 ends after the two horizon lists. Version 2 adds plan header and first sheet
        /// number. Version 3 adds the placements, print mode, roll width, styles and texts. Version
        /// 4 adds printer, sheet format, alignment and the three view flags, and version 5 adds
        /// useCustomRollLength. Fields a branch leaves out keep whatever value the object already
        /// holds, and any version other than 2 to 5 takes the version-1 branch.
        /// </summary>
        public virtual void DefineSerializationData(SerializationCallback cb)
        {
            cb.HandleVersion(5);
            if (cb.SerializationVersion == 5)
            {
                cb.AddDouble(ref this.headerBoxLenght);
                cb.AddDouble(ref this.textSizeName);
                cb.AddDouble(ref this.textSizeKZ);
                cb.AddDouble(ref this.uprightLineWidth);
                // Enums pass through AddEnum as ints, and the field takes whatever int AddEnum
                // returns, cast back to the enum type.
                this.labelColor = (colorOption)cb.AddEnum((int)this.labelColor);
                cb.AddGenericObjectList(this.horizonOptionList);
                cb.AddGenericObjectList(this.horizonGroupList);
                cb.AddString(ref this.planHeader);
                cb.AddInt(ref this.firstSheetNumber);
                this.planHeaderPlacement = (Place)cb.AddEnum((int)this.planHeaderPlacement);
                this.profileSpread = (printMode)cb.AddEnum((int)this.profileSpread);
                cb.AddDouble(ref this.rollWidth);
                this.legendPlacement = (Place)cb.AddEnum((int)this.legendPlacement);
                cb.AddObject(this.styleConnection);
                cb.AddGenericObjectList(this.textList);
                cb.AddString(ref this.printer);
                // The sheet format field is replaced by the object AddObject returns.
                this.sheetFormat = (GARVOTOR_Paper)cb.AddObject(this.sheetFormat);
                this.sheetAlignment = (alignment)cb.AddEnum((int)this.sheetAlignment);
                cb.AddBool(ref this.zoomFullscreen);
                cb.AddBool(ref this.highlightHorizon);
                cb.AddBool(ref this.drawSheet);
                cb.AddBool(ref this.useCustomRollLength);
                return;
            }
            else if (cb.SerializationVersion == 4)
            {
                cb.AddDouble(ref this.headerBoxLenght);
                cb.AddDouble(ref this.textSizeName);
                cb.AddDouble(ref this.textSizeKZ);
                cb.AddDouble(ref this.uprightLineWidth);
                this.labelColor = (colorOption)cb.AddEnum((int)this.labelColor);
                cb.AddGenericObjectList(this.horizonOptionList);
                cb.AddGenericObjectList(this.horizonGroupList);
                cb.AddString(ref this.planHeader);
                cb.AddInt(ref this.firstSheetNumber);
                this.planHeaderPlacement = (Place)cb.AddEnum((int)this.planHeaderPlacement);
                this.profileSpread = (printMode)cb.AddEnum((int)this.profileSpread);
                cb.AddDouble(ref this.rollWidth);
                this.legendPlacement = (Place)cb.AddEnum((int)this.legendPlacement);
                cb.AddObject(this.styleConnection);
                cb.AddGenericObjectList(this.textList);
                cb.AddString(ref this.printer);
                this.sheetFormat = (GARVOTOR_Paper)cb.AddObject(this.sheetFormat);
                this.sheetAlignment = (alignment)cb.AddEnum((int)this.sheetAlignment);
                cb.AddBool(ref this.zoomFullscreen);
                cb.AddBool(ref this.highlightHorizon);
                cb.AddBool(ref this.drawSheet);
            }
            else if (cb.SerializationVersion == 3)
            {
                cb.AddDouble(ref this.headerBoxLenght);
                cb.AddDouble(ref this.textSizeName);
                cb.AddDouble(ref this.textSizeKZ);
                cb.AddDouble(ref this.uprightLineWidth);
                this.labelColor = (colorOption)cb.AddEnum((int)this.labelColor);
                cb.AddGenericObjectList(this.horizonOptionList);
                cb.AddGenericObjectList(this.horizonGroupList);
                cb.AddString(ref this.planHeader);
                cb.AddInt(ref this.firstSheetNumber);
                this.planHeaderPlacement = (Place)cb.AddEnum((int)this.planHeaderPlacement);
                this.profileSpread = (printMode)cb.AddEnum((int)this.profileSpread);
                cb.AddDouble(ref this.rollWidth);
                this.legendPlacement = (Place)cb.AddEnum((int)this.legendPlacement);
                var g = cb.AddObject(this.styleConnection);
                cb.AddGenericObjectList(this.textList);
                return;
            }
            else if (cb.SerializationVersion == 2)
            {
                cb.AddDouble(ref this.headerBoxLenght);
                cb.AddDouble(ref this.textSizeName);
                cb.AddDouble(ref this.textSizeKZ);
                cb.AddDouble(ref this.uprightLineWidth);
                this.labelColor = (colorOption)cb.AddEnum((int)this.labelColor);
                cb.AddGenericObjectList(this.horizonOptionList);
                cb.AddGenericObjectList(this.horizonGroupList);
                cb.AddString(ref this.planHeader);
                cb.AddInt(ref this.firstSheetNumber);
            }
            else
            {
                cb.AddDouble(ref this.headerBoxLenght);
                cb.AddDouble(ref this.textSizeName);
                cb.AddDouble(ref this.textSizeKZ);
                cb.AddDouble(ref this.uprightLineWidth);
                this.labelColor = (colorOption)cb.AddEnum((int)this.labelColor);
                cb.AddGenericObjectList(this.horizonOptionList);
                cb.AddGenericObjectList(this.horizonGroupList);
            }
        }
        /// <summary>
        /// Merges Fachkonzept's current horizon groups into the stored lists and then writes this
        /// object to savePath. If anything throws, it returns false with messgText set to the
        /// exception message. On success messgText stays empty.
        /// </summary>
        public bool saveData(string savePath, out string messgText)
        {
            messgText = "";
            try
            {
                // Neue HorizonGroupList erzeugen
                foreach (GARVOTOR_HorizontGroup group in Fachkonzept._Instance._HorizontGroupList)
                {
                    // Maßeinheiten auf Horizont übertragen
                    foreach (GARVOTOR_HorizontOptions hOption in group._OptionList)
                    {
                        // Löschen, falls schon vorhanden
                        foreach (GARVOTOR_HorizontOptions hOptionST in horizonOptionList)
                        {
                            // Only the first stored option with the same horizon name is removed,
                            // and the loop stops at once because the list it walks has just
                            // changed. The current option is then appended, so a re-saved horizon
                            // moves to the end of the list.
                            if (hOption._Horizontname == hOptionST._Horizontname)
                            {
                                var r = horizonOptionList.Remove(hOptionST);
                                break;
                            }
                        }
                        // dann hinzufügen
                        horizonOptionList.Add(hOption);
                    }
                    // Only groups of two or more horizons become stored groups; a single horizon
                    // contributes just its options. For example, a group of A and B, with A
                    // already stored in a group of A and C, leaves the old group holding only C
                    // and adds a new group of A and B.
                    if (group._Horizontnames.Count > 1)
                    {
                        GARVOTOR_easyHorizontGroup newGroup = new GARVOTOR_easyHorizontGroup();
                        foreach (string hname in group._Horizontnames)
                        {
                            bool gefunden = false;
                            foreach (GARVOTOR_easyHorizontGroup hGroup in horizonGroupList)
                            {
                                foreach (string oldHname in hGroup._Horizontnames)
                                {
                                    // Vorhandene Horizonte entfernen
                                    if (hname == oldHname)
                                    {
                                        gefunden = true; // wird abgebrochen
                                        hGroup._Horizontnames.Remove(oldHname);
                                        break;
                                    }
                                }
                                if (hGroup._Horizontnames.Count == 0) // Gruppe löschen wenn alle Horizonte entfernt
                                {
                                    var r = horizonGroupList.Remove(hGroup);
                                }
                                if (gefunden)
                                {
                                    break;
                                }

                            }
                            newGroup._Horizontnames.Add(hname);
                        }
                        horizonGroupList.Add(newGroup);
                    }
                }
                // A failed write also turns into a false return.
                var ret = (new SerializationTool()).WriteToFile(this, savePath);
                if (!ret)
                {
                    messgText = "Fehler beim Zugriff auf die Datei " + savePath;
                    return false;
                }
            }
            catch (Exception ex)
            {
                messgText = ex.Message;
                return false;
            }
            return true;
        }
        /// <summary>
        /// Reads this object from loadPath and, on success, makes Fachkonzept match it.
        /// takeOverOptions runs first, then every multi-horizon group there is ungrouped, the
        /// stored groups are rebuilt, and stored options replace matching ones. On a failed read
        /// messgText names the path, false is returned and Fachkonzept is left untouched.
        /// Exceptions are not caught here.
        /// </summary>
        public bool loadData(string loadPath, out string messgText)
        {
            messgText = "";
            var ser = new SerializationTool();
            if (ser.ReadFromFile(this, loadPath, true, false))
            {
                Fachkonzept._Instance.takeOverOptions();
                foreach (GARVOTOR_HorizontGroup group in Fachkonzept._Instance._HorizontGroupList)
                {
                    if (group._Horizontnames.Count > 1)
                    {
                        Fachkonzept._Instance.ungroupHorizons(group);
                    }
                }
                // Each stored group of two or more names is rebuilt by collecting, for each name,
                // the first Fachkonzept group whose first horizon name equals it. Names without
                // such a group are skipped, and groupHorizons receives the collected groups in
                // stored name order.
                foreach (GARVOTOR_easyHorizontGroup hGroup in horizonGroupList)
                {
                    if (hGroup._Horizontnames.Count > 1)
                    {
                        List<GARVOTOR_HorizontGroup> groupList = new List<GARVOTOR_HorizontGroup>();

                        foreach (string hname in hGroup._Horizontnames)
                        {
                            foreach (GARVOTOR_HorizontGroup group in Fachkonzept._Instance._HorizontGroupList)
                            {
                                if (hname == group._Horizontnames[0])
                                {
                                    groupList.Add(group);
                                    break;
                                }
                            }
                        }
                        Fachkonzept._Instance.groupHorizons(groupList);
                    }
                }
                // Mahßeinheiten übertragen
                foreach (GARVOTOR_HorizontOptions oHorizon in horizonOptionList)
                {
                    // A stored option replaces the first option with the same horizon name in the
                    // first group that has one, and lands at the end of that group's list. Stored
                    // options whose horizon no group holds are not applied.
                    bool gefunden = false;
                    foreach (GARVOTOR_HorizontGroup group in Fachkonzept._Instance._HorizontGroupList)
                    {
                        foreach (GARVOTOR_HorizontOptions hOption in group._OptionList)
                        {
                            if (oHorizon._Horizontname == hOption._Horizontname)
                            {
                                gefunden = true;
                                var r = group._OptionList.Remove(hOption);
                                break;
                            }
                        }
                        if (gefunden)
                        {
                            group._OptionList.Add(oHorizon);
                            break;
                        }
                    }
                }
            }
            else
            {
                messgText = "Fehler beim Zugriff auf die Datei " + loadPath;
                return false;
            }
            return true;
        }
        #endregion "Serialisierung"
    }
}
