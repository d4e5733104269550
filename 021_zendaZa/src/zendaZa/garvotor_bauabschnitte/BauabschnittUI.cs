/*
 * Holds the construction-section user interface as a replaceable singleton. Most dialog, selection
 * and display methods are virtual with empty bodies or default results; a derived UI overrides
 * them and installs itself through EstablishConnection. The delete methods for main groups, levels
 * and part areas share one flow: check the current selection from BauabschnittModul, test for
 * closed billing periods, ask for confirmation, remove the item, then refresh node data before
 * reloading the tree. GetBillingState summarizes the billing periods of the current main group.
 */
namespace zendaZa.garvotor_bauabschnitte
{
    using System;
using System.Collections.Generic;
using System.Windows.Forms;

using DevExpress.Data;

using zendaZa.ixderen.Koerper3DFunctions.BAP;

using solsaBex;


using solvino;


using lorlaZa;

using ralvelin;


using GeometrieManager;



    public class BauabschnittUI
    {
        /// <summary>
        /// Shared instance; created as a plain BauabschnittUI on first access unless a derived
        /// object has already installed itself.
        /// </summary>
        private static BauabschnittUI instance;



        protected BauabschnittUI()
        {
        }



        public static BauabschnittUI _Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new BauabschnittUI();
                }

                return instance;
            }
        }



        public void EstablishConnection()
        {
            // Replaces the shared instance with this object, so later _Instance calls reach the
            // overrides; an instance that _Instance created before this call is replaced.
            instance = this;
        }



        public virtual void D11Export_Mengenliste()
        {
            BauabschnittModuleInterface._Instance.PerformDA11_Export_Mengenliste();
        }



        /// <summary>
        /// The empty hooks below do nothing unless a derived UI overrides them.
        /// </summary>
        public virtual void SetGanttValue()
        {
        }



        public virtual void ShowNewVariante()
        {
        }



        public virtual void ShowEditVariante()
        {
        }



        public virtual void ShowNewEbene()
        {
        }



        public virtual void ShowEditEbene()
        {
        }



        public virtual void ShowNewTeilflaeche()
        {
        }




        public virtual void ShowEditTeilflaeche()
        {
        }



        public virtual void ShowSelectObjectTeilflaeche()
        {
        }



        public virtual void ExportCPI()
        {
        }



        public virtual void AddAZ()
        {
        }



        public virtual void CalculateRevenue()
        {
        }



        public virtual void Show3D()
        {
        }



        public virtual void ShowGantt()
        {
        }



        public virtual void ShowSimulation()
        {
        }



        public virtual void ShowControlling()
        {
        }



        public virtual void ShowBaseData()
        {
        }



        public virtual void getQuickQTO()
        {
        }



        public virtual void ReloadNodes()
        {
        }



        public virtual void RefreshPropertyGrid()
        {
        }



        public List<VolumeDescriptionPolyline> CallSelectRK(int maxcount)
        {
            // Delegates with a default caption and an empty exclusion list.
            return this.CallSelectRK(maxcount, "Rettungskorridore auswählen", new List<VolumeDescriptionPolyline>());
        }



        public virtual List<VolumeDescriptionPolyline> CallSelectRK(int maxcount, string caption, List<VolumeDescriptionPolyline> notToDisplayList)
        {
            // Without an override nothing is selected, so callers get an empty list.
            return(new List<VolumeDescriptionPolyline>());
        }



        public List<VolumeDescriptionPolyline> CallSelectPolyline(int maxcount)
        {
            return this.CallSelectPolyline(maxcount, "Linien auswählen", new List<VolumeDescriptionPolyline>());
        }



        public virtual List<VolumeDescriptionPolyline> CallSelectPolyline(int maxcount, string caption, List<VolumeDescriptionPolyline> notToDisplayList)
        {
            return (new List<VolumeDescriptionPolyline>());
        }



        internal BauabschnittSelectVol_ReturnObject CallSelectVolumeInformation(int maxcount)
        {
            // All three short overloads use the fixed caption and an empty exclusion list; the
            // polyline and layer flag are passed through when given.
            return this.CallSelectVolumeInformation(maxcount, "3D-Körper auswählen", new List<IVolumeInformation>());
        }



        internal BauabschnittSelectVol_ReturnObject CallSelectVolumeInformation(int maxcount, GeoObjectPolyline polyline)
        {
            return this.CallSelectVolumeInformation(maxcount, "3D-Körper auswählen", new List<IVolumeInformation>(), polyline);
        }



        internal BauabschnittSelectVol_ReturnObject CallSelectVolumeInformation(int maxcount, GeoObjectPolyline polyline, bool onlyGMLayer)
        {
            return this.CallSelectVolumeInformation(maxcount, "3D-Körper auswählen", new List<IVolumeInformation>(), polyline, onlyGMLayer);
        }



        public virtual BauabschnittSelectVol_ReturnObject CallSelectVolumeInformation(
                                                                                      int maxcount,
                                                                                      string caption,
                                                                                      List<IVolumeInformation> notToDisplayList,
                                                                                      GeoObjectPolyline polyline = null,
                                                                                      bool onlyGMLayers = false)
        {
            // The default result has both flags false and ReturnList left null.
            BauabschnittSelectVol_ReturnObject ret = new BauabschnittSelectVol_ReturnObject();

            return ret;
        }



        /// <summary>
        /// By default this reports that nothing was saved; the Gantt setters below also return
        /// false by default.
        /// </summary>
        public virtual bool SaveVolumePersistent()
        {
            return false;
        }



        public virtual bool Gantt_SetDurationPartArea(Bauabschnitt_MainGroup variant, Bauabschnitt_PartArea part)
        {
            return false;
        }



        public virtual bool Gantt_SetStartDatePartArea(Bauabschnitt_MainGroup variant, Bauabschnitt_PartArea part)
        {
            return false;
        }



        public void GetOrCreateBauabschnittVariante()
        {
        }



        public void DeleteBauabschnittVariante()
        {
            Bauabschnitt_MainGroup group = BauabschnittModul._Instance.CurrentMainGroup;

            if (group == null)
            {
                return;
            }

            // The closed-period check comes before the confirmation, so a group with a closed
            // period is never offered for deletion.
            if (!this.testGroup(group, "Die Hauptgruppe enthält Zeiträume die berechnet sind. Trotzdem löschen?"))
            {
                return;
            }


            if (garvotorMessageBox.ShowMessage("Soll die Hauptgruppe: " + group.Name + " wirklich gelöscht werden?") == DialogResult.Yes)
            {
                BauabschnittModul._Instance.RemoveVolumeDescriptionMainGroup(group);

                DataBauabschnittTool.RefreshNodeData(false);
                this.ReloadNodes();
            }
        }



        public void DeleteBauabschnittEbene()
        {
            Bauabschnitt_Plain group = BauabschnittModul._Instance.CurrentPlainGroup;

            if (group == null)
            {
                return;
            }

            Bauabschnitt_MainGroup mainGroup = BauabschnittModul._Instance.CurrentMainGroup;

            // When a main group is current, the level must belong to it or nothing happens; when
            // none is current, the level is removed with a null main group.
            if (mainGroup != null)
            {
                if (!mainGroup.Plains.Contains(group))
                {
                    return;
                }
            }

            if (!this.TestLayer(group, "Die Ebene enthält Zeiträume die berechnet sind. Trotzdem löschen?"))
            {
                return;
            }


            if (garvotorMessageBox.ShowMessage("Soll die Ebene: " + group.Name + " wirklich gelöscht werden?") == DialogResult.Yes)
            {
                BauabschnittModul._Instance.RemoveVolumeDescriptionPlain(mainGroup, group);

                DataBauabschnittTool.RefreshNodeData(false);
                this.ReloadNodes();
            }
        }



        private bool testGroup(Bauabschnitt_MainGroup groupToTest, string mssg)
        {
            // Only groups of type Abrechnung are checked; a null group or any other type returns
            // true.
            if (groupToTest?.Type == Bauabschnitt_VarianteType.Abrechnung)
            {
                foreach (Bauabschnitt_Plain layer in groupToTest.Plains)
                {
                    foreach (Bauabschnitt_PartArea part in layer.PartAreas)
                    {
                        // The first part area found with a closed billing period shows the message
                        // and makes the test return false.
                        if (global::sytaTec.GARVOTOR_Abrechnungszeitraume._Instance.IsClosedAZ(part.CalculationLink.Azid))
                        {
                            var ret = garvotorMessageBox.ShowMessage(mssg, "Achtung:");
                            return false;
                        }
                    }
                }
            }

            return true;
        }



        public bool TestLayer(Bauabschnitt_Plain layerToTest, string mssg)
        {
            // Uses the type of the current main group, not of a group that owns the layer; each
            // part area of the layer is then checked as in testGroup.
            if (BauabschnittModul._Instance.CurrentMainGroup?.Type == Bauabschnitt_VarianteType.Abrechnung)
            {
                foreach (Bauabschnitt_PartArea part in layerToTest.PartAreas)
                {
                    if (global::sytaTec.GARVOTOR_Abrechnungszeitraume._Instance.IsClosedAZ(part.CalculationLink.Azid))
                    {
                        var ret = garvotorMessageBox.ShowMessage(mssg, "Achtung:");
                        return false;
                    }
                }
            }

            return true;
        }



        public BillingState GetBillingState()
        {
            var group = BauabschnittModul._Instance.CurrentMainGroup;
            bool hasAz = false;

            foreach (Bauabschnitt_Plain layer in group.Plains)
            {
                foreach (Bauabschnitt_PartArea part in layer.PartAreas)
                {
                    // Areas with an empty Azid are skipped; the first area whose period is still
                    // open returns openBill at once.
                    if (part.CalculationLink.Azid != string.Empty)
                    {
                        hasAz = true;

                        if (!global::sytaTec.GARVOTOR_Abrechnungszeitraume._Instance.IsClosedAZ(part.CalculationLink.Azid))
                        {
                            return BillingState.openBill;
                        }

                    }
                }
            }

            // Reached only when no open period was found: at least one assigned period gives
            // noOpenBill, and none gives noBill. For example, one area with a closed period and
            // one with an empty Azid give noOpenBill.
            if (hasAz)
            {
                return BillingState.noOpenBill;
            }

            return BillingState.noBill;
        }



        public bool TestPart(Bauabschnitt_PartArea areaToTest, string mssg)
        {
            // Same rule as TestLayer, applied to a single part area.
            if (BauabschnittModul._Instance.CurrentMainGroup?.Type == Bauabschnitt_VarianteType.Abrechnung)
            {
                if (global::sytaTec.GARVOTOR_Abrechnungszeitraume._Instance.IsClosedAZ(areaToTest.CalculationLink.Azid))
                {
                    var ret = garvotorMessageBox.ShowMessage(mssg, "Achtung:");
                    return false;
                }
            }

            return true;
        }



        public void DeleteBauabschnittTeilflaeche()
        {
            Bauabschnitt_PartArea area = BauabschnittModul._Instance.CurrentPartArea;

            if (area == null)
            {
                return;
            }

            Bauabschnitt_Plain layer = BauabschnittModul._Instance.CurrentPlainGroup;

            // A part area outside the current level aborts the deletion; with no current level the
            // removal is called with a null level.
            if (layer != null)
            {
                if (!layer.PartAreas.Contains(area))
                {
                    return;
                }
            }

            if (!this.TestPart(area, "Der Zeitraum wurde dieses Jahr berechnet. Trotzdem löschen?"))
            {
                return;
            }


            if (garvotorMessageBox.ShowMessage("Soll der Zeitraum: " + area.IText + " wirklich gelöscht werden?") == DialogResult.Yes)
            {
                var ret = BauabschnittModul._Instance.RemoveVolumeDescriptionPartArea(layer, area);

                this.ReloadeDataAndNodes();
            }
        }



        protected List<Bauabschnitt_PartArea> GetAllVisiblePartAreas()
        {
            return BauabschnittData._Instance.GetVisibilePartAreas();
        }



        public void ReloadeDataAndNodes()
        {
            // Node data is refreshed before the tree reloads, so the reloaded nodes show the
            // current data.
            DataBauabschnittTool.RefreshNodeData(false);
            this.ReloadNodes();
        }

        /// <summary>
        /// GetBillingState returns only the first three values.
        /// </summary>
        public enum BillingState
        {
            noBill,
            openBill,
            noOpenBill,
            SingleVolumes,
            SingleVolume,
            SingleVolumesDebug,
        }

    }


}
