/*
 * Ribbon form with create, edit and delete actions for segments. A single shared instance is built
 * lazily through _Instance. The constructor builds the designer controls and then loads the button
 * icons. Each click hands off to zendeRa.Fachkonzept: creating works on Data's profile macro,
 * while editing and deleting work on the segment selected in the main form's segment control.
 */
using DevExpress.XtraEditors;
using System.Drawing;

namespace caldeTec
{
    public partial class xRibbonSegmente : XtraForm
    {
        public xRibbonSegmente()
        {
            InitializeComponent();
            // setIcons must run after InitializeComponent, because the button fields it sets are
            // only created there.
            setIcons();
        }

        private static xRibbonSegmente instance;
        /// <summary>
        /// The first read creates the form; every later read returns that same object until
        /// instance is reset elsewhere.
        /// </summary>
        public static xRibbonSegmente _Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new xRibbonSegmente();
                }

                return instance;
            }
        }

        /// <summary>
        /// Each button gets its image from the image management singleton, asking for size 48 with
        /// the flag set to true.
        /// </summary>
        private void setIcons()
        {
            but_SegmenteAnlegen.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage(pfgIcons.pfg_SegmenteAnlegen2, true, 48);
            but_SegmentBearbeiten.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage(pfgIcons.pfg_SegmentBearbeiten, true, 48);
            but_SegmenteLoeschen.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage(pfgIcons.pfg_SegmentLoeschen, true, 48);
        }

        /// <summary>
        /// Creating needs no selection and passes the current profile macro from Data.
        /// </summary>
        private void but_SegmenteAnlegen_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            zendeRa.Fachkonzept._Instance.SegmentAnlegen(Data._Instance._ProfileMacro);
        }

        private void but_SegmentBearbeiten_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Editing needs a selected segment; without one, only an information message is shown
            // and nothing else happens.
            if (MainForm._Instance._ctrlSegmente._SelectedSegment != null)
            {
                zendeRa.Fachkonzept._Instance.SegmentBearbeiten(MainForm._Instance._ctrlSegmente._SelectedSegment);
            }
            else
            {
                System.Windows.Forms.DialogResult status = garvotorMessageBox.ShowMessage("Es muss ein Segment gewählt/markiert sein. \n Bitte wählen Sie eine Zeile im Segment-Fenster.", "Information", System.Drawing.SystemIcons.Information);
            }
        }

        private void but_SegmenteLoeschen_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (MainForm._Instance._ctrlSegmente._SelectedSegment != null)
            {
                System.Windows.Forms.DialogResult[] dialogResults = { System.Windows.Forms.DialogResult.Yes
                                                                              , System.Windows.Forms.DialogResult.No
                                                                            };
                // Only a No answer cancels; any other result goes on to the deletion.
                if (garvotorMessageBox.ShowMessage("Soll das Segment '" + MainForm._Instance._ctrlSegmente._SelectedSegment._Name + "' wirklich gelöscht werden?", "Information", dialogResults, System.Drawing.SystemIcons.Question) == System.Windows.Forms.DialogResult.No)
                {
                    return;
                }
                else
                {
                    // When SegmentLoeschen reports false, a message is shown and the views are
                    // left unrefreshed.
                    if (zendeRa.Fachkonzept._Instance.SegmentLoeschen(Data._Instance._ProfileMacro, MainForm._Instance._ctrlSegmente._SelectedSegment._name) == false)
                    {
                        garvotorMessageBox.ShowMessage("Es muss ein Segment gewählt/markiert sein. \n Bitte wählen Sie eine  Zeile im Segment-Fenster.", "Information", System.Drawing.SystemIcons.Information);
                        return;
                    }

                    // After a successful delete, the segment list reloads its data sources first
                    // and then the main graphic is redrawn, so both show the removal.
                    MainForm._Instance._ctrlSegmente.setDataSources();
                    MainForm._Instance.refreshGraphic();
                }
            }
            else
            {
                System.Windows.Forms.DialogResult status = garvotorMessageBox.ShowMessage("Es muss ein Segment gewählt/markiert sein. \n Bitte wählen Sie eine Zeile im Segment-Fenster.", "Information", System.Drawing.SystemIcons.Information);
            }
        }
    }
}
