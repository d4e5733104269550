/*
 * Shows one image in a captioned picture editor. Each loadPicture call replaces both the image and
 * the caption text.
 */
using DevExpress.XtraEditors;
using System.Drawing;

namespace lorsaTra.Common
{
    public partial class xctrlImage : DevExpress.XtraEditors.XtraUserControl
    {
        public xctrlImage()
        {
            InitializeComponent();
        }

        public void loadPicture(Image image,string pictureName)
        {
            this.pictureEdit.Image = image;
            this.pictureEdit.Properties.Caption.Text = pictureName;
        }

    }
}
