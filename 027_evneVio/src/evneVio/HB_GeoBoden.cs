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
    public class HB_GeoBoden : HB_GeoPlatte
    {
        //###############################################
        //### Konstruktoren
        //###############################################

        /// <summary>
        /// Konstruktor
        /// </summary>
        public HB_GeoBoden() { }

        //###############################################
        //### überschriebene HB_GeoBase - Methoden
        //###############################################

        /// <summary>
        /// zeichnet das GeoBoden inklusive Textblock und sichtbarer Aussparungen
        /// </summary>
        /// <param name="GL">zu verwendender Zeichenkontext</param>
        /// <param name="isTemp">zeichnet zusätzlich im temporären Grau</param>
        public override bool drawMe(lorlaZa.localDisplayList GL, bool isTemp)
        {
            // The group is opened before the base geometry so the slab outline and its text block
            // are picked and highlighted as one object.
            lorlaZa.displayObjectGroup g = GL.StartGroup(this);
            bool ret = base.drawMe(GL, isTemp);
            // GetObjectBase can return null for a detached slab; text block and cut-outs are then
            // skipped and only the base geometry is drawn.
            HB_Bauteil bauteil = (HB_Bauteil)GetObjectBase();
            if (bauteil != null)
            {
                if (bauteil._TextBlock != null)
                {
                    // The notification link is registered on every draw, so edits to the component
                    // reach the text block before it is drawn.
                    dalbetia.NotificationObjectManager.AddConnection(bauteil._TextBlock, bauteil);
                    bool retb = bauteil._TextBlock.drawObject(GL);
                }
            }

            // The group is closed before the cut-outs are drawn, so each cut-out stays its own
            // pickable object rather than part of the slab group.
            GL.StopGroup();
            if (bauteil != null)
            {
                if (bauteil._AussparungenAreVisible)
                {
                    foreach (HB_Aussparung aussparung in aussparungList)
                    {
                        // Lintel cut-outs are never drawn with the slab, and hidden ones are
                        // skipped; a drawn cut-out is marked active as a side effect.
                        if (!(aussparung.GetGeoObject() is HB_GeoSturz) && aussparung._IsVisible)
                        {
                            aussparung._IsActive = true;
                            aussparung.drawMe(GL, isTemp);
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
            // CreateBaseCopy fills the shared base fields into the new instance first; CopyValues
            // then adds the slab values, so this order must stay.
            HB_GeoBoden newGeoBoden = (HB_GeoBoden)CreateBaseCopy(new HB_GeoBoden());
            newGeoBoden.CopyValues(this, addData);
            return newGeoBoden;
        }

        /// <summary>
        /// Aktives ObjectType zurückliefern
        /// </summary>
        public override solsaBex.garvotor_interface_oberbauten3D_Definition.HB_ObjectType GetLayerHBType()
        {
            return solsaBex.garvotor_interface_oberbauten3D_Definition.HB_ObjectType.Bodenplatte;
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
            // Throws if the geo object has no component; a slab without a storey gets an empty
            // exchange name instead of a prefixed one.
            HB_Geschoss parentGeschoss = ((HB_Bauteil)GetObjectBase()).GetParentGeschoss();
            if (parentGeschoss != null)
            {
                // The name is "F-" followed by the storey's ToString text, so renaming storeys
                // changes the exchange name.
                return "F-" + parentGeschoss.ToString();
            }
            else
            {
                return "";
            }
        }

        /// <summary>
        /// Planartyp für den Crnvert mit dem IF-Exchange relevant
        /// </summary>
        public override string GetCPIType()
        {
            return "Bodenplatte";
        }

        /// <summary>
        /// zeichnen des eigenen Objektes
        /// </summary>
        /// <param name="GL">zu verwendender Zeichenkontext</param>
        public override bool drawObject(lorlaZa.localDisplayList GL)
        {
            // drawMe opens its own group as well, so the object ends up in nested groups, and it
            // is always drawn with isTemp true.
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
            // The version is declared before the base data so the reader can branch on it; raising
            // it needs matching read code.
            cb.HandleVersion(1);
            base.DefineSerializationData(cb);
        }

        //###############################################
        //### überschriebene HB_ObjectBase - Methoden
        //###############################################

        public override void PerformDeleteObject(bool doSecurityQuery = true)
        {
            // Parent ermitteln
            HB_Geschoss parentGeschoss = ((HB_Bauteil)GetObjectBase()).GetParentGeschoss();
            string message = "Wollen sie die Bodenplatte löschen ?\r\nSie kann nur einmal pro Geschoss angelegt werden.";
            // parentGeschoss is used without a null check here, so deleting a ground slab needs a
            // parent storey.
            if (parentGeschoss.GetFundamentList().Count > 0)
            {
                message = "Wollen sie die Bodenplatte löschen ?\r\nSie kann nur einmal pro Geschoss angelegt werden.\r\nZudem müssen dann ggfs. auch auch die Fundamente ausgetauscht werden";
            }

            // Löschen der Bodenplatte per MessageBox
            if (!doSecurityQuery || Fachkonzept._Instance.OpenQuestionMessage(message))
            {
                // deleteBodenplatte works on the active storey and building, so these must be set
                // first; ListType.keine clears any list selection.
                Fachkonzept._Instance._HBData._ActGeschoss = parentGeschoss;
                Fachkonzept._Instance._HBData._ActGebaeude = parentGeschoss.GetParentGebaeude();
                Fachkonzept._Instance._HBData._ActListType = HB_Geschoss.ListType.keine;
                Fachkonzept._Instance.deleteBodenplatte();
            }
        }

        /// <summary>
        /// Löschmeldung zurück geben
        /// </summary>
        public override string GetDeleteMessage(evneVio.HB_Geschoss parentGeschoss, evneVio.HB_ObjectBase baseObject)
        {
            // Same texts as in PerformDeleteObject; keep both in step when wording changes.
            string message = "Wollen sie die Bodenplatte löschen ?\r\nSie kann nur einmal pro Geschoss angelegt werden.";
            if (parentGeschoss.GetFundamentList().Count > 0)
            {
                message = "Wollen sie die Bodenplatte löschen ?\r\nSie kann nur einmal pro Geschoss angelegt werden.\r\nZudem müssen dann ggfs. auch auch die Fundamente ausgetauscht werden";
            }

            return message;
 
        }

        public override void PerformEditLayerModel()
        {
            HB_Bauteil bauteil = (HB_Bauteil)GetObjectBase();
            solsaBex.garvotor_interface_oberbauten3D_Definition.HB_ObjectType objType = solsaBex.garvotor_interface_oberbauten3D_Definition.HB_ObjectType.Bodenplatte;
            Fachkonzept._Instance.OpenEditLayer(bauteil, objType);
        }

        //###############################################
        //### Hilfsmethoden
        //###############################################
        /// <summary>
        /// Kopieren der Daten eines übergebenen Objektes in das eigene Objekt
        /// </summary>
        public void CopyValues(HB_GeoBoden originalGeoBoden)
        {
            CopyValues(originalGeoBoden, false);
        }
        /// <summary>
        /// Kopieren der Daten eines übergebenen Objektes in das eigene Objekt
        /// </summary>
        public void CopyValues(HB_GeoBoden originalGeoBoden, bool addData)
        {
            base.CopyValues(originalGeoBoden, addData);
        }

    }
}
