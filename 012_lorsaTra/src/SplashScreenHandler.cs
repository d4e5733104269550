namespace lorsaTra
{
    /// <summary>
    /// The window that SplashScreenBaustellenManager.Start opened.
    /// </summary>
    public class SplashScreenHandler
    {
        public SplashScreenBaustellenManager Form { get; }

        public SplashScreenHandler(SplashScreenBaustellenManager form)
        {
            Form = form;
        }
    }
}
