namespace pelveNo
{
    /// <summary>
    /// Choice of the new project assistant how the bill of quantities of a new project starts.
    /// </summary>
    public class xctrlNewProjectAssistant
    {
        public enum ModusLV
        {
            Undefiniert,
            Manuell,
            Import,
            Vorlage
        }

        private static xctrlNewProjectAssistant instance;

        public static xctrlNewProjectAssistant Instance
        {
            get
            {
                if (instance == null)
                    instance = new xctrlNewProjectAssistant();
                return instance;
            }
        }

        public ModusLV LvMode { get; set; } = ModusLV.Undefiniert;
    }
}
