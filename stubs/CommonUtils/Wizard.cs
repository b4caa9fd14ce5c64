// Stand-in for CommonUtils.Wizard: a wizard control with Back, Next and Cancel under its pages,
// and the pages' header.
// Next raises the page's CloseFromNext (a handler that sets e.Page to the page itself keeps the
// wizard there) and the next page's ShowFromNext; Next on the last page closes the form with OK,
// Cancel closes it with Cancel.
using System;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Windows.Forms;

namespace CommonUtils.Wizard
{
	public class PageEventArgs : EventArgs
	{
		public PageEventArgs(WizardPage page)
		{
			Page = page;
		}

		/// <summary>The page the wizard goes to; the current page keeps it there.</summary>
		public WizardPage Page { get; set; }
	}

	public delegate void PageEventHandler(object sender, PageEventArgs e);

	/// <summary>A page's header: its title, description and image.</summary>
	public class Header : Control
	{
		string title = "", description = "";
		Image image;

		public string Title { get { return title; } set { title = value ?? ""; Invalidate(); } }
		public string Description { get { return description; } set { description = value ?? ""; Invalidate(); } }
		public Image Image { get { return image; } set { image = value; Invalidate(); } }

		protected override void OnPaint(PaintEventArgs e)
		{
			using (Font bold = new Font(Font, FontStyle.Bold))
				e.Graphics.DrawString(title, bold, Brushes.Black, 12, 10);
			e.Graphics.DrawString(description, Font, Brushes.Black, new RectangleF(24, 30, Width - 100, Height - 30));
			if (image != null) e.Graphics.DrawImage(image, Width - 60, 6, 48, 48);
			base.OnPaint(e);
		}
	}

	public class WizardPage : Panel
	{
		public bool IsFinishPage { get; set; }

		public event PageEventHandler CloseFromNext;
		public event PageEventHandler CloseFromBack;
		public event EventHandler ShowFromNext;

		internal void RaiseCloseFromNext(PageEventArgs e) { if (CloseFromNext != null) CloseFromNext(this, e); }
		internal void RaiseCloseFromBack(PageEventArgs e) { if (CloseFromBack != null) CloseFromBack(this, e); }
		internal void RaiseShowFromNext() { if (ShowFromNext != null) ShowFromNext(this, EventArgs.Empty); }
	}

	public class PageCollection : Collection<WizardPage>
	{
		public void AddRange(WizardPage[] pages)
		{
			foreach (WizardPage page in pages) Add(page);
		}
	}

	public class Wizard : UserControl
	{
		public Button btnBack = new Button();
		public Button btnNext = new Button();
		public Button btnCancel = new Button();
		readonly Panel buttons = new Panel();
		int current = -1;

		public Wizard()
		{
			Pages = new PageCollection();
			buttons.Dock = DockStyle.Bottom;
			buttons.Height = 40;
			btnBack.Text = "< &Back";
			btnNext.Text = "&Next >";
			btnCancel.Text = "Cancel";
			foreach (Button button in new[] { btnBack, btnNext, btnCancel })
			{
				button.Size = new Size(80, 26);
				button.Anchor = AnchorStyles.Top | AnchorStyles.Right;
				buttons.Controls.Add(button);
			}
			buttons.Resize += delegate
			{
				btnCancel.Location = new Point(buttons.Width - 90, 7);
				btnNext.Location = new Point(buttons.Width - 180, 7);
				btnBack.Location = new Point(buttons.Width - 262, 7);
			};
			btnBack.Click += delegate { Back(); };
			btnNext.Click += delegate { Next(); };
			btnCancel.Click += delegate { Close(DialogResult.Cancel); };
			Controls.Add(buttons);
		}

		public PageCollection Pages { get; private set; }

		public bool BackEnabled { get { return btnBack.Enabled; } set { btnBack.Enabled = value; } }
		public bool NextEnabled { get { return btnNext.Enabled; } set { btnNext.Enabled = value; } }
		public bool CancelEnabled { get { return btnCancel.Enabled; } set { btnCancel.Enabled = value; } }

		/// <summary>The page shown.</summary>
		public WizardPage Page { get { return current >= 0 ? Pages[current] : null; } }

		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
			if (current < 0 && Pages.Count > 0) Show(0);
		}

		void Show(int index)
		{
			for (int i = 0; i < Pages.Count; i++)
			{
				Pages[i].Dock = DockStyle.Fill;
				Pages[i].Visible = i == index;
			}
			// Next comes back on with each page after the first (the form may have turned it off
			// as it loaded).
			if (current >= 0) btnNext.Enabled = true;
			current = index;
			Pages[index].BringToFront();
			btnBack.Enabled = index > 0;
			btnNext.Text = index == Pages.Count - 1 || Pages[index].IsFinishPage ? "&Finish" : "&Next >";
		}

		/// <summary>Goes to the next page, or closes the form with OK after the last one.</summary>
		public void Next()
		{
			WizardPage page = Page;
			bool last = current == Pages.Count - 1 || page.IsFinishPage;
			PageEventArgs e = new PageEventArgs(last ? null : Pages[current + 1]);
			page.RaiseCloseFromNext(e);
			if (e.Page == page) return;
			if (e.Page == null)
			{
				Close(DialogResult.OK);
				return;
			}
			Show(Pages.IndexOf(e.Page));
			e.Page.RaiseShowFromNext();
		}

		public void Back()
		{
			if (current <= 0) return;
			PageEventArgs e = new PageEventArgs(Pages[current - 1]);
			Page.RaiseCloseFromBack(e);
			if (e.Page == Page) return;
			Show(Pages.IndexOf(e.Page));
		}

		void Close(DialogResult result)
		{
			Form form = FindForm();
			if (form == null) return;
			// A handler of the last page may have set its own result already.
			if (result == DialogResult.Cancel || form.DialogResult == DialogResult.None) form.DialogResult = result;
			form.Close();
		}
	}
}
