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

	/// <summary>
	/// Branding strings that name the product's inter-process channels.
	/// </summary>
	public static class brandingString
	{
		/// <summary>
		/// Product code (used for the IPC port names)
		/// </summary>
		public const int cprtCompanyPxCode = BrandingLsapi.PRODUCTNAME_EXTRASHORT;
		/// <summary>
		/// Major version
		/// </summary>
		public const int prodPxCode = BrandingLsapi.PRODUCTNAME_MAJORVER;
		/// <summary>
		/// Minor version
		/// </summary>
		public const int prodVersion = BrandingLsapi.PRODUCTNAME_MINORVER;
	}
}
