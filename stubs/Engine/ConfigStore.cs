// Stand-in for the scanning engine's configuration store that the CRMIMODULELib COM classes sit
// on: one settings file, Data\settings.xml beside the programs, one element per config class and
// one attribute per property; and XmlStore, a config class kept in a file of its own. What one page
// or dialog writes, the next one reads.
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;

namespace CRMIMODULELib
{
	internal static class ConfigStore
	{
		/// <summary>The programs' data folder (LANDETRO_DATA overrides it).</summary>
		public static string DataDir
		{
			get { return Environment.GetEnvironmentVariable("LANDETRO_DATA") ?? Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Data"); }
		}

		static string FilePath { get { return Path.Combine(DataDir, "settings.xml"); } }

		static XmlDocument Load()
		{
			XmlDocument doc = new XmlDocument();
			if (File.Exists(FilePath)) doc.Load(FilePath);
			else doc.AppendChild(doc.CreateElement("settings"));
			return doc;
		}

		public static string Read(string section, string name, string defaultValue)
		{
			lock (typeof(ConfigStore))
			{
				XmlElement e = Load().DocumentElement[section];
				return (e != null && e.HasAttribute(name)) ? e.GetAttribute(name) : defaultValue;
			}
		}

		/// <summary>The SHA-256 of a storage key, by which a store written with it is recognized.</summary>
		public static string KeyHash(string key)
		{
			using (System.Security.Cryptography.SHA256 sha = System.Security.Cryptography.SHA256.Create())
				return Convert.ToBase64String(sha.ComputeHash(System.Text.Encoding.UTF8.GetBytes(key ?? "")));
		}

		public static void Write(string section, string name, string value)
		{
			lock (typeof(ConfigStore))
			{
				XmlDocument doc = Load();
				XmlElement e = doc.DocumentElement[section] ?? (XmlElement)doc.DocumentElement.AppendChild(doc.CreateElement(section));
				e.SetAttribute(name, value);
				Directory.CreateDirectory(DataDir);
				doc.Save(FilePath);
			}
		}
	}

	/// <summary>
	/// A configuration kept in one XML file: the live one in the data folder, or another file
	/// (an export or another installation's) after UseAlternateStorage. Changes are written when
	/// the config is saved. Where a config makes its changes through Change, a save writes only
	/// those over what the file holds then, so what another caller stored meanwhile stays.
	/// </summary>
	public abstract class XmlStore
	{
		protected XmlDocument config;
		string path;
		readonly List<Action> changes = new List<Action>();

		protected XmlStore(string file, string root)
		{
			UseAlternateStorage(Path.Combine(ConfigStore.DataDir, file), root);
		}

		public void UseAlternateStorage(string file)
		{
			UseAlternateStorage(file, config.DocumentElement.Name);
		}

		void UseAlternateStorage(string file, string root)
		{
			path = file;
			config = new XmlDocument();
			if (File.Exists(path)) config.Load(path);
			else config.AppendChild(config.CreateElement(root));
		}

		protected XmlElement Root { get { return config.DocumentElement; } }

		/// <summary>The elements of this kind under the parent, only those of this name where one is given.</summary>
		protected static List<XmlElement> Find(XmlElement parent, string kind, string name)
		{
			List<XmlElement> found = new List<XmlElement>();
			foreach (XmlNode node in parent.ChildNodes)
				if (node is XmlElement && node.Name == kind && (name == null || ((XmlElement)node).GetAttribute("name") == name)) found.Add((XmlElement)node);
			return found;
		}

		/// <summary>The first element of this kind and name under the parent, added where there is none.</summary>
		protected XmlElement Child(XmlElement parent, string kind, string name)
		{
			List<XmlElement> found = Find(parent, kind, name);
			if (found.Count > 0) return found[0];
			XmlElement element = Add(parent, kind);
			if (name != null) element.SetAttribute("name", name);
			return element;
		}

		/// <summary>A new element of this kind, after the parent's others.</summary>
		protected XmlElement Add(XmlElement parent, string kind)
		{
			return (XmlElement)parent.AppendChild(config.CreateElement(kind));
		}

		/// <summary>Makes the change now, and again over the file's content when the config is saved.</summary>
		protected void Change(Action change)
		{
			change();
			changes.Add(change);
		}

		protected void Save()
		{
			string folder = Path.GetDirectoryName(Path.GetFullPath(path));
			Directory.CreateDirectory(folder);
			if (changes.Count > 0 && File.Exists(path))
			{
				config.Load(path);
				changes.ForEach(change => change());
			}
			changes.Clear();
			config.Save(path);
		}
	}
}
