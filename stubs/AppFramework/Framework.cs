// Stand-in for the app framework's contracts (LandetroAppFramework): what the pages and the
// programs that host them use to talk to each other and to the host.
using System;

namespace LandetroAppFramework
{
	/// <summary>The host, as the pages and the initializer see it.</summary>
	public interface IFramework
	{
		/// <summary>Calls the target page's OnRequest with list; activateTarget brings it to the front.</summary>
		object SendRequest(string senderId, string targetId, string method, bool activateTarget, params object[] list);
		/// <summary>As above; waitForResult is not handed on to the target.</summary>
		object SendRequest(string senderId, string targetId, string method, bool activateTarget, bool waitForResult, params object[] list);
		void BroadcastRequest(string senderId, string method, params object[] list);
		/// <summary>Shows text in the status bar; progress 0..100 shows the progress bar, -1 hides it.</summary>
		void SetStatusBar(string text, int progress, bool flag);
		void SetStatusBar(string text, MsgBoxIcon icon, bool flag);
		/// <summary>Shows text in pane 0, 1 or 2 of the status bar.</summary>
		void SetStatusBarEx(string text, byte pane);
		void SetMenuItemState(string menuItemName, bool enabled, bool visible);
		void RefreshMainFormTitle();
	}

	/// <summary>Runs once the pages exist, before the main window is shown.</summary>
	public interface IAppInitializer
	{
		bool RunInitialization(IFramework framework);
	}

	/// <summary>What the host needs to know of the program it runs.</summary>
	public interface IProductInformation
	{
		string DataPath { get; }
		string ShortName { get; }
		string AutocheckId { get; }
		int BuildNumber { get; }
		string DownloadLocation { get; }
		string HomePath { get; }
		string LanguageId { get; }
		bool IsEvaluation { get; }
	}

	public enum MsgBoxIcon
	{
		mbiNone
	}

	/// <summary>Marks a page class that the host can create.</summary>
	[AttributeUsage(AttributeTargets.Class)]
	public class PageAttribute : Attribute
	{
	}

	/// <summary>Marks a page class that the host can create.</summary>
	[AttributeUsage(AttributeTargets.Class)]
	public class PagePartAttribute : Attribute
	{
	}
}

namespace LandetroAppFramework.Exceptions
{
	public class FailedToInitializeException : Exception
	{
		public FailedToInitializeException(string message, Exception inner) : base(message, inner)
		{
		}
	}
}
