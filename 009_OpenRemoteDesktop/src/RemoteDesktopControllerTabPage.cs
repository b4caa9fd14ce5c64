/*
 * Hosts one remote desktop session as a tab page: the ActiveX client is built inside an inset
 * panel when the control is created, and Connect or ConnectViaConsole copies a Machine's settings
 * onto it and starts the session. rdpc is only created in OnCreateControl, so the connect and
 * disconnect methods need the page to have been created first. The client's events drive the
 * page's lifetime: OnConnected records success in IsConnected, and OnDisconnected reports a
 * failure if no connection was ever made and then removes the page from its parent TabControl,
 * hiding that control once it would be empty.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using NorveRio;

namespace OpenRemoteDesktop
{
    class RemoteDesktopControllerTabPage : TabPage
    {
        public AxMSTSCLib.AxMsRdpClient rdpc;
        public Panel pnlRDP;

        public IntPtr AppHandle;
        public bool IsConnected = false;

        const uint WM_USER = 0x0400;
        /// <summary>
        /// WM_USER + 6 gives 0x0406.
        /// </summary>
        const uint WM_CLOSE_TAB = WM_USER + 6;

        [DllImport("user32.dll", SetLastError = true)]
        public static extern IntPtr SendMessage(IntPtr hWnd, uint Msg, int wParam, int lParam);

        protected override void OnCreateControl()
        {
            rdpc = new AxMSTSCLib.AxMsRdpClient();
            pnlRDP = new Panel();

            rdpc.OnDisconnected += new AxMSTSCLib.IMsTscAxEvents_OnDisconnectedEventHandler(rdpc_OnDisconnected);
            rdpc.OnConnected += new EventHandler(rdpc_OnConnected);
            rdpc.OnLoginComplete += new EventHandler(rdpc_OnLoginComplete);
            
            pnlRDP.Left = 5;
            pnlRDP.Top = 5;
            // Insets the panel by 5 pixels on each side; a 800 by 600 page gives a 790 by 590
            // panel at (5, 5), and the four-way anchor keeps that margin when the page resizes.
            pnlRDP.Width = this.Width - 10;
            pnlRDP.Height = this.Height - 10;
            pnlRDP.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.Resize += new EventHandler(tabPage_Resize);
            this.Controls.Add(pnlRDP);

            pnlRDP.Controls.Add(rdpc);
            // Fill docking makes the client track the panel's size.
            rdpc.Dock = DockStyle.Fill;

            base.OnCreateControl();
        }

        void tabPage_Resize(object sender, EventArgs e)
        {
        }
        void rdpc_OnDisconnected(object sender, AxMSTSCLib.IMsTscAxEvents_OnDisconnectedEvent e)
        {
            // IsConnected is only set in rdpc_OnConnected, so a disconnect before any connection
            // is reported as a connection error.
            if(!IsConnected)
                MessageBox.Show(Properties.Resources.IDS_ConnectionError, "Connection error", MessageBoxButtons.OK, MessageBoxIcon.Error);

            // Checked before removal: if this page is the last one, the parent TabControl is
            // hidden rather than left empty. The parent must be a TabControl or the cast throws.
            if (((TabControl)this.Parent).TabPages.Count - 1 == 0)
            {
                ((TabControl)this.Parent).Visible = false;
            }

            ((TabControl)this.Parent).TabPages.Remove(this);
        }

        void rdpc_OnConnected(object sender, EventArgs e)
        {
            IsConnected = true;
        }

        void rdpc_OnLoginComplete(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Returns the number of tabs that remain once this one goes, for example 3 pages give 2.
        /// The page itself is removed in rdpc_OnDisconnected, not here. If reading the parent fails
        /// the result is 0, and if rdpc.Disconnect throws the undecremented count is returned.
        /// </summary>
        public int Disconnect()
        {
            int TabCount = 0;

            try
            {
                TabCount = ((TabControl)this.Parent).TabPages.Count;
                rdpc.Disconnect();
                TabCount--;
            }
            catch (Exception)
            {                
            }

            return TabCount;
        }

        private void SetRdpClientProperties(Machine parMachine)
        {
            LANDETROLog.LogInfo("SetRdpClientProperties>>", new object[0]);
            
            rdpc.Server = parMachine.MachineName;
            rdpc.UserName = parMachine.UserName;
            rdpc.Domain = parMachine.DomainName;

            // An empty password leaves the client's ClearTextPassword untouched instead of setting
            // it to an empty value.
            if (parMachine.Password != "")
            {
                rdpc.AdvancedSettings2.ClearTextPassword = parMachine.Password;
            }

            rdpc.AdvancedSettings2.RedirectDrives = parMachine.ShareDiskDrives;
            rdpc.AdvancedSettings2.RedirectPrinters = parMachine.SharePrinters;

            rdpc.ColorDepth = (Int32)parMachine.ColorDepth;

            rdpc.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            LANDETROLog.LogInfo("SetRdpClientProperties<<", new object[0]);
        }

        public void Connect(Machine parMachine)
        {
            NorveRio.LANDETROLog.LogInfo("Connect>>", new object[0]);

            // Properties are applied before rdpc.Connect so the session starts with this machine's
            // server, credentials and redirection settings.
            SetRdpClientProperties(parMachine);
            
            this.rdpc.Connect();
            NorveRio.LANDETROLog.LogInfo("Connect<<", new object[0]);
        }

        public void ConnectViaConsole(Machine parMachine)
        {
            // Set before the shared properties; nothing in this class sets it back to false, so
            // later Connect calls on the same page also use the console session.
            rdpc.AdvancedSettings2.ConnectToServerConsole = true;

            SetRdpClientProperties(parMachine);

            this.rdpc.Connect();
        }
    }
}
