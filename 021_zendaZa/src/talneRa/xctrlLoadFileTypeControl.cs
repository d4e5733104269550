/*
 * Lists the files of one extension from one configured folder in a list box and lets the user pick
 * one, exposing the pick through FileName and SelectionStatus. LoadFiles fills the list from the
 * LoadTypOption settings, PrepareData then checks the count, and the selection handler records the
 * chosen file's full path. Every way of finishing (OK button, double click, or a list with zero or
 * one entry) goes through RaiseCloseEvent, so the host reads the result when CloseControlEvent
 * fires. Derived controls can override the loading, drawing and check-button hooks and show the
 * search box and check button, which start hidden.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraLayout.Utils;
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using garvotor_Imagemanagement;
using talneRa;

namespace talneRa
{
    public partial class xctrlLoadFileTypeControl : XtraUserControl
    {

        #region variables

            /// <summary>
            /// Holds empty settings until SetLoadOption replaces it, so IsConfigured is false and
            /// LoadFiles does nothing by default.
            /// </summary>
            protected LoadTypOption option = new LoadTypOption();
            /// <summary>
            /// Stays empty until an item is selected; after that it holds the full path, not the
            /// name shown in the list.
            /// </summary>
            protected string _fileName = "";
            protected SelectionStatus selectionStatus;
        #endregion

        #region constructor

            public xctrlLoadFileTypeControl()
            {
                InitializeComponent();
                setIcons();
            }

            /// <summary>
            /// PrepareData runs inside the constructor, before any outside code can subscribe to
            /// CloseControlEvent, so callers must read SelectionStatus afterwards to learn whether
            /// zero or one file was found. This path does not call setIcons.
            /// </summary>
            public xctrlLoadFileTypeControl(LoadTypOption options)
            {
                InitializeComponent();
                SetLoadOption(options);
                PrepareData();
            }

            public xctrlLoadFileTypeControl(string configPath, string fileExtention, string fileType):this(new LoadTypOption(configPath, fileExtention, fileType))
        { }
        #endregion

        #region properties
        public string FileName { get { return _fileName; }}
        public SelectionStatus SelectionStatus { get { return selectionStatus; } }
        #endregion

        #region methods
            private void setIcons()
            {
                but_Okay.ImageOptions.Image = Management._Instance.GetImage("garvotor.accept", true, 24, 24);
            }

            public void OverrideSelectionStatus(SelectionStatus status)
            {
                selectionStatus = status;
            }

            /// <summary>
            /// A null argument is ignored and the earlier options are kept.
            /// </summary>
            public void SetLoadOption(LoadTypOption options)
            {
                if (options != null)
                {
                    option = options;
                }
            }
            /// <summary>
            /// Hides the layout item that holds the OK button, for hosts that close the control
            /// themselves.
            /// </summary>
            public void HideAcceptButton()
            {
                layoutControlItem2.Visibility = LayoutVisibility.Never;
            }
            public void HideBottomSpaceItem()
            {
                emptySpaceItem1.Visibility = LayoutVisibility.Never;
            }
            /// <summary>
            /// The check button and the search box both start with visibility Never, so only these
            /// methods bring them up.
            /// </summary>
            protected void HideOnlyUsedFileButton()
            {
                lci_checkButton_OnlyUsedFiles.Visibility = LayoutVisibility.Never;
            }
            protected  void ShowOnlyUsedFileButton()
            {
                lci_checkButton_OnlyUsedFiles.Visibility = LayoutVisibility.Always;
            }
            protected void HideSearch()
            {
                lci_Search.Visibility = LayoutVisibility.Never;
            }
            protected void ShowSearch()
            {
                lci_Search.Visibility = LayoutVisibility.Always;
            }
            /// <summary>
            /// With 0 files the status becomes nothingToChoose; with 1 file it is selected and the
            /// status becomes singleChoise. The status is set after SelectedIndex so it ends as
            /// singleChoise even if the selection handler already set selectionConfirmed. With 2 or
            /// more files nothing changes and the user must choose.
            /// </summary>
            public void PrepareData()
            {
                LoadFiles();
                if (listBoxControl_LoadedFiles.Items.Count == 0)
                {
                    selectionStatus = SelectionStatus.nothingToChoose;
                    RaiseCloseEvent();
                    return;
                }
                else if (listBoxControl_LoadedFiles.Items.Count == 1)
                {
                    listBoxControl_LoadedFiles.SelectedIndex = 0;
                    selectionStatus = SelectionStatus.singleChoise;
                    RaiseCloseEvent();
                }
            }
            public bool SaveDate()
            {
                if (FileName != string.Empty || FileName != "")
                {
                    return true;
                }


                DialogResult d = garvotorMessageBox.ShowMessage("Es wurde keine Verbindung ausgewählt!");
                return false;
            }
            /// <summary>
            /// If the options are not configured, the method returns before clearing, so the list
            /// keeps whatever it held. A missing folder leaves an empty list. For an extension such
            /// as "xml" the pattern is "*.xml", and "C:\cfg\alpha.xml" shows as "alpha".
            /// </summary>
            protected virtual void LoadFiles()
            {
                if (!option.IsConfigured())
                {
                    return;
                }
                listBoxControl_LoadedFiles.Items.Clear();
                string[] allfiles = new string[0];
                try{
                    allfiles = System.IO.Directory.GetFiles(option.ConfigPath, "*." + option.FileExt);
                }catch (System.IO.DirectoryNotFoundException){}
                for (int k = 0; k < allfiles.Length; k++)
                {
                    System.IO.FileInfo fi = new System.IO.FileInfo(allfiles[k]);
                    int added =listBoxControl_LoadedFiles.Items.Add(new LocalFileInfoPresentationClass(fi));

                }
            }
        #endregion


        #region eventLogic

            /// <summary>
            /// The handler is copied to a local first so the null check and the call use the same
            /// delegate.
            /// </summary>
            protected virtual void RaiseCloseEvent()
            {
                EventHandler handle = CloseControlEvent;
                if (handle != null)
                {
                    handle(this, EventArgs.Empty);
                }
            }

            public event EventHandler CloseControlEvent;

        #endregion

        
            


        #region ctrl events
            /// <summary>
            /// Builds the title from FileType, which IsConfigured does not require, so the title
            /// may start with an empty type.
            /// </summary>
            private void xctrlLoadFileTypeDialog_Load(object sender, EventArgs e)
            {
                labelControl_Title.Text = option.FileType + " Fließt-elemente";
            }

            private void listBoxControl_LoadedFiles_SelectedIndexChanged(object sender, EventArgs e)
            {
                if (listBoxControl_LoadedFiles.SelectedItem == null)
                { 
                    if (!(listBoxControl_LoadedFiles.SelectedItem is LocalFileInfoPresentationClass))
                    { return; }
                }
                // Records the full path so that SaveDate and the host get a usable file name
                // rather than the trimmed display text.
                LocalFileInfoPresentationClass current = (LocalFileInfoPresentationClass)listBoxControl_LoadedFiles.SelectedItem;
                _fileName = current.File.FullName;
                selectionStatus = SelectionStatus.selectionConfirmed;
              
            }
            /// <summary>
            /// Closes even when no item is selected, so SelectionStatus may still be unset.
            /// </summary>
            private void listBoxControl_LoadedFiles_MouseDoubleClick(object sender, MouseEventArgs e)
            {
                ListBoxControl LocalFileInfoPresentationClass = (ListBoxControl)sender;
                RaiseCloseEvent();
            }
            /// <summary>
            /// The designer also wires this handler to the layout item around the button, so
            /// clicking either closes.
            /// </summary>
            private void but_Okay_Click(object sender, EventArgs e)
            {
                RaiseCloseEvent();
            }

            /// <summary>
            /// This and the check-button handler below are empty hooks, wired in the designer for
            /// derived controls to override.
            /// </summary>
            protected virtual void listBoxControl_LoadedFiles_DrawItem(object sender, ListBoxDrawItemEventArgs e)
            {

            }
            protected virtual void checkButton_OnlyUsedFiles_CheckedChanged(object sender, EventArgs e)
        {
            
        }
        #endregion


    }


    /// <summary>
    /// Wraps a FileInfo so the list box shows the bare file name while the item keeps the full
    /// path.
    /// </summary>
    public class LocalFileInfoPresentationClass
    {

        #region variables
        protected FileInfo file;
        #endregion

        #region constructor

        protected LocalFileInfoPresentationClass() { }

        public LocalFileInfoPresentationClass(System.IO.FileInfo file)
        {
            this.file = file;
        }

        #endregion


        #region properties
        public FileInfo File { get => file; set => file = value; }
        #endregion

        #region methods
        public override string ToString()
        {
            return Path.GetFileNameWithoutExtension(file.Name);
        }
        #endregion

    }

    public class LoadTypOption
    {

        #region variables
        private string configPath = "";
        private string fileExt = "";
        private string fileType = "";
        #endregion

        #region constructor
        public LoadTypOption() { }

        public LoadTypOption(string configPath, string fileExt, string fileType)
        {
            this.configPath = configPath;
            this.fileExt = fileExt;
            this.fileType = fileType;
        }
        #endregion

        #region properties
        public string ConfigPath { get => configPath; set => configPath = value; }
        public string FileExt { get => fileExt; set => fileExt = value; }
        public string FileType { get => fileType; set => fileType = value; }
        #endregion

        #region methods
        /// <summary>
        /// Both the folder and the extension must be non-empty; FileType is only used for the
        /// title.
        /// </summary>
        public bool IsConfigured()
        {
            if (configPath == string.Empty || configPath == "")
            { return false; }
            if(fileExt == string.Empty || fileExt == "")
            { return false; }
            return true;
        }
        #endregion

    }

}
