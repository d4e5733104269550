/*
 * Collects a line width, a group name and an optional single property filter in a host form. The
 * combo lists the given property definitions and cannot be typed into. On OK the width is read
 * from the spin editor, the group name is taken as entered, and filterList is rebuilt. The rebuilt
 * list holds one filter made of the chosen property's text and the entered value, or stays empty
 * if no property is selected. Cancel leaves the three outputs as they were.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using fennoNor;

namespace lorsaTra
{
    /// <summary>
    /// The values of the lines made from the bodies' middle axes: the standard width, the name of
    /// the line group, and optionally a property of the project's bodies with the value that the
    /// bodies must carry (filterList, empty for all bodies).
    /// </summary>
    public class xCtrlAskWidth : DevExpress.XtraEditors.XtraUserControl
    {
        private readonly SpinEdit spinEditWidth = new SpinEdit { Dock = DockStyle.Top, Name = "spinEditWidth" };
        private readonly TextEdit textEditGroupName = new TextEdit { Dock = DockStyle.Top, Name = "textEditGroupName" };
        private readonly ComboBoxEdit comboBoxEditProperty = new ComboBoxEdit { Dock = DockStyle.Top, Name = "comboBoxEditProperty" };
        private readonly TextEdit textEditPropertyValue = new TextEdit { Dock = DockStyle.Top, Name = "textEditPropertyValue" };
        private readonly PanelControl panelButtons = new PanelControl { Dock = DockStyle.Top, Height = 34, Name = "panelButtons" };
        private readonly SimpleButton butOK = new SimpleButton { Name = "butOK", Text = "OK", Dock = DockStyle.Right, Width = 90 };
        private readonly SimpleButton butCancel = new SimpleButton { Name = "butCancel", Text = "Abbrechen", Dock = DockStyle.Right, Width = 90 };

        public xCtrlAskWidth(System.Collections.Generic.List<fennoNor.propertyDefinitionDisplay> list1)
        {
            Name = "xCtrlAskWidth";
            Width = 300;
            Height = 160;
            // Each spin step changes the width by 0.1, for example from 1.0 to 1.1.
            spinEditWidth.Properties.Increment = 0.1m;
            comboBoxEditProperty.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            foreach (var property in list1)
                comboBoxEditProperty.Properties.Items.Add(property);
            panelButtons.Controls.Add(butOK);
            panelButtons.Controls.Add(butCancel);
            Controls.Add(panelButtons);
            // All controls are docked Top and added in reverse order, so from top to bottom they
            // show width, group name, property, value and then the buttons.
            Controls.Add(textEditPropertyValue);
            Controls.Add(comboBoxEditProperty);
            Controls.Add(textEditGroupName);
            Controls.Add(spinEditWidth);
            butOK.Click += butOK_Click;
            butCancel.Click += (s, e) =>
            {
                ParentForm.DialogResult = DialogResult.Cancel;
                ParentForm.Close();
            };
        }

        public System.Collections.Generic.List<fennoNor.propertyFilter> filterList { get; set; } = new List<propertyFilter>();

        public string groupName { get; set; }

        public double linewidth { get; set; }

        private void butOK_Click(object sender, EventArgs e)
        {
            linewidth = (double)spinEditWidth.Value;
            groupName = textEditGroupName.Text;
            // A fresh list is made on each OK, so a filter from an earlier OK never carries over.
            filterList = new List<propertyFilter>();
            if (comboBoxEditProperty.SelectedItem is propertyDefinitionDisplay property)
                filterList.Add(new propertyFilter(property.ToString(), textEditPropertyValue.Text));
            ParentForm.DialogResult = DialogResult.OK;
            ParentForm.Close();
        }
    }
}
