/*
 * A single reused user control that creates or edits either an RK or a polygon, depending on how
 * it was last set up. SetValue prepares create mode, where the toolbar's Anlegen item calls
 * barButtonItemAnlegen_ItemClick. SetValueToChange prepares edit mode, where the OK button calls
 * simpleButtonOK_Click. One of them has to run before the user clicks, because both handlers
 * branch on the JustPolygon field it sets. Data goes into and out of the Fachkonzept singleton,
 * whose current RK and polygon supply the values when editing.
 */
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using sytaTec;
using welteRa;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using static welteRa.GARVOTOR_RK;

namespace lorsaTra
{
    /// <summary>
    /// User Control Räume Anlegen
    /// </summary>
    public sealed partial class xctrlRK_Anlegen : DevExpress.XtraEditors.XtraUserControl
    {
        #region singleton

        /// <summary>
        /// Created on first access to _Instance, so every caller gets the same control, and values
        /// from an earlier use stay unless they are cleared.
        /// </summary>
        private static xctrlRK_Anlegen instance;
        #endregion
        /// <summary>
        /// Wird das Control genutzt zum nur Polygon erstellen?
        /// </summary>
        public bool JustPolygon;

        /// <summary>
        /// Das Control neu aufbauen.
        /// </summary>
        /// <param name="justPolygon">Wird das Control verwendet Polgyon zu erstellen</param>
        public void SetValue(bool justPolygon)
        {
            // The control is reused, so the previous entry's name and selections are cleared
            // before create mode is built.
            textEditName.Text = "";
            comboBoxEditTyp.SelectedIndex = -1;
            comboBoxEditKostentraeger.SelectedIndex = -1;
            JustPolygon = justPolygon;
            create = true;


            // The cost-unit list is rebuilt on each call so it matches the current Kostentraeger
            // base list.
            comboBoxEditKostentraeger.Properties.Items.Clear();
            // Create mode uses the toolbar's Anlegen item and hides the OK button that edit mode
            // uses.
            bar2.Visible = true;

            lc_simpleButtonOK.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            // The polygon group is shown in both create variants because createRK and
            // addNewPolygon both take the polygon's name, colour and cost unit.
            layoutControlGroupPolygon.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
            // The blank first entry shifts each cost unit one place, so list position i sits at
            // combo index i+1.
            comboBoxEditKostentraeger.Properties.Items.Add("");


            foreach (var item in Kostentraeger._Instance._KostentraegerBasis)
            {
                comboBoxEditKostentraeger.Properties.Items.Add(item.Name);
            }


            if (!JustPolygon)
            {
                //RK 
                layoutControlGroupKriterium.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                comboBoxEditTyp.Properties.Items.Clear();
                comboBoxEditTyp.Properties.Items.Add("");
                // The blank entry at index 0 puts each enum value one index above its position,
                // which SelectedTyp undoes by subtracting one.
                comboBoxEditTyp.Properties.Items.AddRange(typeof(Kriterientyp).GetEnumValues());
            }
            else
            {
                //Polygon
                layoutControlGroupKriterium.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            }
        }


        /// <summary>
        /// Setzen der Eigenschaften zum bearbeiten.
        /// </summary>
        /// <param name="justPolygon">Wird das Control verwendet Polgyon zu erstellen</param>
        public void SetValueToChange(bool justPolygon)
        {
            // Edit mode: the toolbar is hidden and changes are saved through the OK button
            // instead.
            JustPolygon = justPolygon;
            create = false;


            comboBoxEditKostentraeger.Properties.Items.Clear();
            bar2.Visible = false;

            lc_simpleButtonOK.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;

            //RK
            if (!JustPolygon)
            {

                // When an RK is edited, only its name and type can change, so the polygon group is
                // hidden and the cost-unit list is left empty.
                layoutControlGroupPolygon.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                layoutControlGroupKriterium.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                comboBoxEditTyp.Properties.Items.Clear();
                comboBoxEditTyp.Properties.Items.Add("");
                comboBoxEditTyp.Properties.Items.AddRange(typeof(Kriterientyp).GetEnumValues());
            }
            //Polygon
            else
            {
                //Kostenträger

                comboBoxEditKostentraeger.Properties.Items.Add("");


                foreach (var item in Kostentraeger._Instance._KostentraegerBasis)
                {
                    comboBoxEditKostentraeger.Properties.Items.Add(item.Name);
                }

                // The cost-unit selection is set only when there is a current polygon.
                if (Fachkonzept._Instance._ActPolygon != null)
                {
                    Kostentraeger.Basis ktrBasis = Kostentraeger._Instance.FindBasis(Fachkonzept._Instance._ActPolygon._KostentraegerID);

                    if (ktrBasis != null)
                    {
                        // Adds one to skip the blank entry, e.g. a base at list position 2 is
                        // shown at combo index 3.
                        comboBoxEditKostentraeger.SelectedIndex = Kostentraeger._Instance._KostentraegerBasis.IndexOf(ktrBasis) + 1;
                    }
                    else
                    {
                        comboBoxEditKostentraeger.SelectedIndex = -1;
                    }
                }


                //Daten für Polygon
                textEdit_PolygonName.Text = Fachkonzept._Instance._ActPolygon?._Name ?? string.Empty;
                // When there is no current polygon, the name is empty and the colour falls back to
                // GARVOTOR_RK_Polygon.DefaultColor.
                colorEdit_PolygonColor.Color = Fachkonzept._Instance._ActPolygon?._PolygonColor ?? GARVOTOR_RK_Polygon.DefaultColor;
                layoutControlGroupPolygon.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;

                layoutControlGroupKriterium.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            }

            //Daten RK
            textEditName.Text = Fachkonzept._Instance._ActRK._Name;
            // Both modes read _ActRK here, so a current RK must be set before this is called. Type
            // value 2 selects index 3, the inverse of SelectedTyp.
            comboBoxEditTyp.SelectedIndex = (int)Fachkonzept._Instance._ActRK._Typ + 1;
        }

        /// <summary>
        /// Felder leeren
        /// </summary>
        private void resetValues()
        {
            // The type selection is not reset here, so it carries over to the next create.
            textEditName.Text = "";
            comboBoxEditKostentraeger.SelectedIndex = -1;

            textEdit_PolygonName.Text = "";
            colorEdit_PolygonColor.Color = GARVOTOR_RK_Polygon.DefaultColor;
        }

        /// <summary>
        /// Private ctor.
        /// </summary>
        private xctrlRK_Anlegen()
        {
            InitializeComponent();
            // Runs after InitializeComponent because it assigns images to controls created there.
            setIcons();
        }

        /// <summary>
        /// Icons setzen
        /// </summary>
        private void setIcons()
        {
            // Both images are requested at 24 by 24 pixels from the shared image management.
            barButtonItemAnlegen.Glyph = garvotor_Imagemanagement.Management._Instance.GetImage("addcode-16x16", true, 24, 24);
            simpleButtonOK.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage("saveasfile-16x16", true, 24, 24);


        }

        /// <summary>
        /// Gets the singleton _Instance.
        /// </summary>
        /// <value>The _Instance.</value>
        public static xctrlRK_Anlegen _Instance
        {
            get
            {

                if (instance == null)
                {
                    instance = new xctrlRK_Anlegen();
                }
                return instance;
            }
        }

        /// <summary>
        /// Set to true by SetValue and to false by SetValueToChange.
        /// </summary>
        public bool create = true;
        /// <summary>
        /// legt den RK Abhängig davon ob JustPolygon an, oder fügt das Aktuell erstellte Polygon hinzu.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void barButtonItemAnlegen_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Stays at its default value unless the selected name is resolved by FindBasis to a
            // base.
            Guid kostentraegerID = new Guid();

            if (comboBoxEditKostentraeger.SelectedItem != null)
            {
                // The cost unit is looked up by its displayed name, because the combo holds names
                // and not IDs.
                Kostentraeger.Basis ktrBasis = sytaTec.Kostentraeger._Instance.FindBasis(comboBoxEditKostentraeger.SelectedItem.ToString());
                if (ktrBasis != null)
                {
                    kostentraegerID = ktrBasis.ID;
                }
            }

            string polygonName = textEdit_PolygonName.Text;
            Color polygonColor = colorEdit_PolygonColor.Color;

            // Without JustPolygon, a new RK is created together with its first polygon. Otherwise
            // the polygon is added to the current RK.
            if (!JustPolygon)
            {
                //new RK
                Fachkonzept._Instance.createRK(textEditName.Text, SelectedTyp, kostentraegerID, polygonColor, polygonName);
            }
            else
            {
                //Add Polygon
                Fachkonzept._Instance.addNewPolygon(Fachkonzept._Instance._ActRK, kostentraegerID, polygonColor, polygonName);
            }
            // The control stays open after creating, so its fields are cleared for the next entry.
            resetValues();
        }

        /// <summary>
        /// The chosen type: the selected index minus one. The blank entry (or no choice) gives
        /// "frei", the type no function treats specially.
        /// </summary>
        private GARVOTOR_RK.Kriterientyp SelectedTyp
        {
            // Index 3 gives the enum value 2. Index 0 (the blank entry) and -1 (nothing selected)
            // both give frei.
            get { return comboBoxEditTyp.SelectedIndex < 1 ? GARVOTOR_RK.Kriterientyp.frei : (GARVOTOR_RK.Kriterientyp)comboBoxEditTyp.SelectedIndex - 1; }
        }

        /// <summary>
        /// Änderungen an den RK, bzw Polygon Speichern.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void simpleButtonOK_Click(object sender, EventArgs e)
        {
            // For an RK, only its name and type are saved.
            if (!JustPolygon)
            {
                Fachkonzept._Instance.changeRK(textEditName.Text, SelectedTyp);
            }
            else
            {

                // Resolves the cost unit the same way as in barButtonItemAnlegen_ItemClick.
                Guid kostentraegerID = new Guid();

                if (comboBoxEditKostentraeger.SelectedItem != null)
                {
                    Kostentraeger.Basis ktrBasis = sytaTec.Kostentraeger._Instance.FindBasis(comboBoxEditKostentraeger.SelectedItem.ToString());
                    if (ktrBasis != null)
                    {
                        kostentraegerID = ktrBasis.ID;
                    }
                }

                string polygonName = textEdit_PolygonName.Text;

                Color polygonColor = colorEdit_PolygonColor.Color;

                // Saves the data to the current polygon, not to a new one.
                Fachkonzept._Instance.changePolygonData(kostentraegerID, polygonName, polygonColor);
            }
            resetValues();

            // Unlike create mode, editing closes the right dock panel once the changes are saved.
            MainForm._Instance.dockPanelRight.Close();
        }
    }
}
