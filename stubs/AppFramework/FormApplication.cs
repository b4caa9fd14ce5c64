// Stand-in for the app framework's host (LandetroAppFramework.FormApplication<T>): the main
// window of a program, with the list of its pages beside the page area and a status bar. The
// pages come from the program's page list, a plain XML file beside the exe named after it
// (scanprofiles.pages.xml): <pages><page id="" assembly="" class="" caption=""/></pages>,
// each assembly beside the exe, and its menus: <menu caption=""><item name="" caption="" page=""
// request="" argument=""/></menu>.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Resources;
using System.Security.Principal;
using System.Windows.Forms;
using System.Xml;
using LandetroAppFramework.Exceptions;
using LandetroAppFramework.UI;
using NorveRio;

namespace LandetroAppFramework
{
	public class FormApplication<T> : IFramework where T : IProductInformation, new()
	{
		readonly T product = new T();
		readonly List<PageControl> pages = new List<PageControl>();
		Form mainForm;
		ListBox pageList;
		Panel pageArea;
		ToolStripStatusLabel[] panes;
		ToolStripProgressBar progressBar;
		MenuStrip menu;
		PageControl current;

		public FormApplication()
		{
			MainFormSize = new Size(954, 698);
			MinMainFormSize = new Size(800, 600);
			string exe = Assembly.GetEntryAssembly() != null ? Assembly.GetEntryAssembly().Location : "";
			PageListPath = Path.ChangeExtension(exe, ".pages.xml");
			LANDETROLog.InitializeLogging("AppFramework", "framework");
		}

		public bool HasAdminPrivileges
		{
			get { return new WindowsPrincipal(WindowsIdentity.GetCurrent()).IsInRole(WindowsBuiltInRole.Administrator); }
		}

		public Size MainFormSize { get; set; }
		public Size MinMainFormSize { get; set; }
		public Icon MainFormIcon { get; set; }
		public Form SplashScreen { get; set; }
		public bool CheckForNewerBuilds { get; set; }
		/// <summary>The program's localized strings for the host: MenuFile, MenuExit and StatusReady.</summary>
		public ResourceManager ResourceManager { get; set; }
		public IAppInitializer ApplicationInitializer { get; set; }
		/// <summary>The program's page list; by default the exe's path with the extension .pages.xml.</summary>
		public string PageListPath { get; set; }

		/// <summary>The main window, once Run has built it.</summary>
		public Form MainForm { get { return mainForm; } }

		/// <summary>The pages, in the order of the page list.</summary>
		public IList<PageControl> Pages { get { return pages.AsReadOnly(); } }

		/// <summary>Shows the splash, builds the main window and the pages, runs the initializer and shows the window until it closes.</summary>
		public void Run()
		{
			if (SplashScreen != null)
			{
				SplashScreen.Show();
				Application.DoEvents();
			}
			try
			{
				CreateMainForm();
				LoadPages();
				if (ApplicationInitializer != null && !ApplicationInitializer.RunInitialization(this))
					throw new FailedToInitializeException("The application initializer failed.", null);
			}
			catch (FailedToInitializeException)
			{
				throw;
			}
			catch (Exception ex)
			{
				throw new FailedToInitializeException(ex.Message, ex);
			}
			if (current == null && pages.Count > 0) pageList.SelectedIndex = 0;
			HideSplashScreen();
			Application.Run(mainForm);
		}

		public void HideSplashScreen()
		{
			if (SplashScreen != null) SplashScreen.Hide();
		}

		string LocalString(string name, string english)
		{
			string text = ResourceManager != null ? ResourceManager.GetString(name) : null;
			return string.IsNullOrEmpty(text) ? english : text;
		}

		void CreateMainForm()
		{
			mainForm = new Form();
			mainForm.Text = product.ShortName;
			mainForm.Size = MainFormSize;
			mainForm.MinimumSize = MinMainFormSize;
			if (MainFormIcon != null) mainForm.Icon = MainFormIcon;
			mainForm.StartPosition = FormStartPosition.CenterScreen;

			pageArea = new Panel();
			pageArea.Dock = DockStyle.Fill;
			pageList = new ListBox();
			pageList.Dock = DockStyle.Left;
			pageList.Width = 200;
			pageList.IntegralHeight = false;
			pageList.DisplayMember = "Caption";
			pageList.SelectedIndexChanged += delegate { ShowPage(pageList.SelectedItem as PageControl); };

			StatusStrip status = new StatusStrip();
			status.AutoSize = false; // keeps its height when the status text is emptied
			panes = new ToolStripStatusLabel[3];
			for (int i = 0; i < panes.Length; i++)
			{
				panes[i] = new ToolStripStatusLabel();
				status.Items.Add(panes[i]);
			}
			panes[0].Spring = true;
			panes[0].TextAlign = ContentAlignment.MiddleLeft;
			panes[0].Text = LocalString("StatusReady", "Ready");
			progressBar = new ToolStripProgressBar();
			progressBar.Visible = false;
			status.Items.Add(progressBar);

			menu = new MenuStrip();
			ToolStripMenuItem file = new ToolStripMenuItem(LocalString("MenuFile", "&File"));
			file.Name = "menuFile";
			ToolStripMenuItem exit = new ToolStripMenuItem(LocalString("MenuExit", "E&xit"));
			exit.Name = "menuExit";
			exit.Click += delegate { mainForm.Close(); };
			file.DropDownItems.Add(exit);
			menu.Items.Add(file);

			mainForm.Controls.Add(pageArea);
			mainForm.Controls.Add(new Splitter());
			mainForm.Controls.Add(pageList);
			mainForm.Controls.Add(status);
			mainForm.Controls.Add(menu);
			mainForm.MainMenuStrip = menu;
			// Closing asks each page whether it can close; one that answers false keeps the window open.
			mainForm.FormClosing += delegate(object sender, FormClosingEventArgs e)
			{
				e.Cancel = pages.Exists(delegate(PageControl page) { return false.Equals(page.OnRequest("Framework", "CanClose")); });
			};
		}

		void LoadPages()
		{
			if (!File.Exists(PageListPath))
				throw new FailedToInitializeException("The page list " + PageListPath + " is missing.", null);
			XmlDocument doc = new XmlDocument();
			doc.Load(PageListPath);
			foreach (XmlElement entry in doc.SelectNodes("/pages/page"))
			{
				try
				{
					Assembly assembly = Assembly.LoadFrom(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, entry.GetAttribute("assembly")));
					PageControl page = (PageControl)Activator.CreateInstance(assembly.GetType(entry.GetAttribute("class"), true));
					page.ID = entry.GetAttribute("id");
					page.Caption = entry.GetAttribute("caption");
					page.Framework = this;
					page.Dock = DockStyle.Fill;
					page.Visible = false;
					page.ReleaseParentlessWindow();
					pageArea.Controls.Add(page);
					pages.Add(page);
					pageList.Items.Add(page);
				}
				catch (Exception ex)
				{
					Exception inner = ex is TargetInvocationException && ex.InnerException != null ? ex.InnerException : ex;
					LANDETROLog.LogError("Page {0} could not be created: {1}", entry.GetAttribute("id"), inner);
				}
			}
			// The program's menus: each item sends its request, with its argument, to its page.
			foreach (XmlElement group in doc.SelectNodes("/pages/menu"))
			{
				ToolStripMenuItem top = new ToolStripMenuItem(group.GetAttribute("caption"));
				foreach (XmlElement item in group.SelectNodes("item"))
				{
					ToolStripMenuItem command = new ToolStripMenuItem(item.GetAttribute("caption"));
					command.Name = item.GetAttribute("name");
					XmlElement request = item;
					command.Click += delegate { SendRequest("Framework", request.GetAttribute("page"), request.GetAttribute("request"), true, request.GetAttribute("argument")); };
					top.DropDownItems.Add(command);
				}
				menu.Items.Add(top);
			}
		}

		void ShowPage(PageControl page)
		{
			if (page == null || page == current) return;
			if (current != null)
			{
				current.OnLeave();
				current.Visible = false;
			}
			current = page;
			page.Visible = true;
			page.BringToFront();
			if (pageList.SelectedItem != page) pageList.SelectedItem = page;
			page.OnSelect();
		}

		PageControl FindPage(string id)
		{
			return pages.Find(delegate(PageControl page) { return page.ID == id; });
		}

		#region IFramework Members

		public object SendRequest(string senderId, string targetId, string method, bool activateTarget, params object[] list)
		{
			PageControl target = FindPage(targetId);
			if (target == null)
			{
				LANDETROLog.LogWarning("Request {0} from {1}: no page serves {2}.", method, senderId, targetId);
				return null;
			}
			if (activateTarget) ShowPage(target);
			return target.OnRequest(senderId, method, list);
		}

		public object SendRequest(string senderId, string targetId, string method, bool activateTarget, bool waitForResult, params object[] list)
		{
			return SendRequest(senderId, targetId, method, activateTarget, list);
		}

		public void BroadcastRequest(string senderId, string method, params object[] list)
		{
			foreach (PageControl page in pages.ToArray()) page.OnRequest(senderId, method, list);
		}

		public void SetStatusBar(string text, int progress, bool flag)
		{
			panes[0].Text = text;
			progressBar.Visible = progress >= 0 && progress <= 100;
			if (progressBar.Visible) progressBar.Value = progress;
		}

		public void SetStatusBar(string text, MsgBoxIcon icon, bool flag)
		{
			panes[0].Text = text;
		}

		public void SetStatusBarEx(string text, byte pane)
		{
			if (pane < panes.Length) panes[pane].Text = text;
		}

		public void SetMenuItemState(string menuItemName, bool enabled, bool visible)
		{
			// Mono's Find doesn't look inside the drop-down menus: each menu is searched.
			List<ToolStripItem> found = new List<ToolStripItem>(menu.Items.Find(menuItemName, false));
			foreach (ToolStripMenuItem top in menu.Items) found.AddRange(top.DropDownItems.Find(menuItemName, false));
			foreach (ToolStripItem item in found)
			{
				item.Enabled = enabled;
				item.Visible = visible;
			}
		}

		public void RefreshMainFormTitle()
		{
			mainForm.Text = product.ShortName;
		}

		#endregion
	}
}
