/*
 * Customises the DevExpress alert popup. CustomAlertControl builds a MyAlertForm for each alert.
 * That form draws itself through MyAlertPainter, which paints over the skinned content.
 * MyAlertInfo carries a border colour next to the usual caption, text and image. The Show
 * overloads turn a NotificationType into a caption, a colour and, in the first overload, a cached
 * icon, then pass them to the base Show. The icons are loaded once, when the class's static fields
 * are initialised.
 */
using DevExpress.Data;
using DevExpress.Data.Filtering.Exceptions;
using DevExpress.Skins;
using DevExpress.Utils;
using DevExpress.Utils.Drawing;
using DevExpress.XtraBars.Alerter;
using DevExpress.XtraDataLayout;
using fennoNor;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace talneRa
{
    public class MyAlertForm : AlertForm
    {
        public MyAlertForm(Point location, IAlertControl control, AlertInfo info)
            : base(location, control, info)
        {
            OpacityLevel = 1;
        }

        /// <summary>
        /// The base form asks for its painter here, so returning MyAlertPainter routes the painting
        /// of this form through the custom DrawContent below.
        /// </summary>
        protected override AlertPainter CreatePainter()
        {
            return new MyAlertPainter(this);
        }
    }

    public class MyAlertPainter : AlertPainter
    {
        public MyAlertPainter(AlertFormCore form) : base(form) { }

        /// <summary>
        /// The skin paints the standard content first, and the drawing below is done on top of it.
        /// </summary>
        protected override void DrawContent(GraphicsCache graphicsCache, Skin skin)
        {
            base.DrawContent(graphicsCache, skin);

            Color initialImageColor = Color.FromArgb(158, 161, 171);
            // The rectangle is copied from the client area and then shrunk by 2 on each side. For
            // a 300x100 client area at (0,0) this gives a 296x96 rectangle at (2,2), so most of
            // the 5-wide pen stroke, which is centred on that edge, lands inside the form.
            Rectangle formRectangle = new Rectangle(Owner.ClientRectangle.Location, Owner.ClientRectangle.Size);
            formRectangle.Inflate(-2, -2);
            // The pen and brush are created on each paint and released by the using blocks.
            using (var pen = new Pen(initialImageColor, 5))
            {
                graphicsCache.Graphics.DrawRectangle(pen, formRectangle);

                using (var brush = new SolidBrush(Color.FromArgb(103, 104, 103)))
                {
                    graphicsCache.Graphics.FillRectangle(brush, formRectangle);
                }
            }
        }
    }

    public class MyAlertInfo : AlertInfo
    {
        /// <summary>
        /// Only the six-argument constructor sets this. The other constructors leave it at the
        /// default Color value.
        /// </summary>
        public Color BorderColor { get; set; }
        public MyAlertInfo(string caption, string text)
            : base(caption, text)
        {
        }

        public MyAlertInfo(string caption, string text, string hotTrackedText)
            : base(caption, text, hotTrackedText)
        {
        }

        public MyAlertInfo(string caption, string text, Image image)
            : base(caption, text, image)
        {
        }

        public MyAlertInfo(string caption, string text, string hotTrackedText, Image image)
            : base(caption, text, hotTrackedText, image)
        {
        }

        public MyAlertInfo(string caption, string text, string hotTrackedText, Image image, object tag)
            : base(caption, text, hotTrackedText, image, tag)
        {
        }
        public MyAlertInfo(string caption, string text, string hotTrackedText, Image image, object tag, Color color)
            : base(caption, text, hotTrackedText, image, tag)
        {
            BorderColor = color;
        }
    }

    public class CustomAlertControl : AlertControl
    {
        public CustomAlertControl() { }
        public CustomAlertControl(IContainer container) : base(container) { }

        #region Notifications

        /// <summary>
        /// Show builds each alert's caption from one of these values with
        /// GetDescriptionFromEnumVal.
        /// </summary>
        [TypeConverter(typeof(SelroRo))]
        public enum NotificationType
        {
            [Description("Warnung")]
            Warning,
            [Description("Information")]
            Info,
            [Description("Fehler")]
            Error,
            [Description("Bestätigung")]
            Confirmation
        }

        /// <summary>
        /// Width and height passed with each icon request below. It must stay declared above the
        /// image fields, because static initialisers run in textual order and those fields read it.
        /// The images are fetched only once, so a later change to this value doesn't resize them.
        /// </summary>
        private static int svgSize = 32;
        /// <summary>
        /// The icon is fetched once from the shared image manager and reused by every alert. An
        /// exception here surfaces as a type initialisation exception the first time the class is
        /// used.
        /// </summary>
        private static Image warningImage = garvotor_Imagemanagement.Management._Instance.GetImage("warning", true, svgSize, svgSize);
        private static Image informationImage = garvotor_Imagemanagement.Management._Instance.GetImage("info", true, svgSize, svgSize);
        private static Image confirmationImage = garvotor_Imagemanagement.Management._Instance.GetImage("validated", true, svgSize, svgSize);
        private static Image errorImage = garvotor_Imagemanagement.Management._Instance.GetImage("error", true, svgSize, svgSize);

        #endregion

        protected override AlertForm CreateAlertForm(Point location, AlertControl control, AlertInfo info)
        {
            // This runs for every alert created and overrides any display speed set earlier on the
            // control.
            FormDisplaySpeed = AlertFormDisplaySpeed.Moderate;
            return new MyAlertForm(location, control, info);
        }

        /// <summary>
        /// The switch picks a colour and a cached icon for each type. A value outside the four
        /// cases keeps Blue and gets no image.
        /// </summary>
        public void Show(Form owner, string text, string hotTrackedText, NotificationType tag)
        {
            string caption = tag.GetDescriptionFromEnumVal();
            Color borderColor = Color.Blue;
            Image image = null;
            switch (tag)
            {
                case NotificationType.Warning:
                    borderColor = Color.Yellow;
                    image = warningImage;
                    break;
                case NotificationType.Info:
                    borderColor = Color.Blue;
                    image = informationImage;
                    break;
                case NotificationType.Error:
                    borderColor = Color.Red;
                    image = errorImage;
                    break;
                case NotificationType.Confirmation:
                    borderColor = Color.Green;
                    image = confirmationImage;
                    break;
            }
            // The notification type travels as the alert's Tag. The six-argument MyAlertInfo
            // constructor is the one that stores the chosen colour.
            base.Show(owner, new MyAlertInfo(caption, text, hotTrackedText, image, tag, borderColor));
        }

        /// <summary>
        /// Erlaubt eine benutzerdefinierte Image-Zuweisung.
        /// </summary>
        public void Show(Form owner, string text, string hotTrackedText, NotificationType tag, Image image)
        {
            // The caption and colour follow the same switch as the overload above, except for
            // Confirmation. The image comes from the caller and is passed through unchanged.
            string caption = tag.GetDescriptionFromEnumVal();
            Color borderColor = Color.Blue;
            switch (tag)
            {
                case NotificationType.Warning:
                    borderColor = Color.Yellow;
                    break;
                case NotificationType.Info:
                    borderColor = Color.Blue;
                    break;
                case NotificationType.Error:
                    borderColor = Color.Red;
                    break;
                case NotificationType.Confirmation:
                    borderColor = Color.FromArgb(0, 58, 101, 179);
                    break;
            }
            base.Show(owner, new MyAlertInfo(caption, text, hotTrackedText, image, tag, borderColor));
        }
    }
}
