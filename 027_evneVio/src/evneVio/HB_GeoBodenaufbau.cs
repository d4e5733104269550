/*
 * Floor-buildup slab geometry that builds on HB_GeoPlatte. Drawing passes straight to the base
 * drawing inside this object's own display group; no text block or openings are drawn here. Its
 * linked-list queries all start from the owning Bauteil's parent Geschoss: offsets come from the
 * Geschoss's Geschossversatz links, supports from Bauteile whose geometry is HB_GeoStuetze, and
 * openings from every plate in the Geschoss's ground list. Copies are made by CreateBaseCopy on a
 * fresh instance, followed by CopyValues, which hands the copying on to the base. Fixed strings
 * give the layer type, the exchange type, the name convention and the delete prompt.
 */
using solsaBex;
using solvino;
using System.Collections.Generic;

namespace evneVio
{
    //###############################################
    //### Gebäudeobjekt - Geometrischer Umriss
    //###############################################

    /// <summary>
    /// Geometrischer Umriss des Classe Bauteil
    /// </summary>
    public class HB_GeoBodenaufbau : HB_GeoPlatte
    {
        //###############################################
        //### Konstruktoren
        //###############################################

        /// <summary>
        /// Konstruktor
        /// </summary>
        public HB_GeoBodenaufbau() { }

        //###############################################
        //### überschriebene HB_GeoBase - Methoden
        //###############################################

        /// <summary>
        /// zeichnet das GeoBodenaufbau
        /// </summary>
        /// <param name="GL">zu verwendender Zeichenkontext</param>
        /// <param name="isTemp">zeichnet zusätzlich im temporären Grau</param>
        public override bool drawMe(lorlaZa.localDisplayList GL, bool isTemp)
        {

            lorlaZa.displayObjectGroup g = GL.StartGroup(this);
            // Base drawing runs inside this group, so the plate's display objects are grouped
            // under this object.
            bool ret = base.drawMe(GL, isTemp);
            GL.StopGroup();

            return ret;
        }

        /// <summary>
        /// Kopie des eigenen Objektes erstellen inklusive der Kind-Objekte
        /// </summary>
        public override HB_GeoBase CreateCopy()
        {
            return CreateCopy(false);
        }

        /// <summary>
        /// Kopie des eigenen Objektes erstellen inklusive der Kind-Objekte
        /// </summary>
        public override HB_GeoBase CreateCopy(bool addData)
        {
            // CreateBaseCopy is given a fresh instance of this exact type, so the cast back is
            // valid; the plate data follow through CopyValues.
            HB_GeoBodenaufbau newGeoBodenaufbau = (HB_GeoBodenaufbau)CreateBaseCopy(new HB_GeoBodenaufbau());
            newGeoBodenaufbau.CopyValues(this, addData);
            return newGeoBodenaufbau;
        }

        /// <summary>
        /// Aktives ObjectType zurückliefern
        /// </summary>
        public override solsaBex.garvotor_interface_oberbauten3D_Definition.HB_ObjectType GetLayerHBType()
        {
            return solsaBex.garvotor_interface_oberbauten3D_Definition.HB_ObjectType.Bodenaufbau;
        }

        /// <summary>
        /// Geschossversatz-Liste
        /// </summary>
        /// <returns></returns>
        public override List<HB_Geschossversatz> GetLinkedGeschossversatzList()
        {
            // Stays empty when the Bauteil has no parent Geschoss.
            List<HB_Geschossversatz> resultList = new List<HB_Geschossversatz>();

            HB_Geschoss parentGeschoss = ((HB_Bauteil)GetObjectBase()).GetParentGeschoss();
            if (parentGeschoss != null)
            {
                // Each GUID link is resolved to its Geschossversatz in the order the Geschoss
                // keeps them.
                foreach (HB_GuidGeschossversatz guid in parentGeschoss._GeschossversatzList._InternalList)
                {
                    HB_Geschossversatz geschVers = guid.GetGeschossversatz();
                    resultList.Add(geschVers);
                }
            }
            return resultList;
        }

        /// <summary>
        /// Stützen-Liste
        /// </summary>
        /// <returns></returns>
        public override List<HB_Bauteil> GetLinkedStuetzenList()
        {
            // Collects every Bauteil of the same Geschoss whose geometry is a support; for
            // example, a Geschoss with two walls and three supports yields three entries.
            List<HB_Bauteil> resultList = new List<HB_Bauteil>();

            HB_Bauteil bauteil = (HB_Bauteil)GetObjectBase();
            if (bauteil != null)
            {
                HB_Geschoss parentGeschoss = bauteil.GetParentGeschoss();
                if (parentGeschoss != null)
                {
                    // Links that resolve to null are skipped.
                    foreach (HB_GuidBauteil guid in parentGeschoss._BauteilList._InternalList)
                    {
                        HB_Bauteil parentBauteil = guid.GetBauteil();
                        if (parentBauteil != null)
                        {
                            // Only the geometry type decides; the Bauteil's own type is not
                            // checked.
                            if (parentBauteil.GetGeoObject() is HB_GeoStuetze)
                            {
                                resultList.Add(parentBauteil);
                            }
                        }
                    }
                }
            }
            return resultList;
        }

        /// <summary>
        /// Aussparungs-Liste
        /// </summary>
        /// <returns></returns>
        public override List<HB_Aussparung> GetLinkedAussparungList()
        {
            List<HB_Aussparung> resultList = new List<HB_Aussparung>();

            HB_Bauteil bauteil = (HB_Bauteil)GetObjectBase();
            // Unlike the other queries, openings are gathered from every plate in the Geschoss's
            // ground list, not only from this one; for example, two ground plates with 2 and 1
            // openings give 3 entries.
            foreach (HB_GeoPlatte geoPlatte in bauteil.GetParentGeschoss().GetGroundList())
            {
                foreach (HB_Aussparung aussparung in geoPlatte.GetAussparungList())
                {
                    resultList.Add(aussparung);
                }
            }
            return resultList;
        }

        /// <summary>
        /// Planartyp für den Crnvert mit dem IF-Exchange relevant
        /// </summary>
        public override string GetNameConvention()
        {
            // Fixed value with no dependence on the Geschoss, unlike the floor slab, whose name is
            // built from its parent Geschoss.
            return "RE-UEU-001-003-CM1-05.00";
        }

        /// <summary>
        /// Planartyp für den Crnvert mit dem IF-Exchange relevant
        /// </summary>
        public override string GetCPIType()
        {
            return "Bodenaufbau";
        }

        /// <summary>
        /// zeichnen des eigenen Objektes
        /// </summary>
        /// <param name="GL">zu verwendender Zeichenkontext</param>
        public override bool drawObject(lorlaZa.localDisplayList GL)
        {
            // drawObject always draws in the temporary style by passing true as isTemp.
            GL.StartGroup(this);
            bool ret = drawMe(GL, true);
            GL.StopGroup();
            return ret;
        }
        /// <summary>
        /// Serialisierungsmethode
        /// </summary>
        public override void DefineSerializationData(caldero.SerializationCallback cb)
        {
            // Version 1 of this level only; the plate data are then handled by the base.
            cb.HandleVersion(1);
            base.DefineSerializationData(cb);
        }
        //###############################################
        //### überschriebene HB_ObjectBase - Methoden
        //###############################################

        public override void PerformDeleteObject(bool doSecurityQuery = true)
        {
            // Deletion is left entirely to the base behaviour; there is no extra prompt or
            // Geschoss handling here.
            base.PerformDeleteObject(doSecurityQuery);
        }

        /// <summary>
        /// Löschmeldung zurück geben
        /// </summary>
        public override string GetDeleteMessage(evneVio.HB_Geschoss parentGeschoss, evneVio.HB_ObjectBase baseObject)
        {
            // The prompt names the object through baseObject._Name; parentGeschoss is not used.
            return "Wollen sie den Bodenplattenaufbau '" + baseObject._Name + "' löschen ?";
        }

        public override void PerformEditLayerModel()
        {
            // Opens the layer editor for the owning Bauteil with the floor-buildup object type.
            HB_Bauteil bauteil = (HB_Bauteil)GetObjectBase();
            solsaBex.garvotor_interface_oberbauten3D_Definition.HB_ObjectType objType = solsaBex.garvotor_interface_oberbauten3D_Definition.HB_ObjectType.Bodenaufbau;
            Fachkonzept._Instance.OpenEditLayer(bauteil, objType);
        }

        //###############################################
        //### Hilfsmethoden
        //###############################################
        /// <summary>
        /// Kopieren der Daten eines übergebenen Objektes in das eigene Objekt
        /// </summary>
        public void CopyValues(HB_GeoBodenaufbau originalGeoBodenaufbau)
        {
            CopyValues(originalGeoBodenaufbau, false);
        }
        /// <summary>
        /// Kopieren der Daten eines übergebenen Objektes in das eigene Objekt
        /// </summary>
        public void CopyValues(HB_GeoBodenaufbau originalGeoBodenaufbau, bool addData)
        {
            // Nothing specific to this class is copied; everything passes to the plate base.
            base.CopyValues(originalGeoBodenaufbau, addData);
        }
    }
}
