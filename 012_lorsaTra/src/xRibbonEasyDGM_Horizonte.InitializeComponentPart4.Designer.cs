using System.Collections.Generic;
using System.Text;

namespace lorsaTra
{
    /// <summary>
    /// Klasse DGM-GUI
    /// </summary>
    public sealed partial class xRibbonEasyDGM_Horizonte : DevExpress.XtraEditors.XtraForm, IRibbonCloneable
    {
        private void InitializeComponentPart4()
        {
            DevExpress.Utils.SuperToolTip superToolTip1 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem1 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem1 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip2 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem2 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem2 = new DevExpress.Utils.ToolTipItem();
            ribbonPageGroupHorizontErzeugungsFunktionen.ItemLinks.Add(this.barButtonItemGlobalÄndern);
            ribbonPageGroupHorizontErzeugungsFunktionen.ItemLinks.Add(this.barButtonItemTrashBin);
            ribbonPageGroupHorizontErzeugungsFunktionen.ItemsLayout = DevExpress.XtraBars.Ribbon.RibbonPageGroupItemsLayout.TwoRows;
            ribbonPageGroupHorizontErzeugungsFunktionen.Name = Module1.resMan.GetString("resource.3D_Dlg_Parameter_GOK2");
            ribbonPageGroupHorizontErzeugungsFunktionen.Text = Module1.resMan.GetString("resource.ba_Einstellungen");
            // 
            // DGMRibbonPageDruck
            // 
            DGMRibbonPageDruck.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            ribbonPageGroup_IMPORT,
            ribbonPageGroup_ADD_IMPORT,
            ribbonPageGroupEasyDGMExport,
            ribbonPageGroup_Funktionen,
            ribbonPageGroupEasyDGMAusgabe});
            DGMRibbonPageDruck.Name = Module1.resMan.GetString("resource.ba_Dateioperationen");
            DGMRibbonPageDruck.Text = Module1.resMan.GetString("resource.Dateioperationen_IMP_EXP");
            // 
            // ribbonPageGroup_IMPORT
            // 
            ribbonPageGroup_IMPORT.AllowTextClipping = false;
            ribbonPageGroup_IMPORT.ItemLinks.Add(this.barButtonItem_IMPORT_LANDXML);
            ribbonPageGroup_IMPORT.ItemLinks.Add(this.iImportEasyDGMREBFile);
            ribbonPageGroup_IMPORT.ItemLinks.Add(this.iImportEasyDGMCSVFile);
            ribbonPageGroup_IMPORT.ItemLinks.Add(this.barButtonItem_IMPORT_TN3,true);
            ribbonPageGroup_IMPORT.ItemLinks.Add(this.iImportEasyDGMLeica);
            ribbonPageGroup_IMPORT.ItemLinks.Add(this.iImportEasyDGMTrimble);
            
            ribbonPageGroup_IMPORT.Name = Module1.resMan.GetString("resource.beschriftung_Import");
            ribbonPageGroup_IMPORT.Text = Module1.resMan.GetString("resource.Import");
                    
            // 
            // ribbonPageGroup_ADD_IMPORT
            // 
            ribbonPageGroup_ADD_IMPORT.AllowTextClipping = false;
            ribbonPageGroup_ADD_IMPORT.ItemLinks.Add(this.barButtonItem_ADD_REB);
            ribbonPageGroup_ADD_IMPORT.Name = Module1.resMan.GetString("resource.Dateioperationen_Import_245");
            ribbonPageGroup_ADD_IMPORT.Text = Module1.resMan.GetString("resource.Dateioperationen_Import_Add");
            // 
            // ribbonPageGroupEasyDGMExport
            // 
            ribbonPageGroupEasyDGMExport.ItemLinks.Add(this.iExportEasyDGMREBFile);
            ribbonPageGroupEasyDGMExport.ItemLinks.Add(this.barButtonLandXMLExport, true);
            ribbonPageGroupEasyDGMExport.ItemLinks.Add(this.barButtonItem_DA48);
            ribbonPageGroupEasyDGMExport.ItemLinks.Add(this.barButtonItem_DGM_EXPORT);
            ribbonPageGroupEasyDGMExport.ItemLinks.Add(this.barButtonTrimpleExport);
            ribbonPageGroupEasyDGMExport.ItemLinks.Add(this.barButtonItem_TopCon_Export);
            ribbonPageGroupEasyDGMExport.ItemLinks.Add(this.barButtonItemDG1);
            ribbonPageGroupEasyDGMExport.ItemLinks.Add(this.barButtonItemExportOkstra);
            
            ribbonPageGroupEasyDGMExport.ItemsLayout = DevExpress.XtraBars.Ribbon.RibbonPageGroupItemsLayout.ThreeRows;
            ribbonPageGroupEasyDGMExport.Name = Module1.resMan.GetString("resource.beschriftung_Export");
            ribbonPageGroupEasyDGMExport.Text = Module1.resMan.GetString("resource.Export");

            // 
            // ribbonPageGroup_Funktionen
            // 
            ribbonPageGroup_Funktionen.AllowTextClipping = false;
            ribbonPageGroup_Funktionen.ItemLinks.Add(this.but_REPAIR_REB);
            ribbonPageGroup_Funktionen.ItemLinks.Add(this.but_EXPORT_REB_42);
            ribbonPageGroup_Funktionen.Name = Module1.resMan.GetString("resource.cPageFunktionen");
            ribbonPageGroup_Funktionen.Text = Module1.resMan.GetString("resource.cPageFunktionen");
            // 
            // ribbonPageGroupEasyDGMAusgabe
            // 
            ribbonPageGroupEasyDGMAusgabe.AllowTextClipping = false;
            ribbonPageGroupEasyDGMAusgabe.ItemLinks.Add(this.iAusgabeFlaechenreport);
            ribbonPageGroupEasyDGMAusgabe.ItemLinks.Add(this.iAusgabeRebFileReport);
            ribbonPageGroupEasyDGMAusgabe.Name = Module1.resMan.GetString("resource.beschriftung_Ausgabe");
            ribbonPageGroupEasyDGMAusgabe.Text = Module1.resMan.GetString("resource.Ausgabe");
            // 
            // DGMRibbonPageFunktionenHorizont
            // 
            DGMRibbonPageFunktionenHorizont.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.ribbonPageGroupEasyDGMBruchkante,ribbonPageBreakLine,
            ribbonPageGroupRandlinie,
            ribbonPageGroup_BOESCHUNG,
            ribbonPageGroup_COPY,
            ribbonPageGroup_VolumeNew,
            ribbonPageGroupPunkte,
            ribbonPageGroupWork,
            ribbonPageGroupLinien,
            this.ribbonPageGroup3D,
            ribbonPageGroupDisplay});
            DGMRibbonPageFunktionenHorizont.Name = Module1.resMan.GetString("resource.cPageFunktionen");
            DGMRibbonPageFunktionenHorizont.Text = Module1.resMan.GetString("resource.cPageFunktionen");
            // 
            // ribbonPageGroupEasyDGMBruchkante
            // 
            ribbonPageGroupEasyDGMBruchkante.AllowTextClipping = false;
            ribbonPageGroupEasyDGMBruchkante.ItemLinks.Add(this.iFunktionenUmringAussen);
            ribbonPageGroupEasyDGMBruchkante.ItemLinks.Add(this.iFunktionenUmringInnen);
            ribbonPageGroupEasyDGMBruchkante.ItemLinks.Add(this.barButtonItemRandlinieLöschen);
            ribbonPageGroupEasyDGMBruchkante.Name = Module1.resMan.GetString("resource.HorizonteRandlinie");
            ribbonPageGroupEasyDGMBruchkante.Text = Module1.resMan.GetString("resource.ba_Riefen");
            // 
            // ribbonPageBreakLine
            // 
            ribbonPageBreakLine.AllowTextClipping = false;
            ribbonPageBreakLine.ItemLinks.Add(this.iFunktionenBruchkanteZeichnen);
            ribbonPageBreakLine.ItemLinks.Add(this.iFunktionenBruchkanteLoeschen);
            ribbonPageBreakLine.ItemLinks.Add(this.barButtonChangeType);
            ribbonPageBreakLine.Name = Module1.resMan.GetString("resource.Bruchkante");
            ribbonPageBreakLine.Text = Module1.resMan.GetString("resource.Fkt_Bruchkante2");

            // 
            // ribbonPageGroupRandlinie
            // 
            ribbonPageGroupRandlinie.ItemLinks.Add(this.iFunktionenUmringUmwandeln);
            ribbonPageGroupRandlinie.Name = Module1.resMan.GetString("resource.Fkt_Umringe");
            ribbonPageGroupRandlinie.Text = Module1.resMan.GetString("resource.Fkt_Umringe");
            ribbonPageGroupRandlinie.Visible = false;
            // 
            // ribbonPageGroup_BOESCHUNG
            // 
            ribbonPageGroup_BOESCHUNG.ItemLinks.Add(this.barButtonItem_SLOPE_PIT);
            ribbonPageGroup_BOESCHUNG.ItemLinks.Add(this.barButtonItemMultiCut);
            ribbonPageGroup_BOESCHUNG.ItemLinks.Add(this.butCalcDiff);
            ribbonPageGroup_BOESCHUNG.Name = Module1.resMan.GetString("resource.Funktionen_Boeschungen");
            ribbonPageGroup_BOESCHUNG.Text = Module1.resMan.GetString("resource.beschriftung_Abtrag_Boeschungsanlage");

            // 
            // ribbonPageGroup_COPY
            // 
            ribbonPageGroup_COPY.ItemLinks.Add(this.barButtonItem_NEW_HORIZON_COPY);
            ribbonPageGroup_COPY.ItemLinks.Add(this.barButtonItem_CREATE_PARALLEL);
            ribbonPageGroup_COPY.ItemLinks.Add(this.barButtonAusschnitt);
            ribbonPageGroup_COPY.Name = Module1.resMan.GetString("resource.HH_BandName");
            ribbonPageGroup_COPY.Text = Module1.resMan.GetString("resource.Horizont_Horizonterzeugung");
            // 
            // ribbonPageGroup_VolumeNew
            // 
            ribbonPageGroup_VolumeNew.ItemLinks.Add(this.barButtonItem_VolumeNewCreate);
            ribbonPageGroup_VolumeNew.Name = Module1.resMan.GetString("resource.ba_Volumebltspannel");
            ribbonPageGroup_VolumeNew.Text = Module1.resMan.GetString("resource.ba_Massenermittlung");
            // ribbonPageGroupPunkte
            ribbonPageGroupPunkte.AllowTextClipping = false;
            ribbonPageGroupPunkte.ItemLinks.Add(this.dropDownBut_Punktkonstruktion);
            ribbonPageGroupPunkte.ItemLinks.Add(this.barButtonItem_DELETE_POINT,true);
            ribbonPageGroupPunkte.ItemLinks.Add(this.barButtonItem_INSERT_POINT);
            ribbonPageGroupPunkte.ItemLinks.Add(this.barButtonItem_POINT_CLEAR);
            
            ribbonPageGroupPunkte.Name = Module1.resMan.GetString("resource.HorizontPunkte");
            ribbonPageGroupPunkte.Text = Module1.resMan.GetString("resource.Punkte");
            // 
            // ribbonPageGroupWork
            // 
            ribbonPageGroupWork.AllowTextClipping = false;
            ribbonPageGroupWork.ItemLinks.Add(this.barButtonItem_TRIANGLE_DRAW);
            ribbonPageGroupWork.ItemLinks.Add(this.barButtonItem_TRIANGLE_RESTORE);
            ribbonPageGroupWork.ItemLinks.Add(this.barButtonItem_TRIANGLE_DELETE);
            ribbonPageGroupWork.ItemLinks.Add(this.barButtonItem_TRIANGLE_CLEAR);
            ribbonPageGroupWork.ItemsLayout = DevExpress.XtraBars.Ribbon.RibbonPageGroupItemsLayout.TwoRows;
            ribbonPageGroupWork.Name = Module1.resMan.GetString("resource.Filterfunktionen");
            ribbonPageGroupWork.Text = Module1.resMan.GetString("resource.Dreiecksoperationen");
            // 
            // ribbonPageGroupLinien
            // 
            ribbonPageGroupLinien.ItemLinks.Add(this.barButtonItemAddLineToDGM);
            ribbonPageGroupLinien.Name = Module1.resMan.GetString("resource.Fkt_BaseLines");
            ribbonPageGroupLinien.Text = Module1.resMan.GetString("resource.Fkt_BaseLines");
            // 
            // ribbonPageGroup3D
            // 
            ribbonPageGroup3D.AllowTextClipping = false;
            ribbonPageGroup3D.CaptionButtonVisible = DevExpress.Utils.DefaultBoolean.True;
            ribbonPageGroup3D.ItemLinks.Add(this.barButtonItemOpenDgmEditor);
            ribbonPageGroup3D.ItemLinks.Add(this.barButtonItem_3DBruchkante);
            ribbonPageGroup3D.ItemLinks.Add(this.barButtonItem_3DPunkteLoeschen);
            ribbonPageGroup3D.Name = Module1.resMan.GetString("resource.GEN_Ansichten");
            ribbonPageGroup3D.Text = Module1.resMan.GetString("resource.Ansichten_und_Editoren");
            ribbonPageGroupDisplay.AllowTextClipping = false;
            ribbonPageGroupDisplay.ItemLinks.Add(this.butColorize);
            ribbonPageGroupDisplay.ItemLinks.Add(this.barButtonItemDreieckeEinfärben); ;
            ribbonPageGroupDisplay.ItemLinks.Add(this.barButtonColorOptions);
            ribbonPageGroupDisplay.Name = Module1.resMan.GetString("resource.BackFgViewFilled");
            ribbonPageGroupDisplay.Text = Module1.resMan.GetString("resource.Darstellung");
           
            // 
            // DGMRibbonPagePruefungKorrektur
            // 
            DGMRibbonPagePruefungKorrektur.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.ribbonPageGroup_Contour,
            ribbonPageGroupEasyDGMAllgemein,
            ribbonPageGroupDGMPunktzuordnung,
            ribbonPageGroupDGNFunktionen,
            groupClearBorder,
            groupCorrection});
            DGMRibbonPagePruefungKorrektur.Name = Module1.resMan.GetString("resource.DGM_PRUEF_K");
            DGMRibbonPagePruefungKorrektur.Text = Module1.resMan.GetString("resource.DGM_PRUEF_K");
            // 
            // ribbonPageGroup_Contour
            // 
            ribbonPageGroup_Contour.ItemLinks.Add(this.ButtonItem_DauerhaftSpeichern);
            ribbonPageGroup_Contour.ItemLinks.Add(this.but_ExportTrianglenumbersToLayer);
            ribbonPageGroup_Contour.Name = Module1.resMan.GetString("resource.HORIZ_APP_all");
            ribbonPageGroup_Contour.Text = Module1.resMan.GetString("resource.Contouren");
            // 
            // ribbonPageGroupEasyDGMAllgemein
            // 
            ribbonPageGroupEasyDGMAllgemein.ItemLinks.Add(this.iDynamischeHoehenanzeige);
            ribbonPageGroupEasyDGMAllgemein.ItemLinks.Add(this.iAbstandHorizonte);
            ribbonPageGroupEasyDGMAllgemein.ItemLinks.Add(this.iUmringeAnzeigen);
            ribbonPageGroupEasyDGMAllgemein.ItemLinks.Add(this.barButtonItemTestPunktfehler);
            ribbonPageGroupEasyDGMAllgemein.ItemsLayout = DevExpress.XtraBars.Ribbon.RibbonPageGroupItemsLayout.TwoRows;
            ribbonPageGroupEasyDGMAllgemein.Name = Module1.resMan.GetString("resource.ba_AllgemeineInfos");
            ribbonPageGroupEasyDGMAllgemein.Text = Module1.resMan.GetString("resource.ba_Prüfung_und_Kontrolle");
            // 
            // ribbonPageGroupDGMPunktzuordnung
            // 
            ribbonPageGroupDGMPunktzuordnung.ItemLinks.Add(this.iAllesAktualisieren);
            ribbonPageGroupDGMPunktzuordnung.ItemLinks.Add(this.barButtonItemPUNKTLINKSLOESCHEN);
            ribbonPageGroupDGMPunktzuordnung.ItemLinks.Add(this.barButtonItemEXPORTPOINTSTOGROUP);
            ribbonPageGroupDGMPunktzuordnung.ItemLinks.Add(this.iNeunummerieren);
            ribbonPageGroupDGMPunktzuordnung.ItemLinks.Add(this.iNullpunkteEntfernen);
            ribbonPageGroupDGMPunktzuordnung.ItemLinks.Add(this.butClearPoints);
            ribbonPageGroupDGMPunktzuordnung.ItemsLayout = DevExpress.XtraBars.Ribbon.RibbonPageGroupItemsLayout.TwoRows;
            
            ribbonPageGroupDGMPunktzuordnung.Name = Module1.resMan.GetString("resource.ba_Punktzuordnung");
            ribbonPageGroupDGMPunktzuordnung.Text = Module1.resMan.GetString("resource.ba_Punkte");
            // 
            // ribbonPageGroupDGNFunktionen
            // 
            ribbonPageGroupDGNFunktionen.AllowTextClipping = false;
            ribbonPageGroupDGNFunktionen.ItemLinks.Add(this.barButtonItemDGMPrüfen);
            ribbonPageGroupDGNFunktionen.ItemLinks.Add(this.barButtonTestEdges);
            ribbonPageGroupDGNFunktionen.ItemLinks.Add(this.but_SET_HULLS_TOGETHER);
            ribbonPageGroupDGNFunktionen.ItemLinks.Add(this.barButtonItemTestDreieckFehler);
   
            ribbonPageGroupDGNFunktionen.ItemsLayout = DevExpress.XtraBars.Ribbon.RibbonPageGroupItemsLayout.ThreeRows;
            ribbonPageGroupDGNFunktionen.Name = Module1.resMan.GetString("resource.DGM_PRUEF_K");
            ribbonPageGroupDGNFunktionen.Text = Module1.resMan.GetString("resource.DGM_PRUEF_K");
            // 
            // groupClearBorder
            // 
            groupClearBorder.ItemLinks.Add(this.butRemoveSmallBorderTRi);
            groupClearBorder.ItemLinks.Add(this.butCollapsBorder);
            groupClearBorder.ItemLinks.Add(this.butUndoClear);
            groupClearBorder.ItemsLayout = DevExpress.XtraBars.Ribbon.RibbonPageGroupItemsLayout.ThreeRows;
            groupClearBorder.Name = Module1.resMan.GetString("resource.HORIZ_APP_MB1");
            groupClearBorder.Text = Module1.resMan.GetString("resource.ba_Schnittrand");
            // 
            // groupCorrection
            // 
            groupCorrection.ItemLinks.Add(this.but_DICHTE_PUNKTE_BEREINIGEN);
            groupCorrection.ItemLinks.Add(this.butChangeOrientation);
            groupCorrection.ItemLinks.Add(this.barButtonItemNeuberechnungDGM);
            groupCorrection.Name = Module1.resMan.GetString("resource.DGM_H");
            groupCorrection.Text = Module1.resMan.GetString("resource.Korrektur_DGM");
            // 
            // ribbonPageBetaFunctions
            // 
            ribbonPageBetaFunctions.Appearance.BackColor = System.Drawing.Color.Red;
            ribbonPageBetaFunctions.Appearance.BackColor2 = System.Drawing.Color.Red;
            ribbonPageBetaFunctions.Appearance.BorderColor = System.Drawing.Color.Red;
            ribbonPageBetaFunctions.Appearance.ForeColor = System.Drawing.Color.Red;
            ribbonPageBetaFunctions.Appearance.Options.UseBackColor = true;
            ribbonPageBetaFunctions.Appearance.Options.UseBorderColor = true;
            ribbonPageBetaFunctions.Appearance.Options.UseForeColor = true;
            ribbonPageBetaFunctions.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.ribbonPageGroupHomogenbereiche,
            ribbonPageGroup_TEST,
            ribbonPageGroup1});
            ribbonPageBetaFunctions.Name = Module1.resMan.GetString("resource.DGM_HOMOGENTAB");
            ribbonPageBetaFunctions.Text = Module1.resMan.GetString("resource.BetaFunktionen");
            ribbonPageBetaFunctions.Visible = false;
            // 
            // ribbonPageGroupHomogenbereiche
            // 
            ribbonPageGroupHomogenbereiche.ItemLinks.Add(this.barButtonItemUntersuchungsFeldBearbeiten);
            ribbonPageGroupHomogenbereiche.ItemLinks.Add(this.barButtonItemHomogenbereicheErzeugen);
            ribbonPageGroupHomogenbereiche.ItemLinks.Add(this.butDelResults);
            ribbonPageGroupHomogenbereiche.Name = Module1.resMan.GetString("resource.ba_HBereichGRP");
            ribbonPageGroupHomogenbereiche.Text = Module1.resMan.GetString("resource.ba_HBerigeich2");
            // 
            // ribbonPageGroup_TEST
            // 
            ribbonPageGroup_TEST.ItemLinks.Add(this.barButtonItem_TESTDGM_DIALOG);
            ribbonPageGroup_TEST.ItemLinks.Add(this.barButtonItem_IMPORT_DWGDXF);
            ribbonPageGroup_TEST.ItemLinks.Add(this.barButtonCutFillOptimzing);
            ribbonPageGroup_TEST.ItemLinks.Add(this.barButtonItemWorkflowErdbau);
         
            ribbonPageGroup_TEST.Name = Module1.resMan.GetString("resource.App45");
            ribbonPageGroup_TEST.Text = Module1.resMan.GetString("resource.ApplicationStart_DGM");
            // 
            // ribbonPageGroup1
            // 
            ribbonPageGroup1.ItemLinks.Add(this.barButtonItem_PCSEND);
            ribbonPageGroup1.ItemLinks.Add(this.barButtonItem_PCSENDASPOINTS);
            ribbonPageGroup1.Name = Module1.resMan.GetString("resource.App31");
            ribbonPageGroup1.Text = Module1.resMan.GetString("resource.CHANNEL");
            // 
            // repositoryItemComboBox1
            // 
            repositoryItemComboBox1.AutoHeight = false;
            repositoryItemComboBox1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            repositoryItemComboBox1.Name = Module1.resMan.GetString("resource.repositoryItemComboBox111");
            // 
            // repositoryItemComboBox2
            // 
            repositoryItemComboBox2.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            repositoryItemComboBox2.Items.AddRange(new object[] {
            Module1.resMan.GetString("resource.DropDownControl17"),
            Module1.resMan.GetString("resource.DropDownControl18")});
            repositoryItemComboBox2.Name = Module1.resMan.GetString("resource.repositoryItemComboBox16");
                        
            barButtonItem1.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.DropDown;
            barButtonItem1.Caption = Module1.resMan.GetString("resource.caption_Import");
            barButtonItem1.DropDownControl = dropDownImportEasyDGM;
            barButtonItem1.Id = 83;
            barButtonItem1.LargeWidth = 50;
            barButtonItem1.Name = Module1.resMan.GetString("resource.barButtonItem1");
            // 
            // barButtonItem2
            // 

            barButtonItem2.Caption = Module1.resMan.GetString("resource.barButtonItem2");
            barButtonItem2.Id = 132;
            barButtonItem2.Name = Module1.resMan.GetString("resource.barButtonItem3");


            superToolTip1.AllowHtmlText = DevExpress.Utils.DefaultBoolean.True;
            toolTipTitleItem1.Text = Module1.resMan.GetString("resource.barButtonItem3");
            toolTipItem1.LeftIndent = 6;
            toolTipItem1.Text = Module1.resMan.GetString("resource.barButtonItem4");
            superToolTip1.Items.Add(toolTipTitleItem1);    
            superToolTip1.Items.Add(toolTipItem1);
            barButtonItem2.SuperTip = superToolTip1;

            barButtonItem3.Caption = Module1.resMan.GetString("resource.barButtonItemLandXMLMerge");
            barButtonItem3.Id = 107;
            barButtonItem3.Name = Module1.resMan.GetString("resource.barButtonItem5");

            toolTipTitleItem2.Text = Module1.resMan.GetString("resource.barButtonItemLandXMLMerge");
            toolTipItem2.LeftIndent = 6;
            toolTipItem2.Text = Module1.resMan.GetString("resource.barButtonItem6");
            superToolTip2.Items.Add(toolTipTitleItem2);
            superToolTip2.Items.Add(toolTipItem2);
            barButtonItem3.SuperTip = superToolTip2;


            // 
            // xRibbonEasyDGM_Horizonte
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(1909, 257);


            Controls.Add(ribbonControl);
            Name = Module1.resMan.GetString("resource.cDGMForm");
            Text = Module1.resMan.GetString("resource.cDGMForm");


            ((System.ComponentModel.ISupportInitialize)(ribbonControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(dropDownImportEasyDGM)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(popupMenu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(dropDownPunktkonstruktionen)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(repositoryItemComboBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(repositoryItemComboBox2)).EndInit();

            ResumeLayout(false);
            PerformLayout();
        }
    }
}
