// Stand-in for the app framework's page and navigation controls (LandetroAppFramework.UI and
// .UI_Controls): a page is a navigation pane on the left, a splitter and the page's content.
using System.Collections.ObjectModel;
using System.Drawing;
using System.Windows.Forms;

namespace LandetroAppFramework.UI
{
	/// <summary>
	/// Base of every page. The host sets ID, Caption and Framework after construction, and calls
	/// OnSelect and OnLeave as the user moves between pages.
	/// </summary>
	public class PageControl : UserControl
	{
		protected UserControl navigationControl;
		protected Panel panelPlaceHolder;
		protected Splitter splitter;
		protected Panel panelPageContent;
		protected bool isActive;

		public PageControl()
		{
			panelPageContent = new Panel();
			panelPageContent.Dock = DockStyle.Fill;
			splitter = new Splitter();
			splitter.Dock = DockStyle.Left;
			splitter.Width = 3;
			navigationControl = new UserControl();
			navigationControl.Dock = DockStyle.Left;
			navigationControl.Width = 260;
			navigationControl.AutoScroll = true;
			panelPlaceHolder = new Panel();
			panelPlaceHolder.Dock = DockStyle.Top;
			panelPlaceHolder.Height = 8;
			navigationControl.Controls.Add(panelPlaceHolder);
			Controls.Add(panelPageContent);
			Controls.Add(splitter);
			Controls.Add(navigationControl);
		}

		public string ID { get; set; }

		public string Caption { get; set; }

		public IFramework Framework { get; set; }

		/// <summary>Width of the navigation pane.</summary>
		public int SplitterPosition
		{
			get { return navigationControl.Width; }
			set { navigationControl.Width = value; }
		}

		/// <summary>
		/// A page that made its window before it had a parent shows nothing under Mono: the host
		/// lets it make its window again in the page area.
		/// </summary>
		internal void ReleaseParentlessWindow()
		{
			if (IsHandleCreated && Parent == null) DestroyHandle();
		}

		public virtual object OnRequest(string senderId, string method, params object[] list)
		{
			return null;
		}

		public virtual void OnSelect()
		{
		}

		public virtual void OnLeave()
		{
		}
	}

	public class ActionLinkLabel : LinkLabel
	{
		public ActionLinkLabel()
		{
			AutoSize = true;
			Shown = true;
		}

		/// <summary>Leaves a gap before this link.</summary>
		public bool StartsGroup { get; set; }

		/// <summary>Whether the page shows this link, whatever its panel's state; a hidden link takes no row.</summary>
		internal bool Shown { get; private set; }

		protected override void SetVisibleCore(bool value)
		{
			Shown = value;
			base.SetVisibleCore(value);
			ActionsNavigationPanel panel = Parent as ActionsNavigationPanel;
			if (panel != null) panel.LayoutActions();
		}
	}

	/// <summary>A panel of the navigation pane, with its title drawn on top.</summary>
	public class NavigationPanel : Panel
	{
		protected const int TitleHeight = 24;
		string title = "";

		public NavigationPanel()
		{
			Dock = DockStyle.Top;
			ResizeRedraw = true;
		}

		public string Title
		{
			get { return title; }
			set { title = value ?? ""; Invalidate(); }
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			using (Font bold = new Font(Font, FontStyle.Bold))
				e.Graphics.DrawString(title, bold, SystemBrushes.ControlText, 6, 5);
		}
	}

	/// <summary>The links of an actions panel; the panel lays them out as the list changes.</summary>
	public class ActionLinkLabelCollection : Collection<ActionLinkLabel>
	{
		readonly ActionsNavigationPanel owner;

		internal ActionLinkLabelCollection(ActionsNavigationPanel owner)
		{
			this.owner = owner;
		}

		protected override void InsertItem(int index, ActionLinkLabel item)
		{
			base.InsertItem(index, item);
			owner.Controls.Add(item);
			owner.LayoutActions();
		}

		protected override void SetItem(int index, ActionLinkLabel item)
		{
			owner.Controls.Remove(this[index]);
			base.SetItem(index, item);
			owner.Controls.Add(item);
			owner.LayoutActions();
		}

		protected override void RemoveItem(int index)
		{
			owner.Controls.Remove(this[index]);
			base.RemoveItem(index);
			owner.LayoutActions();
		}

		protected override void ClearItems()
		{
			foreach (ActionLinkLabel item in this) owner.Controls.Remove(item);
			base.ClearItems();
			owner.LayoutActions();
		}
	}

	public class ActionsNavigationPanel : NavigationPanel
	{
		readonly ActionLinkLabelCollection actionsList;

		public ActionsNavigationPanel()
		{
			actionsList = new ActionLinkLabelCollection(this);
		}

		public ActionLinkLabelCollection ActionsList
		{
			get { return actionsList; }
		}

		/// <summary>Places the shown links one below the other under the title, and fits the height to them.</summary>
		protected internal void LayoutActions()
		{
			int top = TitleHeight;
			foreach (ActionLinkLabel link in actionsList)
			{
				if (!link.Shown) continue;
				if (link.StartsGroup) top += 8;
				link.Location = new Point(12, top);
				top += link.Height + 4;
			}
			Height = top + 6;
		}
	}

	public enum BorderType
	{
		None,
		Top
	}

	public class BorderedPanel : Panel
	{
		BorderType border;

		public BorderType Border
		{
			get { return border; }
			set { border = value; Invalidate(); }
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			if (border == BorderType.Top) e.Graphics.DrawLine(SystemPens.ControlDark, 0, 0, Width, 0);
		}
	}
}

namespace LandetroAppFramework.UI_Controls
{
	/// <summary>An actions panel with a help image beside its title.</summary>
	public class ActionsNavigationPanelEx : LandetroAppFramework.UI.ActionsNavigationPanel
	{
		System.Drawing.Image image;

		public System.Drawing.Image Image
		{
			get { return image; }
			set { image = value; Invalidate(); }
		}

		public void RefreshList()
		{
			LayoutActions();
			Invalidate();
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			if (image != null) e.Graphics.DrawImage(image, Width - 22, 4, 16, 16);
		}
	}
}
