/*
 * A wizard step that lets the user choose the project type (Grundriss or Aufriss) and, for a new
 * project, the parent folder for the project folder. The chosen path is shown in lbl_ProjectPath
 * and recomputed whenever a folder radio changes. On "Weiter" that label text becomes the project
 * path on both the passed project and WelvaNix.Projekt._Instance, and MainForm shows a newly built
 * xctrlProjektAssistentFileName. The back action must be supplied through SetUserClickBackFunction
 * before Cancel is clicked.
 */
using DevExpress.XtraEditors;
using System;
using System.IO;

namespace evsaRia
{
    public partial class xctrlProjektAssistentTyp : XtraUserControl
    {
        /// <summary>
        /// Set only in but_OK_Click; the designer starts with Grundriss checked, so OK turns this
        /// default into false unless Aufriss was picked.
        /// </summary>
        public bool _isAufriss = true;
        /// <summary>
        /// Decides whether getChoosedPath builds a path from the folder radios or returns the
        /// existing project's path.
        /// </summary>
        private bool _isNewProject = false;
        public string _ProjektPfad = "";
        public WelvaNix.Projekt _Projekt = null;

        /// <summary>
        /// Leaves _Projekt null and _isNewProject false, so on Load getChoosedPath's read of
        /// _Projekt throws inside its catch and the path label becomes empty.
        /// </summary>
        public xctrlProjektAssistentTyp()
        {
            InitializeComponent();
            setIcons();
        }

        public xctrlProjektAssistentTyp(WelvaNix.Projekt Projekt, bool isNewProjekt)
        {
            InitializeComponent();
            this._Projekt = Projekt;
            this._isNewProject = isNewProjekt;
            // An existing project keeps its folder, so the folder choice is hidden and Cancel
            // reads "Zurück" instead of "Abbrechen".
            if (!isNewProjekt) {
                lbl_ProjektordnerAnlegenUnter.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                lbl_ProjectPath.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                lc_checkEditUnterAusgewaehltenOrdner.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                lc_checkEditUnterHauptprojektordner.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                but_Cancel.Text = "Zurück";
            } else {
                lbl_ProjektordnerAnlegenUnter.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                lbl_ProjectPath.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                lc_checkEditUnterAusgewaehltenOrdner.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                lc_checkEditUnterHauptprojektordner.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                but_Cancel.Text = "Abbrechen";
            }
            // Must follow the caption assignment, because setIcons picks the Cancel icon by
            // comparing the button text.
            this.setIcons();
            // Provisional only; the Load handler replaces it with getChoosedPath's result.
            lbl_ProjectPath.Text = Projekt._Projektpfad;
        }

        private void setIcons()
        {
            if (but_Cancel.Text == "Abbrechen") {
                but_Cancel.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage("arrow_back", true, 24, 24);
            } else {
                but_Cancel.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage("delete_X", true, 24, 24);
            }
            but_OK.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage("fileadd", true, 24, 24);
        }

        /// <summary>
        /// Keeps the type radios exclusive: checking Aufriss sets Grundriss false, whose own event
        /// sets Aufriss to true again, an unchanged value, so the chain ends there.
        /// </summary>
        private void checkEditsTyp_CheckedChanged(object sender, EventArgs e)
        {
            if(sender == checkEditAufriss) {  
                checkEditGrundriss.Checked = !checkEditAufriss.Checked;
            }
            if(sender == checkEditGrundriss) {
                checkEditAufriss.Checked = !checkEditGrundriss.Checked;
            }
        }

        private void but_OK_Click(object sender, EventArgs e)
        {
            if (checkEditAufriss.Checked == true) {
                _isAufriss = true;
            } else if (checkEditGrundriss.Checked == true) {
                _isAufriss = false;
            }
            // The path comes from the label, so it is whatever getChoosedPath last displayed.
            _ProjektPfad = lbl_ProjectPath.Text;

            _Projekt._Projektpfad = _ProjektPfad;
            WelvaNix.Projekt._Instance._Projektpfad = _ProjektPfad;

            // A new next-step control is built on every click, so no earlier filename step is
            // reused.
            MainForm._Instance.ctrlProjektAssistentname = new xctrlProjektAssistentFileName(_Projekt, _ProjektPfad, _isAufriss);
            MainForm._Instance.ctrlProjektAssistentname.SetUserClickBackFunction(new xctrlProjektAssistentFileName.UserClickFunction(setProjectAssistentNameBackClick));
            MainForm._Instance.setControls(MainForm._Instance.ctrlProjektAssistentname, null);
        }

        private void but_Cancel_Click(object sender, EventArgs e)
        {
            // Precondition: SetUserClickBackFunction has been called, otherwise this delegate is
            // still null.
            CurrentUserClickBackFunction();
        }

        /// <summary>
        /// Example: main folder C:\P with directory name Haus and "Unter Hauptprojektordner"
        /// checked gives C:\P\Haus; any exception, or neither radio checked, yields "".
        /// </summary>
        private string getChoosedPath()
        {
            string retVal = "";
            try {
                if (_isNewProject) { 
                    if (checkEditUnterAusgewaehltenOrdner.Checked == true) {
                        // With no directory selected in Projektverwaltung, the selected-folder
                        // option falls back to the main project folder.
                        if (Projektverwaltung.Data._Instance._SelectedDirectory == null) {
                            retVal = Path.Combine(WelvaNix.Pfade._Instance._HauptProjektordner,
                                MainForm._Instance.ctrlProjektInformation._Projekt._Projektinformationen._ProjektbezeichnungDirectory);
                        } else {
                            retVal = Path.Combine(Projektverwaltung.Data._Instance._SelectedDirectory.FullName,
                                MainForm._Instance.ctrlProjektInformation._Projekt._Projektinformationen._ProjektbezeichnungDirectory);
                        }
                    } else if (checkEditUnterHauptprojektordner.Checked == true) {
                        retVal = Path.Combine(WelvaNix.Pfade._Instance._HauptProjektordner,
                            MainForm._Instance.ctrlProjektInformation._Projekt._Projektinformationen._ProjektbezeichnungDirectory);
                    }
                } else {
                    retVal = _Projekt._Projektpfad;
                }
            } catch {}
            return retVal;
        }

        private void radioProjektordner_CheckedChanged(object sender, EventArgs e)
        {
            if (sender == checkEditUnterHauptprojektordner) {
                checkEditUnterAusgewaehltenOrdner.Checked = !checkEditUnterHauptprojektordner.Checked;
            }
            if (sender == checkEditUnterAusgewaehltenOrdner) {
                checkEditUnterHauptprojektordner.Checked = !checkEditUnterAusgewaehltenOrdner.Checked;
            }
            // Mirrors the recomputed path into the project held by ctrlProjektInformation so both
            // stay in step.
            lbl_ProjectPath.Text = getChoosedPath();
            if (MainForm._Instance.ctrlProjektInformation != null) {
                MainForm._Instance.ctrlProjektInformation._Projekt._Projektpfad = lbl_ProjectPath.Text;
            }
        }

        private void xctrlProjektAssistentTyp_Load(object sender, EventArgs e)
        {
            lbl_ProjectPath.Text = getChoosedPath();
            // Focus starts on the Weiter button rather than the first editor.
            layoutControl1.OptionsFocus.EnableAutoTabOrder = false;
            layoutControl1.Select();
            but_OK.Focus();
        }

        public delegate void UserClickFunction();
        public xctrlProjektAssistentTyp.UserClickFunction CurrentUserClickBackFunction = null;
        /// <summary>
        /// Handed to the next step so its back action reinstates this same instance with its
        /// current selections.
        /// </summary>
        private void setProjectAssistentNameBackClick()
        {
            MainForm._Instance.setControls(this, null);
        }

        public void SetUserClickBackFunction(xctrlProjektAssistentTyp.UserClickFunction function)
        {
            this.CurrentUserClickBackFunction = function;
        }
    }
}
