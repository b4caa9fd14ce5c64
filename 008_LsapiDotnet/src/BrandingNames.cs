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

	/// <summary>
	/// Branding strings that make up the product's caption, "name major.minor".
	/// </summary>
	public static class Brandings_t
	{
		public const int BRAND_MAJORPRODUCTNAME = BrandingLsapi.PRODUCTNAME_LONG;
		public const int BRAND_MAJORVERSION = BrandingLsapi.PRODUCTNAME_MAJORVER;
		public const int BRAND_MINOR_VERSION = BrandingLsapi.PRODUCTNAME_MINORVER;
	}
}
