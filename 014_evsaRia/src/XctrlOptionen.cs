/*
 * Options page that loads project and global settings from JSON into check boxes and spin editors,
 * and writes them back when the user applies them. The Load handler and the restore button both go
 * through setFlags and then getBackUpSettings, so the stored values always replace whatever is on
 * screen. Server access is set up in one of two ways, chosen by the active license. One is manual
 * entry with online registration. The other reads a Base64 registration file. Either way the
 * result is stored in the shared Data.Instance and saved to a settings file in the configuration
 * folder.
 */
using System;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

using DevExpress.XtraEditors;

using telneDor.Client;

using zendaZa.garvotor_easyGis;

using WelvaNix;

using solvino;
using static solvino.JsonSerialisationStartBar;

using garvotor_Imagemanagement;

using caldero;

using fenreNo;

namespace evsaRia 
{
    public partial class XctrlOptionen : XtraUserControl
    {
        /// <summary>
        /// Both settings objects are replaced on every deserialization in
        /// DeserializeAllProjectSettings, so these initial instances are only placeholders until
        /// Load runs.
        /// </summary>
        projectSettings settings = new projectSettings();
        GlobalProjectSettings globalSettings = new GlobalProjectSettings();

        readonly int _backupCheckFileCountIndex = 0;
        readonly int _backupCheckDirSizeIndex = 1;

        public XctrlOptionen()
        {
            InitializeComponent();
            setIcons();
        }


        private void setIcons()
        {
            //. Übernehmen
            simpleButtonÜbernehmen.ImageOptions.Image = Management._Instance.GetImage("apply", true, 24, 24);
            //. Verwerfen
            simpleButtonVerwerfen.ImageOptions.Image = Management._Instance.GetImage("undo", true, 24, 24);
        }

        /// <summary>
        /// The license type decides which server group is shown; only one of the two groups is
        /// visible at a time.
        /// </summary>
        private void XctrlOptionen_Load(object sender, EventArgs e)
        {
            var v = easyLC.LicenceManager.Instance.GetActiveLicense();

            if (v != null
                && easyLC.DongleHelper.IsThalesLicense(v.Type))
            {
                layoutControlGroupEasyGis.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                layoutControlGroupRegisterEasyGis.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
            }
            else
            {
                layoutControlGroupEasyGis.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;

                // When an access URL already exists, the stored credentials are shown read-only by
                // disabling the whole manual-entry group, so a second registration needs the URL
                // to be empty.
                if (Data.Instance.AccessUrl.ToString() != string.Empty)
                {

                    this.textEditEasyGisBenutzer.Text = Data.Instance.UserName.ToString();
                    this.textEditEasyGisToken.Text = Data.Instance.UserToken.ToString();
                    this.textEditEasyGisID.Text = Data.Instance.UserID.ToString();
                    this.textEditMandant.Text = Data.Instance.Kpw.ToString();

                    layoutControlGroupEasyGis.Enabled = false;
                }

                layoutControlGroupRegisterEasyGis.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            }

            // The version shown is one below the setup version, e.g. a setup version of 12
            // displays "Version: 11"; the \n puts this note on a second line of the button text.
            this.simpleButtonCopyVorlageDateien.Text = "Vorlage Dateien vom Server auf den Client übertragen\nDie Dateien des letzten Version Stands (Version: " + (WelvaNix.Version._Instance._SetupVersionNumber -1) + ") würden erneut übertragen!";

            // setFlags must run first because it deserializes globalSettings, which
            // getBackUpSettings then reads.
            setFlags();
            getBackUpSettings();
        }

        /// <summary>
        /// Copies the stored backup limits into the editors only when their flags are set; editors
        /// whose flag is false keep their current value. The two limit check boxes share
        /// RadioGroupIndex 1, so checking one unchecks the other.
        /// </summary>
        private void getBackUpSettings()
        {
            if (globalSettings._backupCheck == true)
            {
                checkEditBackupDirectory.Checked = true;
                if (globalSettings._backupCheckFileCount == true)
                {
                    spinEditFileCount.EditValue = globalSettings._backupCheckFileCountValue;
                    checkEditMaxCountBackup.Checked = true;
                }
                if (globalSettings._backupCheckDirSize == true)
                {
                    spinEditDirSize.EditValue = globalSettings._backupCheckDirSizeValue;
                    checkEditMaxSizeBackupFolder.Checked = true;
                }
            }
        }



        /// <summary>
        /// Also runs when setFlags assigns the check box and the value changes, so MainForm's flag
        /// and the group visibility follow the loaded setting as well as user clicks.
        /// </summary>
        private void checkEditBackupDirectory_CheckedChanged(object sender, EventArgs e)
        {
            MainForm._Instance.IsBackupCheckActive = checkEditBackupDirectory.Checked;

            if (checkEditBackupDirectory.Checked == true)
            {
                layoutControlGroupBackup.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
            }
            else
            {
                layoutControlGroupBackup.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            }
        }

        /// <summary>
        /// Project flags and backup options are stored in separate objects, but both are serialized
        /// together so the files stay consistent. The main form then re-reads the main project
        /// folder.
        /// </summary>
        private void simpleButtonÜbernehmen_Click(object sender, EventArgs e)
        {
            settings.SetSettings
                (
                    checkEditProjectFolderSync.Checked,
                    checkCoordAssistant.Checked,
                    checkEdit_HardwareAcceleration.Checked
                );

            globalSettings.SetSettings
                (
                    checkEditBackupDirectory.Checked,
                    checkEditMaxCountBackup.Checked,
                    checkEditMaxSizeBackupFolder.Checked,
                    (int)spinEditFileCount.Value,
                    (int)spinEditDirSize.Value
                );
            SerializeAllProjectSettings();
            MainForm._Instance.setHauptprojektordner();
        }

        private void SerializeAllProjectSettings()
        {
            JsonSerialisationStartBar.SerializeProjectSettings(settings);
            JsonSerialisationStartBar.SerializeGlobalProjectSettings(globalSettings);
        }

        /// <summary>
        /// Discards unsaved edits by reloading both settings files, the same path used on Load.
        /// </summary>
        private void simpleButtonVerwerfen_Click(object sender, EventArgs e)
        {
            setFlags();
            getBackUpSettings();
        }

        private void setFlags()
        {
            DeserializeAllProjectSettings();

            checkEditProjectFolderSync.Checked = settings._fileWatcher;

            checkEditBackupDirectory.Checked = globalSettings._backupCheck;

            checkCoordAssistant.Checked = settings._startCoordAssistant;

            checkEdit_HardwareAcceleration.Checked = settings._hardwareAcceleration;
        }

        private void DeserializeAllProjectSettings()
        {
            settings = JsonSerialisationStartBar.DeserializeProjectSettings();
            globalSettings = JsonSerialisationStartBar.DeserializeGlobalProjectSettings();
        }

        /// <summary>
        /// Registers the manual entries, with the Mandant trimmed. Only if registration and the
        /// following credential fetch both succeed is Data.Instance saved, a message shown and the
        /// group disabled against further edits.
        /// </summary>
        private void simpleButtonEasyGisRegistrierung_Click(object sender, EventArgs e)
        {
            bool check = zendaZa.easyGIS.Basisfunktionen.Instance.registerUser(Convert.ToString(this.textEditEasyGisBenutzer.EditValue), Convert.ToString(this.textEditEasyGisToken.EditValue), Convert.ToString(this.textEditEasyGisID.EditValue),
                Convert.ToString(this.textEditMandant.EditValue).Trim());
            if (check == true)
            {
                if (zendaZa.easyGIS.Basisfunktionen.Instance.getAccessCredentials("", "") == true)
                {

                    bool s = SerializationContainer.SaveToFile(Data.Instance, WelvaNix.Pfade._Instance._Konfigurationspfad + "garvotorEasyGIS.setting");

                    DialogResult result = MessageBox.Show("Der Server wurde erfolgreich verbunden!");

                    layoutControlGroupEasyGis.Enabled = false;
                }
            }
        }

        /// <summary>
        /// The Mandant is checked before the file dialog opens, so no file is read without it.
        /// </summary>
        private void simpleButtonRegisterEasyGis_Click(object sender, EventArgs e) 
        {
            if (this.textEditMandantNetzwerk.Text.Trim() == string.Empty)
            {
                DialogResult result = garvotorMessageBox.ShowMessage("Kein Mandantname für Network vorhanden.", "Leeseinstellungen von der Registrierungsdatei übernehmen");
                return;
            }

            OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.Filter = "EasyGis Registrierungsdateien (*.connectionkey)|*.connectionkey";

            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {

                string base64 = System.IO.File.ReadAllText(openFileDialog.FileName);
                byte[] bytes;
                try
                {
                    // A file that is not valid Base64 ends here with a message and changes no
                    // settings.
                    bytes = Convert.FromBase64String(base64);
                }
                catch (FormatException)
                {
                    MessageBox.Show("Die auszuführende Datei entspricht nicht der Anforderung");
                    return;
                }
                string result = System.Text.Encoding.UTF8.GetString(bytes);
                string[] resultsplit = result.Split('|');

                // The decoded text must split into exactly four parts, in the order URL, user ID,
                // user token and access token; for example "a|b|c|d" passes, while a trailing '|'
                // gives five parts and is rejected.
                if (resultsplit.Length != 4)
                {
                    MessageBox.Show("Die auszuführende Datei entspricht nicht der Anforderung");
                    return;

                }
                Data.Instance.AccessUrl = resultsplit[0];
                Data.Instance.UserID = resultsplit[1];
                Data.Instance.UserToken = resultsplit[2];
                Data.Instance.AccessToken = resultsplit[3];
                // The Mandant comes from the text box, not from the file, and is trimmed like in
                // the manual registration.
                Data.Instance.Kpw = this.textEditMandantNetzwerk.Text.Trim();


                // Saved to the same settings file as the manual path, so both ways of registering
                // end in the same stored state.
                bool s = SerializationContainer.SaveToFile(Data.Instance, WelvaNix.Pfade._Instance._Konfigurationspfad + "garvotorEasyGIS.setting");


                MessageBox.Show("Der Server wurde erfolgreich registriert!");

                layoutControlGroupRegisterEasyGis.Enabled = false;

            }
        }

        private void simpleButtonCopyVorlageDateien_Click(object sender, EventArgs e)
        {
            MainForm._Instance.StartDatentransfer();
        }

        /// <summary>
        /// Turns on only the spin editor that matches the chosen limit; the size editor starts
        /// disabled in the designer to match the count box, which starts checked.
        /// </summary>
        private void checkEditMaxCountBackup_CheckedChanged(object sender, EventArgs e)
        {
            if (checkEditMaxCountBackup.Checked == true)
            {
                layoutControlItemMaxBackupCount.Enabled = true;
                layoutControlItemMaxDirSize.Enabled = false;
            }
            else
            {
                layoutControlItemMaxBackupCount.Enabled = false;
                layoutControlItemMaxDirSize.Enabled = true;
            }
            
        }
    }
}
