/*
 * Opens the macro manager and defines a file-type loading dialog. MacroManagerUI.ShowDialog
 * discards the previous main form, starts a fresh profile macro in Data and shows the main form
 * modally. MacroDialog fills its content with a control that lists the used files.
 */
using System.Collections.Generic;
using talneRa;
using DevExpress.XtraEditors;
using zendeRa;
using DevExpress.XtraEditors.Filtering.Templates;
using System.Windows.Forms;

namespace caldeTec
{
    /// <summary>
    /// Singleton, aufrufen mit MacroManagerUI._Instance
    /// </summary>
    public class MacroManagerUI
    {
        private static MacroManagerUI instance;

        public MacroManagerUI()
        {
        }

        public static MacroManagerUI _Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new MacroManagerUI();
                }
                return instance;
            }
        }

        /// <summary>
        /// Öffnen des Makromanagers. Kommt kein Dialog vom Office-Tool, so muss das gewählte oder selektierte Objekt selbst eingestellt werden. (zendeRa.macroManager._Instance.soll_Element; direkt zum
        /// globalen Ausgangsprofil (caldeTec.Data._Instance._ProfileMacro))
        /// </summary>
        public void ShowDialog()
        {
            // The macro is replaced before the form is shown, so the form and Graphic's draw
            // methods work on the new Data._Instance._ProfileMacro.
            MainForm.ResetInstance();
            Data._Instance.NewProfilMacro();
            DialogResult result = MainForm._Instance.ShowDialog();
        }
    }

    internal class MacroDialog : xFormLoadFileTypDialog
    {
        /// <summary>
        /// The used-files control is stored in the inherited control field before SetupControl
        /// receives it, and SetupButtons runs last. This window cannot be maximized but can be
        /// closed.
        /// </summary>
        public MacroDialog(string Title, LoadTypOption loadTypOption, IEnumerable<string> usedFiles)
            : base(Title, false, true)
        {
            xctrlLoadFileTypeUsedFilesControl _control = new xctrlLoadFileTypeUsedFilesControl();
            _control.SetUsedFiles(usedFiles);
            this.control = _control;
            xctrlLoadFileTypeControl control = SetupControl(this.control, loadTypOption);
            SetupButtons();
        }

        /// <summary>
        /// Same setup as the first constructor, with the maximize and close options passed through.
        /// </summary>
        public MacroDialog(string Title, bool maximizeBox, bool closeable, LoadTypOption loadTypOption, IEnumerable<string> usedFiles)
            : base(Title, maximizeBox, closeable)
        {
            xctrlLoadFileTypeUsedFilesControl _control = new xctrlLoadFileTypeUsedFilesControl();
            _control.SetUsedFiles(usedFiles);
            this.control = _control;
            xctrlLoadFileTypeControl control = SetupControl(this.control, loadTypOption);
            SetupButtons();
        }
    }
}
