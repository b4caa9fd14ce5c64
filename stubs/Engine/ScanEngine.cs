// Stand-in for the scanning engine's status channel: the engine posts a status message for each
// step of a scan session to every monitor registered with it, and takes requests to stop a
// session. The engine itself (the scanner service) is not rebuilt; a caller posts the messages.
using System;
using System.Collections.Generic;

namespace ScanEngine
{
	/// <summary>One status message of the engine, as it reaches a monitor.</summary>
	public class StatusMessage
	{
		public int Session;
		public string IpAddress;
		public int InfoId;
		public int InfoCount;
		public string Text;
		public byte Color;
		public byte Level;
		public int Indentation;
		public int Style;
		public int Progress;
		public int ProgressOverall;
		public int ProgressIndex;
		public string ThreadId;
		public int EstimatedTime;
	}

	public static class Engine
	{
		static readonly Dictionary<int, Action<StatusMessage>> monitors = new Dictionary<int, Action<StatusMessage>>();
		static readonly List<int> stopRequests = new List<int>();
		static bool attached;

		/// <summary>Sessions that a monitor asked to stop, in order.</summary>
		public static IList<int> StopRequests { get { lock (monitors) return stopRequests.ToArray(); } }

		public static void Attach() { lock (monitors) attached = true; }

		/// <summary>Closes the link: the registered monitors get no more messages.</summary>
		public static void Detach()
		{
			lock (monitors) { attached = false; monitors.Clear(); }
		}

		public static void RegisterMonitor(int monitorId, Action<StatusMessage> handler)
		{
			lock (monitors)
			{
				if (!attached) throw new InvalidOperationException("The process is not attached to the engine.");
				monitors[monitorId] = handler;
			}
		}

		/// <summary>Delivers a status message to every registered monitor.</summary>
		public static void PostStatus(StatusMessage message)
		{
			Action<StatusMessage>[] handlers;
			lock (monitors) handlers = new List<Action<StatusMessage>>(monitors.Values).ToArray();
			foreach (Action<StatusMessage> handler in handlers) handler(message);
		}

		public static void StopScan(int session)
		{
			lock (monitors)
			{
				if (!attached) throw new InvalidOperationException("The process is not attached to the engine.");
				stopRequests.Add(session);
			}
		}
	}
}
