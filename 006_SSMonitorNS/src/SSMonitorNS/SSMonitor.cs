/// <summary>
/// Starts, stops and tears down a monitor through Module1, and hands UI data to whatever handler is
/// stored in the shared static callback.
/// </summary>
public delegate void CallbackUIData(TSSMonUIData uiData);

namespace SSMonitorNS
{
    public class SSMonitor
    {
        public static CallbackUIData ssMonitorCallback;

        public static void CallCallback(TSSMonUIData ssMonData)
        {
            ssMonitorCallback(ssMonData);
        }

        public void StartSSMonitor()
        {
            TSSMonUIData ssMonData = new TSSMonUIData();
            // Sends a freshly built, unfilled record before Module1 is initialized, so
            // ssMonitorCallback must already be assigned at this point.
            CallCallback(ssMonData);
            Module1.ProcessInit();
            Module1.RegisterMonitor(1);
        }

        public void StopScan(int scanSession)
        {
            Module1.SendStopScan(scanSession);
        }

        public void StopSSMonitor()
        {
            Module1.ProcessUnInit();
        }
    }
}
