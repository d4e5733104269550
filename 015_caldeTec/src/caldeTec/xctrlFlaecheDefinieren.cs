/*
 * Lets the user define a new area or edit an existing one: its name, material, colour, component
 * type and a list of points picked from the drawing. The parameterless constructor prepares empty
 * editors for creating an area, while the other constructor copies an existing part's points,
 * name, colour, type and material into the editors. The point buttons change the working list
 * _Punkte and rebind the list box through setDataSource. OK validates the name, stores the editor
 * values in the public fields, then either creates a new area through Fachkonzept or writes the
 * values back onto _EditFlaeche, redraws the graphic and closes the parent form; Cancel only
 * closes it.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.DXErrorProvider;
using solvino;
using solvino.zalroRia;
using zendeRa;
using ObreDex;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace caldeTec
{
    public partial class xctrlFlaecheDefinieren : XtraUserControl
    {
        /// <summary>
        /// Stays true until OK has passed validation; it is handed to CloseParentForm and can be
        /// read by the caller afterwards.
        /// </summary>
        public bool _IsCancel = true;
        public string _Name = "";
        /// <summary>
        /// Working copy of the points shown in the list box; on OK in edit mode this same list
        /// object becomes the part's _PointList.
        /// </summary>
        public List<macroPoint> _Punkte = new List<macroPoint>();
        public Color _Farbe = Color.Gray;
        public GARVOTORMaterial _Material = StyleManagement.NoneMaterial;
        /// <summary>
        /// Gates comboBoxEditTyp_SelectedIndexChanged. Only the editing constructor sets it to
        /// true, and only at its end, so selecting the stored type there does not overwrite the
        /// stored material and colour; in the creating constructor it stays false.
        /// </summary>
        private bool fireEvents;
        public partOfMacro _EditFlaeche;
        /// <summary>
        /// When true, manualValidation takes the edited part's current name out of the uniqueness
        /// check.
        /// </summary>
        private bool editFlaeche = false;




        #region constructor.....................................................................................................
        public xctrlFlaecheDefinieren()
        {
            InitializeComponent();

            // Fülle Typenwahlbox
            comboBoxEditTyp.Properties.Items.AddRange(garvotor_ComponentTypes._Instance.ComponentTypeList);
            // Keeps the type combo in step with types added to or removed from the shared type
            // list after this control was built.
            garvotor_ComponentTypes._Instance.ComponentTypeAdded += (c) =>
            {
                int ind = comboBoxEditTyp.Properties.Items.Add(c);
            };
            garvotor_ComponentTypes._Instance.ComponentTypeRemoving += (c) =>
            {
                comboBoxEditTyp.Properties.Items.Remove(c);
            };

            // Fülle Materialbox
            int ind = comboBoxEditMaterial.Properties.Items.Add(StyleManagement.NoneMaterial);
            foreach (var item in StyleManagement._Instance.GarvotorMaterialList)
            {
                ind = comboBoxEditMaterial.Properties.Items.Add(item);
            }

            // Index 0 is NoneMaterial because it is added first, so a new area starts without a
            // material.
            comboBoxEditMaterial.SelectedIndex = 0;

            editFlaeche = false;
            setIcons();
        }

        public xctrlFlaecheDefinieren(partOfMacro Flaeche)
        {
            InitializeComponent();

            _EditFlaeche = Flaeche;
            editFlaeche = true;

            // The items are copied rather than the list being taken over, so removing or clearing
            // points here leaves the part's _PointList untouched until OK.
            _Punkte.Clear();

            foreach (var item in _EditFlaeche._PointList)
            {
                _Punkte.Add(item);
            }

            _Name = _EditFlaeche._Name;
            textEditName.Text = _Name;

            colorEditFarbe.Color = _EditFlaeche._AreaColor;

            // Fülle Typenwahlbox
            comboBoxEditTyp.Properties.Items.AddRange(garvotor_ComponentTypes._Instance.ComponentTypeList);
            garvotor_ComponentTypes._Instance.ComponentTypeAdded += (c) =>
            {
                int ind = comboBoxEditTyp.Properties.Items.Add(c);
            };
            garvotor_ComponentTypes._Instance.ComponentTypeRemoving += (c) =>
            {
                comboBoxEditTyp.Properties.Items.Remove(c);
            };
            // fireEvents is still false here, so the change handler returns at once and keeps the
            // part's own material and colour.
            comboBoxEditTyp.SelectedItem = _EditFlaeche.ComponentType;

            // Fülle Materialbox
            comboBoxEditMaterial.Properties.Items.Add(StyleManagement.NoneMaterial);
            foreach (var item in StyleManagement._Instance.GarvotorMaterialList)
            {
                comboBoxEditMaterial.Properties.Items.Add(item);
            }

            // A part without a material shows NoneMaterial.
            comboBoxEditMaterial.SelectedItem = _EditFlaeche._Material ?? StyleManagement.NoneMaterial;

            if (_EditFlaeche.ComponentType != null)
            {
                comboBoxEditTyp.SelectedItem = _EditFlaeche.ComponentType;
            }

            setDataSource();

            setIcons();

            this.fireEvents = true;
        }
        #endregion

        #region property........................................................................................................
        public garvotor_ComponentType ComponentType { get; private set; }
        #endregion

        #region operation.......................................................................................................
        #endregion

        #region method..........................................................................................................
        private void setDataSource()
        {
            // Clearing the source first makes the list box read the same _Punkte instance again
            // after it was changed in place.
            this.listBoxControlPunkte.DataSource = null;
            this.listBoxControlPunkte.DataSource = _Punkte;
        }
        #endregion

        #region eventmethod.....................................................................................................

        private void but_OK_Click(object sender, EventArgs e)
        {
            // Validieren

            if (!manualValidation()) return;

            // Daten festhalten
            _IsCancel = false;
            _Name = this.textEditName.Text;
            _Farbe = this.colorEditFarbe.Color;
            this.ComponentType = (garvotor_ComponentType)comboBoxEditTyp.EditValue;
            _Material = (GARVOTORMaterial)comboBoxEditMaterial.SelectedItem;

            // _EditFlaeche is null only when the parameterless constructor was used, so this
            // branch creates a new area.
            if (_EditFlaeche == null)
            {
                Fachkonzept._Instance.FlaecheErzeugen(Data._Instance._ProfileMacro, _Name, _Punkte, _Farbe,
                    this.ComponentType, _Material);

                // Only the create path reloads the area list's data sources; the edit path changes
                // the existing part object directly.
                MainForm._Instance._ctrlFlaechen.SetDataSources();
            }
            else
            {
                _EditFlaeche._Name = _Name;
                // Hands over the working list itself, so the part and this control now share one
                // list.
                _EditFlaeche._PointList = _Punkte;
                _EditFlaeche._AreaColor = _Farbe;
                _EditFlaeche.ComponentType = this.ComponentType;
                _EditFlaeche._Material = _Material;
            }


            MainForm._Instance.refreshGraphic();

            // Form schließen
            Functions.CloseParentForm(this, _IsCancel);
        }

        /// <summary>
        /// Returns false at the first failing check. For example, when editing "A" among the names
        /// A and B, "A" is removed from the list first, so keeping "A" passes while "B" fails.
        /// </summary>
        private bool manualValidation()
        {
            //Einen neuen Name Validator instanzieren
            ControlValidationTool validator = new ControlValidationTool();

            //Die Liste mit allen Namen erstellen
            List<string> Namen = MainForm._Instance.GetAllPartNames();
            //Wenn die Teilfläche bearbeitet wird, dann den Namen raus nehmen (gleicher Name wäre sonst nicht erlaubt)
            if(editFlaeche)
                Namen.Remove(_EditFlaeche._Name);


            //Den Namen Validieren
            if (!validator.validatingTextEdit_NotEmpty(textEditName)) return false;
            if (!validator.validatingTextEdit_ValueUnique(textEditName, Namen)) return false;

            return true;
        }

        private void but_PunktAnUmringEinfuegen_Click(object sender, EventArgs e)
        {
            //Punkt(e) Aus der Zeichnung dem Umring hinzufügen
            List<macroPoint> pp = Graphic._Instance.pickMacroPoints(); 
            // Picked points are appended after the existing ones in the order returned; duplicates
            // are not filtered.
            _Punkte.AddRange(pp);

            setDataSource();
        }

        private void but_UmringZuruecksetzen_Click(object sender, EventArgs e)
        {
            _Punkte.Clear();
            setDataSource();
        }

        private void but_DeleteSelectedPoints_Click(object sender, EventArgs e)
        {
            if (listBoxControlPunkte.SelectedItems != null)
            {
                foreach (var item in listBoxControlPunkte.SelectedItems)
                {
                    if (item is macroPoint)
                    {
                        // List.Remove takes out only the first matching entry, so a point added
                        // twice leaves one copy behind.
                        _Punkte.Remove(item as macroPoint);
                    }
                }

                setDataSource();
            }
        }

        private void setIcons()
        {
            but_OK.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage(
                "accept", true, 24, 24);
            but_Cancel.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage(
                "cancel", true, 24, 24);
            but_PunktAnUmringEinfuegen.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage(
                "bullet_blue", true, 24, 24);
            but_DeleteSelectedPoints.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage(
                "trash", true, 24, 24);
        }

        private void but_Cancel_Click(object sender, EventArgs e)
        {
            _IsCancel = true;

            // Form schließen
            Functions.CloseParentForm(this, _IsCancel);
        }

        /// <summary>
        /// Choosing a type copies its material into the material combo and, when that material is
        /// set, its colour into the colour editor.
        /// </summary>
        private void comboBoxEditTyp_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!fireEvents) return;

            this.ComponentType = (garvotor_ComponentType)comboBoxEditTyp.EditValue;

            if (this.ComponentType != null)
            {
                this.comboBoxEditMaterial.SelectedItem = this.ComponentType.Material;

                if (this.ComponentType.Material != null)
                    this.colorEditFarbe.Color = this.ComponentType.Material?._Farbe ?? Color.Black;
            }
        }
        #endregion
    }
}
