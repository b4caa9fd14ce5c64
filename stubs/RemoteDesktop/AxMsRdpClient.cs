// Stand-in for the remote desktop client control (AxMSTSCLib.AxMsRdpClient, a whole outside
// program): a plain control that takes the server, the user and the colour depth, shows the
// session it stands for, reports connected and disconnected, and raises its disconnect event. No
// remote session is made.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace AxMSTSCLib
{
	public class IMsTscAxEvents_OnDisconnectedEvent
	{
		public int discReason;

		public IMsTscAxEvents_OnDisconnectedEvent(int discReason)
		{
			this.discReason = discReason;
		}
	}

	public delegate void IMsTscAxEvents_OnDisconnectedEventHandler(object sender, IMsTscAxEvents_OnDisconnectedEvent e);

	/// <summary>The client's advanced settings that the callers set.</summary>
	public class AdvancedSettings
	{
		public string ClearTextPassword { get; set; }
		public bool RedirectDrives { get; set; }
		public bool RedirectPrinters { get; set; }
		public bool ConnectToServerConsole { get; set; }
	}

	public class AxMsRdpClient : Control
	{
		/// <summary>The reason given when the user disconnects.</summary>
		public const int DisconnectedByUser = 1;

		public event EventHandler OnConnected;
		public event EventHandler OnLoginComplete;
		public event IMsTscAxEvents_OnDisconnectedEventHandler OnDisconnected;

		public string Server { get; set; }
		public string UserName { get; set; }
		public string Domain { get; set; }
		public int ColorDepth { get; set; }
		public AdvancedSettings AdvancedSettings2 { get; } = new AdvancedSettings();
		public bool Connected { get; private set; }

		public AxMsRdpClient()
		{
			BackColor = Color.Black;
			ForeColor = Color.White;
			ResizeRedraw = true;
		}

		public void Connect()
		{
			Connected = true;
			Invalidate();
			if (OnConnected != null) OnConnected(this, EventArgs.Empty);
			if (OnLoginComplete != null) OnLoginComplete(this, EventArgs.Empty);
		}

		/// <summary>
		/// Ends the session; the disconnect event follows from the message loop, as the client
		/// raises it, while the control is still on a window.
		/// </summary>
		public void Disconnect()
		{
			if (!Connected) return;
			Connected = false;
			Invalidate();
			if (IsHandleCreated)
				BeginInvoke((MethodInvoker)delegate
				{
					if (OnDisconnected != null && FindForm() != null)
						OnDisconnected(this, new IMsTscAxEvents_OnDisconnectedEvent(DisconnectedByUser));
				});
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			string text = Connected
				? string.Format("Remote desktop of {0} as {1}{2} ({3} bit colour)", Server, string.IsNullOrEmpty(Domain) ? "" : Domain + "\\", UserName, ColorDepth)
				: "Disconnected";
			e.Graphics.DrawString(text, Font, Brushes.White, 10, 10);
		}
	}

	public class AxMsRdpClient4 : AxMsRdpClient
	{
	}
}
