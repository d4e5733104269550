using System;

namespace WeldeLin
{
    public partial class frmEditToolsDevEx
    {
        private void xCtrlSelectObjectsWithFilter1_ObjectsChosen(object objSender, EventArgs e)
        {
            double value = 0.0;
            int objectCount = 0;
            if (this.xtraTabControlGlobalÄndern.SelectedTabPage.Text == "Schacht Attribute")
            {
                objectCount = global::WeldeLin.toolClasses.clsEditTools._Instance.countSelManholes();
                if (objectCount == 0)
                {
                    garvotorMessageBox.ShowMessage("Im gewählten Bereich sind keine Schächte verhanden!", "Achtung", fenreNo.IconTypes.Warnung, null);
                    return;
                }
                else
                {
                    if (this.textEditSchachtWandstärke.Text.Trim() != string.Empty && double.TryParse(this.textEditSchachtWandstärke.Text, out value))
                    {
                        global::WeldeLin.toolClasses.clsEditTools._Instance.setManholeWallThickness(value);
                    }
                    if (this.textEditSchachtDickeBodenteil.Text.Trim() != string.Empty && double.TryParse(this.textEditSchachtDickeBodenteil.Text, out value))
                    {
                        global::WeldeLin.toolClasses.clsEditTools._Instance.setManholeProperty(value, global::WeldeLin.toolClasses.SchachtProperties.Bodenstäke);
                    }
                    if (this.textEditSchachtArbeitsraum.Text.Trim() != string.Empty && double.TryParse(this.textEditSchachtArbeitsraum.Text, out value))
                    {
                        global::WeldeLin.toolClasses.clsEditTools._Instance.setManholeProperty(value, global::WeldeLin.toolClasses.SchachtProperties.Arbeitsraum);
                    }
                    if (this.textEditSchachtDurchmesserDeckel.Text.Trim() != string.Empty && double.TryParse(this.textEditSchachtDurchmesserDeckel.Text, out value))
                    {
                        global::WeldeLin.toolClasses.clsEditTools._Instance.setManholeProperty(value, global::WeldeLin.toolClasses.SchachtProperties.Deckeldurchmesser);
                    }
                    if (this.textEditSchachtDurchmesserSchacht.Text.Trim() != string.Empty && double.TryParse(this.textEditSchachtDurchmesserSchacht.Text, out value))
                    {
                        global::WeldeLin.toolClasses.clsEditTools._Instance.setManholeProperty(value, global::WeldeLin.toolClasses.SchachtProperties.Schachtdurchmesser);
                    }
                    if (this.textEditSchachtFestesGefälle.Text.Trim() != string.Empty && double.TryParse(this.textEditSchachtFestesGefälle.Text, out value))
                    {
                        global::WeldeLin.toolClasses.clsEditTools._Instance.setManholeGefälle(value);
                    }
                    if (this.comboBoxEditSchachtEntwässerungsart.Text.Trim() != string.Empty)
                    {
                        global::WeldeLin.toolClasses.clsEditTools._Instance.setManholeEntwässerungstyp(WeldeLin.Get().getTypeByString(this.comboBoxEditSchachtEntwässerungsart.Text));
                    }
                    if (this.comboBoxEditSchachtGerinneTyp.Text.Trim() != string.Empty)
                    {
                        global::WeldeLin.toolClasses.clsEditTools._Instance.setManholeStringProperty(this.comboBoxEditSchachtGerinneTyp.Text, global::WeldeLin.toolClasses.SchachtProperties.Gerinnetyp);
                    }
                    if (this.lookUpEditSchachtMaterialUnterteil.Text.Trim() != string.Empty)
                    {
                        global::WeldeLin.toolClasses.clsEditTools._Instance.setManholeStringProperty(this.lookUpEditSchachtMaterialUnterteil.Text, global::WeldeLin.toolClasses.SchachtProperties.MaterialUnterteil);
                    }
                    if (this.lookUpEditSchachtMaterialAufbau.Text.Trim() != string.Empty)
                    {
                        global::WeldeLin.toolClasses.clsEditTools._Instance.setManholeStringProperty(this.lookUpEditSchachtMaterialAufbau.Text, global::WeldeLin.toolClasses.SchachtProperties.MaterialAufbau);
                    }
                    if (this.textEditSchachtBeschriftung.Text.Trim() != string.Empty && double.TryParse(this.textEditSchachtBeschriftung.Text, out value))
                    {
                        global::WeldeLin.toolClasses.clsEditTools._Instance.setManholeProperty(value, global::WeldeLin.toolClasses.SchachtProperties.Beschriftungswinkel);
                    }
                    if (this.comboBoxEditSchachtGefälleAutomatisch.Text != "-bitte auswählen-")
                    {
                        global::WeldeLin.toolClasses.clsEditTools._Instance.setManholeBoolProperty((this.comboBoxEditSchachtGefälleAutomatisch.Text == "ja") ? true : false, global::WeldeLin.toolClasses.SchachtProperties.GefälleAutomatisch);
                    }
                    if (this.comboBoxEditSchachtAltbestand.Text != "-bitte auswählen-")
                    {
                        global::WeldeLin.toolClasses.clsEditTools._Instance.setManholeBoolProperty((this.comboBoxEditSchachtAltbestand.Text == "ja") ? true : false, global::WeldeLin.toolClasses.SchachtProperties.Altbestand);
                    }
                    if (this.comboBoxEditSchachtÜbergangsplatte.Text != "-bitte auswählen-")
                    {
                        global::WeldeLin.toolClasses.clsEditTools._Instance.setManholeBoolProperty((this.comboBoxEditSchachtÜbergangsplatte.Text == "ja") ? true : false, global::WeldeLin.toolClasses.SchachtProperties.Übergangsplatte);
                    }
                }
            }
            else if (this.xtraTabControlGlobalÄndern.SelectedTabPage.Text == "Rohr Attribute")
            {
                objectCount = global::WeldeLin.toolClasses.clsEditTools._Instance.countSelPipes();
                if (objectCount == 0)
                {
                    garvotorMessageBox.ShowMessage("Im gewählten Bereich sind keine Rohre vorhanden!", "Achtung", fenreNo.IconTypes.Warnung, null);
                    return;
                }
                else
                {
                    if (this.textEditHaltungRohrauswahl.Text.Trim() != string.Empty)
                    {
                        global::WeldeLin.toolClasses.clsEditTools._Instance.setPipeRohrAuswahl(this.selectedRohrHaltungRow);
                    }
                    if (this.comboBoxEditHaltungEntwässerungsverfahren.Text.Trim() != string.Empty)
                    {
                        global::WeldeLin.toolClasses.clsEditTools._Instance.setPipeEntwässerungstyp(WeldeLin.Get().getTypeByString(this.comboBoxEditHaltungEntwässerungsverfahren.Text));
                    }
                    if (this.comboBoxEditHaltungWasserhaltung.Text != "-bitte auswählen-")
                    {
                        global::WeldeLin.toolClasses.clsEditTools._Instance.setPipeBoolProperty((this.comboBoxEditHaltungWasserhaltung.Text == "ja") ? true : false, global::WeldeLin.toolClasses.HaltungProperties.Wasserhaltung);
                    }
                    if (this.comboBoxEditHaltungAltbestand.Text != "-bitte auswählen-")
                    {
                        global::WeldeLin.toolClasses.clsEditTools._Instance.setPipeBoolProperty((this.comboBoxEditHaltungAltbestand.Text == "ja") ? true : false, global::WeldeLin.toolClasses.HaltungProperties.Altbestand);
                    }
                    if (this.comboBoxEditHaltungImmerVerbaut.Text != "-bitte auswählen-")
                    {
                        global::WeldeLin.toolClasses.clsEditTools._Instance.setPipeBoolProperty((this.comboBoxEditHaltungImmerVerbaut.Text == "ja") ? true : false, global::WeldeLin.toolClasses.HaltungProperties.ImmerVerbaut);
                    }
                    if (this.comboBoxEditHaltungDoppelgraben.Text != "-bitte auswählen-")
                    {
                        global::WeldeLin.toolClasses.clsEditTools._Instance.setPipeBoolProperty((this.comboBoxEditHaltungDoppelgraben.Text == "ja") ? true : false, global::WeldeLin.toolClasses.HaltungProperties.Doppelgraben);
                    }
                    if (this.comboBoxEditHaltungGrabenbreite.Text == "Wert" && this.textEditHaltungGrabenbreiteWert.Text.Trim() != string.Empty)
                    {
                        if (double.TryParse(this.textEditHaltungGrabenbreiteWert.Text, out value))
                        {
                            global::WeldeLin.toolClasses.clsEditTools._Instance.SetPipePitWidth(value);
                        }
                    }
                    else if (this.comboBoxEditHaltungGrabenbreite.Text == "Norm")
                    {
                        global::WeldeLin.toolClasses.clsEditTools._Instance.SetPipePitWidthModeNorm();
                    }
                    if (this.textEditHaltungBöschungsneigungWert.Text.Trim() != string.Empty && double.TryParse(this.textEditHaltungBöschungsneigungWert.Text, out value))
                    {
                        global::WeldeLin.toolClasses.clsEditTools._Instance.setPipeNeigung(value);
                    }
                    global::WeldeLin.toolClasses.clsEditTools._Instance.setPipeBoolProperty((this.comboBoxEditHaltungHöheAnfangFixieren.Text == "ja") ? true : false, global::WeldeLin.toolClasses.HaltungProperties.HöheAnfangFixieren);
                    global::WeldeLin.toolClasses.clsEditTools._Instance.setPipeBoolProperty((this.comboBoxEditHaltungHöheEndeFixieren.Text == "ja") ? true : false, global::WeldeLin.toolClasses.HaltungProperties.HöheEndeFixieren);
                }
            }
            else if (this.xtraTabControlGlobalÄndern.SelectedTabPage.Text == "Anschluss Attribute")
            {
                objectCount = global::WeldeLin.toolClasses.clsEditTools._Instance.countSelConnectors();
                if (objectCount == 0)
                {
                    garvotorMessageBox.ShowMessage("Im gewählten Bereich sind keine Anschlüsse vorhanden!", "Achtung", fenreNo.IconTypes.Warnung, null);
                    return;
                }
                else
                {
                    if (this.comboBoxEditAnschlussTyp.Text.Trim() != string.Empty)
                    {
                        global::WeldeLin.toolClasses.clsEditTools._Instance.setConnectorTyp((GarvotorHausanschluss.haTypeList)this.comboBoxEditAnschlussTyp.SelectedIndex);
                    }
                    if (this.comboBoxEditAnschlussFormstück.Text != "-bitte auswählen-" && (this.comboBoxEditAnschlussFormstück.Text == "Rohr" || this.comboBoxEditAnschlussFormstück.Text == "Wasserschloss" || this.comboBoxEditAnschlussFormstück.Text == "Standardformstück"))
                    {
                        global::WeldeLin.toolClasses.clsEditTools._Instance.setConnectorFormstückTyp((GarvotorHausanschluss.formStueckTypeList)this.comboBoxEditAnschlussFormstück.SelectedIndex);
                    }
                    if (this.comboBoxEditAnschlussAltbestand.Text.Trim() != "-bitte auswählen-")
                    {
                        global::WeldeLin.toolClasses.clsEditTools._Instance.setConnectorBoolProperty((this.comboBoxEditAnschlussAltbestand.Text == "ja") ? true : false, global::WeldeLin.toolClasses.AnschlussProperties.Altbestand);
                    }
                    if (this.comboBoxEditAnschlussWasserhaltung.Text.Trim() != "-bitte auswählen-")
                    {
                        global::WeldeLin.toolClasses.clsEditTools._Instance.setConnectorBoolProperty((this.comboBoxEditAnschlussWasserhaltung.Text == "ja") ? true : false, global::WeldeLin.toolClasses.AnschlussProperties.Wasserhaltung);
                    }
                    if (this.comboBoxEditAnschlussGrabenbreite.Text.Trim() != "-bitte auswählen-")
                    {
                        if (this.comboBoxEditAnschlussGrabenbreite.Text.Trim() == "Wert")
                        {
                            if (double.TryParse(this.textEditAnschlussGrabenbreite.Text, out value))
                            {
                                global::WeldeLin.toolClasses.clsEditTools._Instance.setConnectorGrabenbreite(value, false);
                            }
                        }
                        else
                        {
                            global::WeldeLin.toolClasses.clsEditTools._Instance.setConnectorGrabenbreite(0.0, true);
                        }
                    }
                    if (this.textEditAnschlussRohrauswahl.Text != string.Empty)
                    {
                        global::WeldeLin.toolClasses.clsEditTools._Instance.setConnectorRohrAuswahl(this.selectedRohrAnschlußRow);
                    }
                }
            }
            else if (this.xtraTabControlGlobalÄndern.SelectedTabPage.Text == "Allgemein")
            {
                if (this.checkEditStreetNames.Checked)
                {
                    objectCount = global::WeldeLin.toolClasses.clsEditTools._Instance.SelectedObjects;
                    global::WeldeLin.toolClasses.clsEditTools._Instance.setStreetName(this.textEditAllgemeinISYStrassenname.Text, this.textEditAllgemeinISYStrassenschlüssel.Text);
                }
            }
            global::WeldeLin.toolClasses.clsEditTools._Instance.RefreshAll3DPresentations();
            this.xCtrlSelectObjectsWithFilter1.DeleteFilter();
            this.resetControls();
            this.xCtrlSelectObjectsWithFilter1.deMarkAll();
            lorlaZa.graphicDataSource.StandardDataSourceModule.UnhightlightAllModules(false);
            caltaBex.projectManagermentInterface.PerformGraphicRefresh();
            WeldeLin.Get().refreshAllObjecttables();
            garvotorMessageBox.ShowMessage("Bei " + objectCount + " Objekten wurde die Information geändert!", "Information", fenreNo.IconTypes.Information, null);
        }

        public void resetControls()
        {
            if (this.xtraTabControlGlobalÄndern.SelectedTabPage.Text == "Schacht Attribute")
            {
                this.comboBoxEditSchachtWandstärkeTyp.SelectedIndex = 0;
                this.comboBoxEditSchachtDickeBodenteil.SelectedIndex = 0;
                this.comboBoxEditSchachtArbeitsraum.SelectedIndex = 0;
                this.comboBoxEditSchachtDurchmesserDeckel.SelectedIndex = 0;
                this.comboBoxEditSchachtDurchmesserSchacht.SelectedIndex = 0;
                this.comboBoxEditSchachtFestesGefälle.SelectedIndex = 0;
                this.comboBoxEditSchachtGerinneTyp.Text = "";
                this.comboBoxEditSchachtEntwässerungsart.Text = "";
                this.lookUpEditSchachtMaterialAufbau.ItemIndex = 0;
                this.lookUpEditSchachtMaterialUnterteil.ItemIndex = 0;
                this.comboBoxEditSchachtBeschriftung.SelectedIndex = 0;
                this.textEditSchachtWandstärke.Enabled = false;
                this.textEditSchachtWandstärke.ResetText();
                this.textEditSchachtDickeBodenteil.Enabled = false;
                this.textEditSchachtDickeBodenteil.ResetText();
                this.textEditSchachtArbeitsraum.Enabled = false;
                this.textEditSchachtArbeitsraum.ResetText();
                this.textEditSchachtDurchmesserDeckel.Enabled = false;
                this.textEditSchachtDurchmesserDeckel.ResetText();
                this.textEditSchachtDurchmesserSchacht.Enabled = false;
                this.textEditSchachtDurchmesserSchacht.ResetText();
                this.textEditSchachtFestesGefälle.Enabled = false;
                this.textEditSchachtFestesGefälle.ResetText();
                this.textEditSchachtBeschriftung.Enabled = false;
                this.textEditSchachtBeschriftung.ResetText();
                this.comboBoxEditSchachtÜbergangsplatte.SelectedIndex = 0;
                this.comboBoxEditSchachtAltbestand.SelectedIndex = 0;
                this.comboBoxEditSchachtGefälleAutomatisch.SelectedIndex = 0;
                return;
            }
            if (this.xtraTabControlGlobalÄndern.SelectedTabPage.Text == "Rohr Attribute")
            {
                this.comboBoxEditHaltungEntwässerungsverfahren.Text = "";
                this.comboBoxEditHaltungWasserhaltung.SelectedIndex = 0;
                this.comboBoxEditHaltungAltbestand.SelectedIndex = 0;
                this.comboBoxEditHaltungImmerVerbaut.SelectedIndex = 0;
                this.comboBoxEditHaltungDoppelgraben.SelectedIndex = 0;
                this.comboBoxEditHaltungHöheEndeFixieren.SelectedIndex = 0;
                this.comboBoxEditHaltungHöheAnfangFixieren.SelectedIndex = 0;
                this.comboBoxEditHaltungBöschungsneigung.SelectedIndex = 0;
                this.comboBoxEditHaltungGrabenbreite.SelectedIndex = 0;
                this.textEditHaltungRohrauswahl.ResetText();
                this.textEditHaltungGrabenbreiteWert.ResetText();
                this.textEditHaltungGrabenbreiteWert.Enabled = false;
                this.textEditHaltungBöschungsneigungWert.ResetText();
                this.textEditHaltungBöschungsneigungWert.Enabled = false;
                return;
            }
            if (this.xtraTabControlGlobalÄndern.SelectedTabPage.Text == "Anschluss Attribute")
            {
                this.comboBoxEditAnschlussFormstück.Text = "";
                this.comboBoxEditAnschlussAltbestand.SelectedIndex = 0;
                this.comboBoxEditAnschlussWasserhaltung.SelectedIndex = 0;
                this.comboBoxEditAnschlussGrabenbreite.SelectedIndex = 0;
                this.textEditAnschlussGrabenbreite.ResetText();
                this.textEditAnschlussGrabenbreite.Enabled = false;
                this.textEditAnschlussRohrauswahl.ResetText();
                this.textEditAnschlussRohrauswahl.Enabled = false;
                this.textEditAnschlussEndSchachtAblauf.ResetText();
                this.textEditAnschlussEndSchachtAblauf.Enabled = false;
            }
        }

        private void comboBoxEditSchacht_SelectedIndexChanged(object sender, EventArgs e)
        {
            DevExpress.XtraEditors.ComboBoxEdit combobox = (DevExpress.XtraEditors.ComboBoxEdit)sender;
            if (!(combobox == this.comboBoxEditSchachtWandstärkeTyp) ? (this.comboBoxEditSchachtWandstärkeTyp.Text == "Wert") : (combobox.Text == "Wert"))
            {
                this.textEditSchachtWandstärke.Enabled = true;
            }
            else
            {
                this.textEditSchachtWandstärke.Enabled = false;
            }
            if (!(combobox == this.comboBoxEditSchachtDickeBodenteil) ? (this.comboBoxEditSchachtDickeBodenteil.Text == "Wert") : (combobox.Text == "Wert"))
            {
                this.textEditSchachtDickeBodenteil.Enabled = true;
            }
            else
            {
                this.textEditSchachtDickeBodenteil.Enabled = false;
            }
            if (!(combobox == this.comboBoxEditSchachtArbeitsraum) ? (this.comboBoxEditSchachtArbeitsraum.Text == "Wert") : (combobox.Text == "Wert"))
            {
                this.textEditSchachtArbeitsraum.Enabled = true;
            }
            else
            {
                this.textEditSchachtArbeitsraum.Enabled = false;
            }
            if (!(combobox == this.comboBoxEditSchachtDurchmesserDeckel) ? (this.comboBoxEditSchachtDurchmesserDeckel.Text == "Wert") : (combobox.Text == "Wert"))
            {
                this.textEditSchachtDurchmesserDeckel.Enabled = true;
            }
            else
            {
                this.textEditSchachtDurchmesserDeckel.Enabled = false;
            }
            if (!(combobox == this.comboBoxEditSchachtDurchmesserSchacht) ? (this.comboBoxEditSchachtDurchmesserSchacht.Text == "Wert") : (combobox.Text == "Wert"))
            {
                this.textEditSchachtDurchmesserSchacht.Enabled = true;
            }
            else
            {
                this.textEditSchachtDurchmesserSchacht.Enabled = false;
            }
            if (!(combobox == this.comboBoxEditSchachtFestesGefälle) ? (this.comboBoxEditSchachtFestesGefälle.Text == "Wert") : (combobox.Text == "Wert"))
            {
                this.textEditSchachtFestesGefälle.Enabled = true;
            }
            else
            {
                this.textEditSchachtFestesGefälle.Enabled = false;
            }
            if (!(combobox == this.comboBoxEditSchachtBeschriftung) ? (this.comboBoxEditSchachtBeschriftung.Text == "Wert") : (combobox.Text == "Wert"))
            {
                this.textEditSchachtBeschriftung.Enabled = true;
                this.simpleButtonTextWinkel.Enabled = true;
                return;
            }
            this.textEditSchachtBeschriftung.Enabled = false;
            this.simpleButtonTextWinkel.Enabled = false;
        }

    }
}
