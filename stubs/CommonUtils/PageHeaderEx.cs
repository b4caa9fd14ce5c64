// Stand-in for gfiappframeworkex: PageHeaderEx, a page's title band, with its image, title (Text)
// and description; BorderedPanelEx, a panel with a thin border.
using System.Drawing;
using System.Windows.Forms;

namespace gfiappframeworkex
{
	public class PageHeaderEx : Control
	{
		public PageHeaderEx()
		{
			TitleFont = new Font(SystemFonts.DefaultFont.FontFamily, 14);
			DescriptionFont = SystemFonts.DefaultFont;
			TitleColor = SystemColors.ControlText;
			ResizeRedraw = true;
			SetStyle(ControlStyles.SupportsTransparentBackColor, true);
		}

		public Font TitleFont { get; set; }
		public Font DescriptionFont { get; set; }
		public Color TitleColor { get; set; }
		public Bitmap ImageMain { get; set; }
		public string Description { get; set; }

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			int left = 8;
			if (ImageMain != null)
			{
				e.Graphics.DrawImage(ImageMain, 8, 8, 32, 32);
				left = 48;
			}
			using (Brush title = new SolidBrush(TitleColor))
				e.Graphics.DrawString(Text, TitleFont, title, left, 8);
			if (!string.IsNullOrEmpty(Description))
				e.Graphics.DrawString(Description, DescriptionFont, SystemBrushes.ControlText, left, 12 + TitleFont.Height);
		}
	}

	/// <summary>A panel with a thin border.</summary>
	public class BorderedPanelEx : Panel
	{
		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			ControlPaint.DrawBorder(e.Graphics, ClientRectangle, SystemColors.ControlDark, ButtonBorderStyle.Solid);
		}
	}
}
