/// <summary>
/// Carries one UI update for the monitor: scan session, address, text, color, level, style and
/// progress values, passed through the callback.
/// </summary>
public class TSSMonUIData
{
    public int nScanSession;

    public string IpAddress;

    public int nIDInfo;

    public int nInfoCount;

    public string wstrText;

    public byte nColor;

    public byte nLevel;

    public int nIdentation;

    public int nStyle;

    public int nProgress;

    public int nProgressOverall;

    public int nProgressIndex;

    public string wstrThreadID;

    public int nEstimatedTime;
}
