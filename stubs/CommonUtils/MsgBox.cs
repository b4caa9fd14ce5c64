// Stand-in for CommonUtils.MsgBox: a message box captioned with the product's name.
using System.Windows.Forms;

namespace CommonUtils
{
	public static class MsgBox
	{
		static string Caption
		{
			get { return LsapiDotnet.BrandingLsapi.LoadBrandingString(LsapiDotnet.BrandingLsapi.PRODUCTNAME_LONG); }
		}

		public static DialogResult Show(string text, MessageBoxButtons buttons, MessageBoxIcon icon)
		{
			return MessageBox.Show(text, Caption, buttons, icon);
		}

		public static DialogResult Show(IWin32Window owner, string text, MessageBoxButtons buttons, MessageBoxIcon icon)
		{
			return MessageBox.Show(owner, text, Caption, buttons, icon);
		}
	}
}
