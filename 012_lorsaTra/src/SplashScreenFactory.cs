/*
 * Implements ISplashScreenFactory by forwarding each call to the static
 * SplashScreenBaustellenManager, so code that holds only the interface drives the same single
 * window; Start here never passes a cancel callback, so no cancel button appears.
 */
using System.Windows.Forms;
using fennoNor.garvotor_common;

namespace lorsaTra
{
    /// <summary>
    /// Hands the lower parts (ImplementationContainer&lt;ISplashScreenFactory&gt;) the program's splash window.
    /// </summary>
    public class SplashScreenFactory : ISplashScreenFactory
    {
        public void Start(string message, string caption, Form owner = null)
        {
            SplashScreenBaustellenManager.Start(message, caption, owner);
        }

        public void Stop(Form owner = null)
        {
            SplashScreenBaustellenManager.Stop(owner);
        }

        public void PushText(string text)
        {
            SplashScreenBaustellenManager.PushText(text);
        }
    }
}
