/*
 * Builds its form in code, fills the category combo from ComponentTypeCategories through
 * OwnEnumValues and sets the start date to today. The user picks one category, which replaces the
 * single entry in layers, and picks a border polyline. Okay checks that a category, the line and a
 * name are all present, then lets LocalBauabschnittUI select the bodies inside the line and cut
 * them into parts. On success it refreshes the stage data and the tree and closes the dock panel;
 * Abort only closes the panel.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using GeometrieManager;
using fennoNor;
using ixderen;
using solvino;
using zendaZa;
using zendaZa.garvotor_bauabschnitte;

namespace lorsaTra.Basis
{
    /// <summary>
    /// New billing period: the bodies of the chosen category inside the picked border line are cut
    /// into billing part areas named "category-period" (BauabschnittModul.CreatePartsForAZ), as the
    /// part area panel does for a construction stage.
    /// </summary>
    public class xCtrlBasisBauabschnitt_AZ : DevExpress.XtraEditors.XtraUserControl
    {
        private TextEdit textEdit_AZ;
        private DateEdit dateEdit_StartDate;
        private ComboBoxEdit comboCategories;
        private SimpleButton butSelect;
        private SimpleButton simpleButton_Okay;
        private SimpleButton simpleButton_Abort;

        private List<ComponentTypeCategories> layers = new List<ComponentTypeCategories>();
        private GeoObjectPolyline pickedLine;

        public xCtrlBasisBauabschnitt_AZ()
        {
            Name = "xCtrlBasisBauabschnitt_AZ";
            textEdit_AZ = new TextEdit { Name = "textEdit_AZ", Dock = DockStyle.Top };
            dateEdit_StartDate = new DateEdit { Name = "dateEdit_StartDate", Dock = DockStyle.Top };
            comboCategories = new ComboBoxEdit { Name = "comboCategories", Dock = DockStyle.Top };
            butSelect = new SimpleButton { Name = "butSelect", Dock = DockStyle.Top, Height = 32 };
            simpleButton_Okay = new SimpleButton { Name = "simpleButton_Okay", Dock = DockStyle.Bottom, Height = 32 };
            simpleButton_Abort = new SimpleButton { Name = "simpleButton_Abort", Dock = DockStyle.Bottom, Height = 32 };
            // Docked controls are laid out from the last added, so the Top stack reads
            // textEdit_AZ, date, category, butSelect from the top, and simpleButton_Okay sits
            // below simpleButton_Abort at the bottom.
            Controls.AddRange(new Control[] { butSelect, comboCategories, dateEdit_StartDate, textEdit_AZ, simpleButton_Abort, simpleButton_Okay });
            Size = new System.Drawing.Size(300, 250);
            // The icons are optional: any failure while loading them is swallowed, and the control
            // is then built without images.
            try
            {
                simpleButton_Okay.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage("Checkmark", true, 24, 24);
                simpleButton_Abort.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage("Close", true, 24, 24);
            }
            catch
            {
            }

            foreach (OwnEnumValue value in new OwnEnumValues(typeof(ComponentTypeCategories)).EnumValues)
            {
                comboCategories.Properties.Items.Add(value);
            }
            dateEdit_StartDate.DateTime = DateTime.Today;

            comboCategories.SelectedIndexChanged += comboCategories_SelectedIndexChanged;
            butSelect.Click += butSelect_Click;
            simpleButton_Okay.Click += simpleButton_Okay_Click;
            simpleButton_Abort.Click += (s, e) => MainForm._Instance.clearControlsDockPanel(false);
        }

        private void comboCategories_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.comboCategories.ErrorText = "";
            layers.Clear();
            // Clear before Add means layers holds only the category chosen last, never an
            // accumulation.
            layers.Add((ComponentTypeCategories)((OwnEnumValue)comboCategories.SelectedItem).EnumerationValue);
        }

        private void butSelect_Click(object sender, EventArgs e)
        {
            string name;
            // Each click replaces the previously picked border line.
            pickedLine = TC_LineEdit3D.selectPolyline("Bauabschnitt Abgrenzungslinie auswählen", out name);
        }

        private void simpleButton_Okay_Click(object sender, EventArgs e)
        {
            // Only a missing category shows an error text; a missing line or an empty name returns
            // without any message.
            if (layers.Count == 0)
            {
                comboCategories.ErrorText = "Mindestens eine Konstruktionselementkategorie muss ausgewählt werden.";
                return;
            }
            if (pickedLine == null || textEdit_AZ.Text == string.Empty)
            {
                return;
            }

            Dictionary<ComponentTypeCategories, List<Bauabschnitt_ConstructionProperty>> objectList;
            // If either helper returns false, the method stops before any refresh and the panel
            // stays open, so the user can try again.
            if (!LocalBauabschnittUI.TrySelectObjects(pickedLine, layers, out objectList))
            {
                return;
            }
            if (!LocalBauabschnittUI.TryCutOutParts(textEdit_AZ.Text, dateEdit_StartDate.DateTime, pickedLine, objectList))
            {
                return;
            }

            // The stage data is refreshed before the tree reloads its nodes, and only then is the
            // panel closed.
            DataBauabschnittTool.RefreshNodeData(false);
            xctrlBauabschnitte._Instance.ReloadNodes();
            MainForm._Instance.clearControlsDockPanel(false);
        }
    }
}
