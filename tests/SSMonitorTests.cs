/*
 * Checks that an SSMonitor passes engine status messages to its static callback between
 * StartSSMonitor and StopSSMonitor, and that StopScan reaches the engine. The callback's first
 * item has no text, so the posted status is the second. The message posted after the stop is not
 * delivered.
 */
using System.Collections.Generic;
using ScanEngine;
using SSMonitorNS;
using Xunit;

public class SSMonitorTests
{
	[Fact]
	public void MonitorDeliversEngineStatusAndStopsScans()
	{
		List<TSSMonUIData> received = new List<TSSMonUIData>();
		SSMonitor.ssMonitorCallback = received.Add;
		SSMonitor monitor = new SSMonitor();

		monitor.StartSSMonitor();
		Engine.PostStatus(new StatusMessage { Session = 4, IpAddress = "127.0.0.1", Text = "Scanning ports", Progress = 40, ThreadId = "T1" });
		monitor.StopScan(4);
		monitor.StopSSMonitor();
		Engine.PostStatus(new StatusMessage { Session = 4, Text = "after stop" });

		Assert.Equal(2, received.Count);
		Assert.Null(received[0].wstrText);
		Assert.Equal(4, received[1].nScanSession);
		Assert.Equal("127.0.0.1", received[1].IpAddress);
		Assert.Equal("Scanning ports", received[1].wstrText);
		Assert.Equal(40, received[1].nProgress);
		Assert.Equal("T1", received[1].wstrThreadID);
		Assert.Contains(4, Engine.StopRequests);
	}
}
