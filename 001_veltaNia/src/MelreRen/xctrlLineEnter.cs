/*
 * Edits a line style with a width spin box, a colour picker and a dash-type combo box, plus a
 * labeling checkbox and a group button that stay hidden until SetControlVisibility allows them. On
 * load, LoadUIData fills the dash combo with preview images, then SetDataFromStyle copies
 * currentLineStyle into the editors. Any editor edit sets changeFlag and raises OnChange; callers
 * read HasDataChanged and reset it with ClearChangeFlag. GetOrCreateLineStyle turns the editor
 * values back into a style and lets StyleManagement return the matching stored one.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using LineDataFunctions = ixderen.LineDataFunctions;
using garvotor_Imagemanagement;
using ObreDex;
using ixderen;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace MelreRen
{
    public partial class xctrlLineEnter : XtraUserControl
    {
        #region Variables
        public event LineDataFunctions.OnChange OnChange;
        public event LineDataFunctions.OnChange OnGroupChange;
        /// <summary>
        /// Set by every editor edit and cleared only by ClearChangeFlag, so it stays true across
        /// several edits until a caller resets it.
        /// </summary>
        private bool changeFlag = false;
        GARVOTORStyleLine currentLineStyle = new GARVOTORStyleLine();
        /// <summary>
        /// Holds the dash styles in combo-item order, so combo index i maps to DashStyleList[i]; it
        /// is filled only in LoadUIData.
        /// </summary>
        private List<DashStyle> DashStyleList = new List<DashStyle>();
        #endregion

        #region Properties
        public GARVOTORStyleLine CurrentLineStyle
        {
            get
            {
                return currentLineStyle;
            }
            set
            {
                currentLineStyle = value;
                // Assigning null keeps the editors as they were, because SetDataFromStyle returns
                // early on null.
                this.SetDataFromStyle();
            }
        }

        public bool LabelingFlag
        {
            get
            {
                return checkEditBemassung.Checked;
            }
            set
            {
                checkEditBemassung.Checked = value;
            }
        }
        #endregion

        #region constructor

        public xctrlLineEnter()
        {
            InitializeComponent();
            // Runs after InitializeComponent because the button it sets an image on must already
            // exist.
            SetIcons();
        }

        #endregion

        #region user interface events
        private void SetIcons()
        {
            this.simpleButtonShowLineStyles.Image = Management._Instance.GetImage(ResourceNames.style, true, 24, 24);
        }

        private void simpleButtonShowLineStyles_Click(object sender, EventArgs e)
        {
            MainForm._Instance.initializeTabControl(ObreDex.StyleTypes.Line);
            var dialogresult = MainForm._Instance.ShowDialog();

            // After the modal dialog closes, the style MainForm holds becomes the current one and
            // is shown in the editors.
            this.currentLineStyle = MainForm._Instance.CurrentLineStyle;

            this.SetDataFromStyle();

        }


        public void SetControlVisibility(bool allowLabeling, bool allowLinegroupEditing)
        {
            // Both items are hidden first so each call starts fresh; for example (true, false)
            // shows only the checkbox even if the button was visible before.
            this.lc_checkEditBemassung.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            this.lc_simpleButtonGruppeSetzen.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;

            if(allowLabeling)
            {
                this.lc_checkEditBemassung.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
            }

            if (allowLinegroupEditing)
            {
                this.lc_simpleButtonGruppeSetzen.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
            }
        }

        private void xctrlLineEnter_Load(object sender, EventArgs e)
        {
            // Items must be loaded first, because SetDataFromStyle selects the dash type by combo
            // index.
            this.LoadUIData();
            this.SetDataFromStyle();           
        }

        private void LoadUIData()
        {         
            var img_repo = imageComboBoxEditLine.Properties; 
            colorPickEditLine.Color = Color.Black;
            imageComboBoxEditLine.SelectedIndex = 0;
            img_repo.Items.AddEnum(typeof(DashStyle));
            var il = new System.Windows.Forms.ImageList();
            img_repo.SmallImages = il;

            // Custom is the last DashStyle value, so after removing it every remaining item's
            // index equals its enum value (Solid 0 up to DashDotDot 4), which SetDataFromStyle
            // depends on.
            img_repo.Items.Remove(img_repo.Items.GetItem(DashStyle.Custom));
            DashStyleList.Clear();
            foreach (ImageComboBoxItem item in img_repo.Items)
            {
                if (item.Value is DashStyle)
                {
                    var dashStyle = (DashStyle)item.Value;
                    int width = 32;
                    int height = 16;
                    var myBitmap = new Bitmap(width, height);
                    using (System.Drawing.Graphics gr = System.Drawing.Graphics.FromImage(myBitmap))
                    {
                        System.Drawing.Pen myPen = new System.Drawing.Pen(System.Drawing.Color.Black, 2);
                        myPen.DashStyle = dashStyle;
                        // Draws a 2-pixel line from x 10 to 32 at y 8 on the 32 by 16 preview.
                        gr.DrawLine(myPen, 10, height/2, width, height/2);
                        DashStyleList.Add(dashStyle);
                    }
                    il.Images.Add(myBitmap);

                    // Links the item to the bitmap just added to the image list.
                    item.ImageIndex = il.Images.Count - 1;
                    switch (dashStyle)
                    {
                           
                        case DashStyle.Solid:
                            item.Description = "Durchgezogen";
                            break;
                        case DashStyle.Dash:
                            item.Description = "AB ABAB ABAB ABAB ABAB ABAB ABAB ABAB ABAB";
                            break;
                        case DashStyle.Dot:
                            item.Description = "Gepunktet [  . . . . . . . . . . . . . ]";
                            break;
                        case DashStyle.DashDot:
                            item.Description = "Strich-Punkt Linie [  . _ . _ . _ . _ ]";

                            break;
                        case DashStyle.DashDotDot:
                            item.Description = "Strich-Punkt-Punkt Linie [  . . _ . . _ ]";
                            break;
                        default:
                            break;                          
                    }
                   
                }
            }
        }

        public GARVOTORStyleLine GetOrCreateLineStyle()
        {
            var chck_style = new GARVOTORStyleLine();
            // An empty colour means nothing was picked, so the new style keeps its default colour.
            if (!this.colorPickEditLine.Color.IsEmpty)
            {
                chck_style.Linienfarbe = colorPickEditLine.Color;
            }
            // Index -1 (no selection) or one past the list leaves the default dash style.
            if (this.imageComboBoxEditLine.SelectedIndex >= 0)
            {
                if (this.imageComboBoxEditLine.SelectedIndex < DashStyleList.Count)
                {
                    chck_style.Linienstrich = DashStyleList[this.imageComboBoxEditLine.SelectedIndex];
                }
            }

            float width;
            // The decimal is turned into a string and parsed back as float, for example 0.01
            // becomes 0.01f; both steps use the current culture.
            if (float.TryParse(spinEditLine.Value.ToString(),out width))
            {
                chck_style.Linienbreite = width;
            }
            // The result comes from StyleManagement and need not be chck_style itself.
            return StyleManagement._Instance.GetOrCreateLineStyle(chck_style);
        }

        private void SetDataFromStyle()
        {
            if(currentLineStyle == null)
            {
                return;
            }

            this.colorPickEditLine.Color = currentLineStyle.Linienfarbe;
            // Rounding to five places removes float noise before the decimal cast, for example
            // 0.1f widens to 0.100000001490116 and rounds to 0.1.
            this.spinEditLine.Value = (decimal)Math.Round(currentLineStyle.Linienbreite, 5);
            // Relies on combo index matching the enum value, as set up in LoadUIData.
            this.imageComboBoxEditLine.SelectedIndex = (int)currentLineStyle.Linienstrich;
        }

        public void ClearChangeFlag()
        {
            this.changeFlag = false;
        }

        public bool HasDataChanged()
        {
            return this.changeFlag;
        }

        /// <summary>
        /// Shared handler for the checkbox, spin box, colour picker and dash combo.
        /// </summary>
        private void control_EditValueChanged(object sender, EventArgs e)
        {
            this.changeFlag = true;
            if(OnChange != null)
            {
                OnChange();
            }
        }



        #endregion

  
        private void simpleButtonGruppeSetzen_Click(object sender, EventArgs e)
        {
            // Without a subscriber the click does nothing.
            if(OnGroupChange == null)
            {
                return;
            }

            this.OnGroupChange();
        }

        public void UpdateSize(bool heightOnly)
        {
            // Keeps the current width and takes the height the layout root needs at minimum,
            // otherwise both dimensions come from that minimum size.
            if(heightOnly)
            {
                this.ClientSize = new Size(this.ClientSize.Width, this.layoutControlLine.Root.MinSize.Height);
            }
            else
            {
                this.ClientSize = this.layoutControlLine.Root.MinSize;
            }
        }

    }
}
