// Stand-in for the engine's help-topic table (CRMIMODULELib HelpTopics): each topic id names a
// help file and a page in it, read from Data\helptopics.xml. A help file "http" means the page
// is a web address.
using System.IO;
using System.Xml;

namespace CRMIMODULELib
{
	public interface HelpTopics
	{
		void GetTopicProperties(string topicId, out string helpFile, out string page);
	}

	public class HelpTopicsClass : HelpTopics
	{
		/// <summary>Empty strings for a topic that the table does not hold.</summary>
		public void GetTopicProperties(string topicId, out string helpFile, out string page)
		{
			helpFile = "";
			page = "";
			XmlDocument doc = new XmlDocument();
			doc.Load(Path.Combine(ConfigStore.DataDir, "helptopics.xml"));
			foreach (XmlElement topic in doc.SelectNodes("/topics/topic"))
			{
				if (topic.GetAttribute("id") != topicId) continue;
				helpFile = topic.GetAttribute("file");
				page = topic.GetAttribute("page");
			}
		}
	}
}
