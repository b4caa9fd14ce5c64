/*
 * Builds a borderless 420 by 200 window, centred on the screen and kept off the taskbar. Its only
 * content is one bold 14-point label that fills the window, showing the editor's title above a
 * loading line.
 */
using System.Drawing;
using System.Windows.Forms;

namespace scanprofiles
{
    /// <summary>
    /// Splash screen, shown while the framework builds the main window.
    /// </summary>
    class Form1 : Form
    {
        public Form1()
        {
            Label title = new Label();
            title.Dock = DockStyle.Fill;
            title.TextAlign = ContentAlignment.MiddleCenter;
            title.Font = new Font(SystemFonts.DefaultFont.FontFamily, 14, FontStyle.Bold);
            title.Text = "Scanning Profiles Editor\r\n\r\nLoading...";
            Controls.Add(title);
            FormBorderStyle = FormBorderStyle.None;
            StartPosition = FormStartPosition.CenterScreen;
            ShowInTaskbar = false;
            Size = new Size(420, 200);
            BackColor = SystemColors.Window;
        }
    }
}
