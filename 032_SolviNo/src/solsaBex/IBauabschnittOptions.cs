/*
 * Read-only bundle of material, component type, and parent id and name, handed out by
 * IBauabschnittOptionsProvider.GetBauabschnittOptions.
 */
using System;

namespace solsaBex
{
    public interface IBauabschnittOptions
    {
        ObreDex.GARVOTORMaterial Material { get; }
        solvino.zalroRia.garvotor_ComponentType ComponentType { get; }
        Guid ParentGuid { get; }
        string ParentName { get; }
    }
}
