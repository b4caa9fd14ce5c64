/*
 * Starts the scanning-profile editor by pointing logging at a framework-specific source and file,
 * setting the UI culture from a branding value, and building the application framework. Only when
 * the user has administrative privileges does it set the window sizes and icon, the splash screen,
 * the resource manager and an Initializer that carries an optional profile name from the command
 * line, and then run the framework. Failures are caught and logged rather than rethrown, and every
 * path ends by logging that the application closed.
 */
using System;
using System.Drawing;
using System.Resources;
using LandetroAppFramework;
using LandetroAppFramework.Exceptions;
using System.Runtime.InteropServices;
using System.Globalization;
using System.Threading;


namespace scanprofiles
{
    class ScanProfilesFramework : FormApplication<ProductInformation>
    {
        [DllImport("dproxy.dll", EntryPoint = "FreeResources")]
        static extern void FreeResources();

        [STAThread()]
        static void Main(string[] args)
        {
            // configure logging first
            NorveRio.GFILog.InitializeLogging(
                "scanprofilesframework",
                "framework");

            NorveRio.GFILog.LogInfo("Application is starting...");

            try
            {
                // The branding string is parsed with Convert.ToInt16 and used as a culture
                // identifier, and null keeps 1033. A non-numeric value or an unknown identifier
                // throws, is logged below, and leaves the thread's culture unchanged.
                string language = LsapiDotnet.BrandingLsapi.LoadBrandingString(26);
                int languageId = 1033;

                if (null != language)
                {
                    languageId = Convert.ToInt16(language);
                }

                Thread.CurrentThread.CurrentUICulture = new CultureInfo(languageId);
            }
            catch (Exception)
            {
                NorveRio.GFILog.LogError("Application failed read or convert " +
                    "'LanguageID' propery from CrmiIni file.");
            }

           
            ScanProfilesFramework framework = null;


            try
            {
                // define framework
                framework = new ScanProfilesFramework();
                 
                if (true == framework.HasAdminPrivileges)
                {
                    framework.MainFormSize = new System.Drawing.Size(954, 698);
                    framework.MinMainFormSize = new System.Drawing.Size(800, 600);
                    framework.MainFormIcon = global::scanprofiles.Properties.Resources.icoScanningProfiles;

                    // define splash screen
                    framework.SplashScreen = new Form1();
                    framework.CheckForNewerBuilds = false;
                    // specify the resource manager to access localized strings

                    framework.ResourceManager = new ResourceManager("scanprofiles.Properties.Resources",
                        typeof(ScanProfilesFramework).Assembly);

                    Initializer myInit =  new Initializer();

                    // Exactly one argument is taken as a profile name to load at start-up; with
                    // none or several, the editor opens without loading a profile.
                    if (1 == args.Length)
                    {
                        myInit.m_strProfile = args[0];
                        NorveRio.GFILog.LogInfo(myInit.m_strProfile);
                    }
                   
                    framework.ApplicationInitializer = myInit;
                    framework.Run();
                }
                else
                {
                    NorveRio.GFILog.LogError("The user didn't had administrative rights.");
                }
                // Reached after Run returns or after the privilege check fails, but skipped when
                // either catch block runs.
                FreeResources();
            }
            catch (FailedToInitializeException)
            {
                // framework is still null when the constructor itself throws, so the splash screen
                // is hidden only if the framework exists.
                if (null != framework) framework.HideSplashScreen();
                NorveRio.GFILog.LogError("Application failed to initialize.");
            }
            catch (Exception ex)
            {
                NorveRio.GFILog.LogError(ex.Message);
            }
            NorveRio.GFILog.LogInfo("Application closed.");
        }
    }
}
