using System.Windows.Forms;
using caltaBex;

namespace lorsaTra
{
    /// <summary>
    /// The links between the styles and the BOQ codes of the open project, edited in
    /// xCtrlBoqCodeStyleConnection; one container for the program.
    /// </summary>
    public class BoqCodeStyleConnectionContainer
    {
        public static BoqCodeStyleConnectionContainer Instance { get; } = new BoqCodeStyleConnectionContainer();

        /// <summary>
        /// True when there is a project whose styles and codes can be linked; message stays
        /// empty.
        /// </summary>
        public bool CheckData(IWin32Window owner, out string message)
        {
            message = string.Empty;
            return projectManagermentInterface._Instance.CurrentMasterProject != null;
        }
    }
}
