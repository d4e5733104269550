/*
 * Links the 3D volumes of sewer objects to the quantities of LV positions and totals or exports
 * them. VolumenObjektSewer owns one geometry and a list of VolumeCalcObjects, each pairing a
 * volume with a QuantityContainer; entries are added only through AddCalcVolume, which first
 * checks whether the position is a quantity take-off. getTotalvalue sums the quantity results of
 * entries matching an OZ and, for the typed total with no entries, falls back to the measured
 * geometry volume. For CPI export, the calc object writes attribute data from its D11 row and the
 * sewer object writes its name and fixed attributes, each adding triangles to the target volume.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using quavoVan;
using static prirozo.CpixmlExportTool;
using callator;
using solvino;
using static solvino.Einheiten;
using lorlaZa;
using sytaTec;
using fennoNor.selbeLor;
using zalroRia;
using prirozo;
using Volume = prirozo.CpixmlExportTool.Volume;

namespace WeldeLin
{
    /// <summary>
    /// Pairs one volume with one quantity and its QtoTyp; QtoTyp stays unknown when the object is
    /// created without a quantity.
    /// </summary>
    public class VolumeCalcObjects : volumePitCalcObjects, garvotor_interface_objectInformation
    {
        public QtoTypes QtoTyp { get; } = QtoTypes.unknown;

        /// <summary>
        /// Reads quantity.QtoType directly, so a null quantity throws here; the other constructor
        /// tolerates null.
        /// </summary>
        public VolumeCalcObjects(VolumeObject3D vol, QuantityContainer quantity, double stat)
        {
            volume = vol;
            mainQuantity = quantity;
            Station = stat;
            QtoTyp = quantity.QtoType;
        }

        /// <summary>
        /// Station is not set here; mainOZ is stored as the main position OZ.
        /// </summary>
        public VolumeCalcObjects(VolumeObject3D vol, QuantityContainer quantity, string mainOZ = "")
        {
            volume = vol;
            mainQuantity = quantity;
            maiPositionOZ = mainOZ;
            if (quantity != null)
                QtoTyp = quantity.QtoType;
        }

        /// <summary>
        /// Builds the copy through the station constructor: the quantity is copied under the new
        /// OZ, description and unit, the volume and Station are kept, and the main position OZ is
        /// not carried over.
        /// </summary>
        public override volumePitCalcObjects CreateCopy(string newOZ, string desbription, solvino.Einheiten.Einheit unit)
        {
            return new VolumeCalcObjects(volume, mainQuantity.CreateQuantityCopy(newOZ, desbription, unit), Station);
        }

        /// <summary>
        /// Exports one quantity as a CPI volume with attributes. cpiResult is read with the
        /// invariant culture after replacing "," with ".", so either separator is accepted.
        /// </summary>
        public void setCPIPropertyAndTriangels(VolumenObjektSewer oS, CpixmlExportTool.Volume vol, string azID, string massType)
        {
            // All export values below come from the D11 row of the main quantity.
            Datenart11 d11 =  mainQuantity.D11valueRow;

            vol.Material = vol.Owner.AddOrGetTempMaterialByColor(oS.GeoVolume._Color);

            // Parses the result so that "12,5" becomes 12.5; a non-numeric cpiResult makes
            // double.Parse throw FormatException before the triangles are added. The parent name
            // fills both Nummer and Haltungsnummer, and the cost bearer name is looked up by KtID.
            new AttribData
            {
                Nummer = oS.parentObjectName,
                Name = oS.GeoVolume._Name,
                Bezeichnung = "Name: " + oS.GeoVolume._Name,
                Haltungsnummer = oS.parentObjectName,
                Typ = massType,
                EntwaesserungsTyp = oS.parentObjectEntwTyp,
                ParentID = oS.ID.ToString(),
                Abrechnungszeitraum = azID,
                Entstehung = massDescription,
                Kostenträger = Kostentraeger._Instance.FindBasis(KtID).Name,
                FinalizationData = oS.finalization
            }
                .AddRebResult(d11.formula, d11.cpiFormula, double.Parse(d11.cpiResult.Replace(",", "."), System.Globalization.CultureInfo.InvariantCulture), 
                WeldeLin.Get().GetUnitFromLV(d11.position.OZ, Einheit.m), 
                Leistungsverzeichnis.GetCPI_OZ(d11.position.OZ), d11.position.ShortText);

            // The triangles come from this calc object's own volume, not from the sewer object's
            // geometry.
            vol.AddTriangles(volume._Container);
        }
    }

    /// <summary>
    /// One sewer geometry with its list of quantity entries; the parent's name, drainage type and
    /// finalization date are kept for export.
    /// </summary>
    public class VolumenObjektSewer : getMengenWert
    {
        /// <summary>
        /// Overwritten by the constructor; read by the switch in the OZ-only getTotalvalue and by
        /// ToString.
        /// </summary>
        public QtoTypes mengenTyp = QtoTypes.sohlschicht;

        private VolumeObject3D geoVolume = new VolumeObject3D();
        private List<VolumeCalcObjects> calcVolumes = new List<VolumeCalcObjects>();

        private Guid iD = Guid.Empty;

        public string parentObjectName = "";
        public string parentObjectEntwTyp = "";
        /// <summary>
        /// Passed to the export attributes as FinalizationData.
        /// </summary>
        public DateTime finalization = DateTime.MinValue;

        public VolumenObjektSewer(VolumeObject3D v3d, Guid id, QtoTypes mType, string parentObjectNameExtern, string parentObjectEntwTypExt, DateTime finalizationParent)
        {
            this.geoVolume = v3d;
            iD = id;
            this.mengenTyp = mType;
            this.parentObjectName = parentObjectNameExtern;
            this.parentObjectEntwTyp = parentObjectEntwTypExt;
            this.finalization = finalizationParent;
        }

        /// <summary>
        /// The copy gets a new Guid and an empty parent name, and each entry is copied with the new
        /// OZ, short text and unit; the cast holds because VolumeCalcObjects.CreateCopy returns a
        /// VolumeCalcObjects.
        /// </summary>
        public VolumenObjektSewer CreateCopy(string newName, string OZ, string kurztext, Einheit unit, QtoTypes mType, string parentObjectEntwTyp, DateTime finalizationParent)
        {
            VolumenObjektSewer vol = new VolumenObjektSewer(this.geoVolume, System.Guid.NewGuid(), mType, "", parentObjectEntwTyp, finalizationParent);
            vol.geoVolume._Name = newName;
            foreach (var item in this.calcVolumes)
            {
                vol.calcVolumes.Add((VolumeCalcObjects)item.CreateCopy(OZ, kurztext, unit));
            }
            return vol;
        }

        #region eigenschaften
        /// <summary>
        /// A read-only view, so entries can only be added through AddCalcVolume; the view reflects
        /// later additions.
        /// </summary>
        public System.Collections.ObjectModel.ReadOnlyCollection<VolumeCalcObjects> CalcVolumes
        {
            get
            {
                return this.calcVolumes.AsReadOnly();
            }
        }

        public Guid ID
        {
            get { return this.iD; }
        }

        public VolumeObject3D GeoVolume
        {
            get
            {
                return this.geoVolume;
            }
        }
        #endregion

        /// <summary>
        /// Sums the entries that match filterOZ, whatever their QtoTyp. An entry whose FirstResult
        /// is non-zero adds that FirstResult.
        /// </summary>
        public double getTotalvalue(string filterOZ)
        {
            double vol = 0;
            double result = 0;

            foreach (VolumeCalcObjects item in this.calcVolumes)
            {
                if (item.FilterByOz(filterOZ))
                {
                    // The switch has only a default branch, so mengenTyp does not change the sum.
                    switch (this.mengenTyp)
                    {
                        default:

                            // A zero FirstResult counts as not yet computed, so the value that
                            // getResult writes from the D11 row is added instead.
                            if (item.MainQuantity.FirstResult == 0)
                            {
                                item.MainQuantity.D11valueRow.getResult(out result);
                            }
                            else
                            {
                                result = item.MainQuantity.FirstResult;
                            }

                            vol += result;
                            break;
                    }
                }
            }
            return vol;
        }

        /// <summary>
        /// Like the one-argument version, but also filters by QtoTyp. Both switch branches behave
        /// the same.
        /// </summary>
        public double getTotalvalue(QtoTypes mTyp, string filterOZ)
        {
            double vol = 0;
            double result = 0;

            // With no entries the geometric volume is the fallback, but only for an empty filter;
            // a null filter or any OZ gives 0.
            if (this.calcVolumes.Count > 0)
            {
                foreach (VolumeCalcObjects item in this.calcVolumes)
                {
                    switch (mTyp)
                    {
                        case QtoTypes.strumpfschlauch:
                            // An entry must match both the requested type and the OZ filter; a
                            // strumpfschlauch entry is skipped when sohlschicht is requested.
                            if (mTyp == item.QtoTyp && item.FilterByOz(filterOZ))
                            {
                                if (item.MainQuantity.FirstResult == 0)
                                {
                                    bool suceeded = item.MainQuantity.D11valueRow.getResult(out result);
                                }
                                else
                                {
                                    result = item.MainQuantity.FirstResult;
                                }

                                vol += result;
                            }

                            break;

                        default:
                            if (mTyp == item.QtoTyp && item.FilterByOz(filterOZ))
                            {
                                if (item.MainQuantity.FirstResult == 0)
                                {
                                    bool suceeded = item.MainQuantity.D11valueRow.getResult(out result);
                                }
                                else
                                {
                                    result = item.MainQuantity.FirstResult;
                                }

                                vol += result;
                            }

                            break;
                    }
                }
            }
            else
            {
                if (filterOZ == string.Empty)
                {
                    // Triangulated volume of the whole geometry, whatever mTyp is.
                    vol = this.geoVolume._Container.CalculateVolume();
                }
            }

            return vol;
        }

        /// <summary>
        /// liefert den aktuellen Wert zum Hinzufügen des Leistungsverzeichnisses
        /// </summary>
        public VolumeCalcObjects AddCalcVolume(VolumeObject3D volume, QuantityContainer quantity, string mainOZ = "")
        {
            // Skipped for a null volume, which then reaches the error-list branch below.
            volume?.CalculateVolumeIfNecessary();
            Color c = Color.Gray;
            // With a quantity, the position's take-off check runs first; a false result returns
            // null without adding an entry or logging an error.
            if (quantity != null)
            {
                c = WeldeLin.Get().GetColorByOZ(quantity.D11valueRow.position.OZ);

                if (!WeldeLin.Get().IsQuantityTakeOff(quantity.D11valueRow.position.OZ,
                quantity.QtoType, quantity.D11valueRow.ktID))
                    return null;
            }



            VolumeCalcObjects calcVol = null;
            if (volume != null)
            {
                // A volume without a quantity is logged to the error list, and nothing is added.
                if (quantity == null)
                {
                    GARVOTOR_errorList._Instance.addError("Die Menge ist null:\r\n" + volume.ToString());
                    return calcVol;
                }

                // Only this path adds to calcVolumes; the new entry is also returned to the
                // caller.
                calcVol = new VolumeCalcObjects(volume, quantity, mainOZ);
                this.calcVolumes.Add(calcVol);
            }
            else
            {
                // A missing volume is logged with the quantity's object name, and null is
                // returned.
                GARVOTOR_errorList._Instance.addError("Fehler beim Hinzufügen von Kubatur zu VolumenObjektKanal \r\n" + quantity.ObjectName + " Null \r\n");
            }
            return calcVol;
        }

        /// <summary>
        /// Exports the whole geometry with its name and fixed attribute values, independent of any
        /// quantity entry.
        /// </summary>
        public void setCPIPropertyAndTriangles(CpixmlExportTool.Volume vol, solsaBex.ICPIXMLExportOptions options)
        {
            vol.Material = vol.Owner.AddOrGetTempMaterialByColor(this.GeoVolume._Color);

            vol.AddPropertyString(CPIXmlNames.CPIXmlGenerals.CP_xmlTagName.CP_XmlTxt(18), "Name: " + this.GeoVolume._Name, options.PropertyPrefix);
            vol.AddPropertyString("Kosten Träger", "TA", options.PropertyPrefix);
            vol.AddPropertyString(CPIXmlNames.CPIXmlGenerals.CP_xmlTagName.CP_XmlTxt(44), "Davon gesetzt", options.PropertyPrefix);

            vol.AddTriangles(this.GeoVolume._Container);
        }

        /// <summary>
        /// Uses the same 3D drawing sequence as SewerParts3D.drawObject with the geometry's color
        /// and triangles, and always returns true.
        /// </summary>
        public bool drawObject(localDisplayList GL)
        {
            GL.AddBorderFillModes(true, true);
            GL.AddColorDef3D(this.geoVolume._Color);
            GL.AddTriangulationOnly3D();
            GL.AddTriangulationContainer3D(this.geoVolume._Container);
            GL.SetConnectedObject(this);
            return true;
        }

        public override string ToString()
        {
            // A volume named "H1" of type sohlschicht gives "H1 : sohlschicht".
            return this.geoVolume._Name + @" : " + this.mengenTyp.ToString();
        }
    }
}
