/*
 * Splash screen control: Start shows a message and caption, PushText updates the text, and Stop
 * closes it; the owner form is optional.
 */
using System.Windows.Forms;

namespace fennoNor.garvotor_common
{
    public interface ISplashScreenFactory
    {
        void Start(string message, string caption, Form owner = null);
        void Stop(Form owner = null);
        void PushText(string text);
    }
}
