namespace RemediationDeployment
{
    using System.IO;
    using System.Xml.Serialization;

    /// <summary>
    /// The patch databases, one per language, listed in
    /// Data\PatchManagement\splanguagessupported.xml.
    /// </summary>
    [XmlRoot("SPLanguagesSupported")]
    public class SPLanguagesSupported
    {
        [XmlElement("OSLanguage")]
        public SPLanguagesSupportedOSLanguage[] Items = new SPLanguagesSupportedOSLanguage[0];

        public static SPLanguagesSupported Load(string fileName)
        {
            using (FileStream stream = File.OpenRead(fileName))
            {
                return (SPLanguagesSupported)new XmlSerializer(typeof(SPLanguagesSupported)).Deserialize(stream);
            }
        }
    }

    /// <summary>
    /// A language: its Windows language id, its display name and its database files, relative
    /// to the list's folder.
    /// </summary>
    public class SPLanguagesSupportedOSLanguage
    {
        [XmlAttribute]
        public string LangID;
        [XmlAttribute]
        public string UIDispName;
        [XmlElement("Files")]
        public SPLanguagesSupportedOSLanguageFiles[] Files;
    }

    public class SPLanguagesSupportedOSLanguageFiles
    {
        [XmlAttribute]
        public string file;
    }
}
