// Stand-in for BundleSuite.AutoLabel: a label whose text wraps to its width and whose height
// follows the text, up to MaxHeight.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace BundleSuite
{
	public class AutoLabel : Label
	{
		int maxHeight;

		public string Caption
		{
			get { return Text; }
			set { Text = value; }
		}

		/// <summary>The most the label grows to; 0 for no limit.</summary>
		public int MaxHeight
		{
			get { return maxHeight; }
			set { maxHeight = value; Fit(); }
		}

		protected override void OnTextChanged(EventArgs e)
		{
			base.OnTextChanged(e);
			Fit();
		}

		protected override void OnResize(EventArgs e)
		{
			base.OnResize(e);
			Fit();
		}

		void Fit()
		{
			if (Width <= 0) return;
			int height = GetPreferredSize(new Size(Width, 0)).Height;
			if (maxHeight > 0) height = Math.Min(height, maxHeight);
			if (height > 0 && height != Height) Height = height;
		}
	}
}
