/*
 * Computes the inputs that quantity take-off needs for one pipe run: bedding thickness at a
 * station, cover and side-fill levels, slope, and 3D pipe, trench, support and cover lengths. Most
 * results read options from the object returned by WeldeLin.Get(), so the same pipe gives
 * different figures when those options change. The pipe-zone help quantity combines a height from
 * these values with the road share from cover checks at two stations, and logs messages when
 * pavement limits are hit. The file also exposes the pipe's backing lists and can shift the pipe,
 * reverse its flow direction and remap ordinal numbers on everything linked to it.
 */
using DevExpress.Data.Async.Helpers;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraLayout.Helpers;
using GeometrieManager;
using WeldeLin;
using zendaZa;
using zendaZa.Interactive;
using torvaRel;
using talneRa;
using solsaBex;
using solvino;
using solvino.drareTra;
using solvino.CalleVia;
using lorlaZa;
using sytaTec;
using braleVex;
using selneVo;
using fennoNor;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;

namespace WeldeLin
{
	public partial class GarvotorHaltung : weldelinObjekt, garvotor_interface_drawable, garvotor_interface_grip, IComparable<GarvotorHaltung>, IRegenerateLocalGraphic, ICalleViaImportUpdatable, IGuidingLines
	{
		/// <summary>
		/// wandstSohle is divided by 1000, so it is taken as millimetres. The text joins that value
		/// with the bedding thickness at the station; ToString uses the current culture, so the
		/// decimal separator can vary.
		/// </summary>
		public string strDickeUnterSohle(double station = 0.0)
		{
			double bottomWallThickness = (double)this.wandstSohle / 1000.0;
			return bottomWallThickness.ToString() + "/" + this.AuflagerStaerke(station).ToString();
		}

		/// <summary>
		/// Same sum as okSeitenverfuellung plus the global over-crown thickness option, so the
		/// cover top always lies that option's value above the side-fill top.
		/// </summary>
		public double okAbdeckung(double station)
		{
			return this.AuflagerStaerke(station) + this.AussenHoeheInM + (double)WeldeLin.Get().optDickeUeberScheitel;
		}

		public double okSeitenverfuellung(double station)
		{
			return this.AuflagerStaerke(station) + this.AussenHoeheInM;
		}

		/// <summary>
		/// Station-specific supports win when any exist. A negative station skips them on purpose
		/// and forces the global rule, which is useful when no station is meaningful.
		/// </summary>
		public double AuflagerStaerke(double station)
		{
			double result;
			if (this.pipeSupport.Count > 0 && station >= 0.0)
			{
				result = this.getSupportThickness(station);
			}
			else
			{
				double thickness = 0.0;
				WeldeLin weldeLin = WeldeLin.Get();
				if (weldeLin.auflagerTyp == WeldeLin.supportType.dicke)
				{
					result = WeldeLin.Get().optDickeAuflagerRohr;
				}
				else
				{
					if (weldeLin.auflagerTyp == WeldeLin.supportType.fuenftel)
					{
						thickness = this.thicknessFuenftel();
					}
					if (weldeLin.auflagerTyp == WeldeLin.supportType.zehntel)
					{
						thickness = this.thicknessZehntel();
					}
					else
					{
						// The list rule looks the thickness up by pipe width and material and
						// returns directly. With any other rule that matches no branch, thickness stays
						// 0.0.
						if (weldeLin.auflagerTyp == WeldeLin.supportType.liste)
						{
							return weldeLin.getSupportFromList(this.breite, this.material);
						}
					}
					result = thickness;
				}
			}
			return result;
		}

		/// <summary>
		/// Hoehe is treated as millimetres, as elsewhere in this class where Hoehe/1000.0 gives
		/// metres. The result is 0.1 m plus one fifth of the height, never below 0.15 m. Example: a
		/// height of 200 gives 0.1+0.04=0.14, which is raised to 0.15; a height of 500 gives 0.2.
		/// </summary>
		public double thicknessFuenftel()
		{
			double thickness = 0.1 + this.hoehe / 5000.0;
			if (thickness < 0.15)
			{
				thickness = 0.15;
			}
			return thickness;
		}

		/// <summary>
		/// 0.1 m plus one tenth of the height in metres. Example: a height of 400 gives 0.14. With
		/// a non-negative height the 0.1 floor is never reached.
		/// </summary>
		public double thicknessZehntel()
		{
			double thickness = 0.1 + this.hoehe / 10000.0;
			if (thickness < 0.1)
			{
				thickness = 0.1;
			}
			return thickness;
		}

		/// <summary>
		/// 0.15 when the 90-degree support angle option is set, otherwise 0.25.
		/// ThicknesSupportPartB multiplies the outer height by this factor.
		/// </summary>
		[Browsable(false)]
		public double EmbeddingFactor
		{
			get
			{
				checked
				{
					double result;
					if (WeldeLin.Get().isSupportAngle90)
					{
						result = 0.15;
					}
					else
					{
						result = 0.25;
					}
					return result;
				}
			}
		}

		[Browsable(false)]
		public double ThicknesSupportPartB
		{
			get
			{
				// Example: an outer height of 0.5 m with factor 0.25 gives 0.125, commercially
				// rounded to 3 decimals.
				return IF.CommercialRound(this.AussenHoeheInM * this.EmbeddingFactor, 3);
			}
		}

		[Browsable(false)]
		public List<GARVOTOR_soilExchange> BodenAustausch
		{
			get
			{
				return this.bodenAustausch;
			}
			set
			{
				this.bodenAustausch = value;
			}
		}

		[Browsable(false)]
		public List<GARVOTOR_pipeSupport> PipeSupport
		{
			get
			{
				return this.pipeSupport;
			}
			set
			{
				this.pipeSupport = value;
			}
		}

		[Browsable(false)]
		public double Grabenbreite
		{
			get
			{
				return this.grabenbreite;
			}
			set
			{
				this.grabenbreite = value;
			}
		}

		[Browsable(false)]
		public double Neigung
		{
			get
			{
				return this.neigung;
			}
			set
			{
				this.neigung = value;
			}
		}

		[Browsable(false)]
		public bool IsPitSlope
		{
			get
			{
				return this.isPitSlope;
			}
			set
			{
				this.isPitSlope = value;
			}
		}

		[Browsable(false)]
		public double Haltungslaenge
		{
			get
			{
				return this.haltungslaenge;
			}
			set
			{
				this.haltungslaenge = value;
			}
		}

		[Browsable(false)]
		public double Rohrlaenge
		{
			get
			{
				return this.rohrlaenge;
			}
			set
			{
				this.rohrlaenge = value;
			}
		}

		/// <summary>
		/// Partial calculations let the finalization object pick the length for the pipeLength
		/// option. Otherwise the option chooses between four lengths: outer manhole edge, which
		/// subtracts both wall thicknesses (50 m minus 0.15 and 0.15 gives 49.7); the 3D
		/// centre-to-centre length; the 3D trench length; or the raw pipe length for any other
		/// value.
		/// </summary>
		[Browsable(false)]
		public double RohrlaengeCalc
		{
			get
			{
				checked
				{
					GARVOTOR_FinalizationReal finalizationReal;
					double result;
					if (this.IsPartialCalculation(out finalizationReal))
					{
						result = finalizationReal.GetCalcLength(this, WeldeLin.Get().pipeLength);
					}
					else if (WeldeLin.Get().pipeLength == ObjektLength.Schachtaussenkante)
					{
						result = this.rohrlaenge - this.manhole1.Wandstaerke - this.manhole2.Wandstaerke;
					}
					else if (WeldeLin.Get().pipeLength == ObjektLength.Schachtmitte)
					{
						result = this.HaltungsLaenge3D;
					}
					else if (WeldeLin.Get().pipeLength == ObjektLength.Schachtbaugrube)
					{
						result = this.GrabenLaenge3D;
					}
					else
					{
						result = this.rohrlaenge;
					}
					return result;
				}
			}
		}

		/// <summary>
		/// Same choice as RohrlaengeCalc, but driven by the supportLength option. In the partial
		/// case the finalization length is scaled from 2D to 3D through GetLengthPipeZone3d.
		/// </summary>
		[Browsable(false)]
		public double SupportLength3DbyOptions
		{
			get
			{
				checked
				{
					GARVOTOR_FinalizationReal finalizationReal;
					double result;
					if (this.IsPartialCalculation(out finalizationReal))
					{
						result = this.GetLengthPipeZone3d(finalizationReal.GetCalcLength(this, WeldeLin.Get().supportLength));
					}
					else if (WeldeLin.Get().supportLength == ObjektLength.Schachtaussenkante)
					{
						result = this.rohrlaenge - this.manhole1.Wandstaerke - this.manhole2.Wandstaerke;
					}
					else if (WeldeLin.Get().supportLength == ObjektLength.Schachtmitte)
					{
						result = this.HaltungsLaenge3D;
					}
					else if (WeldeLin.Get().supportLength == ObjektLength.Schachtbaugrube)
					{
						result = this.GrabenLaenge3D;
					}
					else
					{
						result = this.rohrlaenge;
					}
					return result;
				}
			}
		}

		/// <summary>
		/// Real manhole pits are removed from the run length, and the rest is treated as the
		/// hypotenuse of that length and its drop at the absolute per-mille slope. Example: 40 m
		/// minus 3 m of pits is 37 m; at 5‰ the drop is 0.185 and the result is about 37.0005.
		/// Math.Abs makes the sign option irrelevant here.
		/// </summary>
		[Browsable(false)]
		public double GrabenLaenge3D
		{
			get
			{
				double trenchLength = this.haltungslaenge - this.getManholePitLength();
				double drop = trenchLength * Math.Abs(this.HaltungsGefaellePromille) / 1000.0;
				return Math.Sqrt(trenchLength * trenchLength + drop * drop);
			}
		}

		/// <summary>
		/// Example: 100 m at 10‰ has a 1 m drop, so the result is sqrt(10001), about 100.005.
		/// </summary>
		[Browsable(false)]
		public double HaltungsLaenge3D
		{
			get
			{
				double drop = this.haltungslaenge * Math.Abs(this.HaltungsGefaellePromille) / 1000.0;
				return Math.Sqrt(this.haltungslaenge * this.haltungslaenge + drop * drop);
			}
		}

		/// <summary>
		/// Same choice as SupportLength3DbyOptions, but driven by the coverLength option.
		/// </summary>
		[Browsable(false)]
		public double CoverLength3DbyOptions
		{
			get
			{
				checked
				{
					GARVOTOR_FinalizationReal finalizationReal;
					double result;
					if (this.IsPartialCalculation(out finalizationReal))
					{
						result = this.GetLengthPipeZone3d(finalizationReal.GetCalcLength(this, WeldeLin.Get().coverLength));
					}
					else if (WeldeLin.Get().coverLength == ObjektLength.Schachtaussenkante)
					{
						result = this.rohrlaenge - this.manhole1.Wandstaerke - this.manhole2.Wandstaerke;
					}
					else if (WeldeLin.Get().coverLength == ObjektLength.Schachtmitte)
					{
						result = this.HaltungsLaenge3D;
					}
					else if (WeldeLin.Get().coverLength == ObjektLength.Schachtbaugrube)
					{
						result = this.GrabenLaenge3D;
					}
					else
					{
						result = this.rohrlaenge;
					}
					return result;
				}
			}
		}

		/// <summary>
		/// Stations past half the run length map to manhole2. The exact midpoint and everything
		/// before it map to manhole1.
		/// </summary>
		public string getManholeName(double stat)
		{
			string result;
			if (stat > this.Haltungslaenge / 2.0)
			{
				result = this.manhole2.Nummer;
			}
			else
			{
				result = this.manhole1.Nummer;
			}
			return result;
		}

		/// <summary>
		/// Each non-fictitious manhole adds its wall thickness, half its base diameter and its
		/// working space. The shoring thickness option is added too unless shoring is full.
		/// Fictitious manholes add nothing. Example: wall 0.15, diameter 1.0 and work space 0.5
		/// give 1.15, or 1.25 with a shoring thickness of 0.1.
		/// </summary>
		private double getManholePitLength()
		{
			checked
			{
				double pitLength = 0.0;
				if (this.manhole1.ManholeType != GarvotorSchacht.schachtTypeList.fiktiv)
				{
					pitLength = this.manhole1.Wandstaerke + this.manhole1.BasisDurchmesser / 2.0 + this.manhole1.Arbeitsraum;
					if (WeldeLin.Get().ManholeShoringType != ManholeShoringTypes.full)
					{
						pitLength += WeldeLin.Get().optVerbaustaerke;
					}
				}
				if (this.manhole2.ManholeType != GarvotorSchacht.schachtTypeList.fiktiv)
				{
					pitLength = pitLength + this.manhole2.Wandstaerke + this.manhole2.BasisDurchmesser / 2.0 + this.manhole2.Arbeitsraum;
					if (WeldeLin.Get().ManholeShoringType != ManholeShoringTypes.full)
					{
						pitLength += WeldeLin.Get().optVerbaustaerke;
					}
				}
				return pitLength;
			}
		}

		[Browsable(false)]
		public double RohrlaengeHorizontal
		{
			get
			{
				return this.RohrEndeStation - this.RohrAnfangStation;
			}
		}

		/// <summary>
		/// Pipe-zone length between the start and end stations that the coverLength option selects,
		/// rounded to 3 decimals.
		/// </summary>
		[Browsable(false)]
		public double LaengeLeitungszone
		{
			get
			{
				return Math.Round(this.GetEndLeitungszone(WeldeLin.Get().coverLength) - this.GetStartLeitungszone(WeldeLin.Get().coverLength), 3);
			}
		}

		/// <summary>
		/// A pavement state raises a warning and an out-of-pavement state raises an info entry. Any
		/// other state logs nothing.
		/// </summary>
		private void testCover(double station, coverstate myState)
		{
			checked
			{
				if (myState == coverstate.inPavment)
				{
					GARVOTOR_errorList._Instance.addError("Überdeckungsbeschränkung bei Haltung " + ToString() + " bei Station " + garvotorFormat.format(station, 3) + " !", ISL_ErrorTyp.Warnung);
					return;
				}
				if (myState == coverstate.outOfPavement)
				{
					GARVOTOR_errorList._Instance.addError("Informationsverlust bei Haltung " + ToString() + " bei Station " + garvotorFormat.format(station, 3) + " ist möglich!", ISL_ErrorTyp.Info);
				}
			}
		}

		/// <summary>
		/// Creates a pipe-zone copy of the main quantity, registered on it as a help value in
		/// metres. Both stations are checked for cover overlap, and each check logs its own
		/// message. The result is a height plus the road share.
		/// </summary>
		public QuantityContainer AddPipeZoneAsHelpValue(QuantityContainer mainQuantity, double station1, double station2)
		{
			QuantityContainer result = mainQuantity.CreateBaseCopy(QtoTypes.pipeZone);
			mainQuantity.AddHelpValue(result, solvino.Einheiten.Einheit.m);
			// coverStation1 and coverStation2 are the road-share values that are added to the
			// height below.
			coverstate state1 = this.IsCoverOverlapping(station1, out double coverStation1);
			this.SetMessages(state1, station1);
			coverstate state2 = this.IsCoverOverlapping(station2, out double coverStation2);
			this.SetMessages(state2, station2);
			double firstResult = 0.0;
			if (WeldeLin.Get().optIsAushubNurBisSohle)
			{
				if (!WeldeLin.Get().isCoverAsBonus)
				{
					// Inner height plus crown wall thickness, both converted from millimetres.
					// When cover counts as a bonus here, no height formula is set and the height
					// stays 0.
					result.SetFormulas("Überdeckung=", WeldeLin.F(this.Hoehe/1000.0) + "+" + WeldeLin.F(this.WandstaerkeScheitel/1000.0));
					firstResult = this.Hoehe/1000.0+this.WandstaerkeScheitel/1000.0;
				}
			}
			else if (WeldeLin.Get().isCoverAsBonus)
			{
				// As a bonus, only the bedding thickness counts as the height.
				result.AddSingleQuantity("Überdeckung=", this.AuflagerStaerke(station1));
				firstResult = result.FirstResult;
			}
			else
			{
				// Default case: bedding thickness plus outer pipe height. Example: 0.15 + 0.5 =
				// 0.65.
				double beddingThickness = this.AuflagerStaerke(station1);
				result.SetFormulas("Höhe=", WeldeLin.F(beddingThickness) + ArithmeticSymbols.plus.GetDescription() + WeldeLin.F(this.AussenHoeheInM));
				firstResult = beddingThickness + this.AussenHoeheInM;
			}
			ArithmeticSymbols arithmeticSymbols = ArithmeticSymbols.plus;
			// If no formula text exists yet, the next part must not start with an operator.
			if (result.MengeFormula == string.Empty)
			{
				arithmeticSymbols = ArithmeticSymbols.no;
			}
			// Differing road shares are averaged. Example: 0.65 + (0.3+0.5)/2 = 1.05.
			if(coverStation1!= coverStation2)
			{
				result.AddFormulaPart(arithmeticSymbols, "Anteil Straße Startstation " + coverStation1.ToString() + "+Endstation " + coverStation2.ToString() + "/2", "+");
				firstResult += (coverStation1 + coverStation2) / 2;
			}
			else
			{
				// Equal road shares are appended once with a plus operator and labelled as the
				// road share.
				arithmeticSymbols = ArithmeticSymbols.plus;
				result.AddFormulaPart(arithmeticSymbols, WeldeLin.F(coverStation1), "=Anteil Straße");
				firstResult += coverStation1;
			}
			// The container's first result is set to the sum built up in this method.
			result.SetFirstResult(firstResult);
			result.D11CommentRow.position.ShortText = "Beginn Rohrzone";
			result.D11valueRow.description = "";
			return result;
		}

		/// <summary>
		/// A pavement state is logged as info and an out-of-pavement state as an error. Both
		/// messages carry the pipe's text and the station formatted to 3 decimals.
		/// </summary>
		private void SetMessages(coverstate tempState, double station)
		{
			if (tempState == coverstate.inPavment)
			{
				GARVOTOR_errorList._Instance.addInfo("Überdeckungsbeschränkung bei Haltung " + ToString() + " bei Station " + garvotorFormat.format(station, 3));
				return;
			}
			if (tempState == coverstate.outOfPavement)
			{
				GARVOTOR_errorList._Instance.addError("Informationsverlust bei Haltung " + ToString() + " bei Station " + garvotorFormat.format(station, 3) + " ist möglich!");
			}
		}

		[Browsable(false)]
		public double HaltungsGefaellePromille
		{
			get
			{
				checked
				{
					return this.CalculatePipeSlope(1000);
				}
			}
		}

		[Browsable(false)]
		public double HaltungsGefaelleProzent
		{
			get
			{
				checked
				{
					return this.CalculatePipeSlope(100);
				}
			}
		}

		/// <summary>
		/// If neither end elevation is fixed, the slope comes from the manhole centre Z values over
		/// the run length; otherwise from the pipe start and end Z values over the 2D pipe length.
		/// The result is multiplied by the factor (1000 for per mille, 100 for percent) and rounded
		/// to WeldeLin.Precision. A falling run is positive unless the positive-sign option is ja.
		/// Example: 100.50 to 100.20 over 60 m gives 5.0‰. A zero length yields infinity or NaN,
		/// because checked does not apply to double arithmetic.
		/// </summary>
		private double CalculatePipeSlope(int factor)
		{
			checked
			{
				double slope = 0.0;
				WeldeLin weldeLin = WeldeLin.Get();
				if (!this.isEndElevFix && !this.isStartElevFix)
				{
					slope = Math.Round((this.manhole1.Schachtmitte.Z - this.manhole2.Schachtmitte.Z) / this.haltungslaenge * (double)factor, WeldeLin.Precision);
				}
				else
				{
					slope = Math.Round((this.haltungsanfang.Z - this.haltungsende.Z) / this.rohrlaenge2D * (double)factor, WeldeLin.Precision);
				}
				if (weldeLin.ModuleOptions.SignDirectionPositive == WeldeLin.garvotor_Decision.ja)
				{
					slope *= -1.0;
				}
				return slope;
			}
		}

		[Browsable(false)]
		public GarvotorSchacht Manhole1
		{
			get
			{
				return this.manhole1;
			}
			set
			{
				this.manhole1 = value;
			}
		}

		[Browsable(false)]
		public GarvotorSchacht Manhole2
		{
			get
			{
				return this.manhole2;
			}
			set
			{
				this.manhole2 = value;
			}
		}

		[Browsable(false)]
		public List<QuantityContainer> AushubMengen
		{
			get
			{
				return this.aushubMengen;
			}
			set
			{
				this.aushubMengen = value;
			}
		}

		[Browsable(false)]
		public List<QuantityContainer> AuflagerMengen
		{
			get
			{
				return this.auflagerMengen;
			}
			set
			{
				this.auflagerMengen = value;
			}
		}

		[Browsable(false)]
		public QuantityContainer Bodenabfuhr
		{
			get
			{
				return this.bodenabfuhr;
			}
		}

		[Browsable(false)]
		public QuantityContainer Wasserhaltung
		{
			get
			{
				return this.deWatering;
			}
		}

		[Browsable(false)]
		public List<QuantityContainer> PlanumMengen
		{
			get
			{
				return this.planumMengen;
			}
			set
			{
				this.planumMengen = value;
			}
		}

		[Browsable(false)]
		public List<QuantityContainer> UmmantelungsMengen
		{
			get
			{
				return this.ummantelungsMengen;
			}
			set
			{
				this.ummantelungsMengen = value;
			}
		}

		[Browsable(false)]
		public List<QuantityContainer> AuflagerMengenB
		{
			get
			{
				return this.auflagerMengenB;
			}
			set
			{
				this.auflagerMengenB = value;
			}
		}

		[Browsable(false)]
		public List<QuantityContainer> UmmantelungsMengen2
		{
			get
			{
				return this.ummantelungsMengen2;
			}
			set
			{
				this.ummantelungsMengen2 = value;
			}
		}

		[Browsable(false)]
		public List<QuantityContainer> VerfuellungungsMengen
		{
			get
			{
				return this.verfuellungungsMengen;
			}
			set
			{
				this.verfuellungungsMengen = value;
			}
		}

		[Browsable(false)]
		public List<QuantityContainer> VerfuellungungErsatz
		{
			get
			{
				return this.verfuellungungErsatz;
			}
			set
			{
				this.verfuellungungErsatz = value;
			}
		}

		[Browsable(false)]
		public List<QuantityContainer> VerbauMengen
		{
			get
			{
				return this.verbauMengen;
			}
			set
			{
				this.verbauMengen = value;
			}
		}

		[Browsable(false)]
		public List<QuantityContainer> BodenAustauschMenge
		{
			get
			{
				return this.bodenAustauschMenge;
			}
			set
			{
				this.bodenAustauschMenge = value;
			}
		}

		[Browsable(false)]
		public List<QuantityContainer> BodenAustauschMengeEinbau
		{
			get
			{
				return this.bodenAustauschMengeEinbau;
			}
			set
			{
				this.bodenAustauschMengeEinbau = value;
			}
		}

		[Browsable(false)]
		public List<GarvotorQuerung> ListeQuerungen
		{
			get
			{
				return this.listeQuerungen;
			}
			set
			{
				this.listeQuerungen = value;
			}
		}

		[Browsable(false)]
		public List<GarvotorProfilStation> ListeProfilStation
		{
			get
			{
				return this.listeProfilStation;
			}
			set
			{
				this.listeProfilStation = value;
			}
		}

		[Browsable(false)]
		public List<GarvotorProfilStation> ListeProfilStationNeu
		{
			get
			{
				return this.listeProfilStationNeu;
			}
			set
			{
				this.listeProfilStationNeu = value;
			}
		}

		[Browsable(false)]
		public List<GarvotorProfilStation> ListeGelaendeProfil
		{
			get
			{
				return this.listeGelaendeProfil;
			}
			set
			{
				this.listeGelaendeProfil = value;
			}
		}

		[Browsable(false)]
		public List<garvotorFillSection> VerfuellSections
		{
			get
			{
				return this.verfuellSections;
			}
			set
			{
				this.verfuellSections = value;
			}
		}

		[Browsable(false)]
		public double drain1Depth
		{
			get
			{
				// Height from the manhole centre Z up to the lid centre Z. drain2Depth does the
				// same for manhole2.
				return this.manhole1.Deckelmitte.Z - this.manhole1.Schachtmitte.Z;
			}
		}

		[Browsable(false)]
		public double drain2Depth
		{
			get
			{
				return this.manhole2.Deckelmitte.Z - this.manhole2.Schachtmitte.Z;
			}
		}

		[Browsable(false)]
		[DisplayName("Textverschiebung in Richtung der Haltung")]
		public double TextOffsetQuer
		{
			get
			{
				return this.textOffsetQuer;
			}
			set
			{
				this.textOffsetQuer = value;
			}
		}

		[Browsable(false)]
		public List<QuantityContainer> QuerungsMengen
		{
			get
			{
				return this.querungsMengen;
			}
			set
			{
				this.querungsMengen = value;
			}
		}

		/// <summary>
		/// Returns true whenever either manhole equals lowerManhole. Because that first test
		/// already covers manhole2, the logging branch is reached only when manhole1 equals
		/// upperManhole; it then records a non-standard-position error that names the pipe and
		/// still returns true.
		/// </summary>
		internal bool ContainsBothManholes(GarvotorSchacht upperManhole, GarvotorSchacht lowerManhole, string name)
		{
			bool result;
			if (this.manhole1.Equals(lowerManhole) || this.manhole2.Equals(lowerManhole))
			{
				result = true;
			}
			else if (this.manhole1.Equals(upperManhole) || this.manhole2.Equals(lowerManhole))
			{
				GARVOTOR_errorList._Instance.addError(" Die Haltung" + name + " liegt normwidrig");
				result = true;
			}
			else
			{
				result = false;
			}
			return result;
		}

		[Browsable(false)]
		public int PipeID
		{
			get
			{
				return this.pipeID;
			}
			set
			{
				this.pipeID = value;
			}
		}

		[Browsable(false)]
		internal garvotorSecondPipe SecondPipe
		{
			get
			{
				return this.secondPipe;
			}
			set
			{
				this.secondPipe = value;
			}
		}

		[Browsable(false)]
		[DisplayName("Art")]
		public entwTypeList EntwTypeParent
		{
			get
			{
				return this.GetDewateringTypeParent();
			}
		}

		[Browsable(false)]
		public override string ObjectType
		{
			get
			{
				return EnumTools.GetDescriptionFromEnumVal(FilterObjectTypes.Haltung);
			}
		}

		[Browsable(false)]
		public override double DurchmesserMM
		{
			get
			{
				return this.Breite;
			}
		}

		[Browsable(false)]
		public override entwTypeList EntwaesserungsTyp
		{
			get
			{
				return this.GetDewateringTypeParent();
			}
		}

		[Browsable(false)]
		public override string Bezeichnung
		{
			get
			{
				return this.PipeManufactor;
			}
		}

		[Browsable(false)]
		public override int Anzahl
		{
			get
			{
				return this.getAnzahlGelenkstuecke();
			}
		}

		/// <summary>
		/// Adds entries at station 0 and at the full run length, both with the same thickness, so
		/// exchange spans the whole pipe. Only the end entry is returned. Repeated calls append
		/// further pairs.
		/// </summary>
		public GARVOTOR_soilExchange AddTotalSoilExchange(double thickness)
		{
			this.AddSoilExchange("Einbaubereich Anfang", 0.0, thickness);
			return this.AddSoilExchange("Einbaubereich Ende", this.haltungslaenge, thickness);
		}

		public GARVOTOR_soilExchange AddSoilExchange(string descriptiom, double station, double thickness)
		{
			GARVOTOR_soilExchange garvotor_soilExchange = new GARVOTOR_soilExchange(descriptiom, station, thickness);
			this.BodenAustausch.Add(garvotor_soilExchange);
			return garvotor_soilExchange;
		}

		/// <summary>
		/// A start or end point whose X is exactly 0.0 is left unmoved. Every axis vertex is
		/// shifted.
		/// </summary>
		public override void MoveByOffset(double offsetEast, double offsetNorth)
		{
			if (this.Haltungsanfang.X != 0.0)
			{
				this.Haltungsanfang.AddOffset2D(offsetEast, offsetNorth);
			}
			if (this.Haltungsende.X != 0.0)
			{
				this.Haltungsende.AddOffset2D(offsetEast, offsetNorth);
			}
			foreach (CommonDataLineVertex commonDataLineVertex in this.pipeAxis.VertexList)
			{
				commonDataLineVertex.AddOffset2D(offsetEast, offsetNorth);
			}
		}

		/// <summary>
		/// Remaps ordinal numbers through oldToNew on the OZ links, the crossings, and the user
		/// shoring stations when shoring exists. The second pipe, when present, applies the same
		/// map.
		/// </summary>
		public void UpdateLOrdinalNumbers(IReadOnlyDictionary<string, PositionStufe> oldToNew)
		{
			checked
			{
				using (List<garvotorOzLink>.Enumerator enumerator = this.OzList.GetEnumerator())
				{
					while (enumerator.MoveNext())
					{
						garvotorOzLink linkListGarvotor = enumerator.Current;                        
                        linkListGarvotor.OZ = WeldeLin.Get().UpdateLOrdinalNumber(oldToNew, linkListGarvotor.OZ);
					}
				}
				using (List<GarvotorQuerung>.Enumerator enumerator = this.ListeQuerungen.GetEnumerator())
				{
					while (enumerator.MoveNext())
					{
						GarvotorQuerung garvotorQuerung = enumerator.Current;
						garvotorQuerung.Oz = WeldeLin.Get().UpdateLOrdinalNumber(oldToNew, garvotorQuerung.Oz);
					}
				}
				if (this.ListOfShoring != null)
				{
					using (List<shoringObj>.Enumerator enumerator = this.ListOfShoring.UserStationList.GetEnumerator())
					{
						while (enumerator.MoveNext())
						{
							shoringObj shoringObj = enumerator.Current;
							shoringObj.Oz = WeldeLin.Get().UpdateLOrdinalNumber(oldToNew, shoringObj.Oz);
						}
					}
				}
				if (this.secondPipe != null)
				{
					this.secondPipe.UpdateLOrdinalNumbers(oldToNew);
				}
			}
		}

		public void ClearAllTrenchsStations()
		{
			this.trenchStationList.Clear();
		}

		/// <summary>
		/// Works on a copy, so the pipe's own axis vertex list is not changed when the start and
		/// end points are added to the ends. Exactly one guiding line is returned.
		/// </summary>
		IReadOnlyList<GuidingLine> IGuidingLines.GetGuidingLines()
		{
			CommonDataNamedLine commonDataNamedLine = this.pipeAxis.CreateCopy();
			commonDataNamedLine.VertexList.Insert(0, new CommonDataLineVertex(this.Haltungsanfang));
			commonDataNamedLine.VertexList.Add(new CommonDataLineVertex(this.Haltungsende));
			return new GuidingLine[]
			{
				new GuidingLine(commonDataNamedLine, false)
			};
		}

		/// <summary>
		/// Any manhole that is not equal to manhole1 is measured as manhole2, against the last axis
		/// segment.
		/// </summary>
		public override double GetOffetToManholeCenter(GarvotorSchacht manhole)
		{
			double result;
			if (manhole.Equals(this.manhole1))
			{
				result = this.CalculateOffetToManholeCenter(this.manhole1, true);
			}
			else
			{
				result = this.CalculateOffetToManholeCenter(this.manhole2, false);
			}
			return result;
		}

		/// <summary>
		/// Measures the manhole centre's distance to the first axis segment for the start or the
		/// last one for the end, passing that segment's end point before its start point.
		/// </summary>
		private double CalculateOffetToManholeCenter(GarvotorSchacht manhole, bool isStart)
		{
			GeoPoint geoPoint = new GeoPoint();
			double distance;
			if (isStart)
			{
				GeoLine pipeAxisFirstLine = this.GetPipeAxisFirstLine();
				GeoTool.Get().CheckPointOnLineDistance(pipeAxisFirstLine.EP, pipeAxisFirstLine.SP, manhole.Schachtmitte, ref geoPoint, out distance);
			}
			else
			{
				GeoLine pipeAxisLastLine = this.GetPipeAxisLastLine();
				GeoTool.Get().CheckPointOnLineDistance(pipeAxisLastLine.EP, pipeAxisLastLine.SP, manhole.Schachtmitte, ref geoPoint, out distance);
			}
			return distance;
		}

		public void ClearPipeLis2D3D()
		{
			this.pipeList3D.Clear();
			this.pipeObjList.PipeList.Clear();
		}

		/// <summary>
		/// Scales a 2D length by the ratio of 3D to 2D pipe length. Example: 20 m with lengths 50.1
		/// and 50 gives 20.04.
		/// </summary>
		private double GetLengthPipeZone3d(double length2D)
		{
			return length2D * this.rohrlaenge / this.rohrlaenge2D;
		}

		/// <summary>
		/// Exact double comparison, so any Z difference makes the pipe non-horizontal.
		/// </summary>
		public bool IsHorizontalPipe()
		{
			return this.haltungsanfang.Z == this.haltungsende.Z;
		}

		/// <summary>
		/// Compares by reference. When the pipe starts at the given manhole it is an outlet if the
		/// start is higher; any other manhole is treated as the end.
		/// </summary>
		public bool IsOutletOfManhole(GarvotorSchacht currentManhole)
		{
			bool result;
			if (object.ReferenceEquals(this.Manhole1, currentManhole))
			{
				result = (this.haltungsanfang.Z > this.haltungsende.Z);
			}
			else
			{
				result = (this.haltungsende.Z > this.haltungsanfang.Z);
			}
			return result;
		}

		/// <summary>
		/// Flagged only when the flow-direction option is off and the start lies above the end.
		/// </summary>
		public bool IsWrongFlowDirection()
		{
			return !WeldeLin.Get().isInFlowDirection && this.haltungsanfang.Z - this.haltungsende.Z > 0.0;
		}

		/// <summary>
		/// Swaps the manholes and the end points, reverses the axis and recomputes geometry before
		/// mirroring stations as length minus station. Example: a connector at 12 m on a 40 m run
		/// moves to 28 m.
		/// </summary>
		public void ChangeFlowDirection(bool isRename)
		{
			this.SwitchManholes(isRename);
			// The copy is kept before haltungsanfang is overwritten, so the old start becomes the
			// new end.
			GeoPoint3D geoPoint3D = this.haltungsanfang.createCopy();
			this.haltungsanfang = this.haltungsende.createCopy();
			this.haltungsende = geoPoint3D;
			this.pipeAxis.VertexList.Reverse();
			this.CalcPipeGeometry();
			checked
			{
				foreach (GarvotorHausanschluss garvotorHausanschluss in this.linkedConnectors)
				{
					garvotorHausanschluss.Station = this.haltungslaenge - garvotorHausanschluss.Station;
				}
				if (this.ListeProfilStation.Count > 0)
				{
					List<GarvotorProfilStation> templist = this.listeProfilStation;
					this.ReverseProfile(ref templist, this.Haltungslaenge);
				}
				if (this.ListeProfilStationNeu.Count > 0)
				{
					List<GarvotorProfilStation> templist2 = this.listeProfilStationNeu;
					this.ReverseProfile(ref templist2, this.Haltungslaenge);
				}
				if (this.listeQuerungen.Count > 0)
				{
					foreach (GarvotorQuerung garvotorQuerung in this.listeQuerungen)
					{
						garvotorQuerung.Station = this.Haltungslaenge - garvotorQuerung.Station;
					}
				}
			}
		}

		/// <summary>
		/// When renaming, the pipe number becomes the new manhole1 and manhole2 numbers joined by a
		/// dash, and the old number is passed to changePipeName.
		/// </summary>
		private void SwitchManholes(bool isRename)
		{
			string text = "";
			GarvotorSchacht value = this.manhole1;
			GarvotorSchacht value2 = this.manhole2;
			this.manhole1 = value2;
			this.manhole2 = value;
			if (isRename)
			{
				text = this.Nummer;
				this.Nummer = this.manhole1.Nummer + "-" + this.manhole2.Nummer;
				bool flag = WeldeLin.Get().changePipeName(text, this);
			}
		}

		/// <summary>
		/// After mirroring, the list is sorted again so the stations run ascending under
		/// GarvotorProfilStation's ordering.
		/// </summary>
		private void ReverseProfile(ref List<GarvotorProfilStation> templist, double haltungsLaenge)
		{
			checked
			{
				foreach (GarvotorProfilStation garvotorProfilStation in templist)
				{
					garvotorProfilStation.Station = haltungsLaenge - garvotorProfilStation.Station;
				}
				templist.Sort();
			}
		}

		/// <summary>
		/// Merges manhole2's properties, then the pipe's own, into one set. Entries that the set
		/// treats as equal appear once.
		/// </summary>
		public PropertyContainer GetPropertyContainer()
		{
			PropertyContainer propertyContainer = new PropertyContainer();
			propertyContainer.Get().ListOfProperties.UnionWith(this.Manhole2.GetGarvotorPropertyList());
			propertyContainer.Get().ListOfProperties.UnionWith(this.GetGarvotorPropertyList());
			return propertyContainer;
		}
	}
}
