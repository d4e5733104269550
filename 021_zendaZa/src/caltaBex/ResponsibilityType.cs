/*
 * Bit flags that can be combined with bitwise or; None is 0.
 */
using System;

namespace caltaBex
{
    [Flags]
    public enum ResponsibilityType
    {
        None = 0,
        CPIXML = 1,
        PDF3D = 2,
        IFC = 4,
        OBJ = 8,
        Internal = 16,
        /// <summary>
        /// Other has the same value as OBJ (8), so the two cannot be told apart and ToString may
        /// show either name.
        /// </summary>
        Other = OBJ,
        SupplyPipes = 32,
        Hochbau = 64,
        RoofEngineering = 128
    }
}
