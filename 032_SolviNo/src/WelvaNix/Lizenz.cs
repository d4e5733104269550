/*
 * Imports license files into the configuration folder and reports which license file is present
 * there. Einspielen either takes a given path or asks the user through a file dialog, then moves
 * the file into place. _Lizenzpfad looks for all_*.lic before gra_*.lic in the folder that
 * Pfade._Instance._Konfigurationspfad resolves from the registry.
 */
using System.IO;

namespace WelvaNix
{
    public class Lizenz
    {
        /// <summary>
        /// Created on first read of _Instance; the public constructor still allows separate
        /// instances.
        /// </summary>
        private static Lizenz instance = null;

        #region Constructor
        public Lizenz()
        { }
        #endregion

        #region Properties
        public static Lizenz _Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new Lizenz();
                }
                return instance;
            }
        }

        /// <summary>
        /// Checks all_*.lic first, so a folder holding both kinds reports the all_ entry. The gra_
        /// branch returns the first match in the order Directory.GetFiles lists them. When neither
        /// pattern matches, the result is an empty string.
        /// </summary>
        public string _Lizenzpfad
        {
            get
            {
                if (Directory.GetFiles(Pfade._Instance._Konfigurationspfad, "all_*.lic").Length != 0)
                {
                    return Pfade._Instance._Konfigurationspfad + @"all_*.lic";
                }
                else if (Directory.GetFiles(Pfade._Instance._Konfigurationspfad, "gra_*.lic").Length != 0)
                {
                    return Directory.GetFiles(Pfade._Instance._Konfigurationspfad, "gra_*.lic")[0].ToString();
                }
                else
                {
                    return "";
                }
            }
        }
        #endregion

        #region Functions
        public bool Einspielen()
        {
            return Einspielen("");
        }

        public bool Einspielen(string licencePath)
        {
            try
            {
                string licPath = licencePath;
                // A null or empty path switches to interactive selection; a cancelled dialog
                // returns false without any message.
                if (string.IsNullOrEmpty(licPath))
                {
                    // getting licence path
                    System.Windows.Forms.OpenFileDialog openLiz = new System.Windows.Forms.OpenFileDialog();
                    openLiz.Filter = ("Lizenzen (*.lic)|*.lic");

                    if (openLiz.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                    {
                        licPath = openLiz.FileName;

                        if (openLiz.FileNames.Length == 0)
                        {
                            System.Windows.Forms.DialogResult x = System.Windows.Forms.MessageBox.Show("Es wurde keine Lizenzdatei angegeben.", "Lizenz wurde nicht eingespielt.", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                            return false;
                        }
                    }
                    else
                    {
                        return false;
                    }
                }

                // moving licence into the right path
                File.Move(licPath, Pfade._Instance._Konfigurationspfad + Path.GetFileName(licPath));
                return true;
            }
            catch
            {
                // Reached when File.Move fails, for example when the source is missing or a file
                // of that name already sits in the configuration folder, since File.Move does not
                // overwrite.
                System.Windows.Forms.DialogResult x = System.Windows.Forms.MessageBox.Show("Die Lizenz wurde nicht eingespielt. Bitte wenden Sie sich an unseren Support.", "Es ist ein Fehler beim Einspielen der Lizenz aufgetreten.", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
            }
            return false;
        }
        #endregion
    }
}
