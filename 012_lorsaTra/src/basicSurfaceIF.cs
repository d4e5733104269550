/*
 * Starts the desktop application. It first registers two implementations in the implementation
 * containers. If the arguments after the program path form an ExecFunction command, it runs only
 * that function. Otherwise it turns name=value arguments into project path, plan name, new-project
 * and new-file flags, skin and module switches on shared static state. Then it sets the culture to
 * en-US, shows the splash screen and runs MainForm. The nested BsmSlimInitializer, registered
 * before any of this, sets up the connection, module interfaces, a new MasterProject and style
 * management.
 */
using DevExpress.LookAndFeel;
using DevExpress.XtraEditors;
using garvotor_Imagemanagement;
using caltaBex;
using fennoNor.garvotor_common;
using fennoNor.garvotor_startParameters;
using fennoNor.fenreNo;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Tmds.Utils;
namespace lorsaTra
{
    public static class basicSurfaceIF
    {
		/// <summary>
		/// The first listed name that begins an argument wins, so this order matters if one name
		/// starts with another.
		/// </summary>
		private static readonly string[] StartParameterNames = { StartParameter.PathParameter, StartParameter.FileParameter, StartParameter.NewProjectParameter, StartParameter.NewFileParameter, StartParameter.BetaParameter, StartParameter.ModulesParameter };

		private static Dictionary<string, string> ParseCommandLineArguments(string[] args)
        {
            Dictionary<string, string> arguments = new Dictionary<string, string>();

            foreach (string argument in args)
            {
                // Arguments with exactly one '=' are kept; "path=C:\a=b" splits into three
                // parts and is dropped, as is any flag without a value. The start bar writes
                // name"value" (quotes gone once the command line is split), e.g. "pathC:\a":
                // such an argument is split after the start parameter name it begins with. A
                // repeated key keeps its last value.
                string[] splitted = argument.Split(new char[] { '=' });
                // The Length check inside the lambda limits prefix matching to arguments with no
                // '='. args[0], the program path, goes through the same parsing and is normally
                // dropped.
                string name = StartParameterNames.FirstOrDefault(n => splitted.Length == 1 && argument.StartsWith(n, StringComparison.Ordinal));
                if (name != null)
                {
                    splitted = new[] { name, argument.Substring(name.Length) };
                }

                if (splitted.Length == 2)
                {
                    // Leading dashes are stripped, so "-name=v" and "--name=v" both store under
                    // "name". Keys compare case-sensitively against the StartParameter constants
                    // used below.
                    arguments[splitted[0].TrimStart(new char[] { '-' })] = splitted[1];
                }
            }
            return arguments;
        }

        public static int CallMainForm()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            bool start = true;
            // Stays false on the ExecFunction path and is set to true only once normal startup
            // begins.
            MainForm.HandleFileData = false;
            string[] args = Environment.GetCommandLineArgs();

            ImplementationContainer<IBsmSlimInitializer>.Instance.SetImplementationInstance(new BsmSlimInitializer());
            fennoNor.fenreNo.ImplementationContainer<fennoNor.garvotor_common.ISplashScreenFactory>.Instance.SetImplementationInstance(new SplashScreenFactory());

            // Only the arguments after the program path are checked. On a match, no parsing,
            // connection or UI happens here, and the function's exit code is returned.
            if (ExecFunction.IsExecFunctionCommand(args.Skip(1).ToArray()))
            {
                try
                {
                    return ExecFunction.Program.Main(args.Skip(1).ToArray());
                }
                catch (Exception ex)
                {
                    // Any exception from the function is written to standard error, and the exit
                    // code becomes -1.
                    Console.Error.Write("Ein schwerwiegender Fehler ist aufgetretten." + ex.Message + "\nInformationen:\n");
                    return -1;
                }
            }

            Dictionary<string, string> arguments = ParseCommandLineArguments(args);
            int result;
            // The connection is set up before the project singletons below receive the argument
            // values.
            projectManagermentInterface.EstablishConnection();

            {
                MainForm.HandleFileData = true;

                if (arguments.ContainsKey(StartParameter.PathParameter))
                {
                    WelvaNix.Projekt._Instance._Projektpfad = arguments[StartParameter.PathParameter];
                }
                if (arguments.ContainsKey(StartParameter.FileParameter))
                {
                    WelvaNix.Projekt._Instance._Planname = arguments[StartParameter.FileParameter];
                }

                // MainForm takes the project values after any override. Without arguments it gets
                // whatever the project singleton already holds.
                MainForm.ProjectPath = WelvaNix.Projekt._Instance._Projektpfad;
                MainForm.FileName = WelvaNix.Projekt._Instance._Planname;

                if (arguments.ContainsKey(StartParameter.NewProjectParameter))
                {
                    // TryParse accepts "true" or "false" in any case. Any other text shows an
                    // error box, leaves the flag unchanged and lets startup continue.
                    if (Boolean.TryParse(arguments[StartParameter.NewProjectParameter], out bool value))
                    {
                        WelvaNix.Projektverwaltung._Instance._IsNewProject = value;
                    }
                    else
                    {
                        DialogResult answer = garvotorMessageBox.ShowMessage("result of NewProject is not true or false!", "Error");
                    }
                }

                if (arguments.ContainsKey(StartParameter.NewFileParameter))
                {
                    if (Boolean.TryParse(arguments[StartParameter.NewFileParameter], out bool value))
                    {
                        WelvaNix.Projektverwaltung._Instance._IsNewFile = value;
                    }
                    else
                    {
                        DialogResult answer = garvotorMessageBox.ShowMessage("result of NewPlan is not true or false!", "Error");
                    }
                }

                if (arguments.ContainsKey(StartParameter.BetaParameter))
                {
                    // Only a value that parses as true selects "DevExpress Design". "false" or
                    // unparsable text falls back to "Basic", and an absent parameter leaves the
                    // skin untouched.
                    if (Boolean.TryParse(arguments[StartParameter.BetaParameter], out bool beta) && beta)
                    {
                        UserLookAndFeel.Default.SetSkinStyle("DevExpress Style", "DevExpress Design");
                    }
                    else
                    {
                        UserLookAndFeel.Default.SetSkinStyle("DevExpress Style", "Basic");
                    }
                }

				if (arguments.ContainsKey(StartParameter.ModulesParameter))
				{
                    // Modules are space-separated, e.g. "AM DGM" or, from the start bar,
                    // " -a easyAM -a easyDGM" enable two; the "easy" prefix is dropped, and unknown
                    // names, "-a" and empty entries from double spaces are ignored by setModule.
                    string[]	vEnabledModulesString = arguments[StartParameter.ModulesParameter].Split(new char[] { ' ' });
                    foreach (string vEnabledModuleString in vEnabledModulesString)
                    {
                        // Replace is case-sensitive and removes "easy" anywhere in the entry.
                        // "easyAM" becomes "AM", while "EasyAM" matches nothing.
                        setModule(vEnabledModuleString.Replace("easy", ""));
					}
				}

                if (start)
                {
                    // Set before settings load and the form runs, so number and date formatting on
                    // this thread follows en-US whatever the system culture.
                    Thread.CurrentThread.CurrentCulture = new CultureInfo("en-US");
                    Thread.CurrentThread.CurrentUICulture = new CultureInfo("en-US");

                    WindowsFormsSettings.LoadApplicationSettings();
                    string		vAssemblyProduct = "Bauwirtschaft";
                    string		vVersion = WelvaNix.Version._Instance._SetupVersionStringComplete.ToString();
                    // The version is cut at its last '_', so "5.2.1_17" is shown as "5.2.1". A
                    // version without '_' makes LastIndexOf return -1, and Substring then throws
                    // ArgumentOutOfRangeException.
                    SplashScreenHandler vSplashScreenHandler = SplashScreenBaustellenManager.Start(vAssemblyProduct, "Version " + vVersion.Substring(0, vVersion.LastIndexOf('_')) + " - renmefen S3GM modification", null, null);
					
                    // Blocks until the main form closes. Only then is 0 returned.
                    Application.Run(MainForm._Instance);
                }

                result = 0;
            }

            return result;
        }
        /// <summary>
        /// Exact, case-sensitive codes each set one static flag. Flags are only ever set, never
        /// cleared, so a repeated module changes nothing.
        /// </summary>
        private static void setModule(string modName)
        {
            switch (modName)
            {
                case "AM":
                    WelvaNix.Projekt._isEasyAMActive = true;
                    break;
                case "DGM":
                    WelvaNix.Projekt._isEasyDGMActive = true;
                    break;
                case "KM":
                    WelvaNix.Projekt._isEasyKMActive = true;
                    break;
                case "GM":
                    WelvaNix.Projekt._isEasyGMActive = true;
                    break;
                default:
                    break;
            }
        }//setModule

        /// <summary>
        /// Registered at startup as the IBsmSlimInitializer implementation. SlimInitialize opens
        /// the connection and then builds the module and export objects. It replaces the current
        /// master project with a new one and installs a fresh StyleManagement.
        /// </summary>
        private sealed class BsmSlimInitializer : IBsmSlimInitializer
        {
            public void SlimInitialize()
            {
                projectManagermentInterface.EstablishConnection();
                {
                    // The instance is discarded, so only what its constructor does has an effect;
                    // the same holds for the CAD module interface below.
                    _ = new ixderen.baseModuleInterface();
                    Management._Instance.setExecutingAssembly(typeof(garvotor_icons.Icons).Assembly);

                    callator.exportD11 Da11export = callator.exportD11._Instance;
                    _ = new lorlaVex.cadModuleInterface();


                    // Every call assigns a new MasterProject, replacing any project held before.
                    projectManagermentInterface._Instance.CurrentMasterProject = new MasterProject();

                    ObreDex.StyleManagement.SetInstance(new ObreDex.StyleManagement());
                }
            }
        }
	}
}
