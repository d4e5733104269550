/*
 * A single shared dialog that collects optional filter criteria and runs a multi-criteria
 * selection over objects of one type. Each criterion is a check box paired with a value editor,
 * and only checked rows take part. A caller gets the form through Instance and sets the object
 * type with setType. Load then fills the combo boxes and calls changeVisibility, which hides the
 * rows that do not apply to that type and shrinks the form to match. butOK_Click parses the
 * entered values, builds a FilterMember, turns it into filters and passes them with objType to
 * clsEditTools. Both buttons hide the form instead of closing it, so the instance and its entered
 * values stay alive.
 */
using System;
using System.Windows.Forms;
using WeldeLin.toolClasses;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;
using DevExpress.XtraLayout.Utils;
using garvotor_Imagemanagement;
using System.Collections.Generic;

namespace WeldeLin
{
    public partial class xFrmGlobalMultipleFilter : XtraForm
    {
        /// <summary>
        /// Chooses which rows changeVisibility shows and which object kind SelectByMultibleFilter
        /// works on. With the default Alle, every row and the type group stay visible.
        /// </summary>
        FilterObjectTypes objType = FilterObjectTypes.Alle;

        /// <summary>
        /// Private, so the form can only be created through Instance. The height is read right
        /// after InitializeComponent, before any row is hidden, so maxFormHeight holds the full
        /// designer height that changeVisibility subtracts from.
        /// </summary>
        private xFrmGlobalMultipleFilter()
        {
            InitializeComponent();
            setIcons();
            maxFormHeight = this.Size.Height;
        }
        public void setIcons()
        {
            // The window icon is made from the returned image through a bitmap handle, while the
            // two buttons take the image directly.
            System.Drawing.Bitmap img = new System.Drawing.Bitmap(Management._Instance.GetImage(48990, true, 24, 24));

            this.Icon = System.Drawing.Icon.FromHandle(img.GetHicon());

            this.butOK.Image = Management._Instance.GetImage(11091, true, 24, 24);
            this.butCancel.Image = Management._Instance.GetImage(58210, true, 24, 24);
        }

        /// <summary>
        /// Becomes true only at the end of a butOK_Click that passed every parse check. Cancel, or
        /// an invalid value, leaves it as it was, and Shown clears it.
        /// </summary>
        public bool isSelected = false;

        private static xFrmGlobalMultipleFilter instance;

        /// <summary>
        /// Creates the form on first access and returns that same object afterwards.
        /// </summary>
        public static xFrmGlobalMultipleFilter Instance
        {
            get
            {
                if (instance == null)
                    instance = new xFrmGlobalMultipleFilter();

                return instance;
            }
        }

        /// <summary>
        /// Full form height captured in the constructor. changeVisibility starts from it each time,
        /// so removed heights never pile up across calls.
        /// </summary>
        private int maxFormHeight;


        /// <summary>
        /// Stores the type and checks the matching type box. The three type boxes share
        /// RadioGroupIndex 0, so checking one clears the other two. Alle and any other value, such
        /// as SchachtAnAnschluß, leave the boxes as they are.
        /// </summary>
        public void setType(FilterObjectTypes typSewer)
        {
            objType = typSewer;

            if (objType != FilterObjectTypes.Alle)
            {
                if (objType == FilterObjectTypes.Schacht)
                    checkEditSchächte.Checked = true;
                else if (objType == FilterObjectTypes.Haltung)
                    checkEditHaltungen.Checked = true;
                else if (objType == FilterObjectTypes.Anschluß)
                    checkEditAnschlüsse.Checked = true;
            }
        }

        private void xFrmFilterAtPositions_Load(object sender, EventArgs e)
        {
            // The combo boxes are filled before the layout changes, so butOK_Click always finds
            // items to read.
            fillComboBoxes();
            changeVisibility();
        }

        /// <summary>
        /// Reads the editors, then checks each numeric field in turn. The first text that fails to
        /// parse shows a message and returns, so the form stays open, nothing is selected and
        /// isSelected is unchanged. A checked numeric row with empty text keeps the value 0 but
        /// still marks the criterion as on, except for depth, whose bounds switch on only when
        /// their text parses.
        /// </summary>
        private void butOK_Click(object sender, EventArgs e)
        {
            string nummer = this.textEditNum.Text;
            string material = this.textEditMat.Text;
            double durchmesser = 0;
            string bezeichnung = this.textEditDescr.Text;
            // The combo items are the entwTypeList values themselves, so SelectedItem is read
            // directly. fillComboBoxes leaves out entwTypeList.vonSchacht when filling it, so item
            // positions do not line up with the enum's numeric values.
            entwTypeList entwaesserungsTyp = (entwTypeList)this.comboBoxEditEntwaesserungsart.SelectedItem;
            bool isFromTiefe = false;
            double vonTiefe = 0;
            bool isToTiefe= false;
            double bisTiefe = 0;
            int anzahl = 0;
            double durchmesserParentConnector = 0;
            double durchmesserAblauf = 0;
            // The Anschlussart combo gets every haTypeList value in Enum.GetValues order, so its
            // index is cast straight to the enum. The drainage combo is instead read by item
            // because one value is skipped there.
            GarvotorHausanschluss.haTypeList anschlussTyp = (GarvotorHausanschluss.haTypeList)this.comboBoxEditAnschlussart.SelectedIndex;
            // Stays true unless the HASchacht row is checked and its second entry is chosen. Index
            // 0 keeps true.
            bool hatSchacht = true;
            // Set to true only when the HeightMode row is checked and the second entry, index 1,
            // is chosen.
            bool isNewHeightMode = false;


            // When checkDN is off, the text is ignored and durchmesser stays 0. The criterion is
            // then built with its flag false.
            if (checkDN.Checked)
            {
                if (textEditDN.Text != string.Empty)
                {
                    if (!double.TryParse(textEditDN.Text, out durchmesser))
                    {
                        garvotorMessageBox.ShowMessage("Ungültiger Wert: " + textEditDN.Text, "Fehler", null);
                        return;

                    }
                }
            }

            // Each depth bound is optional on its own. For example, with the box checked, Von set
            // to "2" and Bis left empty, the result is VonTiefe(2, on) and BisTiefe(0, off), which
            // leaves an open-ended range.
            if (checkEditTiefe.Checked)
            {
                if (textEditVonTiefe.Text != string.Empty)
                {
                    if (!double.TryParse(textEditVonTiefe.Text, out vonTiefe))
                    {
                        DialogResult dlg = garvotorMessageBox.ShowMessage("Ungültiger Wert für Von Tiefe", "Fehler", null);
                        return;

                    }
                    else
                        isFromTiefe = true;
                }
                if (textEditBisTiefe.Text != string.Empty)
                {
                    if (!double.TryParse(textEditBisTiefe.Text, out bisTiefe))
                    {
                        DialogResult dlg = garvotorMessageBox.ShowMessage("Ungültiger Wert für Bis Tiefe", "Fehler", null);
                        return;

                    }
                    else
                        isToTiefe = true;
                }
            }

            // Anzahl is parsed as an int, so a fractional entry fails here and stops the OK
            // action.
            if (checkEditAnzahl.Checked)
            {
                if (textEditAnzahl.Text != string.Empty)
                {
                    if (!int.TryParse(textEditAnzahl.Text, out anzahl))
                    {
                        DialogResult dlg = garvotorMessageBox.ShowMessage("Ungültiger Wert: " + textEditAnzahl.Text, "Fehler", null);
                        return;

                    }
                }
            }

            if (checkEditDNAblauf.Checked)
            {
                if (textEditDNAblauf.Text != string.Empty)
                {
                    if (!double.TryParse(textEditDNAblauf.Text, out durchmesserAblauf))
                    {
                        DialogResult dlg = garvotorMessageBox.ShowMessage("Ungültiger Wert für Durchmesser des Ablaufes",
                            "Fehler", null);
                        return;

                    }
                }
            }

            // Only the chosen combo index matters here. The combo's text is never parsed, so this
            // row cannot fail validation.
            if (checkEditHASchacht.Checked)
            {
                if (comboBoxEditHASchacht.SelectedIndex == 1)
                {
                    hatSchacht = false;
                }
            }

            if (checkEditHeightMode.Checked)
            {
                if (comboBoxEditHeightMode.SelectedIndex == 1)
                {
                    isNewHeightMode = true;
                }
            }

            // Same pattern as the diameter above. An empty text passes 0 with the criterion still
            // on.
            if (checkEditDNParentConnector.Checked)
            {
                if (textEditDNParentConnector.Text != string.Empty)
                {
                    if (!double.TryParse(textEditDNParentConnector.Text, out durchmesserParentConnector))
                    {
                        garvotorMessageBox.ShowMessage("Ungültiger Wert für Durchmesser des größten Abgangs: ", "Fehler", null);
                        return;

                    }
                }
            }

            // Each criterion pairs its value with an on flag. Most flags come straight from their
            // check box, but the two depth bounds use isFromTiefe and isToTiefe. Rows hidden by
            // changeVisibility were unchecked there, so they arrive switched off.
            FilterMember all = new FilterMember
            {
                Nummer = new FilterMember.FilterCriteria<string>(nummer, checkNum.Checked),

                Material = new FilterMember.FilterCriteria<string>(material, checkMat.Checked),

                Durchmesser = new FilterMember.FilterCriteria<double>(durchmesser, checkDN.Checked),

                EntwaesserungsTyp = new FilterMember.FilterCriteria<entwTypeList>(entwaesserungsTyp, checkEditEntwaesserungsart.Checked),

                Bezeichnung = new FilterMember.FilterCriteria<string>(bezeichnung, checkEditDescr.Checked),

                AnschlussTyp = new FilterMember.FilterCriteria<GarvotorHausanschluss.haTypeList>(anschlussTyp, checkEditAnschlussart.Checked),

                VonTiefe = new FilterMember.FilterCriteria<double>(vonTiefe, isFromTiefe),

                BisTiefe = new FilterMember.FilterCriteria<double>(bisTiefe, isToTiefe),

                Anzahl = new FilterMember.FilterCriteria<int>(anzahl, checkEditAnzahl.Checked),

                DiameterParentConnector = new FilterMember.FilterCriteria<double>(durchmesserParentConnector, checkEditDNParentConnector.Checked),

                WidthBiggestPipe = new FilterMember.FilterCriteria<double>(durchmesserAblauf, checkEditDNAblauf.Checked),

                HasEndManhole = new FilterMember.FilterCriteria<bool>(hatSchacht, checkEditHASchacht.Checked),

                IsTopSoilNew = new FilterMember.FilterCriteria<bool>(isNewHeightMode, checkEditHeightMode.Checked)
            };

            // Each entry pairs a filter with whether its criterion is on. The whole list,
            // switched-off entries included, goes to the selection call.
            List<(IFilter<IFilterObject> filter, bool isCriteriaOn)> filters =
                    all.CreateObjectFilter();

            // objType decides which kind of object the filters are applied to.
            clsEditTools._Instance.SelectByMultibleFilter(objType, filters);

            isSelected = true;
            // Hiding instead of closing keeps the single instance usable, and a caller can read
            // isSelected afterwards.
            this.Hide();
        }

        private void butCancel_Click(object sender, EventArgs e)
        {
            // Hides without selecting anything. isSelected keeps its current value, and the
            // entered criteria stay in place for the next display.
            this.Hide();
        }




        /// <summary>
        /// Each combo is filled only while nothing is selected in it (SelectedIndex -1). Once its
        /// first item is selected, later calls add no duplicate items.
        /// </summary>
        private void fillComboBoxes()
        {
            if (comboBoxEditEntwaesserungsart.SelectedIndex == -1)
            {
                foreach (var en in Enum.GetValues(typeof(entwTypeList)))
                {
                    entwTypeList item = (entwTypeList)en;

                    // vonSchacht is never offered, which is why combo positions and enum values
                    // differ for this list.
                    if (item == entwTypeList.vonSchacht)
                        continue;

                    int index = this.comboBoxEditEntwaesserungsart.Properties.Items.Add(item);
                }

                comboBoxEditEntwaesserungsart.SelectedIndex = 0;
            }

            if (comboBoxEditAnschlussart.SelectedIndex == -1)
            {
                foreach (var en in Enum.GetValues(typeof(GarvotorHausanschluss.haTypeList)))
                {
                    GarvotorHausanschluss.haTypeList item = (GarvotorHausanschluss.haTypeList)en;

                    int index = this.comboBoxEditAnschlussart.Properties.Items.Add(item);
                }

                comboBoxEditAnschlussart.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Shows or hides rows for objType, unchecks every row it hides so that row cannot filter,
        /// and subtracts that row's layout height from the full height. With the designer sizes,
        /// each row is 26 high and the type group is 71. Haltung removes six rows plus the group,
        /// 6×26+71 = 227. Anschluß removes two rows plus the group, 123. Schacht and
        /// SchachtAnAnschluß remove five rows plus the group, 201.
        /// </summary>
        private void changeVisibility()
        {
            int newFormHeight = maxFormHeight;
            switch (objType)
            {
                case FilterObjectTypes.Schacht:
                    {
                        iniSchachtFilter(ref newFormHeight);


                        break;
                    }
                case FilterObjectTypes.Haltung:
                    {

                        // The same checkDN row and its value are reused for a different quantity
                        // per type. Only the caption changes here.
                        checkDN.Text = "Leitungslänge von";

                        lc_checkEditDescr.Visibility = LayoutVisibility.Always;
                        lc_textEditDescr.Visibility = LayoutVisibility.Always;

                        // Anschlussart 
                        lc_checkEditAnschlussart.Visibility = LayoutVisibility.Never;
                        lc_comboBoxEditAnschlussart.Visibility = LayoutVisibility.Never;
                        checkEditAnschlussart.Checked = false;
                        newFormHeight -= lc_checkEditAnschlussart.Size.Height;

                        // Tiefenlage
                        lc_checkEditTiefe.Visibility = LayoutVisibility.Never;
                        lc_textEditVonTiefe.Visibility = LayoutVisibility.Never;
                        lc_textEditBisTiefe.Visibility = LayoutVisibility.Never;

                        // The caption is updated even though the depth row is hidden in this case.
                        checkEditTiefe.Text = "Tiefe (von/bis)";
                        checkEditTiefe.Checked = false;

                        newFormHeight -= lc_checkEditTiefe.Size.Height;

                        // Anzahl
                        lc_checkEditAnzahl.Visibility = LayoutVisibility.Always;
                        lc_textEditAnzahl.Visibility = LayoutVisibility.Always;

                        checkEditAnzahl.Text = "Anzahl des Ablaufes";

                        lc_checkEditDNParentConnector.Visibility = LayoutVisibility.Never;
                        lc_textEditDNParentConnector.Visibility = LayoutVisibility.Never;
                        checkEditDNParentConnector.Checked = false;
                        newFormHeight -= lc_checkEditDNParentConnector.Size.Height;
                        lc_checkEditDNAblauf.Visibility = LayoutVisibility.Never;
                        lc_textEditDNAblauf.Visibility = LayoutVisibility.Never;
                        checkEditDNAblauf.Checked = false;
                        newFormHeight -= lc_checkEditDNAblauf.Size.Height;

                        lc_checkEditHASchacht.Visibility = LayoutVisibility.Never;
                        lc_comboBoxEditHASchacht.Visibility = LayoutVisibility.Never;
                        checkEditHASchacht.Checked = false;
                        newFormHeight -= lc_checkEditHASchacht.Size.Height;

                        lc_checkEditHeightMode.Visibility = LayoutVisibility.Never;
                        lc_comboBoxEditHeightMode.Visibility = LayoutVisibility.Never;
                        checkEditHeightMode.Checked = false;
                        newFormHeight -= lc_checkEditHeightMode.Size.Height;

                        // The type group is hidden whenever a specific type is set. Only the
                        // default case shows it.
                        layoutControlGroupFilter.Visibility = LayoutVisibility.Never;
                        newFormHeight -= layoutControlGroupFilter.Size.Height;
                        break;
                    }
                case FilterObjectTypes.Anschluß:
                    {
                        // DN
                        checkDN.Text = "DN";

                        lc_checkEditDescr.Visibility = LayoutVisibility.Always;
                        lc_textEditDescr.Visibility = LayoutVisibility.Always;

                        lc_checkEditAnschlussart.Visibility = LayoutVisibility.Always;
                        lc_comboBoxEditAnschlussart.Visibility = LayoutVisibility.Always;

                        lc_checkEditTiefe.Visibility = LayoutVisibility.Always;
                        lc_textEditVonTiefe.Visibility = LayoutVisibility.Always;
                        lc_textEditBisTiefe.Visibility = LayoutVisibility.Always;
                        checkEditTiefe.Text = "Tiefe von";

                        lc_checkEditAnzahl.Visibility = LayoutVisibility.Never;
                        lc_textEditAnzahl.Visibility = LayoutVisibility.Never;
                        checkEditAnzahl.Checked = false;
                        newFormHeight -= lc_checkEditAnzahl.Size.Height;

                        // Durchmesser des größten Abgangs
                        lc_checkEditDNParentConnector.Visibility = LayoutVisibility.Always;
                        lc_textEditDNParentConnector.Visibility = LayoutVisibility.Always;

                        lc_checkEditDNAblauf.Visibility = LayoutVisibility.Never;
                        lc_textEditDNAblauf.Visibility = LayoutVisibility.Never;
                        checkEditDNAblauf.Checked = false;
                        newFormHeight -= lc_checkEditDNAblauf.Size.Height;



                        lc_checkEditHASchacht.Visibility = LayoutVisibility.Always;
                        lc_comboBoxEditHASchacht.Visibility = LayoutVisibility.Always;

                        lc_checkEditHeightMode.Visibility = LayoutVisibility.Always;
                        lc_comboBoxEditHeightMode.Visibility = LayoutVisibility.Always;

                        layoutControlGroupFilter.Visibility = LayoutVisibility.Never;
                        newFormHeight -= layoutControlGroupFilter.Size.Height;
                    }
                    break;
                case FilterObjectTypes.SchachtAnAnschluß:
                    {
                        iniSchachtFilter(ref newFormHeight);
                        
                        break;
                    }
                default:
                    {
                        // Nothing is hidden or subtracted here, so the height stays at
                        // maxFormHeight and no offset is added.
                        layoutControlGroupFilter.Visibility = LayoutVisibility.Always;
                    }
                    break;
            }

            // The extra 5 pixels are added only when at least one row was removed. For Anschluß
            // that gives max − 123 + 5.
            int heightoffset = 0;
            if (newFormHeight < maxFormHeight)
                heightoffset = 5;
            this.Height = newFormHeight + heightoffset;
        }

        /// <summary>
        /// Shared by Schacht and SchachtAnAnschluß, which therefore get the same layout. It takes
        /// the running height by ref and subtracts the description, Anschlussart,
        /// DNParentConnector, HASchacht and HeightMode rows plus the type group.
        /// </summary>
        private void iniSchachtFilter(ref int newFormHeight)
        {
            checkDN.Text = "Höhe von";

            lc_checkEditDescr.Visibility = LayoutVisibility.Never;
            lc_textEditDescr.Visibility = LayoutVisibility.Never;

            // Unchecking before hiding stops a value entered under another type from still
            // filtering while the row is invisible.
            checkEditDescr.Checked = false;
            newFormHeight -= lc_checkEditDescr.Size.Height;

            lc_checkEditAnschlussart.Visibility = LayoutVisibility.Never;
            lc_comboBoxEditAnschlussart.Visibility = LayoutVisibility.Never;

            checkEditAnschlussart.Checked = false;
            newFormHeight -= lc_checkEditAnschlussart.Size.Height;

            lc_checkEditTiefe.Visibility = LayoutVisibility.Always;
            lc_textEditVonTiefe.Visibility = LayoutVisibility.Always;
            lc_textEditBisTiefe.Visibility = LayoutVisibility.Always;
            checkEditTiefe.Text = "Tiefe von";

            lc_checkEditAnzahl.Visibility = LayoutVisibility.Always;
            lc_textEditAnzahl.Visibility = LayoutVisibility.Always;
            checkEditAnzahl.Text = "Anzahl";

            lc_checkEditDNAblauf.Visibility = LayoutVisibility.Always;
            lc_textEditDNAblauf.Visibility = LayoutVisibility.Always;
            lc_checkEditDNParentConnector.Visibility = LayoutVisibility.Never;
            lc_textEditDNParentConnector.Visibility = LayoutVisibility.Never;
            checkEditDNParentConnector.Checked = false;
            newFormHeight -= lc_checkEditDNParentConnector.Size.Height;

            lc_checkEditHASchacht.Visibility = LayoutVisibility.Never;
            lc_comboBoxEditHASchacht.Visibility = LayoutVisibility.Never;
            checkEditHASchacht.Checked = false;
            newFormHeight -= lc_checkEditHASchacht.Size.Height;

            lc_checkEditHeightMode.Visibility = LayoutVisibility.Never;
            lc_comboBoxEditHeightMode.Visibility = LayoutVisibility.Never;

            layoutControlGroupFilter.Visibility = LayoutVisibility.Never;

            checkEditHeightMode.Checked = false;
            newFormHeight -= lc_checkEditHeightMode.Size.Height;
            newFormHeight -= layoutControlGroupFilter.Size.Height;
        }

        /// <summary>
        /// Takes objType from whichever type box is checked and rebuilds the layout. If none is
        /// checked, objType keeps its previous value, but the layout is still refreshed.
        /// </summary>
        private void radioGroupTyp_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (checkEditSchächte.Checked)
            {
                objType = FilterObjectTypes.Schacht;
            }
            else if (checkEditHaltungen.Checked)
            {
                objType = FilterObjectTypes.Haltung;
            }
            else if (checkEditAnschlüsse.Checked)
            {
                objType = FilterObjectTypes.Anschluß;
            }

            changeVisibility();
        }

        private void xFrmFilterAtPositions_FormClosing(object sender, FormClosingEventArgs e)
        {
        }

        private void xFrmFilterAtPositions_Shown(object sender, EventArgs e)
        {
            // Clears any earlier result, so a true value can only come from a butOK_Click made
            // after this.
            isSelected = false;

        }
    }
}
