/*
 * Hosts the editor panel for one profile point: its name, horizon, optional condition, the
 * construction that places it, and station-range variants of that construction. One hidden
 * sub-control per construction family sits in the Konstruktion group, and choosing a type shows
 * exactly one of them, gives it this panel as PointControl and lets it load its data. Save
 * validates the shared fields and the visible sub-control, copies the sub-control's values into a
 * construction, then adds a new point or updates the edited one. Variant buttons move through
 * states set by enableBarButtons, and each way back ends in setToPointEditMode.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;
using DevExpress.XtraEditors.Controls;
using DevExpress.Utils;
using lorlaZa;
using System.ComponentModel.DataAnnotations;
using System.Drawing;
using System.Windows.Forms.VisualStyles;
using TallaZo;
using fennoNor;
using static quaveNia.Graphic;

namespace quaveNia {
	/// <summary> 
	/// UnterEbene für die Konstruktionseditierung und Punktübersicht in einer Station
	/// </summary>
	public partial class XctrlEditPoint : DevExpress.XtraEditors.XtraUserControl {
		/// <summary>
		/// One layout item per construction sub-control, created in setConstructionModes; all start
		/// hidden, and setConstructionVisibilityAndDatasource shows at most one of them at a time.
		/// </summary>
		DevExpress.XtraLayout.LayoutControlItem layoutItemAbsolut;
		DevExpress.XtraLayout.LayoutControlItem layoutItemRelativ;
		DevExpress.XtraLayout.LayoutControlItem layoutItemBankett;
		DevExpress.XtraLayout.LayoutControlItem layoutItemBöschung;
		DevExpress.XtraLayout.LayoutControlItem layoutItemGraben;
		DevExpress.XtraLayout.LayoutControlItem layoutItemLinie3D;
		DevExpress.XtraLayout.LayoutControlItem layoutItemLotHorizont;
		DevExpress.XtraLayout.LayoutControlItem layoutItemMulde;
		DevExpress.XtraLayout.LayoutControlItem layoutItemParalleleDicke;
		DevExpress.XtraLayout.LayoutControlItem layoutItemPlanumsknick;
		DevExpress.XtraLayout.LayoutControlItem layoutItemPolar;
		DevExpress.XtraLayout.LayoutControlItem layoutItemPolar3D;
		DevExpress.XtraLayout.LayoutControlItem layoutItemPolarHorizont;
		DevExpress.XtraLayout.LayoutControlItem layoutItemPolarLinie;
		DevExpress.XtraLayout.LayoutControlItem layoutItemRechtwinklig;
		DevExpress.XtraLayout.LayoutControlItem layoutItemReferenz;
		DevExpress.XtraLayout.LayoutControlItem layoutItemSP2Neigungen;
		DevExpress.XtraLayout.LayoutControlItem layoutItemSP2NeigungenPunkte;
		DevExpress.XtraLayout.LayoutControlItem layoutItemSPNeigungPolar;
		DevExpress.XtraLayout.LayoutControlItem layoutItemVerlängern;
		DevExpress.XtraLayout.LayoutControlItem layoutItemVerlängernHorizont;
		DevExpress.XtraLayout.LayoutControlItem layoutItemVerlängernPunkt;
		DevExpress.XtraLayout.LayoutControlItem layoutItemVerlängernLinie;
		/// <summary>
		/// Picks both the Load path and the Save path: true builds a fresh construction and adds
		/// the point, false edits the loaded point. The parameterless constructor leaves it false.
		/// </summary>
		bool _IsNewPoint;
		/// <summary>
		/// Set true by the add-variant button and false by the edit-variant button; the variant
		/// save handler reads it to choose between adding a station range and editing the selected
		/// one.
		/// </summary>
		bool _IsNewVariant;
		/// <summary>
		/// While true the condition row (lc_Bedingung_cb and its setting box) is hidden, because a
		/// variant is being shown or edited; the variant save, delete and discard handlers set it
		/// back to false.
		/// </summary>
		bool _IsVariantSelected;
		/// <summary>
		/// Cleared each time a construction type is shown; when it is set at Save or Preview time,
		/// the construction built there is marked IsSpecialCaseConstruction.
		/// </summary>
		public bool _IsCheckBoxGradienteChecked;
		/// <summary>
		/// The point being edited or, for a new point, the one being filled; after a successful add
		/// it is replaced by a fresh instance in setPointCreated.
		/// </summary>
		public GARVOTOR_ProfilePoint _ProfilePoint;
		/// <summary>
		/// When null, Save adds a new point to the cross profile; otherwise it adds it to this
		/// macro.
		/// </summary>
		public GARVOTOR_ProfileMacro _ProfileMacro;
		/// <summary>
		/// The construction whose values the panel edits: the point's first construction in edit
		/// mode, the selected variant's construction after a variant pick, and null for a new point
		/// or while a variant is being added.
		/// </summary>
		public GARVOTOR_ProfileConstruction currentConstruction;

		/// <summary>
		/// InitializeComponent must run first because setImages and setConstructionModes use the
		/// designer's bar items and layout groups. A null profilePoint becomes an empty point, so
		/// Load's edit branch depends only on isNewPoint being false.
		/// </summary>
		public XctrlEditPoint(bool isNewPoint, GARVOTOR_ProfilePoint profilePoint, GARVOTOR_ProfileMacro profileMacro) {
			InitializeComponent();
			setImages();
			_IsNewPoint = isNewPoint;
			_ProfilePoint = profilePoint;
			if (_ProfilePoint == null) {
				_ProfilePoint = new GARVOTOR_ProfilePoint();
			}
			_ProfileMacro = profileMacro;
			setConstructionModes();
		}
		/// <summary>
		/// Leaves _ProfilePoint null and _IsNewPoint false; Load then takes the new-point branch,
		/// because its edit test also needs a non-null point.
		/// </summary>
		public XctrlEditPoint() {
			InitializeComponent();
			setImages();
			setConstructionModes();
		}
		#region public methods
		/// <summary>
		/// Indexes the type dictionary directly with the box text, so text that is not a key makes
		/// the lookup fail; the string overload below returns None instead.
		/// </summary>
		public GARVOTOR_profilePointConstrType getSelectedKonstruktionstyp() {
			return RQ._Instance._DictKonstruktionstypen[cb_Konstruktionstyp.Text];
		}
		/// <summary>
		/// Any failed lookup, including a missing key, yields None.
		/// </summary>
		GARVOTOR_profilePointConstrType getSelectedKonstruktionstyp(string constTypeString) {
			try {
				return RQ._Instance._DictKonstruktionstypen[constTypeString];
			} catch {
				return GARVOTOR_profilePointConstrType.None;
			}
		}
		/// <summary>
		/// Trimmed, so a name made only of spaces counts as empty, matching the validation.
		/// </summary>
		string getSelectedKonstruktionName() {
			return textEditKonstruktionName.Text.Trim();
		}
		
		/// <summary>
		/// Sets the bar's enabled pattern for one panel state. State 2 enables every button; state
		/// 3 leaves only variant save, variant discard and close; state 4 leaves variant edit,
		/// delete, discard and close. Close stays enabled in every state, and any other indicator
		/// value changes nothing.
		/// </summary>
		void enableBarButtons(int indicator) {
			// indicator: 0 = Point creazion started
			//            1 = Point edit startet
			//            3 = when variant => before save
			//            4 = To verwerfen variant or delete

			if (indicator == 0) {
				barButtonItemPreviewPoint.Enabled = true;
				barButtonItemSavePoint.Enabled = true;
				barButtonItemVariante.Enabled = false;
				barButtonItemVarianteEditieren.Enabled = false;
				barButtonItemVarianteLöschen.Enabled = false;
				barButtonItemVarianteSpeichern.Enabled = false;
				barButtonItemVarianteVerwerfen.Enabled = false;
				barButtonItemClosePointControl.Enabled = true;
				return;
			}
			if (indicator == 1) {
				barButtonItemPreviewPoint.Enabled = true;
				barButtonItemSavePoint.Enabled = true;
				barButtonItemVariante.Enabled = true;
				barButtonItemVarianteEditieren.Enabled = false;
				barButtonItemVarianteLöschen.Enabled = false;
				barButtonItemVarianteSpeichern.Enabled = false;
				barButtonItemVarianteVerwerfen.Enabled = false;
				barButtonItemClosePointControl.Enabled = true;
				return;
			}
			if (indicator == 2) {
				barButtonItemPreviewPoint.Enabled = true;
				barButtonItemSavePoint.Enabled = true;
				barButtonItemVariante.Enabled = true;
				barButtonItemVarianteEditieren.Enabled = true;
				barButtonItemVarianteLöschen.Enabled = true;
				barButtonItemVarianteSpeichern.Enabled = true;
				barButtonItemVarianteVerwerfen.Enabled = true;
				barButtonItemClosePointControl.Enabled = true;
				return;
			}
			if (indicator == 3) {
				barButtonItemPreviewPoint.Enabled = false;
				barButtonItemSavePoint.Enabled = false;
				barButtonItemVariante.Enabled = false;
				barButtonItemVarianteEditieren.Enabled = false;
				barButtonItemVarianteLöschen.Enabled = false;
				barButtonItemVarianteSpeichern.Enabled = true;
				barButtonItemVarianteVerwerfen.Enabled = true;
				barButtonItemClosePointControl.Enabled = true;
				return;
			}
			if (indicator == 4) {
				barButtonItemPreviewPoint.Enabled = false;
				barButtonItemSavePoint.Enabled = false;
				barButtonItemVariante.Enabled = false;
				barButtonItemVarianteEditieren.Enabled = true;
				barButtonItemVarianteLöschen.Enabled = true;
				barButtonItemVarianteSpeichern.Enabled = false;
				barButtonItemVarianteVerwerfen.Enabled = true;
				barButtonItemClosePointControl.Enabled = true;
				return;
			}
		}
		/// <summary>
		/// Falls back to leer when the text is not a key, e.g. an empty or unknown unit name.
		/// </summary>
		public GARVOTOR_profileUnit getEinheitFromText(string sel_einheit) {
			GARVOTOR_profileUnit tmpEinheit;

			if (!RQ._Instance._DictEinheiten.TryGetValue(sel_einheit, out tmpEinheit)) {
				tmpEinheit = GARVOTOR_profileUnit.leer;
			}

			return tmpEinheit;
		}
		/// <summary>
		/// Same pattern as getEinheitFromText, with keine as the fallback side.
		/// </summary>
		public GARVOTOR_profileSide getSideFromText(string sideText) {
			GARVOTOR_profileSide tmpSide;
			if (!RQ._Instance._DictSides.TryGetValue(sideText, out tmpSide)) {
				tmpSide = GARVOTOR_profileSide.keine;
			}
			return tmpSide;
		}
		/// <summary>
		/// Reverse lookup by linear scan: returns the first key, in the dictionary's enumeration
		/// order, whose value equals type, or an empty string when none does. The type box shows
		/// types through this, so an empty result clears the box.
		/// </summary>
		public string getTextFromConstruction(GARVOTOR_profilePointConstrType type) {
			foreach (KeyValuePair<string, GARVOTOR_profilePointConstrType> kvp in RQ._Instance._DictKonstruktionstypen) {
				if (kvp.Value == type) {
					return kvp.Key;
				}
			}
			return "";
		}
		/// <summary>
		/// Same reverse scan over the unit dictionary; empty string when no key maps to einheit.
		/// </summary>
		public string getTextFromEinheit(GARVOTOR_profileUnit einheit) {
			foreach (KeyValuePair<string, GARVOTOR_profileUnit> kvp in RQ._Instance._DictEinheiten) {
				if (kvp.Value == einheit) {
					return kvp.Key;
				}
			}
			return "";
		}
		/// <summary>
		/// Same reverse scan over the side dictionary; empty string when no key maps to side.
		/// </summary>
		public string getTextFromSide(GARVOTOR_profileSide side) {
			foreach (KeyValuePair<string, GARVOTOR_profileSide> kvp in RQ._Instance._DictSides) {
				if (kvp.Value == side) {
					return kvp.Key;
				}
			}
			return "";
		}
		#endregion
		#region private methods
		/// <summary>
		/// Builds 23 hidden layout items, adds each to the Konstruktion group, then puts the
		/// matching sub-control into it. Every later show, validate or transfer step reaches a
		/// sub-control only through its item's Control property, so both passes must run before
		/// Load.
		/// </summary>
		void setConstructionModes() {

			this.layoutItemAbsolut = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutItemAbsolut.Name = "layoutGroupAbsolut";
			this.layoutItemAbsolut.Text = "layoutGroupAbsolut";
			this.layoutItemAbsolut.TextVisible = false;
			this.layoutItemAbsolut.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
			this.layoutControlGroupKonstruktion.Add(this.layoutItemAbsolut);

			this.layoutItemBankett = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutItemBankett.Name = "layoutGroupBankett";
			this.layoutItemBankett.Text = "layoutGroupGraben";
			this.layoutItemBankett.TextVisible = false;
			this.layoutItemBankett.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
			this.layoutControlGroupKonstruktion.Add(this.layoutItemBankett);

			this.layoutItemBöschung = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutItemBöschung.Name = "layoutGroupBöschung";
			this.layoutItemBöschung.Text = "layoutGroupGraben";
			this.layoutItemBöschung.TextVisible = false;
			this.layoutItemBöschung.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
			this.layoutControlGroupKonstruktion.Add(this.layoutItemBöschung);

			this.layoutItemGraben = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutItemGraben.Name = "layoutGroupGraben";
			this.layoutItemGraben.Text = "layoutGroupGraben";
			this.layoutItemGraben.TextVisible = false;
			this.layoutItemGraben.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
			this.layoutControlGroupKonstruktion.Add(this.layoutItemGraben);

			this.layoutItemLinie3D = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutItemLinie3D.Name = "layoutGroupLinie3D";
			this.layoutItemLinie3D.Text = "layoutGroupGraben";
			this.layoutItemLinie3D.TextVisible = false;
			this.layoutItemLinie3D.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
			this.layoutControlGroupKonstruktion.Add(this.layoutItemLinie3D);

			this.layoutItemLotHorizont = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutItemLotHorizont.Name = "layoutGroupLotHorizont";
			this.layoutItemLotHorizont.Text = "layoutGroupGraben";
			this.layoutItemLotHorizont.TextVisible = false;
			this.layoutItemLotHorizont.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
			this.layoutControlGroupKonstruktion.Add(this.layoutItemLotHorizont);

			this.layoutItemMulde = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutItemMulde.Name = "layoutGroupMulde";
			this.layoutItemMulde.Text = "layoutGroupGraben";
			this.layoutItemMulde.TextVisible = false;
			this.layoutItemMulde.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
			this.layoutControlGroupKonstruktion.Add(this.layoutItemMulde);

			this.layoutItemParalleleDicke = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutItemParalleleDicke.Name = "layoutGroupParalleleDicke";
			this.layoutItemParalleleDicke.Text = "layoutGroupGraben";
			this.layoutItemParalleleDicke.TextVisible = false;
			this.layoutItemParalleleDicke.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
			this.layoutControlGroupKonstruktion.Add(this.layoutItemParalleleDicke);

			this.layoutItemPlanumsknick = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutItemPlanumsknick.Name = "layoutGroupPlanumsknick";
			this.layoutItemPlanumsknick.Text = "layoutGroupGraben";
			this.layoutItemPlanumsknick.TextVisible = false;
			this.layoutItemPlanumsknick.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
			this.layoutControlGroupKonstruktion.Add(this.layoutItemPlanumsknick);

			this.layoutItemPolar = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutItemPolar.Name = "layoutGroupPolar";
			this.layoutItemPolar.Text = "layoutGroupGraben";
			this.layoutItemPolar.TextVisible = false;
			this.layoutItemPolar.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
			this.layoutControlGroupKonstruktion.Add(this.layoutItemPolar);

			this.layoutItemPolar3D = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutItemPolar3D.Name = "layoutGroupPolar3D";
			this.layoutItemPolar3D.Text = "layoutGroupGraben";
			this.layoutItemPolar3D.TextVisible = false;
			this.layoutItemPolar3D.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
			this.layoutControlGroupKonstruktion.Add(this.layoutItemPolar3D);

			this.layoutItemPolarHorizont = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutItemPolarHorizont.Name = "layoutGroupPolarHorizont";
			this.layoutItemPolarHorizont.Text = "layoutGroupGraben";
			this.layoutItemPolarHorizont.TextVisible = false;
			this.layoutItemPolarHorizont.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
			this.layoutControlGroupKonstruktion.Add(this.layoutItemPolarHorizont);

			this.layoutItemPolarLinie = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutItemPolarLinie.Name = "layoutGroupPolarLinie";
			this.layoutItemPolarLinie.Text = "layoutGroupGraben";
			this.layoutItemPolarLinie.TextVisible = false;
			this.layoutItemPolarLinie.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
			this.layoutControlGroupKonstruktion.Add(this.layoutItemPolarLinie);

			this.layoutItemRechtwinklig = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutItemRechtwinklig.Name = "layoutGroupRechtwinklig";
			this.layoutItemRechtwinklig.Text = "layoutGroupGraben";
			this.layoutItemRechtwinklig.TextVisible = false;
			this.layoutItemRechtwinklig.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
			this.layoutControlGroupKonstruktion.Add(this.layoutItemRechtwinklig);

			this.layoutItemReferenz = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutItemReferenz.Name = "layoutGroupReferenz";
			this.layoutItemReferenz.Text = "layoutGroupGraben";
			this.layoutItemReferenz.TextVisible = false;
			this.layoutItemReferenz.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
			this.layoutControlGroupKonstruktion.Add(this.layoutItemReferenz);

			this.layoutItemRelativ = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutItemRelativ.Name = "layoutGroupRelativ";
			this.layoutItemRelativ.Text = "layoutGroupGraben";
			this.layoutItemRelativ.TextVisible = false;
			this.layoutItemRelativ.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
			this.layoutControlGroupKonstruktion.Add(this.layoutItemRelativ);

			this.layoutItemSP2Neigungen = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutItemSP2Neigungen.Name = "layoutGroupSP2Neigungen";
			this.layoutItemSP2Neigungen.Text = "layoutGroupGraben";
			this.layoutItemSP2Neigungen.TextVisible = false;
			this.layoutItemSP2Neigungen.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
			this.layoutControlGroupKonstruktion.Add(this.layoutItemSP2Neigungen);

			this.layoutItemSP2NeigungenPunkte = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutItemSP2NeigungenPunkte.Name = "layoutGroupSP2NeigungenPunkte";
			this.layoutItemSP2NeigungenPunkte.Text = "layoutGroupGraben";
			this.layoutItemSP2NeigungenPunkte.TextVisible = false;
			this.layoutItemSP2NeigungenPunkte.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
			this.layoutControlGroupKonstruktion.Add(this.layoutItemSP2NeigungenPunkte);

			this.layoutItemSPNeigungPolar = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutItemSPNeigungPolar.Name = "layoutGroupSPNeigungPolar";
			this.layoutItemSPNeigungPolar.Text = "layoutGroupGraben";
			this.layoutItemSPNeigungPolar.TextVisible = false;
			this.layoutItemSPNeigungPolar.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
			this.layoutControlGroupKonstruktion.Add(this.layoutItemSPNeigungPolar);

			this.layoutItemVerlängern = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutItemVerlängern.Name = "layoutGroupVerlängern";
			this.layoutItemVerlängern.Text = "layoutGroupGraben";
			this.layoutItemVerlängern.TextVisible = false;
			this.layoutItemVerlängern.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
			this.layoutControlGroupKonstruktion.Add(this.layoutItemVerlängern);

			this.layoutItemVerlängernHorizont = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutItemVerlängernHorizont.Name = "layoutGroupVerlängernHorizont";
			this.layoutItemVerlängernHorizont.Text = "layoutGroupGraben";
			this.layoutItemVerlängernHorizont.TextVisible = false;
			this.layoutItemVerlängernHorizont.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
			this.layoutControlGroupKonstruktion.Add(this.layoutItemVerlängernHorizont);

			this.layoutItemVerlängernLinie = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutItemVerlängernLinie.Name = "layoutGroupVerlängernLinie";
			this.layoutItemVerlängernLinie.Text = "layoutGroupGraben";
			this.layoutItemVerlängernLinie.TextVisible = false;
			this.layoutItemVerlängernLinie.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
			this.layoutControlGroupKonstruktion.Add(this.layoutItemVerlängernLinie);

			this.layoutItemVerlängernPunkt = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutItemVerlängernPunkt.Name = "layoutGroupVerlängernPunkt";
			this.layoutItemVerlängernPunkt.Text = "layoutGroupGraben";
			this.layoutItemVerlängernPunkt.TextVisible = false;
			this.layoutItemVerlängernPunkt.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
			this.layoutControlGroupKonstruktion.Add(this.layoutItemVerlängernPunkt);

			// Several construction types share one sub-control (both Böschung types, both
			// Parallele types, five Polar types, two Verlängern types);
			// setConstructionVisibilityAndDatasource tells the shared control the exact type
			// before it loads.
			layoutItemAbsolut.Control = new XctrlAbsolut();
			layoutItemBankett.Control = new XctrlBankett();
			layoutItemBöschung.Control = new XctrlBoeschung();
			layoutItemGraben.Control = new XctrlGraben();
			layoutItemLinie3D.Control = new Xctrl3DLinie();
			layoutItemLotHorizont.Control = new XctrlLotHorizont();
			layoutItemMulde.Control = new XctrlMulde();
			layoutItemParalleleDicke.Control = new XctrlParallele();
			layoutItemPlanumsknick.Control = new XctrlPlanumsknick();
			layoutItemPolar.Control = new XctrlPolar();
			layoutItemPolar3D.Control = new XctrlPolar3D();
			layoutItemPolarHorizont.Control = new XctrlPolarHorizont();
			layoutItemPolarLinie.Control = new XctrlPolarLinie();
			layoutItemRechtwinklig.Control = new XctrlRechtwinklig();
			layoutItemReferenz.Control = new XctrlReferenz();
			layoutItemRelativ.Control = new XctrlRelativ();
			layoutItemSP2Neigungen.Control = new XctrlLinienschnitt();
			layoutItemSP2NeigungenPunkte.Control = new XctrlNeigungenschnitt();
			layoutItemSPNeigungPolar.Control = new XctrlPolarschnitt();
			layoutItemVerlängern.Control = new XctrlVerlängern();
			layoutItemVerlängernHorizont.Control = new XctrlVerlängernHorizont();
			layoutItemVerlängernLinie.Control = new XctrlVerlängernLinie();
			layoutItemVerlängernPunkt.Control = new XctrlVerlängernPunkt();

		}
		/// <summary>
		/// Loads every bar and caption image through the image manager at 24×24; each constructor
		/// calls it once, after InitializeComponent has created the items.
		/// </summary>
		public void setImages() {
			barButtonItemPreviewPoint.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage("Images.Metro.Show.svg", true, 24, 24);
			barButtonItemSavePoint.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage("Images.Metro.Save.svg", true, 24, 24);
			barButtonItemVariante.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage("Images.Metro.Plus.svg", true, 24, 24);
			barButtonItemVarianteEditieren.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage("Images.Metro.Edit.svg", true, 24, 24);
			barButtonItemVarianteLöschen.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage("Images.Metro.Close.svg", true, 24, 24);
			barButtonItemVarianteSpeichern.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage("Images.save.png", true, 24, 24);
			barButtonItemVarianteVerwerfen.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage("Images.undo.png", true, 24, 24);
			barButtonItemClosePointControl.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage("$32x32/cancel.png", true, 24, 24);
			layoutControlGroupNeuerPunkt.CaptionImage = garvotor_Imagemanagement.Management._Instance.GetImage("$16x16/support_trendlines.png", true, 24, 24);
			layoutControlGroupKonstruktion.CaptionImage = garvotor_Imagemanagement.Management._Instance.GetImage("Images.Metro.Plus.svg", true, 24, 24);
			simpleButtonSelectHorizon.Image = garvotor_Imagemanagement.Management._Instance.GetImage("Images.Metro.Layers.svg", true, 24, 24);
		}
		/// <summary>
		/// Hides all 23 construction items; callers show at most one afterwards.
		/// </summary>
		void resetVisibility() {

			this.layoutItemAbsolut.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
			this.layoutItemRelativ.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
			this.layoutItemBankett.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
			this.layoutItemBöschung.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
			this.layoutItemGraben.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
			this.layoutItemLinie3D.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
			this.layoutItemLotHorizont.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
			this.layoutItemMulde.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
			this.layoutItemParalleleDicke.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
			this.layoutItemPlanumsknick.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
			this.layoutItemPolar.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
			this.layoutItemPolar3D.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
			this.layoutItemPolarHorizont.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
			this.layoutItemPolarLinie.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
			this.layoutItemRechtwinklig.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
			this.layoutItemReferenz.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
			this.layoutItemSP2Neigungen.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
			this.layoutItemSP2NeigungenPunkte.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
			this.layoutItemSPNeigungPolar.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
			this.layoutItemVerlängern.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
			this.layoutItemVerlängernHorizont.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
			this.layoutItemVerlängernPunkt.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
			this.layoutItemVerlängernLinie.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
		}
		/// <summary>
		/// Clears the point and construction fields and hides every construction item; the variant
		/// list, side, condition and station boxes keep their contents.
		/// </summary>
		void resetCurrentPointValues() {
			this.tb_NeuerPunktBezeichnung.ResetText();
			this.cb_NeuerPunktHorizont.ResetText();
			this.textEditKonstruktionName.ResetText();
			this.cb_Konstruktionstyp.ResetText();
			resetVisibility();
		}

		/// <summary>
		/// Shows the sub-control for konstruktionstyp and has it load its data. The type box's
		/// TextChanged handler is detached for the whole method, since setting its Text would
		/// otherwise call this method again from inside itself. BeginUpdate and EndUpdate bundle
		/// the visibility changes into one relayout.
		/// </summary>
		void setConstructionVisibilityAndDatasource(GARVOTOR_profilePointConstrType konstruktionstyp) {
			_IsCheckBoxGradienteChecked = false;
			cb_Konstruktionstyp.TextChanged -= cb_Konstruktionstyp_TextChanged;
			layoutControl1.BeginUpdate();
			resetVisibility();
			// Shows the type's display text; None or a type with no key gives an empty string.
			cb_Konstruktionstyp.Text = getTextFromConstruction(konstruktionstyp);
			// The condition belongs to the point, not to a variant, so its row is hidden while a
			// variant is shown.
			if (_IsVariantSelected) {
				lc_Bedingung_cb.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
				layoutControlItem39.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
			} else {
				lc_Bedingung_cb.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
				layoutControlItem39.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
			}


			// Each case loads the sub-control before making it visible. Absolut and Linie3D
			// disable cb_Seite; Bankett, Böschung, Graben, Lot_auf_Horizont and Mulde enable it;
			// the other types leave it as the previous type set it, which decides whether
			// checkForValidInput requires a side. A type with no case shows no sub-control.
			switch (konstruktionstyp) {
				case GARVOTOR_profilePointConstrType.None:
					cb_Konstruktionstyp.Text = "";
					break;
				case GARVOTOR_profilePointConstrType.Absolut:
					cb_Seite.Enabled = false;
					setConstructionControlDatasource(layoutItemAbsolut);

					this.layoutItemAbsolut.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
					break;
				case GARVOTOR_profilePointConstrType.Bankett:
					cb_Seite.Enabled = true;
					setConstructionControlDatasource(layoutItemBankett);

					this.layoutItemBankett.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
					break;
				// Both slope types share XctrlBoeschung, which is given the exact type before it
				// loads its data.
				case GARVOTOR_profilePointConstrType.Böschung:
				case GARVOTOR_profilePointConstrType.BöschungRASQ:
					cb_Seite.Enabled = true;
					((XctrlBoeschung)layoutItemBöschung.Control).setConstructinType(konstruktionstyp);
					setConstructionControlDatasource(layoutItemBöschung);

					this.layoutItemBöschung.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
					break;
				case GARVOTOR_profilePointConstrType.Graben:
					cb_Seite.Enabled = true;
					setConstructionControlDatasource(layoutItemGraben);

					this.layoutItemGraben.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
					break;
				case GARVOTOR_profilePointConstrType.Linie3D:
					cb_Seite.Enabled = false;
					setConstructionControlDatasource(layoutItemLinie3D);

					this.layoutItemLinie3D.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
					break;
				case GARVOTOR_profilePointConstrType.Lot_auf_Horizont:
					cb_Seite.Enabled = true;
					setConstructionControlDatasource(layoutItemLotHorizont);

					this.layoutItemLotHorizont.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
					break;
				case GARVOTOR_profilePointConstrType.Mulde:
					cb_Seite.Enabled = true;
					setConstructionControlDatasource(layoutItemMulde);

					this.layoutItemMulde.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
					break;
				// Both parallel types share XctrlParallele, which is given the exact type before
				// it loads.
				case GARVOTOR_profilePointConstrType.ParalleleDicke:
				case GARVOTOR_profilePointConstrType.ParalleleDZ:
					((XctrlParallele)layoutItemParalleleDicke.Control).setConstructinType(konstruktionstyp);
					setConstructionControlDatasource(layoutItemParalleleDicke);

					this.layoutItemParalleleDicke.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
					break;
				case GARVOTOR_profilePointConstrType.Planumsknick:
					setConstructionControlDatasource(layoutItemPlanumsknick);

					this.layoutItemPlanumsknick.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
					break;
				// Five polar types share XctrlPolar; setConstructinType tells it which one it is
				// showing before it loads.
				case GARVOTOR_profilePointConstrType.PolarAchsabstand:
				case GARVOTOR_profilePointConstrType.PolarAchsabstand_absolut:
				case GARVOTOR_profilePointConstrType.PolarAbsoluthöhe:
				case GARVOTOR_profilePointConstrType.PolarRelativhöhe:
				case GARVOTOR_profilePointConstrType.Polar:					
					((XctrlPolar)layoutItemPolar.Control).setConstructinType(konstruktionstyp);
					setConstructionControlDatasource(layoutItemPolar);

					this.layoutItemPolar.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
					break;
				case GARVOTOR_profilePointConstrType.Polar3D:
					setConstructionControlDatasource(layoutItemPolar3D);

					this.layoutItemPolar3D.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
					break;
				case GARVOTOR_profilePointConstrType.PolarHorizontschnitt:
					setConstructionControlDatasource(layoutItemPolarHorizont);

					this.layoutItemPolarHorizont.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
					break;
				case GARVOTOR_profilePointConstrType.PolarLinienschnitt:
					setConstructionControlDatasource(layoutItemPolarLinie);

					this.layoutItemPolarLinie.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
					break;
				case GARVOTOR_profilePointConstrType.Rechtwinklig:
					setConstructionControlDatasource(layoutItemRechtwinklig);

					this.layoutItemRechtwinklig.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
					break;
				case GARVOTOR_profilePointConstrType.Referenz:
					setConstructionControlDatasource(layoutItemReferenz);

					this.layoutItemReferenz.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
					break;
				case GARVOTOR_profilePointConstrType.Relativ:
					setConstructionControlDatasource(layoutItemRelativ);

					this.layoutItemRelativ.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
					break;
				case GARVOTOR_profilePointConstrType.SP_2_Neigungen:
					setConstructionControlDatasource(layoutItemSP2Neigungen);

					this.layoutItemSP2Neigungen.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
					break;
				case GARVOTOR_profilePointConstrType.SP_2_Neigungen_Punkte:
					setConstructionControlDatasource(layoutItemSP2NeigungenPunkte);

					this.layoutItemSP2NeigungenPunkte.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
					break;
				case GARVOTOR_profilePointConstrType.SP_Neigung_polar:
					setConstructionControlDatasource(layoutItemSPNeigungPolar);

					this.layoutItemSPNeigungPolar.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
					break;
				// Both extension types share XctrlVerlängern, which is given the exact type before
				// it loads.
				case GARVOTOR_profilePointConstrType.Verlängern:
				case GARVOTOR_profilePointConstrType.Verlängern_Achsabstand:
					((XctrlVerlängern)layoutItemVerlängern.Control).setConstructinType(konstruktionstyp);
					setConstructionControlDatasource(layoutItemVerlängern);

					this.layoutItemVerlängern.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
					break;
				case GARVOTOR_profilePointConstrType.Verlängern_bis_HZ:
					setConstructionControlDatasource(layoutItemVerlängernHorizont);

					this.layoutItemVerlängernHorizont.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
					break;
				case GARVOTOR_profilePointConstrType.Verlängern_bis_Linie:
					setConstructionControlDatasource(layoutItemVerlängernLinie);

					this.layoutItemVerlängernLinie.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
					break;
				case GARVOTOR_profilePointConstrType.Verlängern_bis_Punkt:
					setConstructionControlDatasource(layoutItemVerlängernPunkt);

					this.layoutItemVerlängernPunkt.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
					break;
			}
			// The handler is reattached after EndUpdate, so later changes to the box text rebuild
			// the area again.
			layoutControl1.EndUpdate();
			this.cb_Konstruktionstyp.TextChanged += cb_Konstruktionstyp_TextChanged;
		}
		/// <summary>
		/// Gives the sub-control this panel as PointControl before asking it to set up its fields,
		/// so it can reach the panel while loading. A control in the item that does not implement
		/// IProfileConstructionControl raises InvalidCastException.
		/// </summary>
		void setConstructionControlDatasource(DevExpress.XtraLayout.LayoutControlItem layoutItem) {
			IProfileConstructionControl control = layoutItem.Control as IProfileConstructionControl;
			if (control == null) {
				throw new InvalidCastException();
			}
			control.PointControl = this;
			control.setConstructionVisibilityAndDatasource();
		}
		void setCurrentConstructionControlEnabled(bool isEnabled) {
			switch (currentConstruction._ConstructionType) {
				case GARVOTOR_profilePointConstrType.None:
					break;
				case GARVOTOR_profilePointConstrType.Absolut:
				case GARVOTOR_profilePointConstrType.Relativ:
				case GARVOTOR_profilePointConstrType.Verlängern:
				case GARVOTOR_profilePointConstrType.Verlängern_Achsabstand:
				case GARVOTOR_profilePointConstrType.Verlängern_bis_Linie:
				case GARVOTOR_profilePointConstrType.Verlängern_bis_HZ:
				case GARVOTOR_profilePointConstrType.Verlängern_bis_Punkt:
				case GARVOTOR_profilePointConstrType.PolarAchsabstand:
				case GARVOTOR_profilePointConstrType.PolarAchsabstand_absolut:
				case GARVOTOR_profilePointConstrType.PolarLinienschnitt:
				case GARVOTOR_profilePointConstrType.PolarHorizontschnitt:
				case GARVOTOR_profilePointConstrType.PolarAbsoluthöhe:
				case GARVOTOR_profilePointConstrType.PolarRelativhöhe:
				case GARVOTOR_profilePointConstrType.Polar:
				case GARVOTOR_profilePointConstrType.Polar3D:
				case GARVOTOR_profilePointConstrType.SP_2_Neigungen:
				case GARVOTOR_profilePointConstrType.SP_Neigung_polar:
				case GARVOTOR_profilePointConstrType.Rechtwinklig:
				case GARVOTOR_profilePointConstrType.Referenz:
				case GARVOTOR_profilePointConstrType.Lot_auf_Horizont:
				case GARVOTOR_profilePointConstrType.Linie3D:
				case GARVOTOR_profilePointConstrType.Bankett:
				case GARVOTOR_profilePointConstrType.Böschung:
				case GARVOTOR_profilePointConstrType.BöschungRASQ:
				case GARVOTOR_profilePointConstrType.Planum:
				case GARVOTOR_profilePointConstrType.Planumsknick:
				case GARVOTOR_profilePointConstrType.Mulde:
				case GARVOTOR_profilePointConstrType.Graben:
				case GARVOTOR_profilePointConstrType.ParalleleDicke:
				case GARVOTOR_profilePointConstrType.ParalleleDZ:
					break;
			}
		}


		/// <summary>
		/// Validates the shared fields and, for a point save, also the visible sub-control,
		/// collecting errors in the provider after clearing it. Every check runs before the result
		/// is read, so all failing fields are marked at once: an empty construction name plus an
		/// empty side while cb_Seite is enabled gives two marks and false. With isVariant true the
		/// point name and horizon are skipped and both station boxes are required.
		/// </summary>
		bool checkForValidInput(bool isVariant) {
			dxErrorProviderEditPoint.ClearErrors();
			// Constructiontype
			if (cb_Konstruktionstyp.Text.Trim() == "" || getSelectedKonstruktionstyp() == 0) {
				dxErrorProviderEditPoint.SetError(cb_Konstruktionstyp, "Bitte wählen Sie einen Konstruktionstyp.");
			}
			// Konstruktionsname
			if (textEditKonstruktionName.Text.Trim() == "") {
				dxErrorProviderEditPoint.SetError(textEditKonstruktionName, "Bitte geben Sie einen Konstruktionsnamen ein.");
			}
			// The side is required only when the chosen type left cb_Seite enabled.
			if (cb_Seite.Enabled == true) {
				if (cb_Seite.Text.Trim() == "") {
					dxErrorProviderEditPoint.SetError(cb_Seite, "Bitte wählen Sie die Orientierung (links/rechts/beide) für die Konstruktion aus.");
				}
			}
			// A setting is required only when a condition is chosen; cb_Bedingung_TextChanged
			// clears the setting when the condition is cleared.
			if (cb_Bedingung.Text.Trim() != "") {
				if (comboBoxEditBedingungEinstellung.Text.Trim() == "")
					dxErrorProviderEditPoint.SetError(comboBoxEditBedingungEinstellung, "Bitte wählen Sie die Einstellung für die Bedingung aus.");
			}
			// Point name and horizon belong to the point and are checked only for a point save; a
			// variant save needs the station range instead.
			if (!isVariant) {
				if (tb_NeuerPunktBezeichnung.Text.Trim() == "") {
					dxErrorProviderEditPoint.SetError(tb_NeuerPunktBezeichnung, "Bitte geben Sie eine Bezeichnung für einen Punkt ein.");
				}
				if (cb_NeuerPunktHorizont.Text.Trim() == "") {
					dxErrorProviderEditPoint.SetError(cb_NeuerPunktHorizont, "Bitte wählen Sie einen Horizont aus.");
				}
			} else {
				if (comboBoxEditVonStation.Text.Trim() == "") {
					dxErrorProviderEditPoint.SetError(comboBoxEditVonStation, "Bitte geben Sie den von-Stationswert für den Variantengültigkeitsbereich ein.");
				}
				if (comboBoxEditBisStation.Text.Trim() == "") {
					dxErrorProviderEditPoint.SetError(comboBoxEditBisStation, "Bitte geben Sie den bis-Stationswert für den Variantengültigkeitsbereich ein.");
				}
				// Variant saves return here, so the sub-control's own fields are not checked for a
				// variant.
				if (dxErrorProviderEditPoint.HasErrors) {
					return false;
				} else {
					return true;
				}
			}

			// Routes to the sub-control that owns the selected type, with the same type-to-item
			// mapping as setConstructionVisibilityAndDatasource; the sub-control adds its errors
			// to the shared provider, which the HasErrors test below then sees.
			switch (getSelectedKonstruktionstyp()) {
				case GARVOTOR_profilePointConstrType.Absolut:
					checkConstructionControlInput(layoutItemAbsolut);
					break;
				case GARVOTOR_profilePointConstrType.Bankett:
					checkConstructionControlInput(layoutItemBankett);
					break;
				case GARVOTOR_profilePointConstrType.Böschung:
				case GARVOTOR_profilePointConstrType.BöschungRASQ:
					checkConstructionControlInput(layoutItemBöschung);
					break;
				case GARVOTOR_profilePointConstrType.Graben:
					checkConstructionControlInput(layoutItemGraben);
					break;
				case GARVOTOR_profilePointConstrType.Linie3D:
					checkConstructionControlInput(layoutItemLinie3D);
					break;
				case GARVOTOR_profilePointConstrType.Lot_auf_Horizont:
					checkConstructionControlInput(layoutItemLotHorizont);
					break;
				case GARVOTOR_profilePointConstrType.Mulde:
					checkConstructionControlInput(layoutItemMulde);
					break;
				case GARVOTOR_profilePointConstrType.ParalleleDicke:
				case GARVOTOR_profilePointConstrType.ParalleleDZ:
					checkConstructionControlInput(layoutItemParalleleDicke);
					break;
				case GARVOTOR_profilePointConstrType.Planumsknick:
					checkConstructionControlInput(layoutItemPlanumsknick);
					break;
				case GARVOTOR_profilePointConstrType.PolarAchsabstand:
				case GARVOTOR_profilePointConstrType.PolarAchsabstand_absolut:
				case GARVOTOR_profilePointConstrType.PolarAbsoluthöhe:
				case GARVOTOR_profilePointConstrType.PolarRelativhöhe:
				case GARVOTOR_profilePointConstrType.Polar:
					checkConstructionControlInput(layoutItemPolar);
					break;
				case GARVOTOR_profilePointConstrType.Polar3D:
					checkConstructionControlInput(layoutItemPolar3D);
					break;
				case GARVOTOR_profilePointConstrType.PolarHorizontschnitt:
					checkConstructionControlInput(layoutItemPolarHorizont);
					break;
				case GARVOTOR_profilePointConstrType.PolarLinienschnitt:
					checkConstructionControlInput(layoutItemPolarLinie);
					break;
				case GARVOTOR_profilePointConstrType.Rechtwinklig:
					checkConstructionControlInput(layoutItemRechtwinklig);
					break;
				case GARVOTOR_profilePointConstrType.Referenz:
					checkConstructionControlInput(layoutItemReferenz);
					break;
				case GARVOTOR_profilePointConstrType.Relativ:
					checkConstructionControlInput(layoutItemRelativ);
					break;
				case GARVOTOR_profilePointConstrType.SP_Neigung_polar:
					checkConstructionControlInput(layoutItemSPNeigungPolar);
					break;
				case GARVOTOR_profilePointConstrType.SP_2_Neigungen:
					checkConstructionControlInput(layoutItemSP2Neigungen);
					break;
				case GARVOTOR_profilePointConstrType.SP_2_Neigungen_Punkte:
					checkConstructionControlInput(layoutItemSP2NeigungenPunkte);
					break;
				case GARVOTOR_profilePointConstrType.Verlängern:
				case GARVOTOR_profilePointConstrType.Verlängern_Achsabstand:
					checkConstructionControlInput(layoutItemVerlängern);
					break;
				case GARVOTOR_profilePointConstrType.Verlängern_bis_HZ:
					checkConstructionControlInput(layoutItemVerlängernHorizont);
					break;
				case GARVOTOR_profilePointConstrType.Verlängern_bis_Linie:
					checkConstructionControlInput(layoutItemVerlängernLinie);
					break;
				case GARVOTOR_profilePointConstrType.Verlängern_bis_Punkt:
					checkConstructionControlInput(layoutItemVerlängernPunkt);
					break;
			}

			if (dxErrorProviderEditPoint.HasErrors) {
				return false;
			} else {
				return true;
			}
		}
		/// <summary>
		/// Unlike setConstructionControlDatasource, a control without the interface is skipped here
		/// without an error.
		/// </summary>
		void checkConstructionControlInput(DevExpress.XtraLayout.LayoutControlItem layoutItem) {
			IProfileConstructionControl control = layoutItem.Control as IProfileConstructionControl;
			if (control != null) {
				control.checkForValidInput(dxErrorProviderEditPoint);
			}
		}

		/// <summary>
		/// Has the sub-control for the construction's type write its field values into
		/// construction, with the same type-to-item mapping as the show and validate switches; a
		/// type with no case, such as None, leaves construction unchanged. With redraw true the
		/// active station is refreshed with false as the second argument, and Save later refreshes
		/// again with true.
		/// </summary>
		void changeConstructionValues(GARVOTOR_ProfileConstruction construction, bool redraw) {
			switch (construction._ConstructionType) {
				case GARVOTOR_profilePointConstrType.Absolut:
					((IProfileConstructionControl)layoutItemAbsolut.Control).changeConstructionValues(construction);
					break;
				case GARVOTOR_profilePointConstrType.Bankett:
					((IProfileConstructionControl)layoutItemBankett.Control).changeConstructionValues(construction);
					break;
				case GARVOTOR_profilePointConstrType.Böschung:
				case GARVOTOR_profilePointConstrType.BöschungRASQ:
					((IProfileConstructionControl)layoutItemBöschung.Control).changeConstructionValues(construction);
					break;
				case GARVOTOR_profilePointConstrType.Graben:
					((IProfileConstructionControl)layoutItemGraben.Control).changeConstructionValues(construction);
					break;
				case GARVOTOR_profilePointConstrType.Linie3D:
					((IProfileConstructionControl)layoutItemLinie3D.Control).changeConstructionValues(construction);
					break;
				case GARVOTOR_profilePointConstrType.Lot_auf_Horizont:
					((IProfileConstructionControl)layoutItemLotHorizont.Control).changeConstructionValues(construction);
					break;
				case GARVOTOR_profilePointConstrType.Mulde:
					((IProfileConstructionControl)layoutItemMulde.Control).changeConstructionValues(construction);
					break;
				case GARVOTOR_profilePointConstrType.ParalleleDicke:
				case GARVOTOR_profilePointConstrType.ParalleleDZ:

					((IProfileConstructionControl)layoutItemParalleleDicke.Control).changeConstructionValues(construction);
					break;
				case GARVOTOR_profilePointConstrType.Planumsknick:
					((IProfileConstructionControl)layoutItemPlanumsknick.Control).changeConstructionValues(construction);
					break;
				case GARVOTOR_profilePointConstrType.PolarAchsabstand:
				case GARVOTOR_profilePointConstrType.PolarAchsabstand_absolut:
				case GARVOTOR_profilePointConstrType.PolarAbsoluthöhe:
				case GARVOTOR_profilePointConstrType.PolarRelativhöhe:
				case GARVOTOR_profilePointConstrType.Polar:
					((IProfileConstructionControl)layoutItemPolar.Control).changeConstructionValues(construction);
					break;
				case GARVOTOR_profilePointConstrType.PolarHorizontschnitt:
					((IProfileConstructionControl)layoutItemPolarHorizont.Control).changeConstructionValues(construction);
					break;
				case GARVOTOR_profilePointConstrType.PolarLinienschnitt:
					((IProfileConstructionControl)layoutItemPolarLinie.Control).changeConstructionValues(construction);
					break;
				case GARVOTOR_profilePointConstrType.Polar3D:
					((IProfileConstructionControl)layoutItemPolar3D.Control).changeConstructionValues(construction);
					break;
				case GARVOTOR_profilePointConstrType.Rechtwinklig:
					((IProfileConstructionControl)layoutItemRechtwinklig.Control).changeConstructionValues(construction);
					break;
				case GARVOTOR_profilePointConstrType.Referenz:
					((IProfileConstructionControl)layoutItemReferenz.Control).changeConstructionValues(construction);
					break;
				case GARVOTOR_profilePointConstrType.Relativ:
					((IProfileConstructionControl)layoutItemRelativ.Control).changeConstructionValues(construction);
					break;
				case GARVOTOR_profilePointConstrType.SP_2_Neigungen:
					((IProfileConstructionControl)layoutItemSP2Neigungen.Control).changeConstructionValues(construction);
					break;
				case GARVOTOR_profilePointConstrType.SP_2_Neigungen_Punkte:
					((IProfileConstructionControl)layoutItemSP2NeigungenPunkte.Control).changeConstructionValues(construction);
					break;
				case GARVOTOR_profilePointConstrType.SP_Neigung_polar:
					((IProfileConstructionControl)layoutItemSPNeigungPolar.Control).changeConstructionValues(construction);
					break;
				case GARVOTOR_profilePointConstrType.Verlängern:
				case GARVOTOR_profilePointConstrType.Verlängern_Achsabstand:
					((IProfileConstructionControl)layoutItemVerlängern.Control).changeConstructionValues(construction);
					break;
				case GARVOTOR_profilePointConstrType.Verlängern_bis_HZ:
					((IProfileConstructionControl)layoutItemVerlängernHorizont.Control).changeConstructionValues(construction);
					break;
				case GARVOTOR_profilePointConstrType.Verlängern_bis_Linie:
					((IProfileConstructionControl)layoutItemVerlängernLinie.Control).changeConstructionValues(construction);
					break;
				case GARVOTOR_profilePointConstrType.Verlängern_bis_Punkt:
					((IProfileConstructionControl)layoutItemVerlängernPunkt.Control).changeConstructionValues(construction);
					break;
			}
			if (redraw) {
				Graphic.Functions._Instance.aktualisiereStation(RQ._Instance._AktiveStation, false);
			}
		}

		/// <summary>
		/// Rebuilds the panel from _ProfilePoint for editing; it is also the way back after a
		/// variant is saved, deleted or discarded. It reads _Constructions[0], so the point needs
		/// at least one construction. The variant box lists construction names in the order of
		/// _ListOfConstructionStationRanges, so an index chosen there is also an index into that
		/// list.
		/// </summary>
		void setToPointEditMode() {
			layoutControlGroupNeuerPunkt.Enabled = true;
			layoutControlGroupKonstruktion.Enabled = true;
			layoutControlGroupNeuerPunkt.Text = "Bearbeiten";
			// The point name cannot be changed while editing.
			tb_NeuerPunktBezeichnung.Enabled = false;
			tb_NeuerPunktBezeichnung.Text = _ProfilePoint._Name;

			// The horizon is found by its display code and selected as a template object, the same
			// item type Load put into the box.
			globalHorizonTemplate ght = horizonTools._Instance.getHorizonByKZDisplay(_ProfilePoint._HorizonKZ);
			cb_NeuerPunktHorizont.SelectedItem = ght;

			// The setting box is filled only when the point has a condition: _CondtionStatus true
			// shows Ja, false shows Nein.
			cb_Bedingung.SelectedItem = _ProfilePoint._Condition;
			if (_ProfilePoint._Condition != null) {
				if (_ProfilePoint._CondtionStatus) {
					comboBoxEditBedingungEinstellung.Text = "Ja";
				} else {
					comboBoxEditBedingungEinstellung.Text = "Nein";
				}
			}

			// Without station ranges the variant group stays hidden. Both branches end in button
			// state 1, so variant edit and delete stay disabled until a variant is chosen.
			if (_ProfilePoint._ListOfConstructionStationRanges.Count == 0) {
				layoutControlGroupVarianten.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
				enableBarButtons(1);
			} else if (_ProfilePoint._ListOfConstructionStationRanges.Count > 0) {
				layoutControlGroupVarianten.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
				comboBoxEditConstructionVariant.Properties.Items.Clear();
				foreach (GARVOTOR_ConstructionStationRange con in _ProfilePoint._ListOfConstructionStationRanges) {
					comboBoxEditConstructionVariant.Properties.Items.Add(con.construction._Name.ToString());
				}
				// Leaves no variant chosen; comboBoxEditConstructionVariant_SelectedIndexChanged
				// ignores index -1.
				comboBoxEditConstructionVariant.Text = "";
				enableBarButtons(1);
			}

			comboBoxEditVonStation.Text = "";
			comboBoxEditBisStation.Text = "";
			// TextChanged is detached while the type is selected, so the sub-control is shown only
			// once, by the call at the end, after currentConstruction has been set.
			cb_Konstruktionstyp.TextChanged -= cb_Konstruktionstyp_TextChanged;
			textEditKonstruktionName.Text = _ProfilePoint._Constructions[0]._Name;
			this.cb_Konstruktionstyp.SelectedItem = getTextFromConstruction(_ProfilePoint._Constructions[0]._ConstructionType);
			cb_Konstruktionstyp.TextChanged += cb_Konstruktionstyp_TextChanged;
			// The side is shown as the enum value's name.
			cb_Seite.Text = _ProfilePoint._Constructions[0]._Side.ToString();
			currentConstruction = _ProfilePoint._Constructions[0];

			// Clear temp layer
			Graphic.Components._Instance.GI.TGL.Clear();
			// Shows the first construction's reference points on the temporary layer; RedrawTemp
			// then makes them visible.
			Graphic.Components._Instance.GI.TGL.AddAdaptiveModes(false, false);
			currentConstruction.showRefPoints(Graphic.Components._Instance.GI.TGL, 0.03);

			Graphic.Components._Instance.GI.RedrawTemp();
			setConstructionVisibilityAndDatasource(_ProfilePoint._Constructions[0]._ConstructionType);
		}

		/// <summary>
		/// Fills the lists from the shared RQ dictionaries and profile lists each time the control
		/// loads, then chooses edit or new mode. The condition and horizon boxes start with an
		/// empty entry, which validation treats as no choice. Only horizons with _visibleGlobal
		/// false are offered.
		/// </summary>
		private void XctrlEditPoint_Load(object sender, EventArgs e) {
			layoutControl1.SetDefaultLayout();

			foreach (string name in RQ._Instance._DictKonstruktionstypen.Keys)
				cb_Konstruktionstyp.Properties.Items.Add(name);

			foreach (string name in RQ._Instance._DictSides.Keys)
				cb_Seite.Properties.Items.Add(name);

			cb_Bedingung.Properties.Items.Clear();
			cb_Bedingung.Properties.Items.Add("");
			cb_Bedingung.Properties.Items.AddRange(dynamicCrossProfile._Instance._ListOfConditions);

			cb_NeuerPunktHorizont.Properties.Items.Add("");
			List<globalHorizonTemplate> nonGradientHorizons = horizonTools._Instance._globalHorizonDefinitions.Where(p => p._visibleGlobal == false).ToList();
			cb_NeuerPunktHorizont.Properties.Items.AddRange(nonGradientHorizons);

			// Both station boxes get the same station list.
			comboBoxEditVonStation.Properties.Items.AddRange(dynamicCrossProfile._Instance._StationenList);
			comboBoxEditBisStation.Properties.Items.AddRange(dynamicCrossProfile._Instance._StationenList);
			// The station boxes are enabled only by the add-variant and edit-variant buttons.
			comboBoxEditVonStation.Enabled = false;
			comboBoxEditBisStation.Enabled = false;

			if ((!_IsNewPoint) && (_ProfilePoint != null)) {
				setToPointEditMode();
			} else {
				// A new point starts with no construction, the default name Konstruktion 1 and
				// button state 0, in which no variant button is enabled.
				currentConstruction = null;
				barButtonItemVariante.Enabled = false;
				tb_NeuerPunktBezeichnung.Enabled = true;
				layoutControlGroupVarianten.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
				layoutControlGroupNeuerPunkt.Text = "Neuanlage";
				textEditKonstruktionName.Text = "Konstruktion 1";

				enableBarButtons(0);

				layoutControl1.FocusHelper.FocusElement(tb_NeuerPunktBezeichnung, false);
			}
		}
		#endregion
		#region public methods
		public void focusPointName() {
			this.tb_NeuerPunktBezeichnung.Focus();
		}
		/// <summary>
		/// Opens the type chooser as a modal dialog; only the control's IsCancelled flag is used,
		/// not the dialog result. The chosen key is mapped to a type and back to text, so a key
		/// missing from the dictionary becomes None and then an empty box. Setting the text fires
		/// cb_Konstruktionstyp_TextChanged, which shows the matching sub-control.
		/// </summary>
		private void but_Konstruktionstyp_Click(object sender, EventArgs e) {
			XctrlChooseKonstruktionstyp xctrlChooseKonstruktionstyp = new XctrlChooseKonstruktionstyp();
			xctrlChooseKonstruktionstyp.Dock = DockStyle.Fill;
			frmDialog frmDialog = new frmDialog("Konstruktionstyp auswählen", false, xctrlChooseKonstruktionstyp);
			DialogResult dialogResult = frmDialog.ShowDialog();
			if (!xctrlChooseKonstruktionstyp.IsCancelled) {
				if (xctrlChooseKonstruktionstyp._value_SelectedProfilePointType != GARVOTOR_profilePointConstrType.None) {
					GARVOTOR_profilePointConstrType spct = getSelectedKonstruktionstyp(xctrlChooseKonstruktionstyp._key_SelectedProfilePointType);
					cb_Konstruktionstyp.Text = getTextFromConstruction(spct);
				}
			}
		}
		/// <summary>
		/// Any text change, whether from the list, the chooser dialog or code that runs while the
		/// handler is attached, rebuilds the construction area for the new type.
		/// </summary>
		private void cb_Konstruktionstyp_TextChanged(object sender, EventArgs e) {
			setConstructionVisibilityAndDatasource(getSelectedKonstruktionstyp());
		}
		/// <summary>
		/// Fills comboBoxPunkte with the sorted points of the horizon chosen in comboBoxHorizont.
		/// Nothing happens when either box is null, nothing is chosen, or the choice is not a
		/// GARVOTOR_Horizon; the points box then keeps its old items.
		/// </summary>
		public void setPointsComboboxFromHorizonCombobox(DevExpress.XtraEditors.ComboBoxEdit comboBoxHorizont, DevExpress.XtraEditors.ComboBoxEdit comboBoxPunkte) {
			if (comboBoxHorizont == null || comboBoxPunkte == null)
				return;

			if (comboBoxHorizont.EditValue != null) {
				if (comboBoxHorizont.EditValue is GARVOTOR_Horizon) {
					comboBoxPunkte.Properties.Items.Clear();
					comboBoxPunkte.Properties.Items.AddRange(((GARVOTOR_Horizon)comboBoxHorizont.EditValue)._ListOfHorizonPointsSortet);
				}
			}
		}
		/// <summary>
		/// Shows the chosen variant read-only. The index addresses
		/// _ListOfConstructionStationRanges, which setToPointEditMode used to fill this box in the
		/// same order. The point and construction groups are disabled, button state 4 offers edit,
		/// delete and discard, and the station boxes show the range ends mapped through getStation.
		/// </summary>
		private void comboBoxEditConstructionVariant_SelectedIndexChanged(object sender, EventArgs e) {
			if (comboBoxEditConstructionVariant.SelectedIndex == -1) {
				return;
			}
			_IsVariantSelected = true;
			currentConstruction = _ProfilePoint._ListOfConstructionStationRanges[comboBoxEditConstructionVariant.SelectedIndex].construction;
			setConstructionVisibilityAndDatasource(currentConstruction._ConstructionType);
			enableBarButtons(4);

			layoutControlGroupNeuerPunkt.Enabled = false;
			layoutControlGroupKonstruktion.Enabled = false;
			comboBoxEditVonStation.SelectedItem = dynamicCrossProfile._Instance.getStation(_ProfilePoint._ListOfConstructionStationRanges[comboBoxEditConstructionVariant.SelectedIndex].startStation);
			comboBoxEditBisStation.SelectedItem = dynamicCrossProfile._Instance.getStation(_ProfilePoint._ListOfConstructionStationRanges[comboBoxEditConstructionVariant.SelectedIndex].endStation);
			textEditKonstruktionName.Text = _ProfilePoint._ListOfConstructionStationRanges[comboBoxEditConstructionVariant.SelectedIndex].construction._Name;
		}
		/// <summary>
		/// Clears the temporary layer and has the main form empty the dock panel that holds this
		/// control; nothing is saved.
		/// </summary>
		private void barButtonItemClosePointControl_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e) {
			Graphic.Components._Instance.GI.TGL.Clear();
			MainForm._Instance.clearControlPointDockPanel();
		}
		/// <summary>
		/// Validates, copies the point fields, adds or updates the construction, then refreshes the
		/// station and the tree list. The tree list stays in BeginUpdate for the whole handler; a
		/// validation failure ends the update and returns before any data changes. An exception
		/// inside the try shows its message in a box, and the refresh after the catch still runs.
		/// </summary>
		private void barButtonItemSavePoint_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e) {
			MainForm._Instance.currentControlRQObjekte.treeListObjekte.BeginUpdate();
			System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
			if (!checkForValidInput(false)) {
				MainForm._Instance.currentControlRQObjekte.treeListObjekte.EndUpdate();
				return;
			}
			Graphic.Components._Instance.GI.TGL.Clear();
			try {
				_ProfilePoint._Name = tb_NeuerPunktBezeichnung.Text;
				// The horizon box holds globalHorizonTemplate items, and validation has already
				// rejected an empty horizon text.
				_ProfilePoint._HorizonKZ = ((globalHorizonTemplate)cb_NeuerPunktHorizont.SelectedItem)._KZ;

				// An empty condition text clears both condition and status; otherwise the status
				// is true only for Ja.
				if (cb_Bedingung.Text.Trim() != "") {
					_ProfilePoint._Condition = cb_Bedingung.SelectedItem as GARVOTOR_profileCondition;
					if (comboBoxEditBedingungEinstellung.Text == "Ja") {
						_ProfilePoint._CondtionStatus = true;
					} else {
						_ProfilePoint._CondtionStatus = false;
					}
				} else {
					_ProfilePoint._Condition = null;
					_ProfilePoint._CondtionStatus = false;
				}
				
				// New Point
				if (_IsNewPoint) {
					// The new construction is bound to _ProfilePoint, filled from the visible
					// sub-control with a redraw, then added to the point.
					GARVOTOR_ProfileConstruction construction = new GARVOTOR_ProfileConstruction(_ProfilePoint);
					construction._Name = getSelectedKonstruktionName();
					construction._ConstructionType = getSelectedKonstruktionstyp();
					currentConstruction = construction;
					if (_IsCheckBoxGradienteChecked) {
						construction.IsSpecialCaseConstruction = true;
					}
					changeConstructionValues(construction, true);
					bool constructionIsAdded = _ProfilePoint.addConstruction(construction);

					// The fields are cleared after the construction is added, but the saved
					// point's horizon is selected again from its code for the next entry.
					resetCurrentPointValues();
					textEditKonstruktionName.Text = "Konstruktion 1";
					cb_NeuerPunktHorizont.SelectedItem = horizonTools._Instance.getHorizonByKZ(_ProfilePoint._HorizonKZ);
					// Where the point goes depends on _ProfileMacro; on success setPointCreated
					// then replaces _ProfilePoint.
					if (_ProfileMacro == null) {
						bool pointCreated = dynamicCrossProfile._Instance.addProfileObject(_ProfilePoint);
						setPointCreated(pointCreated);
					} else {
						bool pointCreated = _ProfileMacro.addMacroPoint(_ProfilePoint);
						setPointCreated(pointCreated);
					}
				} else {
					// Edit Point
					currentConstruction._Name = getSelectedKonstruktionName();
					// Edit path: name and type go into currentConstruction, and the sub-control's
					// values go into the point's first construction.
					currentConstruction._ConstructionType = getSelectedKonstruktionstyp();

					changeConstructionValues(_ProfilePoint._Constructions[0], true);
					layoutControlGroupNeuerPunkt.Enabled = true;
					layoutControlGroupVarianten.Enabled = true;
					resetCurrentPointValues();
					// State 2 is set and then replaced at once by 1 when the point has no station
					// ranges, or set again when it has some.
					enableBarButtons(2);

					if (_ProfilePoint._ListOfConstructionStationRanges.Count == 0) {
						enableBarButtons(1);
					} else {
						enableBarButtons(2);
					}
				}

				// Refreshes the active station with true after either path.
				Graphic.Functions._Instance.aktualisiereStation(RQ._Instance._AktiveStation, true);
			} catch (Exception ex) {

				DialogResult dialogResult = MessageBox.Show("Eine Eingabe in die Konstruktionsen war nicht korrekt. " +
					"Bitte überprüfen Sie Ihre Eingaben. Die Meldung lautete:" + ex.Message);
			}
			// After a successful add, _ProfilePoint passed to the tree selection below is already
			// the new empty point, while focusedObject holds the saved one.
			MainForm._Instance.currentControlRQObjekte.setDataSource();
			MainForm._Instance.currentControlRQObjekte.setGaugeState();
			MainForm._Instance.currentControlRQObjekte.treeListObjekte.EndUpdate();
			bool selectionSuccess = MainForm._Instance.currentControlRQObjekte.selectCurrentPointInTreeList(_ProfilePoint);
			System.Windows.Forms.Cursor.Current = Cursors.Default;
		}
		/// <summary>
		/// On success, the panel switches to a fresh GARVOTOR_ProfilePoint, so the next Save
		/// creates a new point instead of changing the one just added. On failure, it ends the
		/// tree-list update; the Save handler calls EndUpdate again afterwards.
		/// </summary>
		void setPointCreated(bool pointCreated) {
			if (!pointCreated) {
				MainForm._Instance.currentControlRQObjekte.treeListObjekte.EndUpdate();
				return;
			}
			MainForm._Instance.currentControlRQObjekte.focusedObject = _ProfilePoint;
			_ProfilePoint = new GARVOTOR_ProfilePoint();
		}
		/// <summary>
		/// Computes a construction from the current inputs at the active station without adding it
		/// to the point, and marks the result as a magenta point on the temporary layer.
		/// changeConstructionValues runs with redraw false, so the station is not refreshed. Any
		/// exception ends the preview without a message.
		/// </summary>
		private void barButtonItemPreviewPoint_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e) {
			try {
				GARVOTOR_ProfileConstruction construction = new GARVOTOR_ProfileConstruction(_ProfilePoint);
				construction._Name = getSelectedKonstruktionName();
				construction._ConstructionType = getSelectedKonstruktionstyp();
				changeConstructionValues(construction, false);
				Graphic.Components._Instance.GI.TGL.Clear();
				Graphic.Components._Instance.GI.TGL.AddAdaptiveModes(false, false);
				// The flag is applied before calculateConstruction runs for the active station.
				if (_IsCheckBoxGradienteChecked) {
					construction.IsSpecialCaseConstruction = true;
				}
				construction.calculateConstruction(RQ._Instance._AktiveStation);
				Graphic.Components._Instance.GI.TGL.AddColorDef(System.Drawing.Color.Magenta);
				Graphic.Components._Instance.GI.TGL.AddPoint2D(construction._Y, construction._Z, 0.075);
				Graphic.Components._Instance.GI.RedrawTemp();
			} catch (Exception) {

			}

		}
		/// <summary>
		/// Starts adding a variant. A point with a non-empty condition may have only one station
		/// range, so once one exists the user is told to edit it instead. Otherwise the point and
		/// variant groups are locked, the station boxes enabled, the construction area emptied with
		/// type None, and button state 3 leaves only variant save and discard.
		/// </summary>
		private void barButtonItemVariante_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e) {
			if (_ProfilePoint._Condition != null) {
				if (_ProfilePoint._Condition.ToString() != "") {
					if (_ProfilePoint._ListOfConstructionStationRanges.Count > 0) {
						DialogResult dr = MessageBox.Show("Der Punkt hat eine Bedingung.\nEs steht nur eine Variante zur Verfügung.\nBitte bearbeiten Sie die bestehende Variante.");
						return;
					}
				}
			}
			_IsVariantSelected = true;
			Graphic.Components._Instance.GI.TGL.Clear();

			layoutControlGroupNeuerPunkt.Enabled = false;
			layoutControlGroupVarianten.Enabled = false;
			comboBoxEditBisStation.Enabled = true;
			comboBoxEditVonStation.Enabled = true;
			currentConstruction = null;
			_IsNewVariant = true;
			textEditKonstruktionName.ResetText();
			setConstructionVisibilityAndDatasource(GARVOTOR_profilePointConstrType.None);

			enableBarButtons(3);
		}
		/// <summary>
		/// Unlocks the construction group for the variant chosen in the variant box, whose
		/// construction is currentConstruction, and enables the station boxes. _IsNewVariant false
		/// makes the variant save handler edit the chosen range instead of adding one.
		/// </summary>
		private void barButtonItemVarianteEditieren_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e) {
			Graphic.Components._Instance.GI.TGL.Clear();
			layoutControlGroupNeuerPunkt.Enabled = false;
			layoutControlGroupVarianten.Enabled = false;
			layoutControlGroupKonstruktion.Enabled = true;

			_IsVariantSelected = true;

			comboBoxEditBisStation.Enabled = true;
			comboBoxEditVonStation.Enabled = true;

			setConstructionVisibilityAndDatasource(currentConstruction._ConstructionType);
			enableBarButtons(3);
			_IsNewVariant = false;
		}
		/// <summary>
		/// Deletes the chosen variant's station range after a confirmation. When its construction
		/// is also used by other ranges the user is asked to delete all of them, and true is passed
		/// for that; otherwise false. A confirmed delete ends in setToPointEditMode, which rebuilds
		/// the variant list; answering No only clears the temporary layer and the selection flag.
		/// </summary>
		private void barButtonItemVarianteLöschen_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e) {
			Graphic.Components._Instance.GI.TGL.Clear();
			_IsVariantSelected = false;
			// Button state 2 also enables this button while no variant is selected. In that
			// case there is nothing to delete.
			if (comboBoxEditConstructionVariant.SelectedIndex < 0) {
				return;
			}
			if (_ProfilePoint.isConstructionInOtherRange(_ProfilePoint._ListOfConstructionStationRanges[comboBoxEditConstructionVariant.SelectedIndex].construction)) {
				if (MessageBox.Show("Konstruktion ist in anderen Konstruktionsbereichen vorhanden!\nAlle Konstruktionsbereiche mit dieser Konstruktion löschen?", "Verwerfen", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes) {
					bool delOk = _ProfilePoint.removeConstructionStationRange(_ProfilePoint._ListOfConstructionStationRanges[comboBoxEditConstructionVariant.SelectedIndex], true);
					setToPointEditMode();
				}
			} else {
				if (MessageBox.Show("Konstruktion wird endgültig gelöscht!", "Verwerfen", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes) {
					bool delOk = _ProfilePoint.removeConstructionStationRange(_ProfilePoint._ListOfConstructionStationRanges[comboBoxEditConstructionVariant.SelectedIndex], false);
					setToPointEditMode();
				}
			}
		}
		/// <summary>
		/// Saves a variant and returns to point edit mode. A new variant is validated in variant
		/// mode and its range added from the parsed von and bis values; only when the range is
		/// accepted are type, name and sub-control values written into the construction. A rejected
		/// range puts its message on the von box and stays in variant mode. An existing variant
		/// gets its construction values first, then its range is edited.
		/// </summary>
		private void barButtonItemVarianteSpeichern_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e) {
			Graphic.Components._Instance.GI.TGL.Clear();
			_IsVariantSelected = false;
			string constructionRangeMessage = "";
			if (_IsNewVariant) {
				// add new Variant Construction
				GARVOTOR_ProfileConstruction construction = new GARVOTOR_ProfileConstruction(_ProfilePoint);
				if (!checkForValidInput(true)) {
					return;
				}
				// double.Parse uses the current culture; validation has checked only that both
				// station texts are non-empty.
				bool constructionRangeOk = _ProfilePoint.addConstructionStationRange(
					double.Parse(comboBoxEditVonStation.Text.Trim()), double.Parse(comboBoxEditBisStation.Text.Trim()),
					construction, out constructionRangeMessage);
				if (!constructionRangeOk) {
					dxErrorProviderEditPoint.SetError(comboBoxEditVonStation, constructionRangeMessage);
					return;
				}
				construction._ConstructionType = getSelectedKonstruktionstyp();
				construction._Name = getSelectedKonstruktionName();
				currentConstruction = construction;
				changeConstructionValues(construction, true);
			} else {
				currentConstruction._ConstructionType = getSelectedKonstruktionstyp();
				currentConstruction._Name = getSelectedKonstruktionName();
				changeConstructionValues(currentConstruction, true);

				// The range edited is the one at the variant box's chosen index, matching the list
				// order set in setToPointEditMode.
				bool constRangeOk = _ProfilePoint.editConstructionStationRange(
				   double.Parse(comboBoxEditVonStation.Text.Trim()), double.Parse(comboBoxEditBisStation.Text.Trim()),
				   (GARVOTOR_ConstructionStationRange)_ProfilePoint._ListOfConstructionStationRanges[comboBoxEditConstructionVariant.SelectedIndex],
				   out constructionRangeMessage);
			}
			layoutControlGroupVarianten.Enabled = true;
			setToPointEditMode();
		}
		/// <summary>
		/// Nothing is copied into a construction here; the panel is simply rebuilt from the point.
		/// </summary>
		private void barButtonItemVarianteVerwerfen_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e) {
			Graphic.Components._Instance.GI.TGL.Clear();
			_IsVariantSelected = false;
			layoutControlGroupVarianten.Enabled = true;
			setToPointEditMode();
		}

		/// <summary>
		/// Suggests a variant name from the range only when the name box is empty and a von station
		/// is set: von text 100.000 and bis text 250.000 give von 100.000 bis 250.000. The von box
		/// has no such handler, so only choosing the bis station fills the name.
		/// </summary>
		private void comboBoxEditBisStation_SelectedIndexChanged(object sender, EventArgs e) {
			if (textEditKonstruktionName.Text.Trim() == "") {
				if (comboBoxEditVonStation.Text != "") {
					textEditKonstruktionName.Text = "von " + comboBoxEditVonStation.Text + " bis " + comboBoxEditBisStation.Text;
				}
			}
		}
		/// <summary>
		/// Lets the user pick a point in the graphic and passes the result text to the construction
		/// sub-control that contains the clicked button, found by walking up its parents. sender is
		/// handed on so the sub-control can tell which of its buttons was used. A sender that is
		/// not a SimpleButton, or has no such parent, gets nothing.
		/// </summary>
		public void simpleButtonBezugspunkt_Click(object sender, EventArgs e) {
			string resultText = "";
			lorlaZa.graphicInteractiveContext gIC = Graphic.Components._Instance.GI.CreateInteractiveContext();
			GARVOTOR_ProfilePoint pickedPoint = dynamicCrossProfile._Instance.getPickedPoint(gIC, gIC.TGL, out resultText);
			gIC.RedrawTemp();
			SimpleButton sender2 = sender as SimpleButton;
			if (sender2 != null) {
				IProfileConstructionControl control = getParentEditpointControl(sender2);
				if (control != null) {
					control.setBezugsText(sender, resultText);
				}
			}
		}
		/// <summary>
		/// Walks up the Parent chain and returns the first parent that implements
		/// IProfileConstructionControl, or null at the top; the control itself is never tested. For
		/// button → panel → sub-control it returns the sub-control after two steps.
		/// </summary>
		internal static IProfileConstructionControl getParentEditpointControl(Control control) {
			if (control.Parent != null) {
				IProfileConstructionControl parentControl = control.Parent as IProfileConstructionControl;
				if (parentControl != null) {
					return parentControl;
				}
				return getParentEditpointControl(control.Parent);
			}
			return null;
		}
		/// <summary>
		/// sender must be a ComboBoxEdit; its trimmed text is taken as the point name to highlight
		/// on the cleared temporary layer.
		/// </summary>
		public void comboBoxEditPunkt_SelectedIndexChanged(object sender, EventArgs e) {
			Graphic.Components._Instance.GI.TGL.Clear();
			Graphic.Components._Instance.GI.TGL.AddAdaptiveModes(false, false);
			dynamicCrossProfile._Instance.highLightActivePoint(((DevExpress.XtraEditors.ComboBoxEdit)sender).Text.Trim(), Graphic.Components._Instance.GI.TGL, 0.175, false);
			Graphic.Components._Instance.GI.RedrawTemp();
		}
		/// <summary>
		/// Clearing the condition also clears its setting, keeping the pair in line with
		/// checkForValidInput, which requires a setting only when a condition is chosen.
		/// </summary>
		private void cb_Bedingung_TextChanged(object sender, EventArgs e) {
			if (cb_Bedingung.Text.Trim() == "") {
				comboBoxEditBedingungEinstellung.Text = "";
			}
		}
		/// <summary>
		/// Lets the user pick a horizon in the graphic. For this panel's own button, the horizon's
		/// template is selected in the horizon box unless the template has a DGM name, in which
		/// case only a message is shown. For a sub-control's button, that sub-control's horizon box
		/// is filled with ght still null, so setComboboxWithHorizon matches by the horizon itself.
		/// Nothing happens when no horizon is picked.
		/// </summary>
		public void simpleButtonSelectHorizon_Click(object sender, EventArgs e) {
			lorlaZa.graphicInteractiveContext gIC = Graphic.Components._Instance.GI.CreateInteractiveContext();
			GARVOTOR_Horizon pickedHorizon = dynamicCrossProfile._Instance.getPickedHorizon(gIC, gIC.TGL);
			globalHorizonTemplate ght = null;
			gIC.RedrawTemp();
			if (pickedHorizon != null) {
				if (sender == this.simpleButtonSelectHorizon) {
					ght = horizonTools._Instance.getHorizonByKZ(pickedHorizon._HorizonKZ);
					if (ght._DgmName.Trim() == "") {
						setComboboxWithHorizon(cb_NeuerPunktHorizont, ght, pickedHorizon);
					} else {
						DialogResult dr = MessageBox.Show("Der Horizont basiert vermutlich auf einem Gradientenhorizont.\nDaher wird der Wunschhorizont nicht gesetzt.");
					}

				} else {
					SimpleButton senderButton = sender as SimpleButton;
					if (senderButton != null) {
						IProfileConstructionControl control = getParentEditpointControl(senderButton);
						if (control != null) {
							ComboBoxEdit horCombo = control.getHorizontComboBox(sender);
							setComboboxWithHorizon(horCombo, ght, pickedHorizon);
						}
					}
				}
			}
		}
		/// <summary>
		/// Selects the first item whose ToString equals that of the template or, when ght is null,
		/// of the horizon fetched again by its code; no match leaves the selection unchanged.
		/// Matching by text lets the box hold items of any type.
		/// </summary>
		static void setComboboxWithHorizon(ComboBoxEdit currentComboBox, globalHorizonTemplate ght, GARVOTOR_Horizon pickedHorizon) {
			if (ght != null) {
				foreach (object item in currentComboBox.Properties.Items) {
					if (item.ToString() == ght.ToString()) {
						currentComboBox.SelectedItem = item;
						return;
					}
				}
			} else {
				pickedHorizon = dynamicCrossProfile._Instance.getHorizonByKZ(pickedHorizon._HorizonKZ, true);
				foreach (object item in currentComboBox.Properties.Items) {
					if (item.ToString() == pickedHorizon.ToString()) {
						currentComboBox.SelectedItem = item;
						return;
					}
				}
			}
		}
		private void layoutControlItem_Click(object sender, EventArgs e) {

		}
		/// <summary>
		/// Same highlight as comboBoxEditPunkt_SelectedIndexChanged, but for a given point name.
		/// </summary>
		private void highlightPointOnLayoutClick(string pointName) {
			Graphic.Components._Instance.GI.TGL.Clear();
			Graphic.Components._Instance.GI.TGL.AddAdaptiveModes(false, false);
			dynamicCrossProfile._Instance.highLightActivePoint(pointName, Graphic.Components._Instance.GI.TGL, 0.175, false);
			Graphic.Components._Instance.GI.RedrawTemp();
		}

		/// <summary>
		/// Shows the help cursor while the label is hovered; MouseLeave below restores the default
		/// cursor.
		/// </summary>
		private void labelControl1_MouseHover(object sender, EventArgs e) {
			this.Cursor = Cursors.Help;
		}
		private void labelControl1_MouseLeave(object sender, EventArgs e) {
			this.Cursor = Cursors.Default;
		}
		#endregion

	}
}
