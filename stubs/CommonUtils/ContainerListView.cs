// Stand-in for DotNetLib.Windows.Forms.ContainerListView, a tree list view: rows with columns,
// each row with child rows. Shown as a detail list in which child rows stand indented under their
// row.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Windows.Forms;

namespace DotNetLib.Windows.Forms
{
	public enum SortDataType
	{
		String,
		Number,
		AlphaNumeric,
		AlphaNumericCaseSensitive,
		Integer
	}

	public class ContainerListViewColumnHeader
	{
		public string Text { get; set; }
		public int Width { get; set; }
		public int DisplayIndex { get; set; }
		public int MinimumWidth { get; set; }
		public Image Image { get; set; }
		public object Tag { get; set; }
		public object CustomSortTag { get; set; }
		public SortDataType SortDataType { get; set; }
	}

	public class ContainerListViewColumnHeaderCollection : Collection<ContainerListViewColumnHeader>
	{
		public void AddRange(ContainerListViewColumnHeader[] columns)
		{
			foreach (ContainerListViewColumnHeader column in columns) Add(column);
		}
	}

	public class ContainerListViewSubItem
	{
		public string Text { get; set; }
	}

	/// <summary>A row's cells after the first; a cell exists as soon as it is asked for.</summary>
	public class ContainerListViewSubItemCollection
	{
		readonly List<ContainerListViewSubItem> cells = new List<ContainerListViewSubItem>();

		public ContainerListViewSubItem this[int index]
		{
			get
			{
				while (cells.Count <= index) cells.Add(new ContainerListViewSubItem { Text = "" });
				return cells[index];
			}
		}

		public int Count { get { return cells.Count; } }
	}

	public class ContainerListViewItem
	{
		public enum ExpandedState
		{
			Collapsed,
			Expanded
		}

		public ContainerListViewItem()
		{
			Items = new ContainerListViewItemCollection(null);
			SubItems = new ContainerListViewSubItemCollection();
		}

		public string Text { get; set; }
		public object Tag { get; set; }
		public int ImageIndex { get; set; }
		public ExpandedState State { get; set; }
		public ContainerListViewItemCollection Items { get; private set; }
		public ContainerListViewSubItemCollection SubItems { get; private set; }
	}

	public class ContainerListViewItemCollection : Collection<ContainerListViewItem>
	{
		readonly ContainerListView owner;

		internal ContainerListViewItemCollection(ContainerListView owner)
		{
			this.owner = owner;
		}

		public ContainerListViewItem Add(string text, int imageIndex, int selectedImageIndex)
		{
			ContainerListViewItem item = new ContainerListViewItem { Text = text, ImageIndex = imageIndex };
			Add(item);
			return item;
		}

		public ContainerListViewItem Add(string text, int imageIndex, ContainerListViewItem.ExpandedState state)
		{
			ContainerListViewItem item = new ContainerListViewItem { Text = text, ImageIndex = imageIndex, State = state };
			Add(item);
			return item;
		}

		/// <summary>
		/// Only adding and clearing top rows rebuilds the list here. Removing a row, or adding one
		/// under a row, shows nowhere until the next rebuild, since a row's own collection has no
		/// owner.
		/// </summary>
		protected override void InsertItem(int index, ContainerListViewItem item)
		{
			base.InsertItem(index, item);
			if (owner != null) owner.Rebuild();
		}

		protected override void ClearItems()
		{
			base.ClearItems();
			if (owner != null) owner.Rebuild();
		}
	}

	public class ContainerListView : Control
	{
		readonly ListView view = new ListView();
		int updating;

		public ContainerListView()
		{
			Columns = new ContainerListViewColumnHeaderCollection();
			Items = new ContainerListViewItemCollection(this);
			view.Dock = DockStyle.Fill;
			view.View = View.Details;
			view.FullRowSelect = true;
			Controls.Add(view);
		}

		public ContainerListViewColumnHeaderCollection Columns { get; private set; }
		public ContainerListViewItemCollection Items { get; private set; }

		public BorderStyle BorderStyle { get { return view.BorderStyle; } set { view.BorderStyle = value; } }
		public ImageList SmallImageList { get { return view.SmallImageList; } set { view.SmallImageList = value; } }
		public ImageList SelectedImageList { get; set; }
		public bool ColumnTracking { get; set; }
		public bool ItemTracking { get; set; }
		public Color ItemTrackingColor { get; set; }
		public int DefaultItemHeight { get; set; }
		public bool ShowPlusMinus { get; set; }
		public bool ShowRootTreeLines { get; set; }
		public bool ShowTreeLines { get; set; }

		public void BeginUpdate()
		{
			updating++;
		}

		public void EndUpdate()
		{
			if (updating > 0) updating--;
			Rebuild();
		}

		/// <summary>Mono paints no header for columns made before the list was first shown: they are made again.</summary>
		protected override void OnVisibleChanged(EventArgs e)
		{
			base.OnVisibleChanged(e);
			if (Visible) Rebuild();
		}

		/// <summary>Shows the columns, and each row with its child rows under it.</summary>
		internal void Rebuild()
		{
			if (updating > 0) return;
			view.BeginUpdate();
			view.Columns.Clear();
			foreach (ContainerListViewColumnHeader column in Columns) view.Columns.Add(column.Text, column.Width);
			view.Items.Clear();
			// Only the top rows and their direct children are listed, children indented with
			// spaces, whatever a row's State. Deeper rows never appear, unlike the library's tree
			// list, which nests every level and hides a collapsed row's children.
			foreach (ContainerListViewItem item in Items)
			{
				AddRow(item, "");
				foreach (ContainerListViewItem child in item.Items) AddRow(child, "    ");
			}
			view.EndUpdate();
		}

		void AddRow(ContainerListViewItem item, string indent)
		{
			ListViewItem row = new ListViewItem(indent + item.Text, item.ImageIndex);
			for (int i = 1; i < Math.Max(Columns.Count, 1); i++) row.SubItems.Add(item.SubItems[i].Text);
			view.Items.Add(row);
		}
	}
}
