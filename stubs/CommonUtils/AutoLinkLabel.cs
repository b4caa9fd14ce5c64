// Stand-in for CommonUtils.AutoLinkLabel: a link label whose whole text is the link.
using System.Windows.Forms;

namespace CommonUtils
{
	public class AutoLinkLabel : LinkLabel
	{
	}
}
