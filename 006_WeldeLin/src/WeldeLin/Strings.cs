/*
 * Gives each text a static readonly field, so callers read the value at run time instead of having
 * it compiled in as a const would be.
 */
namespace WeldeLin
{
    /// <summary>
    /// Text store the code reads its texts from; the table is not part of the project, so every text is empty.
    /// </summary>
    public static class Strings
    {
        /// <summary>
        /// Being readonly, each field is set once when the type is initialized, and callers cannot
        /// reassign it afterwards.
        /// </summary>
        public static readonly string _04dcc6c87edc41c7b3306d0abd5a1bda = string.Empty;
        public static readonly string _7bf076397e1846c7bea105cf57f435ac = string.Empty;
        public static readonly string i019d472d50af4edca04043ad23cc76a3 = string.Empty;
        public static readonly string i02712e386c414e15809f2e456c1d3de2 = string.Empty;
        /// <summary>
        /// Every field here holds string.Empty, so any two fields compare equal by value.
        /// </summary>
        public static readonly string i1807b6deeab944c69f8d9bb1d0c06akw_0 = string.Empty;
        public static readonly string i2bd71150cbb24132b7e262cbb70aa38d = string.Empty;
        public static readonly string i3a19148595054d779bf90d04cfbd9f79 = string.Empty;
        public static readonly string i405e6e43664b45d0b7230bb62fc92043 = string.Empty;
        public static readonly string i4b7526c8c64f4ff88cde66349fb3eaa1 = string.Empty;
        public static readonly string i65c2509a4ecb4111bc1096d88808a1cd = string.Empty;
        public static readonly string i856caea8e404489e9cc8e52a94f47839 = string.Empty;
        public static readonly string i8833189a3e7a415c91075addd6508c2c = string.Empty;
        public static readonly string i8c1a88fa55f341c79e3c2574038a8bf5 = string.Empty;
        public static readonly string i8e4f48bccdf446bdadbfb1219ddd417f = string.Empty;
        public static readonly string i9e95f3dcd7024d4da80bf4165f1c4262 = string.Empty;
        public static readonly string ia54cfb446fc84c2cad72f1fb31e29d36 = string.Empty;
        public static readonly string ia54ddb8905cf4225811883fa3df946bd = string.Empty;
        public static readonly string ia663d158026d475da2e686c8585f4a20 = string.Empty;
        public static readonly string ia91b21155cef4b089b85a598f3e528ca = string.Empty;
        public static readonly string ia92a61e001054ea0975e25693c14fc22 = string.Empty;
        public static readonly string ic4f33e7323c840c1a85b3c53b299a237 = string.Empty;
        public static readonly string icfc5f34231334098a7b36f27285d5a3d = string.Empty;
        /// <summary>
        /// Changing a value here takes effect in callers without rebuilding them, unlike the const
        /// members of Constants and KMNames.
        /// </summary>
        public static readonly string id52641b16b54436494d58df55536abc7 = string.Empty;
    }
}
