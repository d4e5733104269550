using System;
using lorlaZa;

namespace solsaBex
{
    /// <summary>
    /// darstellende Klasse für alle <see cref="isl_projectCadCoreData"/> bestimmende Klassen.
    /// </summary>
    public interface isl_interface_projectCadLayerEntry : garvotor_interface_bufferedDrawable
    {
        String Name { get; set; }
    }
}
