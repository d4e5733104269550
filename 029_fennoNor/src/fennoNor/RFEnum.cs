using System;

namespace fennoNor
{
    /// <summary>
    /// Each member is one distinct bit in a 32-bit unsigned value, so members can be combined with
    /// OR and tested with HasFlag.
    /// </summary>
    [System.Flags]
    public enum RFTargets : System.UInt32
    {
        None = 0,
        Readability = 0b0000_0000_0000_0001,
        MagicStrings = 0b0000_0000_0000_0010,
        ControlFlow = 0b0000_0000_0000_0100,
        TryCatchAbuse = 0b0000_0000_0000_1000,
        Confusing = 0b0000_0000_0001_0000,
        EdgeCaseCoverage = 0b0000_0000_0010_0000,
        NamingConvention = 0b0000_0000_0100_0000,
        StaticGlobals = 0b0000_0000_1000_0000,
        TypeStructure = 0b0000_0001_0000_0000,
        Cluttered = 0b0000_0010_0000_0000,
        HeavilyNested = 0b0000_0100_0000_0000,
        PublicFields = 0b0000_1000_0000_0000,
        Typing = 0b0001_0000_0000_0000,
        NonOOP = 0b0010_0000_0000_0000,
        GeneralAbuse = 0b0100_0000_0000_0000,
    }

    /// <summary>
    /// Each member is one bit, so several can be combined in one value.
    /// </summary>
    [System.Flags]
    public enum RFRequestors : System.Int32
    {
        None = 0,
        LB = 0b0000_0000_0000_0001,
        AS = 0b0000_0000_0000_0010,
        SH = 0b0000_0000_0000_0100,
        VG = 0b0000_0000_0000_1000,
        MJ = 0b0000_0000_0001_0000,
        FK = 0b0000_0000_0010_0000
    }

    /// <summary>
    /// The numeric value rises with urgency: High is the lowest and Highest the most urgent.
    /// </summary>
    public enum RFPriorities : System.Int32
    {
        // Wie dringend das Problem angegangen werden soll
        High = 0, // Priorität zum Ende der Entwicklung
        VeryHigh = 1, // Priorität, wenn Zeit und Muße für die Codebereinigung besteht
        Highest = 2, // Priorität, wenn absolut keine Zeit mehr für den Feinschliff ist, möglicherweise Versions-Blocker
    }

    /// <summary>
    /// Members are ordered from the smallest scope to the largest, starting from Undefined at 0.
    /// </summary>
    public enum RFScope : Int32
    {   // Der Bereich in Editoren, der extra hervorgehoben werden soll 
        Undefined = 0,
        NextLine,
        Property,
        Lambda,
        Method,
        Region,
        PartialClass,
        Type,
        Namespace,
        Assembly,
    }
}
