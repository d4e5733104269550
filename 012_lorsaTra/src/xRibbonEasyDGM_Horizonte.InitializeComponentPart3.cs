/*
 * Sets up ribbon buttons on this form, giving each a caption, Id, name, style, an optional tooltip
 * built from title and text items, and a click handler, then links buttons into the start page's
 * groups.
 */
namespace lorsaTra
{
    using A;
    using DevExpress.Utils;
    using DevExpress.Utils.DirectXPaint.Svg;
    using DevExpress.XtraBars;
    using DevExpress.XtraBars.Alerter;
    using DevExpress.XtraBars.Docking;
    using DevExpress.XtraBars.Docking2010.Views;
    using DevExpress.XtraBars.Ribbon;
    using DevExpress.XtraBars.Ribbon.ViewInfo;
    using DevExpress.XtraEditors;
    using zendaZa;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;
    using Tmds.ExecFunction;

    public sealed partial class xRibbonEasyDGM_Horizonte : XtraForm, IRibbonCloneable
    {

        /// <summary>
        /// superToolTip47 and superToolTip50 are each assigned to two buttons, so editing either
        /// object changes both buttons' tooltips.
        /// </summary>
        private void InitializeComponentPart3()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(xRibbonEasyDGM_Horizonte));
            DevExpress.Utils.SuperToolTip superToolTip28 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem55 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem56 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip29 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem57 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem58 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip30 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem59 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem60 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip31 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem61 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem62 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip32 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem63 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem64 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip33 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem65 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem66 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip34 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem67 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem68 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip35 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem69 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem70 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip36 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem71 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem72 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip37 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem73 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip38 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem74 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip39 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem75 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem76 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip40 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem77 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem78 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip41 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem79 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipSeparatorItem toolTipSeparatorItem4 = new DevExpress.Utils.ToolTipSeparatorItem();
            DevExpress.Utils.ToolTipItem toolTipItem80 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip42 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem81 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem82 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip43 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem83 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip44 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem84 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip45 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem85 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip46 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem86 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip47 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem87 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem88 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip48 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem89 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem90 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip49 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem91 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem92 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip50 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem93 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem94 = new DevExpress.Utils.ToolTipItem();
            ((DevExpress.XtraBars.BarItem)barButtonItemHomogenbereicheErzeugen).ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(barButtonItemHomogenbereicheErzeugen_ItemClick);
            // 
            // iHorizontGruppeAnlegen
            // 
            ((DevExpress.XtraBars.BarItem)iHorizontGruppeAnlegen).Caption = A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(291367);
            ((DevExpress.XtraBars.BarItem)iHorizontGruppeAnlegen).Id = 186;
            ((DevExpress.XtraBars.BarItem)iHorizontGruppeAnlegen).Name = A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(291396);
            ((DevExpress.XtraBars.BarItem)iHorizontGruppeAnlegen).RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithText;
            ((DevExpress.XtraBars.BarItem)iHorizontGruppeAnlegen).ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.iHorizontGruppeAnlegen_ItemClick);
            // 
            // butDelResults
            // 
            ((DevExpress.XtraBars.BarItem)butDelResults).Caption = A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(291441);
            ((DevExpress.XtraBars.BarItem)butDelResults).Id = 187;
            ((DevExpress.XtraBars.BarItem)butDelResults).Name = A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(291478);
            toolTipTitleItem55.Text = A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(291441);
            toolTipItem56.LeftIndent = 6;
            toolTipItem56.Text = A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(291505);
            superToolTip28.Items.Add(toolTipTitleItem55);
            superToolTip28.Items.Add(toolTipItem56);
            ((DevExpress.XtraBars.BarItem)butDelResults).SuperTip = superToolTip28;
            ((DevExpress.XtraBars.BarItem)butDelResults).ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.butDelResults_ItemClick);
            // 
            // barButtonItem_TESTDGM_DIALOG
            // 
            ((DevExpress.XtraBars.BarItem)barButtonItem_TESTDGM_DIALOG).Caption = A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(291663);
            ((DevExpress.XtraBars.BarItem)barButtonItem_TESTDGM_DIALOG).Id = 188;
            ((DevExpress.XtraBars.BarItem)barButtonItem_TESTDGM_DIALOG).Name = A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(291720);
            ((DevExpress.XtraBars.BarItem)barButtonItem_TESTDGM_DIALOG).ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem_TESTDGM_DIALOG_ItemClick_1);
            // 
            // iFunktionenUmringAussen
            // 
            ((DevExpress.XtraBars.BarItem)iFunktionenUmringAussen).Caption = A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(291777);
            ((DevExpress.XtraBars.BarItem)iFunktionenUmringAussen).Id = 189;
            ((DevExpress.XtraBars.BarItem)iFunktionenUmringAussen).Name = A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(291810);
            ((DevExpress.XtraBars.BarItem)iFunktionenUmringAussen).RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithoutText;
            toolTipTitleItem57.Text = A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(291857);
            toolTipItem58.LeftIndent = 6;
            toolTipItem58.Text = A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(291892);
            superToolTip29.Items.Add(toolTipTitleItem57);
            superToolTip29.Items.Add(toolTipItem58);
            ((DevExpress.XtraBars.BarItem)iFunktionenUmringAussen).SuperTip = superToolTip29;
            ((DevExpress.XtraBars.BarItem)iFunktionenUmringAussen).ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.iFunktionenUmringAussen_ItemClick_1);
            // 
            // iFunktionenUmringInnen
            // 
            ((DevExpress.XtraBars.BarItem)iFunktionenUmringInnen).Caption = A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(292174);
            ((DevExpress.XtraBars.BarItem)iFunktionenUmringInnen).Id = 190;
            ((DevExpress.XtraBars.BarItem)iFunktionenUmringInnen).Name = A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(292205);
            ((DevExpress.XtraBars.BarItem)iFunktionenUmringInnen).RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithoutText;
            toolTipTitleItem59.Text = A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(292250);
            toolTipItem60.LeftIndent = 6;
            toolTipItem60.Text = A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(292309);
            superToolTip30.Items.Add(toolTipTitleItem59);
            superToolTip30.Items.Add(toolTipItem60);
            ((DevExpress.XtraBars.BarItem)iFunktionenUmringInnen).SuperTip = superToolTip30;
            ((DevExpress.XtraBars.BarItem)iFunktionenUmringInnen).ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.iFunktionenUmringInnen_ItemClick_1);
            // 
            // iFunktionenUmringUmwandeln
            // 
            ((DevExpress.XtraBars.BarItem)iFunktionenUmringUmwandeln).Caption = A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(292711);
            ((DevExpress.XtraBars.BarItem)iFunktionenUmringUmwandeln).Id = 193;
            ((DevExpress.XtraBars.BarItem)iFunktionenUmringUmwandeln).Name = A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(292748);
            ((DevExpress.XtraBars.BarItem)iFunktionenUmringUmwandeln).ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.iFunktionenUmringUmwandeln_ItemClick_1);
            // 
            // barButtonItem_IMPORT_DWGDXF
            // 
            ((DevExpress.XtraBars.BarItem)barButtonItem_IMPORT_DWGDXF).Caption = A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(292801);
            ((DevExpress.XtraBars.BarItem)barButtonItem_IMPORT_DWGDXF).Id = 195;
            ((DevExpress.XtraBars.BarItem)barButtonItem_IMPORT_DWGDXF).Name = A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(292830);
            ((DevExpress.XtraBars.BarItem)barButtonItem_IMPORT_DWGDXF).RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithText;
            ((DevExpress.XtraBars.BarItem)barButtonItem_IMPORT_DWGDXF).ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem_IMPORT_DWGDXF_ItemClick_1);
            // 
            // butMergeTwo
            // 
            ((DevExpress.XtraBars.BarItem)butMergeTwo).Caption = A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(182577);
            ((DevExpress.XtraBars.BarItem)butMergeTwo).Id = 188;
            ((DevExpress.XtraBars.BarItem)butMergeTwo).Name = A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(292885);
            ((DevExpress.XtraBars.BarItem)butMergeTwo).RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithoutText;
            ((DevExpress.XtraBars.BarItem)butMergeTwo).ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.butMergeTwo_ItemClick);
            // 
            // barButtonAusschnitt
            // 
            ((DevExpress.XtraBars.BarItem)barButtonAusschnitt).Caption = A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(292908);
            ((DevExpress.XtraBars.BarItem)barButtonAusschnitt).Id = 189;
            ((DevExpress.XtraBars.BarItem)barButtonAusschnitt).Name = A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(292931);
            ((DevExpress.XtraBars.BarItem)barButtonAusschnitt).RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithoutText;
            toolTipTitleItem61.Text = A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(292970);
            toolTipItem62.LeftIndent = 6;
            toolTipItem62.Text = A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(293013);
            superToolTip31.Items.Add(toolTipTitleItem61);
            superToolTip31.Items.Add(toolTipItem62);
            ((DevExpress.XtraBars.BarItem)barButtonAusschnitt).SuperTip = superToolTip31;
            ((DevExpress.XtraBars.BarItem)barButtonAusschnitt).ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonAusschnitt_ItemClick);
            // 
            // barButtonItemMultiCut
            // 
            ((DevExpress.XtraBars.BarItem)barButtonItemMultiCut).Caption = A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(49624);
            ((DevExpress.XtraBars.BarItem)barButtonItemMultiCut).Id = 190;
            ((DevExpress.XtraBars.BarItem)barButtonItemMultiCut).Name = A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(293245);
            ((DevExpress.XtraBars.BarItem)barButtonItemMultiCut).RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithoutText;
            toolTipTitleItem63.Text = A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(293288);
            toolTipItem64.LeftIndent = 6;
            toolTipItem64.Text = A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(293389);
            superToolTip32.Items.Add(toolTipTitleItem63);
            superToolTip32.Items.Add(toolTipItem64);
            ((DevExpress.XtraBars.BarItem)barButtonItemMultiCut).SuperTip = superToolTip32;
            ((DevExpress.XtraBars.BarItem)barButtonItemMultiCut).ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemMultiCut_ItemClick);
            // 
            // barButtonItem_POINT_CLEAR
            // 
            ((DevExpress.XtraBars.BarItem)barButtonItem_POINT_CLEAR).Caption = A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(293723);
            ((DevExpress.XtraBars.BarItem)barButtonItem_POINT_CLEAR).Id = 191;
            ((DevExpress.XtraBars.BarItem)barButtonItem_POINT_CLEAR).Name = A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(293758);
            ((DevExpress.XtraBars.BarItem)barButtonItem_POINT_CLEAR).ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem_POINT_CLEAR_ItemClick);
            // 
            // barButtonItemGlobalÄndern
            // 
            ((DevExpress.XtraBars.BarItem)barButtonItemGlobalÄndern).Caption = A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(158038);
            ((DevExpress.XtraBars.BarItem)barButtonItemGlobalÄndern).Id = 192;
            ((DevExpress.XtraBars.BarItem)barButtonItemGlobalÄndern).Name = A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(293809);
            ((DevExpress.XtraBars.BarItem)barButtonItemGlobalÄndern).RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithText;
            toolTipTitleItem65.Text = A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(158038);
            toolTipItem66.LeftIndent = 6;
            toolTipItem66.Text = A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(293860);
            superToolTip33.Items.Add(toolTipTitleItem65);
            superToolTip33.Items.Add(toolTipItem66);
            ((DevExpress.XtraBars.BarItem)barButtonItemGlobalÄndern).SuperTip = superToolTip33;
            ((DevExpress.XtraBars.BarItem)barButtonItemGlobalÄndern).ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemGlobalÄndern_ItemClick);
            // 
            // iFunktionenNeuvermaschungUmringe
            // 
            ((DevExpress.XtraBars.BarItem)iFunktionenNeuvermaschungUmringe).Caption = A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(294032);
            ((DevExpress.XtraBars.BarItem)iFunktionenNeuvermaschungUmringe).Id = 193;
            ((DevExpress.XtraBars.BarItem)iFunktionenNeuvermaschungUmringe).Name = A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(294073);
            toolTipTitleItem67.Text = A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(294138);
            toolTipItem68.LeftIndent = 6;
            toolTipItem68.Text = A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(294215);
            superToolTip34.Items.Add(toolTipTitleItem67);
            superToolTip34.Items.Add(toolTipItem68);
            ((DevExpress.XtraBars.BarItem)iFunktionenNeuvermaschungUmringe).SuperTip = superToolTip34;
            ((DevExpress.XtraBars.BarItem)iFunktionenNeuvermaschungUmringe).ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.iFunktionenNeuvermaschungUmringe_ItemClick);
            // 
            // barButtonItemRandlinieLöschen
            // 
            ((DevExpress.XtraBars.BarItem)barButtonItemRandlinieLöschen).Caption = A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(5905);
            ((DevExpress.XtraBars.BarItem)barButtonItemRandlinieLöschen).Id = 193;
            ((DevExpress.XtraBars.BarItem)barButtonItemRandlinieLöschen).Name = A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(294375);
            ((DevExpress.XtraBars.BarItem)barButtonItemRandlinieLöschen).RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithoutText;
            ((DevExpress.XtraBars.BarItem)barButtonItemRandlinieLöschen).ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.iFunktionenBruchkanteLoeschen_ItemClick);
            // 
            // but_DICHTE_PUNKTE_BEREINIGEN
            // 
            ((DevExpress.XtraBars.BarItem)but_DICHTE_PUNKTE_BEREINIGEN).Caption = A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(294434);
            ((DevExpress.XtraBars.BarItem)but_DICHTE_PUNKTE_BEREINIGEN).Id = 195;
            ((DevExpress.XtraBars.BarItem)but_DICHTE_PUNKTE_BEREINIGEN).Name = A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(294461);
            ((DevExpress.XtraBars.BarItem)but_DICHTE_PUNKTE_BEREINIGEN).RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithoutText;
            toolTipTitleItem69.Text = A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(294518);
            toolTipItem70.Text = A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(294569);
            superToolTip35.Items.Add(toolTipTitleItem69);
            superToolTip35.Items.Add(toolTipItem70);
            ((DevExpress.XtraBars.BarItem)but_DICHTE_PUNKTE_BEREINIGEN).SuperTip = superToolTip35;
            ((DevExpress.XtraBars.BarItem)but_DICHTE_PUNKTE_BEREINIGEN).ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.but_DICHTE_PUNKTE_BEREINIGEN_ItemClick);
            // 
            // iUmringeAnzeigen
            // 
            ((DevExpress.XtraBars.BarItem)iUmringeAnzeigen).Caption = A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(287968);
            ((DevExpress.XtraBars.BarItem)iUmringeAnzeigen).Id = 196;
            ((DevExpress.XtraBars.BarItem)iUmringeAnzeigen).Name = A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(294803);
            ((DevExpress.XtraBars.BarItem)iUmringeAnzeigen).ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.iUmringeAnzeigen_ItemClick);
            // 
            // but_ExportTrianglenumbersToLayer
            // 
            ((DevExpress.XtraBars.BarItem)but_ExportTrianglenumbersToLayer).Caption = A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(294836);
            ((DevExpress.XtraBars.BarItem)but_ExportTrianglenumbersToLayer).Id = 197;
            ((DevExpress.XtraBars.BarItem)but_ExportTrianglenumbersToLayer).Name = A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(294863);
            ((DevExpress.XtraBars.BarItem)but_ExportTrianglenumbersToLayer).RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithText;
            ((DevExpress.XtraBars.BarItem)but_ExportTrianglenumbersToLayer).ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.but_ExportTrianglenumbersToLayer_ItemClick);
            // 
            // barButtonTrimpleExport
            // 
            ((DevExpress.XtraBars.BarItem)barButtonTrimpleExport).Caption = A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(289086);
            ((DevExpress.XtraBars.BarItem)barButtonTrimpleExport).Id = 198;
            ((DevExpress.XtraBars.BarItem)barButtonTrimpleExport).Name = A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(294928);
            toolTipTitleItem71.Text = A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(294973);
            toolTipItem72.LeftIndent = 6;
            toolTipItem72.Text = A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(295002);
            superToolTip36.Items.Add(toolTipTitleItem71);
            superToolTip36.Items.Add(toolTipItem72);
            ((DevExpress.XtraBars.BarItem)barButtonTrimpleExport).SuperTip = superToolTip36;
            ((DevExpress.XtraBars.BarItem)barButtonTrimpleExport).ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonTrimpleExport_ItemClick);
            // 
            // iAbstandHorizonte
            // 
            ((DevExpress.XtraBars.BarItem)iAbstandHorizonte).Caption = A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(295107);
            ((DevExpress.XtraBars.BarItem)iAbstandHorizonte).Id = 199;
            ((DevExpress.XtraBars.BarItem)iAbstandHorizonte).Name = A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(295146);
            ((DevExpress.XtraBars.BarItem)iAbstandHorizonte).ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.iAbstandHorizonte_ItemClick);
            // 
            // barButtonItemTrashBin
            // 
            ((DevExpress.XtraBars.BarItem)barButtonItemTrashBin).Caption = A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(180265);
            ((DevExpress.XtraBars.BarItem)barButtonItemTrashBin).Id = 203;
            ((DevExpress.XtraBars.BarItem)barButtonItemTrashBin).Name = A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(295181);
            ((DevExpress.XtraBars.BarItem)barButtonItemTrashBin).RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithText;
            toolTipItem73.Text = A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(295224);
            superToolTip37.Items.Add(toolTipItem73);
            ((DevExpress.XtraBars.BarItem)barButtonItemTrashBin).SuperTip = superToolTip37;
            ((DevExpress.XtraBars.BarItem)barButtonItemTrashBin).ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemTrashBin_ItemClick);
            // 
            // barButtonItemWorkflowErdbau
            // 
            ((DevExpress.XtraBars.BarItem)barButtonItemWorkflowErdbau).Caption = A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(295376);
            ((DevExpress.XtraBars.BarItem)barButtonItemWorkflowErdbau).Id = 204;
            ((DevExpress.XtraBars.BarItem)barButtonItemWorkflowErdbau).Name = A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(295417);
            toolTipItem74.Text = A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(295472);
            superToolTip38.Items.Add(toolTipItem74);
            ((DevExpress.XtraBars.BarItem)barButtonItemWorkflowErdbau).SuperTip = superToolTip38;
            ((DevExpress.XtraBars.BarItem)barButtonItemWorkflowErdbau).ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemWorkflowErdbau_ItemClick);
            // 
            // ButtonItem_DauerhaftSpeichern
            // 
            ((DevExpress.XtraBars.BarItem)ButtonItem_DauerhaftSpeichern).Caption = A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(295728);
            ((DevExpress.XtraBars.BarItem)ButtonItem_DauerhaftSpeichern).Id = 205;
            ((DevExpress.XtraBars.BarItem)ButtonItem_DauerhaftSpeichern).Name = A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(295767);
            ((DevExpress.XtraBars.BarItem)ButtonItem_DauerhaftSpeichern).RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithText;
            ((DevExpress.XtraBars.BarItem)ButtonItem_DauerhaftSpeichern).ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem_DauerhaftSpeichern_ItemClick);
            // 
            // barButtonItemDreieckeEinfärben
            // 
            ((DevExpress.XtraBars.BarItem)barButtonItemDreieckeEinfärben).Caption = A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(295826);
            ((DevExpress.XtraBars.BarItem)barButtonItemDreieckeEinfärben).Id = 206;
            ((DevExpress.XtraBars.BarItem)barButtonItemDreieckeEinfärben).Name = A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(295869);
            ((DevExpress.XtraBars.BarItem)barButtonItemDreieckeEinfärben).ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemDreieckeEinfärben_ItemClick);
            // 
            // butChangeOrientation
            // 
            ((DevExpress.XtraBars.BarItem)butChangeOrientation).Caption = A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(295930);
            ((DevExpress.XtraBars.BarItem)butChangeOrientation).Id = 208;
            ((DevExpress.XtraBars.BarItem)butChangeOrientation).Name = A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(295973);
            ((DevExpress.XtraBars.BarItem)butChangeOrientation).RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithoutText;
            toolTipTitleItem75.Text = A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(296014);
            toolTipItem76.Text = resources.GetString(A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(296081));
            superToolTip39.Items.Add(toolTipTitleItem75);
            superToolTip39.Items.Add(toolTipItem76);
            ((DevExpress.XtraBars.BarItem)butChangeOrientation).SuperTip = superToolTip39;
            ((DevExpress.XtraBars.BarItem)butChangeOrientation).ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.butChangeOrientation_ItemClick);
            // 
            // butRemoveSmallBorderTRi
            // 
            ((DevExpress.XtraBars.BarItem)butRemoveSmallBorderTRi).Caption = A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(296118);
            ((DevExpress.XtraBars.BarItem)butRemoveSmallBorderTRi).Id = 209;
            ((DevExpress.XtraBars.BarItem)butRemoveSmallBorderTRi).Name = A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(296165);
            ((DevExpress.XtraBars.BarItem)butRemoveSmallBorderTRi).RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithoutText;
            toolTipTitleItem77.Text = A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(296212);
            toolTipItem78.Text = resources.GetString(A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(296275));
            superToolTip40.Items.Add(toolTipTitleItem77);
            superToolTip40.Items.Add(toolTipItem78);
            ((DevExpress.XtraBars.BarItem)butRemoveSmallBorderTRi).SuperTip = superToolTip40;
            ((DevExpress.XtraBars.BarItem)butRemoveSmallBorderTRi).ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.butRemoveSmallBorderTRi_ItemClick);
            // 
            // barButtonTestEdges
            // 
            ((DevExpress.XtraBars.BarItem)barButtonTestEdges).Caption = A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(60677);
            ((DevExpress.XtraBars.BarItem)barButtonTestEdges).Id = 210;
            ((DevExpress.XtraBars.BarItem)barButtonTestEdges).Name = A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(296312);
            toolTipTitleItem79.Text = A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(296349);
            toolTipItem80.Text = resources.GetString(A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(296416));
            superToolTip41.Items.Add(toolTipTitleItem79);
            superToolTip41.Items.Add(toolTipSeparatorItem4);
            superToolTip41.Items.Add(toolTipItem80);
            ((DevExpress.XtraBars.BarItem)barButtonTestEdges).SuperTip = superToolTip41;
            ((DevExpress.XtraBars.BarItem)barButtonTestEdges).ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonTestEdges_ItemClick);
            // 
            // butCollapsBorder
            // 
            ((DevExpress.XtraBars.BarItem)butCollapsBorder).Caption = A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(296453);
            ((DevExpress.XtraBars.BarItem)butCollapsBorder).Id = 211;
            ((DevExpress.XtraBars.BarItem)butCollapsBorder).Name = A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(296504);
            ((DevExpress.XtraBars.BarItem)butCollapsBorder).RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithoutText;
            toolTipTitleItem81.Text = A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(296537);
            toolTipItem82.Text = resources.GetString(A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(296640));
            superToolTip42.Items.Add(toolTipTitleItem81);
            superToolTip42.Items.Add(toolTipItem82);
            ((DevExpress.XtraBars.BarItem)butCollapsBorder).SuperTip = superToolTip42;
            ((DevExpress.XtraBars.BarItem)butCollapsBorder).ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.butCollapsBorder_ItemClick);
            // 
            // butUndoClear
            // 
            ((DevExpress.XtraBars.BarItem)butUndoClear).Caption = A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(296677);
            ((DevExpress.XtraBars.BarItem)butUndoClear).Id = 212;
            ((DevExpress.XtraBars.BarItem)butUndoClear).Name = A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(296712);
            ((DevExpress.XtraBars.BarItem)butUndoClear).RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithoutText;
            ((DevExpress.XtraBars.BarItem)butUndoClear).ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.butUndoClear_ItemClick);
            // 
            // barButtonItemDGMPrüfen
            // 
            ((DevExpress.XtraBars.BarItem)barButtonItemDGMPrüfen).Caption = A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(268369);
            ((DevExpress.XtraBars.BarItem)barButtonItemDGMPrüfen).Id = 213;
            ((DevExpress.XtraBars.BarItem)barButtonItemDGMPrüfen).Name = A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(296737);
            ((DevExpress.XtraBars.BarItem)barButtonItemDGMPrüfen).RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithoutText;
            toolTipItem83.Text = A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(296782);
            superToolTip43.Items.Add(toolTipItem83);
            ((DevExpress.XtraBars.BarItem)barButtonItemDGMPrüfen).SuperTip = superToolTip43;
            ((DevExpress.XtraBars.BarItem)barButtonItemDGMPrüfen).ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemDGMPrüfen_ItemClick);
            // 
            // butCalcDiff
            // 
            ((DevExpress.XtraBars.BarItem)butCalcDiff).Caption = A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(296877);
            ((DevExpress.XtraBars.BarItem)butCalcDiff).Id = 215;
            ((DevExpress.XtraBars.BarItem)butCalcDiff).Name = A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(296904);
            ((DevExpress.XtraBars.BarItem)butCalcDiff).RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithoutText;
            ((DevExpress.XtraBars.BarItem)butCalcDiff).ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.butCalcDiff_ItemClick);
            // 
            // butColorize
            // 
            ((DevExpress.XtraBars.BarItem)butColorize).Caption = A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(296927);
            ((DevExpress.XtraBars.BarItem)butColorize).Id = 217;
            ((DevExpress.XtraBars.BarItem)butColorize).Name = A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(83680);
            ((DevExpress.XtraBars.BarItem)butColorize).RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithoutText;
            ((DevExpress.XtraBars.BarItem)butColorize).ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.butColorize_ItemClick);
            // 
            // barButtonItemNeuberechnungDGM
            // 
            ((DevExpress.XtraBars.BarItem)barButtonItemNeuberechnungDGM).Caption = A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(296966);
            ((DevExpress.XtraBars.BarItem)barButtonItemNeuberechnungDGM).Id = 218;
            ((DevExpress.XtraBars.BarItem)barButtonItemNeuberechnungDGM).Name = A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(296993);
            toolTipItem84.Text = A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(297052);
            superToolTip44.Items.Add(toolTipItem84);
            ((DevExpress.XtraBars.BarItem)barButtonItemNeuberechnungDGM).SuperTip = superToolTip44;
            ((DevExpress.XtraBars.BarItem)barButtonItemNeuberechnungDGM).ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemNeuberechnungDGM_ItemClick);
            // 
            // barButtonColorOptions
            // 
            ((DevExpress.XtraBars.BarItem)barButtonColorOptions).Caption = A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(297214);
            ((DevExpress.XtraBars.BarItem)barButtonColorOptions).Id = 219;
            ((DevExpress.XtraBars.BarItem)barButtonColorOptions).Name = A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(297241);
            ((DevExpress.XtraBars.BarItem)barButtonColorOptions).RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithoutText;
            ((DevExpress.XtraBars.BarItem)barButtonColorOptions).ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonColorOptions_ItemClick);
            // 
            // barButtonItem_PCSEND
            // 
            ((DevExpress.XtraBars.BarItem)barButtonItem_PCSEND).Caption = A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(297284);
            ((DevExpress.XtraBars.BarItem)barButtonItem_PCSEND).Id = 220;
            ((DevExpress.XtraBars.BarItem)barButtonItem_PCSEND).Name = A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(297311);
            ((DevExpress.XtraBars.BarItem)barButtonItem_PCSEND).ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem_PCSEND_ItemClick);
            // 
            // barButtonItem_PCSENDASPOINTS
            // 
            ((DevExpress.XtraBars.BarItem)barButtonItem_PCSENDASPOINTS).Caption = A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(297352);
            ((DevExpress.XtraBars.BarItem)barButtonItem_PCSENDASPOINTS).Id = 221;
            ((DevExpress.XtraBars.BarItem)barButtonItem_PCSENDASPOINTS).Name = A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(297385);
            ((DevExpress.XtraBars.BarItem)barButtonItem_PCSENDASPOINTS).ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem_PCSENDASPOINTS_ItemClick);
            // 
            // barButtonItemAddLineToDGM
            // 
            ((DevExpress.XtraBars.BarItem)barButtonItemAddLineToDGM).Caption = A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(297442);
            ((DevExpress.XtraBars.BarItem)barButtonItemAddLineToDGM).Id = 220;
            ((DevExpress.XtraBars.BarItem)barButtonItemAddLineToDGM).Name = A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(297473);
            ((DevExpress.XtraBars.BarItem)barButtonItemAddLineToDGM).ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemAddLineToDGM_ItemClick);
            // 
            // barButtonCutFillOptimzing
            // 
            ((DevExpress.XtraBars.BarItem)barButtonCutFillOptimzing).Caption = A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(297524);
            ((DevExpress.XtraBars.BarItem)barButtonCutFillOptimzing).Id = 222;
            ((DevExpress.XtraBars.BarItem)barButtonCutFillOptimzing).Name = A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(297555);
            ((DevExpress.XtraBars.BarItem)barButtonCutFillOptimzing).RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithoutText;
            toolTipItem85.Text = A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(297606);
            superToolTip45.Items.Add(toolTipItem85);
            ((DevExpress.XtraBars.BarItem)barButtonCutFillOptimzing).SuperTip = superToolTip45;
            ((DevExpress.XtraBars.BarItem)barButtonCutFillOptimzing).ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonCutFillOptimzing_ItemClick);
            // 
            // barButtonChangeType
            // 
            ((DevExpress.XtraBars.BarItem)barButtonChangeType).Caption = A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(297794);
            ((DevExpress.XtraBars.BarItem)barButtonChangeType).Id = 223;
            ((DevExpress.XtraBars.BarItem)barButtonChangeType).Name = A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(297809);
            ((DevExpress.XtraBars.BarItem)barButtonChangeType).RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithoutText;
            toolTipItem86.Text = A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(297848);
            superToolTip46.Items.Add(toolTipItem86);
            ((DevExpress.XtraBars.BarItem)barButtonChangeType).SuperTip = superToolTip46;
            ((DevExpress.XtraBars.BarItem)barButtonChangeType).ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonChangeType_ItemClick);
            // 
            // barButtonItem_3DPunkteLoeschen
            // 
            ((DevExpress.XtraBars.BarItem)barButtonItem_3DPunkteLoeschen).Caption = A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(297953);
            ((DevExpress.XtraBars.BarItem)barButtonItem_3DPunkteLoeschen).Id = 224;
            ((DevExpress.XtraBars.BarItem)barButtonItem_3DPunkteLoeschen).Name = A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(297982);
            ((DevExpress.XtraBars.BarItem)barButtonItem_3DPunkteLoeschen).ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem_3DPunkteLoeschen_ItemClick);
            // 
            // butClearPoints
            // 
            ((DevExpress.XtraBars.BarItem)butClearPoints).Caption = A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(298043);
            ((DevExpress.XtraBars.BarItem)butClearPoints).Id = 225;
            ((DevExpress.XtraBars.BarItem)butClearPoints).Name = A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(298064);
            ((DevExpress.XtraBars.BarItem)butClearPoints).RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithoutText;
            toolTipTitleItem87.Text = A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(298093);
            toolTipItem88.Text = A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(298122);
            superToolTip47.Items.Add(toolTipTitleItem87);
            superToolTip47.Items.Add(toolTipItem88);
            ((DevExpress.XtraBars.BarItem)butClearPoints).SuperTip = superToolTip47;
            ((DevExpress.XtraBars.BarItem)butClearPoints).ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.butClearPoints_ItemClick);
            // 
            // barButtonItemDG1
            // 
            ((DevExpress.XtraBars.BarItem)barButtonItemDG1).Caption = A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(298278);
            ((DevExpress.XtraBars.BarItem)barButtonItemDG1).Id = 226;
            ((DevExpress.XtraBars.BarItem)barButtonItemDG1).Name = A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(298293);
            ((DevExpress.XtraBars.BarItem)barButtonItemDG1).RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithoutText;
            ((DevExpress.XtraBars.BarItem)barButtonItemDG1).ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemDG1_ItemClick);
            // 
            // iHorizontLoeschenAktive
            // 
            ((DevExpress.XtraBars.BarItem)iHorizontLoeschenAktive).Caption = A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(298326);
            ((DevExpress.XtraBars.BarItem)iHorizontLoeschenAktive).Id = 228;
            ((DevExpress.XtraBars.BarItem)iHorizontLoeschenAktive).Name = A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(298345);
            ((DevExpress.XtraBars.BarItem)iHorizontLoeschenAktive).RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithoutText;
            ((DevExpress.XtraBars.BarItem)iHorizontLoeschenAktive).SuperTip = superToolTip47;
            ((DevExpress.XtraBars.BarItem)iHorizontLoeschenAktive).ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.iHorizontLoeschenAktive_ItemClick);
            // 
            // iHorizontKopieren
            // 
            ((DevExpress.XtraBars.BarItem)iHorizontKopieren).Caption = A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(155154);
            ((DevExpress.XtraBars.BarItem)iHorizontKopieren).Id = 229;
            ((DevExpress.XtraBars.BarItem)iHorizontKopieren).Name = A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(298392);
            ((DevExpress.XtraBars.BarItem)iHorizontKopieren).RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithText;
            toolTipTitleItem89.Text = A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(155154);
            toolTipItem90.Text = A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(298427);
            superToolTip48.Items.Add(toolTipTitleItem89);
            superToolTip48.Items.Add(toolTipItem90);
            ((DevExpress.XtraBars.BarItem)iHorizontKopieren).SuperTip = superToolTip48;
            ((DevExpress.XtraBars.BarItem)iHorizontKopieren).ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.iHorizontKopieren_ItemClick);
            // 
            // iHorizontAnlegenUmring
            // 
            ((DevExpress.XtraBars.BarItem)iHorizontAnlegenUmring).Caption = A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(298494);
            ((DevExpress.XtraBars.BarItem)iHorizontAnlegenUmring).Id = 230;
            ((DevExpress.XtraBars.BarItem)iHorizontAnlegenUmring).Name = A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(298515);
            ((DevExpress.XtraBars.BarItem)iHorizontAnlegenUmring).RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithText;
            toolTipTitleItem91.Text = A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(298560);
            toolTipItem92.Text = A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(298597);
            superToolTip49.Items.Add(toolTipTitleItem91);
            superToolTip49.Items.Add(toolTipItem92);
            ((DevExpress.XtraBars.BarItem)iHorizontAnlegenUmring).SuperTip = superToolTip49;
            ((DevExpress.XtraBars.BarItem)iHorizontAnlegenUmring).ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.iHorizontAnlegenUmring_ItemClick);
            // 
            // barButtonLandXMLExport
            // 
            ((DevExpress.XtraBars.BarItem)barButtonLandXMLExport).Caption = A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(226400);
            ((DevExpress.XtraBars.BarItem)barButtonLandXMLExport).Id = 231;
            ((DevExpress.XtraBars.BarItem)barButtonLandXMLExport).Name = A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(298720);
            toolTipTitleItem93.Text = A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(298765);
            toolTipItem94.Text = A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(298794);
            superToolTip50.Items.Add(toolTipTitleItem93);
            superToolTip50.Items.Add(toolTipItem94);
            ((DevExpress.XtraBars.BarItem)barButtonLandXMLExport).SuperTip = superToolTip50;
            ((DevExpress.XtraBars.BarItem)barButtonLandXMLExport).ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonLandXMLExport_ItemClick);
            // 
            // barButtonItemOpenDgmEditor
            // 
            ((DevExpress.XtraBars.BarItem)barButtonItemOpenDgmEditor).Caption = A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(298905);
            ((DevExpress.XtraBars.BarItem)barButtonItemOpenDgmEditor).Id = 232;
            ((DevExpress.XtraBars.BarItem)barButtonItemOpenDgmEditor).Name = A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(298924);
            ((DevExpress.XtraBars.BarItem)barButtonItemOpenDgmEditor).RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithText;
            ((DevExpress.XtraBars.BarItem)barButtonItemOpenDgmEditor).SuperTip = superToolTip50;
            ((DevExpress.XtraBars.BarItem)barButtonItemOpenDgmEditor).ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemOpenDgmEditor_ItemClick);
            // 
            // barButtonItemExportOkstra
            // 
            ((DevExpress.XtraBars.BarItem)barButtonItemExportOkstra).Caption = A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(164306);
            ((DevExpress.XtraBars.BarItem)barButtonItemExportOkstra).Id = 233;
            ((DevExpress.XtraBars.BarItem)barButtonItemExportOkstra).Name = A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(241867);
            ((DevExpress.XtraBars.BarItem)barButtonItemExportOkstra).Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            ((DevExpress.XtraBars.BarItem)barButtonItemExportOkstra).ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemExportOkstra_ItemClick);
            // 
            // DGMRibbonPageStart
            // 
            DGMRibbonPageStart.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            ribbonPageGroup_CREATE,
            ribbonPageGroupEasyDGMHorizont,
            ribbonPageGroupLöschen,
            ribbonPageGroup_ANZEIGE,
            ribbonPageGroupTriangulation,
            ribbonPageGroupHorizontErzeugungsFunktionen});
            ((DevExpress.Utils.ImageOptions)DGMRibbonPageStart.ImageOptions).SvgImageSize = new System.Drawing.Size(24, 24);
            DGMRibbonPageStart.Name = A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(298977);
            DGMRibbonPageStart.Text = A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(7685);
            // 
            // ribbonPageGroup_CREATE
            // 
            ribbonPageGroup_CREATE.AllowTextClipping = false;
            DevExpress.XtraBars.BarItemLink barItemLink12 = ((DevExpress.XtraBars.BarItemLinkCollection)ribbonPageGroup_CREATE.ItemLinks).Add((DevExpress.XtraBars.BarItem)iHorizontAnlegen);
            DevExpress.XtraBars.BarItemLink barItemLink13 = ((DevExpress.XtraBars.BarItemLinkCollection)ribbonPageGroup_CREATE.ItemLinks).Add((DevExpress.XtraBars.BarItem)barButtonItem_CREATE_DGM_BY_LINEGROUP);
            DevExpress.XtraBars.BarItemLink barItemLink14 = ((DevExpress.XtraBars.BarItemLinkCollection)ribbonPageGroup_CREATE.ItemLinks).Add((DevExpress.XtraBars.BarItem)iHorizontAnlegenUmring);
            DevExpress.XtraBars.BarItemLink barItemLink15 = ((DevExpress.XtraBars.BarItemLinkCollection)ribbonPageGroup_CREATE.ItemLinks).Add((DevExpress.XtraBars.BarItem)barButtonItem_CREATE_DGM_BY_CUT);
            ribbonPageGroup_CREATE.Name = A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(299014);
            ribbonPageGroup_CREATE.Text = A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(16499);
            // 
            // ribbonPageGroupEasyDGMHorizont
            // 
            DevExpress.XtraBars.BarItemLink barItemLink16 = ((DevExpress.XtraBars.BarItemLinkCollection)ribbonPageGroupEasyDGMHorizont.ItemLinks).Add((DevExpress.XtraBars.BarItem)barButtonItemOpenDgmEditor);
            DevExpress.XtraBars.BarItemLink barItemLink18 = ((DevExpress.XtraBars.BarItemLinkCollection)ribbonPageGroupEasyDGMHorizont.ItemLinks).Add((DevExpress.XtraBars.BarItem)iHorizontVerschieben);
            DevExpress.XtraBars.BarItemLink barItemLink19 = ((DevExpress.XtraBars.BarItemLinkCollection)ribbonPageGroupEasyDGMHorizont.ItemLinks).Add((DevExpress.XtraBars.BarItem)iHorizontDynamischBearbeiten);
            ((DevExpress.XtraBars.BarItemLinkCollection)ribbonPageGroupEasyDGMHorizont.ItemLinks).Add((DevExpress.XtraBars.BarItem)iHorizontKopieren);
            ribbonPageGroupEasyDGMHorizont.Name = A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(299059);
            ribbonPageGroupEasyDGMHorizont.Text = A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(58676);
            // 
            // ribbonPageGroupLöschen
            // 
            DevExpress.XtraBars.BarItemLink barItemLink22 = ((DevExpress.XtraBars.BarItemLinkCollection)ribbonPageGroupLöschen.ItemLinks).Add((DevExpress.XtraBars.BarItem)iHorizontLoeschen);
            DevExpress.XtraBars.BarItemLink barItemLink25 = ((DevExpress.XtraBars.BarItemLinkCollection)ribbonPageGroupLöschen.ItemLinks).Add((DevExpress.XtraBars.BarItem)iHorizontLoeschenAktive);
            DevExpress.XtraBars.BarItemLink barItemLink26 = ((DevExpress.XtraBars.BarItemLinkCollection)ribbonPageGroupLöschen.ItemLinks).Add((DevExpress.XtraBars.BarItem)iFunktionenTriangulationLoeschen);
            DevExpress.XtraBars.BarItemLink barItemLink28 = ((DevExpress.XtraBars.BarItemLinkCollection)ribbonPageGroupLöschen.ItemLinks).Add((DevExpress.XtraBars.BarItem)barButtonItem_DELETE_WITH_POLYGON);
            ribbonPageGroupLöschen.ItemsLayout = DevExpress.XtraBars.Ribbon.RibbonPageGroupItemsLayout.TwoRows;
            ribbonPageGroupLöschen.Name = A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(299120);
            ribbonPageGroupLöschen.Text = A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(5905);
            // 
            // ribbonPageGroup_ANZEIGE
            // 
            ribbonPageGroup_ANZEIGE.AllowTextClipping = false;
            DevExpress.XtraBars.BarItemLink barItemLink31 = ((DevExpress.XtraBars.BarItemLinkCollection)ribbonPageGroup_ANZEIGE.ItemLinks).Add((DevExpress.XtraBars.BarItem)barButtonItem_TREE_SORTBY_NAME);
            ((DevExpress.XtraBars.BarItemLinkCollection)ribbonPageGroup_ANZEIGE.ItemLinks).Add((DevExpress.XtraBars.BarItem)barButtonItemTREE_SORTBY_KZ);
            ribbonPageGroup_ANZEIGE.Name = A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(299165);
            ribbonPageGroup_ANZEIGE.Text = A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(299212);
            // 
            // ribbonPageGroupTriangulation
            // 
            DevExpress.XtraBars.BarItemLink barItemLink33 = ((DevExpress.XtraBars.BarItemLinkCollection)ribbonPageGroupTriangulation.ItemLinks).Add((DevExpress.XtraBars.BarItem)iFunktionenNeuberechnung);
            ((DevExpress.XtraBars.BarItemLinkCollection)ribbonPageGroupTriangulation.ItemLinks).Add((DevExpress.XtraBars.BarItem)iFunktionenNeuvermaschungUmringe, true);
            ((DevExpress.XtraBars.BarItemLinkCollection)ribbonPageGroupTriangulation.ItemLinks).Add((DevExpress.XtraBars.BarItem)iFunktionenTriangulationBerechnen);
            ((DevExpress.XtraBars.BarItemLinkCollection)ribbonPageGroupTriangulation.ItemLinks).Add((DevExpress.XtraBars.BarItem)iFunktionenNeuvermaschung);
            ribbonPageGroupTriangulation.Name = A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(299231);
            ribbonPageGroupTriangulation.Text = A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(280048);
            // 
            // ribbonPageGroupHorizontErzeugungsFunktionen
            // 
            DevExpress.XtraBars.BarItemLink barItemLink38 = ((DevExpress.XtraBars.BarItemLinkCollection)ribbonPageGroupHorizontErzeugungsFunktionen.ItemLinks).Add((DevExpress.XtraBars.BarItem)iHorizontGruppeAnlegen);
        }

    }
}
