/*
 * Constructs the transfer window: sets the icon source, builds the controls, then registers the
 * singleton and connects the transfer tool.
 */
using System.Windows.Forms;
using garvotor_Imagemanagement;
using garvotor_icons;

namespace synoNix
{
    public partial class MainForm
    {
        public MainForm()
        {
            Management._Instance.setExecutingAssembly(Icons._Instance._Assembly);
            InitializeComponent();
            // Stores this form as the singleton before the transfer tool connects, since its
            // callbacks go through MainForm._Instance.
            SetupForm();
        }
    }
}
