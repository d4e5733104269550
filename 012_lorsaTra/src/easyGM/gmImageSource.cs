/*
 * A lazily created single instance holds fixed icon file names. The easyGM dialogs read these
 * names from the instance instead of repeating the literals.
 */
namespace calvaTec
{
    /// <summary>
    /// Names of the icons of the easyGM dialogs, handed to garvotor_Imagemanagement.Management.
    /// </summary>
    public sealed class gmImageSource
    {
        private static gmImageSource _instance;

        public static gmImageSource _Instance
        {
            get
            {
                // The instance is created on first access and reused after that.
                if (_instance == null)
                {
                    _instance = new gmImageSource();
                }
                return _instance;
            }
        }

        public string OkayImageName { get; } = "Okay.png";
        public string AbortImageName { get; } = "Abort.png";
        public string ResetColorImageName { get; } = "ResetColor.png";
        public string PickAngleImageName { get; } = "PickAngle.png";
        public string ResetLinkTextImageName { get; } = "ResetLinkText.png";
    }
}
