namespace LsapiDotnet
{
	/// <summary>
	/// Other names that the callers use for the branding string IDs of BrandingLsapi.
	/// </summary>
	public static class LandetroBrandingLsapiDefs
	{
		public static class landetroBrandingLsapiSysKeys
		{
			/// <summary>
			/// Display name of the application
			/// </summary>
			public const int landetroBrandingLsapiSysKeyApplicationDisplayName = BrandingLsapi.ATTENDANT_DISPLAYNAME;
		}
	}
}
