/*
 * A serializable collection of WorkTypeTemplate objects, written and read as one generic object
 * list behind a version marker.
 */
namespace zendaZa
{
    using System.Collections.Generic;
    using global::solvino;
    using global::caldero;

    /// <summary>
    /// Vorlagengruppe für übereinstimmende Zuordnungen
    /// </summary>
    public class WorkTypeTemplates : SerializationInterface
    {
        private List<WorkTypeTemplate> templates = new List<WorkTypeTemplate>();

        public WorkTypeTemplates()
        {

        }

        public void DefineSerializationData(SerializationCallback cb)
        {
            cb.HandleVersion(1);
            cb.AddGenericObjectList(templates);
        }
    }
}
