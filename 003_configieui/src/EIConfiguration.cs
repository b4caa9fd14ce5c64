using System.Collections.Generic;

namespace configieui
{
	/// <summary>
	/// The summary of an exported configuration (export_configuration.xml in the package): the
	/// language it was written in and the tree of the groups and items it holds, from which the
	/// import builds its selection tree.
	/// </summary>
	public class EIConfiguration
	{
		public int Language;
		public List<ConfigNode> Nodes = new List<ConfigNode>();
	}

	/// <summary>
	/// A group or item of an exported configuration. Only visible nodes were selected for export.
	/// </summary>
	public class ConfigNode
	{
		public string Name;
		public string Tag;
		public string Category;
		public int ImageIndex;
		public bool Visible;
		public List<ConfigNode> Children = new List<ConfigNode>();
	}
}
