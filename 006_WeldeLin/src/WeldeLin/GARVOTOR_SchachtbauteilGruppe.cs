namespace WeldeLin
{
    /// <summary>
    /// Art der Schachtdeckungsbauteile
    /// 0...Schachtabdeckung
    /// 1...Ausgleichsring
    /// 2...Abdeckplatte_fuer_Schachtkonus
    /// 3...Schachtring
    /// 4...Fussauflagerring
    /// 5...Schachtunterteil
    /// </summary>
    public enum GARVOTOR_SchachtbauteilGruppe {
        /// <summary>
        /// Values match the numbering in the summary above; 0 is the cover, 5 the base unit.
        /// </summary>
        Schachtunterteil = 5,
        Fussauflagerring = 4,
        Schachtring = 3,
        Abdeckplatte_Schachtkonus = 2,
        Ausgleichsring = 1,
        Schachtabdeckung = 0,
    }
}
