// Stand-in for CommonUtils.HeaderPanel: the title band at the top of a page, showing its Text.
using System.Drawing;
using System.Windows.Forms;

namespace CommonUtils.HeaderPanel
{
	public class HeaderPanel : UserControl
	{
		public HeaderPanel()
		{
			Dock = DockStyle.Top;
			Height = 40;
			BackColor = SystemColors.Window;
			ResizeRedraw = true;
		}

		protected override void OnTextChanged(System.EventArgs e)
		{
			base.OnTextChanged(e);
			Invalidate();
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			using (Font title = new Font(Font.FontFamily, 12, FontStyle.Bold))
				e.Graphics.DrawString(Text, title, SystemBrushes.ControlText, 10, 10);
			e.Graphics.DrawLine(SystemPens.ControlDark, 0, Height - 1, Width, Height - 1);
		}
	}
}
