/*
 * Keeps a line-based project register in archive.inf under the log directory and reads, edits,
 * adds and removes its entries. Each entry that writeNewProjectEntry writes has six lines: a
 * "Projektdatei: " header, the "Pfad: " directory, the "Letztes Schreiben: " date and time, the
 * "Aenderungsanzahl: " count, "Letzte Aenderung: keine" and a separator line. The other methods
 * read these lines by their position after the header. A "Version: " line may also appear;
 * getElementOfFile reads it and updateActiveDirectory replaces it. Edits copy the file into
 * archive_1.inf, delete archive.inf and rename the copy to it. When archive.inf is missing, each
 * method that uses it shows a message box instead.
 */
using System;
using System.Collections;
using System.Text;
using System.IO;
using System.Diagnostics;
using System.Windows.Forms;
using BELVOLIO.Visualisierung;

namespace BELVOLIO.Datenhaltung
{
    public class Versionsverwaltung
    {
        
        #region private fields
        /// <summary>
        /// Read once when the instance is created, so a later change to easyQP.Get().LogDir does
        /// not reach this instance.
        /// </summary>
        private string logPath = Visualisierung.easyQP.Get().LogDir;
        #endregion


        public Versionsverwaltung()
        {
        }

        #region public methods
        /// <summary>
        /// Removes register entries whose project file no longer exists at its recorded path. Names
        /// are gathered while archive.inf is open and deleted only after the reader is disposed,
        /// because deleteProjektEntry rewrites and replaces that same file.
        /// </summary>
        public void checkForInvalidDirectoryEntries()
        {
            string str = "";
            string projectFileName = "";
            string projectPath = "";
            ArrayList fnames = new ArrayList();

            if (File.Exists(logPath + "\\" + "archive.inf") == true)
            {
                using (StreamReader sr = new StreamReader(logPath + "\\" + "archive.inf", Encoding.UTF8))
                {
                    while (sr.Peek() > -1)
                    {
                        str = sr.ReadLine();
                        if (str.StartsWith("Projektdatei: ") == true)
                        {
                            // Substring(14) drops the 14-character "Projektdatei: " prefix. The
                            // next line is taken as the path, cut after its fifth character, and
                            // Trim removes the space left over from "Pfad: ".
                            projectFileName = str.Substring(14).Trim();
                            str = sr.ReadLine();
                            projectPath = str.Substring(5).Trim();
                            try
                            {
                                // A project file missing at path plus backslash plus name marks
                                // the entry for removal after reading ends.
                                if (File.Exists(projectPath + "\\" + projectFileName) == false)
                                    fnames.Add(projectFileName);
                            }
                            catch (Exception e)
                            {
                                System.Console.WriteLine("The process failed: " + e.StackTrace + "\n" + e.Message);
                                MessageBox.Show("Beim prüfen des Systems auf mögliche Fehleinträge in der Projekteintragsdatei, ist es zu einem Fehler gekommen!\nBitte überprüfen Sie um welche Datei es sich dabei handelt und starten sie das Programm danach erneut!\n(evtl. Projek lösche und neu anlegen)", "Fehler in Datensicherungsdatei!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            }
                        }
                    }
                }
            }
            else
            {
                MessageBox.Show("Das für die Aktivitäten des Programms benötigte Verzeichnis \nLogFiles (Teil der easyQP-Datenhaltung) konnte nicht gefunden werden! Auf eine Sicherung der (evtl. vorhandenen) Projektdateien kann nicht ausgewertet werden!\nBitte überprüfen Sie die Installation des Programms.", "Nicht verfügbare Datenhaltung!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }

            for (int i = 0; i < fnames.Count; i++)
            {
                deleteProjektEntry(fnames[i].ToString());
            }
        }

        /// <summary>
        /// The first match decides. "Directory" gives the Pfad value of the entry named fileName.
        /// "LastVersion" joins that Pfad value with the Aenderungsanzahl line from its ninth
        /// character on, separated by " | ". "Fileversion" ignores fileName and returns the text
        /// after the first space of the first "Version: " line. No match, any other element or a
        /// missing file gives an empty string.
        /// </summary>
        public string getElementOfFile(string fileName, string element)
        {
            string str = "";
            string elementValue = "";
            if (File.Exists(logPath + "\\" + "archive.inf") == true)
            {
                using (StreamReader sr = new StreamReader(logPath + "\\" + "archive.inf", Encoding.UTF8))
                {
                    while (sr.Peek() > -1)
                    {
                        str = sr.ReadLine();
                        if (str.StartsWith("Projektdatei: ") == true)
                        {
                            str = str.Substring(14).Trim();
							if (str == fileName)
							{
                                switch (element)
                                {
                                    case "Directory":
                                        str = sr.ReadLine();
                                        elementValue = str.Substring(5).Trim();
                                        return elementValue;
                                    case "LastVersion":
                                        // Three reads follow: Pfad, then Letztes Schreiben, which
                                        // is skipped, then Aenderungsanzahl.
                                        str = sr.ReadLine();
                                        elementValue = str.Substring(5).Trim();
                                        str = sr.ReadLine();
                                        str = sr.ReadLine();
                                        elementValue = elementValue + " | " + str.Substring(8).Trim();
                                        return elementValue;
								}
							}
                        }
                        // Checked on every line regardless of the entry name, so the first
                        // "Version: " line in the file answers "Fileversion".
                        if (str.StartsWith("Version: ") == true)
                        {
                            if (element == "Fileversion")
                            {
                                int value = str.IndexOf(" ");
                                elementValue = str.Substring(value + 1).Trim();
                                return elementValue;
                            }
                        }
                    }
                }
            }
            else
            {
                MessageBox.Show("Das für die Aktivitäten des Programms benötigte Verzeichnis \nLogFiles (Teil der easyQP-Datenhaltung) konnte nicht gefunden werden! Auf eine Sicherung der (evtl. vorhandenen) Projektdateien kann nicht ausgewertet werden!\nBitte überprüfen Sie die Installation des Programms.", "Nicht verfügbare Datenhaltung!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            return elementValue;
        }

        /// <summary>
        /// Rewrites the entry named fileName according to element and copies every other line. The
        /// result is the new change count for "name" and an empty string in all other cases.
        /// </summary>
        public string updateExistingFileEntry(string directory, string fileName, string element)
		{
			string str = "";
			string changeCount = "";
			if (File.Exists(logPath + "\\" + "archive.inf") == true)
			{
                using (StreamReader sr = new StreamReader(logPath + "\\" + "archive.inf", Encoding.UTF8))
                {
                    using (StreamWriter sww = new StreamWriter(logPath + "\\" + "archive_1.inf", false))
                    {
						while (sr.Peek() > -1)
						{
							str = sr.ReadLine();
							if (str.StartsWith("Projektdatei: ") == true)
							{
								str = str.Substring(14).Trim();
								if (str == fileName)
								{
                                    switch (element)
                                    {
                                        // Sets the path to directory and the write time to now,
                                        // raises the count by one and copies the Letzte Aenderung
                                        // line. Example: "Aenderungsanzahl: 4" is cut after its
                                        // 18-character prefix, parsed as 4 and written back as 5,
                                        // and "5" is returned.
                                        case "name":
                                            sww.WriteLine("Projektdatei: " + str);
                                            str = sr.ReadLine();
                                            sww.WriteLine("Pfad: " + directory);
                                            str = sr.ReadLine();
                                            sww.WriteLine("Letztes Schreiben: " + DateTime.Now.ToLongDateString() + " | " + DateTime.Now.ToLongTimeString());
                                            str = sr.ReadLine();
                                            str = str.Substring(18).Trim();
                                            int nummer = int.Parse(str);
                                            nummer++;
                                            changeCount = nummer.ToString();
                                            sww.WriteLine("Aenderungsanzahl: " + nummer.ToString());
                                            str = sr.ReadLine();
                                            sww.WriteLine(str);
                                            str = "";
                                            break;
                                        // Copies path, write time and count unchanged and resets
                                        // the last-change line to "Letzte Aenderung: keine".
                                        case "directory":
                                            sww.WriteLine("Projektdatei: " + str);
                                            str = sr.ReadLine();
                                            sww.WriteLine(str);
                                            str = sr.ReadLine();
                                            sww.WriteLine(str);
                                            str = sr.ReadLine();
                                            sww.WriteLine(str);
                                            str = sr.ReadLine();
                                            sww.WriteLine("Letzte Aenderung: keine");
                                            str = "";
                                            break;
                                        // Sets path and write time as for "name" but writes a
                                        // count of 1 whatever the old value was; changeCount stays
                                        // empty.
                                        case "checkIn":
                                            sww.WriteLine("Projektdatei: " + str);
                                            str = sr.ReadLine();
                                            sww.WriteLine("Pfad: " + directory);
                                            str = sr.ReadLine();
                                            sww.WriteLine("Letztes Schreiben: " + DateTime.Now.ToLongDateString() + " | " + DateTime.Now.ToLongTimeString());
                                            str = sr.ReadLine();
                                            str = str.Substring(8).Trim();
                                            int nummer1 = 1;
                                            sww.WriteLine("Aenderungsanzahl: " + nummer1.ToString());
                                            str = sr.ReadLine();
                                            sww.WriteLine(str);
                                            str = "";
                                            break;
                                    }
								}
								else
								{
									// Headers of other entries are written back with the trimmed
									// name, and clearing str keeps the write below from repeating
									// the line.
									sww.WriteLine("Projektdatei: " + str);
									str = "";
								}
							}
							// An empty str marks a line that has already been written, so blank
							// lines in the source are dropped as well.
							if (str != "")
							{
								sww.WriteLine(str);
							}
						}
					}
				}
				// The swap only runs after both using blocks have closed their streams, since the
				// reader holds archive.inf open until then.
				File.Delete(logPath + "\\" + "archive.inf");
				File.Move(logPath + "\\" + "archive_1.inf", logPath + "\\" + "archive.inf");
			}
			else
			{
				MessageBox.Show("Das für die Aktivitäten des Programms benötigte Verzeichnis \nLogFiles (Teil der easyQP-Datenhaltung) konnte nicht gefunden werden! Auf eine Sicherung der (evtl. vorhandenen) Projektdateien kann nicht ausgewertet werden!\nBitte überprüfen Sie die Installation des Programms.", "Nicht verfügbare Datenhaltung!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}
			return changeCount;
		}


        /// <summary>
        /// Replaces the text of every "Version: " line with directory. The line right after a
        /// replaced one is copied without being checked. If the Version line is the last line,
        /// ReadLine gives null and WriteLine writes an empty line.
        /// </summary>
        public void updateActiveDirectory(string directory)
		{
			
			string str = "";
			if (File.Exists(logPath + "\\" + "archive.inf") == true)
			{
                using (StreamReader sr = new StreamReader(logPath + "\\" + "archive.inf", Encoding.UTF8))
                {
                    using (StreamWriter sww = new StreamWriter(logPath + "\\" + "archive_1.inf", false))
                    {
						while (sr.Peek() > -1)
						{
							str = sr.ReadLine();
							if (str.StartsWith("Version: ") == true)
							{
								str = "Version: " + directory;
								sww.WriteLine(str);
								str = sr.ReadLine();
							}
							sww.WriteLine(str);
						}
					}
				}
				File.Delete(logPath + "\\" + "archive.inf");
				File.Move(logPath + "\\" + "archive_1.inf", logPath + "\\" + "archive.inf");
			}
			else
			{
				MessageBox.Show("Das für die Aktivitäten des Programms benötigte Verzeichnis \nLogFiles (Teil der easyQP-Datenhaltung) konnte nicht gefunden werden! Auf eine Sicherung der (evtl. vorhandenen) Projektdateien kann nicht ausgewertet werden!\nBitte überprüfen Sie die Installation des Programms.", "Nicht verfügbare Datenhaltung!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}
		}

        /// <summary>
        /// Appends an entry with a count of 0 and never creates archive.inf. It does not look for
        /// an entry with the same name; checkForNewFileName reports that.
        /// </summary>
        public void writeNewProjectEntry(string directory, string fileName)
		{
			
			if (File.Exists(logPath + "\\" + "archive.inf") == true)
			{
                using (StreamWriter syt = new StreamWriter(logPath + "\\" + "archive.inf", true, Encoding.UTF8))
				{
				
							syt.WriteLine("Projektdatei: " + fileName);
							syt.WriteLine("Pfad: " + directory);
							syt.WriteLine("Letztes Schreiben: " + DateTime.Now.ToLongDateString() + " | " + DateTime.Now.ToLongTimeString());
							syt.WriteLine("Aenderungsanzahl: " + "0");
							syt.WriteLine("Letzte Aenderung: keine");
							syt.WriteLine("----------" + "#");
					
				}
			}
			else
			{
				MessageBox.Show("Das für die Aktivitäten des Programms benötigte Verzeichnis \nLogFiles (Teil der easyQP-Datenhaltung) konnte nicht gefunden werden! Auf eine Sicherung der (evtl. vorhandenen) Projektdateien kann nicht ausgewertet werden!\nBitte überprüfen Sie die Installation des Programms.", "Nicht verfügbare Datenhaltung!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}
		}

        public void deleteProjektEntry(string fileName)
		{
			
			string str = "";
			if (File.Exists(logPath + "\\" + "archive.inf") == true)
			{
                using (StreamReader sr = new StreamReader(logPath + "\\" + "archive.inf", Encoding.UTF8))
                {
                    using (StreamWriter sww = new StreamWriter(logPath + "\\" + "archive_1.inf", false))
                    {
						while (sr.Peek() > -1)
						{
							str = sr.ReadLine();
							if (str.StartsWith("Projektdatei: ") == true)
							{
								if (str.Substring(14).Trim() == fileName)
								{
									// Six reads skip the five remaining lines of the entry and
									// land on the line after it, normally the next header. That
									// line is written unchanged without its own name being
									// compared. If the deleted entry is the last one, the sixth
									// read gives null and an empty line is written.
									for (int i = 0; i < 6; i++)
									{
										str = sr.ReadLine();
									}
								}
								sww.WriteLine(str);
							}
							else
							{
								sww.WriteLine(str);
							}
						}
					}
				}
				File.Delete(logPath + "\\" + "archive.inf");
				File.Move(logPath + "\\" + "archive_1.inf", logPath + "\\" + "archive.inf");
			}
			else
			{
				MessageBox.Show("Das für die Aktivitäten des Programms benötigte Verzeichnis \nLogFiles (Teil der easyQP-Datenhaltung) konnte nicht gefunden werden! Auf eine Sicherung der (evtl. vorhandenen) Projektdateien kann nicht ausgewertet werden!\nBitte überprüfen Sie die Installation des Programms.", "Nicht verfügbare Datenhaltung!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}
		}

        /// <summary>
        /// Returns false as soon as a header carries fileName. It returns true when no header does,
        /// and also when archive.inf is missing.
        /// </summary>
        public bool checkForNewFileName(string fileName)
		{
			
			bool return_Value = true;
			string str = "";
			if (File.Exists(logPath + "\\" + "archive.inf") == true)
			{
                using (StreamReader sr = new StreamReader(logPath + "\\" + "archive.inf", Encoding.UTF8))
                {
                    while (sr.Peek() > -1)
                    {
                        str = sr.ReadLine();
                        if (str.StartsWith("Projektdatei: ") == true)
                        {
                            str = str.Substring(14).Trim();
                            if (str == fileName)
                            {
                                return_Value = false;
                                return return_Value;
                            }
                        }
                    }
                }
			}
			else
			{
				MessageBox.Show("Das für die Aktivitäten des Programms benötigte Verzeichnis \nLogFiles (Teil der easyQP-Datenhaltung) konnte nicht gefunden werden! Auf eine Sicherung der (evtl. vorhandenen) Projektdateien kann nicht ausgewertet werden!\nBitte überprüfen Sie die Installation des Programms.", "Nicht verfügbare Datenhaltung!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}
			return return_Value;
		}

        #endregion
    }
}
