// Stand-in for CommonUtils.ListViewUtils: the sort arrows in a list view's column headers, taken
// from the image list it is initialized with.
using System.Windows.Forms;

namespace CommonUtils
{
	public static class ListViewUtils
	{
		public static void Initialize(ListView listView, ImageList images)
		{
			if (listView.SmallImageList == null) listView.SmallImageList = images;
		}

		public static void SetHeaderImage(ColumnHeader column, int imageIndex)
		{
			column.ImageIndex = imageIndex;
		}

		public static void ClearHeaderImages(ListView listView)
		{
			foreach (ColumnHeader column in listView.Columns) column.ImageIndex = -1;
		}
	}
}
