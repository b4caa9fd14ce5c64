namespace OpenRemoteDesktop
{
    /// <summary>
    /// A remote desktop connection: the computer, the credentials and the session's settings.
    /// </summary>
    public class Machine
    {
        /// <summary>
        /// Colour depths of the session, in bits per pixel, as the client takes them.
        /// </summary>
        public enum Colors
        {
            Colors256 = 8,
            HighColor15 = 15,
            HighColor16 = 16,
            TrueColor = 24
        }

        public string RemoteDesktopConnectionName = "";
        public string MachineName = "";
        public string DomainName = "";
        public string UserName = "";
        public string Password = "";
        public bool ShareDiskDrives;
        public bool SharePrinters;
        public Colors ColorDepth = Colors.TrueColor;
    }
}
