/*
 * Starts the console. Main sets up logging, tries to set the UI culture from a branding string,
 * then builds the console and runs it, logging any exception rather than letting it escape. The
 * constructor gives the framework base its resources, window sizes, icon and a splash screen built
 * in code, all before Run.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.Resources;
using System.Threading;
using System.Windows.Forms;
using LandetroAppFramework;
using LandetroAppFramework.Exceptions;

namespace ManagementConsole
{
    /// <summary>
    /// The management console: the framework's main window with the pages of its page list
    /// (ManagementConsole.pages.xml beside the exe).
    /// </summary>
    public class ConsoleFramework : FormApplication<ProductInformation>
    {
        /// <summary>
        /// A console with its size, icon, splash screen and localized strings set.
        /// </summary>
        public ConsoleFramework()
        {
            // The resource manager is set first because the icon a few lines below is read through
            // it.
            ResourceManager = new ResourceManager("ManagementConsole.Properties.Resources", typeof(ConsoleFramework).Assembly);
            MainFormSize = new Size(1024, 740);
            MinMainFormSize = new Size(800, 600);
            MainFormIcon = (Icon)ResourceManager.GetObject("icoConsole");
            SplashScreen = CreateSplashScreen();
            CheckForNewerBuilds = false;
        }

        private static Form CreateSplashScreen()
        {
            Form splash = new Form();
            Label title = new Label();
            title.Dock = DockStyle.Fill;
            title.TextAlign = ContentAlignment.MiddleCenter;
            title.Font = new Font(SystemFonts.DefaultFont.FontFamily, 14, FontStyle.Bold);
            title.Text = LsapiDotnet.BrandingLsapi.LoadBrandingString(LsapiDotnet.BrandingLsapi.PRODUCTNAME_LONG) + "\r\n\r\nLoading...";
            splash.Controls.Add(title);
            splash.FormBorderStyle = FormBorderStyle.None;
            splash.StartPosition = FormStartPosition.CenterScreen;
            splash.ShowInTaskbar = false;
            splash.Size = new Size(420, 200);
            splash.BackColor = SystemColors.Window;
            return splash;
        }

        /// <summary>
        /// Windows Forms needs the main thread to run in a single-threaded apartment.
        /// </summary>
        [STAThread()]
        static void Main(string[] args)
        {
            NorveRio.GFILog.InitializeLogging("managementconsole", "framework");
            NorveRio.GFILog.LogInfo("Application is starting...");

            // A failure here, such as branding text that isn't a number or a value above 32767, is
            // logged, and the console starts with the thread's existing UI culture.
            try
            {
                // Branding string 26 is the UI culture ID.
                Thread.CurrentThread.CurrentUICulture = new CultureInfo(Convert.ToInt16(LsapiDotnet.BrandingLsapi.LoadBrandingString(LsapiDotnet.BrandingLsapi.INSTALL_LANGUAGE_ID)));
            }
            catch (Exception)
            {
                NorveRio.GFILog.LogError("Application failed to read or convert the language ID.");
            }

            // Declared outside the try so the catch can reach it. It stays null if the constructor
            // throws, which is why the catch checks it before hiding the splash screen.
            ConsoleFramework framework = null;
            try
            {
                framework = new ConsoleFramework();
                framework.Run();
            }
            catch (FailedToInitializeException ex)
            {
                if (null != framework) framework.HideSplashScreen();
                NorveRio.GFILog.LogError("Application failed to initialize: {0}", ex.Message);
            }
            catch (Exception ex)
            {
                NorveRio.GFILog.LogError(ex.Message);
            }
            // Logged both when Run returns normally and after either catch has run.
            NorveRio.GFILog.LogInfo("Application closed.");
        }
    }
}
