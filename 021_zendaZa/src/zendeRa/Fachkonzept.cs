/*
 * Offers profile-editing operations for a garvotorProfileMacro. The public non-virtual methods
 * either pass straight through to the profile or to macroManager._Instance, or call a virtual
 * Show…Dialog hook first. In this class the hooks show nothing: they leave ref arguments
 * unchanged, set out file names to empty and return true, so real user input only comes from an
 * override. The static _Instance field is not assigned in this class.
 */
using solvino;
using valleTia;
using ObreDex;
using System.Collections.Generic;
using System.Drawing;
using solvino.zalroRia;
using fennoNor;
using System.Windows.Forms;
using ralvelin;

namespace zendeRa
{
    public class Fachkonzept
    {
        public static Fachkonzept _Instance;

        public Fachkonzept()
        {

        }

        public virtual bool ShowPunktBearbeitenDialog(ref macroPoint Punkt)
        {
            return true;
        }

        public virtual void ShowPunktAnlegenDialog()
        {
        }

        public virtual bool ShowVariablenAnlegenDialog(ref string Name, ref double Value)
        {
            return true;
        }

        /// <summary>
        /// The default gives an empty FileName, which FlaechenLaden treats as nothing to open.
        /// </summary>
        public virtual bool ShowOpenFileDialog(string Title, string Filter, out string FileName)
        {
            FileName = "";
            return true;
        }

        /// <summary>
        /// The same holds for saving: the empty name makes FlaechenSpeichern skip saveData.
        /// </summary>
        public virtual bool ShowSaveFileDialog(string Title, string Filter, string InitialDirectory, out string FileName)
        {
            FileName = "";
            return true;
        }

        public virtual void ShowObjektAnlegenDialog(ref string Name, ref List<macroPoint> Punkte)
        {
        }

        public virtual void ShowObjektBearbeitenDialog(ref partOfMacro Flaeche)
        {
        }

        public virtual bool ShowSegmentBearbeitenDialog(ref lineSegment lineSegment)
        {
            return true;
        }

        public virtual bool ShowSegmentAnlegenDialog()
        {
            return true;
        }

        public void mirrorHorizontal(garvotorProfileMacro Profile)
        {
            Profile.mirrorHorizontal();
        }

        public void PunktBearbeiten(macroPoint Punkt)
        {
            // The dialog's result, and any new object it assigns to the ref argument, are
            // discarded here.
            ShowPunktBearbeitenDialog(ref Punkt);
        }

        public void PunktDefinieren()
        {
            ShowPunktAnlegenDialog();
        }

        public void PunktErzeugen(garvotorProfileMacro Profile, string Name, string FormulaY, string FormulaZ, macroPoint Referenzpunkt)
        {
            Profile.addPointByName(Name, FormulaY, FormulaZ, Referenzpunkt);
        }

        public void PunktAendern(garvotorProfileMacro Profile, string PunktnameZuvor, string PunktnameNeu)
        {
            Profile.editPoint(PunktnameZuvor, PunktnameNeu);
        }

        public bool PunktLoeschen(garvotorProfileMacro Profile, string name)
        {
            return Profile.removePointByName(name);
        }

        public void VariableAnlegen(garvotorProfileMacro Profile)
        {
            string VariablenName = "";
            double VariablenWert = 0d;
            // With the default hook this still calls addVariable with an empty name and 0. The
            // message returned in Meldung is ignored.
            if (ShowVariablenAnlegenDialog(ref VariablenName, ref VariablenWert))
            {
                string Meldung = "";
                Profile.addVariable(VariablenName, VariablenWert, out Meldung);
            }
        }

        public bool VariableLoeschen(garvotorProfileMacro Profile, userVariable Variable)
        {
            // Finds the variable by value, then removes it by its _Name key. It returns true
            // whenever the value was found.
            if (Profile._Variables.ContainsValue(Variable))
            {
                Profile._Variables.Remove(Variable._Name);
                return true;
            }
            return false;
        }

        public void FlaechenLaden(garvotorProfileMacro Profile)
        {
            string FileName = "";
            // Open and save use the same filter string. Open passes no start directory, while save
            // starts in the configured macro path.
            if (ShowOpenFileDialog(EncryptedStrings.Get(27167), EncryptedStrings.Get(27190), out FileName))
            {
                // The Length check covers a dialog that returns true without a file, as the
                // default hook does.
                if (FileName.Length > 0)
                {
                    Profile.openData(FileName);
                }
            }
        }

        public void FlaechenSpeichern(garvotorProfileMacro Profile)
        {
            string FileName = "";
            if (ShowSaveFileDialog(EncryptedStrings.Get(27225), EncryptedStrings.Get(27190), WelvaNix.Pfade._Instance._KonfigurationspfadMakros, out FileName))
            {
                if (FileName.Length > 0)
                {
                    Profile.saveData(FileName);
                }
            }
        }

        public bool FlaecheBearbeiten(partOfMacro Flaeche)
        {
            // Any exception thrown by the dialog is swallowed and reported only as false.
            try
            {
                ShowObjektBearbeitenDialog(ref Flaeche);
                return true;
            }
            catch
            {
                return false;
            }
        }

        public bool FlaecheAnlegen(garvotorProfileMacro Profile)
        {
            try
            {
                // The dialog starts with an empty name and an empty point list. What it writes
                // back into Name and Punkte is not used here, and the result is true unless it
                // throws.
                string Name = "";
                List<macroPoint> Punkte = new List<macroPoint>();
                ShowObjektAnlegenDialog(ref Name, ref Punkte);
                return true;
            }
            catch
            {
                return false;
            }
        }

        public bool FlaecheErzeugen(garvotorProfileMacro Profile, string Name, List<macroPoint> Punkte, Color Farbe, garvotor_ComponentType Typ, GARVOTORMaterial Material)
        {
            // addPart takes Material before Typ, the reverse of this method's parameter order.
            return Profile.addPart(Name, Punkte, Farbe, Material, Typ);
        }

        public bool FlaecheLoeschen(garvotorProfileMacro Profile, string Name)
        {
            return Profile.removePart(Name);
        }

        public bool SegmentAnlegen(garvotorProfileMacro Profile)
        {
            return ShowSegmentAnlegenDialog();
        }

        public bool SegmentBearbeiten(lineSegment editSegment)
        {
            if (ShowSegmentBearbeitenDialog(ref editSegment))
            {
                return true;
            }
            return false;
        }

        public bool SegmentLoeschen(garvotorProfileMacro Profile, string Name)
        {
            // A missing name returns false without calling Remove. Otherwise Remove's own result
            // is returned.
            if (Profile._Segments.ContainsKey(Name))
            {
                return Profile._Segments.Remove(Name);
            }
            return false;
        }

        public bool Speichern(string FileName, garvotorProfileMacro Profile, bool savefilenameUpdate = true)
        {
            // savefilenameUpdate is passed on unchanged and defaults to true.
            return macroManager._Instance.SaveData(FileName, Profile, savefilenameUpdate);
        }

        public bool Laden(string FileName, garvotorProfileMacro Profile)
        {
           // Loads into the given Profile object through the shared macroManager and returns its
           // success flag.
           return macroManager._Instance.LoadData(FileName, Profile);
        }
    }
}
