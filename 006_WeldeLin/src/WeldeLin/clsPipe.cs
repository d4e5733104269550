namespace WeldeLin
{
    /// <summary>
    /// Names of columns, keys and images the code reads; each value is the member's own name.
    /// </summary>
    public static class clsPipe
    {
        public const string cDbtArea = "cDbtArea";
        public const string cDbtHeight = "cDbtHeight";
        public const string cDbtLength = "cDbtLength";
        public const string cDbtLengthBowBulbInlet = "cDbtLengthBowBulbInlet";
        public const string cDbtLengthBowCoax = "cDbtLengthBowCoax";
        public const string cDbtLengthBowInlet = "cDbtLengthBowInlet";
        public const string cDbtLengthBowPipe = "cDbtLengthBowPipe";
        public const string cDbtLengthBowShaft = "cDbtLengthBowShaft";
        public const string cDbtLengthGS = "cDbtLengthGS";
        public const string cDbtPipeID = "cDbtPipeID";
        public const string cDbtWallThick = "cDbtWallThick";
        public const string cDbtWallThickKaempfer = "cDbtWallThickKaempfer";
        public const string cDbtWallThickScheitel = "cDbtWallThickScheitel";
        public const string cDbtWallThickSohle = "cDbtWallThickSohle";
        public const string cDbtWidth = "cDbtWidth";
        public const string cItpHeight = "cItpHeight";
        public const string cItpManufactor = "cItpManufactor";
        public const string cItpMaterial = "cItpMaterial";
        public const string cItpPipeName = "cItpPipeName";
        public const string cItpProfileTyp = "cItpProfileTyp";
        public const string cItpWidth = "cItpWidth";
    }
}
