/*
 * Shows three toggle buttons that work as a single choice among PositionModes, kept in the static
 * PositionMode that every instance shares. Each button's Tag holds its mode, and one
 * CheckedChanged handler serves all three: it stores the checked button's mode, unchecks the
 * others, and checks the without-position button again if nothing is left checked. Each time the
 * control becomes visible it enables or disables buttons by whether Leistungsverzeichnis has
 * PositionsStufen, then reapplies the stored mode. Every checked change refreshes the accordion
 * header on xctrlEasyGMObjektErstellenNeu when mode is easyGM.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;
using garvotor_Imagemanagement;
using sytaTec;
using fennoNor.Extensions.Generic;
using System;
using System.Collections.Generic;
using System.Linq;

namespace lorsaTra.easyGM.garvotor_positionsWahl
{
    public partial class xctrlLVCreation : DevExpress.XtraEditors.XtraUserControl
    {
        public enum Mode
        {
            easyGM
        }

        /// <summary>
        /// SetPositionMode and the CheckedChanged handler find buttons here by their Tag, so each
        /// Tag must be a distinct PositionModes value.
        /// </summary>
        private readonly IReadOnlyList<CheckButton> _options;
        /// <summary>
        /// Static, so the Mode constructor changes it for all instances; it starts as easyGM, the
        /// only member.
        /// </summary>
        public static Mode mode;

        public enum PositionModes
        {
            WithPosition,
            WithoutPosition,
            FromObject
        }

        /// <summary>
        /// Starts as WithPosition, value 0, until a button is checked or UpdateButtons forces
        /// WithoutPosition.
        /// </summary>
        public static PositionModes PositionMode { get; private set; }

        public xctrlLVCreation()
        {
            InitializeComponent();
            // Tags must be set before any check change, because the handler casts Tag to
            // PositionModes.
            checkButtonFromObject.Tag = PositionModes.FromObject;
            checkButtonWithoutPosition.Tag = PositionModes.WithoutPosition;
            checkButtonWithPosition.Tag = PositionModes.WithPosition;

            _options = Array.AsReadOnly(new CheckButton[] { checkButtonFromObject, checkButtonWithoutPosition, checkButtonWithPosition });
            // Each button copies the current default skin name once, with the default look and
            // feel turned off.
            checkButtonFromObject.LookAndFeel.UseDefaultLookAndFeel = false;
            checkButtonFromObject.LookAndFeel.SkinName = DevExpress.LookAndFeel.UserLookAndFeel.Default.SkinName;
            checkButtonWithoutPosition.LookAndFeel.UseDefaultLookAndFeel = false;
            checkButtonWithoutPosition.LookAndFeel.SkinName = DevExpress.LookAndFeel.UserLookAndFeel.Default.SkinName;
            checkButtonWithPosition.LookAndFeel.UseDefaultLookAndFeel = false;
            checkButtonWithPosition.LookAndFeel.SkinName = DevExpress.LookAndFeel.UserLookAndFeel.Default.SkinName;
        }

        public xctrlLVCreation(Mode _mode) : this()
        {
            mode = _mode;
        }

        private void xctrlLVCreationButtons_Load(object sender, EventArgs e)
        {
            SetIcons();
        }

        private void SetIcons()
        {
            if (DesignMode)
                return;

            // All three icons use the with-position button's size, since all three buttons are 42
            // by 40; the Copy icon is a further 10 pixels smaller each way.
            var w = checkButtonWithPosition.ClientSize.Width - 5;
            var h = checkButtonWithPosition.ClientSize.Height - 5;

            checkButtonWithPosition.ImageOptions.Image = Management._Instance.GetImage("AngPOS", true, w, h);
            checkButtonWithoutPosition.ImageOptions.Image = Management._Instance.GetImage("TextPOS", true, w, h);
            checkButtonFromObject.ImageOptions.Image = Management._Instance.GetImage("Copy", true, w - 10, h - 10);
        }

        private void ChangeAccordionHeader()
        {
            string headerText = "Mit Position";
            string icon = "AngPOS";

            switch (PositionMode)
            {
                case PositionModes.WithPosition:
                    headerText = "Mit Position";
                    icon = "AngPOS";
                    break;
                case PositionModes.WithoutPosition:
                    headerText = "Ohne Position";
                    icon = "TextPOS";
                    break;
                case PositionModes.FromObject:
                    headerText = "Aus Objekt übernehmen";
                    icon = "Copy";
                    break;
                default:
                    // Leaves the header unchanged for a value outside the three modes.
                    return;
            }

            if (mode == Mode.easyGM)
            {
                xctrlEasyGMObjektErstellenNeu._Instance.changeAccordionControlElementPosition(icon, headerText);
            }
        }

        public void SetPositionMode(PositionModes mode)
        {
            // Single throws if no button, or more than one, has this Tag; checking the button
            // raises CheckedChanged, which stores the mode.
            _options.Single(b => b.Tag.Equals(mode)).Checked = true;
        }

        private void UpdateButtons()
        {
            if (Leistungsverzeichnis.Instance.PositionsStufen.Count == 0)
            {
                checkButtonWithPosition.Enabled = false;
                checkButtonFromObject.Enabled = false;
                // Forced before SetPositionMode so that the button checked next is one that is
                // still enabled.
                PositionMode = PositionModes.WithoutPosition;
            }
            else
            {
                checkButtonWithPosition.Enabled = true;
                checkButtonFromObject.Enabled = true;
            }

            SetPositionMode(PositionMode);
        }

        private void xctrlLVCreationButtons_VisibleChanged(object sender, EventArgs e)
        {
            if (Visible)
                UpdateButtons();
        }

        private void checkButtonWithPosition_CheckedChanged(object sender, EventArgs e)
        {
            var button = sender as CheckButton;
            if (button is null) throw new InvalidOperationException();

            if (button.Checked)
            {
                PositionMode = (PositionModes)button.Tag;
                // Each uncheck re-enters this handler with Checked false; the button just checked
                // stays checked, so the fallback is skipped.
                _options.Except(new[] { button }).ForEach(b => b.Checked = false);
            }
            // Make sure that at least the checkBox with no position is selected
            else if (_options.All(o => o.Checked == false))
            {
                // This re-enters the handler, which sets PositionMode to WithoutPosition,
                // including when the user unchecks this same button.
                checkButtonWithoutPosition.Checked = true;
            }

            ChangeAccordionHeader();
        }
    }
}
