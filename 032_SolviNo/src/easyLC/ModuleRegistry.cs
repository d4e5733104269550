using System.Collections.Generic;

namespace easyLC
{
    /// <summary>
    /// The modules of the program. A licence lists its modules by these feature ids.
    /// </summary>
    public static class ModuleRegistry
    {
        public static readonly ModuleInfo easyGR = new ModuleInfo("1", "easyGR", "Allgemein");
        public static readonly ModuleInfo easyGM = new ModuleInfo("2", "easyGM", "GIS");
        public static readonly ModuleInfo easyDGM = new ModuleInfo("3", "easyDGM", "DGM");
        public static readonly ModuleInfo easyKM = new ModuleInfo("4", "easyKM", "Kanal");
        public static readonly ModuleInfo easyAM = new ModuleInfo("5", "easyAM", "AM");
        public static readonly ModuleInfo easyBA = new ModuleInfo("6", "easyBA", "Baugrube") { HasCommandLine = true };
        public static readonly ModuleInfo easyBM = new ModuleInfo("7", "easyBM", "Bauwerk");
        public static readonly ModuleInfo easyCAD = new ModuleInfo("8", "easyCAD", "CAD");
        public static readonly ModuleInfo easyOD = new ModuleInfo("9", "easyOD", "Oberfläche");
        public static readonly ModuleInfo easyRB = new ModuleInfo("10", "easyRB", "HB");
        public static readonly ModuleInfo easyVL = new ModuleInfo("11", "easyVL", "VL");
        public static readonly ModuleInfo easyBAP = new ModuleInfo("12", "easyBAP", "Bauabschnitt");
        public static readonly ModuleInfo easyCB = new ModuleInfo("13", "easyCB", "CB");
        public static readonly ModuleInfo easyBC = new ModuleInfo("14", "easyBC", "BC");
        public static readonly ModuleInfo easyBRZ = new ModuleInfo("15", "easyBRZ", "BRZ");
        public static readonly ModuleInfo easyDWG = new ModuleInfo("16", "easyDWG", "DWG");
        public static readonly ModuleInfo easyQP = new ModuleInfo("17", "easyQP", "Querprofile");
        public static readonly ModuleInfo easyPW = new ModuleInfo("18", "easyPW", "Punktwolke");
        public static readonly ModuleInfo easyAM3D = new ModuleInfo("19", "easyAM3D", "AM 3D");

        public static IReadOnlyList<ModuleInfo> All { get; } = new List<ModuleInfo>
        {
            easyGR, easyGM, easyDGM, easyKM, easyAM, easyBA, easyBM, easyCAD, easyOD, easyRB, easyVL,
            easyBAP, easyCB, easyBC, easyBRZ, easyDWG, easyQP, easyPW, easyAM3D
        }.AsReadOnly();
    }
}
