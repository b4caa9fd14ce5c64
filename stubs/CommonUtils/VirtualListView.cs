// Stand-in for CommonUtils.VirtualListView: a list view in virtual mode whose rows the owner
// gives through the Query* events, cell by cell.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace CommonUtils
{
	public delegate void QueryItemTextHandler(int item, int subItem, out string text);
	public delegate void QueryItemToolTipHandler(int item, int subItem, out string text);
	public delegate void QueryItemImageHandler(int item, int subItem, out int imageIndex);
	public delegate void QueryItemColorHandler(int item, int subItem, out Color textColor, out Color textBackground);
	public delegate void QueryItemFontStyleHandler(int item, int subItem, out FontStyle fontStyle);

	public class VirtualListView : ListView
	{
		public event QueryItemTextHandler QueryItemText;
		public event QueryItemToolTipHandler QueryItemToolTip;
		public event QueryItemImageHandler QueryItemImage;
		public event QueryItemColorHandler QueryItemColor;
		public event QueryItemFontStyleHandler QueryItemFontStyle;

		public VirtualListView()
		{
			VirtualMode = true;
			View = View.Details;
		}

		/// <summary>Builds a row from the owner's answers.</summary>
		protected override void OnRetrieveVirtualItem(RetrieveVirtualItemEventArgs e)
		{
			ListViewItem row = new ListViewItem(Text(e.ItemIndex, 0));
			for (int column = 1; column < Math.Max(Columns.Count, 1); column++) row.SubItems.Add(Text(e.ItemIndex, column));
			int image = -1;
			if (QueryItemImage != null) QueryItemImage(e.ItemIndex, 0, out image);
			row.ImageIndex = image;
			if (QueryItemColor != null)
			{
				Color textColor, background;
				QueryItemColor(e.ItemIndex, 0, out textColor, out background);
				if (!textColor.IsEmpty) row.ForeColor = textColor;
				if (!background.IsEmpty) row.BackColor = background;
			}
			if (QueryItemFontStyle != null)
			{
				FontStyle style;
				QueryItemFontStyle(e.ItemIndex, 0, out style);
				row.Font = new Font(Font, style);
			}
			if (QueryItemToolTip != null)
			{
				string tip;
				QueryItemToolTip(e.ItemIndex, 0, out tip);
				row.ToolTipText = tip;
			}
			e.Item = row;
			base.OnRetrieveVirtualItem(e);
		}

		string Text(int item, int subItem)
		{
			string text = "";
			if (QueryItemText != null) QueryItemText(item, subItem, out text);
			return text ?? "";
		}

		public void SelectItem(int index, bool selected)
		{
			if (index < 0) return;
			if (selected) SelectedIndices.Add(index);
			else SelectedIndices.Remove(index);
		}

		/// <summary>The first selected row after the given one, or -1.</summary>
		public int GetNextSelectedItem(int after)
		{
			foreach (int index in SelectedIndices)
				if (index > after) return index;
			return -1;
		}

		public void RepaintItem(int index, bool erase)
		{
			if (index >= 0 && index < VirtualListSize) RedrawItems(index, index, !erase);
		}

		/// <summary>The row at the point, or -1; whether the point is on a row, and the column under it.</summary>
		public int HitTest(int x, int y, out bool isOnItem, out int subItem)
		{
			ListViewHitTestInfo hit = HitTest(new Point(x, y));
			isOnItem = hit.Item != null;
			subItem = hit.Item == null || hit.SubItem == null ? -1 : hit.Item.SubItems.IndexOf(hit.SubItem);
			return hit.Item == null ? -1 : hit.Item.Index;
		}
	}
}
