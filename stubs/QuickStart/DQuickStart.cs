// Stand-in for the scanner's quick-start dialog (QuickStartDialog.DQuickStart), which walks the
// user through a first configuration and scan. Plain: a window that says what it stands for, and
// closes.
using System.Windows.Forms;
using LandetroAppFramework;

namespace QuickStartDialog
{
	public class DQuickStart : Form
	{
		/// <summary>The console, through which the real dialog sends its requests.</summary>
		public IFramework Framework { get; set; }

		public DQuickStart()
		{
			Text = "Quick Start";
			ClientSize = new System.Drawing.Size(360, 110);
			FormBorderStyle = FormBorderStyle.FixedDialog;
			StartPosition = FormStartPosition.CenterParent;
			Label text = new Label { Text = "The quick-start configuration is not available here.", Location = new System.Drawing.Point(12, 16), AutoSize = true };
			Button close = new Button { Text = "Close", DialogResult = DialogResult.OK, Location = new System.Drawing.Point(270, 72) };
			Controls.Add(text);
			Controls.Add(close);
			AcceptButton = close;
		}
	}
}
