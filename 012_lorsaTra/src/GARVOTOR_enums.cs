namespace lorsaTra
{
    /// <summary>
    /// Fixed names of the project folder. The cross sections of an axis lie in
    /// &lt;project&gt;\DAT\&lt;axis ID&gt;_&lt;RQ name&gt;\Projekt.xml (as xctrlEasyAMAbsteckpunkte opens them).
    /// </summary>
    public static class GARVOTOR_enums
    {
        public static class c_projectFolder
        {
            public const string axisData = "\\DAT\\";
            public const string CrossProfiles = "_";
            public const string RQEXTENSION = "\\Projekt.xml";
        }
    }
}
