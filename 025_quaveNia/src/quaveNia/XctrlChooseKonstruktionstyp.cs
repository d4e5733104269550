/*
 * Lets the user pick one construction type from a picture gallery, then reports the choice and
 * whether it was confirmed to whoever hosts the control. When the control loads, it walks the keys
 * of RQ._Instance._DictKonstruktionstypen and adds one gallery item for each key whose mapped
 * TallaZo.GARVOTOR_profilePointConstrType value has a case in the switch. Each item uses its key
 * as both caption and tag. A single click stores the caption in _key_SelectedProfilePointType. A
 * double click or the OK button also clears IsCancelled and closes the hosting form, while the
 * Cancel button clears the key and closes the form. Afterwards the caller reads IsCancelled and
 * _value_SelectedProfilePointType, which maps the stored key back through the same dictionary, and
 * every closing handler casts Parent to XtraForm, so the control must sit directly on one.
 */
using System;
using DevExpress.Utils.Drawing;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using garvotor_Imagemanagement;

namespace quaveNia
{
    /// <summary>
    /// One selection session's result lives in two pieces of state, isCancelled and
    /// _key_SelectedProfilePointType. Neither is reset when the control loads, so a reused instance
    /// starts from whatever the previous session left behind.
    /// </summary>
    public class XctrlChooseKonstruktionstyp : XtraUserControl
    {
        /// <summary>
        /// Designer container. Dispose releases it only when it is non-null, and the
        /// InitializeComponent shown here never assigns it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Filled at load time. Its Gallery raises the click and double-click events wired in
        /// InitializeComponent, and ItemCheckMode SingleRadio keeps at most one item checked.
        /// </summary>
        private GalleryControl galleryControlKonstruktionstypen;
        private GalleryControlClient galleryControlClient1;
        /// <summary>
        /// Docks to fill the control and, through the three layout items, places the gallery above
        /// a row holding the two buttons.
        /// </summary>
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private SimpleButton but_OK;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroupKonstruktionstyp;
        private DevExpress.XtraLayout.LayoutControlItem lc_OK_but;
        private SimpleButton but_Cancel;
        private DevExpress.XtraLayout.LayoutControlItem lc_Cancel_but;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;

        /// <summary>
        /// Starts true, so on a fresh instance any way of closing the form other than OK or a
        /// double click reads as cancelled. That includes the Cancel button and the form's own
        /// close box.
        /// </summary>
        private bool isCancelled = true;
        /// <summary>
        /// Callers read this after the host form has closed. Only but_OK_Click and the gallery
        /// double-click handler set it to false, and the setter lets a caller reset it before
        /// showing the same instance again.
        /// </summary>
        public bool IsCancelled
        {
            get { return isCancelled; }
            set { isCancelled = value; }
        }

        /// <summary>
        /// Holds the dictionary key of the current pick, copied from the clicked item's caption; an
        /// empty string means nothing is picked. The key only works in
        /// _value_SelectedProfilePointType because setGalleryContent gives every item a caption
        /// equal to its dictionary key.
        /// </summary>
        public string _key_SelectedProfilePointType = "";
        /// <summary>
        /// Resolves the stored key on every read instead of caching it. For example, an empty key,
        /// or a key that is no longer in the dictionary, yields
        /// TallaZo.GARVOTOR_profilePointConstrType.None, while a key that is present returns its
        /// mapped value.
        /// </summary>
        public TallaZo.GARVOTOR_profilePointConstrType _value_SelectedProfilePointType
        {
            get
            {
                // Null and empty keys both skip the lookup and fall through to None.
                if (!string.IsNullOrEmpty(_key_SelectedProfilePointType))
                {
                    TallaZo.GARVOTOR_profilePointConstrType constrType;
                    if (RQ._Instance._DictKonstruktionstypen.TryGetValue(_key_SelectedProfilePointType, out constrType))
                    {
                        return constrType;
                    }
                }


                // Shared fallback for empty keys and keys missing from the dictionary.
                return TallaZo.GARVOTOR_profilePointConstrType.None;
            }
        }

        /// <summary>
        /// InitializeComponent must run first because setIcons writes into but_OK and but_Cancel,
        /// which are created there. The gallery itself is filled later, in the Load handler.
        /// </summary>
        public XctrlChooseKonstruktionstyp()
        {
            InitializeComponent();
            setIcons();
        }

        /// <summary>
        /// Builds one new group containing one item per dictionary key whose value has a case
        /// below, then appends that group to the gallery. Items appear in the order the Keys
        /// collection yields them. A value with no case, such as None if it is present, produces no
        /// item and so cannot be picked. Because the switch runs once per key, two keys that map to
        /// the same enum value each get their own item with the same picture.
        /// </summary>
        private void setGalleryContent()
        {
            GalleryItemGroup gallerygroup = new GalleryItemGroup();

            // This caption belongs to the group, separate from the gallery control's Text set
            // after the loop.
            gallerygroup.Caption = "Konstruktionstypen";


            // Each value is read by indexing the dictionary with the current key. The loop never
            // modifies the dictionary, so the enumeration over Keys stays valid.
            foreach (string key in RQ._Instance._DictKonstruktionstypen.Keys)
            {
                // The cases differ only in the image resource name passed to
                // Management._Instance.GetImage. Each one creates an item, sets Tag and Caption to
                // the key, requests a 96 by 96 image, adds the item to the group and breaks.
                switch (RQ._Instance._DictKonstruktionstypen[key])
                {
                    case TallaZo.GARVOTOR_profilePointConstrType.Absolut:
                        {
                            GalleryItem item = new GalleryItem();
                            item.Tag = key;
                            item.Image = Management._Instance.GetImage("icons-and-images.Konstrucktionstypen.Absolut.png", true, 96, 96);
                            item.Caption = key;
                            gallerygroup.Items.Add(item);

                            break;
                        }
                    case TallaZo.GARVOTOR_profilePointConstrType.Bankett:
                        {
                            GalleryItem item = new GalleryItem();
                            item.Tag = key;
                            item.Image = Management._Instance.GetImage("icons-and-images.Konstrucktionstypen.Bankett.png", true, 96, 96);
                            item.Caption = key;
                            gallerygroup.Items.Add(item);

                            break;
                        }
                    case TallaZo.GARVOTOR_profilePointConstrType.Böschung:
                        {
                            GalleryItem item = new GalleryItem();
                            item.Tag = key;
                            item.Image = Management._Instance.GetImage("icons-and-images.Konstrucktionstypen.Boeschung.png", true, 96, 96);
                            item.Caption = key;
                            gallerygroup.Items.Add(item);

                            break;
                        }
                    case TallaZo.GARVOTOR_profilePointConstrType.BöschungRASQ:
                        {
                            GalleryItem item = new GalleryItem();
                            item.Tag = key;
                            item.Image = Management._Instance.GetImage("icons-and-images.Konstrucktionstypen.BoeschungRASQ.png", true, 96, 96);
                            item.Caption = key;
                            gallerygroup.Items.Add(item);

                            break;
                        }
                    case TallaZo.GARVOTOR_profilePointConstrType.Graben:
                        {
                            GalleryItem item = new GalleryItem();
                            item.Tag = key;
                            item.Image = Management._Instance.GetImage("icons-and-images.Konstrucktionstypen.Graben.png", true, 96, 96);
                            item.Caption = key;
                            gallerygroup.Items.Add(item);

                            break;
                        }
                    case TallaZo.GARVOTOR_profilePointConstrType.Linie3D:
                        {
                            GalleryItem item = new GalleryItem();
                            item.Tag = key;
                            item.Image = Management._Instance.GetImage("icons-and-images.Konstrucktionstypen.Linie3D.png", true, 96, 96);
                            item.Caption = key;
                            gallerygroup.Items.Add(item);

                            break;
                        }
                    case TallaZo.GARVOTOR_profilePointConstrType.Lot_auf_Horizont:
                        {
                            GalleryItem item = new GalleryItem();
                            item.Tag = key;
                            item.Image = Management._Instance.GetImage("icons-and-images.Konstrucktionstypen.Lot_auf_Horizont.png", true, 96, 96);
                            item.Caption = key;
                            gallerygroup.Items.Add(item);

                            break;
                        }
                    case TallaZo.GARVOTOR_profilePointConstrType.Mulde:
                        {
                            GalleryItem item = new GalleryItem();
                            item.Tag = key;
                            item.Image = Management._Instance.GetImage("icons-and-images.Konstrucktionstypen.Mulde.png", true, 96, 96);
                            item.Caption = key;
                            gallerygroup.Items.Add(item);

                            break;
                        }
                    case TallaZo.GARVOTOR_profilePointConstrType.ParalleleDicke:
                        {
                            GalleryItem item = new GalleryItem();
                            item.Tag = key;
                            item.Image = Management._Instance.GetImage("icons-and-images.Konstrucktionstypen.ParalleleDicke.png", true, 96, 96);
                            item.Caption = key;
                            gallerygroup.Items.Add(item);

                            break;
                        }
                    case TallaZo.GARVOTOR_profilePointConstrType.ParalleleDZ:
                        {
                            GalleryItem item = new GalleryItem();
                            item.Tag = key;
                            item.Image = Management._Instance.GetImage("icons-and-images.Konstrucktionstypen.ParalleleDZ.png", true, 96, 96);
                            item.Caption = key;
                            gallerygroup.Items.Add(item);

                            break;
                        }
                    case TallaZo.GARVOTOR_profilePointConstrType.Planumsknick:
                        {
                            GalleryItem item = new GalleryItem();
                            item.Tag = key;
                            item.Image = Management._Instance.GetImage("icons-and-images.Konstrucktionstypen.Planumsknick.png", true, 96, 96);
                            item.Caption = key;
                            gallerygroup.Items.Add(item);

                            break;
                        }
                    case TallaZo.GARVOTOR_profilePointConstrType.Polar:
                        {
                            GalleryItem item = new GalleryItem();
                            item.Tag = key;
                            item.Image = Management._Instance.GetImage("icons-and-images.Konstrucktionstypen.Polar.png", true, 96, 96);
                            item.Caption = key;
                            gallerygroup.Items.Add(item);

                            break;
                        }
                    case TallaZo.GARVOTOR_profilePointConstrType.Polar3D:
                        {
                            GalleryItem item = new GalleryItem();
                            item.Tag = key;
                            item.Image = Management._Instance.GetImage("icons-and-images.Konstrucktionstypen.Polar3D.png", true, 96, 96);
                            item.Caption = key;
                            gallerygroup.Items.Add(item);

                            break;
                        }
                    case TallaZo.GARVOTOR_profilePointConstrType.PolarAbsoluthöhe:
                        {
                            GalleryItem item = new GalleryItem();
                            item.Tag = key;
                            item.Image = Management._Instance.GetImage("icons-and-images.Konstrucktionstypen.PolarAbsoluthoehe.png", true, 96, 96);
                            item.Caption = key;
                            gallerygroup.Items.Add(item);

                            break;
                        }
                    case TallaZo.GARVOTOR_profilePointConstrType.PolarAchsabstand:
                        {
                            GalleryItem item = new GalleryItem();
                            item.Tag = key;
                            item.Image = Management._Instance.GetImage("icons-and-images.Konstrucktionstypen.PolarAchsabstand.png", true, 96, 96);
                            item.Caption = key;
                            gallerygroup.Items.Add(item);

                            break;
                        }
                    case TallaZo.GARVOTOR_profilePointConstrType.PolarAchsabstand_absolut:
                        {
                            GalleryItem item = new GalleryItem();
                            item.Tag = key;
                            item.Image = Management._Instance.GetImage("icons-and-images.Konstrucktionstypen.PolarAchsabstand_absolut.png", true, 96, 96);
                            item.Caption = key;
                            gallerygroup.Items.Add(item);

                            break;
                        }
                    case TallaZo.GARVOTOR_profilePointConstrType.PolarHorizontschnitt:
                        {
                            GalleryItem item = new GalleryItem();
                            item.Tag = key;
                            item.Image = Management._Instance.GetImage("icons-and-images.Konstrucktionstypen.PolarHorizontSchnitt.png", true, 96, 96);
                            item.Caption = key;
                            gallerygroup.Items.Add(item);

                            break;
                        }
                    case TallaZo.GARVOTOR_profilePointConstrType.PolarLinienschnitt:
                        {
                            GalleryItem item = new GalleryItem();
                            item.Tag = key;
                            item.Image = Management._Instance.GetImage("icons-and-images.Konstrucktionstypen.PolarLinienSchnitt.png", true, 96, 96);
                            item.Caption = key;
                            gallerygroup.Items.Add(item);

                            break;
                        }
                    case TallaZo.GARVOTOR_profilePointConstrType.PolarRelativhöhe:
                        {
                            GalleryItem item = new GalleryItem();
                            item.Tag = key;
                            item.Image = Management._Instance.GetImage("icons-and-images.Konstrucktionstypen.PolarRelativhoehe.png", true, 96, 96);
                            item.Caption = key;
                            gallerygroup.Items.Add(item);

                            break;
                        }
                    case TallaZo.GARVOTOR_profilePointConstrType.Rechtwinklig:
                        {
                            GalleryItem item = new GalleryItem();
                            item.Tag = key;
                            item.Image = Management._Instance.GetImage("icons-and-images.Konstrucktionstypen.Rechtwinklig.png", true, 96, 96);
                            item.Caption = key;
                            gallerygroup.Items.Add(item);

                            break;
                        }
                    case TallaZo.GARVOTOR_profilePointConstrType.Referenz:
                        {
                            GalleryItem item = new GalleryItem();
                            item.Tag = key;
                            item.Image = Management._Instance.GetImage("icons-and-images.Konstrucktionstypen.Referenz.png", true, 96, 96);
                            item.Caption = key;
                            gallerygroup.Items.Add(item);

                            break;
                        }
                    case TallaZo.GARVOTOR_profilePointConstrType.Relativ:
                        {
                            GalleryItem item = new GalleryItem();
                            item.Tag = key;
                            item.Image = Management._Instance.GetImage("icons-and-images.Konstrucktionstypen.Relativ.png", true, 96, 96);
                            item.Caption = key;
                            gallerygroup.Items.Add(item);

                            break;
                        }
                    case TallaZo.GARVOTOR_profilePointConstrType.SP_2_Neigungen:
                        {
                            GalleryItem item = new GalleryItem();
                            item.Tag = key;
                            item.Image = Management._Instance.GetImage("icons-and-images.Konstrucktionstypen.SP_2_Neigungen.png", true, 96, 96);
                            item.Caption = key;
                            gallerygroup.Items.Add(item);

                            break;
                        }
                    // Uses the same image name as SP_2_Neigungen, so both types show the same
                    // picture.
                    case TallaZo.GARVOTOR_profilePointConstrType.SP_2_Neigungen_Punkte:
                        {
                            GalleryItem item = new GalleryItem();
                            item.Tag = key;
                            item.Image = Management._Instance.GetImage("icons-and-images.Konstrucktionstypen.SP_2_Neigungen.png", true, 96, 96);
                            item.Caption = key;
                            gallerygroup.Items.Add(item);

                            break;
                        }
                    case TallaZo.GARVOTOR_profilePointConstrType.SP_Neigung_polar:
                        {
                            GalleryItem item = new GalleryItem();
                            item.Tag = key;
                            item.Image = Management._Instance.GetImage("icons-and-images.Konstrucktionstypen.SP_Neigung_polar.png", true, 96, 96);
                            item.Caption = key;
                            gallerygroup.Items.Add(item);

                            break;
                        }
                    case TallaZo.GARVOTOR_profilePointConstrType.Verlängern:
                        {
                            GalleryItem item = new GalleryItem();
                            item.Tag = key;
                            item.Image = Management._Instance.GetImage("icons-and-images.Konstrucktionstypen.Verlaengern.png", true, 96, 96);
                            item.Caption = key;
                            gallerygroup.Items.Add(item);

                            break;
                        }
                    case TallaZo.GARVOTOR_profilePointConstrType.Verlängern_Achsabstand:
                        {
                            GalleryItem item = new GalleryItem();
                            item.Tag = key;
                            item.Image = Management._Instance.GetImage("icons-and-images.Konstrucktionstypen.Verlaengern_Achsabstand.png", true, 96, 96);
                            item.Caption = key;
                            gallerygroup.Items.Add(item);

                            break;
                        }
                    case TallaZo.GARVOTOR_profilePointConstrType.Verlängern_bis_HZ:
                        {
                            GalleryItem item = new GalleryItem();
                            item.Tag = key;
                            item.Image = Management._Instance.GetImage("icons-and-images.Konstrucktionstypen.Verlaengern_bis_HZ.png", true, 96, 96);
                            item.Caption = key;
                            gallerygroup.Items.Add(item);

                            break;
                        }
                    case TallaZo.GARVOTOR_profilePointConstrType.Verlängern_bis_Linie:
                        {
                            GalleryItem item = new GalleryItem();
                            item.Tag = key;
                            item.Image = Management._Instance.GetImage("icons-and-images.Konstrucktionstypen.Verlaengern_bis_Linie.png", true, 96, 96);
                            item.Caption = key;
                            gallerygroup.Items.Add(item);

                            break;
                        }
                    // Uses the same image name as plain Verlängern, so both types show the same
                    // picture.
                    case TallaZo.GARVOTOR_profilePointConstrType.Verlängern_bis_Punkt:
                        {
                            GalleryItem item = new GalleryItem();
                            item.Tag = key;
                            item.Image = Management._Instance.GetImage("icons-and-images.Konstrucktionstypen.Verlaengern.png", true, 96, 96);
                            item.Caption = key;
                            gallerygroup.Items.Add(item);

                            break;
                        }
                }
            }

            // Replaces the designer's text, which ended in an asterisk.
            galleryControlKonstruktionstypen.Text = "Konstruktionstypen";
            // Items are drawn in a 120 by 90 box. ZoomInside scales each 96 by 96 image
            // proportionally by min(120/96, 90/96) = 0.9375, so it shows as 90 by 90 with margins
            // left and right.
            galleryControlKonstruktionstypen.Gallery.ImageSize = new System.Drawing.Size(120, 90);
            galleryControlKonstruktionstypen.Gallery.ItemImageLayout = ImageLayoutMode.ZoomInside;
            galleryControlKonstruktionstypen.Gallery.ShowItemText = true;
            // Add appends and does not replace, so running this method a second time would show a
            // second copy of every item.
            int ind = galleryControlKonstruktionstypen.Gallery.Groups.Add(gallerygroup);
        }

        /// <summary>
        /// Fetches 24 by 24 button images through the same GetImage call the gallery uses. The
        /// buttons must already exist, which is why the constructor calls this after
        /// InitializeComponent.
        /// </summary>
        private void setIcons()
        {
            but_OK.ImageOptions.Image = Management._Instance.GetImage("icons-and-images.Button.ApplyFormChanges_24x24.png", true, 24, 24);
            but_Cancel.ImageOptions.Image = Management._Instance.GetImage("icons-and-images.Button.Close_24x24.png", true, 24, 24);
        }

        /// <summary>
        /// Because the gallery is filled here and not in the constructor, the dictionary is read
        /// when the control first loads. Entries added between construction and display therefore
        /// still appear.
        /// </summary>
        private void XfrmChooseKonstruktionstyp_Load(object sender, EventArgs e)
        {
            setGalleryContent();
        }

        /// <summary>
        /// Confirms whatever key is currently stored. If the user presses OK without clicking any
        /// item, IsCancelled becomes false while the key is still empty, so
        /// _value_SelectedProfilePointType returns None and the caller has to treat that as "no
        /// type".
        /// </summary>
        private void but_OK_Click(object sender, EventArgs e)
        {
            // Set before Close so that the flag is already false when the host form's closing code
            // and the waiting caller run.
            isCancelled = false;
            (Parent as XtraForm).Close();
        }

        /// <summary>
        /// A single click only records the pick; it neither confirms nor closes. Clicking another
        /// item overwrites the key, so the last clicked item is the one OK confirms.
        /// </summary>
        private void galleryControlGallery1_ItemClick(object sender, GalleryItemClickEventArgs e)
        {
            _key_SelectedProfilePointType = e.Item.Caption;
        }

        /// <summary>
        /// Does in one step what a click followed by OK does: records the key, confirms it and
        /// closes the form.
        /// </summary>
        private void galleryControlGallery1_ItemDoubleClick(object sender, GalleryItemClickEventArgs e)
        {
            _key_SelectedProfilePointType = e.Item.Caption;
            isCancelled = false;
            (Parent as XtraForm).Close(); ;
        }

        /// <summary>
        /// Clears the key so _value_SelectedProfilePointType yields None. It leaves isCancelled
        /// unchanged, so the cancelled result depends on the flag still holding its starting value
        /// of true.
        /// </summary>
        private void but_Cancel_Click(object sender, EventArgs e)
        {
            _key_SelectedProfilePointType = string.Empty;
            (Parent as XtraForm).Close(); ;
        }

        /// <summary>
        /// Follows the designer dispose pattern. Components held in the container are released only
        /// on an explicit Dispose, and then the base class disposes the control together with its
        /// child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The BeginInit/EndInit and SuspendLayout/ResumeLayout pairs bracket the setup so layout
        /// is computed once at the end. The gallery item fills the upper 402 pixels of the
        /// 448-pixel-high control, and the OK and Cancel items share the row below it. Their
        /// MaxSize of 0 by 26 leaves their width free while fixing their height at 26. This method
        /// also subscribes the gallery click and double-click, both button clicks and the control's
        /// Load event to the handlers above, so renaming a handler means changing these lines too.
        /// </summary>
        private void InitializeComponent()
        {
            this.galleryControlKonstruktionstypen = new DevExpress.XtraBars.Ribbon.GalleryControl();
            this.galleryControlClient1 = new DevExpress.XtraBars.Ribbon.GalleryControlClient();
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.but_Cancel = new DevExpress.XtraEditors.SimpleButton();
            this.but_OK = new DevExpress.XtraEditors.SimpleButton();
            this.layoutControlGroupKonstruktionstyp = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lc_OK_but = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_Cancel_but = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.galleryControlKonstruktionstypen)).BeginInit();
            this.galleryControlKonstruktionstypen.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupKonstruktionstyp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_OK_but)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_Cancel_but)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            this.SuspendLayout();
            // 
            // galleryControlKonstruktionstypen
            // 
            this.galleryControlKonstruktionstypen.Controls.Add(this.galleryControlClient1);
            this.galleryControlKonstruktionstypen.DesignGalleryGroupIndex = 0;
            this.galleryControlKonstruktionstypen.DesignGalleryItemIndex = 0;
            this.galleryControlKonstruktionstypen.Gallery.ItemCheckMode = DevExpress.XtraBars.Ribbon.Gallery.ItemCheckMode.SingleRadio;
            this.galleryControlKonstruktionstypen.Gallery.ItemClick += new DevExpress.XtraBars.Ribbon.GalleryItemClickEventHandler(this.galleryControlGallery1_ItemClick);
            this.galleryControlKonstruktionstypen.Gallery.ItemDoubleClick += new DevExpress.XtraBars.Ribbon.GalleryItemClickEventHandler(this.galleryControlGallery1_ItemDoubleClick);
            this.galleryControlKonstruktionstypen.Location = new System.Drawing.Point(12, 12);
            this.galleryControlKonstruktionstypen.Name = "galleryControlKonstruktionstypen";
            this.galleryControlKonstruktionstypen.Size = new System.Drawing.Size(724, 398);
            this.galleryControlKonstruktionstypen.StyleController = this.layoutControl1;
            this.galleryControlKonstruktionstypen.TabIndex = 0;
            this.galleryControlKonstruktionstypen.Text = "Konstruktionstypen*";
            // 
            // galleryControlClient1
            // 
            this.galleryControlClient1.GalleryControl = this.galleryControlKonstruktionstypen;
            this.galleryControlClient1.Location = new System.Drawing.Point(2, 2);
            this.galleryControlClient1.Size = new System.Drawing.Size(703, 394);
            // 
            // layoutControl1
            // 
            this.layoutControl1.AllowCustomization = false;
            this.layoutControl1.Controls.Add(this.but_Cancel);
            this.layoutControl1.Controls.Add(this.galleryControlKonstruktionstypen);
            this.layoutControl1.Controls.Add(this.but_OK);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.Root = this.layoutControlGroupKonstruktionstyp;
            this.layoutControl1.Size = new System.Drawing.Size(748, 448);
            this.layoutControl1.TabIndex = 1;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // but_Cancel
            // 
            this.but_Cancel.Location = new System.Drawing.Point(375, 414);
            this.but_Cancel.Name = "but_Cancel";
            this.but_Cancel.Size = new System.Drawing.Size(361, 22);
            this.but_Cancel.StyleController = this.layoutControl1;
            this.but_Cancel.TabIndex = 5;
            this.but_Cancel.Text = "Konstruktionstyp abbrechen";
            this.but_Cancel.Click += new System.EventHandler(this.but_Cancel_Click);
            // 
            // but_OK
            // 
            this.but_OK.Location = new System.Drawing.Point(12, 414);
            this.but_OK.Name = "but_OK";
            this.but_OK.Size = new System.Drawing.Size(359, 22);
            this.but_OK.StyleController = this.layoutControl1;
            this.but_OK.TabIndex = 4;
            this.but_OK.Text = "Konstruktionstyp auswählen";
            this.but_OK.Click += new System.EventHandler(this.but_OK_Click);
            // 
            // layoutControlGroupKonstruktionstyp
            // 
            this.layoutControlGroupKonstruktionstyp.CustomizationFormText = "Root";
            this.layoutControlGroupKonstruktionstyp.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroupKonstruktionstyp.GroupBordersVisible = false;
            this.layoutControlGroupKonstruktionstyp.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lc_OK_but,
            this.lc_Cancel_but,
            this.layoutControlItem1});
            this.layoutControlGroupKonstruktionstyp.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroupKonstruktionstyp.Name = "Root";
            this.layoutControlGroupKonstruktionstyp.Size = new System.Drawing.Size(748, 448);
            this.layoutControlGroupKonstruktionstyp.TextVisible = false;
            // 
            // lc_OK_but
            // 
            this.lc_OK_but.Control = this.but_OK;
            this.lc_OK_but.CustomizationFormText = "lc_OK_but";
            this.lc_OK_but.Location = new System.Drawing.Point(0, 402);
            this.lc_OK_but.MaxSize = new System.Drawing.Size(0, 26);
            this.lc_OK_but.MinSize = new System.Drawing.Size(76, 26);
            this.lc_OK_but.Name = "lc_OK_but";
            this.lc_OK_but.Size = new System.Drawing.Size(363, 26);
            this.lc_OK_but.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lc_OK_but.TextSize = new System.Drawing.Size(0, 0);
            this.lc_OK_but.TextVisible = false;
            // 
            // lc_Cancel_but
            // 
            this.lc_Cancel_but.Control = this.but_Cancel;
            this.lc_Cancel_but.CustomizationFormText = "lc_Cancel_but";
            this.lc_Cancel_but.Location = new System.Drawing.Point(363, 402);
            this.lc_Cancel_but.MaxSize = new System.Drawing.Size(0, 26);
            this.lc_Cancel_but.MinSize = new System.Drawing.Size(55, 26);
            this.lc_Cancel_but.Name = "lc_Cancel_but";
            this.lc_Cancel_but.Size = new System.Drawing.Size(365, 26);
            this.lc_Cancel_but.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lc_Cancel_but.TextSize = new System.Drawing.Size(0, 0);
            this.lc_Cancel_but.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.galleryControlKonstruktionstypen;
            this.layoutControlItem1.CustomizationFormText = "layoutControlItem1";
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem1.MinSize = new System.Drawing.Size(54, 20);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(728, 402);
            this.layoutControlItem1.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextVisible = false;
            // 
            // XctrlChooseKonstruktionstyp
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl1);
            this.Name = "XtraUserControl1";
            this.Size = new System.Drawing.Size(748, 448);
            this.Load += new System.EventHandler(this.XfrmChooseKonstruktionstyp_Load);
            ((System.ComponentModel.ISupportInitialize)(this.galleryControlKonstruktionstypen)).EndInit();
            this.galleryControlKonstruktionstypen.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupKonstruktionstyp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_OK_but)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_Cancel_but)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
