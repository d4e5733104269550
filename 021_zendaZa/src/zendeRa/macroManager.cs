/*
 * Keeps one lazily created shared instance that maps horizon type names to GARVOTOR_horizonType
 * values, lets the user pick a macroPoint interactively, and saves or loads a garvotorProfileMacro
 * through SerializationTool. The static name table is filled only on the first read of _Instance,
 * so the table-based lookups need that read to have happened first. pickMacroPoint needs setGrafic
 * to have been called with a graphics module. Loading clears the macro, reads the file, rebuilds
 * the macro's internal links and then takes the macro name from the file name. Save and load
 * report failure as false instead of throwing.
 */
using DevExpress.Utils.VisualEffects;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Mask;
using DevExpress.XtraSplashScreen;
using lorlaZa;
using caldero;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Security;
using System.Windows.Forms;
using ICSharpCode.SharpZipLib.Tar;
using ICSharpCode.SharpZipLib.GZip;
using static zendeRa.lineSegment;

namespace zendeRa 
{
	public class macroManager
	{
		private static macroManager instance;
		private graphicDataSourceModule nGI;
		
		/// <summary>
		/// Keys are the German names, each spelled like its enum member, and Sonstige has no entry;
		/// filled by fillHorTypeDict.
		/// </summary>
		public static Dictionary<string, GARVOTOR_horizonType> horizonTypeDict;
		
		
		
		#region singleton-----------
		public macroManager()
		{
		}
		
		public static macroManager _Instance {
			get {
				if (instance == null) {
					instance = new macroManager();
					fillHorTypeDict();
				}
				return instance;
			}
		}
		#endregion
		
		public void setGrafic(graphicDataSourceModule nGI)
		{
			this.nGI = nGI;
		}
		
		/// <summary>
		/// Linear search that returns the key of the first entry whose value equals type, so values
		/// with no entry, such as Sonstige, give "".
		/// </summary>
		public string getStringByHorizonType(GARVOTOR_horizonType type)
		{
			foreach (var item in horizonTypeDict) {
				if(item.Value.Equals(type)){
					return item.Key;
				}
			}
			return "";
		}
		
		/// <summary>
		/// Uses an exact, case-sensitive key match; unknown names fall back to Standard, while
		/// getSegmentTypeFromString gives Sonstige for the same input.
		/// </summary>
		public GARVOTOR_horizonType getHorizonTypeByString(string name)
		{
			if(horizonTypeDict.ContainsKey(name))
				return horizonTypeDict[name];
			return GARVOTOR_horizonType.Standard;
		}
		
		/// <summary>
		/// Matches on the enum member name from ToString rather than on the key; because the keys
		/// here equal those names, both lookups agree for every listed name.
		/// </summary>
		public GARVOTOR_horizonType getHorizonTypeByEnumString(string name)
		{
			foreach (var item in horizonTypeDict) {
				if(item.Value.ToString().Equals(name)){
					return item.Value;
				}
			}
			return GARVOTOR_horizonType.Standard;
		}
		
		
		/// <summary>
		/// Add throws on a repeated key, so each name may appear only once; called only from
		/// _Instance.
		/// </summary>
		private static void fillHorTypeDict()
		{
			horizonTypeDict = new Dictionary<string, GARVOTOR_horizonType>();
			horizonTypeDict.Add("Frostschutz", GARVOTOR_horizonType.Frostschutz);
			horizonTypeDict.Add("Urgelände", GARVOTOR_horizonType.Urgelände);
			horizonTypeDict.Add("Oberfläche", GARVOTOR_horizonType.Oberfläche);
			horizonTypeDict.Add("Planum", GARVOTOR_horizonType.Planum);
			horizonTypeDict.Add("Standard", GARVOTOR_horizonType.Standard);
			horizonTypeDict.Add("Mutterbodenabtrag", GARVOTOR_horizonType.Mutterbodenabtrag);
			horizonTypeDict.Add("Mutterbodenandeckung_links", GARVOTOR_horizonType.Mutterbodenandeckung_links);
			horizonTypeDict.Add("Mutterbodenandeckung_rechts", GARVOTOR_horizonType.Mutterbodenandeckung_rechts);
			horizonTypeDict.Add("UnterkanteAFB", GARVOTOR_horizonType.UnterkanteAFB);
			horizonTypeDict.Add("Unterkante_Binder", GARVOTOR_horizonType.Unterkante_Binder);
			horizonTypeDict.Add("Unterkante_Tragschicht", GARVOTOR_horizonType.Unterkante_Tragschicht);
		}

		/// <summary>
		/// Same names as the table but resolved by switch, so it works without the table; null or
		/// unrecognised text gives Sonstige.
		/// </summary>
		public GARVOTOR_horizonType getSegmentTypeFromString(string type)
		{
			if(type != null)
			{
				switch (type) {
					case "Frostschutz":
						return GARVOTOR_horizonType.Frostschutz;
					case "Urgelände":
						return GARVOTOR_horizonType.Urgelände;
					case "Oberfläche":
						return GARVOTOR_horizonType.Oberfläche;
					case "Planum":
						return GARVOTOR_horizonType.Planum;
					case "Standard":
						return GARVOTOR_horizonType.Standard;
					case "Mutterbodenabtrag":
						return GARVOTOR_horizonType.Mutterbodenabtrag;
					case "Mutterbodenandeckung_links":
						return GARVOTOR_horizonType.Mutterbodenandeckung_links;
					case "Mutterbodenandeckung_rechts":
						return GARVOTOR_horizonType.Mutterbodenandeckung_rechts;
					case "UnterkanteAFB":
						return GARVOTOR_horizonType.UnterkanteAFB;
					case "Unterkante_Binder":
						return GARVOTOR_horizonType.Unterkante_Binder;
					case "Unterkante_Tragschicht":
						return GARVOTOR_horizonType.Unterkante_Tragschicht;
					default:
						return GARVOTOR_horizonType.Sonstige;
				}
			}
			return GARVOTOR_horizonType.Sonstige;
		}
		
		/// <summary>
		/// Repeats the prompt on each special event; a result that is neither select nor special
		/// event ends the loop and returns null.
		/// </summary>
		public macroPoint pickMacroPoint()
		{
			graphicInteractiveContext picker = nGI.CreateInteractiveContext();
			bool looping = true;
			macroPoint ResPoint = null;
			
			while (looping)
			{
				picker.DisplayText("Punkt wählen" );
				looping = false;
				
				picker.AddSelectionByType(typeof(macroPoint));
				
				InputKind res = picker.SelectObject();
				
				if (res == InputKind.InputSpecialEvent)
				{
					// Going round again shows the prompt and adds the macroPoint selection filter
					// once more before the next pick.
					looping = true;
				}
				else if (res == InputKind.InputSelect)
				{
					try
					{
						ResPoint = (macroPoint)picker.SelectedObject;
					}
					catch
					{
						// A selected object that is not a macroPoint returns null at once.
						return null;
					}
				}
			}

			picker.CloseContext();
			return ResPoint;
		}
		
		public bool SaveData(string FileName, garvotorProfileMacro ProfileMacro, bool savefileUpdate = true)
		{
			
			// For "C:\m\Profil1.mac" the name set on the macro is "Profil1"; an exception here is
			// ignored and the write still goes ahead.
			if(savefileUpdate == true)
			{
				try
				{
					string onlyFilename  = Path.GetFileNameWithoutExtension(FileName);
					ProfileMacro.SetSaveFileNameBevorSerialization(onlyFilename);
				}
				catch
				{
				}
			}
			
			try{
				
				SerializationTool nSerializeTool = new SerializationTool();
				// The result of WriteToFile is returned, so a failed write yields false.
				bool res = nSerializeTool.WriteToFile(ProfileMacro, FileName);
				
				return res;
			}
			catch
			{
				return false;
			}
		}
		
		public bool LoadData(string FileName, garvotorProfileMacro ProfileMacro)
		{
			try
			{
				
				SerializationTool nSerializeTool = new SerializationTool();
				// Emptying the macro first keeps earlier content from mixing with the file's data;
				// after a failed read the macro is left cleared or partly filled.
				ProfileMacro.clearAll();
				
				bool res = nSerializeTool.ReadFromFile(ProfileMacro, FileName, false, false);
				
				if(res == false)
					return false;
				
				// Links are rebuilt only after a successful read, and the name is updated only
				// after that.
				createInternalReferences(ProfileMacro);
				UpdateMacroFilename(FileName, ProfileMacro);
				
				return true;
			}
			catch
			{
				return false;
			}
		}
		
		/// <summary>
		/// aktualisiert den Macronamen auf der Basis des Dateinamen beim laden einer bestehden Macrodatei
		/// </summary>
		private void UpdateMacroFilename(string FileName, garvotorProfileMacro ProfileMacro)
		{
			try{
				//Macro Dateiname ohne Erweiterung ermitteln
				string onlyFilename  = Path.GetFileNameWithoutExtension(FileName);
				
				//Macro Dateipfad und Dateiname speichern
				ProfileMacro.UpdateFileNameAfterLoading(onlyFilename);
			}
			catch
			{
			}
		}
		
		public static void createInternalReferences(garvotorProfileMacro ProfileMacro)
		{
			// The parts dictionary is fetched once and passed to the segment and point-part steps;
			// the connect calls run in this fixed order.
			Dictionary<string, partOfMacro> partOfMacroDict = ProfileMacro.GetAllMacroParts();
			
			//connect Variables to formeln
			ProfileMacro.ConnectVariales();
			
			//connect refPoints to points (origins to macroPoints)
			ProfileMacro.ConnectRefPointsByName();
			
			//connect PartOfMacro Points
			ProfileMacro.ConnectPartOfMacroPoints();

			//deklare Segment Points
			ProfileMacro.ConnectSegmentPoints(partOfMacroDict);
			
			//create PointParts from macroPoints and assign id int	
			ProfileMacro.ConnectPointParts(partOfMacroDict);
			
			if(ProfileMacro._MacroPoints.Count > 0)
			{
				macroPoint EinfuegeP = null;
				
				// The insertion point is the first point flagged _IsFirst, or else the first point
				// in the dictionary's enumeration order.
				if((EinfuegeP = ProfileMacro._MacroPoints.Values.FirstOrDefault(y => y._IsFirst == true)) != null)
					ProfileMacro.einfuegePunkt = EinfuegeP;
				else
					ProfileMacro.einfuegePunkt = ProfileMacro._MacroPoints.Values.ToList()[0];
			}

			//search for Auftritt variables
			if(ProfileMacro._Variables.Count > 0)
			{
				// X counts assignments of either kind, so the loop stops after two of them; two
				// Auftritt_Bord variables also end it, and the later one is kept.
				int X = 0;
				foreach (userVariable nVariables in ProfileMacro._Variables.Values) 
				{
					if(nVariables._Typ == userVariable.variableTyp.Auftritt_Bord)
					{
						ProfileMacro.auftrittBord = nVariables;
						X++;
					}
					if(nVariables._Typ == userVariable.variableTyp.Auftritt_Absenker)
					{
						ProfileMacro.auftrittAbsenker = nVariables;
						X++;
					}
					
					if(X == 2)
						break;
				}      
			}
		}
	}
}
