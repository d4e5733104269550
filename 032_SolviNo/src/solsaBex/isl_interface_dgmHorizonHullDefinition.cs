namespace solsaBex
{
    /// <summary>
    ///@brief defining data for dgm horizon hull
    /// </summary>
    /// <TestedOS>52202</TestedOS>
    public static class isl_interface_dgmHorizonHullDefinition
    {
        /// <summary>
        /// describes the hull kind
        /// </summary>
        /// <TestedOS>52202</TestedOS>
        public enum HullKindDef
        {
            /// <summary>
            /// unknown
            /// </summary>
            Undefined,
            /// <summary>
            /// all inside hulls are filled, the outer hull stays empty
            /// </summary>
            Filled,
            /// <summary>
            /// hole is all that stays after removing all filled objects within
            /// </summary>
            Hole
        }
    }
}
