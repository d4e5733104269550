/*
 * Copies the saved program options from the first row of a DataTable into this partial class's
 * fields and module options. The class also refreshes the text settings of its connectors, sums
 * the pipe lengths and loads a project file. A few helpers build pavement macros for an object and
 * choose the soil table for manhole cuts. The getter at the end depends on optIsAushubWieHaltung,
 * so setProgrammOptions must run before it.
 */
using System;
using System.Collections.Generic;
using System.Data;
using lorlaZa;
using solsaBex;

namespace WeldeLin
{
	public partial class WeldeLin : graphicInteractivePropertyDataBase
	{
		/// <summary>
		/// A null or empty table returns at once and leaves every field unchanged. Only row 0 is
		/// read. Columns checked with IndexOf are optional, and a missing one keeps the current
		/// field value. The other columns are read without a check, so a missing column or an
		/// unparsable value makes the Parse call throw. Fields assigned before that point keep
		/// their new values.
		/// </summary>
		public void setProgrammOptions(System.Data.DataTable dtProgrammOptions, int kdbVersionFile)
		{
			//Optionen einlesen
			if (dtProgrammOptions == null)
			{
				return;
			}
			if (dtProgrammOptions.Rows.Count == 0)
			{
				return;
			}

			// The column is added so that the unconditional read further down finds it. The new
			// cell holds DBNull, which gives an empty string, so TryParse fails and
			// optIsAushubWieHaltung becomes false.
			if (dtProgrammOptions.Columns.IndexOf("IsAushubWieHaltung") < 0)
			{
				dtProgrammOptions.Columns.Add("IsAushubWieHaltung", typeof(bool));
			}
			// Dots are turned into commas before double.Parse, which uses the current culture.
			// With a comma-decimal culture, a stored "0.15" is therefore read as 0,15.
			optDickeAuflagerRohr = double.Parse(dtProgrammOptions.Rows[0]["DickeAuflagerRohr"].ToString().Replace(".", ","));
			optDickeAuflagerSchacht = double.Parse(dtProgrammOptions.Rows[0]["DickeAuflagerSchacht"].ToString().Replace(".", ","));
			if (dtProgrammOptions.Columns.IndexOf("VOB_ab_DN") > -1)
			{
				optFromDiameter = double.Parse(dtProgrammOptions.Rows[0]["VOB_ab_DN"].ToString().Replace(".", ","));
			}
			if (dtProgrammOptions.Columns.IndexOf("UseNKTop2D") > -1)
			{
				bool wert = false;
				// This value is only used to decide whether to show the warning. Nothing is
				// stored, and a value that does not parse shows nothing.
				if (bool.TryParse(dtProgrammOptions.Rows[0]["UseNKTop2D"].ToString(), out wert))
				{
					if (wert)
					{
						garvotorMessageBox.ShowMessage("Mit diesen Einstellungen erhalten Sie keine gültigen Kanal-Objekte!" + Environment.NewLine
													+ "Erstellen Sie den Kanalplan über den \"Kanal-Manager (v2) aus Gelände 3D\"."
													+ Environment.NewLine + "Das Verwenden von Top2D ist nur für kleine Änderungen am Kanalplan geeignet.", "Hinweis", null);
					}
				}

			}
			if (dtProgrammOptions.Columns.IndexOf("BasePartDynamic") > -1)
			{
				// The presence of BasePartDynamic also controls the read of OptMinDistOK, so both
				// columns have to exist together.
				basePartDynamic = bool.Parse(dtProgrammOptions.Rows[0]["BasePartDynamic"].ToString());
				optMinDistOK = double.Parse(dtProgrammOptions.Rows[0]["OptMinDistOK"].ToString());
			}
			if (dtProgrammOptions.Columns.IndexOf("MaxPipeHightDiff") > -1)
			{
				_moduleOptions.MaxPipeHightDiff = double.Parse(dtProgrammOptions.Rows[0]["MaxPipeHightDiff"].ToString());
			}

			optDickeAuflagerHausanschl = double.Parse(dtProgrammOptions.Rows[0]["DickeAuflagerHausanschl"].ToString().Replace(".", ","));
			optDickeUeberScheitel = double.Parse(dtProgrammOptions.Rows[0]["DickeUeberScheitel"].ToString().Replace(".", ","));
			optArbeitsraumSchacht = double.Parse(dtProgrammOptions.Rows[0]["ArbeitsraumSchacht"].ToString().Replace(".", ","));
			optVerbaustaerke = double.Parse(dtProgrammOptions.Rows[0]["Verbaustaerke"].ToString().Replace(".", ","));
			optVerbauUeberstand = double.Parse(dtProgrammOptions.Rows[0]["Verbauueberstand"].ToString().Replace(".", ","));
			if (dtProgrammOptions.Columns.IndexOf("4124Neu") > -1)
			{
				// The presence of the 4124Neu column also controls the read of Verbauueberstand2.
				optVerbauUeberstand2 = double.Parse(dtProgrammOptions.Rows[0]["Verbauueberstand2"].ToString().Replace(".", ","));
				is4124Neu = bool.Parse(dtProgrammOptions.Rows[0]["4124Neu"].ToString().Replace(".", ","));
			}
			if (dtProgrammOptions.Columns.IndexOf("PipeOZSections") > -1)
			{
				// TryParse writes straight into the field and sets it to false when the text does
				// not parse. The returned bool is ignored.
				bool wert = bool.TryParse(dtProgrammOptions.Rows[0]["PipeOZSections"].ToString().Replace(".", ","), out isPipeOZSections);
			}
			if (dtProgrammOptions.Columns.IndexOf("UpperPipeCalcLimit") > -1)
			{
				// The stored integers are cast to the enums without a range check. The
				// LowerPipeCalcLimit column is expected whenever UpperPipeCalcLimit exists.
				UpperPipeCalcLimit = (UpperPipeCalcLimits)(int.Parse(dtProgrammOptions.Rows[0]["UpperPipeCalcLimit"].ToString()));
				LowerPipeCalcLimit = (LowerPipeCalcLimits)(int.Parse(dtProgrammOptions.Rows[0]["LowerPipeCalcLimit"].ToString()));
			}
			if (dtProgrammOptions.Columns.IndexOf("ConnInclElbow") > -1)
			{
				bool wert = bool.TryParse(dtProgrammOptions.Rows[0]["ConnInclElbow"].ToString().Replace(".", ","), out connInclElbow);
			}
			if (dtProgrammOptions.Columns.IndexOf("ManholeShoringType") > -1)
			{
				int wert = 0;
				// If the text does not parse, wert is set to 0, and the shoring type becomes the
				// enum value 0.
				bool test2 = int.TryParse(dtProgrammOptions.Rows[0]["ManholeShoringType"].ToString().Replace(".", ","), out wert);
				ManholeShoringType = (ManholeShoringTypes)wert;
			}
			if (dtProgrammOptions.Columns.IndexOf("OptPitSlope") > -1)
			{
				optPitSlope = double.Parse(dtProgrammOptions.Rows[0]["OptPitSlope"].ToString().Replace(".", ","));
			}
			if (dtProgrammOptions.Columns.IndexOf("OptPitCut") > -1)
			{
				optCutBack = double.Parse(dtProgrammOptions.Rows[0]["OptPitCut"].ToString().Replace(".", ","));
			}
			// Files below version 815 store a boolean BasePartAsTable. For example, version 814
			// with "True" gives PitWidth.Table. Version 815 and later store the enum's integer in
			// the PitWidth column.
			if (kdbVersionFile < 815)
			{
				if (bool.Parse(dtProgrammOptions.Rows[0]["BasePartAsTable"].ToString()))
				{
					PitWidthDef = PitWidth.Table;
				}
				else
				{
					PitWidthDef = PitWidth.EuroNorm;
				}
			}
			else
			{
				PitWidthDef = (PitWidth)int.Parse(dtProgrammOptions.Rows[0]["PitWidth"].ToString());
			}
			IsHorizontalCut = bool.Parse(dtProgrammOptions.Rows[0]["HorizontalCut"].ToString());
			if (dtProgrammOptions.Columns.IndexOf("CutFromMidDepth") > -1)
			{
				isCutFromMidDepth = bool.Parse(dtProgrammOptions.Rows[0]["CutFromMidDepth"].ToString());
			}
			if (dtProgrammOptions.Columns.IndexOf("OffsetTopCoverFromMiddle") > -1)
			{
				isCoverFromMidDepth = bool.Parse(dtProgrammOptions.Rows[0]["OffsetTopCoverFromMiddle"].ToString());
			}
			if (dtProgrammOptions.Columns.IndexOf("TopCoverPipeInclude") > -1)
			{
				isCoverInPipe = bool.Parse(dtProgrammOptions.Rows[0]["TopCoverPipeInclude"].ToString());
			}
			if (dtProgrammOptions.Columns.IndexOf("MeterAsSection") > -1)
			{
				isMeterAsSection = bool.Parse(dtProgrammOptions.Rows[0]["MeterAsSection"].ToString());
			}
			isManholePit = bool.Parse(dtProgrammOptions.Rows[0]["ManholePit"].ToString());
			if (dtProgrammOptions.Columns.IndexOf("InclManholeConnection") > -1)
			{
				isManholePitConn = bool.Parse(dtProgrammOptions.Rows[0]["InclManholeConnection"].ToString());
			}
			if (dtProgrammOptions.Columns.IndexOf("ShoringInDINorm") > -1)
			{
				isShoringEN = bool.Parse(dtProgrammOptions.Rows[0]["ShoringInDINorm"].ToString());
			}

			optIsAushubNurBisSohle = bool.Parse(dtProgrammOptions.Rows[0]["IsAushubNurBisSohle"].ToString());
			bool wert2 = bool.TryParse(dtProgrammOptions.Rows[0]["IsAushubWieHaltung"].ToString(), out optIsAushubWieHaltung);
			if (dtProgrammOptions.Columns.IndexOf("FlexDepthCompensation") > -1)
			{
				isPipeZoneDeduction = bool.Parse(dtProgrammOptions.Rows[0]["FlexDepthCompensation"].ToString());
			}
			if (dtProgrammOptions.Columns.IndexOf("SeparateSupport") > -1)
			{
				isSeparateSupport = bool.Parse(dtProgrammOptions.Rows[0]["SeparateSupport"].ToString());
			}
			if (dtProgrammOptions.Columns.IndexOf("SupportAngle90") > -1)
			{
				isSupportAngle90 = bool.Parse(dtProgrammOptions.Rows[0]["SupportAngle90"].ToString());
			}
			if (dtProgrammOptions.Columns.IndexOf("SeparateCover") > -1)
			{
				isSeparateCover = bool.Parse(dtProgrammOptions.Rows[0]["SeparateCover"].ToString());
			}
			if (dtProgrammOptions.Columns.IndexOf("ConsiderRecessConnector") > -1)
			{
				// This is the only option here that is set explicitly when its column is missing.
				// In that case it falls back to true.
				ConsiderRecessConnector = bool.Parse(dtProgrammOptions.Rows[0]["ConsiderRecessConnector"].ToString());
			}
			else
			{
				ConsiderRecessConnector = true;
			}
			if (dtProgrammOptions.Columns.IndexOf("InFlowDirection") > -1)
			{
				isInFlowDirection = bool.Parse(dtProgrammOptions.Rows[0]["InFlowDirection"].ToString());
			}
			if (dtProgrammOptions.Columns.IndexOf("PositionAtObjects") > -1)
			{
				isPositionAtObjects = bool.Parse(dtProgrammOptions.Rows[0]["PositionAtObjects"].ToString());
			}
			if (dtProgrammOptions.Columns.IndexOf("SetFormStck") > -1)
			{
				SetFormStck = bool.Parse(dtProgrammOptions.Rows[0]["SetFormStck"].ToString());
			}
			if (dtProgrammOptions.Columns.IndexOf("AuflagerTyp") > -1)
			{
				int val;
				if (int.TryParse(dtProgrammOptions.Rows[0]["AuflagerTyp"].ToString(), out val))
				{
					// Only the codes 1 to 4 are mapped. Any other integer, or text that does not
					// parse, leaves auflagerTyp as it was.
					switch (val)
					{
						case 1:
							auflagerTyp = supportType.zehntel;
							break;
						case 2:
							auflagerTyp = supportType.fuenftel;
							break;
						case 3:
							auflagerTyp = supportType.dicke;
							break;
						case 4:
							auflagerTyp = supportType.liste;
							break;
						default:
							break;
					}
				}
			}
			if (dtProgrammOptions.Columns.IndexOf("AuflagerTypHaDicke") > -1)
			{
				auflagerTypHaDicke = bool.Parse(dtProgrammOptions.Rows[0]["AuflagerTypHaDicke"].ToString());
			}
			if (dtProgrammOptions.Columns.IndexOf("UmmantelungsTyp") > -1)
			{
				string wert = dtProgrammOptions.Rows[0]["UmmantelungsTyp"].ToString();
				// An unknown string leaves ummantelungsTyp unchanged. The older boolean column
				// UmmantelungTypListe is used only when UmmantelungsTyp is missing. It is compared
				// without regard to case with "true". If neither column exists, the type is
				// geometrie.
				switch (wert)
				{
					case "Liste":
						ummantelungsTyp = coverType.liste;
						break;
					case "Geometrie":
						ummantelungsTyp = coverType.geometrie;
						break;
					case "Pool":
						ummantelungsTyp = coverType.pool;
						break;
				}
			}
			else if (dtProgrammOptions.Columns.IndexOf("UmmantelungTypListe") > -1)
			{
				if (dtProgrammOptions.Rows[0]["UmmantelungTypListe"].ToString().ToLower() == "true")
				{
					ummantelungsTyp = coverType.liste;
				}
				else
				{
					ummantelungsTyp = coverType.geometrie;
				}
			}
			else
			{
				ummantelungsTyp = coverType.geometrie;
			}
			if (dtProgrammOptions.Columns.IndexOf("CoverAsBonus") > -1)
			{
				isCoverAsBonus = bool.Parse(dtProgrammOptions.Rows[0]["CoverAsBonus"].ToString());
			}
			if (dtProgrammOptions.Columns.IndexOf("DoubleShoring") > -1)
			{
				isShoringDouble = bool.Parse(dtProgrammOptions.Rows[0]["DoubleShoring"].ToString());
			}
			if (dtProgrammOptions.Columns.IndexOf("FillManhole") > -1)
			{
				// The presence of FillManhole also controls the read of SubstanceManhole.
				isManholeFill = bool.Parse(dtProgrammOptions.Rows[0]["FillManhole"].ToString());
				isManholeSubstract = bool.Parse(dtProgrammOptions.Rows[0]["SubstanceManhole"].ToString());
			}
			if (dtProgrammOptions.Columns.IndexOf("SubPit") > -1)
			{
				isPitSub = bool.Parse(dtProgrammOptions.Rows[0]["SubPit"].ToString());
			}

			if (dtProgrammOptions.Columns.IndexOf("VOBmode") > -1)
			{
				// The presence of VOBmode also controls the read of FromDN.
				optVOBmode = (global::WeldeLin.vobModus)int.Parse(dtProgrammOptions.Rows[0]["VOBmode"].ToString());
				optFromDN = double.Parse(dtProgrammOptions.Rows[0]["FromDN"].ToString());
			}
		}

		/// <summary>
		/// Ruft die Textbausteine neu auf, um updates anwenden zu können
		/// </summary>
		public void setTextSettings()
		{
			// The short-pipe text height is capped at 0.1. For example, a TextHeightPipe of 0.25
			// gives 0.1, and 0.05 stays 0.05.
			if (_moduleOptions.TextHeightPipe > 0.1)
			{
				textHigthPipeShortPipe = 0.1;
			}
			else
			{
				textHigthPipeShortPipe = _moduleOptions.TextHeightPipe;
			}
			if (string.IsNullOrWhiteSpace(_moduleOptions.InternalProjectTitle))
			{
				// An empty or whitespace-only title is filled from the project's name. A title
				// that is already set is kept.
				_moduleOptions.InternalProjectTitle = WelvaNix.Projekt._Instance._Projektinformationen._Projektbezeichnung;
			}
			// The text blocks are rebuilt only after the height and title above have been updated.
			foreach (GarvotorHausanschluss val in dictConnectors.Values)
			{
				val.setTextBlock();
			}
		}

		/// <summary>
		/// Aktualisiert die Netto-Kanallänge
		/// </summary>
		public void calcNetLength()
		{
			// netLen is reset first, so repeated calls don't add up. No pipes gives 0.
			netLen = 0;
			foreach (GarvotorHaltung hbm in dictPipes.Values)
			{
				netLen += hbm.Haltungslaenge;
			}
			// The result is rounded to three decimals. For example, 12.3456 + 7.1 = 19.4456
			// becomes 19.446.
			netLen = Math.Round(netLen, 3);
		}

		/// <summary>
		/// lädt alle Objekte der Datenbank in den Kanalplan
		/// </summary>
		public void loadAllData(string filepath)
		{
			// The project is opened first. Its path is stored in the module options before the
			// pipe and connector links are set.
			openProject(filepath);
			_moduleOptions.ProjectPath = filepath;
			setLinkToPipes();
			setLinkToConnectors();
		}

		#region Util



		public IslSchachtbauteilTyp GetManholePartTyp(string typ)
		{
			IslSchachtbauteilTyp tpye = IslSchachtbauteilTyp.sonstiges;
			// Enum.TryParse matches the member name with case sensitivity and also accepts numeric
			// strings. Its success flag is not checked.
			bool test = Enum.TryParse(typ, out tpye);
			return tpye;
		}
		/// <summary>
		/// Builds a single-layer pavement for the station range stat1 to stat2. If isNew is true,
		/// it is added to EinbauOberbau; otherwise to AushubOberbau. For example, text "Asphalt",
		/// isNew true and a pipe numbered H1 give the layer "Asphalt-ObKante-H1" and the macro
		/// "Asphalt_Einbau_HaltungH1".
		/// </summary>
		private void createAndAddPavment(weldelinObjekt kO, double dicke, double stat1, double stat2, string text, bool isNew)
		{
			garvotor_interface_oberbauten3D_schicht schicht = InterfaceModuleOBERBAUTEN3D._Instance.IF_CreateSchicht();
			schicht.IF_SetDicke(dicke);
			// The layer name uses text before the suffixes are added, so it never contains
			// _Einbau, _Aushub, _Haltung or _Haus.
			schicht.IF_SetName(text + "-ObKante-" + kO.Nummer);
			if (isNew)
			{
				text += "_Einbau";
			}
			else
			{
				text += "_Aushub";
			}
			// Any object that is not a GarvotorHaltung is named as a house connection.
			if (kO is GarvotorHaltung)
			{
				text += "_Haltung";
			}
			else
			{
				text += "_Haus";
			}
			List<garvotor_interface_oberbauten3D_schicht> schnLi = new List<garvotor_interface_oberbauten3D_schicht>();
			schnLi.Add(schicht);
			garvotor_interface_oberbauten3D_sewerPavement oberBau = InterfaceModuleOBERBAUTEN3D._Instance.IF_CreateSewerPavement();
			oberBau.SetStartStationValue(stat1);
			oberBau.SetEndStationValue(stat2);
			oberBau.IF_SetOberbau(InterfaceModuleOBERBAUTEN3D._Instance.IF_CreateAndSaveMacro(text + kO.Nummer, schnLi));
			if (isNew)
			{
				kO.EinbauOberbau.Add(oberBau);
			}
			else
			{
				kO.AushubOberbau.Add(oberBau);
			}
		}

		/// <summary>
		/// A two-layer variant that always goes into AushubOberbau. The layers are stored in
		/// argument order, first dicke1 and then dicke2. Its macro name is text + "_Aushub" +
		/// number, without the _Haltung or _Haus suffix.
		/// </summary>
		private void createAndAddPavment(weldelinObjekt kO, double dicke1, double dicke2, double stat1, double stat2, string text, string nameS1, string nameS2)
		{
			garvotor_interface_oberbauten3D_schicht schicht1 = InterfaceModuleOBERBAUTEN3D._Instance.IF_CreateSchicht();
			schicht1.IF_SetDicke(dicke1);
			schicht1.IF_SetName(nameS1 + "-ObKante-" + kO.Nummer);
			garvotor_interface_oberbauten3D_schicht schicht2 = InterfaceModuleOBERBAUTEN3D._Instance.IF_CreateSchicht();
			schicht2.IF_SetDicke(dicke2);
			schicht2.IF_SetName(nameS2 + "-ObKante-" + kO.Nummer);
			List<garvotor_interface_oberbauten3D_schicht> schnLi = new List<garvotor_interface_oberbauten3D_schicht>();
			schnLi.Add(schicht1);
			schnLi.Add(schicht2);
			garvotor_interface_oberbauten3D_sewerPavement oberBau = InterfaceModuleOBERBAUTEN3D._Instance.IF_CreateSewerPavement();
			oberBau.SetStartStationValue(stat1);
			oberBau.SetEndStationValue(stat2);
			oberBau.IF_SetOberbau(InterfaceModuleOBERBAUTEN3D._Instance.IF_CreateAndSaveMacro(text + "_Aushub" + kO.Nummer, schnLi));
			kO.AushubOberbau.Add(oberBau);
		}

		/// <summary>
		/// Gibt den Standard-Aushubschnitt für Schächte zurück: wie bei der Haltung oder aus den Schacht-Bodenpositionen
		/// </summary>
		/// <param name="entwType">Typ der Leitung</param>
		/// <returns>passenden String zu dem Schichttyp</returns>
		public string GetStandardCutOzManhole(entwTypeList entwType)
		{
			// When manhole excavation follows the pipe, the pipe's soil positions are used;
			// otherwise the manhole-specific table is used. The flag is set in setProgrammOptions.
			if (optIsAushubWieHaltung)
			{
				return GetStandardCutOz(dtSoilPositions, entwType);
			}
			else
			{
				return GetStandardCutOz(dtSoilPositionsManhole, entwType);
			}
		}
		#endregion
	}
}
