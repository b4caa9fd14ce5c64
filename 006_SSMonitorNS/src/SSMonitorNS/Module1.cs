/*
 * Connects the scan engine to the monitor: ProcessInit and ProcessUnInit attach and detach the
 * engine, RegisterMonitor gives the engine OnStatusMessage as the handler for a monitor id, and
 * SendStopScan asks it to stop one scan session. The handler copies every field of an incoming
 * message into a TSSMonUIData and passes that to SSMonitor.CallCallback.
 */
using ScanEngine;

namespace SSMonitorNS
{
    /// <summary>
    /// The link to the scanning engine: once a monitor is registered, each status message of the
    /// engine becomes a TSSMonUIData handed to SSMonitor.CallCallback.
    /// </summary>
    internal static class Module1
    {
        public static void ProcessInit()
        {
            Engine.Attach();
        }

        public static void RegisterMonitor(int monitorId)
        {
            Engine.RegisterMonitor(monitorId, OnStatusMessage);
        }

        public static void SendStopScan(int scanSession)
        {
            Engine.StopScan(scanSession);
        }

        public static void ProcessUnInit()
        {
            Engine.Detach();
        }

        private static void OnStatusMessage(StatusMessage message)
        {
            // A new TSSMonUIData is built for each message, so values from one message never carry
            // over into the next callback.
            TSSMonUIData uiData = new TSSMonUIData();
            uiData.nScanSession = message.Session;
            uiData.IpAddress = message.IpAddress;
            uiData.nIDInfo = message.InfoId;
            uiData.nInfoCount = message.InfoCount;
            uiData.wstrText = message.Text;
            uiData.nColor = message.Color;
            uiData.nLevel = message.Level;
            uiData.nIdentation = message.Indentation;
            uiData.nStyle = message.Style;
            uiData.nProgress = message.Progress;
            uiData.nProgressOverall = message.ProgressOverall;
            uiData.nProgressIndex = message.ProgressIndex;
            uiData.wstrThreadID = message.ThreadId;
            uiData.nEstimatedTime = message.EstimatedTime;
            SSMonitor.CallCallback(uiData);
        }
    }
}
