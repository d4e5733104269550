/*
 * A plain holder of project header text, with each field starting as an empty string rather than
 * null.
 */
namespace bridaVo
{
    public class magnetProjectInfo
    {
        public string serialnumber = "";
        public string version = "";
        public string projectName = "";

        public string surveyorName = "";

        public string creationTime = "";

        public string gridName = "";

        public string distanceUnit = "";
    }
}
