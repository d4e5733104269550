/*
 * Starts the desktop application. It sets an environment variable and static logging, shows a
 * DevExpress splash screen with the version, and builds a dependency injection container that
 * holds existing shared instances plus the main form. It then picks a light or dark skin from an
 * app setting and runs the main form's message loop. Whatever happens, the provider is disposed
 * and the logger is flushed on exit. Two helpers configure a Serilog console and file logger for a
 * service collection and apply a bundled OpenSans font as the DevExpress default.
 */
using garvotor_icons;
using ralvelin;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;
using Serilog;
using System;
using System.Drawing;
using System.Drawing.Text;
using System.IO;
using System.Windows.Forms;

namespace evsaRia
{
    internal static class Program
    {
        // Service provider for dependency injection
        private static IServiceProvider serviceProvider;

        /// <summary>
        /// Passed to the static logging setup as the process name used during initialization.
        /// </summary>
        private const string ProcessName = "garvotor-Projektverwaltung.exe";

        /// <summary>
        /// Der Haupteinstiegspunkt für die Anwendung.
        /// </summary>
        [STAThread]
        static void Main()
        { 
            // Setup environment variable for process association
            Environment.SetEnvironmentVariable(nameof(evsaRia) + ".exe", WelvaNix.Pfade._Instance._KonfigurationspfadLog);

            // Configure static logging for initialization
            LogConfiguration.ConfigureStaticLogging(ProcessName);

            // Everything from the splash screen to the end of the message loop is inside this try,
            // so any startup or runtime exception is logged as fatal and swallowed rather than
            // rethrown.
            try
            {
                Application.EnableVisualStyles();
                // Must run before the first window is created, which is why it comes ahead of the
                // splash screen; WinForms throws InvalidOperationException if it is called later.
                Application.SetCompatibleTextRenderingDefault(false);

                // Show Splash Screen with version info
                var version = WelvaNix.Version._Instance.ActualVersion;
                DevExpress.XtraSplashScreen.FluentSplashScreenOptions options = new DevExpress.XtraSplashScreen.FluentSplashScreenOptions();
                // Only Major and Minor are shown, so a version of 3.7.2 gives the title "garvotor
                // Baustellenmanager V 3.7".
                options.Title = "garvotor Baustellenmanager V "
                                 + version.Major.ToString() + "."
                                 + version.Minor.ToString();
                options.Subtitle = "beta";
                options.LeftFooter = "Version V. " + Environment.NewLine + "build: ";
                options.LoadingIndicatorType = DevExpress.XtraSplashScreen.FluentLoadingIndicatorType.Dots;
                options.OpacityColor = Color.FromArgb(101, 179, 58);
                options.Opacity = 180;
                // The resource is cast to SvgImage; if it is any other type the cast throws and
                // startup ends in the fatal catch below.
                options.LogoImageOptions.SvgImage = (DevExpress.Utils.Svg.SvgImage)Properties.Resources.garvotor_startsvg9;
                options.LogoImageOptions.SvgImageSize = new System.Drawing.Size(96, 96);
                // The splash appears before the container is built, so it is visible while
                // services and the main form are being created.
                DevExpress.XtraSplashScreen.SplashScreenManager.ShowFluentSplashScreen(options);

                // Configure services
                serviceProvider = ConfigureServices();

                // Get dependencies from service provider
                var iconManager = serviceProvider.GetRequiredService<garvotor_icons.Icons>();
                // MainForm is registered as transient, so this resolve creates the instance that
                // is run below, and the provider tracks it for disposal.
                var mainForm = serviceProvider.GetRequiredService<MainForm>();

                Projektverwaltung.currentProcessStartBar._Instance.startBarProcessesCheck();

                DevExpress.XtraEditors.WindowsFormsSettings.AllowRoundedWindowCorners = DevExpress.Utils.DefaultBoolean.True;
                // bool.Parse accepts only "true" or "false" in any letter case; a missing key
                // (null) or any other text throws and the application never starts. True selects
                // the light Fluent palette and sets the beta flag, while false selects the dark
                // palette.
                if (bool.Parse(System.Configuration.ConfigurationManager.AppSettings[solvino.zzPublic._Instance.appconfigKeyStartBar])) 
                { 
                    DevExpress.LookAndFeel.UserLookAndFeel.Default.SetSkinStyle("Office 2019 Black", "FluentDesignLight");
                    mainForm.SetBetaFlag(true); // Pass to MainForm
                } 
                else 
                { 
                    DevExpress.LookAndFeel.UserLookAndFeel.Default.SetSkinStyle("Office 2019 Black", "FluentDesignDark");
                    mainForm.SetBetaFlag(false);
                }

                Logger.Current.Information("Starte garvotor-Projektverwaltung...");

                // Start the application
                Application.Run(mainForm);

                // Application.Run blocks until the main form closes, so this line is logged only
                // after a normal exit.
                Logger.Current.Information("-- gestoppt --");
            }
            catch (Exception ex)
            {
                Logger.Current.Fatal(ex, "Fehler beim Starten der Anwendung");
            }
            finally
            {
                // Shutdown the logging system
                if (serviceProvider is IDisposable disposable)
                {
                    // Disposing the provider disposes the transient MainForm it created. Instances
                    // handed to AddSingleton as ready objects are not disposed by the container.
                    disposable.Dispose();
                }
                // This runs after disposal so that anything logged while the provider is being
                // torn down is still written out.
                Logger.CloseAndFlush();
            }
        }

        /// <summary>
        /// Configures the application services using Microsoft.Extensions.DependencyInjection
        /// </summary>
        public static IServiceProvider ConfigureServices()
        {
            var services = new ServiceCollection();

            // Register services
            RegisterBusinessServices(services);
            RegisterForms(services);

            // Build provider
            var provider = services.BuildServiceProvider();
       

            return provider;
        }

        /// <summary>
        /// Standard configuration using Microsoft.Extensions.Logging
        /// </summary>
        private static void ConfigureLoggingFallback(ServiceCollection services)
        {
            // The logger minimum of Debug filters events before they reach any sink, so the file
            // sink's Verbose restriction lets every Debug-or-higher event through. The file rolls
            // daily and keeps 31 files. Its size limit is 1024*1024*1024 = 1,073,741,824 bytes,
            // and because rollOnFileSizeLimit is false, events past that size are dropped until
            // the next day's file.
            services.AddLogging(loggingBuilder =>
            {
                // Erstelle Serilog-Logger manuell für einfachere Kontrolle
                var loggerConfig = new LoggerConfiguration()
                    .MinimumLevel.Debug()
                    .WriteTo.Console(outputTemplate: "[{Timestamp:HH:mm:ss} {Level:u3}] {Message:lj}{NewLine}{Exception}")
                    .WriteTo.File(
                        path: "D:\\0_m_MA-Aufbau_clean3\\04_exe_final\\logs\\isllogfile.txt",
                        rollingInterval: RollingInterval.Day,
                        outputTemplate: "[{Timestamp:yyyy-MM-dd HH:mm:ss.fff} {Level:u3}] {Message:lj}{NewLine}{Exception}",
                        restrictedToMinimumLevel: Serilog.Events.LogEventLevel.Verbose,
                        retainedFileCountLimit: 31,
                        fileSizeLimitBytes: 1024 * 1024 * 1024,
                        rollOnFileSizeLimit: false)
                    .CreateLogger();

                // Füge Serilog als Provider hinzu
                loggingBuilder.AddSerilog(loggerConfig);
            });
        }

        /// <summary>
        /// Register all business logic and data services
        /// </summary>
        private static void RegisterBusinessServices(ServiceCollection services)
        {
            // Business Services

            // The licence manager, icon and image services are the programs' shared instances.
            services.AddSingleton(easyLC.LicenceManager.Instance);
            // Registering the existing static instances means every resolve returns the same
            // object that code reaching _Instance directly uses.
            services.AddSingleton(garvotor_Imagemanagement.Management._Instance);
            services.AddSingleton(garvotor_icons.Icons._Instance);

        }

        /// <summary>
        /// Register all Windows Forms instances
        /// </summary>
        private static void RegisterForms(ServiceCollection services)
        {
            // Main application form
            services.AddTransient<MainForm>();
        }

        /// <summary>
        /// Setzt die globale Schriftart aus der OpenSans-Datei.
        /// </summary>
        public static void SetGlobalFont()
        {
            var pfc = new PrivateFontCollection();
            string fontPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Resources", "Fonts", "OpenSans-Regular.ttf");

            // The font file is looked up under the application's base directory, and a missing
            // file throws instead of silently keeping the default font.
            if (!File.Exists(fontPath))
                throw new FileNotFoundException("Schriftart nicht gefunden: " + fontPath);

            pfc.AddFontFile(fontPath);
            // Takes the first family from the collection, which is the only one this single file
            // adds.
            FontFamily openSans = pfc.Families[0];

            // Sets the default font at 10 points, and the skin is then reapplied under its current
            // name so that existing appearances pick up the new default.
            DevExpress.Utils.AppearanceObject.DefaultFont = new Font(openSans, 10f);

            // Theme aktualisieren
            DevExpress.LookAndFeel.UserLookAndFeel.Default.SetSkinStyle(DevExpress.LookAndFeel.UserLookAndFeel.Default.ActiveSkinName);
        }
    }
}
