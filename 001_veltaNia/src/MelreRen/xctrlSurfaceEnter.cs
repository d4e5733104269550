/*
 * Lets the user edit a surface style through three editors: a fill-kind combo, a surface colour
 * picker and a hatch-pattern combo. The fill combo decides which of the other two is enabled. On
 * Load, LoadUIData fills the combos and SetDataFromStyle copies the current style into them.
 * CurrentSurfaceStyle and the pattern-picker button use that same SetDataFromStyle path. Any edit
 * goes through control_EditValueChanged, which sets the change flag and raises OnChange.
 * GetOrCreateSurfaceStyle turns the editors' state back into a style through StyleManagement.
 * Editors and style are linked only by integer position: each combo index is cast to or from an
 * enum value.
 */
using LineDataFunctions = ixderen.LineDataFunctions;
using System;

using System.Drawing;
using System.Drawing.Drawing2D;

using System.Windows.Forms;

using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.Controls;

using ObreDex;
using ixderen;

namespace MelreRen
{
    public partial class xctrlSurfaceEnter : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// The style shown in the editors; it may be null, and then SetDataFromStyle leaves the
        /// editors untouched.
        /// </summary>
        private GARVOTORStyleSurface currentSurfaceStyle;
        /// <summary>
        /// Set by every edit that reaches the end of control_EditValueChanged, including edits made
        /// by code, and cleared only by ClearChangeFlag.
        /// </summary>
        private bool changeFlag = false;

        public xctrlSurfaceEnter()
        {
            InitializeComponent();
            // Runs before Load, so the button image is in place before the combos are filled.
            SetIcons();
        }

        /// <summary>
        /// Raised after each recorded edit, once the change flag is already true, so a handler
        /// calling HasDataChanged sees true.
        /// </summary>
        public event LineDataFunctions.OnChange OnChange;

        /// <summary>
        /// Setting this does not update the editors' choices by itself; SetDataFromStyle pushes the
        /// new style's values into them. Where those values differ from the current ones, the
        /// editors fire EditValueChanged and the change is recorded.
        /// </summary>
        public GARVOTORStyleSurface CurrentSurfaceStyle
        {
            get
            {
                return currentSurfaceStyle;
            }
            set
            {
                this.currentSurfaceStyle = value;
                // If this runs before Load, the combos have no items yet; xctrlSurfaceEnter_Load
                // applies the style again once LoadUIData has filled them.
                SetDataFromStyle();
            }
        }

        /// <summary>
        /// Asks the shared image manager for a 24 by 24 image for the pattern-picker button.
        /// </summary>
        private void SetIcons()
        {
            this.simpleButtonShowSurfaceStyle.Image = garvotor_Imagemanagement.Management._Instance.GetImage("FlaecheSymbolL", true, 24, 24);
        }

        private void simpleButtonShowSurfaceStyle_Click(object sender, EventArgs e)
        {
            // Prepares the shared MainForm on its surface-style tab before showing it modally; the
            // call blocks until that form closes.
            MainForm._Instance.initializeTabControl(ObreDex.StyleTypes.Surface);
            DialogResult diares = MainForm._Instance.ShowDialog();
            // Whatever style the picker holds on close replaces the current one; the picker has
            // only a Close button, so it always ends with Cancel and the result is not checked.
            // Pushing it into the editors marks the data as changed.
            this.currentSurfaceStyle = MainForm._Instance.CurrentSurfaceStyle;
            SetDataFromStyle();
        }

        /// <summary>
        /// The order matters: SetDataFromStyle sets combo indices, which only point at real items
        /// after LoadUIData has added them.
        /// </summary>
        private void xctrlSurfaceEnter_Load(object sender, EventArgs e)
        {
            LoadUIData();
            // With no style assigned, this returns at once and the defaults chosen in LoadUIData
            // stay.
            SetDataFromStyle();
        }

        /// <summary>
        /// initialize gui
        /// </summary>
        private void LoadUIData()
        {
            // The fill combo gets one item per FlaecheFuellung value, and GetOrCreateSurfaceStyle
            // later casts the selected index back to that enum.
            this.imageComboBoxEditFill.Properties.Items.AddEnum(typeof(FlaecheFuellung));
            // Transparent is only the starting colour; SetDataFromStyle overwrites it when a style
            // is assigned.
            this.colorPickEditSurface.Color = Color.Transparent;

            // default item
            this.imageComboBoxEditFill.SelectedIndex = 0;

            // update surfaceHatch items
            RepositoryItemImageComboBox props = this.imageComboBoxEditSurfaceHatch.Properties;
            // Hatch items come straight from System.Drawing's HatchStyle. SetDataFromStyle and
            // GetOrCreateSurfaceStyle map between item position and enum value by casting, so the
            // two stay in step only where position equals value.
            props.Items.AddEnum(typeof(HatchStyle));
            // This image list is created here and owned by the hatch combo's properties; the loop
            // below adds one preview per HatchStyle item.
            ImageList surfaceHatchIcons = new ImageList();
            props.SmallImages = surfaceHatchIcons;

            // create icons
            foreach (ImageComboBoxItem item in props.Items)
            {
                object itemValue = item.Value;
                if (itemValue is HatchStyle)
                {
                    HatchStyle hs = (HatchStyle)itemValue;
                    // Preview size in pixels, one bitmap per hatch item.
                    int w = 64, h = 32;
                    Bitmap bmp = new Bitmap(w, h);
                    using (Graphics g = Graphics.FromImage(bmp))
                    {
                        HatchBrush hatchBrush = new HatchBrush(hs, System.Drawing.Color.Black, System.Drawing.Color.White);
                        // The fill starts at x = 10, so the leftmost 10 of the 64 pixels are not
                        // painted; the rectangle runs past the right edge and is clipped there.
                        g.FillRectangle(hatchBrush, 10, 0, w, h);
                    }
                    surfaceHatchIcons.Images.Add(bmp);
                    // The bitmap was just appended, so Count - 1 is its index; for the third item
                    // it is 2.
                    item.ImageIndex = surfaceHatchIcons.Images.Count - 1;

                    // Gives each known hatch style a localised description from the string
                    // resources.
                    switch (hs)
                    {
                        case HatchStyle.Horizontal:
                            item.Description = veltaNia_StringResources.StringMuster_Waagerecht;
                            break;
                        case HatchStyle.Vertical:
                            item.Description = veltaNia_StringResources.StringMuster_Senkrecht;
                            break;
                        case HatchStyle.ForwardDiagonal:
                            item.Description = veltaNia_StringResources.StringMuster_Diagonal_fallend;
                            break;
                        case HatchStyle.BackwardDiagonal:
                            item.Description = veltaNia_StringResources.StringMuster_Diagonal_steigend;
                            break;
                        case HatchStyle.Cross:
                            item.Description = veltaNia_StringResources.StringMuster_Kreuz;
                            break;
                        case HatchStyle.DiagonalCross:
                            item.Description = veltaNia_StringResources.StringMuster_Diagonales_Kreuz;
                            break;
                        case HatchStyle.Percent05:
                            item.Description = veltaNia_StringResources.StringMuster_5_Prozent;
                            break;
                        case HatchStyle.Percent10:
                            item.Description = veltaNia_StringResources.StringMuster_10_Prozent;
                            break;
                        case HatchStyle.Percent20:
                            item.Description = veltaNia_StringResources.StringMuster_20_Prozent;
                            break;
                        case HatchStyle.Percent25:
                            item.Description = veltaNia_StringResources.StringMuster_25_Prozent;
                            break;
                        case HatchStyle.Percent30:
                            item.Description = veltaNia_StringResources.StringMuster_30_Prozent;
                            break;
                        case HatchStyle.Percent40:
                            item.Description = veltaNia_StringResources.StringMuster_40_Prozent;
                            break;
                        case HatchStyle.Percent50:
                            item.Description = veltaNia_StringResources.StringMuster_50_Prozent;
                            break;
                        case HatchStyle.Percent60:
                            item.Description = veltaNia_StringResources.StringMuster_60_Prozent;
                            break;
                        case HatchStyle.Percent70:
                            item.Description = veltaNia_StringResources.StringMuster_70_Prozent;
                            break;
                        case HatchStyle.Percent75:
                            item.Description = veltaNia_StringResources.StringMuster_75_Prozent;
                            break;
                        case HatchStyle.Percent80:
                            item.Description = veltaNia_StringResources.StringMuser_80_Prozent;
                            break;
                        case HatchStyle.Percent90:
                            item.Description = veltaNia_StringResources.StringMuster_90_Prozent;
                            break;
                        case HatchStyle.LightDownwardDiagonal:
                            item.Description = veltaNia_StringResources.StringMuster_Hell_Diagonal_fallend;
                            break;
                        case HatchStyle.LightUpwardDiagonal:
                            item.Description = veltaNia_StringResources.StringMuster_Hell_Diagonal_steigend;
                            break;
                        case HatchStyle.DarkDownwardDiagonal:
                            item.Description = veltaNia_StringResources.StringMuster_Dunkel_Diagonal_fallend;
                            break;
                        case HatchStyle.DarkUpwardDiagonal:
                            item.Description = veltaNia_StringResources.StringMuster_Dunkel_Diagonal_steigend;
                            break;
                        case HatchStyle.WideDownwardDiagonal:
                            item.Description = veltaNia_StringResources.StringMuster_Breit_Diagonal_fallend;
                            break;
                        case HatchStyle.WideUpwardDiagonal:
                            item.Description = veltaNia_StringResources.StringMuster_Breit_Diagonal_steigend;
                            break;
                        case HatchStyle.LightVertical:
                            item.Description = veltaNia_StringResources.StringMuster_Hell_Senkrecht;
                            break;
                        case HatchStyle.LightHorizontal:
                            item.Description = veltaNia_StringResources.StringMuster_Hell_Waagerecht;
                            break;
                        case HatchStyle.NarrowVertical:
                            item.Description = veltaNia_StringResources.StringMuster_Schmal_Senkrecht;
                            break;
                        case HatchStyle.NarrowHorizontal:
                            item.Description = veltaNia_StringResources.StringMuster_Schmal_Waagerecht;
                            break;
                        case HatchStyle.DarkVertical:
                            item.Description = veltaNia_StringResources.StringMuster_Dunkel_Senkrecht;
                            break;
                        case HatchStyle.DarkHorizontal:
                            item.Description = veltaNia_StringResources.StringMuster_Dunkel_Waagerecht;
                            break;
                        case HatchStyle.DashedDownwardDiagonal:
                            item.Description = veltaNia_StringResources.StringMuster_Gestrichelt_Diagonal_fallend;
                            break;
                        case HatchStyle.DashedUpwardDiagonal:
                            item.Description = veltaNia_StringResources.StringMuster_Gestrichelt_Diagonal_steigend;
                            break;
                        case HatchStyle.DashedHorizontal:
                            item.Description = veltaNia_StringResources.StringMuster_Gestrichelt_Waagerecht;
                            break;
                        case HatchStyle.DashedVertical:
                            item.Description = veltaNia_StringResources.StringMuster_Gestrichelt_Senkrecht;
                            break;
                        case HatchStyle.SmallConfetti:
                            item.Description = veltaNia_StringResources.StringMuster_Klein_Konfetti;
                            break;
                        case HatchStyle.LargeConfetti:
                            item.Description = veltaNia_StringResources.StringMuster_Gross_Konfetti;
                            break;
                        case HatchStyle.ZigZag:
                            item.Description = veltaNia_StringResources.StringMuster_Zick_Zack;
                            break;
                        case HatchStyle.Wave:
                            item.Description = veltaNia_StringResources.StringMuster_Wellig;
                            break;
                        case HatchStyle.DiagonalBrick:
                            item.Description = veltaNia_StringResources.StringMuster_Diagonale_Vermauerung;
                            break;
                        case HatchStyle.HorizontalBrick:
                            item.Description = veltaNia_StringResources.StringMuster_Waagerechte_Vermauerung;
                            break;
                        case HatchStyle.Weave:
                            item.Description = veltaNia_StringResources.StringMuster_kreuz_schraffur;
                            break;
                        case HatchStyle.Plaid:
                            item.Description = veltaNia_StringResources.StringMuster_Plaid;
                            break;
                        case HatchStyle.Divot:
                            item.Description = veltaNia_StringResources.StringMuster_Trapez;
                            break;
                        case HatchStyle.DottedGrid:
                            item.Description = veltaNia_StringResources.StringMuster_Punktiertes_Raster;
                            break;
                        case HatchStyle.DottedDiamond:
                            item.Description = veltaNia_StringResources.StringMuster_Punktierte_Raute;
                            break;
                        case HatchStyle.Shingle:
                            item.Description = veltaNia_StringResources.StringMuster_Hackmuster;
                            break;
                        case HatchStyle.Trellis:
                            item.Description = veltaNia_StringResources.StringMuster_Gatter;
                            break;
                        case HatchStyle.Sphere:
                            item.Description = veltaNia_StringResources.StringMuster_Kugel;
                            break;
                        case HatchStyle.SmallGrid:
                            item.Description = veltaNia_StringResources.StringMuster_Klein_Raster;
                            break;
                        case HatchStyle.SmallCheckerBoard:
                            item.Description = veltaNia_StringResources.StringMuster_Klein_kariert;
                            break;
                        case HatchStyle.LargeCheckerBoard:
                            item.Description = veltaNia_StringResources.StringMuster_Gross_kariert;
                            break;
                        case HatchStyle.OutlinedDiamond:
                            item.Description = veltaNia_StringResources.StringMuster_Diamant;
                            break;
                        case HatchStyle.SolidDiamond:
                            item.Description = veltaNia_StringResources.StringMuster_ausgef_Diamant;
                            break;
                        // Styles not named above keep the description AddEnum gave them.
                        default:
                            break;
                    }
                }
            }

            // initialize with first item
            this.imageComboBoxEditSurfaceHatch.SelectedIndex = 0;
        }

        /// <summary>
        /// Returns a style built from what is entered, but only through StyleManagement, which
        /// receives a temporary style and supplies the result.
        /// </summary>
        public GARVOTORStyle GetOrCreateSurfaceStyle()
        {
            // Fields not set below keep whatever the GARVOTORStyleSurface constructor gives them.
            // For example, with no fill item selected (index -1), the IsDefined test fails and Art
            // stays at its constructor value.
            GARVOTORStyleSurface tempStyle = new GARVOTORStyleSurface();
            // initialize with default
            tempStyle.Flaechenfarbe = System.Drawing.Color.Black;
            tempStyle.Hatch = HatchStyle.Cross;

            // override with entered values
            if (Enum.IsDefined(typeof(FlaecheFuellung), this.imageComboBoxEditFill.SelectedIndex))
            {
                // The selected index is taken as the enum value, which holds because the items
                // were added from the same enum in order.
                tempStyle.Art = (FlaecheFuellung)this.imageComboBoxEditFill.SelectedIndex;
            }

            // Colour and hatch are exclusive. A colour fill keeps the default Cross hatch, and any
            // other fill keeps the default Black colour, whatever the disabled editor shows.
            if (tempStyle.Art == FlaecheFuellung.Farbe)
            {
                // This reads the picker even though it may still hold the Transparent start value
                // from LoadUIData.
                tempStyle.Flaechenfarbe = this.colorPickEditSurface.Color;
            }
            else
            {
                // An index of -1, or one with no matching HatchStyle value, leaves the default
                // Cross in place.
                if (Enum.IsDefined(typeof(HatchStyle), this.imageComboBoxEditSurfaceHatch.SelectedIndex))
                {
                    tempStyle.Hatch = (HatchStyle)this.imageComboBoxEditSurfaceHatch.SelectedIndex;
                }
            }

            // The result may be a different instance from tempStyle; callers should use the
            // returned object.
            return StyleManagement._Instance.GetOrCreateSurfaceStyle(tempStyle);
        }

        /// <summary>
        /// Copies the style into the editors by casting each enum value to a combo index. Each
        /// assignment can fire control_EditValueChanged, which toggles the enabled editor and marks
        /// the data as changed.
        /// </summary>
        private void SetDataFromStyle()
        {
            if (this.currentSurfaceStyle == null)
                return;
            // Setting the fill first makes its handler enable the colour picker or the hatch combo
            // before their values are set.
            this.imageComboBoxEditFill.SelectedIndex = (int)this.currentSurfaceStyle.Art;
            this.colorPickEditSurface.Color = this.currentSurfaceStyle.Flaechenfarbe;
            // A hatch value is written even for a colour fill; the hatch combo simply stays
            // disabled then.
            this.imageComboBoxEditSurfaceHatch.SelectedIndex = (int)this.currentSurfaceStyle.Hatch;
        }

        /// <summary>
        /// The flag also becomes true while Load runs, because LoadUIData and SetDataFromStyle set
        /// SelectedIndex. A caller that wants to track only user edits has to clear it after the
        /// control has loaded.
        /// </summary>
        public void ClearChangeFlag()
        {
            this.changeFlag = false;
        }

        /// <summary>
        /// Reports true after any recorded edit since the last ClearChangeFlag, with no check of
        /// whether the values actually differ from the style.
        /// </summary>
        public bool HasDataChanged()
        {
            return this.changeFlag;
        }

        /// <summary>
        /// Shared by all three editors. Only the fill combo changes which editor is enabled; the
        /// colour and hatch editors just record the change.
        /// </summary>
        private void control_EditValueChanged(object sender, EventArgs e)
        {
            // The enable rules depend only on the fill value, so changes from the other two
            // editors skip this block.
            if (sender.Equals(this.imageComboBoxEditFill))
            {
                // With no selected item, for example when the index is -1, the method returns
                // before setting the flag or raising OnChange.
                ComboBoxItem item = this.imageComboBoxEditFill.SelectedItem as ComboBoxItem;
                if (item == null)
                {
                    return;
                }

                // These early returns also skip the change flag and OnChange, so such an edit is
                // not reported.
                if (!Enum.IsDefined(typeof(FlaecheFuellung), item.Value))
                {
                    // all items should be defined
                    return;
                }

                // Compares the boxed enum item with the boxed Farbe value: a colour fill enables
                // only the colour picker, and every other fill enables only the hatch combo.
                if (item.Value.Equals(FlaecheFuellung.Farbe))
                {
                    this.colorPickEditSurface.Enabled = true;
                    this.imageComboBoxEditSurfaceHatch.Enabled = false;
                }
                else
                {
                    this.colorPickEditSurface.Enabled = false;
                    this.imageComboBoxEditSurfaceHatch.Enabled = true;
                }
            }

            // Reached for every colour or hatch edit, and for fill edits that passed the checks
            // above.
            this.changeFlag = true;
            // OnChange is raised only when a handler is attached; the flag is set either way.
            if (this.OnChange != null)
            {
                this.OnChange();
            }
        }

    }
}
