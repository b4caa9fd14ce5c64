namespace AutoUninstallValidation
{
    /// <summary>
    /// One row of the scheduled-scans dialog: a scheduled scan that deploys approved patches or
    /// service packs, and what it deploys.
    /// </summary>
    public class TSchedScans
    {
        public string scanTarget;
        public string profile;
        public string deploys;
        public string description;
        public bool state;
        public uint id;
    }
}
