/*
 * A building object made of sub objects and calculation definitions. SubObjectList and
 * DefinitionList are serialized, but TemporarySubObjectList is not, so its contents do not survive
 * a save and load. PerformCalculation hands one shared context to each definition in list order,
 * and drawObject draws the temporary sub objects before the stored ones.
 */
using System.Collections.Generic;
using System.Linq;
using valtenia;
using caldero;
using ObreDex;
using GeometrieManager;
using telsaLor;
using lorlaZa;
using zalroRia;

namespace calriRo
{
    public class BuildingObjectsDefinedObject : BuildingObjectsBase
    {
        public List<BuildingObjectsBase> TemporarySubObjectList = new List<BuildingObjectsBase>();
        public List<BuildingObjectsBase> SubObjectList = new List<BuildingObjectsBase>();
        public List<BuildingObjectsDefinitionBase> DefinitionList = new List<BuildingObjectsDefinitionBase>();

        public BuildingObjectsDefinedObject()
        {

            
        }

        public override void DefineSerializationData(SerializationCallback cb)
        {
            cb.HandleVersion(1);

            cb.AddGenericObjectList(SubObjectList);
            cb.AddGenericObjectList(DefinitionList);

            base.DefineSerializationData(cb);
        }

        /// <summary>
        /// Returns the first definition, creating and storing a new
        /// BuildingObjectsDefinitionBordstein when the list is empty; a first entry of any other
        /// type makes the cast throw InvalidCastException.
        /// </summary>
        public BuildingObjectsDefinitionBordstein GetMainDefinition()
        {
            BuildingObjectsDefinitionBordstein result = null;

            if(DefinitionList.Count < 1)
            {
                result = new BuildingObjectsDefinitionBordstein();
                DefinitionList.Add(result);
            }
            else
            {
                result = (BuildingObjectsDefinitionBordstein)DefinitionList[0];

            }

            return result;
        }

        public void PerformCalculation(bool performcomplete)
        {
            // Every definition receives this same context object, in DefinitionList order; with an
            // empty list nothing runs.
            BuildingObjectsDefinitionCalculationContext context = new BuildingObjectsDefinitionCalculationContext();
            context.MainCalculationObject = this;
            context.PerformCompleteCalculation = performcomplete;

            foreach (BuildingObjectsDefinitionBase def in DefinitionList)
            {
                def.PerformCalculation(context);
            }
        }      


        /// <summary>
        /// Returns true no matter what the sub objects report.
        /// </summary>
        public override bool drawObject(localDisplayList GL)
        {
            foreach (BuildingObjectsBase obj in TemporarySubObjectList)
            {
                bool erg = obj.drawObject(GL);
            }

            foreach (BuildingObjectsBase obj in SubObjectList)
            {
                obj.drawObject(GL);
            }

            return true;
        }
    }
}
