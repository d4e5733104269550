/*
 * Slab geometry tied to a Geschossversatz: it keeps its own outline, its own openings and GUID
 * links to a parent plate geometry and to the Geschossversatz, which GetObjectBase resolves on
 * every call. calculateVolume turns each current outline into layered volumes with
 * VolumeLayerTool. It cuts holes for those cutout objects whose IDs are listed in
 * unusedAussparungsID and whose first transformed vertex lies inside the outline, then transforms
 * the results outward and stores them in _VolumeList. drawMe draws only what _VolumeList holds, so
 * nothing shows until a calculation has filled it. Cutouts combine the base list with the parent
 * plate's cutouts, leaving out the Geschossversatz itself.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using galnono;
using GeometrieManager;
using solvino;
using caldero;
using zalroRia;


namespace evneVio
{
    //###############################################
    //### Gebäudeobjekt - Geometrischer Umriss für Geschossversatz Platte
    //###############################################
    /// <summary>
    /// Geometrischer Umriss fpr Offsetplaten des Classe Bauteil
    /// </summary>
    public class HB_GeoOffsetPlatte : HB_GeoBase, lorlaZa.garvotor_interface_drawable, caldero.SerializationInterface
    {
        //###############################################
        //### Variablen 
        //###############################################
        private torvaRel.CommonDataNamedLine hullcurveMain = new torvaRel.CommonDataNamedLine();
        /// <summary>
        /// Openings of this offset plate; GetAussparungList returns this list, and it is serialized
        /// only from version 2 on.
        /// </summary>
        private List<HB_Aussparung> aussparungList = new List<HB_Aussparung>();
        /// <summary>
        /// GUID link to the plate this piece belongs to; GetParentPlatte resolves it, and it
        /// decides both the inherited cutouts and the unfilled drawing under a Decke.
        /// </summary>
        private HB_GuidGeoObject parentPlatteLink = new HB_GuidGeoObject();
        /// <summary>
        /// GUID link to the owning Geschossversatz; GetObjectBase resolves it each time it is
        /// called.
        /// </summary>
        private HB_GuidGeschossversatz parentGeschossversatzLink = new HB_GuidGeschossversatz();

        //###############################################
        //### Konstruktoren
        //###############################################

        /// <summary>
        /// Konstruktor
        /// </summary>
        public HB_GeoOffsetPlatte()
        {

        }

        /// <summary>
        /// Konstruktor
        /// </summary>
        public HB_GeoOffsetPlatte(torvaRel.CommonDataNamedLine hullcurve, Guid platteID, Guid geschossversatzID)
        {
            this.hullcurveMain = hullcurve;
            // Only the GUIDs are stored here; the linked objects are looked up later through
            // GetParentPlatte and GetObjectBase.
            this.parentPlatteLink = new HB_GuidGeoObject(platteID);
            this.parentGeschossversatzLink = new HB_GuidGeschossversatz(geschossversatzID);
        }

        //###############################################
        //### Eigenschaften
        //###############################################
        /// <summary>
        /// Liste der Umrisspunkte
        /// </summary>
        public torvaRel.CommonDataNamedLine _HullcurveMain
        {
            get { return this.hullcurveMain; }
            set { this.hullcurveMain = value; }
        }

        /// <summary>
        /// Der direkte GuidBauteil
        /// </summary>
        public HB_GuidGeoObject _ParentPlatteLink
        {
            get { return this.parentPlatteLink; }
            set { this.parentPlatteLink = value; }
        }

        /// <summary>
        /// Der direkte GuidGeschossversatz
        /// </summary>
        public HB_GuidGeschossversatz _ParentGeschossversatzLink
        {
            get { return this.parentGeschossversatzLink; }
            set { this.parentGeschossversatzLink = value; }
        }

        //###############################################
        //### überschriebene HB_GeoBase - Methoden
        //###############################################

        /// <summary>
        /// Berechnet die Offsetplatte ggfs inklusive der Ausschnitte aus Platte und Fenstern
        /// </summary>
        public override bool CalculateMe()
        {
            return base.CalculateMe();
        }

        /// <summary>
        /// berechnet den Umriss des Bauteils
        /// </summary>
        protected override bool calculateVolume(System.Collections.Generic.List<HB_ObjectBase> ausschnittObjectList)
        {
            // Cleared first so that a recalculation replaces the earlier volumes instead of adding
            // to them.
            this._VolumeList.Clear();
            // Layers are computed once and shared by all outlines; index later pairs the n-th
            // result volume with the n-th layer for its name.
            List<solsaBex.garvotor_interface_oberbauten3D_schicht> layerList = getCalculatedLayers();
            bool retMain = true;
            foreach (torvaRel.CommonDataNamedLine hullcurveAct in GetCurrentHullcurveList())
            {
                GeometrieManager.GeoObjectPolyline3D pline3D = GeoToolHB.ConvertNamedLineToPolyline3D(hullcurveAct);
                // A new tool for each outline, so the layers and holes of one outline do not carry
                // over into the next.
                VolumeLayerTool volCreator = new VolumeLayerTool();
                foreach (solsaBex.garvotor_interface_oberbauten3D_schicht layer in layerList)
                {
                    volCreator.AddLayer(layer);
                }
                volCreator.StartNewLine();
                foreach (GeoPoint pnt in pline3D.PL)
                {
                    // Every outline point is passed with angle 0.
                    double angle = 0.0;
                    volCreator.AddLinePoint(pnt.X, pnt.Y, pnt.Z, angle);
                }
                // ausschnitte
                for (int i = 0; i != ausschnittObjectList.Count; i++)
                {
                    HB_ObjectBase ausschnitt = ausschnittObjectList[i];
                    bool isCorrectAussparung;
                    isCorrectAussparung = false;
                    // A cutout takes part only if its ID is listed in unusedAussparungsID; the
                    // search stops at the first match.
                    foreach (Guid ausschnittID in unusedAussparungsID)
                    {
                        if (ausschnitt._MyID == ausschnittID)
                        {
                            isCorrectAussparung = true;
                            break;
                        }
                    }
                    if (isCorrectAussparung)
                    {
                        // The opening line is transformed into this plate's system before it is
                        // compared with the outline.
                        torvaRel.CommonDataNamedLine line = ausschnitt.GetTransformedAussparungsLine(this);
                        torvaRel.CommonDataNamedLine plat = hullcurveAct;
                        GeometrieManager.GeoObjectPolyline ausLine = GeoToolHB.ConvertNamedLineToPolyline(plat);
                        // Only the first vertex is tested; an opening whose first vertex lies
                        // outside this outline gets no hole here, even if other vertices lie
                        // inside.
                        if (GeoToolHB.isPointInsidePolyline(ausLine, new GeoPoint(line.VertexList[0])))
                        {
                            volCreator.StartNewHoleLine();
                            // The last vertex is left out; for example, a square stored as five
                            // vertices with the last repeating the first passes four hole points.
                            for (int j = 0; j < (line.VertexList.Count - 1); j++)
                            {
                                volCreator.AddHoleLinePoint(line.VertexList[j].X, line.VertexList[j].Y, line.VertexList[j].Z);
                            }
                        }
                    }
                }

                // Without a Geschossversatz or its Geschoss, no volume is built and the result
                // becomes false, but the remaining outlines are still processed.
                HB_Geschossversatz geschossversatz = (HB_Geschossversatz)GetObjectBase();
                HB_Geschoss geschoss = (geschossversatz != null) ? geschossversatz.GetParentGeschoss() : null;
                if (geschoss != null)
                {
                    // A failed CreateVolume marks the whole calculation as failed; volumes from
                    // other outlines stay in _VolumeList.
                    if (volCreator.CreateVolume(true))
                    {
                        int index = 0;
                        foreach (VolumeLayerTool.ResultVolumeData resVol in volCreator.ResultVolumeList)
                        {
                            // With no 3D system, only the 2D system is applied; otherwise the
                            // plate's own 3D system is applied first and then the Geschoss's, in
                            // that order.
                            if (this._CoordSys3D == null)
                            {
                                resVol.Volume._Container.TransformOUT(this._CoordSys);
                            }
                            else
                            {
                                resVol.Volume._Container.TransformOUT(this._CoordSys3D);
                                resVol.Volume._Container.TransformOUT(geschoss._CoordSys3D);
                            }
                            HB_VolumeObject volumeObject = new HB_VolumeObject(resVol.Volume);
                            // The name joins the Geschoss, this object and the layer name with
                            // hyphens.
                            resVol.Volume._Name = geschossversatz.GetParentGeschoss() + "-" + this.ToString() + "-" + layerList[index].IF_GetName();
                            // The Bauteil link of each volume carries the Geschossversatz's ID.
                            volumeObject._BauteilLink = new HB_GuidBauteil(geschossversatz._MyID);
                            volumeObject._CoordSys = this._CoordSys;
                            volumeObject._CoordSys3D = this._CoordSys3D;
                            volumeObject._ParentCoordSys3D = geschoss._CoordSys3D;
                            // Volumes of an offset piece whose parent plate is a Decke are drawn
                            // without fill.
                            if (this.GetParentPlatte() is HB_GeoDecke)
                                volumeObject._View2D._FillColor = false;
                            this._VolumeList.Add(volumeObject);
                            index++;
                        }
                    }
                    else
                    {
                        retMain = false;
                    }
                }
                else
                {
                    retMain = false;
                }
            }
            // Properties are defined only when every outline succeeded; the result of
            // PerformPropertyDefinition does not change the returned true.
            if (retMain)
            {
                bool retProp = this.PerformPropertyDefinition();
                return true;
            }
            else
            {
                return false;
            }

        }

        /// <summary>
        /// Zeichenmethode für das Geschossversatz 
        /// </summary>
        /// <param name="GL">zu verwendender Zeichenkontext</param>
        /// <param name="isTemp">zeichnet zusätzlich im temporären Grau</param>
        public override bool drawMe(lorlaZa.localDisplayList GL, bool isTemp)
        {
            lorlaZa.displayObjectGroup g = GL.StartGroup(this);
            GL.AddAdaptiveModes(false, false);
            GL.AddLineWidth(HB_Options._LineWidth);
            // Temporary drawing uses a magenta border without fill; normal drawing uses a black
            // border with fill.
            if (isTemp)
            {
                GL.AddBorderFillModes(true, false);
                GL.AddColorDef(Color.Magenta, Color.Gray);
            }
            else
            {
                GL.AddBorderFillModes(true, true);
                GL.AddColorDef(Color.Black, Color.Gray);
            }
            // zeichnen aller Volumenelemente
            for (int i = this._VolumeList.Count - 1; i >= 0; i--)
            {
                // The volumes are drawn from last to first.
                this._VolumeList[i].drawObject(GL);
            }
            GL.StopGroup();
            return true;
        }

        /// <summary>
        /// Liste der Linien oder Punkte, mit denen das Geschoss ausgeschnitten wird
        /// </summary>
        public override List<HB_ObjectBase> GetAusschnittObjectList()
        {
            List<HB_ObjectBase> resultList = new System.Collections.Generic.List<HB_ObjectBase>();
            // The empty list made above is replaced by the base result, and the parent plate's
            // cutouts are appended to it.
            resultList = base.GetAusschnittObjectList();
            foreach (HB_ObjectBase addObj in GetLinkedAusschnittList())
            {
                resultList.Add(addObj);
            }
            return resultList;
        }

        /// <summary>
        /// Umrisspunkte transformiert auf das Koordinatensystem des Gebäudes
        /// </summary>
        /// <returns></returns>
        public override torvaRel.CommonDataNamedLine getActualHullcurve()
        {
            // Same outline as GetHullcurve, but transformed to the building's coordinate system.
            return TransformToActualHullcurve(hullcurveMain);
        }

        /// <summary>
        /// Umrisslinie bezogen auf das eigene Koordinatensystem
        /// </summary>
        /// <returns></returns>
        public override torvaRel.CommonDataNamedLine GetHullcurve()
        {
            return hullcurveMain;
        }

        /// <summary>
        /// liefert den zugehörigen Geschossversatz zurück
        /// </summary>
        public override HB_ObjectBase GetObjectBase()
        {
            // The cached objectBase is overwritten on every call, so it follows the current link
            // target.
            this.objectBase = this.parentGeschossversatzLink.GetGeschossversatz();
            return this.objectBase;
        }

        /// <summary>
        /// Aussparungsliste der Geschossversatzplatte
        /// </summary>
        public override List<HB_Aussparung> GetAussparungList()
        {
            return this.aussparungList;
        }
        //###############################################
        //### überschriebene lorlaZa-Methoden
        //###############################################

        /// <summary>
        /// zeichnen des eigenen Objektes
        /// </summary>
        /// <param name="GL">zu verwendender Zeichenkontext</param>
        public override bool drawObject(lorlaZa.localDisplayList GL)
        {
            return drawMe(GL, true);
        }
        //###############################################
        //### überschriebene caldero-Methoden
        //###############################################
        /// <summary>
        /// Serialisierungsmethode
        /// </summary>
        public override void DefineSerializationData(caldero.SerializationCallback cb)
        {
            // Version 2 data carry the outline and the opening list; version 1 data carry only the
            // outline, so aussparungList keeps its current contents. The base data follow in both
            // cases.
            cb.HandleVersion(2);
            if (cb.SerializationVersion == 2)
            {
                this.hullcurveMain = cb.AddObjectNullable<torvaRel.CommonDataNamedLine>(this.hullcurveMain);
                cb.AddGenericObjectList(this.aussparungList);
            }
            else if (cb.SerializationVersion == 1)
            {
                this.hullcurveMain = cb.AddObjectNullable<torvaRel.CommonDataNamedLine>(this.hullcurveMain);
            }
            base.DefineSerializationData(cb);
        }

        //###############################################
        //### Hilfsmethoden
        //###############################################
        /// <summary>
        /// Übergeordnete Platte der Offsetplatte
        /// </summary>
        /// <returns></returns>
        public HB_GeoBase GetParentPlatte()
        {
            return this.parentPlatteLink.GetGeoObject();
        }

        /// <summary>
        /// Liste der Ausschnittsobjekte für Geschossversätze
        /// </summary>
        /// <returns></returns>
        public List<HB_ObjectBase> GetLinkedAusschnittList()
        {
            List<HB_ObjectBase> resultList = new System.Collections.Generic.List<HB_ObjectBase>();
            // g is used below to keep the Geschossversatz from being counted among its own
            // cutouts.
            HB_Geschossversatz g = (HB_Geschossversatz)GetObjectBase();
            HB_GeoBase geoParent = GetParentPlatte();
            // If the parent link does not resolve to an HB_GeoPlatte, the result stays empty.
            if (geoParent is HB_GeoPlatte)
            {
                foreach (HB_ObjectBase obj in geoParent.GetAusschnittObjectList())
                {
                    if (obj != g)
                    {
                        resultList.Add(obj);
                    }
                }
            }
            return resultList;
        }
    }
}
