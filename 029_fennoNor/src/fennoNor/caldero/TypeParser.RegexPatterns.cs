namespace fennoNor.caldero
{
    public partial class TypeParser
    {
        // One bracketed entry "[Ns.Type`1[[Arg, Asm, ...]], Asm, Version=...]": namespaces and
        // typename split at the last dot before the name, isNested marks an "Outer+Inner" name,
        // generics holds the argument list inside the outer brackets, and the assembly part is
        // everything after the name's comma.
        const string ENTRY_RGX_STRING =
            @"(?<namespaces>[^\[\],+`]*?)\.(?<typename>[^\[\],.+\s]+(?<isNested>(?:\+[^\[\],.+\s]+)+)?)" +
            @"(?:\[(?<generics>.*)\])?" +
            @"(?:\s*,\s*(?(isNested)(?<isNestedAssemblyName>[^\[\]]+?)|(?<fullAssemblyName>[^\[\]]+?)))?\s*\]$";

        /// <summary>
        /// The whole type string, wrapped in brackets by ParsePartialString.
        /// </summary>
        const string TOP_LEVEL_RGX_STRING = @"^\[\s*" + ENTRY_RGX_STRING;

        /// <summary>
        /// One generic argument; a blank after the separating comma is allowed.
        /// </summary>
        const string NESTED_RGX_STRING = @"^\s*\[\s*" + ENTRY_RGX_STRING;
    }
}
