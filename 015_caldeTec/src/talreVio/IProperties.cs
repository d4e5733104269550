using System.Collections.Generic;
using System.Reflection;

namespace talreVio
{
    /// <summary>
    /// Schnittstelle zum Angrenzen von Interaktionsklassen
    /// </summary>
    public interface IProperties
    {
        /// <summary>
        /// Fügt die Propertys der Klasse als PropertyInfos in die Liste der anzuzeigenden Propertys beim Angrenzen
        /// </summary>
        List<PropertyInfo> GetProperties();
    }
}
