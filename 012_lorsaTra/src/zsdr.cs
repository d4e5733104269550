/*
 * Holds a fixed set of caption texts as read-only static properties, grouped in the nested class
 * xRibbonEasyKM_Kanal and reached as zsdr.xRibbonEasyKM_Kanal.<name> from anywhere in this
 * assembly. Each property is expression-bodied, so its body runs on every read and there is no
 * field, no initialisation order and no shared mutable state. Every property returns string.Empty
 * and never null, so a caller can assign the result to a Text property or concatenate it without a
 * null check.
 */
namespace lorsaTra
{
    /// <summary>
    /// Text store of the obfuscator for the designer captions, one member per text. The string
    /// table is not part of the project, so every text is empty.
    /// </summary>
    internal static class zsdr
    {
        /// <summary>
        /// Being static it cannot be instantiated, and internal limits both it and all its members
        /// to this assembly.
        /// </summary>
        internal static class xRibbonEasyKM_Kanal
        {
            /// <summary>
            /// Names are unique keys kept in ordinal order, so a new entry belongs where an ordinal
            /// sort puts it; the numbers have gaps, e.g. there is no e0000119 between e0000118 and
            /// e0000120.
            /// </summary>
            internal static string e0000113 => string.Empty;
            /// <summary>
            /// Reading any of these neither throws nor allocates, since string.Empty is one shared
            /// instance.
            /// </summary>
            internal static string e0000114 => string.Empty;
            internal static string e0000115 => string.Empty;
            internal static string e0000116 => string.Empty;
            internal static string e0000117 => string.Empty;
            internal static string e0000118 => string.Empty;
            internal static string e0000120 => string.Empty;
            /// <summary>
            /// The i-prefixed names follow the e-prefixed ones because ordinal order compares
            /// character codes and 'e' precedes 'i'.
            /// </summary>
            internal static string i000124 => string.Empty;
            internal static string i000125 => string.Empty;
            internal static string i00028 => string.Empty;
            internal static string i00213 => string.Empty;
            internal static string i00222 => string.Empty;
            internal static string i01196 => string.Empty;
            internal static string i01197 => string.Empty;
            internal static string i01198 => string.Empty;
            internal static string i01199 => string.Empty;
            internal static string i01200 => string.Empty;
            internal static string i01201 => string.Empty;
            internal static string i01202 => string.Empty;
            internal static string i01203 => string.Empty;
            internal static string i01204 => string.Empty;
            internal static string i01205 => string.Empty;
            internal static string i01206 => string.Empty;
            internal static string i01207 => string.Empty;
            internal static string i01208 => string.Empty;
            internal static string i01209 => string.Empty;
            internal static string i01210 => string.Empty;
            internal static string i01211 => string.Empty;
            internal static string i01212 => string.Empty;
            internal static string i01213 => string.Empty;
            internal static string i01214 => string.Empty;
            internal static string i01215 => string.Empty;
            internal static string i01216 => string.Empty;
            internal static string i01217 => string.Empty;
            internal static string i01218 => string.Empty;
            internal static string i01219 => string.Empty;
            internal static string i01221 => string.Empty;
            internal static string i01222 => string.Empty;
            internal static string i01223 => string.Empty;
            internal static string i01224 => string.Empty;
            internal static string i01225 => string.Empty;
            internal static string i01226 => string.Empty;
            internal static string i01227 => string.Empty;
            internal static string i01228 => string.Empty;
            internal static string i01229 => string.Empty;
            internal static string i01234 => string.Empty;
            internal static string i01237 => string.Empty;
            /// <summary>
            /// i019 sorts after i01237, since at the fourth character '9' is greater than '2', and
            /// before i019150, since a name that is a prefix of another sorts first.
            /// </summary>
            internal static string i019 => string.Empty;
            internal static string i019150 => string.Empty;
            internal static string i019151 => string.Empty;
            internal static string i019152 => string.Empty;
            internal static string i019153 => string.Empty;
            internal static string i019154 => string.Empty;
            internal static string i019156 => string.Empty;
            internal static string i019157 => string.Empty;
            internal static string i019158 => string.Empty;
            internal static string i019159 => string.Empty;
            internal static string i019160 => string.Empty;
            internal static string i019161 => string.Empty;
            internal static string i019162 => string.Empty;
            internal static string i019163 => string.Empty;
            internal static string i019164 => string.Empty;
            internal static string i019165 => string.Empty;
            internal static string i019166 => string.Empty;
            internal static string i019167 => string.Empty;
            internal static string i019175 => string.Empty;
            internal static string i019176 => string.Empty;
            internal static string i019177 => string.Empty;
            internal static string i019178 => string.Empty;
            /// <summary>
            /// Names with an uppercase letter after the i come last, because uppercase letters have
            /// higher codes than digits; among them iCastKT_0082 precedes iEQMap0009 since 'C'
            /// precedes 'E'.
            /// </summary>
            internal static string iCastKT_0082 => string.Empty;
            internal static string iEQMap0009 => string.Empty;
            internal static string iIEABW_0005 => string.Empty;
            /// <summary>
            /// iKotrans0090 precedes iKotrans_0094 because the digit '0' has a lower code than the
            /// underscore.
            /// </summary>
            internal static string iKotrans0090 => string.Empty;
            internal static string iKotrans_0094 => string.Empty;
            internal static string iKotrans_0107 => string.Empty;
        }
    }
}
