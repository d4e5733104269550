/*
 * Holds the viewer's start-up settings: a file name, a flag and process id for binding to a
 * Baustellenmanager, and two server names. Code outside the assembly can read them but not set
 * them.
 */
#region usings
using System;
#endregion

namespace syviLix
{
    public class StartUpOption
    {
        /// <summary>
        /// Defaults mean "not bound": empty file name, false, and -1 as a process id that matches
        /// no real process. Both server names stay null.
        /// </summary>
        public StartUpOption()
        {
            Filename = String.Empty;
            IsBondToBaustellenmanager = false;
            BaustellenmanagerProcessID = -1;
        }

        public string Filename { get; internal set; }
        public bool IsBondToBaustellenmanager { get; internal set; }
        public int BaustellenmanagerProcessID { get; internal set; }
        public string BaustellenmanagerServerName { get; internal set; }
        public string PunktwolkenServerName { get; internal set; }
    }
}
