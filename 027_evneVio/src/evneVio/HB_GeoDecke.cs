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
    public class HB_GeoDecke : HB_GeoPlatte
    {
        //###############################################
        //### Konstruktoren
        //###############################################

        /// <summary>
        /// Konstruktor
        /// </summary>
        public HB_GeoDecke() { }

        //###############################################
        //### überschriebene HB_GeoBase - Methoden
        //###############################################

        /// <summary>
        /// zeichnet das GeoDecke inklusive Textblock und sichtbarer Aussparungen
        /// </summary>
        /// <param name="GL">zu verwendender Zeichenkontext</param>
        /// <param name="isTemp">zeichnet zusätzlich im temporären Grau</param>
        public override bool drawMe(lorlaZa.localDisplayList GL, bool isTemp)
        {
  
            // The group covers the slab geometry and the text block so both select together.
            GL.StartGroup(this);
            bool ret = base.drawMe(GL, isTemp);
            // A null component skips text block and cut-outs; only the base geometry is drawn.
            HB_Bauteil bauteil = (HB_Bauteil)GetObjectBase();
            if (bauteil != null)
            {
                if (bauteil._TextBlock != null)
                {
                    dalbetia.NotificationObjectManager.AddConnection(bauteil._TextBlock, bauteil);
                    bool retb = bauteil._TextBlock.drawObject(GL);
                }
            }
            GL.StopGroup();
            // Cut-outs are drawn after the group closes so each stays its own object.
            if (bauteil != null)
            {
                if (bauteil._AussparungenAreVisible)
                {
                    foreach (HB_Aussparung aussparung in aussparungList)
                    {
                        // Lintels are never drawn with a ceiling slab; a drawn cut-out is set
                        // active as a side effect.
                        if (!(aussparung.GetGeoObject() is HB_GeoSturz))
                        {
                            if (aussparung._IsVisible)
                            {
                                aussparung._IsActive = true;
                                bool ra = aussparung.drawMe(GL, isTemp);
                            }
                        }
                    }
                }
            }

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
            // The base copy must come first, CopyValues then adds the slab values onto it.
            HB_GeoDecke newGeoDecke = (HB_GeoDecke)CreateBaseCopy(new HB_GeoDecke());
            newGeoDecke.CopyValues(this, addData);
            return newGeoDecke;
        }

        /// <summary>
        /// Aktives ObjectType zurückliefern
        /// </summary>
        public override solsaBex.garvotor_interface_oberbauten3D_Definition.HB_ObjectType GetLayerHBType()
        {
            return solsaBex.garvotor_interface_oberbauten3D_Definition.HB_ObjectType.Decke;
        }

        /// <summary>
        /// zurückliefern der Deckenobjekte in allen oberen Geschossen des Gebäudes
        /// </summary>
        public override List<HB_Bauteil> GetFurtherPlattenList()
        {
            List<HB_Bauteil> resultPlatteList = new List<HB_Bauteil>();

            // Throws if no component is attached; with no storey the list is empty. Only slabs
            // above this component's internal order are returned.
            HB_Bauteil bauteil = (HB_Bauteil)GetObjectBase();
            HB_Geschoss geschoss = bauteil.GetParentGeschoss();
            if (geschoss != null)
            {
                resultPlatteList.AddRange(geschoss.GetDeckenplattenListByUpperOrder(bauteil._InternalOrder));
            }
            return resultPlatteList;
        }

        /// <summary>
        /// Geschossversatz-Liste zurückliefern
        /// </summary>
        /// <returns></returns>
        public override List<HB_Geschossversatz> GetLinkedGeschossversatzList()
        {
            return base.GetLinkedGeschossversatzList();
        }

        /// <summary>
        /// Planartyp für den Crnvert mit dem IF-Exchange relevant
        /// </summary>
        public override string GetNameConvention()
        {
            // Gives "Deckenplatte-001", so every ceiling slab shares the same exchange name.
            return GetCPIType() + "-001";
        }

        /// <summary>
        /// Planartyp für den Crnvert mit dem IF-Exchange relevant
        /// </summary>
        public override string GetCPIType()
        {
            return "Deckenplatte";
        }

        /// <summary>
        /// zeichnen des eigenen Objektes
        /// </summary>
        /// <param name="GL">zu verwendender Zeichenkontext</param>
        public override bool drawObject(lorlaZa.localDisplayList GL)
        {
            lorlaZa.displayObjectGroup g = GL.StartGroup(this);
            bool ret = drawMe(GL, true);
            GL.StopGroup();
            return ret;
        }
        /// <summary>
        /// Serialisierungsmethode
        /// </summary>
        public override void DefineSerializationData(caldero.SerializationCallback cb)
        {
            // The version is written before the base data so older files can still be told apart.
            cb.HandleVersion(1);
            base.DefineSerializationData(cb);
        }

        //###############################################
        //### überschriebene HB_ObjectBase - Methoden
        //###############################################

        public override void PerformDeleteObject(bool doSecurityQuery = true)
        {
            base.PerformDeleteObject(doSecurityQuery);
        }

        /// <summary>
        /// Löschmeldung zurück geben
        /// </summary>
        public override string GetDeleteMessage(evneVio.HB_Geschoss parentGeschoss, evneVio.HB_ObjectBase baseObject)
        {
            return "Wollen sie die Deckenplatte löschen ?";
        }

        public override void PerformEditLayerModel()
        {
            HB_Bauteil bauteil = (HB_Bauteil)GetObjectBase();
            solsaBex.garvotor_interface_oberbauten3D_Definition.HB_ObjectType objType = solsaBex.garvotor_interface_oberbauten3D_Definition.HB_ObjectType.Decke;
            Fachkonzept._Instance.OpenEditLayer(bauteil, objType);
        }

        //###############################################
        //### Hilfsmethoden
        //###############################################
        /// <summary>
        /// Kopieren der Daten eines übergebenen Objektes in das eigene Objekt
        /// </summary>
        public void CopyValues(HB_GeoDecke originalGeoDecke)
        {
            CopyValues(originalGeoDecke, false);
        }
        /// <summary>
        /// Kopieren der Daten eines übergebenen Objektes in das eigene Objekt
        /// </summary>
        public void CopyValues(HB_GeoDecke originalGeoDecke, bool addData)
        {
            base.CopyValues(originalGeoDecke, addData);
        }
    }
}
