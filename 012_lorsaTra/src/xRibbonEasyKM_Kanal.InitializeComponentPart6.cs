/*
 * Finishes the ribbon form's designer setup by linking buttons into page groups and groups into
 * pages, wiring the drop-downs and Load handler, and then ending deferred initialization and
 * layout.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using lorsaTra;
using braleMex;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Docking2010;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraBars.Ribbon.ViewInfo;
using DevExpress.XtraEditors;
using Microsoft.Win32;
using solvino;
using DevExpress.Internal;
using DevExpress.XtraEditors.Controls;
using System.Windows.Media;
using System.ComponentModel;
using braleVex;
using DevExpress.XtraTreeList;
using lorsaTra.Properties;

namespace lorsaTra
{
    public sealed partial class xRibbonEasyKM_Kanal : XtraForm, IRibbonCloneable
    {
        /// <summary>
        /// Every field used here must already exist, because this method only sets properties and
        /// links; the final EndInit calls, ResumeLayout(false) and PerformLayout apply deferred
        /// initialization and layout together.
        /// </summary>
        private void InitializeComponentPart6()
        {
            // 
            // ribbonPageGroup11
            // 
            this.ribbonPageGroup11.Name = "ribbonPageGroup11";
            this.ribbonPageGroup11.Text = "Hilfsmittel Georeferenzierung";
            // 
            // ribbonPageGroupBRZ7
            // 
            this.ribbonPageGroupBRZ7.ItemLinks.Add(this.but_FertigstellungsdatumUebernehmen);
            this.ribbonPageGroupBRZ7.Name = "ribbonPageGroup1";
            DevExpress.Utils.SuperToolTip superToolTipTest = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem7 = new DevExpress.Utils.ToolTipTitleItem();
            toolTipTitleItem7.Text = "Funktion der Schaltfläche: Leitungslängen Überprüfen";
            superToolTipTest.Items.Add(toolTipTitleItem7);

            ribbonPageGroupBRZ7.SuperTip = superToolTipTest;
            ribbonPageGroupBRZ7.Text = "Funktion der Schaltfläche: Leitungslängen Überprüfen";
            // 
            // ribbonPageGroup14
            // 
            this.ribbonPageGroup14.ItemLinks.Add(this.but_PunkteErzeugen);
            this.ribbonPageGroup14.ItemLinks.Add(this.butSoleToLinegrpoup);
            this.ribbonPageGroup14.ItemLinks.Add(this.barButtonItem_EXPORTKANALSOHLE);
            this.ribbonPageGroup14.Name = "ribbonPageGroup14";
            this.ribbonPageGroup14.Text = "Sonstiges";
            // 
            // ribbonPagePrüfung
            // 
            this.ribbonPagePrüfung.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.ribbonPageGroup8,
            this.groupPipe,
            this.groupConnenctor});
            this.ribbonPagePrüfung.Name = "ribbonPagePruefung";
            this.ribbonPagePrüfung.Text = "Pipe Management";
            // 
            // ribbonPageGroup8
            // 
            this.ribbonPageGroup8.ItemLinks.Add(this.but_RohrtabelleAusBestand);
            this.ribbonPageGroup8.ItemLinks.Add(this.but_LageDerKreuzungenAktualisieren);
            this.ribbonPageGroup8.ItemLinks.Add(this.but_KoordinatenunterschiedePruefen, true);
            this.ribbonPageGroup8.ItemLinks.Add(this.barButtonItemKanaldatenAktualisieren);
            this.ribbonPageGroup8.ItemLinks.Add(this.butActPipe);
            this.ribbonPageGroup8.ItemLinks.Add(this.refreshPipeID);
            this.ribbonPageGroup8.ItemLinks.Add(this.barRefreshSymbol);
            this.ribbonPageGroup8.Name = "ribbonPageGroup8";
            this.ribbonPageGroup8.Text = "Update InfoProvier";
            // 
            // groupPipe
            // 
            this.groupPipe.ItemLinks.Add(this.but_FließrichtungPruefen);
            this.groupPipe.Name = "Pipe";
            this.groupPipe.Text = "Pipe";
            // 
            // groupConnenctor
            // 
            this.groupConnenctor.ItemLinks.Add(this.but_HausanschluesseAktualisieren);
            this.groupConnenctor.ItemLinks.Add(this.but_HausanschluessePruefen);
            this.groupConnenctor.Name = "Connector";
            this.groupConnenctor.Text = "Connector";
            // 
            // KMribbonPageAusgabe
            // 
            this.KMribbonPageAusgabe.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.ribbonPageGroup4,
            this.ribbonPageGroupAusgabe});
            this.KMribbonPageAusgabe.Name = "ribbonPageAusgabe";
            this.KMribbonPageAusgabe.Text = "Ausgabe";
            // 
            // ribbonPageGroup4
            // 
            this.ribbonPageGroup4.ItemLinks.Add(this.but_DruckHaltungsliste);
            this.ribbonPageGroup4.ItemLinks.Add(this.but_DruckSchachtskizzen);
            this.ribbonPageGroup4.ItemLinks.Add(this.but_DruckAufmassSchachtbauteile, true);
            this.ribbonPageGroup4.ItemLinks.Add(this.but_DruckListeSchachtbauteile);
            this.ribbonPageGroup4.ItemLinks.Add(this.but_DruckPruefliste, true);
            this.ribbonPageGroup4.ItemLinks.Add(this.but_KMAusgabeMengenliste);
            this.ribbonPageGroup4.Name = "ribbonPageGroup4";
            this.ribbonPageGroup4.Text = "Ausgabe Kataster";
            // 
            // ribbonPageGroupAusgabe
            // 
            this.ribbonPageGroupAusgabe.ItemLinks.Add(this.but_Kostenberechnung);
            this.ribbonPageGroupAusgabe.ItemLinks.Add(this.but_ExportVAMengen);
            this.ribbonPageGroupAusgabe.ItemLinks.Add(this.butVisualize);
            this.ribbonPageGroupAusgabe.ItemLinks.Add(this.butVisualizeClear);
            this.ribbonPageGroupAusgabe.ItemLinks.Add(this.butD11Export, true);
            this.ribbonPageGroupAusgabe.ItemLinks.Add(this.but_BRZ);
            this.ribbonPageGroupAusgabe.ItemLinks.Add(this.butHausanschluesseDA11);
            this.ribbonPageGroupAusgabe.ItemLinks.Add(this.but_LineSpaces, true);
            this.ribbonPageGroupAusgabe.ItemsLayout = DevExpress.XtraBars.Ribbon.RibbonPageGroupItemsLayout.TwoRows;
            this.ribbonPageGroupAusgabe.Name = "ribbonPageGroup1";
            this.ribbonPageGroupAusgabe.Text = "Ausgabe";
            // 
            // ribbonPageBetaFunctions
            // 
            this.ribbonPageBetaFunctions.Appearance.ForeColor = System.Drawing.Color.Red;
            this.ribbonPageBetaFunctions.Appearance.Options.UseForeColor = true;
            this.ribbonPageBetaFunctions.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.groupBeta,
            this.ribbonPageGroupOrder});
            this.ribbonPageBetaFunctions.Name = "ribbonPageBetaFunctions";
            this.ribbonPageBetaFunctions.Text = "BETA ANSICHT";
            // 
            // groupBeta
            // 
            this.groupBeta.ItemLinks.Add(this.but_ErzeugeGrabenDGM);
            this.groupBeta.ItemLinks.Add(this.barButtonItemClash);
            this.groupBeta.ItemLinks.Add(this.barButtonItem_ClearBRZ);
            this.groupBeta.Name = "ribbonPageGroup5";
            this.groupBeta.Text = "Beta";
            // 
            // ribbonPageGroupOrder
            // 
            this.ribbonPageGroupOrder.ItemLinks.Add(this.barButtonSchema);
            this.ribbonPageGroupOrder.Name = "ribbonPageGroup2";
            this.ribbonPageGroupOrder.Text = "Auftragsabwicklung";
            // 
            // repositoryItemComboBox1
            // 
            this.repositoryItemComboBox1.AutoHeight = false;
            this.repositoryItemComboBox1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemComboBox1.Name = "repositoryItemComboBox1";
            // 
            // dropDownPunktkonstruktionen
            // 
            this.dropDownPunktkonstruktionen.Name = "dropDownPunktkonstruktionen";
            this.dropDownPunktkonstruktionen.Ribbon = this.ribbonControl;
            // 
            // dropDownImportEasyDGM
            // 
            this.dropDownImportEasyDGM.Name = "dropDownImportEasyDGM";
            this.dropDownImportEasyDGM.Ribbon = this.ribbonControl;
            // 
            // popupMenu
            // 
            this.popupMenu.Name = "popupMenu";
            this.popupMenu.Ribbon = this.ribbonControl;
            // 
            // barButtonItem1
            // 
            this.barButtonItem1.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.DropDown;
            this.barButtonItem1.Caption = "barButtonItem1";
            this.barButtonItem1.DropDownControl = this.dropDownImportEasyDGM;
            this.barButtonItem1.Id = 83;
            this.barButtonItem1.LargeWidth = 50;
            this.barButtonItem1.Name = "barButtonItem1";
            // 
            // xRibbon1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1447, 225);
            this.Controls.Add(this.ribbonControl);
            this.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.Name = "xRibbon1";
            this.Text = "garvotor-Easy®-DGM";
            this.Load += new System.EventHandler(xRibbonEasyKM_Kanal_Load);
            ((System.ComponentModel.ISupportInitialize)(this.ribbonControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sharedImageCollection1.ImageSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sharedImageCollection1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dropDownPunktkonstruktionen)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dropDownImportEasyDGM)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenu)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
