/*
 * Maps the member names used in code to the column names of the pipe catalogue table, so code that
 * reads or writes that table addresses its columns through these constants and changing a value
 * changes the column used everywhere.
 */
namespace WeldeLin
{
    /// <summary>
    /// Column names of the pipe catalogue (dtOptionsPipeList), as AddPipeToList writes its rows;
    /// columns that nothing writes keep the member's own name.
    /// </summary>
    public static class clsPipe
    {
        public const string cDbtArea = "cDbtArea";
        /// <summary>
        /// cDbtHeight and cItpHeight both hold "Hoehe", so both address one and the same column;
        /// cDbtWidth and cItpWidth share "Breite" in the same way.
        /// </summary>
        public const string cDbtHeight = "Hoehe";
        public const string cDbtLength = "cDbtLength";
        public const string cDbtLengthBowBulbInlet = "cDbtLengthBowBulbInlet";
        public const string cDbtLengthBowCoax = "cDbtLengthBowCoax";
        public const string cDbtLengthBowInlet = "cDbtLengthBowInlet";
        public const string cDbtLengthBowPipe = "cDbtLengthBowPipe";
        public const string cDbtLengthBowShaft = "cDbtLengthBowShaft";
        public const string cDbtLengthGS = "cDbtLengthGS";
        public const string cDbtPipeID = "ID";
        public const string cDbtWallThick = "cDbtWallThick";
        public const string cDbtWallThickKaempfer = "wstKaempf";
        public const string cDbtWallThickScheitel = "wstSch";
        public const string cDbtWallThickSohle = "wstSo";
        public const string cDbtWidth = "Breite";
        public const string cItpHeight = "Hoehe";
        public const string cItpManufactor = "cItpManufactor";
        public const string cItpMaterial = "Material";
        public const string cItpPipeName = "Typ";
        public const string cItpProfileTyp = "pipeType";
        public const string cItpWidth = "Breite";
    }
}
