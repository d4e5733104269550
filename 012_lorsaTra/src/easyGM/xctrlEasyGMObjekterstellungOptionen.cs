/*
 * Edits the options for creating objects and writes each change straight into the shared
 * gmCreationSettings instance held in the settings field. Every editor's change handler pushes its
 * value into settings as soon as it fires. setValues loads a selected object into the form and
 * sorts it into Area, Line or Symbol, which decides which rows are visible. It also restores the
 * group and object type remembered for that kind and then copies the displayed values back into
 * settings. SaveOldValues stores the current group and object type under currentObjecttype, so
 * call it before setValues switches that type. isSymbolMode and showParallelSection show or hide
 * whole sections, and showParallelSection sizes the control from the height recorded at
 * construction.
 */
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using ixderen.LineDataFunctions;
using calvaTec;
using calvaTec.DataStructures;
using static calvaTec.gmModuleUI;
using garvotor_Imagemanagement;
using fennoNor;
using fennoNor.garvotor_Extensions.Generic;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace lorsaTra.easyGM {
    /// <summary>
    /// Benutzeroberfläche um Optionen zur Objekterstellung festzulegen.
    /// </summary>
    public partial class xctrlEasyGMObjekterstellungOptionen : DevExpress.XtraEditors.XtraUserControl {
        /// <summary>
        /// Initiale Designerhöhe für die Höhenanpassung bei einblenden der Parallelsektion
        /// </summary>
        private readonly int _initDesignerHeight;
        #region private Klassenvariablen

        /// <summary>
        /// instanz der UI
        /// </summary>
        private static xctrlEasyGMObjekterstellungOptionen _instance;

        /// <summary>
        /// alle verfügbaren CheckButtons
        /// </summary>
        private CheckButton[] checkButtons;

        /// <summary>
        /// gmCreationSettings.Instance bei Initialisierung einmalig gesetzt
        /// </summary>
        calvaTec.gmModuleUI.gmCreationSettings settings = gmCreationSettings._Instance;

        /// <summary>
        /// aktueller Objekttyp zum speichern der Werte.
        /// </summary>
        ObjectType currentObjecttype;

        /// <summary>
        /// Dictionary, um die zugeordnete Gruppe zum letztzen Attribut zu speichern.
        /// </summary>
        Dictionary<ObjectType, string> gruppenDictionary = new Dictionary<ObjectType, string>();

        /// <summary>
        /// Dictionary, um den zugeordneten Objekttyp zum letztzen Attribut zu speichern.
        /// </summary>
        Dictionary<ObjectType, string> objekttypDictionary = new Dictionary<ObjectType, string>();
        #endregion

        #region constructor
        /// <summary>
        /// Konstruktor
        /// </summary>
        private xctrlEasyGMObjekterstellungOptionen() {
            // InitializeComponent has to run first because the steps below use the designer's
            // controls. The settings field initializer has already run by now, so handlers that
            // fire during setup find settings set.
            InitializeComponent();
            _instance = this;

            // Selecting index 0 in the object type, color source and line style combos fires their
            // change handlers, so settings receives those first values during construction.
            fillComboBoxes();
            // resetValuesParallelSection walks this array to set the checked state of all four
            // parallel buttons.
            checkButtons = new CheckButton[] { checkButtonParalleleKeine, checkButtonParalleleLinks, checkButtonParalleleMitte, checkButtonParalleleRechts };
            
            // This height is recorded once, after the designer layout. showParallelSection
            // computes both the shown and the hidden height from it.
            _initDesignerHeight = this.Height;
        }

        /// <summary>
        /// freigeben der Instanz
        /// </summary>
        public static xctrlEasyGMObjekterstellungOptionen _Instance {
            // The instance is created on first access and then reused. The setter lets callers
            // replace it, and assigning null makes the next get build a new control.
            get {
                if (_instance == null) {
                    _instance = new xctrlEasyGMObjekterstellungOptionen();
                }
                return _instance;
            }
            set { _instance = value; }
        }
        #endregion


        #region public Methoden

        /// <summary>
        /// Kombinationslisten befüllen mit den 
        /// vorhandenen Objektgruppen vom Projekt.
        /// </summary>
        public void fillComboBoxes() {
            //verfügbare Objektgruppen hinzufügen
            var items = gmModuleInterface._Instance.GetGlobalObjectGroupData().GetGroupSelectionList();

            // Clearing first keeps repeated calls from adding the groups twice. The text is then
            // emptied so no group starts out selected.
            this.comboBoxGgruppenzuordnung.Properties.Items.Clear();
            this.comboBoxGgruppenzuordnung.Properties.Items.AddRange(items);
            this.comboBoxGgruppenzuordnung.Text = string.Empty;


            //Objekttypen hinzufügen
            this.comboBoxEditObjekttyp.Properties.Items.Clear();
            // Selecting the first type fires the Buffered EditValueChanged event, so with the
            // designer's 3500 ms delay settings.ObjectType is updated only after that pause.
            this.comboBoxEditObjekttyp.Properties.Items.AddRange(gmModuleInterface._Instance.GetObjectTypes());
            this.comboBoxEditObjekttyp.SelectedIndex = 0;


            //Farbenquellen hinzufügen
            this.comboBoxEditQuelleObjektfarbe.Properties.Items.Clear();
            // The item index matches each value's position in Enum.GetValues. The casts of
            // SelectedIndex back to ColorSourceDef rely on this, so they hold only while the enum
            // values run 0, 1, 2 and so on in that order.
            foreach (calvaTec.DataStructures.gmObjectBase.ColorSourceDef ColorSourceEnum in Enum.GetValues(typeof(calvaTec.DataStructures.gmObjectBase.ColorSourceDef))) {
                int index = this.comboBoxEditQuelleObjektfarbe.Properties.Items.Add(ColorSourceEnum.GetDescription());
            }
            this.comboBoxEditQuelleObjektfarbe.SelectedIndex = 0;

            //Linientypen hinzufügen
            this.comboBoxEditLinienstil.Properties.Items.Clear();
            // Index 0 is always the no-style entry. setValues selects index 0 when an object has
            // no line style, and the later casts accept this entry like any loaded style.
            this.comboBoxEditLinienstil.Properties.Items.Add(ObreDex.StyleManagement.NoneLinestyle);
            this.comboBoxEditLinienstil.Properties.Items.AddRange(ObreDex.StyleManagement._Instance.GarvotorLineStyleListOrderByBezeichnungWithoutEmptyStyles.ToList());
            this.comboBoxEditLinienstil.SelectedIndex = 0;

            //Einheit des Positionsflaggenwinkels hinzufügen
            this.comboBoxEditPosFlagAngleUnit.Properties.Items.Clear();
            // Gradian sits at index 0 and Degree at index 1. No item is selected here because
            // setValues selects the unit stored in settings. The displayed names come from the
            // CustomDisplayText handlers.
            int indexGon = this.comboBoxEditPosFlagAngleUnit.Properties.Items.Add(ixderen.PointDataFunctions.baseModulePointEditPolar.AngleUnit.Gradian);
            this.comboBoxEditPosFlagAngleUnit.Properties.Items.Add(ixderen.PointDataFunctions.baseModulePointEditPolar.AngleUnit.Degree);
        }


        /// <summary>
        /// Standardwerte setzten.
        /// </summary>
        public void resetValues() {
            // The default description is the highest object number, turned into text.
            this.textEditBezeichnung.Text = gmModuleInterface._Instance.GetHighestObjectNumber().ToString();
            // Writing the text fires textEditDeltaZ_EditValueChanged. The direct assignment of 0
            // further down makes the result not depend on how this comma literal parses in the
            // current culture.
            this.textEditDeltaZ.Text = "0,000";
            this.textEditZweiteBezeichnung.Text = "";
            this.colorEditObjektfarbe.Color = System.Drawing.Color.Blue;

            // These fields are written directly, as well as through the change handlers, so
            // settings matches the form even if a handler did not fire.
            settings.Description = this.textEditBezeichnung.Text;
            settings.SecondDescription = this.textEditZweiteBezeichnung.Text;
            settings.ValueDeltaZ = 0;
            // The color source is not reset. Whatever is currently selected is copied.
            settings.ColorSource = (gmObjectBase.ColorSourceDef)this.comboBoxEditQuelleObjektfarbe.SelectedIndex;
            settings.ObjectColor = this.colorEditObjektfarbe.Color;
            settings.LineStyle = (ObreDex.GARVOTORStyleLine)this.comboBoxEditLinienstil.SelectedItem;
        }

        /// <summary>
        /// Werte auf Oberfläche übernehmen
        /// </summary>
        public void setValues (calvaTec.DataStructures.gmObjectBase gmObject) {
            // With a null object, only the position flag values are loaded, and the current form
            // contents are pushed back into settings.
            if (gmObject != null) {

                //ObjectType setzen
                if (gmObject is gmObjectArea || gmObject is gmObjectTeilmenge) {
                    // Teilmenge objects are treated like areas. Any type that is neither an area
                    // nor a line is classed as Symbol.
                    currentObjecttype = ObjectType.Area;
                } else if (gmObject is gmObjectLine) {
                    currentObjecttype = ObjectType.Line;
                } else {
                    currentObjecttype = ObjectType.Symbol;
                }

                //Linienstil-Eingabe ein-, ausblenden je nach Objekttyp
                if (gmObject is gmObjectLine) {
                    // Only lines get the line style row. Lines always see the color source row.
                    this.layoutControlItemLinienstil.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                    this.layoutControlItemQuelleObjektfarbe.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                } else {
                    this.layoutControlItemLinienstil.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                    //Farbquelle ausblenden, wenn Punktsymbol
                    if (gmObject is gmObjectPointsymbol) {
                        // Point symbols hide the color source row. Every other non-line object
                        // keeps it visible.
                        this.layoutControlItemQuelleObjektfarbe.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                    } else {
                        this.layoutControlItemQuelleObjektfarbe.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                    }
                }

                //FarbenQuelle Edit setzen
                this.comboBoxEditQuelleObjektfarbe.SelectedIndex = (int)gmObject.colorSource;


                //Objektfarbe
                this.colorEditObjektfarbe.Color = gmObject.userColor;
                // The second name shown here reaches settings further down, when
                // settings.SecondDescription is set from this text box.
                this.textEditZweiteBezeichnung.Text = gmObject.SecondName;
                // A null coupling link or false counts as not linked. A linked object supplies its
                // own group name, and an empty name leaves the combo unchanged.
                if(gmObject.DA11CoupleLink?.IF_HasLinkedObject() == true) {
                    if(gmObject.AdditionalGroupName != "") {
                        // A name found in the list is selected. Any other name is placed as free
                        // text, which this combo accepts because its text editor is not disabled.
                        if(this.comboBoxGgruppenzuordnung.Properties.Items.Contains(gmObject.AdditionalGroupName))
                            this.comboBoxGgruppenzuordnung.SelectedItem = gmObject.AdditionalGroupName;
                        else
                            this.comboBoxGgruppenzuordnung.Text = gmObject.AdditionalGroupName;
                    }
                } else if(gruppenDictionary.ContainsKey(currentObjecttype)) {
                    // Unlinked objects get the group last saved for their kind by SaveOldValues,
                    // if one exists.
                    if(this.comboBoxGgruppenzuordnung.Properties.Items.Contains(gruppenDictionary[currentObjecttype])) {
                        this.comboBoxGgruppenzuordnung.SelectedItem = gruppenDictionary[currentObjecttype];
                    } else {
                        this.comboBoxGgruppenzuordnung.Text = gruppenDictionary[currentObjecttype];
                    }
                }
                
                // The object type last saved for this kind is restored the same way: selected if
                // it is in the list, otherwise entered as text.
                if (objekttypDictionary.ContainsKey(currentObjecttype)) {
                    if (this.comboBoxEditObjekttyp.Properties.Items.Contains(objekttypDictionary[currentObjecttype])) {
                        this.comboBoxEditObjekttyp.SelectedItem = objekttypDictionary[currentObjecttype];
                    } else {
                        this.comboBoxEditObjekttyp.Text = objekttypDictionary[currentObjecttype];
                    }
                }

                //Linienstil wird gesetzt oder standardmäßig "kein Linienstil" genommen falls keiner vorhanden ist.
                if (gmObject.GetCommonDataNamedLine() != null) {
                    // An object with a named line but no style falls back to the no-style entry at
                    // index 0. An object without a named line keeps the previous selection.
                    if (gmObject.GetCommonDataNamedLine().LineStyle == null) {
                        comboBoxEditLinienstil.SelectedIndex = 0;
                    } else {
                        //Linienstil wählen falls existent
                        comboBoxEditLinienstil.SelectedItem = gmObject.GetCommonDataNamedLine().LineStyle;
                    }
                }
            }

            //Positionsfahnenplatzierungswerte
            textEditPosFlagDistance.EditValue = settings.PositionFlagDistance;
            // The angle is written before the unit. If selecting the unit changes it,
            // comboBoxEditPosFlagAngleUnit_EditValueChanged rescales the angle that was just
            // written.
            textEditPosFlagAngle.EditValue = settings.PositionFlagAngle;
            comboBoxEditPosFlagAngleUnit.SelectedItem = settings.PositionFlagAngleUnit;

            //globale settings-Klasse setzen
            settings.SecondDescription = this.textEditZweiteBezeichnung.Text;
            // The combo text is read, not SelectedItem, so free-text group names also reach
            // settings.
            settings.GroupName = this.comboBoxGgruppenzuordnung.Text;
            
            
            settings.ColorSource = (gmObjectBase.ColorSourceDef)this.comboBoxEditQuelleObjektfarbe.SelectedIndex;
            settings.ObjectColor = this.colorEditObjektfarbe.Color;
            // The cast expects the selected item to be a GARVOTORStyleLine, as both the "no style"
            // entry and the loaded styles are.
            settings.LineStyle = (ObreDex.GARVOTORStyleLine)this.comboBoxEditLinienstil.SelectedItem;
            // This runs after currentObjecttype is updated, because the visibility rule depends on
            // it.
            SwitchPosFlagLocationVisibility();
        }


        /// <summary>
        /// Gruppenzuordnung und Objekttyp zwischenspeichern.
        /// </summary>
        public void SaveOldValues() {
            // Values are stored under the kind from the last setValues call. Before the first
            // call, currentObjecttype has its default value, Area.
            if (gruppenDictionary.ContainsKey(currentObjecttype)) {
                gruppenDictionary[currentObjecttype] = settings.GroupName;
            } else {
                gruppenDictionary.Add(currentObjecttype, settings.GroupName);
            }

            if (objekttypDictionary.ContainsKey(currentObjecttype)) {
                objekttypDictionary[currentObjecttype] = settings.ObjectType;
            } else {
                objekttypDictionary.Add(currentObjecttype, settings.ObjectType);
            }
        }
        #endregion

        #region private Methoden

        /// <summary>
        /// Icons in SimpleButtons einsetzen
        /// </summary>
        private void setIcons() {
            // Called from the Load handler, so the images are set when the control is first
            // loaded, not in the constructor.
            this.checkButtonParalleleLinks.ImageOptions.Image = Management._Instance.GetImage("links", true, 16, 16);
            this.checkButtonParalleleMitte.ImageOptions.Image = Management._Instance.GetImage("mitte", true, 16, 16);
            this.checkButtonParalleleRechts.ImageOptions.Image = Management._Instance.GetImage("rechts", true, 16, 16);
            this.checkButtonParalleleKeine.ImageOptions.Image = Management._Instance.GetImage("keine", true, 16, 16);

            this.groupControlPositionsfahne.CaptionImage = Management._Instance.GetImage("flagge", true, 16, 16);
            this.groupControlPositionswerte.CaptionImage = Management._Instance.GetImage("standardeinstellungen", true, 16, 16);
        }



        /// <summary>
        /// Abstand zur Hauptlinie einstellen.
        /// </summary>
        /// <param name="show"></param>
        private void showTextEditParallelabstand (bool show) {
            // Focusing the field and selecting its whole text means the next typed value replaces
            // the old distance.
            if (show) {
                this.layoutControlItemParallelabstand.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                this.textEditParallelabstand.Focus();
                this.textEditParallelabstand.SelectAll();
            } else {
                this.layoutControlItemParallelabstand.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            }
        }
        #endregion

        #region Events

        /// <summary>
        /// Icons einsetzen
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void xctrlEasyGMObjekterstellungOptionen_Load(object sender, EventArgs e) {
            setIcons();
        }

        /// <summary>
        /// DeltaZ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void textEditDeltaZ_EditValueChanged(object sender, EventArgs e) {
            double deltaZ;

            // Dots are turned into the current culture's decimal separator before parsing. If
            // parsing fails, settings.ValueDeltaZ keeps its previous value.
            if (double.TryParse(((String)this.textEditDeltaZ.EditValue).Replace(".", System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator), out deltaZ)) {
                settings.ValueDeltaZ = deltaZ;

            }
        }


        /// <summary>
        /// Objekttyp
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void comboBoxEditObjekttyp_EditValueChanged(object sender, EventArgs e) {
            // Because the combo's text editor is enabled, any typed text ends up in settings, not
            // only list entries.
            settings.ObjectType = this.comboBoxEditObjekttyp.EditValue.ToString();
        }

        /// <summary>
        /// Gruppen
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void comboBoxGgruppenzuordnung_EditValueChanged(object sender, EventArgs e) {
            settings.GroupName = this.comboBoxGgruppenzuordnung.Text;
        }


        /// <summary>
        /// CheckButtons zur Parallelmethode
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void checkButtonsParallele_Click (object sender, EventArgs e) {
            // The distance field is shown by default. Only the none choice hides it.
            bool show = true;
            // The three direction buttons are matched by reference. Any other sender is treated as
            // the none button.
            if (sender == this.checkButtonParalleleLinks) {
                settings.ParallelDirection = gmCreationSettings.parallelDirection.Links;
            } else if (sender == this.checkButtonParalleleMitte) {
                settings.ParallelDirection = gmCreationSettings.parallelDirection.Mitte;
            } else if (sender == this.checkButtonParalleleRechts) {
                settings.ParallelDirection = gmCreationSettings.parallelDirection.Rechts;
            } else {//bedeutet this.checkButtonParalleleKeine 
                settings.ParallelDirection = gmCreationSettings.parallelDirection.None;
                show = false;
            }
            showTextEditParallelabstand(show);
        }

        /// <summary>
        /// Parallelabstand setzen. Wird von der Logik aufgerufen, sobald die Hauptlinie erstellt wurde.
        /// </summary>
        /// <param name="parallelDistance"></param>
        public void setParallelDistanceByMainPosition (double parallelDistance) {
            // Assigning EditValue fires textEditParallelabstand_EditValueChanged, which copies the
            // distance into settings.ParallelDistance.
            this.textEditParallelabstand.EditValue = parallelDistance;
        }


        /// <summary>
        /// Keinen Parallelabstand eingeben.
        /// </summary>
        private void resetValuesParallelSection () {
            // Every button is allowed to be unchecked. Then only the none button is checked and
            // the other three are cleared.
            foreach (CheckButton button in checkButtons) {
                button.AllowAllUnchecked = true;
                if (button == this.checkButtonParalleleKeine) {
                    button.Checked = true;
                    continue;
                }
                button.Checked = false;
            }
            settings.ParallelDirection = gmCreationSettings.parallelDirection.None;
            showTextEditParallelabstand(false);
            // Writing 0 fires the distance handler, so settings.ParallelDistance also becomes 0.
            this.textEditParallelabstand.EditValue = 0d;
        }

        /// <summary>
        /// Eingabehilfe für die Symbol- bzw. Linienserieerstellung einblenden.
        /// Werte sind Platzhalter, da noch nicht bekannt ist, aus welcher
        /// Elementmenge die Objekte entnommen werden sollen.
        /// </summary>
        public void isSymbolMode (bool isSymbol, bool inSeries = false) {
            if (isSymbol) {
                this.layoutControlItemObjektfarbe.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                this.layoutControlItemObjektfarbe.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                this.layoutControlItemDeltaZ.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                // In symbol mode the second-name label text comes from a language lookup.
                this.layoutControlItemZweiteBezeichnung.Text = garvotor_Language.LanguageManagement._Instance.GetLanguage("459361");
                this.layoutControlItemSkalierungsfaktor.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                this.layoutControlItemStueckzahl.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                // Writing 1 into both fields fires their handlers, so settings.SymbolQuantity and
                // settings.ScaleFactor both become 1.
                double defaultDoubleValue = 1;
                this.textEditStueckzahl.EditValue = defaultDoubleValue;
                this.textEditSkalierungsfaktor.EditValue = defaultDoubleValue;

            } else {
                this.layoutControlItemObjektfarbe.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                this.layoutControlItemObjektfarbe.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                this.layoutControlItemDeltaZ.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                this.layoutControlItemZweiteBezeichnung.Text = "Zweite Bezeichnung";
                this.layoutControlItemSkalierungsfaktor.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                this.layoutControlItemStueckzahl.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            }

            // Positionsfahne ist im Falle von Linien- bzw. Symbolserien vorhandenen Objekten zugeordnet mit eigenen Attributen
            settings.UseDefaultPositionFlagLocation = inSeries;
            // The name, second name and group rows are visible only outside series mode.
            this.layoutControlItemBezeichnung.SetVisibility(!inSeries);
            this.layoutControlItemZweiteBezeichnung.SetVisibility(!inSeries);
            this.layoutControlItemGruppen.SetVisibility(!inSeries);
        }

        /// <summary>
        /// Eingaben zur Platzierung der Positionsfahne ein-, ausblenden.
        /// </summary>
        private void SwitchPosFlagLocationVisibility () {
            // Traced: a Symbol with the flag shown and no default location gives false, so the
            // rows are hidden. A Symbol with the flag hidden gives true, so they are shown. A Line
            // or Area always gives false.
            bool switchVis = currentObjecttype == ObjectType.Symbol && (!settings.ShowPositionFlag || settings.UseDefaultPositionFlagLocation);
            this.layoutControlItemPosFlagDistance.SetVisibility(switchVis);
            this.layoutControlItemPosFlagAngle.SetVisibility(switchVis);
            this.layoutControlItemPosFlagAngleUnit.SetVisibility(switchVis);
        }

        /// <summary>
        /// Parallelsektion ein-, ausblenden und entsprechend die Designerhöhe anpassen.
        /// </summary>
        /// <param name="show"></param>
        public void showParallelSection (bool show = false) {
            // Each time the section is shown it returns to the none choice with distance 0, and
            // the height goes back to the recorded initial value.
            if (show) {
                this.layoutControlItemParallele.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                resetValuesParallelSection();
                this.Height = _initDesignerHeight;
            } else {
                this.layoutControlItemParallele.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                // The hidden height is the recorded height minus the parallel layout item's
                // height.
                this.Height = _initDesignerHeight - layoutControlItemParallele.Height;
            }
        }

        private void colorEditPositionFlag_EditValueChanged (object sender, EventArgs e) {
            settings.PositionFlagColor = colorEditPositionFlag.Color;
        }

        private void textEditPosFlagDistance_EditValueChanged (object sender, EventArgs e) {
            // The cast needs EditValue to be a boxed double, which is the value type set in the
            // field's mask settings.
            settings.PositionFlagDistance = (double)textEditPosFlagDistance.EditValue;
        }

        private void textEditPosFlagAngle_EditValueChanged (object sender, EventArgs e) {
            settings.PositionFlagAngle = (double)textEditPosFlagAngle.EditValue;
        }
        private void comboBoxEditPosFlagAngleUnit_EditValueChanged (object sender, EventArgs e) {
            // The new unit is stored first, because the ternary below reads it.
            settings.PositionFlagAngleUnit = (ixderen.PointDataFunctions.baseModulePointEditPolar.AngleUnit)comboBoxEditPosFlagAngleUnit.EditValue;
            // The stored angle is scaled by 200/180 when the new unit is not Gradian, and by
            // 180/200 when it is. Traced: with Degree selected, 90 becomes 100, and with Gradian
            // selected, 100 becomes 90. Writing EditValue fires
            // textEditPosFlagAngle_EditValueChanged, which stores the result back into settings.
            textEditPosFlagAngle.EditValue = settings.PositionFlagAngleUnit != ixderen.PointDataFunctions.baseModulePointEditPolar.AngleUnit.Gradian ? settings.PositionFlagAngle * 200d / 180d : settings.PositionFlagAngle * 180d / 200d;
        }

        private void comboBoxEditPosFlagAngleUnit_Properties_CustomDisplayText (object sender, CustomDisplayTextEventArgs e) {
            // The text of the closed editor becomes the enum's Description attribute. Without that
            // attribute, or for a non-enum value, the default text stays.
            Enum enumResource = e.Value as Enum;
            if (enumResource != null) {
                if(enumResource.TryGetAttribute<DescriptionAttribute>(out var attr))
                    e.DisplayText = attr.Description;
            }
        }

        /// <summary>
        /// The drop-down list entries get the same Description text as the closed editor.
        /// </summary>
        private void comboBoxEditPosFlagAngleUnit_Properties_CustomItemDisplayText (object sender, CustomItemDisplayTextEventArgs e) {
            Enum enumResource = e.Value as Enum;
            if (enumResource != null) {
                if(enumResource.TryGetAttribute<DescriptionAttribute>(out var attr))
                    e.DisplayText = attr.Description;
            }
        }

        private void textEditParallelabstand_EditValueChanged (object sender, EventArgs e) {
            settings.ParallelDistance = Convert.ToDouble(textEditParallelabstand.EditValue);
        }

        private void textEditZweiteBezeichnung_EditValueChanged (object sender, EventArgs e) {
            settings.SecondDescription = this.textEditZweiteBezeichnung.Text;
        }

        private void checkEditBezugslinie_CheckedChanged (object sender, EventArgs e) {
            // Reference line option.
            settings.ShowReferenceLine = this.checkEditBezugslinie.Checked;
        }

        private void checkEditShowPositionFlag_CheckedChanged (object sender, EventArgs e) {
            // Changing whether the flag is shown also changes which placement rows
            // SwitchPosFlagLocationVisibility shows.
            settings.ShowPositionFlag = this.checkEditShowPositionFlag.Checked;
            SwitchPosFlagLocationVisibility();
        }

        private void colorEditObjektfarbe_EditValueChanged (object sender, EventArgs e) {
            settings.ObjectColor = this.colorEditObjektfarbe.Color;
        }

        private void textEditBezeichnung_EditValueChanged (object sender, EventArgs e) {
            settings.Description = this.textEditBezeichnung.Text;
        }

        private void comboBoxGgruppenzuordnung_SelectedIndexChanged (object sender, EventArgs e) {
            // This fires on list selection and copies the combo text, so it matches what setValues
            // writes.
            settings.GroupName = this.comboBoxGgruppenzuordnung.Text;
        }

        private void textEditSkalierungsfaktor_EditValueChanged (object sender, EventArgs e) {
            // Written with 1 by isSymbolMode and by user edits through the numeric mask.
            settings.ScaleFactor = Convert.ToDouble(textEditSkalierungsfaktor.EditValue);
        }

        private void textEditStueckzahl_EditValueChanged (object sender, EventArgs e) {
            // The count is stored as a double, just as the mask produces it.
            settings.SymbolQuantity = Convert.ToDouble(textEditStueckzahl.EditValue);
        }

        private void comboBoxGgruppenzuordnung_TextChanged (object sender, EventArgs e) {
            // This fires on every text change, including typed free text, and does not wait for
            // the combo's buffered EditValueChanged delay.
            settings.GroupName = this.comboBoxGgruppenzuordnung.Text;
        }

        private void comboBoxEditQuelleObjektfarbe_EditValueChanged (object sender, EventArgs e) {
            // Relies on the index-to-enum correspondence set up in fillComboBoxes.
            settings.ColorSource = (gmObjectBase.ColorSourceDef)this.comboBoxEditQuelleObjektfarbe.SelectedIndex;
        }

        private void comboBoxEditLinienstil_EditValueChanged (object sender, EventArgs e) {
            // Both list entry kinds, the no-style entry and the loaded styles, pass through this
            // cast.
            settings.LineStyle = (ObreDex.GARVOTORStyleLine)this.comboBoxEditLinienstil.SelectedItem;
        }

        /// <summary>
        /// This is the key for the remembered group and object type dictionaries. Area, the first
        /// member, is the default before setValues runs.
        /// </summary>
        public enum ObjectType {
            Area,
            Line,
            Symbol
        }
        #endregion

    }
}
