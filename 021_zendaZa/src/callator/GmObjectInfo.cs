/*
 * Holds five descriptive strings for an object, all assigned by the constructor.
 */
namespace callator
{
    public class GmObjectInfo
    {
        public GmObjectInfo(string objectName, string secondName, string plotName, string stationInfo, string userComment)
        {
            ObjectName = objectName;
            SecondName = secondName;
            PlotName = plotName;
            StationInfo = stationInfo;
            UserComment = userComment;
        }
        /// <summary>
        /// Object name and second name stay writable after construction; the remaining three
        /// properties are read-only.
        /// </summary>
        public string ObjectName { get; set; }
        public string SecondName { get; set; }
        public string PlotName { get; }
        public string StationInfo { get;  }
        public string UserComment { get;  }
    }
}
