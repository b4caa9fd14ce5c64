namespace configieui
{
	/// <summary>
	/// The patch auto-download options of an exported configuration
	/// (PatchAutoDownloadSettings.xml in the package).
	/// </summary>
	public class PatchAutoDownloadSettings
	{
		public int EnablePatchAutodownload;
		public int PatchesToDownload;
		public string PatchRepository;
		public int Threads;
		public int UseWsusFiles;
		public string WsusContentPath;
		public string Timeframe;
		public int DowloadedPatchesInQueue;
		public int QueueModified;
		public string pmFileVersions;
	}
}
