// Stand-in for CommonUtils.AutoLinkLabel: a link label whose whole text is the link.
using System.Windows.Forms;

namespace CommonUtils
{
	public class AutoLinkLabel : LinkLabel
	{
		/// <summary>The text to show; the callers' texts hold no link tags, so it is all the link.</summary>
		public string TaggedText
		{
			set { Text = value; }
		}
	}
}
