/*
 * Shows the plot and print options in two tab pages and copies them to and from the shared
 * renriRel.PlotOptions instance. On Load, setValues fills every list editor and then sets each
 * typed property from the stored options. The OK buttons call TakeValues, which reads the
 * properties back, writes them into PlotOptions and calls refreshAll. Each property converts
 * between editor text or list index and a typed value, and falls back to the stored option when
 * the text does not parse. Choosing a printer refills MyPaperSizes through ActPrinter, and
 * LoadPaperSizes then rebuilds the sheet-format list from it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Windows.Forms;
using DevExpress.XtraEditors;


namespace zalnoLor
{
    /// <summary>
    /// Single shared options panel. The private constructor lets callers reach it only through
    /// _Instance.
    /// </summary>
    public sealed class xctrlOptionen : XtraUserControl
    {
        /// <summary>
        /// Lazily created shared instance. The getter has no lock, so it assumes all access happens
        /// on the UI thread.
        /// </summary>
        private static xctrlOptionen instance = null;
        /// <summary>
        /// Set only while _Rollenlaenge writes the roll-length editor, so
        /// textEditRollenlaenge_EditValueChanged can tell that write apart from a user edit.
        /// </summary>
        private bool setAutoValue = false;
        /// <summary>
        /// Becomes true once the user types a roll length that parses. TakeValues writes
        /// _RollLength only while this is true. The calculate button resets it to false.
        /// </summary>
        private bool useCustomRollLength = false;
        /// <summary>
        /// Name of the printer whose paper sizes are in MyPaperSizes. It starts empty, so the first
        /// non-empty printer name always triggers a load.
        /// </summary>
        private string actPrinter = "";
        /// <summary>
        /// Paper sizes of the current printer, sorted by PaperSizeEntry's default comparison. The
        /// sheet-format combo box holds the same entries in the same order, so a list position
        /// equals a combo index.
        /// </summary>
        private List<renriRel.PaperSizeEntry> MyPaperSizes = new List<renriRel.PaperSizeEntry>();
        /// <summary>
        /// Choices for both scale combo boxes. Entry 0 is "Automatisch". It does not parse as a
        /// number, so the scale getters map it to 0, and a scale of 0 selects it again.
        /// </summary>
        private List<string> massstab = new List<string>() { "Automatisch", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "" };
        /// <summary>
        /// Private so the only instance is the one created through _Instance. setIcons needs the
        /// controls that InitializeComponent creates, so it runs after it.
        /// </summary>
        private xctrlOptionen()            {
            InitializeComponent();
            setIcons() ;
        }
        public static xctrlOptionen _Instance
        {
            get
            {
                // The first access creates the control. Later accesses return that same object, so
                // its field values persist between openings.
                if (instance == null)
                {
                    instance = new xctrlOptionen();
                }
                return instance;
            }
        }
        /// <summary>
        /// Loads the 24x24 button images from the shared image management.
        /// </summary>
        private void setIcons()
        {
            simpleButtonOK.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage("check_16x16.png", true, 24, 24);
            simpleButtonRollenlaengeBerechnen.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage("calculator_16x16.png", true, 24, 24);

        }
        /// <summary>
        /// The setter reloads paper sizes only when the printer name changes, so assigning the same
        /// name keeps the current list. It does not touch the combo box; callers follow it with
        /// LoadPaperSizes.
        /// </summary>
        public string ActPrinter
        {
            get
            {
                return actPrinter;
            }
            set
            {
                if (actPrinter != value)
                {
                    // A fresh PrintDocument whose PrinterName is set exposes that printer's
                    // PaperSizes collection.
                    PrintDocument pdTest = new PrintDocument();
                    pdTest.PrinterSettings.PrinterName = value;
                    // Cleared first so sizes from the previous printer do not remain in the list.
                    MyPaperSizes.Clear();
                    foreach (var psize in pdTest.PrinterSettings.PaperSizes)
                    {

                        PaperSize pps = (PaperSize)psize;
                        // Each entry stores the printer name alongside the PaperSize.
                        renriRel.PaperSizeEntry pse = new renriRel.PaperSizeEntry(value, pps);


                        MyPaperSizes.Add(pse);
                    }
                    MyPaperSizes.Sort();
                }
                // Stored after the reload, so the comparison above always checks against the last
                // loaded printer.
                actPrinter = value;
            }
        }
        /// <summary>
        /// True when at least one printer is installed on the machine.
        /// </summary>
        public bool _PrinterInstalled
        {
            get
            {
                if (PrinterSettings.InstalledPrinters.Count > 0)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
        }
        /// <summary>
        /// The editor shows the stored header box length times 10, and TakeValues divides by 10.
        /// Example: stored 2.5 is shown as "25" and saved back as 2.5. Text that does not parse
        /// under the current culture returns the stored value times 10, so saving leaves the option
        /// unchanged.
        /// </summary>
        public double _HeaderBreite
        {
            get
            {
                double d = 0;
                if (double.TryParse(textEditHeaderBreite.Text, out d))
                {
                    return d;
                }
                else
                {
                    return renriRel.PlotOptions._Instance._HeaderBoxLenght * 10;
                }
            }
            set
            {
                textEditHeaderBreite.Text = value.ToString();
            }
        }
        /// <summary>
        /// Uses the same times-10 display and fallback as _HeaderBreite, here for the name text
        /// size.
        /// </summary>
        public double _NameSchriftgroesse
        {
            get
            {
                double d = 0;
                if (double.TryParse(textEditNameSchriftgroesse.Text, out d))
                {
                    return d;
                }
                else
                {
                    return renriRel.PlotOptions._Instance._TextSizeName * 10;
                }
            }
            set
            {
                textEditNameSchriftgroesse.Text = value.ToString();
            }
        }
        /// <summary>
        /// Uses the same times-10 display and fallback, for the KZ text size.
        /// </summary>
        public double _KZSchriftgroesse
        {
            get
            {
                double d = 0;
                if (double.TryParse(textEditKZSchriftgroesse.Text, out d))
                {
                    return d;
                }
                else
                {
                    return renriRel.PlotOptions._Instance._TextSizeKZ * 10;
                }
            }
            set
            {
                textEditKZSchriftgroesse.Text = value.ToString();
            }
        }
        /// <summary>
        /// Uses the same times-10 display and fallback, for the upright line width.
        /// </summary>
        public double _Linienbreite
        {
            get
            {
                double d = 0;
                if (double.TryParse(textEditLinienbreite.Text, out d))
                {
                    return d;
                }
                else
                {
                    return renriRel.PlotOptions._Instance._UprightLineWidth * 10;
                }
            }
            set
            {
                textEditLinienbreite.Text = value.ToString();
            }
        }
        /// <summary>
        /// The list index is cast directly to colorOption. This works because setValues adds the
        /// items in GetEnumValues order, and holds while the enum values run 0, 1, 2… without gaps.
        /// </summary>
        public renriRel.PlotOptions.colorOption _Beschriftungsfarbe
        {
            get
            {
                return (renriRel.PlotOptions.colorOption)comboBoxEditBeschriftungsfarbe.SelectedIndex;
            }
            set
            {
                comboBoxEditBeschriftungsfarbe.SelectedIndex = (int)value;
            }
        }
        /// <summary>
        /// Accepts the chosen name only if a file with that name exists in _PlanHeaderPath, or if
        /// the selection is empty. Any other text returns the stored _PlanHeader.
        /// </summary>
        public string _Stempelfeldname
        {
            get
            {
                if (File.Exists(renriRel.Fachkonzept._Instance._PlanHeaderPath + "\\" + comboBoxEditStempelfeld.Text) || comboBoxEditStempelfeld.Text == "")
                {
                    return comboBoxEditStempelfeld.Text;
                }
                else
                {
                    return renriRel.PlotOptions._Instance._PlanHeader;
                }
            }
            set
            {
                comboBoxEditStempelfeld.Text = value;
            }
        }

        
        /// <summary>
        /// The placement list omits unten_links, so every list index at or after that member's
        /// value is one lower than its enum value. Example: if unten_links is 3, index 3 shows
        /// member 4, and the getter adds 1 to return 4. The setter subtracts 1 in the same way, so
        /// assigning unten_links itself selects the member just before it.
        /// </summary>
        public renriRel.PlotOptions.Place _Stempelfeldplatzierung
        {
            get
            {

                int x = (int)renriRel.PlotOptions.Place.unten_links;
                int r = comboBoxEditStempelfeldPlatzierung.SelectedIndex;
                if (r >= x)
                {
                    r = r + 1;

                }
                return (renriRel.PlotOptions.Place)r;
            }
            set
            {
                int x = (int)renriRel.PlotOptions.Place.unten_links;
                int s = (int)value;
                if (s >= x)
                {
                    s = s - 1;
                }
                comboBoxEditStempelfeldPlatzierung.SelectedIndex = s;
            }
        }
        public DateTime _Druckdatum
        {
            get
            {
                // An editor that does not hold a DateTime, for example after it was cleared,
                // falls back to the stored print date.
                if (dateEditDruckdatum.EditValue is DateTime)
                {
                    return (DateTime)dateEditDruckdatum.EditValue;
                }
                return renriRel.PlotOptions._Instance._PrintDate;
            }
            set
            {
                dateEditDruckdatum.EditValue = value;
            }
        }
        /// <summary>
        /// Uses the stored first sheet number when the text is not an integer.
        /// </summary>
        public int _Blattnummer
        {
            get
            {
                int i = 0;
                if (int.TryParse(textEditBlattnummer.Text, out i))
                {
                    return i;
                }
                else
                {
                    return renriRel.PlotOptions._Instance._FirstSheetNumber;
                }
            }
            set
            {
                textEditBlattnummer.Text = value.ToString();
            }
        }
        public renriRel.PlotOptions.Place _Legendeplatzierung
        {
            get
            {
                return (renriRel.PlotOptions.Place)comboBoxEditLegendePlatzierung.SelectedIndex;
            }
            set
            {
                comboBoxEditLegendePlatzierung.SelectedIndex = (int)value;
            }
        }
        /// <summary>
        /// Returns the selected list entry as the printer name.
        /// </summary>
        public string _Drucker
        {
            get
            {
                // If no listed printer is selected, an empty name is returned instead of reading an item.
                if (comboBoxEditDrucker.SelectedIndex >= 0 && comboBoxEditDrucker.SelectedIndex < comboBoxEditDrucker.Properties.Items.Count)
                {
                    return comboBoxEditDrucker.Properties.Items[comboBoxEditDrucker.SelectedIndex].ToString();

                }
                else
                {
                    return "";
                }
            }
            // Finds the name's position in InstalledPrinters. setValues adds the list items in
            // that same order, so the position equals the combo index. If the name is not
            // installed, r ends at the printer count, one past the last item.
            set
            {
                int r = 0;
                foreach (String s in PrinterSettings.InstalledPrinters)
                {
                    if (s.Equals(value))
                    {
                        break;
                    }
                    r++;

                }
                // A changed selection raises SelectedIndexChanged, whose handler reloads the paper
                // sizes for the selected printer.
                comboBoxEditDrucker.SelectedIndex = r;
            }
        }
        /// <summary>
        /// The getter takes createCopy() of the stored sheet format and sets its paper size entry
        /// to the selected item. It returns null when nothing is selected, and TakeValues stores
        /// that null.
        /// </summary>
        public renriRel.GARVOTOR_Paper _Blattformat
        {
            get
            {
                if (comboBoxEditBlattformat.SelectedItem != null)
                {
                    renriRel.GARVOTOR_Paper pn = renriRel.PlotOptions._Instance._SheetFormat.createCopy();
                    pn._InternalPaperSizeEntry = (renriRel.PaperSizeEntry)comboBoxEditBlattformat.SelectedItem;
                    return pn;
                }
                else
                {
                    return null;
                }
            }
            set
            {
                renriRel.GARVOTOR_Paper s = value;
                // Matches by the ToString text of the entries, not by reference, so an entry from
                // another PaperSizeEntry object still finds its row.
                if (s != null && s._InternalPaperSizeEntry != null)
                {
                    int r = 0;
                    foreach (renriRel.PaperSizeEntry p in MyPaperSizes)
                    {
                        if (p.ToString() == s._InternalPaperSizeEntry.ToString())
                        {
                            comboBoxEditBlattformat.SelectedIndex = r;
                            return;

                        }
                        r++;
                    }
                }
                // A null format, a missing entry or no match all select the first paper size.
                comboBoxEditBlattformat.SelectedIndex = 0;
            }
        }
        /// <summary>
        /// The index maps directly to the alignment enum because the items come from Enum.GetNames
        /// in declaration order.
        /// </summary>
        public renriRel.PlotOptions.alignment _Blattausrichtung
        {
            get
            {
                return (renriRel.PlotOptions.alignment)comboBoxEditBlattausrichtung.SelectedIndex;
            }
            set
            {
                comboBoxEditBlattausrichtung.SelectedIndex = (int)value;
            }
        }
        /// <summary>
        /// The index maps directly to printMode, in the GetEnumValues order used by setValues.
        /// </summary>
        public renriRel.PlotOptions.printMode _Druckmodus
        {
            get
            {
                return (renriRel.PlotOptions.printMode)comboBoxEditDruckmodus.SelectedIndex;
            }
            set
            {
                comboBoxEditDruckmodus.SelectedIndex = (int)value;
            }
        }

        /// <summary>
        /// Unlike the profile fields, the roll width is shown and stored without the times-10
        /// scaling.
        /// </summary>
        public double _Rollenbreite
        {
            get
            {
                double d = 0;
                if (double.TryParse(textEditRollenbreite.Text, out d))
                {
                    return d;
                }
                else
                {
                    return renriRel.PlotOptions._Instance._RollWidth;
                }
            }
            set
            {
                textEditRollenbreite.Text = value.ToString();
            }
        }
        /// <summary>
        /// Shown unscaled and with the same parse fallback. The setter wraps its write in
        /// setAutoValue so that a programmatic value does not mark the roll length as user-defined.
        /// </summary>
        public double _Rollenlaenge
        {
            get
            {
                double d = 0;
                if (double.TryParse(textEditRollenlaenge.Text, out d))
                {
                    return d;
                }
                else
                {
                    return renriRel.PlotOptions._Instance._RollLength;
                }
            }
            set
            {
                setAutoValue = true;
                textEditRollenlaenge.Text = value.ToString();
                setAutoValue = false;
            }
        }
        /// <summary>
        /// Text that parses returns its number, "Automatisch" returns 0, and any other text returns
        /// -100. TakeValues treats a negative result as invalid input. Example: "abc" gives -100.
        /// </summary>
        public double _MassstabX
        {
            get
            {
                double d = 0;
                if (!double.TryParse(comboBoxEditMassstabBreite.Text, out d))
                {
                    if (comboBoxEditMassstabBreite.Text != "Automatisch")
                    {
                        d = -100;
                    }
                }
                return d;
            }
            set
            {
                // Selects the first massstab entry whose parsed value equals the given value. A
                // failed parse leaves scale at 0, so a value of 0 selects "Automatisch". A value
                // with no matching entry, such as 2.5, is written as free text.
                Boolean found = false;
                int r = 0;
                foreach (String s in massstab)
                {
                    double scale = 0;
                    Boolean suc = double.TryParse(s, out scale);

                    if (scale == value)
                    {
                        found = true;
                        break;
                    }
                    r++;
                }
                if (found)
                {
                    comboBoxEditMassstabBreite.SelectedIndex = r;
                }
                else
                {
                    comboBoxEditMassstabBreite.Text = value.ToString();
                }


            }
        }
        /// <summary>
        /// Same rules as _MassstabX, for the height scale combo box.
        /// </summary>
        public double _MassstabY
        {
            get
            {
                double d = 0;
                if (!double.TryParse(comboBoxEditMassstabHoehe.Text, out d))
                {
                    if (comboBoxEditMassstabHoehe.Text != "Automatisch")
                    {
                        d = -100;
                    }
                }
                return d;
            }
            set
            {
                Boolean found = false;
                int r = 0;
                foreach (String s in massstab)
                {
                    double scale = 0;
                    Boolean suc = double.TryParse(s, out scale);

                    if (scale == value)
                    {
                        found = true;
                        break;
                    }
                    r++;
                }
                if (found)
                {
                    comboBoxEditMassstabHoehe.SelectedIndex = r;
                }
                else
                {
                    comboBoxEditMassstabHoehe.Text = value.ToString();
                }


            }
        }

        /// <summary>
        /// Refreshes the editors from the stored options each time the control loads.
        /// </summary>
        private void xctrlOptionen_Load(object sender, EventArgs e)
        {
            setValues();
        }
        /// <summary>
        /// Each list must be filled before its property is assigned, because those properties work
        /// through SelectedIndex or SelectedItem. The block order also sets up the printer before
        /// the paper sizes, and the equal-scale check box before the two scale combo boxes.
        /// </summary>
        public void setValues()
        {
            _HeaderBreite = renriRel.PlotOptions._Instance._HeaderBoxLenght * 10;
            _NameSchriftgroesse = renriRel.PlotOptions._Instance._TextSizeName * 10;
            _KZSchriftgroesse = renriRel.PlotOptions._Instance._TextSizeKZ * 10;
            _Linienbreite = renriRel.PlotOptions._Instance._UprightLineWidth * 10;
            comboBoxEditBeschriftungsfarbe.Properties.Items.Clear();
            foreach (renriRel.PlotOptions.colorOption c in typeof(renriRel.PlotOptions.colorOption).GetEnumValues())
            {
                // Underscores in the enum names are shown as spaces. The properties use the index,
                // not this text.
                int r = comboBoxEditBeschriftungsfarbe.Properties.Items.Add(c.ToString().Replace("_", " "));
            }
            _Beschriftungsfarbe = renriRel.PlotOptions._Instance._LabelColor;

            comboBoxEditStempelfeld.Properties.Items.Clear();

            // An empty first entry lets the user choose no stamp field, which _Stempelfeldname
            // accepts.
            int tr = comboBoxEditStempelfeld.Properties.Items.Add("");

            if (System.IO.Directory.Exists(renriRel.Fachkonzept._Instance._PlanHeaderPath))
            {
                DirectoryInfo di = new DirectoryInfo(renriRel.Fachkonzept._Instance._PlanHeaderPath);
                foreach (FileInfo fi in di.GetFiles())
                {
                    // The extension comparison is case-sensitive, so only files ending exactly in
                    // ".txt" are listed.
                    if (fi.Extension == ".txt")
                    {
                        int tra = comboBoxEditStempelfeld.Properties.Items.Add(fi.Name);
                    }
                }
            }
            comboBoxEditStempelfeld.SelectedItem = renriRel.PlotOptions._Instance._PlanHeader;
            comboBoxEditStempelfeldPlatzierung.Properties.Items.Clear();
            foreach (renriRel.PlotOptions.Place c in typeof(renriRel.PlotOptions.Place).GetEnumValues())
            {
                // Leaving out unten_links here is what makes the index offset in
                // _Stempelfeldplatzierung necessary.
                if (c != renriRel.PlotOptions.Place.unten_links)
                {
                    int r = comboBoxEditStempelfeldPlatzierung.Properties.Items.Add(c.ToString().Replace("_", " "));
                }
            }
            _Stempelfeldplatzierung = renriRel.PlotOptions._Instance._PlanHeaderPlacement;
            _Druckdatum = renriRel.PlotOptions._Instance._PrintDate;
            _Blattnummer = renriRel.PlotOptions._Instance._FirstSheetNumber;
            comboBoxEditLegendePlatzierung.Properties.Items.Clear();
            foreach (renriRel.PlotOptions.Place c in typeof(renriRel.PlotOptions.Place).GetEnumValues())
            {
                // NONE and oben_links are not offered as legend placements.
                if (c != renriRel.PlotOptions.Place.NONE && c != renriRel.PlotOptions.Place.oben_links)
                {
                    int r = comboBoxEditLegendePlatzierung.Properties.Items.Add(c.ToString().Replace("_", " "));
                }
            }
            _Legendeplatzierung = renriRel.PlotOptions._Instance._LegendPlacement;
            comboBoxEditDrucker.Properties.Items.Clear();
            // Any exception while reading the printers is swallowed, and the printer list may then
            // stay empty or partly filled.
            try
            {
                if (this._PrinterInstalled)
                {
                    String findPrinter = renriRel.PlotOptions._Instance._Printer;
                    String usePrinter = "";

                    foreach (string s in PrinterSettings.InstalledPrinters)
                    {
                        int r = comboBoxEditDrucker.Properties.Items.Add(s.ToString());
                        if (s.Equals(findPrinter))
                        {
                            usePrinter = findPrinter;
                        }
                    }
                    // usePrinter stays empty when the stored printer is no longer installed, so
                    // the setter finds no match.
                    _Drucker = usePrinter;
                }

            }
            catch
            {

            }
            // Shows whatever MyPaperSizes holds at this point. The list is empty if no printer
            // selection has set ActPrinter yet.
            LoadPaperSizes();
            comboBoxEditBlattausrichtung.Properties.Items.Clear();
            comboBoxEditBlattausrichtung.Properties.Items.AddRange(Enum.GetNames(typeof(renriRel.PlotOptions.alignment)));
            _Blattausrichtung = renriRel.PlotOptions._Instance._SheetAlignment;

            comboBoxEditDruckmodus.Properties.Items.Clear();
            foreach (renriRel.PlotOptions.printMode c in typeof(renriRel.PlotOptions.printMode).GetEnumValues())
            {

                int r = comboBoxEditDruckmodus.Properties.Items.Add(c.ToString().Replace("_", " "));
            }
            _Druckmodus = renriRel.PlotOptions._Instance._ProfileSpread;
            _Rollenbreite = renriRel.PlotOptions._Instance._RollWidth;
            _Rollenlaenge = renriRel.PlotOptions._Instance._RollLength;
            // The check box is set before the scale combo boxes are filled, so their change
            // handlers already see whether the scales are linked.
            if (renriRel.PlotOptions._Instance._ScaleWidth == renriRel.PlotOptions._Instance._ScaleHeight)
            { checkEditMassstabGleich.Checked = true; }
            else
            { checkEditMassstabGleich.Checked = false; }
            comboBoxEditMassstabBreite.Properties.Items.Clear();
            comboBoxEditMassstabBreite.Properties.Items.AddRange(massstab);
            // Height is set after width on purpose. With the check box ticked, setting width
            // mirrors its value into height, and the next line then restores the stored height.
            _MassstabX = renriRel.PlotOptions._Instance._ScaleWidth;
            comboBoxEditMassstabHoehe.Properties.Items.Clear();
            comboBoxEditMassstabHoehe.Properties.Items.AddRange(massstab);
            _MassstabY = renriRel.PlotOptions._Instance._ScaleHeight;
        }

        

        /// <summary>
        /// Both OK buttons, one on each tab page, are wired to this handler.
        /// </summary>
        private void simpleButtonOK_Click(object sender, EventArgs e)
        {
            TakeValues();
        }
        /// <summary>
        /// Writes every property back into PlotOptions, dividing the times-10 fields by 10. It then
        /// calls refreshAll and, when sheets are drawn in roll split mode, shows the move-sheet
        /// button on the main form. This method only makes that button visible and never hides it.
        /// </summary>
        private void TakeValues()
        {
            renriRel.PlotOptions._Instance._HeaderBoxLenght = _HeaderBreite / 10;
            renriRel.PlotOptions._Instance._TextSizeName = _NameSchriftgroesse / 10;
            renriRel.PlotOptions._Instance._TextSizeKZ = _KZSchriftgroesse / 10;
            renriRel.PlotOptions._Instance._UprightLineWidth = _Linienbreite / 10;
            renriRel.PlotOptions._Instance._LabelColor = _Beschriftungsfarbe;
            renriRel.PlotOptions._Instance._PlanHeader = _Stempelfeldname;
            renriRel.PlotOptions._Instance._PlanHeaderPlacement = _Stempelfeldplatzierung;
            renriRel.PlotOptions._Instance._PrintDate = _Druckdatum;
            renriRel.PlotOptions._Instance._FirstSheetNumber = _Blattnummer;
            renriRel.PlotOptions._Instance._LegendPlacement = _Legendeplatzierung;
            renriRel.PlotOptions._Instance._Printer = _Drucker;
            renriRel.PlotOptions._Instance._SheetFormat = _Blattformat;
            renriRel.PlotOptions._Instance._SheetAlignment = _Blattausrichtung;
            renriRel.PlotOptions._Instance._ProfileSpread = _Druckmodus;
            renriRel.PlotOptions._Instance._RollWidth = _Rollenbreite;
            // The flag is stored even when false. In that case the roll length is left as
            // PlotOptions holds it.
            renriRel.PlotOptions._Instance._UseCustomRollLength = useCustomRollLength;
            if (useCustomRollLength)
            {
                renriRel.PlotOptions._Instance._RollLength = _Rollenlaenge;
            }
            // A scale of -100, meaning unreadable text, keeps the stored scale and puts it back
            // into the editor. 0, which means automatic, is stored.
            if (_MassstabX >= 0)
            {
                renriRel.PlotOptions._Instance._ScaleWidth = _MassstabX;
            }
            else
            {
                _MassstabX = renriRel.PlotOptions._Instance._ScaleWidth;
            }
            if (_MassstabY >= 0)
            {
                renriRel.PlotOptions._Instance._ScaleHeight = _MassstabY;
            }
            else
            {
                _MassstabY = renriRel.PlotOptions._Instance._ScaleHeight;
            }
            // Runs only after all values are stored, so the refresh uses the complete new
            // settings.
            renriRel.Fachkonzept._Instance.refreshAll();
            if (renriRel.PlotOptions._Instance._DrawSheet)
            {
                if (renriRel.PlotOptions._Instance._ProfileSpread == renriRel.PlotOptions.printMode.Aufteilung_auf_Rolle)
                {
                    xfrmMain._Instance.barButtonItemMoveSheet.Visibility = DevExpress.XtraBars.BarItemVisibility.Always;
                }
            }
        }

        /// <summary>
        /// While the scales are linked, the parsed width is copied to height. Unparsable text and
        /// "Automatisch" both give 0, which selects "Automatisch" in the height box.
        /// </summary>
        private void comboBoxEditMassstabBreite_EditValueChanged(object sender, EventArgs e)
        {
            if (checkEditMassstabGleich.Checked)
            {
                double d = 0;
                Boolean ok = double.TryParse(comboBoxEditMassstabBreite.Text, out d);
                _MassstabY = d;
            }
        }

        /// <summary>
        /// Mirror of the width handler: while linked, the parsed height is copied to width.
        /// </summary>
        private void comboBoxEditMassstabHoehe_EditValueChanged(object sender, EventArgs e)
        {
            if (checkEditMassstabGleich.Checked)
            {
                double d = 0;
                Boolean ok = double.TryParse(comboBoxEditMassstabHoehe.Text, out d);
                _MassstabX = d;
            }
        }

        /// <summary>
        /// Loads the new printer's paper sizes into MyPaperSizes first. LoadPaperSizes then
        /// rebuilds the sheet-format list and tries to reselect the stored format.
        /// </summary>
        private void comboBoxEditDrucker_SelectedIndexChanged(object sender, EventArgs e)
        {
            ActPrinter = comboBoxEditDrucker.SelectedItem.ToString();
            LoadPaperSizes();
        }
        /// <summary>
        /// Rebuilds the combo box from MyPaperSizes in list order, then reselects the stored sheet
        /// format, or the first size if it is not found.
        /// </summary>
        public void LoadPaperSizes()
        {
            comboBoxEditBlattformat.Properties.Items.Clear();

            foreach (renriRel.PaperSizeEntry p in MyPaperSizes)
            {
                int t = comboBoxEditBlattformat.Properties.Items.Add(p);
            }
            _Blattformat = renriRel.PlotOptions._Instance._SheetFormat;
        }

        /// <summary>
        /// Only a user edit that parses as a number marks the roll length as custom. Text that does
        /// not parse leaves the flag as it was.
        /// </summary>
        private void textEditRollenlaenge_EditValueChanged(object sender, EventArgs e)
        {
            if (!setAutoValue)
            {
                double d = 0;
                if (double.TryParse(textEditRollenlaenge.Text, out d))
                {
                    useCustomRollLength = true;
                }
            }
        }

        /// <summary>
        /// Clears the custom flag before TakeValues, so the typed roll length is not stored and
        /// _UseCustomRollLength is saved as false.
        /// </summary>
        private void simpleButtonRollenlaengeBerechnen_Click(object sender, EventArgs e)
        {
            useCustomRollLength = false;
            TakeValues();
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.comboBoxEditLegendePlatzierung = new DevExpress.XtraEditors.ComboBoxEdit();
            this.simpleButtonOK = new DevExpress.XtraEditors.SimpleButton();
            this.comboBoxEditStempelfeldPlatzierung = new DevExpress.XtraEditors.ComboBoxEdit();
            this.comboBoxEditStempelfeld = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.textEditBlattnummer = new DevExpress.XtraEditors.TextEdit();
            this.dateEditDruckdatum = new DevExpress.XtraEditors.DateEdit();
            this.comboBoxEditBeschriftungsfarbe = new DevExpress.XtraEditors.ComboBoxEdit();
            this.textEditLinienbreite = new DevExpress.XtraEditors.TextEdit();
            this.textEditKZSchriftgroesse = new DevExpress.XtraEditors.TextEdit();
            this.textEditNameSchriftgroesse = new DevExpress.XtraEditors.TextEdit();
            this.textEditHeaderBreite = new DevExpress.XtraEditors.TextEdit();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lc_textEditHeaderBreite = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_textEditNameSchriftgroesse = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_textEditKZSchriftgroesse = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_textEditLinienbreite = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_comboBoxEditBeschriftungsfarbe = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_dateEditDruckdatum = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem8 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem9 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem10 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem3 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem6 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_comboBoxEditStempelfeld = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_textEditBlattnummer = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_comboBoxEditStempelfeldPlatzierung = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.lc_comboBoxEditLegendePlatzierung = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem11 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.xtraTabControl1 = new DevExpress.XtraTab.XtraTabControl();
            this.xtraTabPageProfil = new DevExpress.XtraTab.XtraTabPage();
            this.xtraTabPageFormat = new DevExpress.XtraTab.XtraTabPage();
            this.layoutControl2 = new DevExpress.XtraLayout.LayoutControl();
            this.simpleButtonRollenlaengeBerechnen = new DevExpress.XtraEditors.SimpleButton();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.simpleButtonOK2 = new DevExpress.XtraEditors.SimpleButton();
            this.textEditRollenlaenge = new DevExpress.XtraEditors.TextEdit();
            this.comboBoxEditBlattausrichtung = new DevExpress.XtraEditors.ComboBoxEdit();
            this.checkEditMassstabGleich = new DevExpress.XtraEditors.CheckEdit();
            this.comboBoxEditMassstabHoehe = new DevExpress.XtraEditors.ComboBoxEdit();
            this.comboBoxEditMassstabBreite = new DevExpress.XtraEditors.ComboBoxEdit();
            this.comboBoxEditDruckmodus = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControl7 = new DevExpress.XtraEditors.LabelControl();
            this.textEditRollenbreite = new DevExpress.XtraEditors.TextEdit();
            this.comboBoxEditBlattformat = new DevExpress.XtraEditors.ComboBoxEdit();
            this.comboBoxEditDrucker = new DevExpress.XtraEditors.ComboBoxEdit();
            this.layoutControlGroup2 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lc_comboBoxEditDrucker = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem4 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem5 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.lc_comboBoxEditBlattformat = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_textEditRollenbreite = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem11 = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_comboBoxEditMassstabBreite = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_comboBoxEditMassstabHoehe = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_checkEditMassstabGleich = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem7 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem8 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem9 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem10 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.lc_textEditRollenlaenge = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_comboBoxEditDruckmodus = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_comboBoxEditBlattausrichtung = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditLegendePlatzierung.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditStempelfeldPlatzierung.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditStempelfeld.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditBlattnummer.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEditDruckdatum.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEditDruckdatum.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditBeschriftungsfarbe.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditLinienbreite.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditKZSchriftgroesse.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditNameSchriftgroesse.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditHeaderBreite.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_textEditHeaderBreite)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_textEditNameSchriftgroesse)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_textEditKZSchriftgroesse)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_textEditLinienbreite)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_comboBoxEditBeschriftungsfarbe)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_dateEditDruckdatum)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_comboBoxEditStempelfeld)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_textEditBlattnummer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_comboBoxEditStempelfeldPlatzierung)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_comboBoxEditLegendePlatzierung)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl1)).BeginInit();
            this.xtraTabControl1.SuspendLayout();
            this.xtraTabPageProfil.SuspendLayout();
            this.xtraTabPageFormat.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl2)).BeginInit();
            this.layoutControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEditRollenlaenge.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditBlattausrichtung.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditMassstabGleich.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditMassstabHoehe.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditMassstabBreite.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditDruckmodus.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditRollenbreite.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditBlattformat.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditDrucker.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_comboBoxEditDrucker)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_comboBoxEditBlattformat)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_textEditRollenbreite)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_comboBoxEditMassstabBreite)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_comboBoxEditMassstabHoehe)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_checkEditMassstabGleich)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_textEditRollenlaenge)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_comboBoxEditDruckmodus)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_comboBoxEditBlattausrichtung)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.AllowCustomization = false;
            this.layoutControl1.Controls.Add(this.comboBoxEditLegendePlatzierung);
            this.layoutControl1.Controls.Add(this.simpleButtonOK);
            this.layoutControl1.Controls.Add(this.comboBoxEditStempelfeldPlatzierung);
            this.layoutControl1.Controls.Add(this.comboBoxEditStempelfeld);
            this.layoutControl1.Controls.Add(this.labelControl4);
            this.layoutControl1.Controls.Add(this.labelControl3);
            this.layoutControl1.Controls.Add(this.labelControl2);
            this.layoutControl1.Controls.Add(this.labelControl1);
            this.layoutControl1.Controls.Add(this.textEditBlattnummer);
            this.layoutControl1.Controls.Add(this.dateEditDruckdatum);
            this.layoutControl1.Controls.Add(this.comboBoxEditBeschriftungsfarbe);
            this.layoutControl1.Controls.Add(this.textEditLinienbreite);
            this.layoutControl1.Controls.Add(this.textEditKZSchriftgroesse);
            this.layoutControl1.Controls.Add(this.textEditNameSchriftgroesse);
            this.layoutControl1.Controls.Add(this.textEditHeaderBreite);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.Root = this.layoutControlGroup1;
            this.layoutControl1.Size = new System.Drawing.Size(810, 223);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // comboBoxEditLegendePlatzierung
            // 
            this.comboBoxEditLegendePlatzierung.Location = new System.Drawing.Point(578, 134);
            this.comboBoxEditLegendePlatzierung.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.comboBoxEditLegendePlatzierung.Name = "comboBoxEditLegendePlatzierung";
            this.comboBoxEditLegendePlatzierung.Properties.AutoHeight = false;
            this.comboBoxEditLegendePlatzierung.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEditLegendePlatzierung.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxEditLegendePlatzierung.Size = new System.Drawing.Size(218, 26);
            this.comboBoxEditLegendePlatzierung.StyleController = this.layoutControl1;
            this.comboBoxEditLegendePlatzierung.TabIndex = 22;
            // 
            // simpleButtonOK
            // 
            this.simpleButtonOK.Location = new System.Drawing.Point(14, 182);
            this.simpleButtonOK.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.simpleButtonOK.Name = "simpleButtonOK";
            this.simpleButtonOK.Size = new System.Drawing.Size(782, 27);
            this.simpleButtonOK.StyleController = this.layoutControl1;
            this.simpleButtonOK.TabIndex = 4;
            this.simpleButtonOK.Text = "";
            this.simpleButtonOK.Click += new System.EventHandler(this.simpleButtonOK_Click);
            // 
            // comboBoxEditStempelfeldPlatzierung
            // 
            this.comboBoxEditStempelfeldPlatzierung.Location = new System.Drawing.Point(578, 44);
            this.comboBoxEditStempelfeldPlatzierung.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.comboBoxEditStempelfeldPlatzierung.Name = "comboBoxEditStempelfeldPlatzierung";
            this.comboBoxEditStempelfeldPlatzierung.Properties.AutoHeight = false;
            this.comboBoxEditStempelfeldPlatzierung.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEditStempelfeldPlatzierung.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxEditStempelfeldPlatzierung.Size = new System.Drawing.Size(218, 26);
            this.comboBoxEditStempelfeldPlatzierung.StyleController = this.layoutControl1;
            this.comboBoxEditStempelfeldPlatzierung.TabIndex = 17;
            // 
            // comboBoxEditStempelfeld
            // 
            this.comboBoxEditStempelfeld.Location = new System.Drawing.Point(578, 14);
            this.comboBoxEditStempelfeld.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.comboBoxEditStempelfeld.Name = "comboBoxEditStempelfeld";
            this.comboBoxEditStempelfeld.Properties.AutoHeight = false;
            this.comboBoxEditStempelfeld.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEditStempelfeld.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxEditStempelfeld.Size = new System.Drawing.Size(218, 26);
            this.comboBoxEditStempelfeld.StyleController = this.layoutControl1;
            this.comboBoxEditStempelfeld.TabIndex = 16;
            // 
            // labelControl4
            // 
            this.labelControl4.Location = new System.Drawing.Point(384, 104);
            this.labelControl4.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(19, 26);
            this.labelControl4.StyleController = this.layoutControl1;
            this.labelControl4.TabIndex = 15;
            this.labelControl4.Text = "";
            // 
            // labelControl3
            // 
            this.labelControl3.Location = new System.Drawing.Point(384, 74);
            this.labelControl3.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(19, 26);
            this.labelControl3.StyleController = this.layoutControl1;
            this.labelControl3.TabIndex = 13;
            this.labelControl3.Text = "";
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(384, 44);
            this.labelControl2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(19, 26);
            this.labelControl2.StyleController = this.layoutControl1;
            this.labelControl2.TabIndex = 12;
            this.labelControl2.Text = "";
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(384, 14);
            this.labelControl1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(19, 26);
            this.labelControl1.StyleController = this.layoutControl1;
            this.labelControl1.TabIndex = 11;
            this.labelControl1.Text = "";
            // 
            // textEditBlattnummer
            // 
            this.textEditBlattnummer.EditValue = "";
            this.textEditBlattnummer.Location = new System.Drawing.Point(578, 104);
            this.textEditBlattnummer.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.textEditBlattnummer.Name = "textEditBlattnummer";
            this.textEditBlattnummer.Properties.AutoHeight = false;
            this.textEditBlattnummer.Size = new System.Drawing.Size(218, 26);
            this.textEditBlattnummer.StyleController = this.layoutControl1;
            this.textEditBlattnummer.TabIndex = 10;
            // 
            // dateEditDruckdatum
            // 
            this.dateEditDruckdatum.EditValue = null;
            this.dateEditDruckdatum.Location = new System.Drawing.Point(578, 74);
            this.dateEditDruckdatum.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.dateEditDruckdatum.Name = "dateEditDruckdatum";
            this.dateEditDruckdatum.Properties.AutoHeight = false;
            this.dateEditDruckdatum.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dateEditDruckdatum.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.dateEditDruckdatum.Properties.DisplayFormat.FormatString = "";
            this.dateEditDruckdatum.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.dateEditDruckdatum.Size = new System.Drawing.Size(218, 26);
            this.dateEditDruckdatum.StyleController = this.layoutControl1;
            this.dateEditDruckdatum.TabIndex = 9;
            // 
            // comboBoxEditBeschriftungsfarbe
            // 
            this.comboBoxEditBeschriftungsfarbe.Location = new System.Drawing.Point(162, 134);
            this.comboBoxEditBeschriftungsfarbe.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.comboBoxEditBeschriftungsfarbe.Name = "comboBoxEditBeschriftungsfarbe";
            this.comboBoxEditBeschriftungsfarbe.Properties.AutoHeight = false;
            this.comboBoxEditBeschriftungsfarbe.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEditBeschriftungsfarbe.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxEditBeschriftungsfarbe.Size = new System.Drawing.Size(218, 26);
            this.comboBoxEditBeschriftungsfarbe.StyleController = this.layoutControl1;
            this.comboBoxEditBeschriftungsfarbe.TabIndex = 8;
            // 
            // textEditLinienbreite
            // 
            this.textEditLinienbreite.Location = new System.Drawing.Point(162, 104);
            this.textEditLinienbreite.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.textEditLinienbreite.Name = "textEditLinienbreite";
            this.textEditLinienbreite.Properties.AutoHeight = false;
            this.textEditLinienbreite.Size = new System.Drawing.Size(218, 26);
            this.textEditLinienbreite.StyleController = this.layoutControl1;
            this.textEditLinienbreite.TabIndex = 7;
            // 
            // textEditKZSchriftgroesse
            // 
            this.textEditKZSchriftgroesse.Location = new System.Drawing.Point(162, 74);
            this.textEditKZSchriftgroesse.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.textEditKZSchriftgroesse.Name = "textEditKZSchriftgroesse";
            this.textEditKZSchriftgroesse.Properties.AutoHeight = false;
            this.textEditKZSchriftgroesse.Size = new System.Drawing.Size(218, 26);
            this.textEditKZSchriftgroesse.StyleController = this.layoutControl1;
            this.textEditKZSchriftgroesse.TabIndex = 6;
            // 
            // textEditNameSchriftgroesse
            // 
            this.textEditNameSchriftgroesse.Location = new System.Drawing.Point(162, 44);
            this.textEditNameSchriftgroesse.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.textEditNameSchriftgroesse.Name = "textEditNameSchriftgroesse";
            this.textEditNameSchriftgroesse.Properties.AutoHeight = false;
            this.textEditNameSchriftgroesse.Size = new System.Drawing.Size(218, 26);
            this.textEditNameSchriftgroesse.StyleController = this.layoutControl1;
            this.textEditNameSchriftgroesse.TabIndex = 5;
            // 
            // textEditHeaderBreite
            // 
            this.textEditHeaderBreite.Location = new System.Drawing.Point(162, 14);
            this.textEditHeaderBreite.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.textEditHeaderBreite.Name = "textEditHeaderBreite";
            this.textEditHeaderBreite.Properties.AutoHeight = false;
            this.textEditHeaderBreite.Size = new System.Drawing.Size(218, 26);
            this.textEditHeaderBreite.StyleController = this.layoutControl1;
            this.textEditHeaderBreite.TabIndex = 4;
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.CustomizationFormText = "layoutControlGroup1";
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lc_textEditHeaderBreite,
            this.lc_textEditNameSchriftgroesse,
            this.lc_textEditKZSchriftgroesse,
            this.lc_textEditLinienbreite,
            this.lc_comboBoxEditBeschriftungsfarbe,
            this.lc_dateEditDruckdatum,
            this.layoutControlItem8,
            this.layoutControlItem9,
            this.layoutControlItem10,
            this.emptySpaceItem2,
            this.emptySpaceItem3,
            this.emptySpaceItem6,
            this.layoutControlItem2,
            this.lc_comboBoxEditStempelfeld,
            this.lc_textEditBlattnummer,
            this.lc_comboBoxEditStempelfeldPlatzierung,
            this.emptySpaceItem1,
            this.lc_comboBoxEditLegendePlatzierung,
            this.layoutControlItem1,
            this.emptySpaceItem11});
            this.layoutControlGroup1.Name = "layoutControlGroup1";
            this.layoutControlGroup1.Size = new System.Drawing.Size(810, 223);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // lc_textEditHeaderBreite
            // 
            this.lc_textEditHeaderBreite.Control = this.textEditHeaderBreite;
            this.lc_textEditHeaderBreite.CustomizationFormText = "";
            this.lc_textEditHeaderBreite.Location = new System.Drawing.Point(0, 0);
            this.lc_textEditHeaderBreite.MaxSize = new System.Drawing.Size(0, 30);
            this.lc_textEditHeaderBreite.MinSize = new System.Drawing.Size(211, 30);
            this.lc_textEditHeaderBreite.Name = "lc_textEditHeaderBreite";
            this.lc_textEditHeaderBreite.OptionsToolTip.ToolTip = "";
            this.lc_textEditHeaderBreite.Size = new System.Drawing.Size(370, 30);
            this.lc_textEditHeaderBreite.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lc_textEditHeaderBreite.Text = "";
            this.lc_textEditHeaderBreite.TextSize = new System.Drawing.Size(145, 16);
            // 
            // lc_textEditNameSchriftgroesse
            // 
            this.lc_textEditNameSchriftgroesse.Control = this.textEditNameSchriftgroesse;
            this.lc_textEditNameSchriftgroesse.CustomizationFormText = "";
            this.lc_textEditNameSchriftgroesse.Location = new System.Drawing.Point(0, 30);
            this.lc_textEditNameSchriftgroesse.MaxSize = new System.Drawing.Size(0, 30);
            this.lc_textEditNameSchriftgroesse.MinSize = new System.Drawing.Size(211, 30);
            this.lc_textEditNameSchriftgroesse.Name = "lc_textEditNameSchriftgroesse";
            this.lc_textEditNameSchriftgroesse.Size = new System.Drawing.Size(370, 30);
            this.lc_textEditNameSchriftgroesse.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lc_textEditNameSchriftgroesse.Text = "";
            this.lc_textEditNameSchriftgroesse.TextSize = new System.Drawing.Size(145, 16);
            // 
            // lc_textEditKZSchriftgroesse
            // 
            this.lc_textEditKZSchriftgroesse.Control = this.textEditKZSchriftgroesse;
            this.lc_textEditKZSchriftgroesse.CustomizationFormText = "";
            this.lc_textEditKZSchriftgroesse.Location = new System.Drawing.Point(0, 60);
            this.lc_textEditKZSchriftgroesse.MaxSize = new System.Drawing.Size(0, 30);
            this.lc_textEditKZSchriftgroesse.MinSize = new System.Drawing.Size(211, 30);
            this.lc_textEditKZSchriftgroesse.Name = "lc_textEditKZSchriftgroesse";
            this.lc_textEditKZSchriftgroesse.Size = new System.Drawing.Size(370, 30);
            this.lc_textEditKZSchriftgroesse.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lc_textEditKZSchriftgroesse.Text = "";
            this.lc_textEditKZSchriftgroesse.TextSize = new System.Drawing.Size(145, 16);
            // 
            // lc_textEditLinienbreite
            // 
            this.lc_textEditLinienbreite.Control = this.textEditLinienbreite;
            this.lc_textEditLinienbreite.CustomizationFormText = "";
            this.lc_textEditLinienbreite.Location = new System.Drawing.Point(0, 90);
            this.lc_textEditLinienbreite.MaxSize = new System.Drawing.Size(0, 30);
            this.lc_textEditLinienbreite.MinSize = new System.Drawing.Size(211, 30);
            this.lc_textEditLinienbreite.Name = "lc_textEditLinienbreite";
            this.lc_textEditLinienbreite.Size = new System.Drawing.Size(370, 30);
            this.lc_textEditLinienbreite.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lc_textEditLinienbreite.Text = "";
            this.lc_textEditLinienbreite.TextSize = new System.Drawing.Size(145, 16);
            // 
            // lc_comboBoxEditBeschriftungsfarbe
            // 
            this.lc_comboBoxEditBeschriftungsfarbe.Control = this.comboBoxEditBeschriftungsfarbe;
            this.lc_comboBoxEditBeschriftungsfarbe.CustomizationFormText = "";
            this.lc_comboBoxEditBeschriftungsfarbe.Location = new System.Drawing.Point(0, 120);
            this.lc_comboBoxEditBeschriftungsfarbe.MaxSize = new System.Drawing.Size(0, 30);
            this.lc_comboBoxEditBeschriftungsfarbe.MinSize = new System.Drawing.Size(211, 30);
            this.lc_comboBoxEditBeschriftungsfarbe.Name = "lc_comboBoxEditBeschriftungsfarbe";
            this.lc_comboBoxEditBeschriftungsfarbe.Size = new System.Drawing.Size(370, 30);
            this.lc_comboBoxEditBeschriftungsfarbe.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lc_comboBoxEditBeschriftungsfarbe.Text = "";
            this.lc_comboBoxEditBeschriftungsfarbe.TextSize = new System.Drawing.Size(145, 16);
            // 
            // lc_dateEditDruckdatum
            // 
            this.lc_dateEditDruckdatum.Control = this.dateEditDruckdatum;
            this.lc_dateEditDruckdatum.CustomizationFormText = "";
            this.lc_dateEditDruckdatum.Location = new System.Drawing.Point(416, 60);
            this.lc_dateEditDruckdatum.MaxSize = new System.Drawing.Size(0, 30);
            this.lc_dateEditDruckdatum.MinSize = new System.Drawing.Size(211, 30);
            this.lc_dateEditDruckdatum.Name = "lc_dateEditDruckdatum";
            this.lc_dateEditDruckdatum.Size = new System.Drawing.Size(370, 30);
            this.lc_dateEditDruckdatum.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lc_dateEditDruckdatum.Text = "";
            this.lc_dateEditDruckdatum.TextSize = new System.Drawing.Size(145, 16);
            // 
            // layoutControlItem8
            // 
            this.layoutControlItem8.Control = this.labelControl1;
            this.layoutControlItem8.CustomizationFormText = "layoutControlItem8";
            this.layoutControlItem8.Location = new System.Drawing.Point(370, 0);
            this.layoutControlItem8.MaxSize = new System.Drawing.Size(23, 0);
            this.layoutControlItem8.MinSize = new System.Drawing.Size(23, 21);
            this.layoutControlItem8.Name = "layoutControlItem8";
            this.layoutControlItem8.Size = new System.Drawing.Size(23, 30);
            this.layoutControlItem8.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem8.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem8.TextVisible = false;
            // 
            // layoutControlItem9
            // 
            this.layoutControlItem9.Control = this.labelControl2;
            this.layoutControlItem9.CustomizationFormText = "layoutControlItem9";
            this.layoutControlItem9.Location = new System.Drawing.Point(370, 30);
            this.layoutControlItem9.MaxSize = new System.Drawing.Size(23, 0);
            this.layoutControlItem9.MinSize = new System.Drawing.Size(23, 21);
            this.layoutControlItem9.Name = "layoutControlItem9";
            this.layoutControlItem9.Size = new System.Drawing.Size(23, 30);
            this.layoutControlItem9.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem9.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem9.TextVisible = false;
            // 
            // layoutControlItem10
            // 
            this.layoutControlItem10.Control = this.labelControl3;
            this.layoutControlItem10.CustomizationFormText = "layoutControlItem10";
            this.layoutControlItem10.Location = new System.Drawing.Point(370, 60);
            this.layoutControlItem10.MaxSize = new System.Drawing.Size(23, 0);
            this.layoutControlItem10.MinSize = new System.Drawing.Size(23, 21);
            this.layoutControlItem10.Name = "layoutControlItem10";
            this.layoutControlItem10.Size = new System.Drawing.Size(23, 30);
            this.layoutControlItem10.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem10.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem10.TextVisible = false;
            // 
            // emptySpaceItem2
            // 
            this.emptySpaceItem2.AllowHotTrack = false;
            this.emptySpaceItem2.CustomizationFormText = "emptySpaceItem2";
            this.emptySpaceItem2.Location = new System.Drawing.Point(393, 0);
            this.emptySpaceItem2.MaxSize = new System.Drawing.Size(23, 0);
            this.emptySpaceItem2.MinSize = new System.Drawing.Size(23, 12);
            this.emptySpaceItem2.Name = "emptySpaceItem2";
            this.emptySpaceItem2.Size = new System.Drawing.Size(23, 90);
            this.emptySpaceItem2.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.emptySpaceItem2.TextSize = new System.Drawing.Size(0, 0);
            // 
            // emptySpaceItem3
            // 
            this.emptySpaceItem3.AllowHotTrack = false;
            this.emptySpaceItem3.CustomizationFormText = "emptySpaceItem3";
            this.emptySpaceItem3.Location = new System.Drawing.Point(393, 90);
            this.emptySpaceItem3.MaxSize = new System.Drawing.Size(23, 0);
            this.emptySpaceItem3.MinSize = new System.Drawing.Size(23, 12);
            this.emptySpaceItem3.Name = "emptySpaceItem3";
            this.emptySpaceItem3.Size = new System.Drawing.Size(23, 30);
            this.emptySpaceItem3.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.emptySpaceItem3.TextSize = new System.Drawing.Size(0, 0);
            // 
            // emptySpaceItem6
            // 
            this.emptySpaceItem6.AllowHotTrack = false;
            this.emptySpaceItem6.CustomizationFormText = "emptySpaceItem6";
            this.emptySpaceItem6.Location = new System.Drawing.Point(370, 120);
            this.emptySpaceItem6.MaxSize = new System.Drawing.Size(23, 0);
            this.emptySpaceItem6.MinSize = new System.Drawing.Size(23, 12);
            this.emptySpaceItem6.Name = "emptySpaceItem6";
            this.emptySpaceItem6.Size = new System.Drawing.Size(23, 30);
            this.emptySpaceItem6.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.emptySpaceItem6.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.labelControl4;
            this.layoutControlItem2.CustomizationFormText = "layoutControlItem2";
            this.layoutControlItem2.Location = new System.Drawing.Point(370, 90);
            this.layoutControlItem2.MaxSize = new System.Drawing.Size(23, 0);
            this.layoutControlItem2.MinSize = new System.Drawing.Size(23, 21);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(23, 30);
            this.layoutControlItem2.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem2.TextVisible = false;
            // 
            // lc_comboBoxEditStempelfeld
            // 
            this.lc_comboBoxEditStempelfeld.Control = this.comboBoxEditStempelfeld;
            this.lc_comboBoxEditStempelfeld.CustomizationFormText = "";
            this.lc_comboBoxEditStempelfeld.Location = new System.Drawing.Point(416, 0);
            this.lc_comboBoxEditStempelfeld.MaxSize = new System.Drawing.Size(0, 30);
            this.lc_comboBoxEditStempelfeld.MinSize = new System.Drawing.Size(211, 30);
            this.lc_comboBoxEditStempelfeld.Name = "lc_comboBoxEditStempelfeld";
            this.lc_comboBoxEditStempelfeld.Size = new System.Drawing.Size(370, 30);
            this.lc_comboBoxEditStempelfeld.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lc_comboBoxEditStempelfeld.Text = "";
            this.lc_comboBoxEditStempelfeld.TextSize = new System.Drawing.Size(145, 16);
            // 
            // lc_textEditBlattnummer
            // 
            this.lc_textEditBlattnummer.Control = this.textEditBlattnummer;
            this.lc_textEditBlattnummer.CustomizationFormText = "";
            this.lc_textEditBlattnummer.Location = new System.Drawing.Point(416, 90);
            this.lc_textEditBlattnummer.MaxSize = new System.Drawing.Size(0, 30);
            this.lc_textEditBlattnummer.MinSize = new System.Drawing.Size(211, 30);
            this.lc_textEditBlattnummer.Name = "lc_textEditBlattnummer";
            this.lc_textEditBlattnummer.Size = new System.Drawing.Size(370, 30);
            this.lc_textEditBlattnummer.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lc_textEditBlattnummer.Text = "";
            this.lc_textEditBlattnummer.TextSize = new System.Drawing.Size(145, 16);
            // 
            // lc_comboBoxEditStempelfeldPlatzierung
            // 
            this.lc_comboBoxEditStempelfeldPlatzierung.Control = this.comboBoxEditStempelfeldPlatzierung;
            this.lc_comboBoxEditStempelfeldPlatzierung.CustomizationFormText = "";
            this.lc_comboBoxEditStempelfeldPlatzierung.Location = new System.Drawing.Point(416, 30);
            this.lc_comboBoxEditStempelfeldPlatzierung.MaxSize = new System.Drawing.Size(0, 30);
            this.lc_comboBoxEditStempelfeldPlatzierung.MinSize = new System.Drawing.Size(211, 30);
            this.lc_comboBoxEditStempelfeldPlatzierung.Name = "lc_comboBoxEditStempelfeldPlatzierung";
            this.lc_comboBoxEditStempelfeldPlatzierung.Size = new System.Drawing.Size(370, 30);
            this.lc_comboBoxEditStempelfeldPlatzierung.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lc_comboBoxEditStempelfeldPlatzierung.Text = "";
            this.lc_comboBoxEditStempelfeldPlatzierung.TextSize = new System.Drawing.Size(145, 16);
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.AllowHotTrack = false;
            this.emptySpaceItem1.CustomizationFormText = "emptySpaceItem1";
            this.emptySpaceItem1.Location = new System.Drawing.Point(393, 120);
            this.emptySpaceItem1.MaxSize = new System.Drawing.Size(23, 0);
            this.emptySpaceItem1.MinSize = new System.Drawing.Size(23, 12);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(23, 30);
            this.emptySpaceItem1.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // lc_comboBoxEditLegendePlatzierung
            // 
            this.lc_comboBoxEditLegendePlatzierung.Control = this.comboBoxEditLegendePlatzierung;
            this.lc_comboBoxEditLegendePlatzierung.CustomizationFormText = "";
            this.lc_comboBoxEditLegendePlatzierung.Location = new System.Drawing.Point(416, 120);
            this.lc_comboBoxEditLegendePlatzierung.Name = "lc_comboBoxEditLegendePlatzierung";
            this.lc_comboBoxEditLegendePlatzierung.Size = new System.Drawing.Size(370, 30);
            this.lc_comboBoxEditLegendePlatzierung.Text = "";
            this.lc_comboBoxEditLegendePlatzierung.TextSize = new System.Drawing.Size(145, 16);
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.simpleButtonOK;
            this.layoutControlItem1.CustomizationFormText = "layoutControlItem1";
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 168);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(786, 31);
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextVisible = false;
            // 
            // emptySpaceItem11
            // 
            this.emptySpaceItem11.AllowHotTrack = false;
            this.emptySpaceItem11.CustomizationFormText = "emptySpaceItem11";
            this.emptySpaceItem11.Location = new System.Drawing.Point(0, 150);
            this.emptySpaceItem11.Name = "emptySpaceItem11";
            this.emptySpaceItem11.Size = new System.Drawing.Size(786, 18);
            this.emptySpaceItem11.TextSize = new System.Drawing.Size(0, 0);
            // 
            // xtraTabControl1
            // 
            this.xtraTabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xtraTabControl1.Location = new System.Drawing.Point(0, 0);
            this.xtraTabControl1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.xtraTabControl1.Name = "xtraTabControl1";
            this.xtraTabControl1.SelectedTabPage = this.xtraTabPageProfil;
            this.xtraTabControl1.Size = new System.Drawing.Size(812, 251);
            this.xtraTabControl1.TabIndex = 1;
            this.xtraTabControl1.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.xtraTabPageProfil,
            this.xtraTabPageFormat});
            // 
            // xtraTabPageProfil
            // 
            this.xtraTabPageProfil.Controls.Add(this.layoutControl1);
            this.xtraTabPageProfil.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.xtraTabPageProfil.Name = "xtraTabPageProfil";
            this.xtraTabPageProfil.Size = new System.Drawing.Size(810, 223);
            this.xtraTabPageProfil.Text = "";
            // 
            // xtraTabPageFormat
            // 
            this.xtraTabPageFormat.Controls.Add(this.layoutControl2);
            this.xtraTabPageFormat.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.xtraTabPageFormat.Name = "xtraTabPageFormat";
            this.xtraTabPageFormat.Size = new System.Drawing.Size(810, 223);
            this.xtraTabPageFormat.Text = "";
            // 
            // layoutControl2
            // 
            this.layoutControl2.Controls.Add(this.simpleButtonRollenlaengeBerechnen);
            this.layoutControl2.Controls.Add(this.labelControl5);
            this.layoutControl2.Controls.Add(this.simpleButtonOK2);
            this.layoutControl2.Controls.Add(this.textEditRollenlaenge);
            this.layoutControl2.Controls.Add(this.comboBoxEditBlattausrichtung);
            this.layoutControl2.Controls.Add(this.checkEditMassstabGleich);
            this.layoutControl2.Controls.Add(this.comboBoxEditMassstabHoehe);
            this.layoutControl2.Controls.Add(this.comboBoxEditMassstabBreite);
            this.layoutControl2.Controls.Add(this.comboBoxEditDruckmodus);
            this.layoutControl2.Controls.Add(this.labelControl7);
            this.layoutControl2.Controls.Add(this.textEditRollenbreite);
            this.layoutControl2.Controls.Add(this.comboBoxEditBlattformat);
            this.layoutControl2.Controls.Add(this.comboBoxEditDrucker);
            this.layoutControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl2.Location = new System.Drawing.Point(0, 0);
            this.layoutControl2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.layoutControl2.Name = "layoutControl2";
            this.layoutControl2.Root = this.layoutControlGroup2;
            this.layoutControl2.Size = new System.Drawing.Size(810, 223);
            this.layoutControl2.TabIndex = 0;
            this.layoutControl2.Text = "layoutControl2";
            // 
            // simpleButtonRollenlaengeBerechnen
            // 
            this.simpleButtonRollenlaengeBerechnen.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.simpleButtonRollenlaengeBerechnen.Location = new System.Drawing.Point(351, 70);
            this.simpleButtonRollenlaengeBerechnen.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.simpleButtonRollenlaengeBerechnen.Name = "simpleButtonRollenlaengeBerechnen";
            this.simpleButtonRollenlaengeBerechnen.Size = new System.Drawing.Size(24, 26);
            this.simpleButtonRollenlaengeBerechnen.StyleController = this.layoutControl2;
            this.simpleButtonRollenlaengeBerechnen.TabIndex = 18;
            this.simpleButtonRollenlaengeBerechnen.ToolTip = "";
            this.simpleButtonRollenlaengeBerechnen.Click += new System.EventHandler(this.simpleButtonRollenlaengeBerechnen_Click);
            // 
            // labelControl5
            // 
            this.labelControl5.Location = new System.Drawing.Point(379, 71);
            this.labelControl5.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.Size = new System.Drawing.Size(19, 25);
            this.labelControl5.StyleController = this.layoutControl2;
            this.labelControl5.TabIndex = 17;
            this.labelControl5.Text = "";
            // 
            // simpleButtonOK2
            // 
            this.simpleButtonOK2.Location = new System.Drawing.Point(14, 182);
            this.simpleButtonOK2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.simpleButtonOK2.Name = "simpleButtonOK2";
            this.simpleButtonOK2.Size = new System.Drawing.Size(782, 27);
            this.simpleButtonOK2.StyleController = this.layoutControl2;
            this.simpleButtonOK2.TabIndex = 16;
            this.simpleButtonOK2.Text = "";
            this.simpleButtonOK2.Click += new System.EventHandler(this.simpleButtonOK_Click);
            // 
            // textEditRollenlaenge
            // 
            this.textEditRollenlaenge.Location = new System.Drawing.Point(118, 70);
            this.textEditRollenlaenge.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.textEditRollenlaenge.Name = "textEditRollenlaenge";
            this.textEditRollenlaenge.Size = new System.Drawing.Size(229, 22);
            this.textEditRollenlaenge.StyleController = this.layoutControl2;
            this.textEditRollenlaenge.TabIndex = 15;
            this.textEditRollenlaenge.EditValueChanged += new System.EventHandler(this.textEditRollenlaenge_EditValueChanged);
            // 
            // comboBoxEditBlattausrichtung
            // 
            this.comboBoxEditBlattausrichtung.Location = new System.Drawing.Point(529, 40);
            this.comboBoxEditBlattausrichtung.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.comboBoxEditBlattausrichtung.Name = "comboBoxEditBlattausrichtung";
            this.comboBoxEditBlattausrichtung.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEditBlattausrichtung.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxEditBlattausrichtung.Size = new System.Drawing.Size(267, 22);
            this.comboBoxEditBlattausrichtung.StyleController = this.layoutControl2;
            this.comboBoxEditBlattausrichtung.TabIndex = 14;
            // 
            // checkEditMassstabGleich
            // 
            this.checkEditMassstabGleich.EditValue = true;
            this.checkEditMassstabGleich.Location = new System.Drawing.Point(379, 100);
            this.checkEditMassstabGleich.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.checkEditMassstabGleich.Name = "checkEditMassstabGleich";
            this.checkEditMassstabGleich.Properties.Caption = "";
            this.checkEditMassstabGleich.Size = new System.Drawing.Size(42, 21);
            this.checkEditMassstabGleich.StyleController = this.layoutControl2;
            this.checkEditMassstabGleich.TabIndex = 11;
            // 
            // comboBoxEditMassstabHoehe
            // 
            this.comboBoxEditMassstabHoehe.Location = new System.Drawing.Point(529, 100);
            this.comboBoxEditMassstabHoehe.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.comboBoxEditMassstabHoehe.Name = "comboBoxEditMassstabHoehe";
            this.comboBoxEditMassstabHoehe.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEditMassstabHoehe.Size = new System.Drawing.Size(267, 22);
            this.comboBoxEditMassstabHoehe.StyleController = this.layoutControl2;
            this.comboBoxEditMassstabHoehe.TabIndex = 10;
            this.comboBoxEditMassstabHoehe.EditValueChanged += new System.EventHandler(this.comboBoxEditMassstabHoehe_EditValueChanged);
            // 
            // comboBoxEditMassstabBreite
            // 
            this.comboBoxEditMassstabBreite.Location = new System.Drawing.Point(118, 100);
            this.comboBoxEditMassstabBreite.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.comboBoxEditMassstabBreite.Name = "comboBoxEditMassstabBreite";
            this.comboBoxEditMassstabBreite.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEditMassstabBreite.Size = new System.Drawing.Size(257, 22);
            this.comboBoxEditMassstabBreite.StyleController = this.layoutControl2;
            this.comboBoxEditMassstabBreite.TabIndex = 9;
            this.comboBoxEditMassstabBreite.EditValueChanged += new System.EventHandler(this.comboBoxEditMassstabBreite_EditValueChanged);
            // 
            // comboBoxEditDruckmodus
            // 
            this.comboBoxEditDruckmodus.Location = new System.Drawing.Point(529, 70);
            this.comboBoxEditDruckmodus.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.comboBoxEditDruckmodus.Name = "comboBoxEditDruckmodus";
            this.comboBoxEditDruckmodus.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEditDruckmodus.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxEditDruckmodus.Size = new System.Drawing.Size(267, 22);
            this.comboBoxEditDruckmodus.StyleController = this.layoutControl2;
            this.comboBoxEditDruckmodus.TabIndex = 8;
            // 
            // labelControl7
            // 
            this.labelControl7.Location = new System.Drawing.Point(379, 43);
            this.labelControl7.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.labelControl7.Name = "labelControl7";
            this.labelControl7.Size = new System.Drawing.Size(19, 24);
            this.labelControl7.StyleController = this.layoutControl2;
            this.labelControl7.TabIndex = 7;
            this.labelControl7.Text = "";
            // 
            // textEditRollenbreite
            // 
            this.textEditRollenbreite.Location = new System.Drawing.Point(118, 40);
            this.textEditRollenbreite.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.textEditRollenbreite.Name = "textEditRollenbreite";
            this.textEditRollenbreite.Size = new System.Drawing.Size(257, 22);
            this.textEditRollenbreite.StyleController = this.layoutControl2;
            this.textEditRollenbreite.TabIndex = 6;
            // 
            // comboBoxEditBlattformat
            // 
            this.comboBoxEditBlattformat.Location = new System.Drawing.Point(529, 14);
            this.comboBoxEditBlattformat.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.comboBoxEditBlattformat.Name = "comboBoxEditBlattformat";
            this.comboBoxEditBlattformat.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEditBlattformat.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxEditBlattformat.Size = new System.Drawing.Size(267, 22);
            this.comboBoxEditBlattformat.StyleController = this.layoutControl2;
            this.comboBoxEditBlattformat.TabIndex = 5;
            // 
            // comboBoxEditDrucker
            // 
            this.comboBoxEditDrucker.Location = new System.Drawing.Point(118, 14);
            this.comboBoxEditDrucker.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.comboBoxEditDrucker.Name = "comboBoxEditDrucker";
            this.comboBoxEditDrucker.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEditDrucker.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxEditDrucker.Size = new System.Drawing.Size(257, 22);
            this.comboBoxEditDrucker.StyleController = this.layoutControl2;
            this.comboBoxEditDrucker.TabIndex = 4;
            this.comboBoxEditDrucker.SelectedIndexChanged += new System.EventHandler(this.comboBoxEditDrucker_SelectedIndexChanged);
            // 
            // layoutControlGroup2
            // 
            this.layoutControlGroup2.CustomizationFormText = "layoutControlGroup2";
            this.layoutControlGroup2.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup2.GroupBordersVisible = false;
            this.layoutControlGroup2.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lc_comboBoxEditDrucker,
            this.emptySpaceItem4,
            this.emptySpaceItem5,
            this.lc_comboBoxEditBlattformat,
            this.lc_textEditRollenbreite,
            this.layoutControlItem11,
            this.lc_comboBoxEditMassstabBreite,
            this.lc_comboBoxEditMassstabHoehe,
            this.lc_checkEditMassstabGleich,
            this.emptySpaceItem7,
            this.emptySpaceItem8,
            this.layoutControlItem3,
            this.emptySpaceItem9,
            this.emptySpaceItem10,
            this.lc_textEditRollenlaenge,
            this.layoutControlItem4,
            this.lc_comboBoxEditDruckmodus,
            this.lc_comboBoxEditBlattausrichtung,
            this.layoutControlItem5});
            this.layoutControlGroup2.Name = "layoutControlGroup2";
            this.layoutControlGroup2.Size = new System.Drawing.Size(810, 223);
            this.layoutControlGroup2.TextVisible = false;
            // 
            // lc_comboBoxEditDrucker
            // 
            this.lc_comboBoxEditDrucker.Control = this.comboBoxEditDrucker;
            this.lc_comboBoxEditDrucker.CustomizationFormText = "";
            this.lc_comboBoxEditDrucker.Location = new System.Drawing.Point(0, 0);
            this.lc_comboBoxEditDrucker.Name = "lc_comboBoxEditDrucker";
            this.lc_comboBoxEditDrucker.Size = new System.Drawing.Size(365, 26);
            this.lc_comboBoxEditDrucker.Text = "";
            this.lc_comboBoxEditDrucker.TextSize = new System.Drawing.Size(101, 16);
            // 
            // emptySpaceItem4
            // 
            this.emptySpaceItem4.AllowHotTrack = false;
            this.emptySpaceItem4.CustomizationFormText = "emptySpaceItem4";
            this.emptySpaceItem4.Location = new System.Drawing.Point(365, 0);
            this.emptySpaceItem4.MaxSize = new System.Drawing.Size(23, 0);
            this.emptySpaceItem4.MinSize = new System.Drawing.Size(23, 12);
            this.emptySpaceItem4.Name = "emptySpaceItem4";
            this.emptySpaceItem4.Size = new System.Drawing.Size(23, 29);
            this.emptySpaceItem4.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.emptySpaceItem4.TextSize = new System.Drawing.Size(0, 0);
            // 
            // emptySpaceItem5
            // 
            this.emptySpaceItem5.AllowHotTrack = false;
            this.emptySpaceItem5.CustomizationFormText = "emptySpaceItem5";
            this.emptySpaceItem5.Location = new System.Drawing.Point(388, 0);
            this.emptySpaceItem5.MaxSize = new System.Drawing.Size(23, 0);
            this.emptySpaceItem5.MinSize = new System.Drawing.Size(23, 12);
            this.emptySpaceItem5.Name = "emptySpaceItem5";
            this.emptySpaceItem5.Size = new System.Drawing.Size(23, 86);
            this.emptySpaceItem5.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.emptySpaceItem5.TextSize = new System.Drawing.Size(0, 0);
            // 
            // lc_comboBoxEditBlattformat
            // 
            this.lc_comboBoxEditBlattformat.Control = this.comboBoxEditBlattformat;
            this.lc_comboBoxEditBlattformat.CustomizationFormText = "";
            this.lc_comboBoxEditBlattformat.Location = new System.Drawing.Point(411, 0);
            this.lc_comboBoxEditBlattformat.Name = "lc_comboBoxEditBlattformat";
            this.lc_comboBoxEditBlattformat.Size = new System.Drawing.Size(375, 26);
            this.lc_comboBoxEditBlattformat.Text = "";
            this.lc_comboBoxEditBlattformat.TextSize = new System.Drawing.Size(101, 16);
            // 
            // lc_textEditRollenbreite
            // 
            this.lc_textEditRollenbreite.Control = this.textEditRollenbreite;
            this.lc_textEditRollenbreite.CustomizationFormText = "";
            this.lc_textEditRollenbreite.Location = new System.Drawing.Point(0, 26);
            this.lc_textEditRollenbreite.MaxSize = new System.Drawing.Size(0, 30);
            this.lc_textEditRollenbreite.MinSize = new System.Drawing.Size(166, 30);
            this.lc_textEditRollenbreite.Name = "lc_textEditRollenbreite";
            this.lc_textEditRollenbreite.Size = new System.Drawing.Size(365, 30);
            this.lc_textEditRollenbreite.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lc_textEditRollenbreite.Text = "";
            this.lc_textEditRollenbreite.TextSize = new System.Drawing.Size(101, 16);
            // 
            // layoutControlItem11
            // 
            this.layoutControlItem11.Control = this.labelControl7;
            this.layoutControlItem11.CustomizationFormText = "layoutControlItem11";
            this.layoutControlItem11.Location = new System.Drawing.Point(365, 29);
            this.layoutControlItem11.MinSize = new System.Drawing.Size(20, 21);
            this.layoutControlItem11.Name = "layoutControlItem11";
            this.layoutControlItem11.Size = new System.Drawing.Size(23, 28);
            this.layoutControlItem11.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem11.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem11.TextVisible = false;
            // 
            // lc_comboBoxEditMassstabBreite
            // 
            this.lc_comboBoxEditMassstabBreite.Control = this.comboBoxEditMassstabBreite;
            this.lc_comboBoxEditMassstabBreite.CustomizationFormText = "";
            this.lc_comboBoxEditMassstabBreite.Location = new System.Drawing.Point(0, 86);
            this.lc_comboBoxEditMassstabBreite.Name = "lc_comboBoxEditMassstabBreite";
            this.lc_comboBoxEditMassstabBreite.Size = new System.Drawing.Size(365, 28);
            this.lc_comboBoxEditMassstabBreite.Text = "";
            this.lc_comboBoxEditMassstabBreite.TextSize = new System.Drawing.Size(101, 16);
            // 
            // lc_comboBoxEditMassstabHoehe
            // 
            this.lc_comboBoxEditMassstabHoehe.Control = this.comboBoxEditMassstabHoehe;
            this.lc_comboBoxEditMassstabHoehe.CustomizationFormText = "";
            this.lc_comboBoxEditMassstabHoehe.Location = new System.Drawing.Point(411, 86);
            this.lc_comboBoxEditMassstabHoehe.Name = "lc_comboBoxEditMassstabHoehe";
            this.lc_comboBoxEditMassstabHoehe.Size = new System.Drawing.Size(375, 28);
            this.lc_comboBoxEditMassstabHoehe.Text = "";
            this.lc_comboBoxEditMassstabHoehe.TextSize = new System.Drawing.Size(101, 16);
            // 
            // lc_checkEditMassstabGleich
            // 
            this.lc_checkEditMassstabGleich.Control = this.checkEditMassstabGleich;
            this.lc_checkEditMassstabGleich.CustomizationFormText = "layoutControlItem4";
            this.lc_checkEditMassstabGleich.Location = new System.Drawing.Point(365, 86);
            this.lc_checkEditMassstabGleich.MinSize = new System.Drawing.Size(41, 28);
            this.lc_checkEditMassstabGleich.Name = "lc_checkEditMassstabGleich";
            this.lc_checkEditMassstabGleich.Size = new System.Drawing.Size(46, 28);
            this.lc_checkEditMassstabGleich.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lc_checkEditMassstabGleich.TextSize = new System.Drawing.Size(0, 0);
            this.lc_checkEditMassstabGleich.TextVisible = false;
            // 
            // emptySpaceItem7
            // 
            this.emptySpaceItem7.AllowHotTrack = false;
            this.emptySpaceItem7.CustomizationFormText = "emptySpaceItem7";
            this.emptySpaceItem7.Location = new System.Drawing.Point(365, 114);
            this.emptySpaceItem7.Name = "emptySpaceItem7";
            this.emptySpaceItem7.Size = new System.Drawing.Size(23, 54);
            this.emptySpaceItem7.TextSize = new System.Drawing.Size(0, 0);
            // 
            // emptySpaceItem8
            // 
            this.emptySpaceItem8.AllowHotTrack = false;
            this.emptySpaceItem8.CustomizationFormText = "emptySpaceItem8";
            this.emptySpaceItem8.Location = new System.Drawing.Point(388, 114);
            this.emptySpaceItem8.Name = "emptySpaceItem8";
            this.emptySpaceItem8.Size = new System.Drawing.Size(23, 54);
            this.emptySpaceItem8.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.simpleButtonOK2;
            this.layoutControlItem3.CustomizationFormText = "layoutControlItem3";
            this.layoutControlItem3.Location = new System.Drawing.Point(0, 168);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new System.Drawing.Size(786, 31);
            this.layoutControlItem3.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem3.TextVisible = false;
            // 
            // emptySpaceItem9
            // 
            this.emptySpaceItem9.AllowHotTrack = false;
            this.emptySpaceItem9.CustomizationFormText = "emptySpaceItem9";
            this.emptySpaceItem9.Location = new System.Drawing.Point(0, 114);
            this.emptySpaceItem9.Name = "emptySpaceItem9";
            this.emptySpaceItem9.Size = new System.Drawing.Size(365, 54);
            this.emptySpaceItem9.TextSize = new System.Drawing.Size(0, 0);
            // 
            // emptySpaceItem10
            // 
            this.emptySpaceItem10.AllowHotTrack = false;
            this.emptySpaceItem10.CustomizationFormText = "emptySpaceItem10";
            this.emptySpaceItem10.Location = new System.Drawing.Point(411, 114);
            this.emptySpaceItem10.Name = "emptySpaceItem10";
            this.emptySpaceItem10.Size = new System.Drawing.Size(375, 54);
            this.emptySpaceItem10.TextSize = new System.Drawing.Size(0, 0);
            // 
            // lc_textEditRollenlaenge
            // 
            this.lc_textEditRollenlaenge.Control = this.textEditRollenlaenge;
            this.lc_textEditRollenlaenge.CustomizationFormText = "";
            this.lc_textEditRollenlaenge.Location = new System.Drawing.Point(0, 56);
            this.lc_textEditRollenlaenge.Name = "lc_textEditRollenlaenge";
            this.lc_textEditRollenlaenge.Size = new System.Drawing.Size(337, 30);
            this.lc_textEditRollenlaenge.Text = "";
            this.lc_textEditRollenlaenge.TextSize = new System.Drawing.Size(101, 16);
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.Control = this.labelControl5;
            this.layoutControlItem4.CustomizationFormText = "layoutControlItem4";
            this.layoutControlItem4.Location = new System.Drawing.Point(365, 57);
            this.layoutControlItem4.MinSize = new System.Drawing.Size(20, 21);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Size = new System.Drawing.Size(23, 29);
            this.layoutControlItem4.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem4.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem4.TextVisible = false;
            // 
            // lc_comboBoxEditDruckmodus
            // 
            this.lc_comboBoxEditDruckmodus.Control = this.comboBoxEditDruckmodus;
            this.lc_comboBoxEditDruckmodus.CustomizationFormText = "";
            this.lc_comboBoxEditDruckmodus.Location = new System.Drawing.Point(411, 56);
            this.lc_comboBoxEditDruckmodus.Name = "lc_comboBoxEditDruckmodus";
            this.lc_comboBoxEditDruckmodus.Size = new System.Drawing.Size(375, 30);
            this.lc_comboBoxEditDruckmodus.Text = "";
            this.lc_comboBoxEditDruckmodus.TextSize = new System.Drawing.Size(101, 16);
            // 
            // lc_comboBoxEditBlattausrichtung
            // 
            this.lc_comboBoxEditBlattausrichtung.Control = this.comboBoxEditBlattausrichtung;
            this.lc_comboBoxEditBlattausrichtung.CustomizationFormText = "";
            this.lc_comboBoxEditBlattausrichtung.Location = new System.Drawing.Point(411, 26);
            this.lc_comboBoxEditBlattausrichtung.MaxSize = new System.Drawing.Size(0, 30);
            this.lc_comboBoxEditBlattausrichtung.MinSize = new System.Drawing.Size(166, 30);
            this.lc_comboBoxEditBlattausrichtung.Name = "lc_comboBoxEditBlattausrichtung";
            this.lc_comboBoxEditBlattausrichtung.Size = new System.Drawing.Size(375, 30);
            this.lc_comboBoxEditBlattausrichtung.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lc_comboBoxEditBlattausrichtung.Text = "";
            this.lc_comboBoxEditBlattausrichtung.TextSize = new System.Drawing.Size(101, 16);
            // 
            // layoutControlItem5
            // 
            this.layoutControlItem5.Control = this.simpleButtonRollenlaengeBerechnen;
            this.layoutControlItem5.CustomizationFormText = "layoutControlItem5";
            this.layoutControlItem5.Location = new System.Drawing.Point(337, 56);
            this.layoutControlItem5.MaxSize = new System.Drawing.Size(28, 30);
            this.layoutControlItem5.MinSize = new System.Drawing.Size(28, 30);
            this.layoutControlItem5.Name = "layoutControlItem5";
            this.layoutControlItem5.Size = new System.Drawing.Size(28, 30);
            this.layoutControlItem5.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem5.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem5.TextVisible = false;
            // 
            // xctrlOptionen
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.xtraTabControl1);
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "xctrlOptionen";
            this.Size = new System.Drawing.Size(812, 251);
            this.Load += new System.EventHandler(this.xctrlOptionen_Load);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditLegendePlatzierung.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditStempelfeldPlatzierung.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditStempelfeld.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditBlattnummer.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEditDruckdatum.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEditDruckdatum.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditBeschriftungsfarbe.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditLinienbreite.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditKZSchriftgroesse.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditNameSchriftgroesse.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditHeaderBreite.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_textEditHeaderBreite)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_textEditNameSchriftgroesse)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_textEditKZSchriftgroesse)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_textEditLinienbreite)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_comboBoxEditBeschriftungsfarbe)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_dateEditDruckdatum)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_comboBoxEditStempelfeld)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_textEditBlattnummer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_comboBoxEditStempelfeldPlatzierung)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_comboBoxEditLegendePlatzierung)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl1)).EndInit();
            this.xtraTabControl1.ResumeLayout(false);
            this.xtraTabPageProfil.ResumeLayout(false);
            this.xtraTabPageFormat.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl2)).EndInit();
            this.layoutControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.textEditRollenlaenge.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditBlattausrichtung.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditMassstabGleich.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditMassstabHoehe.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditMassstabBreite.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditDruckmodus.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditRollenbreite.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditBlattformat.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditDrucker.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_comboBoxEditDrucker)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_comboBoxEditBlattformat)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_textEditRollenbreite)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_comboBoxEditMassstabBreite)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_comboBoxEditMassstabHoehe)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_checkEditMassstabGleich)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_textEditRollenlaenge)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_comboBoxEditDruckmodus)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_comboBoxEditBlattausrichtung)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        /// <summary>
        /// Container that Dispose releases when the control is disposed.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.TextEdit textEditBlattnummer;
        private DevExpress.XtraEditors.DateEdit dateEditDruckdatum;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditBeschriftungsfarbe;
        private DevExpress.XtraEditors.TextEdit textEditLinienbreite;
        private DevExpress.XtraEditors.TextEdit textEditKZSchriftgroesse;
        private DevExpress.XtraEditors.TextEdit textEditNameSchriftgroesse;
        private DevExpress.XtraEditors.TextEdit textEditHeaderBreite;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraLayout.LayoutControlItem lc_textEditHeaderBreite;
        private DevExpress.XtraLayout.LayoutControlItem lc_textEditNameSchriftgroesse;
        private DevExpress.XtraLayout.LayoutControlItem lc_textEditKZSchriftgroesse;
        private DevExpress.XtraLayout.LayoutControlItem lc_textEditLinienbreite;
        private DevExpress.XtraLayout.LayoutControlItem lc_comboBoxEditBeschriftungsfarbe;
        private DevExpress.XtraLayout.LayoutControlItem lc_dateEditDruckdatum;
        private DevExpress.XtraLayout.LayoutControlItem lc_textEditBlattnummer;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem8;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem9;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem10;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem6;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditStempelfeld;
        private DevExpress.XtraLayout.LayoutControlItem lc_comboBoxEditStempelfeld;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditStempelfeldPlatzierung;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem3;
        private DevExpress.XtraLayout.LayoutControlItem lc_comboBoxEditStempelfeldPlatzierung;
        private DevExpress.XtraEditors.SimpleButton simpleButtonOK;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditLegendePlatzierung;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraLayout.LayoutControlItem lc_comboBoxEditLegendePlatzierung;
        private DevExpress.XtraTab.XtraTabControl xtraTabControl1;
        private DevExpress.XtraTab.XtraTabPage xtraTabPageProfil;
        private DevExpress.XtraTab.XtraTabPage xtraTabPageFormat;
        private DevExpress.XtraLayout.LayoutControl layoutControl2;
        private DevExpress.XtraEditors.TextEdit textEditRollenbreite;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditBlattformat;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditDrucker;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup2;
        private DevExpress.XtraLayout.LayoutControlItem lc_comboBoxEditDrucker;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem4;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem5;
        private DevExpress.XtraLayout.LayoutControlItem lc_comboBoxEditBlattformat;
        private DevExpress.XtraLayout.LayoutControlItem lc_textEditRollenbreite;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditMassstabBreite;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditDruckmodus;
        private DevExpress.XtraEditors.LabelControl labelControl7;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem11;
        private DevExpress.XtraLayout.LayoutControlItem lc_comboBoxEditDruckmodus;
        private DevExpress.XtraLayout.LayoutControlItem lc_comboBoxEditMassstabBreite;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditMassstabHoehe;
        private DevExpress.XtraLayout.LayoutControlItem lc_comboBoxEditMassstabHoehe;
        private DevExpress.XtraEditors.CheckEdit checkEditMassstabGleich;
        private DevExpress.XtraLayout.LayoutControlItem lc_checkEditMassstabGleich;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem7;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem8;
        private DevExpress.XtraEditors.TextEdit textEditRollenlaenge;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditBlattausrichtung;
        private DevExpress.XtraLayout.LayoutControlItem lc_comboBoxEditBlattausrichtung;
        private DevExpress.XtraLayout.LayoutControlItem lc_textEditRollenlaenge;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraEditors.SimpleButton simpleButtonOK2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem9;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem10;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem11;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraEditors.SimpleButton simpleButtonRollenlaengeBerechnen;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;

    }
}
