/*
 * Lazily creates one shared instance, which loads the XML strings file named by PluginFiles with
 * its resolver cleared so no external resources are fetched. GetString returns the text of the
 * first string node matching module and id, or "" when there is none.
 */
using System.Xml;

namespace HtmlExport
{
	/// <summary>
	/// Summary description for PluginStrings.
	/// </summary>
	public class PluginStrings
	{
        private static PluginStrings pluginStrings;
		XmlDocument xmlDocument;
		public static PluginStrings GetInstance
		{
			get 
			{
				if (pluginStrings == null)
				{
					pluginStrings = new PluginStrings();
				}
				return pluginStrings;
			} 
		}
		protected PluginStrings()
		{
			xmlDocument = new XmlDocument();
			xmlDocument.XmlResolver = null;
			xmlDocument.Load(PluginFiles.GetInstance.PluginStringsFile);
		} 
		public string GetString(string module,string id)
		{
			XmlNode stringNode;
			stringNode = xmlDocument.SelectSingleNode(string.Format("/modulestrings/module[@id=\"{0}\"]/string[@id=\"{1}\"]",module,id));
			if (stringNode!=null)
			{
				return stringNode.InnerText;
			}
			return "";
		}
	}
}
