using ValteniaPlugins.SurveyLogInterface;
using garvotor_caldll_linie;
using fennoNor.garvotor_dataModule.Extensions;
using fennoNor.garvotor_PropertiesForms;
using fennoNor.garvotor_Tools;
using garvotor_ToolSurveyApp.garvotor_SpecialMapEntities;
using garvotor_ToolSurveyApp.garvotor_SpecialMapEntities.Points;
using garvotor_ToolSurveyApp.garvotor_Tasks.TaskManager.garvotor_Groups;
using garvotor_telegramInterface;

using WeldeLin;
using System.Windows.Forms;

namespace WeldeLin
{
    /// <summary>
    /// Plain X/Y offset pair; both values start at 0.
    /// </summary>
    public class coordOffset
    {
        public double dX, dY;

        public coordOffset() { }
}
}
