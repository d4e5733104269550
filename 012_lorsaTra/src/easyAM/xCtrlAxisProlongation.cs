/*
 * Asks for the length by which an axis end is extended and whether a new straight element is
 * added. The constructor stores the extend mode, the radius and the current element length, shows
 * the given message, and enables the new-straight choice for every mode except the three straight
 * ones. OK checks the length, lets LocalAmModuleUI.LocalInstance.CheckMaxLength limit the
 * lengthening of a curved element, and then stores IsNewStraight and Prolongation. Both buttons
 * end in Close, which sets the parent form's result and raises ControlWasClosed.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;

namespace lorsaTra.easyAM
{
    /// <summary>
    /// Asks how an axis end is prolonged: by a new straight element or by lengthening the
    /// existing element, and by how much. A curve may not grow beyond half a circle
    /// (LocalAmModuleUI.CheckMaxLength). OK and Cancel set the hosting form's result and ask
    /// it to close.
    /// </summary>
    public class xCtrlAxisProlongation : DevExpress.XtraEditors.XtraUserControl
    {
        private readonly AchsManager.Data.ExtendModes extendMode;
        /// <summary>
        /// A radius of 0 skips the CheckMaxLength test, so such an end is extended by any positive
        /// length.
        /// </summary>
        private readonly double extensionRadius;
        private readonly double previousLength;

        private LayoutControl layoutControlProlongation;
        private LayoutControlGroup layoutControlGroupProlongation;
        private LabelControl labelControlMessage;
        private CheckEdit checkEditNewStraight;
        private TextEdit textEditProlongation;
        private SimpleButton simpleButtonOK;
        private SimpleButton simpleButtonCancel;

        public xCtrlAxisProlongation(bool bool1, AchsManager.Data.ExtendModes extendModes2, double double3, double double4, string string5)
        {
            extendMode = extendModes2;
            extensionRadius = double3;
            previousLength = double4;
            InitializeComponent();
            labelControlMessage.Text = string5;
            // Only a curve or clothoid end offers the choice; a straight end is always prolonged as
            // a straight.
            checkEditNewStraight.Enabled = extendMode != AchsManager.Data.ExtendModes.AppendStraightStart &&
                extendMode != AchsManager.Data.ExtendModes.AppendStraightEnd && extendMode != AchsManager.Data.ExtendModes.ExtendStraightEnd;
        }

        /// <summary>
        /// Raised on both OK and Cancel, after the parent's result is set; listeners tell the two
        /// apart by that result.
        /// </summary>
        public event System.EventHandler ControlWasClosed;

        public bool IsNewStraight { get; set; }

        public double Prolongation { get; set; }

        private void simpleButtonOK_Click(object sender, EventArgs e)
        {
            double prolongation;
            // Input that does not parse, or is zero or negative, such as "abc" or "-5", is
            // rejected by focusing the box. TryParse uses the current culture, so the decimal
            // separator follows it.
            if (!double.TryParse(textEditProlongation.Text.Trim(), out prolongation) || prolongation <= 0.0)
            {
                _ = textEditProlongation.Focus();
                return;
            }
            // A disabled box counts as unchecked even if it was ticked, so straight modes never
            // report a new straight.
            bool newStraight = checkEditNewStraight.Enabled && checkEditNewStraight.Checked;
            // Only lengthening an existing curved element is limited; a new straight needs no
            // check. Example: radius 10, previous length 20 and prolongation 5 go to
            // CheckMaxLength, whose message is shown if it refuses.
            if (checkEditNewStraight.Enabled && !newStraight && extensionRadius != 0.0)
            {
                double allowedLength;
                string mssg;
                if (!LocalAmModuleUI.LocalInstance.CheckMaxLength(extensionRadius, previousLength, prolongation, out allowedLength, out mssg))
                {
                    garvotorMessageBox.ShowMessage(mssg, "Fehler");
                    return;
                }
            }
            IsNewStraight = newStraight;
            Prolongation = prolongation;
            Close(DialogResult.OK);
        }

        private void simpleButtonCancel_Click(object sender, EventArgs e)
        {
            Close(DialogResult.Cancel);
        }

        private void Close(DialogResult result)
        {
            // Without a parent form only the event is raised.
            if (ParentForm != null) ParentForm.DialogResult = result;
            ControlWasClosed?.Invoke(this, EventArgs.Empty);
        }

        private void InitializeComponent()
        {
            layoutControlProlongation = new LayoutControl();
            labelControlMessage = new LabelControl();
            checkEditNewStraight = new CheckEdit();
            textEditProlongation = new TextEdit();
            simpleButtonOK = new SimpleButton();
            simpleButtonCancel = new SimpleButton();
            layoutControlGroupProlongation = new LayoutControlGroup();
            layoutControlProlongation.BeginInit();
            layoutControlProlongation.SuspendLayout();
            SuspendLayout();
            layoutControlProlongation.Controls.Add(labelControlMessage);
            layoutControlProlongation.Controls.Add(checkEditNewStraight);
            layoutControlProlongation.Controls.Add(textEditProlongation);
            layoutControlProlongation.Controls.Add(simpleButtonOK);
            layoutControlProlongation.Controls.Add(simpleButtonCancel);
            layoutControlProlongation.Dock = DockStyle.Fill;
            layoutControlProlongation.Name = "layoutControlProlongation";
            layoutControlProlongation.Root = layoutControlGroupProlongation;
            labelControlMessage.Name = "labelControlMessage";
            checkEditNewStraight.Name = "checkEditNewStraight";
            checkEditNewStraight.Properties.Caption = "Neues Gerade-Element";
            textEditProlongation.Name = "textEditProlongation";
            simpleButtonOK.Name = "simpleButtonOK";
            simpleButtonOK.Text = "OK";
            simpleButtonOK.Click += simpleButtonOK_Click;
            simpleButtonCancel.Name = "simpleButtonCancel";
            simpleButtonCancel.Text = "Abbrechen";
            simpleButtonCancel.Click += simpleButtonCancel_Click;
            layoutControlGroupProlongation.GroupBordersVisible = false;
            layoutControlGroupProlongation.Name = "layoutControlGroupProlongation";
            layoutControlGroupProlongation.TextVisible = false;
            foreach (Control control in new Control[] { labelControlMessage, checkEditNewStraight, textEditProlongation, simpleButtonOK, simpleButtonCancel })
            {
                LayoutControlItem item = layoutControlGroupProlongation.AddItem(control == textEditProlongation ? "Verlängerung" : "", control);
                item.Name = "layoutControlItem" + control.Name;
                item.TextVisible = control == textEditProlongation;
            }
            Controls.Add(layoutControlProlongation);
            Name = "xCtrlAxisProlongation";
            Size = new System.Drawing.Size(420, 180);
            layoutControlProlongation.EndInit();
            layoutControlProlongation.ResumeLayout(false);
            ResumeLayout(false);
        }
    }
}
