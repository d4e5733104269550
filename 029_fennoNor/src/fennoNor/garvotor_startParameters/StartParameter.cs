/*
 * Holds the fixed key strings that name start parameters, each a get-only static property so every
 * caller compares against one shared spelling.
 */
namespace fennoNor.garvotor_startParameters
{
    public static class StartParameter
    {
        public static string PathParameter { get; } = "path";
        public static string FileParameter { get; } = "filePath";
        public static string NewProjectParameter { get; } = "newProject";
        public static string NewFileParameter { get; } = "newFile";
        public static string BetaParameter { get; } = "beta";
        public static string ModulesParameter { get; } = "modules";
    }
}
