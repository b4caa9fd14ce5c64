/*
 * Pairs a language name with a file name in public fields.
 */
namespace RemediationDeployment
{
    public class TLanguagesSupported
    {
        public string language;
        public string fileName;
    }
}
