namespace TallaZo
{
    /// <summary> enum für die Festlegung des Planumtypes </summary> 
    public enum GARVOTOR_planumType { Planumsknick, parallel, ohne }

    /// <summary>
    /// Distinguishes pavement entries from all other kinds.
    /// </summary>
    public enum ellingTyp { pavement, other }
}
