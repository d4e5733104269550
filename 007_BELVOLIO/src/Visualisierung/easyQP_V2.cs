/*
 * Opens a project into the form, either through a file dialog (XML project or exchange file) or
 * from a path passed in by an external caller or the recent-files list. Before loading, a project
 * file that does not sit in a folder of its own name is moved into one. Exchange files are
 * converted to XML first. The chosen path ends up in strFileToLoad, actProjDirName, projDir and
 * actProjFileName, and later steps and the recent-files menu read these fields. The project is
 * then read into ds, missing rows, columns and identifiers are filled in, the configuration is
 * reloaded, and the tree, bindings and toolbars are rebuilt.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Diagnostics;
using System.Windows.Forms;
using System.Text;
using System.Xml.XPath;
using System.Resources;
using System.Drawing.Imaging;
using QPBERECHNUNG = BELVOLIO.Fachkonzept.Mengenberechnung;
using QPKONVERTIERUNG = BELVOLIO.Datenhaltung.Konvertierung;
using QPXMLVERWALTUNG = BELVOLIO.Datenhaltung.XMLVerwaltung;
using QPTABELLENVERWALTUNG = BELVOLIO.Datenhaltung.Tabellenverwaltung;
using QPVERSIONSVERWALTUNG = BELVOLIO.Datenhaltung.Versionsverwaltung;
using DevExpress.XtraEditors;
using solvino;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraPrinting;
using telneDor.Client;
using DevExpress.XtraBars;
using BELVOLIO.Visualisierung;
using System.Linq;

namespace BELVOLIO.Visualisierung
{
	/// <summary>
	/// Class for the TabForm easyQP, where user can make calculations with measured cross profiles,
	/// for example varify turning points,
	///     define the width of cross profiles referring to the tender documents
	///     calculate volumes between 2 cross profiles
	///     flatten sites
	///     define the amount of 'Anlagenschichten'
	///     compare measured cross profiles with plan data
	/// Several datatables were designed by the tab form to store results and settings for the user.
	/// </summary>
	public partial class easyQP : System.Windows.Forms.Form
	{
		/// <summary>
		/// Loads the selected project XML file or converts and loads a selected REB file.
		/// </summary>
		/// <param name="fileToLoad">File to load</param>
		private void loadProjektClick(string fileToLoad)
		{
			// Decides how a loose file is relocated: true moves it into a subfolder named after
			// the file, false renames it after the folder it already sits in.
			bool isremountPossible = false;
			bool isREBFile = false;

			// Cleared for the duration of the load and set again only on the last lines of the
			// method, so any early return leaves it false.
			isInitialTreeViewLoaded = false;

			// A new version-management object is created on every call, and its directory entries
			// are checked before any lookup below.
			verV = new QPVERSIONSVERWALTUNG();
			verV.checkForInvalidDirectoryEntries();

			using (OpenFileDialog dlgOpenFile = new OpenFileDialog())
			{
				// strFileToLoad is the path later handed to fillDataSet. isAnotherOpen gates the
				// whole loading section; when it stays false, only the toolbars are reset.
				string strFileToLoad = "";
				bool isAnotherOpen = false;

				// An empty argument means interactive opening through the dialog. Any other value
				// is a path supplied by the caller.
				if (fileToLoad == "")
				{
					dlgOpenFile.Title = "Configure views";
					dlgOpenFile.Filter = "Projects (*.xml)|*.xml|Exchange files (*.easyqp)|*.easyqp";

					// The dialog starts in the stored active directory when one is recorded and
					// still exists, otherwise in projDir.
					if (verV.getElementOfFile(czActiveDirectory, czElementOfFile) == "")
						dlgOpenFile.InitialDirectory = projDir;
					else
					{
						dlgOpenFile.InitialDirectory = verV.getElementOfFile(czActiveDirectory, czElementOfFile);
						if (!Directory.Exists(dlgOpenFile.InitialDirectory))
							dlgOpenFile.InitialDirectory = projDir;
					}

					// The helpers are created before the dialog is shown because konv is already
					// needed to read the project name out of an exchange file.
					mber = new QPBERECHNUNG(this);
					konv = new QPKONVERTIERUNG(this);
					xmlV = new QPXMLVERWALTUNG(this);
					tabV = new QPTABELLENVERWALTUNG(this);
					constructionErrorDialog = new ConstructionErrorDialog(this);

					dlgOpenFile.Multiselect = false;

					if (dlgOpenFile.ShowDialog() == DialogResult.OK)
					{
						string tempStrOldProject = "";
						string tempStrNewProject = "";
						string tempStrNewProjectDir = "";
						string actProjDirTemp = "";
						string tempStrPureProjectDirName = "";

						// Only the exact endings ".easyqp" and ".easyQP" select the exchange-file
						// branch; any other file goes down the XML branch.
						if (dlgOpenFile.FileName.Substring(dlgOpenFile.FileName.Length - 7) == ".easyqp" ||
							dlgOpenFile.FileName.Substring(dlgOpenFile.FileName.Length - 7) == ".easyQP")
						{
							actProjDirTemp = dlgOpenFile.FileName.Substring(0, dlgOpenFile.FileName.Length - 8);
							isREBFile = true;

							// For exchange files, the last path segment is replaced by the project
							// name stored inside the file, so the derived folder is named after
							// the project, not the file. A path without any backslash cancels the
							// load.
							int tempI3 = actProjDirTemp.LastIndexOf(@"\");
							if (tempI3 != -1)
							{
								// The placeholder "Projektname" cancels the load. An empty name
								// asks the user through ChangeProjektName, and that name is also
								// passed to the conversion later as tempStrOldProject.
								if (konv.retrieveProjektNameFromREB(dlgOpenFile.FileName) != "Projektname")
									if (konv.retrieveProjektNameFromREB(dlgOpenFile.FileName) != "")
										actProjDirTemp = actProjDirTemp.Substring(0, tempI3 + 1) + konv.retrieveProjektNameFromREB(dlgOpenFile.FileName);
									else
									{
										// The rename dialog is prefilled with the file's own name
										// segment.
										ChangeProjektName tempDiagN = new ChangeProjektName(actProjDirTemp.Substring(tempI3 + 1));
										tempDiagN.ShowDialog();

										tempStrOldProject = tempDiagN.ProjektName;
										actProjDirTemp = actProjDirTemp.Substring(0, tempI3 + 1) + tempDiagN.ProjektName;
									}
								else
									return;
							}
							else
								return;
						}
						else
						{
							// For XML files, the four characters of ".xml" are cut off to get the
							// path without extension.
							actProjDirTemp = dlgOpenFile.FileName.Substring(0, dlgOpenFile.FileName.Length - 4);
							isREBFile = false;
						}

						// The file counts as already in place when its name equals its folder
						// name. For example, "C:\Proj\Bau\Bau.xml" splits into segments ending in
						// "Bau","Bau", so nothing is moved and the chosen file is loaded directly.
						string[] tempArrayProject = actProjDirTemp.Split(new string[] { @"\" }, 50, StringSplitOptions.RemoveEmptyEntries);
						bool isInProjectDirectory = false;
						if (tempArrayProject.Length > 1)
							if (tempArrayProject[tempArrayProject.Length - 1].ToString() == tempArrayProject[tempArrayProject.Length - 2].ToString())
							{
								tempStrNewProject = dlgOpenFile.FileName;
								isInProjectDirectory = true;
							}

						if (!isInProjectDirectory)
						{
							// tempS2 is the bare project name, and tempI is the position of the
							// last separator in the extension-less path.
							string tempS2 = tempArrayProject[tempArrayProject.Length - 1].ToString();
							int tempI = actProjDirTemp.LastIndexOf(@"\");

							if (tempI != -1)
							{
								// A separator at index 2 means the file sits directly in a drive
								// root. For example, "C:\Bau" has its last backslash at index 2.
								// There is no parent folder to reuse there, so remounting is
								// chosen without asking.
								if (tempI == 2)
									isremountPossible = true;
								else
								{
									// Yes moves the file into a subfolder named after it, No
									// reuses the containing folder, and Cancel aborts the whole
									// load.
									DialogResult tempDiag7 = MessageBox.Show("Remount",
										"unbekannte Meldung",
										MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);

									if (tempDiag7 == DialogResult.Yes)
										isremountPossible = true;
									else if (tempDiag7 == DialogResult.No)
										isremountPossible = false;
									else
										return;
								}

								if (isremountPossible)
								{
									// Both branches compute the same target; only a missing folder
									// is created. For example, "D:\Daten\Bau.xml" becomes
									// "D:\Daten\Bau\Bau.xml".
									if (Directory.Exists(actProjDirTemp.Substring(0, tempI + 1) + tempS2))
									{
										tempStrNewProjectDir = actProjDirTemp.Substring(0, tempI + 1) + tempS2;
										tempStrNewProject = tempStrNewProjectDir + @"\" + tempS2 + ".xml";
									}
									else
									{
										tempStrNewProjectDir = actProjDirTemp.Substring(0, tempI + 1) + tempS2;
										tempStrNewProject = tempStrNewProjectDir + @"\" + tempS2 + ".xml";
										DirectoryInfo DIprojDirN = Directory.CreateDirectory(tempStrNewProjectDir);
									}
								}
								else
								{
									// Without remounting, the containing folder is the project
									// folder and the file is renamed after it. For example,
									// "D:\Daten\Bau.xml" becomes "D:\Daten\Daten.xml".
									tempStrNewProjectDir = actProjDirTemp.Substring(0, tempI);
									int j2 = tempStrNewProjectDir.LastIndexOf(@"\");
									if (j2 != -1)
										tempStrPureProjectDirName = tempStrNewProjectDir.Substring(j2 + 1);
									tempStrNewProject = tempStrNewProjectDir + @"\" + tempStrPureProjectDirName + ".xml";
								}

								// Only XML files are moved here. Exchange files stay where they
								// are, because the conversion further down produces the XML.
								if (!isREBFile)
								{
									// With remounting, an existing target file is deleted so the
									// move can replace it. Without remounting, an existing target
									// stops the load instead of overwriting it.
									if (File.Exists(tempStrNewProject) & isremountPossible)
									{
										File.Delete(tempStrNewProject);
									}
									else if (File.Exists(tempStrNewProject) && !isremountPossible)
									{
										MessageBox.Show("file exists"
											+ tempStrNewProject + "file already exists. File cannot be renamed.",
											"unbekannte Meldung",
											MessageBoxButtons.OK, MessageBoxIcon.Stop);
										return;
									}

									// The backup next to the old location is removed, because a
									// new backup is created in the project folder after loading.
									File.Move(dlgOpenFile.FileName, tempStrNewProject);
									if (File.Exists(dlgOpenFile.FileName + ".bak"))
										File.Delete(dlgOpenFile.FileName + ".bak");
								}

								actProjDirName = tempStrNewProjectDir;

								try
								{
									// Copies the image whose path is stored in the configuration's
									// "area" field into the project folder as a JPEG. It draws the
									// image onto a bitmap cleared to white first. Any failure,
									// such as a missing row or file, is swallowed so it never
									// stops the load.
									Image imageFromFileTemp = Image.FromFile(dsCfg.Tables["ProjektDV"].Rows[0]["area"].ToString(), true);
									Bitmap bitMapFromImageTemp = new Bitmap(imageFromFileTemp);
									Graphics gfxBmpTemp = Graphics.FromImage(bitMapFromImageTemp);

									gfxBmpTemp.Clear(Color.White);
									gfxBmpTemp.DrawImage(imageFromFileTemp, 0, 0, imageFromFileTemp.Width, imageFromFileTemp.Height);
									bitMapFromImageTemp.Save(ActProjectDirName + CON_PROJ_IMAGE, ImageFormat.Jpeg);
									imageFromFileTemp.Dispose();
								}
								catch (Exception)
								{ }
							}
						}

						// In the in-place case this is the chosen file itself; otherwise it is the
						// target computed above. Everything before the last backslash becomes the
						// project folder, and the rest becomes the file name.
						int tempI2 = tempStrNewProject.LastIndexOf(@"\");

						actProjDirName = tempStrNewProject.Substring(0, tempI2);
						projDir = ActProjectDirName;
						actProjFileName = tempStrNewProject.Substring(tempI2 + 1).Trim();

						// The branch follows the file type detected above, not the filter index
						// the dialog returns.
						if (!isREBFile)
						{
							strFileToLoad = tempStrNewProject;

							// A version of "?" marks the file as unreadable; the invalid-file flag
							// is set and the load ends.
							string tempS = xmlV.retrieveVersionNumber(strFileToLoad);
							if (tempS == "?")
							{
								MessageBox.Show("unreadable file",
									"Fehler", MessageBoxButtons.OK, MessageBoxIcon.Stop);
								hasInvalidProjectFile = true;
								isAnotherOpen = false;
								return;
							}

							// The directory entry for this file carries a version after its last
							// "V:". An entry "abcV:5.1" splits into "abc" and "5.1". When that
							// version differs from the file's own version, the user is asked
							// whether to correct the entry; anything but OK aborts.
							string actProjFileNameTemp = verV.getElementOfFile(actProjFileName, czDateInformation);
							int i = actProjFileNameTemp.LastIndexOf("V:");
							if (i > -1)
							{
								string tempS1 = actProjFileNameTemp.Substring(0, i);
								string tempS2 = actProjFileNameTemp.Substring(i + 2);

								if (tempS != tempS2)
								{
									if (MessageBox.Show("Versionsabweichung im Eintrag " + tempS1 + @"\" +
										actProjFileName + "\r\n soll der Eintrag entsprechend für aktuelles Projekt berichtigt werden?")
										== DialogResult.OK)
									{
										string tempStrR = verV.updateExistingFileEntry(tempS1, actProjFileName, Pfad_messsysteme_tsc_verzeichnis);
									}
									else
										return;
								}
							}

							isAnotherOpen = true;
						}
						else if (isREBFile)
						{
							// REBToXML returns the path of the generated XML, or "error", which
							// ends the load. On success, the parent of the project folder becomes
							// the active directory, and the project is recorded under its ".xml"
							// name.
							strFileToLoad = konv.REBToXML(dlgOpenFile.FileName, tempStrOldProject);

							if (strFileToLoad != "error")
							{
								// Cuts projDir at its last backslash, which leaves the folder that
								// contains the project folder.
								int tempLastIndex1 = projDir.LastIndexOf(@"\");
								string tempStr2 = projDir.Substring(0, tempLastIndex1);
								actProjFileName = actProjFileName.Replace(".easyqp", ".xml");
								verV.updateActiveDirectory(tempStr2);
								verV.writeNewProjectEntry(projDir, actProjFileName);
								isAnotherOpen = true;
							}
							else
								return;
						}
					}
					else
						return;
				}
				else
				{
					if (fileToLoad != "")
					{
						// External calls take the path as given: no existence check, no moving.
						// For "D:\P\Bau\Bau.xml", the folder becomes "D:\P\Bau" and the file name
						// "Bau.xml".
						if (isExternalCall)
						{
							string tempOpenProjectDir = fileToLoad;

							int tempLastIndex = tempOpenProjectDir.LastIndexOf(@"\");
							actProjDirName = tempOpenProjectDir.Substring(0, tempLastIndex);
							projDir = ActProjectDirName;
							actProjFileName = tempOpenProjectDir.Substring(tempLastIndex + 1).Trim();
							strFileToLoad = fileToLoad;

							mber = new QPBERECHNUNG(this);
							konv = new QPKONVERTIERUNG(this);
							xmlV = new QPXMLVERWALTUNG(this);
							tabV = new QPTABELLENVERWALTUNG(this);
							constructionErrorDialog = new ConstructionErrorDialog(this);
							isAnotherOpen = true;
						}
						else
						{
							// Recent-list entries use the same in-place test as the dialog branch,
							// but without any prompts. A file that no longer exists leaves
							// isAnotherOpen false, so nothing is loaded.
							string tempRecentProjectFile = fileToLoad;

							if (File.Exists(tempRecentProjectFile))
							{
								string tempRecentProjectDir = "";
								string tempRecentNewProject = "";
								// Drops the four characters of ".xml" before splitting the path
								// into segments.
								string tempRecentPathNoExt = tempRecentProjectFile.Substring(0, tempRecentProjectFile.Length - 4);

								string[] tempRecentPathParts = tempRecentPathNoExt.Split(new string[] { @"\" }, 50, StringSplitOptions.RemoveEmptyEntries);
								bool isInProjectDirectory = false;
								if (tempRecentPathParts.Length > 1)
									if (tempRecentPathParts[tempRecentPathParts.Length - 1].ToString() == tempRecentPathParts[tempRecentPathParts.Length - 2].ToString())
									{
										tempRecentNewProject = fileToLoad;
										tempRecentProjectDir = tempRecentNewProject.Substring(0, tempRecentNewProject.LastIndexOf(@"\"));
										isInProjectDirectory = true;
									}

								if (!isInProjectDirectory)
								{
									string tempRecentProjectName = tempRecentPathParts[tempRecentPathParts.Length - 1].ToString();
									int tempRecentSeparator = tempRecentPathNoExt.LastIndexOf(@"\");

									if (tempRecentSeparator != -1)
									{
										// The folder is created when it does not exist yet. An
										// existing folder is reused, and the file is moved into it
										// unless a project file is already there.
										if (!Directory.Exists(tempRecentPathNoExt.Substring(0, tempRecentSeparator + 1) + tempRecentProjectName))
										{
											tempRecentProjectDir = tempRecentPathNoExt.Substring(0, tempRecentSeparator + 1) + tempRecentProjectName;
											tempRecentNewProject = tempRecentProjectDir + @"\" + tempRecentProjectName + ".xml";
											DirectoryInfo DIrecentProjDir = Directory.CreateDirectory(tempRecentProjectDir);

											File.Move(fileToLoad, tempRecentNewProject);
											if (File.Exists(fileToLoad + ".bak"))
												File.Delete(fileToLoad + ".bak");

											// The folder is set before the image copy so that the
											// JPEG lands in the new project folder.
											actProjDirName = tempRecentProjectDir;

											try
											{
												Image imageFromFileRecent = Image.FromFile(dsCfg.Tables["ProjektDV"].Rows[0]["area"].ToString(), true);
												Bitmap bitMapFromImageRecent = new Bitmap(imageFromFileRecent);
												Graphics gfxBmpRecent = Graphics.FromImage(bitMapFromImageRecent);

												gfxBmpRecent.Clear(Color.White);
												gfxBmpRecent.DrawImage(imageFromFileRecent, 0, 0, imageFromFileRecent.Width, imageFromFileRecent.Height);
												bitMapFromImageRecent.Save(ActProjectDirName + CON_PROJ_IMAGE, ImageFormat.Jpeg);
												imageFromFileRecent.Dispose();
											}
											catch (Exception)
											{ }
										}
										else
										{
											tempRecentProjectDir = tempRecentPathNoExt.Substring(0, tempRecentSeparator + 1) + tempRecentProjectName;
											tempRecentNewProject = tempRecentProjectDir + @"\" + tempRecentProjectName + ".xml";
											// When the folder already holds a project file of that
											// name, that file is loaded and the chosen file stays
											// where it was.
											if (!File.Exists(tempRecentNewProject))
												File.Move(fileToLoad, tempRecentNewProject);
										}
									}
								}

								// Splits the final target into project folder and file name, the
								// same way as in the dialog branch.
								int tempLastIndex = tempRecentNewProject.LastIndexOf(@"\");
								actProjDirName = tempRecentNewProject.Substring(0, tempLastIndex);
								projDir = ActProjectDirName;
								actProjFileName = tempRecentNewProject.Substring(tempLastIndex + 1).Trim();
								strFileToLoad = tempRecentNewProject;

								// The helpers are recreated here as well, because this path skips
								// their creation in the dialog branch.
								mber = new QPBERECHNUNG(this);
								konv = new QPKONVERTIERUNG(this);
								xmlV = new QPXMLVERWALTUNG(this);
								tabV = new QPTABELLENVERWALTUNG(this);
								constructionErrorDialog = new ConstructionErrorDialog(this);
								isAnotherOpen = true;
							}
							else
								isAnotherOpen = false;
						}
					}
				}

				if (isAnotherOpen)
				{
					// An empty configuration project table gets a default row with a panel width
					// of 172 and mode "DEFAULT". The configuration file is written immediately.
					if (dsCfg.Tables[CON_PROJECTDV].Rows.Count == 0)
					{
						DataRow newConfigFormXROW = this.dsCfg.Tables[CON_PROJECTDV].NewRow();
						newConfigFormXROW["formx"] = 172;
						newConfigFormXROW["mode"] = "DEFAULT";
						this.dsCfg.Tables[CON_PROJECTDV].Rows.Add(newConfigFormXROW);
						this.dsCfg.WriteXml(configDir + "\\easyQPConfiguration.config");
					}
					// The panel width is restored only from a non-empty, positive stored value.
					if (dsCfg.Tables[CON_PROJECTDV].Rows[0]["formx"].ToString() != "")
						if (int.Parse(dsCfg.Tables[CON_PROJECTDV].Rows[0]["formx"].ToString()) > 0)
							panel2.Width = int.Parse(dsCfg.Tables[CON_PROJECTDV].Rows[0]["formx"].ToString());

					// These two reads expect a row to exist already. The two tables below get a
					// default row when they are empty.
					graphicControlMain.SetConstructionBarDock(dsCfg.Tables[CON_CONSTRUCTIONBARDV].Rows[0]["mode"].ToString());

					drawModePoints = dsCfg.Tables[CON_DRAWMODEPOINTSDV].Rows[0]["mode"].ToString();

					// When no row exists, a new row is stored with "AllStationsInactive"; when a
					// row exists, its mode is taken over.
					if (dsCfg.Tables[CON_DRAWMODESTATIONSDV].Rows.Count > 0)
						stationSelectMode = dsCfg.Tables[CON_DRAWMODESTATIONSDV].Rows[0]["mode"].ToString();
					else
					{
						dsCfg.Tables[CON_DRAWMODESTATIONSDV].Rows.Add(dsCfg.Tables[CON_DRAWMODESTATIONSDV].NewRow());
						dsCfg.Tables[CON_DRAWMODESTATIONSDV].Rows[0]["mode"] = "AllStationsInactive";
					}

					// Same pattern as above, with "complete" as the stored default.
					if (dsCfg.Tables[CON_POINTTEXTAPPEARANCEDV].Rows.Count > 0)
						pointTextAppearance = dsCfg.Tables[CON_POINTTEXTAPPEARANCEDV].Rows[0]["mode"].ToString();
					else
					{
						dsCfg.Tables[CON_POINTTEXTAPPEARANCEDV].Rows.Add(dsCfg.Tables[CON_POINTTEXTAPPEARANCEDV].NewRow());
						dsCfg.Tables[CON_POINTTEXTAPPEARANCEDV].Rows[0]["mode"] = "complete";
					}

					// Writing here keeps any default rows added above for later sessions.
					dsCfg.WriteXml(configDir + "\\easyQPConfiguration.config");

					// Lets pending paint messages run, so the closed dialog is repainted before
					// the wait cursor appears.
					Application.DoEvents();
					this.Cursor = Cursors.WaitCursor;
					bool configIsOutdated = false;

					// Rows are cleared before reading. A null result from fillDataSet returns with
					// ds still cleared.
					ds.Clear();
					try
					{
						isProjLoaded = false;
						// A null result means the project could not be read. The method leaves
						// with the default cursor restored.
						var loadedDs = tabV.fillDataSet(strFileToLoad, false, hasInvalidProjectFile, isProjLoaded, false);

						if (loadedDs == null)
						{
							this.Cursor = Cursors.Default;
							return;
						}
						ds = loadedDs;

						// Files that lack the ConstructionComment column get it added, so later
						// code can read that column on every station and point row.
						if (!ds.Tables[CON_STATIONSDV].Columns.Contains("ConstructionComment"))
						{
							ds.Tables[CON_STATIONSDV].Columns.Add("ConstructionComment", typeof(string));
						}

						if (!ds.Tables[CON_POINTSDV].Columns.Contains("ConstructionComment"))
						{
							DataColumn dc = ds.Tables[CON_POINTSDV].Columns.Add("ConstructionComment", typeof(string));
						}

						// A missing system row is created, and its HorizonBenutzt value is taken
						// from the first project row.
						if (ds.Tables[CON_SYSTEMDV].Rows.Count == 0)
						{
							ds.Tables[CON_SYSTEMDV].Rows.Add(ds.Tables[CON_SYSTEMDV].NewRow());
							ds.Tables[CON_SYSTEMDV].Rows[0]["HorizonBenutzt"] = ds.Tables[CON_PROJECTDV].Rows[0]["HorizonBenutzt"].ToString();
						}

						if (ds.Tables[CON_PROJECTDV].Rows.Count == 0)
						{
							ds.Tables[CON_PROJECTDV].Rows.Add(ds.Tables[CON_PROJECTDV].NewRow());
							ds.Tables[CON_PROJECTDV].Rows[0]["HorizonBenutzt"] = ds.Tables[CON_PROJECTDV].Rows[0]["HorizonBenutzt"].ToString();
						}

						// A project name ending in ".easyqp" is kept as lboProjectName; any other
						// name is kept as gaebProjectName. The other of the two is blanked.
						if (ds.Tables[CON_PROJECTDV].Rows[0]["ProjektName"].ToString().EndsWith(".easyqp"))
						{
							lboProjectName = ds.Tables[CON_PROJECTDV].Rows[0]["ProjektName"].ToString();
							gaebProjectName = "";
						}
						else
						{
							lboProjectName = "";
							gaebProjectName = ds.Tables[CON_PROJECTDV].Rows[0]["ProjektName"].ToString();
						}

						// Every horizon without a settings row gets one, with its eight display
						// colours copied from the first row of the configured colours.
						for (int i = 0; i < ds.Tables[CON_HORIZONTEDV].Rows.Count; i++)
							if (createFilteredSortedDataTable(CON_HORIZONTESETDV, "Horizontkennung=" + ds.Tables[CON_HORIZONTEDV].Rows[i]["Horizontkennung"].ToString(), "", "", null).Rows.Count == 0)
							{
								DataRow newRow = ds.Tables[CON_HORIZONTESETDV].NewRow();
								newRow["AnzeigeH1Farbe"] = dsCfg.Tables[CON_COLORSDV].Rows[0]["AnzeigeH1Farbe"].ToString();
								newRow["AnzeigeH2Farbe"] = dsCfg.Tables[CON_COLORSDV].Rows[0]["AnzeigeH2Farbe"].ToString();
								newRow["AnzeigeH3Farbe"] = dsCfg.Tables[CON_COLORSDV].Rows[0]["AnzeigeH3Farbe"].ToString();
								newRow["AnzeigeH4Farbe"] = dsCfg.Tables[CON_COLORSDV].Rows[0]["AnzeigeH4Farbe"].ToString();
								newRow["AnzeigeH5Farbe"] = dsCfg.Tables[CON_COLORSDV].Rows[0]["AnzeigeH5Farbe"].ToString();
								newRow["AnzeigeH6Farbe"] = dsCfg.Tables[CON_COLORSDV].Rows[0]["AnzeigeH6Farbe"].ToString();
								newRow["AnzeigeH7Farbe"] = dsCfg.Tables[CON_COLORSDV].Rows[0]["AnzeigeH7Farbe"].ToString();
								newRow["AnzeigeH8Farbe"] = dsCfg.Tables[CON_COLORSDV].Rows[0]["AnzeigeH8Farbe"].ToString();
								newRow["Horizontkennung"] = ds.Tables[CON_HORIZONTEDV].Rows[i]["Horizontkennung"].ToString();
								ds.Tables[CON_HORIZONTESETDV].Rows.Add(newRow);
							}

						// Only the first settings row is checked; an empty eighth colour is
						// replaced by EMPTYSTRING.
						if (ds.Tables[CON_HORIZONTESETDV].Rows.Count > 0)
							if (ds.Tables[CON_HORIZONTESETDV].Rows[0]["AnzeigeH8Farbe"].ToString() == "")
								ds.Tables[CON_HORIZONTESETDV].Rows[0]["AnzeigeH8Farbe"] = EMPTYSTRING;

						// Each removal sets i to -1, so the loop increment restarts the scan at
						// the first row. For rows ["a","","b",""], the row at index 1 is removed,
						// the scan restarts, and then the last empty row is removed.
						for (int i = 0; i < ds.Tables[CON_FORMSETTINGSDV].Rows.Count; i++)
							if (ds.Tables[CON_FORMSETTINGSDV].Rows[i]["istbefestigt"].ToString().Trim() == "")
							{
								ds.Tables[CON_FORMSETTINGSDV].Rows.RemoveAt(i);
								i = -1;
							}

						string tempS3 = "";

						// Here i-- rechecks the same index after a removal, so neighbouring empty
						// rows are removed as well.
						for (int i = 0; i < ds.Tables[CON_HORIZONTEDETAILSDV].Rows.Count; i++)
							if (ds.Tables[CON_HORIZONTEDETAILSDV].Rows[i]["Name"].ToString() == "")
							{
								ds.Tables[CON_HORIZONTEDETAILSDV].Rows.RemoveAt(i);
								i--;
							}

						// Checks whether the project table has a ProgrammVersion column at all.
						// hasVersionTag is only set to true in this method.
						for (int i = 0; i < ds.Tables[CON_PROJECTDV].Columns.Count; i++)
							if (ds.Tables[CON_PROJECTDV].Columns[i].ColumnName.ToString() == "ProgrammVersion")
							{
								hasVersionTag = true;
								break;
							}

						if (!hasVersionTag)
						{
							MessageBox.Show("Das Projekt, welches Sie öffnen wollen ist mit einer älteren Version von QP erstellt worden." +
								FileVersionInfo.GetVersionInfo(Application.ExecutablePath).FileVersion.ToString() +
								" . Bitte Eingaben, insbesondere Tiefstpunkte und Effmengen, kontrollieren und »Abrechnungsmodus prüfen« aktivieren.");

							configIsOutdated = true;
						}
						else
						{
							tempS3 = ds.Tables[CON_PROJECTDV].Rows[0]["ProgrammVersion"].ToString();
							if (tempS3 == "")
							{
								tempS3 = "< 5.07.16.5";
								configIsOutdated = true;
							}

							// Any version that differs from the running executable triggers the
							// warning and is replaced by the current version. A version starting
							// with "<" also marks the configuration as outdated.
							if (tempS3 != FileVersionInfo.GetVersionInfo(Application.ExecutablePath).FileVersion.ToString())
							{
								MessageBox.Show("Das Projekt, welches Sie öffnen wollen ist mit einer älteren Version von QP erstellt worden.(" +
									tempS3 + ") Bitte Eingaben, insbesondere Tiefstpunkte und Effmengen, kontrollieren und »Abrechnungsmodus prüfen« aktivieren. (Aktuelle Programmversion: " +
									FileVersionInfo.GetVersionInfo(Application.ExecutablePath).FileVersion.ToString() + ")",
									"Achtung!", MessageBoxButtons.OK, MessageBoxIcon.Information);

								ds.Tables[CON_PROJECTDV].Rows[0]["ProgrammVersion"] = FileVersionInfo.GetVersionInfo(Application.ExecutablePath).FileVersion.ToString();

								if (tempS3.Substring(0, 1) == "<")
									configIsOutdated = true;
							}
						}

						// Outdated, externally opened and converted projects pass through
						// renameEmptyPointMeanings with empty arguments.
						if (configIsOutdated || isExternalCall || isREBFile)
							renameEmptyPointMeanings("", "", new string[0]);

						// For each unit-station row, an element row with the same Elementkennung
						// is added if missing. An empty CalcOrderToPos gets a marker:
						// CalcOrderToPos_notFound when the calc-order file has that table,
						// otherwise CalcOrderToPos_noCalcOrderFile. BGKSPosition then becomes the
						// integer before the first dot of LVPosNr, so "12.0040" gives 12.
						if (ds.Tables[CON_USTATIONSDV].Rows.Count > 0)
						{
							bool invalidCalcOrder = false;
							string calcOrderNumber = "";
							int tempTBFindIndex = -1;
							DataSet dsTemp = new DataSet();

							bool calcOrderFound = false;
							if (File.Exists(ActProjectDirName + CalcOrderFileName))
								dsTemp.ReadXml(ActProjectDirName + CalcOrderFileName);

							DataView calcOrderRows = new DataView(ds.Tables[CON_ELEMENTS]);
							for (int i = 0; i < ds.Tables[CON_USTATIONSDV].Rows.Count; i++)
							{
								calcOrderRows.RowFilter = "Elementkennung=" + ds.Tables[CON_USTATIONSDV].Rows[i]["Elementkennung"].ToString() + "";

								if (calcOrderRows.Count == 0)
								{
									ds.Tables[CON_ELEMENTS].Rows.Add(ds.Tables[CON_ELEMENTS].NewRow());
									ds.Tables[CON_ELEMENTS].Rows[ds.Tables[CON_ELEMENTS].Rows.Count - 1]["Elementkennung"] = ds.Tables[CON_USTATIONSDV].Rows[i]["Elementkennung"].ToString();
								}

								calcOrderFound = false;
								if (ds.Tables[CON_USTATIONSDV].Rows[i]["CalcOrderToPos"].ToString().Trim() == "")
								{
									if (dsTemp.Tables.Count > 0 && dsTemp.Tables.Contains(CON_BGKSTABLE))
									{
										for (int j = 0; j < dsTemp.Tables[CON_BGKSTABLE].Rows.Count; j++)
											if (dsTemp.Tables[CON_BGKSTABLE].Rows[j]["Position"].ToString() == ds.Tables[CON_USTATIONSDV].Rows[0]["LVPosNr"].ToString())
											{
												ds.Tables[CON_USTATIONSDV].Rows[i]["CalcOrderToPos"] = CalcOrderToPos_notFound;
												calcOrderFound = true;
												break;
											}

										if (!calcOrderFound)
											ds.Tables[CON_USTATIONSDV].Rows[i]["CalcOrderToPos"] = CalcOrderToPos_notFound;
									}
									else
										ds.Tables[CON_USTATIONSDV].Rows[i]["CalcOrderToPos"] = CalcOrderToPos_noCalcOrderFile;

									ds.Tables[CON_USTATIONSDV].Rows[i]["BGKSPosition"] = ds.Tables[CON_USTATIONSDV].Rows[i]["Elementkennung"].ToString();
								}

								calcOrderNumber = ds.Tables[CON_USTATIONSDV].Rows[i]["LVPosNr"].ToString();
								tempTBFindIndex = calcOrderNumber.IndexOf(".");
								// An LVPosNr without a dot leaves BGKSPosition as it was and
								// triggers the fill-up pass below.
								if (tempTBFindIndex == -1)
									invalidCalcOrder = true;
								else
									ds.Tables[CON_USTATIONSDV].Rows[i]["BGKSPosition"] = int.Parse(calcOrderNumber.Substring(0, tempTBFindIndex).Trim());
							}

							// Once any LVPosNr had no dot, every unit-station row with an empty
							// BGKSPosition gets a value from tabV.getTableIDValue for that column.
							if (invalidCalcOrder)
							{
								int iTemp = 0;
								while (iTemp < ds.Tables[CON_USTATIONSDV].Rows.Count)
								{
									if (ds.Tables[CON_USTATIONSDV].Rows[iTemp]["BGKSPosition"].ToString() == "")
										ds.Tables[CON_USTATIONSDV].Rows[iTemp]["BGKSPosition"] = tabV.getTableIDValue(ds.Tables[CON_USTATIONSDV], "BGKSPosition").ToString();
									iTemp++;
								}
							}
						}

						// Only the first row is tested. When it has no Horizonttypkennung, all
						// rows are numbered 0, 1, 2 in order, so the column can act as primary key
						// below.
						if (ds.Tables[CON_PROJECTIONDATA_DIRHORIZONT].Rows.Count > 0)
						{
							if (ds.Tables[CON_PROJECTIONDATA_DIRHORIZONT].Rows[0]["Horizonttypkennung"].ToString() == "")
							{
								int iTemp = 0;
								while (iTemp < ds.Tables[CON_PROJECTIONDATA_DIRHORIZONT].Rows.Count)
								{
									ds.Tables[CON_PROJECTIONDATA_DIRHORIZONT].Rows[iTemp]["Horizonttypkennung"] = iTemp.ToString();
									iTemp++;
								}
							}
						}

						if (ds.Tables[CON_HORIZONTTYPEDV].Rows.Count > 0)
						{
							if (ds.Tables[CON_HORIZONTTYPEDV].Rows[0]["Horizonttypkennung"].ToString() == "")
							{
								int iTemp = 0;
								while (iTemp < ds.Tables[CON_HORIZONTTYPEDV].Rows.Count)
								{
									ds.Tables[CON_HORIZONTTYPEDV].Rows[iTemp]["Horizonttypkennung"] = iTemp.ToString();
									iTemp++;
								}
							}
						}

						// Assigning a primary key requires unique, non-null values; a duplicate
						// throws and ends in the catch below, which reports the file as possibly
						// damaged.
						DataColumn[] columnsPK = new DataColumn[1];
						columnsPK[0] = ds.Tables[CON_PROJECTIONDATA_DIRHORIZONT].Columns["Horizonttypkennung"];

						ds.Tables[CON_PROJECTIONDATA_DIRHORIZONT].PrimaryKey = columnsPK;

						// The horizon-type key is prepared here but assigned only after the
						// duplicate scan, so that the scan can report offending numbers first.
						DataColumn[] columnsPK3 = new DataColumn[1];
						columnsPK3[0] = ds.Tables[CON_HORIZONTTYPEDV].Columns["Horizonttypkennung"];

						if (fennoNor.fenreNo.BetaINI.FileExists())
						{
							if (!ds.Tables[CON_HORIZONTTYPEDV].Columns["Horizonttypkennung"].Unique)
							{
								// Collects numbers seen more than once. Ids 0,1,1,2,2 produce the
								// message list "1 ,2". Values that do not parse as integers are
								// skipped.
								Dictionary<int, int> checkList = new Dictionary<int, int>();
								List<int> doubleValues = new List<int>();
								for (int i = 0; i < ds.Tables[CON_HORIZONTTYPEDV].Rows.Count; i++)
								{
									int iTemp2 = 0;
									if (int.TryParse(ds.Tables[CON_HORIZONTTYPEDV].Rows[i]["Horizonttypkennung"].ToString(), out iTemp2))
									{
										if (checkList.ContainsKey(iTemp2))
											doubleValues.Add(iTemp2);
										else
											checkList.Add(iTemp2, iTemp2);
									}
								}

								if (doubleValues.Count > 0)
								{
									System.Text.StringBuilder myStrBul = new System.Text.StringBuilder();

									for (int j = 0; j < doubleValues.Count; j++)
									{
										int currenIDtNumber = doubleValues[j];
										myStrBul.Append(currenIDtNumber);

										if (j < doubleValues.Count - 1)
											myStrBul.Append(" ,");
									}

									garvotorMessageBox.ShowMessage("Ungültige Horizontnummern:" +
										Environment.NewLine + myStrBul.ToString(),
										"Horizonnummern prüfen", null);
								}
							}
						}

						ds.Tables[CON_HORIZONTTYPEDV].PrimaryKey = columnsPK3;

						// Without service positions, an empty station row and an empty
						// unit-station row are added. The positions are then copied from the
						// configuration, taking OZ, Kurztext and Einheit.
						if (ds.Tables[CON_LEISTUNGSPOSITIONEN].Rows.Count == 0)
						{
							DataRow drowEmpty = ds.Tables[CON_STATIONSDV].NewRow();
							drowEmpty["HorizonBenutzt"] = ds.Tables[CON_PROJECTDV].Rows[0]["HorizonBenutzt"].ToString();
							drowEmpty["Anmerkung"] = EMPTYSTRING;
							ds.Tables[CON_STATIONSDV].Rows.Add(drowEmpty);

							DataRow drowEmpty1 = ds.Tables[CON_USTATIONSDV].NewRow();
							drowEmpty1["Anmerkung"] = EMPTYSTRING;
							drowEmpty1["Hauptuntergrund"] = EMPTYSTRING;

							ds.Tables[CON_USTATIONSDV].Rows.Add(drowEmpty1);

							ds.Tables[CON_LEISTUNGSPOSITIONEN].Clear();

							DataRow svRow;
							for (int i = 0; i < dsCfg.Tables[CON_LEISTUNGSPOSITIONEN].Rows.Count; i++)
							{
								svRow = ds.Tables[CON_LEISTUNGSPOSITIONEN].NewRow();
								svRow["OZ"] = dsCfg.Tables[CON_LEISTUNGSPOSITIONEN].Rows[i]["OZ"].ToString();
								svRow["Kurztext"] = dsCfg.Tables[CON_LEISTUNGSPOSITIONEN].Rows[i]["Kurztext"].ToString();
								svRow["Einheit"] = dsCfg.Tables[CON_LEISTUNGSPOSITIONEN].Rows[i]["Einheit"].ToString();
								svRow["Hauptuntergrund"] = EMPTYSTRING;
								ds.Tables[CON_LEISTUNGSPOSITIONEN].Rows.Add(svRow);
							}
						}

						// Runs after all repairs above, so it sees the completed tables.
						storeXMLFile();

						// The folder containing the project folder is stored as the active
						// directory, which is where the next open dialog starts.
						int dir = projDir.LastIndexOf(@"\");
						string tempStr1 = projDir.Substring(0, dir);
						verV.updateActiveDirectory(tempStr1);

						// From here on, these four columns are mapped to XML attributes instead of
						// elements whenever the dataset is written.
						ds.Tables[CON_HORIZONTTYPEDV].Columns["Horizonttypkennung"].ColumnMapping = MappingType.Attribute;
						ds.Tables[CON_PROJECTIONDATA_DIRHORIZONT].Columns["Horizonttyp"].ColumnMapping = MappingType.Attribute;
						ds.Tables[CON_USTATIONSDV].Columns["UTMNr"].ColumnMapping = MappingType.Attribute;
						ds.Tables[CON_FORMSETTINGSDV].Columns["Elementeintrag"].ColumnMapping = MappingType.Attribute;

						// Import and export menu items are disabled once a project has been read.
						miREBImport.Enabled = false;
						miREBExport.Enabled = false;
						hasInvalidProjectFile = false;
					}
					catch (Exception excp)
					{
						// Any failure while reading or repairing ends here. The table names are
						// logged to the console, the project is flagged invalid, and the default
						// cursor is restored.
						DialogResult tempDG = MessageBox.Show("Projekt kann nicht geöffnet werden, da die Datei beschädigt sein könnte.\n" +
							excp.Message +
							"\n\nBitte prüfen Sie, ob Ihr aktuelles Projekt schreibgeschützt eingebunden ist.",
							"Fehler",
							MessageBoxButtons.OK, MessageBoxIcon.Stop);

						Console.WriteLine("Tabellennamen sind:");
						for (int i = 0; i < ds.Tables.Count; i++)
							Console.WriteLine(ds.Tables[i].TableName.ToString());
						Console.WriteLine("Fehlermeldung: Projektfile fehlerhaft");

						hasInvalidProjectFile = true;
						this.Cursor = Cursors.Default;
						return;
					}

					isNullDS = false;

					actProjName = ds.Tables[CON_PROJECTDV].Rows[0]["ProjektName"].ToString();
					isSurfaceCalculated = false;

					// The executable's file version is parsed into its four parts, which are shown
					// in the title.
					Version tempVersion2 = new Version(FileVersionInfo.GetVersionInfo(Application.ExecutablePath).FileVersion);

					string tempS2 = "Querprofil Version " + tempVersion2.Major.ToString() + "." + tempVersion2.Minor.ToString() + "." + tempVersion2.Build.ToString() + "." + tempVersion2.Revision.ToString();

					// Above 200 characters in total, only the last folder segment is shown.
					// Substring keeps the leading backslash, so the title ends in "\Bau\Bau.xml".
					// When there is no backslash, the title is left unchanged.
					if (ActProjectDirName.Length + actProjFileName.Length > 200)
					{
						int dir1 = ActProjectDirName.LastIndexOf(@"\");
						if (dir1 > -1)
							this.Text = "easyQP: " + tempS2 + " - Projekt: " + ActProjectDirName.Substring(dir1) + @"\" + actProjFileName;
					}

					else
						this.Text = "easyQP: " + tempS2 + " - Projekt: " + ActProjectDirName + @"\" + actProjFileName;

					tbRootName.Text = ds.Tables[CON_PROJECTDV].Rows[0]["ProjektName"].ToString();
					tRootBaustelle.Text = ds.Tables[CON_PROJECTDV].Rows[0]["Baustelle"].ToString();
					tRootAuftraggeber.Text = ds.Tables[CON_PROJECTDV].Rows[0]["Auftraggeber"].ToString();

					// The backup is created only once; an existing ".bak" file is kept as it is.
					if (!File.Exists(projDir + @"\" + actProjFileName + ".bak"))
						File.Copy(projDir + @"\" + actProjFileName, projDir + @"\" + actProjFileName + ".bak");

					try
					{
						// The serialization container is pointed at the project folder and loaded
						// before the mask controls read project values.
						sytaTec.SerializationContainer._Instance._DirectoryPath = actProjDirName;
						sytaTec.SerializationContainer._Instance.Laden();

						setMaskControlsByProjectValue();

						// The configuration is read again from disk. A null result ends the whole
						// process.
						dsCfg = tabV.fillDataSet(configDir + "\\easyQPConfiguration.config", true, hasInvalidProjectFile, isProjLoaded, false);
						if (dsCfg == null)
							Environment.Exit(0);

						// Only "X" or an empty value is accepted for readOnly; any other value
						// just shows a warning.
						string tempSTemp = dsCfg.Tables[CON_READ_ONLY].Rows[0]["readOnly"].ToString();
						if (tempSTemp != "X")
							if (tempSTemp != "")
								MessageBox.Show("'readOnly' unbekannter Eintrag:'" + tempSTemp + "' gelesen.\nMögliche Einträge sind nur 'X' oder ''", "Achtung!", MessageBoxButtons.OK, MessageBoxIcon.Information);

						dsConst = tabV.fillConstSetAtLoad(configDir + "\\easyQPConstructionConfiguration.config");

						// The tree is built and expanded, then the root node and the first
						// settings tab are selected.
						loadTreeNodes();
						expandTreeNodes("", "");

						tvQuerprofil.SelectedNode = rootNode;
						tabControlProjektSettings.SelectedIndex = 0;

						#region isRemoveOutdated
						// For project rows with an empty ElementIDRef, unit-station rows whose
						// UTMNr equals that empty value are deleted. An empty HorizonBenutzt is
						// set to false.
						DataRow[] tempDrows;
						for (int i = 0; i < ds.Tables[CON_PROJECTDV].Rows.Count; i++)
						{
							if (ds.Tables[CON_PROJECTDV].Rows[i]["ElementIDRef"].ToString().Trim() == "")
							{
								tempDrows = ds.Tables[CON_USTATIONSDV].Select("UTMNr='" + ds.Tables[CON_PROJECTDV].Rows[i]["ElementIDRef"].ToString() + "'");

								for (int j = 0; j < tempDrows.Length; j++)
								{
									tempDrows[j].Delete();
								}
							}

							if (ds.Tables[CON_PROJECTDV].Rows[i]["HorizonBenutzt"].ToString() == "")
								ds.Tables[CON_PROJECTDV].Rows[i]["HorizonBenutzt"] = false;
						}

						#endregion

						formatTableValues();

						// Starts a fresh single-column table for surface horizons on every load.
						surfaceHorizonTable = new DataTable();
						DataColumn colSc = surfaceHorizonTable.Columns.Add("TempSurface", typeof(string));

						// Bindings are set after all table repairs, so the controls see the final
						// tables.
						setDataBindingsFD();
						setDataBindingsPos();

						setDgSurfaceEntries();

						// FDCreateOption picks the set of boxes to fill with the strings "10"
						// through "89", which is 80 items. "Advanced" fills six boxes; any other
						// value fills the four simple ones.
						if (FDCreateOption == "Advanced")
						{
							comboBoxFDHO1Advanced.Items.Clear();
							for (int i = 10; i < 90; i++)
								comboBoxFDHO1Advanced.Items.Add(i.ToString());

							comboBoxFDHO2Advanced.Items.Clear();
							for (int i = 10; i < 90; i++)
								comboBoxFDHO2Advanced.Items.Add(i.ToString());

							comboBoxFDHU1Advanced.Items.Clear();
							for (int i = 10; i < 90; i++)
								comboBoxFDHU1Advanced.Items.Add(i.ToString());

							comboBoxFDHU2Advanced.Items.Clear();
							for (int i = 10; i < 90; i++)
								comboBoxFDHU2Advanced.Items.Add(i.ToString());

							comboBoxFDHLAdvanced.Items.Clear();
							for (int i = 10; i < 90; i++)
								comboBoxFDHLAdvanced.Items.Add(i.ToString());

							comboBoxFDHRAdvanced.Items.Clear();
							for (int i = 10; i < 90; i++)
								comboBoxFDHRAdvanced.Items.Add(i.ToString());
						}
						else
						{
							comboBoxFDHOSimple.Items.Clear();
							for (int i = 10; i < 90; i++)
								comboBoxFDHOSimple.Items.Add(i.ToString());

							comboBoxFDHUSimple.Items.Clear();
							for (int i = 10; i < 90; i++)
								comboBoxFDHUSimple.Items.Add(i.ToString());

							comboBoxFDHLSimple.Items.Clear();
							for (int i = 10; i < 90; i++)
								comboBoxFDHLSimple.Items.Add(i.ToString());

							comboBoxFDHRSimple.Items.Clear();
							for (int i = 10; i < 90; i++)
								comboBoxFDHRSimple.Items.Add(i.ToString());
						}

						// The horizon settings grid is bound to a view sorted by Name descending,
						// and its DarstellungIDREf column is hidden.
						dataViewHorizonSettings = new DataView(ds.Tables[CON_DARSTELLUNGSDV]);
						dataViewHorizonSettings.Sort = "Name desc";
						dgSettingsHorizonte.DataSource = dataViewHorizonSettings;
						dgSettingsHorizonte.DefaultCellStyle = defaultStyle;
						dgSettingsHorizonte.AutoGenerateColumns = false;
						dgSettingsHorizonte.Columns["DarstellungIDREf"].Visible = false;

						drawGraphicsEmpty();

						// The project is marked as unstored right after loading, so that it is
						// treated as changed.
						hasUnstoredProject = true;

						activateRecorderToolbar(2);
						#region PL_TRANSLATION_DEL_CELLTYPE
						activateConstructionToolbar(1);
						#endregion
						enableToolStripButtons("disable", "", ref buttonArray, ref menuItemArray, false);
					}
					catch (Exception excp)
					{
						DialogResult tempDG = MessageBox.Show("Projekt kann nicht geöffnet werden, da die Datei beschädigt sein könnte.\n" +
							excp.Message +
							"\n\nBitte prüfen Sie, ob Ihr aktuelles Projekt schreibgeschützt eingebunden ist.",
							"Fehler",
							MessageBoxButtons.OK, MessageBoxIcon.Stop);
						hasInvalidProjectFile = true;
						return;
					}

					Application.DoEvents();
					this.Cursor = Cursors.Default;
				}
				else
				{
					// Nothing was opened, so the toolbars are reset in the same way as after a
					// successful load.
					activateRecorderToolbar(2);
					#region PL_TRANSLATION_DEL_CELLTYPE
					activateConstructionToolbar(1);
					#endregion

					enableToolStripButtons("disable", "", ref buttonArray, ref menuItemArray, false);
				}
			}

			// Reached after a completed load or when no project was opened; the early returns
			// above skip it.
			isInitialTreeViewLoaded = true;

			// The recent-files menu is updated from actProjFileName and actProjDirName, which
			// still hold their earlier values when nothing was opened.
			enableRecentlyUsedMenuItems(actProjFileName, actProjDirName, false);
			this.ResizeRedraw = true;
		}
	}
}
