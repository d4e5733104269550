/*
 * Enumerations for component kind, construction results and edit mode.
 */
using System;

namespace evneVio
{
    public enum BauteilType
    {
        Bodenplatte = 0,
        Bodenbelag = 1,
        Deckenplatte = 2,
        Wand = 3,
        Fundament = 4,
        Stütze = 5,
        Andere = 6,
    }

    /// <summary>
    /// Values are powers of two, so results combine; for example, Canceled | NotEnoughPoints is 10.
    /// </summary>
    [Flags]
    public enum ConstructionStates
    {
        Undefined = 0,
        Success = 1,
        Canceled = 2,
        Failed = 4,
        NotEnoughPoints = 8,
    }

    public enum EditMode
    {
        GripEdit = 0,
        SizeEdit = 1,
        LineEdit = 2,
        // The walls' name for the ribbon's move/rotate edit.
        MoveEdit = GripEdit,
    }
}
