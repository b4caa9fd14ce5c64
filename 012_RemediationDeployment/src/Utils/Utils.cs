namespace Utils
{
    /// <summary>
    /// Helpers shared by the remediation deployment page and its dialogs.
    /// </summary>
    public class Utils
    {
        /// <summary>
        /// Caption of the page's message boxes: the product name and its major.minor version.
        /// </summary>
        public static readonly string DialogCaption = LsapiDotnet.BrandingLsapi.LoadBrandingString(4) + " " + LsapiDotnet.BrandingLsapi.LoadBrandingString(8) + "." + LsapiDotnet.BrandingLsapi.LoadBrandingString(9);
    }
}
