/*
 * Lays out DevExpress accordion elements and the controls around them. The static helpers align a
 * picture under or beside a check button, reset a check button, host user controls inside an
 * element's content container, and set an element's header text, icon and expanded state.
 * LoadContentContainer builds a new container sized from the control and then expands the element
 * through ExpandControlElement. ChangeActiveContentContainerControl instead reuses one container
 * and switches which of its controls is shown. No state is kept between calls.
 */
using DevExpress.XtraBars.Navigation;
using DevExpress.XtraEditors;
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using static ixderen.LineDataFunctions.baseModuleLineEdit;
using garvotor_Imagemanagement;
using fennoNor;

namespace lorsaTra.Common
{
    /// <summary>
    /// class for helping setup a control with the specific pattern used for the "AccordionControl"
    /// </summary>
    static class AccordionControlHelper
    {
        /// <summary>
        /// With multiLine the picture goes 5 px below the button and lines up with its left edge,
        /// so a button at (10, 40) with height 20 puts the picture at (10, 65). Otherwise only X
        /// changes and the picture keeps its own Y.
        /// </summary>
        public static void MovePictureBox(CheckButton cb, PictureBox pb, bool multiLine = true)
        {
            pb.Visible = true;
            var newX = cb.Location.X;
            var newY = multiLine 
                ? cb.Location.Y + cb.Height + 5
                : pb.Location.Y;
            var newLocation = new Point(newX, newY);
            pb.Location = newLocation;
        }
        
        public static void MovePictureBox(CheckButton cb, PictureEdit pb, bool multiLine = true)
        {
            pb.Visible = true;
            var newX = cb.Location.X;
            var newY = multiLine 
                ? cb.Location.Y + cb.Height + 5
                : pb.Location.Y;
            var newLocation = new Point(newX, newY);
            pb.Location = newLocation;
        }
        
        /// <summary>
        /// Inside a layout control the picture is placed through the item's left padding, not its
        /// Location. The left padding becomes the button's X plus 2, and the top, right and bottom
        /// padding are kept.
        /// </summary>
        public static void MovePictureBoxInLayoutControl(CheckButton cb, PictureBox pb, DevExpress.XtraLayout.LayoutControlItem layoutControl)
        {
            pb.Visible = true;
            var newX = cb.Location.X;
            var offset = 2;
            layoutControl.Padding = new DevExpress.XtraLayout.Utils.Padding(offset + newX, layoutControl.Padding.Top, layoutControl.Padding.Right, layoutControl.Padding.Bottom);
        }
        
        public static void MovePictureBoxInLayoutControl(CheckButton cb, PictureEdit pb, DevExpress.XtraLayout.LayoutControlItem layoutControl)
        {
            pb.Visible = true;
            var newX = cb.Location.X;
            // The PictureEdit overload adds no extra offset, so the left padding equals the
            // button's X.
            var offset = 0;
            layoutControl.Padding = new DevExpress.XtraLayout.Utils.Padding(offset + newX, layoutControl.Padding.Top, layoutControl.Padding.Right, layoutControl.Padding.Bottom);
        }
        
        /// <summary>
        /// Lifts AllowAllUnchecked only for the assignment so the button can end up unchecked, then
        /// restores it for later clicks.
        /// </summary>
        public static void ResetCheck(CheckButton c)
        {
            c.AllowAllUnchecked = true;
            c.Checked = false;
            c.AllowAllUnchecked = false;
        }

        public static void LoadContentContainer(AccordionControlElement acE, XtraUserControl control, int HeightOffset = 0, int defaultOffset = 8)
        {
            // The summed offsets are taken off the control's height for both the container's
            // height and its maximum height, so a 200 px control with default arguments gives 192.
            HeightOffset += defaultOffset;
            control.Dock = DockStyle.Fill;
            var c = new AccordionContentContainer
            {
                Height = control.Height - HeightOffset, 
                Margin = Padding.Empty, 
                Padding = Padding.Empty
            };
            
            c.Controls.Add(control);
            acE.ContentContainer = c;
            acE.ContentContainer.Dock = DockStyle.Fill;
            control.Width = acE.ContentContainer.Width;
            // A maximum width of 0 leaves the width unbounded, so only the height is capped.
            acE.ContentContainer.MaximumSize = new Size(0,control.Height - HeightOffset);
            ExpandControlElement(acE);
        }

        public static void ExpandControlElement(AccordionControlElement acE)
        {
            acE.Visible = true;
            acE.Expanded = true;
        }
        
        public static void ChangeActiveContentContainerControl(AccordionControlElement acE, XtraUserControl control)
        {
            // we already have a control element, and we want to switch the containings!

            control.Dock = DockStyle.Fill;
            // The container is created on first use and reused by later calls, so several controls
            // can share it while only the active one is shown.
            if (acE.ContentContainer == null)
            {
                acE.ContentContainer = new AccordionContentContainer
                {
                    Height = control.Height, Margin = Padding.Empty, Padding = Padding.Empty
                };
            }

            var c = acE.ContentContainer;

            if (!c.Controls.Contains(control))
            {
                // control not yet added, let's add it
                c.Controls.Add(control);
            }

            foreach (Control item in c.Controls)
            {
                if (item != control)
                {
                    // don't show the other controls
                    item.Hide();
                }
                else
                {
                    // show the active control
                    item.Show();
                }
            }
            // make sure the correct size is set
            acE.ContentContainer.Height = control.Height;
            control.Width = acE.ContentContainer.Width - 15;
        }
        
        public static void SetHeightStatus(ZModeDef zMode, AccordionControlElement ace)
        {
            // The header text is a fixed prefix plus the mode's description. Each mode also picks
            // an icon and whether the element is expanded; ByHorizon and map3dFile expand it. Any
            // other mode leaves the path empty and the element collapsed.
            ace.Text = "Höhenmodell: " + zMode.GetDescriptionFromEnumVal();
            var svg = string.Empty;
            var expand = false;
            switch (zMode)
            {
                case ZModeDef.ByHorizon:
                    svg = "icons/zModelOffset.svg";
                    expand = true;
                    break;
                case ZModeDef.IsFix:
                    svg = "icons/constantHeight.svg";
                    expand = false;
                    break;
                case ZModeDef.sectionHeights:
                    svg = "icons/sectionHeights.svg";
                    expand = false;
                    break;
                case ZModeDef.map3dFile:
                    svg = "svgs/actions/map.svg";
                    expand = true;
                    break;
            }

            ace.ImageOptions.Image = Management._Instance.GetImage(svg,true, 16, 16);
            ace.Expanded = expand;
        }
        
        public static void SetAccordionHeaderImageAndText(AccordionControlElement ace, string svgPath, string text)
        {
            // Headers get a 48x48 image, larger than the 16x16 status icons, and are left
            // collapsed.
            ace.Image = Management._Instance.GetImage(svgPath, true, 48, 48);
            ace.Text = text;
            ace.Expanded = false;
        }
    }
}
